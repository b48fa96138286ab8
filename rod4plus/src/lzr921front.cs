/*
 * Drives a serial-port sensor through a framed byte protocol. SendData wraps each command in the
 * header FC FD FE FF, a little-endian payload length and a 16-bit little-endian byte sum.
 * Init_Comm opens the port from a comma-separated link string and starts a thread running Resolve.
 * While isMDIavailabel is true, Resolve appends incoming bytes to All_Content_byte, extracts
 * measurement frames, checks their sums, publishes the decoded values in MDILengthList and counts
 * good and bad frames per second. On the config-mode reply Resolve sets isConfigByteCaptured and
 * stops reading, so the command methods can read replies straight from the port until
 * SwitchConfigToMeasure turns parsing back on.
 */
using System;
using System.Threading;
using System.IO.Ports;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

namespace rod4plus
{
    /// <summary>
    /// Its fields are shared between the caller's thread, which sends commands, and readThread,
    /// which runs Resolve and updates the counters, plane number and value list.
    /// </summary>
    public class lzr921front
    {
        /// <summary>
        /// Per instance: closeEquipment or Init_Comm changes the loop condition only for this
        /// instance's reader.
        /// </summary>
        private bool _continue = false;
        public static Thread Th_Resolve = null;//protocol analysis thread
        public SerialPort ComPort;
        public string All_Content = "";
        /// <summary>
        /// Accumulates every byte ReadData reads, across calls, because a frame may arrive in
        /// several pieces; Resolve only ever removes bytes from the front.
        /// </summary>
        public List<byte> All_Content_byte = new List<byte>();
        public string Msg = "";//msg sending needs to hex
        public string Msg_received = "";
        /// <summary>
        /// The last framed telegram built by SendData, kept after the write.
        /// </summary>
        public byte[] Send_Buffer;//sending buffer
        /// <summary>
        /// Holds only the bytes of the most recent ReadData call that found data; ReadData leaves
        /// it unchanged when nothing is pending, so the command methods may inspect an older
        /// buffer.
        /// </summary>
        public byte[] Read_Buffer;//received buffer
        public Thread readThread = null;
        public bool msg_back = false;
        private bool Read_Flag = false;
        private Thread Th_Lifter_Up = null;
        /// <summary>
        /// Plane byte of the last measurement frame Resolve parsed; it is set before the checksum
        /// test, so it can come from a frame that is later rejected.
        /// </summary>
        public int planeNumber;
        /// <summary>
        /// Number of checksum-valid measurement frames in the last window of at least one second,
        /// published by Resolve.
        /// </summary>
        public int frequency;
        private DateTime nowtime;
        private DateTime pretime;

        #region define the command
        /// <summary>
        /// These are payloads without framing; SendData adds the header, length and sum to each
        /// one.
        /// </summary>
        private byte[] switchMeasureToConfig = { 0xa5 };//switch to config mode
        private byte[] switchConfigToMeasure = { 0x51, 0xc3, 0x01 };//switch to measurement mode

        private byte[] getSingleMeasureData = { 0x5b, 0xc3 };//get a single measurement

        private byte[] setRawDataConfig = { 0x53, 0xc3 };//set the configure of the sensor
        private byte[] setRawDataErrorLogReset = { 0x56, 0xc3 };//reset the system
        private byte[] setRawDataFrameCounterReset = { 0x5e, 0xc3 };//reset the frame counter
        /// <summary>
        /// Resolve treats a reply that starts with this code followed by 0x02 as the confirmation
        /// of config mode.
        /// </summary>
        private byte[] getRawDataMode = { 0x52, 0xc3 };//get the mode
        private byte[] getRawDataConfig = { 0x54, 0xc3 };//get the configure of the sensor
        private byte[] getRawDataInformation = { 0x58, 0xc3 };//get the information of the sensor
        private byte[] getRawDataRedLaser = { 0x5a, 0xc3 };//get the status of redlaser from the sensor
        private byte[] getRawDataHeartBeat = { 0x5d, 0xc3 };//get the status of heatbeatFrame from the sensor
        private byte[] setRawDataConfigStore = { 0x55, 0xc3 };//set the configuration of the sensor
        private byte[] setRawDataConfigReStore = { 0x57, 0xc3 };//set the configuration of the sensor to be factory default
        /// <summary>
        /// The third byte is overwritten by SetRawDataRedLaser before each send, and the array
        /// keeps the last value written.
        /// </summary>
        private byte[] setRawDataRedLaser = { 0x59, 0xc3, 0x00 };//set the redlaser of the sensor
        /// <summary>
        /// The third byte is overwritten by SetRawDataHeartBeat, like the red-laser array.
        /// </summary>
        private byte[] setRawDataHeartBeat = { 0x5c, 0xc3, 0x00 };//set the heartbeat of the sensor
        #endregion

        /// <summary>
        /// Resolve sets this when it sees the config-mode reply, SwitchConfigToMeasure clears it,
        /// and SwitchMeasureToConifg polls it.
        /// </summary>
        private bool isConfigByteCaptured = false;

        /// <summary>
        /// While true, Resolve reads and parses the port. Resolve sets it false on the config-mode
        /// reply, and only SwitchConfigToMeasure sets it true again.
        /// </summary>
        private bool isMDIavailabel = true;//tell whether there is command waitting for anwser
        /// <summary>
        /// When true, Resolve expects six frame-counter bytes after the command code and adds them
        /// to the sum. It must agree with what the sensor sends, or every later offset shifts.
        /// </summary>
        public bool isFrameCounterEnable = true;//tell whether we want to see the output of frameCounter
        /// <summary>
        /// When true, Resolve expects 14 more bytes after the frame counter and adds them to the
        /// sum. Like the frame-counter flag, it must match the incoming layout.
        /// </summary>
        public bool isCTNEnable = false;//tell whether we want to see the output of CTN
        private List<int> mdiLengthList = new List<int>();//store the mdis....
        /// <summary>
        /// Replaced by a fresh copy after each good frame, so a list a reader already holds is not
        /// changed afterwards.
        /// </summary>
        public List<int> MDILengthList = new List<int>();//store the mdis.....
        /// <summary>
        /// Whole seconds elapsed since pretime, recomputed on every pass of Resolve.
        /// </summary>
        private int timercount = 0;
        private int frecount = 0;
        /// <summary>
        /// Counts unmatched headers, bad sums, other command codes and config replies within the
        /// current window.
        /// </summary>
        private int wrongfrecount = 0;
        public int wrongfrequency;
        /// <summary>
        /// Set when, with the frame counter enabled, more than 2825 bytes are still buffered after
        /// a parse step. This indicates a backlog of unparsed data.
        /// </summary>
        public bool outofprocess = false;

        public lzr921front()
        {

        }

        //close the equipment: stop the read thread first, then close the serial port
        public void closeEquipment()
        {
            // Clearing the flag lets Resolve's loop end. The 5 ms sleep covers at least one 2 ms
            // pass before the thread is aborted and the port closed, so the reader stops before
            // the port it reads is closed.
            _continue = false;
            Thread.Sleep(5);
            readThread.Abort();
            if (ComPort.IsOpen)
                ComPort.Close();
        }

        #region configure the initial param for lzr921
        //initial configure the com port
        public bool Init_Comm(string PortName, string LinkString)
        {
            // Any failure, such as a missing or non-numeric field in the link string or a port
            // that cannot be opened, is rethrown as an ApplicationException with a fixed message;
            // the original exception is not attached.
            try
            {
                ComPort = new SerialPort();

                if (ComPort.IsOpen) ComPort.Close();

                ComPort.PortName = PortName;

                // LinkString is baud,parity,databits,stopbits; for example "9600,N,8,1" gives 9600
                // baud, no parity, 8 data bits and one stop bit. Fewer than four fields throws
                // inside the try.
                ComPort.BaudRate = int.Parse(LinkString.Split(',').GetValue(0).ToString());

                // The parity letter is compared case-insensitively, and unknown letters fall back
                // to None.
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

                ComPort.DataBits = int.Parse(LinkString.Split(',').GetValue(2).ToString());

                // The stop-bits field is compared as exact text, so anything but "2", including
                // "1.5", gives one stop bit.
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
                // Both timestamps start equal, so the first frequency window begins when the port
                // is opened.
                nowtime = System.DateTime.Now;
                pretime = System.DateTime.Now;
                // The port is opened and _continue is set before the thread starts, so Resolve's
                // first pass finds an open port and a true loop condition.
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
                throw new ApplicationException(@"串口初始化出错，请检查串口是否被占用或设备配置的字符串是否正确");
            }
        }

        //close the com port

        public bool Close_Com()
        {
            // This method either returns true or throws; it never returns false.
            bool success = false;
            try
            {
                ComPort.Close();
                success = true;
            }
            catch (Exception ee)
            {
                throw ee;
            }
            return success;
        }

        //send the cmd to the lzr
        public void SendData(byte[] Content)
        {
            // Example: payload 5B C3 has length 2 and sum 0x5B + 0xC3 = 0x11E, which gives FC FD
            // FE FF 02 00 5B C3 1E 01.
            try
            {
                byte[] ConentBuffer = Content;
                // The sum covers only payload bytes, not the header or the length. Only its low 16
                // bits reach the telegram, through the two byte casts below.
                int sum = 0;
                byte[] Content_Buffer;
                for (int i = 0; i < ConentBuffer.Length; i++)
                {
                    sum += ConentBuffer[i];
                }
                Content_Buffer = new byte[ConentBuffer.Length 
                    + 8];//add the header and checkbyte
                Content_Buffer[0] = 0xfc;//header generated
                Content_Buffer[1] = 0xfd;
                Content_Buffer[2] = 0xfe;
                Content_Buffer[3] = 0xff;
                // The length is written low byte first, and the receiver reads it the same way in
                // Resolve.
                Content_Buffer[4] = (byte)(ConentBuffer.Length % 256);
                Content_Buffer[5] = (byte)(ConentBuffer.Length / 256);
                for (int i = 0; i < ConentBuffer.Length; i++)
                {
                    Content_Buffer[i + 6] = ConentBuffer[i];
                }
                Content_Buffer[6 + ConentBuffer.Length] = (byte)(sum % 256);
                Content_Buffer[7 + ConentBuffer.Length] = (byte)(sum / 256);
                Send_Buffer = Content_Buffer;
                // Any exception, for example from a closed port, is caught and dropped below, so
                // callers learn of a failed send only because no reply arrives.
                ComPort.Write(Send_Buffer, 0, Send_Buffer.Length);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Its signature matches the SerialPort DataReceived handler. It reads the pending bytes
        /// and then enters the same Resolve loop that readThread runs, returning only when
        /// _continue is false.
        /// </summary>
        public void Ref_Readflag(object sender, SerialDataReceivedEventArgs e)
        {
            ReadData();
            Resolve();
        }

        //read the data
        public bool ReadData()
        {
            // Drains whatever is pending into a new Read_Buffer and appends it to
            // All_Content_byte. It returns false when nothing was pending or the read failed, and
            // in that case leaves Read_Buffer as it was.
            try
            {
                if (ComPort.BytesToRead > 0)
                {
                    int length = ComPort.BytesToRead;
                    Read_Buffer = new byte[length];
                    ComPort.Read(Read_Buffer, 0, length);
                    List<byte> Read_Buffer_List = Read_Buffer.ToList<byte>();
                    All_Content_byte.AddRange(Read_Buffer_List.ToList<byte>());//将读出来的值储存，因为可能不会一次性将一个完整的包都读出来

                    return true;
                }
                else return false;
            }
            catch (Exception)
            {
                return false;
            }

        }

        //read the buffer and get the feedback
        private void Resolve()
        {
            // Each pass sleeps 2 ms, updates the per-second counters, and, while parsing is on,
            // tries to consume one frame from the front of All_Content_byte. A pass that cannot
            // finish a frame uses continue to wait for more bytes without removing anything.
            while (_continue)
            {
                Thread.Sleep(2);

                nowtime = System.DateTime.Now;
                TimeSpan ts = nowtime - pretime;
                // When at least one whole second has passed, the window's counts are published and
                // reset. Because of the 2 ms polling, a window can run slightly past one second.
                timercount = (int)ts.TotalSeconds;

                if (timercount >= 1)
                {
                    frequency = frecount;
                    frecount = 0;

                    wrongfrequency = wrongfrecount;
                    wrongfrecount = 0;

                    pretime = nowtime;
                }

                if (isMDIavailabel)//在lzr监测的传输模式下
                {
                    ReadData();//读进数据

                    // 11 bytes is the framed size of the three-byte config-mode reply (4 header +
                    // 2 length + 3 payload + 2 sum), the shortest frame this loop looks for.
                    if (All_Content_byte.Count >= 11)//当读缓存长度大于11才读割信息，如果出现屏蔽错误的帧，则不交数据，等下一来数据来了，再放进去
                    {
                        int i = 0;
                        try
                        {
                            // The search starts at the first 0xFC. Junk before it is dropped only
                            // when a frame or a stray header is removed, because removals always
                            // start at index 0.
                            i = All_Content_byte.IndexOf((byte)0xFC);//find the first header
                            if (i == -1)
                            {
                                continue;
                            }
                            // This guarantees that indices i through i+10 can be read by the
                            // checks below.
                            if (All_Content_byte.Count < (i + 11))
                            {
                                continue;
                            }
                            if (All_Content_byte[i + 1] == 0xFD && All_Content_byte[i + 2] == 0xFE
                                       && All_Content_byte[i + 3] == 0xFF)//get the command
                            {
                                // Reply 52 C3 02 confirms config mode. Parsing is switched off,
                                // the whole accumulator is dropped, and the frame is counted as
                                // wrong rather than as a measurement.
                                if (All_Content_byte[i + 6] == 0x52 &&
                                    All_Content_byte[i + 7] == 0xC3
                                    && All_Content_byte[i + 8] == 0x02)
                                {
                                    isConfigByteCaptured = true;//为了来监测传输模式的返回字节状况
                                    isMDIavailabel = false;//以免等下都进入 is a valid rawmesurement byte
                                    All_Content_byte.Clear();
                                    wrongfrecount++;
                                }
                                else if (All_Content_byte[i + 6] == 0x5b &&
                                    All_Content_byte[i + 7] == 0xC3)
                                {

                                    //计算索引的psum
                                    long psum = 0;
                                    // The frame sum starts with the two command bytes and then
                                    // adds every following payload byte, the same rule SendData
                                    // uses when sending.
                                    psum += 0x5b;
                                    psum += 0xC3;
                                    // The payload length is read little-endian from bytes 4 and 5.
                                    // The whole frame spans 8 + length bytes from i, and the check
                                    // below waits until all of it, including the sum, is buffered.
                                    int length = All_Content_byte[i + 5] * 256 + All_Content_byte[i + 4];
                                    if (All_Content_byte.Count < (i + 8 + length))
                                    {
                                        continue;
                                    }
                                    // bufferstore moves past the optional sections. With both the
                                    // frame counter and CTN on, the plane byte is at i+8+6+14 =
                                    // i+28; with only the frame counter, it is at i+14.
                                    int bufferstore = i + 8;//累加的起始位置
                                    byte psum1, psum2;
                                    if (isFrameCounterEnable)//如果顺治帧为开启状态
                                    {
                                        for (int p = (i + 8); p < (i + 8 + 6); p++)
                                            psum += All_Content_byte[p];
                                        bufferstore += 6;
                                    }
                                    if (isCTNEnable)
                                    {
                                        for (int p = bufferstore; p < (bufferstore + 14); p++)
                                            psum += All_Content_byte[p];
                                        bufferstore += 14;
                                    }

                                    #region plane number part
                                    planeNumber = All_Content_byte[bufferstore];
                                    psum += All_Content_byte[bufferstore];
                                    #endregion

                                    #region get the len of the mdi
                                    // Values run in two-byte pairs from just after the plane byte
                                    // to the last payload byte at i+5+length. For example, length
                                    // 11 with only the frame counter puts one value at i+15 and
                                    // i+16, and the loop stops at p = i+17.
                                    for (int p = bufferstore + 1; p < (i + 6 + length); p = p + 2)
                                    {
                                        psum += All_Content_byte[p] + All_Content_byte[p + 1];
                                    }
                                    // The short cast can make the value negative, but an
                                    // arithmetic shift followed by the byte cast still leaves bits
                                    // 8 to 15. For example, 0xFF00 becomes -256, then -1, then
                                    // 0xFF.
                                    psum1 = (byte)(psum % 256);
                                    psum2 = (byte)((short)(psum % 65536) >> 8);
                                    #endregion

                                    #region show the collectted list
                                    // The sum sits in the two bytes right after the payload, at
                                    // i+6+length (low byte) and i+7+length (high byte).
                                    if (psum1 == All_Content_byte[(i + 8 + length - 2)] &&
                                        psum2 == All_Content_byte[(i + 8 + length - 1)])
                                    {
                                        mdiLengthList.Clear();//store the new mdi Len;clear the new
                                        for (int p = bufferstore + 1; p < (i + 6 + length); p = p + 2)
                                        {
                                            // Each value is a little-endian 16-bit number, with
                                            // the high byte second.
                                            mdiLengthList.Add(All_Content_byte[p + 1] * 256 + All_Content_byte[p]);
                                        }
                                        MDILengthList = mdiLengthList.ToList();
                                        frecount++;
                                        // Removes everything up to the end of this frame,
                                        // including any junk in front of its header.
                                        All_Content_byte.RemoveRange(0, i + 8 + length);
                                    }
                                    else
                                    {
                                        // A frame with a bad sum is still removed whole, so the
                                        // next pass starts after it instead of rescanning its
                                        // bytes.
                                        wrongfrecount++;
                                        All_Content_byte.RemoveRange(0, i + 8 + length);
                                    }

                                    #endregion
                                }
                                //剩余指令部分，进行数据释放
                                else
                                {
                                    // Any other command code is skipped by its declared length and
                                    // counted as wrong. There is no completeness check here, so an
                                    // incomplete frame makes RemoveRange throw; the catch below
                                    // absorbs it and the bytes stay for a later pass.
                                    int length = All_Content_byte[i + 5] * 256 + All_Content_byte[i + 4];
                                    All_Content_byte.RemoveRange(0, i + 8 + length);
                                    wrongfrecount++;
                                }
                            }
                            else
                            {
                                // When the bytes after 0xFC do not complete the header, everything
                                // up to and including that 0xFC is dropped, so the next search
                                // starts past it.
                                All_Content_byte.RemoveRange(0, i + 1);
                                wrongfrecount++;
                            }
                            if (isFrameCounterEnable)
                            {
                                if (All_Content_byte.Count > 2825)
                                    outofprocess = true;
                                else
                                    outofprocess = false;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        #region 基本命令

        //switch to config mode
        public bool SwitchMeasureToConifg()
        {
            // Sends the one-byte command up to ten times, 10 ms apart, and returns true as soon as
            // Resolve has set isConfigByteCaptured. Resolve must be running with parsing on to see
            // the reply; after about 100 ms without it the method returns false.
            SendData(switchMeasureToConfig);
            Thread.Sleep(10);//10ms
            if (isConfigByteCaptured)//whether the confirm byte is captured
            {
                return true;
            }
            else
            {
                SendData(switchMeasureToConfig);
                Thread.Sleep(10);//10ms
                if (isConfigByteCaptured)//whether the confirm byte is captured
                {
                    return true;
                }
                else
                {
                    SendData(switchMeasureToConfig);
                    Thread.Sleep(10);//10ms
                    if (isConfigByteCaptured)//whether the confirm byte is captured
                    {
                        return true;
                    }
                    else
                    {
                        SendData(switchMeasureToConfig);
                        Thread.Sleep(10);//10ms
                        if (isConfigByteCaptured)//whether the confirm byte is captured
                        {
                            return true;
                        }
                        else
                        {
                            SendData(switchMeasureToConfig);
                            Thread.Sleep(10);//10ms
                            if (isConfigByteCaptured)//whether the confirm byte is captured
                            {
                                return true;
                            }
                            else
                            {
                                SendData(switchMeasureToConfig);
                                Thread.Sleep(10);//10ms
                                if (isConfigByteCaptured)//whether the confirm byte is captured
                                {
                                    return true;
                                }
                                else
                                {
                                    SendData(switchMeasureToConfig);
                                    Thread.Sleep(10);//10ms
                                    if (isConfigByteCaptured)//whether the confirm byte is captured
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        SendData(switchMeasureToConfig);
                                        Thread.Sleep(10);//10ms
                                        if (isConfigByteCaptured)//whether the confirm byte is captured
                                        {
                                            return true;
                                        }
                                        else
                                        {
                                            SendData(switchMeasureToConfig);
                                            Thread.Sleep(10);//10ms
                                            if (isConfigByteCaptured)//whether the confirm byte is captured
                                            {
                                                return true;
                                            }
                                            else
                                            {
                                                SendData(switchMeasureToConfig);
                                                Thread.Sleep(10);//10ms
                                                if (isConfigByteCaptured)//whether the confirm byte is captured
                                                {
                                                    return true;
                                                }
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

        //switch to measurement mode
        public bool SwitchConfigToMeasure()
        {
            // Pending bytes are drained so the reply is read fresh; the drained bytes still go
            // into All_Content_byte.
            ReadData();//clear the buffer

            int i = 0;
            SendData(switchConfigToMeasure);
            Thread.Sleep(10);//10ms

            // Waits up to ten 10 ms polls for 11 bytes. On timeout it returns false, with parsing
            // still off.
            while (ComPort.BytesToRead < 11)
            {
                i++;
                Thread.Sleep(10);//10ms
                if (i == 10)
                    return false;
            }
            ReadData();//read the buffer
            // Only the four header bytes are checked, not the command code or the sum. On success
            // the captured flag is cleared and Resolve starts parsing again, including any bytes
            // that have already accumulated.
            if (Read_Buffer[0] == 0xFC && Read_Buffer[1] == 0xFD &&//get the header
                   Read_Buffer[2] == 0xFE && Read_Buffer[3] == 0xFF)
            {
                isConfigByteCaptured = false;
                isMDIavailabel = true;//for check measurement thread
                return true;
            }
            else
                return false;

        }

        //set raw data configuration
        public bool SetRawDataConfig(byte[] dataArray)
        {
            ReadData();//clear the buffer
            int i = 0;

            // The payload is the two command bytes plus exactly 33 bytes from dataArray. A shorter
            // array throws out of this method, and any bytes past 33 are ignored.
            byte[] content = new byte[35];
            content[0] = setRawDataConfig[0];
            content[1] = setRawDataConfig[1];
            for (i = 0; i < 33; i++)
                content[i + 2] = dataArray[i];
            i = 0;
            SendData(content);
            Thread.Sleep(10);//10ms
            // Waits for 47 bytes (11 + 36) before reading, then checks only the reply header.
            while (ComPort.BytesToRead < 11 + 36)
            {
                i++;
                Thread.Sleep(10);//10ms
                if (i == 10)
                    return false;
            }
            ReadData();//read the buffer
            // A read of four bytes or fewer counts as failure before the header is tested.
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xFC && Read_Buffer[1] == 0xFD &&//get the header
                   Read_Buffer[2] == 0xFE && Read_Buffer[3] == 0xFF)
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        //get run mode
        public bool GetRawDataMode(out int mode)
        {
            ReadData();//clear the buffer

            // mode stays 0 on every failure path.
            mode = 0;
            int i = 0;

            SendData(getRawDataMode);
            Thread.Sleep(10);//10ms

            while (ComPort.BytesToRead < 11)
            {
                i++;
                Thread.Sleep(10);//10ms
                if (i == 10)
                    return false;
            }
            ReadData();//read the buffer
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xFC && Read_Buffer[1] == 0xFD &&//get the header
                   Read_Buffer[2] == 0xFE && Read_Buffer[3] == 0xFF)
                {
                    // Byte 8 is the first payload byte after the 4-byte header, the 2-byte length
                    // and the 2-byte command code.
                    mode = Read_Buffer[8];
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        //get raw configuration
        public bool GetRawDataConfig(out byte[] dataArray)
        {
            // dataArray is 47 bytes long, but only its first 39 bytes are filled, from reply bytes
            // 8 to 46. Waiting for 47 bytes ensures that range has been received.
            dataArray = new byte[39 + 8];//normal length
            ReadData();//clear the buffer
            int i = 0;

            SendData(getRawDataConfig);
            Thread.Sleep(10);//10ms

            while (ComPort.BytesToRead < 39 + 8)
            {
                i++;
                Thread.Sleep(10);//10ms
                if (i == 10)
                    return false;
            }
            ReadData();//read the buffer
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xFC && Read_Buffer[1] == 0xFD &&//get the header
                   Read_Buffer[2] == 0xFE && Read_Buffer[3] == 0xFF)
                {
                    for (i = 0; i < 39; i++)
                        dataArray[i] = Read_Buffer[i + 8];
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        //get raw information
        public bool GetRawDataInformation(out byte[] dataArray)
        {
            // dataArray is 27 bytes long; its first 19 bytes are filled from reply bytes 8 to 26,
            // which the wait for 27 bytes ensures are present.
            dataArray = new byte[19 + 8];//normal length
            ReadData();//clear the buffer
            int i = 0;

            SendData(getRawDataInformation);
            Thread.Sleep(10);//10ms

            while (ComPort.BytesToRead < 19 + 8)//normal
            {
                i++;
                Thread.Sleep(10);//10ms
                if (i == 10)
                    return false;
            }
            ReadData();//read the buffer
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xFC && Read_Buffer[1] == 0xFD &&//get the header
                   Read_Buffer[2] == 0xFE && Read_Buffer[3] == 0xFF)
                {
                    for (i = 0; i < 19; i++)
                        dataArray[i] = Read_Buffer[i + 8];
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        //get the status of redlaser

        public bool GetRawDataRedLaser(out byte redlaserstatus)
        {
            // The status stays 0 on timeout or when the header does not match.
            redlaserstatus = 0;
            ReadData();//clear the buffer
            int i = 0;

            SendData(getRawDataRedLaser);
            Thread.Sleep(10);//10ms

            while (ComPort.BytesToRead < 11)
            {
                i++;
                Thread.Sleep(10);//10ms
                if (i == 10)
                    return false;
            }
            ReadData();//read the buffer
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xFC && Read_Buffer[1] == 0xFD &&//get the header
                   Read_Buffer[2] == 0xFE && Read_Buffer[3] == 0xFF)
                {
                    // The status is the first payload byte after the command code.
                    redlaserstatus = Read_Buffer[8];
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        //get the status of heatbeatFrame 

        public bool GetRawDataHeartBeat(out byte heartbeatstatus)
        {
            heartbeatstatus = 0;
            ReadData();//clear the buffer
            int i = 0;
            SendData(getRawDataHeartBeat);
            Thread.Sleep(10);//10ms

            while (ComPort.BytesToRead < 11)
            {
                i++;
                Thread.Sleep(10);//10ms
                if (i == 10)
                    return false;
            }
            ReadData();//read the buffer
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xFC && Read_Buffer[1] == 0xFD &&//get the header
                   Read_Buffer[2] == 0xFE && Read_Buffer[3] == 0xFF)
                {
                    // The status is read from the same position as in the red-laser reply.
                    heartbeatstatus = Read_Buffer[8];
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        //set raw data configurationstore
        public bool SetRawDataConfigStore()
        {
            ReadData();//clear the buffer
            int i = 0;
            SendData(setRawDataConfigStore);
            Thread.Sleep(10);//10ms
            // This command waits for 10 bytes, one fewer than the other short replies, before the
            // header check.
            while (ComPort.BytesToRead < 10)
            {
                i++;
                Thread.Sleep(10);//10ms
                if (i == 10)
                    return false;
            }
            ReadData();//read the buffer
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xFC && Read_Buffer[1] == 0xFD &&//get the header
                   Read_Buffer[2] == 0xFE && Read_Buffer[3] == 0xFF)
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        //restore the factory default configuration
        public bool SetRawDataConfigReStore()
        {
            ReadData();//clear the buffer
            int i = 0;
            SendData(setRawDataConfigReStore);
            Thread.Sleep(10);//10ms
            // Same exchange as SetRawDataConfigStore with a different command code; success means
            // only that a reply with a valid header arrived.
            while (ComPort.BytesToRead < 10)
            {
                i++;
                Thread.Sleep(10);//10ms
                if (i == 10)
                    return false;
            }
            ReadData();//read the buffer
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xFC && Read_Buffer[1] == 0xFD &&//get the header
                   Read_Buffer[2] == 0xFE && Read_Buffer[3] == 0xFF)
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        //set redLaserStatus
        public bool SetRawDataRedLaser(byte redlaserstatus)
        {
            ReadData();//clear the buffer
            int i = 0;
            // The value is written into the command array before framing, so it is included in the
            // sum SendData computes.
            setRawDataRedLaser[2] = redlaserstatus;
            SendData(setRawDataRedLaser);
            Thread.Sleep(10);//10ms
            while (ComPort.BytesToRead < 11)
            {
                i++;
                Thread.Sleep(10);//10ms
                if (i == 10)
                    return false;
            }
            ReadData();//read the buffer
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xFC && Read_Buffer[1] == 0xFD &&//get the header
                   Read_Buffer[2] == 0xFE && Read_Buffer[3] == 0xFF)
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        //set heartbeatstatus
        public bool SetRawDataHeartBeat(byte heartbeatstatus)
        {
            ReadData();//clear the buffer
            int i = 0;
            // Same pattern as SetRawDataRedLaser: the caller's byte becomes the third payload byte
            // and part of the sum.
            setRawDataHeartBeat[2] = heartbeatstatus;
            SendData(setRawDataHeartBeat);
            Thread.Sleep(10);//10ms
            while (ComPort.BytesToRead < 11)
            {
                i++;
                Thread.Sleep(10);//10ms
                if (i == 10)
                    return false;
            }
            ReadData();//read the buffer
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xFC && Read_Buffer[1] == 0xFD &&//get the header
                   Read_Buffer[2] == 0xFE && Read_Buffer[3] == 0xFF)
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        #endregion
        #endregion
    }
}
