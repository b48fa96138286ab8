/*
 * Works out a vehicle's axle spacings from up to five beam-sensor channels. Each channel's boolean
 * samples are read alongside lengthlist, and each true run (a pulse) becomes the midpoint of the
 * lengths at its first and last samples. Adjacent midpoints differ by one spacing, so each channel
 * yields one spacing list. The gc flag keeps lengths below a per-channel cutoff and seeds a
 * zero-width pulse at xiaostartlength, the qian flag keeps lengths above it, and with neither flag
 * every edge counts. With one channel its list is returned as is; otherwise only the channels that
 * reached the largest spacing count are averaged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.Structure;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;//dll要使用
using System.Data.OleDb;
using System.Collections.Concurrent;
using LedControl;
using System.Data.SqlClient;

using Dynamometer;
using ini;
using Emgu.CV.UI;
using SYS_MODEL;
using rod4plus;
using VCM100login;
using zalviTo;
using xinDunInter;
using shangRaoInter;
using weikeInter;
using gxlzInter;
using anhuiInter;
using ksbInter;
using yzxInter;
using bhInter;
using xlyInter;
using zhInter;
using configIni;
using System.ComponentModel.Design;

namespace vehicleContour
{
    public partial class Form1 : Form
    {

        #region 长定规划算法
        /// <summary>
        /// Channel 1 is always read whatever gds is, and gds decides how many further channels are
        /// read. The code reads lengthlist at the same indices as each filtered channel, up to that
        /// channel's Count - 1, so lengthlist must be at least that long; an index past its end
        /// throws and is handled by the catch at the end. qianx only matters when gc or qian is
        /// set, and xiaostartlength only when gc is set.
        /// </summary>
        private List<int> caculateZjMultiSingle(List<int> lengthlist,int gds,bool gc,bool qian,int qianx,int xiaostartlength)
        {
            // Every log line from this method is prefixed with the plate number CLHP, so one run's
            // lines can be picked out of a shared log.
            INIIO.saveLogInf(carTested.CLHP+ "_计算轴距:多组单光电测试算法(2016-10-08修改)" + "|轴数：未知|光电数:" + gds.ToString() + "|挂车：" + (gc ? "是" : "否")+"|qianx:"+qianx.ToString()+"|xiaostartlength:"+xiaostartlength.ToString());
            // listDown1 and listup1 are reused for every channel and cleared at the start of each
            // later channel's block; pulse i is the pair (listDown1[i], listup1[i]).
            List<int> listDown1 = new List<int>();//上升沿
            List<int> listup1 = new List<int>();//下降沿
            // One spacing list per channel. Lists for channels that gds does not reach stay empty,
            // and an empty list simply fails the count check in the merge.
            List<int> listZj1 = new List<int>();
            List<int> listZj2 = new List<int>();
            List<int> listZj3 = new List<int>();
            List<int> listZj4 = new List<int>();
            List<int> listZj5 = new List<int>();
            // Both the normal path and the catch return finallist, so after a failure the caller
            // gets whatever it held at that moment, which may be empty.
            List<int> finallist = new List<int>();
            try
            {
                List<Boolean> data1 = new List<bool>();
                // Sample i of the filtered data is always read together with lengthlist[i], so
                // every channel is measured against the same length sequence.
                data1 = filter(zj1ProcessData, 5);
                INIIO.saveLogInf(carTested.CLHP + "_光电对应长度数据:" + string.Join(",", lengthlist));
                INIIO.saveLogInf(carTested.CLHP + "_光电1数据:" + string.Join(",", data1));
                // In trailer mode a zero-width pulse, with both edges at xiaostartlength minus
                // DistanceBetweenGmAndGd, is added first. The first spacing is then measured from
                // that position to the first real pulse's midpoint. Because the seed goes into
                // both lists, their counts stay equal and the first real falling edge is still
                // accepted.
                if(gc)
                {
                    listDown1.Add(xiaostartlength -  xzjdata.DistanceBetweenGmAndGd);
                    listup1.Add(xiaostartlength -  xzjdata.DistanceBetweenGmAndGd);
                }
                // Each step compares sample i with sample i+1, so the loop stops one short of the
                // end. A run still true at the last sample therefore leaves a rising edge with no
                // falling edge.
                for (int i = 0; i < data1.Count - 1; i++)
                {
                    // A rising edge records the length at the first true sample, i+1. The cutoff
                    // qianx - DistanceBetweenGmAndGd decides which edges are kept: with gc,
                    // lengths below it; otherwise with qian, lengths above it; with neither flag,
                    // every edge. A length exactly equal to the cutoff is dropped whenever a flag
                    // is set. Example: qianx 12000 and DistanceBetweenGmAndGd 500 give a cutoff of
                    // 11500, so in gc mode 11400 is kept and 11600 dropped.
                    if(data1[i] == false &&data1[i+1]==true)
                    {
                        //如果是测挂车光电数据，且长度值小于前进动态挂车测总长
                       if (gc && lengthlist[i + 1] < qianx - xzjdata.DistanceBetweenGmAndGd)
                           listDown1.Add(lengthlist[i+1]);
                       else if (qian && lengthlist[i + 1] > qianx - xzjdata.DistanceBetweenGmAndGd)//且长度值大于前进长度，对应小光电
                           listDown1.Add(lengthlist[i + 1]);
                       else if(!gc && !qian)
                       {
                           listDown1.Add(lengthlist[i + 1]);
                       }

                    }
                    // A falling edge records the length at the last true sample, i. The count
                    // guard accepts it only while a kept rising edge is still waiting for its
                    // partner. So a run that is already true at sample 0, or whose rising edge was
                    // filtered out, adds no falling edge.
                    if (data1[i] == true && data1[i+1] == false && listup1.Count < listDown1.Count)
                    {
                        if (gc && lengthlist[i] <  qianx - xzjdata.DistanceBetweenGmAndGd)
                            listup1.Add(lengthlist[i]);
                        else if (qian && lengthlist[i] >  qianx - xzjdata.DistanceBetweenGmAndGd)
                            listup1.Add(lengthlist[i]);
                        else if (!gc && !qian)
                        {
                            listup1.Add(lengthlist[i]);
                        }
                    }
                }

                // Pairing listDown1[i] with listup1[i] assumes the two edge kinds alternate. An up
                // edge is kept only after a down edge, so listDown1 is one longer when the last
                // down edge's up edge was not kept; only whole pulses, counted by listup1, are paired.
                if (listup1.Count >= 2)
                {
                   
                    // wheelbase holds the same values as listZj1 and is used only to build the log
                    // line. In gc mode the seeded pulse counts toward listup1, so one real pulse
                    // is already enough for one spacing.
                    int[] wheelbase = new int[(listup1.Count - 1)];
                    string s = "";
                    for (int i = 0; i < listup1.Count - 1; i++)
                    {
                        // Spacing i is the midpoint of pulse i minus the midpoint of pulse i+1,
                        // written as half the difference of the edge sums, and integer division
                        // truncates toward zero. Example: pulses (5000, 4000) and (2000, 1000)
                        // have midpoints 4500 and 1500, which gives 3000. The result is positive
                        // when lengths fall from one pulse to the next.
                        listZj1.Add((listDown1[i] + listup1[i] - listDown1[i + 1] - listup1[i + 1]) / 2);
                        wheelbase[i] = (listDown1[i] + listup1[i] - listDown1[i + 1] - listup1[i + 1]) / 2;
                    }
                    for (int i = 0; i < wheelbase.Count(); i++)
                    {
                        // The format "00000" pads each value to five digits, so 3000 is logged as
                        // 03000; a negative value keeps its minus sign in front of the padding.
                        s = s + wheelbase[i].ToString("00000") + " ";
                    }
                    INIIO.saveLogInf(carTested.CLHP + "_轴距1数组数据:" + s);
                }

                // Channels 2 to 5 repeat the channel-1 steps on their own data, each only when gds
                // is large enough.
                if (gds > 1)
                {
                    // Clearing the edge lists here is required; without it, channel 1's leftover
                    // edges would pair with channel 2's and shift every spacing.
                    listDown1.Clear();
                    listup1.Clear();
                    // The new channel's samples replace data1, but lengthlist stays the same, so
                    // each channel is indexed against the same lengths.
                    data1 = filter(zj2ProcessData, 5);
                    INIIO.saveLogInf(carTested.CLHP + "_光电2数据:" + string.Join(",", data1));
                    if (gc)
                    {
                        // For channel 2 both the seed and the cutoff are lowered by a further
                        // Zjdistance1. Each later channel subtracts one more configured distance,
                        // so channel n uses DistanceBetweenGmAndGd plus Zjdistance1 through
                        // Zjdistance(n-1).
                        listDown1.Add(xiaostartlength - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1);
                        listup1.Add(xiaostartlength - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1);
                    }
                    for (int i = 0; i < data1.Count - 1; i++)
                    {
                        // The edge rules are the same as for channel 1; only the cutoff differs,
                        // now qianx - DistanceBetweenGmAndGd - Zjdistance1.
                        if (data1[i] == false && data1[i + 1] == true)
                        {
                            //如果是测挂车光电数据，且长度值小于前进动态挂车测总长
                            if (gc && lengthlist[i + 1] < qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1)
                                listDown1.Add(lengthlist[i + 1]);
                            else if (qian && lengthlist[i + 1] > qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1)//且长度值大于前进长度，对应小光电
                                listDown1.Add(lengthlist[i + 1]);
                            else if (!gc && !qian)
                            {
                                listDown1.Add(lengthlist[i + 1]);
                            }

                        }

                        if (data1[i] == true && data1[i + 1] == false && listup1.Count < listDown1.Count)
                        {
                            if (gc && lengthlist[i] < qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1)
                                listup1.Add(lengthlist[i]);
                            else if (qian && lengthlist[i] > qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1)
                                listup1.Add(lengthlist[i]);
                            else if (!gc && !qian)
                            {
                                listup1.Add(lengthlist[i]);
                            }
                        }
                    }

                    // At least two whole pulses are needed for one spacing. With fewer this
                    // sensor's list stays empty and is later judged invalid unless every sensor is
                    // empty.
                    if (listup1.Count >= 2)
                    {
                       
                        // As for channel 1, wheelbase only feeds the log; the spacings themselves
                        // go into listZj2 through the same midpoint formula.
                        int[] wheelbase = new int[(listup1.Count - 1)];
                        string s = "";
                        for (int i = 0; i < listup1.Count - 1; i++)
                        {
                            listZj2.Add((listDown1[i] + listup1[i] - listDown1[i + 1] - listup1[i + 1]) / 2);
                            wheelbase[i] = (listDown1[i] + listup1[i] - listDown1[i + 1] - listup1[i + 1]) / 2;
                        }
                        for (int i = 0; i < wheelbase.Count(); i++)
                        {
                            s = s + wheelbase[i].ToString("00000") + " ";
                        }
                        INIIO.saveLogInf(carTested.CLHP + "_轴距2数组数据:" + s);
                    }
                }
                // Channel 3 runs only when gds is 3 or more, with its cutoff and seed lowered by
                // Zjdistance1 + Zjdistance2.
                if (gds > 2)
                {
                    listDown1.Clear();
                    listup1.Clear();
                    data1 = filter(zj3ProcessData, 5);
                    INIIO.saveLogInf(carTested.CLHP + "_光电3数据:" + string.Join(",", data1));
                    if (gc)
                    {
                        // Example: xiaostartlength 9000, DistanceBetweenGmAndGd 500, Zjdistance1
                        // 300 and Zjdistance2 200 place channel 3's seed pulse at 8000.
                        listDown1.Add(xiaostartlength - xzjdata.DistanceBetweenGmAndGd- chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2);
                        listup1.Add(xiaostartlength - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2);
                    }

                    for (int i = 0; i < data1.Count - 1; i++)
                    {
                        if (data1[i] == false && data1[i + 1] == true)
                        {
                            //如果是测挂车光电数据，且长度值小于前进动态挂车测总长
                            if (gc && lengthlist[i + 1] < qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2)
                                listDown1.Add(lengthlist[i + 1]);
                            else if (qian && lengthlist[i + 1] > qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2)//且长度值大于前进长度，对应小光电
                                listDown1.Add(lengthlist[i + 1]);
                            else if (!gc && !qian)
                            {
                                listDown1.Add(lengthlist[i + 1]);
                            }

                        }

                        if (data1[i] == true && data1[i + 1] == false && listup1.Count < listDown1.Count)
                        {
                            if (gc && lengthlist[i] < qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2)
                                listup1.Add(lengthlist[i]);
                            else if (qian && lengthlist[i] > qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2)
                                listup1.Add(lengthlist[i]);
                            else if (!gc && !qian)
                            {
                                listup1.Add(lengthlist[i]);
                            }
                        }
                    }

                    // Channel 3 needs two pulses here, as the others do, and in trailer mode its
                    // seed counts as one of them.
                    if( listup1.Count >= 2)
                    {
                       
                        int[] wheelbase = new int[(listup1.Count - 1)];
                        string s = "";
                        for (int i = 0; i < listup1.Count - 1; i++)
                        {
                            listZj3.Add((listDown1[i] + listup1[i] - listDown1[i + 1] - listup1[i + 1]) / 2);
                            wheelbase[i] = (listDown1[i] + listup1[i] - listDown1[i + 1] - listup1[i + 1]) / 2;
                        }
                        for (int i = 0; i < wheelbase.Count(); i++)
                        {
                            s = s + wheelbase[i].ToString("00000") + " ";
                        }
                        INIIO.saveLogInf(carTested.CLHP + "_轴距3数组数据:" + s);
                    }
                }
                // Channel 4 lowers the cutoff and seed by one more distance, Zjdistance3, on top
                // of channel 3's offsets.
                if (gds > 3)
                {
                    listDown1.Clear();
                    listup1.Clear();                    
                    data1 = filter(zj4ProcessData, 5);
                    INIIO.saveLogInf(carTested.CLHP + "_光电4数据:" + string.Join(",", data1));
                    if (gc)
                    {
                        listDown1.Add(xiaostartlength - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2-chanelconfigdata.Zjdistance3);
                        listup1.Add(xiaostartlength - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2 - chanelconfigdata.Zjdistance3);
                    }

                    for (int i = 0; i < data1.Count - 1; i++)
                    {
                        if (data1[i] == false && data1[i + 1] == true)
                        {
                            //如果是测挂车光电数据，且长度值小于前进动态挂车测总长
                            if (gc && lengthlist[i + 1] < qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2 - chanelconfigdata.Zjdistance3)
                                listDown1.Add(lengthlist[i + 1]);
                            else if (qian && lengthlist[i + 1] > qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2 - chanelconfigdata.Zjdistance3)//且长度值大于前进长度，对应小光电
                                listDown1.Add(lengthlist[i + 1]);
                            else if (!gc && !qian)
                            {
                                listDown1.Add(lengthlist[i + 1]);
                            }

                        }

                        if (data1[i] == true && data1[i + 1] == false && listup1.Count < listDown1.Count)
                        {
                            if (gc && lengthlist[i] < qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2 - chanelconfigdata.Zjdistance3)
                                listup1.Add(lengthlist[i]);
                            else if (qian && lengthlist[i] > qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2 - chanelconfigdata.Zjdistance3)
                                listup1.Add(lengthlist[i]);
                            else if (!gc && !qian)
                            {
                                listup1.Add(lengthlist[i]);
                            }
                        }
                    }

                    if (listup1.Count >= 2)
                    {
                        
                        int[] wheelbase = new int[(listup1.Count - 1)];
                        string s = "";
                        for (int i = 0; i < listup1.Count - 1; i++)
                        {
                            listZj4.Add((listDown1[i] + listup1[i] - listDown1[i + 1] - listup1[i + 1]) / 2);
                            wheelbase[i] = (listDown1[i] + listup1[i] - listDown1[i + 1] - listup1[i + 1]) / 2;
                        }
                        for (int i = 0; i < wheelbase.Count(); i++)
                        {
                            s = s + wheelbase[i].ToString("00000") + " ";
                        }
                        INIIO.saveLogInf(carTested.CLHP + "_轴距4数组数据:" + s);
                    }
                }
                if (gds > 4)
                {
                    listDown1.Clear();
                    listup1.Clear();                   
                    // Channel 5 is the last channel read; a gds above 5 reads nothing more, so
                    // channels 1 to 5 are all that take part in the merge.
                    data1 = filter(zj5ProcessData, 5);
                    INIIO.saveLogInf(carTested.CLHP + "_光电5数据:" + string.Join(",", data1));
                    if (gc)
                    {
                        // The channel-5 seed and cutoff subtract all four configured distances,
                        // Zjdistance1 through Zjdistance4, together with DistanceBetweenGmAndGd.
                        listDown1.Add(xiaostartlength - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2 - chanelconfigdata.Zjdistance3-chanelconfigdata.Zjdistance4);
                        listup1.Add(xiaostartlength - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2 - chanelconfigdata.Zjdistance3 - chanelconfigdata.Zjdistance4);
                    }

                    for (int i = 0; i < data1.Count - 1; i++)
                    {
                        if (data1[i] == false && data1[i + 1] == true)
                        {
                            //如果是测挂车光电数据，且长度值小于前进动态挂车测总长
                            if (gc && lengthlist[i + 1] < qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2 - chanelconfigdata.Zjdistance3 - chanelconfigdata.Zjdistance4)
                                listDown1.Add(lengthlist[i + 1]);
                            else if (qian && lengthlist[i + 1] > qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2 - chanelconfigdata.Zjdistance3 - chanelconfigdata.Zjdistance4)//且长度值大于前进长度，对应小光电
                                listDown1.Add(lengthlist[i + 1]);
                            else if (!gc && !qian)
                            {
                                listDown1.Add(lengthlist[i + 1]);
                            }

                        }

                        if (data1[i] == true && data1[i + 1] == false && listup1.Count < listDown1.Count)
                        {
                            if (gc && lengthlist[i] < qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2 - chanelconfigdata.Zjdistance3 - chanelconfigdata.Zjdistance4)
                                listup1.Add(lengthlist[i]);
                            else if (qian && lengthlist[i] > qianx - xzjdata.DistanceBetweenGmAndGd - chanelconfigdata.Zjdistance1 - chanelconfigdata.Zjdistance2 - chanelconfigdata.Zjdistance3 - chanelconfigdata.Zjdistance4)
                                listup1.Add(lengthlist[i]);
                            else if (!gc && !qian)
                            {
                                listup1.Add(lengthlist[i]);
                            }
                        }
                    }

                    if (listup1.Count >= 2)
                    {
                        
                        int[] wheelbase = new int[(listup1.Count - 1)];
                        string s = "";
                        for (int i = 0; i < listup1.Count - 1; i++)
                        {
                            listZj5.Add((listDown1[i] + listup1[i] - listDown1[i + 1] - listup1[i + 1]) / 2);
                            wheelbase[i] = (listDown1[i] + listup1[i] - listDown1[i + 1] - listup1[i + 1]) / 2;
                        }
                        for (int i = 0; i < wheelbase.Count(); i++)
                        {
                            s = s + wheelbase[i].ToString("00000") + " ";
                        }
                        INIIO.saveLogInf(carTested.CLHP + "_轴距5数组数据:" + s);
                    }
                }

              
                if (gds == 1)
                {
                        // With one channel the result is listZj1 itself, not a copy, and no count
                        // check or averaging is applied.
                        finallist = listZj1;

                }
                else if (gds == 2)
                {
                    int maxcount = 0;
                    // maxcount is the largest spacing count among the channels read. Only channels
                    // that reached it are averaged, and channels with fewer spacings are logged as
                    // invalid and left out.
                    maxcount = listZj1.Count >= listZj2.Count ? listZj1.Count : listZj2.Count;
                    INIIO.saveLogInf(carTested.CLHP+"_轴距计算:测得最大轴数为：" + maxcount);
                    // j is one more than the number of channels already averaged in, and it moves
                    // on only when a channel is accepted.
                    int j = 1;
                    for (int i = 0; i < maxcount; i++)
                    {
                        // finallist starts as maxcount zeros so the average can be updated in
                        // place. If every channel is empty it stays empty, and each channel is
                        // still logged as valid because 0 equals maxcount.
                        finallist.Add(0);
                    }
                    if (listZj1.Count == maxcount)
                    {
                        for (int i = 0; i < maxcount; i++)
                        {
                            // This is a running mean: with j channels included, the new value is
                            // (old * (j - 1) + new) / j. When j is 1 the zeros are simply
                            // replaced. Integer division truncates at every step, so 3000, 3003
                            // and 3005 give 3000, then 3001, then (3001*2 + 3005)/3 = 3002, while
                            // the exact mean is about 3002.67.
                            finallist[i] = (finallist[i] * (j - 1) + listZj1[i]) / j;                          
                        }
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电1测得轴数有效");
                        j++;
                    }
                    else
                    {
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电1测得轴数无效");
                    }
                    // Each channel is checked on its own, so either channel alone can supply the
                    // result when the other came up short.
                    if(listZj2.Count == maxcount)
                    {
                        for (int i = 0; i < maxcount; i++)
                        {
                            finallist[i] = (finallist[i] * (j - 1) + listZj2[i]) / j;
                        }
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电2测得轴数有效");
                        j++;
                    }
                    else
                    {
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电2测得轴数无效");
                    }
                }
                else if(gds == 3)
                {
                    int maxcount = 0;
                    maxcount = listZj1.Count >= listZj2.Count ? listZj1.Count : listZj2.Count;
                    // maxcount is first the larger of channels 1 and 2, then compared with channel
                    // 3. The validity checks and the running mean below work as in the two-channel
                    // case.
                    maxcount = maxcount >= listZj3.Count ? maxcount : listZj3.Count;
                    INIIO.saveLogInf(carTested.CLHP + "_轴距计算:测得最大轴数为：" + maxcount);
                    int j = 1;
                    for (int i = 0; i < maxcount; i++)
                    {
                        finallist.Add(0);
                    }
                    if (listZj1.Count == maxcount)
                    {
                        for (int i = 0; i < maxcount; i++)
                        {
                            finallist[i] = (finallist[i] * (j - 1) + listZj1[i]) / j;

                        }
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电1测得轴数有效");
                        j++;
                    }
                    else
                    {
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电1测得轴数无效");
                    }
                    if (listZj2.Count == maxcount)
                    {
                        for (int i = 0; i < maxcount; i++)
                        {
                            finallist[i] = (finallist[i] * (j - 1) + listZj2[i]) / j;
                        }
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电2测得轴数有效");
                        j++;
                    }
                    else
                    {
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电2测得轴数无效");
                    }
                    if (listZj3.Count == maxcount)
                    {
                        for (int i = 0; i < maxcount; i++)
                        {
                            finallist[i] = (finallist[i] * (j - 1) + listZj3[i]) / j;
                        }
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电3测得轴数有效");
                        j++;
                    }
                    else
                    {
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电3测得轴数无效");
                    }
                }
                else if(gds == 4)
                {
                    int maxcount = 0;
                    maxcount = listZj1.Count >= listZj2.Count ? listZj1.Count : listZj2.Count;
                    maxcount = maxcount >= listZj3.Count ? maxcount : listZj3.Count;
                    // The four-channel maximum is built the same way, with one more comparison for
                    // listZj4.
                    maxcount = maxcount >= listZj4.Count ? maxcount : listZj4.Count;
                    INIIO.saveLogInf(carTested.CLHP + "_轴距计算:测得最大轴数为：" + maxcount);
                    int j = 1;
                    for (int i = 0; i < maxcount; i++)
                    {
                        finallist.Add(0);
                    }
                    if (listZj1.Count == maxcount)
                    {
                        for (int i = 0; i < maxcount; i++)
                        {
                            finallist[i] = (finallist[i] * (j - 1) + listZj1[i]) / j;

                        }
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电1测得轴数有效");
                        j++;
                    }
                    else
                    {
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电1测得轴数无效");
                    }
                    if (listZj2.Count == maxcount)
                    {
                        for (int i = 0; i < maxcount; i++)
                        {
                            finallist[i] = (finallist[i] * (j - 1) + listZj2[i]) / j;
                        }
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电2测得轴数有效");
                        j++;
                    }
                    else
                    {
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电2测得轴数无效");
                    }
                    if (listZj3.Count == maxcount)
                    {
                        for (int i = 0; i < maxcount; i++)
                        {
                            finallist[i] = (finallist[i] * (j - 1) + listZj3[i]) / j;
                        }
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电3测得轴数有效");
                        j++;
                    }
                    else
                    {
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电3测得轴数无效");
                    }
                    if (listZj4.Count == maxcount)
                    {
                        for (int i = 0; i < maxcount; i++)
                        {
                            finallist[i] = (finallist[i] * (j - 1) + listZj4[i]) / j;
                        }
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电4测得轴数有效");
                        j++;
                    }
                    else
                    {
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电4测得轴数无效");
                    }
                }
                else
                {
                    // This branch covers gds = 5 and also any gds not in 1 to 4, such as 0 or more
                    // than 5. For gds below 1 only channel 1 has data, so the result is listZj1's
                    // values, or empty if listZj1 is empty.
                    int maxcount = 0;
                    maxcount = listZj1.Count >= listZj2.Count ? listZj1.Count : listZj2.Count;
                    maxcount = maxcount >= listZj3.Count ? maxcount : listZj3.Count;
                    maxcount = maxcount >= listZj4.Count ? maxcount : listZj4.Count;
                    // Channel 5 is the last one taken into the maximum, so even when gds is above
                    // 5 only five lists are compared.
                    maxcount = maxcount >= listZj5.Count ? maxcount : listZj5.Count;
                    INIIO.saveLogInf(carTested.CLHP + "_轴距计算:测得最大轴数为：" + maxcount);
                    int j = 1;
                    for (int i = 0; i < maxcount; i++)
                    {
                        finallist.Add(0);
                    }
                    if (listZj1.Count == maxcount)
                    {
                        for (int i = 0; i < maxcount; i++)
                        {
                            finallist[i] = (finallist[i] * (j - 1) + listZj1[i]) / j;

                        }
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电1测得轴数有效");
                        j++;
                    }
                    else
                    {
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电1测得轴数无效");
                    }
                    if (listZj2.Count == maxcount)
                    {
                        for (int i = 0; i < maxcount; i++)
                        {
                            finallist[i] = (finallist[i] * (j - 1) + listZj2[i]) / j;
                        }
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电2测得轴数有效");
                        j++;
                    }
                    else
                    {
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电2测得轴数无效");
                    }
                    if (listZj3.Count == maxcount)
                    {
                        for (int i = 0; i < maxcount; i++)
                        {
                            finallist[i] = (finallist[i] * (j - 1) + listZj3[i]) / j;
                        }
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电3测得轴数有效");
                        j++;
                    }
                    else
                    {
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电3测得轴数无效");
                    }
                    if (listZj4.Count == maxcount)
                    {
                        for (int i = 0; i < maxcount; i++)
                        {
                            finallist[i] = (finallist[i] * (j - 1) + listZj4[i]) / j;
                        }
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电4测得轴数有效");
                        j++;
                    }
                    else
                    {
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电4测得轴数无效");
                    }
                    if (listZj5.Count == maxcount)
                    {
                        for (int i = 0; i < maxcount; i++)
                        {
                            // When all five channels are accepted, j reaches 5 at this step and
                            // each value is the truncated running mean of five spacings.
                            finallist[i] = (finallist[i] * (j - 1) + listZj5[i]) / j;
                        }
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电5测得轴数有效");
                        j++;
                    }
                    else
                    {
                        INIIO.saveLogInf(carTested.CLHP + "_轴距计算:光电5测得轴数无效");
                    }
                }

                // Logs each final spacing numbered from 1; k is used only for these log lines.
                int k = 1;
                foreach (int a in finallist)
                {
                    INIIO.saveLogInf(carTested.CLHP + "_轴距计算结果: 轴距" + (k++).ToString() + ":" + a.ToString() );
                }
                return finallist;
            }
            catch (SystemException exception)
            {
                // Any SystemException, for example an index past the end of lengthlist or of an
                // edge list, is logged with its message and not rethrown, and the partly built
                // finallist is returned.
                INIIO.saveLogInf(carTested.CLHP + "_轴距计算出错:" +exception.Message);
                return finallist;
            }            
        }
        #endregion
    }
}
