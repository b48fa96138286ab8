/*
 * Builds, stores and follows up the detection record for the vehicle currently held in carTested.
 * updateCarDetected first assembles a tolerance summary string from judgeconfigdata. It then loads
 * the stored record for the vehicle's CLID and overwrites it with test inputs, measured values
 * from vehicleprofile and the dalei* axle readings, and derives an overall verdict from the
 * per-item verdicts. Before saving the record through vcmlogin, it writes photos and contour files
 * for outline tests. After a successful save it clears flag files and either uploads automatically
 * or marks the upload button for manual action. readZbzlFromDl separately reads one row of weight
 * data over OLE DB, using a connection string taken from a .udl file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ini;
using System.IO;
using VCM100login;
using System.Management;
using System.Linq;

namespace vehicleContour
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Set back to false on both normal returns of updateCarDetected, whether the save
        /// succeeded or not.
        /// </summary>
        public bool isCarWaitOnNet=false;

        /// <summary>
        /// Returns the record key (carTested.CLID, stored as LSH) when vcmlogin.saveCarDetect
        /// succeeds. Returns "-2" when the save reports failure or when any exception is thrown;
        /// the exception is logged and a "-3" status file is written. The model parameter is not
        /// read; all input comes from form fields such as carTested, judgeconfigdata,
        /// vehicleprofile and backdata.
        /// </summary>
        private string updateCarDetected(SYS_MODEL.cllxModel model)
        {
            try
            {
                // pd always ends up as four ';'-separated segments. When YL1 is "0" they are
                // outline;lb;zj;weight, and otherwise xc;xclb;xczj;weight. For example, the
                // outline segment "50或1.0%", an lb segment "20mm", an empty zj segment and a
                // weight segment "3kg" give "50或1.0%;20mm;;3kg".
                string pd = "";
                // YL1 "0" also selects the "车辆年检" label written to detectedModel.YL1 further down;
                // any other value gets the xc* tolerance set and the "新车上牌" label.
                if (carTested.YL1 == "0")
                {
                    // JudgeMethod 0 or 2 describes the outline as an error tolerance. Any other
                    // value writes the fixed limits of a weight class selected by YL6.
                    if (judgeconfigdata.JudgeMethod == 0 || judgeconfigdata.JudgeMethod==2)
                    {
                        // Vehicle types whose CLLX starts with "M" or "N" use the slc* tolerance
                        // set; all other types use the general set.
                        if (carTested.CLLX.StartsWith("M") || carTested.CLLX.StartsWith("N"))
                        {
                            if (judgeconfigdata.slcIsAbsAndRelative)
                            {

                                // The same four-way pattern repeats for every tolerance set. When
                                // both limits are enabled they are joined by "且" if the
                                // IsAbsAndRelative flag is set and by "或" if it is not. Only the
                                // relative limit gives value plus "%", only the absolute limit
                                // gives value plus "mm", and neither gives an empty segment. For
                                // example, AbsErrorValue 50 and RelativeErrorValue 1 with the flag
                                // off give "50或1.0%".
                                if (judgeconfigdata.slcAbsErrorEnable && judgeconfigdata.slcRelativeErrorEnable)
                                    pd = judgeconfigdata.slcAbsErrorValue + "且" + judgeconfigdata.slcRelativeErrorValue.ToString("0.0") + "%";
                                else if (!judgeconfigdata.slcAbsErrorEnable && judgeconfigdata.slcRelativeErrorEnable)
                                    pd = judgeconfigdata.slcRelativeErrorValue.ToString("0.0") + "%";
                                else if (judgeconfigdata.slcAbsErrorEnable && !judgeconfigdata.slcRelativeErrorEnable)
                                    pd = judgeconfigdata.slcAbsErrorValue + "mm";
                                else
                                    pd = "";
                            }
                            else
                            {
                                // Without the IsAbsAndRelative flag, the two enabled limits are
                                // joined with "或" rather than "且"; the single-limit cases are
                                // identical.
                                if (judgeconfigdata.slcAbsErrorEnable && judgeconfigdata.slcRelativeErrorEnable)
                                    pd = judgeconfigdata.slcAbsErrorValue + "或" + judgeconfigdata.slcRelativeErrorValue.ToString("0.0") + "%";
                                else if (!judgeconfigdata.slcAbsErrorEnable && judgeconfigdata.slcRelativeErrorEnable)
                                    pd = judgeconfigdata.slcRelativeErrorValue.ToString("0.0") + "%";
                                else if (judgeconfigdata.slcAbsErrorEnable && !judgeconfigdata.slcRelativeErrorEnable)
                                    pd = judgeconfigdata.slcAbsErrorValue + "mm";
                                else
                                    pd = "";
                            }
                        }
                        else
                        {
                            if (judgeconfigdata.IsAbsAndRelative)
                            {

                                if (judgeconfigdata.AbsErrorEnable && judgeconfigdata.RelativeErrorEnable)
                                    pd = judgeconfigdata.AbsErrorValue + "且" + judgeconfigdata.RelativeErrorValue.ToString("0.0") + "%";
                                else if (!judgeconfigdata.AbsErrorEnable && judgeconfigdata.RelativeErrorEnable)
                                    pd = judgeconfigdata.RelativeErrorValue.ToString("0.0") + "%";
                                else if (judgeconfigdata.AbsErrorEnable && !judgeconfigdata.RelativeErrorEnable)
                                    pd = judgeconfigdata.AbsErrorValue + "mm";
                                else
                                    pd = "";
                            }
                            else
                            {
                                if (judgeconfigdata.AbsErrorEnable && judgeconfigdata.RelativeErrorEnable)
                                    pd = judgeconfigdata.AbsErrorValue + "或" + judgeconfigdata.RelativeErrorValue.ToString("0.0") + "%";
                                else if (!judgeconfigdata.AbsErrorEnable && judgeconfigdata.RelativeErrorEnable)
                                    pd = judgeconfigdata.RelativeErrorValue.ToString("0.0") + "%";
                                else if (judgeconfigdata.AbsErrorEnable && !judgeconfigdata.RelativeErrorEnable)
                                    pd = judgeconfigdata.AbsErrorValue + "mm";
                                else
                                    pd = "";
                            }
                        }
                    }
                    else
                    {
                        // int.Parse throws when YL6 is empty or not an integer, and the catch
                        // block then returns "-2". The bands are below 4500, 4500 to 11999, and
                        // 12000 or more; for example, "5000" selects the Middle* limits.
                        if (int.Parse(carTested.YL6) < 4500)
                        {
                            // Each class writes its three limits separated by '|', so the outline
                            // segment holds one '|'-separated triple instead of a tolerance
                            // expression.
                            pd = judgeconfigdata.LightLength + "|" + judgeconfigdata.LightWidth + "|" + judgeconfigdata.LightHeight;
                        }
                        else if (int.Parse(carTested.YL6) < 12000)
                        {
                            pd = judgeconfigdata.MiddleLength + "|" + judgeconfigdata.MiddleWidth + "|" + judgeconfigdata.MiddleHeight;
                        }
                        else
                        {
                            pd = judgeconfigdata.HeavyLength + "|" + judgeconfigdata.HeavyWidth + "|" + judgeconfigdata.HeavyHeight;
                        }
                    }
                    // This separator closes the outline segment. The lb and zj segments follow,
                    // each closed the same way, so the field positions stay fixed even when a
                    // segment is empty.
                    pd += ";";

                    if (judgeconfigdata.lbIsAbsAndRelative)
                    {

                        if (judgeconfigdata.lbAbsErrorEnable && judgeconfigdata.lbRelativeErrorEnable)
                            pd += judgeconfigdata.lbAbsErrorValue + "且" + judgeconfigdata.lbRelativeErrorValue.ToString("0.0") + "%";
                        else if (!judgeconfigdata.lbAbsErrorEnable && judgeconfigdata.lbRelativeErrorEnable)
                            pd += judgeconfigdata.lbRelativeErrorValue.ToString("0.0") + "%";
                        else if (judgeconfigdata.lbAbsErrorEnable && !judgeconfigdata.lbRelativeErrorEnable)
                            pd += judgeconfigdata.lbAbsErrorValue + "mm";
                        else
                            pd += "";
                    }
                    else
                    {
                        if (judgeconfigdata.lbAbsErrorEnable && judgeconfigdata.lbRelativeErrorEnable)
                            pd += judgeconfigdata.lbAbsErrorValue + "或" + judgeconfigdata.lbRelativeErrorValue.ToString("0.0") + "%";
                        else if (!judgeconfigdata.lbAbsErrorEnable && judgeconfigdata.lbRelativeErrorEnable)
                            pd += judgeconfigdata.lbRelativeErrorValue.ToString("0.0") + "%";
                        else if (judgeconfigdata.lbAbsErrorEnable && !judgeconfigdata.lbRelativeErrorEnable)
                            pd += judgeconfigdata.lbAbsErrorValue + "mm";
                        else
                            pd += "";
                    }
                    pd += ";";
                    if (judgeconfigdata.zjIsAbsAndRelative)
                    {

                        if (judgeconfigdata.zjAbsErrorEnable && judgeconfigdata.zjRelativeErrorEnable)
                            pd += judgeconfigdata.zjAbsErrorValue + "且" + judgeconfigdata.zjRelativeErrorValue.ToString("0.0") + "%";
                        else if (!judgeconfigdata.zjAbsErrorEnable && judgeconfigdata.zjRelativeErrorEnable)
                            pd += judgeconfigdata.zjRelativeErrorValue.ToString("0.0") + "%";
                        else if (judgeconfigdata.zjAbsErrorEnable && !judgeconfigdata.zjRelativeErrorEnable)
                            pd += judgeconfigdata.zjAbsErrorValue + "mm";
                        else
                            pd += "";
                    }
                    else
                    {
                        if (judgeconfigdata.zjAbsErrorEnable && judgeconfigdata.zjRelativeErrorEnable)
                            pd += judgeconfigdata.zjAbsErrorValue + "或" + judgeconfigdata.zjRelativeErrorValue.ToString("0.0") + "%";
                        else if (!judgeconfigdata.zjAbsErrorEnable && judgeconfigdata.zjRelativeErrorEnable)
                            pd += judgeconfigdata.zjRelativeErrorValue.ToString("0.0") + "%";
                        else if (judgeconfigdata.zjAbsErrorEnable && !judgeconfigdata.zjRelativeErrorEnable)
                            pd += judgeconfigdata.zjAbsErrorValue + "mm";
                        else
                            pd += "";
                    }
                }
                else
                {
                    // The xc, xclb and xczj sets replace the outline, lb and zj sets used in the
                    // branch above. The formatting rules are the same, so the resulting string has
                    // the same three-segment layout.
                    if (judgeconfigdata.xcIsAbsAndRelative)
                    {

                        if (judgeconfigdata.xcAbsErrorEnable && judgeconfigdata.xcRelativeErrorEnable)
                            pd = judgeconfigdata.xcAbsErrorValue + "且" + judgeconfigdata.xcRelativeErrorValue.ToString("0.0") + "%";
                        else if (!judgeconfigdata.xcAbsErrorEnable && judgeconfigdata.xcRelativeErrorEnable)
                            pd = judgeconfigdata.xcRelativeErrorValue.ToString("0.0") + "%";
                        else if (judgeconfigdata.xcAbsErrorEnable && !judgeconfigdata.xcRelativeErrorEnable)
                            pd = judgeconfigdata.xcAbsErrorValue + "mm";
                        else
                            pd = "";
                    }
                    else
                    {
                        if (judgeconfigdata.xcAbsErrorEnable && judgeconfigdata.xcRelativeErrorEnable)
                            pd = judgeconfigdata.xcAbsErrorValue + "或" + judgeconfigdata.xcRelativeErrorValue.ToString("0.0") + "%";
                        else if (!judgeconfigdata.xcAbsErrorEnable && judgeconfigdata.xcRelativeErrorEnable)
                            pd = judgeconfigdata.xcRelativeErrorValue.ToString("0.0") + "%";
                        else if (judgeconfigdata.xcAbsErrorEnable && !judgeconfigdata.xcRelativeErrorEnable)
                            pd = judgeconfigdata.xcAbsErrorValue + "mm";
                        else
                            pd = "";
                    }
                    pd += ";";
                    if (judgeconfigdata.xclbIsAbsAndRelative)
                    {

                        if (judgeconfigdata.xclbAbsErrorEnable && judgeconfigdata.xclbRelativeErrorEnable)
                            pd += judgeconfigdata.xclbAbsErrorValue + "且" + judgeconfigdata.xclbRelativeErrorValue.ToString("0.0") + "%";
                        else if (!judgeconfigdata.xclbAbsErrorEnable && judgeconfigdata.xclbRelativeErrorEnable)
                            pd += judgeconfigdata.xclbRelativeErrorValue.ToString("0.0") + "%";
                        else if (judgeconfigdata.xclbAbsErrorEnable && !judgeconfigdata.xclbRelativeErrorEnable)
                            pd += judgeconfigdata.xclbAbsErrorValue + "mm";
                        else
                            pd += "";
                    }
                    else
                    {
                        if (judgeconfigdata.xclbAbsErrorEnable && judgeconfigdata.xclbRelativeErrorEnable)
                            pd += judgeconfigdata.xclbAbsErrorValue + "或" + judgeconfigdata.xclbRelativeErrorValue.ToString("0.0") + "%";
                        else if (!judgeconfigdata.xclbAbsErrorEnable && judgeconfigdata.xclbRelativeErrorEnable)
                            pd += judgeconfigdata.xclbRelativeErrorValue.ToString("0.0") + "%";
                        else if (judgeconfigdata.xclbAbsErrorEnable && !judgeconfigdata.xclbRelativeErrorEnable)
                            pd += judgeconfigdata.xclbAbsErrorValue + "mm";
                        else
                            pd += "";
                    }
                    pd += ";";

                    if (judgeconfigdata.xczjIsAbsAndRelative)
                    {

                        if (judgeconfigdata.xczjAbsErrorEnable && judgeconfigdata.xczjRelativeErrorEnable)
                            pd += judgeconfigdata.xczjAbsErrorValue + "且" + judgeconfigdata.xczjRelativeErrorValue.ToString("0.0") + "%";
                        else if (!judgeconfigdata.xczjAbsErrorEnable && judgeconfigdata.xczjRelativeErrorEnable)
                            pd += judgeconfigdata.xczjRelativeErrorValue.ToString("0.0") + "%";
                        else if (judgeconfigdata.xczjAbsErrorEnable && !judgeconfigdata.xczjRelativeErrorEnable)
                            pd += judgeconfigdata.xczjAbsErrorValue + "mm";
                        else
                            pd += "";
                    }
                    else
                    {
                        if (judgeconfigdata.xczjAbsErrorEnable && judgeconfigdata.xczjRelativeErrorEnable)
                            pd += judgeconfigdata.xczjAbsErrorValue + "或" + judgeconfigdata.xczjRelativeErrorValue.ToString("0.0") + "%";
                        else if (!judgeconfigdata.xczjAbsErrorEnable && judgeconfigdata.xczjRelativeErrorEnable)
                            pd += judgeconfigdata.xczjRelativeErrorValue.ToString("0.0") + "%";
                        else if (judgeconfigdata.xczjAbsErrorEnable && !judgeconfigdata.xczjRelativeErrorEnable)
                            pd += judgeconfigdata.xczjAbsErrorValue + "mm";
                        else
                            pd += "";
                    }
                }
                // This separator opens the fourth (weight) segment, which is appended in both
                // branches.
                pd += ";";
                // The order of checks matters. A CLLX containing "轻型", "微型" or "小型" takes the
                // Qwxzz limits even if it also starts with "N" or "M". The "M" branch writes only
                // an absolute value with "kg", while every other branch writes "abs或rel%".
                if (carTested.CLLX.Contains("轻型") || carTested.CLLX.Contains("微型") || carTested.CLLX.Contains("小型"))
                {
                    pd += judgeconfigdata.QwxzzabsError + "或" + judgeconfigdata.QwxzzrelError.ToString("0.0") + "%";
                }
                else if (carTested.CLLX.StartsWith("N"))
                {
                    pd += judgeconfigdata.DszzabsError + "或" + judgeconfigdata.DszzrelError.ToString("0.0") + "%";
                }
                else if (carTested.CLLX.StartsWith("M"))
                {
                    pd += judgeconfigdata.SlczzabsError + "kg";
                }
                else
                {
                    pd += judgeconfigdata.ZzxzzabsError + "或" + judgeconfigdata.ZzxzzrelError.ToString("0.0") + "%";
                }
                // The existing record for this CLID is loaded and then overwritten field by field.
                // Any field not assigned below keeps its stored value, and that value is later
                // read by the verdict check.
                SYS_MODEL.recordModel detectedModel = vcmlogin.getCarInfatDetectListByCLID(carTested.CLID);

                // A plate with a bracketed suffix is cut at the first '('. For example,
                // "ABC123(2)" is stored as "ABC123".
                if(carTested.CLHP.Contains('(')) detectedModel.CLHP = carTested.CLHP.Split('(')[0];
                else detectedModel.CLHP = carTested.CLHP;
                detectedModel.CLLX = carTested.CLLX;
                detectedModel.CZ = carTested.CZ;
                detectedModel.STATIONID = stationid;
                detectedModel.JCCS = carTested.Jccs;
                detectedModel.YL1 = carTested.YL1 == "0" ? "车辆年检" : "新车上牌";
                detectedModel.VIN = carTested.VIN;
                // Without a zj test, a placeholder with four ';'-separated fields is stored. Its
                // fourth field is empty, so the verdict check below can index it without failing
                // and never sees "不合格" there.
                if (carTested.ZJ)
                    detectedModel.YL4 = vehicleprofile.zj;
                else
                    detectedModel.YL4 = "////;////;////;";
                detectedModel.YL5 = pd;
                detectedModel.HPZL = carTested.Hpzl;
                detectedModel.Fdjhm = carTested.Fdjhm;
                detectedModel.Ppxh = carTested.Ppxh;
                detectedModel.CPYS = carTested.CPYS;
                detectedModel.LWH = carTested.LWH;
                detectedModel.LB = carTested.LB;
                detectedModel.ZJ = carTested.ZJ;
                detectedModel.HX = carTested.HX;
                detectedModel.ZBZL = carTested.ZBZL;
                // Packs seven row indices into one '/'-separated string with a trailing '/'. For
                // example, the values 10, 20, 30, 40, 50, 60 and 70 give "10/20/30/40/50/60/70/".
                detectedModel.YL6 = maxFrontRow.ToString() + "/" + maxBackRow + "/" + maxHighRow + "/" + maxLeftWideRow + "/" + maxRightWideRow + "/" + gcStartRow + "/" + qycEndRow + "/";
                // The raw YL6 value from carTested, which is also used for the weight-class bands
                // above, is kept in YL7.
                detectedModel.YL7 = carTested.YL6;
                detectedModel.YL8 = ccy + ";" + jsy;
                detectedModel.JCSJ = DateTime.Now;

                #region 大雷获取数据
                // All eighteen axle fields are cleared first. When data is present, only the
                // groups whose checked value is non-zero are filled, so groups for absent axles
                // stay empty instead of showing "0".
                detectedModel.DLYZZLZ = "";
                detectedModel.DLYZYLZ = "";
                detectedModel.DLYZLZ = "";
                detectedModel.DLEZZLZ = "";
                detectedModel.DLEZYLZ = "";
                detectedModel.DLEZLZ = "";
                detectedModel.DLSANZZLZ = "";
                detectedModel.DLSANZYLZ = "";
                detectedModel.DLSANZLZ = "";
                detectedModel.DLSIZZLZ = "";
                detectedModel.DLSIZYLZ = "";
                detectedModel.DLSIZLZ = "";
                detectedModel.DLWUZZLZ = "";
                detectedModel.DLWUZYLZ = "";
                detectedModel.DLWUZLZ = "";
                detectedModel.DLLZZLZ = "";
                detectedModel.DLLZYLZ = "";
                detectedModel.DLLZLZ = "";

                // DLZZBZ and DLCZS are written in both branches; DLZZBZ comes out "Y" here and "N"
                // in the else branch.
                if (daleizzbz)
                {
                    detectedModel.DLZZBZ = daleizzbz ? "Y" : "N";
                    detectedModel.DLCZS = daleiczs.ToString();

                    // Each group of three fields is filled only when its checked dalei value is
                    // non-zero.
                    if (daleiyzlz != 0)
                    {
                        detectedModel.DLYZZLZ = daleiyzzlz.ToString();
                        detectedModel.DLYZYLZ = daleiyzylz.ToString();
                        detectedModel.DLYZLZ = daleiyzlz.ToString();
                    }
                    if (daleiezlz != 0)
                    {
                        detectedModel.DLEZZLZ = daleiezzlz.ToString();
                        detectedModel.DLEZYLZ = daleiezylz.ToString();
                        detectedModel.DLEZLZ = daleiezlz.ToString();
                    }
                    if (daleisanzlz != 0)
                    {
                        detectedModel.DLSANZZLZ = daleisanzzlz.ToString();
                        detectedModel.DLSANZYLZ = daleisanzylz.ToString();
                        detectedModel.DLSANZLZ = daleisanzlz.ToString();
                    }
                    if (daleisizlz != 0)
                    {
                        detectedModel.DLSIZZLZ = daleisizzlz.ToString();
                        detectedModel.DLSIZYLZ = daleisizylz.ToString();
                        detectedModel.DLSIZLZ = daleisizlz.ToString();
                    }
                    if (daleiwuzlz != 0)
                    {
                        detectedModel.DLWUZZLZ = daleiwuzzlz.ToString();
                        detectedModel.DLWUZYLZ = daleiwuzylz.ToString();
                        detectedModel.DLWUZLZ = daleiwuzlz.ToString();
                    }
                    if (daleilzzlz != 0)
                    {
                        detectedModel.DLLZZLZ = daleilzzlz.ToString();
                        detectedModel.DLLZYLZ = daleilzylz.ToString();
                        detectedModel.DLLZLZ = daleilzlz.ToString();
                    }
                }
                else
                {
                    detectedModel.DLZZBZ = daleizzbz ? "Y" : "N";
                    detectedModel.DLCZS = daleiczs.ToString();

                    detectedModel.DLYZZLZ = "";
                    detectedModel.DLYZYLZ = "";
                    detectedModel.DLYZLZ = "";
                    detectedModel.DLEZZLZ = "";
                    detectedModel.DLEZYLZ = "";
                    detectedModel.DLEZLZ = "";
                    detectedModel.DLSANZZLZ = "";
                    detectedModel.DLSANZYLZ = "";
                    detectedModel.DLSANZLZ = "";
                    detectedModel.DLSIZZLZ = "";
                    detectedModel.DLSIZYLZ = "";
                    detectedModel.DLSIZLZ = "";
                    detectedModel.DLWUZZLZ = "";
                    detectedModel.DLWUZYLZ = "";
                    detectedModel.DLWUZLZ = "";
                    detectedModel.DLLZZLZ = "";
                    detectedModel.DLLZYLZ = "";
                    detectedModel.DLLZLZ = "";
                }

                #endregion 大雷获取数据

                // Measured length, width and height are stored only for outline tests. Each error
                // text is written only when the matching standard value is non-empty. For example,
                // an absolute error of 30 and a relative error of 0.5 give "30(0.50%)".
                if (carTested.LWH)
                {
                    detectedModel.LENGTH = vehicleprofile.length.ToString();
                    detectedModel.WIDTH = vehicleprofile.width.ToString();
                    detectedModel.HEIGHT = vehicleprofile.height.ToString();
                    if (carTested.LENGTHBZ != "")
                        detectedModel.LENGTHWC = vehicleprofile.lengthabswc + "(" + vehicleprofile.lengthwc.ToString("0.00") + "%)";
                    else
                        detectedModel.LENGTHWC = "";
                    if (carTested.WIDTHBZ != "")
                        detectedModel.WIDTHWC = vehicleprofile.widthabswc + "(" + vehicleprofile.widthwc.ToString("0.00") + "%)";
                    else
                        detectedModel.WIDTHWC = "";
                    if (carTested.HEIGHTBZ != "")
                        detectedModel.HEIGHTWC = vehicleprofile.heightabswc + "(" + vehicleprofile.heightwc.ToString("0.00") + "%)";
                    else
                        detectedModel.HEIGHTWC = "";
                }
                if (carTested.LB)
                {
                    detectedModel.LBLEFT = vehicleprofile.leftSideBoard.ToString();
                    detectedModel.LBRIGHT = vehicleprofile.rightSideBoard.ToString();
                    // The left and right errors are combined into one string, with left first and
                    // each relative value in brackets. For example, left 12 and 0.4, right 8 and
                    // 0.3 give "12(0.40%)/8(0.3%)".
                    if (carTested.LBBZ != "")
                        detectedModel.LBWC = vehicleprofile.lbleftabswc + "(" + vehicleprofile.lbleftwc.ToString("0.00") + "%)/" +
                                         vehicleprofile.lbrightabswc + "(" + vehicleprofile.lbrightwc.ToString("0.0") + "%)";
                    else
                        detectedModel.LBWC = "";
                }
                // The HX dimensions are stored, but their error fields are always set empty here.
                if (carTested.HX)
                {
                    detectedModel.HXLENGTH = vehicleprofile.hxlength.ToString();
                    detectedModel.HXWIDTH = vehicleprofile.hxwidth.ToString();
                    detectedModel.HXHEIGHT = vehicleprofile.hxheight.ToString();
                    detectedModel.HXWIDTHWC = "";
                    detectedModel.HXHEIGHTWC = "";
                    detectedModel.HXLENGTHWC = "";
                }
                // The standards and per-item verdicts are copied only for outline tests. Otherwise
                // the verdict check below reads whatever LENGTHPD and the other verdict fields the
                // loaded record already held.
                if (carTested.LWH)
                {
                    detectedModel.GB1589ISUSE = backdata.Gb1589;
                    detectedModel.GB1589LENGTH = vehicleprofile.totallengthxz.ToString();
                    detectedModel.GB1589WIDTH = vehicleprofile.totalwidthxz.ToString();
                    detectedModel.GB1589HEIGHT = vehicleprofile.totalheightxz.ToString();
                    detectedModel.WIDTHBZ = carTested.WIDTHBZ;
                    detectedModel.LENGTHBZ = carTested.LENGTHBZ;
                    detectedModel.HEIGHTBZ = carTested.HEIGHTBZ;
                    detectedModel.LBBZ = carTested.LBBZ;
                    detectedModel.HXWIDTHBZ = carTested.HXWIDTHBZ;
                    detectedModel.HXLENGTHBZ = carTested.HXLENGTHBZ;
                    detectedModel.HXHEIGHTBZ = carTested.HXHEIGHTBZ;
                    detectedModel.LENGTHPD = vehicleprofile.lengthpd;
                    detectedModel.WIDTHPD = vehicleprofile.widthpd;
                    detectedModel.HEIGHTPD = vehicleprofile.heightpd;
                    detectedModel.HXWIDTHPD = vehicleprofile.hxwidthpd;
                    detectedModel.LBPD = vehicleprofile.lbpd;
                    detectedModel.HXLENGTHPD = vehicleprofile.hxlengthpd;
                    detectedModel.HXHEIGHTPD = vehicleprofile.hxheightpd;
                }
                if (carTested.ZBZL)
                {
                    // GCZBZL is stored as "zbzlwcstring;zbzlpd". The verdict check reads index 1
                    // of this string, which is zbzlpd as long as zbzlwcstring itself contains no
                    // ';'.
                    detectedModel.QYCZBZL = vehicleprofile.zbzlbzstirng;
                    detectedModel.GCZBZL = vehicleprofile.zbzlwcstring + ";" + vehicleprofile.zbzlpd;
                    detectedModel.ZCZBZL = vehicleprofile.zbzlstring;
                }

                // The record is marked "不合格" if any of these fails: LENGTHPD, WIDTHPD, HEIGHTPD,
                // HXWIDTHPD, LBPD, the fourth ';' field of YL4, or the second ';' field of GCZBZL.
                // Both Split calls throw if the string has too few fields, and the catch block
                // then returns "-2".
                if (detectedModel.LENGTHPD == "不合格" || detectedModel.WIDTHPD == "不合格" || detectedModel.HEIGHTPD == "不合格" || detectedModel.HXWIDTHPD == "不合格" || detectedModel.LBPD == "不合格" || detectedModel.YL4.Split(';')[3] == "不合格"
                    || detectedModel.GCZBZL.Split(';')[1] == "不合格")
                {
                    detectedModel.PDJG = "不合格";
                }
                else
                {
                    detectedModel.PDJG = "合格";
                }

                // The record key is the CLID. It names the image files and the contour file, is
                // passed to the upload step, and is the method's return value.
                detectedModel.LSH = carTested.CLID;

                // The weight result is also sent through saveZbzlToCd, but only when weight was
                // tested, the network mode is not standalone, a weight string exists, and
                // saveResultToCd is enabled.
                if(carTested.ZBZL&&backdata.NetMode!=netmode_单机检测)
                {
                    if(detectedModel.ZCZBZL!=""&&zbzlconfigdata.saveResultToCd)
                    {
                        saveZbzlToCd(detectedModel.HPZL, detectedModel.CLHP, detectedModel.VIN, detectedModel.ZCZBZL, detectedModel.JCSJ);
                    }
                }

                // Photos and contour files are produced only for outline tests; otherwise YL3 is
                // cleared.
                if (carTested.LWH)
                {
                    SYS_MODEL.IMAGEModel imu = new SYS_MODEL.IMAGEModel();
                    imu.LSH = detectedModel.LSH;
                    // The file names start as LSH plus "Front.jpg" or "Back.jpg".
                    // CreateVehiclePicturePath receives each name by ref, and the resulting paths
                    // are what get stored in imu.
                    string imgfrontdir = imu.LSH + "Front.jpg";
                    string imgbackdir = imu.LSH + "Back.jpg";
                    CreateVehiclePicturePath(startup, ref imgfrontdir);
                    CreateVehiclePicturePath(startup, ref imgbackdir);
                    imu.IMAGEFRONTDIR = imgfrontdir;
                    imu.IMAGEBACKDIR = imgbackdir;
                    // Assumes a four-character ".jpg" ending. For example, "…123Front.jpg" becomes
                    // "…123FrontLaser.jpg".
                    string imgfrontlaserdir = imgfrontdir.Remove(imgfrontdir.Length - 4, 4) + "Laser.jpg";
                    string imgbacklaserdir = imgbackdir.Remove(imgbackdir.Length - 4, 4) + "Laser.jpg";

                    // An empty capture path skips that photo, but the path is still recorded in
                    // imu. When compression is on, the image goes through zoomauto, which receives
                    // PicSize as its last argument only if isChangePicSize is set and 0 otherwise.
                    // When compression is off, the file is copied and any existing file is
                    // overwritten.
                    if (FrontCapturePath != "")
                    {
                        if (backdata.isCompressPic)
                        {
                            Image imgfrontsource = System.Drawing.Image.FromFile(FrontCapturePath.Replace('\\', '/'));
                            Image imgdestFront = null;
                            if (backdata.isChangePicSize) imgdestFront = zoomauto(imgfrontsource, backdata.PicWidth, backdata.PicHeight, backdata.PicSize);
                            else imgdestFront = zoomauto(imgfrontsource, backdata.PicWidth, backdata.PicHeight, 0);
                            // The first character of the stored relative path is dropped before
                            // appending it to startup, and backslashes are turned into forward
                            // slashes before saving.
                            imgdestFront.Save((startup + imgfrontdir.Remove(0, 1)).Replace('\\', '/'));
                        }
                        else
                        {
                            File.Copy(FrontCapturePath, startup + imgfrontdir.Remove(0, 1), true);
                        }
                    }
                    if (BackCapturePath != "")
                    {
                        if (backdata.isCompressPic)
                        {
                            Image imgbacksource = System.Drawing.Image.FromFile(BackCapturePath.Replace('\\', '/'));
                            Image imgdestBack = null;
                            if (backdata.isChangePicSize) imgdestBack = zoomauto(imgbacksource, backdata.PicWidth, backdata.PicHeight, backdata.PicSize);
                            else imgdestBack = zoomauto(imgbacksource, backdata.PicWidth, backdata.PicHeight, 0);
                            imgdestBack.Save((startup + imgbackdir.Remove(0, 1)).Replace('\\', '/'));
                        }
                        else
                        {
                            File.Copy(BackCapturePath, startup + imgbackdir.Remove(0, 1), true);
                        }
                    }

                    // The picture paths are registered for this record before the record itself is
                    // saved further down.
                    vcmlogin.saveImageDir(imu);

                    // saveContourInf writes the contour data under the record key and returns the
                    // written file's path through filename. That path becomes YL3 and is then used
                    // to show the 3D view.
                    ini.INIIO.saveContourInf(contourToSaveDataState + contourToSaveData, vehicleAreaToSave, vehicle2DcontourToSave, detectedModel.LSH, ref filename);
                    detectedModel.YL3 = filename;
                    vehicleLength = vehicleprofile.length;
                    vehicleheight = vehicleprofile.height;
                    // isManu selects which of the two forms displays the contour.
                    if (stationinfdata.isManu)
                        basicformM.displayVehicle3D(System.Windows.Forms.Application.StartupPath + detectedModel.YL3.Remove(0, 1));
                    else
                        basicform.displayVehicle3D(System.Windows.Forms.Application.StartupPath + detectedModel.YL3.Remove(0, 1));

                    // The two rendered views are written to fixed files under "\picture", which
                    // are overwritten for every vehicle. They are copied to the per-record Laser
                    // paths only when Picture2Dsaved is "Y".
                    if (printcontrol.init_data(startup +filename.Remove(0,1)))
                    {
                        Emgu.CV.CvInvoke.cvSaveImage(startup + "\\picture\\laserFront.jpg", printcontrol.img1, IntPtr.Zero);
                        Emgu.CV.CvInvoke.cvSaveImage(startup + "\\picture\\laserTop.jpg", printcontrol.img2, IntPtr.Zero);

                        if (backdata.Picture2Dsaved == "Y")
                        {
                            File.Copy(startup + "\\picture\\laserFront.jpg", startup + imgfrontlaserdir.Remove(0, 1), true);
                            File.Copy(startup + "\\picture\\laserTop.jpg", startup + imgbacklaserdir.Remove(0, 1), true);
                        }
                    }
                }
                else
                {
                    detectedModel.YL3 = "";
                }

                // All steps after a successful save depend on it; a failed save skips them and
                // returns "-2".
                if (vcmlogin.saveCarDetect(detectedModel))
                {
                    // Any pending modification entry for this key is removed once the new record
                    // is stored.
                    vcmlogin.deleteModifyRecord(detectedModel.LSH);

                    // Depending on carinf, the input file for mode 3 or the command flag for mode
                    // 4 is deleted, so the same input is not processed again.
                    if (backdata.carinf == 3)
                    {
                        if (File.Exists(@"C:\jcdatatxt\carinfo.ini")) File.Delete(@"C:\jcdatatxt\carinfo.ini");
                    }
                    if (backdata.carinf == 4)
                    {
                        if (File.Exists(@"C:\jcdatatxt\TestCmd.flag")) File.Delete(@"C:\jcdatatxt\TestCmd.flag");
                    }

                    // With auto-upload on, a passing record is uploaded. A failing record is held
                    // for manual upload when checkBoxZGLJC is checked, or when label45 is yellow,
                    // in which case buttonManualTest is also shown. In every other case the
                    // failing record is uploaded as well.
                    if (backdata.AutoUpload)
                    {
                        if (detectedModel.PDJG == "合格")
                        {
                            autoUpload(detectedModel.LSH);
                            button4.BackColor = Color.Transparent;
                            textBox1.AppendText("自动上传结果成功\r\n");
                        }
                        else if(checkBoxZGLJC.Checked)
                        {
                            // The orange colour on button4 marks that the upload is still pending,
                            // and the transparent colour set after autoUpload clears that mark.
                            button4.BackColor = Color.FromArgb(255, 128, 0);
                            textBox1.AppendText("未上传结果，需要手动点\"上传\"上传结果\r\n");
                        }
                        else
                        {
                            if (label45.ForeColor == Color.Yellow)
                            {
                                button4.BackColor = Color.FromArgb(255, 128, 0);
                                textBox1.AppendText("未上传结果，需要手动点\"上传\"上传结果\r\n");
                                buttonManualTest.Visible = true;
                            }
                            else
                            {
                                autoUpload(detectedModel.LSH);
                                button4.BackColor = Color.Transparent;
                                textBox1.AppendText("自动上传结果成功\r\n");
                            }
                        }

                    }
                    else
                    {
                        button4.BackColor = Color.FromArgb(255, 128, 0);
                        textBox1.AppendText("未上传结果，需要手动点\"上传\"上传结果\r\n");
                    }
                    isCarWaitOnNet = false;
                    return detectedModel.LSH;
                }
                isCarWaitOnNet = false;
                return "-2";
            }
            catch (Exception err)
            {
                // Any exception from the steps above ends here. It is written to the log and to a
                // status file with code "-3", while the caller still receives "-2".
                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：保存结果时出现异常:" + err.Message);
                writeStatusFile(carTested.CLID, carTested.CLHP, carTested.Hpzl,"-3", "保存结果时出现异常:" + err.Message);
                return "-2";
            }
        }

        /// <summary>
        /// Looks up one row by inspection serial number and reports the outcome through code. The
        /// codes are "1" when a row is found, "0" when there is no row or no table, and "-1" on any
        /// exception, with msg holding the exception text. dazbzldata is filled only when code is
        /// "1"; otherwise it remains a fresh dazbzlinf.
        /// </summary>
        private void readZbzlFromDl(string jylsh,out string code,out string msg,out dazbzlinf dazbzldata)
        {
            // All out parameters are assigned before the try block, so every return path leaves
            // them set.
            code = "";
            msg = "";
            dazbzldata=new dazbzlinf();
            try
            {
                System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection();

                string value = "";
                // The .udl file is read from the application's startup folder, using the system
                // default encoding.
                string udlName = System.Windows.Forms.Application.StartupPath + "\\大雷整备质量数据库.udl";
                StreamReader sr = new StreamReader(udlName, Encoding.Default);

                // 三行中第三行为连接字符串
                for (int i = 0; i < 3;)
                {
                    // Reads three lines and keeps only the last one read. A file with fewer than
                    // three lines leaves value null, and the failure that follows is caught by the
                    // outer handler.
                    value = sr.ReadLine();
                    i++;
                }
                conn.ConnectionString = value;
                conn.Open();
                try
                {
                    ini.INIIO.saveLogInf("连接数据库成功");
                    // The query uses a positional '?' placeholder, so OLE DB binds the added
                    // parameter by its order, not by its name. A null serial number is sent as an
                    // empty string.
                    string sql = "select * from vw_interface_18R06 where jclsh = ?";
                    System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter(sql, conn);
                    adapter.SelectCommand.Parameters.AddWithValue("@jclsh", jylsh ?? "");
                    DataSet ds = new DataSet();
                    adapter.Fill(ds, "整备质量");
                    DataTable resultdTable = ds.Tables["整备质量"];
                    if (resultdTable != null)
                    {
                        if (resultdTable.Rows.Count > 0)
                        {
                            // Only the first row is used, even if several rows share the same
                            // serial number.
                            code = "1";
                            msg = "";
                            dazbzldata.jylsh = resultdTable.Rows[0]["jclsh"].ToString();
                            dazbzldata.hpzl = resultdTable.Rows[0]["hpzl"].ToString();
                            dazbzldata.cllx = resultdTable.Rows[0]["cllx"].ToString();
                            dazbzldata.hphm = resultdTable.Rows[0]["hphm"].ToString();
                            dazbzldata.clsbdh = resultdTable.Rows[0]["clsbdh"].ToString();
                            dazbzldata.cpxh = resultdTable.Rows[0]["cpxh"].ToString();
                            dazbzldata.csys = resultdTable.Rows[0]["csys"].ToString();
                            dazbzldata.zbzl = resultdTable.Rows[0]["zbzl"].ToString();
                            dazbzldata.clzbzl = resultdTable.Rows[0]["clzbzl"].ToString();
                            // A zbzlpd of "0" maps to "未检" and "1" maps to "合格"; any other value,
                            // including an empty one, maps to "不合格".
                            dazbzldata.zbzlpd = resultdTable.Rows[0]["zbzlpd"].ToString()=="0"?"未检" : resultdTable.Rows[0]["zbzlpd"].ToString() == "1" ? "合格" : "不合格";
                        }
                        else
                        {
                            code = "0";
                        }
                    }
                    else code = "0";
                }
                catch (Exception ex)
                {
                    // Query failures are caught here, so execution still reaches conn.Close below.
                    ini.INIIO.saveLogInf("读取大雷数据库发生异常:"+ex.Message);
                    code = "-1";
                    msg = ex.Message;
                }
                conn.Close();
            }
            catch (Exception ex)
            {
                // Failures while reading the .udl file or opening the connection land here and
                // also set code to "-1".
                ini.INIIO.saveLogInf("链接到大雷数据库失败:"+ex.Message);
                code = "-1";
                msg = ex.Message;
            }
        }
    }
}
