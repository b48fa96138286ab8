/*
 * Controls a scanner over TCP with text commands, each framed as STX (0x02), the UTF-8 command
 * text, then ETX (0x03). init_equipment connects and starts Proccess on a background thread. Once
 * startMeasureContinous sets isTestContinous, that thread receives ETX-terminated chunks and
 * appends their bytes to All_Content_byte under bufferLock. The caller then calls resolve, which
 * moves one STX-to-ETX message per call into receivedString. getVersonNumber and
 * deleteMeasurementSegment read their replies on the calling thread with RecvData, while the other
 * commands only send.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using System.Net;
using System.IO;

namespace rod4plus
{
    public class rod4plusControl
    {
        private String softwareVersonNumber = "V-";//获取软件版本号
        private String softwareReset = "H-";//重启
        private String segmentConfiguration = "CS";
        private String measurementAreaDeletion = "DS";
        private String configurationValueFiltering = "PS x aaa bbb c d";
        private String configurationExtremeValue = "FS x aaa EXT";
        /// <summary>
        /// 开始测试
        /// </summary>
        private String startMeasurement = "M+";
        /// <summary>
        /// 结束测试
        /// </summary>
        private String stopMeasurement = "M-";
        /// <summary>
        /// /传递下一次测量
        /// </summary>
        private String transferNextScan = "M ";

        private IPAddress HostIP = IPAddress.Parse("192.168.1.5");//扫描仪IP地址

        /// <summary>
        /// Keeps Proccess looping; nothing in this class clears it, so close_equipment stops the
        /// thread with Abort.
        /// </summary>
        private bool flag = true;

        private string versionNumber = "";

        private bool receivedVersionNumber = false;
        /// <summary>
        /// Last message extracted by resolve, with STX and ETX included; the segment and
        /// measurement commands clear it before sending.
        /// </summary>
        public string receivedString = "";
        public bool receivedFlag = false;

        private System.Net.IPEndPoint point;

        private System.Net.Sockets.Socket socket;

        private System.Net.Sockets.Socket acceptedSocket;

        private Thread thread = null;

        public bool receivedflag = false;

        /// <summary>
        /// Gates Proccess: only while this is true does the background thread read the socket.
        /// </summary>
        private bool isTestContinous = false;

        /// <summary>
        /// Backlog filled by saveData and consumed by resolve; both access it under bufferLock.
        /// </summary>
        public List<byte> All_Content_byte = new List<byte>();

        private readonly object bufferLock = new object();

        /// <summary>
        /// ip is parsed before the try, so a malformed address throws FormatException instead of
        /// returning false. A bad port string or a failed connect returns false. The reading thread
        /// starts only after Connect succeeds, because Proccess checks socket.Connected once and
        /// exits if it is false.
        /// </summary>
        public bool init_equipment(string ip, string port)
        {
            HostIP = IPAddress.Parse(ip);
            try
            {
                point = new IPEndPoint(HostIP, int.Parse(port));
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.Connect(point);

                thread = new Thread(Proccess);
                thread.Start();
                return true;
            }
            catch (Exception)
            {
               return false;
            }
        }
        /// <summary>
        /// Aborts the reading thread first, ignoring any error from Abort, then closes the socket.
        /// Every exception is swallowed, including those raised when init_equipment never ran.
        /// </summary>
        public void close_equipment()
        {
            try
            {
                try
                {
                    thread.Abort();

                }
                catch
                { }
                socket.Close();
            }
            catch
            { }

        }
        /// <summary>
        /// Returns 0 when every byte is sent and -1 when the socket is not writable within
        /// sendOutTime. It returns -2 when Send reports 0 bytes with data still left, and -3 on a
        /// SocketException. A null or unconnected socket, or a null or empty buffer, throws
        /// ArgumentException.
        /// </summary>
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

            int sendOut = 0;

            try
            {
                int dataNumber = buffer.Length;
                int sentCount = 0;
                int offset = 0;
                while (true)
                {
                    if (socket.Poll(sendOutTime * 1000, SelectMode.SelectWrite))
                    {
                        // Partial sends resume at offset: a 100-byte buffer sent as 60 and then 40
                        // bytes ends with offset 100 and dataNumber 0.
                        sentCount = socket.Send(buffer, offset, dataNumber, SocketFlags.None);
                        dataNumber -= sentCount;
                        offset += sentCount;
                        if (dataNumber == 0)
                        {
                            sendOut = 0;
                            break;
                        }
                        else
                        {
                            if (sentCount > 0)
                            {
                                continue;
                            }
                            else
                            {
                                sendOut = -2;
                                break;
                            }
                        }
                    }
                    else
                    {
                        sendOut = -1;
                        break;
                    }
                }
            }
            catch (SocketException)
            {
                sendOut = -3;
            }
            return sendOut;
            
        }

        public static int SendData(Socket socket, string buffer)
        {
            if (buffer == null || buffer.Length == 0)
            {
                throw new ArgumentException("buffer为null或则长度为0.");
            }
            // Uses Encoding.Default, which depends on the platform, unlike the UTF-8 bytes the
            // command methods build themselves.
            return SendData(socket, Encoding.Default.GetBytes(buffer));
        }



        /// <summary>
        /// 系统接收数据函数
        /// </summary>
        /// <param name="socket">可用的Socket对象：已经连接远程计算机的套接字对象</param>
        /// <param name="receivedMessage">接收到的数据：字符串</param>
        /// <returns></returns>
        public static int RecvData(Socket socket, out string receivedMessage)
        {
            // Reads until a chunk ends with ETX, then returns 1 and the text decoded as UTF-8.
            // Returns 0 if the 1 MiB buffer fills without an ETX, and -3 on a SocketException
            // or when the remote side closes the connection.
            // There is no overall timeout: each Poll waits 25 ms, and the loop repeats while
            // nothing arrives.
            byte[] RecvdBytes = new byte[1048576]; //先定义1M的缓冲区
            receivedMessage = "";
            if ((socket == null) || (socket.Connected == false))
            {
                throw new ArgumentException("socket为null，或者未连接到远程计算机");
            }
            if ((RecvdBytes == null) || (RecvdBytes.Length == 0))
            {
                throw new ArgumentException("buffer为null ,或者长度为 0");
            }
            RecvdBytes.Initialize();
            int nTotalCount = RecvdBytes.Length;
            int recvDataCount = 0;
            int recvOffset = 0;
            int recvOut = 0;
            try
            {
                while (true)
                {
                    if (socket.Poll(receiveOutTime * 1000, SelectMode.SelectRead))
                    {
                        // Each Receive may fill the rest of the 1 MiB buffer; nTotalCount tracks
                        // the space left.
                        recvDataCount = socket.Receive(RecvdBytes, recvOffset, nTotalCount, SocketFlags.None);
                        if (recvDataCount == 0)
                        {
                            recvOut = -3;
                            break;
                        }

                        nTotalCount = nTotalCount - recvDataCount;
                        recvOffset = recvOffset + recvDataCount;

                        // Only the last byte of each chunk is tested, so an ETX inside a chunk
                        // does not end the read. For example, a chunk ending in 'B' followed by a
                        // chunk ending in 0x03 returns both chunks as one message.
                        Boolean isEtx = (RecvdBytes[recvOffset - 1] == 0x03);
                        if (isEtx)
                        {
                            recvOut = 1;
                            receivedMessage = Encoding.UTF8.GetString(RecvdBytes, 0, recvOffset);
                            break;
                        }
                        else
                        {
                            if (nTotalCount == 0)
                            {
                                recvOut = 0;
                                break;
                            }
                        }
                    }
                }


            }
            catch (SocketException)
            {
                recvOut = -3;
            }

            return recvOut;
        }

        /// <summary>
        /// Loops while flag is true. In continuous mode it waits in RecvData for an ETX-terminated
        /// chunk and passes the text to saveData, dropping results of 0 or -3. When idle it checks
        /// again every 100 ms.
        /// </summary>
        private void Proccess()
        {
            if (socket.Connected)
            {
                while (flag)
                {
                    if (isTestContinous)
                    {

                        string receivedMessage = "";

                        if (RecvData(socket, out receivedMessage) > 0)
                            saveData(receivedMessage);
                        Thread.Sleep(10);
                    }
                    else
                        Thread.Sleep(100);
                }
            }

        }



        public void saveData(string source)
        {
            try
            {
                // The UTF-8 text from RecvData is re-encoded as ASCII, so any non-ASCII character
                // becomes '?'.
                byte[] data = System.Text.Encoding.ASCII.GetBytes(source);
                lock (bufferLock) All_Content_byte.AddRange(data);
            }
            catch { }
        }

        public void resolve()
        {
            // Holds the lock for the whole extraction, so saveData on the Proccess thread cannot
            // append between the search and the removal.
            lock (bufferLock)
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
                    // Takes the first STX and the first ETX. If the ETX comes first, only the
                    // bytes through it are dropped: for 03 'x' 02 'A' 03 one byte is dropped, and
                    // the next call yields 02 'A' 03. With no STX or no ETX the buffer is left
                    // unchanged.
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
                        receivedString = System.Text.Encoding.UTF8.GetString(All_Content_byte.GetRange(start, end - start + 1).ToArray());
                        All_Content_byte.RemoveRange(0, end + 1);
                    }
                    else
                        All_Content_byte.RemoveRange(0, end + 1);

                    // A backlog over 20000 bytes is cut back to its last STX, which keeps the
                    // newest partial message.
                    if (All_Content_byte.Count > 20000)
                    {
                        int lastStart = All_Content_byte.LastIndexOf((byte)0x02);
                        All_Content_byte.RemoveRange(0, lastStart);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #region MyRegion 处理收到的控制字符
        
        /// <summary>
        /// Sends STX, "V-", ETX and waits for the reply on the calling thread. It returns the send
        /// result, not the receive result, and receivedMessage stays empty unless a chunk ends with
        /// ETX.
        /// </summary>
        public int getVersonNumber(out string receivedMessage)
        {
            int result = 0;
            receivedMessage = "";
            string sentstring = softwareVersonNumber;
            byte[] sentbyte = Encoding.UTF8.GetBytes(sentstring);
            int length = sentbyte.Length;

            byte[] sentmessage = new byte[length + 2];
            sentmessage[0] = 0x02;
            sentmessage[length + 1] = 0x03;
            for (int i = 0; i < length; i++)
            {
                sentmessage[i + 1] = sentbyte[i];
            }

            result = SendData(socket, sentmessage);
            RecvData(socket, out receivedMessage);

            return result;
        }

        public int setMeasurementSegment(string startangular, string endangular, string segment)
        {
            int result = 0;
            receivedString = "";
            string sentString = segmentConfiguration; ;
            // Example: segment "1", startangular "0" and endangular "90" send the text "CS 1 0 90
            // 0 0". No reply is read here.
            sentString = sentString + " " + segment + " " + startangular + " " + endangular + " " + "0 0";
            byte[] sentbyte = Encoding.UTF8.GetBytes(sentString);
            int length = sentbyte.Length;
            byte[] sentmessage = new byte[length + 2];

            //对源数据加入标志位
            sentmessage[0] = 0x02;
            sentmessage[length + 1] = 0x03;
            for (int i = 0; i < length; i++)
            {
                sentmessage[i + 1] = sentbyte[i];
            }
            result = SendData(socket, sentmessage);
            return result;
        }

        public int deleteMeasurementSegment(string segment)
        {
            int result = 0;
            receivedString = "";
            string sentString = measurementAreaDeletion;
            sentString = sentString + " " + segment;
            byte[] sentbyte = Encoding.UTF8.GetBytes(sentString);
            int length = sentbyte.Length;
            byte[] sentmessage = new byte[length + 2];

            //对源数据加入标志位
            sentmessage[0] = 0x02;
            sentmessage[length + 1] = 0x03;
            for (int i = 0; i < length; i++)
            {
                sentmessage[i + 1] = sentbyte[i];
            }
            result = SendData(socket, sentmessage);
            string receivedStringtemp = "";
            // The method returns RecvData's code (1 for an ETX-terminated reply), which overwrites
            // the SendData result.
            result = RecvData(socket, out receivedStringtemp);
            return result;
        }

        public int startMeasureContinous()
        {
            int result = 0;
            receivedString = "";
            string sentString = startMeasurement;
            byte[] sentbyte = Encoding.UTF8.GetBytes(sentString);
            int length = sentbyte.Length;
            byte[] sentmessage = new byte[length + 2];

            //对源数据加入标志位
            sentmessage[0] = 0x02;
            sentmessage[length + 1] = 0x03;
            for (int i = 0; i < length; i++)
            {
                sentmessage[i + 1] = sentbyte[i];
            }
            result = SendData(socket, sentmessage);
            // Set after the send regardless of its result; from here Proccess starts reading the
            // socket.
            isTestContinous = true;
            return result;
        }

        public int stopMeasureContinous()
        {
            int result = 0;
            receivedString = "";
            string sentString = stopMeasurement;
            byte[] sentbyte = Encoding.UTF8.GetBytes(sentString);
            int length = sentbyte.Length;
            byte[] sentmessage = new byte[length + 2];

            //对源数据加入标志位
            sentmessage[0] = 0x02;
            sentmessage[length + 1] = 0x03;
            for (int i = 0; i < length; i++)
            {
                sentmessage[i + 1] = sentbyte[i];
            }
            result = SendData(socket, sentmessage);
            // Once any RecvData call already in progress returns, Proccess goes back to idle
            // checks; bytes already in All_Content_byte remain there for resolve.
            isTestContinous = false;
            return result;
        }
        #endregion
        #region MyRegion 变量

        /// <summary>
        /// Poll timeouts in milliseconds; SendData and RecvData multiply them by 1000 because
        /// Socket.Poll takes microseconds.
        /// </summary>
        const int sendOutTime = 10;
        const int receiveOutTime = 25;

        #endregion

    }
}
