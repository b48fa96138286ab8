/*
 * Drives a laser scanner over TCP: init_equipment connects and starts two threads that share
 * All_Content_byte under a static mutex. Proccess, while continuous testing is flagged, reads
 * socket data and appends chunks ending in 0x0A to that list. Resolve pulls fixed-length frames
 * starting with 0x02 out of it, turns 529 range readings into x/y points in MDILengthList and
 * counts good and bad frames per second. startTest sets framelength through setMeasurementSegment
 * to the size Resolve decodes, and close_equipment stops both threads and closes the socket.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;


namespace rod4plus
{
    public class Gtek : LaserParent
    {
        /// <summary>
        /// Static, so every Gtek instance shares it. Resolve calls WaitOne again while already
        /// holding it, which a Mutex allows because it is reentrant for its owning thread, as long
        /// as each WaitOne is paired with a ReleaseMutex.
        /// </summary>
        private static Mutex mt = new Mutex();
        private IPEndPoint point;
        private Socket socket;
        private Socket acceptedSocket;
        public byte[] receivebytearray;
        
        /// <summary>
        /// Poll timeouts in milliseconds, multiplied by 1000 because Socket.Poll takes
        /// microseconds, so writes wait 10 ms and reads 25 ms.
        /// </summary>
        private static int sendOutTime = 10;
        private static int receiveOutTime = 25;
      
        /// <summary>
        /// Resolve compares these to publish frame counts once at least one whole second has
        /// passed.
        /// </summary>
        private DateTime nowtime;
        private DateTime pretime;

        /// <summary>
        /// Segment-setting frame that setMeasurementSegment edits in place; it takes the array
        /// reference, not a copy, so the edits persist across calls.
        /// </summary>
        private byte[] gtk_command_setdistance = new byte[16] { 0x02, 0x43, 0x53, 0x20, 0x01, 0x20, 0x00, 0x00, 0x20, 0x00, 0x00, 0x20, 0x01, 0x20, 0x00, 0x03 };

        /// <summary>
        /// Offsets into gtk_command_setdistance: the start and stop angles go high byte then low
        /// byte at these indexes and the next ones, and the step is one byte at gtk_index_resolve.
        /// </summary>
        private int gtk_index_start = 6;
        private int gtk_index_stop = 9;
        private int gtk_index_resolve = 12;

        private byte[] gtk_command_loginuser = new byte[6] { 0x20, 0x61, 0x63, 0x75, 0x73, 0x03 };
        private byte[] gtk_command_loginadmin = new byte[7] { 0x20, 0x61, 0x63, 0x67, 0x31, 0x37, 0x03 };
        /// <summary>
        /// Expected reply frame size in bytes, from 0x02 through the 0x0A end byte;
        /// setMeasurementSegment recomputes it (1071 for the segment startTest sets), and Resolve
        /// slices frames by it.
        /// </summary>
        private int framelength = 11;
        private string softwareVersonNumber = "V-";
        private string softwareReset = "H-";
        private string segmentConfiguration = "CS";
        private string measurementAreaDeletion = "DS";
        private string configurationValueFiltering = "PS x aaa bbb c d";
        private string configurationExtremeValue = "FS x aaa EXT";
        private string startMeasurement = "M+";
        private string stopMeasurement = "M-";
        private string transferNextScan = "M ";
        /// <summary>
        /// Replaced by init_equipment before connecting.
        /// </summary>
        private IPAddress HostIP = IPAddress.Parse("192.168.1.5");

        /// <summary>
        /// 529 beams at 0.36 degrees cover 190.44 degrees, matching the 529 readings Resolve
        /// decodes from each frame.
        /// </summary>
        public Gtek()
        {   //正向初始化
            dataCount = 529;
            resolution = 0.36;
            LeanIndexMax = 200;
            LeanIndexMin = -200;
            _IsAuthorizated = true;
        }
        /// <summary>
        /// Same defaults, plus a lean offset in beam steps passed through setParaValue and the
        /// direction Resolve uses to mirror x.
        /// </summary>
        public Gtek(int leanindex, Direction dir)
        {   //正向初始化
            dataCount = 529;
            resolution = 0.36;
            LeanIndexMax =200;
            LeanIndexMin = -200;
            setParaValue(ParaType.LEANINDEX, leanindex);
            _LaserDirection = dir;
            _IsAuthorizated = true;
        }
        /// <summary>
        /// IPAddress.Parse runs before the try, so a malformed ip throws to the caller, while a bad
        /// port or failed connect returns false. The socket must connect before the threads start,
        /// because Proccess checks socket.Connected once and returns at once if it is not.
        /// </summary>
        public override bool init_equipment(string ip, string port)
        {
            HostIP = IPAddress.Parse(ip);
            try
            {
                point = new IPEndPoint(HostIP, int.Parse(port));//端口号）

                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.Connect(point);
                nowtime = DateTime.Now;
                pretime = DateTime.Now;
                _continue = true;
                thread = new Thread(new ThreadStart(Proccess));
                readThread = new Thread(new ThreadStart(Resolve));
                thread.Start();
                readThread.Start();
                _IsInitialed = true;
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }
        /// <summary>
        /// Clearing _continue first ends Resolve's loop and Proccess's inner read loop; the 5 ms
        /// sleep gives them time before the aborts, whose failures are ignored. An exception from
        /// socket.Close makes it return false.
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
        /// 向网络套接字发送数据
        /// </summary>
        /// <param name="socket">用于通信的 Socket 对象。</param>
        /// <param name="buffer">数据包字节流</param>
        /// <exception cref="ArgumentException">参数 socket为null，或者未连接到远程计算机</exception>
        /// <exception cref="ArgumentException">参数buffer为null ,或者长度为 0</exception>
        /// <returns>0 发送成功 -1 发送超时 -2发送出错 -3抛出异常</returns>
        public static int SendData(Socket socket, byte[] buffer)
        {
            if (socket == null || !socket.Connected)
            {
                throw new ArgumentException("参数socket为null，或者未连接到远程计算机");
            }
            if (buffer == null || buffer.Length == 0)
            {
                throw new ArgumentException("参数buffer为null ,或者长度为 0");
            }
            int state = 0;
            try
            {
                int leftCount = buffer.Length;
                int sendCount = 0;
                int offsetCount = 0;
                while (true)
                {
                    // Each pass waits up to 10 ms for writability. Send may write fewer bytes than
                    // asked, so the offset advances and the rest is retried: a 16-byte command
                    // sent as 10 then 6 bytes returns 0, and a zero-byte send with data left
                    // returns -2.
                    if (socket.Poll(sendOutTime * 1000, SelectMode.SelectWrite))
                    {
                        sendCount = socket.Send(buffer, offsetCount, leftCount, SocketFlags.None);
                        leftCount -= sendCount;
                        offsetCount += sendCount;
                        if (leftCount == 0)
                        {
                            //发送完全
                            state = 0;
                            break;
                        }
                        if (sendCount > 0) continue;
                        //发送出错
                        state = -2;
                        break;
                    }
                    else
                    {
                        //超时
                        state = -1;
                        break;
                    }
                }
            }
            catch (SocketException) { state = -3; }
            return state;
        }
        /// <summary>
        /// 向网络套接字发送数据
        /// </summary>
        /// <param name="socket">用于通信的 Socket 对象。</param>
        /// <param name="buffer">字符串数据</param>
        /// <exception cref="ArgumentException">参数socket为null，或者未连接到远程计算机</exception>
        /// <exception cref="ArgumentException">参数buffer为null ,或者长度为 0</exception>
        /// <returns>0 发送成功 -1 发送超时 -2发送出错 -3抛出异常</returns>
        public static int SendData(Socket socket, string buffer)
        {
            if (buffer == null || buffer.Length == 0)
            {
                throw new ArgumentException("buffer为null或则长度为0.");
            }
            // Text is converted with Encoding.Default, whose code page depends on the runtime and
            // system, then goes through the byte overload with the same status codes.
            return SendData(socket, Encoding.Default.GetBytes(buffer));
        }
        /// <summary>
        /// Per instance, so closing one instance stops only its own Resolve loop.
        /// </summary>
        bool _continue = false;
        /// <summary>
        /// Receives scanner data. The outer loop never checks _continue and ends only when it finds
        /// the socket disconnected or the thread is aborted; while isTestContinous is false it just
        /// sleeps.
        /// </summary>
        private void Proccess()
        {
            //发送线程 发送数据命令包
            if (socket.Connected)
                while (true)
                {
                    Thread.Sleep(10);
                    if (isTestContinous)//在测量界面
                    {
                        // A fresh 1 MiB buffer is allocated on every pass, so bytes read on an
                        // earlier pass but never appended are not carried over.
                        byte[] buffer = new byte[0x100000];

                        if (socket == null || !socket.Connected)
                        {
                            return;
                        }
                        if (buffer == null || buffer.Length == 0)
                        {
                            throw new ArgumentException("buffer为null ,或者长度为 0");
                        }

                        buffer.Initialize();
                        int leftCount = buffer.Length;
                        int receiveCount = 0;
                        int offsetCount = 0;
                        int state = 0;
                        // Reads accumulate until the last received byte is 0x0A, then the whole
                        // chunk is appended under the mutex. The loop also stops when the buffer
                        // fills, a read returns 0 bytes, a socket error occurs or a 25 ms poll
                        // times out (the trailing break); then the bytes stay local and never
                        // reach All_Content_byte.
                        while (_continue)
                        {


                            try
                            {
                                if (socket.Poll(receiveOutTime * 1000, SelectMode.SelectRead))
                                {
                                    receiveCount = socket.Receive(buffer, offsetCount,
                                        leftCount, SocketFlags.None);
                                    leftCount -= receiveCount;
                                    offsetCount += receiveCount;
                                    // Only the chunk's last byte is checked, so a chunk may hold
                                    // several frames and Resolve does its own framing.
                                    if (offsetCount > 0 && buffer[offsetCount - 1] == 0xa)
                                    {
                                        //发送完全
                                        state = 1;
                                        mt.WaitOne();
                                        for (int i = 0; i < offsetCount; i++)
                                            All_Content_byte.Add(buffer[i]);
                                        mt.ReleaseMutex();
                                        break;
                                    }
                                    if (leftCount == 0)
                                    {
                                        //溢出
                                        state = 0;
                                        break;
                                    }
                                    if (receiveCount > 0) continue;
                                    //接收出错
                                    state = -2;
                                    break;
                                }
                            }
                            catch (SocketException) { state = -3; }
                            //超时
                            break;
                        }
                    }
                    else
                        Thread.Sleep(100);
                }
        }


        //测试标识
        public bool receivedflag = false;
        public string receivedString = "";
        public bool receivedFlag = false;
        /// <summary>
        /// Byte backlog shared by the two threads; both touch it only while holding mt.
        /// </summary>
        public List<byte> All_Content_byte = new List<byte>();
        /// <summary>
        /// Set by startMeasureContinous and cleared by stopMeasureContinous; Proccess reads socket
        /// data only while it is true.
        /// </summary>
        private bool isTestContinous = false;//是否在测试实验
        
        private Thread thread = null;//测量线程
        private Thread readThread = null;//读取测量线程
        private List<LaserPoint> mdiLengthList = new List<LaserPoint>();
        private string versionNumber = "";
        private bool receivedVersionNumber = false;
        
        private int timercount = 0;//每秒钟的统计
        
        private int frecount = 0;
        private int wrongfrecount = 0;
        /// <summary>
        /// Sign applied to x: -1 for DIR_RIGHT, 1 otherwise.
        /// </summary>
        private int directionXs = 1;
        /// <summary>
        /// /数据包格式 02-数据包起始位  xx-数据包长度 xx-数据包标志码 xx-数据包第一个段 .......... 0x0A数据包结束位
        /// </summary>
        public void Resolve()
        {
            // Runs until close_equipment clears _continue; each pass handles at most one frame.
            while (_continue)
            {

                Thread.Sleep(2);
                nowtime = DateTime.Now;
                TimeSpan ts1 = nowtime - pretime;
                timercount = (int)ts1.TotalSeconds;
                // TotalSeconds is truncated, so counts are published once a full second has
                // elapsed; frequency and wrongfrequency then hold the good and bad frames counted
                // since the last publish.
                if (timercount >=1)
                {//每秒钟统计一次
                    frequency = frecount;
                    frecount = 0;

                    wrongfrequency = wrongfrecount;
                    wrongfrecount = 0;
                    pretime = nowtime;
                }
                bool held = false;
                try
                {
                    // held records whether this pass owns mt, so the finally releases it even when
                    // a continue or an exception leaves early; the inner WaitOne/ReleaseMutex
                    // pairs nest on top of it.
                    held = mt.WaitOne();
                    if (All_Content_byte == null)
                        continue;
                    if (All_Content_byte.Count > 0)
                    {
                        int index = 0;
                        // Framing starts at the first 0x02 anywhere in the backlog; bytes before
                        // it are removed together with the frame.
                        index = All_Content_byte.IndexOf(0x02);
                        if (index == -1)
                            continue;
                        // Too few bytes for a whole frame yet: wait for more without consuming
                        // anything.
                        if (All_Content_byte.Count < index + framelength)
                            continue;
                        // If the byte where the frame should end is not 0x0A, the whole backlog is
                        // discarded rather than searched for the next 0x02.
                        if (All_Content_byte[index + framelength - 1] != 0x0A)
                        {
                            mt.WaitOne();
                            All_Content_byte.Clear();
                            mt.ReleaseMutex();
                            continue;
                        }
                        byte[] resolvebyte = All_Content_byte.GetRange(index, framelength).ToArray();
                        // resolvebyte always has framelength bytes, so when framelength is below
                        // 1071, the size for 529 readings (11 + 2*529 + 2), every frame is
                        // consumed without being counted.
                        if (resolvebyte.Count() < 1071)
                        {//不够的数据区包
                            mt.WaitOne();
                            All_Content_byte.RemoveRange(0, index + framelength);
                            mt.ReleaseMutex();
                        }
                        else if ((resolvebyte[10] == 0x00) || (resolvebyte[10] == 0x01))
                        {//测量符合要求  有用数据包
                            // Byte 10 is checked here: 0x00 or 0x01 accepts the frame, and any
                            // other value counts it as wrong.
                            mdiLengthList.Clear();
                            if (_LaserDirection == Direction.DIR_RIGHT)
                                directionXs = -1;
                            else
                                directionXs = 1;
                            //数据处理
                            int beamNumber = 0;
                            
                            // Readings are big-endian 16-bit pairs from byte 11, so reading i uses
                            // bytes 11+2i and 12+2i, and the last (i=528) ends at byte 1068 of a
                            // 1071-byte frame. Beam AngIndex runs 1..529 at angle -5.04 +
                            // (leanindex + AngIndex) * resolution degrees; at 0.36 and leanindex
                            // 0, beam 1 is at -4.68 and beam 529 at 185.4.
                            for (int i = 0; i <= 528; i++) //小于0向上偏移  大于0相反
                            {
                                int AngIndex = ++beamNumber;
                                int gtklength = resolvebyte[11 + i * 2] * 0x100 + resolvebyte[12 + i * 2];
                                // Coordinates are truncated toward zero to ints in the reading's
                                // units; only x is mirrored by directionXs.
                                int x = (int)(directionXs * gtklength * Math.Cos((-5.04 + leanindex * resolution + AngIndex * resolution) * 3.1415926 / 180));
                                int y = (int)(gtklength * Math.Sin((-5.04 + leanindex * resolution + AngIndex * resolution) * 3.1415926 / 180));
                                mdiLengthList.Add(new LaserPoint(x,y));
                            }
                            // A copy is published so MDILengthList does not share the list the
                            // next frame clears.
                            MDILengthList = mdiLengthList.ToList();
                            frecount++;
                            mt.WaitOne();
                            All_Content_byte.RemoveRange(0, index + framelength);
                            mt.ReleaseMutex();
                        }
                        else
                        {
                            //不符合要求 
                            wrongfrecount++;
                            mt.WaitOne();
                            All_Content_byte.RemoveRange(0, index + framelength);
                            mt.ReleaseMutex();
                        }
                        //检查数据项是否太多
                        if (All_Content_byte.Count > framelength * 10)
                        {
                            //数据留存过多--给出警报
                            outofprocess = true;
                            mt.WaitOne();
                            All_Content_byte.RemoveRange(0, All_Content_byte.Count - framelength);
                            mt.ReleaseMutex();
                        }
                        else
                        {
                            //数据留存正常
                            outofprocess = false;    
                        }
                    }
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    if (held)
                        mt.ReleaseMutex();
                }
            }
        }
        /// <summary>
        /// Sends the version request wrapped as 0x02, the ASCII text, 0x03 (four bytes for "V-")
        /// and returns the SendData status; no reply is read here, so receivedMessage is always
        /// empty.
        /// </summary>
        public int getVersonNumber(out string receivedMessage)
        {
            receivedMessage = "";
            var commandBytes = Encoding.UTF8.GetBytes(softwareVersonNumber);
            int length = commandBytes.Length;
            byte[] command = new byte[length + 2];
            command[0] = 0x02;
            command[length + 1] = 0x03;
            for (int i = 0; i < length; i++)
            {                
                command[i + 1] = commandBytes[i];
            }
            return SendData(socket, command);
        }
     
        /// <summary>
        /// 登录账户   管理员账户登录   普通账户登录
        /// </summary>
        /// <param name="logintype">1:管理员登录  其他:普通账户登录</param>
        /// <returns></returns>
        public int loginGTK(int logintype)
        {
            // Any value other than 1 selects the user login frame; the return is the SendData
            // status code.
            int result = 0;
            if (logintype == 1)
                result = SendData(socket, gtk_command_loginadmin);
            else
                result = SendData(socket, gtk_command_loginuser);
            return result;
        }
        /// <summary>
        /// 设置测量段数
        /// </summary>
        /// <param name="startangular">起始角度 0</param>
        /// <param name="endangular">终止角度 528</param>
        /// <param name="segment">间隔角度 0-128符合要求0000-2462</param>
        /// <returns></returns>
        public int setMeasurementSegment(string startangular,string endangular,string segment)
        {
            // int.Parse throws on non-numeric input before anything is sent.
            int startangle = int.Parse(startangular);
            int endangle = int.Parse(endangular);
            int segmentangle = int.Parse(segment);
            var command =gtk_command_setdistance ;
            
            // Reply size is 11 header bytes, two per reading and 2 trailing bytes; integer math
            // multiplies by 2 before dividing by the step, so 0..528 step 1 gives 11 + 1058 + 2 =
            // 1071. It is set before sending, so Resolve uses the new size at once.
            framelength=(11 + 2 * (endangle - startangle + 1) / segmentangle + 2);//返回数据包设置
            // The byte casts keep only the low 16 bits of each angle and the low 8 bits of the
            // step.
            command[gtk_index_start] = (byte)(startangle >> 8);
            command[gtk_index_start + 1] = (byte)(startangle);
            command[gtk_index_stop] = (byte)(endangle >> 8);
            command[gtk_index_stop + 1] = (byte)(endangle);
            command[gtk_index_resolve ] = (byte)(segmentangle);
            return SendData(socket, command);
        }
        /// <summary>
        /// 开始测量--连续测量并接受返回的数据包
        /// </summary>
        /// <returns></returns>
        public int startMeasureContinous()
        {
            // Sends nothing: it only lets Proccess start reading, and always returns 0.
            int result = 0;
            isTestContinous = true;
            return result;
        }
        /// <summary>
        /// 停止连续测量
        /// </summary>
        /// <returns></returns>
        public int stopMeasureContinous()
        {
            int result = 0;
            isTestContinous = false;
            return result;
        }
        /// <summary>
        /// 开始测量步骤
        /// </summary>
        /// <returns></returns>
        public override bool startTest()
        {         
            // The SendData status is ignored; the call also sets framelength to 1071, the only
            // size Resolve decodes rather than discards.
            setMeasurementSegment("0","528","1");//-5.04度---------
            startMeasureContinous();//开始连续测量
            return true;
        }
        /// <summary>
        /// 停止测量
        /// </summary>
        /// <returns></returns>
        public override bool stopTest()
        {
            // Returns without clearing isTestContinous or sending anything; stopMeasureContinous
            // is what clears the flag.
            return true;
        }
    }
}
