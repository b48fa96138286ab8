// Stands in for the network camera SDK that Form1 drives for its front (CHCNetSDK) and back
// (CHCNetSDKBack) cameras: no camera is reached; init and login succeed, live view shows nothing,
// and a JPEG capture writes a blank placeholder picture to the path asked.
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace vehicleContour
{
    public class CHCNetSDK
    {
        public struct NET_DVR_DEVICEINFO_V30
        {
        }

        public struct NET_DVR_PREVIEWINFO
        {
            public int lChannel;
            public uint dwStreamType;
            public uint dwLinkMode;
            public IntPtr hPlayWnd;
            public bool bBlocked;
        }

        public struct NET_DVR_JPEGPARA
        {
            public ushort wPicSize;
            public ushort wPicQuality;
        }

        public delegate void REALDATACALLBACK(int realHandle, uint dataType, ref byte buffer, uint size, IntPtr user);

        /// <summary>
        /// 1 after a capture whose file could not be written; 0 otherwise.
        /// </summary>
        private static uint lastError = 0;
        private static int handles = 0;

        public static bool NET_DVR_Init()
        {
            return true;
        }

        public static bool NET_DVR_Cleanup()
        {
            return true;
        }

        public static bool NET_DVR_SetLogToFile(int level, string folder, bool autoDelete)
        {
            return true;
        }

        public static uint NET_DVR_GetLastError()
        {
            return lastError;
        }

        public static int NET_DVR_Login_V30(string ip, short port, string user, string password, ref NET_DVR_DEVICEINFO_V30 deviceInfo)
        {
            return handles++;
        }

        public static bool NET_DVR_Logout(int userId)
        {
            return true;
        }

        public static int NET_DVR_RealPlay_V40(int userId, ref NET_DVR_PREVIEWINFO previewInfo, REALDATACALLBACK callback, IntPtr user)
        {
            return handles++;
        }

        public static bool NET_DVR_StopRealPlay(int realHandle)
        {
            return true;
        }

        public static bool NET_DVR_CaptureJPEGPicture(int userId, int channel, ref NET_DVR_JPEGPARA jpegPara, string fileName)
        {
            try
            {
                using (Bitmap picture = new Bitmap(704, 576))
                {
                    using (Graphics g = Graphics.FromImage(picture))
                        g.Clear(Color.Gray);
                    using (System.IO.FileStream file = System.IO.File.Create(fileName))
                        picture.Save(file, ImageFormat.Jpeg);
                }
                lastError = 0;
                return true;
            }
            catch (Exception)
            {
                lastError = 1;
                return false;
            }
        }
    }

    /// <summary>
    /// The back camera's copy of the SDK.
    /// </summary>
    public class CHCNetSDKBack : CHCNetSDK
    {
    }
}
