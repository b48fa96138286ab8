/*
 * Drives a device over a serial port that exchanges frames made of the header FC FD FE FF, a
 * two-byte little-endian payload length, the payload, and a two-byte little-endian sum of the
 * payload bytes. Init_Comm opens the port and starts a thread running Resolve. In measurement mode
 * Resolve keeps appending incoming bytes to All_Content_byte, cuts out measurement frames and
 * checks their sums. It then publishes the decoded 16-bit values in MDILengthList and counts good
 * and bad frames per second. The configuration methods are request and reply: each sends a
 * command, polls BytesToRead, then checks the reply header in Read_Buffer. They read the port
 * without Resolve also reading only after SwitchMeasureToConifg has seen Resolve flag the
 * mode-change reply, and SwitchConfigToMeasure hands the port back to Resolve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.Threading;

namespace rod4plus
{
    /// <summary>
    /// All parser and reply state lives in instance fields that the Resolve thread and the caller's
    /// thread both touch, notably All_Content_byte and Read_Buffer.
    /// </summary>
    public class lzr921rightwidth
    {
        /// <summary>
        /// Per instance: closing one instance stops only its own Resolve loop.
        /// </summary>
        private bool _continue = false;              //串口工作标志    
        /// <summary>
        /// Created anew by each Init_Comm call; every other method uses it directly, so Init_Comm
        /// must have run first.
        /// </summary>
        public SerialPort ComPort;                          //串口之类
        public String All_Content = "";                     //串口返回内容
        /// <summary>
        /// Receive accumulator: ReadData appends every chunk read from the port, Resolve removes
        /// whole frames or junk from the front, and Resolve clears it when the mode-change reply
        /// arrives.
        /// </summary>
        public List<Byte> All_Content_byte = new List<Byte>();                //串口返回内容 
        public String Msg = "";                             //返回结果
        public String Msg_received = "";                    //返回中间结果
        /// <summary>
        /// Runs Resolve; created and started by Init_Comm and aborted by closeEquipment.
        /// </summary>
        public Thread readThread = null;                    //读线程
        private Thread Th_Lifter_Up = null;                 //Lifter_Up线程
        public static Thread Th_Resolve = null;                    //解析线程       
        /// <summary>
        /// Holds the last complete frame SendData built, header and sum included.
        /// </summary>
        public byte[] Send_Buffer;                          //发送数组初始化
        /// <summary>
        /// Replaced by each ReadData call that finds bytes waiting, so after a request the
        /// configuration methods read the device's reply from it, expecting the header at index 0.
        /// </summary>
        public byte[] Read_Buffer;                          //读数组初始化

        public Boolean msg_back = false;                    //消息返回判断
        private Boolean Read_Flag = false;                  //读写控制

        /********************客户端配置项接口*********************/
        private byte[] switchMeasureToConfig = {0xa5};//切换模式
        private byte[] switchConfigToMeasure = {0x51,0xc3,0x01};
        private byte[] getSingleMeasureData = {0x5B,0xc3};//获取数据帧
        private byte[] setRawDataConfig = {0x53, 0xc3};//设置客户端参数
        private byte[] setRawDataErrorLogReset = {0x56, 0xc3};//错误日志重置
        private byte[] setRawDataFrameCounterReset = {0x5e, 0xc3};//帧计数重置
        private byte[] getRawDataMode = { 0x52, 0xc3 };//获取初始化操作模式
        private byte[] getRawDataConfig = {0x54, 0xc3};//获取客户端参数
        private byte[] getRawDataInformation = {0x58, 0xc3};//获取设备信息
        private byte[] getRawDataRedLaser = {0x5a, 0xc3};//获取红色激光
        private byte[] getRawDataHeartBeat = {0x5d, 0xc3};//获取激光心跳
        private byte[] setRawDataConfigStore = {0x55, 0xc3};//将客户端参数存储为默认值
        private byte[] setRawDataConfigReStore = {0x57, 0xc3};//恢复工厂默认参数
        /// <summary>
        /// Byte 2 is overwritten by SetRawDataRedLaser before sending, so the array keeps the last
        /// value set.
        /// </summary>
        private byte[] setRawDataRedLaser = {0x59, 0xc3, 0x00};//设置红色激光
        /// <summary>
        /// Byte 2 is overwritten by SetRawDataHeartBeat before sending, so the array keeps the last
        /// value set.
        /// </summary>
        private byte[] setRawDataHeartBeat = {0x5c, 0xc3, 0x00};//设置激光心跳
        /// <summary>
        /// Set by Resolve when a reply payload starts 52 C3 02; SwitchMeasureToConifg polls it and
        /// SwitchConfigToMeasure clears it.
        /// </summary>
        private Boolean isConfigByteCaptured = false;//配置区数据包捕获
        /// <summary>
        /// While true, Resolve reads the port and parses measurement frames; Resolve sets it false
        /// on the mode-change reply, and SwitchConfigToMeasure sets it true again.
        /// </summary>
        private Boolean isMDIavailabel = true;//激光测量数据可用标志
        /// <summary>
        /// When true, Resolve expects six extra payload bytes after the command word and adds them
        /// to the sum; it also gates the backlog check that sets outofprocess.
        /// </summary>
        public Boolean isFrameCounterEnable = true;//帧计数可用标志
        /// <summary>
        /// When true, Resolve expects fourteen more bytes after the counter block, so it must match
        /// what the device sends or every later offset in the frame shifts.
        /// </summary>
        public Boolean isCTNEnable = false;//CTN可用标志
        /// <summary>
        /// Scratch list that Resolve refills for each frame whose sum matches.
        /// </summary>
        List<int> mdiLengthList = new List<int>();//原始数据测量长度
        /// <summary>
        /// Published list for callers; replaced by a new list per good frame rather than edited in
        /// place.
        /// </summary>
        public List<int> MDILengthList = new List<int>();//原始数据测量长度

        /****************************生成的图参数****************************/
        private int timercount = 0;                         //计数器   
        /// <summary>
        /// Taken from the byte just before the 16-bit values of each measurement frame, and set
        /// before the sum is compared.
        /// </summary>
        public int planeNumber = 0;                         //层数                     
        /// <summary>
        /// Good measurement frames counted over the last interval of at least one second, copied
        /// from frecount by Resolve.
        /// </summary>
        public int frequency = 0;                           //频率
        private int frecount = 0;                           //频率计数       
        /// <summary>
        /// Frames rejected over the same interval: bad sums, other commands, a stray 0xFC without
        /// the full header, and the mode-change reply.
        /// </summary>
        public int wrongfrequency = 0;                      //错误频率
        private int wrongfrecount = 0;                      //错误频率计数                       
        /// <summary>
        /// Together with pretime, marks the current counting interval; Init_Comm sets both and
        /// Resolve moves pretime forward when an interval ends.
        /// </summary>
        private DateTime nowtime;                           //当前计时器
        private DateTime pretime;                           //计时器

        /****************************堆积检测****************************/
        public bool outofprocess = false;                   //数据堆积溢出
        /********************OPERATION********************/
        /*
         * 函数功能描述：关闭设备及串口
         * (ARGS)：无参
         * (RETURN)：无返回
         */
        public lzr921rightwidth()
        { }
        /// <summary>
        /// Clears the loop flag and waits 5 ms so Resolve can leave its loop before the thread is
        /// aborted, then closes the port; readThread and ComPort are used without checks, so
        /// Init_Comm must have run.
        /// </summary>
        public void closeEquipment()
        {
            _continue = false;
            Thread.Sleep(5);
            readThread.Abort();
            if (ComPort.IsOpen)
                ComPort.Close();
        }

        /*
         * 函数功能描述：串口验证 
         * (ARGS)：PortName 串口名
         *         LinkString 串口设置参数
         * (RETURN)：true false
         */
        public Boolean Init_Comm(String PortName, String LinkString)
        {
            // LinkString is comma-separated baud, parity letter, data bits and stop bits; for
            // example "9600,N,8,1" gives 9600 baud, no parity, 8 data bits, one stop bit. Any
            // exception here, including a parse failure or fewer than four fields, comes out as
            // one ApplicationException.
            try
            {
                ComPort = new SerialPort();
                if (ComPort.IsOpen)//串口是打开置关闭
                    ComPort.Close();
                ComPort.PortName = PortName;//端口号
                ComPort.BaudRate = int.Parse(LinkString.Split(',').GetValue(0).ToString());//波特率
                // The letter is upper-cased first, so "e" also means Even; unknown letters fall
                // back to None.
                switch (LinkString.Split(',').GetValue(1).ToString().ToUpper())//校验位
                {
                    case "N": ComPort.Parity = Parity.None; break;
                    case "O": ComPort.Parity = Parity.Odd; break;
                    case "E": ComPort.Parity = Parity.Even; break;
                    case "M": ComPort.Parity = Parity.Mark; break;
                    case "S": ComPort.Parity = Parity.Space; break;
                    default: ComPort.Parity = Parity.None; break;
                }
                ComPort.DataBits = int.Parse(LinkString.Split(',').GetValue(2).ToString());//数据位
                // Only "1" and "2" are matched; anything else, such as "1.5", gives one stop bit.
                switch (LinkString.Split(',').GetValue(3).ToString())//停止位
                {
                    case "1": ComPort.StopBits = StopBits.One; break;
                    case "2": ComPort.StopBits = StopBits.Two; break;
                    default: ComPort.StopBits = StopBits.One; break;
                }
                // Both timestamps start equal, so the first frequency interval begins now.
                nowtime = DateTime.Now;
                pretime = DateTime.Now;
                

                //开启读取线程
                readThread = new Thread(new ThreadStart(Resolve));
                // The thread exists before Open but is started only after the port is open and
                // _continue is true; started earlier, Resolve would see _continue false and return
                // at once.
                ComPort.Open(); //打开串口

                _continue = true;
                readThread.Start();
                if (ComPort.IsOpen)
                    return true;
                else
                    return false;
            }
            catch (Exception E)
            {
                throw new ApplicationException("串口初始化出错，请检查串口是否被占用或设备配置的字符串是否正确");
            }
        }

        /*
         * 函数功能描述：关闭串口 
         * (ARGS)：无参
         * (RETURN)：true false
         */
        public Boolean Close_Com()
        {
            // Closes the port without clearing _continue, so the Resolve thread keeps looping
            // while ReadData fails inside its catch and returns false on each pass.
            Boolean b = false;
            try
            {
                ComPort.Close();//关闭串口
                b = true;
            }
            catch (Exception e)
            {
                throw e;
            }
            return b;
        }

        /*
         * 函数功能描述：发送数据 
         * (ARGS)：指定的字节命令字
         * (RETURN)：无返回
         */
        public void SendData(byte[] Content)
        {
            // Any exception is dropped, so a failed write shows up only as a missing reply in the
            // caller's polling loop.
            try
            {
                byte[] Content_1 = Content;	//命令字
                // Sums payload bytes as an int; for payload 5B C3 this gives 0x5B + 0xC3 = 286 =
                // 0x011E.
                int Counter = 0;			//校验和
                byte[] Content_Mix;
                foreach (byte b in Content_1)
                    Counter += b;

                // Four header bytes, two length bytes, the payload and two sum bytes, hence length
                // + 8; the 5B C3 example becomes FC FD FE FF 02 00 5B C3 1E 01.
                Content_Mix = new byte[Content_1.Length + 8];//包长
                Content_Mix[0] = 0xfc;
                Content_Mix[1] = 0xfd;
                Content_Mix[2] = 0xfe;
                Content_Mix[3] = 0xff;
                // Length is stored low byte first.
                Content_Mix[4] = (byte)(Content_1.Length % 256);
                Content_Mix[5] = (byte)(Content_1.Length / 256);
                for (int i = 0; i < Content_1.Length; i++)
                {
                    Content_Mix[i + 6] = Content_1[i];
                }
                // Sum is stored low byte first; the byte cast keeps only the low 8 bits of Counter
                // / 256.
                Content_Mix[6 + Content_1.Length] = (byte)(Counter % 256);
                Content_Mix[7 + Content_1.Length] = (byte)(Counter / 256);
                Send_Buffer = Content_Mix;
                ComPort.Write(Send_Buffer, 0, Send_Buffer.Length);
            }
            catch (Exception e)
            {
            }
        }


        /*
        * 函数功能描述：接收事件定义 
        * (ARGS)：set事件对象 System.IO.Ports.SerialDataReceivedEventArgs本身自带的是
        * (RETURN)：无
        */
        public void Ref_Readflag(Object sender, SerialDataReceivedEventArgs e)
        {
            // Fits the SerialPort DataReceived handler signature; after one read it enters
            // Resolve, which loops while _continue is true, so this call does not return until
            // that loop stops.
            ReadData();
            Resolve();
        }

        /*
        * 函数功能描述：读取数据 
        * (ARGS)：int8位无符号整型转换
        * (RETURN)：true false
        */
        public Boolean ReadData()
        {
            // Takes everything the port holds in one read, keeps it in Read_Buffer for the request
            // and reply methods, and appends it to All_Content_byte for Resolve. Returns false
            // when nothing is waiting or the read throws; in both cases All_Content_byte is left
            // as it was.
            try
            {
                if (ComPort.BytesToRead > 0)
                {
                    int length = ComPort.BytesToRead;
                    Read_Buffer = new byte[length];
                    ComPort.Read(Read_Buffer, 0, length);
                    List<byte> uartdata = Read_Buffer.ToList();
                    All_Content_byte.AddRange(uartdata.ToList());
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                return false;
            }
        }
        /*
        * 函数功能描述：数组解析 
        * (ARGS)：无参
        * (RETURN)：空
        */
        private void Resolve()
        {
            // Polls every 2 ms. Each pass first rolls the per-second counters, then, in
            // measurement mode, reads the port and handles at most one frame from the front of
            // All_Content_byte.
            while (_continue)
            {
                Thread.Sleep(2);
                nowtime = DateTime.Now;
                TimeSpan span = nowtime - pretime;
                // Truncated to whole seconds, so an interval ends only after a full second: 0.9 s
                // gives 0 and 1.2 s gives 1.
                timercount = (int)span.TotalSeconds;//从前一个记录的时间开始算起，到现在所经过的时间间隔，为秒数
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
                    // Eleven bytes cover the 8 framing bytes plus the 3 payload bytes read at
                    // offsets 6 to 8.
                    if (All_Content_byte.Count >= 11)
                    {
                        int startnum = 0;
                        try
                        {
                            // Only the first 0xFC is located; bytes before it leave the buffer
                            // only when a frame after them is removed, since each RemoveRange
                            // starts at index 0.
                            startnum = All_Content_byte.IndexOf(0xfc);//查找帧头0xfc的位置 

                            if (startnum == -1)
                            {
                                // No possible header yet, so the next pass waits for more bytes.
                                continue;
                            }                            
                            // A header byte is found, but offsets up to startnum + 10 may not
                            // exist yet.
                            if (All_Content_byte.Count < startnum + 11)
                            {
                                continue;
                            }
                            if ((All_Content_byte[startnum + 1] == 0xfd) && (All_Content_byte[startnum + 2] == 0xfe) && (All_Content_byte[startnum + 3] == 0xff))
                            {
                                // On the mode-change reply, measurement parsing stops and
                                // everything buffered is dropped, so SwitchMeasureToConifg sees
                                // the flag and the configuration methods can read the port alone.
                                if ((All_Content_byte[startnum + 6] == 0x52) && (All_Content_byte[startnum + 7] == 0xc3) && (All_Content_byte[startnum + 8] == 0x02))
                                {
                                    isConfigByteCaptured = true;
                                    isMDIavailabel = false;
                                    All_Content_byte.Clear();
                                    wrongfrecount++;
                                }
                                else if ((All_Content_byte[startnum + 6] == 0x5B) && (All_Content_byte[startnum + 7] == 0xc3))
                                {
                                    long cksum = 0;
                                    cksum += 0x5B;
                                    cksum += 0xc3;
                                    // Payload length comes from byte 4 (low) and byte 5 (high);
                                    // the whole frame spans startnum to startnum + 8 + length - 1.
                                    int indicateMDISize = (All_Content_byte[startnum + 5] * 256 + All_Content_byte[startnum + 4]);
                                    // Waits until the whole frame, sum included, is buffered.
                                    if (All_Content_byte.Count < startnum + 8 + indicateMDISize)//数据没收满累加
                                    {
                                        continue;
                                    }
                                    // Starts just past the command word; the counter and CTN
                                    // blocks, when enabled, move this index on before the plane
                                    // byte is read.
                                    int indicatestartfor_cksum = startnum + 8;
                                    if (isFrameCounterEnable)
                                    {
                                        for (int m = startnum + 8; m < startnum + 14; m++)
                                        {
                                            cksum += All_Content_byte[m];
                                        }
                                        indicatestartfor_cksum += 6;
                                    }
                                    if (isCTNEnable)
                                    {
                                        // CTN bytes are the 14 bytes directly after the command
                                        // word and the optional counter block.
                                        for (int m = indicatestartfor_cksum; m < indicatestartfor_cksum + 14; m++)
                                        {
                                            cksum += All_Content_byte[m];
                                        }
                                        indicatestartfor_cksum += 14;
                                    }
                                    // The plane byte sits right after the optional blocks; with
                                    // the counter on and CTN off it is at startnum + 14.
                                    planeNumber= (All_Content_byte[indicatestartfor_cksum]);
                                    cksum += All_Content_byte[indicatestartfor_cksum];

                                    // The rest of the payload is byte pairs, each added to the sum
                                    // and later read as a little-endian 16-bit value; the loop
                                    // stops at startnum + 6 + length, where the sum bytes begin.
                                    for (int i = indicatestartfor_cksum + 1; i < startnum + 6 + indicateMDISize; i += 2)
                                    {
                                        cksum += All_Content_byte[i] + All_Content_byte[i + 1];
                                    }
                                    // Example with the counter on, CTN off and two values: length
                                    // = 2 + 6 + 1 + 4 = 13. The values start at startnum + 15 and
                                    // + 17, the sum sits at + 19 and + 20, and 21 bytes are
                                    // removed.
                                    byte cksum_low = (byte)(cksum & 0xff);
                                    byte cksum_high = (byte)((cksum & 0xffff) >> 8);
                                    if ((cksum_low == All_Content_byte[startnum + 8 + indicateMDISize - 2]) && (cksum_high == All_Content_byte[startnum + 8 + indicateMDISize - 1]))
                                    {
                                        mdiLengthList.Clear();
                                        for (int i = indicatestartfor_cksum + 1; i < startnum + 6 + indicateMDISize; i += 2)
                                        {
                                            // The second byte is the high byte: bytes 34 12 give
                                            // 0x1234 = 4660.
                                            mdiLengthList.Add((All_Content_byte[i + 1]) * 256 + All_Content_byte[i]);
                                        }
                                        // MDILengthList is replaced only from a frame that passed
                                        // the checksum, so it holds the last good frame until the
                                        // next one.
                                        MDILengthList = mdiLengthList.ToList();
                                        frecount++;
                                        // Removes the frame and any junk before it, so the next
                                        // pass starts on the following frame.
                                        All_Content_byte.RemoveRange(0, startnum + 8 + indicateMDISize);
                                    }
                                    else
                                    {
                                        wrongfrecount++;
                                        // A frame with a bad sum is dropped whole and counted as
                                        // wrong, and MDILengthList keeps its previous contents.
                                        All_Content_byte.RemoveRange(0, startnum + 8 + indicateMDISize);
                                    }

                                }
                                else
                                {
                                    // Any other command is skipped using its own length field.
                                    int needlength = (All_Content_byte[startnum + 5] * 256 + All_Content_byte[startnum + 4]);
                                    All_Content_byte.RemoveRange(0, startnum + 8 + needlength);
                                    wrongfrecount++;
                                }
                            }
                            else
                            {
                                // A 0xFC without the rest of the header is dropped together with
                                // everything before it, so the search moves on.
                                All_Content_byte.RemoveRange(0, startnum+1);
                                wrongfrecount++;
                            }
                            if (isFrameCounterEnable)
                            {
                                // Checked after each handled frame: outofprocess reports whether
                                // more than 2825 bytes remain. Each pass removes at most one
                                // frame, so a buffer that keeps growing crosses this limit.
                                if (All_Content_byte.Count > 2825)
                                    outofprocess = true;//数据量大于额定数量表明解析堆积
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


        /********************客户端配置项操作*********************/
        /*
         * 函数功能描述：发送指令切换到客户端模式
         * (ARGS)：无参
         * (RETURN)：true false
         */
        public Boolean SwitchMeasureToConifg()
        {
            // Sends the mode-change command up to ten times, waiting 10 ms after each send, and
            // returns true as soon as Resolve has set isConfigByteCaptured. About 100 ms without
            // that reply returns false. The Resolve thread must be running, since only Resolve
            // sets the flag.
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

        /*
         * 函数功能描述：发送指令切换到测量模式
         * (ARGS)：无参
         * (RETURN)：true false
         */

        public Boolean SwitchConfigToMeasure()
        {
            // Drains pending bytes first so the later ReadData returns the reply rather than older
            // input; as in the methods below, the drained bytes also go to All_Content_byte, which
            // Resolve scans once measurement resumes.
            ReadData();
            int r = 0;
            SendData(switchConfigToMeasure);
            Thread.Sleep(10);
            // Polls for at least 11 bytes with 10 ms waits and gives up with false on the tenth
            // failed check, about 110 ms after sending.
            while (ComPort.BytesToRead < 11)
            {
                r++;
                Thread.Sleep(10);
                if (r == 10)
                    return false;
            }
            ReadData();
            // Only the 4-byte header is checked; on success Resolve goes back to reading the port
            // and parsing measurements.
            if (Read_Buffer[0] == 0xfc && Read_Buffer[1] == 0xfd && Read_Buffer[2] == 0xfe && Read_Buffer[3] == 0xff)
            {
                isConfigByteCaptured = false;
                isMDIavailabel = true;
                return true;
            }
            else
                return false;
        }

        /*
         * 函数功能描述：设置客户端参数
         * (ARGS)：dataArray 客户端参数
         * (RETURN)：true false
         */
        public bool SetRawDataConfig(byte[] dataArray)
        {
            // dataArray must hold at least 33 bytes; they follow the 2-byte command word, giving a
            // 35-byte payload and a 43-byte frame.
            ReadData();
            int r = 0;
            byte[] cmdarry = new byte[35];
            cmdarry[0] = setRawDataConfig[0];
            cmdarry[1] = setRawDataConfig[1];
            for (r = 0; r < 33; r++)
                cmdarry[r + 2] = dataArray[r];
            r = 0;
            SendData(cmdarry);
            Thread.Sleep(10);
            // Waits for a 47-byte reply under the same ten-try limit, then checks only its header.
            while (ComPort.BytesToRead < 47)
            {
                r++;
                Thread.Sleep(10);
                if (r == 10)
                    return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xfc && Read_Buffer[1] == 0xfd && Read_Buffer[2] == 0xfe && Read_Buffer[3] == 0xff)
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
        /// On success mode is the byte at offset 8, the third payload byte of the reply; on any
        /// false return it stays 0.
        /// </summary>
        public bool GetRawDataMode(out int mode)
        {
            ReadData();
            mode = 0;
            int r = 0;
            SendData(getRawDataMode);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 11)
            {
                r++;
                Thread.Sleep(10);
                if (r == 10)
                    return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xfc && Read_Buffer[1] == 0xfd && Read_Buffer[2] == 0xfe && Read_Buffer[3] == 0xff)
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

        /*
         * 函数功能描述：获取客户端参数
         * (ARGS)：无参
         * (RETURN)：true false
         */
        public bool GetRawDataConfig(out byte[] dataArray)
        {
            // Copies 39 bytes from offset 8 of the 47-byte reply into a 47-byte array, so entries
            // 39 to 46 stay zero; on false the array is still allocated, all zero.
            dataArray = new byte[47];
            ReadData();
            int r = 0;
            SendData(getRawDataConfig);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 47)
            {
                r++;
                Thread.Sleep(10);
                if (r == 10)
                    return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xfc && Read_Buffer[1] == 0xfd && Read_Buffer[2] == 0xfe && Read_Buffer[3] == 0xff)
                {
                    for (r = 0; r < 39; r++)
                        dataArray[r] = Read_Buffer[r + 8];
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /*
         * 函数功能描述：获取设备信息
         * (ARGS)：无参
         * (RETURN)：true false
         */
        public bool GetRawDataInformation(out byte[] dataArray)
        {
            // Same pattern with a 27-byte reply: 19 bytes from offset 8 are copied and the last 8
            // entries stay zero.
            dataArray = new byte[27];
            ReadData();
            int r = 0;
            SendData(getRawDataInformation);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 27)
            {
                r++;
                Thread.Sleep(10);
                if (r == 10)
                    return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xfc && Read_Buffer[1] == 0xfd && Read_Buffer[2] == 0xfe && Read_Buffer[3] == 0xff)
                {
                    for (r = 0; r < 19; r++)
                        dataArray[r] = Read_Buffer[r + 8];
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /*
         * 函数功能描述：获取激光红色指示灯状态
         * (ARGS)：无参
         * (RETURN)：true false
         */
        public bool GetRawDataRedLaser(out byte redlaserstatus)
        {
            // Reads the status from offset 8 of an 11-byte reply; it stays 0 on any false return.
            redlaserstatus = 0;
            ReadData();
            int r = 0;
            SendData(getRawDataRedLaser);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 11)
            {
                r++;
                Thread.Sleep(10);
                if (r == 10)
                    return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xfc && Read_Buffer[1] == 0xfd && Read_Buffer[2] == 0xfe && Read_Buffer[3] == 0xff)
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
        /*
         * 函数功能描述：获取激光心跳状态
         * (ARGS)：无参
         * (RETURN)：true false
         */
        public bool GetRawDataHeartBeat(out byte heartbeatstatus)
        {
            // Reads the status from offset 8 of an 11-byte reply; it stays 0 on any false return.
            heartbeatstatus = 0;
            ReadData();
            int r = 0;
            SendData(getRawDataHeartBeat);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 11)
            {
                r++;
                Thread.Sleep(10);
                if (r == 10)
                    return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xfc && Read_Buffer[1] == 0xfd && Read_Buffer[2] == 0xfe && Read_Buffer[3] == 0xff)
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
        /*
         * 函数功能描述：将客户端参数存储为默认值
         * (ARGS)：无参
         * (RETURN)：true false
         */
        public bool SetRawDataConfigStore()
        {
            // Waits for only 10 bytes, a frame with a 2-byte payload, before checking the header.
            ReadData();
            int r = 0;
            SendData(setRawDataConfigStore);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 10)
            {
                r++;
                Thread.Sleep(10);
                if (r == 10)
                    return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xfc && Read_Buffer[1] == 0xfd && Read_Buffer[2] == 0xfe && Read_Buffer[3] == 0xff)
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /*
         * 函数功能描述：恢复工厂默认参数
         * (ARGS)：无参
         * (RETURN)：true false
         */
        public bool SetRawDataConfigReStore()
        {
            // Waits for a 10-byte reply, a frame with a 2-byte payload, and checks only its
            // header.
            ReadData();
            int r = 0;
            SendData(setRawDataConfigReStore);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 10)
            {
                r++;
                Thread.Sleep(10);
                if (r == 10)
                    return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xfc && Read_Buffer[1] == 0xfd && Read_Buffer[2] == 0xfe && Read_Buffer[3] == 0xff)
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /*
         * 函数功能描述：设置激光红色指示灯状态
         * (ARGS)：redlaserstatus 指示灯状态
         * (RETURN)：true false
         */
        public bool SetRawDataRedLaser(byte redlaserstatus)
        {
            ReadData();
            int r = 0;
            // The value is written into the shared command array, so later sends repeat it until
            // it is changed.
            setRawDataRedLaser[2] = redlaserstatus;
            SendData(setRawDataRedLaser);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 11)
            {
                r++;
                Thread.Sleep(10);
                if (r == 10)
                    return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xfc && Read_Buffer[1] == 0xfd && Read_Buffer[2] == 0xfe && Read_Buffer[3] == 0xff)
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /*
         * 函数功能描述：设置激光心跳状态
         * (ARGS)：heartbeatstatus 心跳状态
         * (RETURN)：true false
         */
        public bool SetRawDataHeartBeat(byte heartbeatstatus)
        {
            ReadData();
            int r = 0;
            // The value is written into the shared command array, so later sends repeat it until
            // it is changed.
            setRawDataHeartBeat[2] = heartbeatstatus;
            SendData(setRawDataHeartBeat);
            Thread.Sleep(10);
            while (ComPort.BytesToRead < 11)
            {
                r++;
                Thread.Sleep(10);
                if (r == 10)
                    return false;
            }
            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xfc && Read_Buffer[1] == 0xfd && Read_Buffer[2] == 0xfe && Read_Buffer[3] == 0xff)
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
