/*
 * Talks to a laser scanner over a serial port using binary frames: SendData wraps each command in
 * a four-byte header, a little-endian length and a 16-bit byte sum. Init_Comm opens the port and
 * starts Resolve on its own thread. Resolve polls every 2 ms, appends incoming bytes to
 * All_Content_byte, checks measurement frames and publishes their 16-bit values in MDILengthList,
 * along with per-second counts of good and rejected input. SwitchMeasureToConifg depends on
 * Resolve spotting the configuration-mode reply, after which Resolve stops reading the port. While
 * it is paused, the Get/Set methods read replies directly and inspect Read_Buffer, and
 * SwitchConfigToMeasure lets Resolve read again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.Threading;
using System.Timers;


namespace rod4plus
{
    /// <summary>
    /// 激光雷达类
    /// 1、函数：Init_Comm
    ///  功能：初始化激光雷达的通信连接
    ///  传入参数：串口名    连接参数（波特率，校验方式，停止位，数据位）
    ///  输出参数： 成功则返回true，失败则返回false
    /// 
    /// 2、函数：Close_Com
    ///  功能：关闭通信
    ///  传入参数：无
    ///  输出参数： 成功则返回true，失败则返回false
    ///  
    /// 3、函数 : SendData
    ///  功能： 发送数据
    ///  传入参数： 待发送的数据，二进制byte
    ///  输出参数： 无
    /// 
    /// 4、函数：Ref_Readflag
    ///  功能：    处理接收的字符串
    ///  传入参数：    串口参数
    ///  返回参数：   无
    /// 
    /// 5、函数 ReadData
    ///  功能：   读缓冲区数据
    ///  传入参数：   无
    ///  输出参数： 无
    /// 
    /// 变量：
    /// ComPort： 串口
    /// Send_Buffer :  发送的数据字节数组
    /// Read_Buffer ： 接收的数据字节数组
    /// planeNumber：  激光雷达周期采集的平面个数
    /// Msg：  发出去的字符串
    /// Msg_received：  接收到的字符串
    /// </summary>
    /// 

    public class lzr921leftwidth
    {
        //激光雷达串口相关初始化参数
        public SerialPort ComPort;
        public String All_Content = "";
        /// <summary>
        /// Receive backlog: ReadData appends every chunk here and Resolve removes frames or bad
        /// prefixes from the front. The direct reads made in configuration mode are appended here
        /// too, because they also go through ReadData.
        /// </summary>
        public List<byte> All_Content_byte = new List<byte>();
        /// <summary>
        /// Last complete frame built by SendData, kept after the write.
        /// </summary>
        public byte[] Send_Buffer;
        /// <summary>
        /// Holds only the chunk from the latest successful ReadData call, not the whole backlog.
        /// The Get/Set methods check the frame header at index 0 and take payload bytes from index
        /// 8 on.
        /// </summary>
        public byte[] Read_Buffer;
        public string Msg = "";
        public string Msg_received = "";
        /// <summary>
        /// Per instance: it starts or stops only this instance's Resolve loop.
        /// </summary>
        private bool _continue = false;//线程启停标志；
        public static Thread Th_Resolve = null;//解析线程
        /// <summary>
        /// Runs Resolve; Init_Comm creates it and closeEquipment aborts it.
        /// </summary>
        public Thread readThread = null;//读串口线程
        public bool msg_back = false;
        /// <summary>
        /// Set from the byte that follows the optional frame-counter and CTN blocks of each
        /// measurement frame.
        /// </summary>
        public int planeNumber;//每次扫描包含的平面个数
        /// <summary>
        /// Copied from frecount by Resolve once at least one whole second has passed, so it
        /// describes the previous window, not the current one.
        /// </summary>
        public int frequency;//每秒种更新采集次数
        //判断一秒是否结束
        private DateTime nowtime;
        /// <summary>
        /// Start of the current counting window; Init_Comm sets it and Resolve moves it forward
        /// each time it publishes the counts.
        /// </summary>
        private DateTime pretime;

        /// <summary>
        /// Same window as frequency, copied from wrongfrecount.
        /// </summary>
        public int wrongfrequency;//每秒种错误采集次数

        private bool Read_Flag = false;//读取激光雷达的启停标志；
        private Thread Th_Lifter_Up = null;

        /// <summary> 通信配置：进入设定时要输入的字符 </summary>
        //{ '165' }
        private byte[] switchMeasureToConfig = new byte[1] { 0xA5 };

        /// <summary> 通信配置：开始测量时输入的字符 </summary>
        //{ '81','195','1' }
        private byte[] switchConfigToMeasure = new byte[3] { 0x51, 0xC3, 0x01 };

        /// <summary> 通信配置：测试时输入的字符 </summary>
        //{ '91','195' }
        private byte[] getSingleMeasureData = new byte[2] { 0x5B, 0xC3 };

        /// <summary> 通信配置：set RawData Measurement Configuration </summary>
        //{ '83','195' ,配置的定义}
        private byte[] setRawDataConfig = new byte[2] { 0x53, 0xC3 };

        /// <summary> 通信配置：set RawData Reset Error Counter </summary>
        //{ '86','195' }
        private byte[] setRawDataErrorLogReset = new byte[2] { 0x56, 0xC3 };

        /// <summary> 通信配置：set RawData Reset Frame Counter </summary>
        //{ '94','195' }
        private byte[] setRawDataFrameCounterReset = new byte[2] { 0x5E, 0xC3 };

        /// <summary> 通信配置：get RawData Mode </summary>
        //{ '82','195' },
        private byte[] getRawDataMode = new byte[2] { 0x52, 0xC3 };

        /// <summary> 通信配置：get RawData Measurement Configuration </summary>
        //{ '84','195' },
        private byte[] getRawDataConfig = new byte[2] { 0x54, 0xC3 };

        /// <summary> 通信配置：get RawData Information </summary>
        //{ '88','195' },
        private byte[] getRawDataInformation = new byte[2] { 0x58, 0xC3 };

        /// <summary> 通信配置：get RawData Red Laser Lighting </summary>
        //{ '90','195' },
        private byte[] getRawDataRedLaser = new byte[2] { 0x5A, 0xC3 };
        //{ '93','195' },
        private byte[] getRawDataHeartBeat = new byte[2] { 0x5D, 0xC3 };

        //{ '85','195' },
        private byte[] setRawDataConfigStore = new byte[2] { 0x55, 0xC3 };

        //{ '87','195' },
        private byte[] setRawDataConfigReStore = new byte[2] { 0x57, 0xC3 };

        //{ '89','195',取值(ON=0)或OFF=1 },
        private byte[] setRawDataRedLaser = new byte[3] { 0x59, 0xC3, 0x00 };

        //{ '92','195',取值(ON=0)或OFF=1 },
        private byte[] setRawDataHeartBeat = new byte[3] { 0x5C, 0xC3, 0x00 };

        //自定义变量

        /// <summary> 雷达配置字是否已经捕获 </summary> 
        private bool isConfigByteCaptured = false;

        /// <summary> 雷达接受的数据是否可读 </summary> 
        private bool isMDIavailabel = true;

        /// <summary> 是否开启帧计数 </summary> 
        public bool isFrameCounterEnable = true;

        /// <summary> CTN是否开启，如果开启的话，会自动报告数据采集的时间 </summary> 
        public bool isCTNEnable = false;

        /// <summary> MDI长度数组 </summary> 
        private List<int> mdiLengthList = new List<int>();

        /// <summary> public的MDI长度数组，供外部直接访问 </summary> 
        public List<int> MDILengthList = new List<int>();

        /// <summary>
        /// Whole seconds since pretime, truncated by the int cast: 1.9 s gives 1 and 0.99 s gives
        /// 0, so counts are published only after a full second.
        /// </summary>
        private int timercount = 0;
        /// <summary>
        /// Frames that passed the checksum in the current window.
        /// </summary>
        private int frecount = 0;
        /// <summary>
        /// Rejected input in the current window: a bad header (one per dropped prefix), a frame for
        /// another command, a failed checksum and the configuration-mode reply each add one.
        /// </summary>
        private int wrongfrecount = 0;

        /// <summary>
        /// Set by Resolve only while isFrameCounterEnable is true; it becomes true when more than
        /// 2825 bytes remain in All_Content_byte after a parse step.
        /// </summary>
        public bool outofprocess = false;
        #region MyRegion 

        /// <summary>
        /// Clears _continue first and waits 5 ms, long enough for Resolve's 2 ms sleep to end and
        /// see the flag. It then aborts readThread and closes the port. readThread is null until
        /// Init_Comm has run, so calling this earlier throws NullReferenceException.
        /// </summary>
        public void closeEquipment()
        {
            _continue = false;
            Thread.Sleep(5);
            readThread.Abort();
            if (ComPort.IsOpen)
            {
                ComPort.Close();
            }

        }

        /// <summary>通信函数：
        /// 1、打开激光雷达通信连接
        /// 2、初始化波特率，数据位，停止位，奇偶检验
        /// 3、打开串口读取数据线程 Resolve
        /// </summary>
        /// <param name="PortName">设备使用的通信端口</param>
        /// <param name="LinkString">通信参数</param>
        /// <returns>成功返回true 失败返回false</returns>

        public bool Init_Comm(String PortName, String LinkString)
        {
            // LinkString is split on commas into baud rate, parity letter, data bits and stop
            // bits; for example "9600,E,8,1" gives 9600 baud, even parity, 8 data bits and one
            // stop bit. A parse error, a missing field or a port that cannot be opened is rethrown
            // as ApplicationException.
            try
            {
                ComPort = new SerialPort();
                if (ComPort.IsOpen) ComPort.Close();
                ComPort.PortName = PortName;
                ComPort.BaudRate = Int32.Parse(LinkString.Split(',').GetValue(0).ToString());
                // The parity letter is matched case-insensitively; any letter other than N, O, E,
                // M or S falls back to no parity.
                switch (LinkString.Split(',').GetValue(1).ToString().ToUpper())
                {
                    case "N":
                        ComPort.Parity = System.IO.Ports.Parity.None;
                        break;
                    case "O":
                        ComPort.Parity = System.IO.Ports.Parity.Odd;
                        break;
                    case "E":
                        ComPort.Parity = System.IO.Ports.Parity.Even;
                        break;
                    case "M":
                        ComPort.Parity = System.IO.Ports.Parity.Mark;
                        break;
                    case "S":
                        ComPort.Parity = System.IO.Ports.Parity.Space;
                        break;
                    default:
                        ComPort.Parity = System.IO.Ports.Parity.None;
                        break;

                }
                ComPort.DataBits = Int32.Parse(LinkString.Split(',').GetValue(2).ToString());
                // Stop bits are compared as text without trimming, so values such as " 2" or "1.5"
                // fall to the default of one stop bit.
                switch (LinkString.Split(',').GetValue(3).ToString())
                {
                    case "1":
                        ComPort.StopBits = System.IO.Ports.StopBits.One;
                        break;
                    case "2":
                        ComPort.StopBits = System.IO.Ports.StopBits.Two;
                        break;
                    default:
                        ComPort.StopBits = System.IO.Ports.StopBits.One;
                        break;
                }
                // Both times start equal, so the first one-second window begins here.
                nowtime = DateTime.Now;
                pretime = DateTime.Now;

                // _continue must be true before Start, because Resolve checks it first and would
                // exit at once otherwise.
                readThread = new Thread(Resolve);
                ComPort.Open();
                _continue = true;
                readThread.Start();
                if (ComPort.IsOpen)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                throw new ApplicationException("串口初始化出错，请检查串口是否被占用或设备配置的字符串是否正确");
            }

        }

        //关闭通信
        public bool Close_Com()
        {
            // Closes only the port. _continue stays true, so a running Resolve thread keeps
            // looping, and its ReadData calls then return false from their catch.
            bool closed = false;
            try
            {
                ComPort.Close();
                closed = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return closed;
        }

        //发送数据：加上帧头、长度和校验和
        public void SendData(byte[] Content)
        {
            // Frame layout is FC FD FE FF, the content length as low then high byte, the content,
            // then the byte sum of the content as low then high byte. For content {5B C3} the sum
            // is 286 = 0x011E, giving FC FD FE FF 02 00 5B C3 1E 01. Any exception, such as a
            // write to a closed port, is swallowed, so callers notice failure only when no reply
            // arrives.
            try
            {
                byte[] content = Content;
                int checksum = 0;
                byte[] frame;
                foreach (byte b in content)
                    checksum += b;
                frame = new byte[content.Length + 8];
                frame[0] = 0xFC;
                frame[1] = 0xFD;
                frame[2] = 0xFE;
                frame[3] = 0xFF;
                frame[4] = (byte)(content.Length % 256);
                frame[5] = (byte)(content.Length / 256);
                for (int i = 0; i < content.Length; i++)
                {
                    frame[i + 6] = content[i];
                }
                frame[6 + content.Length] = (byte)(checksum % 256);
                // The byte cast keeps the low 8 bits of checksum/256, so the two bytes carry the
                // sum modulo 65536.
                frame[7 + content.Length] = (byte)(checksum / 256);
                Send_Buffer = frame;
                ComPort.Write(Send_Buffer, 0, Send_Buffer.Length);
            }
            catch (Exception)
            {
            }
        }

        //处理接收的字符串
        public void Ref_Readflag(object sender, SerialDataReceivedEventArgs e)
        {
            // Matches the SerialPort.DataReceived handler signature. After reading pending bytes
            // it runs Resolve on the calling thread, which returns only once _continue is false.
            ReadData();
            Resolve();
        }

        //处理串口接收缓冲区数据
        public bool ReadData()
        {
            // Takes every byte currently available into a fresh Read_Buffer and appends it to
            // All_Content_byte. It returns false when nothing is waiting or the port throws, for
            // example after it is closed, and Read_Buffer then keeps its previous chunk.
            try
            {
                if (ComPort.BytesToRead > 0)
                {
                    int bytecount = ComPort.BytesToRead;
                    Read_Buffer = new byte[bytecount];
                    ComPort.Read(Read_Buffer, 0, bytecount);
                    List<byte> bufferlist = Read_Buffer.ToList();
                    All_Content_byte.AddRange(bufferlist.ToList());
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Every 2 ms this loop updates the per-second counts. While isMDIavailabel is true, it
        /// also reads the port and handles at most one frame or one bad prefix from the front of
        /// All_Content_byte per pass. A frame whose bytes have not all arrived stays in place and
        /// is retried on a later pass.
        /// </summary>
        private void Resolve()
        {
            while (_continue)
            {
                Thread.Sleep(2);
                nowtime = System.DateTime.Now;
                System.TimeSpan difftime = nowtime - pretime;
                timercount = (int)difftime.TotalSeconds;

                // Example: 250 good frames and 3 rejects in the window publish frequency 250 and
                // wrongfrequency 3, then both counters restart from zero.
                if (timercount >= 1)
                {
                    frequency = frecount;
                    frecount = 0;
                    wrongfrequency = wrongfrecount;
                    wrongfrecount = 0;
                    pretime = nowtime;
                }

                // Set false by the configuration-mode reply and true again by
                // SwitchConfigToMeasure. While it is false the loop only keeps time and never
                // reads, which leaves the port to the Get/Set methods.
                if (isMDIavailabel)
                {
                    ReadData();

                    // Eleven bytes cover the header through offset 10; offsets 6 to 8 are read
                    // below to identify the frame.
                    if (All_Content_byte.Count >= 11)
                    {
                        int start = 0;
                        try
                        {
                            //索引SOH:252
                            start = All_Content_byte.IndexOf((byte)0xFC);
                            // With no 0xFC in the backlog the bytes stay as they are until more
                            // data arrives.
                            if (start == -1)
                            {
                                continue;
                            }
                            //索引开始后的总长度
                            if (All_Content_byte.Count < start + 11)
                            {
                                continue;
                            }
                            //用来标志是否查到正确的接收数据返回标志，如果查到了的话就break出來，执行接
                            //收到的数据命令,找到配置数据
                            if ((All_Content_byte[start + 1] == 0xFD) && (All_Content_byte[start + 2] == 0xFE) && (All_Content_byte[start + 3] == 0xFF))
                            {
                                // Offsets 6 and 7 hold the command code from the frame content, as
                                // laid out by SendData. The sequence 52 C3 02 sets
                                // isConfigByteCaptured for SwitchMeasureToConifg, pauses reading,
                                // discards the whole backlog and counts as a reject.
                                if ((All_Content_byte[start + 6] == 0x52) && (All_Content_byte[start + 7] == 0xC3) && (All_Content_byte[start + 8] == 0x02))
                                {
                                    isConfigByteCaptured = true;
                                    isMDIavailabel = false;
                                    All_Content_byte.Clear();

                                    wrongfrecount++;
                                }
                                else if ((All_Content_byte[start + 6] == 0x5B) && (All_Content_byte[start + 7] == 0xC3))
                                {
                                    // The checksum of a measurement frame covers its command bytes
                                    // as well as the payload, so the sum starts with 0x5B + 0xC3.
                                    long sumresult = 0;
                                    sumresult += 0x5B;
                                    sumresult += 0xC3;
                                    // Little-endian content length L; the whole frame spans 8 + L
                                    // bytes from start. For example, bytes 0x20 and 0x01 give L =
                                    // 288 and a 296-byte frame.
                                    int bufferlength = All_Content_byte[start + 5] * 256 + All_Content_byte[start + 4];

                                    // Wait until the complete frame, including its two checksum
                                    // bytes, is buffered.
                                    if (All_Content_byte.Count < start + 8 + bufferlength)
                                    {
                                        continue;
                                    }

                                    // result steps past the optional blocks to the plane-count
                                    // byte. The two enable flags must match what the device sends,
                                    // or every later offset shifts.
                                    int result = start + 8;

                                    if (isFrameCounterEnable)
                                    {
                                        for (int j = start + 8; j < start + 14; j++)
                                        {
                                            sumresult += All_Content_byte[j];

                                        }
                                        result += 6;
                                    }
                                    // The 14-byte CTN block follows the frame counter when both
                                    // are present.
                                    if (isCTNEnable)
                                    {
                                        for (int j = result; j < result + 14; j++)
                                        {
                                            sumresult += All_Content_byte[j];
                                        }
                                        result += 14;
                                    }

                                    // Read before the checksum test, so planeNumber can come from
                                    // a frame that is then rejected.
                                    planeNumber = All_Content_byte[result];
                                    sumresult += All_Content_byte[result];
                                    // Adds the payload in byte pairs up to the checksum, which
                                    // starts at start + 6 + L.
                                    for (int j = result + 1; j < start + 6 + bufferlength; j = j + 2)
                                    {
                                        sumresult += All_Content_byte[j] + All_Content_byte[j + 1];
                                    }

                                    // The low and second bytes of the sum must equal the frame's
                                    // last two bytes; a sum of 0x1234 expects 34 and then 12.
                                    byte rightbyte = (byte)(sumresult % 256);
                                    byte rightbyte2 = (byte)((sumresult % 65536) >> 8);
                                    if ((rightbyte == All_Content_byte[start + 8 + bufferlength - 2]) && (rightbyte2 == All_Content_byte[start + 8 + bufferlength - 1]))
                                    {
                                        // Rebuilt from scratch for each frame that passes.
                                        mdiLengthList.Clear();
                                        for (int j = result + 1; j < start + 6 + bufferlength; j = j + 2)
                                        {
                                            // Each pair is little-endian: bytes 0x10 and 0x02 give
                                            // 0x0210 = 528.
                                            mdiLengthList.Add(All_Content_byte[j + 1] * 256 + All_Content_byte[j]);
                                        }

                                        // The public list is replaced only after a frame passes
                                        // the checksum, so it always holds the last good frame's
                                        // values.
                                        MDILengthList = mdiLengthList.ToList();
                                        frecount++;
                                        // The frame and any bytes before start are removed
                                        // together.
                                        All_Content_byte.RemoveRange(0, start + 8 + bufferlength);
                                    }
                                    else
                                    {
                                        // A frame that fails its checksum is dropped whole, based
                                        // on its own length field.
                                        wrongfrecount++;
                                        All_Content_byte.RemoveRange(0, start + 8 + bufferlength);
                                    }

                                }
                                else
                                {
                                    // A frame for any other command is skipped using its own
                                    // length field and counted as a reject.
                                    int datalength = All_Content_byte[start + 5] * 256 + All_Content_byte[start + 4];
                                    All_Content_byte.RemoveRange(0, start + 8 + datalength);
                                    wrongfrecount++;
                                }
                            }
                            else
                            {
                                // Header mismatch: discard bytes through this 0xFC so the next
                                // pass searches for a later one.
                                All_Content_byte.RemoveRange(0, start + 1);
                                wrongfrecount++;
                            }

                            // The continue statements above skip this, so the backlog size is
                            // updated only after a step that consumes bytes.
                            if (isFrameCounterEnable)
                            {
                                if (All_Content_byte.Count > 2825)
                                    outofprocess = true;
                                else
                                    outofprocess = false;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// 切换到设置模式
        /// </summary>
        /// <returns></returns>
        public bool SwitchMeasureToConifg()
        {
            // Depends on the Resolve thread to set isConfigByteCaptured. It sends the command up
            // to ten times, waits 10 ms after each send, and returns true at the first check that
            // finds the flag set. If the flag is still false after about 100 ms, it returns false.
            // If Resolve is not running, nothing here can set the flag.
            SendData(switchMeasureToConfig);
            Thread.Sleep(10);
            if (isConfigByteCaptured)
                return true;
            else
            {
                SendData(switchMeasureToConfig);
                Thread.Sleep(10);
                if (isConfigByteCaptured)
                    return true;
                else
                {
                    SendData(switchMeasureToConfig);
                    Thread.Sleep(10);
                    if (isConfigByteCaptured)
                        return true;
                    else
                    {
                        SendData(switchMeasureToConfig);
                        Thread.Sleep(10);
                        if (isConfigByteCaptured)
                            return true;
                        else
                        {
                            SendData(switchMeasureToConfig);
                            Thread.Sleep(10);
                            if (isConfigByteCaptured)
                                return true;
                            else
                            {
                                SendData(switchMeasureToConfig);
                                Thread.Sleep(10);
                                if (isConfigByteCaptured)
                                    return true;
                                else
                                {
                                    SendData(switchMeasureToConfig);
                                    Thread.Sleep(10);
                                    if (isConfigByteCaptured)
                                        return true;
                                    else
                                    {
                                        SendData(switchMeasureToConfig);
                                        Thread.Sleep(10);
                                        if (isConfigByteCaptured)
                                            return true;
                                        else
                                        {
                                            SendData(switchMeasureToConfig);
                                            Thread.Sleep(10);
                                            if (isConfigByteCaptured)
                                                return true;
                                            else
                                            {
                                                SendData(switchMeasureToConfig);
                                                Thread.Sleep(10);
                                                if (isConfigByteCaptured)
                                                    return true;
                                                else
                                                    return false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 切换到测试模式
        /// 成功返回true,否则返回false
        /// </summary>
        /// <returns></returns>
        public bool SwitchConfigToMeasure()
        {
            // Reading pending bytes first means the later Read_Buffer holds only what arrives
            // after the command. After a first 10 ms wait, the loop polls up to ten more times 10
            // ms apart for 11 bytes, giving up after about 110 ms. Only the frame header at the
            // start of the chunk is checked; on success the capture flag is cleared and Resolve
            // may read again.
            ReadData();

            int timerCounter = 0;
            SendData(switchConfigToMeasure);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 11)
            {
                timerCounter++;
                Thread.Sleep(10);
                if (timerCounter == 10)
                    return false;
            }
            ReadData();
            //用来标志是否查到开启测试指令，如果查到了的话就退出这个函数，执行接收到的数据命令
            if ((Read_Buffer[0] == 0xFC) && (Read_Buffer[1] == 0xFD) && (Read_Buffer[2] == 0xFE) && (Read_Buffer[3] == 0xFF))
            {
                isConfigByteCaptured = false;
                isMDIavailabel = true;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Sends the two command bytes followed by the first 33 bytes of dataArray, a 35-byte
        /// content. A shorter array throws IndexOutOfRangeException and a longer one is cut to 33
        /// bytes. The call succeeds when at least 47 bytes arrive within about 110 ms and the chunk
        /// starts with the frame header.
        /// </summary>
        public bool SetRawDataConfig(byte[] dataArray)
        {
            ReadData();
            int timerCounter = 0;
            byte[] sentbyte = new byte[35];
            sentbyte[0] = setRawDataConfig[0];
            sentbyte[1] = setRawDataConfig[1];
            for (timerCounter = 0; timerCounter < 33; timerCounter++)
                sentbyte[timerCounter + 2] = dataArray[timerCounter];

            timerCounter = 0;
            SendData(sentbyte);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 47)
            {
                timerCounter++;
                Thread.Sleep(10);
                if (timerCounter == 10)
                    return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if ((Read_Buffer[0] == 0xFC) && (Read_Buffer[1] == 0xFD) && (Read_Buffer[2] == 0xFE) && (Read_Buffer[3] == 0xFF))
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// mode is reply offset 8, the first byte after the two-byte command code; it stays 0 on a
        /// timeout or a bad header.
        /// </summary>
        public bool GetRawDataMode(out int mode)
        {
            ReadData();
            mode = 0;
            int timerCounter = 0;

            SendData(getRawDataMode);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 11)
            {
                timerCounter++;
                Thread.Sleep(10);
                if (timerCounter == 10)
                    return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if ((Read_Buffer[0] == 0xFC) && (Read_Buffer[1] == 0xFD) && (Read_Buffer[2] == 0xFE) && (Read_Buffer[3] == 0xFF))
                {
                    mode = Read_Buffer[8];
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Copies reply offsets 8 to 46, which are 39 bytes, into the first 39 slots of a 47-byte
        /// array; the last eight slots stay zero. The 47-byte wait makes those offsets present in
        /// Read_Buffer when ReadData succeeds, and on failure the caller still receives the zeroed
        /// array.
        /// </summary>
        public bool GetRawDataConfig(out byte[] dataArray)
        {
            dataArray = new byte[47];
            ReadData();
            int timerCounter = 0;
            SendData(getRawDataConfig);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 47)
            {
                timerCounter++;
                Thread.Sleep(10);
                if (timerCounter == 10)
                    return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if ((Read_Buffer[0] == 0xFC) && (Read_Buffer[1] == 0xFD) && (Read_Buffer[2] == 0xFE) && (Read_Buffer[3] == 0xFF))
                {
                    for (timerCounter = 0; timerCounter < 39; timerCounter++)
                        dataArray[timerCounter] = Read_Buffer[timerCounter + 8];
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Copies reply offsets 8 to 26, which are 19 bytes, into a 27-byte array whose last eight
        /// slots stay zero; on failure the zeroed array is still returned.
        /// </summary>
        public bool GetRawDataInformation(out byte[] dataArray)
        {
            dataArray = new byte[27];
            ReadData();
            int timerCounter = 0;
            SendData(getRawDataInformation);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 27)
            {
                timerCounter++;
                Thread.Sleep(10);
                if (timerCounter == 10)
                    return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if ((Read_Buffer[0] == 0xFC) && (Read_Buffer[1] == 0xFD) && (Read_Buffer[2] == 0xFE) && (Read_Buffer[3] == 0xFF))
                {
                    for (timerCounter = 0; timerCounter < 19; timerCounter++)
                        dataArray[timerCounter] = Read_Buffer[timerCounter + 8];
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Reads the single status byte at reply offset 8; the value is 0 on a timeout or a bad
        /// header.
        /// </summary>
        public bool GetRawDataRedLaser(out byte redlaserstatus)
        {
            redlaserstatus = 0;
            ReadData();
            int timerCounter = 0;
            SendData(getRawDataRedLaser);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 11)
            {
                timerCounter++;
                Thread.Sleep(10);
                if (timerCounter == 10)
                    return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if ((Read_Buffer[0] == 0xFC) && (Read_Buffer[1] == 0xFD) && (Read_Buffer[2] == 0xFE) && (Read_Buffer[3] == 0xFF))
                {
                    redlaserstatus = Read_Buffer[8];
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Same exchange as GetRawDataRedLaser with its own command; heartbeatstatus stays 0 unless
        /// an 11-byte reply with a valid header arrives.
        /// </summary>
        public bool GetRawDataHeartBeat(out byte heartbeatstatus)
        {
            heartbeatstatus = 0;
            ReadData();
            int timerCounter = 0;
            SendData(getRawDataHeartBeat);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 11)
            {
                timerCounter++;
                Thread.Sleep(10);
                if (timerCounter == 10)
                    return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if ((Read_Buffer[0] == 0xFC) && (Read_Buffer[1] == 0xFD) && (Read_Buffer[2] == 0xFE) && (Read_Buffer[3] == 0xFF))
                {
                    heartbeatstatus = Read_Buffer[8];
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Sends no payload and waits for only 10 reply bytes instead of 11; success means only
        /// that the reply begins with the frame header.
        /// </summary>
        public bool SetRawDataConfigStore()
        {
            ReadData();
            int timerCounter = 0;
            SendData(setRawDataConfigStore);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 10)
            {
                timerCounter++;
                Thread.Sleep(10);
                if (timerCounter == 10)
                    return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if ((Read_Buffer[0] == 0xFC) && (Read_Buffer[1] == 0xFD) && (Read_Buffer[2] == 0xFE) && (Read_Buffer[3] == 0xFF))
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Same exchange as SetRawDataConfigStore, with its own command code.
        /// </summary>
        public bool SetRawDataConfigReStore()
        {
            ReadData();
            int timerCounter = 0;
            SendData(setRawDataConfigReStore);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 10)
            {
                timerCounter++;
                Thread.Sleep(10);
                if (timerCounter == 10)
                    return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if ((Read_Buffer[0] == 0xFC) && (Read_Buffer[1] == 0xFD) && (Read_Buffer[2] == 0xFE) && (Read_Buffer[3] == 0xFF))
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        public bool SetRawDataRedLaser(byte redlaserstatus)
        {
            ReadData();
            int timerCounter = 0;
            // The status is written into the command field itself, so it stays there until the
            // next call.
            setRawDataRedLaser[2] = redlaserstatus;
            SendData(setRawDataRedLaser);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 11)
            {
                timerCounter++;
                Thread.Sleep(10);
                if (timerCounter == 10)
                    return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if ((Read_Buffer[0] == 0xFC) && (Read_Buffer[1] == 0xFD) && (Read_Buffer[2] == 0xFE) && (Read_Buffer[3] == 0xFF))
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        public bool SetRawDataHeartBeat(byte heartbeatstatus)
        {
            ReadData();
            int timerCounter = 0;
            // As in SetRawDataRedLaser, the status stays in the command field until the next call.
            setRawDataHeartBeat[2] = heartbeatstatus;
            SendData(setRawDataHeartBeat);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 11)
            {
                timerCounter++;
                Thread.Sleep(10);
                if (timerCounter == 10)
                    return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if ((Read_Buffer[0] == 0xFC) && (Read_Buffer[1] == 0xFD) && (Read_Buffer[2] == 0xFE) && (Read_Buffer[3] == 0xFF))
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
    }
}
