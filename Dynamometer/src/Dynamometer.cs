/*
 * Drives light-curtain controllers over a TCP socket or a serial port and turns their byte frames
 * into beam readings and status flags. In WH_test, Open_TCP or Open_485 sizes the measurement
 * frame from the beam counts and starts a reader thread, Read_Resolve_Data. That thread polls the
 * link into All_Content_Byte and parses frames of the kind that the last Send_Command or
 * Send_Command_485 call stored in measure_kind, appending results to the public lists until
 * Close_TCP or Close_485 stops it and clears them. In xzj_measure, Init_Com turns heights into
 * beam indexes through initPara, opens the serial port and starts Resolve, which checks each
 * frame's one-byte checksum, expands the beam bytes into bits with transformation and sets three
 * status flags from counts in three beam ranges. In both classes the buffers and result fields are
 * shared between the caller's thread and the reader thread, and each send method writes to the
 * link that its own open method created.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Net;

namespace Dynamometer
{
    /// <summary>
    /// 关于宽度与高度测试
    /// </summary>
    public class WH_test
    {
        #region 返回值
        /// <summary>
        /// Holds the message of the most recent failure from the open, check, send or reader code;
        /// this class sets it but never resets it to empty, so an old message stays after later
        /// successes.
        /// </summary>
        public string error_info = "";
        /// <summary>
        /// One row per valid "L" frame, holding Width_BT * 8 entries; entry k is bit k % 8 (least
        /// significant first) of width byte k / 8.
        /// </summary>
        public List<List<bool>> Msg_received_W = new List<List<bool>>();  //宽度测量值
        /// <summary>
        /// Same layout as the width rows, built from the High_BT bytes that follow the width bytes
        /// in the same frame.
        /// </summary>
        public List<List<bool>> Msg_received_H = new List<List<bool>>();   //高度测量值
        /// <summary>
        /// One 16-bit value per valid "L" frame, taken from the two bytes right after the beam
        /// bytes and read in BitConverter's byte order.
        /// </summary>
        public List<Int32> Msg_received_AD = new List<int>();   //AD监测值
        /// <summary>
        /// Raw payload bytes from "D", "C" and "P" replies, appended reply after reply; only the
        /// Close methods empty it, so a caller must track how many bytes it has already consumed.
        /// </summary>
        public List<byte> Msg_config = new List<byte>();    //指示值
        /// <summary>
        /// Counts valid measurement frames and runs 0, 1, … 200, then returns to 0 on the next
        /// frame, so it takes 201 distinct values.
        /// </summary>
        public int L_Hz = 0;  //频率计数
        public bool GM_Status = false;  //光幕状态
        #endregion
        /// <summary>
        /// Read by the reader thread on every pass to choose between the serial port (true) and the
        /// socket (false).
        /// </summary>
        private bool tcp_or_485 = false;   //是网络连接还是串口连接
        private string ip_address = "";  //IP地址
        private int ip_point = 0;   //IP端口号
        private Socket Client_socket = null; //创建Socket对象
        private SerialPort Port_Com = new SerialPort();  //创建通信对象
        private Thread readThread = null;    //创建读取通讯线程对象
        /// <summary>
        /// Loop condition of Read_Resolve_Data; the Close methods clear it so the thread can leave
        /// its loop.
        /// </summary>
        private bool _read_continue = false; //线程工作准备标志    
        /// <summary>
        /// Accumulates raw bytes across reads until a whole frame is present; only the reader
        /// thread and the Close methods change it.
        /// </summary>
        private List<byte> All_Content_Byte = new List<byte>();  //线程接收数据内容
        /// <summary>
        /// Selects which frame parser the reader thread runs; Send_Command and Send_Command_485
        /// write it and the reader thread reads it.
        /// </summary>
        private string measure_kind = "";  //需测试类型（宽、高、检测、配置）
        /// <summary>
        /// Integer division by 8, so beams past a multiple of 8 are dropped: 60 beams give 7 bytes,
        /// which is 56 bits.
        /// </summary>
        private int Width_BT = 0;  //宽度字节数
        private int High_BT = 0;  //高度字节数
        /// <summary>
        /// Frame layout: 9 bytes up to and including the header, then Width_BT + High_BT beam
        /// bytes, 2 AD bytes and a 2-byte checksum; 9 + data + 2 + 2 gives the +13.
        /// </summary>
        private int Frame_Long = 0;  //设置帧只传输数据长度

        /// <summary>
        /// 通过网络端口连接光幕
        /// </summary>
        /// <param name="TCP_Address">TCP/IP服务器地址</param>
        /// <param name="TCP_Point">TCP/IP服务器端口号</param>
        /// <param name="point_num_W">亮光幕几路</param>
        /// <param name="point_num_H">暗光幕几路</param>
        /// <returns></returns>
        public bool Open_TCP(string TCP_Address, int TCP_Point, int point_num_W, int point_num_H)
        {
            // The address and port must be stored before Check_TCP_IP_Port, which reads these
            // fields rather than parameters.
            ip_address = TCP_Address;
            ip_point = TCP_Point;
            // Example: 64 bright and 32 dark beams give Width_BT 8, High_BT 4 and a 25-byte frame.
            Width_BT = point_num_W / 8;
            High_BT = point_num_H / 8;
            Frame_Long = Width_BT + High_BT + 13;  //设置帧只传输数据长度（+9+4）
            // This call sits outside the try, so a FormatException or OverflowException from
            // parsing an address part reaches the caller instead of becoming a false return.
            if (!Check_TCP_IP_Port()) //校验IP地址及端口是否合法   
                return false;
            try
            {
                IPEndPoint ip_port = new IPEndPoint(IPAddress.Parse(ip_address), ip_point);  //创建远程IP地址及端口对象
                Client_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Connect blocks until the connection succeeds or throws; a refused or unreachable
                // endpoint ends in the catch, with its message in error_info.
                Client_socket.Connect(ip_port);  //连接指定IP地址及端口

                if (Client_socket.Connected)
                {
                    //连接成功后：建立读取通讯线程-----------------------
                    _read_continue = true;   //线程工作准备标志置位
                    readThread = new Thread(Read_Resolve_Data);  //创建线程对象
                    // measure_kind is set before the thread starts so that its first passes
                    // already parse measurement frames.
                    measure_kind = "L"; //默认测量值显示
                    readThread.Start();  //开始线程
                    //-------------------------------------------------
                    GM_Status = true; //光幕状态接通
                    tcp_or_485 = false;  //网络连接
                    return true;
                }
                else
                {
                    error_info = "连接设备通信失败，请检查网络通信是否正常！";
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from Parse, Connect or thread start all come here; the return value
                // is the only success signal.
                error_info = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// 通过串口485端口连接光幕
        /// </summary>
        /// <param name="PortNAME">串口名称（如：COM1）</param>
        /// <param name="PortKEY">串口参数（如：115200,N,8,1）</param>
        /// <param name="point_num_W">亮光幕几路</param>
        /// <param name="point_num_H">暗光幕几路</param>
        /// <returns></returns>
        public bool Open_485(string PortNAME, string PortKEY, int point_num_W, int point_num_H)
        {
            // The same frame sizing as Open_TCP, since the reader thread parses both links with
            // the same layout.
            Width_BT = point_num_W / 8;
            High_BT = point_num_H / 8;
            Frame_Long = Width_BT + High_BT + 13;  //设置帧只传输数据长度（+9+4）
            // Closing first lets the port settings below be changed, because SerialPort rejects
            // PortName changes while open.
            if (Port_Com.IsOpen) Port_Com.Close();  //如果串口已打开则关闭！

            // PortKEY is split into "baud,parity,databits,stopbits"; fewer than four fields make
            // GetValue throw IndexOutOfRangeException, which the catch turns into false.
            try
            {
                //设置要操作的串口名称
                Port_Com.PortName = PortNAME;

                //串口波特率
                Port_Com.BaudRate = int.Parse(PortKEY.Split(',').GetValue(0).ToString());
                //串口校验位
                switch (PortKEY.Split(',').GetValue(1).ToString())
                {
                    // Letters are matched case-sensitively here; "n" or any other unlisted text
                    // falls to the default, Parity.None.
                    case "N":
                        Port_Com.Parity = Parity.None;
                        break;

                    case "O":
                        Port_Com.Parity = Parity.Odd;
                        break;

                    case "E":
                        Port_Com.Parity = Parity.Even;
                        break;

                    case "M":
                        Port_Com.Parity = Parity.Mark;
                        break;

                    case "S":
                        Port_Com.Parity = Parity.Space;
                        break;

                    default:
                        Port_Com.Parity = Parity.None;
                        break;
                }
                //串口数据位
                Port_Com.DataBits = int.Parse(PortKEY.Split(',').GetValue(2).ToString());
                //串口停止位
                switch (PortKEY.Split(',').GetValue(3).ToString())
                {
                    // Stop bits must be written exactly "1", "1.5" or "2"; any other text selects
                    // StopBits.None, which SerialPort does not accept, so the exception lands in
                    // the catch and the method returns false.
                    case "1":
                        Port_Com.StopBits = StopBits.One;
                        break;

                    case "1.5":
                        Port_Com.StopBits = StopBits.OnePointFive;
                        break;

                    case "2":
                        Port_Com.StopBits = StopBits.Two;
                        break;

                    default:
                        Port_Com.StopBits = StopBits.None;
                        break;
                }

                // Open throws for a missing or busy port; the catch records the message and
                // returns false.
                Port_Com.Open();  //打开串口

                if (Port_Com.IsOpen)
                {
                    //连接成功后：建立读取通讯线程-----------------------
                    _read_continue = true;   //线程工作准备标志置位
                    // The thread's first reads happen before tcp_or_485 is set to true below, so
                    // they may use the socket branch; an exception there is caught inside the
                    // loop.
                    readThread = new Thread(Read_Resolve_Data);  //创建线程对象
                    measure_kind = "L"; //默认测量值显示
                    readThread.Start();  //开始线程
                    //-------------------------------------------------
                    GM_Status = true; //光幕状态接通
                    tcp_or_485 = true;  //串口连接
                    return true;
                }
                else
                {
                    error_info = "串口打开失败，请检查相关配置及串口线是否连接好！";
                    return false;
                }
            }
            catch (Exception ex)
            {
                error_info = ex.Message;
                return false;
            }

        }

        /// <summary>
        /// 发送请求指令
        /// </summary>
        /// <param name="Command_kind">指令类型：L测量，D检测，C读取光幕配置，P配置到光幕</param>
        /// <param name="ready_to_send">如果是配置光幕，指定配置内容：光学特性，亮光幕开始工作电平，暗光幕开始工作电平，输出极性，电流值，AD报警值</param>
        /// <returns></returns>
        public bool Send_Command(string Command_kind, string ready_to_send)
        {
            bool success = false;
            // measure_kind is switched before the command goes out so the reader thread already
            // expects this reply; an unknown kind still gets stored, which matches none of the
            // parser branches, so incoming bytes are only collected.
            measure_kind = Command_kind.ToUpper();

            switch (Command_kind.ToUpper())
            {
                case "L":  //发送测量指令
                    byte[] cmd_L = { 0x95, 0x9A, 0x2F }; //命令：95 9A 2F
                    // Uses only Client_socket, so this method needs a successful Open_TCP first;
                    // it has no try, so socket exceptions reach the caller.
                    Client_socket.Send(cmd_L, 3, SocketFlags.None);  //发送指令
                    success = true;
                    break;

                case "D":  //发送检测指令
                    byte[] cmd_D = { 0x65, 0x6A, 0xCF }; //命令：65 6A CF
                    Client_socket.Send(cmd_D, 3, SocketFlags.None);  //发送指令
                    success = true;
                    break;

                case "C":  //发送读配置指令
                    byte[] cmd_C = { 0x55, 0x5A, 0xAF }; //命令：55 5A AF
                    Client_socket.Send(cmd_C, 3, SocketFlags.None);  //发送指令
                    success = true;
                    break;

                case "P":  //发送配置到光幕指令
                    // Eleven bytes: 2 header bytes, 7 configuration bytes at indexes 2–8, then the
                    // low and high checksum bytes at indexes 9 and 10.
                    byte[] cmd_P = { 0x35, 0x3A, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 }; //命令：35 3A 配置字数据 和量累加低位 和量累加高位
                    // Field i of the comma list goes to index i + 2 through Convert.ToByte, so
                    // each field must be a number from 0 to 255 or a Format or Overflow exception
                    // reaches the caller.
                    for (int i = 0; i < ready_to_send.Split(',').Length; i++)
                    {
                        //ready_to_send传进来的配置参数，以逗号隔开
                        cmd_P[i + 2] = Convert.ToByte(ready_to_send.Split(',').GetValue(i));
                    }
                    short HeHe = 0;
                    // The sum runs over all 11 bytes while indexes 9 and 10 are still zero, so it
                    // equals the sum of header and fields; the short wraps past 32767.
                    foreach (byte Temp in cmd_P) HeHe = (short)(HeHe + (short)Temp);

                    byte[] permit_byte = new byte[2];

                    permit_byte = BitConverter.GetBytes(HeHe);
                    // Example: header 0x35 + 0x3A = 111 plus fields "1,2,3,4,5,6,7" = 28 gives 139
                    // = 0x008B, so index 9 gets 0x8B and index 10 gets 0x00 on a little-endian
                    // host; Data_Check on the reply side expects the same order.
                    cmd_P[9] = permit_byte[0];
                    cmd_P[10] = permit_byte[1];

                    Client_socket.Send(cmd_P, cmd_P.Length, SocketFlags.None);  //发送指令
                    success = true;
                    break;

                default:  //无效指令类型！
                    error_info = "无效命令类型，请重试！";
                    break;
            }

            return success;
        }
        /// <summary>
        /// 发送请求指令（485）
        /// </summary>
        /// <param name="Command_kind">指令类型：L测量，D检测，C读取光幕配置，P配置到光幕</param>
        /// <param name="ready_to_send">如果是配置光幕，指定配置内容：光学特性，亮光幕开始工作电平，暗光幕开始工作电平，输出极性，电流值，AD报警值</param>
        /// <returns></returns>
        public bool Send_Command_485(string Command_kind, string ready_to_send)
        {
            // Mirrors Send_Command, but writes to the serial port, so Open_485 must have succeeded
            // first.
            bool success = false;
            measure_kind = Command_kind.ToUpper();
            try
            {
                switch (Command_kind.ToUpper())
                {
                    case "L":  //发送测量指令
                        byte[] cmd_L = { 0x95, 0x9A, 0x2F }; //命令：95 9A 2F
                        Port_Com.Write(cmd_L, 0, cmd_L.Length);  //发送指令    
                        success = true;
                        break;

                    case "D":  //发送检测指令
                        byte[] cmd_D = { 0x65, 0x6A, 0xCF }; //命令：65 6A CF
                        Port_Com.Write(cmd_D, 0, cmd_D.Length);  //发送指令
                        success = true;
                        break;

                    case "C":  //发送读配置指令
                        byte[] cmd_C = { 0x55, 0x5A, 0xAF }; //命令：55 5A AF
                        Port_Com.Write(cmd_C, 0, cmd_C.Length);  //发送指令
                        success = true;
                        break;

                    case "P":  //发送配置到光幕指令
                        byte[] cmd_P = { 0x35, 0x3A, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 }; //命令：35 3A 配置字数据 和量累加低位 和量累加高位
                        for (int i = 0; i < ready_to_send.Split(',').Length; i++)
                        {
                            cmd_P[i + 2] = Convert.ToByte(ready_to_send.Split(',').GetValue(i));
                        }
                        short HeHe = 0;
                        // The compound assignment narrows back to short, giving the same wrapping
                        // sum as the TCP version.
                        foreach (byte Temp in cmd_P) HeHe += Temp;

                        byte[] permit_byte = new byte[2];
                        permit_byte = BitConverter.GetBytes(HeHe);
                        cmd_P[9] = permit_byte[0];
                        cmd_P[10] = permit_byte[1];

                        Port_Com.Write(cmd_P, 0, cmd_P.Length);  //发送指令
                        success = true;
                        break;

                    default:  //无效指令类型！
                        error_info = "无效命令类型，请重试！";
                        break;
                }

                return success;
            }
            catch (Exception)
            {
                // Any exception, including a bad configuration field or a closed port, yields
                // false without updating error_info.
                return false;
            }
        }

        /// <summary>
        /// 校验IP地址及端口是否合法
        /// </summary>
        /// <returns></returns>
        private bool Check_TCP_IP_Port()
        {
            // Port numbers from 0 to 65535 inclusive pass.
            if (ip_point > 65535 || ip_point < 0)
            {
                error_info = "输入端口号无效，其值应在0-65535之间！";
                return false;
            }
            else if (ip_address.Split('.').Length != 4)
            {
                error_info = "输入IP地址不正确，段数不为4段！";
                return false;
            }
            else
            {
                for (int i = 0; i < 4; i++)
                {
                    // An empty part, as in "1..2.3", or a non-numeric part makes Convert.ToInt16
                    // throw instead of returning false.
                    if (Convert.ToInt16(ip_address.Split('.').GetValue(i).ToString()) > 255 || Convert.ToInt16(ip_address.Split('.').GetValue(i).ToString()) < 0)
                    {
                        error_info = "输入IP地址不正确，请输入0-255以内的数字！";
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// 读取线程方法
        /// </summary>
        private void Read_Resolve_Data()
        {
            // Each pass drains the link, then tries to parse at most one frame, then sleeps about
            // 1 ms; a backlog therefore shrinks by one frame per pass, apart from the trimming
            // below.
            while (_read_continue)
            {
                try
                {
                    if (tcp_or_485)  //串口485连接
                    {
                        // Reads exactly the bytes already buffered, so the Read call does not wait
                        // for more data.
                        if (Port_Com.BytesToRead > 0)
                        {
                            int available = Port_Com.BytesToRead;
                            byte[] Read_buffer = new byte[available];  //创建缓冲区，长度为“n”
                            //循环读取，并返回缓冲区
                            Port_Com.Read(Read_buffer, 0, available);

                            All_Content_Byte.AddRange(Read_buffer.ToList());  //将新读到的数据加入到接收数据集合中
                        }
                    }
                    else  //网络TCP/IP
                    {
                        if (Client_socket.Available > 0)
                        {
                            int available = Client_socket.Available;
                            byte[] Read_buffer = new byte[available];  //创建缓冲区，长度为“n”
                            Client_socket.Receive(Read_buffer, 0, available, SocketFlags.None);

                            All_Content_Byte.AddRange(Read_buffer.ToList());  //将新读到的数据加入到接收数据集合中
                        }
                    }

                    if (measure_kind == "L")  //测量值接收处理
                    {
                        // No header search is done until at least one full frame's worth of bytes
                        // is buffered.
                        if (All_Content_Byte.Count >= Frame_Long)
                        {
                            List<bool> Temp_W = new List<bool>();
                            List<bool> Temp_H = new List<bool>();

                            // Resyncs on the first 0x95: with none present everything is
                            // discarded, otherwise the leading bytes before it are dropped.
                            int headerIndex = All_Content_Byte.IndexOf(0x95);  //取出帧头位置
                            if (headerIndex < 0)   //没有帧头，清空接收到的所有字节
                                All_Content_Byte.Clear();
                            else if (headerIndex > 0)  //如果帧头在一定位置（即有乱码在前）则去除帧头前乱码
                                All_Content_Byte.RemoveRange(0, headerIndex);

                            // Trimming may have shortened the buffer, so the length is checked
                            // again before indexing.
                            if (All_Content_Byte.Count >= Frame_Long)  //接收到的数据够一帧长才处理
                            {
                                // Both header bytes and the 16-bit sum over the whole frame must
                                // match; Data_Check reads indexes up to Frame_Long - 1, which this
                                // length check guarantees.
                                if (All_Content_Byte[1] == 0x9A && Data_Check(All_Content_Byte, Frame_Long))  //数据效验是否合格，合格执行
                                {
                                    for (int i = 0; i < Width_BT; i++)
                                    {
                                        // Bits are taken least significant first: a width byte
                                        // 0x05 yields true, false, true, false, false, false,
                                        // false, false.
                                        Temp_W.Add(((All_Content_Byte[i + 9] & 0x01) == 0x01) ? true : false);
                                        Temp_W.Add(((All_Content_Byte[i + 9] & 0x02) == 0x02) ? true : false);
                                        Temp_W.Add(((All_Content_Byte[i + 9] & 0x04) == 0x04) ? true : false);
                                        Temp_W.Add(((All_Content_Byte[i + 9] & 0x08) == 0x08) ? true : false);
                                        Temp_W.Add(((All_Content_Byte[i + 9] & 0x10) == 0x10) ? true : false);
                                        Temp_W.Add(((All_Content_Byte[i + 9] & 0x20) == 0x20) ? true : false);
                                        Temp_W.Add(((All_Content_Byte[i + 9] & 0x40) == 0x40) ? true : false);
                                        Temp_W.Add(((All_Content_Byte[i + 9] & 0x80) == 0x80) ? true : false);
                                    }
                                    // Each valid frame appends one row to the width and height
                                    // lists and one AD value, under the lock on Msg_received_W
                                    // that a reader takes to see whole rows. In this class only
                                    // Close_TCP and Close_485 empty them.
                                    lock (Msg_received_W)
                                    {
                                        Msg_received_W.Add(Temp_W);  //一行匹配内容

                                        // Height bytes start right after the width bytes, at index
                                        // Width_BT + 9.
                                        for (int i = Width_BT; i < Width_BT + High_BT; i++)
                                        {
                                            Temp_H.Add(((All_Content_Byte[i + 9] & 0x01) == 0x01) ? true : false);
                                            Temp_H.Add(((All_Content_Byte[i + 9] & 0x02) == 0x02) ? true : false);
                                            Temp_H.Add(((All_Content_Byte[i + 9] & 0x04) == 0x04) ? true : false);
                                            Temp_H.Add(((All_Content_Byte[i + 9] & 0x08) == 0x08) ? true : false);
                                            Temp_H.Add(((All_Content_Byte[i + 9] & 0x10) == 0x10) ? true : false);
                                            Temp_H.Add(((All_Content_Byte[i + 9] & 0x20) == 0x20) ? true : false);
                                            Temp_H.Add(((All_Content_Byte[i + 9] & 0x40) == 0x40) ? true : false);
                                            Temp_H.Add(((All_Content_Byte[i + 9] & 0x80) == 0x80) ? true : false);
                                        }
                                        Msg_received_H.Add(Temp_H);  //一行匹配内容

                                        // The AD bytes sit right after all beam bytes, at indexes
                                        // Width_BT + High_BT + 9 and + 10.
                                        Msg_received_AD.Add(BitConverter.ToInt16(new byte[] { All_Content_Byte[Width_BT + High_BT + 9], All_Content_Byte[Width_BT + High_BT + 10] }, 0));  //一个AD信息
                                    }
                                    All_Content_Byte.RemoveRange(0, Frame_Long);//获取了一帧数据后，移除这些内容，防止以下情况出现：如果处理遇故障，产生死循环！

                                    // Advances only on frames that passed the checksum.
                                    if (L_Hz < 200) L_Hz++; else L_Hz = 0;
                                }
                                else  //数据效验不合格，清除网络缓冲
                                {
                                    // Only the rejected 0x95 is dropped before resyncing, so a
                                    // 0x95 inside the discarded frame's data can be tried as the
                                    // next header.
                                    All_Content_Byte.RemoveRange(0, 1);
                                    int idx = All_Content_Byte.IndexOf(0x95);  //取出帧头位置
                                    if (idx < 0) All_Content_Byte.Clear();
                                    else if (idx > 0) All_Content_Byte.RemoveRange(0, idx);
                                }
                            }

                            // Keeps the buffer under ten frames by dropping the oldest frame's
                            // length of bytes whenever ten or more frames' worth is waiting.
                            if (All_Content_Byte.Count >= (Frame_Long * 10)) //超过10帧数据未处理，清除网络缓冲区！
                            {
                                All_Content_Byte.RemoveRange(0, Frame_Long);
                            }
                        }
                    }
                    //+++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++
                    else if (measure_kind == "D")  //检测指示信息投递
                    {
                        // A detection reply has the same length as a measurement frame but starts
                        // with 0x65 0x6A.
                        if (All_Content_Byte.Count >= Frame_Long)
                        {
                            int headerIndex = All_Content_Byte.IndexOf(0x65);  //取出帧头位置
                            if (headerIndex < 0) All_Content_Byte.Clear();
                            else if (headerIndex > 0) All_Content_Byte.RemoveRange(0, headerIndex);
                            if (All_Content_Byte.Count >= Frame_Long && All_Content_Byte[1] == 0x6A && Data_Check(All_Content_Byte, Frame_Long))  //数据效验是否合格，合格执行
                            {
                                // Copies the beam bytes plus the two bytes after them, which is
                                // everything between the 9-byte lead-in and the checksum.
                                for (int i = 0 ;i< (Width_BT + High_BT+2);i++)
                                    Msg_config.Add(All_Content_Byte[i + 9]);
                                
                                // The whole buffer is cleared after one accepted reply, so any
                                // bytes received behind it are lost.
                                All_Content_Byte.Clear();
                            }
                            else //数据效验不合格，清除网络缓冲
                            {
                                All_Content_Byte.RemoveRange(0, 1);
                                int idx = All_Content_Byte.IndexOf(0x65);  //取出帧头位置
                                if (idx < 0) All_Content_Byte.Clear();
                                else if (idx > 0) All_Content_Byte.RemoveRange(0, idx);
                            }
                        }
                    }
                    //+++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++
                    else if (measure_kind == "C")  //读配置信息投递
                    {
                        // Configuration replies are a fixed 11 bytes, so more than 10 buffered
                        // bytes are needed before parsing.
                        if (All_Content_Byte.Count > 10)
                        {
                            int headerIndex = All_Content_Byte.IndexOf(0x55);  //取出帧头位置
                            if (headerIndex < 0) All_Content_Byte.Clear();
                            else if (headerIndex > 0) All_Content_Byte.RemoveRange(0, headerIndex);
                            // Data_Check with length 11 sums bytes 0–8 and compares the result
                            // with bytes 9 and 10.
                            if (All_Content_Byte.Count > 10 && All_Content_Byte[1] == 0x5A && Data_Check(All_Content_Byte, 11))  //数据效验是否合格，合格执行
                            {
                                // Copies the seven configuration bytes at indexes 2–8, the same
                                // positions Send_Command fills in its "P" command.
                                for (int i = 0 ;i< 7;i++)
                                    Msg_config.Add(All_Content_Byte[i+2]);
                                
                                All_Content_Byte.Clear();
                            }
                            else //数据效验不合格，清除网络缓冲
                            {
                                All_Content_Byte.RemoveRange(0, 1);
                                int idx = All_Content_Byte.IndexOf(0x55);  //取出帧头位置
                                if (idx < 0) All_Content_Byte.Clear();
                                else if (idx > 0) All_Content_Byte.RemoveRange(0, idx);
                            }
                        }
                    }
                    else if (measure_kind == "P")  //配置到光幕的回应信息投递
                    {
                        if (All_Content_Byte.Count > 10)
                        {
                            // The reply to a "P" command uses the same 11-byte layout as the "C"
                            // reply, with header 0x35 0x3A.
                            int headerIndex = All_Content_Byte.IndexOf(0x35);  //取出帧头位置
                            if (headerIndex < 0) All_Content_Byte.Clear();
                            else if (headerIndex > 0) All_Content_Byte.RemoveRange(0, headerIndex);
                            if (All_Content_Byte.Count > 10 && All_Content_Byte[1] == 0x3A && Data_Check(All_Content_Byte, 11))  //数据效验是否合格，合格执行
                            {
                                // Appends the seven configuration bytes from indexes 2–8, the same
                                // as the "C" branch.
                                for (int i = 0 ;i< 7;i++)
                                    Msg_config.Add(All_Content_Byte[i+2]);
                                
                                All_Content_Byte.Clear();
                            }
                            else
                            {
                                All_Content_Byte.RemoveRange(0, 1);
                                int idx = All_Content_Byte.IndexOf(0x35);  //取出帧头位置
                                if (idx < 0) All_Content_Byte.Clear();
                                else if (idx > 0) All_Content_Byte.RemoveRange(0, idx);
                            }
                        }
                    }
                }
                catch(Exception er){ error_info = er.Message;}
                // An exception from a read or parse is caught just above and stored, so the loop
                // keeps running until the flag is cleared.
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// 检验方法
        /// </summary>
        /// <param name="ready_to_check">待检验字节数组</param>
        /// <returns></returns>
        private bool Data_Check(List<byte> ready_to_check,int data_long)
        {
            // The sum wraps in 16 bits, the same as the senders' sum; the caller must ensure the
            // list holds at least data_long bytes.
            short Ecode = 0;
            for (int i = 0; i < data_long - 2; i++) Ecode += ready_to_check[i];   //累加和
            // Example: bytes 0–8 summing to 300 = 0x012C pass only if the last two bytes are 0x2C
            // then 0x01, read in BitConverter's order.
            if (Ecode == BitConverter.ToInt16(new byte[] { ready_to_check[data_long - 2], ready_to_check[data_long - 1] }, 0))
                return true;
            else
                return false;
        }


        #region 关闭连接
        /// <summary>
        /// 断开TCP网络连接并退出光幕系统
        /// </summary>
        /// <returns></returns>
        public bool Close_TCP()
        {
            try
            {
                // The socket is closed first, so the reader thread's next Available call fails and
                // is caught inside its loop until the thread ends.
                if (Client_socket.Connected) Client_socket.Close();  //关闭光幕系统点
                //退出光幕测量系统
                if (readThread != null)
                {
                    // Clearing the flag lets the loop end on its own, Abort stops it if it is
                    // still running, and the 10 ms pause gives it time to leave before the shared
                    // lists are emptied.
                    _read_continue = false; //线程工作准备标志复位
                    readThread.Abort();   //关闭线程
                    Thread.Sleep(10);
                    readThread = null;
                    GM_Status = false;  //光幕状态断开
                    //相关列表清空
                    All_Content_Byte.Clear(); //清空通讯缓冲区
                    // Results and the frame sizes are reset only when a reader thread exists, that
                    // is, after a successful open; otherwise the method just returns true.
                    Msg_received_W.Clear();   //清空接收消息
                    Msg_received_H.Clear();
                    Msg_received_AD.Clear();   //清空接收消息
                    Msg_config.Clear();   //清空接收消息
                    measure_kind = ""; //测量命令类型
                    Width_BT = 0;  //宽度字节数
                    High_BT = 0;  //高度字节数
                    Frame_Long = 0;  //设置帧只传输数据长度
                    ip_address = "";  //IP地址
                    ip_point = 0;   //IP端口号
                }
                // true means no exception was raised; it does not confirm that a connection
                // existed.
                return true;
            }
            catch (Exception ex)
            {
                error_info = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// 断开串口（485）连接并退出光幕系统
        /// </summary>
        /// <returns></returns>
        public bool Close_485()
        {
            try
            {
                // Closing the port first makes any pending read on the reader thread fail, so the
                // thread does not block while it is being stopped.
                if (Port_Com.IsOpen) Port_Com.Close();  //关闭串口  

                // Unlike Close_TCP, the flag and all fields below are reset even when no reader
                // thread exists; the IP fields are left as they are.
                _read_continue = false; //线程工作准备标志复位
                //退出光幕测量系统
                if (readThread != null)
                {
                    readThread.Abort();   //关闭线程
                    readThread = null;
                }
                Thread.Sleep(10);
                GM_Status = false;  //光幕状态断开
                All_Content_Byte.Clear(); //清空通讯缓冲区
                Msg_received_W.Clear();   //清空接收消息
                Msg_received_H.Clear();
                Msg_received_AD.Clear();   //清空接收消息
                Msg_config.Clear();   //清空接收消息
                measure_kind = ""; //测量命令类型
                Width_BT = 0;  //宽度字节数
                High_BT = 0;  //高度字节数
                Frame_Long = 0;  //设置帧只传输数据长度

                return true;
            }
            catch (Exception)
            {
                // Exceptions are swallowed without recording error_info.
                return false;
            }
        }
        #endregion
    }
    /// <summary>
    /// 小转角参数类
    /// </summary>
    public class xzj_measure
    {
        /// <summary>
        /// Set by each accepted frame when fewer than point_num1 beams in the range [low_point,
        /// high_point) read 0.
        /// </summary>
        public bool QianYinXiao_Status = false;  //前银硝状态标识
        /// <summary>
        /// Set by each accepted frame when fewer than point_num2 beams below low_point read 1.
        /// </summary>
        public bool QianYinCheWei_Status = false;  //前银车尾状态标识
        /// <summary>
        /// Set by each accepted frame when more than point_num3 beams from high_point up to
        /// gc_high_point read 1.
        /// </summary>
        public bool GuaCheTou_Status = false;  //挂车头状态标识
        /// <summary>
        /// Raw bytes waiting to be framed; ReadData appends to it and Resolve consumes it, both on
        /// the reader thread.
        /// </summary>
        public List<byte> All_Content_byte = new List<byte>(); //监听读到的内容缓冲区       
        /// <summary>
        /// Beam bytes of the latest accepted frame only; it is cleared before each frame is copied
        /// in.
        /// </summary>
        public List<byte> Msg_recevied = new List<byte>();  //一次检测总数据
        public bool _continue = false;  //线程工作启动标志   
        public Thread readThread = null;  //创建线程对象  
        /// <summary>
        /// While true, ReadData also copies every incoming byte into Temp_byte so that Init_Com can
        /// tell whether the controller answered.
        /// </summary>
        public bool _check_status = false;  //自检状态标志
        public List<byte> Temp_byte = new List<byte>();  //自检状态返回内容

        /// <summary>
        /// Divisor that turns heights into beam indexes in initPara; zero makes initPara throw
        /// DivideByZeroException.
        /// </summary>
        private int GuangMu_JianJu;  //亮、暗光幕间距
        /// <summary>
        /// Holds Gz_num / 8, the number of beam bytes per frame, not the beam count; frame length
        /// and bit count both derive from it.
        /// </summary>
        private int GuangMu_GuangZhouShu;  //亮光幕光轴位数
        private int Base_High;  //光幕：亮暗光幕上部关联光轴中心点垂直间距、车：底盘高度
        /// <summary>
        /// low_point, high_point and gc_high_point index the expanded bit list, so they must stay
        /// within 0 to GuangMu_GuangZhouShu * 8.
        /// </summary>
        public int low_point;   //取低处点数：银硝
        public int high_point;   //取高处点数：车尾/挂车头
        public int gc_high_point;  //取最高处点数：挂车头
        public int point_num1;   //银硝条件
        public int point_num2;   //车尾条件
        public int point_num3;   //挂车头条件
        public SerialPort Port_Com;  //检测到物体信息
        public byte[] Read_buffer;// 创建读取数据缓冲区     
        public byte[] Send_buffer;// 创建发送数据缓冲区

        /// <summary>
        /// 打开串口并开启线程
        /// </summary>
        /// <param name="portName">串口名称</param>
        /// <param name="LinkString">串口相关配置</param>
        /// <returns></returns>
        public bool Init_Com(string portName, string LinkString, int Gz_num, int Gm_jj, int Zero_high, int xiao_lowest_point, int xiao_highest_point, int er_num1, int er_num2, int er_num3)
        {
            // 挂车头最高触发处取光幕顶端: every beam above high_point counts
            initPara(Gz_num, Gm_jj, Zero_high, xiao_lowest_point, xiao_highest_point, er_num1, er_num2, er_num3, Zero_high + Gz_num * Gm_jj);
            // With gc_highest_point passed as Zero_high + Gz_num * Gm_jj, initPara yields
            // gc_high_point = Gz_num, the full beam count.
            try
            {
                Port_Com = new SerialPort();
                if (Port_Com.IsOpen) Port_Com.Close();  //如果串口已打开则先关闭！
                //设置要操作的串口名称
                Port_Com.PortName = portName;
                //串口波特率
                Port_Com.BaudRate = Int32.Parse(LinkString.Split(',').GetValue(0).ToString());
                //串口数据位
                Port_Com.DataBits = Int32.Parse(LinkString.Split(',').GetValue(2).ToString());
                //串口停止位
                switch (LinkString.Split(',').GetValue(3).ToString().ToUpper())
                {
                    case "1":
                        Port_Com.StopBits = StopBits.One;
                        break;
                    case "1.5":
                        Port_Com.StopBits = StopBits.OnePointFive;
                        break;
                    case "2":
                        Port_Com.StopBits = StopBits.Two;
                        break;
                    default:
                        Port_Com.StopBits = StopBits.One;
                        break;
                }
                //串口校验位
                switch (LinkString.Split(',').GetValue(1).ToString().ToUpper())
                {
                    case "N":
                        Port_Com.Parity = Parity.None;
                        break;
                    case "O":
                        Port_Com.Parity = Parity.Odd;
                        break;
                    case "E":
                        Port_Com.Parity = Parity.Even;
                        break;
                    case "M":
                        Port_Com.Parity = Parity.Mark;
                        break;
                    case "S":
                        Port_Com.Parity = Parity.Space;
                        break;
                    default:
                        Port_Com.Parity = Parity.None;
                        break;
                }

                // The thread is only created here and started after Open succeeds; if Open throws,
                // the exception is rethrown and no thread runs.
                readThread = new Thread(Resolve);  //设置开始与暂停关联方法，分别初始化线程
                //创建通讯端口对象并设置相关参数
                Port_Com.Open();  //打开串口

                //创建线程对象       
                _continue = true;  //线程工作启动标志
                readThread.Start();//开始工作后台进程
                if (Port_Com.IsOpen)
                {
                    // Self-check: while the flag is set, the reader thread copies arrivals into
                    // Temp_byte, and this thread waits about 120 ms to see whether anything came
                    // in.
                    _check_status = true;
                    Thread.Sleep(20);
                    Temp_byte.Clear();
                    //控制器自检
                    Thread.Sleep(100);
                    // Silence from the controller triggers the SERIES command twice, 100 ms apart;
                    // in both branches the flag is cleared afterwards.
                    if (Temp_byte.Count == 0)  //亮暗串联失败
                    {
                        _check_status = false;
                        SendData("SERIES");  //串联亮暗指令
                        Thread.Sleep(100);
                        SendData("SERIES");  //串联亮暗指令
                    }
                    else
                    {
                        _check_status = false;
                        Temp_byte.Clear();
                    }
                    // true only reports that the port opened; the self-check result does not
                    // change it.
                    return true;
                }
                else
                    return false;


            }
            catch (Exception er) { throw er; }
        }

        /// <summary>
        /// 参数初始化
        /// </summary>
        /// <param name="Gz_num">亮光幕光轴数量</param>
        /// <param name="Gm_jj">亮、暗光幕间距</param>
        /// <param name="Zero_high">光幕：亮暗光幕上部关联光轴中心点垂直间距、车：底盘高度</param>
        /// <param name="xiao_lowest_point">银硝最低触发处高度</param>
        /// <param name="xiao_highest_point">银硝最高触发处高度</param>
        /// <param name="er_num1">取低处点数：银硝</param>
        /// <param name="er_num2">取高处点数：车尾/挂车头</param>
        /// <param name="er_num3">取高处点数：挂车头</param>
        /// <param name="gc_highest_point">挂车头最高触发处高度</param>
        public void initPara(int Gz_num, int Gm_jj, int Zero_high, int xiao_lowest_point, int xiao_highest_point, int er_num1, int er_num2, int er_num3, int gc_highest_point)
        {
            // Integer division, so beams past a multiple of 8 are ignored here too.
            GuangMu_GuangZhouShu = Gz_num / 8;
            GuangMu_JianJu = Gm_jj;
            Base_High = Zero_high;

            point_num1 = er_num1;
            point_num2 = er_num2;
            point_num3 = er_num3;

            // Heights become beam indexes by subtracting the base and dividing by the spacing,
            // truncating: Zero_high 100, spacing 10 and lowest 300 give index 20, and highest 500
            // gives 40.
            low_point = (xiao_lowest_point - Base_High) / GuangMu_JianJu;
            high_point = (xiao_highest_point - Base_High) / GuangMu_JianJu;
            // Init_Com passes a value that makes this equal Gz_num; with Gz_num 60 it is 60 while
            // the bits only reach index 55, so the Resolve loop bound of N * 8 is the limit that
            // applies.
            gc_high_point = (gc_highest_point - Base_High) / GuangMu_JianJu;
        }

        /// <summary>
        /// 线程数据处理
        /// </summary>
        public void Resolve()
        {
            while (_continue)
            {
                ReadData();  //数据读取

                // Frame: 0x95 0x9A, three more bytes, N beam bytes at indexes 5 to N + 4, then one
                // checksum byte at N + 5; N = 8 gives 14 bytes.
                if (All_Content_byte.Count >= (GuangMu_GuangZhouShu + 6)) //如果已经收到的数据超过了一整帧数据量，则开始处理
                {
                    if (All_Content_byte[0] == 0x95 && All_Content_byte[1] == 0x9A)  //判断头和命令是否正确
                    {
                        // The checksum is the low 8 bits of the sum of the first N + 5 bytes, as
                        // computed by Jiaoyan.
                        if (All_Content_byte[(GuangMu_GuangZhouShu + 5)] == Jiaoyan(All_Content_byte.Take(GuangMu_GuangZhouShu + 5).ToArray()))
                        {
                            // Removes 5 header bytes, copies N beam bytes, then removes those N
                            // plus the checksum byte: N + 6 in total, so the buffer starts at the
                            // next frame.
                            All_Content_byte.RemoveRange(0, 5);  //去除通讯头
                            Msg_recevied.Clear();     //清空上一次收集的匹配数据   
                            Msg_recevied.AddRange(All_Content_byte.Take(GuangMu_GuangZhouShu));  //检验合格则收集匹配数据  
                            All_Content_byte.RemoveRange(0, GuangMu_GuangZhouShu + 1);  //去除匹配数据部分

                            if (Msg_recevied.Count >= GuangMu_GuangZhouShu)   //将这一次收集的值进行分析
                            {
                                List<int> beamBits = new List<int>();
                                // beamBits has N × 8 entries; entry k is bit k % 8 of beam byte k /
                                // 8.
                                for (int j = 0; j < GuangMu_GuangZhouShu; j++) beamBits.AddRange(transformation(Msg_recevied[j]));
                                Msg_recevied.RemoveRange(0, GuangMu_GuangZhouShu);  //去除已经分析完成的匹配数据  
                                #region 处理情况
                                int A = 0;  //前银硝
                                // Counts beams in the range [low_point, high_point) that read 0.
                                for (int i = low_point; i < high_point; i++)
                                {
                                    if (beamBits[i] == 0)
                                        A++;
                                }

                                int B = 0;  //前银车尾
                                // Counts beams below low_point that read 1.
                                for (int i = 0; i < low_point; i++)
                                {
                                    if (beamBits[i] == 1)
                                        B++;
                                }

                                int C = 0;  //挂车头
                                // Counts beams from high_point up to the smaller of gc_high_point
                                // and N * 8 that read 1.
                                for (int i = high_point; i < (GuangMu_GuangZhouShu * 8); i++) //最高挡住处是银硝上点，不处理
                                {
                                    if (i < gc_high_point)  //只看车高度内，超高返回值
                                    {
                                        if (beamBits[i] == 1)
                                            C++;
                                    }
                                }

                                // Thresholds are strict: with point_num1 = 3, A = 2 sets the flag
                                // and A = 3 clears it; C must exceed point_num3. Every accepted
                                // frame overwrites all three flags.
                                if (A < point_num1) QianYinXiao_Status = true; else QianYinXiao_Status = false;    //第三状态：指定范围控制信号触发，表示“前银硝”
                                if (B < point_num2) QianYinCheWei_Status = true; else QianYinCheWei_Status = false;  //第二状态：上部非功能区域信号触发，表示“前银车尾”               
                                if (C > point_num3) GuaCheTou_Status = true; else  GuaCheTou_Status = false;  //第一状态：非功能区域信号触发，表示“挂车头”
                                #endregion
                            }
                        }
                        else  //校验不合格，清除首部及149前的所有数据
                        {
                            // After a checksum failure both header bytes are dropped and the
                            // buffer resyncs to the next 0x95; continue skips the backlog trim and
                            // the sleep, so the next frame is tried at once.
                            All_Content_byte.RemoveRange(0, 2);
                            int idx = All_Content_byte.IndexOf(0x95);
                            if (idx > 0) All_Content_byte.RemoveRange(0, idx);  //去除149前数据
                            else if (idx < 0) All_Content_byte.Clear();//可能因故障864个数据没有校验通过问题！清除所有接收到的数据
                            continue;
                        }
                    }
                    else //不是从149开始则一个个向后移动一位，改为每次收到数据后均进行该处理
                    {
                        // When byte 0 is not the header, one byte is dropped before the next 0x95
                        // is searched for; if that 0x95 is already at index 0, nothing more is
                        // removed.
                        All_Content_byte.RemoveRange(0, 1);
                        int idx = All_Content_byte.IndexOf(0x95);
                        if (idx > 0) All_Content_byte.RemoveRange(0, idx);  //去除149前数据
                        else if (idx < 0) All_Content_byte.Clear();//可能因故障864个数据没有校验通过问题！清除所有接收到的数据
                        continue;
                    }
                }

                // With five or more frames' worth buffered, everything before the last 0x95 is
                // dropped, so only the newest frame start survives.
                if (All_Content_byte.Count >= ((GuangMu_GuangZhouShu + 6) * 5))
                {
                    int idx = All_Content_byte.LastIndexOf(0x95);
                    if (idx > 0) All_Content_byte.RemoveRange(0, idx);  //去除149前数据
                    else if (idx < 0) All_Content_byte.Clear();//可能因故障864个数据没有校验通过问题！清除所有接收到的数据
                }
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// 读取数据
        /// </summary>
        /// <returns></returns>
        public bool ReadData()
        {
            try
            {
                // Drains only the bytes already buffered and returns whether any were read;
                // exceptions are rethrown onto the reader thread.
                if (Port_Com.BytesToRead > 0)
                {
                    int n = Port_Com.BytesToRead;
                    Read_buffer = new byte[n];  //创建缓冲区，长度为“n”
                    //循环读取，并返回缓冲区
                    Port_Com.Read(Read_buffer, 0, n);

                    All_Content_byte.AddRange(Read_buffer.ToList());  //将新读到的数据加入到接收数据集合中

                    // Copies bytes for the self-check in Init_Com only while its flag is set.
                    if (_check_status)  //如果控制器自检中
                        Temp_byte.AddRange(Read_buffer.ToList());
                    return true;
                }
                return false;
            }
            catch (Exception er) { throw er; }
        }

        /// <summary>
        /// 校验和计算
        /// </summary>
        /// <param name="DataToCheck">需检验字节数组</param>
        /// <returns></returns>
        private byte Jiaoyan(byte[] DataToCheck)
        {
            Int32 iCheckSum = 0;
            foreach (byte Temp in DataToCheck) iCheckSum += Temp;
            // Example: the SERIES command bytes 0x95, 0x9A, 0x08, 0x00 sum to 311, and 311 % 256 =
            // 55, that is 0x37.
            iCheckSum %= 256;  //低8位
            return Convert.ToByte(iCheckSum);
        }

        /// <summary>
        /// 关闭串口及结束线程
        /// </summary>
        /// <returns></returns>
        public bool Close_Com()
        {
            bool Sucess = false;
            try
            {
                // Order: stop the loop, abort the thread, send STATUS, then close the port, so
                // that STATUS goes out before the port closes; Init_Com must have run, since
                // readThread and Port_Com are created there.
                _continue = false;  //线程工作启动标志
                readThread.Abort();  //关闭线程
                SendData("STATUS");  //光幕断开连接，控制器进入默认工作状态
                Port_Com.Close();  //关闭串口
                Sucess = true;

            }
            catch (Exception er) { throw er; }
            return Sucess;
        }

        /// <summary>
        /// 转换
        /// </summary>
        /// <param name="Dn">待转换的字节</param>
        /// <returns></returns>
        public List<int> transformation(byte Dn)
        {
            // Splits the byte into a low nibble (a) and a high nibble (b) and emits the low one
            // first, each least significant bit first, so Result[k] is bit k of Dn.
            List<int> Result = new List<int>();

            int b = Dn / 16;  //商
            int a = Dn % 16;  //余数

            // Example: 0x35 gives a = 5, which emits 1,0,1,0, and b = 3, which emits 1,1,0,0,
            // matching the bits of 0x35 from bit 0 to bit 7.
            switch (a)
            {
                case 0:
                    Result.AddRange(new int[4] { 0, 0, 0, 0 }); //第8位0、第7位0、第6位0、第5位0
                    break;
                case 1:
                    Result.AddRange(new int[4] { 1, 0, 0, 0 });
                    break;
                case 2:
                    Result.AddRange(new int[4] { 0, 1, 0, 0 });
                    break;
                case 3:
                    Result.AddRange(new int[4] { 1, 1, 0, 0 });
                    break;
                case 4:
                    Result.AddRange(new int[4] { 0, 0, 1, 0 });
                    break;
                case 5:
                    Result.AddRange(new int[4] { 1, 0, 1, 0 });
                    break;
                case 6:
                    Result.AddRange(new int[4] { 0, 1, 1, 0 });
                    break;
                case 7:
                    Result.AddRange(new int[4] { 1, 1, 1, 0 });
                    break;
                case 8:
                    Result.AddRange(new int[4] { 0, 0, 0, 1 });
                    break;
                case 9:
                    Result.AddRange(new int[4] { 1, 0, 0, 1 });
                    break;
                case 10:
                    Result.AddRange(new int[4] { 0, 1, 0, 1 });
                    break;
                case 11:
                    Result.AddRange(new int[4] { 1, 1, 0, 1 });
                    break;
                case 12:
                    Result.AddRange(new int[4] { 0, 0, 1, 1 });
                    break;
                case 13:
                    Result.AddRange(new int[4] { 1, 0, 1, 1 });
                    break;
                case 14:
                    Result.AddRange(new int[4] { 0, 1, 1, 1 });
                    break;
                case 15:
                    Result.AddRange(new int[4] { 1, 1, 1, 1 });
                    break;
            }

            // The high nibble fills Result[4] to Result[7].
            switch (b)
            {
                case 0:
                    Result.AddRange(new int[4] { 0, 0, 0, 0 }); //第4位0、第3位0、第2位0、第1位0
                    break;
                case 1:
                    Result.AddRange(new int[4] { 1, 0, 0, 0 });
                    break;
                case 2:
                    Result.AddRange(new int[4] { 0, 1, 0, 0 });
                    break;
                case 3:
                    Result.AddRange(new int[4] { 1, 1, 0, 0 });
                    break;
                case 4:
                    Result.AddRange(new int[4] { 0, 0, 1, 0 });
                    break;
                case 5:
                    Result.AddRange(new int[4] { 1, 0, 1, 0 });
                    break;
                case 6:
                    Result.AddRange(new int[4] { 0, 1, 1, 0 });
                    break;
                case 7:
                    Result.AddRange(new int[4] { 1, 1, 1, 0 });
                    break;
                case 8:
                    Result.AddRange(new int[4] { 0, 0, 0, 1 });
                    break;
                case 9:
                    Result.AddRange(new int[4] { 1, 0, 0, 1 });
                    break;
                case 10:
                    Result.AddRange(new int[4] { 0, 1, 0, 1 });
                    break;
                case 11:
                    Result.AddRange(new int[4] { 1, 1, 0, 1 });
                    break;
                case 12:
                    Result.AddRange(new int[4] { 0, 0, 1, 1 });
                    break;
                case 13:
                    Result.AddRange(new int[4] { 1, 0, 1, 1 });
                    break;
                case 14:
                    Result.AddRange(new int[4] { 0, 1, 1, 1 });
                    break;
                case 15:
                    Result.AddRange(new int[4] { 1, 1, 1, 1 });
                    break;
            }

            return Result;
        }

        /// <summary>
        /// 约定控制器指令
        /// </summary>
        /// <param name="CMD"></param>
        public void SendData(string CMD)
        {
            try
            {
                // Unknown commands fall to the default and send the same three bytes as STATUS.
                switch (CMD.ToUpper())
                {
                    case "STATUS":
                        byte[] BB_Status = new byte[] { 0x55, 0x5A, 0xAF };
                        Send_buffer = BB_Status;
                        break;
                    case "SERIES":
                        // SERIES sends the header, the beam byte count and a checksum; a count
                        // above 255 makes Convert.ToByte throw, which is rethrown.
                        byte[] BB_Series = new byte[] { 0x95, 0x9A, Convert.ToByte(GuangMu_GuangZhouShu),0x00 };
                        // The checksum is computed while index 3 is still zero, so it covers only
                        // the first three bytes.
                        BB_Series[3] = Jiaoyan(BB_Series);
                        Send_buffer = BB_Series;
                        break;
                    default:
                        byte[] BB_Default = new byte[] { 0x55, 0x5A, 0xAF };
                        Send_buffer = BB_Default;
                        break;
                }
                // Send_buffer keeps the last command sent; write exceptions are rethrown to the
                // caller.
                Port_Com.Write(Send_buffer, 0, Send_buffer.Length);
            }
            catch (Exception) { throw; }
        }
    }
}
