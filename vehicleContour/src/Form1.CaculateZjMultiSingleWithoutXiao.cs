/*
 * Turns wheel-sensor sample streams into wheelbases, using a list of positions that lines up with
 * the samples by index. caculateZjMultiSingleWithoutXiao reads up to five shared sample fields and
 * handles each one the same way. It runs the stream through filter(...,5), finds the rising and
 * falling edges, pairs them into wheel pulses, and takes the distances between the pulse
 * midpoints. It then merges the per-sensor lists into one averaged list. caculateZj works on a
 * single stream it is given and measures only between rising edges. Both log through
 * ini.INIIO.saveLogInf with carTested.CLHP as prefix, and on a SystemException they log the
 * message and return whatever they had built so far.
 */
using Emgu.CV;
using Emgu.CV.Structure;
using System;
using System.Collections.Generic;
using System.Linq;
using SYS_MODEL;
using ini;
using System.Data.SqlClient;
using MatrixEquation;
using rod4plus;
using System.Data.Common;
using System.IO.Ports;
using System.Windows.Forms;
using daLeiInter;
using System.Security.Cryptography;
using configIni;
using Microsoft.VisualBasic;

namespace vehicleContour
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// One sample stream per sensor, read by index in step with lengthlist. These must be
        /// filled before caculateZjMultiSingleWithoutXiao runs. The method only reads them and
        /// never clears them, so clearing between runs is up to the code that fills them.
        /// </summary>
        List<bool> zj1ProcessData = new List<bool>();
        List<bool> zj2ProcessData = new List<bool>();
        List<bool> zj3ProcessData = new List<bool>();
        List<bool> zj4ProcessData = new List<bool>();
        List<bool> zj5ProcessData = new List<bool>();

        /// <summary>
        /// Returns one wheelbase per pair of neighbouring wheel pulses, so a clean pass over n
        /// wheels gives n-1 values. gds sets how many of the five sensor fields are read. gc, qian
        /// and qianx set which edges count, by comparing each edge position with a per-sensor
        /// threshold.
        /// </summary>
        private List<int> caculateZjMultiSingleWithoutXiao(List<int> lengthlist, int gds, bool gc, bool qian, int qianx, int xiaostartlength)
        {
            ini.INIIO.saveLogInf(carTested.CLHP + "_计算轴距:多组单光电测试算法(2016-10-08修改)|轴数：未知|光电数:" + gds.ToString()
                + "|挂车：" + (gc ? "是" : "否") + "|qianx:" + qianx.ToString() + "|xiaostartlength:" + xiaostartlength.ToString());

            // l1u and l1d hold the rising- and falling-edge positions of whichever sensor is being
            // read. They are reused for sensors 2 to 5 and cleared before each one.
            List<int> l1u = new List<int>();
            List<int> l1d = new List<int>();
            List<int> l1zj = new List<int>();//上下边沿得出的轴距1（光电1）

            List<int> l2zj = new List<int>();//上下边沿得出的轴距2（光电2）

            List<int> l3zj = new List<int>();//上下边沿得出的轴距3（光电3）

            List<int> l4zj = new List<int>();//上下边沿得出的轴距4（光电4）

            List<int> l5zj = new List<int>();//上下边沿得出的轴距5（光电5）

            // The merged result. The catch block also returns it, so a failure hands back this
            // list in whatever state it had reached.
            List<int> l6 = new List<int>();
            try
            {
                List<bool> jzzj1ProcessData = new List<bool>();

                // lengthlist must have at least as many items as the filtered stream, because
                // edges index it with i and i+1. A shorter lengthlist throws
                // ArgumentOutOfRangeException, which the catch turns into an early return of the
                // still-empty l6.
                jzzj1ProcessData = filter(zj1ProcessData,5);
                ini.INIIO.saveLogInf(carTested.CLHP + "_光电对应长度数据:" + string.Join(",", lengthlist));
                ini.INIIO.saveLogInf(carTested.CLHP + "_光电1数据:" + string.Join(",", jzzj1ProcessData));

                // The loop stops one short of the end so that i+1 stays in range. An empty or
                // one-sample stream yields no edges and so no wheelbases for this sensor.
                for (int i = 0; i < jzzj1ProcessData.Count - 1; i++)    //根据滤波后的数据得到光电1车轮上下边沿的距离
                {
                    {
                        // A rising edge is recorded at the first true sample (i + 1) and a falling
                        // edge at the last true sample (i), so both ends lie inside the pulse. A
                        // falling edge is kept only after a kept rising edge, so l1d[j] closes the
                        // pulse opened by l1u[j].
                        if (!jzzj1ProcessData[i] && jzzj1ProcessData[i + 1])    //边沿上升沿时
                        {
                                    // Threshold T is qianx minus DistanceBetweenGmAndGd. With gc,
                                    // only edges below T are kept; with qian, only edges above T;
                                    // with neither, every edge. If both are true, the else-if
                                    // falls through, so every edge is kept except one exactly at
                                    // T. Example: qianx=8000 and a distance of 500 give T=7500, so
                                    // with gc alone an edge at 7600 is dropped.
                                    if (gc && lengthlist[i + 1] < (qianx - xzjdata.DistanceBetweenGmAndGd))
                                        l1u.Add(lengthlist[i + 1]);
                                    else if (qian && lengthlist[i + 1] > (qianx - xzjdata.DistanceBetweenGmAndGd))
                                        l1u.Add(lengthlist[i + 1]);
                                    else if (!gc && !qian)
                                        l1u.Add(lengthlist[i + 1]);
                        }
                        // Falling edges use the same threshold test as rising edges, applied to
                        // lengthlist[i], the last true sample.
                        if (jzzj1ProcessData[i] && !jzzj1ProcessData[i + 1] && l1d.Count < l1u.Count)    //边沿下降沿时
                        {
                                if (gc && lengthlist[i] < (qianx - xzjdata.DistanceBetweenGmAndGd))
                                    l1d.Add(lengthlist[i]);
                                else if (qian && lengthlist[i] > (qianx - xzjdata.DistanceBetweenGmAndGd))
                                    l1d.Add(lengthlist[i]);
                                else if (!gc && !qian)
                                    l1d.Add(lengthlist[i]);

                        }
                    }
                }
                // Fewer than two whole pulses give no wheelbase and leave this sensor's list
                // empty.
                if (l1d.Count >= 2)
                {
                    
                    // qqq and ss1 only copy the wheelbases for the log line. l1zj is the list that
                    // is used afterwards.
                    int qqq = l1d.Count - 1;
                    Int32[] ss1 = new Int32[qqq];
                    string s1 = "";
                    for (int j = 0; j < l1d.Count - 1; j++) //计算光电1的轴距
                    {
                        // Each wheelbase is the distance between the midpoints of two consecutive
                        // wheel pulses: (u[j]+d[j])/2 minus (u[j+1]+d[j+1])/2, truncated toward
                        // zero. For u0=5000, d0=4400, u1=2000, d1=1400 this gives (9400-3400)/2 =
                        // 3000. Only whole pulses are paired: a last rising edge whose falling
                        // edge was not kept is left out.
                        l1zj.Add((l1u[j] + l1d[j] - l1u[j + 1] - l1d[j + 1]) / 2);
                        ss1[j] = ((l1u[j] + l1d[j] - l1u[j + 1] - l1d[j + 1]) / 2);
                    }
                    
                    for (int j = 0; j < ss1.Count(); j++)
                    {
                        // The "00000" format pads each value to at least five digits (3000 is
                        // logged as "03000"). A negative value keeps its minus sign.
                        s1 += ss1[j].ToString("00000") + " ";
                    }
                    ini.INIIO.saveLogInf(carTested.CLHP + "_轴距1数组数据:" + s1);
                }
                // Sensor 2 runs only when gds is at least 2. Its threshold is T minus Zjdistance1.
                // Example: T=7500 and Zjdistance1=300 give 7200 for both of its edge tests.
                if (gds >= 2)
                {
                    // Clearing here stops sensor 1's edges from being paired with sensor 2's. The
                    // l1d.Count < l1u.Count check on falling edges depends on both lists starting
                    // empty.
                    l1u.Clear();
                    l1d.Clear();
                    // The same local is refilled with sensor 2's filtered stream, so the edge loop
                    // below reads sensor 2 only.
                    jzzj1ProcessData = filter(zj2ProcessData,5);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_光电2数据:" + string.Join(",", jzzj1ProcessData));
                    for (int i = 0; i < jzzj1ProcessData.Count - 1; i++)    //根据滤波后的数据得到光电2车轮上下边沿的距离
                    {
                        {
                            if (!jzzj1ProcessData[i] && jzzj1ProcessData[i + 1])    //边沿上升沿时
                            {
                                if (gc && lengthlist[i + 1] < (qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1))
                                    l1u.Add(lengthlist[i + 1]);
                                else if (qian && lengthlist[i + 1] > (qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1))
                                    l1u.Add(lengthlist[i + 1]);
                                else if (!gc && !qian)
                                    l1u.Add(lengthlist[i + 1]);
                            }

                            if (jzzj1ProcessData[i] && !jzzj1ProcessData[i + 1] && l1d.Count < l1u.Count)    //边沿下降沿时
                            {
                                if (gc && lengthlist[i] < (qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1))
                                    l1d.Add(lengthlist[i]);
                                else if (qian && lengthlist[i] > (qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1))
                                    l1d.Add(lengthlist[i]);
                                else if (!gc && !qian)
                                    l1d.Add(lengthlist[i]);
                            }
                        }
                    }

                    // As for sensor 1, fewer than two whole pulses leave l2zj empty. An empty l2zj
                    // then counts as invalid in the merge unless every other list is also empty.
                    if (l1d.Count >= 2)
                    {
                        System.Int32 qqq = l1d.Count - 1;
                        Int32[] ss1 = new Int32[qqq];
                        string s1 = "";
                        for (int j = 0; j < l1d.Count - 1; j++) //计算光电2的轴距
                        {
                            l2zj.Add((l1u[j] + l1d[j] - l1u[j + 1] - l1d[j + 1]) / 2);
                            ss1[j] = ((l1u[j] + l1d[j] - l1u[j + 1] - l1d[j + 1]) / 2);
                        }
                        for (int j = 0; j < ss1.Count(); j++)
                        {
                            s1 += ss1[j].ToString("00000") + " ";
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距2数组数据:" + s1);
                    }
                }
                // Sensor 3 subtracts both Zjdistance1 and Zjdistance2 from T. Each later sensor
                // takes off one more configured distance.
                if (gds >= 3)
                {
                    l1u.Clear();
                    l1d.Clear();
                    jzzj1ProcessData = filter(zj3ProcessData,5);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_光电3数据:" + string.Join(",", jzzj1ProcessData));
                    for (int i = 0; i < jzzj1ProcessData.Count - 1; i++)    //根据滤波后的数据得到光电3车轮上下边沿的距离
                    {

                        {
                            if (!jzzj1ProcessData[i] && jzzj1ProcessData[i + 1])    //边沿上升沿时
                            {
                                if (gc && lengthlist[i + 1] < (qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1- chanelconfigdata.Zjdistance2))
                                    l1u.Add(lengthlist[i + 1]);
                                else if (qian && lengthlist[i + 1] > (qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2))
                                    l1u.Add(lengthlist[i + 1]);
                                else if (!gc && !qian)
                                    l1u.Add(lengthlist[i + 1]);
                            }

                            if (jzzj1ProcessData[i] && !jzzj1ProcessData[i + 1] && l1d.Count < l1u.Count)    //边沿下降沿时
                            {
                                if (gc && lengthlist[i] < (qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2))
                                    l1d.Add(lengthlist[i]);
                                else if (qian && lengthlist[i] > (qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2))
                                    l1d.Add(lengthlist[i]);
                                else if (!gc && !qian)
                                    l1d.Add(lengthlist[i]);
                            }
                        }
                    }

                    // The same midpoint formula as sensor 1, giving l3zj.
                    if (l1d.Count >= 2)
                    {
                        System.Int32 qqq = l1d.Count - 1;
                        Int32[] ss1 = new Int32[qqq];
                        string s1 = "";
                        for (int j = 0; j < l1d.Count - 1; j++) //计算光电3的轴距
                        {
                            l3zj.Add((l1u[j] + l1d[j] - l1u[j + 1] - l1d[j + 1]) / 2);
                            ss1[j] = ((l1u[j] + l1d[j] - l1u[j + 1] - l1d[j + 1]) / 2);
                        }
                        for (int j = 0; j < ss1.Count(); j++)
                        {
                            s1 += ss1[j].ToString("00000") + " ";
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距3数组数据:" + s1);

                    }
                }
                // Sensor 4 subtracts Zjdistance1 to Zjdistance3 from T.
                if (gds >= 4)
                {
                    l1u.Clear();
                    l1d.Clear();
                    jzzj1ProcessData = filter(zj4ProcessData,5);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_光电4数据:" + string.Join(",", jzzj1ProcessData));
                    for (int i = 0; i < jzzj1ProcessData.Count - 1; i++)    //根据滤波后的数据得到光电4车轮上下边沿的距离
                    {

                        {
                            if (!jzzj1ProcessData[i] && jzzj1ProcessData[i + 1])    //边沿上升沿时
                            {
                                if (gc && lengthlist[i + 1] < (qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2 - chanelconfigdata.Zjdistance3))
                                    l1u.Add(lengthlist[i + 1]);
                                else if (qian && lengthlist[i + 1] > (qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2-chanelconfigdata.Zjdistance3))
                                    l1u.Add(lengthlist[i + 1]);
                                else if (!gc && !qian)
                                    l1u.Add(lengthlist[i + 1]);
                            }

                            if (jzzj1ProcessData[i] && !jzzj1ProcessData[i + 1] && l1d.Count < l1u.Count)    //边沿下降沿时
                            {
                                if (gc && lengthlist[i] < (qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2 - chanelconfigdata.Zjdistance3))
                                    l1d.Add(lengthlist[i]);
                                else if (qian && lengthlist[i] > (qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2 - chanelconfigdata.Zjdistance3))
                                    l1d.Add(lengthlist[i]);
                                else if (!gc && !qian)
                                    l1d.Add(lengthlist[i]);
                            }
                        }
                    }

                    if (l1d.Count >= 2)
                    {
                        System.Int32 qqq = l1d.Count - 1;
                        Int32[] ss1 = new Int32[qqq];
                        string s1 = "";
                        for (int j = 0; j < l1d.Count - 1; j++) //计算光电4的轴距
                        {
                            l4zj.Add((l1u[j] + l1d[j] - l1u[j + 1] - l1d[j + 1]) / 2);
                            ss1[j] = ((l1u[j] + l1d[j] - l1u[j + 1] - l1d[j + 1]) / 2);
                        }
                        for (int j = 0; j < ss1.Count(); j++)
                        {
                            s1 += ss1[j].ToString("00000") + " ";
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距4数组数据:" + s1);
                    }
                }
                // Sensor 5 subtracts Zjdistance1 to Zjdistance4 from T. No more than five sensors
                // are ever read, even when gds is larger.
                if (gds >= 5)
                {
                    l1u.Clear();
                    l1d.Clear();
                    jzzj1ProcessData = filter(zj5ProcessData,5);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_光电5数据:" + string.Join(",", jzzj1ProcessData));
                    for (int i = 0; i < jzzj1ProcessData.Count - 1; i++)    //根据滤波后的数据得到光电5车轮上下边沿的距离
                    {
                        {
                            if (!jzzj1ProcessData[i] && jzzj1ProcessData[i + 1])    //边沿上升沿时
                            {
                                if (gc && lengthlist[i + 1] < (qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2 - chanelconfigdata.Zjdistance3 - chanelconfigdata.Zjdistance4))
                                    l1u.Add(lengthlist[i + 1]);
                                else if (qian && lengthlist[i + 1] > (qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2 - chanelconfigdata.Zjdistance3 - chanelconfigdata.Zjdistance4))
                                    l1u.Add(lengthlist[i + 1]);
                                else if (!gc && !qian)
                                    l1u.Add(lengthlist[i + 1]);
                            }

                            if (jzzj1ProcessData[i] && !jzzj1ProcessData[i + 1] && l1d.Count < l1u.Count)    //边沿下降沿时
                            {
                                if (gc && lengthlist[i] < (qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2 - chanelconfigdata.Zjdistance3 - chanelconfigdata.Zjdistance4))
                                    l1d.Add(lengthlist[i]);
                                else if (qian && lengthlist[i] > (qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2 - chanelconfigdata.Zjdistance3 - chanelconfigdata.Zjdistance4))
                                    l1d.Add(lengthlist[i]);
                                else if (!gc && !qian)
                                    l1d.Add(lengthlist[i]);
                            }
                        }
                    }

                    if (l1d.Count >= 2)
                    {
                        System.Int32 qqq = l1d.Count - 1;
                        Int32[] ss1 = new Int32[qqq];
                        string s1 = "";
                        for (int j = 0; j < l1d.Count - 1; j++) //计算光电5的轴距
                        {
                            l5zj.Add((l1u[j] + l1d[j] - l1u[j + 1] - l1d[j + 1]) / 2);
                            ss1[j] = ((l1u[j] + l1d[j] - l1u[j + 1] - l1d[j + 1]) / 2);
                        }
                        for (int j = 0; j < ss1.Count(); j++)
                        {
                            s1 += ss1[j].ToString("00000") + " ";
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距5数组数据:" + s1);
                    }
                }

                // The merge below keeps only the sensors that saw the most wheelbases and averages
                // them position by position. maxzs stays 0 for gds == 1.
                int maxzs=0;
                if (gds == 1)
                {
                    // With one sensor, l1zj itself is returned, with no count check and no
                    // averaging.
                    l6 = l1zj;
                }
                else if (gds == 2)
                {
                    // maxzs is the largest per-sensor wheelbase count. A sensor that missed a
                    // wheel, or saw a stray pulse that fell short of this count, is left out.
                    maxzs = (l1zj.Count >= l2zj.Count) ? l1zj.Count : l2zj.Count;
                    ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:测得最大轴数为：" + maxzs);
                    // bs is one more than the number of sensors averaged so far. It is the divisor
                    // for the next sensor folded in.
                    int bs = 1;
                    // l6 starts as maxzs zeros. The first valid sensor overwrites them, because at
                    // bs=1 the old value is multiplied by 0.
                    for (int i = 0; i < maxzs; i++)
                        l6.Add(0);
                    // A sensor counts only if its list length equals maxzs, so the index i is
                    // always in range for it. A shorter list is skipped whole, not partly used.
                    if (l1zj.Count == maxzs)
                    {
                        for (int i = 0; i < maxzs; i++)
                        {
                            // A running mean with integer division at each step, so the truncation
                            // builds up. Example: 3000, 3005 and 3001 give 3000, then
                            // (3000+3005)/2=3002, then (3002*2+3001)/3=3001.
                            l6[i] = ((l6[i] * (bs - 1)) + l1zj[i]) / bs;
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电1测得轴数有效");
                        bs++;
                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电1测得轴数无效");
                    }
                    if (l2zj.Count == maxzs)
                    {
                        for (int i = 0; i < maxzs; i++)
                        {
                            l6[i] = ((l6[i] * (bs - 1)) + l2zj[i]) / bs;
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电2测得轴数有效");
                        bs++;
                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电2测得轴数无效");
                    }
                }
                else if (gds == 3)
                {
                    // The three-sensor case uses the same scheme, with maxzs taken over three
                    // lists.
                    maxzs = (l1zj.Count >= l2zj.Count) ? l1zj.Count : l2zj.Count;
                    maxzs = (maxzs >= l3zj.Count) ? maxzs : l3zj.Count;
                    ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:测得最大轴数为：" + maxzs);

                    int bs = 1;
                    for (int i = 0; i < maxzs; i++)
                        l6.Add(0);
                    if (l1zj.Count == maxzs)
                    {
                        for (int i = 0; i < maxzs; i++)
                        {
                            l6[i] = ((l6[i] * (bs - 1)) + l1zj[i]) / bs;
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电1测得轴数有效");
                        bs++;
                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电1测得轴数无效");
                    }
                    if (l2zj.Count == maxzs)
                    {
                        for (int i = 0; i < maxzs; i++)
                        {
                            l6[i] = ((l6[i] * (bs - 1)) + l2zj[i]) / bs;
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电2测得轴数有效");
                        bs++;
                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电2测得轴数无效");
                    }
                    // The third sensor is folded in with whatever bs has reached. If sensor 1 was
                    // skipped, bs is still 2 here, not 3.
                    if (l3zj.Count == maxzs)
                    {
                        for (int i = 0; i < maxzs; i++)
                        {
                            l6[i] = ((l6[i] * (bs - 1)) + l3zj[i]) / bs;
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电3测得轴数有效");
                        bs++;
                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电3测得轴数无效");
                    }
                }
                else if (gds == 4)
                {
                    // The four-sensor case uses the same scheme, with maxzs taken over four lists.
                    maxzs = (l1zj.Count >= l2zj.Count) ? l1zj.Count : l2zj.Count;
                    maxzs = (maxzs >= l3zj.Count) ? maxzs : l3zj.Count;
                    maxzs = (maxzs >= l4zj.Count) ? maxzs : l4zj.Count;
                    ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:测得最大轴数为：" + maxzs);

                    int bs = 1;
                    for (int i = 0; i < maxzs; i++)
                        l6.Add(0);
                    if (l1zj.Count == maxzs)
                    {
                        for (int i = 0; i < maxzs; i++)
                        {
                            l6[i] = ((l6[i] * (bs - 1)) + l1zj[i]) / bs;
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电1测得轴数有效");
                        bs++;
                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电1测得轴数无效");
                    }
                    if (l2zj.Count == maxzs)
                    {
                        for (int i = 0; i < maxzs; i++)
                        {
                            l6[i] = ((l6[i] * (bs - 1)) + l2zj[i]) / bs;
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电2测得轴数有效");
                        bs++;
                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电2测得轴数无效");
                    }
                    if (l3zj.Count == maxzs)
                    {
                        for (int i = 0; i < maxzs; i++)
                        {
                            l6[i] = ((l6[i] * (bs - 1)) + l3zj[i]) / bs;
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电3测得轴数有效");
                        bs++;
                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电3测得轴数无效");
                    }
                    if (l4zj.Count == maxzs)
                    {
                        for (int i = 0; i < maxzs; i++)
                        {
                            l6[i] = ((l6[i] * (bs - 1)) + l4zj[i]) / bs;
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电4测得轴数有效");
                        bs++;
                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电4测得轴数无效");
                    }
                }
                else
                {
                    // This branch handles gds of 5 and also any value not matched above, such as 0
                    // or more than 5. Lists that were never computed stay empty. They pass as
                    // valid only when maxzs is 0, and then l6 is empty.
                    maxzs = (l1zj.Count >= l2zj.Count) ? l1zj.Count : l2zj.Count;
                    maxzs = (maxzs >= l3zj.Count) ? maxzs : l3zj.Count;
                    maxzs = (maxzs >= l4zj.Count) ? maxzs : l4zj.Count;
                    maxzs = (maxzs >= l5zj.Count) ? maxzs : l5zj.Count;
                    ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:测得最大轴数为：" + maxzs);
                    int bs = 1;
                    for (int i = 0; i < maxzs; i++)
                        l6.Add(0);
                    if (l1zj.Count == maxzs)
                    {
                        for (int i = 0; i < maxzs; i++)
                        {
                            l6[i] = ((l6[i] * (bs - 1)) + l1zj[i]) / bs;
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电1测得轴数有效");
                        bs++;
                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电1测得轴数无效");
                    }
                    if (l2zj.Count == maxzs)
                    {
                        for (int i = 0; i < maxzs; i++)
                        {
                            l6[i] = ((l6[i] * (bs - 1)) + l2zj[i]) / bs;
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电2测得轴数有效");
                        bs++;
                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电2测得轴数无效");
                    }
                    if (l3zj.Count == maxzs)
                    {
                        for (int i = 0; i < maxzs; i++)
                        {
                            l6[i] = ((l6[i] * (bs - 1)) + l3zj[i]) / bs;
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电3测得轴数有效");
                        bs++;
                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电3测得轴数无效");
                    }
                    if (l4zj.Count == maxzs)
                    {
                        for (int i = 0; i < maxzs; i++)
                        {
                            l6[i] = ((l6[i] * (bs - 1)) + l4zj[i]) / bs;
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电4测得轴数有效");
                        bs++;
                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电4测得轴数无效");
                    }
                    if (l5zj.Count == maxzs)
                    {
                        for (int i = 0; i < maxzs; i++)
                        {
                            l6[i] = ((l6[i] * (bs - 1)) + l5zj[i]) / bs;
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电5测得轴数有效");
                        bs++;
                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电5测得轴数无效");
                    }
                }
                

                // Each merged wheelbase is logged with a number starting from 1, in the order the
                // pulses were found.
                int sss = 1;
                    foreach (var itemX in l6)
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算结果: 轴距" + (sss++) + ":" + itemX.ToString());
                    }

                return l6;

            }
            catch (SystemException ex)
            {
                // Catches SystemException only, which includes index and null-reference errors. l6
                // may then be empty, or zero-filled, or partly averaged, depending on where the
                // failure happened.
                ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算出错:" + ex.Message);
                return l6;
            }

        }
        /// <summary>
        /// Single-stream variant: the caller passes the samples directly. It has no gating and no
        /// averaging, and measures each wheelbase between the rising edges of neighbouring pulses,
        /// so pulse width plays no part.
        /// </summary>
        private List<int> caculateZj(List<int> lengthlist, List<bool> gdlist)
        {
            ini.INIIO.saveLogInf(carTested.CLHP + "_计算轴距:单光电测试算法|轴数：未知");

            List<int> zzcfrontlength = new List<int>();
            List<int> zzcbackLength = new List<int>();

            try
            {
                List<bool> jzzj1ProcessData = new List<bool>();

                // The same filter call and window of 5 as in the multi-sensor method. gdlist and
                // lengthlist must line up by index.
                jzzj1ProcessData = filter(gdlist,5);
                ini.INIIO.saveLogInf(carTested.CLHP + "_光电对应长度数据:" + string.Join(",", lengthlist));
                ini.INIIO.saveLogInf(carTested.CLHP + "_光电数据:" + string.Join(",", jzzj1ProcessData));
                // Unlike the multi-sensor method, a rising edge records lengthlist[i], the last
                // false sample, not the first true one. Falling edges are not looked at.
                for (int i = 0; i < jzzj1ProcessData.Count - 1; i++)
                {
                    if (!jzzj1ProcessData[i] && jzzj1ProcessData[i + 1])
                        zzcfrontlength.Add(lengthlist[i]);

                  
                }
                // Fewer than two rising edges give no wheelbase, and the method returns an empty
                // list.
                if (zzcfrontlength.Count >= 2)
                {
                    System.Int32 qqq = zzcfrontlength.Count - 1;
                    Int32[] ss1 = new Int32[qqq];
                    string s1 = "";
                    for (int j = 0; j < zzcfrontlength.Count - 1; j++) //计算轴距
                    {
                        // Each wheelbase is one rising-edge position minus the next. Example:
                        // edges at 5000, 2000 and 800 give 3000 and 1200, so the result has one
                        // value fewer than the edges.
                        zzcbackLength.Add(zzcfrontlength[j] - zzcfrontlength[j + 1]);
                        ss1[j] = zzcfrontlength[j] - zzcfrontlength[j + 1];
                    }
                    for (int j = 0; j < ss1.Count(); j++)
                    {
                        s1 += ss1[j].ToString("00000") + " ";
                    }

                    ini.INIIO.saveLogInf(carTested.CLHP + "_轴距数组[轴数-1]数据:" + s1);
                }
                // The result is the list of differences, in the order the edges were found.
                return zzcbackLength;

            }
            catch (SystemException ex)
            {
                // As in the multi-sensor method, a SystemException is logged and the list built so
                // far is returned. It may be empty or hold only the differences computed before
                // the failure.
                ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算出错:" + ex.Message);
                return zzcbackLength;
            }
        }
    }
}
