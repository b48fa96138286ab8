/*
 * Drives a laser rangefinder over a serial port. Init_Comm opens the port from a comma-separated
 * settings string and starts a background loop (Resolve). That loop collects incoming bytes,
 * extracts checksummed measurement frames and publishes the decoded values, per-second counts and
 * a backlog flag. SendData wraps every outgoing command in the same FC FD FE FF framing the loop
 * parses. The request/reply methods read their replies from the port themselves and share
 * Read_Buffer and All_Content_byte with the loop. The loop stops reading once it sees a
 * config-mode frame after SwitchMeasureToConifg, and SwitchConfigToMeasure turns its reading back
 * on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO.Ports;

namespace rod4plus
{
    /// <summary>
    /// Holds one serial connection, the thread that parses it, the latest decoded measurement and
    /// the counters derived from it; Init_Comm must be called before any other member, since it
    /// creates ComPort.
    /// </summary>
    public class lzr921right
    {
        //端口参数
        public SerialPort ComPort;
        //发送数据缓冲区
        public byte[] Send_Buffer;
        //读取数据缓冲区
        public byte[] Read_Buffer;
        //保存所有读取的二进制内容
        public string All_Content = "";
        //保存所有读取的二进制内容
        public List<byte> All_Content_byte = new List<byte>();
        //返回消息
        public string Msg = "";
        //接收消息
        public string Msg_received = "";
        //线程流动指针
        private bool _continue = false;
        /// <summary>
        /// Runs Resolve; Init_Comm creates and starts it, and closeEquipment aborts it.
        /// </summary>
        public Thread readThread = null;
 
        //读端口及接收数据内存中数据指针
        public bool msg_back = false;
        //Read线程是否读取数据标志
        bool Read_Flag = false;
        //DLL用来处理部分事件的专用线程
        Thread Th_Lifter_Up = null;
        public static Thread Th_Resolve = null;

        //激光测距仪参数变量
        public int planeNumber;
        /// <summary>
        /// Number of valid measurement frames decoded during the last closed window of at least one
        /// second, copied from frecount by Resolve.
        /// </summary>
        public int frequency;
        private DateTime nowtime;
        /// <summary>
        /// Start of the current counting window; Resolve closes the window once nowtime minus
        /// pretime reaches a whole second, then moves this mark forward.
        /// </summary>
        private DateTime pretime;
        /// <summary>
        /// Number of rejected frames (bad checksum, unknown command, broken header or config-mode
        /// frame) in the same window as frequency.
        /// </summary>
        public int wrongfrequency;

        //激光测距仪指令变量
        byte[] switchMeasureToConfig = { 0xA5 };
        /// <summary>
        /// Each command array is a raw payload only; SendData adds the header, the length and the
        /// checksum around it.
        /// </summary>
        byte[] switchConfigToMeasure = { 0x51, 0xC3, 0x01 };

        /// <summary>
        /// The 5B C3 pair also heads every measurement frame that Resolve decodes.
        /// </summary>
        byte[] getSingleMeasureData = { 0x5B, 0xc3 };

        byte[] setRawDataConfig = { 0x53, 0xc3 };
        byte[] setRawDataErrorLogReset = { 0x56, 0xc3 };
        byte[] setRawDataFrameCounterReset = { 0x5E, 0xc3 };

        byte[] getRawDataMode = { 0x52, 0xc3 };
        byte[] getRawDataConfig = { 0x54, 0xc3 };
        byte[] getRawDataInformation = { 0x58, 0xc3 };
        byte[] getRawDataRedLaser = { 0x5A, 0xc3 };
        byte[] getRawDataHeartBeat = { 0x5D, 0xc3 };

        byte[] setRawDataConfigStore = { 0x55, 0xc3 };
        byte[] setRawDataConfigReStore = { 0x57, 0xc3 };
        /// <summary>
        /// The trailing zero is overwritten by SetRawDataRedLaser with the caller's value, and that
        /// value stays in this array afterwards.
        /// </summary>
        byte[] setRawDataRedLaser = { 0x59, 0xc3, 0x00 };
        /// <summary>
        /// Byte 2 is overwritten in the same way by SetRawDataHeartBeat.
        /// </summary>
        byte[] setRawDataHeartBeat = { 0x5c, 0xc3, 0x00 };

        /// <summary>
        /// Set by Resolve when a 52 C3 02 frame arrives; SwitchMeasureToConifg polls it and
        /// SwitchConfigToMeasure clears it.
        /// </summary>
        bool isConfigByteCaptured = false;
        /// <summary>
        /// While true, Resolve reads the port and parses frames; while false, it leaves incoming
        /// bytes for the request/reply methods to read.
        /// </summary>
        bool isMDIavailabel = true;

        /// <summary>
        /// When true, Resolve expects a 6-byte frame counter block right after 5B C3 and shifts
        /// every later offset by 6, so it has to agree with the frames actually received.
        /// </summary>
        public bool isFrameCounterEnable = true;
        /// <summary>
        /// Same for the 14-byte CTN block, which follows the frame counter block when both are on.
        /// </summary>
        public bool isCTNEnable = false;

        /// <summary>
        /// Scratch list that is rebuilt for each valid frame before a copy is published.
        /// </summary>
        List<int> mdiLengthList = new List<int>();
        /// <summary>
        /// Latest decoded MDI values, one 16-bit little-endian value per pair of bytes after the
        /// plane byte.
        /// </summary>
        public List<int> MDILengthList = new List<int>();

        /// <summary>
        /// Whole seconds since pretime, recomputed on every loop pass.
        /// </summary>
        int timercount = 0;
        /// <summary>
        /// Valid and rejected frame counts in the current window, moved into frequency and
        /// wrongfrequency when the window closes.
        /// </summary>
        int frecount = 0;
        int wrongfrecount = 0;

        /// <summary>
        /// Set by Resolve when, with the frame counter enabled, more than 2825 unparsed bytes
        /// remain in All_Content_byte after a pass.
        /// </summary>
        public bool outofprocess = false;

        /// <summary>
        /// 关闭激光测距仪工作（关闭端口）
        /// </summary> 
        public void closeEquipment()
        {
            // Clearing the flag first lets Resolve leave its loop at its next check, and the short
            // sleep gives it that chance before the thread is aborted and the port closed.
            _continue = false;
            Thread.Sleep(5);
            readThread.Abort();
            //关闭端口
            if (ComPort.IsOpen) ComPort.Close();
        }

        /// <summary>
        /// 初始化串口
        /// </summary> 
        /// <param name="PortName">端口名:如com1、com2</param>
        /// <param name="LinkString">链接字符串,如9600,N,8,1</param>
        /// <returns>是否成功,false为不成功</returns>
        public bool Init_Comm(string PortName, string LinkString)
        {
            // LinkString is split on commas into baud rate, parity letter, data bits and stop
            // bits: "9600,N,8,1" gives 9600 baud, no parity, 8 data bits and one stop bit. Any
            // failure here, such as a missing field, a non-numeric value or a busy port, surfaces
            // as the ApplicationException below.
            try
            {

                ComPort = new SerialPort();

                if (ComPort.IsOpen) ComPort.Close();
                ComPort.PortName = PortName;
                ComPort.BaudRate = Int32.Parse(LinkString.Split(',').GetValue(0).ToString());
                // The parity letter is matched case-insensitively, and an unrecognised letter
                // falls back to no parity.
                switch (LinkString.Split(',').GetValue(1).ToString().ToUpper())
                {
                    case "N":
                        ComPort.Parity = Parity.None;
                        break;
                    case "O":
                        ComPort.Parity = Parity.Odd;
                        break;
                    case "E":
                        ComPort.Parity = Parity.Even;
                        break;
                    case "M":
                        ComPort.Parity = Parity.Mark;
                        break;
                    case "S":
                        ComPort.Parity = Parity.Space;
                        break;
                    default:
                        ComPort.Parity = Parity.None;
                        break;
                }

                ComPort.DataBits = Int32.Parse(LinkString.Split(',').GetValue(2).ToString());

                // Only "1" or "2" is recognised; any other text, "1.5" included, gives one stop
                // bit.
                switch (LinkString.Split(',').GetValue(3).ToString())
                {
                    case "1":
                        ComPort.StopBits = StopBits.One;
                        break;
                    case "2":
                        ComPort.StopBits = StopBits.Two;
                        break;

                    default:
                        ComPort.StopBits = StopBits.One;
                        break;
                }

                // Both timestamps start equal, so the first frequency window begins here.
                nowtime = DateTime.Now;
                pretime = DateTime.Now;

                // The thread is created before Open, so nothing starts if Open throws; _continue
                // must be true before Start or Resolve would return at once.
                readThread = new Thread(Resolve);

                ComPort.Open();
                _continue = true;
                readThread.Start();

                if (ComPort.IsOpen) return true; else return false;
            }
            catch (Exception)
            {

                throw new ApplicationException("串口初始化出错，请检查串口是否被占用或设备配置的字符串是否正确");
            }


        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        public bool Close_Com()
        {
            // Closes only the port; the Resolve thread keeps looping, and its ReadData calls then
            // return false from their catch block.
            bool result = false;
            try
            {
                ComPort.Close();
                result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// 传入需要发送的Send_Content的二进制字节数组并处理为DLL内部的协议发送
        /// </summary>
        /// <param name="Content">需要发送的二进制字节数据</param>
        public void SendData(byte[] Content)
        {
            // Builds a frame of payload length + 8 bytes: FC FD FE FF, the length as two
            // little-endian bytes, the payload, then the payload byte sum as two little-endian
            // bytes. For {0x59, 0xC3, 0x01} the sum is 285, giving FC FD FE FF 03 00 59 C3 01 1D
            // 01. Any exception, such as a closed port, is swallowed, so callers see a failed send
            // only as a missing reply.
            try
            {
                // This local hides the field of the same name; the field is assigned the finished
                // frame further down.
                byte[] Send_Buffer = Content;

                int Send_Count = 0;
                // Plain sum of the payload bytes only; the header and length bytes are not
                // included.
                foreach (byte item in Send_Buffer) Send_Count += item;

                byte[] Data;

                //生成发送数据

                Data = new byte[Send_Buffer.Length + 8];

                //起始码
                Data[0] = 0xFC;
                Data[1] = 0xFD;
                Data[2] = 0xFE;
                Data[3] = 0xFF;

                //数据长度
                Data[4] = (byte)(Send_Buffer.Length % 256);
                // The length is split low byte first, the same order Resolve reads it back in.
                Data[5] = (byte)(Send_Buffer.Length / 256);

                //赋值数据
                for (int i = 0; i < Send_Buffer.Length; i++)
                {
                    Data[i + 6] = Send_Buffer[i];
                }

                //校验
                Data[6 + Send_Buffer.Length] = (byte)(Send_Count % 256);
                // For the one-byte payload 0xA5 the sum is 165, so the checksum bytes are A5 00
                // and the whole frame is FC FD FE FF 01 00 A5 A5 00.
                Data[7 + Send_Buffer.Length] = (byte)(Send_Count / 256);

                // The last frame sent remains in the public Send_Buffer field.
                this.Send_Buffer = Data;
                ComPort.Write(this.Send_Buffer, 0, this.Send_Buffer.Length);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 串口接收数据事件：读取数据并解析
        /// </summary>
        public void Ref_Readflag(object sender, SerialDataReceivedEventArgs e)
        {
            // Reads any pending bytes, then enters the same Resolve loop that the background
            // thread runs, which returns only once _continue is false.
            ReadData();
            Resolve();
        }

        /// <summary>
        /// 同步方式读取接收到的数据字节表到内存
        /// </summary>
        /// <returns>如果有数据返回真，否则返回假</returns>
        public bool ReadData()
        {
            // Moves every byte waiting in the driver into a new Read_Buffer and appends the same
            // bytes to All_Content_byte. When nothing is waiting, or the port throws, it returns
            // false and Read_Buffer keeps its previous contents, which the reply methods may then
            // inspect.
            try
            {
                if (ComPort.BytesToRead > 0)
                {
                    // BytesToRead is sampled once, so the read asks for exactly what was queued at
                    // that moment.
                    Int32 Read = ComPort.BytesToRead;
                    Read_Buffer = new byte[Read];
                    ComPort.Read(Read_Buffer, 0, Read);
                    List<byte> temp = Read_Buffer.ToList();

                    All_Content_byte.AddRange(temp.ToList());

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
        /// Loop that roughly every 2 ms updates the per-second counters and, while isMDIavailabel
        /// is true, reads the port and handles the first frame found in All_Content_byte. A frame
        /// is FC FD FE FF, a two-byte little-endian length L, L payload bytes and a two-byte
        /// checksum, so it spans 8 + L bytes from its FC. Each pass handles at most one frame, and
        /// incomplete data is kept for later passes through continue.
        /// </summary>
        private void Resolve()
        {
            while (_continue)
            {
                Thread.Sleep(2);

                nowtime = DateTime.Now;
                TimeSpan gap = nowtime - pretime;
                // Truncated to whole seconds, so a window closes after at least one second, and
                // usually a little more because of the 2 ms sleep.
                timercount = (int)gap.TotalSeconds;

                if (timercount >= 1)
                {
                    frequency = frecount;
                    frecount = 0;

                    wrongfrequency = wrongfrecount;
                    wrongfrecount = 0;

                    pretime = nowtime;
                } 
                 
                if (isMDIavailabel)
                {
                    ReadData();

                    // 11 bytes is the smallest frame handled: 8 framing bytes plus a 3-byte
                    // payload such as 52 C3 02.
                    if (All_Content_byte.Count >= 11)
                    {
                        int frameStart = 0;
                        // Any exception raised while parsing is caught below and ignored, so the
                        // pass ends and the loop carries on.
                        try
                        {

                            // Only the first 0xFC is used; any bytes before it are removed
                            // together with the frame.
                            frameStart = All_Content_byte.IndexOf(0xfc);
                            if (frameStart == -1)
                            {
                                // Nothing is removed here, so the bytes stay buffered until a 0xFC
                                // arrives.
                                continue;
                            }
                            // The 11-byte minimum is counted from the start byte, not from the
                            // start of the buffer.
                            if (All_Content_byte.Count < (frameStart + 11))
                            {
                                continue;
                            }

                            //报文头判断
                            if (All_Content_byte[frameStart + 1] == 0xfd && All_Content_byte[frameStart + 2] == 0xfe && All_Content_byte[frameStart + 3] == 0xff)
                            {
                                //模式判断
                                if (All_Content_byte[frameStart + 6] == 0x52 && All_Content_byte[frameStart + 7] == 0xc3 && All_Content_byte[frameStart + 8] == 0x02)
                                {
                                    // A 52 C3 02 frame marks config mode: it signals
                                    // SwitchMeasureToConifg, stops this loop from reading the
                                    // port, drops everything buffered and counts toward
                                    // wrongfrequency.
                                    isConfigByteCaptured = true;
                                    isMDIavailabel = false;
                                    All_Content_byte.Clear();
                                    wrongfrecount++;
                                }
                                else if (All_Content_byte[frameStart + 6] == 0x5b && All_Content_byte[frameStart + 7] == 0xc3)
                                {
                                    //长度判断
                                    int lenght = (All_Content_byte[frameStart + 5] * 256 + All_Content_byte[frameStart + 4]);

                                    // Waits until the whole frame, 8 + L bytes from the start
                                    // byte, is buffered.
                                    if (All_Content_byte.Count < (frameStart + 8 + lenght))
                                    {
                                        continue;
                                    }

                                    //校验

                                    long checkcode = 0;
                                    // The checksum covers the whole payload, starting with the two
                                    // command bytes 5B C3 that were already matched.
                                    checkcode += 0x5b;
                                    checkcode += 0xc3;
                                    // loc moves past the optional blocks and ends on the
                                    // plane-number byte.
                                    int loc = frameStart + 8;

                                    //以下部分计算校验值,因为存在元素选择,需要根据元素选择情况分段来进行。

                                    //计算第1个可选数据时间计数器的校验
                                    if (isFrameCounterEnable == true)
                                    {
                                        //计算第1段时间计数器校验
                                        for (int i = frameStart + 8; i < frameStart + 14; i++)
                                        {
                                            checkcode += All_Content_byte[i];
                                        }
                                        // The frame counter block is the six bytes right after 5B
                                        // C3.
                                        loc += 6;
                                    }

                                    //计算第2个可选数据CTN包络的校验
                                    if (isCTNEnable == true)
                                    {
                                        //计算第2段CTN包络数据校验
                                        for (int i = loc; i < loc + 14; i++)
                                        {
                                            checkcode += All_Content_byte[i];
                                        }
                                        // The CTN block is the 14 bytes after the frame counter
                                        // block, or right after 5B C3 when the counter is off.
                                        loc += 14;
                                    }

                                    //当计算完所有可选数据后，再计算MDI数据校验
                                    //计算第3段MDI数据校验

                                    planeNumber = (int)All_Content_byte[loc];

                                    //MDI数据长度
                                    checkcode += All_Content_byte[loc];

                                    // Sums the MDI bytes in pairs up to the payload end at
                                    // frameStart + 6 + L. Example with the frame counter on, CTN
                                    // off and three values: L = 2 + 6 + 1 + 6 = 15, loc =
                                    // frameStart + 14, and i takes frameStart + 15, 17 and 19.
                                    for (int i = loc + 1; i < frameStart + 6 + lenght; i += 2)
                                    {
                                        checkcode += All_Content_byte[i] + All_Content_byte[i + 1];
                                    }

                                    // Low and high byte of the sum, compared with the two bytes
                                    // just after the payload in the same little-endian order that
                                    // SendData writes.
                                    byte check0 = (byte)(checkcode % 256);
                                    byte check1 = (byte)(((short)(checkcode % 65536)) >> 8);

                                    //如果校验正确,解析后发送到进入区
                                    if (check0 == All_Content_byte[frameStart + 8 + lenght - 2] &&
                                        check1 == All_Content_byte[frameStart + 8 + lenght - 1])
                                    {
                                        mdiLengthList.Clear();
                                        for (int i = loc + 1; i < frameStart + 6 + lenght; i += 2)
                                        {
                                            // Each value is little-endian, so the bytes 10 27 give
                                            // 0x2710 = 10000.
                                            mdiLengthList.Add(All_Content_byte[i + 1] * 256 + All_Content_byte[i]);
                                        }
                                        // A copy is published, so MDILengthList is replaced as a
                                        // whole instead of being filled in place.
                                        MDILengthList = mdiLengthList.ToList();
                                        frecount++;

                                        //删除当前的数据
                                        All_Content_byte.RemoveRange(0, frameStart + 8 + lenght);

                                    }

                                    else
                                    {
                                        // On a checksum mismatch the frame is still removed, so
                                        // the next pass starts after it.
                                        wrongfrecount++;
                                        All_Content_byte.RemoveRange(0, frameStart + 8 + lenght);
                                    }


                                }

                                else
                                {
                                    // Any other payload, including replies that the request/reply
                                    // methods appended to All_Content_byte, is skipped by its
                                    // declared length and counted as wrong.
                                    int lenght = (All_Content_byte[frameStart + 5] * 256 + All_Content_byte[frameStart + 4]);
                                    All_Content_byte.RemoveRange(0, frameStart + 8 + lenght);
                                    wrongfrecount++;
                                }
                            }
                            else
                            {
                                // A 0xFC without the rest of the header is dropped up to and
                                // including that byte, and the search resumes on the next pass.
                                All_Content_byte.RemoveRange(0, frameStart + 1);
                                wrongfrecount++;
                            }

                            if (isFrameCounterEnable == true)
                            {
                                // The backlog check runs only while the frame counter is enabled;
                                // otherwise outofprocess keeps its last value.
                                if (All_Content_byte.Count > 2825)
                                    outofprocess = true;
                                else
                                    outofprocess = false;
                            }                           


                        }
                        catch
                        { }

                    }
                }


            }
        }
	    
        	    
	    /// <summary>
		/// 模式切换（从[测距模式]切换至[配置模式]）
		/// </summary>
		/// <returns>是否成功,false为不成功</returns>
		public bool SwitchMeasureToConifg()
		{
            // Sends the one-byte 0xA5 command up to ten times, 10 ms apart, and returns true as
            // soon as Resolve has seen the config-mode frame and set isConfigByteCaptured; after
            // about 100 ms without it, it returns false. This method never reads the port itself,
            // so it depends on the Resolve thread running.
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
		/// 模式切换（从[配置模式]切换至[测距模式]）
		/// </summary>
		/// <returns>配置数据域是否可设置，false可设置</returns>
		public bool SwitchConfigToMeasure()
		{
            // Drains pending bytes first, so the later ReadData returns what arrived after the
            // command; this same pattern opens every request/reply method below.
            ReadData();
            Int16 timeout = 0;
            SendData(switchConfigToMeasure);
            Thread.Sleep(10);
            // Polls in 10 ms steps for the 11-byte reply (8 framing bytes + 3 payload bytes) and
            // gives up after ten steps, roughly 110 ms including the first sleep.
            while (ComPort.BytesToRead < 11) 
            {
                timeout++;
                Thread.Sleep(10);
                if (timeout == 10)
                {
                    return false;
                }
            }


            ReadData();

            // Only the four header bytes are checked; the payload and checksum of the reply are
            // not.
            if (
                Read_Buffer[0] == 0xFC &&
                Read_Buffer[1] == 0xFD &&
                Read_Buffer[2] == 0xFE &&
                Read_Buffer[3] == 0xFF
               )
            {
                // Clears the captured flag and lets Resolve read and parse measurement frames
                // again.
                isConfigByteCaptured = false;
                isMDIavailabel = true;
                return true;
            }
            else
            { 
                return false;
            }
        }
		
		/// <summary>
		/// 配置数据设置（设置激光视线配置数据）
		/// </summary>
        /// <param name="dataArray">字节型数据数组，存储着设置的值</param>
		/// <returns>设置数据是否成功</returns>
		public bool SetRawDataConfig(byte[] dataArray)
		{  
            ReadData();

            Int16 timeout = 0;
            byte[] SendContent = new byte[3 + 32];   
            SendContent[0] = setRawDataConfig[0];
            SendContent[1] = setRawDataConfig[1];            

            timeout = 0;
            // dataArray must hold at least 33 bytes, which go after the 53 C3 command bytes to
            // form a 35-byte payload; a shorter array throws here, outside any catch.
            for (; timeout < 33; timeout++)
                SendContent[timeout + 2] = dataArray[timeout];
                   

            timeout = 0;
            SendData(SendContent);
            Thread.Sleep(10);
            // Waits for a 47-byte reply, the same size GetRawDataConfig waits for.
            while (ComPort.BytesToRead < 47) 
            {
                timeout++;
                Thread.Sleep(10);
                if (timeout == 10)
                {
                    return false;
                }
            } 

            ReadData();

            // More than four bytes must be present before the header bytes can be indexed.
            if (Read_Buffer.Count() > 4)
            {
                if (
                    Read_Buffer[0] == 0xFC &&
                    Read_Buffer[1] == 0xFD &&
                    Read_Buffer[2] == 0xFE &&
                    Read_Buffer[3] == 0xFF
                   )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else return false;
        }
	    
	    /// <summary>
		/// 获取模式（获取当前激光雷达工作模式）
		/// </summary>
        /// <param name="mode">输出字节型参数显示目前的工作模式：0x01测距模式，0x02配置模式</param>
		/// <returns>装载数据是否成功</returns>
        public bool GetRawDataMode(out int mode)
		{
            ReadData();
            // mode stays 0 whenever false is returned.
            mode = 0;
            Int16 timeout = 0;
            SendData(getRawDataMode);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 11)
            {
                timeout++;
                Thread.Sleep(10);
                if (timeout == 10)
                {
                    return false;
                }
            }

            ReadData();

            if (Read_Buffer.Count() > 4)
            {
                if (
                    Read_Buffer[0] == 0xFC &&
                    Read_Buffer[1] == 0xFD &&
                    Read_Buffer[2] == 0xFE &&
                    Read_Buffer[3] == 0xFF
                   )
                {
                    // Byte 8 is the first payload byte after the two command bytes; per the
                    // summary, 0x01 is measure mode and 0x02 is config mode, the same value as the
                    // 52 C3 02 frame that Resolve watches for.
                    mode = Read_Buffer[8];
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else return false;
        }
	    
	    /// <summary>
		/// 获取配置数据（获取激光雷达配置数据）
		/// </summary> 
        /// <param name="dataArray">输出字节型数据数组，存储视线配置数据</param>
		/// <returns>装载数据是否成功</returns>
        public bool GetRawDataConfig(out byte[] dataArray)
		{
            // 47 bytes are allocated, but only the first 39 are filled, copied from reply offsets
            // 8 to 46.
            dataArray = new byte[39 + 8];

            ReadData();
            Int16 timeout = 0;
            SendData(getRawDataConfig);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 47) 
            {
                timeout++;
                Thread.Sleep(10);
                if (timeout == 10)
                {
                    return false;
                }
            }

            ReadData();

            if (Read_Buffer.Count() > 4)
            {
                if (
                    Read_Buffer[0] == 0xFC &&
                    Read_Buffer[1] == 0xFD &&
                    Read_Buffer[2] == 0xFE &&
                    Read_Buffer[3] == 0xFF
                   )
                {

                    timeout = 0;
                    for (; timeout < 39; timeout++) dataArray[timeout] = Read_Buffer[timeout + 8];
                                  

                    return true;
                }
                else
                {
                    return false;
                }
            }
            else return false;
        }
	    
	    /// <summary>
		/// 获取信息（获取激光雷达设备名、设备型号、序列号）
		/// </summary> 
        /// <param name="dataArray">输出字节型数据数组，存储视线配置数据</param>
		/// <returns>装载数据是否成功</returns>
        public bool GetRawDataInformation(out byte[] dataArray)
		{

            // Same exchange as GetRawDataConfig with a 27-byte reply; 19 bytes from offset 8 are
            // copied into a 27-byte array.
            dataArray = new byte[19 + 8];
            ReadData();
            Int16 timeout = 0;
            SendData(getRawDataInformation);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 27) 
            {
                timeout++;
                Thread.Sleep(10);
                if (timeout == 10)
                {
                    return false;
                }
            } 

            ReadData();

            if (Read_Buffer.Count() > 4)
            {
                if (
                    Read_Buffer[0] == 0xFC &&
                    Read_Buffer[1] == 0xFD &&
                    Read_Buffer[2] == 0xFE &&
                    Read_Buffer[3] == 0xFF
                   )
                {
                    timeout = 0;

                    for (; timeout < 19; timeout++) dataArray[timeout] = Read_Buffer[timeout + 8];

                     
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else return false;
        }
	    
	    /// <summary>
		/// 获取状态（获取正负红宝石激光器的切换状态）
		/// </summary>
        /// <param name="redlaserstatus">输出字节类型参数显示激光器切换状态：0x00表示正红宝石激光器，0x01表示负红宝石激光器</param>
		/// <returns>获取状态是否成功</returns>
        public bool GetRawDataRedLaser(out byte redlaserstatus)
		{
            // A failure leaves redlaserstatus at 0, which is also a valid status, so the return
            // value has to be checked.
            redlaserstatus = 0;
            ReadData();
            Int16 timeout = 0;
            SendData(getRawDataRedLaser);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 11) 
            {
                timeout++;
                Thread.Sleep(10);
                if (timeout == 10)
                {
                    return false;
                }
            }

            ReadData();

            if (Read_Buffer.Count() > 4)
            {
                if (
                    Read_Buffer[0] == 0xFC &&
                    Read_Buffer[1] == 0xFD &&
                    Read_Buffer[2] == 0xFE &&
                    Read_Buffer[3] == 0xFF
                   )
                {
                   
                    redlaserstatus = Read_Buffer[8];
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Reads one status byte with 5D C3, using the same send, wait for 11 bytes and header
        /// check as GetRawDataRedLaser; heartbeatstatus is 0 whenever false is returned.
        /// </summary>
        public bool GetRawDataHeartBeat(out byte heartbeatstatus)
        {
            heartbeatstatus = 0;
            ReadData();
            Int16 timeout = 0;
            SendData(getRawDataHeartBeat);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 11)
            {
                timeout++;
                Thread.Sleep(10);
                if (timeout == 10)
                {
                    return false;
                }
            }

            ReadData();

            if (Read_Buffer.Count() > 4)
            {
                if (
                    Read_Buffer[0] == 0xFC &&
                    Read_Buffer[1] == 0xFD &&
                    Read_Buffer[2] == 0xFE &&
                    Read_Buffer[3] == 0xFF
                   )
                {

                    heartbeatstatus = Read_Buffer[8];
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else return false;
        }
	    
	    /// <summary>
		/// 参数保存（保存激光雷达配置参数至缓存）
		/// </summary>
		/// <returns>保存数据是否成功</returns>
        public bool SetRawDataConfigStore()
		{
            ReadData();
            Int16 timeout = 0;
            SendData(setRawDataConfigStore);
            Thread.Sleep(10);
            // Store and restore wait for 10 bytes, which is the 8 framing bytes plus a two-byte
            // payload.
            while (ComPort.BytesToRead < 10) 
            {
                timeout++;
                Thread.Sleep(10);
                if (timeout == 10)
                {
                    return false;
                }
            }

            ReadData();

            if (Read_Buffer.Count() > 4)
            {
                if (
                    Read_Buffer[0] == 0xFC &&
                    Read_Buffer[1] == 0xFD &&
                    Read_Buffer[2] == 0xFE &&
                    Read_Buffer[3] == 0xFF
                   )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else return false;
        }
	    
	    /// <summary>
		/// 参数恢复（从缓存装载激光雷达配置参数）
		/// </summary>
		/// <returns>恢复数据是否成功</returns>
        public bool SetRawDataConfigReStore()
		{
            // Same exchange as SetRawDataConfigStore, with the 57 C3 command.
            ReadData();
            Int16 timeout = 0;
            SendData(setRawDataConfigReStore);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 10) 
            {
                timeout++;
                Thread.Sleep(10);
                if (timeout == 10)
                {
                    return false;
                }
            } 

            ReadData();

            if (Read_Buffer.Count() > 4)
            {
                if (
                    Read_Buffer[0] == 0xFC &&
                    Read_Buffer[1] == 0xFD &&
                    Read_Buffer[2] == 0xFE &&
                    Read_Buffer[3] == 0xFF
                   )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else return false;
        }
	    
	    
	    /// <summary>
		/// 状态设置（设置激光雷达红宝石激光状态）
		/// </summary> 
        /// <param name="redlaserstatus">字节类型参数存储的激光器切换状态：0x00表示正红宝石激光器，0x01表示负红宝石激光器</param>
		/// <returns>设置状态是否成功</returns>
        public bool SetRawDataRedLaser(byte redlaserstatus)
		{
            ReadData();
            Int16 timeout = 0;
            // Writes the status into the shared command array before sending, so the array keeps
            // the last value sent.
            setRawDataRedLaser[2] = redlaserstatus;
            SendData(setRawDataRedLaser);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 11) 
            {
                timeout++;
                Thread.Sleep(10);
                if (timeout == 10)
                {
                    return false;
                }
            } 

            ReadData();

            if (Read_Buffer.Count() > 4)
            {
                if (
                    Read_Buffer[0] == 0xFC &&
                    Read_Buffer[1] == 0xFD &&
                    Read_Buffer[2] == 0xFE &&
                    Read_Buffer[3] == 0xFF
                   )
                {


                    return true;
                }
                else
                {
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Sets the heartbeat byte the same way SetRawDataRedLaser sets the laser status: patch
        /// byte 2 of the command array, send, wait for 11 bytes, then check the header.
        /// </summary>
        public bool SetRawDataHeartBeat(byte heartbeatstatus)
        {
            ReadData();
            Int16 timeout = 0;
            setRawDataHeartBeat[2] = heartbeatstatus;
            SendData(setRawDataHeartBeat);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 11)
            {
                timeout++;
                Thread.Sleep(10);
                if (timeout == 10)
                {
                    return false;
                }
            }

            ReadData();

            if (Read_Buffer.Count() > 4)
            {
                if (
                    Read_Buffer[0] == 0xFC &&
                    Read_Buffer[1] == 0xFD &&
                    Read_Buffer[2] == 0xFE &&
                    Read_Buffer[3] == 0xFF
                   )
                {


                    return true;
                }
                else
                {
                    return false;
                }
            }
            else return false;
        }
    }
}
