/*
 * Drives one networked scanner over a TCP client socket. init_equipment connects and starts a
 * background reader thread. Each command method sends one frame (command text between a 0x02 byte
 * and a 0x03 byte), then waits in RecvData for the reply, which it discards, and returns only
 * SendData's status. After setLMStestContinuous, the reader thread keeps calling RecvData and
 * appends each complete reply to All_Content_byte under a lock on that list. A caller then runs
 * resolve to move the first 0x02…0x03 frame from that queue into receivedString. close_equipment
 * aborts the thread and closes the socket.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using System.Net;

namespace rod4plus
{
    /// <summary>
    /// An instance owns one client socket, one reader thread and one byte queue. The static
    /// SendData and RecvData take the socket as a parameter and touch no instance state.
    /// </summary>
    public class ScannerLeftConnection
    {
        //通讯
        private IPEndPoint point = null;
        private Socket socket = null;
        //与客户端关联的Socket
        private Socket acceptedSocket = null;

        public bool init_equipment(string ip, string port)
        {
            // IPAddress.Parse is outside the try, so a malformed ip throws FormatException to the
            // caller instead of returning false. A bad port or a failed connect is caught below
            // and gives false.
            HostIP = IPAddress.Parse(ip);
            try
            {
                point = new IPEndPoint(HostIP, int.Parse(port));
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Connect blocks until the connection succeeds or throws. The reader thread starts
                // only after success, because Proccess checks Connected once on entry and exits at
                // once if it is false.
                socket.Connect(point);
               
                thread = new Thread(new ThreadStart(Proccess));
                thread.Start();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public void close_equipment()
        {
            // The inner try lets socket.Close still run when Abort throws, for example when thread
            // is null because init_equipment failed before starting it. The outer try swallows a
            // null socket.
            try
            {
                try
                {
                    thread.Abort();
                }
                catch (Exception ex)
                {
                }

                socket.Close();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// ASCII encoding gives one byte per character and writes '?' for any character outside
        /// 0–127.
        /// </summary>
        private static byte[] ConvertStringToByteArray(string newstring)
        {
            byte[] bytestream = System.Text.Encoding.ASCII.GetBytes(newstring);

            return bytestream;

        }
        /// <summary>
        /// Byte数组转换为字符串
        /// </summary>
        private static string ConvertByteArrayToString(byte[] buffer)
        {
            // Decodes every byte up to buffer.Length as UTF-8, including any zero bytes at the
            // end.
            string receives = System.Text.Encoding.UTF8.GetString(buffer, 0, buffer.Length);
            return receives;
        }

        /// <summary>
        /// 从一个已建立连接(已经处于连接状态)的socket对象socket发送一定长度buffer.Length的数据。
        /// 成功：返回0
        /// 等待超时：返回-1
        /// 未发送任何字节：返回-2
        /// 网络错误：返回-3
        /// </summary>
        /// <param name="socket">System.Net.Sockets.Sockets</param>
        /// <param name="buffer">已经初始化(初始化赋值)并待发送的字节数组。</param>
        /// <returns></returns>
        public static int SendData(Socket socket, byte[] buffer)
        {
            // Arguments are checked before any I/O. A null or unconnected socket, or a null or
            // empty buffer, throws ArgumentException instead of returning a code.
            if (socket == null || socket.Connected == false)
            {
                throw new ArgumentException("参数socket为null，或者未连接到远程计算机");
            }

            if (buffer == null || buffer.Length == 0)
            {
                throw new ArgumentException("参数buffer为null ,或者长度为 0");
            }

            // Result code: 0 means all bytes were accepted, -1 means Poll timed out, -2 means Send
            // accepted nothing, and -3 means a SocketException was thrown.
            int tag = 0;
            try
            {
                // surplus and offset move together, so each Send resumes where the previous one
                // stopped. Example: a 19-byte frame whose first Send takes 12 bytes leaves surplus
                // 7 and offset 12, and the next pass sends bytes 12–18.
                int surplus = buffer.Length; //剩余字节数
                int sended = 0;              //已发送字节数
                int offset = 0;              //偏移量

                while (true)
                {
                    // sendOutTime is in milliseconds and Poll takes microseconds, so 10 × 1000
                    // waits at most 10 ms for write room before the method gives up with -1.
                    if (socket.Poll(sendOutTime * 1000, SelectMode.SelectWrite))
                    {
                        //  如果Poll在指定的时间内返回True，并不能说明信息发送成功，它指示了Socket的某种情况
                        //  Poll方法返还结果有以下集中情况：

                        //  1，如果已经建立了连接，它会返回True，当发送数据时，数据被放到网络的输出缓冲里面，它返回True 并不能说明：
                        //  数据已经发送成功了，它指示输出缓冲面是否有空间，如果有空间，Poll返回True（的确有点晦涩）。

                        //  2，在Listen的时候有用，它可以用来确定是否有连接，如果有连接，它将返回True。
                        //  如果连接已经中断（closed,reset,or terminated），Poll由于错误会返回True ,就象在Listen时有连接一样，

                        //  要想精确的确定以上问题，可以使用Socket的Connected属性。


                        sended = socket.Send(buffer, offset, surplus, SocketFlags.None);
                        surplus = surplus - sended;
                        offset = offset + sended;
                        //所以，如果剩余字节数为0，而已发送字节数全部buffer长度，则认为数据基本已通过网络发送。可退出循环。
                        if (surplus == 0)
                        {
                            tag = 0;
                            break;
                        }
                        // A partial send loops back to Poll. Only a Send that returns 0 while
                        // bytes remain falls through to -2.
                        if (sended > 0)
                        {
                            continue;
                        }
                        tag = -2;
                        break;
                    }
                    else
                    {
                        tag = -1;
                        break;
                    }
                }

            }
            catch (SocketException)
            {
                // Any SocketException from Poll or Send maps to -3. Bytes already handed to Send
                // before the exception are not taken back.
                tag = -3;
            }


            return tag;
        }

        /// <summary>
        /// 从一个已建立连接(已经处于连接状态)的socket对象socket发送一定长度buffer.Length的字符串
        /// 成功：返回0
        /// 网络错误：返回-3
        /// </summary>
        /// <param name="socket">System.Net.Sockets.Sockets</param>
        /// <param name="buffer">已经初始化(初始化赋值)并待发送的字节数组</param>
        /// <returns></returns>
        public static int SendData(Socket socket, string buffer)
        {
            // The string is checked first and then encoded with Encoding.Default, whose bytes
            // depend on the platform; the command methods use ASCII instead. The socket checks
            // happen in the byte[] overload.
            if (buffer == null || buffer.Length == 0)
            {
                throw new ArgumentException("buffer为null或则长度为0.");
            }
            return SendData(socket, Encoding.Default.GetBytes(buffer));
        }


        /// <summary>
        /// 从接收缓冲区接收数据，将结果放到receivedMessage。
        /// </summary> 
        /// <returns>　收到结束符3返回1，缓冲区已满返回0，网络故障返回-3</returns>
        public static int RecvData(Socket socket, out string receivedMessage)
        {
            // A fresh 1 MiB buffer is allocated on each call. receivedMessage is set to "" first,
            // so a status of 0 or -3 leaves it empty.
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
            int surplus = buffer.Length; //剩余字节数
            int rcved = 0;               //已接收字节数
            int offset = 0;              //偏移量
            int status = 0;
            try
            {
                while (true)
                {
                    // Each turn waits up to 25 ms. A timeout just loops, so this returns only on a
                    // read ending in byte 3, a full buffer, a closed connection, or a SocketException.
                    if (socket.Poll(receiveOutTime * 1000, SelectMode.SelectRead))
                    {
                        // Receive writes after the bytes already held, so a reply split over
                        // several reads is rebuilt in order in one buffer.
                        rcved = socket.Receive(buffer, offset, surplus, SocketFlags.None);
                        // Poll reporting readable while Receive returns 0 means the peer closed
                        // the connection, and that is reported as -3.
                        if (rcved == 0)
                        {
                            status = -3;
                            break;
                        }
                        surplus = surplus - rcved;
                        offset = offset + rcved;

                        // Only the last byte of the data so far is tested. Example: a read of 30
                        // bytes ending in 0x41, then one of 12 bytes ending in 0x03, give offset
                        // 42 and status 1.
                        bool endsWithEtx = buffer[offset - 1] == 3;//接收到正常信号 收到最后的3 才算完成
                        if (endsWithEtx)
                        {
                            status = 1;
                            // All offset bytes are decoded, from the first byte received through
                            // the trailing 0x03.
                            receivedMessage = Encoding.UTF8.GetString(buffer, 0, offset);
                            break;
                        }
                        // A full 1 MiB with no trailing 0x03 returns 0 and leaves receivedMessage
                        // empty, so the bytes read are discarded.
                        if (surplus == 0)
                        {
                            status = 0;
                            break;
                        }

                    }
                    else
                    {
                        //超时，继续等待
                    }
                }
            }
            catch (SocketException)
            {
                // A SocketException during Poll or Receive ends the wait with -3, and any partial
                // reply is dropped.
                status = -3;
            }


            return status;
        }

        /// <summary>
        /// Runs on the reader thread. While flag is true, it reads one reply per pass when
        /// continuous mode is on; otherwise it idles in 100 ms steps until setLMStestContinuous
        /// turns the mode on.
        /// </summary>
        private void Proccess()
        {
            if (socket.Connected == true)
            {
                while (flag)
                {
                    try
                    {
                        if (isTestContinous)
                        {
                            string receivedMessage = "";
                            // Only status 1, a reply ending in 0x03, is queued. A full-buffer
                            // result (0) or a network error (-3) adds nothing.
                            if(RecvData(socket, out receivedMessage)>0)
                                this.saveData(receivedMessage);
                            Thread.Sleep(10);
                        }
                        else
                        {
                            Thread.Sleep(100);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception, including the ArgumentException that RecvData throws once
                        // the socket is no longer connected, is swallowed. The loop retries after
                        // 100 ms for as long as flag stays true.
                        Thread.Sleep(100);
                    }
                }
            }
        }

        /// <summary>
        /// Unframed command texts. The methods below put a 0x02 byte before one of them and a 0x03
        /// byte after it before sending.
        /// </summary>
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

        /// <summary>
        /// Prebuilt frames that already start with 0x02 and end with 0x03. setLMStestSingle sends
        /// commandTestOnce unchanged.
        /// </summary>
        private byte[] commandTestOnce = { 0x02, 0x73, 0x52, 0x4E, 0x20, 0x4C, 0x4D, 0x44, 0x73, 0x63, 0x61, 0x6E, 0x64, 0x61, 0x74, 0x61, 0x03 };
        private byte[] commandTestContinuous = { 0x02, 0x73, 0x52, 0x4E, 0x20, 0x4C, 0x4D, 0x44, 0x73, 0x63, 0x61, 0x6E, 0x64, 0x61, 0x74, 0x61, 0x20, 0x31, 0x03 };
        private byte[] commandStopTestContinuous = { 0x02, 0x73, 0x52, 0x4E, 0x20, 0x4C, 0x4D, 0x44, 0x73, 0x63, 0x61, 0x6E, 0x64, 0x61, 0x74, 0x61, 0x20, 0x30, 0x03 };

        /// <summary>
        /// loginLMS appends one of these after the access-level digits; the loginType case chooses
        /// which one.
        /// </summary>
        private string mainHashValue = "B21ACE26";
        private string clientHashValue = "F4724744";
        private string serviceHashValue = "81BE23AA";

        private byte[] LMS1xx25hz = { 0x00, 0x00, 0x09, 0xC4 };
        private byte[] LMS1xx50hz = { 0x00, 0x00, 0x13, 0x88 };

        private byte[] LMS5xx25hz = { 0x00, 0x00, 0x09, 0xC4 };
        private byte[] LMS5xx35hz = { 0x00, 0x00, 0x0D, 0xAC };
        private byte[] LMS5xx50hz = { 0x00, 0x00, 0x13, 0x88 };
        private byte[] LMS5xx75hz = { 0x00, 0x00, 0x1A, 0x0B };
        private byte[] LMS5xx100hz = { 0x00, 0x00, 0x27, 0x10 };

        private byte[] LMS1xxResolution_025 = { 0x00, 0x00, 0x09, 0xC4 };
        private byte[] LMS1xxResolution_050 = { 0x00, 0x00, 0x13, 0x88 };

        private byte[] LMS5xxResolution_017 = { 0x00, 0x00, 0x06, 0x83 };
        private byte[] LMS5xxResolution_025 = { 0x00, 0x00, 0x09, 0xC4 };
        private byte[] LMS5xxResolution_033 = { 0x00, 0x00, 0x0D, 0x05 };
        private byte[] LMS5xxResolution_050 = { 0x00, 0x00, 0x13, 0x88 };
        private byte[] LMS5xxResolution_067 = { 0x00, 0x00, 0x1A, 0x0B };
        private byte[] LMS5xxResolution_100 = { 0x00, 0x00, 0x27, 0x10 };

        private string softwareReset = "H-";
        private string segmentConfiguration = "CS";
        private string measurementAreaDeletion = "DS";
        private string configurationValueFiltering = "PS x aaa bbb c d";
        private string configurationExtremeValue = "FS x aaa EXT";
        private string startMeasurement = "M+";
        private string stopMeasurement = "M-";
        private string transferNextScan = "M ";

        #region catch variables
        /// <summary>
        /// Replaced by the parsed ip argument in init_equipment.
        /// </summary>
        private System.Net.IPAddress HostIP = IPAddress.Parse("192.168.1.5");
        private bool flag = true;
        /// <summary>
        /// setLMStestContinuous sets this after its acknowledgment is read, and
        /// stopLMStestContinuous clears it before its command is sent. Proccess reads from the
        /// socket only while it is true.
        /// </summary>
        private bool isTestContinous = false;
        
        private string versionNumber = "";
        #endregion

        #region thread states

        private bool receivedVersionNumber = false;
        #endregion

        #region user inner variables
        /// <summary>
        /// Last frame pulled out by resolve, including its 0x02 and 0x03 bytes. Each extraction
        /// overwrites it.
        /// </summary>
        public string receivedString = "";
        public bool receivedFlag = false;
        /// <summary>
        /// Reader thread running Proccess. init_equipment starts it and close_equipment aborts it.
        /// </summary>
        private Thread thread = null;
        public bool receivedflag = false;
        #endregion

        #region enums
        /// <summary>
        /// setLMSscanCfg writes these values as signed decimal text, so Hz25 becomes "+2500".
        /// </summary>
        public enum ScanFrequency
        {
            Hz25 = 2500,
            Hz50 = 5000,
            Hz35 = 3500,
            Hz75 = 7500,
            Hz100 = 10000,
        }

        /// <summary>
        /// Written as signed decimal by setLMSscanCfg and as upper-case hex by setLMSOutputCfg.
        /// Resolution025 becomes "+2500" in the first and "9C4" in the second.
        /// </summary>
        public enum lmsxxxAngleReso
        {
            Resolution025 = 2500,
            Resolution050 = 5000,
            Resolution01667 = 1667,
            Resolution0333 = 3333,
            Resolution0667 = 6667,
            Resolution1 = 10000,
        }
        /// <summary>
        /// loginLMS writes the numeric value as the access level after a leading "0", so
        /// maintenance gives "02".
        /// </summary>
        public enum loginType
        {
            maintenance = 2,
            authorisedClient = 3,
            Service = 4,//also used fro setting
        }
        #endregion

        #region send out wait times
        /// <summary>
        /// Milliseconds. SendData and RecvData multiply by 1000 because Socket.Poll takes
        /// microseconds. These fields are static, so every instance shares them.
        /// </summary>
        private static int sendOutTime = 10;
        private static int receiveOutTime = 25;//should be a bit longer to receive full telegraph
        #endregion
        #region data queue
        /// <summary>
        /// Byte queue shared by the reader thread (through saveData) and any caller of resolve.
        /// Both lock on this list instance, so other code that changes it should take the same
        /// lock.
        /// </summary>
        public List<byte> All_Content_byte = new List<byte>();
        #endregion


        /// <summary>
        /// Called from the reader thread with each complete reply. RecvData decoded the reply as
        /// UTF-8, and here it is re-encoded as ASCII, so any non-ASCII character is queued as '?'.
        /// </summary>
        public void saveData(string source)
        {
            try
            {
                byte[] arr = Encoding.ASCII.GetBytes(source);
                // The lock covers the whole foreach, so resolve never sees a reply that is only
                // partly appended.
                lock (this.All_Content_byte)
                foreach (byte item in arr)
                {
                    this.All_Content_byte.Add(item);
                }
            }
            catch (Exception ex)
            {

            }
        }
        public void resolve()
        {
            // Takes at most one frame per call. It finds the first 0x02 and the first 0x03; if
            // either is missing, the queue stays unchanged for a later call.
            try
            {
                if (this.All_Content_byte == null)
                {
                    return;
                }
                lock (this.All_Content_byte)
                if (All_Content_byte.Count > 0)
                {
                    int startIndex = 0;
                    int endIndex = 0;
                    startIndex = this.All_Content_byte.IndexOf(0x02);
                    endIndex = this.All_Content_byte.IndexOf(0x03);
                    if (startIndex == -1)
                    {
                        return;
                    }
                    else if (endIndex == -1)
                    {
                        return;
                    }
                    // Example: a queue of [0x41, 0x02, a, b, 0x03, 0x02, c] gives start 1 and end
                    // 4. Bytes 1–4 become receivedString and the first five bytes are removed,
                    // leaving [0x02, c].
                    if (endIndex > startIndex)
                    {
                        this.receivedString = Encoding.UTF8.GetString(this.All_Content_byte.GetRange(startIndex, endIndex - startIndex + 1).ToArray());
                        this.All_Content_byte.RemoveRange(0, endIndex + 1);
                    }
                    else
                    {
                        // A 0x03 that comes before the first 0x02 ends a frame whose start was
                        // lost. Everything up to and including it is dropped and nothing is
                        // extracted.
                        this.All_Content_byte.RemoveRange(0, endIndex + 1);
                    }
                    // Caps the backlog: once the queue holds more than 20000 bytes, everything
                    // before the last 0x02 is discarded.
                    if (this.All_Content_byte.Count > 20000)
                    {
                        int lastHeadIndex = this.All_Content_byte.LastIndexOf(0x02);
                        this.All_Content_byte.RemoveRange(0, lastHeadIndex);
                    }
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// 权限
        /// </summary>
        /// <param name="logintype"></param>
        /// <returns></returns>
        public int loginLMS(loginType logintype)
        {
            // Builds "sMN SetAccessMode 0<level> <hash>". For example, maintenance yields level
            // text "02" followed by mainHashValue. A loginType value outside the three cases adds
            // no hash.
            int tag = 0;
            List<byte> receivedData = new List<byte>();
            string sendtemp = commandSetAccessMode + " 0" + (int)logintype + " ";
            switch (logintype)
            {
                case loginType.maintenance:
                    {
                        sendtemp += mainHashValue;
                        break;
                    }
                case loginType.authorisedClient:
                    {
                        sendtemp += clientHashValue;
                        break;
                    }
                case loginType.Service:
                    {
                        sendtemp += serviceHashValue;
                        break;
                    }

            }

            // Framing: the ASCII text sits between a 0x02 byte and a 0x03 byte, so cmd is two
            // bytes longer than the text. For example, 7 text bytes give a 9-byte cmd with the
            // text in cmd[1..7].
            byte[] arr = Encoding.ASCII.GetBytes(sendtemp);
            int lens = arr.Length;
            byte[] cmd = new byte[lens + 2];
            cmd[0] = 0x02;
            cmd[lens + 1] = 0x03;
            for (int j = 0; j < lens; j++)
            {
                cmd[j + 1] = arr[j];
            }

            // SendData throws ArgumentException if init_equipment has not connected the socket.
            tag = SendData(socket, cmd);
            string receivedMessage = "";

            // The reply is read and thrown away, and only the send status is returned. RecvData
            // blocks until a reply ending in 0x03, a full buffer or a network error.
            RecvData(socket, out receivedMessage);
            return tag;
        }

        /// <summary>
        /// Returns a sign followed by the absolute value in decimal: 0 gives "+0" and -450000 gives
        /// "-450000". Math.Abs throws OverflowException for int.MinValue.
        /// </summary>
        private string intToString(int data, int count)
        {
            string retStr = "";
            if (data >= 0)
                retStr += "+";
            else
                retStr += "-";

            string absStr = Math.Abs(data).ToString();
            retStr += absStr;
            return retStr;
        }

        private string intToUString(int data)
        {
            // Gives the same digits with no sign, so -5 gives "5".
            string retStr = "";
            string absStr = Math.Abs(data).ToString();
            retStr += absStr;
            return retStr;
        }
        /// <summary>
        /// global init
        /// </summary>
        /// <returns></returns>
        public int setLMSscanCfg(ScanFrequency scanFre, lmsxxxAngleReso angularResolution, double startAngle, double stopAngle)
        {
            // Example: Hz25, Resolution050, start -45.0 and stop 225.0 give "sMN mLMPsetscancfg
            // +2500 +1 +5000 -450000 +2250000". The angles are multiplied by 10000 and the int
            // cast truncates them toward zero.
            int tag = 0;
            List<byte> receivedData = new List<byte>();
            string sendtemp = commandSetSanCfg + " " + intToString((int)scanFre, 4) + " +1 " + intToString((int)angularResolution, 4) + " " + intToString((int)(startAngle * 10000), 7) + " " + intToString((int)(stopAngle * 10000), 7);
            byte[] arr = Encoding.ASCII.GetBytes(sendtemp);
            int lens = arr.Length;
            byte[] cmd = new byte[lens + 2];
            cmd[0] = 0x02;
            cmd[lens + 1] = 0x03;
            for (int j = 0; j < lens; j++)
            {
                cmd[j + 1] = arr[j];
            }
            tag = SendData(socket, cmd);
            string receivedMessage = "";
            RecvData(socket, out receivedMessage);
            return tag;
        }

        public int setLMSOutputCfg(lmsxxxAngleReso angularResolution, double startAngle, double stopAngle)
        {
            int tag = 0;
            List<byte> receivedData = new List<byte>();
            // Values go out as hex: Resolution025, -45.0 and 225.0 give "sWN LMPoutputRange 1 9C4
            // FFF92230 225510". A negative angle appears as its 32-bit two's complement, and
            // ToUpper applies only to the part in parentheses.
            string sendtemp = commandSetOutputRange + " 1 " + (Convert.ToString((int)angularResolution, 16) + " " + Convert.ToString((int)(startAngle * 10000), 16) + " " + Convert.ToString((int)(stopAngle * 10000), 16)).ToUpper();
            byte[] arr = Encoding.ASCII.GetBytes(sendtemp);
            int lens = arr.Length;
            byte[] cmd = new byte[lens + 2];
            cmd[0] = 0x02;
            cmd[lens + 1] = 0x03;
            for (int j = 0; j < lens; j++)
            {
                cmd[j + 1] = arr[j];
            }
            tag = SendData(socket, cmd);
            string receivedMessage = "";
            RecvData(socket, out receivedMessage);
            return tag;
        }

        public int checkLMSstatus()
        {
            int tag = 0;
            List<byte> receivedData = new List<byte>();
            // Follows the same frame, send, read and discard steps as loginLMS, with fixed text
            // and no parameters.
            string sendtemp = commandReadStatus;
            byte[] arr = Encoding.ASCII.GetBytes(sendtemp);
            int lens = arr.Length;
            byte[] cmd = new byte[lens + 2];
            cmd[0] = 0x02;
            cmd[lens + 1] = 0x03;
            for (int j = 0; j < lens; j++)
            {
                cmd[j + 1] = arr[j];
            }
            tag = SendData(socket, cmd);
            string receivedMessage = "";
            RecvData(socket, out receivedMessage);
            return tag;

        }

        public int saveLMScfg()
        {
            int tag = 0;
            List<byte> receivedData = new List<byte>();
            // Sends a fixed command. RecvData consumes the reply and only SendData's status is
            // returned.
            string sendtemp = commandSaveCfg;
            byte[] arr = Encoding.ASCII.GetBytes(sendtemp);
            int lens = arr.Length;
            byte[] cmd = new byte[lens + 2];
            cmd[0] = 0x02;
            cmd[lens + 1] = 0x03;
            for (int j = 0; j < lens; j++)
            {
                cmd[j + 1] = arr[j];
            }
            tag = SendData(socket, cmd);
            string receivedMessage = "";
            RecvData(socket, out receivedMessage);
            return tag;

        }

        public int loginLMSoutAndRun()
        {
            int tag = 0;
            List<byte> receivedData = new List<byte>();
            string sendtemp = commandRun;
            byte[] arr = Encoding.ASCII.GetBytes(sendtemp);
            int lens = arr.Length;
            byte[] cmd = new byte[lens + 2];
            cmd[0] = 0x02;
            cmd[lens + 1] = 0x03;
            for (int j = 0; j < lens; j++)
            {
                cmd[j + 1] = arr[j];
            }
            tag = SendData(socket, cmd);
            string receivedMessage = "";
            RecvData(socket, out receivedMessage);
            return tag;
        }

        public int setLMStestSingle()
        {
            int tag = 0;

            // commandTestOnce is already framed, so it goes to SendData without the wrapping step
            // used elsewhere.
            tag = SendData(socket, this.commandTestOnce);
            string receivedMessage = "";
            RecvData(socket, out receivedMessage);
            return tag;
        }
        public int setLMStestContinuous()
        {
            int tag = 0;
            List<byte> receivedData = new List<byte>();
            string sendtemp = commandSendTelegramPermanent;
            byte[] arr = Encoding.ASCII.GetBytes(sendtemp);
            int lens = arr.Length;
            byte[] cmd = new byte[lens + 2];
            cmd[0] = 0x02;
            cmd[lens + 1] = 0x03;
            for (int j = 0; j < lens; j++)
            {
                cmd[j + 1] = arr[j];
            }
            tag = SendData(socket, cmd);
            string receivedMessage = "";
            RecvData(socket, out receivedMessage);
            // The flag is set only after this method's own RecvData returns. The acknowledgment is
            // consumed here, and the reader thread starts with the data that follows.
            this.isTestContinous = true;
            return tag;
        }

        public int stopLMStestContinuous()
        {
            int tag = 0;
            List<byte> receivedData = new List<byte>();
            string sendtemp = commandSendTelegramStop;
            // Clearing the flag first stops Proccess from starting new reads before the stop
            // command is sent.
            isTestContinous = false;
            byte[] arr = Encoding.ASCII.GetBytes(sendtemp);
            int lens = arr.Length;
            byte[] cmd = new byte[lens + 2];
            cmd[0] = 0x02;
            cmd[lens + 1] = 0x03;
            for (int j = 0; j < lens; j++)
            {
                cmd[j + 1] = arr[j];
            }
            tag = SendData(socket, cmd);
            string receivedMessage = "";
            RecvData(socket, out receivedMessage);
            return tag;
        }
    }
}
