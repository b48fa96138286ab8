/*
 * Drives a laser scanner over a serial port. init_equipment opens the port and starts a background
 * thread running Resolve. Resolve polls ReadData into the shared All_Content_byte buffer, finds
 * frames that begin FC FD FE FF, checks a 16-bit additive checksum, and turns each measurement
 * frame into LaserPoint coordinates published through MDILengthList. SendData wraps outgoing
 * commands in the same header with a little-endian length and checksum. startConfig relies on
 * Resolve seeing the config-mode reply, which clears isMDIavailabel and stops Resolve reading, so
 * the request/response methods can then read replies straight from the port until quitConfig sets
 * it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;

using System.Threading;
using System.Windows.Forms;
using System.Web.Security;


namespace rod4plus
{
    public class Lzr : LaserParent
    {
        private String All_Content = "";//用于存储一整条信息
        /// <summary>
        /// Receive accumulator: ReadData appends to it and Resolve trims consumed frames from its
        /// front. The command methods also call ReadData, so their replies land here as well.
        /// </summary>
        private List<byte> All_Content_byte = new List<byte>();
        private String Msg = "";
        private String Msg_received = "";
        /// <summary>
        /// Loop flag for Resolve. It is set true just before the thread starts and false in
        /// close_equipment.
        /// </summary>
        private bool _continue = false;
        private Thread readThread = null;
        public bool msg_back = false;
        private bool Read_Flag = false;

        private SerialPort ComPort_2;
        /// <summary>
        /// Rebuilt by every SendData call: header, length, payload, checksum.
        /// </summary>
        private byte[] Send_Buffer;
        /// <summary>
        /// Holds only the chunk from the most recent ReadData call, not the whole accumulated
        /// stream. The command methods inspect it for their reply header.
        /// </summary>
        private byte[] Read_Buffer;
        private int planeNumber;
        private DateTime nowtime;
        private DateTime pretime;

        //创建LZR相关的通信协议消息数组

         private Byte[] switchMeasureToConfig =        //SwitchMeasuretToConfigMode 
         { 0xa5 };
        /// <summary>
        /// Each command array starts with two command bytes, except the one-byte switch above.
        /// SendData adds the framing around them.
        /// </summary>
        private byte[] switchConfigToMeasure =        //SwitchConfigToMeasure
        { 0x51, 0xc3, 0x01 };
        private byte[] getSingleMeasureData =         //GetSingleMeasureData: 
        { 0x5b, 0xc3 };
        private byte[] setRawDataConfig =             //SetRawDataConfig
        { 0x53, 0xc3 };
        private byte[] setRawDataErrorLogReset =      //SetRawDataErrorLogReset
        { 0x56, 0xc3 };
        private byte[] setRawDataFrameCounterReset =  //SetRawDataFrameCounterReset
        { 0x5e, 0xc3 };
        private byte[] getRawDataMode =               //GetRawDataMode
        { 0x52, 0xc3 };
        private byte[] getRawDataConfig =             //GetRawDataConfig
        { 0x54, 0xc3 };
        private byte[] getRawDataInformation =        //GetRawDataInformation
        { 0x58, 0xc3 };
        private byte[] getRawDataRedLaser =           //GetRawDataRedLaser
        { 0x5a, 0xc3 };
        private byte[] getRawDataHeartBeat =          //GetRawDataHeartBeat
        { 0x5d, 0xc3 };
        private byte[] setRawDataConfigStore =        //SetRawDataConfigStore
        { 0x55, 0xc3 };
        private byte[] setRawDataConfigReStore =      //SetRawDataConfigReStore
        { 0x57, 0xc3 };
        /// <summary>
        /// The third byte is a parameter overwritten by the red-laser methods before each send, so
        /// its value persists between calls.
        /// </summary>
        private byte[] setRawDataRedLaser =           //SetRawDataRedLaser
        { 0x59, 0xc3, 0x00 };
        /// <summary>
        /// The third byte is overwritten by SetRawDataHeartBeat before each send.
        /// </summary>
        private byte[] setRawDataHeartBeat =          //SetRawDataHeartBeat
        { 0x5c, 0xc3, 0x00 };


        /// <summary>
        /// Written by the reader thread when the config-mode reply arrives and polled by
        /// startConfig.
        /// </summary>
        private bool isConfigByteCaptured = false;

        /// <summary>
        /// Scratch list rebuilt for each good frame. A copy is what gets published, so consumers
        /// never see it half-built.
        /// </summary>
        private List<LaserPoint> mdiLengthList = new List<LaserPoint>();

        /// <summary>
        /// Whole seconds elapsed since pretime; a rate window closes when this reaches 1.
        /// </summary>
        private int timercount = 0;
        /// <summary>
        /// Frames that passed the checksum in the current window.
        /// </summary>
        private int frecount = 0;
        /// <summary>
        /// Frames rejected or skipped in the current window, including the config-mode reply.
        /// </summary>
        private int wrongfrecount = 0;
        /// <summary>
        /// When false, Resolve stops reading the port and parsing, leaving the serial input to the
        /// command methods.
        /// </summary>
        private bool isMDIavailabel = true;

        /// <summary>
        /// Sign applied to every X coordinate: -1 when the laser direction is DIR_RIGHT, otherwise
        /// 1.
        /// </summary>
        private int directionXs = 1;


        /// <summary>
        /// Sets the base-class point count, angular step in degrees and allowed lean-index range.
        /// </summary>
        public Lzr()
        {
            dataCount = 257;
            resolution = 0.35036;//根据实际扫描范围大小确定，整机测试得到结论
            LeanIndexMax = 200;//根据实际情况确定
            LeanIndexMin = -200;
        }

        /// <summary>
        /// Same defaults, plus the expected key. Authorization starts false until a measurement
        /// frame's device ID hashes to md5key.
        /// </summary>
        public Lzr(int leanindex, string md5key)
        {
            dataCount = 257;
            resolution = 0.35036;
            LeanIndexMax = 200;
            LeanIndexMin = -200;
            MD5Key = md5key;
            _IsAuthorizated = false;
            setParaValue(ParaType.LEANINDEX, leanindex);
        }
        /// <summary>
        /// When true, each measurement frame has 6 extra bytes after the command bytes, and the
        /// first four form the device ID. It is fixed true here, and isCTNEnable (a 14-byte block)
        /// is fixed false.
        /// </summary>
        private bool isFrameCounterEnable = true;
        private bool isCTNEnable = false;

        /// <summary>
        /// Caps ID-hash attempts at 5, so a wrong key does not cost a hash on every frame.
        /// </summary>
        private int authorizate_fail_count = 0;

        /// <summary>
        /// PortOrComstring is "baud,parity,databits,stopbits"; for example "115200,E,8,2" gives
        /// 115200 baud, even parity, 8 data bits and two stop bits. Unknown parity letters fall
        /// back to None, and any stop-bit text other than "2" gives One. A missing field or
        /// non-numeric number throws, and the catch shows a message box and returns false.
        /// </summary>
        public override bool init_equipment(string IpOrCom, string PortOrComstring)
        {
            try
            {
                ComPort_2 = new System.IO.Ports.SerialPort();
                if (ComPort_2.IsOpen)
                    ComPort_2.Close();
                ComPort_2.PortName = IpOrCom;

                ComPort_2.BaudRate = int.Parse(PortOrComstring.Split(',').GetValue(0).ToString());
                switch (PortOrComstring.Split(',').GetValue(1).ToString().ToUpper())
                {
                    case "N":
                        ComPort_2.Parity = System.IO.Ports.Parity.None;
                        break;
                    case "O":
                        ComPort_2.Parity = System.IO.Ports.Parity.Odd;
                        break;
                    case "E":
                        ComPort_2.Parity = System.IO.Ports.Parity.Even;
                        break;
                    case "M":
                        ComPort_2.Parity = System.IO.Ports.Parity.Mark;
                        break;
                    case "S":
                        ComPort_2.Parity = System.IO.Ports.Parity.Space;
                        break;
                    default:
                        ComPort_2.Parity = System.IO.Ports.Parity.None;
                        break;
                }
                ComPort_2.DataBits = int.Parse(PortOrComstring.Split(',').GetValue(2).ToString());
                switch (PortOrComstring.Split(',').GetValue(3).ToString())
                {
                    case "1":
                        ComPort_2.StopBits = System.IO.Ports.StopBits.One;
                        break;
                    case "2":
                        ComPort_2.StopBits = System.IO.Ports.StopBits.Two;
                        break;
                    default:
                        ComPort_2.StopBits = System.IO.Ports.StopBits.One;
                        break;
                }

                // Starts the frame-rate window from now, so the first rate is not measured against
                // a default time.
                nowtime = DateTime.Now;
                pretime = DateTime.Now;
                //通讯连接过程
                readThread = new Thread(Resolve);
                // If Open throws, the thread created above is never started and the catch returns
                // false.
                ComPort_2.Open();

                _continue = true;
                readThread.Start();//启动线程
                if (ComPort_2.IsOpen)
                {
                    _IsInitialed = true;
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("LZR雷达串口初始化出错:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reader loop, polled about every 2 ms. It updates frame rates and, while isMDIavailabel
        /// is true, parses at most one frame per pass from the front of All_Content_byte.
        /// </summary>
        private void Resolve()
        {
            while (_continue)
            {
                Thread.Sleep(2);

//计算帧率
                nowtime = DateTime.Now;
                TimeSpan spantime=nowtime-pretime;
                // The truncated seconds make each window at least one second long. For example,
                // 1.7 s since pretime gives 1, so frequency takes every frame counted over those
                // 1.7 s.
                timercount = (int)spantime.TotalSeconds;
                if (timercount >= 1)
                {
                    frequency = frecount;
                    frecount = 0;

                    wrongfrequency = wrongfrecount;
                    wrongfrecount = 0;
                    pretime = nowtime;
                }
//计算帧率,计算完成

                if (isMDIavailabel==false)
                    continue;
                ReadData();

                // Eleven bytes is the smallest amount this parser examines: header 4, length 2 and
                // command 2 bytes reach offset 8, with more needed by the checks that follow.
                if (All_Content_byte.Count < 11)
                    continue;

                

                int frameStart = 0;

                // Indexing errors, such as a declared length running past the buffer, end up in
                // the empty catch. The buffer is left as it was and the next pass tries again.
                try
                {

                    // With no 0xFC anywhere, nothing is removed; the loop waits for more bytes.
                    frameStart = All_Content_byte.IndexOf(0xfc);
                    if (frameStart == -1)
                    {
                        continue;
                    }
                    // Bytes before frameStart do not count, so a header found late in the buffer
                    // waits until 11 bytes follow it.
                    if (All_Content_byte.Count < frameStart + 11)
                        continue;

                    if ((All_Content_byte[frameStart + 1] == 0xfd) && (All_Content_byte[frameStart + 2] == 0xfe) && (All_Content_byte[frameStart + 3] == 0xff))
                    {
                        // The reply 52 C3 02 at offsets 6–8 is taken as the config-mode
                        // acknowledgement. It flags startConfig, stops parsing and discards the
                        // buffer, and it counts toward wrongfrequency.
                        if ((All_Content_byte[frameStart + 6] == 0x52) && (All_Content_byte[frameStart + 7] == 0xc3) && (All_Content_byte[frameStart + 8] == 0x02))
                        {
                            isConfigByteCaptured = true;
                            isMDIavailabel = false;
                            All_Content_byte.Clear();
                            
                            wrongfrecount++;
                        }
                        else if ((All_Content_byte[frameStart + 6] == 0x5b) && (All_Content_byte[frameStart + 7] == 0xc3))
                        {//判断是否是通过GetSingleMeasure请求获取数据
                            // The checksum is the sum of the two command bytes and every following
                            // byte up to, but not including, the two checksum bytes.
                            long sumresult = 0;
                            sumresult = sumresult + 0x5b;
                            sumresult = sumresult + 0xc3;
                            // The length is little-endian at offsets 4–5 and counts command plus
                            // payload bytes; the checksum sits at offsets 6+sizelength and
                            // 7+sizelength. With the frame counter on and 257 distances,
                            // sizelength = 2+6+1+514 = 523 and the whole frame is 531 bytes.
                            int sizelength = All_Content_byte[frameStart + 5] * 256 + All_Content_byte[frameStart + 4];
                            // The frame is incomplete, so it stays buffered until the rest
                            // arrives.
                            if (All_Content_byte.Count < frameStart + 8 + sizelength)
                                continue;
                            int currentindex = frameStart + 8;
                            if (isFrameCounterEnable == true)//如果使能
                            {//如果解析对象未被初始化且尝试解析次数小于5(防止死机)
                                // While unauthorized and under 5 failures, each good-header frame
                                // re-derives the ID and compares its hash with MD5Key.
                                if (_IsAuthorizated == false && authorizate_fail_count < 5)
                                {
                                    // The device ID is the little-endian 32-bit value at offsets
                                    // 8–11, the first four frame-counter bytes.
                                    int tempid = (All_Content_byte[frameStart + 11] << 24) | (All_Content_byte[frameStart + 10] << 16) | (All_Content_byte[frameStart + 9] << 8) | All_Content_byte[frameStart + 8];
                                    ID = tempid.ToString();
                                    string result = GetMd5Str(ID + "LICENSE_SALT_PLACEHOLDER");

                                    if (result == MD5Key)
                                        _IsAuthorizated = true;
                                    else
                                        authorizate_fail_count++;
                                }
                                // All six frame-counter bytes (offsets 8–13) go into the checksum,
                                // and parsing continues after them.
                                for (int i = frameStart + 8; i < frameStart + 14; i++)
                                {
                                    sumresult = sumresult + All_Content_byte[i];
                                }
                                currentindex = currentindex + 6;
                            }

                            if (isCTNEnable == true)
                            {
                                for (int i = currentindex; i < currentindex + 14; i++)
                                {
                                    sumresult = sumresult + All_Content_byte[i];
                                }
                               
                                currentindex = currentindex + 14;
                            }
                            
                            // The byte after the optional blocks is taken as the plane number, and
                            // the distance pairs follow it.
                            planeNumber = All_Content_byte[currentindex];
                            sumresult = sumresult + All_Content_byte[currentindex];
                            // The distances are summed in pairs up to the checksum position, so
                            // the number of bytes after the plane byte is expected to be even.
                            for (int j = currentindex + 1; j < frameStart + sizelength + 6; j = j + 2)
                            {
                                sumresult = sumresult + All_Content_byte[j] + All_Content_byte[j + 1];
                            }
                            byte[] num = new byte[1];
                            byte[] num1 = new byte[1];
                            // These are the low and high bytes of the sum modulo 65536; for
                            // example, a sum of 0x1234 must match 0x34 followed by 0x12. The short
                            // cast and shift still yield bits 8–15 after the byte cast.
                            num[0] = (byte)(sumresult % 256);
                            num1[0] = (byte)(((short)(sumresult % 65536)) >> 8);
                            if ((num[0] == All_Content_byte[frameStart + 8 + sizelength - 2])
                                && (num1[0] == All_Content_byte[frameStart + 8 + sizelength - 1]))
                            {
                                mdiLengthList.Clear();
                                if (_LaserDirection == Direction.DIR_RIGHT)
                                    directionXs = -1;
                                else
                                    directionXs = 1;

                                int tempcount = 0;
                                // Each pair is a little-endian distance, and tempcount numbers the
                                // points from 1.
                                for (int i = currentindex + 1; i < frameStart + 6 + sizelength; i = i + 2)
                                {
                                    tempcount++;
                                    int data = (All_Content_byte[i + 1] * 256 + All_Content_byte[i]);
                                    // The angle in degrees is -2.8132 + (leanindex + tempcount) ×
                                    // resolution, converted to radians. For leanindex 0 and the
                                    // first point, that is -2.8132 + 0.35036 = -2.46284°; X =
                                    // sign·d·sin and Y = d·cos, truncated toward zero.
                                    int tempX = (int)(directionXs * data * Math.Sin((-2.8132 + leanindex * resolution + tempcount * resolution) * 3.1415926 / (180)));
                                    int tempY = (int)(data * Math.Cos((-2.8132 + leanindex * resolution + tempcount * resolution) * 3.1415926 / (180)));
                                    mdiLengthList.Add(new LaserPoint(tempX, tempY));
                                }
                                // A copy is published so the scratch list can be reused on the
                                // next frame.
                                MDILengthList = mdiLengthList.ToList();
                                frecount++;
                                // This removes the frame together with any junk bytes that
                                // preceded its header.
                                All_Content_byte.RemoveRange(0, frameStart + 8 + sizelength);
                            }
                            else
                            {
                                // A checksum mismatch drops the whole frame and publishes no
                                // points.
                                wrongfrecount++;
                                All_Content_byte.RemoveRange(0, frameStart + 8 + sizelength);
                            }
                        }
                        else
                        {
                            // Any other framed message is skipped by its declared length without
                            // being parsed.
                            int sizelength = All_Content_byte[frameStart + 5] * 256 + All_Content_byte[frameStart + 4];
                            All_Content_byte.RemoveRange(0, frameStart + 8 + sizelength);
                            wrongfrecount++;
                        }
                    }
                    else
                    {
                        // A 0xFC not followed by the rest of the header is dropped, along with
                        // everything before it, so the next search can find a later candidate.
                        All_Content_byte.RemoveRange(0, frameStart + 1);
                        wrongfrecount++;
                    }

                    if (isFrameCounterEnable == true)
                    {
                        // More than 2825 unconsumed bytes sets outofprocess. This is evaluated
                        // only when the frame counter is enabled.
                        if (All_Content_byte.Count > 2825)
                        {
                            outofprocess = true;
                        }
                        else
                            outofprocess = false;
                    }

                }
                catch
                {
                    
                }


            }

        }

        /// <summary>
        /// Clears the loop flag, gives the thread 5 ms to leave its loop, aborts it regardless, and
        /// then closes the port.
        /// </summary>
        public override bool close_equipment()
        {
            _continue = false;
            Thread.Sleep(5);
            readThread.Abort();
            if (ComPort_2.IsOpen)
                ComPort_2.Close();
            return true;
        }

        private string GetMd5Str(string ConvertString)
        {
            // Returns the MD5 digest as hex, lowercased so it compares directly with MD5Key.
            return FormsAuthentication.HashPasswordForStoringInConfigFile(ConvertString, "MD5").ToLower();
        }

        /// <summary>
        /// Closes the port without stopping the reader thread. Any exception from Close is rethrown
        /// to the caller.
        /// </summary>
        public bool Close_Com()
        {
            bool returnvalue = false;
            try
            {
                ComPort_2.Close();
                returnvalue = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return returnvalue;
        }

        /// <summary>
        /// Frames a payload. For example, getRawDataMode {52 C3} has checksum 0x52+0xC3 = 0x115 and
        /// is sent as FC FD FE FF 02 00 52 C3 15 01. Write errors are swallowed, so callers only
        /// notice a failure by timing out on the reply.
        /// </summary>
        private void SendData(byte[] Content)
        {
            try
            {
                byte[] SendData = Content;
                int checksum = 0;
                foreach (var item in SendData)
                    checksum = checksum + item;
                Send_Buffer = new byte[SendData.Length + 8];
                Send_Buffer[0] = 0xfc;
                Send_Buffer[1] = 0xfd;
                Send_Buffer[2] = 0xfe;
                Send_Buffer[3] = 0xff;

                Send_Buffer[4] = (byte)(SendData.Length % 256);
                Send_Buffer[5] = (byte)(SendData.Length / 256);

                for (int i = 0; i < SendData.Length; i++)
                {
                    Send_Buffer[i + 6] = SendData[i];
                }
                Send_Buffer[6 + SendData.Length] = (byte)(checksum % 256);
                Send_Buffer[7 + SendData.Length] = (byte)(checksum / 256);

                ComPort_2.Write(Send_Buffer, 0, Send_Buffer.Length);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Drains whatever the port has buffered, appends it to the accumulator and keeps it in
        /// Read_Buffer. It returns true only if bytes were read; exceptions return false.
        /// </summary>
        private bool ReadData()
        {
            try
            {
                if (ComPort_2.BytesToRead > 0)
                {
                    // Despite its name, this is only the count of bytes available.
                    int frameStart = ComPort_2.BytesToRead;
                    Read_Buffer = new byte[frameStart];
                    ComPort_2.Read(Read_Buffer, 0, frameStart);
                    List<byte> temp_buffer = Read_Buffer.ToList<byte>();
                    All_Content_byte.AddRange(temp_buffer.ToList<byte>());

                    return true;
                }
                return false;

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the mode-switch command up to ten times with 10 ms between tries, about 100 ms in
        /// all. Success depends on Resolve, which must still be running with isMDIavailabel true,
        /// spotting the 52 C3 02 reply and setting isConfigByteCaptured.
        /// </summary>
        public override bool startConfig()
        {
            isConfigByteCaptured = false;
            SendData(switchMeasureToConfig);
            Thread.Sleep(10);
            if (isConfigByteCaptured == true)
                return true;
            SendData(switchMeasureToConfig);
            Thread.Sleep(10);
            if (isConfigByteCaptured == true)
                return true;
            SendData(switchMeasureToConfig);
            Thread.Sleep(10);
            if (isConfigByteCaptured == true)
                return true;
            SendData(switchMeasureToConfig);
            Thread.Sleep(10);
            if (isConfigByteCaptured == true)
                return true;
            SendData(switchMeasureToConfig);
            Thread.Sleep(10);
            if (isConfigByteCaptured == true)
                return true;
            SendData(switchMeasureToConfig);
            Thread.Sleep(10);
            if (isConfigByteCaptured == true)
                return true;
            SendData(switchMeasureToConfig);
            Thread.Sleep(10);
            if (isConfigByteCaptured == true)
                return true;
            SendData(switchMeasureToConfig);
            Thread.Sleep(10);
            if (isConfigByteCaptured == true)
                return true;
            SendData(switchMeasureToConfig);
            Thread.Sleep(10);
            if (isConfigByteCaptured == true)
                return true;
            SendData(switchMeasureToConfig);
            Thread.Sleep(10);
            if (isConfigByteCaptured == true)
                return true;
            else
                return false;
        }

        /// <summary>
        /// ReadData first flushes pending input, so the later header check looks at the reply
        /// chunk. The method then waits for at least 11 bytes, giving up after ten further 10 ms
        /// polls. It checks only the FC FD FE FF header and, on success, lets Resolve resume with
        /// whatever was appended to the accumulator.
        /// </summary>
        public override bool quitConfig()
        {
            ReadData();

            int count = 0;
            SendData(switchConfigToMeasure);
            Thread.Sleep(10);

            while (ComPort_2.BytesToRead < 11)
            {
                count++;
                Thread.Sleep(10);
                if (count == 10)
                    return false;
            }
            ReadData();

            if (Read_Buffer[0] == 0xfc && Read_Buffer[1] == 0xfd && Read_Buffer[2] == 0xfe && Read_Buffer[3] == 0xff)
            {
                isMDIavailabel = true;
                return true;
            }
            else
                return false;
        }

        
        /// <summary>
        /// dataArray must hold at least 33 bytes; a shorter array throws IndexOutOfRangeException
        /// to the caller. The 35-byte payload is framed into 43 bytes, and a reply of at least 47
        /// bytes is awaited before the header check.
        /// </summary>
        public bool SetRawDataConfig(byte[] dataArray)
        {
            ReadData();
            int count = 0;
            byte[] temp_buffer = new byte[35];

            temp_buffer[0] = setRawDataConfig[0];
            temp_buffer[1] = setRawDataConfig[1];
            for (count = 0; count < 33; count++)
                temp_buffer[count + 2] = dataArray[count];
            count = 0;
            SendData(temp_buffer);
            Thread.Sleep(10);
            while (ComPort_2.BytesToRead < 47)
            {
                count++;
                Thread.Sleep(10);
                if (count == 10)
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
        /// The mode is the first byte after the reply's two command bytes, at offset 8. It stays 0
        /// on failure.
        /// </summary>
        public bool GetRawDataMode(out int mode)
        {
            ReadData();
            mode = 0;
            int count = 0;

            SendData(getRawDataMode);
            Thread.Sleep(10);
            while (ComPort_2.BytesToRead < 11)
            {
                count++;
                Thread.Sleep(10);
                if (count == 10)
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

        /// <summary>
        /// The wait guarantees at least 47 bytes, so offsets 8–46 exist; these 39 bytes are copied
        /// and the last 8 bytes of dataArray stay zero.
        /// </summary>
        public bool GetRawDataConfig(out byte[] dataArray)
        {
            dataArray = new byte[47];
            ReadData();
            int count = 0;

            SendData(getRawDataConfig);
            Thread.Sleep(10);
            while (ComPort_2.BytesToRead < 47)
            {
                count++;
                Thread.Sleep(10);
                if (count == 10)
                    return false;
            }

            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xfc && Read_Buffer[1] == 0xfd && Read_Buffer[2] == 0xfe && Read_Buffer[3] == 0xff)
                {
                    for (count = 0; count < 39; count++)
                        dataArray[count] = Read_Buffer[count + 8];
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// The wait guarantees 27 bytes, so the 19 bytes at offsets 8–26 can be copied; dataArray
        /// keeps 8 trailing zeros.
        /// </summary>
        public bool GetRawDataInformation(out byte[] dataArray)
        {
            dataArray = new byte[27];
            ReadData();
            int count = 0;

            SendData(getRawDataInformation);
            Thread.Sleep(10);
            while (ComPort_2.BytesToRead < 27)
            {
                count++;
                Thread.Sleep(10);
                if (count == 10)
                    return false;
            }

            ReadData();
            if (Read_Buffer.Count() > 4)
            {
                if (Read_Buffer[0] == 0xfc && Read_Buffer[1] == 0xfd && Read_Buffer[2] == 0xfe && Read_Buffer[3] == 0xff)
                {
                    for (count = 0; count < 19; count++)
                        dataArray[count] = Read_Buffer[count + 8];
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// The status is read from offset 8 of the reply chunk and stays 0 on timeout or a bad
        /// header.
        /// </summary>
        public bool GetRawDataRedLaser(out byte redlaserstatus)
        {
            redlaserstatus = 0;
            ReadData();
            int count = 0;

            SendData(getRawDataRedLaser);
            Thread.Sleep(10);
            while (ComPort_2.BytesToRead < 11)
            {
                count++;
                Thread.Sleep(10);
                if (count == 10)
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

        /// <summary>
        /// Same pattern as GetRawDataRedLaser: 11-byte wait, header check, status at offset 8.
        /// </summary>
        public bool GetRawDataHeartBeat(out byte heartbeatstatus)
        {
            heartbeatstatus = 0;  
            ReadData();
            int count = 0;

            SendData(getRawDataHeartBeat);
            Thread.Sleep(10);
            while (ComPort_2.BytesToRead < 11)
            {
                count++;
                Thread.Sleep(10);
                if (count == 10)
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

        /// <summary>
        /// This reply is awaited at 10 bytes rather than 11, and success means only that the chunk
        /// starts with the frame header.
        /// </summary>
        public bool SetRawDataConfigStore()
        {
            ReadData();
            int count = 0;

            SendData(setRawDataConfigStore);
            Thread.Sleep(10);
            while (ComPort_2.BytesToRead < 10)
            {
                count++;
                Thread.Sleep(10);
                if (count == 10)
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
        /// Same wait, threshold and header-only check as SetRawDataConfigStore.
        /// </summary>
        public bool SetRawDataConfigReStore()
        {
            ReadData();
            int count = 0;

            SendData(setRawDataConfigReStore);
            Thread.Sleep(10);
            while (ComPort_2.BytesToRead < 10)
            {
                count++;
                Thread.Sleep(10);
                if (count == 10)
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
        /// Writes 0x01 into the shared setRawDataRedLaser array. The value stays there until
        /// turnOffRedLaser or SetRawDataRedLaser changes it.
        /// </summary>
        public override bool turnOnRedLaser()
        {
            ReadData();
            int count = 0;
            setRawDataRedLaser[2] = 0x01;
            SendData(setRawDataRedLaser);
            Thread.Sleep(10);
            while (ComPort_2.BytesToRead < 11)
            {
                count++;
                Thread.Sleep(10);
                if (count == 10)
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
        /// Writes 0x00 into the same shared parameter byte used by turnOnRedLaser.
        /// </summary>
        public override bool turnOffRedLaser()
        {
            ReadData();
            int count = 0;
            setRawDataRedLaser[2] = 0x00;
            SendData(setRawDataRedLaser);
            Thread.Sleep(10);
            while (ComPort_2.BytesToRead < 11)
            {
                count++;
                Thread.Sleep(10);
                if (count == 10)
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
        /// Sends any caller-chosen status byte through the same array as turnOn/turnOffRedLaser.
        /// </summary>
        public bool SetRawDataRedLaser(byte redlaserstatus)
        {
            ReadData();
            int count = 0;
            setRawDataRedLaser[2] = redlaserstatus;
            SendData(setRawDataRedLaser);
            Thread.Sleep(10);
            while (ComPort_2.BytesToRead < 11)
            {
                count++;
                Thread.Sleep(10);
                if (count == 10)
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
        /// Stores heartbeatstatus in the shared command array, sends it and confirms with the
        /// 11-byte wait and header check.
        /// </summary>
        public bool SetRawDataHeartBeat(byte heartbeatstatus)
        {
            ReadData();
            int count = 0;
            setRawDataHeartBeat[2] = heartbeatstatus;
            SendData(setRawDataHeartBeat);
            Thread.Sleep(10);
            while (ComPort_2.BytesToRead < 11)
            {
                count++;
                Thread.Sleep(10);
                if (count == 10)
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
