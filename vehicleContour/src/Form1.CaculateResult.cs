/*
 * Turns the sample lists gathered during one pass into the final results for carTested. It parses
 * expected values from the record's text fields and may filter the raw lists. It judges the zbzl
 * value, then, when carTested.LWH is set, finds hitch boundaries for trailer runs and computes zj,
 * height, length, width, side-board and cargo-box figures. Every per-sample list is indexed in
 * step with vehicleFrontLength. A local flag starts true, each failing judged item clears it, and
 * it becomes vehicleprofile.totalpd. Uncaught exceptions reach the outer catch, which resets the
 * start button and status byte and writes a -3 status line.
 */
using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.UI;
using LedControl;
using MatrixEquation;
using Microsoft.Reporting.WinForms;
using Microsoft.VisualBasic.PowerPacks;
using SYS_MODEL;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace vehicleContour
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing. It reads form fields (carTested, backdata,
        /// judgeconfigdata, the per-sample lists) that must already be filled by the measuring
        /// pass, and writes its results into vehicleprofile, the UI labels, the log and the saved
        /// record. It returns early only when the computed length is under 100. Otherwise it runs
        /// to the save step or to the outer catch. The reset of preFrontLength, the button text and
        /// testStatusByte happens at the end of both of those paths.
        /// </summary>
        private void caculateResult()
        {
            // Overall verdict for the run. It starts true, and only the judged items below set it
            // to false; no step sets it back to true. At the end it becomes totalpd (合格 when true,
            // 不合格 when false), and it picks the pass or fail LED text when backdata.Area is 4.
            bool flag = true;
            // Expected values for up to five zj positions, filled from the slash-separated parts 0
            // to 4 of carTested.YL3. Each stays 0 when its part is empty or does not parse as an
            // integer. Despite the prefix, they are compared with zj1..zj5, not with the zbzl
            // result.
            int zbzl_gd1_bz = 0;
            int zbzl_gd2_bz = 0;
            int zbzl_gd3_bz = 0;
            int zbzl_gd4_bz = 0;
            int zbzl_gd5_bz = 0;
            // One flag per YL3 part. A flag turns false only when its part is an empty string, and
            // then that position is skipped in the zj comparison, leaving blank slots in the
            // stored text. A part that is non-empty but unparseable keeps its flag true with an
            // expected value of 0.
            bool zbzl_gd1_bool = true;
            bool zbzl_gd2_bool = true;
            bool zbzl_gd3_bool = true;
            bool zbzl_gd4_bool = true;
            bool zbzl_gd5_bool = true;
            bool zbzl_gd6_bool = true;
            // Receive the first five values of zjResult in order. Positions the calculation did
            // not return stay 0, and extra values beyond the fifth are summed but not stored here.
            int zj1 = 0;
            int zj2 = 0;
            int zj3 = 0;
            int zj4 = 0;
            int zj5 = 0;
            // Per-position zj pass flags. They default to true so that positions with no expected
            // value do not fail the 单独 judgement, which needs all five to be true.
            bool gd1pd = true;
            bool gd2pd = true;
            bool gd3pd = true;
            bool gd4pd = true;
            bool gd5pd = true;
            // gdN is measured minus expected for zj position N, and gdNwc is that difference as a
            // percentage of the expected value, rounded to two decimals.
            int gd1 = 0;
            int gd2 = 0;
            int gd3 = 0;
            int gd4 = 0;
            int gd5 = 0;
            double gd1wc = 0;
            double gd2wc = 0;
            double gd3wc = 0;
            double gd4wc = 0;
            double gd5wc = 0;
            // Total zj difference (sum of measured minus sum of expected) and its percentage. Both
            // stay 0 when no expected values were parsed.
            int axlenghtsumBzbz = 0;
            double axlenghtsumwc = 0;
            // Pass flag for the combined zj judgement. It stays true when zbzl_sum_bz is 0, so a
            // run with no parsed expected values passes the non-单独 judgement.
            bool zzpdbool = true;
            // Set to true when the matching standard text field is non-empty, and false when it is
            // empty. They decide whether the length, width, height and side-board results are
            // judged or only shown. A non-empty but unparseable value still turns judging on,
            // against a standard of 0.
            bool lbdBzJc = false;
            bool lbsBzJc = false;
            bool heightbzJc = false;
            // True when YL4 is non-empty, which selects the branch that compares the zbzl result
            // with its expected value.
            bool iszbzlTested = false;
            bool lbbzJc = false;
            // True when at least one YL3 part was non-empty (axle above 1). When false, the zj
            // verdict text is blanked before it is stored.
            bool zjbz = false;
            // Parsed standard values. Each becomes 0 both when its field is empty and when it does
            // not parse, so the judging flags above are what tell those cases apart.
            int lengthBz = 0;
            int widthBz = 0;
            int heightBz = 0;
            int lbBz = 0;
            // Parsed from the HX standard fields on every run, whether or not a cargo-box
            // measurement is requested.
            int hcWidthBz = 0;
            int hcHeightBz = 0;
            int hcLengthBz = 0;
            // Positions recorded while computing width and height. They are written, with the
            // hitch boundaries below, into the contourToSaveDataState line at the end, and stay 0
            // in calibration state or when LWH is false.
            int maxLeftW = 0;
            int maxRightW = 0;
            int maxTempLength = 0;
            // Copies of the trailer start, tractor end and pin-centre positions
            // (lengthBeforeHitchVehicleStart, End and Second), kept only for the state line
            // appended at the end. They stay 0 for runs that take none of the trailer branches.
            int gqxfw = 0;
            int qyxfw = 0;
            int xzj = 0;
            // Front-length value of the sample where the cargo-box region is found to end. It is 0
            // unless the cargo-box step succeeds.
            int hxJianchaChangDu = 0;
            // Code written as CLZL in the state line. It is 3 for the two-part runs, 2 for
            // trailer-only runs, and 0 otherwise. The cargo-box step sets it to 1 afterwards,
            // overwriting any earlier value when carTested.HX is set.
            int assistanceStage = 0;
            int maxLeftBorder = 0;
            int maxRightBorder = 0;
            try
            {
                #region 计算2

                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：进入计算");
                // Takes the part of CLLX after the first underscore and looks up the matching
                // cllxModel. A CLLX without an underscore makes index 1 throw, which ends the run
                // in the outer catch. The object is only used again when the result is saved.
                cllxModel cllxModelObj = vcmlogin.getCllxContentByName(carTested.CLLX.Split('_')[1]);
                int zbzl_sum_bz = 0;
                int axlenghtsumSj = 0;
                // Smoothing applies only in measurement state and only when dimensions are
                // requested. Each of the five lists is replaced by filter's result, so later steps
                // and the logged process data see filtered values. The width lists, front-length
                // lists and active-point lists are not passed through filter here.
                if (isDemarcateState == false && carTested.LWH)
                {
                    ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：进入滤波");
                    vehicleLeftHeight = filter(vehicleLeftHeight);
                    vehicleRightHeight = filter(vehicleRightHeight);
                    vehicleFrontLength = filter(vehicleFrontLength);
                    vehicleRightSideBoard = filter(vehicleRightSideBoard);
                    vehicleLeftSideBoard = filter(vehicleLeftSideBoard);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：滤波结束");
                }
                // YL5 must split into at least three slash parts, or an index here throws into the
                // outer catch. An empty part leaves the existing vehicleprofile limit untouched,
                // while an unparseable part sets it to 0. A Gb1589 setting of Y overrides all
                // three below.
                if (carTested.YL5.Split('/')[0] != "")
                {
                    int amendTemp = 0;
                    if (Int32.TryParse(carTested.YL5.Split('/')[0], out amendTemp)) vehicleprofile.totallengthxz = amendTemp; else vehicleprofile.totallengthxz = 0;

                }
                if (carTested.YL5.Split('/')[1] != "")
                {
                    int amendTemp = 0;
                    if (Int32.TryParse(carTested.YL5.Split('/')[1], out amendTemp)) vehicleprofile.totalwidthxz = amendTemp; else vehicleprofile.totalwidthxz = 0;

                }
                if (carTested.YL5.Split('/')[2] != "")
                {
                    int amendTemp = 0;
                    if (Int32.TryParse(carTested.YL5.Split('/')[2], out amendTemp)) vehicleprofile.totalheightxz = amendTemp; else vehicleprofile.totalheightxz = 0;

                }




                // axle starts at 1 and gains one per non-empty YL3 part, so three filled parts
                // give 4. YL3 must split into at least five parts or the later indexes throw.
                // zbzl_sum_bz only adds values that parsed.
                int axle = 1;
                if (carTested.YL3.Split('/')[0] != "")
                {
                    int amendTemp = 0;
                    if (Int32.TryParse(carTested.YL3.Split('/')[0], out amendTemp)) { zbzl_gd1_bz = amendTemp; zbzl_sum_bz = zbzl_sum_bz + zbzl_gd1_bz; } else zbzl_gd1_bz = 0;
                    axle++;
                }
                else { zbzl_gd1_bool = false; }
                if (carTested.YL3.Split('/')[1] != "")
                {
                    int amendTemp = 0;
                    if (Int32.TryParse(carTested.YL3.Split('/')[1], out amendTemp)) { zbzl_gd2_bz = amendTemp; zbzl_sum_bz = zbzl_sum_bz + zbzl_gd2_bz; } else zbzl_gd2_bz = 0;
                    axle++;
                }
                else { zbzl_gd2_bool = false; }
                if (carTested.YL3.Split('/')[2] != "")
                {
                    int amendTemp = 0;
                    if (Int32.TryParse(carTested.YL3.Split('/')[2], out amendTemp)) { zbzl_gd3_bz = amendTemp; zbzl_sum_bz = zbzl_sum_bz + zbzl_gd3_bz; } else zbzl_gd3_bz = 0;
                    axle++;
                }
                else { zbzl_gd3_bool = false; }
                if (carTested.YL3.Split('/')[3] != "")
                {
                    int amendTemp = 0;
                    if (Int32.TryParse(carTested.YL3.Split('/')[3], out amendTemp)) { zbzl_gd4_bz = amendTemp; zbzl_sum_bz = zbzl_sum_bz + zbzl_gd4_bz; } else zbzl_gd4_bz = 0;
                    axle++;
                }
                else { zbzl_gd4_bool = false; }
                if (carTested.YL3.Split('/')[4] != "")
                {
                    int amendTemp = 0;
                    if (Int32.TryParse(carTested.YL3.Split('/')[4], out amendTemp)) { zbzl_gd5_bz = amendTemp; zbzl_sum_bz = zbzl_sum_bz + zbzl_gd5_bz; } else zbzl_gd5_bz = 0;
                    axle++;
                }
                else { zbzl_gd5_bool = false; }
                // With Gb1589 set to Y, the three limits come from the text boxes instead of YL5.
                // If a box does not parse, a fixed fallback is used (13750, 2550 or 4000). These
                // limits later force a fail on any dimension that exceeds them.
                if (backdata.Gb1589 == "Y")
                {
                    ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：判断GB1589限值");
                    int amendTemp = 0;
                    if (Int32.TryParse(textBoxGB1589LENGTH.Text, out amendTemp))
                    {
                        vehicleprofile.totallengthxz = amendTemp;
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：GB1589长度限值=" + vehicleprofile.totallengthxz.ToString());
                    }
                    else
                    {
                        vehicleprofile.totallengthxz = 13750;
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：（计算失败，取最大值）GB1589长度限值=" + vehicleprofile.totallengthxz.ToString());
                    }
                    if (Int32.TryParse(textBoxGB1589WIDTH.Text, out amendTemp))
                    {
                        vehicleprofile.totalwidthxz = amendTemp;
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：GB1589宽度限值=" + vehicleprofile.totalwidthxz.ToString());
                    }
                    else
                    {
                        vehicleprofile.totalwidthxz = 2550;
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：（计算失败，取最大值）GB1589宽度限值=" + vehicleprofile.totalwidthxz.ToString());
                    }
                    if (Int32.TryParse(textBoxGB1589HEIGHT.Text, out amendTemp))
                    {
                        vehicleprofile.totalheightxz = amendTemp;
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
                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：轴数：" + axle);
                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：轴距标值：" + carTested.YL3);
                // zjbz is tied to axle rather than to the parsed values. A YL3 with one filled but
                // unparseable part still counts, which makes zjbz true.
                if (axle > 1) zjbz = true; else zjbz = false;
                // An unparseable YL4 still marks the zbzl result as compared, with an expected
                // value of 0.
                if (carTested.YL4 != "")
                {
                    iszbzlTested = true;
                    int amendTemp = 0;
                    if (Int32.TryParse(carTested.YL4, out amendTemp)) vehicleprofile.zbzlbz = amendTemp; else vehicleprofile.zbzlbz = 0;
                    ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：整备质量：" + carTested.YL4);
                }
                else
                {
                    iszbzlTested = false;
                    ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：整备质量：未输入");
                }

                if (carTested.LENGTHBZ != "")
                {
                    int amendTemp = 0;
                    if (Int32.TryParse(carTested.LENGTHBZ, out amendTemp)) lengthBz = amendTemp; else lengthBz = 0;
                    lbdBzJc = true;

                }
                else
                {
                    lengthBz = 0;
                    lbdBzJc = false;

                }
                if (carTested.WIDTHBZ != "")
                {
                    int amendTemp = 0;
                    if (Int32.TryParse(carTested.WIDTHBZ, out amendTemp)) widthBz = amendTemp; else widthBz = 0;
                    lbsBzJc = true;
                }
                else
                {
                    widthBz = 0;
                    lbsBzJc = false;

                }
                if (carTested.HEIGHTBZ != "")
                {
                    int amendTemp = 0;
                    if (Int32.TryParse(carTested.HEIGHTBZ, out amendTemp)) heightBz = amendTemp; else heightBz = 0;
                    heightbzJc = true;

                }
                else
                {
                    heightBz = 0;
                    heightbzJc = false;
                }
                if (carTested.LBBZ != "")
                {
                    int amendTemp = 0;
                    if (Int32.TryParse(carTested.LBBZ, out amendTemp)) lbBz = amendTemp; else lbBz = 0;
                    lbbzJc = true;
                }
                else
                {
                    lbBz = 0;
                    lbbzJc = false;

                }

                {
                    // These three are parsed with no emptiness check. Int32.TryParse returns false
                    // for null or empty text, so each then falls back to 0.
                    int amendTemp = 0;
                    if (Int32.TryParse(carTested.HXWIDTHBZ, out amendTemp)) hcWidthBz = amendTemp; else hcWidthBz = 0;
                    if (Int32.TryParse(carTested.HXHEIGHTBZ, out amendTemp)) hcHeightBz = amendTemp; else hcHeightBz = 0;
                    if (Int32.TryParse(carTested.HXLENGTHBZ, out amendTemp)) hcLengthBz = amendTemp; else hcLengthBz = 0;
                }

                // Only in this network mode are the bounds fields (wkcwk...) recomputed. The
                // half-width for each dimension is the larger of the rounded relative error
                // (standard × percent × 0.01) and the absolute error. Example: height standard
                // 4000 with 1% gives 40; an absolute value of 50 wins, so the bounds are 3950 and
                // 4050. At 2% the 80 wins and the bounds are 3920 and 4080.
                if (backdata.NetMode == netmode_维柯联网)
                {
                    // YL1 equal to "0" uses the general error settings, and any other YL1 value
                    // uses the xc-prefixed ones. The same YL1 split returns below to choose which
                    // judge switches apply.
                    if (carTested.YL1 == "0")
                    {
                        if (Math.Round(heightBz * judgeconfigdata.RelativeErrorValue * 0.01, 0) > judgeconfigdata.AbsErrorValue)
                        {
                            wkcwkgsx = (int)(heightBz + Math.Round(heightBz * judgeconfigdata.RelativeErrorValue * 0.01, 0));
                            wkcwkgxx = (int)(heightBz - Math.Round(heightBz * judgeconfigdata.RelativeErrorValue * 0.01, 0));
                        }
                        else
                        {
                            wkcwkgsx = heightBz + judgeconfigdata.AbsErrorValue;
                            wkcwkgxx = heightBz - judgeconfigdata.AbsErrorValue;
                        }
                        if (Math.Round(lengthBz * judgeconfigdata.RelativeErrorValue * 0.01, 0) > judgeconfigdata.AbsErrorValue)
                        {

                            wkcwkcsx = (int)(lengthBz + Math.Round(lengthBz * judgeconfigdata.RelativeErrorValue * 0.01, 0));
                            wkcwkcxx = (int)(lengthBz - Math.Round(lengthBz * judgeconfigdata.RelativeErrorValue * 0.01, 0));
                        }
                        else
                        {
                            wkcwkcsx = lengthBz + judgeconfigdata.AbsErrorValue;
                            wkcwkcxx = lengthBz - judgeconfigdata.AbsErrorValue;
                        }
                        if (Math.Round(widthBz * judgeconfigdata.RelativeErrorValue * 0.01, 0) > judgeconfigdata.AbsErrorValue)
                        {
                            wkcwkksx = (int)(widthBz + Math.Round(widthBz * judgeconfigdata.RelativeErrorValue * 0.01, 0));
                            wkcwkkxx = (int)(widthBz - Math.Round(widthBz * judgeconfigdata.RelativeErrorValue * 0.01, 0));
                        }
                        else
                        {
                            wkcwkksx = widthBz + judgeconfigdata.AbsErrorValue;
                            wkcwkkxx = widthBz - judgeconfigdata.AbsErrorValue;
                        }
                    }
                    else
                    {
                        if (Math.Round(heightBz * judgeconfigdata.xcRelativeErrorValue * 0.01, 0) > judgeconfigdata.xcAbsErrorValue)
                        {
                            wkcwkgsx = (int)(heightBz + Math.Round(heightBz * judgeconfigdata.xcRelativeErrorValue * 0.01, 0));
                            wkcwkgxx = (int)(heightBz - Math.Round(heightBz * judgeconfigdata.xcRelativeErrorValue * 0.01, 0));
                        }
                        else
                        {
                            wkcwkgsx = heightBz + judgeconfigdata.xcAbsErrorValue;
                            wkcwkgxx = heightBz - judgeconfigdata.xcAbsErrorValue;
                        }
                        if (Math.Round(lengthBz * judgeconfigdata.xcRelativeErrorValue * 0.01, 0) > judgeconfigdata.xcAbsErrorValue)
                        {

                            wkcwkcsx = (int)(lengthBz + Math.Round(lengthBz * judgeconfigdata.xcRelativeErrorValue * 0.01, 0));
                            wkcwkcxx = (int)(lengthBz - Math.Round(lengthBz * judgeconfigdata.xcRelativeErrorValue * 0.01, 0));
                        }
                        else
                        {
                            wkcwkcsx = lengthBz + judgeconfigdata.xcAbsErrorValue;
                            wkcwkcxx = lengthBz - judgeconfigdata.xcAbsErrorValue;
                        }
                        if (Math.Round(widthBz * judgeconfigdata.xcRelativeErrorValue * 0.01, 0) > judgeconfigdata.xcAbsErrorValue)
                        {
                            wkcwkksx = (int)(widthBz + Math.Round(widthBz * judgeconfigdata.xcRelativeErrorValue * 0.01, 0));
                            wkcwkkxx = (int)(widthBz - Math.Round(widthBz * judgeconfigdata.xcRelativeErrorValue * 0.01, 0));
                        }
                        else
                        {
                            wkcwkksx = widthBz + judgeconfigdata.xcAbsErrorValue;
                            wkcwkkxx = widthBz - judgeconfigdata.xcAbsErrorValue;
                        }
                    }

                }

                // Comma-terminated strings built from the per-sample lists. They are used only for
                // log lines and for the vehicle2DcontourToSave text.
                string frontlength = "";
                string leftw = "";
                string rightw = "";
                string lefth = "";
                string righth = "";
                string leftlb = "";
                string rightlb = "";
                string graphinfo = "";
                string leftActivePoints = "";
                string rightActivePoints = "";
                string frontAcitvePoints = "";
                string wallGc = "";
                string wallQian = "";
                string wallXiao = "";
                string leftPp = "";
                string rightPp = "";
                string leftClysc = "";
                string rigtClysc = "";

                // zbzl_gd6_bool is never changed in this method, so this block is entered whenever
                // carTested.ZBZL is true.
                if (carTested.ZBZL && zbzl_gd6_bool)
                {
                    // In this network mode, for non-trailer runs, daleiqyczl is subtracted from
                    // vehicleprofile.zbzl in place. Running this method twice without a new
                    // measurement would therefore subtract it twice.
                    if (backdata.NetMode == netmode_大雷联网 && isThisGc == false)
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：大雷联网，zbzl：" + vehicleprofile.zbzl.ToString());
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：大雷联网，daleiqyczl：" + daleiqyczl.ToString());
                        vehicleprofile.zbzl = vehicleprofile.zbzl - daleiqyczl;
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：大雷联网，减去daileiqyczl后zbzl：" + vehicleprofile.zbzl.ToString());
                    }
                    ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：整备质量结果：" + vehicleprofile.zbzl.ToString());
                    // Only a finished measurement is judged. isZzTestFinished is cleared right
                    // after this block, so every later run needs it to be set again.
                    if (isZzTestFinished)
                    {

                        if (iszbzlTested)
                        {
                            // Absolute difference = measured minus expected. The percentage is
                            // rounded to one decimal. Example: measured 1530 against 1500 gives 30
                            // and 2.0.
                            vehicleprofile.zbzlabswc = vehicleprofile.zbzl - vehicleprofile.zbzlbz;
                            vehicleprofile.zbzlwc = Math.Round((vehicleprofile.zbzlabswc * 100) / (vehicleprofile.zbzlbz * 1.0), 1);
                            // A verdict is produced only when the judge switch for this YL1 class
                            // is on. Otherwise zbzlpd is empty, which shows 未判定 and leaves flag
                            // unchanged.
                            if (carTested.YL1 == "1" && judgeconfigdata.xcZz) vehicleprofile.zbzlpd = judgeZzData(vehicleprofile.zbzlabswc, vehicleprofile.zbzlwc, true); else if (carTested.YL1 == "0" && judgeconfigdata.Zz) vehicleprofile.zbzlpd = judgeZzData(vehicleprofile.zbzlabswc, vehicleprofile.zbzlwc, true); else vehicleprofile.zbzlpd = "";
                            if (vehicleprofile.zbzlpd == "不合格") flag = false;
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
                            vehicleprofile.zbzlbzstirng = vehicleprofile.zbzlbz.ToString();
                            vehicleprofile.zbzlstring = vehicleprofile.zbzl.ToString();
                            // Stored as "difference(percent%)", for example "30(2.00%)". The
                            // percentage is formatted with two decimals even though it was rounded
                            // to one.
                            vehicleprofile.zbzlwcstring = vehicleprofile.zbzlabswc.ToString() + "(" + vehicleprofile.zbzlwc.ToString("0.00") + "%)";
                        }
                        else
                        {
                            vehicleprofile.zbzlbzstirng = "";
                            vehicleprofile.zbzlstring = vehicleprofile.zbzl.ToString();
                            vehicleprofile.zbzlwcstring = "";
                            vehicleprofile.zbzlpd = "";
                            Msg(labelRMbz, panelRMbz, vehicleprofile.zbzlbz.ToString(), Color.Lime);
                            Msg(labelRM, panelRM, vehicleprofile.zbzl.ToString(), Color.Lime);
                            Msg(labelRMpd, panelRMpd, "未判定", Color.Lime);
                        }

                    }
                    else//zz.isTestfinished==false 视自重计算结果为0，计算没有完成
                    {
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
                // Cleared on every run, so a zbzl result is never judged twice.
                isZzTestFinished = false;

                // Everything up to the closing brace of this block depends on carTested.LWH. When
                // it is false, the run goes straight to saving with whatever dimensions
                // vehicleprofile already holds.
                if (carTested.LWH)
                {
                    ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：生成过程数据");

                    // Each of these lists is read at every index of vehicleFrontLength. If any is
                    // shorter, the indexer throws and the outer catch ends the run.
                    for (int i = 0; i < vehicleFrontLength.Count(); i++)
                    {
                        frontlength = frontlength + vehicleFrontLength[i] + ",";
                        leftw = leftw + vehicleLeftWidth[i] + ",";
                        rightw = rightw + vehicleRightWidth[i] + ",";
                        lefth = lefth + vehicleLeftHeight[i] + ",";
                        righth = righth + vehicleRightHeight[i] + ",";
                        leftlb = leftlb + vehicleLeftSideBoard[i] + ",";
                        rightlb = rightlb + vehicleRightSideBoard[i] + ",";
                        frontAcitvePoints = frontAcitvePoints + vehicleActivePointsFront[i] + ",";
                        leftActivePoints = leftActivePoints + vehicleActivePointsLeft[i] + ",";
                        rightActivePoints = rightActivePoints + vehicleActivePointsRight[i] + ",";
                    }
                    // The three wall lists are read only when isXzjReady, again assuming they are
                    // at least as long as vehicleFrontLength.
                    if (isXzjReady)
                    {
                        for (int i = 0; i < vehicleFrontLength.Count(); i++)
                        {
                            wallGc = wallGc + vehicleGc[i] + ",";
                            wallQian = wallQian + vehicleQian[i] + ",";
                            wallXiao = wallXiao + vehicleXiao[i] + ",";
                        }
                    }
                    for (int i = 0; i < vehicleHasPpLeft.Count(); i++)
                    {
                        leftPp = leftPp + vehicleHasPpLeft[i] + ",";
                    }
                    for (int i = 0; i < vehicleHasPpRight.Count(); i++)
                    {
                        rightPp = rightPp + vehicleHasPpRight[i] + ",";
                    }

                    // Counts by the left list but also reads the right list at the same index, so
                    // the right list must be at least as long.
                    for (int i = 0; i < vehicleClyscPointsLeft.Count; i++)
                    {
                        leftClysc = leftClysc + vehicleClyscPointsLeft[i] + ",";
                        rigtClysc = rigtClysc + vehicleClyscPointsRight[i] + ",";
                    }

                    ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：保存过程数据");
                    ini.INIIO.saveLogInf(carTested.CLHP + "_左侧篷布数据:" + leftPp);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_右侧篷布数据:" + rightPp);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_length:" + frontlength);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_frontAcitvePoints:" + frontAcitvePoints);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_leftActivePoints:" + leftActivePoints);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_rightActivePoints:" + rightActivePoints);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_leftwidth:" + leftw);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_rightwidth:" + rightw);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_leftheight:" + lefth);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_rightheight:" + righth);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_rightlb:" + rightlb);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_leftlb:" + leftlb);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_车辆运输车左侧特征点:" + leftClysc);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_车辆运输车右侧特征点:" + rigtClysc);
                    ini.INIIO.saveLogInf(carTested.CLHP + "_leftXbackgroud:" + string.Join(",", backdataLeftX));
                    ini.INIIO.saveLogInf(carTested.CLHP + "_leftYbackgroud:" + string.Join(",", backdataLeftY));
                    ini.INIIO.saveLogInf(carTested.CLHP + "_rightXbackgroud:" + string.Join(",", backdataRightX));
                    ini.INIIO.saveLogInf(carTested.CLHP + "_rightYbackgroud:" + string.Join(",", backdataRightY));

                    // Rebuilt from scratch as key=value lines separated by CRLF, holding the
                    // station width and five of the comma-joined series.
                    vehicle2DcontourToSave = "";
                    vehicle2DcontourToSave = vehicle2DcontourToSave + "width=" + backdata.WIDTH + "\r\n";
                    vehicle2DcontourToSave = vehicle2DcontourToSave + "frontlength=" + frontlength + "\r\n";
                    vehicle2DcontourToSave = vehicle2DcontourToSave + "leftwidth=" + leftw + "\r\n";
                    vehicle2DcontourToSave = vehicle2DcontourToSave + "rightwidht=" + rightw + "\r\n";
                    vehicle2DcontourToSave = vehicle2DcontourToSave + "leftheight=" + lefth + "\r\n";
                    vehicle2DcontourToSave = vehicle2DcontourToSave + "rightheight=" + righth + "\r\n";

                    if ((isThisGc || isThisQian) && isXzjReady)
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算:挂车处理前过程数据");
                        ini.INIIO.saveLogInf(carTested.CLHP + "_vehicleGc:" + wallGc);
                        ini.INIIO.saveLogInf(carTested.CLHP + "_vehicleQian:" + wallQian);
                        ini.INIIO.saveLogInf(carTested.CLHP + "_vehicleXiao:" + wallXiao);
                    }
                    // The empty catch swallows any failure while building the trailer series.
                    // vehicleAreaToSave then keeps whatever value it had, and the trailer
                    // calculations below use it.
                    try
                    {
                        if (isThisGc == true || isThisQian == true || isThisClysc == true || isThisClysgc == true)
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：挂车生成特征数据（vehicleAreaToSave）");
                            // These four after-process lists are cleared before refilling.
                            // vehicleArea is only appended to here.
                            vehicleGcAfterProcess.Clear();
                            vehicleQianAfterProcess.Clear();
                            vehicleXiaoAfterProcess.Clear();
                            vehicleClyscPointsAfterProcess.Clear();
                            if (carTested.LWH)
                            {
                                // Resamples onto a 10-unit grid, starting 1000 below STARTLENGTH
                                // and walking downward. For each sample at or below the current
                                // grid point, its values are repeated (templen − length)/10 times.
                                // Example: templen 19000 and sample length 18975 give 2 copies,
                                // and templen becomes 18980. A next sample at 18950 then gives 3
                                // copies. The walk stops when templen drops below the minimum or
                                // at the second-to-last sample.
                                int templen = backdata.STARTLENGTH - 1000;
                                int min = vehicleFrontLength.Min();
                                int i = 0;
                                while (templen >= min && i < vehicleFrontLength.Count() - 1)
                                {
                                    if (vehicleFrontLength[i] <= templen)
                                    {
                                        int ii = 0;
                                        for (ii = 0; ii < (templen - vehicleFrontLength[i]) / 10; ii++)
                                        {
                                            vehicleArea.Add(vehicleGcHeightList[i]);
                                            vehicleClyscPointsAfterProcess.Add(vehicleClyscPointsLeft[i]);
                                            if (isXzjReady)
                                            {
                                                vehicleGcAfterProcess.Add(vehicleGc[i]);
                                                vehicleQianAfterProcess.Add(vehicleQian[i]);
                                                vehicleXiaoAfterProcess.Add(vehicleXiao[i]);
                                            }
                                        }
                                        templen = templen - 10 * ii;
                                    }
                                    i++;
                                }

                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算:挂车处理后过程数据");
                                ini.INIIO.saveLogInf(carTested.CLHP + "_vehicleArea:" + string.Join(",", vehicleArea));
                                ini.INIIO.saveLogInf(carTested.CLHP + "_vehicleClyscPointsAfterProcess:" + string.Join(",", vehicleClyscPointsAfterProcess));
                                if (isXzjReady)
                                {
                                    ini.INIIO.saveLogInf(carTested.CLHP + "_vehicleGcAfterProcess:" + string.Join(",", vehicleGcAfterProcess));
                                    ini.INIIO.saveLogInf(carTested.CLHP + "_vehicleQianAfterProcess:" + string.Join(",", vehicleQianAfterProcess));
                                    ini.INIIO.saveLogInf(carTested.CLHP + "_vehicleXiaoAfterProcess:" + string.Join(",", vehicleXiaoAfterProcess));
                                }
                                for (int j = 0; j < vehicleArea.Count(); j++)
                                {
                                    graphinfo = graphinfo + vehicleArea[j] + ",";
                                }

                                // The trailing comma is removed only when the string holds more
                                // than one character. An empty series leaves vehicleAreaToSave
                                // unchanged.
                                if (graphinfo.Length > 1) vehicleAreaToSave = graphinfo.Remove(graphinfo.Length - 1, 1);
                            }
                        }
                    }
                    catch
                    {
                    }
                    // axlePc is the front-length span shrunk on each end by |LeftBeforeRight| +
                    // 10. Example: max 25000, min 5000 and offset 100 give maxLength 24890,
                    // minLength 5110 and axlePc 19780. It is checked against 15000 and 9000 to
                    // pick the long-run branches.
                    int axlePc = 0;
                    int maxLength = vehicleFrontLength.Max() - (Math.Abs(backdata.LeftBeforeRight)) - 10;
                    int minLength = vehicleFrontLength.Min() + Math.Abs(backdata.LeftBeforeRight) + 10;
                    axlePc = maxLength - minLength;

                    // Default point counts of 500 place all three boundaries at STARTLENGTH − 6000
                    // (500 × 10 + 1000). They keep that value whenever a branch below does not
                    // overwrite them.
                    int headsq = 500;
                    int firstsq = 500;
                    int secondsq = 500;

                    int lengthBeforeHitchVehicleStart = backdata.STARTLENGTH - headsq * 10 - 1000;
                    int lengthBeforeHitchVehicleEnd = backdata.STARTLENGTH - firstsq * 10 - 1000;
                    int lengthBeforeHitchVehicleSecond = backdata.STARTLENGTH - secondsq * 10 - 1000;
                    // Handles the two vehicle-carrier cases: a carrier run long enough (axlePc ≥
                    // 15000) or a carrier trailer. Both derive the boundaries from clysccs
                    // parameters rather than from the area series.
                    if ((isThisClysc == true && axlePc >= 15000) || isThisClysgc == true)
                    {
                        if (isThisClysc == true)
                        {
                            assistanceStage = 3;
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：车辆运输车带挂上线");
                        }
                        else
                        {
                            assistanceStage = 2;
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：车辆运输挂车上线");
                        }


                        List<int> tempXiaoPoints = new List<int>();
                        List<int> tempHeigthPoints = new List<int>();
                        List<int> tempLengthPoints = new List<int>();

                        // Collects samples whose front length lies between STARTLENGTH minus
                        // 计算结束位置 and STARTLENGTH minus 计算开始位置. Heights under 200 are replaced by
                        // leftlaserinfo.edgeY2, and left widths above WIDTH − 1000 become 0.
                        for (int j = 0; j < vehicleFrontLength.Count; j++)
                        {
                            if (vehicleFrontLength[j] >= (backdata.STARTLENGTH - clysccs.计算结束位置) && vehicleFrontLength[j] <= (backdata.STARTLENGTH - clysccs.计算开始位置))
                            {
                                tempLengthPoints.Add(vehicleFrontLength[j]);
                                if (vehicleLeftHeight[j] >= 200)
                                {
                                    tempHeigthPoints.Add(vehicleLeftHeight[j]);
                                }
                                else
                                {
                                    tempHeigthPoints.Add(leftlaserinfo.edgeY2);
                                }
                                if (vehicleLeftWidth[j] <= backdata.WIDTH - 1000)
                                {
                                    tempXiaoPoints.Add(vehicleLeftWidth[j]);
                                }
                                else
                                {
                                    tempXiaoPoints.Add(0);
                                }
                            }
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_车辆运输车特征之长度数据:" + string.Join(",", tempLengthPoints));
                        ini.INIIO.saveLogInf(carTested.CLHP + "_车辆运输车特征之左侧高度数据:" + string.Join(",", tempHeigthPoints));

                        int tempFirstpoints = 0;//判断第一个点的位置
                        bool xzjpointOk = false;//判断是否存在连续的三个点低于1500
                        // Finds the first index where three heights in a row are below 1500. If
                        // none is found, tempFirstpoints stays 0 and the first sample of the
                        // window is used. An empty window makes the index on the next lines throw
                        // into the outer catch.
                        for (int i = 0; i < tempHeigthPoints.Count - 2; i++)
                        {
                            if (tempHeigthPoints[i] < 1500 && tempHeigthPoints[i + 1] < 1500 && tempHeigthPoints[i + 2] < 1500)
                            {
                                tempFirstpoints = i;
                                xzjpointOk = true;
                                ini.INIIO.saveLogInf(carTested.CLHP + "_车辆运输车高度连续三个点低于1500的点起始于:" + tempFirstpoints);
                                break;
                            }
                        }
                        if (!xzjpointOk)
                            ini.INIIO.saveLogInf(carTested.CLHP + "_车辆运输车高度连续三个点低于1500的点未找到");
                        firstsq = tempLengthPoints[tempFirstpoints];
                        ini.INIIO.saveLogInf(carTested.CLHP + "_找到高度连接三个点低于1500的点位置距离前龙门架距离是:" + firstsq.ToString("0"));

                        // All three boundaries are offsets from the found position firstsq. End
                        // subtracts the frame length and the main-vehicle term. Start also
                        // subtracts the link length and adds the trailer term. Second subtracts
                        // half the link length and adds the pin term.
                        lengthBeforeHitchVehicleEnd = firstsq - clysccs.三角架结构长度 - clysccs.主车补偿参数;
                        lengthBeforeHitchVehicleStart = firstsq - clysccs.三角架结构长度 - clysccs.连接件长度 + clysccs.挂车补偿参数;
                        lengthBeforeHitchVehicleSecond = firstsq - clysccs.三角架结构长度 - clysccs.连接件长度 / 2 + clysccs.牵引销补偿参数;
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算:挂起位置：" + lengthBeforeHitchVehicleStart.ToString() + " 牵结位置：" + lengthBeforeHitchVehicleEnd.ToString() + " 销中心位置" + lengthBeforeHitchVehicleSecond.ToString());
                        gqxfw = lengthBeforeHitchVehicleStart;
                        qyxfw = lengthBeforeHitchVehicleEnd;
                        xzj = lengthBeforeHitchVehicleSecond;


                    }
                    else if (isThisGc == true)
                    {
                        assistanceStage = 2;
                        // Mode 0 uses a separately saved tractor record, qcyareaSaved. Start comes
                        // from the point count returned by caculateGc, while End and Second use
                        // qcyareaSaved.Length directly as a distance, with Second 1500 beyond End.
                        if (backdata.GcTestStyle == 0)
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：挂车计算方式为单独测量牵引车");
                            headsq = caculateGc(qcyareaSaved, vehicleAreaToSave);
                            lengthBeforeHitchVehicleStart = backdata.STARTLENGTH - headsq * 10 - 1000;
                            lengthBeforeHitchVehicleEnd = backdata.STARTLENGTH - qcyareaSaved.Length;
                            lengthBeforeHitchVehicleSecond = backdata.STARTLENGTH - qcyareaSaved.Length + 1500;
                        }
                        else if (backdata.GcTestStyle == 1)
                        {
                            // gcHigherThanQyc is set to 300 for types without 平板 in CLLX. For
                            // those with it, the field keeps whatever value it already had.
                            if (!carTested.CLLX.Contains("平板")) gcHigherThanQyc = 300;
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：挂车计算方式为不单独测量牵引车");
                            if (carTested.CLLX.Contains("旅居"))
                            {
                                headsq = caculateLjGcWithoutQcy(vehicleAreaToSave, checkBoxRemoveGcHj.Checked, checkBoxRemoveGcSx.Checked);
                            }
                            else if (carTested.CLLX.StartsWith("G"))
                            {
                                headsq = caculateQGWithoutQcy(vehicleAreaToSave, checkBoxRemoveGcHj.Checked, checkBoxRemoveGcSx.Checked);
                            }
                            else
                            {
                                headsq = caculateGcWithoutQcy(vehicleAreaToSave, checkBoxRemoveGcHj.Checked, checkBoxRemoveGcSx.Checked);
                            }
                            // The checkbox adds 40 points (400 units) to the start count. Example:
                            // STARTLENGTH 20000 and headsq 800 give Start 11000, End 9000 and
                            // Second 10000, since End and Second sit 2000 and 1000 further on.
                            if (checkBoxRemoveGcHj.Checked) headsq += 40;
                            lengthBeforeHitchVehicleStart = backdata.STARTLENGTH - headsq * 10 - 1000;
                            lengthBeforeHitchVehicleEnd = backdata.STARTLENGTH - headsq * 10 - 3000;
                            lengthBeforeHitchVehicleSecond = backdata.STARTLENGTH - headsq * 10 - 2000;
                        }
                        else if (backdata.GcTestStyle == 2 && isXzjReady)
                        {
                            // Mode 2 is taken only when isXzjReady. Otherwise the final else below
                            // runs. caculateGcParameters fills all three counts, and on failure
                            // the boundaries keep their 6000-offset defaults.
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：挂车计算方式为结合光幕计算");
                            if (carTested.CLLX.Contains("旅居"))
                            {
                                headsq = caculateLjGcWithoutQcy(vehicleAreaToSave, checkBoxRemoveGcHj.Checked, checkBoxRemoveGcSx.Checked);
                                if (checkBoxRemoveGcHj.Checked) headsq += 40;
                                lengthBeforeHitchVehicleStart = backdata.STARTLENGTH - headsq * 10 - 1000;
                                lengthBeforeHitchVehicleEnd = backdata.STARTLENGTH - headsq * 10 - 3000;
                                lengthBeforeHitchVehicleSecond = backdata.STARTLENGTH - headsq * 10 - 2000;
                            }
                            else if (caculateGcParameters(vehicleAreaToSave, out headsq, out secondsq, out firstsq))
                            {
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：计算挂车特征参数成功");
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：挂车起始位置为" + (backdata.STARTLENGTH - headsq * 10 - 1000));
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：牵引销中心位置为" + (backdata.STARTLENGTH - secondsq * 10 - 1000));
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：牵引车结束位置为" + (backdata.STARTLENGTH - firstsq * 10 - 1000));
                                lengthBeforeHitchVehicleStart = backdata.STARTLENGTH - headsq * 10 - 1000;
                                lengthBeforeHitchVehicleEnd = backdata.STARTLENGTH - firstsq * 10 - 1000;
                                lengthBeforeHitchVehicleSecond = backdata.STARTLENGTH - secondsq * 10 - 1000;
                            }
                            else ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：计算挂车特征参数失败");
                        }
                        else
                        {
                            // Fallback for any other mode, or mode 2 without isXzjReady. Only
                            // Start is recalculated, so End and Second stay at the defaults.
                            headsq = caculateGcWithoutQcy(vehicleAreaToSave, checkBoxRemoveGcHj.Checked, checkBoxRemoveGcSx.Checked);
                            lengthBeforeHitchVehicleStart = backdata.STARTLENGTH - headsq * 10 - 1000;

                        }

                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算:挂起始点数：" + headsq.ToString() + " 牵结束点数：" + firstsq.ToString() + " 销中心点数" + secondsq.ToString());
                        // The boundaries are copied for the state line whichever mode above was
                        // used.
                        gqxfw = lengthBeforeHitchVehicleStart;
                        qyxfw = lengthBeforeHitchVehicleEnd;
                        xzj = lengthBeforeHitchVehicleSecond;
                    }
                    else if (isThisQian == true && axlePc >= 9000)
                    {

                        // A tractor pulling a trailer (isThisQian with axlePc ≥ 9000). With
                        // isXzjReady the counts come from caculateGcParameters. If that fails, End
                        // is rebuilt from whatever headsq the failed call returned.
                        if (isXzjReady == true)
                        {
                            assistanceStage = 3;
                            if (caculateGcParameters(vehicleAreaToSave, out headsq, out secondsq, out firstsq))
                            {
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：计算挂车特征参数成功");
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：挂车起始位置为" + (backdata.STARTLENGTH - headsq * 10 - 1000));
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：牵引销中心位置为" + (backdata.STARTLENGTH - secondsq * 10 - 1000));
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：牵引车结束位置为" + (backdata.STARTLENGTH - firstsq * 10 - 1000));
                                lengthBeforeHitchVehicleStart = backdata.STARTLENGTH - headsq * 10 - 1000;
                                lengthBeforeHitchVehicleEnd = backdata.STARTLENGTH - firstsq * 10 - 1000;
                                lengthBeforeHitchVehicleSecond = backdata.STARTLENGTH - secondsq * 10 - 1000;
                            }
                            else
                            {
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：计算挂车特征参数失败");
                                lengthBeforeHitchVehicleEnd = backdata.STARTLENGTH - headsq * 10 - 1000;
                            }
                        }
                        else 
                        {
                            // Without isXzjReady, the tractor end is taken as the smallest front
                            // length, and Start and Second stay at the defaults.
                            lengthBeforeHitchVehicleEnd = vehicleFrontLength.Min();
                        }
                        gqxfw = lengthBeforeHitchVehicleStart;
                        qyxfw = lengthBeforeHitchVehicleEnd;
                        xzj = lengthBeforeHitchVehicleSecond;

                    }
                    // lengthmin is Start capped at STARTLENGTH − 2500. The height and width
                    // windows for the long carrier and tractor runs start a fixed margin past it.
                    int lengthmin = lengthBeforeHitchVehicleStart;
                    if (lengthmin > backdata.STARTLENGTH - 2500) lengthmin = backdata.STARTLENGTH - 2500;
                    vehicleprofile.zj = "";
                    if (carTested.ZJ)
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：计算轴距");
                        List<int> zjResult = new List<int>();
                        // Mode 0, or a configured count of 1, uses the whole-series calculation.
                        // Which overload runs depends on network mode and vehicle type. Mode 2
                        // repeats the same type selection without forcing the count.
                        if (chanelconfigdata.Zjtestmode == 0 || chanelconfigdata.ZjGdCount == 1) //计算模式设置为整体计算模式或者轴数设置为1时使用该模式
                        {
                            if (backdata.NetMode == netmode_中航联网)
                            {

                                zjResult = caculateZj(zjLengthProcessData, zj1ProcessData, zhzs);

                            }
                            else
                            {
                                // Forcing ZjGdCount to 1 changes the shared config object itself,
                                // so it stays 1 after this run.
                                chanelconfigdata.ZjGdCount = 1;
                                if (isThisClysc == true && axlePc >= 15000)
                                {
                                    zjResult = caculateZjMultiSingle(zjLengthProcessData, chanelconfigdata.ZjGdCount, false, true, lengthBeforeHitchVehicleEnd, lengthBeforeHitchVehicleSecond);
                                }
                                else if (isThisClysgc == true)
                                {
                                    // With isCaculateXzj off, the pin-less variant is started from
                                    // a fixed offset below STARTLENGTH instead of the tractor end.
                                    // That offset is 11000 here and 9000 for plain trailers.
                                    if (chanelconfigdata.isCaculateXzj)
                                        zjResult = caculateZjMultiSingle(zjLengthProcessData, chanelconfigdata.ZjGdCount, true, false, lengthBeforeHitchVehicleEnd, lengthBeforeHitchVehicleSecond);
                                    else
                                        zjResult = caculateZjMultiSingleWithoutXiao(zjLengthProcessData, chanelconfigdata.ZjGdCount, true, false, backdata.STARTLENGTH - 11000, lengthBeforeHitchVehicleSecond);
                                }
                                else if (isThisGc == true)
                                {
                                    if (chanelconfigdata.isCaculateXzj)
                                        zjResult = caculateZjMultiSingle(zjLengthProcessData, chanelconfigdata.ZjGdCount, isThisGc, isThisQian, lengthBeforeHitchVehicleEnd, lengthBeforeHitchVehicleSecond);
                                    else
                                        zjResult = caculateZjMultiSingleWithoutXiao(zjLengthProcessData, chanelconfigdata.ZjGdCount, isThisGc, isThisQian, backdata.STARTLENGTH - 9000, lengthBeforeHitchVehicleSecond);
                                }
                                else if (isThisQian == true && axlePc >= 9000)
                                {
                                    zjResult = caculateZjMultiSingle(zjLengthProcessData, chanelconfigdata.ZjGdCount, isThisGc, isThisQian, lengthBeforeHitchVehicleEnd, lengthBeforeHitchVehicleSecond);
                                }
                                else
                                {
                                    zjResult = caculateZjMultiSingle(zjLengthProcessData, chanelconfigdata.ZjGdCount, false, false, lengthBeforeHitchVehicleEnd, lengthBeforeHitchVehicleSecond);
                                }

                            }
                        }
                        else if (chanelconfigdata.Zjtestmode == 1)//使用单轴合并模式
                        {
                            if (backdata.NetMode == netmode_中航联网)
                            {
                                zjResult = caculateZj(zhzs);
                            }
                            else if (axle > 1)
                            {
                                // Mode 1 passes the counted axle value when YL3 named at least one
                                // position, the network-mode count in that mode, and no argument
                                // otherwise.
                                zjResult = caculateZj(axle);
                            }
                            else
                            {
                                zjResult = caculateZj();
                            }
                        }
                        else if (chanelconfigdata.Zjtestmode == 2) //使用多轴单独计算模式
                        {
                            if (isThisClysc == true && axlePc >= 15000)
                            {
                                zjResult = caculateZjMultiSingle(zjLengthProcessData, chanelconfigdata.ZjGdCount, false, true, lengthBeforeHitchVehicleEnd, lengthBeforeHitchVehicleSecond);
                            }
                            else if (isThisClysgc == true)
                            {
                                if (chanelconfigdata.isCaculateXzj)
                                    zjResult = caculateZjMultiSingle(zjLengthProcessData, chanelconfigdata.ZjGdCount, true, false, lengthBeforeHitchVehicleEnd, lengthBeforeHitchVehicleSecond);
                                else
                                    zjResult = caculateZjMultiSingleWithoutXiao(zjLengthProcessData, chanelconfigdata.ZjGdCount, true, false, backdata.STARTLENGTH - 11000, lengthBeforeHitchVehicleSecond);
                            }
                            else if (isThisGc == true)
                            {
                                if (chanelconfigdata.isCaculateXzj)
                                    zjResult = caculateZjMultiSingle(zjLengthProcessData, chanelconfigdata.ZjGdCount, isThisGc, isThisQian, lengthBeforeHitchVehicleEnd, lengthBeforeHitchVehicleSecond);
                                else
                                    zjResult = caculateZjMultiSingleWithoutXiao(zjLengthProcessData, chanelconfigdata.ZjGdCount, isThisGc, isThisQian, backdata.STARTLENGTH - 7000, lengthBeforeHitchVehicleSecond);
                            }
                            else if (isThisQian == true && axlePc >= 9000)
                            {
                                zjResult = caculateZjMultiSingle(zjLengthProcessData, chanelconfigdata.ZjGdCount, isThisGc, isThisQian, lengthBeforeHitchVehicleEnd, lengthBeforeHitchVehicleSecond);
                            }
                            else
                            {
                                zjResult = caculateZjMultiSingle(zjLengthProcessData, chanelconfigdata.ZjGdCount, false, false, lengthBeforeHitchVehicleEnd, lengthBeforeHitchVehicleSecond);
                            }

                        }


                        // An empty zjResult, including from a Zjtestmode outside 0–2 while
                        // ZjGdCount is not 1, gets the blank placeholder text below.
                        if (zjResult.Count >= 1)
                        {

                            // ifrdstemp ends one above the number of values. Every value is added
                            // to the sum and to the slash-joined text, but only the first five
                            // reach zj1..zj5.
                            int ifrdstemp = 1;
                            foreach (int abc in zjResult)
                            {
                                axlenghtsumSj += abc;
                                vehicleprofile.zj += abc.ToString() + "/";
                                if (ifrdstemp == 1)
                                {
                                    zj1 = abc;
                                }

                                else if (ifrdstemp == 2)
                                {
                                    zj2 = abc;
                                }
                                else if (ifrdstemp == 3)
                                {
                                    zj3 = abc;
                                }
                                else if (ifrdstemp == 4)
                                {
                                    zj4 = abc;
                                }

                                else if (ifrdstemp == 5)
                                {
                                    zj5 = abc;
                                }
                                ifrdstemp++;
                            }

                            // Shows the slash-joined values without the trailing slash. The full
                            // result text replaces vehicleprofile.zj below.
                            Msg(labelZJ, panelZJ, vehicleprofile.zj.Remove(vehicleprofile.zj.Length - 1), Color.Yellow);

                            string axle1 = "";
                            string axlebz = "";
                            string axlewc = "";
                            // Pads the measured values to five slots, then adds the sum as a
                            // sixth. Example: 3500 and 1300 give "3500/1300///" and then
                            // "3500/1300////4800". Six or more values are cut to the first five
                            // before the sum.
                            if (ifrdstemp == 2)
                            {
                                axle1 += zj1.ToString() + "////";
                            }
                            else if (ifrdstemp == 3)
                            {
                                axle1 += zj1.ToString() + "/" + zj2.ToString() + "///";
                            }
                            else if (ifrdstemp == 4)
                            {
                                axle1 += zj1.ToString() + "/" + zj2.ToString() + "/" + zj3.ToString() + "//";
                            }
                            else if (ifrdstemp == 5)
                            {
                                axle1 += zj1.ToString() + "/" + zj2.ToString() + "/" + zj3.ToString() + "/" + zj4.ToString() + "/";
                            }
                            else if (ifrdstemp == 6)
                            {
                                axle1 += zj1.ToString() + "/" + zj2.ToString() + "/" + zj3.ToString() + "/" + zj4.ToString() + "/" + zj5.ToString();
                            }
                            else
                            {
                                axle1 += zj1.ToString() + "/" + zj2.ToString() + "/" + zj3.ToString() + "/" + zj4.ToString() + "/" + zj5.ToString();
                            }
                            axle1 += "/" + axlenghtsumSj.ToString();
                            // Each named position compares zj with its expected value. The
                            // percentage has two decimals, and the flag is true only when
                            // judgeZjData returns 合格. Example: 3520 against 3500 gives 20 and
                            // 0.57.
                            if (zbzl_gd1_bool == true)
                            {
                                gd1 = zj1 - zbzl_gd1_bz;
                                gd1wc = Math.Round((gd1) * 100.0 / (zbzl_gd1_bz * 1.0), 2);
                                gd1pd = judgeZjData(gd1, gd1wc, true) == "合格" ? true : false;
                                axlebz += zbzl_gd1_bz.ToString() + "/";
                                axlewc += gd1.ToString() + "(" + gd1wc.ToString("0.00") + "%)/";
                            }
                            else
                            {
                                axlebz += "/";
                                axlewc += "/";
                            }
                            if (zbzl_gd2_bool == true)
                            {
                                gd2 = zj2 - zbzl_gd2_bz;
                                gd2wc = Math.Round((gd2) * 100.0 / (zbzl_gd2_bz * 1.0), 2);
                                gd2pd = judgeZjData(gd2, gd2wc, true) == "合格" ? true : false;
                                axlebz += zbzl_gd2_bz.ToString() + "/";
                                axlewc += gd2.ToString() + "(" + gd2wc.ToString("0.00") + "%)/";
                            }
                            else
                            {
                                axlebz += "/";
                                axlewc += "/";
                            }
                            if (zbzl_gd3_bool == true)
                            {
                                gd3 = zj3 - zbzl_gd3_bz;
                                gd3wc = Math.Round((gd3) * 100.0 / (zbzl_gd3_bz * 1.0), 2);
                                gd3pd = judgeZjData(gd3, gd3wc, true) == "合格" ? true : false;
                                axlebz += zbzl_gd3_bz.ToString() + "/";
                                axlewc += gd3.ToString() + "(" + gd3wc.ToString("0.00") + "%)/";
                            }
                            else
                            {
                                axlebz += "/";
                                axlewc += "/";
                            }
                            if (zbzl_gd4_bool == true)
                            {
                                gd4 = zj4 - zbzl_gd4_bz;
                                gd4wc = Math.Round((gd4) * 100.0 / (zbzl_gd4_bz * 1.0), 2);
                                gd4pd = judgeZjData(gd4, gd4wc, true) == "合格" ? true : false;
                                axlebz += zbzl_gd4_bz.ToString() + "/";
                                axlewc += gd4.ToString() + "(" + gd4wc.ToString("0.00") + "%)/";
                            }
                            else
                            {
                                axlebz += "/";
                                axlewc += "/";
                            }
                            if (zbzl_gd5_bool == true)
                            {
                                gd5 = zj5 - zbzl_gd5_bz;
                                gd5wc = Math.Round((gd5) * 100.0 / (zbzl_gd5_bz * 1.0), 2);
                                gd5pd = judgeZjData(gd5, gd5wc, true) == "合格" ? true : false;
                                axlebz += zbzl_gd5_bz.ToString() + "/";
                                axlewc += gd5.ToString() + "(" + gd5wc.ToString("0.00") + "%)/";
                            }
                            else
                            {
                                axlebz += "/";
                                axlewc += "/";
                            }
                            // The combined comparison runs only when some expected value parsed to
                            // non-zero. The expected and difference texts then end with the total
                            // instead of an empty slot.
                            if (zbzl_sum_bz != 0)
                            {
                                axlenghtsumBzbz = axlenghtsumSj - zbzl_sum_bz;
                                axlenghtsumwc = Math.Round(axlenghtsumBzbz * 100.0 / (zbzl_sum_bz * 1.0), 2);
                                zzpdbool = judgeZjData(axlenghtsumBzbz, axlenghtsumwc, true) == "合格" ? true : false;
                                axlebz += zbzl_sum_bz.ToString();
                                axlewc += axlenghtsumBzbz.ToString() + "(" + axlenghtsumwc.ToString("0.00") + "%)";
                            }

                            // The verdict text stays empty when the zj judge switch for this YL1
                            // class is off. With Zjjudgemethod equal to 单独, all five position
                            // flags must pass; otherwise only the combined flag counts.
                            string pdstring = "";
                            if (carTested.YL1 == "1")
                            {
                                if (judgeconfigdata.xcZj)
                                {
                                    if (judgeconfigdata.Zjjudgemethod == "单独")
                                    {
                                        if (gd1pd && gd2pd && gd3pd && gd4pd && gd5pd) pdstring = "合格"; else { pdstring = "不合格"; flag = false; }
                                    }
                                    else
                                    {
                                        if (zzpdbool) pdstring = "合格"; else { pdstring = "不合格"; flag = false; }
                                    }
                                }
                            }
                            else
                            {
                                if (judgeconfigdata.Zj)
                                {
                                    if (judgeconfigdata.Zjjudgemethod == "单独")
                                    {
                                        if (gd1pd && gd2pd && gd3pd && gd4pd && gd5pd) pdstring = "合格"; else { pdstring = "不合格"; flag = false; }
                                    }
                                    else
                                    {
                                        if (zzpdbool) pdstring = "合格"; else { pdstring = "不合格"; flag = false; }
                                    }
                                }
                            }
                            // Blanking here changes only the stored verdict text. If the judgement
                            // above already cleared flag, it stays cleared.
                            if (zjbz == false) pdstring = "";
                            // Stored as measured;expected;difference;verdict, each of the first
                            // three slash-separated.
                            vehicleprofile.zj = axle1 + ";" + axlebz + ";" + axlewc + ";" + pdstring;
                            if (enableDisplayResult)
                            {
                                // Anything other than 不合格, including an empty verdict, is shown
                                // with the pass mark.
                                if (pdstring == "不合格")
                                {
                                    Msg(labelTotalZjbz, panelTotalZjbz, zbzl_sum_bz.ToString(), Color.Yellow);
                                    Msg(labelTotalZj, panelTotalZj, axlenghtsumSj.ToString(), Color.Yellow);
                                    Msg(labelTotalZjpd, panelTotalZjpd, "×", Color.Yellow);
                                }
                                else
                                {
                                    Msg(labelTotalZjbz, panelTotalZjbz, zbzl_sum_bz.ToString(), Color.Lime);
                                    Msg(labelTotalZj, panelTotalZj, axlenghtsumSj.ToString(), Color.Lime);
                                    Msg(labelTotalZjpd, panelTotalZjpd, "√", Color.Lime);
                                }
                            }
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：轴距结果：" + vehicleprofile.zj);
                        }
                        else
                        {
                            // Same four-field shape as a real result, with empty slots, so the
                            // saved text keeps its layout.
                            vehicleprofile.zj = "/////;/////;/////;";
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：轴距结果：原始数据得到轴数小于2，未计算出结果");
                        }
                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：计算轴距：未检");
                        vehicleprofile.zj = "/////;/////;/////;";
                    }




                    List<int> templeft = new List<int>();
                    List<int> tempright = new List<int>();
                    // In measurement state the heights come only from samples inside a
                    // type-specific front-length window. The bounds are strict, so the minimum and
                    // maximum samples themselves are excluded. templengthp keeps each sample's
                    // length so the highest point can be located.
                    if (isDemarcateState == false)
                    {
                        List<int> templengthp = new List<int>();
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算（测量状态）");
                        for (int i = 0; i < vehicleFrontLength.Count(); i++)
                        {
                            if (isThisClysc == true && axlePc >= 15000)
                            {
                                // Long carrier runs keep samples from lengthmin + 200 up to the
                                // maximum. Carrier trailers and trailers keep samples from the
                                // minimum to Start + 200. Tractor runs start at lengthmin + 800,
                                // and the checkbox case stops 1500 short of the maximum.
                                if (vehicleFrontLength[i] > lengthmin + 200 && vehicleFrontLength[i] < vehicleFrontLength.Max())
                                {
                                    templeft.Add(vehicleLeftHeight[i]);
                                    tempright.Add(vehicleRightHeight[i]);
                                    templengthp.Add(vehicleFrontLength[i]);
                                }
                            }
                            else if (isThisClysgc == true)
                            {
                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() && vehicleFrontLength[i] < lengthBeforeHitchVehicleStart + 200)
                                {
                                    templeft.Add(vehicleLeftHeight[i]);
                                    tempright.Add(vehicleRightHeight[i]);
                                    templengthp.Add(vehicleFrontLength[i]);
                                }
                            }
                            else if (isThisGc == true)  //挂车包含车辆运输或者不是车辆运输单独计算挂车
                            {
                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() && vehicleFrontLength[i] < lengthBeforeHitchVehicleStart + 200)
                                {
                                    templeft.Add(vehicleLeftHeight[i]);
                                    tempright.Add(vehicleRightHeight[i]);
                                    templengthp.Add(vehicleFrontLength[i]);
                                }
                            }
                            else if (isThisQian == true && axlePc >= 9000)
                            {
                                if (vehicleFrontLength[i] > lengthmin + 800 && vehicleFrontLength[i] < vehicleFrontLength.Max())
                                {
                                    templeft.Add(vehicleLeftHeight[i]);
                                    tempright.Add(vehicleRightHeight[i]);
                                    templengthp.Add(vehicleFrontLength[i]);
                                }
                            }
                            else if (checkBoxRemoveJsd.Checked)
                            {
                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() && vehicleFrontLength[i] < vehicleFrontLength.Max() - 1500)
                                {
                                    templeft.Add(vehicleLeftHeight[i]);
                                    tempright.Add(vehicleRightHeight[i]);
                                    templengthp.Add(vehicleFrontLength[i]);
                                }
                            }
                            else
                            {
                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() && vehicleFrontLength[i] < vehicleFrontLength.Max())
                                {
                                    templeft.Add(vehicleLeftHeight[i]);
                                    tempright.Add(vehicleRightHeight[i]);
                                    templengthp.Add(vehicleFrontLength[i]);
                                }
                            }
                        }
                        // isManu always takes the left maximum, regardless of backdata.Height. If
                        // the window collected nothing, Max throws and the outer catch ends the
                        // run.
                        if (stationinfdata.isManu)
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算：取左雷达");
                            vehicleprofile.height = templeft.Max() + amendatorydata.Vehicleheightcompensation;
                            maxHighRow = templeft.IndexOf(templeft.Max());
                            {
                                int now = templeft.IndexOf(templeft.Max());

                                maxTempLength = templengthp[now];
                            }
                        }
                        else if (backdata.Height == "LR")
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算：取左右雷达平均");
                            // Averages the two maxima with integer division before adding
                            // compensation. Example: 3980 and 3991 give 3985. maxTempLength still
                            // comes from the left side's peak, and maxHighRow is not updated on
                            // this path.
                            vehicleprofile.height = (templeft.Max() + tempright.Max()) / 2 + amendatorydata.Vehicleheightcompensation;
                            int now = templeft.IndexOf(templeft.Max());

                            maxTempLength = templengthp[now];
                        }
                        else if (backdata.Height == "L")
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算：取左雷达");
                            vehicleprofile.height = templeft.Max() + amendatorydata.Vehicleheightcompensation;
                            maxHighRow = templeft.IndexOf(templeft.Max());
                            int now = templeft.IndexOf(templeft.Max());

                            maxTempLength = templengthp[now];
                        }
                        else if (backdata.Height == "R")
                        {

                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算：取右雷达");
                            vehicleprofile.height = tempright.Max() + amendatorydata.Vehicleheightcompensation;
                            maxHighRow = tempright.IndexOf(tempright.Max());
                            int now = tempright.IndexOf(tempright.Max());
                            maxTempLength = templengthp[now];
                        }
                        else
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算：取左右雷达平均");
                            vehicleprofile.height = (templeft.Max() + tempright.Max()) / 2 + amendatorydata.Vehicleheightcompensation;
                            int now = templeft.IndexOf(templeft.Max());

                            maxTempLength = templengthp[now];
                        }
                        // The checkbox lowers the final height by a fixed 100 after compensation.
                        if (checkBoxRemoveJsd.Checked) vehicleprofile.height = vehicleprofile.height - 100;
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算:" + vehicleprofile.height);
                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算（标定状态）");
                        // Calibration state uses the raw lists (the same list objects, not
                        // copies), applies no compensation, and takes the maxima over every
                        // sample.
                        templeft = vehicleLeftHeight;
                        tempright = vehicleRightHeight;
                        if (backdata.Height == "LR")
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算：取左右雷达平均");
                            vehicleprofile.height = (templeft.Max() + tempright.Max()) / 2;
                        }
                        else if (backdata.Height == "L")
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算：取左雷达");
                            vehicleprofile.height = templeft.Max();
                            maxHighRow = templeft.IndexOf(templeft.Max());
                        }
                        else if (backdata.Height == "R")
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算：取右雷达");
                            vehicleprofile.height = tempright.Max();
                            maxHighRow = tempright.IndexOf(tempright.Max());
                        }
                        else
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算：取左右雷达平均");
                            vehicleprofile.height = (templeft.Max() + tempright.Max()) / 2;
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：高度计算:" + vehicleprofile.height);
                    }
                    if (heightbzJc)
                    {


                        vehicleprofile.heightabswc = vehicleprofile.height - heightBz;
                        vehicleprofile.heightwc = Math.Round((vehicleprofile.heightabswc * 100) / (heightBz * 1.0), 2);
                        if (judgeconfigdata.JudgeMethod == 0 || judgeconfigdata.JudgeMethod == 2)
                        {
                            // JudgeMethod 0 or 2 judges by the difference and percentage. Other
                            // values pass YL6 through int.Parse, which throws on non-numeric text
                            // and ends the run in the outer catch.
                            vehicleprofile.heightpd = judgeData(vehicleprofile.heightabswc, vehicleprofile.heightwc, judgeconfigdata.Height);
                        }
                        else
                            vehicleprofile.heightpd = judgeHeightData(vehicleprofile.heightabswc, int.Parse(carTested.YL6));
                        // With Gb1589 set to Y, exceeding the height limit forces a fail whatever
                        // the judge returned. flag is cleared only if the height switch for this
                        // YL1 class is on.
                        if (vehicleprofile.height > vehicleprofile.totalheightxz && backdata.Gb1589 == "Y")
                        {
                            vehicleprofile.heightpd = "不合格";
                            if (judgeconfigdata.Height && carTested.YL1 == "0") flag = false;
                            else if (judgeconfigdata.xcHeight && carTested.YL1 == "1") flag = false;
                        }
                        if (vehicleprofile.heightpd == "不合格")
                        {
                            if (judgeconfigdata.Height && carTested.YL1 == "0") flag = false;
                            else if (judgeconfigdata.xcHeight && carTested.YL1 == "1") flag = false;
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
                        vehicleprofile.heightpd = "";
                        // No height standard was given: the value is shown in yellow without a
                        // verdict, whether or not enableDisplayResult is set.
                        Msg(labelVehicleHeight, panelVehicleHeight, vehicleprofile.height.ToString(), Color.Yellow);
                    }
                    ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：计算车头突出物点数");
                    int tqlid = 0;
                    int tqrid = 0;
                    // max stays 0 in this method, so the calibration-state style 1 length below
                    // adds nothing for it.
                    int max = 0;
                    int i1 = 0;


                    // Counts positive entries from index 0 until the first entry at or above
                    // TrackPointsXz. The list must contain such an entry, or the index runs past
                    // the end and the outer catch ends the run.
                    while (vehicleActivePointsLeft[i1] < backdata.TrackPointsXz)
                    {
                        if (vehicleActivePointsLeft[i1] > 0)
                            tqlid++;
                        i1++;
                    }
                    i1 = 0;
                    while (vehicleActivePointsRight[i1] < backdata.TrackPointsXz)
                    {
                        if (vehicleActivePointsRight[i1] > 0)
                            tqrid++;
                        i1++;

                    }

                    // templength refers to the same list as vehicleFrontLength, so its Min and Max
                    // are those of the front lengths.
                    List<int> templength = vehicleFrontLength;

                    if (isDemarcateState == false)
                    {



                        int tqlelength = 0;
                        int tqrelength = 0;
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：长度计算（测量状态）");
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：左雷达测得突出物点数：" + tqlid);
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：右雷达测得突出物点数：" + tqrid);
                        // Style 1 adds a protrusion length per side when more than two points were
                        // counted. The first 100 front lengths give an average step, which is
                        // multiplied by the point count.
                        if (backdata.LengthCalculateStyle == 1)
                        {

                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：计算突出物");
                            List<int> templelt = new List<int>();
                            List<int> temprlt = new List<int>();
                            int ls = 0; int rs = 0;
                            if (tqlid > 2)
                            {
                                for (int i = 0; i < 100; i++)
                                    templelt.Add(vehicleLeftFrontLength[i]);
                                ls = templelt.Max() - templelt.Min();
                                // ls / 100 is integer division, so the step is truncated before
                                // becoming a double. Example: a range of 2550 gives 25, and with 8
                                // points the protrusion is 200 plus compensation. The list needs
                                // at least 100 entries.
                                double lss = ls / 100;
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：左雷达测得平均速度：" + lss.ToString("0.00"));
                                ls = (int)(lss * tqlid) + amendatorydata.VehicleTcLengthCompensation;
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：左雷达测得突出物长：" + ls);
                            }
                            if (tqrid > 2)
                            {
                                for (int i = 0; i < 100; i++)
                                    temprlt.Add(vehicleRightFrontLength[i]);
                                rs = temprlt.Max() - temprlt.Min();
                                double rss = rs / 100;
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：右雷达测得平均速度：" + rss.ToString("0.00"));
                                rs = (int)(rss * tqrid) + amendatorydata.VehicleTcLengthCompensation;
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：右雷达测得突出物长：" + rs);
                            }
                            // Each side's length is STARTLENGTH minus that side's closest front
                            // reading, plus the protrusion and compensation. The two sides are
                            // averaged with integer division.
                            tqlelength = backdata.STARTLENGTH - vehicleLeftFrontLength.Min() + ls + amendatorydata.Vehiclelengthcompensation;
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：左雷达测得长：" + tqlelength);
                            tqrelength = backdata.STARTLENGTH - vehicleRightFrontLength.Min() + rs + amendatorydata.Vehiclelengthcompensation;
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：右雷达测得长：" + tqrelength);
                            vehicleprofile.length = (tqlelength + tqrelength) / 2;
                        }
                        else if (isThisGc == false && isThisQian == false && (label32.ForeColor == Color.Yellow || backdata.LengthCalculateStyle == 2 || (backdata.LengthCalculateStyle == 3 && tqlid >= 5 && tqrid >= 5) || checkBoxDc.Checked))
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：两次计算");
                            tqlelength = vehicleLeftFrontLength.Max() - vehicleLeftFrontLength.Min() + amendatorydata.Vehiclelengthcompensation;
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：左雷达测得长：" + tqlelength);
                            tqrelength = vehicleRightFrontLength.Max() - vehicleRightFrontLength.Min() + amendatorydata.Vehiclelengthcompensation;
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：右雷达测得长：" + tqrelength);
                            vehicleprofile.length = (tqlelength + tqrelength) / 2;
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：修正前长度为：" + vehicleprofile.length);
                            // The correction LengthA × length + LengthB is cast to byte, which
                            // drops the fraction. Example: 0.001, 12000 and 3 give 15, so 12000
                            // becomes 11985. Corrections outside 0–255 do not fit the byte.
                            vehicleprofile.length = vehicleprofile.length - (byte)(amendatorydata.LengthA * vehicleprofile.length + amendatorydata.LengthB);
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：修正后长度为：" + (vehicleprofile.length));
                        }
                        else
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：不计算突出物");
                            tqlelength = backdata.STARTLENGTH - vehicleLeftFrontLength.Min();
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：左雷达测得长：" + tqlelength);
                            tqrelength = backdata.STARTLENGTH - vehicleRightFrontLength.Min();
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：右雷达测得长：" + tqrelength);
                            vehicleprofile.length = (tqlelength + tqrelength) / 2;
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：长度为：" + vehicleprofile.length);

                        }


                        // Indexes of the closest and farthest front readings, stored in fields for
                        // other code.
                        maxFrontRow = vehicleFrontLength.IndexOf(templength.Min());
                        maxBackRow = vehicleFrontLength.IndexOf(templength.Max());

                        // Type-specific overrides replace the length computed above. Long carrier
                        // and tractor runs measure only up to the tractor end. Carrier trailers
                        // and trailers subtract the stretch before the trailer start and add the
                        // traction compensation.
                        if (isThisClysc == true && axlePc >= 15000)
                        {
                            vehicleprofile.length = backdata.STARTLENGTH - lengthBeforeHitchVehicleEnd;
                        }
                        else if (isThisClysgc == true)
                        {
                            vehicleprofile.length = vehicleprofile.length - (backdata.STARTLENGTH - lengthBeforeHitchVehicleStart) + amendatorydata.Vehicleqylengthcompensation;
                        }
                        else if (isThisGc == true)
                        {
                            vehicleprofile.length = vehicleprofile.length - headsq * 10 - 1000 + amendatorydata.Vehicleqylengthcompensation;
                        }
                        else if (isThisQian == true && axlePc >= 9000)
                        {
                            vehicleprofile.length = backdata.STARTLENGTH - lengthBeforeHitchVehicleEnd;
                        }

                        // Removing the tail board subtracts the configured wblength after every
                        // other adjustment.
                        if (checkBoxRemoveWb.Checked)
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：长度方向选择剔除尾板");
                            vehicleprofile.length = vehicleprofile.length - backdata.wblength;
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：尾板长度=" + backdata.wblength + ",长度方向剔除尾板长度后=" + vehicleprofile.length);
                        }

                        // A length under 100 is treated as a failed run. The first non-null LED
                        // object in the order tested shows a retry message, a -3 status is
                        // written, and the method returns. That return skips saving and the button
                        // and status-byte reset at the end.
                        if (vehicleprofile.length < 100)
                        {

                            if (ledcontrol != null)
                            {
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

                            textBox1.AppendText(carTested.CLHP + "有障碍物或被测物体小于100mm导致测试失败" + "\r\n");
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：测量失败（长度被测物体小于100mm导致测试失败）");
                            writeStatusFile(carTested.CLID, carTested.CLHP, carTested.Hpzl, "-3", "有障碍物或被测物体小于100mm导致测试失败");
                            return;
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：长度计算:" + vehicleprofile.length);

                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：长度计算（标定状态）");
                        if (backdata.LengthCalculateStyle == 1)
                        {
                            // In calibration state, style 1 adds max × 12, and max is still 0
                            // here.
                            vehicleprofile.length = backdata.STARTLENGTH - templength.Min() + max * 12;
                        }
                        else
                        {
                            vehicleprofile.length = backdata.STARTLENGTH - templength.Min();
                        }
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：长度计算:" + vehicleprofile.length);
                    }
                    if (lbdBzJc)
                    {
                        vehicleprofile.lengthabswc = vehicleprofile.length - lengthBz;
                        vehicleprofile.lengthwc = Math.Round((vehicleprofile.lengthabswc * 100) / (lengthBz * 1.0), 2);
                        if (judgeconfigdata.JudgeMethod == 0 || judgeconfigdata.JudgeMethod == 2)
                        {
                            vehicleprofile.lengthpd = judgeData(vehicleprofile.lengthabswc, vehicleprofile.lengthwc, judgeconfigdata.Length);
                        }
                        else
                            vehicleprofile.lengthpd = judgeLengthData(vehicleprofile.lengthabswc, int.Parse(carTested.YL6));
                        // With Gb1589 set, exceeding the length limit forces a fail. Unlike height
                        // and width, length failures clear flag without checking any judge switch.
                        if (vehicleprofile.length > vehicleprofile.totallengthxz && backdata.Gb1589 == "Y")
                        {
                            vehicleprofile.lengthpd = "不合格";
                            flag = false;
                        }
                        if (vehicleprofile.lengthpd == "不合格")
                        {
                            flag = false;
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
                        Msg(labelLength, panelLength, vehicleprofile.length.ToString(), Color.Yellow);
                        vehicleprofile.lengthpd = "";
                    }
                    List<int> templeftheight = new List<int>();
                    List<int> temprightheight = new List<int>();
                    List<int> widthRightTemp = new List<int>();
                    List<int> widthLeftTemp = new List<int>();
                    List<int> wd1 = new List<int>();
                    List<int> widthRightLength = new List<int>();
                    List<int> widthLeftLength = new List<int>();
                    List<double> centerWidth = new List<double>();
                    List<double> centerLength = new List<double>();



                    int width = 0;
                    int heightrow = 0;
                    int minLeft = 0;
                    int minRight = 0;

                    // Start at the station width so that any smaller side reading replaces them in
                    // the scan below.
                    int maxleft = backdata.WIDTH;
                    int maxright = backdata.WIDTH;
                    if (isDemarcateState == false)
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：宽度计算（测量状态）");
                        // The window width is GlassesLength, or 4000 with the Dc checkbox. It lies
                        // just above minLength for reverse runs and just below maxLength
                        // otherwise.
                        int width1 = backdata.GlassesLength;
                        if (checkBoxDc.Checked) width1 = 4000;
                        for (int i = 0; i < vehicleFrontLength.Count(); i++)
                        {

                            if (checkBoxReverseTest.Checked)
                            {
                                if (vehicleFrontLength[i] < minLength + width1 && vehicleFrontLength[i] > minLength)
                                {
                                    // Within the window, heightrow gets the index of the largest
                                    // vehicleWidth, and minLeft and minRight get the indexes of
                                    // the smallest side readings. heightrow later marks the region
                                    // excluded from right-side pairing.
                                    if (vehicleWidth[i] > width)
                                    {
                                        width = vehicleWidth[i];
                                        heightrow = i;
                                    }
                                    if (vehicleLeftWidth[i] < maxleft)
                                    {
                                        maxleft = vehicleLeftWidth[i];
                                        minLeft = i;
                                    }
                                    if (vehicleRightWidth[i] < maxright)
                                    {
                                        maxright = vehicleRightWidth[i];
                                        minRight = i;
                                    }
                                }
                            }
                            else
                            {
                                if (vehicleFrontLength[i] > maxLength - width1 && vehicleFrontLength[i] < maxLength)
                                {
                                    if (vehicleWidth[i] > width)
                                    {
                                        width = vehicleWidth[i];
                                        heightrow = i;
                                    }
                                    if (vehicleLeftWidth[i] < maxleft)
                                    {
                                        maxleft = vehicleLeftWidth[i];
                                        minLeft = i;
                                    }
                                    if (vehicleRightWidth[i] < maxright)
                                    {
                                        maxright = vehicleRightWidth[i];
                                        minRight = i;
                                    }
                                }
                            }

                        }

                        // Filtering happens after the window scan, so heightrow and the minima
                        // above come from the unfiltered widths. Everything after this uses the
                        // filtered lists.
                        if (checkBoxRemoveSb.Checked)
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：宽度计算,滤除手柄数据");
                            vehicleRightWidth = filterRemoveSb(vehicleRightWidth, backdata.filterRemoveSbCs);
                            vehicleLeftWidth = filterRemoveSb(vehicleLeftWidth, backdata.filterRemoveSbCs);
                            string rs = ""; string ls = "";
                            for (int i = 0; i < vehicleRightWidth.Count(); i++)
                            {
                                rs += vehicleRightWidth[i] + ",";
                                ls += vehicleLeftWidth[i] + ",";
                            }
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：左宽滤除手柄后:" + ls);
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：右宽滤除手柄后:" + rs);
                        }
                        List<int> tempwidth = new List<int>();
                        List<int> tempvlength = new List<int>();
                        List<int> templengthp = new List<int>();
                        List<int> templeftwidth = new List<int>();
                        List<int> temprightwidth = new List<int>();
                        // Builds five lists with exactly one entry per sample, so they stay
                        // index-aligned with vehicleFrontLength. Samples outside the allowed
                        // region get a width of 0 and keep their own readings.
                        for (int i = 0; i < vehicleFrontLength.Count(); i++)
                        {
                            if (checkBoxReverseTest.Checked)
                            {
                                if (checkBoxDc.Checked)
                                {
                                    {
                                        // The Dc case uses a fixed 4000 margin past minLength
                                        // instead of GlassesLength.
                                        if (vehicleFrontLength[i] > minLength + 4000)
                                        {
                                            if (stationinfdata.isManu)
                                            {
                                                tempwidth.Add(vehicleWidth[i]);
                                                tempvlength.Add(vehicleFrontLength[i]);
                                                templengthp.Add(vehicleFrontLength[i]);
                                                templeftwidth.Add(vehicleLeftWidth[i]);
                                                temprightwidth.Add(vehicleRightWidth[i]);
                                            }
                                            else
                                            {
                                                // For each left reading, looks for right readings
                                                // within WidthCaculate of the same length, skipping
                                                // those within 400 + |LeftBeforeRight| of heightrow.
                                                // The width is WIDTH − left − the smallest right.
                                                // Example: 4000 − 700 − 750 = 2550.
                                                List<int> tempRightWidth = new List<int>();
                                                List<int> tempLengthTempP9 = new List<int>();
                                                for (int j = 0; j < vehicleFrontLength.Count; j++)
                                                {
                                                    if (Math.Abs(vehicleFrontLength[j] - vehicleFrontLength[i]) <= backdata.WidthCaculate && (Math.Abs(vehicleFrontLength[j] - vehicleFrontLength[heightrow])) > 400 + Math.Abs(backdata.LeftBeforeRight))                                           
                                                    {
                                                        if (vehicleFrontLength[j] > minLength + 4000)
                                                        {
                                                            tempRightWidth.Add(vehicleRightWidth[j]);
                                                            tempLengthTempP9.Add(vehicleFrontLength[j]);
                                                        }
                                                    }
                                                }
                                                if (tempRightWidth.Count()>0)
                                                {
                                                    tempwidth.Add(backdata.WIDTH - vehicleLeftWidth[i] - tempRightWidth.Min());
                                                    int ab = tempRightWidth.IndexOf(tempRightWidth.Min());
                                                    tempvlength.Add(tempLengthTempP9[ab]);
                                                    templengthp.Add(vehicleFrontLength[i]);
                                                    templeftwidth.Add(vehicleLeftWidth[i]);
                                                    // This stores ab, the index inside tempRightWidth,
                                                    // while the fallback branch stores a right reading.
                                                    // That value later becomes maxRightBorder.
                                                    temprightwidth.Add(ab);
                                                }
                                                else
                                                {
                                                    tempwidth.Add(0);
                                                    tempvlength.Add(vehicleFrontLength[i]);
                                                    templengthp.Add(vehicleFrontLength[i]);
                                                    templeftwidth.Add(vehicleLeftWidth[i]);
                                                    temprightwidth.Add(vehicleRightWidth[i]);
                                                }
                                                
                                               
                                            }
                                        }
                                        else
                                        {
                                            tempwidth.Add(0);
                                            tempvlength.Add(vehicleFrontLength[i]);
                                            templengthp.Add(vehicleFrontLength[i]);
                                            templeftwidth.Add(vehicleLeftWidth[i]);
                                            temprightwidth.Add(vehicleRightWidth[i]);
                                        }
                                    }

                                }
                                else
                                {
                                    if (vehicleFrontLength[i] > minLength + backdata.GlassesLength)
                                    {
                                        if (stationinfdata.isManu)
                                        {
                                            tempwidth.Add(vehicleWidth[i]);
                                            tempvlength.Add(vehicleFrontLength[i]);
                                            templengthp.Add(vehicleFrontLength[i]);
                                            templeftwidth.Add(vehicleLeftWidth[i]);
                                            temprightwidth.Add(vehicleRightWidth[i]);
                                        }
                                        else
                                        {
                                            List<int> tempRightWidth = new List<int>();
                                            List<int> tempLengthTempP9 = new List<int>();
                                            for (int j = 0; j < vehicleFrontLength.Count; j++)
                                            {
                                                if (Math.Abs(vehicleFrontLength[j] - vehicleFrontLength[i]) <= backdata.WidthCaculate && (Math.Abs(vehicleFrontLength[j] - vehicleFrontLength[heightrow])) > 400 + Math.Abs(backdata.LeftBeforeRight))
                                                {
                                                    if (vehicleFrontLength[j] > minLength + backdata.GlassesLength)
                                                    {
                                                        tempRightWidth.Add(vehicleRightWidth[j]);
                                                        tempLengthTempP9.Add(vehicleFrontLength[j]);
                                                    }
                                                }
                                            }
                                            if (tempRightWidth.Count() > 0)
                                            {
                                                tempwidth.Add(backdata.WIDTH - vehicleLeftWidth[i] - tempRightWidth.Min());
                                                int ab = tempRightWidth.IndexOf(tempRightWidth.Min());
                                                tempvlength.Add(tempLengthTempP9[ab]);
                                                templengthp.Add(vehicleFrontLength[i]);
                                                templeftwidth.Add(vehicleLeftWidth[i]);
                                                temprightwidth.Add(ab);
                                            }
                                            else
                                            {
                                                tempwidth.Add(0);
                                                tempvlength.Add(vehicleFrontLength[i]);
                                                templengthp.Add(vehicleFrontLength[i]);
                                                templeftwidth.Add(vehicleLeftWidth[i]);
                                                temprightwidth.Add(vehicleRightWidth[i]);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        tempwidth.Add(0);
                                        tempvlength.Add(vehicleFrontLength[i]);
                                        templengthp.Add(vehicleFrontLength[i]);
                                        templeftwidth.Add(vehicleLeftWidth[i]);
                                        temprightwidth.Add(vehicleRightWidth[i]);
                                    }
                                }
                            }

                            else
                            {
                                if (checkBoxDc.Checked)
                                {
                                    if (vehicleFrontLength[i] < maxLength - 4000)
                                    {
                                        if (stationinfdata.isManu)
                                        {
                                            tempwidth.Add(vehicleWidth[i]);
                                            tempvlength.Add(vehicleFrontLength[i]);
                                            templengthp.Add(vehicleFrontLength[i]);
                                            templeftwidth.Add(vehicleLeftWidth[i]);
                                            temprightwidth.Add(vehicleRightWidth[i]);
                                        }
                                        else
                                        {
                                            List<int> tempRightWidth = new List<int>();
                                            List<int> tempLengthTempP9 = new List<int>();
                                            for (int j = 0; j < vehicleFrontLength.Count; j++)
                                            {
                                                if (Math.Abs(vehicleFrontLength[j] - vehicleFrontLength[i]) <= backdata.WidthCaculate && (Math.Abs(vehicleFrontLength[j] - vehicleFrontLength[heightrow])) > 400 + Math.Abs(backdata.LeftBeforeRight))
                                                {
                                                    if (vehicleFrontLength[j] < maxLength - 4000)
                                                    {
                                                        tempRightWidth.Add(vehicleRightWidth[j]);
                                                        tempLengthTempP9.Add(vehicleFrontLength[j]);
                                                    }
                                                }
                                            }
                                            if (tempRightWidth.Count() > 0)
                                            {
                                                tempwidth.Add(backdata.WIDTH - vehicleLeftWidth[i] - tempRightWidth.Min());
                                                int ab = tempRightWidth.IndexOf(tempRightWidth.Min());
                                                tempvlength.Add(tempLengthTempP9[ab]);
                                                templengthp.Add(vehicleFrontLength[i]);
                                                templeftwidth.Add(vehicleLeftWidth[i]);
                                                temprightwidth.Add(ab);
                                            }
                                            else
                                            {
                                                tempwidth.Add(0);
                                                tempvlength.Add(vehicleFrontLength[i]);
                                                templengthp.Add(vehicleFrontLength[i]);
                                                templeftwidth.Add(vehicleLeftWidth[i]);
                                                temprightwidth.Add(vehicleRightWidth[i]);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        tempwidth.Add(0);
                                        tempvlength.Add(vehicleFrontLength[i]);
                                        templengthp.Add(vehicleFrontLength[i]);
                                        templeftwidth.Add(vehicleLeftWidth[i]);
                                        temprightwidth.Add(vehicleRightWidth[i]);
                                    }
                                }
                                else
                                {
                                    if (vehicleFrontLength[i] < maxLength - backdata.GlassesLength)
                                    {
                                        if (stationinfdata.isManu)
                                        {
                                            tempwidth.Add(vehicleWidth[i]);
                                            tempvlength.Add(vehicleFrontLength[i]);
                                            templengthp.Add(vehicleFrontLength[i]);
                                            templeftwidth.Add(vehicleLeftWidth[i]);
                                            temprightwidth.Add(vehicleRightWidth[i]);
                                        }
                                        else
                                        {
                                            List<int> tempRightWidth = new List<int>();
                                            List<int> tempLengthTempP9 = new List<int>();
                                            for (int j = 0; j < vehicleFrontLength.Count; j++)
                                            {

                                                // The non-reverse, non-Dc pairing has no exclusion
                                                // around heightrow, unlike the other three variants.
                                                if (Math.Abs(vehicleFrontLength[j] - vehicleFrontLength[i]) <= backdata.WidthCaculate)
                                                {
                                                    if (vehicleFrontLength[j] < maxLength - backdata.GlassesLength)
                                                    {
                                                        tempRightWidth.Add(vehicleRightWidth[j]);
                                                        tempLengthTempP9.Add(vehicleFrontLength[j]);
                                                    }
                                                }
                                            }
                                            if (tempRightWidth.Count() > 0)
                                            {
                                                tempwidth.Add(backdata.WIDTH - vehicleLeftWidth[i] - tempRightWidth.Min());
                                                int ab = tempRightWidth.IndexOf(tempRightWidth.Min());
                                                tempvlength.Add(tempLengthTempP9[ab]);
                                                templengthp.Add(vehicleFrontLength[i]);
                                                templeftwidth.Add(vehicleLeftWidth[i]);
                                                temprightwidth.Add(ab);
                                            }
                                            else
                                            {
                                                tempwidth.Add(0);
                                                tempvlength.Add(vehicleFrontLength[i]);
                                                templengthp.Add(vehicleFrontLength[i]);
                                                templeftwidth.Add(vehicleLeftWidth[i]);
                                                temprightwidth.Add(vehicleRightWidth[i]);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        tempwidth.Add(0);
                                        tempvlength.Add(vehicleFrontLength[i]);
                                        templengthp.Add(vehicleFrontLength[i]);
                                        templeftwidth.Add(vehicleLeftWidth[i]);
                                        temprightwidth.Add(vehicleRightWidth[i]);
                                    }
                                }


                            }
                        }
                        List<int> ld1 = new List<int>();

                        List<int> ld2 = new List<int>();

                        List<int> lh2 = new List<int>();

                        List<int> rh2 = new List<int>();
                        // Picks the width region per vehicle type, using the same boundaries as
                        // the height step. centerWidth is the left reading plus half the width,
                        // with integer halving, and centerLength is measured from minLength. The
                        // border lists start 50 further in (800 for tractors).
                        if (isThisClysc == true && axlePc >= 15000)
                        {
                            int lengthmax = maxLength;
                            for (int i = 0; i < vehicleFrontLength.Count(); i++)
                            {
                                if (vehicleFrontLength[i] > lengthBeforeHitchVehicleStart && vehicleFrontLength[i] < lengthmax)
                                {
                                    wd1.Add(tempwidth[i]);
                                    ld1.Add(templengthp[i]);
                                    ld2.Add(tempvlength[i]);
                                    lh2.Add(templeftwidth[i]);
                                    rh2.Add(temprightwidth[i]);
                                    centerWidth.Add((double)(vehicleLeftWidth[i] + tempwidth[i] / 2));
                                    centerLength.Add((double)(vehicleFrontLength[i] - minLength));
                                }
                                if (vehicleFrontLength[i] > lengthBeforeHitchVehicleStart + 50 && vehicleFrontLength[i] < lengthmax)
                                {
                                    widthLeftTemp.Add(vehicleLeftWidth[i]);
                                    widthLeftLength.Add(vehicleFrontLength[i]);
                                }
                                if (vehicleFrontLength[i] > lengthBeforeHitchVehicleStart + 50 && vehicleFrontLength[i] < lengthmax)
                                {
                                    widthRightTemp.Add(vehicleRightWidth[i]);
                                    widthRightLength.Add(vehicleFrontLength[i]);
                                }
                            }
                        }
                        else if (isThisClysgc == true)
                        {
                            for (int i = 0; i < vehicleFrontLength.Count(); i++)
                            {
                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() && vehicleFrontLength[i] < lengthBeforeHitchVehicleStart)
                                {
                                    wd1.Add(tempwidth[i]);
                                    ld1.Add(templengthp[i]);
                                    ld2.Add(tempvlength[i]);
                                    lh2.Add(templeftwidth[i]);
                                    rh2.Add(temprightwidth[i]);
                                    centerWidth.Add((double)(vehicleLeftWidth[i] + tempwidth[i] / 2));
                                    centerLength.Add((double)(vehicleFrontLength[i] - minLength));
                                }
                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() + 50 && vehicleFrontLength[i] < lengthBeforeHitchVehicleStart)
                                {
                                    widthLeftTemp.Add(vehicleLeftWidth[i]);
                                    widthLeftLength.Add(vehicleFrontLength[i]);
                                }
                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() + 50 && vehicleFrontLength[i] < lengthBeforeHitchVehicleStart)
                                {
                                    widthRightTemp.Add(vehicleRightWidth[i]);
                                    widthRightLength.Add(vehicleFrontLength[i]);
                                }
                            }
                        }
                        else if (isThisGc == true)
                        {
                            for (int i = 0; i < vehicleFrontLength.Count(); i++)
                            {
                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() && vehicleFrontLength[i] < lengthBeforeHitchVehicleStart)
                                {
                                    wd1.Add(tempwidth[i]);
                                    ld1.Add(templengthp[i]);
                                    ld2.Add(tempvlength[i]);
                                    lh2.Add(templeftwidth[i]);
                                    rh2.Add(temprightwidth[i]);
                                    centerWidth.Add((double)(vehicleLeftWidth[i] + tempwidth[i] / 2));
                                    centerLength.Add((double)(vehicleFrontLength[i] - minLength));
                                }
                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() + 50 && vehicleFrontLength[i] < lengthBeforeHitchVehicleStart)
                                {
                                    widthLeftTemp.Add(vehicleLeftWidth[i]);
                                    widthLeftLength.Add(vehicleFrontLength[i]);
                                }
                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() + 50 && vehicleFrontLength[i] < lengthBeforeHitchVehicleStart)
                                {
                                    widthRightTemp.Add(vehicleRightWidth[i]);
                                    widthRightLength.Add(vehicleFrontLength[i]);
                                }
                            }
                        }
                        else if (isThisQian == true && axlePc >= 9000)
                        {
                            int lengthmax = maxLength;
                            for (int i = 0; i < vehicleFrontLength.Count(); i++)
                            {
                                if (vehicleFrontLength[i] > lengthmin + 800 && vehicleFrontLength[i] < lengthmax)
                                {
                                    wd1.Add(tempwidth[i]);
                                    ld1.Add(templengthp[i]);
                                    ld2.Add(tempvlength[i]);
                                    lh2.Add(templeftwidth[i]);
                                    rh2.Add(temprightwidth[i]);
                                    centerWidth.Add((double)(vehicleLeftWidth[i] + tempwidth[i] / 2));
                                    centerLength.Add((double)(vehicleFrontLength[i] - minLength));
                                }
                                if (vehicleFrontLength[i] > lengthBeforeHitchVehicleStart + 800 && vehicleFrontLength[i] < lengthmax)
                                {
                                    widthLeftTemp.Add(vehicleLeftWidth[i]);
                                    widthLeftLength.Add(vehicleFrontLength[i]);
                                }
                                if (vehicleFrontLength[i] > lengthBeforeHitchVehicleStart + 800 && vehicleFrontLength[i] < lengthmax)
                                {
                                    widthRightTemp.Add(vehicleRightWidth[i]);
                                    widthRightLength.Add(vehicleFrontLength[i]);
                                }
                            }
                        }
                        else
                        {
                            int lengthmax = maxLength;
                            for (int i = 0; i < vehicleFrontLength.Count(); i++)
                            {
                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() && vehicleFrontLength[i] < lengthmax)
                                {
                                    wd1.Add(tempwidth[i]);
                                    ld1.Add(templengthp[i]);
                                    ld2.Add(tempvlength[i]);
                                    lh2.Add(templeftwidth[i]);
                                    rh2.Add(temprightwidth[i]);
                                    centerWidth.Add((double)(vehicleLeftWidth[i] + tempwidth[i] / 2));
                                    centerLength.Add((double)(vehicleFrontLength[i] - minLength));
                                }
                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() + 50 && vehicleFrontLength[i] < lengthmax)
                                {
                                    widthLeftTemp.Add(vehicleLeftWidth[i]);
                                    widthLeftLength.Add(vehicleFrontLength[i]);
                                }
                                if (vehicleFrontLength[i] > vehicleFrontLength.Min() + 50 && vehicleFrontLength[i] < lengthmax)
                                {
                                    widthRightTemp.Add(vehicleRightWidth[i]);
                                    widthRightLength.Add(vehicleFrontLength[i]);
                                }
                            }
                        }
                        // The smallest left and right readings mark each side's outermost point.
                        // The loops below count other samples within 50 of that value that lie at
                        // least 60 away along the length.
                        int maxleftBorderTemp = widthLeftTemp.Min();
                        int maxrightBorderTemp = widthRightTemp.Min();
                        int maxleftBorderTemprow = widthLeftTemp.IndexOf(maxleftBorderTemp);
                        int maxrightBorderTemprow = widthRightTemp.IndexOf(maxrightBorderTemp);
                        int gdleft = 0;
                        int gdright = 0;
                        int templefti = 0;
                        foreach (int x in widthLeftTemp)
                        {
                            if (x - maxleftBorderTemp < 50)
                            {
                                if (Math.Abs(widthLeftLength[templefti] - widthLeftLength[maxleftBorderTemprow]) >= 60)
                                    gdleft++;
                            }
                            templefti++;
                        }
                        templefti = 0;
                        foreach (int x in widthRightTemp)
                        {
                            if (x - maxrightBorderTemp < 50)
                            {
                                if (Math.Abs(widthRightLength[templefti] - widthRightLength[maxrightBorderTemprow]) >= 60)
                                    gdright++;
                            }
                            templefti++;
                        }

                        // Five or fewer such samples means the outermost point is isolated, so
                        // isgd is 1 and one RulerWidthCompensation is added for that side.
                        // Example: 3 samples on the left give isgdleft 1.
                        int isgdleft; if (gdleft > 5) isgdleft = 0; else isgdleft = 1;
                        int isgdright; if (gdright > 5) isgdright = 0; else isgdright = 1;

                        if (isgdleft == 1) ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：宽度计算左标尺突出");
                        if (isgdright == 1) ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：宽度计算右标尺突出");

                        // Fits centerWidth against centerLength with order 1, and index 1 of the
                        // result is used as the slope. With AngleXz on, cos = 1/√(1 + slope²); for
                        // a slope of 0.02 that is about 0.9998.
                        MatrixEquation.MatrixEquation angleEquation = new MatrixEquation.MatrixEquation(centerLength.ToArray(), centerWidth.ToArray(), 1);
                        double[] angleResult = angleEquation.GetResult();
                        double angleSlope = 0;
                        if (backdata.AngleXz) angleSlope = Math.Abs(angleResult[1]);
                        double angleCos = Math.Sqrt(1.0 / (1.0 + angleSlope * angleSlope));
                        // angleCos is only written to the text box and log here. The width
                        // computed below does not use it.
                        textBox1.AppendText("修正系数:" + angleResult[1].ToString() + " " + angleResult[0].ToString() + " cos=" + angleCos.ToString() + "\r\n");
                        if (backdata.AngleXz) ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：宽度计算修正系数:" + angleResult[1].ToString() + " " + angleResult[0].ToString() + " cos=" + angleCos.ToString() + "\r\n");
                        else ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：宽度计算未采用角度修正");

                        // The width is the largest paired value plus compensation. Its index gives
                        // the lengths and borders recorded for the state line. An empty wd1 makes
                        // Max throw into the outer catch.
                        vehicleprofile.width = wd1.Max() + amendatorydata.Vehiclewidthcompensation;
                        int templeftBorder = wd1.IndexOf(wd1.Max());
                        maxLeftW = ld1[templeftBorder];
                        maxRightW = ld2[templeftBorder];
                        maxLeftBorder = lh2[templeftBorder];
                        maxRightBorder = rh2[templeftBorder];
                        vehicleprofile.width = vehicleprofile.width + isgdleft * amendatorydata.RulerWidthCompensation + isgdright * amendatorydata.RulerWidthCompensation;
                    }

                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：宽度计算（标定状态）");
                        // Calibration width is the station width minus the smallest left and
                        // smallest right readings, from any samples.
                        vehicleprofile.width = backdata.WIDTH - vehicleLeftWidth.Min() - vehicleRightWidth.Min();
                    }
                    ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：宽度计算:" + vehicleprofile.width);


                    if (lbsBzJc)
                    {

                        vehicleprofile.widthabswc = vehicleprofile.width - widthBz;
                        vehicleprofile.widthwc = Math.Round((vehicleprofile.widthabswc * 100) / (widthBz * 1.0), 2);

                        if (judgeconfigdata.JudgeMethod == 0 || judgeconfigdata.JudgeMethod == 2)
                        {
                            vehicleprofile.widthpd = judgeData(vehicleprofile.widthabswc, vehicleprofile.widthwc, judgeconfigdata.Width);
                        }
                        else
                            vehicleprofile.widthpd = judgeWidthData(vehicleprofile.widthabswc, int.Parse(carTested.YL6));
                        // With Gb1589 set, exceeding the width limit forces a fail. As with
                        // height, flag is cleared only when the width switch for this YL1 class is
                        // on.
                        if (vehicleprofile.width > vehicleprofile.totalwidthxz && backdata.Gb1589 == "Y")
                        {
                            vehicleprofile.widthpd = "不合格";
                            if (judgeconfigdata.Width && carTested.YL1 == "0") flag = false;
                            else if (judgeconfigdata.xcWidth && carTested.YL1 == "1") flag = false;
                        }
                        if (vehicleprofile.widthpd == "不合格")
                        {
                            if (enableDisplayResult)
                            {
                                Msg(labelWidthbz, panelWidthbz, carTested.WIDTHBZ, Color.Yellow);
                                Msg(labelVehicleWidth, panelVehicleWidth, vehicleprofile.width.ToString(), Color.Yellow);
                                Msg(labelWidthpd, panelWidthpd, "×", Color.Yellow);
                            }
                            if (judgeconfigdata.Width && carTested.YL1 == "0") flag = false;
                            else if (judgeconfigdata.xcWidth && carTested.YL1 == "1") flag = false;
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
                        Msg(labelVehicleWidth, panelVehicleWidth, vehicleprofile.width.ToString(), Color.Yellow);
                        vehicleprofile.widthpd = "";
                    }

                    // Side-board height is measured only in measurement state. Its own try sets
                    // both sides to 0 and clears the verdict on any exception, for example Average
                    // on an empty list.
                    if (carTested.LB && !isDemarcateState)
                    {
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：栏板高度计算（测量状态）");
                        try
                        {
                            if (vehicleRightSideBoard.Count > 0 && vehicleLeftSideBoard.Count > 0)
                            {
                                for (int i = 0; i < vehicleFrontLength.Count(); i++)
                                {

                                    // Samples between minLength + 200 and the minimum + 1500 go to
                                    // filter_getlbbighalf. The averages plus compensation then set
                                    // both sides to the larger of the two.
                                    if (vehicleFrontLength[i] > minLength + 200 && vehicleFrontLength[i] < vehicleFrontLength.Min() + 1500)
                                    {
                                        templeftheight.Add(vehicleLeftSideBoard[i]);
                                        temprightheight.Add(vehicleRightSideBoard[i]);
                                    }
                                }
                                templeftheight = filter_getlbbighalf(templeftheight);
                                temprightheight = filter_getlbbighalf(temprightheight);
                                vehicleprofile.leftSideBoard = (int)templeftheight.Average() + amendatorydata.Vehiclelbheightcompensation;
                                vehicleprofile.rightSideBoard = (int)temprightheight.Average() + amendatorydata.Vehiclelbheightcompensation;
                                if (vehicleprofile.leftSideBoard > vehicleprofile.rightSideBoard) vehicleprofile.rightSideBoard = vehicleprofile.leftSideBoard; else vehicleprofile.leftSideBoard = vehicleprofile.rightSideBoard;
                                bool lbzpdbool = true;
                                string lbpdstring = "";
                                if (lbbzJc)
                                {
                                    // A standard of 0 skips the comparison. lbpdstring then stays
                                    // empty, which never counts as a fail.
                                    if (lbBz != 0)
                                    {
                                        vehicleprofile.lbleftabswc = vehicleprofile.leftSideBoard - lbBz;
                                        vehicleprofile.lbleftwc = Math.Round((vehicleprofile.lbleftabswc * 100) / (lbBz * 1.0), 2);
                                        lbpdstring = judgeLbData(vehicleprofile.lbleftabswc, vehicleprofile.lbleftwc, true);
                                    }
                                    if (carTested.YL1 == "1")
                                    {
                                        if (judgeconfigdata.xcLbheight)
                                        {
                                            if (lbpdstring == "不合格")
                                            {
                                                lbzpdbool = false;
                                                flag = false;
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
                                            if (lbpdstring == "不合格")
                                            {
                                                lbzpdbool = false;
                                                flag = false;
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

                                    // The stored verdict follows the same YL1 switch as the
                                    // display logic. A passing or unjudged comparison gives 合格
                                    // when judging is on.
                                    if (carTested.YL1 == "1" && judgeconfigdata.xcLbheight) vehicleprofile.lbpd = lbzpdbool ? "合格" : "不合格"; else if (carTested.YL1 == "0" && judgeconfigdata.Lbheight) vehicleprofile.lbpd = lbzpdbool ? "合格" : "不合格"; else vehicleprofile.lbpd = "";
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
                    vehicleprofile.qylength = 0;
                    // The cargo box needs both LWH and HX. Failures here, including missing
                    // side-board data, set carTested.HX to false, and that flag is what the later
                    // save step sees.
                    if (carTested.LWH && carTested.HX)
                    {
                        assistanceStage = 1;
                        ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：货箱尺寸计算");
                        try
                        {
                            ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：货厢高度计算（测量状态）");
                            int hxhmaxrow = 0;
                            if (vehicleRightSideBoard.Count > 0 && vehicleLeftSideBoard.Count > 0)
                            {
                                templeftheight.Clear();
                                temprightheight.Clear();
                                for (int i = 0; i < vehicleFrontLength.Count(); i++)
                                {

                                    if (vehicleFrontLength[i] > minLength + 200 && vehicleFrontLength[i] < vehicleFrontLength.Min() + 1500)
                                    {
                                        templeftheight.Add(vehicleLeftSideBoard[i]);
                                        temprightheight.Add(vehicleRightSideBoard[i]);
                                    }
                                }

                                templeftheight = filter_getlbbighalf(templeftheight);
                                temprightheight = filter_getlbbighalf(temprightheight);
                                int hxheighttemp = 0;
                                int hxheight = 0;
                                hxheighttemp = (int)templeftheight.Average() + amendatorydata.Vehiclelbheightcompensation;
                                hxheight = (int)temprightheight.Average() + amendatorydata.Vehiclelbheightcompensation;
                                // The higher side's average sets the cargo height. hxhmaxrow
                                // records which side's readings trace its length: 0 is left, 1 is
                                // right.
                                if (hxheighttemp > hxheight) { vehicleprofile.hxheight = hxheighttemp; hxhmaxrow = 0; }
                                else { vehicleprofile.hxheight = hxheight; hxhmaxrow = 1; }
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：货厢高度:" + vehicleprofile.hxheight.ToString() + ",取" + ((hxhmaxrow == 0) ? "左侧" : "右侧"));


                                bool hjc = false;
                                int hxlengthtemp = 0;
                                int hxlenghtrow = 0;
                                if (hxhmaxrow == 0)
                                {
                                    // Scans from the last sample toward the first, within the
                                    // length window. hxlenghtrow ends at the lowest index within
                                    // 250 of the cargo height, and the scan stops after 11
                                    // outliers in a row. The right-side scan uses a 500 margin but
                                    // is bounded by the left list's count.
                                    for (int i = vehicleLeftSideBoard.Count - 1; i >= 0; i--)
                                    {

                                        if (vehicleFrontLength[i] > minLength + 200 && vehicleFrontLength[i] < vehicleFrontLength.Max() - 1000)
                                        {
                                            if (Math.Abs(vehicleLeftSideBoard[i] - vehicleprofile.hxheight) > 250)
                                            {
                                                hxlengthtemp++;
                                                if (hxlengthtemp > 10) { hjc = true; break; }
                                            }
                                            else
                                            {
                                                hxlenghtrow = i;
                                                hxlengthtemp = 0;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    for (int i = vehicleLeftSideBoard.Count - 1; i >= 0; i--)
                                    {

                                        if (vehicleFrontLength[i] > minLength + 500 && vehicleFrontLength[i] < vehicleFrontLength.Max() - 1000)
                                        {
                                            if (Math.Abs(vehicleRightSideBoard[i] - vehicleprofile.hxheight) > 250)
                                            {
                                                hxlengthtemp++;
                                                if (hxlengthtemp > 10) { hjc = true; break; }
                                            }
                                            else
                                            {
                                                hxlenghtrow = i;
                                                hxlengthtemp = 0;
                                            }
                                        }
                                    }
                                }
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：货厢长度索引:" + hxlenghtrow);
                                // The cargo length runs from the closest front reading to the row
                                // found. If no sample matched, the row stays 0.
                                vehicleprofile.hxlength = vehicleFrontLength[hxlenghtrow] - vehicleFrontLength.Min();
                                hxJianchaChangDu = vehicleFrontLength[hxlenghtrow];
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：货厢长度:" + vehicleprofile.hxlength);
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：计算货箱宽度");
                                List<int> tempHxWd = new List<int>();
                                // The cargo width averages filtered vehicleWidth readings from
                                // that row to the end, minus 150. It is capped at the overall
                                // width minus 150.
                                for (int i = hxlenghtrow; i < vehicleFrontLength.Count(); i++)
                                {

                                    tempHxWd.Add(vehicleWidth[i]);
                                }
                                tempHxWd = filter_getlbbighalf(tempHxWd);

                                vehicleprofile.hxwidth = (int)tempHxWd.Average() - 150;
                                if (vehicleprofile.hxwidth > vehicleprofile.width) vehicleprofile.hxwidth = vehicleprofile.width - 150;
                                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：货厢宽度:" + vehicleprofile.hxwidth);
                                if (enableDisplayResult)
                                {
                                    Msg(labelhx, panelhx, vehicleprofile.hxlength + "×" + vehicleprofile.hxwidth + "×" + vehicleprofile.hxheight, Color.Lime);
                                }
                            }
                            else
                            {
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
                }


                // Appends (+=) one line per run to contourToSaveDataState. It holds the recorded
                // positions, the hitch boundaries, the cargo end and assistanceStage, then two
                // unlabeled border values.
                contourToSaveDataState += "MaxLeftW:" + maxLeftW + ";MaxRightW:" + maxRightW + ";MaxHeight:" + maxTempLength + ";GcStart:" + gqxfw + ";QianEnd:" + qyxfw + ";XiaoStart:" + xzj + ";HxStart:" + hxJianchaChangDu + ";CLZL:" + assistanceStage + ";" + maxLeftBorder + ";" + maxRightBorder + "\r\n";
                vehicleprofile.totalpd = flag ? "合格" : "不合格";
                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：整车判断结果：" + vehicleprofile.totalpd);
                speakVoice("测量结果：" + vehicleprofile.totalpd);
                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：整车结果数据：长度：" + vehicleprofile.length + "；宽度：" + vehicleprofile.width + "；高度：" + vehicleprofile.height + "；轴距：" + vehicleprofile.zj);
                textBox1.AppendText("测量完毕，长度：" + vehicleprofile.length + "；宽度：" + vehicleprofile.width + "；高度：" + vehicleprofile.height + "；轴距：" + vehicleprofile.zj + "\r\n");

                string lengthText = vehicleprofile.length.ToString();
                string widthText = vehicleprofile.width.ToString();
                string heightText = vehicleprofile.height.ToString();

                string massText = vehicleprofile.zbzl.ToString();





                // addLength pads each value to a fixed width for the LED lines: 5, 4, 4 and 5. The
                // mass becomes five spaces when zbzl was not requested.
                lengthText = addLength(lengthText, 5);
                widthText = addLength(widthText, 4);
                heightText = addLength(heightText, 4);
                if (carTested.ZBZL) massText = addLength(massText, 5);
                else massText = "     ";

                // LED output here is skipped when ledconfigdata.IsShowAfterUpload is set. Only the
                // first non-null LED object in the order tested gets the text. The Thread.Sleep
                // calls pause this thread between writes, up to 5000 ms.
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
                                // Area 4 shows the pass or fail verdict; other areas ask the
                                // vehicle to drive on.
                                if (backdata.Area == 4)
                                {
                                    if (flag)
                                        ledcontrol.led_display("　车辆检测合格　", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                    else ledcontrol.led_display("车辆检测不合格　", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                }
                                else
                                {
                                    ledcontrol.led_display("测量完毕，请过车", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                }
                                Thread.Sleep(200);
                                if (carTested.LWH && !carTested.ZBZL) ledcontrol.led_display("长度:" + lengthText + "mm宽度:" + widthText + "mm 高度:" + heightText + "mm", 0, 32, 32, 32, 0, 0, 0, 0, 3, 0, 4);
                                else if (carTested.LWH && carTested.ZBZL) ledcontrol.led_display("长度:" + lengthText + "mm宽度:" + widthText + "mm 高度:" + heightText + "mm 整备:" + massText + "kg", 0, 32, 32, 32, 0, 0, 0, 0, 3, 0, 4);
                                else if (carTested.ZBZL ) ledcontrol.led_display("质量:" + massText + "kg", 0, 32, 32, 32, 0, 0, 0, 0, 3, 0, 4);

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
                            if (backdata.IsDisplayResult == 1)
                            {
                                Thread.Sleep(200);
                                if (carTested.LWH) ledcontrol.led_displayOfWk(lengthText + "x" + widthText + "x" + heightText, 0, 0, 16, 16, 0, 0, 0, 0, 1, 0, 0);
                                else ledcontrol.led_displayOfWk("质量:" + massText + "kg", 0, 0, 16, 16, 0, 0, 0, 0, 1, 0, 0);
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
                        if (backdata.IsDisplayResult == 1)
                        {
                            Thread.Sleep(200);
                            ledOfTongji.writeLed("测量完毕，请过车", 2);
                            Thread.Sleep(200);
                            if (carTested.LWH) ledOfTongji.writeLed("长度:" + lengthText + "mm宽度:" + widthText + "mm 高度:" + heightText + "mm", 5);
                            else ledOfTongji.writeLed("质量:" + massText + "kg", 5);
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
                            if (carTested.ZBZL) ledoffst.writeLed("L:" + lengthText, "W:" + widthText + "H:" + heightText);
                            else ledoffst.writeLed("L:" + lengthText, "W:" + widthText + "H:" + heightText);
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
                            if (carTested.ZBZL) ledyw.writeLed("L:" + lengthText + "W:" + widthText + "H:" + heightText, 2);
                            else ledyw.writeLed("L:" + lengthText + "W:" + widthText + "H:" + heightText, 2);
                            Thread.Sleep(200);
                        }
                        else
                        {
                            ledyw.writeLed("外廓尺寸测量", 1);
                            Thread.Sleep(400);
                        }
                    }
                }

                // In re-test update mode, an existing record for CLID is updated and any other is
                // saved new. Either call returns the serial kept in saveedLsh.
                if (backdata.fjUpdateResult)
                {
                    ini.INIIO.saveLogInf("系统设置为复检更新模式");
                    if (vcmlogin.checkIDIsAlive(carTested.CLID, "检测记录"))
                    {
                        ini.INIIO.saveLogInf(carTested.CLID + "检测记录存在，更新结果");
                        saveedLsh = updateCarDetected(cllxModelObj);
                    }
                    else
                    {
                        ini.INIIO.saveLogInf(carTested.CLID + "检测记录不存在，直接保存");
                        saveedLsh = saveCarDetected(cllxModelObj);
                    }
                }
                else
                {
                    ini.INIIO.saveLogInf("系统设置为非复检更新模式，直接保存结果");
                    saveedLsh = saveCarDetected(cllxModelObj);
                }
                isCarWaitOnNet = false;


                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：保存完毕");
                Msg(labelts2, panelts2, "保存完毕，" + vehicleprofile.totalpd, Color.LightCoral);
                // A return value of "-2" is treated as a failed save. Only a successful save
                // resets the status file to standby, may rebuild the wait list (not in comparison
                // tests) and may print.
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
                // Resets the start position, button text and status byte so the next run can
                // begin, whether or not saving succeeded.
                preFrontLength = backdata.STARTDISTANCE;
                shapeButtonStart.Text = "开始";
                testStatusByte = 0;
            }
            catch (Exception ex)
            {
                // The exception path also clears isStartTest and widthStart, which the normal path
                // leaves as they were. It writes a -3 status with the exception message instead of
                // saving.
                preFrontLength = backdata.STARTDISTANCE;
                shapeButtonStart.Text = "开始";
                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：计算过程出现异常退出计算" + ex.Message);
                textBox1.AppendText(carTested.CLHP + "_外廓尺寸数据计算：计算过程出现异常退出计算" + ex.Message + "\r\n");
                isStartTest = false;
                widthStart = false;
                testStatusByte = 0;
                writeStatusFile(carTested.CLID, carTested.CLHP, carTested.Hpzl, "-3", "结果计算过程出现异常退出计算" + ex.Message);
            }
            #endregion

        }

    }
}
