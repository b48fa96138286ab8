/*
 * Drives a laser range scanner over TCP and turns its framed text replies into Cartesian points.
 * init_equipment connects and starts two threads. Proccess reads raw bytes into All_Content_byte
 * once startMeasureContinous has set isTestContinous. Resolve cuts frames bounded by 0x02 and 0x03
 * from that buffer, parses the semicolon-separated distances and publishes a fresh point list in
 * MDILengthList. The static mutex mt guards the byte list shared by the two threads, and every
 * command is sent as its text wrapped between a 0x02 and a 0x03 byte through SendData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.IO;

namespace rod4plus
{
    /// <summary>
    /// Scanner with a fixed 529 readings per scan, converted to points using the lean index and
    /// angular resolution held in LaserParent.
    /// </summary>
    public class Rod : LaserParent
    {
        #region 成员变量定义
        private IPEndPoint point;
        private Socket socket;              // 连接的socket
        private Socket acceptedSocket;      // 接受连接的socket
        /// <summary>
        /// Static, so every Rod instance shares this one lock; it serializes Proccess appending to
        /// All_Content_byte against Resolve reading and trimming it.
        /// </summary>
        private static Mutex mt = new Mutex();
        /// <summary>
        /// nowtime and pretime bound the current one-second window that Resolve uses to turn its
        /// frame counter into frequency.
        /// </summary>
        private DateTime nowtime;
        private DateTime pretime;
        private string softwareVersonNumber = "V-";     // 获取版本号
        private string softwareReset = "H-";            // 软件复位
        private string segmentConfiguration = "CS";     // 测量区域分割, CSO确定两个测量角度之间固定的激光束个数; CSI确定进行每次测量的激光束个数
        private string measurementAreaDeletion = "DS";  // 删除测量配置
        private string configurationValueFiltering = "PS x aaa bbb c d";    // 配置数值滤波
        private string configurationExtremeValue = "FS x aaa EXT";          // 配置极值
        private string startMeasurement = "M+";         // 测量启动
        private string stopMeasurement = "M-";         // 测量停止
        private string transferNextScan = "M ";        // 传输下一次扫描
        /// <summary>
        /// Poll timeouts in milliseconds; the calls multiply them by 1000 because Socket.Poll takes
        /// microseconds, giving 10 ms to become writable and 25 ms to become readable.
        /// </summary>
        private static int sendOutTime = 10;
        private static int receiveOutTime = 25;
        /// <summary>
        /// Filled at the end by Proccess and consumed from the front by Resolve; touch it only
        /// while holding mt.
        /// </summary>
        public List<byte> All_Content_byte = new List<byte>();     // 存储一帧数据的缓存
        /// <summary>
        /// Rebuilt on each parsed frame and never handed out directly; Resolve publishes a ToList
        /// copy instead.
        /// </summary>
        private List<LaserPoint> mdiLengthList = new List<LaserPoint>();    // 计算出的扫描长度列表

        private IPAddress HostIP = IPAddress.Parse("192.168.1.5");      // 电脑端IP地址
        private bool flag = true;
        private string versionNumber = "";                  // 接收到传过来的版本号
        private bool receivedVersionNumber = false;         // 已经接收到版本号
        public string receivedString = "";                 // 接受到传输带的数据,初始化为空;
        public bool receivedFlag = false;                  // 处理完数据为true
        public bool receivedflag = false;
        /// <summary>
        /// Per instance, so clearing it ends only this Rod's receive and resolve loops.
        /// </summary>
        bool _continue = false;
        /// <summary>
        /// Gates the receive loop in Proccess; startMeasureContinous sets it and
        /// stopMeasureContinous clears it.
        /// </summary>
        private bool isTestContinous = false;
        private Thread thread = null;
        private Thread readThread = null;
        private int timercount = 0;
        /// <summary>
        /// frecount counts frames with scan flag 1 in the current second and is copied to frequency
        /// when the second rolls over; wrongfrecount is copied to wrongfrequency the same way.
        /// </summary>
        private int frecount = 0;
        private int wrongfrecount = 0;
        /// <summary>
        /// Sign applied to X so a scanner mounted facing right produces mirrored coordinates.
        /// </summary>
        private int directionXs = 1;

        #endregion

        #region 函数实现
        /// <summary>
        /// Sets 529 readings at 360/1000 = 0.36 degrees apart and a lean range of -200 to 200; the
        /// lean index itself stays 0 from the base constructor.
        /// </summary>
        public Rod()
        {
            dataCount = 529;
            resolution = 360d / 1000d;
            LeanIndexMax = 200;
            LeanIndexMin = -200;
            _IsAuthorizated = true;
        }

        /// <summary>
        /// The lean limits must be assigned before setParaValue runs, because that call clamps the
        /// requested value to them; for example 250 is stored as 200.
        /// </summary>
        public Rod(int leanindex, Direction dir)
        {
            dataCount = 529;
            resolution = 360d / 1000d;
            LeanIndexMax = 200;
            LeanIndexMin = -200;
            setParaValue(ParaType.LEANINDEX, leanindex);
            _LaserDirection = dir;
            _IsAuthorizated = true;
        }
        
        /// <summary>
        /// 传入的参数分别是IP地址和端口
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public override bool init_equipment(string ip, string port)
        {
            // A malformed ip throws here, before the try; a bad port or a refused connection
            // instead makes the method return false.
            HostIP = IPAddress.Parse(ip);
            try
            {
                point = new IPEndPoint(HostIP, int.Parse(port));

                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.Connect(point);

                // Both timestamps start at connect time, so the first frequency update comes about
                // one second after the threads start.
                nowtime = DateTime.Now;
                pretime = DateTime.Now;

                // Set before the threads start because Resolve tests it on entry and would leave
                // at once if it were still false.
                _continue = true;
                thread = new Thread(Proccess);
                readThread = new Thread(Resolve);
                thread.Start();
                readThread.Start();
                _IsInitialed = true;
                return true;
            }
            catch (System.Exception )
            {
                return false;
            }

        }

        /// <summary>
        /// Clears _continue and sleeps briefly so the loops can see it, then aborts each thread
        /// inside its own try so that one failure does not skip the other or the socket close; any
        /// other exception, for instance on a never-initialised instance, returns false.
        /// </summary>
        public override bool close_equipment()
        {
            try
            {
                _continue = false;
                Thread.Sleep(5);
                try
                {
                    thread.Abort();
                }
                catch { }
                try
                {
                    readThread.Abort();
                }
                catch { }
                socket.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 使用socket发送数据    发送消息概要：向激光发送指令，激光返回值可能是1（成功）和-1（失败）
        /// </summary>
        /// <param name="socket">发送或接收数据的Socket对象</param>
        /// <param name="buffer">要发送的数据缓冲区</param>
        /// <returns>发送成功返回0;
        ///         发送超时返回 -1;
        ///         远程主机关闭返回 -2;
        ///         SocketException  -3</returns>
        public static int SendData(Socket socket, Byte[] buffer)
        {
            #region  对参数的正确性进行判断
            if (socket == null || socket.Connected == false)
            {
                throw new ArgumentException("参数socket为null，或者未连接到远程计算机");
            }
            if (buffer == null || buffer.Length == 0)
            {
                throw new ArgumentException("参数buffer为null ,或者长度为 0");
            }
            #endregion
            int ret = 0;
            try
            {
                #region 定义一些过程中需要变量
                //更新后的数据缓冲区的长度
                int len = buffer.Length;
                //每次通过socket的Send方法发送数据之后的返回发送成功的长度
                int sendLen = 0;
                //已经发送的数据的数目
                int hasSended = 0;
                #endregion
                #region 开始循环通过socket发送数据
                while (true)
                {
                    #region 如果可写，那么发送
                    if (socket.Poll(sendOutTime * 1000, SelectMode.SelectWrite))
                    {
                        //通过socket发送数据
                        sendLen = socket.Send(buffer, hasSended, len, SocketFlags.None);
                        //更新应该发送的数据的大小
                        len -= sendLen;
                        //更新已经发送的数据的大小
                        hasSended += sendLen;
                        #region 如果应该发送的数据大小=0，那么成功直接返回
                        if (len == 0)
                        {
                            ret = 0;
                            break;
                        }
                        #endregion
                        #region 否则如果此次并没有成功发送，那么直接返回错误
                        else if (sendLen <= 0)
                        {
                            ret = -2;
                            break;
                        }
                        #endregion
                    }
                    #endregion
                    #region 否则，如果不可写，那么直接返回
                    else
                    {
                        ret = -1;
                        break;
                    }
                    #endregion
                }
                #endregion
            }
            #region 如果出现异常，也返回错误
            catch (SocketException e)
            {
                ret = -3;
            }
            #endregion
            return ret;
        }

        /// <summary>
        /// 封装数据并通过socket发送出去
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static int SendData(Socket socket, string buffer)
        {
            #region 对参数的正确性进行判断
            if (buffer == null || buffer.Length == 0)
            {
                throw new ArgumentException("buffer为null或则长度为0.");
            }
            #endregion
            // Encodes with the platform default encoding, whereas the command methods below build
            // their bytes with UTF8.
            return SendData(socket, System.Text.Encoding.Default.GetBytes(buffer));
        }
        #endregion

        /// <summary>
        /// 接收激光传过来的数据，并将其保存下来，只将其初步处理，具体的处理交给 Resove函数
        /// </summary>
        private void Proccess()
        {
            // Connection state is checked once on entry; the outer loop sleeps 10 ms per pass and
            // another 100 ms while not measuring.
            if (socket.Connected == true)
            {
                while (true)
                {
                    Thread.Sleep(10);

                    if (isTestContinous == true)
                    {
                        // Each measuring pass starts a fresh 1 MB local buffer; only a read that
                        // ends on 0x03 is copied to the shared list, and the other exits (buffer
                        // full, empty read, poll timeout, socket error) leave the local bytes
                        // behind.
                        Byte[] buffer = new Byte[1024 * 1024];
                        #region 对参数的正确性进行判断
                        if (socket == null || socket.Connected == false)
                        {
                            return;
                        }
                        if (buffer == null || buffer.Length == 0)
                        {
                            throw new ArgumentException("buffer为null ,或者长度为 0");
                        }
                        #endregion
                        buffer.Initialize();
                        #region 定义接收过程中的一些变量
                        //更新后的数据缓冲区的长度
                        int len = buffer.Length;
                        //每次通过socket的Receive方法接收数据之后的返回接收到的数据的长度
                        int readLen = 0;
                        //已经接收到的数据的长度
                        int hasRead = 0;
                        //返回结果的变量
                        int ret = 0;
                        #endregion
                        while (_continue == true)
                        {
                            #region 开始循环通过socket的Receive方法接收数据
                            try
                            {
                                #region 如果可读，那么继续接收
                                if (socket.Poll(receiveOutTime * 1000, SelectMode.SelectRead))
                                {
                                    //调用receive方法接收数据
                                    readLen = socket.Receive(buffer, hasRead, len, SocketFlags.None);
                                    //更新应该接收的数据的长度
                                    len -= readLen;
                                    //更新已经接收到的数据的长度
                                    hasRead += readLen;
                                    // A message counts as complete when the last byte received so
                                    // far is 0x03; the chunk may hold several frames, which
                                    // Resolve separates later.
                                    bool isOK = (hasRead > 0 && buffer[hasRead - 1] == 0x03);
                                    #region 如果确定已经接收到了一个完整的消息，那么返回
                                    if (isOK == true)
                                    {
                                        ret = 1;

                                        //首先给出接收到了数据的提示
                                        mt.WaitOne();
                                        //将接受到的内容保存到缓冲区中
                                        for (int i = 0; i < hasRead; i++)
                                            All_Content_byte.Add(buffer[i]);
                                        mt.ReleaseMutex();

                                        break;
                                    }
                                    #endregion
                                    else if (len == 0)
                                    {
                                        ret = 0;
                                        break;
                                    }
                                    #region 否则，如果此次接收没有返回大于0的数据，那么直接返回错误
                                    else if (readLen <= 0)
                                    {
                                        ret = -2;
                                        break;
                                    }
                                    #endregion
                                }
                                #endregion
                                #region 否则，如果不可读，那么直接返回错误
                                else
                                {
                                    ret = -1;
                                    break;
                                }
                                #endregion
                            }
                            #region 异常也立刻返回错误
                            catch (SocketException e)
                            {
                                ret = -3;
                                break;
                            }
                            #endregion
                            #endregion
                        }
                    }
                    else
                        Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// 接收计算后的数据
        /// </summary>
        public void Resolve()
        {
            while (_continue == true)
            {
                // Each pass, about every 2 ms, first updates the per-second counters and then
                // tries to cut out one frame.
                Thread.Sleep(2);
                nowtime = DateTime.Now;
                TimeSpan ts2 = nowtime - pretime;
                // Whole seconds elapsed; for example 1.4 s truncates to 1, so frequency takes
                // frecount and a new window starts at nowtime.
                timercount = (int)ts2.TotalSeconds;
                if (timercount < 1)
                {
                }
                else
                {
                    frequency = frecount;
                    frecount = 0;
                    wrongfrequency = wrongfrecount;
                    wrongfrecount = 0;
                    pretime = nowtime;
                }


                try
                {
                    if (All_Content_byte == null)
                        continue;

                    if (All_Content_byte.Count > 0)
                    {
                        int Index = -1;
                        int Index_end = -1;

                        mt.WaitOne();
                        // First 0x02 and first 0x03 are located under the lock; if either is
                        // missing the loop waits for more bytes.
                        Index = All_Content_byte.IndexOf(2);
                        Index_end = All_Content_byte.IndexOf(3);
                        mt.ReleaseMutex();

                        if (Index == -1)
                            continue;
                        if (Index_end == -1)
                            continue;

                        #region 以02开头，03结尾，正确解析
                        if (Index_end > Index)
                        {
                            //收到以02开头，03结尾的完整数据,转换成字符串
                            mt.WaitOne();
                            // The frame, markers included, is copied out under the lock and
                            // decoded after it is released, so Proccess is not held up by the
                            // parsing.
                            byte[] frameBytes = All_Content_byte.GetRange(Index, Index_end - Index + 1).ToArray();
                            mt.ReleaseMutex();
                            receivedString = System.Text.Encoding.UTF8.GetString(frameBytes);

                            // Strips the leading 0x02 and the trailing 0x03 characters.
                            receivedString = receivedString.Remove(0, 1);
                            receivedString = receivedString.Remove(receivedString.Length - 1, 1);

                            // Keeps only the text between the first and second '#'; a frame
                            // without '#' becomes empty and yields no points.
                            string[] hashParts = receivedString.Split('#');
                            receivedString = hashParts.Length > 1 ? hashParts[1] : "";

                            string[] parts = receivedString.Split(';');
                            // Frames with 500 fields or fewer are skipped but still removed from
                            // the buffer below; field 0 is the scan-complete flag and the
                            // distances start at field 1.
                            if (parts.Count() > 500)    // 数据架构： 扫描是否完成（1：是） 测量点个数（全部开放相应范围） 各个点数据 预留数据检测 校验
                            {
                                int scanFlag;
                                if (int.TryParse(parts[0], out scanFlag) && scanFlag == 1)
                                {
                                    #region 计算扫描距离点
                                    if (_LaserDirection == Direction.DIR_RIGHT)
                                        directionXs = -1;
                                    else
                                        directionXs = 1;
                                    int Rodscanlengthall = 529;
                                    int[] Rodscandate = new int[Rodscanlengthall];
                                    // Distance i comes from parts[1 + i]; a non-numeric field, or
                                    // an index past the end when the frame has fewer than 530
                                    // fields, is caught and left at 0.
                                    for (int i = 0; i < Rodscanlengthall; ++i)
                                    {
                                        try
                                        {
                                            Rodscandate[i] = int.Parse(parts[1 + i]);
                                        }
                                        catch { }
                                    }

                                    mdiLengthList.Clear();
                                    int temp = 0;
                                    for (int i = 0; i <= (Rodscanlengthall - 1); i++)
                                    {
                                        temp++;
                                        int tempLength = Rodscandate[i];
                                        // The angle in degrees is -5.04 + (leanindex + temp) *
                                        // resolution with temp running 1 to 529. With lean 0 that
                                        // spans -4.68 to 185.4 degrees. A distance of 1000 at the
                                        // first step gives x 996 and y -81, since the int casts
                                        // truncate toward zero.
                                        int x1 = (int)(directionXs * tempLength * Math.Cos((-5.04d + leanindex * resolution + (double)temp * resolution) * 3.1415926d / 180d));
                                        int Y1 = (int)(tempLength * Math.Sin((-5.04d + leanindex * resolution + (double)temp * resolution) * 3.1415926d / 180d));
                                        mdiLengthList.Add(new LaserPoint(x1, Y1));
                                    }
                                    #endregion

                                    // A new list is published for each frame so a list already
                                    // held by a reader is never modified.
                                    MDILengthList = mdiLengthList.ToList();

                                    frecount++;
                                }
                            }

                            mt.WaitOne();
                            //解析完剔除这段数据
                            All_Content_byte.RemoveRange(0, Index_end + 1);
                            mt.ReleaseMutex();
                        }
                        else
                        {
                            mt.WaitOne();
                            // A 0x03 that comes before any 0x02 cannot close a frame, so the bytes
                            // through it are discarded and the next pass looks for a new pairing.
                            All_Content_byte.RemoveRange(0, Index_end + 1);
                            mt.ReleaseMutex();
                        }
                        #endregion

                        // Over 20000 buffered bytes the parser is falling behind: outofprocess is
                        // raised and every byte before the last 0x02 is dropped, keeping only the
                        // newest frame start.
                        if (All_Content_byte.Count > 20000)
                        {
                            outofprocess = true;
                            mt.WaitOne();
                            int i = All_Content_byte.LastIndexOf(2);
                            All_Content_byte.RemoveRange(0, i);
                            mt.ReleaseMutex();
                        }
                        else
                        {
                            outofprocess = false;
                        }
                    }
                }
                catch (Exception e) { }            // 异常处理
            }
        }

        /// <summary>
        /// 获取激光软件的版本号
        /// </summary>
        /// <param name="receivedMessage"></param>
        /// <returns></returns>
        public int getVersonNumber(out string receivedMessage)
        {
            // The out parameter is only cleared here; the method returns the SendData code for the
            // request.
            receivedMessage = "";

            // 获取版本号
            string configuration = softwareVersonNumber;
            byte[] data = System.Text.Encoding.UTF8.GetBytes(configuration);
            int len = data.Length;
            // Frame layout is 0x02, the command bytes, then 0x03; "V-" becomes the 4 bytes 02 'V'
            // '-' 03.
            byte[] data2 = new byte[len + 2];

            data2[0] = 0x02;
            data2[len + 1] = 0x03;
            for (int i = 0; i < len; i++)
            {
                data2[i + 1] = data[i];
            }

            return SendData(socket, data2);
        }

        /// <summary>
        /// 设置测量的路径
        /// </summary>
        /// <param name="startangular"></param>
        /// <param name="endangular"></param>
        /// <param name="segment"></param>
        /// <returns></returns>
        public int setMeasurementSegment(string startangular, string endangular, string segment)    // 能用
        {
            receivedString = "";

            string configuration = segmentConfiguration;
            // Builds "CS <segment> <start> <end> 0 0"; startTest sends "CS 1 0 528 0 0".
            configuration += " " + segment + " " + startangular + " " + endangular + " 0" + " 0";
            byte[] data = System.Text.Encoding.UTF8.GetBytes(configuration);

            int len = data.Length;
            byte[] data2 = new byte[len + 2];

            data2[0] = 0x02;
            data2[len + 1] = 0x03;
            for (int i = 0; i < len; i++)
            {
                data2[i + 1] = data[i];
            }

            return SendData(socket, data2);
        }

        /// <summary>
        /// 删除测量路径
        /// </summary>
        /// <param name="segment"></param>
        /// <returns></returns>
        public int deleteMeasurementSegment(string segment)
        {
            int ret = 0;
            string receivedMessage = "";
            receivedString = "";

            string configuration = measurementAreaDeletion;
            configuration += " " + segment;
            byte[] data = System.Text.Encoding.UTF8.GetBytes(configuration);

            int len = data.Length;
            byte[] data2 = new byte[len + 2];

            data2[0] = 0x02;
            data2[len + 1] = 0x03;
            for (int i = 0; i < len; i++)
            {
                data2[i + 1] = data[i];
            }

            // The send result is overwritten and the method returns 1 whatever SendData reports.
            ret = SendData(socket, data2);

            receivedMessage = "";
            ret = 1;
            return ret;
        }

        /// <summary>
        /// After sending "M+" it sets isTestContinous regardless of the send result, which lets
        /// Proccess start receiving.
        /// </summary>
        public int startMeasureContinous()     //  返回值为：发送状态，1成功，-1失败（自动切换到多组数据返回）
        {
            int ret = 0;
            receivedString = "";
            string configuration = startMeasurement;
            byte[] data = System.Text.Encoding.UTF8.GetBytes(configuration);

            int len = data.Length;
            byte[] data2 = new byte[len + 2];

            data2[0] = 0x02;
            data2[len + 1] = 0x03;
            for (int i = 0; i < len; i++)
            {
                data2[i + 1] = data[i];
            }

            ret = SendData(socket, data2);

            isTestContinous = true;

            return ret;
        }

        public int stopMeasureContinous()
        {
            int ret = 0;
            receivedString = "";
            string configuration = stopMeasurement;
            byte[] data = System.Text.Encoding.UTF8.GetBytes(configuration);

            int len = data.Length;
            byte[] data2 = new byte[len + 2];

            data2[0] = 0x02;
            data2[len + 1] = 0x03;
            for (int i = 0; i < len; i++)
            {
                data2[i + 1] = data[i];
            }

            socket.Send(data2);
            ret = SendData(socket, data2);

            // Once cleared, Proccess finishes its current receive and then returns to idle
            // polling.
            isTestContinous = false;

            return ret;
        }

        /// <summary>
        /// 激光扫描开始
        /// </summary>
        /// <returns></returns>
        public override bool startTest()
        {
            // Configures segment 1 over readings 0 to 528 and starts continuous mode; both results
            // are ignored and true is always returned.
            setMeasurementSegment("0", "528", "1");
            startMeasureContinous();

            return true;
        }

        /// <summary>
        /// 激光扫描停止
        /// </summary>
        /// <returns></returns>
        public override bool stopTest()
        {
            // Does not send the stop command; measurement continues until stopMeasureContinous is
            // called.
            return true;
        }
    }

    /// <summary>
    /// One converted scan point in integer coordinates, in the same units as the distances the
    /// scanner reports.
    /// </summary>
    public class LaserPoint
    {
        public int X;
        public int Y;

        public LaserPoint()
        {
            X = 0;
            Y = 0;
        }

        public LaserPoint(int x,int y)
        {
            X = x;
            Y = y;
        }
    }

    /// <summary>
    /// Common settings and state for laser devices; Resolve in Rod reads resolution, leanindex and
    /// _LaserDirection and writes frequency, outofprocess and MDILengthList.
    /// </summary>
    public abstract class LaserParent
    {
        private int startindex;     // LaserData
        private int endindex;
        protected double resolution;
        /// <summary>
        /// Offset in resolution steps added to every scan angle, kept within LeanIndexMin and
        /// LeanIndexMax by setParaValue.
        /// </summary>
        protected int leanindex;
        protected int LeanIndexMax;
        protected int LeanIndexMin;
        public int frequency;
        public int wrongfrequency = 0;

        public Direction _LaserDirection { get; set; }

        public bool _IsInitialed { get; set; }
        public int dataCount { get; set; }
        public string ID { get; set; }
        public string MD5Key { get; set; }

        public bool _IsAuthorizated { get; set; }

        public abstract bool init_equipment(string IpOrCom, string PortOrComstring);

        public abstract bool close_equipment();

        /// <summary>
        /// 这个函数直接就将ParaName表现出来，省去了书写字符串导致出现的错误
        /// 前提是这个函数写成那种静态函数，利用公开枚举的类型
        /// </summary>
        /// <param name="paraName"></param>
        /// <param name="paraValue"></param>
        /// <returns>true: 赋值成功</returns>
        /// <returns>false: 赋值失败</returns>
        public bool setParaValue(ParaType paraName, object paraValue)
        {
            switch (paraName)
            {
                case ParaType.STARTINDEX:
                    if (paraValue is int)
                    {
                        startindex = (int)paraValue;
                    }
                    else
                    {
                        return false;
                    }
                    break;
                case ParaType.ENDINDEX:
                    if (paraValue is int)
                    {
                        endindex = (int)paraValue;
                    }
                    else
                    {
                        return false;
                    }
                    break;
                case ParaType.RESOLUTION:
                    if (paraValue is double)
                    {
                        resolution = (double)paraValue;
                    }
                    else
                    {
                        return false;
                    }
                    break;
                case ParaType.LEANINDEX:
                    if (paraValue is int)
                    {
                        // 前提是，需要知道雷达的旋转角度阈值设置范围
                        int tempLeanIndex = (int)paraValue;
                        if (tempLeanIndex > LeanIndexMax)
                            leanindex = LeanIndexMax;
                        else if (tempLeanIndex < LeanIndexMin)
                            leanindex = LeanIndexMin;
                        else
                            leanindex = tempLeanIndex;
                    }
                    else
                    {
                        return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// The last frame's points. Each frame puts a new list here, so a list a reader holds is
        /// never changed under it.
        /// </summary>
        public List<LaserPoint> MDILengthList = new List<LaserPoint>();

        /// <summary>
        /// Raised by Resolve while more than 20000 unparsed bytes are waiting, and cleared once the
        /// backlog is back under that size.
        /// </summary>
        public bool outofprocess = false;

        public LaserParent()
        {
            leanindex = 0;
            _LaserDirection = Direction.DIR_LEFT;
            _IsInitialed = false;
            _IsAuthorizated = false;
        }

        // 让激光处于测量状态
        public virtual bool startTest() { return true; }

        // 让激光停止当前测量
        public virtual bool stopTest() { return true; }

        // 让激光进入配置状态
        public virtual bool startConfig() { return false; }

        // 让激光退出配置状态
        public virtual bool quitConfig() { return false; }

        // 让激光对外发出指示光
        public virtual bool turnOnRedLaser() { return false; }

        // 让激光取消对外发射指示光
        public virtual bool turnOffRedLaser() { return false; }
    }
}
