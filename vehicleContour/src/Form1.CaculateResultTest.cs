/*
 * Turns the per-frame laser readings collected during one vehicle pass into final length, width,
 * height, wheelbase, side-board height, cargo-box size and curb-weight results. It judges each
 * result against the entered standards and limits, then displays, announces, saves and optionally
 * prints them. Standards come from the carTested record, tolerance bands go into form fields, and
 * each result and verdict is written into vehicleprofile. For towing vehicles, branches first
 * locate coupling positions, which then bound the windows used for wheelbase, height, length and
 * width. Any judged failure clears one shared isFinished flag, which becomes the overall verdict,
 * and any exception ends the run through one outer handler that resets the test state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Emgu.CV.Structure;
using Emgu.CV;
using System.Threading;
using SYS_MODEL;

namespace vehicleContour
{
    public partial class Form1 : Form
    {
        #region 计算结果-测试，根据左右激光器点集得到车辆的 长宽高轴距 及判定
        /// <summary>
        /// Runs once per finished pass. It depends on the form's per-frame lists being
        /// index-aligned with vehicleFrontLength: most loops index the other lists by positions
        /// counted over vehicleFrontLength, so a shorter list throws, and the outer catch then
        /// writes status "-3". The method returns early, without saving, only when the measured
        /// length is under 100; every other path reaches the save step.
        /// </summary>
        private void caculateResultTest()
        {
            // Everything, including the string splits on carTested fields below, sits inside this
            // try. Malformed input, such as a YL3 with fewer than five '/'-separated parts or a
            // CLLX without an underscore, throws here and lands in the final catch instead of
            // being handled field by field.
            try
            {
                // Every log line is prefixed with the plate CLHP, so the entries for one vehicle
                // can be picked out of the shared log.
                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：进入计算");
                // Overall pass flag. It starts true, and each judged item that fails sets it to
                // false. Nothing sets it back to true, so one failure anywhere gives totalpd the
                // fail verdict at the end.
                bool isFinished = true;
                // The lookup name is the part of CLLX after the first underscore. The resulting
                // model is passed to the save or update call near the end. Without an underscore,
                // Split returns one element, [1] throws, and the outer catch ends the run.
                cllxModel model = vcmlogin.getCllxContentByName(carTested.CLLX.Split('_')[1]);

                #region 参数赋值
                // Standard values parsed from carTested. Each one stays 0 when its text is empty
                // or not an integer, so a later percentage error is only computed when the
                // matching isXxxFixed flag is set.
                int LengthBz = 0, WidthBz = 0, HeightBz = 0, HxWidthBz = 0, HxHeightBz = 0, HxLengthBz = 0, LbHeightBz = 0;
                // f1 to f5 hold the five '/'-separated wheelbase standards from YL3, in order.
                // Each stays 0 when its slot is empty or cannot be parsed.
                int f1 = 0;
                int f2 = 0;
                int f3 = 0;
                int f4 = 0;
                int f5 = 0;
                // fNEnalbe turns false when slot N of YL3 is empty. A disabled slot is skipped in
                // the error calculation and contributes empty fields to the saved wheelbase
                // string.
                bool f1Enalbe = true;
                bool f2Enalbe = true;
                bool f3Enalbe = true;
                bool f4Enalbe = true;
                bool f5Enalbe = true;
                // zbzlEnable is never changed in this method, so whether curb weight is handled
                // depends only on carTested.ZBZL.
                bool zbzlEnable = true;
                // zj1 to zj5 receive the first five measured wheelbases in order. Any wheelbase
                // beyond the fifth counts only toward realtotalZj.
                int zj1 = 0, zj2 = 0, zj3 = 0, zj4 = 0, zj5 = 0;

                // Per-gap pass flags. They start true, so a gap with no standard can never fail
                // the per-gap ("单独") judgement.
                bool f1WcL = true;
                bool f2WcL = true;
                bool f3WcL = true;
                bool f4WcL = true;
                bool f5WcL = true;

                // Each flag turns true whenever its standard text is non-empty, even if that text
                // fails to parse and leaves the standard at 0.
                bool isLengthFixed = false;
                bool isWidthFixed = false;
                bool isHeightFixed = false;
                bool isZbzlFixed = false;
                bool isLbHeightFixed = false;
                // Decides whether a wheelbase verdict is reported at all, and whether caculateZj
                // is given axisCount in test mode 1.
                bool verfiedZj = false;
                // zjStandardValue adds up the parsed YL3 slots, and realtotalZj adds up all
                // measured wheelbases. The tzjNwc fields and zjrealtotalvaluewc hold measured
                // minus standard, in the same unit.
                int zjStandardValue = 0, realtotalZj = 0, tzj1wc = 0, tzj2wc = 0, tzj3wc = 0, tzj4wc = 0, tzj5wc = 0, zjrealtotalvaluewc = 0;
                double zjrealtotalvaluewcl = 0d;

                // Percentage errors per gap, rounded to two decimals when computed. They stay 0
                // for disabled slots.
                double f1wcl = 0d;
                double f2wcl = 0d;
                double f3wcl = 0d;
                double f4wcl = 0d;
                double f5wcl = 0d;
                // Verdict of the total-wheelbase comparison. It stays true when zjStandardValue is
                // 0, because that comparison is then skipped.
                bool judgeResult = true;
                // Feature positions and readings that are written into contourToSaveDataState at
                // the end. They stay 0 when their section does not run, for example when
                // carTested.LWH is false.
                int minLeftWidthB = 0, minRightWidthB = 0;
                int maxLeftW = 0, maxRightW = 0, maxHeightLength = 0, gcStartSave = 0, qianEndSave = 0, xiaoStartSave = 0;
                #endregion

                //对外廓尺寸高度、长度、左右侧几帧数据进行3帧滤波
                if (!isDemarcateState && carTested.LWH)
                {
                    // Filtering runs only in measuring state with dimension testing on;
                    // calibration (isDemarcateState) keeps the raw readings. The filtered lists
                    // replace the shared fields, so every later section and the logged process
                    // data see the filtered values. The left and right width lists are not
                    // filtered here.
                    ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：进入滤波");
                    vehicleLeftHeight = filter(vehicleLeftHeight);
                    vehicleRightHeight = filter(vehicleRightHeight);
                    vehicleFrontLength = filter(vehicleFrontLength);
                    vehicleRightSideBoard = filter(vehicleRightSideBoard);
                    vehicleLeftSideBoard = filter(vehicleLeftSideBoard);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：滤波结束");
                }

                // YL5 carries the length, width and height limits separated by '/'. A non-empty
                // part sets the matching totalxxxxz limit, an unparsable part sets it to 0, and an
                // empty part leaves the earlier value. YL5 must have at least three parts or the
                // indexing throws.
                if (carTested.YL5.Split('/')[0] != "")
                {
                    int itmp;
                    if (int.TryParse(carTested.YL5.Split('/')[0], out itmp))
                        vehicleprofile.totallengthxz = itmp;
                    else vehicleprofile.totallengthxz = 0;
                }
                if (carTested.YL5.Split('/')[1] != "")
                {
                    int itmp;
                    if (int.TryParse(carTested.YL5.Split('/')[1], out itmp))
                        vehicleprofile.totalwidthxz = itmp;
                    else vehicleprofile.totalwidthxz = 0;
                }
                if (carTested.YL5.Split('/')[2] != "")
                {
                    int itmp;
                    if (int.TryParse(carTested.YL5.Split('/')[2], out itmp))
                        vehicleprofile.totalheightxz = itmp;
                    else
                        vehicleprofile.totalheightxz = 0;
                }

                // Axles are counted as one plus the number of non-empty YL3 slots. Example: YL3
                // "3800/1350///" gives axisCount 3, f1 3800, f2 1350 and zjStandardValue 5150,
                // with f3 to f5 disabled.
                int axisCount = 1;

                #region 长宽高轴距整整备质量标准值的获取和判断
                if (carTested.YL3.Split('/')[0] != "")
                {
                    int itmp;
                    if (int.TryParse(carTested.YL3.Split('/')[0], out itmp))
                    {
                        f1 = itmp;
                        zjStandardValue += f1;
                    }
                    else f1 = 0;
                    // A non-empty slot that cannot be parsed still counts as an axle and stays
                    // enabled with a standard of 0. Its percentage error later divides by zero in
                    // double arithmetic, which gives Infinity or NaN rather than an exception.
                    axisCount++;
                }
                else
                    f1Enalbe = false;
                if (carTested.YL3.Split('/')[1] != "")
                {
                    int itmp;
                    if (int.TryParse(carTested.YL3.Split('/')[1], out itmp))
                    {
                        f2 = itmp;
                        zjStandardValue += f2;
                    }
                    else f2 = 0;
                    axisCount++;
                }
                else
                    f2Enalbe = false;
                if (carTested.YL3.Split('/')[2] != "")
                {
                    int itmp;
                    if (int.TryParse(carTested.YL3.Split('/')[2], out itmp))
                    {
                        f3 = itmp;
                        zjStandardValue += f3;
                    }
                    else f3 = 0;
                    axisCount++;
                }
                else
                    f3Enalbe = false;
                if (carTested.YL3.Split('/')[3] != "")
                {
                    int itmp;
                    if (int.TryParse(carTested.YL3.Split('/')[3], out itmp))
                    {
                        f4 = itmp;
                        zjStandardValue += f4;
                    }
                    else f4 = 0;
                    axisCount++;
                }
                else
                    f4Enalbe = false;
                if (carTested.YL3.Split('/')[4] != "")
                {
                    int itmp;
                    if (int.TryParse(carTested.YL3.Split('/')[4], out itmp))
                    {
                        f5 = itmp;
                        zjStandardValue += f5;
                    }
                    else f5 = 0;
                    axisCount++;
                }
                else
                    f5Enalbe = false;
                #region GB1589限值
                // With GB1589 checking on, the three text boxes replace any limits taken from YL5.
                // A box that does not hold an integer falls back to the constant in its else
                // branch (13750, 2550 or 4000), and the log marks that fallback.
                if (backdata.Gb1589 == "Y")
                {
                    ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：判断GB1589限值");
                    int itmp;
                    if (int.TryParse(textBoxGB1589LENGTH.Text, out itmp))
                    {
                        vehicleprofile.totallengthxz = itmp;
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：GB1589长度限值=" + vehicleprofile.totallengthxz.ToString());
                    }
                    else
                    {
                        vehicleprofile.totallengthxz = 13750;
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：（计算失败，取最大值）GB1589长度限值=" + vehicleprofile.totallengthxz.ToString());
                    }
                    if (int.TryParse(textBoxGB1589WIDTH.Text, out itmp))
                    {
                        vehicleprofile.totalwidthxz = itmp;
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：GB1589宽度限值=" + vehicleprofile.totalwidthxz.ToString());
                    }
                    else
                    {
                        vehicleprofile.totalwidthxz = 2550;
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：（计算失败，取最大值）GB1589宽度限值=" + vehicleprofile.totalwidthxz.ToString());
                    }
                    if (int.TryParse(textBoxGB1589HEIGHT.Text, out itmp))
                    {
                        vehicleprofile.totalheightxz = itmp;
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：GB1589高度限值=" + vehicleprofile.totalheightxz.ToString());
                    }
                    else
                    {
                        vehicleprofile.totalheightxz = 4000;
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：（计算失败，取最大值）GB1589高度限值=" + vehicleprofile.totalheightxz.ToString());
                    }
                }
                else
                {
                    ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：不判断GB1589限值");
                }
                #endregion
                // The axle count and the raw YL3 text are logged so that a wheelbase verdict can
                // be traced back to the standards it used.
                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：轴数：" + axisCount);
                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：轴距标值：" + carTested.YL3);

                //轴距判断开关，只有一轴时不判定轴距
                if (axisCount > 1)
                    verfiedZj = true;
                else verfiedZj = false;

                // A non-empty YL4 marks curb weight as having a standard, even when the text fails
                // to parse and zbzlbz becomes 0.
                if (carTested.YL4 != "")
                {
                    isZbzlFixed = true;
                    int itmp;
                    if (int.TryParse(carTested.YL4, out itmp))
                        vehicleprofile.zbzlbz = itmp;
                    else
                        vehicleprofile.zbzlbz = 0;
                    ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：整备质量：" + carTested.YL4);
                }
                else
                {
                    isZbzlFixed = false;
                    ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：整备质量：未输入");
                }
                // Length, width, height and side-board height follow one pattern: non-empty text
                // marks the standard as fixed, and text that is not an integer leaves the standard
                // at 0 while still marking it fixed.
                if (carTested.LENGTHBZ != "")
                {
                    int itmp;
                    if (int.TryParse(carTested.LENGTHBZ, out itmp))
                        LengthBz = itmp;
                    else LengthBz = 0;
                    isLengthFixed = true;
                }
                else
                {
                    LengthBz = 0;
                    isLengthFixed = false;
                }
                if (carTested.WIDTHBZ != "")
                {
                    int itmp;
                    if (int.TryParse(carTested.WIDTHBZ, out itmp))
                        WidthBz = itmp;
                    else WidthBz = 0;
                    isWidthFixed = true;
                }
                else
                {
                    WidthBz = 0;
                    isWidthFixed = false;
                }
                if (carTested.HEIGHTBZ != "")
                {
                    int itmp;
                    if (int.TryParse(carTested.HEIGHTBZ, out itmp))
                        HeightBz = itmp;
                    else HeightBz = 0;
                    isHeightFixed = true;
                }
                else
                {
                    HeightBz = 0;
                    isHeightFixed = false;
                }
                if (carTested.LBBZ != "")
                {
                    int itmp;
                    if (int.TryParse(carTested.LBBZ, out itmp))
                        LbHeightBz = itmp;
                    else LbHeightBz = 0;
                    isLbHeightFixed = true;
                }
                else
                {
                    LbHeightBz = 0;
                    isLbHeightFixed = false;
                }
                // The three cargo-box standards are parsed without any isFixed flag. Empty text
                // leaves each at the 0 it was declared with.
                int tmphx;
                if (carTested.HXWIDTHBZ != "")
                {
                    if (int.TryParse(carTested.HXWIDTHBZ, out tmphx))
                        HxWidthBz = tmphx;
                    else HxWidthBz = 0;
                }
                if (carTested.HXHEIGHTBZ != "")
                {
                    if (int.TryParse(carTested.HXHEIGHTBZ, out tmphx))
                        HxHeightBz = tmphx;
                    else HxHeightBz = 0;
                }
                if (carTested.HXLENGTHBZ != "")
                {
                    if (int.TryParse(carTested.HXLENGTHBZ, out tmphx))
                        HxLengthBz = tmphx;
                    else HxLengthBz = 0;
                }

                // Only in this network mode are the height, length and width tolerance-band fields
                // recomputed here. Names ending in sx get standard plus tolerance, and names
                // ending in xx get standard minus tolerance. In every other mode they keep
                // whatever values they already held.
                if (backdata.NetMode == netmode_维柯联网)
                {
                    // YL1 of "0" uses the RelativeErrorValue/AbsErrorValue pair. Any other YL1
                    // value uses the xc-prefixed pair.
                    if (carTested.YL1 == "0")
                    {
                        // The band's half-width is the relative tolerance when it is strictly
                        // larger than the absolute one, otherwise the absolute one. The relative
                        // part is standard × RelativeErrorValue × 0.01, rounded with Math.Round,
                        // which rounds midpoints to even by default. Example: HeightBz 4000,
                        // relative 2, absolute 50 gives 80 > 50, so the band is 3920 to 4080.
                        // HeightBz 2000 gives 40, so the band is 1950 to 2050.
                        if (Math.Round(HeightBz * judgeconfigdata.RelativeErrorValue * 0.01, 0) > judgeconfigdata.AbsErrorValue)
                        {
                            wkcwkgsx = (int)(HeightBz + Math.Round(HeightBz * judgeconfigdata.RelativeErrorValue * 0.01, 0));
                            wkcwkgxx = (int)(HeightBz - Math.Round(HeightBz * judgeconfigdata.RelativeErrorValue * 0.01, 0));
                        }
                        else
                        {
                            wkcwkgsx = HeightBz + judgeconfigdata.AbsErrorValue;
                            wkcwkgxx = HeightBz - judgeconfigdata.AbsErrorValue;
                        }
                        if (Math.Round(LengthBz * judgeconfigdata.RelativeErrorValue * 0.01, 0) > judgeconfigdata.AbsErrorValue)
                        {
                            wkcwkcsx = (int)(LengthBz + Math.Round(LengthBz * judgeconfigdata.RelativeErrorValue * 0.01, 0));
                            wkcwkcxx = (int)(LengthBz - Math.Round(LengthBz * judgeconfigdata.RelativeErrorValue * 0.01, 0));
                        }
                        else
                        {
                            wkcwkcsx = LengthBz + judgeconfigdata.AbsErrorValue;
                            wkcwkcxx = LengthBz - judgeconfigdata.AbsErrorValue;
                        }
                        if (Math.Round(WidthBz * judgeconfigdata.RelativeErrorValue * 0.01, 0) > judgeconfigdata.AbsErrorValue)
                        {
                            wkcwkksx = (int)(WidthBz + Math.Round(WidthBz * judgeconfigdata.RelativeErrorValue * 0.01, 0));
                            wkcwkkxx = (int)(WidthBz - Math.Round(WidthBz * judgeconfigdata.RelativeErrorValue * 0.01, 0));
                        }
                        else
                        {
                            wkcwkksx = WidthBz + judgeconfigdata.AbsErrorValue;
                            wkcwkkxx = WidthBz - judgeconfigdata.AbsErrorValue;
                        }
                    }
                    else
                    {
                        // Same rule as the branch above, using the xc-prefixed tolerances. A
                        // standard of 0 gives a band of ±xcAbsErrorValue around 0.
                        if (Math.Round(HeightBz * judgeconfigdata.xcRelativeErrorValue * 0.01, 0) > judgeconfigdata.xcAbsErrorValue)
                        {
                            wkcwkgsx = (int)(HeightBz + Math.Round(HeightBz * judgeconfigdata.xcRelativeErrorValue * 0.01, 0));
                            wkcwkgxx = (int)(HeightBz - Math.Round(HeightBz * judgeconfigdata.xcRelativeErrorValue * 0.01, 0));
                        }
                        else
                        {
                            wkcwkgsx = HeightBz + judgeconfigdata.xcAbsErrorValue;
                            wkcwkgxx = HeightBz - judgeconfigdata.xcAbsErrorValue;
                        }
                        if (Math.Round(LengthBz * judgeconfigdata.xcRelativeErrorValue * 0.01, 0) > judgeconfigdata.xcAbsErrorValue)
                        {
                            wkcwkcsx = (int)(LengthBz + Math.Round(LengthBz * judgeconfigdata.xcRelativeErrorValue * 0.01, 0));
                            wkcwkcxx = (int)(LengthBz - Math.Round(LengthBz * judgeconfigdata.xcRelativeErrorValue * 0.01, 0));
                        }
                        else
                        {
                            wkcwkcsx = LengthBz + judgeconfigdata.xcAbsErrorValue;
                            wkcwkcxx = LengthBz - judgeconfigdata.xcAbsErrorValue;
                        }
                        if (Math.Round(WidthBz * judgeconfigdata.xcRelativeErrorValue * 0.01, 0) > judgeconfigdata.xcAbsErrorValue)
                        {
                            wkcwkksx = (int)(WidthBz + Math.Round(WidthBz * judgeconfigdata.xcRelativeErrorValue * 0.01, 0));
                            wkcwkkxx = (int)(WidthBz - Math.Round(WidthBz * judgeconfigdata.xcRelativeErrorValue * 0.01, 0));
                        }
                        else
                        {
                            wkcwkksx = WidthBz + judgeconfigdata.xcAbsErrorValue;
                            wkcwkkxx = WidthBz - judgeconfigdata.xcAbsErrorValue;
                        }
                    }
                }
                #endregion

                #region 初始化所有过程数据
                // Comma-joined text copies of the per-frame lists. They are built below for the
                // log and for the saved contour buffer.
                string tmp_lengt = "", tmp_leftwidth = "", tmp_rightwidth = "", tmp_leftheight = "", tmp_rightheight = "", tmp_lb1 = "", tmp_lb2 = "";
                string tmp_frontFeaturePoint = "", tmp_leftFeaturePoint = "", tmp_rightFeaturePoint = "";
                string tmp_area = "";
                string tmp_vehicleGc = "", tmp_vehicleQian = "", tmp_vehicleXiao = "";
                string tmp_vehicleHasPpLeft = "", tmp_vehicleHasPpRight = "";
                string tmp_clyscPointsLeft = "", tmp_clyscPointsRight = "";
                #endregion

                #region 货厢起始点
                // Front distance at which the cargo box starts, found in the cargo-box section and
                // saved in the HxStart field. It stays 0 when that section does not run.
                int tmp_hxstartlength = 0;
                #endregion

                #region 牵引车和挂车类型，1时为货车，2挂车（挂车），3挂车（牵引车）
                // Vehicle kind, saved in the CLZL field. It stays 0 for vehicles that match no
                // branch. The cargo-box section later sets it to 1, replacing any trailer or
                // tractor value set earlier.
                int clzl = 0;
                #endregion

                #region 整备质量结果处理
                // Curb-weight results are produced only when weighing is part of this test.
                // Otherwise every weight string and the verdict are blanked, and the weight panels
                // are left untouched.
                if (carTested.ZBZL & zbzlEnable)
                {
                    // In this network mode, and only for vehicles that are not trailers, a stored
                    // offset is subtracted from the weighed value before it is judged. zbzl is
                    // changed in place, so the subtraction acts on whatever value the field holds
                    // on entry.
                    if (backdata.NetMode == netmode_大雷联网 && !isThisGc)
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：大雷联网，zbzl：" + vehicleprofile.zbzl.ToString());
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：大雷联网，daleiqyczl：" + daleiqyczl.ToString());
                        vehicleprofile.zbzl = vehicleprofile.zbzl - daleiqyczl;
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：大雷联网，减去daileiqyczl后zbzl：" + vehicleprofile.zbzl.ToString());
                    }
                    ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：整备质量结果：" + vehicleprofile.zbzl);
                    // isZzTestFinished must have been set by the weighing flow before this runs.
                    // If it was not, the weight is shown as not completed and no verdict is
                    // produced.
                    if (isZzTestFinished)
                    {
                        if (isZbzlFixed)
                        {
                            // Absolute and percentage error against the standard, with the
                            // percentage rounded to one decimal. Example: zbzl 5120 and zbzlbz
                            // 5000 give zbzlabswc 120 and zbzlwc 2.4. A zbzlbz of 0 (YL4
                            // unparsable) divides by zero in double arithmetic, so no exception is
                            // thrown.
                            vehicleprofile.zbzlabswc = vehicleprofile.zbzl - vehicleprofile.zbzlbz;
                            vehicleprofile.zbzlwc = Math.Round(vehicleprofile.zbzlabswc * 100d / (vehicleprofile.zbzlbz * 1d), 1);
                            // Judging runs only when the switch for this YL1 class (xcZz for "1",
                            // Zz for "0") is on. Otherwise the verdict is empty and shown as not
                            // judged. The final true argument is passed to judgeZjData-style
                            // helpers unchanged for every class.
                            if (carTested.YL1 == "1" && judgeconfigdata.xcZz)
                                vehicleprofile.zbzlpd = judgeZzData(vehicleprofile.zbzlabswc, vehicleprofile.zbzlwc, true);
                            else if (carTested.YL1 == "0" && judgeconfigdata.Zz)
                                vehicleprofile.zbzlpd = judgeZzData(vehicleprofile.zbzlabswc, vehicleprofile.zbzlwc, true);
                            else vehicleprofile.zbzlpd = "";
                            // Only an explicit fail verdict clears isFinished. An empty verdict
                            // leaves it as it was.
                            if (vehicleprofile.zbzlpd == "不合格") isFinished = false;
                            // With enableDisplayResult off, the judged weight is not shown on the
                            // panels at all, although it is still saved.
                            if (enableDisplayResult)
                            {
                                if (vehicleprofile.zbzlpd == "不合格")
                                {
                                    Msg(labelRMbz, panelRMbz, vehicleprofile.zbzlbz.ToString(), Color.Yellow);
                                    Msg(labelRM, panelRM, vehicleprofile.zbzl.ToString(), Color.Yellow);
                                    Msg(labelRMpd, panelRMpd, "×", Color.Yellow);
                                }
                                else if (vehicleprofile.zbzlpd == "合格")
                                {
                                    Msg(labelRMbz, panelRMbz, vehicleprofile.zbzlbz.ToString(), Color.Lime);
                                    Msg(labelRM, panelRM, vehicleprofile.zbzl.ToString(), Color.Lime);
                                    Msg(labelRMpd, panelRMpd, "√", Color.Lime);
                                }
                                else
                                {
                                    Msg(labelRMbz, panelRMbz, vehicleprofile.zbzlbz.ToString(), Color.Lime);
                                    Msg(labelRM, panelRM, vehicleprofile.zbzl.ToString(), Color.Lime);
                                    Msg(labelRMpd, panelRMpd, "未判定", Color.Lime);
                                }
                            }
                            // Strings handed to the save call: standard, measured value, and the
                            // error as "abs(percent%)" with the percent in two-decimal format, for
                            // example "120(2.40%)".
                            vehicleprofile.zbzlbzstirng = vehicleprofile.zbzlbz.ToString();
                            vehicleprofile.zbzlstring = vehicleprofile.zbzl.ToString();
                            vehicleprofile.zbzlwcstring = vehicleprofile.zbzlabswc.ToString() + "(" + vehicleprofile.zbzlwc.ToString("0.00") + "%)";
                        }
                        else
                        {
                            // With no standard, the measured weight is still saved and shown, but
                            // no error or verdict is produced. These Msg calls run whether or not
                            // enableDisplayResult is set.
                            vehicleprofile.zbzlbzstirng = "";
                            vehicleprofile.zbzlstring = vehicleprofile.zbzl.ToString();
                            vehicleprofile.zbzlwcstring = "";
                            vehicleprofile.zbzlpd = "";
                            Msg(labelRMbz, panelRMbz, vehicleprofile.zbzlbz.ToString(), Color.Lime);
                            Msg(labelRM, panelRM, vehicleprofile.zbzl.ToString(), Color.Lime);
                            Msg(labelRMpd, panelRMpd, "未判定", Color.Lime);
                        }
                    }
                    else
                    {
                        // Weighing was requested but not finished: nothing is saved for weight,
                        // and the panel shows the not-completed text with a dash instead of a
                        // verdict.
                        vehicleprofile.zbzlbzstirng = "";
                        vehicleprofile.zbzlstring = "";
                        vehicleprofile.zbzlwcstring = "";
                        vehicleprofile.zbzlpd = "";
                        Msg(labelRMbz, panelRMbz, vehicleprofile.zbzlbz.ToString(), Color.Lime);
                        Msg(labelRM, panelRM, "未完成检测", Color.Lime);
                        Msg(labelRMpd, panelRMpd, "-", Color.Lime);
                    }
                }
                else
                {
                    vehicleprofile.zbzlbzstirng = "";
                    vehicleprofile.zbzlstring = "";
                    vehicleprofile.zbzlwcstring = "";
                    vehicleprofile.zbzlpd = "";
                }
                // The finished flag is consumed here so the next vehicle cannot reuse this
                // weighing. The weighing flow must set it again for the next pass.
                isZzTestFinished = false;
                #endregion

                // All dimension work, from process data through the cargo box, runs only when
                // length, width and height are being tested. Otherwise the feature fields stay 0,
                // and only the weight, verdict, display and save steps follow.
                if (carTested.LWH)
                {
                    #region 转换过程数据为string，并生成保存缓冲区
                    ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：生成过程数据");
                    // Each row appends one value per list plus a comma, so every string ends with
                    // a trailing comma. All ten lists are indexed up to vehicleFrontLength's
                    // count, so each must be at least that long.
                    for (int i = 0; i < vehicleFrontLength.Count(); i++)
                    {
                        tmp_lengt = tmp_lengt + vehicleFrontLength[i].ToString() + ",";
                        tmp_leftwidth = tmp_leftwidth + vehicleLeftWidth[i].ToString() + ",";
                        tmp_rightwidth = tmp_rightwidth + vehicleRightWidth[i].ToString() + ",";
                        tmp_leftheight = tmp_leftheight + vehicleLeftHeight[i].ToString() + ",";
                        tmp_rightheight = tmp_rightheight + vehicleRightHeight[i].ToString() + ",";
                        tmp_lb1 = tmp_lb1 + vehicleLeftSideBoard[i].ToString() + ",";
                        tmp_lb2 = tmp_lb2 + vehicleRightSideBoard[i].ToString() + ",";
                        tmp_frontFeaturePoint = tmp_frontFeaturePoint + vehicleActivePointsFront[i].ToString() + ",";
                        tmp_leftFeaturePoint = tmp_leftFeaturePoint + vehicleActivePointsLeft[i].ToString() + ",";
                        tmp_rightFeaturePoint = tmp_rightFeaturePoint + vehicleActivePointsRight[i].ToString() + ",";
                    }
                    //挂车车厢区域
                    for (int i = 0; i < vehicleFrontLength.Count(); i++)
                    {
                        // The trailer-zone lists vehicleGc, vehicleQian and vehicleXiao are also
                        // indexed by vehicleFrontLength's count, so they must be aligned with it
                        // as well.
                        tmp_vehicleGc = tmp_vehicleGc + vehicleGc[i].ToString() + ",";
                        tmp_vehicleQian = tmp_vehicleQian + vehicleQian[i].ToString() + ",";
                        tmp_vehicleXiao = tmp_vehicleXiao + vehicleXiao[i].ToString() + ",";
                    }
                    //篷布
                    for (int i = 0; i < vehicleHasPpLeft.Count(); i++)
                    {
                        // The tarpaulin lists are walked over their own lengths and may differ in
                        // length from the frame lists.
                        tmp_vehicleHasPpLeft += vehicleHasPpLeft[i].ToString() + ",";
                    }
                    for (int i = 0; i < vehicleHasPpRight.Count(); i++)
                    {
                        tmp_vehicleHasPpRight += vehicleHasPpRight[i].ToString() + ",";
                    }

                    // The loop runs over the left car-transporter list's count and indexes the
                    // right list with the same i, so the right list must be at least as long as
                    // the left one.
                    for (int i = 0; i < vehicleClyscPointsLeft.Count; i++)
                    {
                        tmp_clyscPointsLeft += vehicleClyscPointsLeft[i].ToString() + ",";
                        tmp_clyscPointsRight += vehicleClyscPointsRight[i].ToString() + ",";
                    }


                    // Everything logged in this block is the process data exactly as the
                    // calculations below will see it, after filtering.
                    ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：保存过程数据");
                    ini.INIIO.saveLogInf(carTested.CLHP + "_左侧篷布数据:" + tmp_vehicleHasPpLeft);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_右侧篷布数据:" + tmp_vehicleHasPpRight);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_length:" + tmp_lengt);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_frontAcitvePoints:" + tmp_frontFeaturePoint);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_leftActivePoints:" + tmp_leftFeaturePoint);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_rightActivePoints:" + tmp_rightFeaturePoint);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_leftwidth:" + tmp_leftwidth);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_rightwidth:" + tmp_rightwidth);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_leftheight:" + tmp_leftheight);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_rightheight:" + tmp_rightheight);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_rightlb:" + tmp_lb2);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_leftlb:" + tmp_lb1);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_车辆运输车左侧特征点:" + tmp_clyscPointsLeft);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_车辆运输车右侧特征点:" + tmp_clyscPointsRight);
                    // Background readings are joined with string.Join, so unlike the strings built
                    // above they carry no trailing comma.
                    ini.INIIO.saveLogInf(carTested.CLHP + "_leftXbackgroud:" + string.Join(",", backdataLeftX));
                    ini.INIIO.saveLogInf(carTested.CLHP + "_leftYbackgroud:" + string.Join(",", backdataLeftY));
                    ini.INIIO.saveLogInf(carTested.CLHP + "_rightXbackgroud:" + string.Join(",", backdataRightX));
                    ini.INIIO.saveLogInf(carTested.CLHP + "_rightYbackgroud:" + string.Join(",", backdataRightY));

                    // The 2D contour buffer is rebuilt from scratch for each vehicle as key=value
                    // lines ending in CRLF. The width line carries the configured gantry width,
                    // and the other lines carry the comma strings built above.
                    vehicle2DcontourToSave = "";
                    vehicle2DcontourToSave = vehicle2DcontourToSave + "width=" + backdata.WIDTH + "\r\n";
                    vehicle2DcontourToSave = vehicle2DcontourToSave + "frontlength=" + tmp_lengt + "\r\n";
                    vehicle2DcontourToSave = vehicle2DcontourToSave + "leftwidth=" + tmp_leftwidth + "\r\n";
                    vehicle2DcontourToSave = vehicle2DcontourToSave + "rightwidht=" + tmp_rightwidth + "\r\n";
                    vehicle2DcontourToSave = vehicle2DcontourToSave + "leftheight=" + tmp_leftheight + "\r\n";
                    vehicle2DcontourToSave = vehicle2DcontourToSave + "rightheight=" + tmp_rightheight + "\r\n";

                    // Trailer-zone process data is logged only for trailers and tractors, before
                    // the resampling below changes its form.
                    if (isThisGc || isThisQian)
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算:挂车处理前过程数据");
                        ini.INIIO.saveLogInf(carTested.CLHP + "_vehicleGc:" + tmp_vehicleGc);
                        ini.INIIO.saveLogInf(carTested.CLHP + "_vehicleQian:" + tmp_vehicleQian);
                        ini.INIIO.saveLogInf(carTested.CLHP + "_vehicleXiao:" + tmp_vehicleXiao);
                    }
                    #endregion

                    #region 生成挂车及车辆运输车特征区域数据
                    // Any exception while building the resampled trailer data is swallowed by the
                    // empty catch. In that case vehicleAreaToSave keeps whatever it last held, and
                    // the coupling search below works on that value.
                    try
                    {
                        if (isThisGc || isThisQian || isThisClysc || isThisClysgc)
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：挂车生成特征数据（vehicleAreaToSave）");
                            // The after-process lists are emptied so this vehicle's resampled data
                            // starts at index 0.
                            vehicleGcAfterProcess.Clear();
                            vehicleQianAfterProcess.Clear();
                            vehicleXiaoAfterProcess.Clear();
                            vehicleClyscPointsAfterProcess.Clear();
                            if (carTested.LWH)
                            {
                                // Resamples the frames onto a fixed 10 mm grid of travel, starting
                                // 1000 below STARTLENGTH. Grid sample p therefore stands for front
                                // distance STARTLENGTH − 1000 − 10·p, whatever the vehicle's
                                // speed. Every coupling position later converts grid points back
                                // to distance with this same rule.
                                int tmpLength = backdata.STARTLENGTH - 1000, minlenght = vehicleFrontLength.Min(), tmpindex = 0;
                                // The loop ends when the grid position drops below the smallest
                                // front distance, or when tmpindex reaches the last frame. The
                                // last frame itself is therefore never resampled.
                                while (tmpLength >= minlenght && tmpindex < vehicleFrontLength.Count() - 1)
                                {
                                    // Frames still above the current grid position add nothing.
                                    // The grid position only moves once a frame at or below it is
                                    // reached.
                                    if (vehicleFrontLength[tmpindex] <= tmpLength)
                                    {
                                        int i = 0;
                                        // Worked example: STARTLENGTH 20000 gives a grid position
                                        // of 19000. A frame at 18975 adds (19000−18975)/10 = 2
                                        // copies and moves the position to 18980. A following
                                        // frame at 18960 adds 2 more copies and moves it to 18960.
                                        // A gap of less than 10 adds nothing and leaves the
                                        // position unchanged.
                                        for (; i < (tmpLength - vehicleFrontLength[tmpindex]) / 10; i++)
                                        {
                                            // Every copy of a frame goes into all five lists
                                            // together, so grid index p means the same distance in
                                            // each of them.
                                            vehicleArea.Add(vehicleGcHeightList[tmpindex]);
                                            vehicleClyscPointsAfterProcess.Add(vehicleClyscPointsLeft[tmpindex]);
                                            vehicleGcAfterProcess.Add(vehicleGc[tmpindex]);
                                            vehicleQianAfterProcess.Add(vehicleQian[tmpindex]);
                                            vehicleXiaoAfterProcess.Add(vehicleXiao[tmpindex]);
                                        }
                                        tmpLength = tmpLength - 10 * i;
                                    }
                                    tmpindex++;
                                }
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算:挂车处理后过程数据");
                                ini.INIIO.saveLogInf(carTested.CLHP + "_vehicleArea:" + string.Join(",", vehicleArea));
                                ini.INIIO.saveLogInf(carTested.CLHP + "_vehicleClyscPointsAfterProcess:" + string.Join(",", vehicleClyscPointsAfterProcess));
                                ini.INIIO.saveLogInf(carTested.CLHP + "_vehicleGcAfterProcess:" + string.Join(",", vehicleGcAfterProcess));
                                ini.INIIO.saveLogInf(carTested.CLHP + "_vehicleQianAfterProcess:" + string.Join(",", vehicleQianAfterProcess));
                                ini.INIIO.saveLogInf(carTested.CLHP + "_vehicleXiaoAfterProcess:" + string.Join(",", vehicleXiaoAfterProcess));
                                // The resampled heights are joined with commas and then trimmed of
                                // the last comma to form vehicleAreaToSave, the input of the
                                // coupling searches below.
                                for (int i = 0; i < vehicleArea.Count(); i++)
                                {
                                    tmp_area = tmp_area + vehicleArea[i].ToString() + ",";
                                }
                                // When nothing was resampled, tmp_area is empty and
                                // vehicleAreaToSave is not reassigned.
                                if (tmp_area.Length > 1)
                                    vehicleAreaToSave = tmp_area.Remove(tmp_area.Length - 1, 1);
                            }
                        }

                    }
                    catch
                    {

                    }
                    #endregion

                    #region 计算车辆起止位置及挂车特征位置
                    // Trims both ends of the pass by |LeftBeforeRight| + 10. Example: min 6000,
                    // max 19000 and LeftBeforeRight −150 give start 6160, end 18840 and
                    // tmpTotalLength 12680. That length passes the 9000 tractor threshold but not
                    // the 15000 car-transporter threshold.
                    int tmpTotalLength = 0;
                    int vehicleLeftEndLength = vehicleFrontLength.Max() - Math.Abs(backdata.LeftBeforeRight) - 10;
                    int vehicleLeftStartLength = vehicleFrontLength.Min() + Math.Abs(backdata.LeftBeforeRight) + 10;
                    tmpTotalLength = vehicleLeftEndLength - vehicleLeftStartLength;
                    // Default coupling positions of 500 grid points, which the grid rule turns
                    // into STARTLENGTH − 6000. They stay in effect whenever no branch below
                    // replaces them.
                    int gcStartPoints = 500;
                    int qianEndPoints = 500;
                    int xiaoPoints = 500;
                    int gcStartLength = backdata.STARTLENGTH - gcStartPoints * 10 - 1000;
                    int qianEndLength = backdata.STARTLENGTH - qianEndPoints * 10 - 1000;
                    int xiaoLength = backdata.STARTLENGTH - xiaoPoints * 10 - 1000;
                    // A car transporter counts as towing only when its trimmed length reaches
                    // 15000. A car-transporter trailer always takes this branch.
                    if ((isThisClysc && tmpTotalLength >= 15000) || isThisClysgc)
                    {
                        if (isThisClysc)
                        {
                            clzl = 3;
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：车辆运输车带挂上线");
                        }
                        else
                        {
                            clzl = 2;
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：车辆运输挂车上线");
                        }
                        // Three parallel lists of the same length, covering only the frames inside
                        // the configured calculation range.
                        List<int> clyscLeftWidths = new List<int>();
                        List<int> clyscLeftHeights = new List<int>();
                        List<int> clyscLengths = new List<int>();
                        for (int i = 0; i < vehicleFrontLength.Count; i++)
                        {
                            // Keeps only frames whose front distance lies between STARTLENGTH −
                            // 计算结束位置 and STARTLENGTH − 计算开始位置, both ends included.
                            if (vehicleFrontLength[i] >= backdata.STARTLENGTH - clysccs.计算结束位置 && vehicleFrontLength[i] <= backdata.STARTLENGTH - clysccs.计算开始位置)
                            {
                                clyscLengths.Add(vehicleFrontLength[i]);
                                // Heights under 200 are replaced with leftlaserinfo.edgeY2, and
                                // left widths above WIDTH − 1000 are replaced with 0. Every kept
                                // frame therefore adds exactly one entry to each list, and the
                                // lists stay aligned.
                                if (vehicleLeftHeight[i] >= 200)
                                    clyscLeftHeights.Add(vehicleLeftHeight[i]);
                                else
                                    clyscLeftHeights.Add(leftlaserinfo.edgeY2);
                                if (vehicleLeftWidth[i] <= backdata.WIDTH - 1000)
                                    clyscLeftWidths.Add(vehicleLeftWidth[i]);
                                else
                                    clyscLeftWidths.Add(0);
                            }
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_车辆运输车特征之长度数据:" + string.Join(",", clyscLengths));
                        ini.INIIO.saveLogInf(carTested.CLHP + "_车辆运输车特征之左侧高度数据:" + string.Join(",", clyscLeftHeights));
                        int lowIndex = 0;
                        bool isLowFound = false;
                        // Finds the first index at which three consecutive heights are all below
                        // 1500. Example: heights 3800, 3700, 1400, 1300, 1200 give lowIndex 2.
                        for (int i = 0; i < clyscLeftHeights.Count - 2; i++)
                        {
                            if (clyscLeftHeights[i] < 1500 && clyscLeftHeights[i + 1] < 1500 && clyscLeftHeights[i + 2] < 1500)
                            {
                                lowIndex = i;
                                isLowFound = true;
                                ini.INIIO.saveLogInf(carTested.CLHP + "_车辆运输车高度连续三个点低于1500的点起始于:" + lowIndex.ToString());
                                break;
                            }
                        }
                        if (!isLowFound) ini.INIIO.saveLogInf(carTested.CLHP + "_车辆运输车高度连续三个点低于1500的点未找到");
                        // If no such run exists, lowIndex stays 0 and the first frame in the range
                        // is used. If no frame fell inside the range, clyscLengths is empty, this
                        // indexing throws, and the outer catch ends the run.
                        int lowLength = clyscLengths[lowIndex];
                        ini.INIIO.saveLogInf(carTested.CLHP + "_找到高度连接三个点低于1500的点位置距离前龙门架距离是:" + lowLength.ToString("0"));
                        // All three positions are measured back from the low point by 三角架结构长度. The
                        // tractor end subtracts 主车补偿参数. The trailer start subtracts the full 连接件长度
                        // and adds 挂车补偿参数. The pin subtracts half of 连接件长度 (integer division) and
                        // adds 牵引销补偿参数.
                        qianEndLength = lowLength - clysccs.三角架结构长度 - clysccs.主车补偿参数;
                        gcStartLength = lowLength - clysccs.三角架结构长度 - clysccs.连接件长度 + clysccs.挂车补偿参数;
                        xiaoLength = lowLength - clysccs.三角架结构长度 - clysccs.连接件长度 / 2 + clysccs.牵引销补偿参数;
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算:挂起位置：" + gcStartLength.ToString() + " 牵结位置：" + qianEndLength.ToString() + " 销中心位置" + xiaoLength.ToString());
                        // The positions are copied for the feature record written at the end. Each
                        // branch below does the same with its own positions.
                        gcStartSave = gcStartLength;
                        qianEndSave = qianEndLength;
                        xiaoStartSave = xiaoLength;
                    }
                    else if (isThisGc)
                    {
                        clzl = 2;
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：挂车计算方式为新加计算方式");
                        // For a CLLX containing 旅居, the start point comes from
                        // caculateLjGcWithoutQcy. checkBoxRemoveGcHj moves it 40 points (400)
                        // further. The tractor end and the pin are then placed 2000 and 1000
                        // beyond the trailer start. Example: 300 points with STARTLENGTH 20000
                        // give gcStartLength 16000, qianEndLength 14000 and xiaoLength 15000.
                        if (carTested.CLLX.Contains("旅居"))
                        {
                            gcStartPoints = caculateLjGcWithoutQcy(vehicleAreaToSave, checkBoxRemoveGcHj.Checked, checkBoxRemoveGcSx.Checked);
                            if (checkBoxRemoveGcHj.Checked) gcStartPoints += 40;
                            gcStartLength = backdata.STARTLENGTH - gcStartPoints * 10 - 1000;
                            qianEndLength = backdata.STARTLENGTH - gcStartPoints * 10 - 3000;
                            xiaoLength = backdata.STARTLENGTH - gcStartPoints * 10 - 2000;
                        }
                        else if (caculateGcParameters(vehicleAreaToSave, out gcStartPoints, out xiaoPoints, out qianEndPoints))
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：计算挂车特征参数成功");
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：挂车起始位置为" + (backdata.STARTLENGTH - gcStartPoints * 10 - 1000).ToString());
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：牵引销中心位置为" + (backdata.STARTLENGTH - xiaoPoints * 10 - 1000).ToString());
                            // The tractor end is taken as the midpoint, in grid points, between
                            // trailer start and pin, and integer division rounds it down. Example:
                            // 300 and 421 give 360.
                            qianEndPoints = (gcStartPoints + xiaoPoints) / 2;
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：牵引车结束位置为" + (backdata.STARTLENGTH - qianEndPoints * 10 - 1000).ToString());
                            gcStartLength = backdata.STARTLENGTH - gcStartPoints * 10 - 1000;
                            qianEndLength = backdata.STARTLENGTH - qianEndPoints * 10 - 1000;
                            xiaoLength = backdata.STARTLENGTH - xiaoPoints * 10 - 1000;
                        }
                        else ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：计算挂车特征参数失败");
                        // If caculateGcParameters failed, the lengths keep the 500-point defaults
                        // while the point counts hold whatever the call wrote to its out
                        // parameters. The logged points and the saved lengths can then disagree.
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算:挂起始点数：" + gcStartPoints.ToString() + " 牵结束点数：" + qianEndPoints.ToString() + " 销中心点数" + xiaoPoints.ToString());
                        gcStartSave = gcStartLength;
                        qianEndSave = qianEndLength;
                        xiaoStartSave = xiaoLength;
                    }
                    else if (isThisQian && tmpTotalLength >= 9000)
                    {
                        // Tractor branch, taken only when the trimmed length reaches 9000. Shorter
                        // tractors fall through as ordinary vehicles and keep clzl 0.
                        clzl = 3;
                        if (caculateGcParameters(vehicleAreaToSave, out gcStartPoints, out xiaoPoints, out qianEndPoints))
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：计算挂车特征参数成功");
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：挂车起始位置为" + (backdata.STARTLENGTH - gcStartPoints * 10 - 1000).ToString());
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：牵引销中心位置为" + (backdata.STARTLENGTH - xiaoPoints * 10 - 1000).ToString());
                            qianEndPoints = (gcStartPoints + xiaoPoints) / 2;
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：牵引车结束位置为" + (backdata.STARTLENGTH - qianEndPoints * 10 - 1000).ToString());
                            gcStartLength = backdata.STARTLENGTH - gcStartPoints * 10 - 1000;
                            qianEndLength = backdata.STARTLENGTH - qianEndPoints * 10 - 1000;
                            xiaoLength = backdata.STARTLENGTH - xiaoPoints * 10 - 1000;
                        }
                        else
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：计算挂车特征参数失败");
                            // On failure only qianEndLength is recomputed, from the trailer-start
                            // points the call returned. gcStartLength and xiaoLength keep the
                            // 500-point default.
                            qianEndLength = backdata.STARTLENGTH - gcStartPoints * 10 - 1000;
                        }
                        gcStartSave = gcStartLength;
                        qianEndSave = qianEndLength;
                        xiaoStartSave = xiaoLength;
                    }
                    // Caps the trailer start at STARTLENGTH − 2500 for the tractor height and
                    // width windows. Example: STARTLENGTH 20000 and gcStartLength 18000 give
                    // 17500. Smaller values pass through unchanged.
                    int gcStartLengthLimit = gcStartLength;
                    if (gcStartLengthLimit > backdata.STARTLENGTH - 2500) gcStartLengthLimit = backdata.STARTLENGTH - 2500;
                    // Cleared so that the loop below can build the measured list from an empty
                    // string.
                    vehicleprofile.zj = "";
                    #endregion

                    #region 轴距数据获取
                    // When wheelbase is not tested, the empty five-slot layout is stored and no
                    // wheelbase verdict can affect isFinished.
                    if (carTested.ZJ)
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：计算轴距");
                        List<int> wbList = new List<int>();
                        // Mode 0, or a sensor count of 1 in any mode, uses the single-position
                        // processing. Mode 1 uses caculateZj. Mode 2 repeats the single-position
                        // branches without overwriting ZjGdCount. Any other mode leaves wbList
                        // empty, which produces the empty five-slot result below.
                        if (chanelconfigdata.Zjtestmode == 0 || chanelconfigdata.ZjGdCount == 1)
                        {
                            if (backdata.NetMode == netmode_中航联网)
                            {
                                // In this network mode, caculateZj receives the stored length and
                                // channel process data together with zhzs, and the vehicle-kind
                                // branches are bypassed.
                                wbList = caculateZj(zjLengthProcessData, zj1ProcessData, zhzs);
                            }
                            else
                            {
                                // Writes 1 into the shared chanelconfigdata, so the setting stays
                                // changed after this call returns.
                                chanelconfigdata.ZjGdCount = 1;
                                // Each vehicle kind passes its own two flags together with the
                                // tractor-end and pin positions found above. When isCaculateXzj is
                                // off, the trailer kinds call the WithoutXiao variant with a fixed
                                // distance, STARTLENGTH − 11000 for transporter trailers and −
                                // 9000 for ordinary trailers, in place of qianEndLength.
                                if (isThisClysc && tmpTotalLength >= 15000)
                                {
                                    wbList = caculateZjMultiSingle(zjLengthProcessData, chanelconfigdata.ZjGdCount, false, true, qianEndLength, xiaoLength);
                                }
                                else if (isThisClysgc)
                                {
                                    if (chanelconfigdata.isCaculateXzj)
                                        wbList = caculateZjMultiSingle(zjLengthProcessData, chanelconfigdata.ZjGdCount, true, false, qianEndLength, xiaoLength);
                                    else
                                        wbList = caculateZjMultiSingleWithoutXiao(zjLengthProcessData, chanelconfigdata.ZjGdCount, true, false, backdata.STARTLENGTH - 11000, xiaoLength);
                                }
                                else if (isThisGc)
                                {
                                    if (chanelconfigdata.isCaculateXzj)
                                        wbList = caculateZjMultiSingle(zjLengthProcessData, chanelconfigdata.ZjGdCount, isThisGc, isThisQian, qianEndLength, xiaoLength);
                                    else
                                        wbList = caculateZjMultiSingleWithoutXiao(zjLengthProcessData, chanelconfigdata.ZjGdCount, isThisGc, isThisQian, backdata.STARTLENGTH - 9000, xiaoLength);
                                }
                                else if (isThisQian && tmpTotalLength >= 9000)
                                {
                                    wbList = caculateZjMultiSingle(zjLengthProcessData, chanelconfigdata.ZjGdCount, isThisGc, isThisQian, qianEndLength, xiaoLength);
                                }
                                else
                                {
                                    wbList = caculateZjMultiSingle(zjLengthProcessData, chanelconfigdata.ZjGdCount, false, false, qianEndLength, xiaoLength);
                                }
                            }
                        }
                        else if (chanelconfigdata.Zjtestmode == 1)
                        {
                            if (backdata.NetMode == netmode_中航联网)
                            {
                                wbList = caculateZj(zhzs);
                            }
                            else if (verfiedZj)
                            {
                                // axisCount is passed only when at least one wheelbase standard
                                // exists. Otherwise the overload without arguments is used.
                                wbList = caculateZj(axisCount);
                            }
                            else
                            {
                                wbList = caculateZj();
                            }
                        }
                        else if (chanelconfigdata.Zjtestmode == 2)
                        {
                            // Same choices as the single-position branch, except that ordinary
                            // trailers without pin calculation use STARTLENGTH − 7000 as their
                            // fixed distance.
                            if (isThisClysc && tmpTotalLength >= 15000)
                            {
                                wbList = caculateZjMultiSingle(zjLengthProcessData, chanelconfigdata.ZjGdCount, false, true, qianEndLength, xiaoLength);
                            }
                            else if (isThisClysgc)
                            {
                                if (chanelconfigdata.isCaculateXzj)
                                    wbList = caculateZjMultiSingle(zjLengthProcessData, chanelconfigdata.ZjGdCount, true, false, qianEndLength, xiaoLength);
                                else
                                    wbList = caculateZjMultiSingleWithoutXiao(zjLengthProcessData, chanelconfigdata.ZjGdCount, true, false, backdata.STARTLENGTH - 11000, xiaoLength);
                            }
                            else if (isThisGc)
                            {
                                if (chanelconfigdata.isCaculateXzj)
                                    wbList = caculateZjMultiSingle(zjLengthProcessData, chanelconfigdata.ZjGdCount, isThisGc, isThisQian, qianEndLength, xiaoLength);
                                else
                                    wbList = caculateZjMultiSingleWithoutXiao(zjLengthProcessData, chanelconfigdata.ZjGdCount, isThisGc, isThisQian, backdata.STARTLENGTH - 7000, xiaoLength);
                            }
                            else if (isThisQian && tmpTotalLength >= 9000)
                            {
                                wbList = caculateZjMultiSingle(zjLengthProcessData, chanelconfigdata.ZjGdCount, isThisGc, isThisQian, qianEndLength, xiaoLength);
                            }
                            else
                            {
                                wbList = caculateZjMultiSingle(zjLengthProcessData, chanelconfigdata.ZjGdCount, false, false, qianEndLength, xiaoLength);
                            }
                        }


                        // At least one wheelbase is needed. An empty list stores the empty
                        // five-slot layout and produces no wheelbase verdict.
                        if (wbList.Count >= 1)
                        {
                            // index ends one past the number of measured wheelbases, and that
                            // value selects the padding layout below.
                            int index = 1;
                            foreach (var v in wbList)
                            {
                                realtotalZj += v;
                                // Builds a slash-terminated list of every measured wheelbase. It
                                // is used only for the display and is replaced further down.
                                vehicleprofile.zj = vehicleprofile.zj + v.ToString() + "/";
                                if (index == 1)
                                {
                                    zj1 = v;
                                }
                                else if (index == 2)
                                {
                                    zj2 = v;
                                }
                                else if (index == 3)
                                {
                                    zj3 = v;
                                }
                                else if (index == 4)
                                {
                                    zj4 = v;
                                }
                                else if (index == 5)
                                {
                                    zj5 = v;
                                }
                                index++;
                            }

                            // Shows the raw list without its trailing slash, for example
                            // "3800/1350" for two wheelbases.
                            Msg(labelZJ, panelZJ, vehicleprofile.zj.Remove(vehicleprofile.zj.Length - 1), Color.Yellow);

                            //根据轴数，添加0
                            string ttmp = "";
                            string basedatatmp1 = "";
                            string basedatatmp2 = "";
                            // Pads to five slots so the saved layout is fixed. Example: wheelbases
                            // 3800 and 1350 give index 3 and "3800/1350///", then the total makes
                            // "3800/1350////5150". With more than five wheelbases only the first
                            // five appear, but the total includes them all.
                            if (index == 2)
                            {
                                ttmp = ttmp + zj1.ToString() + "////";
                            }
                            else if (index == 3)
                            {
                                ttmp = ttmp + zj1.ToString() + "/" + zj2.ToString() + "///";
                            }
                            else if (index == 4)
                            {
                                ttmp = ttmp + zj1.ToString() + "/" + zj2.ToString() + "/" + zj3.ToString() + "//";
                            }
                            else if (index == 5)
                            {
                                ttmp = ttmp + zj1.ToString() + "/" + zj2.ToString() + "/" + zj3.ToString() + "/" + zj4.ToString() + "/";
                            }
                            else if (index == 6)
                            {
                                ttmp = ttmp + zj1.ToString() + "/" + zj2.ToString() + "/" + zj3.ToString() + "/" + zj4.ToString() + "/" + zj5.ToString();
                            }
                            else
                            {
                                ttmp = ttmp + zj1.ToString() + "/" + zj2.ToString() + "/" + zj3.ToString() + "/" + zj4.ToString() + "/" + zj5.ToString();
                            }
                            ttmp = ttmp + "/" + realtotalZj.ToString();

                            // Gaps are compared by position: the Nth measured wheelbase against
                            // slot N of YL3.
                            if (f1Enalbe)
                            {
                                // Error and percentage for one gap. Example: zj1 3812 and f1 3800
                                // give 12 and 0.32. If fewer wheelbases were measured than
                                // standards exist, zjN is 0 and the error comes out as −fN.
                                tzj1wc = zj1 - f1;
                                f1wcl = Math.Round(tzj1wc * 100.0 / (f1 * 1.0), 2);
                                f1WcL = judgeZjData(tzj1wc, f1wcl, true) == "合格" ? true : false;
                                // basedatatmp1 collects the standards and basedatatmp2 the errors
                                // as "abs(pct%)". Each slot is followed by '/' and stays empty for
                                // disabled slots. The totals are appended last, without a trailing
                                // slash.
                                basedatatmp1 = basedatatmp1 + f1.ToString() + "/";
                                basedatatmp2 = basedatatmp2 + tzj1wc.ToString() + "(" + f1wcl.ToString("0.00") + "%)/";
                            }
                            else
                            {
                                // A disabled slot still writes its separator, so the five-slot
                                // layout holds however many standards exist.
                                basedatatmp1 = basedatatmp1 + "/";
                                basedatatmp2 = basedatatmp2 + "/";
                            }
                            if (f2Enalbe)
                            {
                                tzj2wc = zj2 - f2;
                                f2wcl = Math.Round(tzj2wc * 100.0 / (f2 * 1.0), 2);
                                f2WcL = judgeZjData(tzj2wc, f2wcl, true) == "合格" ? true : false;
                                basedatatmp1 = basedatatmp1 + f2.ToString() + "/";
                                basedatatmp2 = basedatatmp2 + tzj2wc.ToString() + "(" + f2wcl.ToString("0.00") + "%)/";
                            }
                            else
                            {
                                basedatatmp1 = basedatatmp1 + "/";
                                basedatatmp2 = basedatatmp2 + "/";
                            }
                            if (f3Enalbe)
                            {
                                tzj3wc = zj3 - f3;
                                f3wcl = Math.Round(tzj3wc * 100.0 / (f3 * 1.0), 2);
                                f3WcL = judgeZjData(tzj3wc, f3wcl, true) == "合格" ? true : false;
                                basedatatmp1 = basedatatmp1 + f3.ToString() + "/";
                                basedatatmp2 = basedatatmp2 + tzj3wc.ToString() + "(" + f3wcl.ToString("0.00") + "%)/";
                            }
                            else
                            {
                                basedatatmp1 = basedatatmp1 + "/";
                                basedatatmp2 = basedatatmp2 + "/";
                            }
                            if (f4Enalbe)
                            {
                                tzj4wc = zj4 - f4;
                                f4wcl = Math.Round(tzj4wc * 100.0 / (f4 * 1.0), 2);
                                f4WcL = judgeZjData(tzj4wc, f4wcl, true) == "合格" ? true : false;
                                basedatatmp1 = basedatatmp1 + f4.ToString() + "/";
                                basedatatmp2 = basedatatmp2 + tzj4wc.ToString() + "(" + f4wcl.ToString("0.00") + "%)/";
                            }
                            else
                            {
                                basedatatmp1 = basedatatmp1 + "/";
                                basedatatmp2 = basedatatmp2 + "/";
                            }
                            if (f5Enalbe)
                            {
                                tzj5wc = zj5 - f5;
                                f5wcl = Math.Round(tzj5wc * 100.0 / (f5 * 1.0), 2);
                                f5WcL = judgeZjData(tzj5wc, f5wcl, true) == "合格" ? true : false;
                                basedatatmp1 = basedatatmp1 + f5.ToString() + "/";
                                basedatatmp2 = basedatatmp2 + tzj5wc.ToString() + "(" + f5wcl.ToString("0.00") + "%)/";
                            }
                            else
                            {
                                basedatatmp1 = basedatatmp1 + "/";
                                basedatatmp2 = basedatatmp2 + "/";
                            }
                            // The total comparison is skipped when no standard parsed to a
                            // non-zero value. judgeResult then stays true and no total is appended
                            // to the standard and error strings.
                            if (zjStandardValue != 0)
                            {
                                zjrealtotalvaluewc = realtotalZj - zjStandardValue;
                                // Example: total measured 5162 and standard 5150 give an error of
                                // 12 and 0.23 percent, which judgeZjData then classifies.
                                zjrealtotalvaluewcl = Math.Round(zjrealtotalvaluewc * 100d / (zjStandardValue * 1d), 2);
                                judgeResult = judgeZjData(zjrealtotalvaluewc, zjrealtotalvaluewcl, true) == "合格" ? true : false;
                                basedatatmp1 = basedatatmp1 + zjStandardValue.ToString();
                                basedatatmp2 = basedatatmp2 + zjrealtotalvaluewc.ToString() + "(" + zjrealtotalvaluewcl.ToString("0.00") + "%)";
                            }
                            string judgeStr = "";
                            // YL1 "1" uses the xcZj switch and any other value uses Zj. When that
                            // switch is off, judgeStr stays empty. The "单独" method requires every
                            // enabled gap to pass; any other method judges only the total.
                            if ((carTested.YL1 == "1"))
                            {
                                if (judgeconfigdata.xcZj)
                                {
                                    if (judgeconfigdata.Zjjudgemethod == "单独")
                                    {
                                        if (f1WcL & f2WcL & f3WcL & f4WcL & f5WcL) judgeStr = "合格";
                                        else
                                        {
                                            judgeStr = "不合格";
                                            isFinished = false;
                                        }
                                    }
                                    else
                                    {
                                        if (judgeResult) judgeStr = "合格";
                                        else
                                        {
                                            judgeStr = "不合格";
                                            isFinished = false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (judgeconfigdata.Zj)
                                {
                                    if (judgeconfigdata.Zjjudgemethod == "单独")
                                    {
                                        if (f1WcL & f2WcL & f3WcL & f4WcL & f5WcL) judgeStr = "合格";
                                        else
                                        {
                                            judgeStr = "不合格";
                                            isFinished = false;
                                        }
                                    }
                                    else
                                    {
                                        if (judgeResult) judgeStr = "合格";
                                        else
                                        {
                                            judgeStr = "不合格";
                                            isFinished = false;
                                        }
                                    }
                                }
                            }
                            // Without any wheelbase standard, every per-gap flag and judgeResult
                            // are still true, so nothing above could have failed. This line only
                            // blanks the verdict text.
                            if (!verfiedZj) judgeStr = "";
                            // Final wheelbase field in four ';'-separated parts: measured slots
                            // with total, standards, errors, verdict.
                            vehicleprofile.zj = ttmp + ";" + basedatatmp1 + ";" + basedatatmp2 + ";" + judgeStr;

                            if (enableDisplayResult)
                            {
                                // An empty verdict is displayed with the pass mark, the same as a
                                // pass.
                                if (judgeStr == "不合格")
                                {
                                    Msg(labelTotalZjbz, panelTotalZjbz, zjStandardValue.ToString(), Color.Yellow);
                                    Msg(labelTotalZj, panelTotalZj, realtotalZj.ToString(), Color.Yellow);
                                    Msg(labelTotalZjpd, panelTotalZjpd, "×", Color.Yellow);
                                }
                                else
                                {
                                    Msg(labelTotalZjbz, panelTotalZjbz, zjStandardValue.ToString(), Color.Lime);
                                    Msg(labelTotalZj, panelTotalZj, realtotalZj.ToString(), Color.Lime);
                                    Msg(labelTotalZjpd, panelTotalZjpd, "√", Color.Lime);
                                }
                            }
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：轴距结果：" + vehicleprofile.zj);
                        }
                        else
                        {
                            // The same empty layout as the untested case, so the saved field
                            // always has four ';'-separated parts.
                            vehicleprofile.zj = "/////;/////;/////;";
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：轴距结果：原始数据得到轴数小于2，未计算出结果");
                        }
                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：计算轴距：未检");
                        vehicleprofile.zj = "/////;/////;/////;";
                    }
                    #endregion

                    #region 高度数据处理
                    // Heights are collected only from frames inside a window chosen per vehicle
                    // kind. temp keeps the front distance of each kept frame at the same index, so
                    // the position of the maximum can be recovered.
                    List<int> vehicleHeightLeftList = new List<int>();
                    List<int> vehicleHeightRightList = new List<int>();
                    if (!isDemarcateState)
                    {
                        // temp runs parallel to both height lists. An index found in either list
                        // is valid in temp.
                        List<int> temp = new List<int>();
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算（测量状态）");
                        for (int i = 0; i < vehicleFrontLength.Count(); i++)
                        {
                            // Every window uses strict inequalities, so the frames at the very
                            // smallest and largest front distance are always left out. Towing
                            // transporters take the part beyond gcStartLengthLimit + 200, and
                            // tractors the part beyond gcStartLengthLimit + 800.
                            if (isThisClysc && tmpTotalLength >= 15000)
                            {
                                if (vehicleFrontLength[i] > gcStartLengthLimit + 200 && vehicleFrontLength[i] < vehicleFrontLength.Max())
                                {
                                    vehicleHeightLeftList.Add(vehicleLeftHeight[i]);
                                    vehicleHeightRightList.Add(vehicleRightHeight[i]);
                                    temp.Add(vehicleFrontLength[i]);
                                }
                            }
                            else if (isThisClysgc)
                            {
                                // Trailers and transporter trailers take the part below
                                // gcStartLength + 200, which uses the uncapped start rather than
                                // the limited one.
                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() && vehicleFrontLength[i] < gcStartLength + 200)
                                {
                                    vehicleHeightLeftList.Add(vehicleLeftHeight[i]);
                                    vehicleHeightRightList.Add(vehicleRightHeight[i]);
                                    temp.Add(vehicleFrontLength[i]);
                                }
                            }
                            else if (isThisGc)
                            {
                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() && vehicleFrontLength[i] < gcStartLength + 200)
                                {
                                    vehicleHeightLeftList.Add(vehicleLeftHeight[i]);
                                    vehicleHeightRightList.Add(vehicleRightHeight[i]);
                                    temp.Add(vehicleFrontLength[i]);
                                }
                            }
                            else if (isThisQian && tmpTotalLength >= 9000)
                            {
                                if (vehicleFrontLength[i] > gcStartLengthLimit + 800 && vehicleFrontLength[i] < vehicleFrontLength.Max())
                                {
                                    vehicleHeightLeftList.Add(vehicleLeftHeight[i]);
                                    vehicleHeightRightList.Add(vehicleRightHeight[i]);
                                    temp.Add(vehicleFrontLength[i]);
                                }
                            }
                            else if (checkBoxRemoveJsd.Checked)
                            {
                                // checkBoxRemoveJsd also drops the last 1500 below the largest
                                // front distance and later lowers the height by 100.
                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() && vehicleFrontLength[i] < vehicleFrontLength.Max() - 1500)
                                {
                                    vehicleHeightLeftList.Add(vehicleLeftHeight[i]);
                                    vehicleHeightRightList.Add(vehicleRightHeight[i]);
                                    temp.Add(vehicleFrontLength[i]);
                                }
                            }
                            else
                            {
                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() && vehicleFrontLength[i] < vehicleFrontLength.Max())
                                {
                                    vehicleHeightLeftList.Add(vehicleLeftHeight[i]);
                                    vehicleHeightRightList.Add(vehicleRightHeight[i]);
                                    temp.Add(vehicleFrontLength[i]);
                                }
                            }
                        }
                        // isManu is checked first, so it overrides backdata.Height and always
                        // takes the left laser. If no frame fell into the window, Max on the empty
                        // list throws into the outer catch.
                        if (stationinfdata.isManu)
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算：取左雷达");
                            // maxHighRow is an index into the windowed list, not into
                            // vehicleFrontLength.
                            vehicleprofile.height = vehicleHeightLeftList.Max() + amendatorydata.Vehicleheightcompensation;
                            maxHighRow = vehicleHeightLeftList.IndexOf(vehicleHeightLeftList.Max());
                            int t1 = vehicleHeightLeftList.IndexOf(vehicleHeightLeftList.Max());
                            maxHeightLength = temp[t1];
                        }
                        else if (backdata.Height == "LR")
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算：取左右雷达平均");
                            // Integer average of the two maxima plus compensation. Example: 3995
                            // and 4002 give 3998. The saved position is that of the left maximum,
                            // and maxHighRow is not updated in this mode.
                            vehicleprofile.height = (vehicleHeightLeftList.Max() + vehicleHeightRightList.Max()) / 2 + amendatorydata.Vehicleheightcompensation;
                            int t1 = vehicleHeightLeftList.IndexOf(vehicleHeightLeftList.Max());
                            maxHeightLength = temp[t1];
                        }
                        else if (backdata.Height == "L")
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算：取左雷达");
                            vehicleprofile.height = vehicleHeightLeftList.Max() + amendatorydata.Vehicleheightcompensation;
                            maxHighRow = vehicleHeightLeftList.IndexOf(vehicleHeightLeftList.Max());
                            int t1 = vehicleHeightLeftList.IndexOf(vehicleHeightLeftList.Max());
                            maxHeightLength = temp[t1];
                        }
                        else if (backdata.Height == "R")
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算：取右雷达");
                            vehicleprofile.height = vehicleHeightRightList.Max() + amendatorydata.Vehicleheightcompensation;
                            maxHighRow = vehicleHeightRightList.IndexOf(vehicleHeightRightList.Max());
                            int t1 = vehicleHeightRightList.IndexOf(vehicleHeightRightList.Max());
                            maxHeightLength = temp[t1];
                        }
                        else
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算：取左右雷达平均");
                            // Any Height setting other than LR, L or R gets the same averaging as
                            // LR.
                            vehicleprofile.height = (vehicleHeightLeftList.Max() + vehicleHeightRightList.Max()) / 2 + amendatorydata.Vehicleheightcompensation;

                            int t1 = vehicleHeightLeftList.IndexOf(vehicleHeightLeftList.Max());
                            maxHeightLength = temp[t1];
                        }
                        // Applies in every height mode once the jsd window above was used.
                        if (checkBoxRemoveJsd.Checked)
                            vehicleprofile.height = vehicleprofile.height - 100;
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算:" + vehicleprofile.height);
                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算（标定状态）");
                        // In calibration the shared lists themselves are used, not copies, over
                        // the whole pass and with no height compensation.
                        vehicleHeightLeftList = vehicleLeftHeight;
                        vehicleHeightRightList = vehicleRightHeight;
                        if (backdata.Height == "LR")
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算：取左右雷达平均");
                            vehicleprofile.height = (vehicleHeightLeftList.Max() + vehicleHeightRightList.Max()) / 2;
                        }
                        else if (backdata.Height == "L")
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算：取左雷达");
                            vehicleprofile.height = vehicleHeightLeftList.Max();
                            maxHighRow = vehicleHeightLeftList.IndexOf(vehicleHeightLeftList.Max());
                        }
                        else if (backdata.Height == "R")
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算：取右雷达");
                            vehicleprofile.height = vehicleHeightRightList.Max();
                            maxHighRow = vehicleHeightRightList.IndexOf(vehicleHeightRightList.Max());
                        }
                        else
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算：取左右雷达平均");
                            vehicleprofile.height = (vehicleHeightLeftList.Max() + vehicleHeightRightList.Max()) / 2;
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算:" + vehicleprofile.height);
                    }

                    if (isHeightFixed)
                    {
                        // Example: height 4035 and HeightBz 4000 give an error of 35 and 0.88
                        // percent. A standard that failed to parse is 0, and the double division
                        // then gives Infinity or NaN.
                        vehicleprofile.heightabswc = (vehicleprofile.height - HeightBz);
                        vehicleprofile.heightwc = Math.Round(vehicleprofile.heightabswc * 100d / HeightBz, 2);
                        // JudgeMethod 0 or 2 judges with the error, the percentage and the Height
                        // switch. Any other method passes the error and YL6 through int.Parse,
                        // which throws into the outer catch when YL6 is not an integer.
                        if (judgeconfigdata.JudgeMethod == 0 || judgeconfigdata.JudgeMethod == 2)
                        {
                            vehicleprofile.heightpd = judgeData(vehicleprofile.heightabswc, vehicleprofile.heightwc, judgeconfigdata.Height);
                        }
                        else
                            vehicleprofile.heightpd = judgeHeightData(vehicleprofile.heightabswc, int.Parse(carTested.YL6));
                        // Exceeding the GB1589 limit forces a fail even when the tolerance check
                        // passed. isFinished is cleared only when height judging is on for this
                        // YL1 class.
                        if (vehicleprofile.height > vehicleprofile.totalheightxz && backdata.Gb1589 == "Y")
                        {
                            vehicleprofile.heightpd = "不合格";
                            if (judgeconfigdata.Height && carTested.YL1 == "0") isFinished = false;
                            else if (judgeconfigdata.xcHeight && carTested.YL1 == "1") isFinished = false;
                        }
                        // A fail verdict clears isFinished only under the same class switch. With
                        // judging off, the fail mark is still shown.
                        if (vehicleprofile.heightpd == "不合格")
                        {
                            if (judgeconfigdata.Height && carTested.YL1 == "0") isFinished = false;
                            else if (judgeconfigdata.xcHeight && carTested.YL1 == "1") isFinished = false;
                            if (enableDisplayResult)
                            {
                                Msg(labelHeightbz, panelHeightbz, carTested.HEIGHTBZ, Color.Yellow);
                                Msg(labelVehicleHeight, panelVehicleHeight, vehicleprofile.height.ToString(), Color.Yellow);
                                Msg(labelHeightpd, panelHeightpd, "×", Color.Yellow);
                            }
                        }
                        else
                        {
                            if (enableDisplayResult)
                            {
                                Msg(labelHeightbz, panelHeightbz, carTested.HEIGHTBZ, Color.Lime);
                                Msg(labelVehicleHeight, panelVehicleHeight, vehicleprofile.height.ToString(), Color.Lime);
                                Msg(labelHeightpd, panelHeightpd, "√", Color.Lime);
                            }
                        }
                    }
                    else
                    {
                        // Without a standard, the height is shown in yellow with no verdict. This
                        // display runs whether or not enableDisplayResult is set.
                        vehicleprofile.heightpd = "";
                        Msg(labelVehicleHeight, panelVehicleHeight, vehicleprofile.height.ToString(), Color.Yellow);
                    }
                    #endregion

                    #region 长度数据处理
                    //得到车体外廓突出物对应位置
                    ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：计算车头突出物点数");
                    // Counts the leading frames whose active-point value lies between 1 and
                    // TrackPointsXz − 1. The count stops at the first frame at or above the
                    // threshold, and zeros are skipped without stopping it. Example: threshold 10
                    // and values 0, 3, 5, 12, 2 give 2.
                    int jsdl = 0, jsdr = 0, jsdlr = 0;
                    for (int i = 0; i < vehicleActivePointsLeft.Count; i++)
                        if (vehicleActivePointsLeft[i] < backdata.TrackPointsXz)
                        {
                            if (vehicleActivePointsLeft[i] > 0)
                            {
                                jsdl++;
                            }
                        }
                        else break;
                    for (int i = 0; i < vehicleActivePointsRight.Count; i++)
                        if (vehicleActivePointsRight[i] < backdata.TrackPointsXz)
                        {
                            if (vehicleActivePointsRight[i] > 0)
                            {
                                jsdr++;
                            }
                        }
                        else break;

                    // This is the same list object as vehicleFrontLength, not a copy, so its Min
                    // and Max are those of the front distances.
                    List<int> vehicleLeftJsd = vehicleFrontLength;

                    #region 长度计算

                    // The length formulas, protrusion handling and vehicle-kind corrections apply
                    // only in measuring state. Calibration uses the simpler branch further down.
                    if (!isDemarcateState)
                    {
                        int leftjsdLength = 0, rightjsdlength = 0;
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：长度计算（测量状态）");
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：左雷达测得突出物点数：" + jsdl);
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：右雷达测得突出物点数：" + jsdr);

                        #region 计算突出物
                        // Style 1 adds a protrusion length, estimated as travel per frame times
                        // the number of protrusion frames on each side.
                        if (backdata.LengthCalculateStyle == 1)
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：计算突出物");
                            List<int> tmpjsdleftFrontLength = new List<int>();
                            List<int> tmpjsdrightFrontLength = new List<int>();
                            int tmpjsd_velocityL = 0, tmpjsd_velocityR = 0;
                            // More than two protrusion frames are needed on a side before anything
                            // is added for it. Otherwise that side's protrusion stays 0.
                            if (jsdl > 2)
                            {
                                // Requires at least 100 entries in vehicleLeftFrontLength. Fewer
                                // entries throw into the outer catch.
                                for (int i = 0; i < 100; i++)
                                    tmpjsdleftFrontLength.Add(vehicleLeftFrontLength[i]);
                                tmpjsd_velocityL = tmpjsdleftFrontLength.Max() - tmpjsdleftFrontLength.Min();
                                // The span is divided by 100 as integers before being stored in
                                // the double. Example: a span of 2537 gives 25, and jsdl 8 then
                                // gives a protrusion of 200 plus VehicleTcLengthCompensation.
                                double fvelocity = tmpjsd_velocityL / 100;
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：左雷达测得平均速度：" + fvelocity.ToString("0.00"));
                                tmpjsd_velocityL = (int)(fvelocity * jsdl) + amendatorydata.VehicleTcLengthCompensation;
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：左雷达测得突出物长：" + tmpjsd_velocityL);
                            }
                            if (jsdr > 2)
                            {
                                for (int i = 0; i < 100; i++) tmpjsdrightFrontLength.Add(vehicleRightFrontLength[i]);
                                tmpjsd_velocityR = tmpjsdrightFrontLength.Max() - tmpjsdrightFrontLength.Min();
                                double fvelocity = tmpjsd_velocityR / 100;
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：右雷达测得平均速度：" + fvelocity.ToString("0.00"));
                                tmpjsd_velocityR = (int)(fvelocity * jsdr) + amendatorydata.VehicleTcLengthCompensation;
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：右雷达测得突出物长：" + tmpjsd_velocityR);
                            }

                            // Each side's length is STARTLENGTH minus that side's smallest front
                            // distance, plus its protrusion and the length compensation. The
                            // result is the integer average of the two sides.
                            leftjsdLength = backdata.STARTLENGTH - vehicleLeftFrontLength.Min() + tmpjsd_velocityL + amendatorydata.Vehiclelengthcompensation;
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：左雷达测得长：" + leftjsdLength);
                            rightjsdlength = backdata.STARTLENGTH - vehicleRightFrontLength.Min() + tmpjsd_velocityR + amendatorydata.Vehiclelengthcompensation;
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：右雷达测得长：" + rightjsdlength);
                            vehicleprofile.length = (leftjsdLength + rightjsdlength) / 2;
                        }
                        else if (!isThisGc && !isThisQian && ((label32.ForeColor == Color.Yellow) || backdata.LengthCalculateStyle == 2 || (backdata.LengthCalculateStyle == 3 && jsdl >= 5 && jsdr >= 5) || checkBoxDc.Checked))
                        {
                            // Used only for vehicles that are neither trailer nor tractor, and
                            // only when label32 is yellow, style is 2, style is 3 with at least 5
                            // protrusion frames per side, or checkBoxDc is checked. Each side's
                            // length is then the span of its own front distances.
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：两次计算");
                            leftjsdLength = vehicleLeftFrontLength.Max() - vehicleLeftFrontLength.Min() + amendatorydata.Vehiclelengthcompensation;
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：左雷达测得长：" + leftjsdLength);
                            rightjsdlength = vehicleRightFrontLength.Max() - vehicleRightFrontLength.Min() + amendatorydata.Vehiclelengthcompensation;
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：右雷达测得长：" + rightjsdlength);
                            vehicleprofile.length = (leftjsdLength + rightjsdlength) / 2;
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：修正前长度为：" + vehicleprofile.length);

                            // Subtracts a correction made from LengthA times the length plus
                            // LengthB, converted to byte before the subtraction.
                            vehicleprofile.length = vehicleprofile.length - (byte)(amendatorydata.LengthA * vehicleprofile.length + amendatorydata.LengthB);
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：修正后长度为：" + vehicleprofile.length);
                        }
                        else
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：不计算突出物");
                            // Default path: STARTLENGTH minus each side's smallest front distance,
                            // averaged, with no compensation added.
                            leftjsdLength = backdata.STARTLENGTH - vehicleLeftFrontLength.Min();
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：左雷达测得长：" + leftjsdLength);
                            rightjsdlength = backdata.STARTLENGTH - vehicleRightFrontLength.Min();
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：右雷达测得长：" + rightjsdlength);
                            vehicleprofile.length = (leftjsdLength + rightjsdlength) / 2;
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：长度为：" + vehicleprofile.length);
                        }
                        // Indices of the frames with the smallest and largest front distance. Both
                        // are stored in form fields for later use.
                        maxFrontRow = vehicleFrontLength.IndexOf(vehicleLeftJsd.Min());//车头部数据点
                        maxBackRow = vehicleFrontLength.IndexOf(vehicleLeftJsd.Max());//车尾部数据点
                        // For towing vehicles the length is cut down to the unit under test.
                        // Towing transporters and tractors become STARTLENGTH − qianEndLength.
                        // Transporter trailers subtract STARTLENGTH − gcStartLength, and ordinary
                        // trailers subtract gcStartPoints·10 + 1000 (300 points remove 4000). Both
                        // trailer kinds add Vehicleqylengthcompensation.
                        if (isThisClysc && tmpTotalLength >= 15000)
                        {
                            vehicleprofile.length = backdata.STARTLENGTH - qianEndLength;
                        }
                        else if (isThisClysgc)
                        {
                            vehicleprofile.length = vehicleprofile.length - (backdata.STARTLENGTH - gcStartLength) + amendatorydata.Vehicleqylengthcompensation;
                        }
                        else if (isThisGc)
                        {
                            vehicleprofile.length = vehicleprofile.length - gcStartPoints * 10 - 1000 + amendatorydata.Vehicleqylengthcompensation;
                        }
                        else if (isThisQian && tmpTotalLength >= 9000)
                        {
                            vehicleprofile.length = backdata.STARTLENGTH - qianEndLength;
                        }
                        #endregion

                        #region 剔除尾板
                        // Removing the tail board subtracts the fixed configured wblength after
                        // every other correction.
                        if (checkBoxRemoveWb.Checked)
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：长度方向选择剔除尾板");
                            vehicleprofile.length = vehicleprofile.length - backdata.wblength;
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：尾板长度=" + backdata.wblength + ",长度方向剔除尾板长度后=" + vehicleprofile.length);
                        }
                        #endregion
                        // A length under 100 counts as a failed measurement: the first available
                        // LED shows a restart message, status "-3" is written, and the method
                        // returns. The return skips saving and also skips the resets of
                        // preFrontLength, the start button text and testStatusByte at the end.
                        if (vehicleprofile.length < 100)
                        {
                            //长度小于100，说明测量有问题，不再计算
                            if (ledcontrol != null)
                            {
                                // The LED controllers are tried in a fixed order, and only the
                                // first non-null one is used. Each message is preceded by a 200 ms
                                // sleep that blocks the calling thread.
                                if (backdata.Ledxh == LED_yangbang)
                                {
                                    ledcontrol.led_clear(0, 32, 32, 32, 8);
                                    Thread.Sleep(200);
                                    ledcontrol.led_display("请退出后重新开始", 0, 32, 32, 32, 0, 0, 0, 0, 1, 0, 0);
                                }
                                else
                                {
                                    Thread.Sleep(200);
                                    ledcontrol.led_displayOfWk("请退出后重新开始", 0, 0, 16, 16, 0, 0, 0, 0, 1, 0, 0);
                                }
                            }
                            else if (ledOfTongji != null)
                            {
                                Thread.Sleep(200);
                                ledOfTongji.writeLed("请退出后重新开始", 5);
                            }
                            else if (ledoffst != null)
                            {
                                Thread.Sleep(200);
                                ledoffst.writeLed("长度小于100mm", "请重新检测");
                            }
                            else if (ledyw != null)
                            {
                                Thread.Sleep(200);
                                ledyw.writeLed("请重新检测", 1);
                                Thread.Sleep(1500);
                            }
                            //显示输出
                            textBox1.AppendText(carTested.CLHP + "有障碍物或被测物体小于100mm导致测试失败\r\n");
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：测量失败（长度被测物体小于100mm导致测试失败）");
                            writeStatusFile(carTested.CLID, carTested.CLHP, carTested.Hpzl, "-3", "有障碍物或被测物体小于100mm导致测试失败");
                            return;
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：长度计算:" + vehicleprofile.length);
                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：长度计算（标定状态）");
                        // Calibration length is STARTLENGTH minus the smallest front distance,
                        // with no compensation. Style 1 adds jsdlr times 12.
                        if (backdata.LengthCalculateStyle == 1)
                        {
                            vehicleprofile.length = backdata.STARTLENGTH - vehicleLeftJsd.Min() + jsdlr * 12;
                        }
                        else
                        {
                            vehicleprofile.length = backdata.STARTLENGTH - vehicleLeftJsd.Min();
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：长度计算:" + vehicleprofile.length);
                    }
                    // Judged the same way as height. Unlike height and width, a length fail clears
                    // isFinished without checking any judging switch or YL1.
                    if (isLengthFixed)
                    {
                        vehicleprofile.lengthabswc = vehicleprofile.length - LengthBz;
                        vehicleprofile.lengthwc = Math.Round(vehicleprofile.lengthabswc * 100d / LengthBz, 2);
                        if (judgeconfigdata.JudgeMethod == 0 || judgeconfigdata.JudgeMethod == 2)
                        {
                            vehicleprofile.lengthpd = judgeData(vehicleprofile.lengthabswc, vehicleprofile.lengthwc, judgeconfigdata.Length);
                        }
                        else
                            vehicleprofile.lengthpd = judgeLengthData(vehicleprofile.lengthabswc, int.Parse(carTested.YL6));
                        // Exceeding the GB1589 length limit forces a fail even when the tolerance
                        // check passed.
                        if (vehicleprofile.length > vehicleprofile.totallengthxz && backdata.Gb1589 == "Y")
                        {
                            vehicleprofile.lengthpd = "不合格";
                            isFinished = false;
                        }
                        if (vehicleprofile.lengthpd == "不合格")
                        {
                            isFinished = false;
                            if (enableDisplayResult)
                            {
                                Msg(labelLengthbz, panelLengthbz, carTested.LENGTHBZ, Color.Yellow);
                                Msg(labelLength, panelLength, vehicleprofile.length.ToString(), Color.Yellow);
                                Msg(labelLenthpd, panelLenthpd, "×", Color.Yellow);
                            }
                        }
                        else
                        {
                            if (enableDisplayResult)
                            {
                                Msg(labelLengthbz, panelLengthbz, carTested.LENGTHBZ, Color.Lime);
                                Msg(labelLength, panelLength, vehicleprofile.length.ToString(), Color.Lime);
                                Msg(labelLenthpd, panelLenthpd, "√", Color.Lime);
                            }
                        }
                    }
                    else
                    {
                        // Without a standard, the length is shown in yellow with no verdict,
                        // whether or not enableDisplayResult is set.
                        Msg(labelLength, panelLength, vehicleprofile.length.ToString(), Color.Yellow);
                        vehicleprofile.lengthpd = "";
                    }
                    #endregion
                    #endregion

                    #region 宽度数据处理
                    // tl1 and tr1 are filled by the side-board section and reused, after Clear, by
                    // the cargo-box section.
                    List<int> tl1 = new List<int>();
                    List<int> tr1 = new List<int>();
                    List<int> vehicleWatcherRightList = new List<int>();
                    List<int> vehicleWatcherLeftList = new List<int>();
                    List<int> vehicleWatcherLeftList1 = new List<int>();
                    List<int> rightFrontList = new List<int>();
                    List<int> leftFrontList = new List<int>();
                    List<double> tmpXXZX = new List<double>();
                    List<double> tmpYYZY = new List<double>();
                    // minLeftWidthRow and minRightWidthRow hold the running minimum readings,
                    // starting at WIDTH, while minLeftWidth and minRightWidth hold their indices.
                    int maxWidth = 0, maxWidthRow = 0;
                    int minLeftWidth = 0;
                    int minLeftWidthRow = backdata.WIDTH;
                    int minRightWidthRow = backdata.WIDTH;
                    int minRightWidth = 0;
                    if (!isDemarcateState)
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：宽度计算（测量状态）");
                        #region 获取测试窗口内数据
                        //测试窗口内的最宽位置
                        int glassesLength = backdata.GlassesLength;
                        // checkBoxDc widens the search window to 4000, for this loop only.
                        if (checkBoxDc.Checked) glassesLength = 4000;
                        for (int i = 0; i < vehicleFrontLength.Count(); i++)
                        {
                            // A reverse test searches the window just after
                            // vehicleLeftStartLength; otherwise the window just before
                            // vehicleLeftEndLength is searched. The widest frame found here,
                            // maxWidthRow, is used below to keep nearby frames out of the
                            // occlusion pairing.
                            if (checkBoxReverseTest.Checked)
                            {
                                if (vehicleFrontLength[i] < vehicleLeftStartLength + glassesLength && vehicleFrontLength[i] > vehicleLeftStartLength)
                                {
                                    if (vehicleWidth[i] > maxWidth)
                                    {
                                        maxWidth = vehicleWidth[i];
                                        maxWidthRow = i;
                                    }
                                    if (vehicleLeftWidth[i] < minLeftWidthRow)
                                    {
                                        minLeftWidthRow = vehicleLeftWidth[i];
                                        minLeftWidth = i;
                                    }
                                    if (vehicleRightWidth[i] < minRightWidthRow)
                                    {
                                        minRightWidthRow = vehicleRightWidth[i];
                                        minRightWidth = i;
                                    }
                                }
                            }
                            else
                            {
                                if (vehicleFrontLength[i] > vehicleLeftEndLength - glassesLength && vehicleFrontLength[i] < vehicleLeftEndLength)
                                {
                                    if (vehicleWidth[i] > maxWidth)
                                    {
                                        maxWidth = vehicleWidth[i];
                                        maxWidthRow = i;
                                    }
                                    if (vehicleLeftWidth[i] < minLeftWidthRow)
                                    {
                                        minLeftWidthRow = vehicleLeftWidth[i];
                                        minLeftWidth = i;
                                    }
                                    if (vehicleRightWidth[i] < minRightWidthRow)
                                    {
                                        minRightWidthRow = vehicleRightWidth[i];
                                        minRightWidth = i;
                                    }
                                }
                            }
                        }
                        #endregion

                        #region 手柄滤除逻辑

                        // Replaces both shared width lists with the output of filterRemoveSb.
                        // maxWidthRow was found before this step, while every later section sees
                        // the filtered lists.
                        if (checkBoxRemoveSb.Checked)
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：宽度计算,滤除手柄数据");
                            vehicleRightWidth = filterRemoveSb(vehicleRightWidth, backdata.filterRemoveSbCs);
                            vehicleLeftWidth = filterRemoveSb(vehicleLeftWidth, backdata.filterRemoveSbCs);
                            string tmptr = "", tmptl = "";
                            for (int i = 0; i < vehicleRightWidth.Count(); i++)
                            {
                                tmptr = tmptr + vehicleRightWidth[i] + ",";
                                tmptl = tmptl + vehicleLeftWidth[i] + ",";
                            }
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：左宽滤除手柄后:" + tmptl);
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：右宽滤除手柄后:" + tmptr);
                        }

                        #endregion

                        #region 获取车尾 遮挡内容
                        // Every frame adds exactly one entry to each of these five lists in every
                        // branch, so they stay index-aligned with vehicleFrontLength and can be
                        // read with the frame index i.
                        List<int> vehicleSumWidthList = new List<int>();
                        List<int> vehicleNoneBlockWidthList = new List<int>();
                        List<int> vehicleNoneBlockWidthRowList = new List<int>();
                        List<int> vehicleBlockWidthList = new List<int>();
                        List<int> vehicleBlockWidthRowList = new List<int>();
                        // For each frame inside the counting zone, the width is WIDTH minus that
                        // frame's left reading minus the smallest right reading among frames
                        // within WidthCaculate of it. Example: WIDTH 4000, left 720 and nearby
                        // right minimum 735 give 2545. Frames outside the zone record 0.
                        for (int i = 0; i < vehicleFrontLength.Count(); i++)
                        {
                            if (checkBoxReverseTest.Checked)
                            {
                                if (checkBoxDc.Checked)
                                {
                                    // Reverse test with checkBoxDc: the zone is every frame beyond
                                    // vehicleLeftStartLength − 4000.
                                    if (vehicleFrontLength[i] > vehicleLeftStartLength - 4000)
                                    {
                                        // With isManu, the combined reading from vehicleWidth is
                                        // taken directly, and the record fields hold the front
                                        // distance and the raw left and right readings.
                                        if (stationinfdata.isManu)
                                        {
                                            vehicleSumWidthList.Add(vehicleWidth[i]);
                                            vehicleNoneBlockWidthRowList.Add(vehicleFrontLength[i]);
                                            vehicleNoneBlockWidthList.Add(vehicleFrontLength[i]);
                                            vehicleBlockWidthList.Add(vehicleLeftWidth[i]);
                                            vehicleBlockWidthRowList.Add(vehicleRightWidth[i]);
                                        }
                                        else
                                        {
                                            List<int> temptmp = new List<int>();
                                            List<int> temptmp2 = new List<int>();
                                            for (int j = 0; j < vehicleFrontLength.Count(); j++)
                                            {
                                                // A neighbour must lie within WidthCaculate of frame
                                                // i and more than 400 + |LeftBeforeRight| from the
                                                // widest frame of the glass window, so frames near
                                                // that widest frame never supply the right-side
                                                // minimum.
                                                if (Math.Abs(vehicleFrontLength[j] - vehicleFrontLength[i]) <= backdata.WidthCaculate && Math.Abs(vehicleFrontLength[j] - vehicleFrontLength[maxWidthRow]) > 400 + Math.Abs(backdata.LeftBeforeRight))
                                                {
                                                    if (vehicleFrontLength[j] > vehicleLeftStartLength - 4000)
                                                    {
                                                        //遮挡
                                                        temptmp.Add(vehicleRightWidth[j]);
                                                        temptmp2.Add(vehicleFrontLength[j]);
                                                    }
                                                }
                                            }
                                            if (temptmp.Count() > 0)
                                            {
                                                //取窗口周边右雷达最小距离，用来计算遮挡部分
                                                vehicleSumWidthList.Add(backdata.WIDTH - vehicleLeftWidth[i] - temptmp.Min());
                                                // The record keeps the front distance of the matched
                                                // right frame. vehicleBlockWidthRowList gets that
                                                // frame's position inside temptmp here, while the
                                                // other paths store a right width reading.
                                                int r1dex = temptmp.IndexOf(temptmp.Min());
                                                vehicleNoneBlockWidthRowList.Add(temptmp2[r1dex]);
                                                vehicleNoneBlockWidthList.Add(vehicleFrontLength[i]);
                                                vehicleBlockWidthList.Add(vehicleLeftWidth[i]);
                                                vehicleBlockWidthRowList.Add(r1dex);
                                            }
                                            else
                                            {
                                                vehicleSumWidthList.Add(0);
                                                vehicleNoneBlockWidthRowList.Add(vehicleFrontLength[i]);
                                                vehicleNoneBlockWidthList.Add(vehicleFrontLength[i]);
                                                vehicleBlockWidthList.Add(vehicleLeftWidth[i]);
                                                vehicleBlockWidthRowList.Add(vehicleRightWidth[i]);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Frames outside the zone record a width of 0, so they can
                                        // only win the maximum when every frame is 0.
                                        vehicleSumWidthList.Add(0);
                                        vehicleNoneBlockWidthRowList.Add(vehicleFrontLength[i]);
                                        vehicleNoneBlockWidthList.Add(vehicleFrontLength[i]);
                                        vehicleBlockWidthList.Add(vehicleLeftWidth[i]);
                                        vehicleBlockWidthRowList.Add(vehicleRightWidth[i]);
                                    }
                                }
                                else
                                {
                                    // Reverse test without Dc: the zone starts at
                                    // vehicleLeftStartLength + backdata.GlassesLength. It uses the
                                    // configured value, not the local glassesLength that Dc can
                                    // widen.
                                    if (vehicleFrontLength[i] > vehicleLeftStartLength + backdata.GlassesLength)
                                    {
                                        if (stationinfdata.isManu)
                                        {
                                            vehicleSumWidthList.Add(vehicleWidth[i]);
                                            vehicleNoneBlockWidthRowList.Add(vehicleFrontLength[i]);
                                            vehicleNoneBlockWidthList.Add(vehicleFrontLength[i]);
                                            vehicleBlockWidthList.Add(vehicleLeftWidth[i]);
                                            vehicleBlockWidthRowList.Add(vehicleRightWidth[i]);
                                        }
                                        else
                                        {
                                            List<int> temptmp = new List<int>();
                                            List<int> temptmp2 = new List<int>();
                                            for (int j = 0; j < vehicleFrontLength.Count(); j++)
                                            {
                                                if (Math.Abs(vehicleFrontLength[j] - vehicleFrontLength[i]) <= backdata.WidthCaculate && Math.Abs(vehicleFrontLength[j] - vehicleFrontLength[maxWidthRow]) > 400 + Math.Abs(backdata.LeftBeforeRight))
                                                {
                                                    if (vehicleFrontLength[j] > vehicleLeftStartLength + backdata.GlassesLength)
                                                    {
                                                        //遮挡
                                                        temptmp.Add(vehicleRightWidth[j]);
                                                        temptmp2.Add(vehicleFrontLength[j]);
                                                    }
                                                }
                                            }
                                            if (temptmp.Count() > 0)
                                            {
                                                //取窗口周边右雷达最小距离，用来计算遮挡部分
                                                vehicleSumWidthList.Add(backdata.WIDTH - vehicleLeftWidth[i] - temptmp.Min());
                                                int r1dex = temptmp.IndexOf(temptmp.Min());
                                                vehicleNoneBlockWidthRowList.Add(temptmp2[r1dex]);
                                                vehicleNoneBlockWidthList.Add(vehicleFrontLength[i]);
                                                vehicleBlockWidthList.Add(vehicleLeftWidth[i]);
                                                vehicleBlockWidthRowList.Add(r1dex);
                                            }
                                            else
                                            {
                                                vehicleSumWidthList.Add(0);
                                                vehicleNoneBlockWidthRowList.Add(vehicleFrontLength[i]);
                                                vehicleNoneBlockWidthList.Add(vehicleFrontLength[i]);
                                                vehicleBlockWidthList.Add(vehicleLeftWidth[i]);
                                                vehicleBlockWidthRowList.Add(vehicleRightWidth[i]);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        vehicleSumWidthList.Add(0);
                                        vehicleNoneBlockWidthRowList.Add(vehicleFrontLength[i]);
                                        vehicleNoneBlockWidthList.Add(vehicleFrontLength[i]);
                                        vehicleBlockWidthList.Add(vehicleLeftWidth[i]);
                                        vehicleBlockWidthRowList.Add(vehicleRightWidth[i]);
                                    }
                                }
                            }
                            else
                            {
                                if (checkBoxDc.Checked)
                                {
                                    // Normal direction: the zone is every frame below
                                    // vehicleLeftEndLength − 4000 with Dc, or below
                                    // vehicleLeftEndLength − GlassesLength without it.
                                    if (vehicleFrontLength[i] < vehicleLeftEndLength - 4000)
                                    {
                                        if (stationinfdata.isManu)
                                        {
                                            vehicleSumWidthList.Add(vehicleWidth[i]);
                                            vehicleNoneBlockWidthRowList.Add(vehicleFrontLength[i]);
                                            vehicleNoneBlockWidthList.Add(vehicleFrontLength[i]);
                                            vehicleBlockWidthList.Add(vehicleLeftWidth[i]);
                                            vehicleBlockWidthRowList.Add(vehicleRightWidth[i]);
                                        }
                                        else
                                        {
                                            List<int> temptmp = new List<int>();
                                            List<int> temptmp2 = new List<int>();
                                            for (int j = 0; j < vehicleFrontLength.Count(); j++)
                                            {
                                                if (Math.Abs(vehicleFrontLength[j] - vehicleFrontLength[i]) <= backdata.WidthCaculate && Math.Abs(vehicleFrontLength[j] - vehicleFrontLength[maxWidthRow]) > 400 + Math.Abs(backdata.LeftBeforeRight))
                                                {
                                                    if (vehicleFrontLength[j] < vehicleLeftEndLength - 4000)
                                                    {
                                                        //遮挡
                                                        temptmp.Add(vehicleRightWidth[j]);
                                                        temptmp2.Add(vehicleFrontLength[j]);
                                                    }
                                                }
                                            }
                                            if (temptmp.Count() > 0)
                                            {
                                                vehicleSumWidthList.Add(backdata.WIDTH - vehicleLeftWidth[i] - temptmp.Min());
                                                int r1dex = temptmp.IndexOf(temptmp.Min());
                                                vehicleNoneBlockWidthRowList.Add(temptmp2[r1dex]);
                                                vehicleNoneBlockWidthList.Add(vehicleFrontLength[i]);
                                                vehicleBlockWidthList.Add(vehicleLeftWidth[i]);
                                                vehicleBlockWidthRowList.Add(r1dex);
                                            }
                                            else
                                            {
                                                vehicleSumWidthList.Add(0);
                                                vehicleNoneBlockWidthRowList.Add(vehicleFrontLength[i]);
                                                vehicleNoneBlockWidthList.Add(vehicleFrontLength[i]);
                                                vehicleBlockWidthList.Add(vehicleLeftWidth[i]);
                                                vehicleBlockWidthRowList.Add(vehicleRightWidth[i]);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        vehicleSumWidthList.Add(0);
                                        vehicleNoneBlockWidthRowList.Add(vehicleFrontLength[i]);
                                        vehicleNoneBlockWidthList.Add(vehicleFrontLength[i]);
                                        vehicleBlockWidthList.Add(vehicleLeftWidth[i]);
                                        vehicleBlockWidthRowList.Add(vehicleRightWidth[i]);
                                    }
                                }
                                else
                                {
                                    if (vehicleFrontLength[i] < vehicleLeftEndLength - backdata.GlassesLength)
                                    {
                                        if (stationinfdata.isManu)
                                        {
                                            vehicleSumWidthList.Add(vehicleWidth[i]);
                                            vehicleNoneBlockWidthRowList.Add(vehicleFrontLength[i]);
                                            vehicleNoneBlockWidthList.Add(vehicleFrontLength[i]);
                                            vehicleBlockWidthList.Add(vehicleLeftWidth[i]);
                                            vehicleBlockWidthRowList.Add(vehicleRightWidth[i]);
                                        }
                                        else
                                        {
                                            List<int> temptmp = new List<int>();
                                            List<int> temptmp2 = new List<int>();
                                            for (int j = 0; j < vehicleFrontLength.Count(); j++)
                                            {
                                                // Only in this branch are neighbours near the widest
                                                // frame allowed to supply the right-side minimum.
                                                if (Math.Abs(vehicleFrontLength[j] - vehicleFrontLength[i]) <= backdata.WidthCaculate)
                                                {
                                                    if (vehicleFrontLength[j] < vehicleLeftEndLength - backdata.GlassesLength)
                                                    {
                                                        //遮挡
                                                        temptmp.Add(vehicleRightWidth[j]);
                                                        temptmp2.Add(vehicleFrontLength[j]);
                                                    }
                                                }
                                            }
                                            if (temptmp.Count() > 0)
                                            {
                                                vehicleSumWidthList.Add(backdata.WIDTH - vehicleLeftWidth[i] - temptmp.Min());
                                                int r1dex = temptmp.IndexOf(temptmp.Min());
                                                vehicleNoneBlockWidthRowList.Add(temptmp2[r1dex]);
                                                vehicleNoneBlockWidthList.Add(vehicleFrontLength[i]);
                                                vehicleBlockWidthList.Add(vehicleLeftWidth[i]);
                                                vehicleBlockWidthRowList.Add(r1dex);
                                            }
                                            else
                                            {
                                                vehicleSumWidthList.Add(0);
                                                vehicleNoneBlockWidthRowList.Add(vehicleFrontLength[i]);
                                                vehicleNoneBlockWidthList.Add(vehicleFrontLength[i]);
                                                vehicleBlockWidthList.Add(vehicleLeftWidth[i]);
                                                vehicleBlockWidthRowList.Add(vehicleRightWidth[i]);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        vehicleSumWidthList.Add(0);
                                        vehicleNoneBlockWidthRowList.Add(vehicleFrontLength[i]);
                                        vehicleNoneBlockWidthList.Add(vehicleFrontLength[i]);
                                        vehicleBlockWidthList.Add(vehicleLeftWidth[i]);
                                        vehicleBlockWidthRowList.Add(vehicleRightWidth[i]);
                                    }
                                }
                            }
                        }
                        #endregion

                        #region 取玻璃长度范围内的最宽值
                        // Chooses which frames count toward width for each vehicle kind, using the
                        // same coupling positions as height. The five record lists are filled
                        // together, so the index of the maximum selects matching entries in all of
                        // them.
                        List<int> vehicleWatcherFrontList = new List<int>();
                        List<int> vehicleWatcherWidthList = new List<int>();
                        List<int> vehicleWatcherBlockList = new List<int>();
                        List<int> vehicleWatcherRightList2 = new List<int>();
                        //车辆运输车
                        if (isThisClysc && tmpTotalLength >= 15000)
                        {
                            int tmpstart = vehicleLeftEndLength;
                            for (int i = 0; i < vehicleFrontLength.Count(); i++)
                            {
                                if (vehicleFrontLength[i] > gcStartLength && vehicleFrontLength[i] < tmpstart)
                                {
                                    vehicleWatcherLeftList1.Add(vehicleSumWidthList[i]);
                                    vehicleWatcherFrontList.Add(vehicleNoneBlockWidthList[i]);
                                    vehicleWatcherWidthList.Add(vehicleNoneBlockWidthRowList[i]);
                                    vehicleWatcherBlockList.Add(vehicleBlockWidthList[i]);
                                    vehicleWatcherRightList2.Add(vehicleBlockWidthRowList[i]);
                                    // Centreline samples for the regression. The lateral value is
                                    // the left reading plus half the combined width, halved as
                                    // integers, and the longitudinal value is the offset from
                                    // vehicleLeftStartLength. Example: left 720 and width 2545
                                    // give 1992.
                                    tmpXXZX.Add(vehicleLeftWidth[i] + vehicleSumWidthList[i] / 2);
                                    tmpYYZY.Add(vehicleFrontLength[i] - vehicleLeftStartLength);
                                }
                                // The side-only lists start 50 further in and feed the protrusion
                                // check below. They are separate from the combined-width window.
                                if (vehicleFrontLength[i] > gcStartLength + 50 && vehicleFrontLength[i] < tmpstart)
                                {
                                    vehicleWatcherLeftList.Add(vehicleLeftWidth[i]);
                                    leftFrontList.Add(vehicleFrontLength[i]);
                                }
                                if (vehicleFrontLength[i] > gcStartLength + 50 && vehicleFrontLength[i] < tmpstart)
                                {
                                    vehicleWatcherRightList.Add(vehicleRightWidth[i]);
                                    rightFrontList.Add(vehicleFrontLength[i]);
                                }
                            }
                        }
                        else if (isThisClysgc)
                        {
                            //车辆运输挂车
                            for (int i = 0; i < vehicleFrontLength.Count(); i++)
                            {
                                // Trailers take only the part below gcStartLength and above the
                                // smallest front distance.
                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() && vehicleFrontLength[i] < gcStartLength)
                                {
                                    vehicleWatcherLeftList1.Add(vehicleSumWidthList[i]);
                                    vehicleWatcherFrontList.Add(vehicleNoneBlockWidthList[i]);
                                    vehicleWatcherWidthList.Add(vehicleNoneBlockWidthRowList[i]);
                                    vehicleWatcherBlockList.Add(vehicleBlockWidthList[i]);
                                    vehicleWatcherRightList2.Add(vehicleBlockWidthRowList[i]);
                                    tmpXXZX.Add(vehicleLeftWidth[i] + vehicleSumWidthList[i] / 2);
                                    tmpYYZY.Add(vehicleFrontLength[i] - vehicleLeftStartLength);
                                }

                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() + 50 && vehicleFrontLength[i] < gcStartLength)
                                {
                                    vehicleWatcherLeftList.Add(vehicleLeftWidth[i]);
                                    leftFrontList.Add(vehicleFrontLength[i]);
                                }
                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() + 50 && vehicleFrontLength[i] < gcStartLength)
                                {
                                    vehicleWatcherRightList.Add(vehicleRightWidth[i]);
                                    rightFrontList.Add(vehicleFrontLength[i]);
                                }
                            }
                        }
                        else if (isThisGc)
                        {
                            //挂车非运输挂车
                            for (int i = 0; i < vehicleFrontLength.Count(); i++)
                            {
                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() && vehicleFrontLength[i] < gcStartLength)
                                {
                                    vehicleWatcherLeftList1.Add(vehicleSumWidthList[i]);
                                    vehicleWatcherFrontList.Add(vehicleNoneBlockWidthList[i]);
                                    vehicleWatcherWidthList.Add(vehicleNoneBlockWidthRowList[i]);
                                    vehicleWatcherBlockList.Add(vehicleBlockWidthList[i]);
                                    vehicleWatcherRightList2.Add(vehicleBlockWidthRowList[i]);
                                    tmpXXZX.Add(vehicleLeftWidth[i] + vehicleSumWidthList[i] / 2);
                                    tmpYYZY.Add(vehicleFrontLength[i] - vehicleLeftStartLength);
                                }

                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() + 50 && vehicleFrontLength[i] < gcStartLength)
                                {
                                    vehicleWatcherLeftList.Add(vehicleLeftWidth[i]);
                                    leftFrontList.Add(vehicleFrontLength[i]);
                                }
                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() + 50 && vehicleFrontLength[i] < gcStartLength)
                                {
                                    vehicleWatcherRightList.Add(vehicleRightWidth[i]);
                                    rightFrontList.Add(vehicleFrontLength[i]);
                                }
                            }
                        }
                        else if (isThisQian && tmpTotalLength >= 9000)
                        {
                            int tmpstart = vehicleLeftEndLength;
                            for (int i = 0; i < vehicleFrontLength.Count(); i++)
                            {
                                // For tractors the combined-width window starts at
                                // gcStartLengthLimit + 800, while the side lists use the uncapped
                                // gcStartLength + 800.
                                if (vehicleFrontLength[i] > gcStartLengthLimit + 800 && vehicleFrontLength[i] < tmpstart)
                                {
                                    vehicleWatcherLeftList1.Add(vehicleSumWidthList[i]);
                                    vehicleWatcherFrontList.Add(vehicleNoneBlockWidthList[i]);
                                    vehicleWatcherWidthList.Add(vehicleNoneBlockWidthRowList[i]);
                                    vehicleWatcherBlockList.Add(vehicleBlockWidthList[i]);
                                    vehicleWatcherRightList2.Add(vehicleBlockWidthRowList[i]);
                                    tmpXXZX.Add(vehicleLeftWidth[i] + vehicleSumWidthList[i] / 2);
                                    tmpYYZY.Add(vehicleFrontLength[i] - vehicleLeftStartLength);
                                }

                                if (vehicleFrontLength[i] > gcStartLength + 800 && vehicleFrontLength[i] < tmpstart)
                                {
                                    vehicleWatcherLeftList.Add(vehicleLeftWidth[i]);
                                    leftFrontList.Add(vehicleFrontLength[i]);
                                }
                                if (vehicleFrontLength[i] > gcStartLength + 800 && vehicleFrontLength[i] < tmpstart)
                                {
                                    vehicleWatcherRightList.Add(vehicleRightWidth[i]);
                                    rightFrontList.Add(vehicleFrontLength[i]);
                                }
                            }
                        }
                        else
                        {
                            //<其他>
                            int tmpstart = vehicleLeftEndLength;
                            // Ordinary vehicles use the whole trimmed pass, from just above the
                            // smallest front distance up to vehicleLeftEndLength.
                            for (int i = 0; i < vehicleFrontLength.Count(); i++)
                            {
                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() && vehicleFrontLength[i] < tmpstart)
                                {
                                    vehicleWatcherLeftList1.Add(vehicleSumWidthList[i]);
                                    vehicleWatcherFrontList.Add(vehicleNoneBlockWidthList[i]);
                                    vehicleWatcherWidthList.Add(vehicleNoneBlockWidthRowList[i]);
                                    vehicleWatcherBlockList.Add(vehicleBlockWidthList[i]);
                                    vehicleWatcherRightList2.Add(vehicleBlockWidthRowList[i]);
                                    tmpXXZX.Add(vehicleLeftWidth[i] + vehicleSumWidthList[i] / 2);
                                    tmpYYZY.Add(vehicleFrontLength[i] - vehicleLeftStartLength);
                                }

                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() + 50 && vehicleFrontLength[i] < tmpstart)
                                {
                                    vehicleWatcherLeftList.Add(vehicleLeftWidth[i]);
                                    leftFrontList.Add(vehicleFrontLength[i]);
                                }
                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() + 50 && vehicleFrontLength[i] < tmpstart)
                                {
                                    vehicleWatcherRightList.Add(vehicleRightWidth[i]);
                                    rightFrontList.Add(vehicleFrontLength[i]);
                                }
                            }
                        }

                        #endregion

                        #region 突出判断数据
                        // Min on an empty list throws, which happens when no frame fell inside the
                        // side window, and the outer catch then ends the run.
                        int tl = vehicleWatcherLeftList.Min();
                        int tr = vehicleWatcherRightList.Min();
                        int tlindex = vehicleWatcherLeftList.IndexOf(tl);
                        int trindex = vehicleWatcherRightList.IndexOf(tr);
                        int tjl = 0, tjr = 0, tjl1 = 0;
                        foreach (var v in vehicleWatcherLeftList)
                        {
                            // Counts frames whose reading is within 50 of the side's minimum and
                            // which lie at least 60 away along the travel from the frame where
                            // that minimum occurred.
                            if (v - tl < 50 && !(Math.Abs(leftFrontList[tjl1] - leftFrontList[tlindex]) < 60))
                                tjl++;
                            tjl1++;
                        }
                        tjl1 = 0;
                        foreach (var v in vehicleWatcherRightList)
                        {
                            if (v - tr < 50 && !(Math.Abs(rightFrontList[tjl1] - rightFrontList[trindex]) < 60))
                                tjr++;
                            tjl1++;
                        }
                        // Five or fewer such frames mean the minimum is a narrow local feature,
                        // and that side adds RulerWidthCompensation to the width. Example: if no
                        // frame farther than 60 comes within 50 of the minimum, the count is 0 and
                        // compensation applies. A flat side that reaches the minimum over a long
                        // stretch exceeds 5 and gets none.
                        int bzgllz = tjl > 5 ? 0 : 1;
                        int bzgrrz = tjr > 5 ? 0 : 1;
                        if (bzgllz == 1) ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：宽度计算左标尺突出");
                        if (bzgrrz == 1) ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：宽度计算右标尺突出");
                        #endregion

                        #region 使用线性回归计算斜线修正系数

                        MatrixEquation.MatrixEquation mat = null;
                        // Fits a first-order polynomial of centreline position against travel with
                        // MatrixEquation. txcs[1] is used as the slope, and txcs[0] is only
                        // displayed.
                        mat = new MatrixEquation.MatrixEquation(tmpYYZY.ToArray(), tmpXXZX.ToArray(), 1);
                        double[] txcs = mat.GetResult();
                        double angle = 0d;
                        if (backdata.AngleXz) angle = Math.Abs(txcs[1]);
                        // Cosine of the angle whose tangent is the slope, and 1 when AngleXz is
                        // off. Example: slope 0.02 gives about 0.9998. It is only displayed and
                        // logged; the width below is not multiplied by it.
                        double cos = Math.Sqrt(1.0 / (1.0 + angle * angle));
                        textBox1.AppendText("修正系数:" + txcs[1].ToString() + " " + txcs[0].ToString() + " cos=" + cos.ToString() + "\r\n");
                        if (backdata.AngleXz) ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：宽度计算修正系数:" + txcs[1].ToString() + " " + txcs[0].ToString() + " cos=" + cos.ToString() + "\r\n");
                        else ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：宽度计算未采用角度修正");

                        #endregion

                        #region 宽度数据处理
                        // Widest combined width in the window plus compensation. Its index picks
                        // the matched front distances and readings that are saved in the feature
                        // record. Max on an empty list throws.
                        vehicleprofile.width = vehicleWatcherLeftList1.Max() + amendatorydata.Vehiclewidthcompensation;
                        int l1dex = vehicleWatcherLeftList1.IndexOf(vehicleWatcherLeftList1.Max());
                        maxLeftW = vehicleWatcherFrontList[l1dex];
                        maxRightW = vehicleWatcherWidthList[l1dex];
                        minLeftWidthB = vehicleWatcherBlockList[l1dex];
                        minRightWidthB = vehicleWatcherRightList2[l1dex];
                        // Adds the compensation once for each flagged side, so two flagged sides
                        // add it twice.
                        vehicleprofile.width = vehicleprofile.width + bzgllz * amendatorydata.RulerWidthCompensation + bzgrrz * amendatorydata.RulerWidthCompensation;
                        #endregion
                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：宽度计算（标定状态）");
                        // Calibration width is WIDTH minus the two smallest side readings over the
                        // whole pass, with no window, occlusion or compensation handling.
                        vehicleprofile.width = backdata.WIDTH - vehicleLeftWidth.Min() - vehicleRightWidth.Min();
                    }
                    ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：宽度计算:" + vehicleprofile.width);


                    // Judged the same way as height. A width standard that failed to parse is 0,
                    // and the percentage then comes out as Infinity or NaN.
                    if (isWidthFixed)
                    {
                        vehicleprofile.widthabswc = (vehicleprofile.width - WidthBz);
                        vehicleprofile.widthwc = Math.Round(vehicleprofile.widthabswc * 100d / WidthBz, 2);
                        if (judgeconfigdata.JudgeMethod == 0 || judgeconfigdata.JudgeMethod == 2)
                        {
                            vehicleprofile.widthpd = judgeData(vehicleprofile.widthabswc, vehicleprofile.widthwc, judgeconfigdata.Width);
                        }
                        else
                            vehicleprofile.widthpd = judgeWidthData(vehicleprofile.widthabswc, int.Parse(carTested.YL6));
                        // Exceeding the GB1589 width limit forces a fail. isFinished is cleared
                        // only when width judging is on for this YL1 class.
                        if (vehicleprofile.width > vehicleprofile.totalwidthxz && backdata.Gb1589 == "Y")
                        {
                            vehicleprofile.widthpd = "不合格";
                            if (judgeconfigdata.Width && carTested.YL1 == "0") isFinished = false;
                            else if (judgeconfigdata.xcWidth && carTested.YL1 == "1") isFinished = false;
                        }
                        if (vehicleprofile.widthpd == "不合格")
                        {
                            if (enableDisplayResult)
                            {
                                Msg(labelWidthbz, panelWidthbz, carTested.WIDTHBZ, Color.Yellow);
                                Msg(labelVehicleWidth, panelVehicleWidth, vehicleprofile.width.ToString(), Color.Yellow);
                                Msg(labelWidthpd, panelWidthpd, "×", Color.Yellow);
                            }
                            if (judgeconfigdata.Width && carTested.YL1 == "0") isFinished = false;
                            else if (judgeconfigdata.xcWidth && carTested.YL1 == "1") isFinished = false;
                        }
                        else
                        {
                            if (enableDisplayResult)
                            {
                                Msg(labelWidthbz, panelWidthbz, carTested.WIDTHBZ, Color.Lime);
                                Msg(labelVehicleWidth, panelVehicleWidth, vehicleprofile.width.ToString(), Color.Lime);
                                Msg(labelWidthpd, panelWidthpd, "√", Color.Lime);
                            }
                        }
                    }
                    else
                    {
                        // Without a standard, the width is shown in yellow with no verdict,
                        // whether or not enableDisplayResult is set.
                        Msg(labelVehicleWidth, panelVehicleWidth, vehicleprofile.width.ToString(), Color.Yellow);
                        vehicleprofile.widthpd = "";
                    }
                    #endregion

                    #region 栏板高度处理
                    // Side-board height is measured only in measuring state. In calibration it is
                    // reported as not tested.
                    if (carTested.LB && !isDemarcateState)
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：栏板高度计算（测量状态）");
                        try
                        {
                            // Both side-board lists must be non-empty. Otherwise both heights are
                            // set to 0 without a verdict.
                            if (vehicleRightSideBoard.Count > 0 && vehicleLeftSideBoard.Count > 0)
                            {
                                for (int i = 0; i < vehicleFrontLength.Count(); i++)
                                {
                                    // Window runs from 200 beyond vehicleLeftStartLength to 1500
                                    // beyond the smallest front distance. If it is empty, Average
                                    // throws, and the local catch sets the result to zero.
                                    if (vehicleFrontLength[i] > vehicleLeftStartLength + 200 && vehicleFrontLength[i] < vehicleFrontLength.Min() + 1500)
                                    {
                                        tl1.Add(vehicleLeftSideBoard[i]);
                                        tr1.Add(vehicleRightSideBoard[i]);
                                    }
                                }

                                // Each side is passed through filter_getlbbighalf, averaged,
                                // truncated to int, and given the side-board compensation.
                                tl1 = filter_getlbbighalf(tl1);
                                tr1 = filter_getlbbighalf(tr1);

                                vehicleprofile.leftSideBoard = (int)tl1.Average() + amendatorydata.Vehiclelbheightcompensation;
                                vehicleprofile.rightSideBoard = (int)tr1.Average() + amendatorydata.Vehiclelbheightcompensation;
                                // Both sides are set to the larger value, so leftSideBoard reports
                                // the maximum of the two.
                                if (vehicleprofile.leftSideBoard > vehicleprofile.rightSideBoard) vehicleprofile.rightSideBoard = vehicleprofile.leftSideBoard; else vehicleprofile.leftSideBoard = vehicleprofile.rightSideBoard;

                                bool lbPdIsJg = true;
                                string lbtmp = "";
                                if (isLbHeightFixed)
                                {
                                    // Judged only against a non-zero standard. Otherwise lbtmp
                                    // stays empty, which counts as a pass below.
                                    if (LbHeightBz != 0)
                                    {
                                        vehicleprofile.lbleftabswc = vehicleprofile.leftSideBoard - LbHeightBz;
                                        vehicleprofile.lbleftwc = Math.Round(vehicleprofile.lbleftabswc * 100d / LbHeightBz, 2);
                                        lbtmp = judgeLbData(vehicleprofile.lbleftabswc, vehicleprofile.lbleftwc, true);
                                    }
                                    // When the judging switch for this YL1 class is off, the value
                                    // is shown in lime even if enableDisplayResult is off.
                                    if (carTested.YL1 == "1")
                                    {
                                        if (judgeconfigdata.xcLbheight)
                                        {
                                            if (lbtmp == "不合格")
                                            {
                                                lbPdIsJg = false;
                                                isFinished = false;
                                                if (enableDisplayResult)
                                                {
                                                    Msg(labelLB, panelLB, vehicleprofile.leftSideBoard.ToString(), Color.Yellow);
                                                }
                                            }
                                            else
                                            {
                                                if (enableDisplayResult)
                                                {
                                                    Msg(labelLB, panelLB, vehicleprofile.leftSideBoard.ToString(), Color.Lime);
                                                }
                                            }
                                        }
                                        else Msg(labelLB, panelLB, vehicleprofile.leftSideBoard.ToString(), Color.Lime);
                                    }
                                    else
                                    {
                                        if (judgeconfigdata.Lbheight)
                                        {
                                            if (lbtmp == "不合格")
                                            {
                                                lbPdIsJg = false;
                                                isFinished = false;
                                                if (enableDisplayResult)
                                                {
                                                    Msg(labelLB, panelLB, vehicleprofile.leftSideBoard.ToString(), Color.Yellow);
                                                }
                                            }
                                            else
                                            {
                                                if (enableDisplayResult)
                                                {
                                                    Msg(labelLB, panelLB, vehicleprofile.leftSideBoard.ToString(), Color.Lime);
                                                }
                                            }
                                        }
                                        else Msg(labelLB, panelLB, vehicleprofile.leftSideBoard.ToString(), Color.Lime);
                                    }

                                    // A saved verdict exists only when judging is on for this
                                    // class. A standard of 0 with judging on records a pass.
                                    if (carTested.YL1 == "1" && judgeconfigdata.xcLbheight)
                                        vehicleprofile.lbpd = lbPdIsJg ? "合格" : "不合格";
                                    else if (carTested.YL1 == "0" && judgeconfigdata.Lbheight)
                                        vehicleprofile.lbpd = lbPdIsJg ? "合格" : "不合格";
                                    else vehicleprofile.lbpd = "";
                                }
                                else
                                {
                                    vehicleprofile.lbpd = "";
                                    Msg(labelLB, panelLB, vehicleprofile.leftSideBoard.ToString(), Color.Lime);
                                }
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：栏板高度计算：" + vehicleprofile.leftSideBoard.ToString() + "/" + vehicleprofile.rightSideBoard.ToString());
                            }
                            else
                            {
                                // The empty-data case and the exception case both leave zeros and
                                // no verdict, so nothing here can clear isFinished.
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：栏板高度计算：没有过程数据导致计算失败");
                                vehicleprofile.leftSideBoard = 0;
                                vehicleprofile.rightSideBoard = 0;
                                vehicleprofile.lbpd = "";
                            }
                        }
                        catch (Exception ex)
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：栏板高度计算出现异常:" + ex.Message);
                            vehicleprofile.leftSideBoard = 0;
                            vehicleprofile.rightSideBoard = 0;
                            vehicleprofile.lbpd = "";
                        }
                    }

                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：栏板高度计算：未参检");
                        vehicleprofile.leftSideBoard = 0;
                        vehicleprofile.rightSideBoard = 0;
                        vehicleprofile.lbpd = "";
                        Msg(labelLB, panelLB, "--", Color.Yellow);
                    }
                    #endregion

                    #region 货箱外廓尺寸计算
                    // qylength is cleared for each vehicle before the cargo-box work.
                    vehicleprofile.qylength = 0;
                    if (carTested.LWH && carTested.HX)
                    {
                        // The cargo-box calculation marks the vehicle kind as 1, even if a trailer
                        // branch had set 2 or 3.
                        clzl = 1;
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：货箱尺寸计算");
                        try
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：货厢高度计算（测量状态）");
                            int hxindex = 0;
                            // Cargo-box height and length come from the side-board lists, and
                            // width from vehicleWidth. With no side-board data, the box is dropped
                            // from this test.
                            if (vehicleRightSideBoard.Count > 0 && vehicleLeftSideBoard.Count > 0)
                            {
                                #region 货厢高度与长度
                                tl1.Clear();
                                tr1.Clear();
                                for (int i = 0; i < vehicleFrontLength.Count(); i++)
                                {
                                    if (vehicleFrontLength[i] > vehicleLeftStartLength + 200 && vehicleFrontLength[i] < vehicleFrontLength.Min() + 1500)
                                    {
                                        tl1.Add(vehicleLeftSideBoard[i]);
                                        tr1.Add(vehicleRightSideBoard[i]);
                                    }
                                }
                                tl1 = filter_getlbbighalf(tl1);
                                tr1 = filter_getlbbighalf(tr1);
                                int ltmp = 0, rtmp = 0;
                                // The box height is the larger of the two side averages, and
                                // hxindex records which side supplied it.
                                ltmp = (int)tl1.Average() + amendatorydata.Vehiclelbheightcompensation;
                                rtmp = (int)tr1.Average() + amendatorydata.Vehiclelbheightcompensation;
                                if (ltmp > rtmp)
                                {
                                    vehicleprofile.hxheight = ltmp;
                                    hxindex = 0;
                                }
                                else
                                {
                                    vehicleprofile.hxheight = rtmp;
                                    hxindex = 1;
                                }
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：货厢高度:" + vehicleprofile.hxheight + ",取" + (hxindex == 0 ? "左侧" : "右侧"));

                                // Walks backward from the last frame inside the window and keeps
                                // the last frame whose reading is within 250 of the box height.
                                // More than 10 consecutive frames outside that band stop the walk.
                                // Example: frames 50 down to 40 match and frames 39 down to 29 do
                                // not, which gives findIndex 40 and stops at 29.
                                bool isFind = false;
                                int findIndex = 0;
                                int tmpIndex = 0;
                                if (hxindex == 0)
                                {
                                    for (int i = vehicleLeftSideBoard.Count - 1; i >= 0; i--)
                                    {
                                        if (vehicleFrontLength[i] > vehicleLeftStartLength + 200 && vehicleFrontLength[i] < vehicleFrontLength.Max() - 1000)
                                        {
                                            if (Math.Abs(vehicleLeftSideBoard[i] - vehicleprofile.hxheight) > 250)
                                            {
                                                tmpIndex++;
                                                // A mismatch run of up to 10 frames is tolerated. A
                                                // match resets the run to 0.
                                                if (tmpIndex > 10)
                                                {
                                                    isFind = true;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                // If no frame ever matches, findIndex stays 0 and
                                                // the box length comes from the first frame.
                                                findIndex = i;
                                                tmpIndex = 0;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    for (int i = vehicleLeftSideBoard.Count - 1; i >= 0; i--)
                                    {
                                        // The right-side window starts at 500 instead of 200, and
                                        // the loop bound is taken from the left list's count.
                                        if (vehicleFrontLength[i] > vehicleLeftStartLength + 500 && vehicleFrontLength[i] < vehicleFrontLength.Max() - 1000)
                                        {
                                            if (Math.Abs(vehicleRightSideBoard[i] - vehicleprofile.hxheight) > 250)
                                            {
                                                tmpIndex++;
                                                if (tmpIndex > 10)
                                                {
                                                    isFind = true;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                findIndex = i;
                                                tmpIndex = 0;
                                            }
                                        }
                                    }

                                }
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：货厢长度索引:" + findIndex);
                                // Box length is the front distance at findIndex minus the smallest
                                // front distance.
                                vehicleprofile.hxlength = vehicleFrontLength[findIndex] - vehicleFrontLength.Min();
                                tmp_hxstartlength = vehicleFrontLength[findIndex];
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：货厢长度:" + vehicleprofile.hxlength);

                                #endregion
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：计算货箱宽度");
                                List<int> tmpwidths = new List<int>();
                                // Widths from findIndex to the end of the pass are filtered,
                                // averaged and reduced by 150. The result is capped at the overall
                                // width minus 150. Example: average 2480 gives 2330, while an
                                // average of 2700 gives 2550, which exceeds a width of 2500 and
                                // becomes 2350.
                                for (int i = findIndex; i < vehicleFrontLength.Count(); i++)
                                {
                                    tmpwidths.Add(vehicleWidth[i]);
                                }
                                tmpwidths = filter_getlbbighalf(tmpwidths);
                                vehicleprofile.hxwidth = (int)tmpwidths.Average() - 150;
                                if (vehicleprofile.hxwidth > vehicleprofile.width) vehicleprofile.hxwidth = vehicleprofile.width - 150;
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：货厢宽度:" + vehicleprofile.hxwidth);
                                if (enableDisplayResult)
                                {
                                    Msg(labelhx, panelhx, vehicleprofile.hxlength + "×" + vehicleprofile.hxwidth + "×" + vehicleprofile.hxheight, Color.Lime);
                                }
                            }
                            else//未找到栏板高数据,缺少数据导致
                            {
                                // Clears carTested.HX on the shared record, so the later save does
                                // not treat the box as tested.
                                carTested.HX = false;
                                vehicleprofile.hxheightpd = "";
                                vehicleprofile.hxlengthpd = "";
                                vehicleprofile.hxwidthpd = "";
                                Msg(labelhx, panelhx, "--", Color.Yellow);
                            }
                        }
                        catch (Exception ex)
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：货厢尺寸计算过程中出现异常:" + ex.Message);
                            carTested.HX = false;
                            vehicleprofile.hxheightpd = "";
                            vehicleprofile.hxlengthpd = "";
                            vehicleprofile.hxwidthpd = "";
                            Msg(labelhx, panelhx, "--", Color.Yellow);
                        }
                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：货箱尺寸计算:未测");
                        vehicleprofile.hxheightpd = "";
                        vehicleprofile.hxlengthpd = "";
                        vehicleprofile.hxwidthpd = "";
                        Msg(labelhx, panelhx, "--", Color.Yellow);
                    }
                    #endregion
                }
                #region 汇总要保存的特征数据字符串
                // Appends, rather than replaces, one CRLF-terminated record to
                // contourToSaveDataState. The last two fields carry no label.
                contourToSaveDataState = contourToSaveDataState + "MaxLeftW:" + maxLeftW + ";MaxRightW:" + maxRightW + ";MaxHeight:" + maxHeightLength + ";GcStart:" + gcStartSave + ";QianEnd:" + qianEndSave + ";XiaoStart:" + xiaoStartSave + ";HxStart:" + tmp_hxstartlength + ";CLZL:" + clzl + ";" + minLeftWidthB + ";" + minRightWidthB + "\r\n";
                #endregion

                #region 整车
                // The overall verdict depends only on isFinished, which the individual sections
                // cleared on failure.
                vehicleprofile.totalpd = isFinished ? "合格" : "不合格";
                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：整车判断结果：" + vehicleprofile.totalpd);
                // The verdict is spoken before the LED output and the save, so it is announced
                // even if saving fails later.
                speakVoice("测量结果：" + vehicleprofile.totalpd);
                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：整车结果数据：长度：" + vehicleprofile.length.ToString() + "；宽度：" + vehicleprofile.width.ToString() + "；高度：" + vehicleprofile.height.ToString() + "；轴距：" + vehicleprofile.zj);
                textBox1.AppendText("测量完毕，长度：" + vehicleprofile.length.ToString() + "；宽度：" + vehicleprofile.width.ToString() + "；高度：" + vehicleprofile.height.ToString() + "；轴距：" + vehicleprofile.zj + "\r\n");
                #endregion

                #region 整车信息显示
                string lengthText = vehicleprofile.length.ToString();
                string widthText = vehicleprofile.width.ToString();
                string heightText = vehicleprofile.height.ToString();
                string massText = vehicleprofile.zbzl.ToString();
                // addLength is called with 5 for length and 4 for width and height. massText
                // becomes five spaces when weight was not tested.
                lengthText = addLength(lengthText, 5);
                widthText = addLength(widthText, 4);
                heightText = addLength(heightText, 4);
                if (carTested.ZBZL) massText = addLength(massText, 5); else massText = "     ";
                // Results go to the LED only when they are not set to be shown after upload. The
                // first non-null controller in a fixed order is used.
                if (!ledconfigdata.IsShowAfterUpload)
                {
                    if (ledcontrol != null)
                    {
                        if (backdata.Ledxh == LED_yangbang)
                        {
                            if (backdata.IsDisplayResult == 1)
                            {
                                ledcontrol.led_clear(0, 32, 32, 32, 8);
                                Thread.Sleep(200);
                                // Area 4 shows a pass or fail line first, and other areas show a
                                // generic completion line. The second line depends on which tests
                                // ran.
                                if (backdata.Area == 4)
                                {
                                    if (isFinished)
                                        ledcontrol.led_display("　车辆检测合格　", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                    else
                                        ledcontrol.led_display("车辆检测不合格　", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                }
                                else
                                {
                                    ledcontrol.led_display("测量完毕，请过车", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                }
                                Thread.Sleep(200);
                                if (carTested.LWH && !carTested.ZBZL)
                                    ledcontrol.led_display("长度:" + lengthText + "mm宽度:" + widthText + "mm 高度:" + heightText + "mm", 0, 32, 32, 32, 0, 0, 0, 0, 3, 0, 4);
                                else if (carTested.LWH && carTested.ZBZL)
                                    ledcontrol.led_display("长度:" + lengthText + "mm宽度:" + widthText + "mm 高度:" + heightText + "mm 整备:" + massText + "kg", 0, 32, 32, 32, 0, 0, 0, 0, 3, 0, 4);
                                else if (carTested.ZBZL)
                                {
                                    ledcontrol.led_display("质量:" + massText + "kg", 0, 32, 32, 32, 0, 0, 0, 0, 3, 0, 4);
                                }
                                else
                                {
                                    ledcontrol.led_display("车辆外廓尺寸测量", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                    Thread.Sleep(400);
                                    ledcontrol.led_display("　　欢迎参检　　", 0, 32, 32, 32, 0, 0, 0, 0, 3, 1, 4);
                                }

                            }
                            else
                            {
                                ledcontrol.led_display("车辆外廓尺寸测量", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                Thread.Sleep(400);
                                ledcontrol.led_display("　　欢迎参检　　", 0, 32, 32, 32, 0, 0, 0, 0, 3, 1, 4);
                            }
                        }
                        else
                        {
                            // Other LED models show the three dimensions, or the weight alone when
                            // dimensions were not tested. The display then holds for 5000 ms
                            // before the title returns, blocking the calling thread.
                            if (backdata.IsDisplayResult == 1)
                            {
                                Thread.Sleep(200);
                                if (carTested.LWH)
                                    ledcontrol.led_displayOfWk(lengthText + "x" + widthText + "x" + heightText, 0, 0, 16, 16, 0, 0, 0, 0, 1, 0, 0);
                                else
                                {
                                    ledcontrol.led_displayOfWk("质量:" + massText + "kg", 0, 0, 16, 16, 0, 0, 0, 0, 1, 0, 0);
                                }
                                Thread.Sleep(5000);
                                ledcontrol.led_display("车辆外廓尺寸测量", 0, 0, 16, 16, 0, 0, 0, 0, 1, 0, 0);
                            }
                            else
                            {
                                ledcontrol.led_displayOfWk("车辆外廓尺寸测量", 0, 0, 16, 16, 0, 0, 0, 0, 1, 0, 0);
                            }
                        }
                    }
                    else if (ledOfTongji != null)
                    {
                        // This controller shows a completion line and the dimensions, or only the
                        // weight when dimensions were not tested.
                        if (backdata.IsDisplayResult == 1)
                        {
                            Thread.Sleep(200);
                            ledOfTongji.writeLed("测量完毕，请过车", 2);
                            Thread.Sleep(200);
                            if (carTested.LWH)
                                ledOfTongji.writeLed("长度:" + lengthText + "mm宽度:" + widthText + "mm 高度:" + heightText + "mm", 5);
                            else
                                ledOfTongji.writeLed("质量:" + massText + "kg", 5);
                        }
                        else
                        {
                            ledOfTongji.writeLed("外廓尺寸测量", 2);
                            Thread.Sleep(400);
                            ledOfTongji.writeLed("欢迎参检", 5);
                        }
                    }
                    else if (ledoffst != null)
                    {

                        if (backdata.IsDisplayResult == 1)
                        {
                            Thread.Sleep(200);

                            // Both branches send the same length, width and height text, so weight
                            // never reaches this display.
                            if (carTested.ZBZL)
                                ledoffst.writeLed("L:" + lengthText, "W:" + widthText + "H:" + heightText);
                            else
                                ledoffst.writeLed("L:" + lengthText, "W:" + widthText + "H:" + heightText);
                            Thread.Sleep(200);
                        }
                        else
                        {
                            ledoffst.writeLed("外廓尺寸测量", "欢迎参检");
                            Thread.Sleep(400);
                        }
                    }
                    else if (ledyw != null)
                    {
                        if (backdata.IsDisplayResult == 1)
                        {
                            Thread.Sleep(200);
                            if (carTested.ZBZL)
                                ledyw.writeLed("L:" + lengthText + "W:" + widthText + "H:" + heightText, 2);
                            else
                                ledyw.writeLed("L:" + lengthText + "W:" + widthText + "H:" + heightText, 2);
                            Thread.Sleep(200);
                        }
                        else
                        {
                            ledyw.writeLed("外廓尺寸测量", 1);
                            Thread.Sleep(400);
                        }
                    }
                }
                #endregion
                #region 结果是否复检检测更新判断
                // In re-test update mode an existing record for CLID is updated, and otherwise a
                // new record is saved. saveedLsh is later compared with "-2" to detect a failed
                // save.
                if (backdata.fjUpdateResult)
                {
                    ini.INIIO.saveLogInf("系统设置为复检更新模式");
                    if (vcmlogin.checkIDIsAlive(carTested.CLID, "检测记录"))
                    {
                        ini.INIIO.saveLogInf(carTested.CLID + "检测记录存在，更新结果");
                        saveedLsh = updateCarDetected(model);
                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLID + "检测记录不存在，直接保存");
                        saveedLsh = saveCarDetected(model);
                    }
                }
                else
                {
                    ini.INIIO.saveLogInf("系统设置为非复检更新模式，直接保存结果");
                    saveedLsh = saveCarDetected(model);
                }
                #endregion

                //设置整备质量测量流程的标示符。防治车走货箱下来后测量造成整备质量计位未无数据
                isCarWaitOnNet = false;
                // Logged and shown regardless of whether the save succeeded. The panel carries the
                // overall verdict.
                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：保存完毕");
                Msg(labelts2, panelts2, "保存完毕，" + vehicleprofile.totalpd, Color.LightCoral);

                #region 打印
                // Only a successful save writes the idle status "0", reloads the wait list unless
                // this is a compare test, and auto-prints using saveedLsh.
                if (saveedLsh != "-2")
                {
                    writeStatusFile("", "", "", "0", "待命中");
                    if (!isCompareTest)
                    {

                        init_waitList();
                    }
                    textBox1.AppendText(carTested.CLHP + "测量结果保存成功\r\n");

                    if (printerinfdata.IsAutoPrint == "Y")
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：自动打印");
                        textBox1.AppendText(carTested.CLHP + "进行自动打印\r\n");
                        autoPrint(saveedLsh);
                    }
                }
                else
                {
                    textBox1.AppendText(carTested.CLHP + "测量结果保存失败\r\n");
                }
                #endregion

                // Resets the state needed for the next pass: preFrontLength goes back to
                // STARTDISTANCE, the button text is restored and testStatusByte becomes 0.
                // isStartTest and widthStart are cleared only in the catch below.
                preFrontLength = backdata.STARTDISTANCE;
                shapeButtonStart.Text = "开始";
                testStatusByte = 0;
            }
            catch (Exception ex)
            {
                // On failure, the same state is reset together with isStartTest and widthStart,
                // and status "-3" is written with the exception message. No result is saved on
                // this path.
                preFrontLength = backdata.STARTDISTANCE;
                shapeButtonStart.Text = "开始";
                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：计算过程出现异常退出计算" + ex.Message);
                textBox1.AppendText(carTested.CLHP + "_外廓尺寸数据计算：计算过程出现异常退出计算" + ex.Message + "\r\n");
                isStartTest = false;
                widthStart = false;
                testStatusByte = 0;
                writeStatusFile(carTested.CLID, carTested.CLHP, carTested.Hpzl, "-3", "结果计算过程出现异常退出计算" + ex.Message);
            }
        }
        #endregion
    }

}
