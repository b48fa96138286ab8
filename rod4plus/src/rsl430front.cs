/*
 * Receives scanner datagrams on a bound UDP socket, wraps each recognised packet in a shared byte
 * buffer, and turns each pair of packets into one list of 901 Cartesian points. The Proccess
 * thread appends each packet to All_Content_byte between a 0x5a start marker and a 0xa5 end
 * marker. The Resolve thread calls resolve, which takes two frames out of that buffer and appends
 * their 16-bit distances to receiveBeamLength. Both threads share the buffer under contentLock.
 * The override of init_equipment creates the socket and starts both threads, and close_equipment
 * stops them.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Collections.Generic;
using System.Threading;
using System.Linq;


namespace rod4plus
{
    /// <summary>
    /// RSL scanner over UDP. Each scan comes in two packets, 490 and 411 beams, 901 in all; they
    /// are read as a 270 degree scan from -45 degrees like the Sick's, 0.3 degrees apart.
    /// </summary>
    public class Rsl : LaserParent
    {
        /// <summary>
        /// Outcome code of the last resolve call: 13 when two frames were read, other positive
        /// codes for a missing, incomplete or dropped frame, and negative codes for too little
        /// data, an empty remainder or an exception.
        /// </summary>
        public int resolveStatus = 0;

        public Rsl(int leanindex, Direction dir)
        {
            dataCount = 901;
            // Each beam is 0.3 degrees apart, so beams 0 to 900 span 270 degrees; a lean index of
            // 200 turns every beam by 60 degrees in Resolve.
            resolution = 270d / 900d;
            LeanIndexMax = 200;
            LeanIndexMin = -200;
            setParaValue(ParaType.LEANINDEX, leanindex);
            _LaserDirection = dir;
            _IsAuthorizated = true;
        }

        /// <summary>
        /// 保存所有读取的二进制内容
        /// </summary>
        public List<byte> All_Content_byte = new List<byte>();
        /// <summary>
        /// Distances decoded by resolve, in beam order across both frames; Resolve converts them
        /// only when exactly dataCount are present.
        /// </summary>
        public List<int> receiveBeamLength = new List<int>();
        /// <summary>
        /// Guards All_Content_byte between the receive thread's appends and resolve's reads and
        /// removals.
        /// </summary>
        private readonly object contentLock = new object();
        /// <summary>
        /// 特征参数变量
        /// </summary>
        public tagBeamDescription deamdescription=new tagBeamDescription();
        /// <summary>
        /// 线程
        /// </summary>
        private Thread thread = null;
        /// <summary>
        /// UDP客户端
        /// </summary>
        private UdpClient udpcRecv;
        /// <summary>
        /// UDP对象
        /// </summary>
        Socket client;
        /// <summary>
        /// 初始化设备(方法重载)
        /// </summary>
        /// <param name="ip">IP</param>
        /// <param name="port">端口</param>
        /// <returns></returns>
        public override bool init_equipment(string ip, string port)
        {
            try
            {
                client = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // Binds to the given local address and port; a bad address or port string throws,
                // and the method returns false.
                client.Bind(new IPEndPoint(IPAddress.Parse(ip), int.Parse(port)));
 
                thread = new Thread(Proccess);
                thread.Start();
                // The flag is set before the Resolve thread starts because its loop runs only
                // while the flag is true.
                _IsInitialed = true;
                new Thread(Resolve).Start();

                return true;
            }
            catch (Exception )
            {
                 
                return false;
            }
        }

        /// <summary>
        /// Unlike the override, this overload only starts the receive thread: _IsInitialed is not
        /// set and no Resolve thread is started; the exception text is returned in msg.
        /// </summary>
        public bool init_equipment(string ip, string port,out string msg)
        {
            msg = "";
            try
            {
                client = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                client.Bind(new IPEndPoint(IPAddress.Parse(ip), int.Parse(port)));

                thread = new Thread(Proccess);
                thread.Start();

                return true; 
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 关闭雷达(方法重载)
        /// </summary> 
        public override bool close_equipment()
        {
            
            try
            {
                try
                {
                    // Clearing the flag lets the Resolve loop exit at its next check; any
                    // exception from the abort or close is ignored, so the method returns true.
                    _IsInitialed = false;
                    thread.Abort();
                    client.Close();
                }
                catch { }
            }
            catch { }
            return true;
        }

        /// <summary>
        /// 解析线程：每解析出完整一圈（901个距离），换算成坐标点
        /// </summary>
        private void Resolve()
        {
            while (_IsInitialed)
            {
                Thread.Sleep(2);
                // On false the loop skips the Clear, so beams from a half-read pair stay; the next
                // count then differs from dataCount and that scan is dropped.
                if (!resolve())
                    continue;
                if (receiveBeamLength.Count == dataCount)
                {
                    int directionXs = _LaserDirection == Direction.DIR_RIGHT ? -1 : 1;
                    List<LaserPoint> points = new List<LaserPoint>();
                    for (int j = 0; j < dataCount; j++)
                    {
                        // Beam j lies at -45 + (leanindex + j) * 0.3 degrees, converted to
                        // radians; with leanindex 0, beam 150 lies at 0 degrees (along x) and beam
                        // 450 at 90 degrees (along y).
                        double angle = (-45 + leanindex * resolution + j * resolution) * 3.1415926 / 180;
                        // DIR_RIGHT mirrors x, so a distance of 1000 at 0 degrees gives (-1000, 0)
                        // instead of (1000, 0); coordinates are truncated to int.
                        points.Add(new LaserPoint((int)(directionXs * receiveBeamLength[j] * Math.Cos(angle)), (int)(receiveBeamLength[j] * Math.Sin(angle))));
                    }
                    MDILengthList = points;
                }
                receiveBeamLength.Clear();
            }
        }
        /// <summary>
        /// 网络传输进程函数
        /// </summary>
        private void Proccess()
        {
            while (true)
            {
                try
                {
                    IPEndPoint senderr = new IPEndPoint(IPAddress.Any, 0);
                    EndPoint Remote = (EndPoint)senderr;
                    byte[] recData = new byte[1024 * 10]; // 10KB
                    // Blocks until a datagram arrives; any receive error is swallowed, so the loop
                    // keeps waiting.
                    int recLen1 = client.ReceiveFrom(recData, ref Remote);
                    lock (contentLock)
                    if (recLen1 > 800)//若端口接收到的字节个数 大于800 执行 
                    {
                        //第一组数据
                        if (recData[0] == 0xe8 && recData[1] == 0x03)
                        {
                            // Length bytes e8 03 read little-endian give 1000, the 490-beam frame:
                            // 20 header bytes plus 490 two-byte distances.
                            All_Content_byte.Add((byte)0x5a);
                            byte[] data__ = new byte[recLen1];


                            System.Array.Copy(
                                              recData,
                                              0,
                                              data__,
                                              0,
                                              1000);
                            All_Content_byte.AddRange(data__);
                            All_Content_byte.Add((byte)0xa5);
                        }
                        //第二组数据
                        else if (recData[0] == 0x4a && recData[1] == 0x03)
                        {
                            // Length bytes 4a 03 give 842 = 1000 - 158, the 411-beam frame: 20
                            // header bytes plus 411 two-byte distances.
                            All_Content_byte.Add((byte)0x5a);
                            byte[] data__ = new byte[recLen1];


                            System.Array.Copy(
                                              recData,
                                              0,
                                              data__,
                                              0,
                                              1000 - 158);
                            All_Content_byte.AddRange(data__);
                            All_Content_byte.Add((byte)0xa5);
                        }
                        else if (recData[0] == 0x30 && recData[1] == 0x00)
                        {
                            // Packets starting with 30 00 carry a 48-byte prefix, so the frame is
                            // copied from offset 48 at its exact length of 1000 or 842 bytes.
                            if(recData[48] == 0xe8 && recData[49] == 0x03)
                            {
                                All_Content_byte.Add((byte)0x5a);
                                byte[] data__ = new byte[1000];


                                System.Array.Copy(
                                                  recData, 48,
                                                  data__,
                                                  0,
                                                  1000);
                                All_Content_byte.AddRange(data__);
                                All_Content_byte.Add((byte)0xa5);
                            }
                            else if (recData[48] == 0x4a && recData[49] == 0x03)
                            {
                                All_Content_byte.Add((byte)0x5a);
                                byte[] data__ = new byte[1000 - 158];


                                System.Array.Copy(
                                                  recData, 48,
                                                  data__,
                                                  0,
                                                  1000 - 158);
                                All_Content_byte.AddRange(data__);
                                All_Content_byte.Add((byte)0xa5);
                            }
                        }
                    }
                }
                catch
                {
                }

            }
        }
        /// <summary>
        /// 解析数据
        /// </summary>
        /// <returns></returns>
        public bool resolve()
        {
          
        lock (contentLock)
        try
            {
                if (All_Content_byte == null)
                {
                    resolveStatus = -1;
                    return false;
                }
                // 1846 bytes is the smallest buffer that holds both wrapped packets: 1000 + 2
                // marker bytes plus 842 + 2 marker bytes.
                if (All_Content_byte.Count >= 1846)
                {
                    int frameStart = 0;
                    int i = 0;
                    //找出位置
                    frameStart = All_Content_byte.IndexOf(0x5a);
                    // Statuses 1 and 2 leave the buffer untouched, so later packets can complete
                    // the frame.
                    if (frameStart == -1)
                    {
                        resolveStatus = 1;
                        return false;
                    }
                    if (All_Content_byte.Count < (frameStart + 2 + 20))
                    {
                        resolveStatus = 2;
                        return false;
                    }
                    //帧长度
                    uint lenght = (uint)(All_Content_byte[frameStart + 4] << 24) | ((uint)(All_Content_byte[frameStart + 3] << 16)) | ((uint)(All_Content_byte[frameStart + 2] << 8)) | All_Content_byte[frameStart + 1];
                    // The length is the four bytes after the marker, read little-endian; i is
                    // where the 0xa5 end marker must sit, so frameStart 0 and length 1000 give i =
                    // 1001.
                    i =(int)( frameStart + 1 + lenght);
                    if (All_Content_byte.Count < (frameStart + 2 + lenght))
                    {
                        resolveStatus = 4;
                        return false;
                    }

                    // Byte 13 of the first packet must be zero; otherwise everything up to and
                    // including i is discarded.
                    if (All_Content_byte[frameStart + 2 + 8 + 4] != 0)
                    {
                        resolveStatus = 5;
                        All_Content_byte.RemoveRange(0, i + 1);
                        return false;
                    }
                    

                    // A missing end marker means the frame boundary is off, so the same span is
                    // discarded and the next call searches the bytes that follow.
                    if (!(All_Content_byte[i] == 0XA5))
                    {
                        resolveStatus = 6;
                        All_Content_byte.RemoveRange(0, i + 1);
                        return false;
                    }

                    // Distances start 20 bytes into the packet as little-endian 16-bit values; a
                    // 1000-byte frame yields (1000 - 20) / 2 = 490 of them.
                    for (int i1 = frameStart + 1 + 20; i1 < frameStart + 1 + lenght; i1 += 2)
                    {
                        receiveBeamLength.Add((int)(UInt16)(All_Content_byte[i1] | All_Content_byte[i1 + 1] << 8));
                    }

                    //删除已经放进数据集合中的数据
                    All_Content_byte.RemoveRange(0, i+1);
                    // The second frame is parsed the same way, without the zero-byte and
                    // end-marker checks; if it is still incomplete, the first frame's distances
                    // stay in receiveBeamLength.
                    if (All_Content_byte.Count > 0)
                    {
                        frameStart = 0;
                        i = 0;
                        //找出位置
                        frameStart = All_Content_byte.IndexOf(0x5a);
                        if (frameStart == -1)
                        {
                            resolveStatus = 7;
                            return false;
                        }
                        if (All_Content_byte.Count < (frameStart + 2 + 20))
                        {
                            resolveStatus = 8;
                            return false;
                        }
                        //帧长度
                        lenght = (uint)((((uint)(All_Content_byte[frameStart + 4])) << 24) |
                                     (All_Content_byte[frameStart + 3] << 16) |
                                      (All_Content_byte[frameStart + 2] << 8) |
                                      All_Content_byte[frameStart + 1]);


                        i = (int)(frameStart + 1 + lenght);
                        if (All_Content_byte.Count < (frameStart + 2 + lenght))
                        {
                            resolveStatus = 10;
                            return false;
                        }

                        // An 842-byte frame adds (842 - 20) / 2 = 411 distances, which brings the
                        // total to 901.
                        for (int i1 = frameStart + 1 + 20; i1 < frameStart + 1 + lenght; i1 += 2)
                        {
                            receiveBeamLength.Add((int)(UInt16)(All_Content_byte[i1] | All_Content_byte[i1 + 1] << 8));
                        }

                        All_Content_byte.RemoveRange(0, i+1);
                        
                        resolveStatus = 13;
                        return true;
                    }
                    resolveStatus = -2;
                    return false;
                }
                resolveStatus = -3;
                return false;
            }
            catch (Exception)
            {
                // Any exception, such as an index past the end, reports -4 and leaves the buffer
                // as it was at that point.
                resolveStatus = -4;
                return false;
            }
        }
    

    }
}
