/*
 * Talks to a laser scanner over TCP with text commands framed by a 0x02 start byte and a 0x03 end
 * byte. init_equipment connects the socket and starts a worker thread. Most command methods build
 * a command string, wrap it in the two frame bytes, send it with SendData and read one reply with
 * RecvData on that same socket. After setLMStestContinuous turns on isTestContinous, the worker
 * appends each received reply to All_Content_byte. resolve then cuts one framed message at a time
 * out of that buffer into receivedString, and contentLock guards the buffer shared by the worker
 * and resolve.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Linq;


namespace rod4plus
{
    public class LmsDevice
    {
        #region  LMS1xx和LMS5xx的命令集
        /// <summary>
        /// The command strings carry no frame bytes; the sending methods add 0x02 before each and
        /// 0x03 after it.
        /// </summary>
        private string commandSetAccessMode = "sMN SetAccessMode";                  //设置访问模式
        private string commandSetSanCfg = "sMN mLMPsetscancfg";                     //设置扫描参数

        private String commandSetOutputRange = "sWN LMPoutputRange";                //设置上传角度范围
        private String commandAskOutputRange = "sRN LMPoutputRange";                //询问上传角度范围
        private string commandPollingOneTelegram = "sRN LMDscandata";               //自定义一帧数据轮询命令

        private string commandSendTelegramPermanent = "sEN LMDscandata 1";          //永久发送测量数据命令
        private string commandSendTelegramStop = "sEN LMDscandata 0";               //停止发送测量数据命令

        private string commandReadCfg = "sRN LMPscancfg";                           //询问激光传感器当前的参数命令
        private string commandReadStatus = "sRN STlms";                             //查询激光传感器的状态命令
        private string commandSaveCfg = "sMN mEEwriteall";                          //保存当前的参数命令
        private string commandRun = "sMN Run";                                      //使能故障输出命令

        /// <summary>
        /// setLMStestSingle sends this array unchanged, so unlike the string commands it gets no
        /// framing added.
        /// </summary>
        private Byte[] commandTestOnce = new Byte[17]{ 0x02, 0x73, 0x52, 0x4E, 0x20, 0x4C, 0x4D, 0x44, 
                                                              0x73,0x63, 0x61,0x6E, 0x64, 0x61, 0x74, 0x61, 0x03 };    //测试一次命令
        private Byte[] commandTestContinuous = new Byte[19]{ 0x02, 0x73, 0x52, 0x4E, 0x20, 0x4C, 0x4D, 0x44, 0x73, 0x63, 
                                                                      0x61, 0x6E, 0x64, 0x61, 0x74, 0x61, 0x20, 0x31, 0x03 };   //连续测试命令
        private Byte[] commandStopTestContinuous = new Byte[19]{ 0x02, 0x73, 0x52, 0x4E, 0x20, 0x4C, 0x4D, 0x44, 0x73, 0x63, 
                                                                          0x61, 0x6E, 0x64, 0x61, 0x74, 0x61, 0x20, 0x30, 0x03 };   //停止连续测试命令

        //登录所需的哈希值
        private string mainHashValue = "B21ACE26";
        /// <summary>
        /// loginLMS appends exactly one of these three strings, chosen by the loginType passed in.
        /// </summary>
        private string clientHashValue = "F4724744";
        private string serviceHashValue = "81BE23AA";

        //扫描频率
        private Byte[] LMS1xx25hz = new Byte[4] { 0x00, 0x00, 0x09, 0xC4 };
        private Byte[] LMS1xx50hz = new Byte[4] { 0x00, 0x00, 0x13, 0x88 };
        private Byte[] LMS5xx25hz = new Byte[4] { 0x00, 0x00, 0x09, 0xC4 };
        private Byte[] LMS5xx35hz = new Byte[4] { 0x00, 0x00, 0x0D, 0xAC };
        private Byte[] LMS5xx50hz = new Byte[4] { 0x00, 0x00, 0x13, 0x88 };
        private Byte[] LMS5xx75hz = new Byte[] { 0x00, 0x00, 0x1A, 0x0B };
        private Byte[] LMS5xx100hz = new Byte[4] { 0x00, 0x00, 0x27, 0x10 };

        //角度分辨率
        private Byte[] LMS1xxResolution_025 = new Byte[4] { 0x00, 0x00, 0x09, 0xC4 };
        private Byte[] LMS1xxResolution_050 = new Byte[4] { 0x00, 0x00, 0x13, 0x88 };
        private Byte[] LMS5xxResolution_017 = new Byte[4] { 0x00, 0x00, 0x06, 0x83 };
        private Byte[] LMS5xxResolution_025 = new Byte[4] { 0x00, 0x00, 0x09, 0xC4 };
        private Byte[] LMS5xxResolution_033 = new Byte[4] { 0x00, 0x00, 0x0D, 0x05 };
        private Byte[] LMS5xxResolution_050 = new Byte[4] { 0x00, 0x00, 0x13, 0x88 };
        private Byte[] LMS5xxResolution_067 = new Byte[4] { 0x00, 0x00, 0x1A, 0x0B };
        private Byte[] LMS5xxResolution_100 = new Byte[4] { 0x00, 0x00, 0x27, 0x10 };

        //LMS5xx专用命令集,包括传感器扫描、数据处理功能两部分
        //部分传感器扫描功能
        private string softwareReset = "H-";                                     //软件重启传感器
        private string segmentConfiguration = "CS";                              //扇区设置 
        private string measurementAreaDeletion = "DS";                           //测量区域配置

        //数据处理功能相关
        private string configurationValueFiltering = "PS x aaa bbb c d";    //设置值滤波
        private string configurationExtremeValue = "FS x aaa EXT";    //设置极值
        private string startMeasurement = "M+";    //开始测量
        private string stopMeasurement = "M-";    //停止测量
        private string transferNextScan = "M ";    //传输下一次扫描

        #endregion

        #region  定义LMS1xx和LMS5xx相关的参数
        /// <summary>
        /// setLMSscanCfg sends these values as signed decimal and setLMSOutputCfg as uppercase
        /// hexadecimal; see the worked examples in those methods.
        /// </summary>
        public enum lmsxxxAngleReso              //激光传感器角分辨率参数,LMS1xx的只有2500和5000两种,LMS5xx的有1667、3333、6667、10000四种
        {
            Resolution025 = 2500,
            Resolution050 = 5000,
            Resolution01667 = 1667,
            Resolution0333 = 3333,
            Resolution0667 = 6667,
            Resolution1 = 10000
        }
        /// <summary>
        /// setLMSscanCfg sends the numeric value with a sign, so Frequency50Hz goes out as "+5000".
        /// </summary>
        public enum ScanFrequency              //激光传感器扫描频率的范围枚举，LMS1XX只有25Hz和50Hz两种，LMS5xx的有25、35、50、75、100Hz五种
        {
            Frequency25Hz = 2500,
            Frequency50Hz = 5000,
            Frequency35Hz = 3500,
            Frequency75Hz = 7500,
            Frequency100Hz = 10000
        }

        /// <summary>
        /// loginLMS sends these values as the access level and uses them to pick which hash
        /// string to append.
        /// </summary>
        public enum loginType                 //LSM激光传感器登录需要输入的登录模式
        {
            maintenance=2,                    //维护
            authorisedClient=3,               //被批准的用户
            Service=4                         //供应商
        }

        //Lms相关的变量
        private IPAddress HostIP = IPAddress.Parse("192.168.1.5");     //获取激光传感器默认的IP地址
        /// <summary>
        /// socket is set by init_equipment and used by every command method and by the worker
        /// thread; a command called before a successful init_equipment passes a null socket, which
        /// SendData rejects with ArgumentException.
        /// </summary>
        private IPEndPoint point;
        private Socket socket;      //服务器端套接字、监听端套接字
        private Socket acceptedSocket;      //接收端套接字(如果为server端，则为server端和客户端通讯的套接字)
        private Thread thread = null;       //连续采集的线程
        private bool flag = true;           //判断是否一直采集的参数

        /// <summary>
        /// When true, Proccess reads replies and stores them; setLMStestContinuous sets it after
        /// reading its own reply and stopLMStestContinuous clears it before sending.
        /// </summary>
        private bool isTestContinous=false;//判断是否持续测量的标志位

        public bool receivedflag = false;
        private string versionNumber = "";
        private bool receivedVersionNumber = false;
        
        /// <summary>
        /// Holds the latest framed message cut out by resolve, including its 0x02 and 0x03 bytes.
        /// </summary>
        public string receivedString = "";
        public bool receivedFlag = false;

        /// <summary>
        /// Raw bytes appended by the worker through saveData and removed by resolve; both sides go
        /// through contentLock.
        /// </summary>
        public List<byte> All_Content_byte = new List<byte>();
        private readonly object contentLock = new object();

        /// <summary>
        /// In milliseconds; SendData and RecvData multiply by 1000 because Socket.Poll takes
        /// microseconds, giving 10 ms per send poll and 25 ms per receive poll.
        /// </summary>
        private static int sendOutTime = 10;        //发送等待时间（毫秒）
        private static int receiveOutTime = 25;     //接收等待时间（毫秒）
        #endregion

        //激光传感器的IP地址，端口号
        //如果为false，则初始化失败，如果为true,则初始化成功
        public bool init_equipment(string ip,string port)
        {
            // IPAddress.Parse sits outside the try, so a malformed ip throws FormatException to
            // the caller, while a bad port or a failed connect returns false.
            HostIP = IPAddress.Parse(ip);
        try
         {
            point = new IPEndPoint(HostIP, Int32.Parse(port));
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            socket.Connect(point);

#region   如果使用线程
            // The worker starts only after Connect succeeds, which matters because Proccess checks
            // socket.Connected once on entry and exits at once if it is false.
            thread = new Thread(Proccess);
            thread.Start();
#endregion

            return true;
            }
        catch(Exception)
            {
                return false;
            }


        }

        //关闭激光传感器
        public void close_equipment()
        {
            // Abort errors are swallowed separately so the socket is still closed; a failure while
            // closing is swallowed too.
            try
            {
                try
                {
                    thread.Abort();
                }
                catch
                {

                }
                socket.Close();    
            }
            catch
            {

            }
        }

        //作用：将字符串转换为ASCII码字符
        private static byte[] ConvertStringToByteArray(string newstring)
        {
            return System.Text.Encoding.ASCII.GetBytes(newstring);
        }


        //作用：将ASCII码字符转化为字符串
        private static string ConvertByteArrayToString(byte[] buffer)
        {
            return System.Text.Encoding.UTF8.GetString(buffer, 0, buffer.Length);
        }
        
        //发送给定的数据
        //如果参数socket为null，或者参数buffer为null，
        //或者如果buffer的长度为 0，则为 ArgumentException。
        //因为Socket在使用前必须处于连接状态，而Send方法发送的字节是基于网络的数据量，
        //尽管Send方法通常阻止直到将请求的字节数发送出去，但是如果您使用的是非阻止Socket，
        //方法调用可能会成功执行并且仅传输部分您请求传输的字节
        public static int SendData(Socket socket, byte[] buffer)
        {
            // Argument errors throw; every transport outcome is returned as a code: 0 all bytes
            // sent, -1 a 10 ms write poll timed out, -2 Send returned 0 or less with bytes still
            // left, -3 a SocketException.
            if (socket == null || !socket.Connected)
            {
                throw new ArgumentException("参数socket为null，或者未连接到远程计算机");
            }
            if (buffer == null || buffer.Length == 0)
            {
                throw new ArgumentException("参数buffer为null ,或者长度为 0");
            }

            int returnValue = 0;
            try
            {
                int bytesPreparedCounter = buffer.Length; //被发送的总字节数
                int bytesSendedCounter = 0; //已被发送的字节数
                int sendBufferPosition = 0; //buffer中被发送了
                //如果需要发送字节数大于零，并且发送过程(Socket.Send)没有套接字级错误(发送函数的返回值不能小于或等于0)
                while (true)
                {
                    //Poll表示active connection，开始检查套接字的状态
                    if (socket.Poll(sendOutTime*1000, SelectMode.SelectWrite))
                    {
                        // Sends from the current offset everything still pending; a partial send
                        // loops back for another poll with the offset advanced, e.g. 40 bytes with
                        // 25 sent leaves 15 to send from offset 25.
                        bytesSendedCounter = socket.Send(buffer, sendBufferPosition, bytesPreparedCounter, SocketFlags.None); //传输指定的字节数，因为传输中总会失败，所以放在一个循环中，保证传输完全
                        bytesPreparedCounter = bytesPreparedCounter - bytesSendedCounter;//计算剩余的字节数，字节数
                        sendBufferPosition = sendBufferPosition + bytesSendedCounter;//指针偏移
                        if (bytesPreparedCounter == 0)//如果=0时，说明数据已经全部发送完毕，退出循环
                        {
                            returnValue = 0;    //数据已完全发送
                            break;
                        }
                        else if (bytesSendedCounter <= 0)//发送出错,退出循环
                        {
                            returnValue = -2;   //发送出错
                            break;
                        }
                    }
                    else//表示超时了
                    {
                        // Each poll gets its own 10 ms, so a slow send that keeps making progress
                        // has no single overall time limit.
                        returnValue = -1; //发送数据超时，数据发送失败
                        break;
                    }
                }
            }
            catch (SocketException)  //捕获错误
            {
                returnValue = -3; //技术上不可能发送到连接的套接字
            }
            return returnValue;
        }

        //发送数据字符串，有一些接口，需要同时实现字符串的发送
        public static int SendData(Socket socket, string buffer)
        {
            if (buffer == null || buffer.Length == 0)
            {
                throw new ArgumentException("buffer为null或则长度为0.");
            }
            // Uses Encoding.Default rather than ASCII; the command methods in this class call the
            // byte overload directly.
            return SendData(socket, System.Text.Encoding.Default.GetBytes(buffer));
        }

        //作用：接收数据
        //如果参数socket为null，或者参数buffer为null，
        //或者参数offset小于 0或者参数offset大于参数buffer的长度，则为 System.ArgumentException。
        //receivedMessage为通过Socket收到的消息，用字符串储存，out关键字允许自身没有赋初值
        public static int RecvData(Socket socket, out string receivedMessage)
        {
            
            // Each call allocates a fresh 1 MiB buffer, which is the largest message one call can
            // return.
            byte[] buffer = new byte[1024*1024];
            receivedMessage = "";//receivedMessage为通过Socket收到的消息，用字符串储存

            // Return codes: 1 a message ending in 0x03 was received, 0 the buffer filled without
            // one, -3 the peer closed (Receive returned 0) or a SocketException occurred; a null
            // or unconnected socket throws instead.
            if (socket == null || !socket.Connected)
            {
                throw new ArgumentException("socket为null，或者未连接到远程计算机");
            }
            if (buffer == null || buffer.Length == 0)//初始化buffer内存需要大于0
            {
                throw new ArgumentException("buffer为null ,或者长度为 0");
            }
            buffer.Initialize();//初始化buffer

            int wantRecvLength = buffer.Length;//预接收的消息长度（初始化时应该为buffer的全部长度）
            int recvOnceLen = 0;    //一次接收的长度
            int recvLenCount = 0;   //已接收长度

            int returnValue = 0;    //返回值的默认值为0
            try
            {
                while (true)
                {

                    // A poll that times out after 25 ms just loops again, so the method waits with
                    // no overall limit until a read ends on 0x03, the buffer fills, the peer
                    // closes or a socket error occurs.
                    if (socket.Poll(receiveOutTime*1000, SelectMode.SelectRead)) //Poll的时间一般比发送的长；
                    {
                        // Receive asks for at most the space left after the bytes already stored,
                        // so each read appends and cannot overrun the buffer.
                        recvOnceLen = socket.Receive(buffer, recvLenCount, wantRecvLength, SocketFlags.None);//none表示堵塞，故上面会用Poll
                        if (recvOnceLen == 0)
                        {
                            returnValue = -3;   //连接已关闭
                            break;
                        }
                        wantRecvLength = wantRecvLength - recvOnceLen;
                        recvLenCount = recvLenCount + recvOnceLen;

                        // Only the last byte received so far is tested, so a message ends when a
                        // read happens to finish on 0x03; the whole stored content, including that
                        // 0x03, is then decoded as UTF-8.
                        bool endsWithEtx = (buffer[recvLenCount - 1] == 0x03);  //判断是不是上位机要读入的结束符号
                        if (endsWithEtx)
                        {
                            returnValue = 1;  //接收到结束符，接收完毕，返回正常接收
                            receivedMessage = System.Text.Encoding.UTF8.GetString(buffer, 0, recvLenCount);
                            break;
                        }
                        else if (wantRecvLength == 0)
                        {
                            // Buffer full with no 0x03 at the end: returns 0 and receivedMessage
                            // stays empty.
                            returnValue = 0;    //说明已收完缓冲区长度
                            break;  
                        }
                    }
                    else
                    {
                    }
                }
            }
            catch (SocketException)
            {
                //如果返回10053，说明连接已终止 An established connection was aborted by the sofwate in your host machine
                //如果捕获到10054错误，则表示远程主机积极拒绝去连接,服务器拒绝
                returnValue = -3;   //表示挂起
            }
            return returnValue; 
        }


        /// <summary>
        /// Worker loop started by init_equipment. While isTestContinous is set it reads one reply
        /// at a time and passes only code-1 reads to saveData, pausing 10 ms between reads;
        /// otherwise it idles in 100 ms steps.
        /// </summary>
        private void Proccess()
        {
            
            if (socket.Connected)
            {
                while (flag)
                {

                    if(isTestContinous)
                        {
                        string rece = "";
                        if(RecvData(socket, out rece) > 0)
                            saveData(rece);

                        Thread.Sleep(10);//线程挂起10毫秒，将CPU的时间份额让出给其他线程
                    }
                       
                    else
                        Thread.Sleep(100);//线程挂起100毫秒，将CPU的时间份额让出给其他线程
                }
            }
        }

        /// <summary>
        /// Re-encodes the decoded string as ASCII before storing, so any non-ASCII character
        /// becomes '?' in All_Content_byte, while the 0x02 and 0x03 frame bytes keep their values.
        /// </summary>
        public void saveData(string source)
        {
            try
            {
                Byte[] recvData = System.Text.Encoding.ASCII.GetBytes(source);
                lock (contentLock)
                    All_Content_byte.AddRange( recvData);
            }
            catch 
            {

            }
        }



        /// <summary>
        /// Extracts at most one framed message per call, using the first 0x02 and the first 0x03 in
        /// the buffer; any exception is swallowed and leaves receivedString as it was.
        /// </summary>
        public void resolve()//end需要从<STX>到<ETX>
        {   
            try {
                if (All_Content_byte == null)
                { return; }

                
                // The lock covers the whole if block, so the worker cannot append while indexes
                // are found and ranges removed.
                lock (contentLock)
                if (All_Content_byte.Count > 0)
                {
                    int start = 0;
                    int end = 0;
                    start = All_Content_byte.IndexOf(0x02);//返回值为数据（此处为start）在List<T>（此处为All_Content_byte）出现的索引
                    end = All_Content_byte.IndexOf(0x03);
                    if (start == -1)
                    {//没有开始字符不做处理
                        return;
                    }
                    if (end == -1)
                    {//有开始字符没有结束字符说明只接收了半片 暂时不用处理，下次接收到剩余的部分再处理
                        return;
                    }
                    if (end > start)
                    {
                        // Example: buffer [0x41, 0x02, 0x78, 0x79, 0x03, 0x02, 0x7A] gives start 1
                        // and end 4; GetRange(1, 4) becomes receivedString and RemoveRange(0, 5)
                        // drops the leading 0x41 as well, leaving [0x02, 0x7A] for a later call.
                        receivedString = System.Text.Encoding.UTF8.GetString(All_Content_byte.GetRange(start, end - start + 1).ToArray());//过滤脏数据,使得receivedString得到更新
                        All_Content_byte.RemoveRange(0, end + 1);
                    }
                    else
                    {//开始信息在结束信息后面
                        // Here a 0x03 comes before the first 0x02, e.g. [0x41, 0x03, 0x02, 0x42,
                        // 0x03]: start 2, end 1, so two bytes are dropped and the next call finds
                        // 0x02 at index 0.
                        All_Content_byte.RemoveRange(0, end + 1);
                    }
                    // If more than 20000 bytes remain after the removal, everything before the
                    // last 0x02 is dropped, keeping only the newest partial frame.
                    if (All_Content_byte.Count > 20000)
                    {                        
                            int Last_start = All_Content_byte.LastIndexOf(0x02);
                            All_Content_byte.RemoveRange(0, Last_start);
                    }

                }
            }catch(Exception) 
            {

            }
        }

        #region  Lms传感器命令控制部分
        /// <summary>
        /// 激光传感器登录操作
        /// </summary>
        /// <param name="logintype">登录传感器的权限</param>
        /// <returns></returns>
        /// 
        public int loginLMS(loginType logintype)
        {
            int returnValue = 0;
            
            List<Byte> list = new List<byte>();

            // The level sent is "0" followed by the loginType value, and the hash after it matches
            // that level. A loginType outside the three cases gets no hash.
            string cmdStr = commandSetAccessMode + " 0" + (int)logintype +" ";
            
            //根据登录模式配套模式配的hash码
            switch (logintype)
            {
                
                case loginType.maintenance:
                    {
                        cmdStr += mainHashValue;
                        break;
                    }
                case loginType.authorisedClient:
                    {
                        cmdStr += clientHashValue;
                        break;
                    }
                case loginType.Service:
                    {
                        cmdStr += serviceHashValue;
                        break;
                    }
            }
            byte[] cmdBytes = Encoding.ASCII.GetBytes(cmdStr);//由字符转到ASCII码字符,字符转数值
            int listLen = cmdBytes.Length;

            // The frame is the command's ASCII bytes between 0x02 and 0x03, so n command bytes
            // give an n + 2 byte buffer with the command at indexes 1 to n.
            byte[] buffer = new byte[listLen+2];
            buffer[0] = 0x02;//<STX>
            buffer[listLen+1] = 0x03;//<ETX>

            for (int i = 0; i < listLen; i++)
            {
                buffer[i + 1] = cmdBytes[i];
            }

            // Returns SendData's code; the device reply is read and discarded, and a failed
            // receive does not change the returned value.
            returnValue = SendData(socket, buffer);
            string ignoredReply = "";
            RecvData(socket, out ignoredReply);
            return returnValue;
        }

        /// <summary>
        /// 将int转化为初步格式的字符串
        /// </summary>
        /// <param name="data">原始数据</param>
        /// <param name="count">数据字符串的长度</param>
        /// <returns>转化后的字符串</returns>
        private string intToString(int data, int count)
        {
            // Always writes an explicit sign, with zero counted as positive: 2500 gives "+2500",
            // -450000 gives "-450000", 0 gives "+0". int.MinValue makes Math.Abs throw
            // OverflowException.
            string str = "";
            //将该数据转换为有符号格式
            if (data >= 0)
                    str = str + "+";
                else
                    str = str + "-";
            //将该数据转换为正数，并将其转化为字符串
            string afterStr = System.Math.Abs(data).ToString();
            //赋值
            str = str + afterStr;
            return str;
        }

        //将一个整数转化为无符号字符串
        private string intToUString(int data)
        {
             // Drops the sign: -450000 and 450000 both give "450000"; int.MinValue makes Math.Abs
             // throw OverflowException.
             string str = "";
            
            string afterStr = System.Math.Abs(data).ToString();
            
            str =str + afterStr;
            return str;
        }
        /// <summary>
        /// 设置激光传感器扫描参数，包括测量频率，角度分辨率和测量角度范围
        /// </summary>
        /// <param name="scanFre">测量频率</param>
        /// <param name="angularResolution">角度分辨率</param>
        /// <param name="startAngle">起始角度</param>
        /// <param name="stopAngle">终止角度</param>
        /// <returns></returns>
        public int setLMSscanCfg(ScanFrequency scanFre, lmsxxxAngleReso angularResolution, double startAngle, double stopAngle)
        {
            int returnValue = 0;

            List<Byte> list = new List<byte>();
            //把角度（要的是带符号的角度）从小数转换为字符串
            string cmdStr = commandSetSanCfg + " " + intToString((int)scanFre, 4) + " +1 " + intToString((int)angularResolution, 4)
                            + " " + intToString((int)(startAngle * 10000), 7) + " " + intToString(((int)(stopAngle * 10000)), 7);
            
            byte[] cmdBytes = Encoding.ASCII.GetBytes(cmdStr);//将字符以ASCII码的方式呈现出来
            int listLen = cmdBytes.Length;

            byte[] buffer = new byte[listLen + 2];
            buffer[0] = 0x02;
            buffer[listLen + 1] = 0x03;  //发送结束符给list的最后一个字节的位置

            for (int i = 0; i < listLen; i++)
            {
                buffer[i + 1] = cmdBytes[i];
            }

            returnValue = SendData(socket, buffer);
            string ignoredReply = "";
            RecvData(socket, out ignoredReply);
            return returnValue;
        }


        public int setLMSOutputCfg(lmsxxxAngleReso angularResolution, double startAngle, double stopAngle)
        {
            int returnValue = 0;

            List<Byte> list = new List<byte>();
            //开始 + 结束 + 分辨率的字符串集合
            //把角度从小数转换为16进制的字符串
            string str = "1 " + System.Convert.ToString((int)angularResolution, 16) + " " + System.Convert.ToString((int)(startAngle * 10000), 16) + " " + System.Convert.ToString((int)(stopAngle * 10000), 16);
            string cmdStr = commandSetOutputRange + " " + str.ToUpper();
            
            byte[] cmdBytes = Encoding.ASCII.GetBytes(cmdStr);//将字符以ASCII码的方式呈现出来
            int listLen = cmdBytes.Length;

            byte[] buffer = new byte[listLen + 2];
            buffer[0] = 0x02;
            buffer[listLen + 1] = 0x03;  //发送结束符给list的最后一个字节的位置

            for (int i = 0; i < listLen; i++)
            {
                buffer[i + 1] = cmdBytes[i];
            }
            returnValue = SendData(socket, buffer);
            string ignoredReply = "";
            RecvData(socket, out ignoredReply);
            return returnValue;
        }
        /// <summary>
        /// 检查激光传感器的状态
        /// </summary>
        /// <returns>返回激光传感器状态信息</returns>
        public int checkLMSstatus()
        {
            int returnValue = 0;

            List<Byte> list = new List<byte>();
            
            string cmdStr = commandReadStatus;
            
            byte[] cmdBytes = Encoding.ASCII.GetBytes(cmdStr);//将字符以ASCII码的方式呈现出来
            int listLen = cmdBytes.Length;

            byte[] buffer = new byte[listLen + 2];
            buffer[0] = 0x02;
            buffer[listLen + 1] = 0x03;  //发送结束符给list的最后一个字节的位置

            for (int i = 0; i < listLen; i++)
            {
                buffer[i + 1] = cmdBytes[i];
            }
            // The returned int is SendData's send code, not the sensor status; the status reply is
            // read into ignoredReply and dropped.
            returnValue = SendData(socket, buffer);
            string ignoredReply = "";
            RecvData(socket, out ignoredReply);
            return returnValue;
        }
        //保存当前修改后的扫描参数，包括扫描频率，角度分辨率，扫描角度范围
        public int saveLMScfg()
        {
            int returnValue = 0;

            List<Byte> list = new List<byte>();

            // Sends commandSaveCfg with no arguments; reading the reply takes it off the socket
            // before the next command's RecvData.
            string cmdStr = commandSaveCfg;
            
            byte[] cmdBytes = Encoding.ASCII.GetBytes(cmdStr);//将字符以ASCII码的方式呈现出来
            int listLen = cmdBytes.Length;

            byte[] buffer = new byte[listLen + 2];
            buffer[0] = 0x02;
            buffer[listLen + 1] = 0x03;  //发送结束符给list的最后一个字节的位置

            for (int i = 0; i < listLen; i++)
            {
                buffer[i + 1] = cmdBytes[i];
            }
            
            returnValue = SendData(socket, buffer);
            string ignoredReply = "";
            RecvData(socket, out ignoredReply);
            return returnValue;
        }

        //根据当前修改后的扫描参数设置故障临界输出，并退出扫描配置程序
        public int loginLMSoutAndRun()
        {
            int returnValue = 0;
            
            List<Byte> list = new List<byte>();
           
            // Sends commandRun with no arguments and the same frame, send and read steps as
            // saveLMScfg.
            string cmdStr = commandRun;
            
            byte[] cmdBytes = Encoding.ASCII.GetBytes(cmdStr);//将字符以ASCII码的方式呈现出来
            int listLen = cmdBytes.Length;

            byte[] buffer = new byte[listLen + 2];
            buffer[0] = 0x02;
            buffer[listLen + 1] = 0x03;  //发送结束符给list的最后一个字节的位置

            for (int i = 0; i < listLen; i++)
            {
                buffer[i + 1] = cmdBytes[i];
            }

            returnValue = SendData(socket, buffer);
            string ignoredReply = "";
            RecvData(socket, out ignoredReply);
            return returnValue;
        }

        //设置单次测试
        public int setLMStestSingle()
        {
            int returnValue = 0;
            // The single-scan reply is read and discarded here, so this method does not pass it to
            // saveData or resolve.
            returnValue = SendData(socket, commandTestOnce);
            string ignoredReply = "";
            RecvData(socket, out ignoredReply);
            return returnValue;
        }

        //设置连续测试
        public int setLMStestContinuous()
        {
            int returnValue = 0;
            
            List<Byte> list = new List<byte>();
            string cmdStr = commandSendTelegramPermanent;
            
            byte[] cmdBytes = Encoding.ASCII.GetBytes(cmdStr);//将字符以ASCII码的方式呈现出来
            int listLen = cmdBytes.Length;

            byte[] buffer = new byte[listLen + 2];
            buffer[0] = 0x02;
            buffer[listLen + 1] = 0x03;  //发送结束符给list的最后一个字节的位置

            for (int i = 0; i < listLen; i++)
            {
                buffer[i + 1] = cmdBytes[i];
            }
            returnValue = SendData(socket, buffer);
            string ignoredReply = "";
            RecvData(socket, out ignoredReply);
            // The flag is set only after this method has read the first reply itself, so that
            // reply is dropped and later telegrams are read by the worker into All_Content_byte.
            isTestContinous = true;
            return returnValue;
        }


        //停止连续采样
        public int stopLMStestContinuous()
        {
            int returnValue = 0;
            
            List<Byte> list = new List<byte>();
            string cmdStr = commandSendTelegramStop;
            // Cleared before sending, so the worker leaves its reading branch on its next pass and
            // this method's RecvData can take the stop reply.
            isTestContinous = false;

            byte[] cmdBytes = Encoding.ASCII.GetBytes(cmdStr);//将字符以ASCII码的方式呈现出来
            int listLen = cmdBytes.Length;

            byte[] buffer = new byte[listLen + 2];
            buffer[0] = 0x02;
            buffer[listLen + 1] = 0x03;  //发送结束符给list的最后一个字节的位置

            for (int i = 0; i < listLen; i++)
            {
                buffer[i + 1] = cmdBytes[i];
            }
            returnValue = SendData(socket, buffer);
            string ignoredReply = "";
            RecvData(socket, out ignoredReply);

            return returnValue;
        }
        #endregion


    }
}
