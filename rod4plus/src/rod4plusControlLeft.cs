/*
 * Controls one scanner over a TCP socket. init_equipment opens the connection and starts Proccess
 * on a separate thread. The command methods frame short ASCII commands as 0x02, text, 0x03 and
 * write them with SendData. Starting continuous measurement makes the thread read replies and
 * append them through saveData to All_Content_byte under contentLock. The caller's resolve later
 * takes one complete frame at a time from that list into receivedString. Nothing works until
 * init_equipment returns true, because it is the only place the socket is created.
 */
using System;

using System.Threading;

using System.Net;

using System.Net.Sockets;

using System.Text;

using System.IO;

using System.Collections.Generic;

namespace rod4plus
{
    /// <summary>
    /// An instance wraps a single device connection together with its own reader thread.
    /// </summary>
    public class rod4plusControlLeft
    {
        private IPEndPoint point;
        private Socket socket; // socket对象
        private Socket acceptedSocket;
        /// <summary>
        /// 方法1 -- 初始化软件
        /// </summary>
        /// <returns></returns>
        public bool init_equipment(string ip,string port)
        {
          
            // This parse sits outside the try, so a bad ip string throws to the caller; a bad port
            // or failed connect is caught and gives false.
            HostIP = IPAddress.Parse(ip);
           
            try
            {
                point = new IPEndPoint(HostIP, int.Parse(port));
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.Connect(point);
                // The thread is created only once the socket is connected, since Proccess checks
                // the connection just once when it starts.
                thread = new Thread(this.Proccess);
                thread.Start();
                return true;

            }
            catch (System.Exception ex)
            {




                return false;
            }




        }

        /// <summary>
        /// 关闭软件
        /// </summary>
        /// <returns></returns>
        public void close_equipment()
        {
       
            try
            {
                try
                {
                    // On .NET Core and later, Thread.Abort throws PlatformNotSupportedException;
                    // swallowing it here lets the socket still be closed.
                    thread.Abort();
                }
                catch
                {

                }
                // Exceptions from a socket that was never created are swallowed by the outer
                // catch.
                socket.Close();
            }
            catch
            {


            }




        }

     

        /// <summary>
        /// Milliseconds; Socket.Poll takes microseconds, hence the factor 1000 below: 10 ms per
        /// write poll and 25 ms per read poll.
        /// </summary>
        private static int sendOutTime = 10;
        private static int receiveOutTime = 25;
        /// <summary>
        /// 发送
		/// 发送0成功，其他失败
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static int SendData(Socket socket, byte[] buffer)
        {
            if (socket == null || socket.Connected == false)
            {
                throw new ArgumentException("参数socket为null，或者未连接到远程计算机");
            }
            if (buffer == null || buffer.Length == 0)
            {
                throw new ArgumentException("参数buffer为null ,或者长度为 0");
            }

            // Returns 0 when the whole buffer is written, -1 on a write timeout, -2 when Send
            // reports 0 bytes, -3 on SocketException; a null or disconnected socket and an empty
            // buffer throw ArgumentException instead.
            int flag = 0;
            try
            {
                int dataLength = buffer.Length;
                int alreadySendLength = 0;
                int currStartPos = 0;
                while (true)
                {
                    if (socket.Poll(sendOutTime * 1000, SelectMode.SelectWrite) == false)
                    {
                        flag = -1;//发送超时 ，返回-1
                        break;
                    }
                    // The loop resends the unsent tail until nothing is left. For example, 6 bytes
                    // accepted as 4 and then 2 move currStartPos to 4, then 6, and return 0.
                    alreadySendLength = socket.Send(buffer, currStartPos, dataLength, SocketFlags.None);
                    dataLength = dataLength - alreadySendLength;
                    currStartPos = currStartPos + alreadySendLength;
                    if (dataLength == 0)
                    {
                        flag = 0;//发送完毕返回0
                        break;
                    }
                    else if (alreadySendLength > 0)
                    {
                        continue;
                    }
                    else
                    {
                        flag = -2;//未发送任何数据
                        break;
                    }
                }

            }
            catch (SocketException ex)
            {
                flag = -3;//发送失败
            }
            return flag;
        }




        /// <summary>
        /// 发送指定的字符串
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static int SendData(Socket socket, string buffer)
        {
            // The string is encoded with Encoding.Default (ANSI on .NET Framework, UTF-8 on .NET
            // Core) and sent without the 0x02/0x03 framing the command methods add.
            if (buffer == null || buffer.Length == 0)
            {
                throw new ArgumentException("buffer为null或则长度为0.");
            }
            return SendData(socket, Encoding.Default.GetBytes(buffer));
        }
        /// <summary>
        /// 接收数据
        /// 接收到完整数据返回1，其他返回0或负数
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="receivedMessage"></param>
        /// <returns></returns>
        public static int RecvData(Socket socket, out string receivedMessage)
        {
            // A 1 MiB buffer is allocated on every call; a reply longer than that returns 0 with
            // an empty message.
            byte[] buffer = new byte[1048576];
            receivedMessage = "";
            if (socket == null || socket.Connected == false)
            {
                throw new ArgumentException("socket为null，或者未连接到远程计算机");
            }
            if (buffer == null || buffer.Length == 0)
            {
                throw new ArgumentException("buffer为null ,或者长度为 0");
            }
            buffer.Initialize();

            int dataLength = buffer.Length;
            int alreadyRecvLength = 0;
            int currStartPos = 0;
            int flag = 0;
            try
            {
                while (true)
                {
                    // A poll that times out just repeats, so this method can wait indefinitely
                    // until data, a close or an error arrives.
                    if (socket.Poll(receiveOutTime * 1000, SelectMode.SelectRead) == true)
                    {
                        alreadyRecvLength = socket.Receive(buffer, currStartPos, dataLength, SocketFlags.None);
                        // A read of 0 bytes means the remote side closed the connection, and the
                        // method returns 0.
                        if (alreadyRecvLength == 0)
                        {
                            break;
                        }
                        dataLength = dataLength - alreadyRecvLength;
                        currStartPos = currStartPos + alreadyRecvLength;

                        // The reply is complete when the most recent byte is 0x03; the whole
                        // buffer up to that byte, starting 0x02 included, becomes receivedMessage.
                        if (buffer[currStartPos - 1] == 0x03)
                        {

                            flag = 1;//接收完毕返回1
                            receivedMessage = Encoding.UTF8.GetString(buffer, 0, currStartPos);
                            break;
                        }
                        else if (dataLength == 0)
                        {
                            flag = 0;//接收缓冲区不足
                            break;
                        }
                    }

                }

            }
            catch (SocketException ex)
            {
                flag = -3;//接收失败
            }
            return flag;
        }

        /// <summary>
        /// The Proccess loop runs while this is true.
        /// </summary>
        bool flag = true;
        /// <summary>
        /// Runs on the thread started by init_equipment. While isTestContinous is true, each
        /// complete reply (RecvData result 1) goes to saveData and the loop pauses 10 ms; otherwise
        /// it naps 100 ms and checks again.
        /// </summary>
        private void Proccess()
        {
            if (socket.Connected == true)
            {
                while (flag)
                {
                    if (isTestContinous)
                    {
                        string msg = "";
                        int lendth = RecvData(socket, out msg);
                        if (lendth > 0)
                        {
                            saveData(msg);
                        }
                        Thread.Sleep(10);
                    }

                    else
                        Thread.Sleep(100);
                }
            }


        }

        /// <summary>
        /// Command keywords, sent framed between 0x02 and 0x03 by the methods below.
        /// </summary>
        private string softwareVersonNumber = "V-";
        private string softwareReset = "H-";
        private string segmentConfiguration = "CS";
        private string measurementAreaDeletion = "DS";
        private string configurationValueFiltering = "PS x aaa bbb c d";
        private string configurationExtremeValue = "FS x aaa EXT";
        private string startMeasurement = "M+";
        private string stopMeasurement = "M-";
        private string transferNextScan = "M ";
        private IPAddress HostIP = IPAddress.Parse("192.168.1.5");
        private string versionNumber = "";
        private bool receivedVersionNumber = false;
        /// <summary>
        /// Receives the frame resolve extracts, with both markers; the command methods blank it
        /// before sending.
        /// </summary>
        public string receivedString = "";
        public bool receivedFlag = false;
        private Thread thread = null;
        public bool receivedflag = false;
        /// <summary>
        /// Set by startMeasureContinous and cleared by stopMeasureContinous; Proccess reads it to
        /// choose between receiving and sleeping.
        /// </summary>
        private bool isTestContinous = false;
        /// <summary>
        /// Reply bytes collected by the reader thread and consumed by resolve; use contentLock
        /// whenever touching it.
        /// </summary>
        public List<byte> All_Content_byte = new List<byte>();
        private readonly object contentLock = new object();

        public void saveData(string source)
        {
            try
            {
                // Re-encoding as ASCII turns non-ASCII characters into '?' but leaves the 0x02 and
                // 0x03 markers intact.
                byte[] array = Encoding.ASCII.GetBytes(source);
               // Appends happen on the reader thread, so they take the same lock that resolve
               // takes.
               lock (contentLock) All_Content_byte.AddRange(array);
            }
            catch { }

        }

        public void resolve()
        {
            // The lock wraps the whole try, so the null check and every list edit run under it,
            // and the early returns release it.
            lock (contentLock)
            try
            {
                if (All_Content_byte == null)
                {
                    return;
                }
                if (All_Content_byte.Count > 0)
                {
                    int start = 0;
                    int end = 0;

                    // Both indexes are the first occurrence from the start of the list, so a
                    // leftover 0x03 ahead of the first 0x02 gives end < start.
                    start = All_Content_byte.IndexOf((byte)0x02);
                    end = All_Content_byte.IndexOf((byte)0x03);

                    if (start == -1)
                    {
                        return;
                    }

                    if (end == -1)
                    {
                        return;
                    }

                    if (end > start)
                    {
                        // Takes bytes start through end inclusive. For example, [0x20, 0x02, 0x31,
                        // 0x03, 0x02] gives start 1 and end 3, so the string is 0x02 '1' 0x03; the
                        // first 4 bytes are removed, leaving [0x02].
                        receivedString = Encoding.UTF8.GetString(All_Content_byte.GetRange(start, end - start + 1).ToArray());
                        All_Content_byte.RemoveRange(0, end + 1);
                    }
                    else
                    {
                        // A 0x03 that comes before any 0x02 is discarded along with everything in
                        // front of it, so the next call can pair markers correctly.
                        All_Content_byte.RemoveRange(0, end + 1);
                    }



                    // Once the list passes 20000 bytes, it is cut back to start at the last 0x02.
                    if (All_Content_byte.Count > 20000)
                    {
                        int last = 0;

                        last = All_Content_byte.LastIndexOf((byte)0x02);
                        All_Content_byte.RemoveRange(0, last);
                    }


                }
            }
            catch (System.Exception)
            {
                

            }
        }


		/// <summary>
        /// 软件版本
        /// 返回值非0无效
        /// </summary>
        public int getVersonNumber(out string receivedMessage)
        {
            // Sends 0x02 'V' '-' 0x03 and returns the SendData code. The reply is not read here,
            // so receivedMessage always comes back empty.
            int flag = 0;
            receivedMessage = "";
            string comdID = softwareVersonNumber;


            string senddata = comdID;
            byte[] sendbytes = Encoding.UTF8.GetBytes(senddata);
            int length = sendbytes.Length;
            byte[] sendbytes2 = new byte[length + 2];
            sendbytes2[0] = 0x02;
            sendbytes2[length + 1] = 0x03;
            for (int i = 0; i < length; i++)
            {
                sendbytes2[i + 1] = sendbytes[i];
            }
            
            flag = SendData(socket, sendbytes2);
            return flag;
        }





        /// <summary>
        /// 设置测量段
        /// </summary>
        public int setMeasurementSegment(string startangular, string endangular, string segment)
        {
            int flag = 0;
            receivedString = "";
            string comdID = segmentConfiguration;

            // Assembles "CS segment start end 0 0", with segment placed first. For example,
            // segment "3", start "45" and end "135" give "CS 3 45 135 0 0".
            comdID = comdID + " " + segment + " "+ startangular + " " + endangular + " 0 0";
           
            byte[] sendbytes = Encoding.UTF8.GetBytes(comdID);
            int length = sendbytes.Length;
            byte[] sendbytes2 = new byte[length + 2];
            sendbytes2[0] = 0x02;
            sendbytes2[length + 1] = 0x03;
            for (int i = 0; i < length; i++)
            {
                sendbytes2[i + 1] = sendbytes[i];
            }
            flag = SendData(socket, sendbytes2);
            return flag;
        }

        /// <summary>
        /// 删除测量段
        /// </summary>
        public int deleteMeasurementSegment(string segment)
        {
            int flag = 0;
            receivedString = "";
            string comdID = measurementAreaDeletion;

            // For example, segment "1" gives "DS 1"; no reply is read.
            comdID = comdID + " " + segment;
           
            byte[] sendbytes = Encoding.UTF8.GetBytes(comdID);
            int length = sendbytes.Length;
            byte[] sendbytes2 = new byte[length + 2];
            sendbytes2[0] = 0x02;
            sendbytes2[length + 1] = 0x03;
            for (int i = 0; i < length; i++)
            {
                sendbytes2[i + 1] = sendbytes[i];
            }
            flag = SendData(socket, sendbytes2);
            return flag;
        }

       
       

        /// <summary>
        /// 发送开始连续测量指令 
        /// 返回值非0表示无效
        /// </summary>
        public int startMeasureContinous()
        {
            int flag = 0;
            receivedString = "";
            string comdID = startMeasurement;
           
            byte[] sendbytes = Encoding.UTF8.GetBytes(comdID);
            int length = sendbytes.Length;
            byte[] sendbytes2 = new byte[length + 2];
            sendbytes2[0] = 0x02;
            sendbytes2[length + 1] = 0x03;
            for (int i = 0; i < length; i++)
            {
                sendbytes2[i + 1] = sendbytes[i];
            }
           

            flag = SendData(socket, sendbytes2);
            string receivedMessage = "";
            // Set regardless of the send result, so the reader thread begins calling RecvData even
            // after a failed send.
            isTestContinous = true;
            return flag;
        }

        /// <summary>
        /// 发送停止连续测量指令 
        /// 返回值非0表示无效
        /// </summary>
        public int stopMeasureContinous()
        {
            int flag = 0;
            receivedString = "";
            string comdID = stopMeasurement;
           
            byte[] sendbytes = Encoding.UTF8.GetBytes(comdID);
            int length = sendbytes.Length;
            byte[] sendbytes2 = new byte[length + 2];
            sendbytes2[0] = 0x02;
            sendbytes2[length + 1] = 0x03;
            for (int i = 0; i < length; i++)
            {
                sendbytes2[i + 1] = sendbytes[i];
            }
            flag = SendData(socket, sendbytes2);
            string receivedMessage = "";
            // The reader thread notices this after its current RecvData returns and goes back to
            // sleeping.
            isTestContinous = false;
            return flag;

        }
    }
}
