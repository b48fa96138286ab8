/*
 * Drives a laser sensor over a serial port. Each frame starts with FC FD FE FF, then carries a
 * two-byte little-endian length, the payload, and a two-byte sum of the payload. Init_Comm opens
 * the port and starts a background thread running Resolve, which keeps appending incoming bytes to
 * All_Content_byte. While measuring, Resolve decodes distance frames into MDILengthList,
 * planeNumber and per-second counts of good and bad frames. Configuration work must be bracketed:
 * SwitchMeasureToConifg stops the decode loop once the device confirms, the Get/Set methods send a
 * command and read the reply straight from the port, and SwitchConfigToMeasure lets the loop
 * resume. The loop and the command methods share the port, Read_Buffer and All_Content_byte
 * without locking, and pausing the loop keeps it from taking the command replies.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace rod4plus
{
    public class lzr921left
    {

        public SerialPort Port = null; //声明串口类变量
        public string All_Content = "";//定义一个字符串变量，用于存放一次通讯交换过来的所有非空字符
        /// <summary>
        /// Byte backlog that ReadData fills, whether called from the loop or from the command
        /// methods. Resolve consumes handled frames from its front, and the configuration reply
        /// clears it entirely.
        /// </summary>
        public List<byte> All_Content_byte = new List<byte>();

        public byte[] Send_Buffer = null;//声明发送数据的数组 
        /// <summary>
        /// Holds only the bytes of the latest ReadData call that found data, and the command
        /// methods check its header and pick their values from it. A ReadData that finds nothing
        /// waiting leaves the earlier bytes in place.
        /// </summary>
        public byte[] Read_Buffer = null;//声明读取数据的数组

        public string Msg = ""; //call串口调试窗口显示字符
        public string Msg_received = ""; //call串口调试窗口显示字符
        public Thread readThread = null;//线程声明
        public bool msg_back = false;//串口初始化回传信息
        private bool Read_Flag = false;//声明读取数据的标志变量
        /// <summary>
        /// Per instance: closeEquipment clears it only for this instance.
        /// </summary>
        private bool _continue = false;//声明线程循环条件
        private Thread Th_Lifter_Up = null;//声明举升线程
        public static Thread Th_Resolve = null;//声明解析线程

        /// <summary>
        /// Plane number byte of the last distance frame long enough to decode, stored before its
        /// checksum is checked.
        /// </summary>
        public int planeNumber;
        /// <summary>
        /// Good frames counted in the last rate window of at least one second; wrongfrequency holds
        /// the rejected frames of the same window.
        /// </summary>
        public int frequency;
        /// <summary>
        /// Bounds of the rate window. Init_Comm sets both to the same moment, so the first window
        /// starts when the port opens.
        /// </summary>
        private DateTime nowtime;
        private DateTime pretime;
        public int wrongfrequency;
        //switchMeasureToConfig
        private byte[] switchMeasureToConfig = { 0xa5 };
        //switchConfigToMeasure
        private byte[] switchConfigToMeasure = { 0x51, 0xc3, 0x01 };
        //getSingleMeasureData
        private byte[] getSingleMeasureData = { 0x5b, 0xc3 };
        //setRawDataConfig
        private byte[] setRawDataConfig = { 0x53, 0xc3 };
        //setRawDataErrorLogReset
        private byte[] setRawDataErrorLogReset = { 0x56, 0xc3 };
        //setRawDataFrameCounterReset
        private byte[] setRawDataFrameCounterReset = { 0x5e, 0xc3 };

        //getRawDataMode
        private byte[] getRawDataMode = { 0x52, 0xc3 };
        //getRawDataConfig
        private byte[] getRawDataConfig = { 0x54, 0xc3 };
        //getRawDataInformation
        private byte[] getRawDataInformation = { 0x58, 0xc3 };
        //getRawDataRedLaser
        private byte[] getRawDataRedLaser = { 0x5a, 0xc3 };
        //getRawDataHeartBeat
        private byte[] getRawDataHeartBeat = { 0x5d, 0xc3 };

        //setRawDataConfigStore
        private byte[] setRawDataConfigStore = { 0x55, 0xc3 };
        //setRawDataConfigReStore
        private byte[] setRawDataConfigReStore = { 0x57, 0xc3 };
        //setRawDataRedLaser
        private byte[] setRawDataRedLaser = { 0x59, 0xc3, 0x00 };
        //setRawDataHeartBeat
        private byte[] setRawDataHeartBeat = { 0x5c, 0xc3, 0x00 };

        /// <summary>
        /// Only the decode loop sets this, when it sees the configuration reply; SwitchConfigToMeasure clears it.
        /// </summary>
        private bool isConfigByteCaptured = false;
        /// <summary>
        /// While true, the decode loop reads and parses the port. The configuration reply sets it
        /// false, which leaves command replies on the port for the command methods, and
        /// SwitchConfigToMeasure sets it back.
        /// </summary>
        private bool isMDIavailabel = true;

        /// <summary>
        /// These flags set the expected frame layout: the frame counter adds 6 bytes and the CTN
        /// block 14 bytes before the plane number, and both are summed into the checksum, so a
        /// mismatch with the device shifts every offset the decoder reads.
        /// </summary>
        public bool isFrameCounterEnable = true;
        public bool isCTNEnable = false;

        /// <summary>
        /// Scratch list rebuilt for each good frame; MDILengthList then receives a new copy, so a
        /// reader holding the public list never sees it cleared or half filled by the next frame.
        /// </summary>
        private List<int> mdiLengthList = new List<int>();
        public List<int> MDILengthList = new List<int>();
        /// <summary>
        /// Whole seconds since pretime, plus the running good and bad frame counts that Resolve
        /// moves into frequency and wrongfrequency when a window closes.
        /// </summary>
        private int timercount = 0;
        private int frecount = 0;
        private int wrongfrecount = 0;

        /// <summary>
        /// Set by the decode loop, only while isFrameCounterEnable is true, when more than 2825
        /// bytes remain in the backlog after a frame is handled.
        /// </summary>
        public bool outofprocess = false;
        public lzr921left()
        {
        }
        /// <summary>
        /// Clears _continue so the loop can leave, waits 5 ms, then aborts the thread and closes
        /// the port. Init_Comm must have run first, since Port and readThread are used without null
        /// checks.
        /// </summary>
        public void closeEquipment()
        {

            _continue = false;
            Thread.Sleep(5);
            readThread.Abort();
            if (Port.IsOpen) Port.Close();   //断开连接时,若仍占用串口,则关闭串口
        }


        //初始化串口
        public bool Init_Comm(string PortName, string LinkString)
        {
            // LinkString is "baud,parity,databits,stopbits". For example, "9600,e,8,2" gives 9600
            // baud, even parity (the letter is upper-cased first), 8 data bits and two stop bits.
            // Unknown parity letters fall back to None, and stop-bit values other than "1" or "2"
            // fall back to One. Any failure here, from a missing field or bad number to a busy
            // port, surfaces as one ApplicationException that does not carry the original.
            try
            {
                Port = new SerialPort();
                //波特率，4800，8,n，2
                if (Port.IsOpen) Port.Close();  //打开串口前,若串口被占用,则先关闭串口              
                Port.PortName = PortName;

                // LinkString is split again for each field; with fewer than four fields, GetValue
                // throws and control lands in the catch.
                Port.BaudRate = Int32.Parse(LinkString.Split(',').GetValue(0).ToString());
                switch (LinkString.Split(',').GetValue(1).ToString().ToUpper())
                {
                    case "N":
                        Port.Parity = Parity.None;
                        break;
                    case "O":
                        Port.Parity = Parity.Odd;
                        break;
                    case "E":
                        Port.Parity = Parity.Even;
                        break;
                    case "M":
                        Port.Parity = Parity.Mark;
                        break;
                    case "S":
                        Port.Parity = Parity.Space;
                        break;
                    default:
                        Port.Parity = Parity.None;
                        break;
                }
                Port.DataBits = Int32.Parse(LinkString.Split(',').GetValue(2).ToString());


                switch (LinkString.Split(',').GetValue(3).ToString())
                {
                    case "1":
                        Port.StopBits = StopBits.One;
                        break;
                    case "2":
                        Port.StopBits = StopBits.Two;
                        break;
                    default:
                        Port.StopBits = StopBits.One;
                        break;
                }

                nowtime = DateTime.Now;
                pretime = DateTime.Now;

                // The thread is created before Open but started only after Open succeeds and
                // _continue is true. A failed open leaves no loop running, and a started loop does
                // not exit on its first pass.
                readThread = new Thread(new ThreadStart(Resolve));

                Port.Open();
                _continue = true;
                readThread.Start();
                if (Port.IsOpen) return true;
                else return false;

            }
            catch (System.Exception ex)
            {
                throw (new System.ApplicationException("串口初始化出错，请检查串口是否被占用或设备配置的字符串是否正确"));
            }
        }
        //关闭串口
        public bool Close_Com()
        {
            // Returns true only when Close completes; any exception from Close is rethrown to the
            // caller.
            bool typeFlag = false;
            try
            {
                Port.Close();
                typeFlag = true;

            }
            catch (System.Exception e)
            {
                throw (e);
            }
            return typeFlag;
        }

        #region 串口操作类函数

        //发送数据
        public void SendData(byte[] Content)
        {
            // Wraps Content in a frame and writes it. For getSingleMeasureData {5B, C3} the sum is
            // 91 + 195 = 286, so the bytes sent are FC FD FE FF 02 00 5B C3 1E 01: ten in all, the
            // payload length plus 8. Only the payload is summed, not the header or length. Write
            // errors are caught and dropped, so callers notice a failure only through a missing
            // reply.
            try
            {
                #region 协议结构体
                //LZR920协议 8 个字节。 帧头4 字节 |  MDI 长度 2 字节    |   校验和 2 字节 // 
                //FC FD FE FF |  Len_L         Len_H    |  SUM_L     SUM_H  |
                #endregion 

                byte[] data_send = Content;//定义校验计算的数据块
                int sum = 0;//定义校验和的数组将求和的结果分别存入数组 
                foreach (byte i in data_send)//对数据块进行和校验的计算，校验结果为sum
                    sum += i;//求和 
                byte[] data_all = new byte[data_send.Length + 8];//定义要发送的全部数据块?//
                data_all[0] = 0xFC;
                data_all[1] = 0xFD;
                data_all[2] = 0xFE;
                data_all[3] = 0xFF;
                // Length goes low byte first, matching how Resolve reads the length field of
                // incoming frames.
                data_all[4] = (byte)(data_send.Length % 256);
                data_all[5] = (byte)(data_send.Length / 256);
                for (int i = 0; i < data_send.Length; i++)
                {
                    data_all[i + 6] = data_send[i];//将数据块复制到要发送的数据块中?//
                }
                // The byte cast keeps 8 bits of each part, so the two bytes hold the low 16 bits
                // of the sum, low byte first.
                data_all[6 + data_send.Length] = (byte)(sum % 256);//分解校验和?//
                data_all[7 + data_send.Length] = (byte)(sum / 256);
                Send_Buffer = data_all;
                Port.Write(Send_Buffer, 0, Send_Buffer.Length);//发送字节报文 
            }
            catch (System.Exception e)
            {
            }
        }


        //串口数据传递给string
        public void Ref_Readflag(object sender, SerialDataReceivedEventArgs e)
        {
            // Matches the SerialPort DataReceived handler signature. Resolve loops while _continue
            // is true, so this call returns only after _continue is cleared.
            ReadData();
            Resolve();
        }

        //读取串口数据
        public bool ReadData()
        {
            // Moves everything waiting on the port into a fresh Read_Buffer and appends the same
            // bytes to All_Content_byte. Returns false when nothing is waiting, leaving
            // Read_Buffer unchanged, or when the read throws.
            try
            {
                if (Port.BytesToRead > 0)
                {
                    int len = Port.BytesToRead;
                    Read_Buffer = new byte[len];
                    Port.Read(Read_Buffer, 0, len);
                    var newList = Read_Buffer.ToList<byte>();//发出的是byte[]类型，先将其转为List<byte>类型 
                    All_Content_byte.AddRange(newList.ToList<byte>());
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Loop body of the background thread. Every 2 ms it updates the rate window and, while
        /// isMDIavailabel holds, pulls new bytes and tries to handle one frame found at the first
        /// FC in the backlog. An incomplete frame leads to continue, so the next pass retries with
        /// more bytes. Each handled frame is removed together with any bytes before it.
        /// </summary>
        private void Resolve()
        {
            while (_continue)
            {

                Thread.Sleep(2);
                nowtime = DateTime.Now;
                TimeSpan dtfrom = nowtime - pretime;
                // TotalSeconds is truncated, so a window closes after at least one full second. At
                // 1.3 s with 40 good and 2 bad frames, frequency becomes 40 and wrongfrequency 2,
                // and the counts and pretime restart from now.
                timercount = (int)dtfrom.TotalSeconds;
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
                    // 11 bytes are the 8 framing bytes plus 3 payload bytes. The same size is
                    // checked again from the first FC, so every index up to splitindex+10 read
                    // below exists.
                    if (All_Content_byte.Count >= 11)
                    {
                        int splitindex = 0;
                        try
                        {
                            // Syncs on the first FC in the backlog. With none present, nothing is
                            // removed and the loop waits for more bytes.
                            splitindex = All_Content_byte.IndexOf(0xFC);
                            if (splitindex == -1)
                            {
                                continue;
                            }
                            else
                            {
                                if (All_Content_byte.Count < splitindex + 11)//+8+5
                                {
                                    continue;
                                }
                                else
                                {
                                    // An FC not followed by FD FE FF counts as a stray byte:
                                    // everything up to and including it is dropped, and one bad
                                    // frame is counted.
                                    if(All_Content_byte[splitindex + 1] == 0xFD && All_Content_byte[splitindex + 2] == 0xFE && All_Content_byte[splitindex + 3] == 0xFF)
                                    {
                                        // Payload 52 C3 02 is the configuration reply. It sets
                                        // isConfigByteCaptured for SwitchMeasureToConifg, stops
                                        // the loop from reading the port, and discards the whole
                                        // backlog, counting it as one bad frame.
                                        if (All_Content_byte[splitindex + 6] == (byte)0x52 && All_Content_byte[splitindex + 7] == (byte)0xC3 && All_Content_byte[splitindex + 8] == (byte)0x02)
                                        {
                                            isConfigByteCaptured = true;
                                           isMDIavailabel = false;
                                             All_Content_byte.Clear();
                                            wrongfrecount++;
                                        }
                                        else if (All_Content_byte[splitindex + 6] == (byte)0x5b && All_Content_byte[splitindex + 7] == (byte)0xc3)
                                        {
                                            //每次传输系统的LZR同时存储每个脉冲报文的长度，MDL(Message Data Length)
                                            long receive_sum = (byte)0x5B + (byte)0xC3;
                                            // len counts the payload from the command bytes on, so
                                            // the frame spans splitindex to splitindex+7+len with
                                            // the checksum in its last two bytes. Example with the
                                            // frame counter on, CTN off and four distances: len =
                                            // 2 + 6 + 1 + 8 = 17 and the frame is 25 bytes. The
                                            // plane number sits at +14, the pairs at +15 to +22,
                                            // and the checksum at +23 and +24.
                                            int len = All_Content_byte[splitindex + 5] * 256 + All_Content_byte[splitindex + 4];//MDI的长度
                                            // Waits until the whole frame, checksum included, is
                                            // in the backlog.
                                            if (All_Content_byte.Count < (splitindex + 8 + len))
                                            {

                                                continue;
                                            }
                                            else
                                            {
                                                // pn_cnt walks past the optional blocks. The
                                                // checksum starts from the two command bytes and
                                                // adds every byte of each block as it is skipped.
                                                int pn_cnt = (splitindex + 8);//planenumbercounter     plane number的计数下标
                                                if (isFrameCounterEnable)
                                                {
                                                    for (int i = (splitindex + 8); i < (splitindex + 8 + 6); i++)
                                                    {
                                                        receive_sum = receive_sum + All_Content_byte[i];
                                                    }
                                                    pn_cnt = pn_cnt + 6;
                                                }
                                                if (isCTNEnable)
                                                {
                                                    // The CTN block follows the frame counter when
                                                    // present, otherwise the command.
                                                    for (int i = pn_cnt; i < (pn_cnt + 14); i++)
                                                    {
                                                        receive_sum = receive_sum + All_Content_byte[i];
                                                    }
                                                    pn_cnt = pn_cnt + 14;
                                                }
                                                //存储plane number
                                                planeNumber = All_Content_byte[pn_cnt];
                                                receive_sum = receive_sum + All_Content_byte[pn_cnt];
                                                //长度解码                 

                                                for (int i = pn_cnt + 1; i < (splitindex + 6 + len); i = i + 2)
                                                {
                                                    // Each distance is a low/high byte pair, running
                                                    // from just after the plane number to just before
                                                    // the checksum; both bytes go into the sum.
                                                    receive_sum = receive_sum + All_Content_byte[i] + All_Content_byte[i + 1];
                                                }


                                                // Only the low 16 bits of the sum are compared, low
                                                // byte first. A sum of 70000 gives 70000 % 65536 =
                                                // 4464 = 0x1170, so the frame must end with 70 11.
                                                byte checksumL = (byte)(receive_sum % 256);
                                                byte checksumT = (byte)((receive_sum % 65536) >> 8);

                                                if (checksumL == All_Content_byte[splitindex + 8 + len - 2] && checksumT == All_Content_byte[splitindex + 8 + len - 1])
                                                {
                                                    // On a match, the pairs are read again as
                                                    // little-endian values (bytes 10 27 give 0x2710 =
                                                    // 10000), published as a fresh list and counted. The
                                                    // frame and any bytes before it are then removed.
                                                    mdiLengthList.Clear();
                                                    for (int i = pn_cnt + 1; i < (splitindex + 6 + len); i = i + 2)
                                                    {
                                                        mdiLengthList.Add(All_Content_byte[i + 1] * 256 + All_Content_byte[i]);
                                                    }
                                                    MDILengthList = mdiLengthList.ToList();
                                                    frecount++;
                                                    All_Content_byte.RemoveRange(0, splitindex + 8 + len);
                                                }
                                                else
                                                {
                                                    // A checksum mismatch still consumes the frame, so
                                                    // the next pass starts after it.
                                                    wrongfrecount++;
                                                    All_Content_byte.RemoveRange(0, splitindex + 8 + len);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Any other command under a valid header is skipped
                                            // using its own length field and counted as bad. If
                                            // that length reaches past the backlog, RemoveRange
                                            // throws and the catch below absorbs it, leaving the
                                            // backlog for the next pass.
                                            int wronglen = All_Content_byte[splitindex + 5] * 256 + All_Content_byte[splitindex + 4];
                                            All_Content_byte.RemoveRange(0, splitindex + 8 + wronglen);
                                            wrongfrecount++;
                                        }
                                    }
                                    else
                                    {
                                        All_Content_byte.RemoveRange(0, splitindex + 1);
                                        wrongfrecount++;
                                    }

                                    if (isFrameCounterEnable)
                                    {
                                        // Updated only after a frame or stray byte was handled,
                                        // and only while the frame counter is enabled.
                                        if (All_Content_byte.Count > 2825) outofprocess = true;
                                        else outofprocess = false;
                                    }
                                }

                            }
                        }
                        catch
                        {

                        }
                    }
                }
                
            }
        }

        public bool SwitchMeasureToConifg()
        {
            // Sends the one-byte switch command up to ten times, 10 ms apart, and returns true as
            // soon as the flag is seen. Only the decode loop sets isConfigByteCaptured, so the
            // loop must be running with isMDIavailabel true. About 100 ms without the reply gives
            // false.
            SendData(switchMeasureToConfig);
            Thread.Sleep(10);
            if (isConfigByteCaptured)
            {
                return true;
            }
            else
            {
                SendData(switchMeasureToConfig);
                Thread.Sleep(10);
                if (isConfigByteCaptured)
                {
                    return true;
                }
                else
                {
                    SendData(switchMeasureToConfig);
                    Thread.Sleep(10);
                    if (isConfigByteCaptured)
                    {
                        return true;
                    }
                    else
                    {
                        SendData(switchMeasureToConfig);
                        Thread.Sleep(10);
                        if (isConfigByteCaptured)
                        {
                            return true;
                        }
                        else
                        {
                            SendData(switchMeasureToConfig);
                            Thread.Sleep(10);
                            if (isConfigByteCaptured)
                            {
                                return true;
                            }
                            else
                            {
                                SendData(switchMeasureToConfig);
                                Thread.Sleep(10);
                                if (isConfigByteCaptured)
                                {
                                    return true;
                                }
                                else
                                {
                                    SendData(switchMeasureToConfig);
                                    Thread.Sleep(10);
                                    if (isConfigByteCaptured)
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        SendData(switchMeasureToConfig);
                                        Thread.Sleep(10);
                                        if (isConfigByteCaptured)
                                        {
                                            return true;
                                        }
                                        else
                                        {
                                            SendData(switchMeasureToConfig);
                                            Thread.Sleep(10);
                                            if (isConfigByteCaptured)
                                            {
                                                return true;
                                            }
                                            else
                                            {
                                                SendData(switchMeasureToConfig);
                                                Thread.Sleep(10);
                                                if (isConfigByteCaptured)
                                                {
                                                    return true;
                                                }
                                                else
                                                {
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
        }

        public bool SwitchConfigToMeasure()
        {
            // Drains pending bytes first, so the reply becomes the whole of the next Read_Buffer.
            // This same drain, send and poll pattern is shared by every command method below.
            ReadData();
            
            int cnt = 0;
            SendData(switchConfigToMeasure);
            Thread.Sleep(10);
            // After the first 10 ms pause, polls every 10 ms. Once cnt reaches 10, about 110 ms in
            // all, it gives up. 11 bytes are 8 framing bytes plus 3.
            while (Port.BytesToRead <11)
            {
                cnt++;
                Thread.Sleep(10);
                if (cnt == 10) return false;
            }
            ReadData();

            if (Read_Buffer.Count() > 4)
            {
                // Only the header is checked, not the command echo or checksum. Success clears
                // isConfigByteCaptured and lets the decode loop read the port again.
                if (Read_Buffer[0] == 0xFC && Read_Buffer[1] == 0xFD && Read_Buffer[2] == 0xFE && Read_Buffer[3] == 0xFF)
                {
                    isConfigByteCaptured = false;
                    isMDIavailabel = true;
                    return true;
                }
                return false;
            }
            return false;
        }

        public bool SetRawDataConfig(byte[] dataArray)
        {
            // dataArray must hold at least 33 bytes, or the copy below throws. They follow the two
            // command bytes in a 35-byte payload, which goes out as a 43-byte frame. Success needs
            // 47 bytes waiting within the poll window and a valid header at the start of the
            // reply.
            ReadData();
            int cnt = 0;
            byte[] sendContent = new byte[35];
            sendContent[0] = setRawDataConfig[0];
            sendContent[1] = setRawDataConfig[1];
            cnt = 0;
            for (; cnt < 33; cnt++)
                sendContent[cnt + 2] = dataArray[cnt];
            cnt = 0;
            SendData(sendContent);
            Thread.Sleep(10);
            while (Port.BytesToRead < 47)
            {
                cnt++;
                Thread.Sleep(10);
                if (cnt == 10) return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xFC && Read_Buffer[1] == 0xFD && Read_Buffer[2] == 0xFE && Read_Buffer[3] == 0xFF)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public bool GetRawDataMode(out int mode)
        {
            
            // mode is the reply byte at index 8, right after header, length and the two command
            // bytes. It stays 0 on any failure.
            ReadData();
            mode = 0;
            int cnt = 0;
            SendData(getRawDataMode);
            Thread.Sleep(10);
            while (Port.BytesToRead < 11)
            {
                cnt++;
                Thread.Sleep(10);
                if (cnt == 10) return false;
            }
            ReadData();

            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xFC && Read_Buffer[1] == 0xFD && Read_Buffer[2] == 0xFE && Read_Buffer[3] == 0xFF)
                {
                    mode = Read_Buffer[8];
                    return true;
                }
                return false;
            }
            return false;
        }

        public bool GetRawDataConfig(out byte[] dataArray)
        {
            // 47 waiting bytes are 8 framing bytes plus 39 data bytes, which are copied from index
            // 8. Only the first 39 entries of the 47-long array are filled.
            dataArray = new byte[47];
            ReadData();
            int cnt = 0;
            SendData(getRawDataConfig);
            Thread.Sleep(10);
            while (Port.BytesToRead < 47)
            {
                cnt++;
                Thread.Sleep(10);
                if (cnt == 10) return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xFC && Read_Buffer[1] == 0xFD && Read_Buffer[2] == 0xFE && Read_Buffer[3] == 0xFF)
                {
                    cnt = 0;
                    for (; cnt < 39; cnt++)
                        dataArray[cnt] = Read_Buffer[cnt + 8];
                    return true;
                }
                return false;
            }
            return false;
        }

        public bool GetRawDataInformation(out byte[] dataArray)
        {
            // Same exchange with 27 bytes: 8 framing bytes plus 19 data bytes, copied from index 8
            // into the front of the array.
            dataArray = new byte[27];
            ReadData();
            int cnt = 0;
            SendData(getRawDataInformation);
            Thread.Sleep(10);
            while (Port.BytesToRead < 27)
            {
                cnt++;
                Thread.Sleep(10);
                if (cnt == 10) return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xFC && Read_Buffer[1] == 0xFD && Read_Buffer[2] == 0xFE && Read_Buffer[3] == 0xFF)
                {
                    cnt = 0;
                    for (; cnt < 19; cnt++)
                        dataArray[cnt] = Read_Buffer[cnt + 8];
                    return true;
                }
                return false;
            }
            return false;
        }

        public bool GetRawDataRedLaser(out byte redlaserstatus)
        {
            // Status is the reply byte at index 8, and stays 0 when no reply arrives or the header
            // does not match.
            redlaserstatus = 0;
            ReadData();
            int cnt = 0;
            SendData(getRawDataRedLaser);
            Thread.Sleep(10);
            while (Port.BytesToRead < 11)
            {
                cnt++;
                Thread.Sleep(10);
                if (cnt == 10) return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xFC && Read_Buffer[1] == 0xFD && Read_Buffer[2] == 0xFE && Read_Buffer[3] == 0xFF)
                {
                    redlaserstatus = Read_Buffer[8];
                    return true;
                }
                return false;
            }
            return false;
        }

        public bool GetRawDataHeartBeat(out byte heartbeatstatus)
        {
            // Same exchange as the red laser query: the status is the reply byte at index 8, and
            // stays 0 on failure.
            heartbeatstatus = 0;
            ReadData();
            int cnt = 0;
            SendData(getRawDataHeartBeat);
            Thread.Sleep(10);
            while (Port.BytesToRead < 11)
            {
                cnt++;
                Thread.Sleep(10);
                if (cnt == 10) return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xFC && Read_Buffer[1] == 0xFD && Read_Buffer[2] == 0xFE && Read_Buffer[3] == 0xFF)
                {
                    heartbeatstatus = Read_Buffer[8];
                    return true;
                }
                return false;
            }
            return false;
        }

        public bool SetRawDataConfigStore()
        {
            // Sends only the two command bytes and waits for 10 bytes, 8 framing plus 2. Success
            // means a valid header at the start of the reply.
            ReadData();
            int cnt = 0;
            SendData(setRawDataConfigStore);
            Thread.Sleep(10);
            while (Port.BytesToRead < 10)
            {
                cnt++;
                Thread.Sleep(10);
                if (cnt == 10) return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xFC && Read_Buffer[1] == 0xFD && Read_Buffer[2] == 0xFE && Read_Buffer[3] == 0xFF)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public bool SetRawDataConfigReStore()
        {
            // Same exchange as SetRawDataConfigStore, using the restore command.
            ReadData();
            int cnt = 0;
            SendData(setRawDataConfigReStore);
            Thread.Sleep(10);
            while (Port.BytesToRead < 10)
            {
                cnt++;
                Thread.Sleep(10);
                if (cnt == 10) return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xFC && Read_Buffer[1] == 0xFD && Read_Buffer[2] == 0xFE && Read_Buffer[3] == 0xFF)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public bool SetRawDataRedLaser(byte redlaserstatus)
        {
            ReadData();
            int cnt = 0;
            // The value is written into the shared command array, where it stays until the next
            // call. The 3-byte payload goes out as an 11-byte frame.
            setRawDataRedLaser[2] = redlaserstatus;
            SendData(setRawDataRedLaser);
            Thread.Sleep(10);
            while (Port.BytesToRead < 11)
            {
                cnt++;
                Thread.Sleep(10);
                if (cnt == 10) return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xFC && Read_Buffer[1] == 0xFD && Read_Buffer[2] == 0xFE && Read_Buffer[3] == 0xFF)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public bool SetRawDataHeartBeat(byte heartbeatstatus)
        {
            ReadData();
            int cnt = 0;
            // Same as SetRawDataRedLaser, using the heartbeat command array, whose third byte
            // likewise keeps the last value sent.
            setRawDataHeartBeat[2] = heartbeatstatus;
            SendData(setRawDataHeartBeat);
            Thread.Sleep(10);
            while (Port.BytesToRead < 11)
            {
                cnt++;
                Thread.Sleep(10);
                if (cnt == 10) return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xFC && Read_Buffer[1] == 0xFD && Read_Buffer[2] == 0xFE && Read_Buffer[3] == 0xFF)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        #endregion
    }
}
