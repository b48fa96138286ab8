/*
 * Works out axle spacings from several light-curtain channels and finds the trailer start, the
 * tractor end and the kingpin centre in a tractor-trailer scan. Both caculateZj overloads read
 * shared state: the boolean channel streams zj1ProcessData to zj4ProcessData, the length samples
 * in zjLengthProcessData (matched to the streams by index) and the channel count and channel
 * distances in chanelconfigdata. Each overload records the length at every rising edge of a
 * channel, places the lengths in a channel-by-axle grid and shifts each row by the summed
 * distances of the channels before it. It then takes each axle's value from the furthest channel
 * that saw it and subtracts neighbouring values. caculateGcParameters runs a two-phase run-length
 * scan over three more boolean sequences. Every step is logged through INIIO.saveLogInf with
 * carTested.CLHP as a prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ini;
using System.Management;
using System.Net.Sockets;
using configIni;
using System.Data.SqlClient;
using Emgu.CV;
using zhInter;
using yzxInter;
using gxlzInter;
using SYS_MODEL;
using daLeiInter;
using weikeInter;
using ksbInter;
using anhuiInter;
using zalviTo;
using xinDunInter;
using shangRaoInter;
using xlyInter;
using bhInter;
using System.Media;


namespace vehicleContour
{
    public partial class Form1 : Form
    {
        #region 轴距计算
        /// <summary>
        /// 按轴数算法进行轴距计算(多光电)
        /// </summary>
        /// <param name="zs">轴数</param>
        /// <returns></returns>
        List<int> caculateZj(int zs)
        {
            // Returns zs-1 spacings on success. Any exception is swallowed by the catch at the
            // end, which returns the list as it is at that point.
            INIIO.saveLogInf(this.carTested.CLHP + "_计算轴距:多光电测试算法，光电数：" + chanelconfigdata.ZjGdCount + "|轴数：" + zs);                 //保存轴距数据
            List<int> result = new List<int>();
            List<int> resultzj = new List<int>();
            try
            {
                // Rows are channels and columns are axles. A zero cell means "no reading", and the
                // later steps depend on that.
                int[,] s_0_liangdu = new int[chanelconfigdata.ZjGdCount, zs];
                #region A.轴数据预处理
                for (int i = 0; i < chanelconfigdata.ZjGdCount; i++)
                {
                    for (int j = 0; j < zs; j++)
                    {
                        s_0_liangdu[i, j] = 0;
                    }
                }

                // Channel k is read only when ZjGdCount > k and is written to row k-1. So the last
                // configured channel never reads a stream here, and its row gets only column 0
                // from the switch below.
                if (chanelconfigdata.ZjGdCount > 1)                             //光电1
                {
                    // The filtered stream is written back to the field. Later readers see the
                    // filtered data, and calling this method again filters it a second time.
                    zj1ProcessData = filter(zj1ProcessData, 5);
                    INIIO.saveLogInf(this.carTested.CLHP + "_光电1光电数据:" + string.Join(",", zj1ProcessData));

                    // A false-to-true step between i and i+1 records the length at i. For example,
                    // the stream F,F,T,T,F,T gives edges at 1 and 4, which store
                    // zjLengthProcessData[1] and zjLengthProcessData[4].
                    for (int i = 0; i < zj1ProcessData.Count - 1; i++)
                    {
                        if (!zj1ProcessData[i] && zj1ProcessData[i + 1])
                            result.Add(zjLengthProcessData[i]);
                    }
                    INIIO.saveLogInf(this.carTested.CLHP + "_光电1长度数据:" + string.Join(",", result));

                    // One edge or none leaves row 0 all zero. If more lengths remain after
                    // filterZjLength than there are zs columns, the write throws
                    // IndexOutOfRangeException and the catch returns the still-empty list.
                    if (result.Count > 1)
                    {
                        result = filterZjLength(result, 500);
                        for (int i = 0; i < result.Count; i++)
                            s_0_liangdu[0, i] = result[i];
                    }
                }


                if (chanelconfigdata.ZjGdCount > 2)                             //光电2
                {
                    zj2ProcessData = filter(zj2ProcessData, 5);
                    INIIO.saveLogInf(this.carTested.CLHP + "_光电2光电数据:" + string.Join(",", zj2ProcessData));

                    // result still holds the previous channel's lengths, so it must be cleared or
                    // they would be mixed into this row.
                    result.Clear();
                    for (int i = 0; i < zj2ProcessData.Count - 1; i++)
                    {
                        if (!zj2ProcessData[i] && zj2ProcessData[i + 1])
                            result.Add(zjLengthProcessData[i]);
                    }
                    INIIO.saveLogInf(this.carTested.CLHP + "_光电2长度数据:" + string.Join(",", result));

                    if (result.Count > 1)
                    {
                        result = filterZjLength(result, 500);
                        for (int i = 0; i < result.Count; i++)
                            s_0_liangdu[1, i] = result[i];
                    }
                }

                if (chanelconfigdata.ZjGdCount > 3)                             //光电3
                {
                    zj3ProcessData = filter(zj3ProcessData, 5);
                    INIIO.saveLogInf(this.carTested.CLHP + "_光电3光电数据:" + string.Join(",", zj3ProcessData));

                    result.Clear();
                    for (int i = 0; i < zj3ProcessData.Count - 1; i++)
                    {
                        if (!zj3ProcessData[i] && zj3ProcessData[i + 1])
                            result.Add(zjLengthProcessData[i]);
                    }
                    INIIO.saveLogInf(this.carTested.CLHP + "_光电3长度数据:" + string.Join(",", result));

                    if (result.Count > 1)
                    {
                        result = filterZjLength(result, 500);
                        for (int i = 0; i < result.Count; i++)
                            s_0_liangdu[2, i] = result[i];
                    }
                }

                if (chanelconfigdata.ZjGdCount > 4)                             //光电4
                {
                    zj4ProcessData = filter(zj4ProcessData, 5);
                    INIIO.saveLogInf(this.carTested.CLHP + "_光电4光电数据:" + string.Join(",", zj4ProcessData));

                    result.Clear();
                    for (int i = 0; i < zj4ProcessData.Count - 1; i++)
                    {
                        if (!zj4ProcessData[i] && zj4ProcessData[i + 1])
                            result.Add(zjLengthProcessData[i]);
                    }
                    INIIO.saveLogInf(this.carTested.CLHP + "_光电4长度数据:" + string.Join(",", result));

                    if (result.Count > 1)
                    {
                        result = filterZjLength(result, 500);
                        for (int i = 0; i < result.Count; i++)
                            s_0_liangdu[3, i] = result[i];
                    }
                }
                #endregion

                #region B.数据修正（按轴数）
                // Overwrites column 0 of the last channel's row with the final length sample.
                // Counts outside 2 to 5 leave the grid unchanged. Last() throws on an empty list,
                // which ends in the catch.
                switch (chanelconfigdata.ZjGdCount)
                {
                    case 2:
                        s_0_liangdu[1, 0] = zjLengthProcessData.Last();
                        INIIO.saveLogInf(this.carTested.CLHP + "_第一轴到达最后一个光电时的距离:" + zjLengthProcessData.Last());
                        break;
                    case 3:
                        s_0_liangdu[2, 0] = zjLengthProcessData.Last();
                        INIIO.saveLogInf(this.carTested.CLHP + "_第一轴到达最后一个光电时的距离:" + zjLengthProcessData.Last());
                        break;
                    case 4:
                        s_0_liangdu[3, 0] = zjLengthProcessData.Last();
                        INIIO.saveLogInf(this.carTested.CLHP + "_第一轴到达最后一个光电时的距离:" + zjLengthProcessData.Last());
                        break;
                    case 5:
                        s_0_liangdu[4, 0] = zjLengthProcessData.Last();
                        INIIO.saveLogInf(this.carTested.CLHP + "_第一轴到达最后一个光电时的距离:" + zjLengthProcessData.Last());
                        break;
                }

                #region 数据格式化（补全）
                string logs = "";
                INIIO.saveLogInf(this.carTested.CLHP + "_数组[光电数，轴数]原始数据:");
                for (int i = 0; i < chanelconfigdata.ZjGdCount; i++)
                {
                    logs = "";
                    for (int j = 0; j < zs; j++)
                    {
                        logs += s_0_liangdu[i, j].ToString("00000") + " ";
                    }
                    INIIO.saveLogInf("      " + logs);
                }
                // Row i is shifted by the sum of Dis1[0] to Dis1[i-1], which puts every channel's
                // lengths on one common scale.
                int[] Dis1 = new int[] { chanelconfigdata.Zjdistance1, chanelconfigdata.Zjdistance2, chanelconfigdata.Zjdistance3, chanelconfigdata.Zjdistance4 };
                for (int i = 0; i < chanelconfigdata.ZjGdCount; i++)
                {
                    for (int j = 0; j < zs; j++)
                    {
                        // Zero cells are skipped so they still read as "no reading" in the
                        // selection below. For example, with Dis1 = {3000, 2500}, a value of 1000
                        // in row 2 becomes 6500.
                        if (s_0_liangdu[i, j] != 0)
                        {
                            for (int k = 0; k < i; k++)
                            {
                                s_0_liangdu[i, j] += Dis1[k];
                            }
                        }

                    }

                }
                INIIO.saveLogInf(this.carTested.CLHP + "_数组[光电数，轴数]归一化后数据:");
                for (int i = 0; i < chanelconfigdata.ZjGdCount; i++)
                {
                    logs = "";
                    for (int j = 0; j < zs; j++)
                    {
                        logs += s_0_liangdu[i, j].ToString("00000") + " ";
                    }
                    INIIO.saveLogInf("      " + logs);
                }
                // Each axle takes the value from the highest-numbered row that has a positive
                // entry in its column. A column with no positive entry stays 0.
                int[] ZsCode = new int[zs];
                for (int i = 0; i < zs; i++)
                {
                    for (int j = chanelconfigdata.ZjGdCount - 1; j >= 0; j--)
                    {
                        if (s_0_liangdu[j, i] > 0)
                        {
                            ZsCode[i] = s_0_liangdu[j, i];
                            break;
                        }
                    }
                }
                INIIO.saveLogInf(this.carTested.CLHP + "_轴距长度数组[轴数]数据:");
                logs = "";
                for (int i = 0; i < zs; i++)
                {
                    logs += ZsCode[i].ToString("00000") + " ";
                }
                INIIO.saveLogInf("      " + logs);

                logs = "";
                // Spacing i is ZsCode[i] - ZsCode[i+1]. For example, ZsCode = {12000, 4800, 1100}
                // gives 7200 and 3700. A missing axle (0) makes the adjoining spacings equal to
                // the whole neighbouring value, or negative.
                for (int i = 0; i < zs - 1; i++)
                {
                    resultzj.Add(ZsCode[i] - ZsCode[i + 1]);
                    logs += resultzj[i].ToString("00000") + " ";
                }
                INIIO.saveLogInf(this.carTested.CLHP + "_轴距数组[轴数-1]数据:" + logs);
                #endregion
                #endregion
                return resultzj;
            }
            catch
            {
                // Any exception before the final loop leaves resultzj empty, so callers receive an
                // empty list rather than an error.
                INIIO.saveLogInf(this.carTested.CLHP + "_轴距计算过程中出现异常");
                return resultzj;
            }
        }
        /// <summary>
        /// 轴数未知时进行轴距计算(多光电)
        /// </summary>
        /// <returns></returns>
        List<int> caculateZj()
        {

            // Same pipeline as the overload that takes an axle count, but the grid has a fixed six
            // columns and the number of axles is counted from the data.
            INIIO.saveLogInf(this.carTested.CLHP + "_计算轴距:多光电测试算法，光电数：" + chanelconfigdata.ZjGdCount + "|轴数：未知");                 //保存轴距数据
            List<int> result = new List<int>();
            List<int> resultzj = new List<int>();
            try
            {
                // At most six axle positions per channel. A channel that yields more than six
                // lengths after filtering throws and ends in the catch with an empty list.
                int[,] s_0_liangdu = new int[chanelconfigdata.ZjGdCount, 6];
                #region A.轴数据预处理
                for (int i = 0; i < chanelconfigdata.ZjGdCount; i++)
                {
                    for (int j = 0; j < 6; j++)
                    {
                        s_0_liangdu[i, j] = 0;
                    }
                }

                if (chanelconfigdata.ZjGdCount > 1)                             //光电1
                {
                    zj1ProcessData = filter(zj1ProcessData, 5);
                    INIIO.saveLogInf(this.carTested.CLHP + "_光电1光电数据:" + string.Join(",", zj1ProcessData));

                    for (int i = 0; i < zj1ProcessData.Count - 1; i++)
                    {
                        if (!zj1ProcessData[i] && zj1ProcessData[i + 1])
                            result.Add(zjLengthProcessData[i]);
                    }
                    INIIO.saveLogInf(this.carTested.CLHP + "_光电1长度数据:" + string.Join(",", result));

                    if (result.Count > 1)
                    {
                        result = filterZjLength(result, 500);
                        for (int i = 0; i < result.Count; i++)
                            s_0_liangdu[0, i] = result[i];
                    }
                }


                if (chanelconfigdata.ZjGdCount > 2)                             //光电2
                {
                    zj2ProcessData = filter(zj2ProcessData, 5);
                    INIIO.saveLogInf(this.carTested.CLHP + "_光电2光电数据:" + string.Join(",", zj2ProcessData));

                    result.Clear();
                    for (int i = 0; i < zj2ProcessData.Count - 1; i++)
                    {
                        if (!zj2ProcessData[i] && zj2ProcessData[i + 1])
                            result.Add(zjLengthProcessData[i]);
                    }
                    INIIO.saveLogInf(this.carTested.CLHP + "_光电2长度数据:" + string.Join(",", result));

                    if (result.Count > 1)
                    {
                        result = filterZjLength(result, 500);
                        for (int i = 0; i < result.Count; i++)
                            s_0_liangdu[1, i] = result[i];
                    }
                }

                if (chanelconfigdata.ZjGdCount > 3)                             //光电3
                {
                    zj3ProcessData = filter(zj3ProcessData, 5);
                    INIIO.saveLogInf(this.carTested.CLHP + "_光电3光电数据:" + string.Join(",", zj3ProcessData));

                    result.Clear();
                    for (int i = 0; i < zj3ProcessData.Count - 1; i++)
                    {
                        if (!zj3ProcessData[i] && zj3ProcessData[i + 1])
                            result.Add(zjLengthProcessData[i]);
                    }
                    INIIO.saveLogInf(this.carTested.CLHP + "_光电3长度数据:" + string.Join(",", result));

                    if (result.Count > 1)
                    {
                        result = filterZjLength(result, 500);
                        for (int i = 0; i < result.Count; i++)
                            s_0_liangdu[2, i] = result[i];
                    }
                }

                if (chanelconfigdata.ZjGdCount > 4)                             //光电4
                {
                    zj4ProcessData = filter(zj4ProcessData, 5);
                    INIIO.saveLogInf(this.carTested.CLHP + "_光电4光电数据:" + string.Join(",", zj4ProcessData));

                    result.Clear();
                    for (int i = 0; i < zj4ProcessData.Count - 1; i++)
                    {
                        if (!zj4ProcessData[i] && zj4ProcessData[i + 1])
                            result.Add(zjLengthProcessData[i]);
                    }
                    INIIO.saveLogInf(this.carTested.CLHP + "_光电4长度数据:" + string.Join(",", result));

                    if (result.Count > 1)
                    {
                        result = filterZjLength(result, 500);
                        for (int i = 0; i < result.Count; i++)
                            s_0_liangdu[3, i] = result[i];
                    }
                }

                // The last-row column 0 override matches the other overload. Channel counts of 1,
                // or above 5, get no override.
                switch (chanelconfigdata.ZjGdCount)
                {
                    case 2:
                        s_0_liangdu[1, 0] = zjLengthProcessData.Last();
                        INIIO.saveLogInf(this.carTested.CLHP + "_第一轴到达最后一个光电时的距离:" + zjLengthProcessData.Last());
                        break;
                    case 3:
                        s_0_liangdu[2, 0] = zjLengthProcessData.Last();
                        INIIO.saveLogInf(this.carTested.CLHP + "_第一轴到达最后一个光电时的距离:" + zjLengthProcessData.Last());
                        break;
                    case 4:
                        s_0_liangdu[3, 0] = zjLengthProcessData.Last();
                        INIIO.saveLogInf(this.carTested.CLHP + "_第一轴到达最后一个光电时的距离:" + zjLengthProcessData.Last());
                        break;
                    case 5:
                        s_0_liangdu[4, 0] = zjLengthProcessData.Last();
                        INIIO.saveLogInf(this.carTested.CLHP + "_第一轴到达最后一个光电时的距离:" + zjLengthProcessData.Last());
                        break;
                }
                #endregion

                #region 数据格式化（补全）
                string logs = "";
                INIIO.saveLogInf(this.carTested.CLHP + "_数组[光电数，轴数]原始数据:");
                for (int i = 0; i < chanelconfigdata.ZjGdCount; i++)
                {
                    logs = "";
                    for (int j = 0; j < 6; j++)
                    {
                        logs += s_0_liangdu[i, j].ToString("00000") + " ";
                    }
                    INIIO.saveLogInf("      " + logs);
                }
                int[] Dis1 = new int[] { chanelconfigdata.Zjdistance1, chanelconfigdata.Zjdistance2, chanelconfigdata.Zjdistance3, chanelconfigdata.Zjdistance4 };
                // The same cumulative channel offset is applied. Zero cells stay zero so the axle
                // count below ignores them.
                for (int i = 0; i < chanelconfigdata.ZjGdCount; i++)
                {
                    for (int j = 0; j < 6; j++)
                    {
                        if (s_0_liangdu[i, j] != 0)
                        {
                            for (int k = 0; k < i; k++)
                            {
                                s_0_liangdu[i, j] += Dis1[k];
                            }
                        }

                    }

                }
                INIIO.saveLogInf(this.carTested.CLHP + "_数组[光电数，轴数]归一化后数据:");
                for (int i = 0; i < chanelconfigdata.ZjGdCount; i++)
                {
                    logs = "";
                    for (int j = 0; j < 6; j++)
                    {
                        logs += s_0_liangdu[i, j].ToString("00000") + " ";
                    }
                    INIIO.saveLogInf("      " + logs);
                }
                int[] ZsCode = new int[6];
                for (int i = 0; i < 6; i++)
                {
                    for (int j = chanelconfigdata.ZjGdCount - 1; j >= 0; j--)
                    {
                        if (s_0_liangdu[j, i] > 0)
                        {
                            ZsCode[i] = s_0_liangdu[j, i];
                            break;
                        }
                    }
                }
                // ZS counts the positive entries anywhere in the six slots. The spacings below
                // still use the first ZS slots in order.
                int ZS = 0;
                for (int i = 0; i < 6; i++)
                {
                    if (ZsCode[i] > 0) ZS++;
                }
                INIIO.saveLogInf(this.carTested.CLHP + "_轴距长度数组[轴数]数据:");
                logs = "";
                for (int i = 0; i < 6; i++)
                {
                    logs += ZsCode[i].ToString("00000") + " ";
                }
                INIIO.saveLogInf("      " + logs);

                logs = "";
                // For example, ZsCode = {12000, 4800, 1100, 0, 0, 0} gives ZS = 3 and two
                // spacings, 7200 and 3700. ZS of 0 or 1 returns an empty list.
                for (int i = 0; i < ZS - 1; i++)
                {
                    resultzj.Add(ZsCode[i] - ZsCode[i + 1]);
                    logs += resultzj[i].ToString("00000") + " ";
                }
                INIIO.saveLogInf(this.carTested.CLHP + "_轴距数组[轴数-1]数据:" + logs);
                #endregion
                return resultzj;
            }
            catch
            {
                INIIO.saveLogInf(this.carTested.CLHP + "_轴距计算过程中出现异常");
                return resultzj;
            }

        }
        #endregion



        #region 外廓尺寸后处理

        private bool caculateGcParameters(string zcareastring, out int gcStartDistance, out int xiaoStartDistance, out int qianEndDistance)
        {
            // Returns false only for short input. When a scan never finds its point, that output
            // keeps its default of 100 and the method still returns true.
            INIIO.saveLogInf(this.carTested.CLHP + "_外廓尺寸数据计算：开始计算牵引车挂车特征参数");
            // The default of 100 equals the index where every scan below starts.
            gcStartDistance = 100;
            xiaoStartDistance = 100;
            qianEndDistance = 100;
            bool findStartDistance = false, findStartDistanceProcess = false;
            int processCount = 0;
            bool findQianEndDistance = false, findQianEndDistanceProcess = false;
            int processCount2 = 0;
            bool findXiaoStartDistance = false, findXiaoStartDistanceProcess = false;
            int processCount3 = 0;
            int xaiowz = 0;
            int endxiaowz = 0;
            // Only the number of entries in zcareastring is used, as the upper bound of the scans.
            // A non-numeric entry makes Int32.Parse throw, and nothing in this method catches it.
            string[] za = zcareastring.Split(',');
            List<int> za1 = new List<int>();
            for (int i = 0; i < za.Count(); i++)
            {
                za1.Add(Int32.Parse(za[i]));
            }
            // Fewer than 700 entries stops the calculation before any scan, and all three outputs
            // stay at 100.
            if (za1.Count() < 700)
            {
                INIIO.saveLogInf(this.carTested.CLHP + "_外廓尺寸数据计算：整车长小于8000mm，退出牵引车挂车特征参数计算");
                return false;
            }
            #region 计算牵引车挂车模式下挂车的起始点处理（100为第一個数据，相当于列车在光电帘-150mm的位置开始）
            INIIO.saveLogInf(this.carTested.CLHP + "_外廓尺寸数据计算：开始查找挂车起始点");
            #region 查找挂车起始点（当检测到空档时，如果连续20个都为空档则判断牵引车结束，起始点为其后最后一次查找空档的点）
            // vehicleGcAfterProcess is indexed in step with za1, so it must hold at least
            // za1.Count() entries.
            for (int i = 100; i < za1.Count(); i++)
            {
                if (!findStartDistance)//没有找到起始点
                {
                    // Phase 1: the first gap (false) sample arms the search with the counter at 0.
                    if (!vehicleGcAfterProcess[i] && !findStartDistanceProcess)
                    {
                        findStartDistanceProcess = true;
                        processCount = 0;
                    }
                    else if (findStartDistanceProcess && !vehicleGcAfterProcess[i])
                    {
                        // While armed, covered (true) samples neither reset nor advance the
                        // counter. The search is found on the 21st later gap sample, even if
                        // covered samples come in between.
                        processCount++;
                        if (processCount > 20)//超出20次就认为找到了起始点
                        {
                            findStartDistance = true;
                            processCount = 0;
                        }
                    }
                }
                else
                {
                    // Phase 2: each gap moves the candidate forward and resets the counter. More
                    // than 150 covered samples in a row end the scan.
                    if (vehicleGcAfterProcess[i])
                    {
                        processCount++;
                        if (processCount > 150) break;
                    }
                    else
                    {
                        // The candidate is the index just after the latest gap. For example, gaps
                        // at 122 to 130 followed by 151 covered samples give 131.
                        gcStartDistance = i + 1;
                        processCount = 0;
                    }
                }
            }
            #endregion
            INIIO.saveLogInf(this.carTested.CLHP + "_外廓尺寸数据计算：挂车起始点为" + gcStartDistance);
            #endregion
            #region 计算牵引车挂车模式下牵引车的结束点处理（100为第一個数据）
            INIIO.saveLogInf(this.carTested.CLHP + "_外廓尺寸数据计算：开始查找牵引车结束点");
            #region 查找牵引车结束点（当检测到空档时，如果连续50个都为空档则开始查找结束点）
            // Same two-phase scan, run over vehicleQianAfterProcess with its own flags and
            // counter.
            for (int i = 100; i < za1.Count(); i++)
            {
                if (!findQianEndDistance)//没有找到起始点
                {
                    if (!vehicleQianAfterProcess[i] && !findQianEndDistanceProcess)
                    {
                        findQianEndDistanceProcess = true;
                        processCount2 = 0;
                    }
                    else if (findQianEndDistanceProcess && !vehicleQianAfterProcess[i])
                    {
                        // Same pattern as the trailer scan but with the thresholds swapped. More
                        // than 50 gap samples start the search, and more than 20
                        // covered samples in a row stop it.
                        processCount2++;
                        if (processCount2 > 50)//超出50次就认为找到了起始点
                        {
                            findQianEndDistance = true;
                            processCount2 = 0;
                        }
                    }
                }
                else
                {
                    if (vehicleQianAfterProcess[i])
                    {
                        processCount2++;
                        if (processCount2 > 20) break;
                    }
                    else
                    {
                        // qianEndDistance ends as the index just after the last gap before the
                        // stopping run of covered samples, or just after the last gap in the data.
                        qianEndDistance = i + 1;
                        processCount2 = 0;
                    }
                }
            }
            #endregion
            INIIO.saveLogInf(this.carTested.CLHP + "_外廓尺寸数据计算：牵引车结束点为" + qianEndDistance);
            #endregion
            #region 计算牵引车挂车模式下牵引销的起始点处理(牵引销有2-3个空档，所以count=10为结尾，100为第一個数据，相当于列车在光电帘-150mm的时候开始数据)
            INIIO.saveLogInf(this.carTested.CLHP + "_外廓尺寸数据计算：开始查找牵引销中心点");
            #region 查找牵引销起始点（当检测到空档时，如果连续50个都为空档则判断牵引车起始点结束，起始点为第一次查找空档的点）
            // Kingpin scan on vehicleXiaoAfterProcess. It arms after more than 50 gap samples and
            // stops after more than 10 covered samples in a row.
            for (int i = 100; i < za1.Count(); i++)
            {
                if (!findXiaoStartDistance)//没有找到起始点
                {
                    if (!vehicleXiaoAfterProcess[i] && !findXiaoStartDistanceProcess)
                    {
                        findXiaoStartDistanceProcess = true;
                        processCount3 = 0;
                    }
                    else if (findXiaoStartDistanceProcess && !vehicleXiaoAfterProcess[i])
                    {
                        processCount3++;
                        if (processCount3 > 50)//超出50次就认为找到了起始点
                        {
                            findXiaoStartDistance = true;
                            processCount3 = 0;
                        }
                    }
                }
                else
                {
                    if (vehicleXiaoAfterProcess[i])
                    {
                        processCount3++;
                        if (processCount3 > 10) break;
                    }
                    else
                    {
                        // xaiowz starts at 0 rather than 100. If phase 2 is never reached, it
                        // stays 0 and the next loop starts from index 0.
                        xaiowz = i + 1;
                        processCount3 = 0;
                    }
                }
            }
            #endregion
            INIIO.saveLogInf(this.carTested.CLHP + "_外廓尺寸数据计算：牵引销起始点为" + xaiowz);
            #region 继续查找牵引销结束点（当检测到空档时，如果连续10个都为空档则判断牵引车起始点结束，结束点为最后一次查找遮挡的点）
            // The counter is reset because the scan above may have ended with it part-way through
            // a run.
            processCount3 = 0;
            for (int i = xaiowz; i < za1.Count(); i++)
            {
                // Roles are reversed here: gap samples are counted, and each covered sample
                // records its own index (not i+1) as the end.
                if (vehicleXiaoAfterProcess[i] == false)//没有找到起始点
                {
                    processCount3++;
                    if (processCount3 > 10) break;
                }
                else
                {
                    // endxiaowz ends as the last covered index before more than 10 gaps in a row.
                    // If no covered sample is seen, it stays 0.
                    endxiaowz = i;
                    processCount3 = 0;
                }
            }
            #endregion
            INIIO.saveLogInf(this.carTested.CLHP + "_外廓尺寸数据计算：牵引销终止点为" + endxiaowz);
            #region
            // Integer midpoint, which truncates. For example, 400 and 431 give 415.
            xiaoStartDistance = (xaiowz + endxiaowz) / 2;
            #endregion
            INIIO.saveLogInf(this.carTested.CLHP + "_外廓尺寸数据计算：牵引销中心点为" + xiaoStartDistance);
            #endregion
            // Reached whenever the input is long enough, whether or not each scan found its point.
            return true;
        }
        #endregion
    }
}
