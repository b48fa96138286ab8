/*
 * Drives a laser scanner over TCP. init_equipment connects and starts two threads: Proccess reads
 * raw bytes into the shared All_Content_byte list while continuous output is on, and Resolve cuts
 * that list into telegrams framed by 0x02 and 0x03 and turns scan-data telegrams into LaserPoint
 * lists. The command methods build ASCII command strings, wrap them in the same framing and push
 * them through the static SendData. The expected order is init_equipment, then startTest (login,
 * run, continuous output), then close_equipment. The static mutex guards the bulk append and the
 * removals on the byte list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Net;
using System.Net.Sockets;

namespace rod4plus
{
    public class Sick : LaserParent
    {
        /// <summary>
        /// setLMSscanCfg sends these values as signed decimal text and setLMSOutputCfg does not use
        /// this enum.
        /// </summary>
        public enum lmsxxxSacnFreq : int
        {
            LMSxxx25hz = 2500,
            LMSxxx50hz = 5000,
            LMSxxx35hz = 3500,
            LMSxxx75hz = 7500,
            LMSxxx100hz = 10000,
        }

        /// <summary>
        /// setLMSscanCfg sends these values as signed decimal text, and setLMSOutputCfg sends them
        /// as uppercase hex, so 5000 goes out as "+5000" in one and "1388" in the other.
        /// </summary>
        public enum lmsxxxAngleReso : int
        {
            LMSxxx025 = 2500,
            LMSxxx050 = 5000,
            LMSxxx01667 = 1667,
            LMSxxx0333 = 3333,
            LMSxxx0667 = 6670,
            LMSxxx1 = 10000,
        }

        /// <summary>
        /// loginLMS writes the numeric value with a leading zero, so Service goes out as "04", and
        /// picks the matching hash field.
        /// </summary>
        public enum loginType : int
        {
            maintenance = 2,
            authorisedClient = 3,
            Service = 4,
        }

        IPEndPoint point;
        Socket socket;
        Socket acceptedSocket;

        /// <summary>
        /// Static, so every instance shares this lock. The _continue flag below is per instance.
        /// </summary>
        static Mutex mt = new Mutex();
        static int sendOutTime = 10; //milliseconds
        static int receiveOutTime = 25; //milliseconds
        /// <summary>
        /// Both worker loops depend on this flag. init_equipment sets it to true before it starts
        /// them, and close_equipment clears it so that Resolve's loop and Proccess's inner receive
        /// loop stop.
        /// </summary>
        bool _continue = false;

        /// <summary>
        /// nowtime and pretime bound the one-second window in which Resolve counts parsed scans
        /// before it publishes them as frequency.
        /// </summary>
        System.DateTime nowtime;
        System.DateTime pretime;

        private string commandSetAccessMode = "sMN SetAccessMode";
        private string commandSetSanCfg = "sMN mLMPsetscancfg";
        private string commandSetOutputRange = "sWN LMPoutputRange";
        private string commandAskOutputRange = "sRN LMPoutputRange";
        private string commandPollingOneTelegram = "sRN LMDscandata";
        private string commandSendTelegramPermanent = "sEN LMDscandata 1"; 
        private string commandSendTelegramStop = "sEN LMDscandata 0";
        private string commandReadCfg = "sRN LMPscancfg";
        private string commandReadStatus = "sRN STlms";
        private string commandSaveCfg = "sMN mEEwriteall";
        private string commandRun = "sMN Run";
        private byte[] commandTestOnce = new byte[17] { 0x02, (byte)'s', (byte)'R', (byte)'N', (byte)' ', (byte)'L', (byte)'M', (byte)'D', (byte)'s', (byte)'c', (byte)'a', (byte)'n', (byte)'d', (byte)'a', (byte)'t', (byte)'a', 0x03 };
        private byte[] commandTestContinuous = new byte[19] { 0x02, (byte)'s', (byte)'R', (byte)'N', (byte)' ', (byte)'L', (byte)'M', (byte)'D', (byte)'s', (byte)'c', (byte)'a', (byte)'n', (byte)'d', (byte)'a', (byte)'t', (byte)'a', (byte)' ', (byte)'1', 0x03 };
        private byte[] commandStopTestContinuous = new byte[19] { 0x02, (byte)'s', (byte)'R', (byte)'N', (byte)' ', (byte)'L', (byte)'M', (byte)'D', (byte)'s', (byte)'c', (byte)'a', (byte)'n', (byte)'d', (byte)'a', (byte)'t', (byte)'a', (byte)' ', (byte)'0', 0x03 };

        private string mainHashValue = "B21ACE26";
        private string clientHashValue = "F4724744";
        private string serviceHashValue = "81BE23AA";

        byte[] LMS1xx25hz = new byte[4] { 0x00, 0x00, 0x09, 0xC4 };
        byte[] LMS1xx50hz = new byte[4] { 0x00, 0x00, 0x13, 0x88 };
        byte[] LMS5xx25hz = new byte[4] { 0x00, 0x00, 0x09, 0xC4 };
        byte[] LMS5xx35hz = new byte[4] { 0x00, 0x00, 0x0D, 0xAC };
        byte[] LMS5xx50hz = new byte[4] { 0x00, 0x00, 0x13, 0x88 };
        byte[] LMS5xx75hz = new byte[4] { 0x00, 0x00, 0x1A, 0x0B };
        byte[] LMS5xx100hz = new byte[4] { 0x00, 0x00, 0x27, 0x10 };

        byte[] LMS1xxResolution_025 = new byte[4] { 0x00, 0x00, 0x09, 0xC4 };
        byte[] LMS1xxResolution_050 = new byte[4] { 0x00, 0x00, 0x13, 0x88 };
        byte[] LMS5xxResolution_017 = new byte[4] { 0x00, 0x00, 0x06, 0x83 };
        byte[] LMS5xxResolution_025 = new byte[4] { 0x00, 0x00, 0x09, 0xC4 };
        byte[] LMS5xxResolution_033 = new byte[4] { 0x00, 0x00, 0x0D, 0x05 };
        byte[] LMS5xxResolution_050 = new byte[4] { 0x00, 0x00, 0x13, 0x88 };
        byte[] LMS5xxResolution_067 = new byte[4] { 0x00, 0x00, 0x1A, 0x0B };
        byte[] LMS5xxResolution_100 = new byte[4] { 0x00, 0x00, 0x27, 0x10 };

        private string softwareReset = "H-";
        private string segmentConfiguration = "CS";
        private string measurementAreaDeletion = "DS";
        private string configurationValueFiltering = "PS x aaa bbb c d";
        private string configurationExtremeValue = "FS x aaa EXT";
        private string startMeasurement = "M+";
        private string stopMeasurement = "M-";
        private string transferNextScan = "M ";

        private IPAddress HostIP = IPAddress.Parse("192.168.1.5");

        private bool flag = true;
        private bool isTestContinous = false;


        private string versionNumber = "";
        private bool receivedVersionNumber = false;
        /// <summary>
        /// Resolve overwrites this with the text of every framed telegram it cuts out, with the
        /// 0x02 and 0x03 removed, whether or not that telegram is scan data.
        /// </summary>
        public string receivedString = "";
        public bool receivedFlag = false;
        public bool receivedflag = false;
        
        private Thread thread = null;
        private Thread readThread = null;

        /// <summary>
        /// 构造 Sick 激光器对象
        /// </summary>
        public Sick()
        {
            // 541 samples at 0.5 degree steps cover 540 × 0.5 = 270 degrees, and Resolve uses
            // resolution as the angle step.
            dataCount = 541;
            resolution = 0.5f;
            LeanIndexMax = 200;
            LeanIndexMin = -200;
            _IsAuthorizated = true;
        }

        /// <summary>
        /// 构造 Sick 激光器对象
        /// </summary>
        /// <param name="leanindex">倾斜角</param>
        public Sick(int leanindex,Direction dir)
        {
            dataCount = 541;
            resolution = 0.5f;
            LeanIndexMax = 200;
            LeanIndexMin = -200;
            // The lean index goes through setParaValue, not a direct field write, and Resolve
            // later uses it to offset every point's angle.
            setParaValue(ParaType.LEANINDEX, leanindex);
            _LaserDirection = dir;
            _IsAuthorizated = true;
        }

         public Sick(int leanindex, Direction dir, SICKREVOLUTION sickrev)
        {
            // Both branches cover the same 270 degree span. 541 × 0.5 steps and 1081 × 0.25 steps
            // each give 540 × 0.5 = 1080 × 0.25 = 270.
            if (sickrev == SICKREVOLUTION.SICKREV_50)
            {
                dataCount = 541;
                resolution = 0.5f;
                LeanIndexMax = 200;
                LeanIndexMin = -200;
            }
            else
            {
                dataCount = 1081;
                resolution = 0.25f;
                LeanIndexMax = 200;
                LeanIndexMin = -200;
            }
            setParaValue(ParaType.LEANINDEX, leanindex);
            _LaserDirection = dir;
            _IsAuthorizated = true;
        }

        public override bool init_equipment(string ip, string port)
        {
            // IPAddress.Parse sits before the try, so a malformed ip throws to the caller. A bad
            // port or a refused connection is caught and returns false instead.
            HostIP = IPAddress.Parse(ip);
            try
            {
                point = new IPEndPoint(HostIP, int.Parse(port));
                socket = new Socket(AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, ProtocolType.Tcp);
                socket.Connect(point);
                nowtime = System.DateTime.Now;
                pretime = System.DateTime.Now;
                // _continue must be true before the threads start, because Resolve's loop exits at
                // once if it sees false.
                _continue = true;
                thread = new Thread(Proccess);
                readThread = new Thread(Resolve);
                thread.Start();
                readThread.Start();
                _IsInitialed = true;
                return true;
                
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public override bool close_equipment()
        {
            try
            {
                // Clearing the flag first and sleeping briefly gives the loops a chance to leave
                // on their own. The Abort calls then run in their own empty catches, so a failure
                // to abort still lets the socket close.
                _continue = false;
                Thread.Sleep(5);
                try
                {
                    thread.Abort();
                }
                catch
                {
                }
                try
                {
                    readThread.Abort();
                }
                catch
                {
                }
                socket.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns 0 when every byte is sent, -1 when the socket is not writable within sendOutTime
        /// (10 ms) on any pass, -2 when Send reports 0 bytes and -3 on a SocketException. It throws
        /// ArgumentException for a null or unconnected socket or an empty buffer.
        /// </summary>
        public static int SendData(Socket socket, byte[] buffer)
        {
            //检查参数
            if (socket == null || !socket.Connected)
            {
                throw new ArgumentException("参数socket为null，或者未连接到远程计算机");
            }


            if (buffer == null || buffer.Length == 0)
            {
                throw new ArgumentException("参数buffer为null ,或者长度为 0");
            }
            int result = 0;
            try
            {

                int flag = buffer.Length;  //buffer 长度
                int hasSend = 0;   //已发送字节数
                int offset = 0;  //每次发送的其实位置
                while (true)
                {
                    if (socket.Poll(sendOutTime * 1000, SelectMode.SelectWrite))  //可发送
                    {
                        // Send may take only part of the buffer, so offset advances and the
                        // remaining count shrinks until it reaches 0. For example, 30 bytes sent
                        // as 20 then 10 ends with offset 30 and result 0.
                        hasSend = socket.Send(buffer, offset, flag, SocketFlags.None);
                        flag -= hasSend;
                        offset += hasSend;
                        if (flag == 0)  //buffer 中的数据全部发送;
                        {
                            result = 0;
                            break;
                        }
                        else if (hasSend > 0) //buffer 中的部分数据被发送;
                        {
                            continue;
                        }
                        else  //发送失败
                        {
                            result = -2;
                            break;
                        }
                    }
                    else
                    {
                        result = -1;
                        break;
                    }
                }
            }
            catch (SocketException)
            {
                result = -3;
            }
            return result;
        }

        public static int SendData(Socket socket, string buffer)
        {

            if (buffer == null || buffer.Length == 0)
            {
                throw new ArgumentException("buffer为null或则长度为0.");
            }

            // Encoding.Default depends on the platform, unlike the command methods, which encode
            // with ASCII.
            return SendData(socket, System.Text.Encoding.Default.GetBytes(buffer));

        }

        public List<byte> All_Content_byte = new List<byte>();
        /// <summary>
        /// Runs until the socket disconnects or the thread is aborted, because the outer loop never
        /// tests _continue. It reads only while isTestContinous is set and otherwise sleeps 100 ms
        /// per pass.
        /// </summary>
        private void Proccess()
        {
            if (socket.Connected)
            {
                while (true)
                {
                    System.Threading.Thread.Sleep(10);
                    if (isTestContinous)
                    {
                        int flag = 1024 * 1024;//buffer 长度
                        // A fresh 1 MiB buffer is allocated on each read pass, so one chunk can
                        // hold many telegrams, and Resolve separates them later.
                        byte[] buffer = new byte[flag];
                        if (socket == null || !socket.Connected)
                        {
                            return;
                        }


                        if (buffer == null || buffer.Length == 0)
                        {
                            throw new ArgumentException("buffer为null ,或者长度为 0");
                        }
                        buffer.Initialize();
                        int flagThistime = buffer.Length;  //buffer 长度
                        int hasSendThistime = 0;   //已接收字节数
                        int offset = 0;  //每次接收的起始位置
                        int result = 0;
                        while (_continue == true)
                        {
                            try
                            {
                                // Each poll waits up to receiveOutTime (25 ms). If nothing is
                                // readable, control falls to the break below, and the outer loop
                                // tries again after its 10 ms sleep.
                                if (socket.Poll(Sick.receiveOutTime * 1000, SelectMode.SelectRead))  //可读
                                {
                                    hasSendThistime = socket.Receive(buffer, offset, flagThistime, SocketFlags.None);
                                    flagThistime -= hasSendThistime;
                                    offset += hasSendThistime;
                                    // A chunk counts as complete only when its last received byte
                                    // is 0x03. Several whole telegrams, and a partial one at the
                                    // front, can arrive in one chunk, and all of it is appended.
                                    var judgEnd = (offset > 0 && buffer[offset - 1] == 0x03);
                                    if (judgEnd == true)  //收到结束符
                                    {
                                        result = 1;
                                        // Only this bulk append is locked, so Resolve's removals
                                        // never interleave with a half-added chunk.
                                        mt.WaitOne();
                                        for (int i = 0; i < offset; i++)
                                            All_Content_byte.Add(buffer[i]);
                                        mt.ReleaseMutex();
                                        break;
                                    }
                                    else if (flagThistime == 0)  //buffer 已满
                                    {
                                        result = 0;
                                        break;
                                    }
                                    else if (hasSendThistime > 0) //部分数据被接收
                                    {
                                        // continue re-enters the inner loop and skips the break at
                                        // the bottom, so a partial read keeps accumulating into
                                        // the same buffer.
                                        continue;
                                    }
                                    else  //接收失败
                                    {
                                        result = -2;
                                        break;
                                    }

                                }
                            }
                            catch (SocketException)
                            {
                                result = -3;
                            }
                            break;
                        }

                    }
                    else
                        System.Threading.Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Appends the UTF-8 bytes of the text straight to the telegram list, so Resolve parses
        /// them as if they came from the socket once they include 0x02 and 0x03.
        /// </summary>
        public void saveData(string source)
        {
            try
            {
                byte[] msgContentByte = System.Text.Encoding.UTF8.GetBytes(source);
                All_Content_byte.AddRange(msgContentByte);
            }
            catch
            {
            }
        }

        private int timercount = 0;
        private int frecount = 0;
        private int wrongfrecount = 0;
        List<LaserPoint> mdiLengthList = new List<LaserPoint>();
        int directionXs = 1;
        /// <summary>
        /// Each pass first updates the per-second counters, then takes the earliest 0x02 and
        /// earliest 0x03 in the list. If 0x03 comes first, the bytes up to it are dropped, because
        /// they cannot start a telegram. Otherwise the span from 0x02 to 0x03 is decoded and, if it
        /// is scan data, converted to points. The consumed bytes are then removed under the mutex.
        /// </summary>
        public void Resolve()
        {
            while (_continue == true)
            {
                System.Threading.Thread.Sleep(2);
                nowtime = System.DateTime.Now;
                TimeSpan ts5 = new TimeSpan(nowtime.Ticks);
                TimeSpan ts6 = new TimeSpan(pretime.Ticks);
                TimeSpan ts7 = (ts5.Subtract(ts6));
                // The span is truncated to whole seconds, so the counters roll over once at least
                // one full second has passed since pretime.
                timercount = (int)(ts7.TotalSeconds);
                if (timercount >= 1)
                {
                    frequency = frecount;
                    frecount = 0;
                    wrongfrequency = wrongfrecount;
                    wrongfrecount = 0;
                    pretime = nowtime;
                }
                try
                {
                    if(All_Content_byte==null)
                    {
                        continue;
                    }
                    if (All_Content_byte.Count > 0)
                    {
                        
                        int s0 = 0, e0 = 0;
                        s0 = All_Content_byte.IndexOf((byte)0x02);
                        e0 = All_Content_byte.IndexOf((byte)0x03);

                        // With either marker missing, nothing is removed and the loop waits 2 ms
                        // for more bytes to arrive.
                        if (s0 == -1)
                        {
                            continue;
                        }
                        if (e0 == -1)
                        {
                            continue;
                        }

                        if (e0 > s0)
                        {
                            receivedString = Encoding.UTF8.GetString(All_Content_byte.GetRange(s0, e0 - s0 + 1).ToArray());
                            receivedString = receivedString.Remove(0, 1);
                            receivedString = receivedString.Remove(receivedString.Length - 1, 1);
                            // A scan-data telegram is treated as space-separated tokens. Token 0
                            // must be "sSN", token 1 "LMDscandata", token 25 holds the hex sample
                            // count, and the samples follow from token 26.
                            string[] splitedString = receivedString.Split(' ');
                            if (splitedString.Count() >= 32)
                            {
                                if (splitedString[0] == "sSN")
                                {
                                    if (splitedString[1] == "LMDscandata")
                                    {

                                        // The count must fit in the tokens that follow, for
                                        // example 541 samples need at least 26 + 541 = 567 tokens.
                                        // A non-hex token throws here, and the outer catch skips
                                        // the removal, so the same telegram is parsed again on the
                                        // next pass.
                                        int lengthdatasN = int.Parse(splitedString[25], System.Globalization.NumberStyles.HexNumber);

                                        if (lengthdatasN >= 0 && lengthdatasN <= splitedString.Length - 26)
                                        {
                                            int[] lengthdatasD = new int[lengthdatasN];
                                            for (int i = 0; i < lengthdatasN; i++)
                                            {
                                                try
                                                {
                                                    // A sample that fails to parse stays 0 in the array,
                                                    // so it becomes a point at the origin.
                                                    lengthdatasD[i] = int.Parse(splitedString[26 + i], System.Globalization.NumberStyles.HexNumber);
                                                }
                                                catch
                                                {
                                                }
                                            }
                                            mdiLengthList.Clear();
                                            // DIR_RIGHT mirrors the X axis by flipping the sign of
                                            // every X coordinate.
                                            if (_LaserDirection == Direction.DIR_RIGHT)
                                                directionXs = -1;
                                            else
                                                directionXs = 1;
                                            int j = 0;
                                            for (int i = 0; i <= lengthdatasN - 1; i++)
                                            {
                                                j++;
                                                int mdi = lengthdatasD[i];  //从下标0开始//
                                                // The angle in degrees is -45 + (leanindex + j) ×
                                                // resolution, with j starting at 1. At resolution
                                                // 0.5 and leanindex 0, the first sample sits at
                                                // -44.5 degrees, and sample j = 90 sits at 0
                                                // degrees. There a distance of 1000 gives X = 1000
                                                // (or -1000 for DIR_RIGHT) and Z = 0.
                                                int X_i = (int)(directionXs * mdi * Math.Cos((-45 + leanindex * resolution + j * resolution) * 3.1415926 / 180));
                                                int Z_i = (int)(mdi * Math.Sin((-45 + leanindex * resolution + j * resolution) * 3.1415926 / 180));
                                                mdiLengthList.Add(new LaserPoint(X_i, Z_i));
                                            }
                                            // A copy is published so that the next scan's Clear on
                                            // mdiLengthList does not empty the list a reader
                                            // already holds.
                                            MDILengthList = mdiLengthList.ToList();
                                            frecount++;
                                        }
                                    }
                                }
                            }
                            
                            mt.WaitOne();
                            // Removing through e0 drops this telegram and any bytes before its
                            // 0x02, including telegrams that were not scan data.
                            All_Content_byte.RemoveRange(0, e0 + 1);
                            mt.ReleaseMutex();
                        }
                        else
                        {
                            mt.WaitOne();
                            All_Content_byte.RemoveRange(0, e0 + 1);
                            mt.ReleaseMutex();
                        }

                        // Beyond 20000 pending bytes, Resolve is falling behind, so everything
                        // before the last 0x02 is dropped, leaving only the newest telegram.
                        // outofprocess reports this state.
                        if (All_Content_byte.Count > 20000)
                        {
                            outofprocess = true;
                            int last0 = All_Content_byte.LastIndexOf((byte)0x02);
                            mt.WaitOne();
                            All_Content_byte.RemoveRange(0, last0);
                            mt.ReleaseMutex();
                        }
                        else
                        {
                            outofprocess = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Sends SetAccessMode with the level of the chosen login type and its hash. Returns
        /// SendData's code.
        /// </summary>
        public int loginLMS(loginType logintype)
        {
            // The command text is framed as 0x02, ASCII text, 0x03, the same framing Resolve
            // expects on replies. With authorisedClient it reads "sMN SetAccessMode 03 " followed
            // by the client hash. A loginType with no case gets no hash appended.
            List<byte> data = new List<byte>();
            string totalString = commandSetAccessMode + " 0" + (int)logintype + " ";
            switch (logintype)
            {
                case loginType.maintenance:
                    {
                        totalString += mainHashValue;
                        break;
                    }
                case loginType.authorisedClient:
                    {
                        totalString += clientHashValue;
                        break;
                    }
                case loginType.Service:
                    {
                        totalString += serviceHashValue;
                        break;
                    }

            }
            byte[] byteDataPartOne = System.Text.Encoding.ASCII.GetBytes(totalString);
            int length = byteDataPartOne.Length;
            byte[] byteData = new byte[length + 2];
            byteData[0] = 0x02;
            byteData[length+1] = 0x03;
            for (int i = 0; i < length; i++)
            {
                byteData[i + 1] = byteDataPartOne[i];
            }
            return Sick.SendData(socket, byteData);
        }

        /// <summary>
        /// count is not used. The result is an explicit sign plus the decimal magnitude, so 2500
        /// gives "+2500" and -450000 gives "-450000".
        /// </summary>
        private string intToString(int data,int count)
        {
            string s = "";
            if (data >= 0)
                s += "+";
            else
                s += "-";
            string t = Math.Abs(data).ToString();

            s += t;
            return s;
        }

        /// <summary>
        /// Drops the sign, so -5 and 5 both give "5".
        /// </summary>
        private string intToUString(int data)
        {
            string s = "";
            string t = Math.Abs(data).ToString();
            s += t;
            return s;
        }

        /// <summary>
        /// Angles are scaled by 10000 and truncated to int before formatting, so startAngle -45
        /// becomes "-450000". The fixed "+1" token always sits between the frequency and the
        /// resolution.
        /// </summary>
        public int setLMSscanCfg(lmsxxxSacnFreq scanFre, lmsxxxAngleReso angularResolution, double startAngle, double stopAngle)
        {
            List<byte> data = new List<byte>();
            string totalString = commandSetSanCfg + " " + intToString((int)scanFre, 4) + " " + "+1" +" "
                + intToString((int)angularResolution, 4) + " " + intToString((int)(startAngle * 10000), 7) +" "+ intToString((int)(stopAngle * 10000), 7);
            
            byte[] byteDataPartOne = System.Text.Encoding.ASCII.GetBytes(totalString);
            int length = byteDataPartOne.Length;
            byte[] byteData = new byte[length + 2];
            byteData[0] = 0x02;
            byteData[length+1] = 0x03;
            for (int i = 0; i < length; i++)
            {
                byteData[i + 1] = byteDataPartOne[i];
            }
            return Sick.SendData(socket, byteData);
        }

        /// <summary>
        /// Values are written in uppercase hex without signs. Resolution 5000 becomes "1388" and
        /// stopAngle 225 becomes 2250000 = "225510". A negative angle such as -45 gives the
        /// two's-complement form "FFF92230", because Convert.ToString with base 16 treats ints as
        /// 32-bit patterns.
        /// </summary>
        public int setLMSOutputCfg(lmsxxxAngleReso angularResolution, double startAngle, double stopAngle)
        {
            List<byte> data = new List<byte>();
            string totalString = commandSetOutputRange + " " + "1" + " "
                + (System.Convert.ToString((int)angularResolution, 16) + " " + System.Convert.ToString((int)(startAngle * 10000), 16) + " " + System.Convert.ToString((int)(stopAngle * 10000), 16)).ToUpper();
            byte[] byteDataPartOne = System.Text.Encoding.ASCII.GetBytes(totalString);
            int length = byteDataPartOne.Length;
            byte[] byteData = new byte[length + 2];
            byteData[0] = 0x02;
            byteData[length + 1] = 0x03;
            for (int i = 0; i < length; i++)
            {
                byteData[i + 1] = byteDataPartOne[i];
            }
            return Sick.SendData(socket, byteData);
        }

        /// <summary>
        /// Only sends the status request. Any reply reaches Resolve through All_Content_byte only
        /// while isTestContinous is set, and lands in receivedString.
        /// </summary>
        public int checkLMSstatus()
        {
            List<byte> data = new List<byte>();
            string totalString = commandReadStatus;
            byte[] byteDataPartOne = System.Text.Encoding.ASCII.GetBytes(totalString);
            int length = byteDataPartOne.Length;
            byte[] byteData = new byte[length + 2];
            byteData[0] = 0x02;
            byteData[length + 1] = 0x03;
            for (int i = 0; i < length; i++)
            {
                byteData[i + 1] = byteDataPartOne[i];
            }
            return Sick.SendData(socket, byteData);
        }

        public int saveLMScfg()
        {
            List<byte> data = new List<byte>();
            string totalString = commandSaveCfg;
            byte[] byteDataPartOne = System.Text.Encoding.ASCII.GetBytes(totalString);
            int length = byteDataPartOne.Length;
            byte[] byteData = new byte[length + 2];
            byteData[0] = 0x02;
            byteData[length + 1] = 0x03;
            for (int i = 0; i < length; i++)
            {
                byteData[i + 1] = byteDataPartOne[i];
            }
            return Sick.SendData(socket, byteData);
        }

        /// <summary>
        /// Sends only the run command. startTest calls it right after the login.
        /// </summary>
        public int loginLMSoutAndRun()
        {
            List<byte> data = new List<byte>();
            string totalString = commandRun;
            byte[] byteDataPartOne = System.Text.Encoding.ASCII.GetBytes(totalString);
            int length = byteDataPartOne.Length;
            byte[] byteData = new byte[length + 2];
            byteData[0] = 0x02;
            byteData[length + 1] = 0x03;
            for (int i = 0; i < length; i++)
            {
                byteData[i + 1] = byteDataPartOne[i];
            }
            return SendData(socket, byteData);
        }

        /// <summary>
        /// The prebuilt frame goes out as is and does not set isTestContinous, so Proccess does not
        /// read its reply.
        /// </summary>
        public int setLMStestSingle()
        {
            return SendData(socket, commandTestOnce);
        }

        public int setLMStestContinuous()
        {
            int r = 0;
            List<byte> data = new List<byte>();
            string totalString = commandSendTelegramPermanent;
            byte[] byteDataPartOne = System.Text.Encoding.ASCII.GetBytes(totalString);
            int length = byteDataPartOne.Length;
            byte[] byteData = new byte[length + 2];
            byteData[0] = 0x02;
            byteData[length + 1] = 0x03;
            for (int i = 0; i < length; i++)
            {
                byteData[i + 1] = byteDataPartOne[i];
            }
            r = Sick.SendData(socket, byteData);
            // The flag is set only after the send. This switches Proccess from idle sleeping to
            // reading, whatever SendData returned.
            isTestContinous = true;

            return r;
        }

        /// <summary>
        /// Sends the stop request but leaves isTestContinous set, so Proccess keeps polling the
        /// socket afterwards.
        /// </summary>
        public int stopLMStestContinuous()
        {
            List<byte> data = new List<byte>();
            string totalString = commandSendTelegramStop;
            byte[] byteDataPartOne = System.Text.Encoding.ASCII.GetBytes(totalString);
            int length = byteDataPartOne.Length;
            byte[] byteData = new byte[length + 2];
            byteData[0] = 0x02;
            byteData[length + 1] = 0x03;
            for (int i = 0; i < length; i++)
            {
                byteData[i + 1] = byteDataPartOne[i];
            }
            return Sick.SendData(socket, byteData);
        }

        //以下为LaserParent的抽象方法//
        public override bool startTest()
        {

            // The three steps run in this order, login first, then run, then continuous output.
            // Their return codes are discarded, and the method reports true regardless.
            loginLMS(loginType.authorisedClient);
            loginLMSoutAndRun();
            setLMStestContinuous();

            return true;
        }

        /// <summary>
        /// Returns true without sending anything to the scanner. stopLMStestContinuous is the
        /// method that sends the stop request.
        /// </summary>
        public override bool stopTest()
        {
            return true;
        }
    }
}
