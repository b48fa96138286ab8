/*
 * Turns comma-separated height profiles into sample indices and grades measured errors against
 * configured limits, as part of the Form1 partial class. The caculate methods parse each profile
 * with Int32.Parse and return 0 when the input is too short. Otherwise they scan for the first
 * sample whose jump or level holds across a following window and return its index; the
 * single-profile methods add the count of trailing zeros to that index. caculateClysc instead runs
 * a three-stage scan over a List<int>, with bounds and thresholds taken from the shared clysccs
 * settings. The judge methods read limits from the shared judgeconfigdata and vehicle fields from
 * carTested, and return 合格, 不合格 or an empty string; none of these methods keeps state between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Reflection.Emit;
using SYS_MODEL;

using Emgu.CV;
using Emgu.CV.UI;
using Emgu.CV.Structure;
using ini;
using MatrixEquation;
using System.Net.Sockets;
using Dynamometer;
using configIni;
using System.Media;
using daLeiInter;
using zhInter;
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
using VCM100login;


namespace vehicleContour
{
    public partial class Form1 : Form
    {
        #region 计算轴荷,q前g 后,z左 y右
        //计算前、后、左、右的轮廓高度
        private int caculateGc(string qycareastring, string zcareastring)
        {
            // Compares two profiles sample by sample: qycareastring is the baseline and
            // zcareastring the measured one. Both are parsed with Int32.Parse, so an empty item or
            // a non-number throws FormatException. The result is the first index where the two
            // differ by more than 300, provided the gap does not close again within the next 50
            // samples. It is 0 when the input is too short, and the baseline length when no index
            // qualifies.
            int reslt = 0;
            string[] qystr = qycareastring.Split(',');
            string[] zstr = zcareastring.Split(',');

            List<int> qyvalues = new List<int>();
            List<int> zvalues = new List<int>();

            for (var i = 0; i < qystr.Count(); i++)
            {
                qyvalues.Add(Int32.Parse(qystr[i]));
            }
            for (int j = 0; j < zstr.Count(); j++)
            {
                zvalues.Add(Int32.Parse(zstr[j]));
            }

            // The measured profile must be strictly longer than the baseline. This also keeps
            // zvalues[j] in range below, because j is only used while it is below the baseline
            // count.
            if (zvalues.Count() <= qyvalues.Count())
            {
                return 0;
            }
            else
            {
                // Fewer than 180 baseline samples also yields 0.
                if (qyvalues.Count() < 180)
                {
                    return 0;
                }

                bool mark = true;
                int count = 0;
                for (var i = 0; i < qyvalues.Count(); i++)
                {
                    // A candidate is any index whose absolute difference exceeds 300; a difference
                    // of exactly 300 does not count.
                    if (Math.Abs(zvalues[i] - qyvalues[i]) > 300)//如果差值大于300


                    {
                        mark = true;
                        count = 0;
                        // The window runs from i through i+49 and is cut off at the end of the
                        // baseline. Near the end it therefore holds fewer than 50 samples and is
                        // harder to reject. The candidate itself differs by more than 300, so it
                        // never counts toward the 10.
                        for (var j = i; j < i + 50; j++)
                        {
                            if (j < qyvalues.Count())
                            {
                                if (Math.Abs(zvalues[j] - qyvalues[j]) < 100)//连续50个数里面有10个小于100的

                                {
                                    // Ten close samples, each with a difference under 100, reject
                                    // the candidate, and the outer loop moves on to i+1. Example:
                                    // a difference of 400 at index 200 with only 6 samples under
                                    // 100 among indices 200..249 returns 200. With 10 such
                                    // samples, index 200 is skipped.
                                    if (++count >= 10)
                                    {
                                        mark = false;
                                        break;
                                    }
                                }

                            }

                        }
                        if (mark)
                        {
                            return i;
                        }

                    }
                }

                // When no candidate is accepted, the baseline length is returned, which is one
                // past its last index.
                return qyvalues.Count();
            }


        }

        //计算离地间隙接近角的连续高度
        private int caculateClysc(List<int> zcareastring)
        {
            // Works on the list passed in without copying it, and only reads it. kscz and jscz
            // convert 计算开始位置 and 计算结束位置 by subtracting 1000 and dividing by 10 with integer
            // truncation, so 3000 and 3005 both give 200. A start value of 990 or less gives a
            // negative index, which throws ArgumentOutOfRangeException when the loop reads it.
            int reslt = 0;
            List<int> zvalues = zcareastring;
            int kscz = (clysccs.计算开始位置 - 1000) / 10;
            int jscz = (clysccs.计算结束位置 - 1000) / 10;
            // lastResult starts at kscz. If the third stage never completes, the method therefore
            // returns kscz plus 补偿参数 rather than 0.
            int lastResult = kscz;
            // yxz, the third-stage threshold, is 判断限值 multiplied by 截止频率 and truncated toward
            // zero; for example 500 × 0.8 gives 400.
            int yxz = (int)(clysccs.判断限值 * clysccs.截止频率);
            // Returns 0 when the list cannot hold the 10-sample window that starts at jscz, before
            // any stage runs.
            if (zvalues.Count() < jscz + 10)
            {
                return 0;
            }
            else
            {

                // The three flags advance strictly in order: first a steady level below 开始点数, then
                // a steady rise above 判断限值, then a steady fall below yxz. Each loop iteration
                // feeds at most one stage, so the sample that completes one stage is not tested by
                // the next. Once the third flag is set, the remaining iterations do nothing.
                bool QsDisCount = false;
                bool QsXzCount = false;
                bool HtXzCount = false;
                for (var i = kscz; i <= jscz; i++)
                {
                    if (!QsDisCount)
                    {
                        // Stage one accepts a sample below 开始点数 when no more than 2 of the 10
                        // samples starting at it reach 开始点数. These forward reads stay in range
                        // because i never exceeds jscz and the list holds at least jscz + 10
                        // items.
                        if (zvalues[i] < clysccs.开始点数)
                        {
                            int disjs = 0;
                            for (var j = i; j < i + 10; j++)
                            {
                                if (zvalues[j] >= clysccs.开始点数)
                                {
                                    ++disjs;
                                }
                            }
                            if (disjs <= 2)//虽然小于开始点数，但10个里面有出现大于的说明并不是稳定的平台
                            {
                                QsDisCount = true;
                            }
                        }

                    }
                    else if (!QsXzCount)
                    {
                        // Stage two uses a shorter 5-sample window. A sample above 判断限值 is
                        // accepted when at most 2 of those 5 samples are at or below 判断限值.
                        if (zvalues[i] > clysccs.判断限值)
                        {
                            int disjs = 0;
                            for (var j = i; j < i + 5; j++)
                            {
                                if (zvalues[j] <= clysccs.判断限值)
                                {
                                    ++disjs;
                                }
                            }
                            if (disjs <= 2)
                            {
                                QsXzCount = true;
                            }
                        }
                    }
                    else if (!HtXzCount)
                    {
                        // Stage three looks for a sample below yxz with at most 2 of the next 10
                        // samples above yxz. Both comparisons are strict, so a sample equal to yxz
                        // neither triggers the stage nor counts against the window.
                        if (zvalues[i] < yxz)
                        {
                            int disjs = 0;
                            for (var j = i; j < i + 10; j++)
                            {
                                if (zvalues[j] > yxz)
                                {
                                    ++disjs;
                                }
                            }
                            if (disjs <= 2)
                            {
                                // The index of this falling edge is the result. Example: with kscz
                                // 200, a fall found at index 315 and 补偿参数 5, the method returns
                                // 320.
                                lastResult = i;
                                HtXzCount = true;
                            }
                        }
                    }
                }
                return lastResult + clysccs.补偿参数;
            }


        }

        //计算接近角时，无前车数据的空轮廓
        private static int caculateGcWithoutQcy(string zcareastring, bool removeHj, bool removeSx)
        {
            // Finds where a raised section starts, using a single comma-separated profile; it
            // reads no instance state. Every item goes through Int32.Parse, so an empty item, such
            // as one left by a trailing comma, throws FormatException. The result is a raw sample
            // index plus the count of trailing zeros, or 0 when the profile is too short or no
            // start is found.
            int reslt = 0;
            int cledCout = 0;
            string[] zstr = zcareastring.Split(',');
            List<int> zvalues = new List<int>();
            for (int j = 0; j < zstr.Count(); j++)
            {
                zvalues.Add(Int32.Parse(zstr[j]));
            }

            // Counts the run of zeros at the end of the profile, stopping at the first nonzero
            // value; index 0 is never examined. Example: "900,1200,0,0,0" gives 3, and that 3 is
            // later added to the found index.
            for (var i = zstr.Count() - 1; i > 0; i--)
            {
                if (Int32.Parse(zstr[i]) == 0)
                {
                    cledCout++;
                }
                else
                {
                    break;
                }
            }

            // At least 650 samples are needed, because the search reads up to index 549 and the
            // level estimate reads indices 550 to 649.
            if (zvalues.Count() < 650)
            {
                return 0;
            }
            else
            {

                List<int> newZvalues = new List<int>();
                List<int> newZIndex = new List<int>();
                // newZIndex records the raw position of each kept value, in step with newZvalues.
                // A hit found in the filtered list can therefore be mapped back to its place in
                // the profile.
                for (var i = 100; i < 550; i++)//截取450个数据进行计算
                {
                    if (zvalues[i] > 500)//仅取大于500的数据，以避免护栏
                    {
                        newZvalues.Add(zvalues[i]);
                        newZIndex.Add(i);
                    }
                }


                int kszh = 0;
                int jszh = 1000;
                bool zbjs = true;//正常计算状态
                int paddingCount = 0;
                int yxzh = 1400;//阈值

                List<int> toPadding = new List<int>();

                // The mean of the 100 samples at indices 550 to 649, truncated to int, sets the
                // level.
                for (var i = 550; i < 650; i++)
                {
                    toPadding.Add(zvalues[i]);
                }

                yxzh = (int)toPadding.Average();
                int padding = yxzh;
                // The level selects a trigger threshold (yxzh) and a floor (padding) from fixed
                // bands, tested from the top down. Example: a mean of 1800 falls in the third
                // band, giving yxzh 1650 and padding 1350. A mean of exactly 1400 is not above
                // 1400, so it falls to the last band, 1320 and 1200.
                if (yxzh > 2500)
                {
                    yxzh = 2000;
                    padding = 1600;
                }
                else if (yxzh > 2000)
                {
                    yxzh = 1600;
                    padding = 1450;
                }
                else if (yxzh > 1550)
                {
                    yxzh = yxzh - 150;
                    padding = 1350;
                }
                else if (yxzh > 1400)
                {
                    yxzh = 1380;
                    padding = 1300;
                }
                else
                {
                    yxzh = 1320;
                    padding = 1200;
                }

                // Scans the filtered values from the first one. A value above yxzh is accepted
                // unless 10 of the 250 filtered values starting at it are below padding. The
                // window counts filtered positions, not raw ones, so dropped values take no room
                // in it, and it shrinks near the end of the list.
                for (var i = kszh; i < newZvalues.Count(); i++)
                {
                    if (newZvalues[i] > yxzh)
                    {
                        zbjs = true;
                        paddingCount = 0;
                        for (var j = i; j < i + 250; j++)
                        {
                            if (j < newZvalues.Count())
                            {
                                if (newZvalues[j] < padding)
                                {
                                    if (++paddingCount >= 10)
                                    {
                                        zbjs = false;
                                        break;
                                    }
                                }

                            }

                        }
                        if (zbjs)
                        {
                            // Maps the hit back to its raw index and adds the trailing zero count.
                            // Example: filtered position 20 with raw index 180 and 3 trailing
                            // zeros returns 183.
                            return newZIndex[i] + cledCout;
                        }

                    }
                }

                // kszh is 0, so when no value is accepted the result is 0, the same as for a
                // too-short profile.
                return kszh;
            }


        }
        //计算离地间隙时，计算离地值为0的点
        private static int caculateLjGcWithoutQcy(string zcareastring, bool removeHj, bool removeSx)
        {
            // Follows the same steps as caculateGcWithoutQcy over a later and wider window. It
            // needs 850 samples, keeps positive values at indices 300 to 649, and searches with
            // fixed limits. The result is again a raw index plus the trailing zero count, or 0.
            int reslt = 0;
            int cledCout = 0;
            string[] zstr = zcareastring.Split(',');
            List<int> zvalues = new List<int>();
            for (int j = 0; j < zstr.Count(); j++)
            {
                zvalues.Add(Int32.Parse(zstr[j]));
            }

            // Trailing zeros are counted from the end, stopping at the first nonzero value and
            // never examining index 0.
            for (var i = zstr.Count() - 1; i > 0; i--)
            {
                if (Int32.Parse(zstr[i]) == 0)
                {
                    cledCout++;
                }
                else
                {
                    break;
                }
            }


            // 850 is the minimum because the level window reads indices 750 to 849.
            if (zvalues.Count() < 850)
            {
                return 0;
            }
            else
            {
                List<int> newZvalues = new List<int>();
                List<int> newZIndex = new List<int>();

                // Only values above 0 are kept. Readings between 1 and 500, which
                // caculateGcWithoutQcy drops, still take part here.
                for (var i = 300; i < 650; i++)
                {
                    if (zvalues[i] > 0)//仅取大于0的数据
                    {
                        newZvalues.Add(zvalues[i]);
                        newZIndex.Add(i);
                    }
                }


                int kszh = 0;
                int jszh = 1000;
                bool zbjs = true;//正常计算状态
                int paddingCount = 0;
                int yxzh = 1400;//阈值
                List<int> toPadding = new List<int>();

                for (var i = 750; i < 850; i++)
                {
                    toPadding.Add(zvalues[i]);
                }

                yxzh = (int)toPadding.Average();
                int padding = yxzh;//差值不能小于这个值


                // The search below uses 700 as both trigger and floor. A value above 700 is
                // accepted unless 10 of the 250 kept values starting at it are below 700.
                yxzh = 700;
                padding = 700;

                for (var i = kszh; i < newZvalues.Count(); i++)
                {
                    if (newZvalues[i] > yxzh)
                    {
                        zbjs = true;
                        paddingCount = 0;
                        for (var j = i; j < i + 250; j++)
                        {
                            if (j < newZvalues.Count())
                            {
                                if (newZvalues[j] < padding)
                                {
                                    if (++paddingCount >= 10)
                                    {
                                        zbjs = false;
                                        break;
                                    }
                                }

                            }

                        }
                        if (zbjs)
                        {
                            // Example: a hit at raw index 420 with 12 trailing zeros returns 432.
                            return newZIndex[i] + cledCout;
                        }

                    }
                }

                // Returns 0 when no kept value passes.
                return kszh;
            }


        }
        //接近角与离地间隙计算时，计算车身到达时间(
        private static int caculateQGWithoutQcy(string zcareastring, bool removeHj, bool removeSx)
        {
            // Needs at least 1500 samples and works on the positive values at indices 600 to 1449.
            // Unlike the other two single-profile methods, its search starts at the lowest kept
            // value, and if nothing passes it returns that value's index instead of 0.
            int reslt = 0;
            int cledCout = 0;//车最后的值为0的数
            string[] zstr = zcareastring.Split(',');
            List<int> zvalues = new List<int>();//这个数据既存储了最后的0数据，也存储了字符串中值为0的数据
            for (int j = 0; j < zstr.Count(); j++)
            {
                zvalues.Add(Int32.Parse(zstr[j]));
            }
            // Stops at the first nonzero value from the end and never examines index 0; for
            // example "700,0,0" gives 2.
            for (var i = zstr.Count() - 1; i > 0; i--)
            {
                if (Int32.Parse(zstr[i]) == 0)
                {
                    cledCout++;
                }
                else
                {
                    break;
                }
            }

            //数据如果较少则不再进行计算
            if (zvalues.Count() < 1500)
            {
                return 0;
            }
            else
            {
                List<int> newZvalues = new List<int>();
                List<int> newZIndex = new List<int>();

                // Raw indices 600 to 1449 holding positive values are kept, each paired with its
                // raw position in newZIndex.
                for (var i = 600; i < 1450; i++)
                {
                    if (zvalues[i] > 0)
                    {
                        newZvalues.Add(zvalues[i]);
                        newZIndex.Add(i);
                    }
                }

                // Min throws InvalidOperationException when no value in the window is positive.
                // IndexOf returns the first position holding the minimum, so with repeated minima
                // the earliest one is used.
                int min = newZvalues.Min();
                int mindex = newZvalues.IndexOf(min);




                int jszh = 1000;
                bool zbjs = true;//正常计算状态
                int paddingCount = 0;
                int yxzh = 1400;//阈值

                List<int> toPadding = new List<int>();

                // The level comes from the mean of indices 1350 to 1449, which overlaps the end of
                // the search window. It then goes through the same bands as caculateGcWithoutQcy;
                // for example a mean of 2200 gives yxzh 1600 and padding 1450.
                for (var i = 1350; i < 1450; i++)
                {
                    toPadding.Add(zvalues[i]);
                }

                yxzh = (int)toPadding.Average();
                int padding = yxzh;
                if (yxzh > 2500)
                {
                    yxzh = 2000;
                    padding = 1600;
                }
                else if (yxzh > 2000)
                {
                    yxzh = 1600;
                    padding = 1450;
                }
                else if (yxzh > 1550)
                {
                    yxzh = yxzh - 150;
                    padding = 1350;
                }
                else if (yxzh > 1400)
                {
                    yxzh = 1380;
                    padding = 1300;
                }
                else
                {
                    yxzh = 1320;
                    padding = 1200;
                }

                // Because the scan starts at the minimum, a rise before the lowest point is never
                // reported.
                for (var i = mindex; i < newZvalues.Count(); i++)
                {
                    if (newZvalues[i] > yxzh)
                    {
                        zbjs = true;
                        paddingCount = 0;
                        for (var j = i; j < i + 250; j++)//250个数据内未出现10个低于padding的高度值，则认为此车已出现在测量区域
                        {
                            if (j < newZvalues.Count())
                            {
                                if (newZvalues[j] < padding)
                                {
                                    if (++paddingCount >= 10)
                                    {
                                        zbjs = false;
                                        break;
                                    }
                                }

                            }

                        }
                        if (zbjs)
                        {
                            // Example: raw index 900 with 5 trailing zeros returns 905.
                            return newZIndex[i] + cledCout;
                        }

                    }
                }

                // The fallback is the raw index of the minimum plus the trailing zero count. Kept
                // indices are at least 600, so on this path the result is at least 600, and 0
                // comes only from a too-short profile.
                return newZIndex[mindex] + cledCout;
            }


        }
        #endregion 计算轴荷


        #region 限值判别数据   
        //限值公式
        //判别条件不一致，按照车型进行处理
        private string judgeLengthData(int abserrorvalue, int zzl)
        {
            // Grades a length error against one of three configured limits chosen by zzl, which
            // the comments treat as length in mm. Below 4500 uses LightLength, 4500 up to but not
            // including 12000 uses MiddleLength, and anything larger uses HeavyLength. The sign of
            // the error is ignored, and an error equal to the limit passes. Example: zzl 12000
            // selects HeavyLength, and an error of -30 against a limit of 30 gives 合格.
            if (zzl < 4500)//L＜4500mm
            {
                if (Math.Abs(abserrorvalue) <= judgeconfigdata.LightLength) return ("合格");
                else return ("不合格");
            }
            else if (zzl < 12000)//4500mm≤L ＜12000mm
            {
                if (Math.Abs(abserrorvalue) <= judgeconfigdata.MiddleLength) return ("合格");
                else return ("不合格");
            }
            else//L≥12000mm
            {
                if (Math.Abs(abserrorvalue) <= judgeconfigdata.HeavyLength) return ("合格");
                else return ("不合格");
            }
        }
        /// <summary>
        /// Uses the same zzl bands and the same magnitude-at-or-below-limit rule as
        /// judgeLengthData, with the Light, Middle and Heavy width limits; for example zzl 4499
        /// selects LightWidth.
        /// </summary>
        private string judgeWidthData(int abserrorvalue, int zzl)
        {

            if (zzl < 4500)//L＜4500mm
            {
                if (Math.Abs(abserrorvalue) <= judgeconfigdata.LightWidth) return ("合格");
                else return ("不合格");
            }
            else if (zzl < 12000)//4500mm≤L ＜12000mm
            {
                if (Math.Abs(abserrorvalue) <= judgeconfigdata.MiddleWidth) return ("合格");
                else return ("不合格");
            }
            else//L≥12000mm
            {
                if (Math.Abs(abserrorvalue) <= judgeconfigdata.HeavyWidth) return ("合格");
                else return ("不合格");
            }
        }
        /// <summary>
        /// Uses the same bands and rule again with the three height limits; zzl 4500 is the first
        /// value that selects MiddleHeight.
        /// </summary>
        private string judgeHeightData(int abserrorvalue, int zzl)
        {
            if (zzl < 4500)
            {
                if (Math.Abs(abserrorvalue) <= judgeconfigdata.LightHeight) return ("合格");
                else return ("不合格");
            }
            else if (zzl < 12000)
            {
                if (Math.Abs(abserrorvalue) <= judgeconfigdata.MiddleHeight) return ("合格");
                else return ("不合格");
            }
            else//L≥12000mm
            {
                if (Math.Abs(abserrorvalue) <= judgeconfigdata.HeavyHeight) return ("合格");
                else return ("不合格");
            }
        }
        //滑行法判定
        private string judgeData(int abserrorvalue, double relativeerrorvalue, bool isjudge)
        {

            // When isjudge is false nothing is graded and an empty string is returned, so "" means
            // not judged. Otherwise carTested.CLLX and carTested.YL1 together pick one of four
            // configured limit sets.
            if (isjudge)
            {
                int mlzl = 0;
                int chxslx = 0;

                // Both errors are compared by magnitude, so an error of -15 is graded as 15.
                abserrorvalue = Math.Abs(abserrorvalue);
                relativeerrorvalue = Math.Abs(relativeerrorvalue);
                bool iserrorvalue = true;
                bool isrelativeerrorvalue = true;



                // Types starting with M or N use the slc limit sets, and every other type uses the
                // sets without that prefix. Within each group, YL1 equal to "0" picks the first
                // set, and any other value picks the xc set.
                if (carTested.CLLX.StartsWith("M") || carTested.CLLX.StartsWith("N"))
                {
                    if (carTested.YL1 == "0")
                    {
                        {
                            if (chxslx == 1)//长度
                            {
                                {
                                    int changduxianzhi = (int)(judgeconfigdata.asbz_lengthrel * mlzl * 0.01) + judgeconfigdata.asbz_lengthabs;
                                    ini.INIIO.saveLogInf("安顺长度误差为：" + abserrorvalue.ToString("0"));
                                    ini.INIIO.saveLogInf("安顺长度限值为：" + changduxianzhi.ToString("0"));
                                    if (abserrorvalue > changduxianzhi)
                                    {
                                        ini.INIIO.saveLogInf("安顺长度判定：不合格");
                                        return "不合格";
                                    }
                                    else
                                    {
                                        ini.INIIO.saveLogInf("安顺长度判定：合格");
                                        return "合格";
                                    }

                                }
                            }
                            else if (chxslx == 2)//宽度
                            {
                                {
                                    int kuandu = (int)(judgeconfigdata.asbz_widthrel * mlzl * 0.01) + judgeconfigdata.asbz_widthabs;
                                    ini.INIIO.saveLogInf("安顺宽度误差为：" + abserrorvalue.ToString("0"));
                                    ini.INIIO.saveLogInf("安顺宽度限值为：" + kuandu.ToString("0"));
                                    if (abserrorvalue > kuandu)
                                    {
                                        ini.INIIO.saveLogInf("安顺宽度判定：不合格");
                                        return "不合格";
                                    }
                                    else
                                    {
                                        ini.INIIO.saveLogInf("安顺宽度判定：合格");
                                        return "合格";
                                    }
                                }
                            }
                            else if (chxslx == 3)//高度
                            {
                                {
                                    int gaodu = (int)(judgeconfigdata.asbz_heightrel * mlzl * 0.01) + judgeconfigdata.asbz_heightabs;
                                    ini.INIIO.saveLogInf("安顺高度误差为：" + abserrorvalue.ToString("0"));
                                    ini.INIIO.saveLogInf("安顺高度限值为：" + gaodu.ToString("0"));
                                    if (abserrorvalue > gaodu)
                                    {
                                        ini.INIIO.saveLogInf("安顺高度判定：不合格");
                                        return "不合格";
                                    }
                                    else
                                    {
                                        ini.INIIO.saveLogInf("安顺高度判定：合格");
                                        return "合格";
                                    }
                                }
                            }
                            else
                            {
                                ini.INIIO.saveLogInf("按GB21861进行判定");

                                // Each check fails only when the error is strictly above its
                                // limit, so an error equal to the limit passes.
                                if (abserrorvalue > judgeconfigdata.slcAbsErrorValue) { iserrorvalue = false; }
                                if (relativeerrorvalue > judgeconfigdata.slcRelativeErrorValue) { isrelativeerrorvalue = false; }

                                //同时满足
                                if (judgeconfigdata.slcIsAbsAndRelative)
                                {
                                    //绝对误差和相对误差
                                    if (judgeconfigdata.slcAbsErrorEnable && judgeconfigdata.slcRelativeErrorEnable)
                                    {
                                        // Example with an absolute limit of 20 and a relative
                                        // limit of 2: errors of 25 and 1.5 fail the absolute check
                                        // and pass the relative one. This both-required mode gives
                                        // 不合格, while the either-one mode below gives 合格.
                                        if (iserrorvalue && isrelativeerrorvalue) return "合格"; else return "不合格";
                                    }
                                    //不判定绝对误差
                                    else if (!judgeconfigdata.slcAbsErrorEnable && judgeconfigdata.slcRelativeErrorEnable)
                                    {
                                        // When only one check is enabled, that check alone
                                        // decides, whichever mode is set. When neither check is
                                        // enabled, the result is 合格.
                                        if (isrelativeerrorvalue) return "合格"; else return "不合格";
                                    }
                                    //不判定相对误差
                                    else if (judgeconfigdata.slcAbsErrorEnable && !judgeconfigdata.slcRelativeErrorEnable)
                                    {
                                        if (iserrorvalue) return "合格"; else return "不合格";
                                    }
                                    else return "合格";
                                }
                                //满足两个中的一个
                                else
                                {
                                    //绝对误差和相对误差
                                    if (judgeconfigdata.slcAbsErrorEnable && judgeconfigdata.slcRelativeErrorEnable)
                                    {
                                        // In either-one mode, a single passing check is enough
                                        // when both checks are enabled.
                                        if (iserrorvalue || isrelativeerrorvalue) return "合格"; else return "不合格";
                                    }
                                    //不判定绝对误差
                                    else if (!judgeconfigdata.slcAbsErrorEnable && judgeconfigdata.slcRelativeErrorEnable)
                                    {
                                        if (isrelativeerrorvalue) return "合格"; else return "不合格";
                                    }
                                    //不判定相对误差
                                    else if (judgeconfigdata.slcAbsErrorEnable && !judgeconfigdata.slcRelativeErrorEnable)
                                    {
                                        if (iserrorvalue) return "合格"; else return "不合格";
                                    }
                                    else return "合格";
                                }
                            }
                        }
                    }
                    else
                    {
                        // Applies the same combination rules, read from the slcxc fields that are
                        // used when YL1 is not "0".
                        if (abserrorvalue > judgeconfigdata.slcxcAbsErrorValue) { iserrorvalue = false; }
                        if (relativeerrorvalue > judgeconfigdata.slcxcRelativeErrorValue) { isrelativeerrorvalue = false; }

                        //同时满足
                        if (judgeconfigdata.slcxcIsAbsAndRelative)
                        {
                            //绝对误差和相对误差
                            if (judgeconfigdata.slcxcAbsErrorEnable && judgeconfigdata.slcxcRelativeErrorEnable)
                            {
                                if (iserrorvalue && isrelativeerrorvalue) return "合格"; else return "不合格";
                            }
                            //不判定绝对误差
                            else if (!judgeconfigdata.slcxcAbsErrorEnable && judgeconfigdata.slcxcRelativeErrorEnable)
                            {
                                if (isrelativeerrorvalue) return "合格"; else return "不合格";
                            }
                            //不判定相对误差
                            else if (judgeconfigdata.slcxcAbsErrorEnable && !judgeconfigdata.slcxcRelativeErrorEnable)
                            {
                                if (iserrorvalue) return "合格"; else return "不合格";
                            }
                            else return "合格";
                        }
                        //满足两个中的一个
                        else
                        {
                            //绝对误差和相对误差
                            if (judgeconfigdata.slcxcAbsErrorEnable && judgeconfigdata.slcxcRelativeErrorEnable)
                            {
                                if (iserrorvalue || isrelativeerrorvalue) return "合格"; else return "不合格";
                            }
                            //不判定绝对误差
                            else if (!judgeconfigdata.slcxcAbsErrorEnable && judgeconfigdata.slcxcRelativeErrorEnable)
                            {
                                if (isrelativeerrorvalue) return "合格"; else return "不合格";
                            }
                            //不判定相对误差
                            else if (judgeconfigdata.slcxcAbsErrorEnable && !judgeconfigdata.slcxcRelativeErrorEnable)
                            {
                                if (iserrorvalue) return "合格"; else return "不合格";
                            }
                            else return "合格";
                        }
                    }

                }
                else
                {
                    if (carTested.YL1 == "0")
                    {
                        if (chxslx == 1)//长度
                        {
                            {
                                int changduxianzhi = (int)(judgeconfigdata.asbz_lengthrel * mlzl * 0.01) + judgeconfigdata.asbz_lengthabs;
                                ini.INIIO.saveLogInf("安顺长度误差为：" + abserrorvalue.ToString("0"));
                                ini.INIIO.saveLogInf("安顺长度限值为：" + changduxianzhi.ToString("0"));
                                if (abserrorvalue > changduxianzhi)
                                {
                                    ini.INIIO.saveLogInf("安顺长度判定：不合格");
                                    return "不合格";
                                }
                                else
                                {
                                    ini.INIIO.saveLogInf("安顺长度判定：合格");
                                    return "合格";
                                }
                            }
                        }
                        else if (chxslx == 2)//宽度
                        {
                            {
                                int kuandu = (int)(judgeconfigdata.asbz_widthrel * mlzl * 0.01) + judgeconfigdata.asbz_widthabs;
                                ini.INIIO.saveLogInf("安顺宽度误差为：" + abserrorvalue.ToString("0"));
                                ini.INIIO.saveLogInf("安顺宽度限值为：" + kuandu.ToString("0"));
                                if (abserrorvalue > kuandu)
                                {
                                    ini.INIIO.saveLogInf("安顺宽度判定：不合格");
                                    return "不合格";
                                }
                                else
                                {
                                    ini.INIIO.saveLogInf("安顺宽度判定：合格");
                                    return "合格";
                                }
                            }
                        }
                        else if (chxslx == 3)//高度
                        {
                            {
                                int gaodu = (int)(judgeconfigdata.asbz_heightrel * mlzl * 0.01) + judgeconfigdata.asbz_heightabs;
                                ini.INIIO.saveLogInf("安顺高度误差为：" + abserrorvalue.ToString("0"));
                                ini.INIIO.saveLogInf("安顺高度限值为：" + gaodu.ToString("0"));
                                if (abserrorvalue > gaodu)
                                {
                                    ini.INIIO.saveLogInf("安顺高度判定：不合格");
                                    return "不合格";
                                }
                                else
                                {
                                    ini.INIIO.saveLogInf("安顺高度判定：合格");
                                    return "合格";
                                }
                            }
                        }
                        else
                        {
                            ini.INIIO.saveLogInf("按GB21861进行判定");

                            // Other vehicle types with YL1 equal to "0" use the AbsErrorValue and
                            // RelativeErrorValue limits and the IsAbsAndRelative mode.
                            if (abserrorvalue > judgeconfigdata.AbsErrorValue) { iserrorvalue = false; }
                            if (relativeerrorvalue > judgeconfigdata.RelativeErrorValue) { isrelativeerrorvalue = false; }

                            //同时满足
                            if (judgeconfigdata.IsAbsAndRelative)
                            {
                                //绝对误差和相对误差
                                if (judgeconfigdata.AbsErrorEnable && judgeconfigdata.RelativeErrorEnable)
                                {
                                    if (iserrorvalue && isrelativeerrorvalue) return "合格"; else return "不合格";
                                }
                                //不判定绝对误差
                                else if (!judgeconfigdata.AbsErrorEnable && judgeconfigdata.RelativeErrorEnable)
                                {
                                    if (isrelativeerrorvalue) return "合格"; else return "不合格";
                                }
                                //不判定相对误差
                                else if (judgeconfigdata.AbsErrorEnable && !judgeconfigdata.RelativeErrorEnable)
                                {
                                    if (iserrorvalue) return "合格"; else return "不合格";
                                }
                                else return "合格";
                            }
                            //满足两个中的一个
                            else
                            {
                                //绝对误差和相对误差
                                if (judgeconfigdata.AbsErrorEnable && judgeconfigdata.RelativeErrorEnable)
                                {
                                    if (iserrorvalue || isrelativeerrorvalue) return "合格"; else return "不合格";
                                }
                                //不判定绝对误差
                                else if (!judgeconfigdata.AbsErrorEnable && judgeconfigdata.RelativeErrorEnable)
                                {
                                    if (isrelativeerrorvalue) return "合格"; else return "不合格";
                                }
                                //不判定相对误差
                                else if (judgeconfigdata.AbsErrorEnable && !judgeconfigdata.RelativeErrorEnable)
                                {
                                    if (iserrorvalue) return "合格"; else return "不合格";
                                }
                                else return "合格";
                            }
                        }
                    }
                    else
                    {
                        // Other vehicle types with any other YL1 value use the xc fields, under
                        // the same rules.
                        if (abserrorvalue > judgeconfigdata.xcAbsErrorValue) { iserrorvalue = false; }
                        if (relativeerrorvalue > judgeconfigdata.xcRelativeErrorValue) { isrelativeerrorvalue = false; }

                        //同时满足
                        if (judgeconfigdata.xcIsAbsAndRelative)
                        {
                            //绝对误差和相对误差
                            if (judgeconfigdata.xcAbsErrorEnable && judgeconfigdata.xcRelativeErrorEnable)
                            {
                                if (iserrorvalue && isrelativeerrorvalue) return "合格"; else return "不合格";
                            }
                            //不判定绝对误差
                            else if (!judgeconfigdata.xcAbsErrorEnable && judgeconfigdata.xcRelativeErrorEnable)
                            {
                                if (isrelativeerrorvalue) return "合格"; else return "不合格";
                            }
                            //不判定相对误差
                            else if (judgeconfigdata.xcAbsErrorEnable && !judgeconfigdata.xcRelativeErrorEnable)
                            {
                                if (iserrorvalue) return "合格"; else return "不合格";
                            }
                            else return "合格";
                        }
                        //满足两个中的一个
                        else
                        {
                            //绝对误差和相对误差
                            if (judgeconfigdata.xcAbsErrorEnable && judgeconfigdata.xcRelativeErrorEnable)
                            {
                                if (iserrorvalue || isrelativeerrorvalue) return "合格"; else return "不合格";
                            }
                            //不判定绝对误差
                            else if (!judgeconfigdata.xcAbsErrorEnable && judgeconfigdata.xcRelativeErrorEnable)
                            {
                                if (isrelativeerrorvalue) return "合格"; else return "不合格";
                            }
                            //不判定相对误差
                            else if (judgeconfigdata.xcAbsErrorEnable && !judgeconfigdata.xcRelativeErrorEnable)
                            {
                                if (iserrorvalue) return "合格"; else return "不合格";
                            }
                            else return "合格";
                        }
                    }

                }
            }
            else
            {
                // Reached only when isjudge is false.
                return "";
            }
        }
        //制动法判定
        private string judgeZjData(int abserrorvalue, double relativeerrorvalue, bool isjudge)
        {

            // Uses the same grading scheme as judgeData but without the vehicle type split: YL1
            // equal to "0" reads the zj fields, and any other value reads the xczj fields. When
            // isjudge is false, an empty string is returned.
            if (isjudge)
            {
                //分开输出，绝对值与正负没有关系
                abserrorvalue = Math.Abs(abserrorvalue);
                relativeerrorvalue = Math.Abs(relativeerrorvalue);
                bool iserrorvalue = true;
                bool isrelativeerrorvalue = true;
                if (carTested.YL1 == "0")
                {
                    // An error exactly at its limit passes; only values above the limit fail.
                    // Example: with zjAbsErrorValue 10, an error of -10 keeps iserrorvalue true.
                    if (abserrorvalue > judgeconfigdata.zjAbsErrorValue) { iserrorvalue = false; }
                    if (relativeerrorvalue > judgeconfigdata.zjRelativeErrorValue) { isrelativeerrorvalue = false; }
                    //同时满足
                    if (judgeconfigdata.zjIsAbsAndRelative)
                    {
                        //绝对误差和相对误差
                        if (judgeconfigdata.zjAbsErrorEnable && judgeconfigdata.zjRelativeErrorEnable)
                        {
                            // In both-required mode with both checks enabled, a single failed
                            // check gives 不合格.
                            if (iserrorvalue && isrelativeerrorvalue) return "合格"; else return "不合格";
                        }
                        //不判定绝对误差
                        else if (!judgeconfigdata.zjAbsErrorEnable && judgeconfigdata.zjRelativeErrorEnable)
                        {
                            if (isrelativeerrorvalue) return "合格"; else return "不合格";
                        }
                        //不判定相对误差
                        else if (judgeconfigdata.zjAbsErrorEnable && !judgeconfigdata.zjRelativeErrorEnable)
                        {
                            if (iserrorvalue) return "合格"; else return "不合格";
                        }
                        else return "合格";
                    }
                    //满足两个中的一个
                    else
                    {
                        //绝对误差和相对误差
                        if (judgeconfigdata.zjAbsErrorEnable && judgeconfigdata.zjRelativeErrorEnable)
                        {
                            // In either-one mode, one passing check gives 合格. With neither check
                            // enabled, both modes give 合格.
                            if (iserrorvalue || isrelativeerrorvalue) return "合格"; else return "不合格";
                        }
                        //不判定绝对误差
                        else if (!judgeconfigdata.zjAbsErrorEnable && judgeconfigdata.zjRelativeErrorEnable)
                        {
                            if (isrelativeerrorvalue) return "合格"; else return "不合格";
                        }
                        //不判定相对误差
                        else if (judgeconfigdata.zjAbsErrorEnable && !judgeconfigdata.zjRelativeErrorEnable)
                        {
                            if (iserrorvalue) return "合格"; else return "不合格";
                        }
                        else return "合格";
                    }
                }
                else
                {
                    // Applies the same rules with the xczj limits.
                    if (abserrorvalue > judgeconfigdata.xczjAbsErrorValue) { iserrorvalue = false; }
                    if (relativeerrorvalue > judgeconfigdata.xczjRelativeErrorValue) { isrelativeerrorvalue = false; }
                    //同时满足
                    if (judgeconfigdata.xczjIsAbsAndRelative)
                    {
                        //绝对误差和相对误差
                        if (judgeconfigdata.xczjAbsErrorEnable && judgeconfigdata.xczjRelativeErrorEnable)
                        {
                            if (iserrorvalue && isrelativeerrorvalue) return "合格"; else return "不合格";
                        }
                        //不判定绝对误差
                        else if (!judgeconfigdata.xczjAbsErrorEnable && judgeconfigdata.xczjRelativeErrorEnable)
                        {
                            if (isrelativeerrorvalue) return "合格"; else return "不合格";
                        }
                        //不判定相对误差
                        else if (judgeconfigdata.xczjAbsErrorEnable && !judgeconfigdata.xczjRelativeErrorEnable)
                        {
                            if (iserrorvalue) return "合格"; else return "不合格";
                        }
                        else return "合格";
                    }
                    //满足两个中的一个
                    else
                    {
                        //绝对误差和相对误差
                        if (judgeconfigdata.xczjAbsErrorEnable && judgeconfigdata.xczjRelativeErrorEnable)
                        {
                            if (iserrorvalue || isrelativeerrorvalue) return "合格"; else return "不合格";
                        }
                        //不判定绝对误差
                        else if (!judgeconfigdata.xczjAbsErrorEnable && judgeconfigdata.xczjRelativeErrorEnable)
                        {
                            if (isrelativeerrorvalue) return "合格"; else return "不合格";
                        }
                        //不判定相对误差
                        else if (judgeconfigdata.xczjAbsErrorEnable && !judgeconfigdata.xczjRelativeErrorEnable)
                        {
                            if (iserrorvalue) return "合格"; else return "不合格";
                        }
                        else return "合格";
                    }
                }
            }
            else
            {
                return "";
            }
        }

        //轴荷的判定
        public string judgeZzData(int abswc, double relwc, bool isjudge)
        {
            // Grades an error given both as an absolute value, abswc, and as a relative value,
            // relwc. The YL1 split differs from the other judge methods: only "1" selects the
            // second branch, so "0", an empty string or any other value uses the first. Each
            // branch is switched on by a config flag, Zz or xcZz, and returns an empty string when
            // that flag is off.
            string zzsjbz = "";
            string result;
            string zzabsresult;
            string zzrelresult;
            if (carTested.YL1 != "1")
            {
                if (judgeconfigdata.Zz)
                {
                    // Types starting with N use the Ds limits. Types starting with M, tested after
                    // N, use only the absolute Slc limit. Types containing 轻型, 微型 or 小型 use the
                    // light limits, and all remaining types use the last set.
                    if (carTested.CLLX.StartsWith("N"))
                    {
                        zzsjbz = "±" + judgeconfigdata.DszzabsError + "kg或±" + judgeconfigdata.DszzrelError + "%";
                        if (Math.Abs(abswc) > judgeconfigdata.DszzabsError) { zzabsresult = "不合格"; }
                        else zzabsresult = "合格";
                        if (Math.Abs(relwc) > judgeconfigdata.DszzrelError) { zzrelresult = "不合格"; }
                        else zzrelresult = "合格";
                        // The result fails only when both checks fail, so one passing check is
                        // enough. Example with limits of 50 kg and 5: an error of 80 kg at 3
                        // passes, while 80 kg at 6 fails.
                        if (zzabsresult == "不合格" && zzrelresult == "不合格") { result = "不合格"; } else result = "合格";
                    }
                    else if (carTested.CLLX.StartsWith("M"))
                    {
                        zzsjbz = "±" + judgeconfigdata.SlczzabsError + "kg";
                        zzrelresult = "";
                        // M types are graded on the absolute error alone; relwc is not read.
                        if (Math.Abs(abswc) > judgeconfigdata.SlczzabsError) { zzabsresult = "不合格"; result = "不合格"; }
                        else { zzabsresult = "合格"; result = "合格"; }
                    }
                    else if ((carTested.CLLX.Contains("轻型")) || (carTested.CLLX.Contains("微型")) || (carTested.CLLX.Contains("小型")))
                    {
                        zzsjbz = "±" + judgeconfigdata.ZycQwxzzabsError + "kg或±" + judgeconfigdata.ZycQwxzzrelError + "%";
                        if (Math.Abs(abswc) > judgeconfigdata.ZycQwxzzabsError) { zzabsresult = "不合格"; }
                        else zzabsresult = "合格";
                        if (Math.Abs(relwc) > judgeconfigdata.ZycQwxzzrelError) { zzrelresult = "不合格"; }
                        else zzrelresult = "合格";
                        if (zzabsresult == "不合格" && zzrelresult == "不合格") { result = "不合格"; } else result = "合格";
                    }
                    else
                    {
                        zzsjbz = "±" + judgeconfigdata.ZycZzxzzabsError + "kg或±" + judgeconfigdata.ZycZzxzzrelError + "%";
                        if (Math.Abs(abswc) > judgeconfigdata.ZycZzxzzabsError) { zzabsresult = "不合格"; }
                        else zzabsresult = "合格";
                        if (Math.Abs(relwc) > judgeconfigdata.ZycZzxzzrelError) { zzrelresult = "不合格"; }
                        else zzrelresult = "合格";
                        if (zzabsresult == "不合格" && zzrelresult == "不合格") { result = "不合格"; } else result = "合格";
                    }
                }
                else result = "";
            }
            else
            {
                // With YL1 equal to "1", the N and M cases use the same Ds and Slc limits as the
                // first branch. The light and remaining types switch to the Qwx and Zzx limits
                // instead of the Zyc ones.
                if (judgeconfigdata.xcZz)
                {
                    if (carTested.CLLX.StartsWith("N"))
                    {
                        zzsjbz = "±" + judgeconfigdata.DszzabsError + "kg或±" + judgeconfigdata.DszzrelError + "%";
                        if (Math.Abs(abswc) > judgeconfigdata.DszzabsError) { zzabsresult = "不合格"; }
                        else zzabsresult = "合格";
                        if (Math.Abs(relwc) > judgeconfigdata.DszzrelError) { zzrelresult = "不合格"; }
                        else zzrelresult = "合格";
                        if (zzabsresult == "不合格" && zzrelresult == "不合格") { result = "不合格"; } else result = "合格";
                    }
                    else if (carTested.CLLX.StartsWith("M"))
                    {
                        zzsjbz = "±" + judgeconfigdata.SlczzabsError + "kg";
                        zzrelresult = "";
                        if (Math.Abs(abswc) > judgeconfigdata.SlczzabsError) { zzabsresult = "不合格"; result = "不合格"; }
                        else { zzabsresult = "合格"; result = "合格"; }
                    }
                    else if ((carTested.CLLX.Contains("轻型")) || (carTested.CLLX.Contains("微型")) || (carTested.CLLX.Contains("小型")))
                    {
                        zzsjbz = "±" + judgeconfigdata.QwxzzabsError + "kg或±" + judgeconfigdata.QwxzzrelError + "%";
                        if (Math.Abs(abswc) > judgeconfigdata.QwxzzabsError) { zzabsresult = "不合格"; }
                        else zzabsresult = "合格";
                        if (Math.Abs(relwc) > judgeconfigdata.QwxzzrelError) { zzrelresult = "不合格"; }
                        else zzrelresult = "合格";
                        if (zzabsresult == "不合格" && zzrelresult == "不合格") { result = "不合格"; } else result = "合格";
                    }
                    else
                    {
                        zzsjbz = "±" + judgeconfigdata.ZzxzzabsError + "kg或±" + judgeconfigdata.ZzxzzrelError + "%";
                        if (Math.Abs(abswc) > judgeconfigdata.ZzxzzabsError) { zzabsresult = "不合格"; }
                        else zzabsresult = "合格";
                        if (Math.Abs(relwc) > judgeconfigdata.ZzxzzrelError) { zzrelresult = "不合格"; }
                        else zzrelresult = "合格";
                        if (zzabsresult == "不合格" && zzrelresult == "不合格") { result = "不合格"; } else result = "合格";
                    }
                }
                else result = "";


            }
            // result is assigned on every path. An empty string means the enabling flag for the
            // chosen branch is off.
            return result;
        }
        #endregion 限值判别公式

    }
}
