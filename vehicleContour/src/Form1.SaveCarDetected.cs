/*
 * Assembles and saves the result of one vehicle measurement. It builds a tolerance summary string
 * from the judging configuration, then fills a record from the tested vehicle, the measured
 * profile and the axle-load values held on the form. The record is stored through vcmlogin along
 * with its image paths. On the way it reads and advances the line's serial counter and copies or
 * resizes the captured photos into per-record files; for outline tests it also writes the contour
 * file, shows it in 3D and renders laser images. After a successful store it removes the modify
 * record and input flag files, then either uploads the result or marks it for manual upload,
 * depending on the verdict and the UI state.
 */
using ini;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.Sockets;
using System.Security;
using System.Security.Cryptography;
using System.Windows.Forms;
using SYS_MODEL;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Microsoft.VisualBasic.PowerPacks;
using System.Drawing.Text;
using Microsoft.DirectX;
using Microsoft.DirectX.DirectInput;
using Emgu.CV;

namespace vehicleContour
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns the serial number (LSH) of the stored record, or "-2" when saveCarDetect reports
        /// failure or any exception is thrown. It reads form state filled by the measurement
        /// (carTested, vehicleprofile, judgeconfigdata, backdata, the dalei* axle values, capture
        /// paths, row indices), and it clears isCarWaitOnNet on both exits that are not caused by
        /// an exception.
        /// </summary>
        private string saveCarDetected(cllxModel model)
        {
            try
            {
                // jcxm becomes the YL5 summary: three ';'-separated tolerance segments, a ';',
                // then the weight tolerance. Trace: YL1 "0", JudgeMethod 0, CLLX starting with N,
                // slcIsAbsAndRelative false, both slc errors on with 50 and 2, lb absolute only
                // with 30, zj with neither on, Dszz values 500 and 3. That gives
                // "50或2.0%;30mm;;500或3%".
                string jcxm = "";
                //保存各检测项目的误差限值，以";"分隔
                if (carTested.YL1 == "0")
                {
                    // Only JudgeMethod 0 or 2 uses error-limit text for the first segment. Any
                    // other value takes the length-band branch below, which stores fixed L|W|H
                    // limits instead.
                    if (judgeconfigdata.JudgeMethod == 0 || judgeconfigdata.JudgeMethod == 2) //都不判定和按照国家标准
                    {
                        // Types whose CLLX starts with M or N read the slc* settings. All other
                        // types read the unprefixed settings, so the two families can carry
                        // different limits.
                        if (carTested.CLLX.StartsWith("M") || carTested.CLLX.StartsWith("N"))
                        {
                            // The IsAbsAndRelative flag only chooses the joining word when both
                            // errors are enabled: true joins with 且 (and), false with 或 (or). With
                            // one error enabled the text is that value alone, ending in mm for
                            // absolute or in % with one decimal for relative. With neither enabled
                            // the segment is empty, but its ';' separator is still added later.
                            if (judgeconfigdata.slcIsAbsAndRelative)
                            {
                                if (judgeconfigdata.slcAbsErrorEnable && judgeconfigdata.slcRelativeErrorEnable)
                                    jcxm = judgeconfigdata.slcAbsErrorValue + "且" + judgeconfigdata.slcRelativeErrorValue.ToString("0.0") + "%";                                  
                                else if (!judgeconfigdata.slcAbsErrorEnable && judgeconfigdata.slcRelativeErrorEnable)
                                    jcxm = judgeconfigdata.slcRelativeErrorValue.ToString("0.0") + "%";
                                else if (judgeconfigdata.slcAbsErrorEnable && !judgeconfigdata.slcRelativeErrorEnable)
                                    jcxm = judgeconfigdata.slcAbsErrorValue + "mm";
                                else
                                    jcxm = "";
                            }
                            else
                            {
                                // Same four cases as above, but both limits are joined with 或. For
                                // example, 50 and 1.5 give "50或1.5%"; the absolute value carries
                                // no mm when paired.
                                if (judgeconfigdata.slcAbsErrorEnable && judgeconfigdata.slcRelativeErrorEnable)
                                    jcxm = judgeconfigdata.slcAbsErrorValue + "或" + judgeconfigdata.slcRelativeErrorValue.ToString("0.0") + "%";
                                else if (!judgeconfigdata.slcAbsErrorEnable && judgeconfigdata.slcRelativeErrorEnable)
                                    jcxm = judgeconfigdata.slcRelativeErrorValue.ToString("0.0") + "%";
                                else if (judgeconfigdata.slcAbsErrorEnable && !judgeconfigdata.slcRelativeErrorEnable)
                                    jcxm = judgeconfigdata.slcAbsErrorValue + "mm";
                                else
                                    jcxm = "";
                            }
                        }

                        else
                        {
                            // General vehicle types follow the same pattern with the unprefixed
                            // AbsError/RelativeError fields and IsAbsAndRelative.
                            if (judgeconfigdata.IsAbsAndRelative)
                            {
                                if (judgeconfigdata.AbsErrorEnable && judgeconfigdata.RelativeErrorEnable)
                                    jcxm = judgeconfigdata.AbsErrorValue + "且" + judgeconfigdata.RelativeErrorValue.ToString("0.0") + "%";
                                else if (!judgeconfigdata.AbsErrorEnable && judgeconfigdata.RelativeErrorEnable)
                                    jcxm = judgeconfigdata.RelativeErrorValue.ToString("0.0") + "%";
                                else if (judgeconfigdata.AbsErrorEnable && !judgeconfigdata.RelativeErrorEnable)
                                    jcxm = judgeconfigdata.AbsErrorValue + "mm";
                                else
                                    jcxm = "";
                            }
                            else
                            {
                                if (judgeconfigdata.AbsErrorEnable && judgeconfigdata.RelativeErrorEnable)
                                    jcxm = judgeconfigdata.AbsErrorValue + "或" + judgeconfigdata.RelativeErrorValue.ToString("0.0") + "%";
                                else if (!judgeconfigdata.AbsErrorEnable && judgeconfigdata.RelativeErrorEnable)
                                    jcxm = judgeconfigdata.RelativeErrorValue.ToString("0.0") + "%";
                                else if (judgeconfigdata.AbsErrorEnable && !judgeconfigdata.RelativeErrorEnable)
                                    jcxm = judgeconfigdata.AbsErrorValue + "mm";
                                else
                                    jcxm = "";
                            }
                        }                                            
                    }
                    else //按照车长分档取长宽高限值
                    {
                        //判断车长的全身
                        if (int.Parse(carTested.YL6) < 4500)
                        {
                            // carTested.YL6 is parsed as the vehicle length. Below 4500 takes the
                            // Light limits, 4500 to 11999 the Middle ones, and 12000 or more the
                            // Heavy ones; "4500" lands in Middle. A non-numeric YL6 makes
                            // int.Parse throw, which ends in the catch and a "-2" result.
                            jcxm = judgeconfigdata.LightLength.ToString() + "|" + judgeconfigdata.LightWidth.ToString() + "|" + judgeconfigdata.LightHeight.ToString();
                        }
                        else if (int.Parse(carTested.YL6) >= 4500 && int.Parse(carTested.YL6) < 12000)
                        {
                            jcxm = judgeconfigdata.MiddleLength.ToString() + "|" + judgeconfigdata.MiddleWidth.ToString() + "|" + judgeconfigdata.MiddleHeight.ToString();
                        }
                        else
                        {
                            jcxm = judgeconfigdata.HeavyLength.ToString() + "|" + judgeconfigdata.HeavyWidth.ToString() + "|" + judgeconfigdata.HeavyHeight.ToString();
                        }
                    }
                    // Closes the first segment. The ';' is added even when the segment is empty,
                    // so every later segment keeps its position.
                    jcxm = jcxm + ";";
                    //判断全长的计算处理方法
                    if (judgeconfigdata.lbIsAbsAndRelative)
                    {
                        // The second segment uses the lb* settings with the same and/or rule and
                        // single-value suffixes. It is appended to jcxm rather than replacing it.
                        if (judgeconfigdata.lbAbsErrorEnable && judgeconfigdata.lbRelativeErrorEnable)
                            jcxm = jcxm + judgeconfigdata.lbAbsErrorValue + "且" + judgeconfigdata.lbRelativeErrorValue.ToString("0.0") + "%";
                        else if (!judgeconfigdata.lbAbsErrorEnable && judgeconfigdata.lbRelativeErrorEnable)
                            jcxm = jcxm + judgeconfigdata.lbRelativeErrorValue.ToString("0.0") + "%";
                        else if (judgeconfigdata.lbAbsErrorEnable && !judgeconfigdata.lbRelativeErrorEnable) 
                            jcxm = jcxm + judgeconfigdata.lbAbsErrorValue + "mm";
                        else
                            jcxm = jcxm + "";
                    }
                    else
                    {
                        if (judgeconfigdata.lbAbsErrorEnable && judgeconfigdata.lbRelativeErrorEnable) 
                            jcxm = jcxm +judgeconfigdata.lbAbsErrorValue + "或"+judgeconfigdata.lbRelativeErrorValue.ToString("0.0") + "%";
                        else if(!judgeconfigdata.lbAbsErrorEnable && judgeconfigdata.lbRelativeErrorEnable)
                            jcxm = jcxm + judgeconfigdata.lbRelativeErrorValue.ToString("0.0") + "%";
                        else if (judgeconfigdata.lbAbsErrorEnable && !judgeconfigdata.lbRelativeErrorEnable)
                            jcxm = jcxm + judgeconfigdata.lbAbsErrorValue + "mm";
                        else
                            jcxm = jcxm + "";
                    }

                    // Separates the lb segment from the zj segment, again whether or not lb
                    // produced text.
                    jcxm = jcxm + ";";

                    //判断最宽处的计算处理方法
                    if (judgeconfigdata.zjIsAbsAndRelative)
                    {
                        // The third segment uses the zj* settings. No ';' follows it here, because
                        // the shared one after both branches closes it.
                        if (judgeconfigdata.zjAbsErrorEnable && judgeconfigdata.zjRelativeErrorEnable)
                            jcxm = jcxm + judgeconfigdata.zjAbsErrorValue + "且" + judgeconfigdata.zjRelativeErrorValue.ToString("0.0") + "%";
                        else if (!judgeconfigdata.zjAbsErrorEnable && judgeconfigdata.zjRelativeErrorEnable)
                            jcxm = jcxm + judgeconfigdata.zjRelativeErrorValue.ToString("0.0") + "%";
                        else if (judgeconfigdata.zjAbsErrorEnable && !judgeconfigdata.zjRelativeErrorEnable)
                            jcxm = jcxm + judgeconfigdata.zjAbsErrorValue + "mm";
                        else
                            jcxm = jcxm + "";
                    }
                    else
                    {
                        if (judgeconfigdata.zjAbsErrorEnable && judgeconfigdata.zjRelativeErrorEnable)
                            jcxm = jcxm + judgeconfigdata.zjAbsErrorValue + "或" + judgeconfigdata.zjRelativeErrorValue.ToString("0.0") + "%";
                        else if (!judgeconfigdata.zjAbsErrorEnable && judgeconfigdata.zjRelativeErrorEnable)
                            jcxm = jcxm + judgeconfigdata.zjRelativeErrorValue.ToString("0.0") + "%";
                        else if (judgeconfigdata.zjAbsErrorEnable && !judgeconfigdata.zjRelativeErrorEnable)
                            jcxm = jcxm + judgeconfigdata.zjAbsErrorValue + "mm";
                        else
                            jcxm = jcxm + "";
                    }
                }
                else
                {
                    //后视处理方法是：绝对误差值和相对误差值

                    if (judgeconfigdata.xcIsAbsAndRelative)
                    {
                        // When YL1 is anything other than "0", the three segments come from the
                        // xc*, xclb* and xczj* settings. This branch does not depend on vehicle
                        // type or JudgeMethod, and the first assignment replaces jcxm instead of
                        // appending.
                        if (judgeconfigdata.xcAbsErrorEnable && judgeconfigdata.xcRelativeErrorEnable)
                            jcxm = judgeconfigdata.xcAbsErrorValue + "且" + judgeconfigdata.xcRelativeErrorValue.ToString("0.0") + "%";
                        else if (!judgeconfigdata.xcAbsErrorEnable && judgeconfigdata.xcRelativeErrorEnable)
                            jcxm = judgeconfigdata.xcRelativeErrorValue.ToString("0.0") + "%";
                        else if (judgeconfigdata.xcAbsErrorEnable && !judgeconfigdata.xcRelativeErrorEnable)
                            jcxm = judgeconfigdata.xcAbsErrorValue + "mm";
                        else
                            jcxm = "";
                    }
                    else
                    {
                        if (judgeconfigdata.xcAbsErrorEnable && judgeconfigdata.xcRelativeErrorEnable)
                            jcxm = judgeconfigdata.xcAbsErrorValue + "或" + judgeconfigdata.xcRelativeErrorValue.ToString("0.0") + "%";
                        else if (!judgeconfigdata.xcAbsErrorEnable && judgeconfigdata.xcRelativeErrorEnable)
                            jcxm = judgeconfigdata.xcRelativeErrorValue.ToString("0.0") + "%";
                        else if (judgeconfigdata.xcAbsErrorEnable && !judgeconfigdata.xcRelativeErrorEnable)
                            jcxm = judgeconfigdata.xcAbsErrorValue + "mm";
                        else
                            jcxm = "";
                    }

                    // Separates the xc segment from the xclb segment.
                    jcxm = jcxm + ";";
                    if (judgeconfigdata.xclbIsAbsAndRelative)
                    {
                        if (judgeconfigdata.xclbAbsErrorEnable && judgeconfigdata.xclbRelativeErrorEnable)
                            jcxm = jcxm + judgeconfigdata.xclbAbsErrorValue + "且" + judgeconfigdata.xclbRelativeErrorValue.ToString("0.0") + "%";
                        else if (!judgeconfigdata.xclbAbsErrorEnable && judgeconfigdata.xclbRelativeErrorEnable)
                            jcxm = jcxm + judgeconfigdata.xclbRelativeErrorValue.ToString("0.0") + "%";
                        else if (judgeconfigdata.xclbAbsErrorEnable && !judgeconfigdata.xclbRelativeErrorEnable)
                            jcxm = jcxm + judgeconfigdata.xclbAbsErrorValue + "mm";
                        else
                            jcxm = jcxm  + "";
                    }
                    else
                    {
                        if (judgeconfigdata.xclbAbsErrorEnable && judgeconfigdata.xclbRelativeErrorEnable)
                            jcxm = jcxm + judgeconfigdata.xclbAbsErrorValue + "或" + judgeconfigdata.xclbRelativeErrorValue.ToString("0.0") + "%";
                        else if (!judgeconfigdata.xclbAbsErrorEnable && judgeconfigdata.xclbRelativeErrorEnable)
                            jcxm = jcxm + judgeconfigdata.xclbRelativeErrorValue.ToString("0.0") + "%";
                        else if (judgeconfigdata.xclbAbsErrorEnable && !judgeconfigdata.xclbRelativeErrorEnable)
                            jcxm = jcxm + judgeconfigdata.xclbAbsErrorValue + "mm";
                        else
                            jcxm = jcxm + "";
                    }

                    // Separates the xclb segment from the xczj segment.
                    jcxm = jcxm + ";";
                    if (judgeconfigdata.xczjIsAbsAndRelative)
                    {
                        if (judgeconfigdata.xczjAbsErrorEnable && judgeconfigdata.xczjRelativeErrorEnable)
                            jcxm = jcxm + judgeconfigdata.xczjAbsErrorValue + "且" + judgeconfigdata.xczjRelativeErrorValue.ToString("0.0") + "%";
                        else if (!judgeconfigdata.xczjAbsErrorEnable && judgeconfigdata.xczjRelativeErrorEnable)
                            jcxm = jcxm + judgeconfigdata.xczjRelativeErrorValue.ToString("0.0") + "%";
                        else if (judgeconfigdata.xczjAbsErrorEnable && !judgeconfigdata.xczjRelativeErrorEnable)
                            jcxm = jcxm + judgeconfigdata.xczjAbsErrorValue + "mm";
                        else
                            jcxm = jcxm + "";
                    }
                    else
                    {
                        if (judgeconfigdata.xczjAbsErrorEnable && judgeconfigdata.xczjRelativeErrorEnable)
                            jcxm = jcxm + judgeconfigdata.xczjAbsErrorValue + "或" + judgeconfigdata.xczjRelativeErrorValue.ToString("0.0") + "%";
                        else if (!judgeconfigdata.xczjAbsErrorEnable && judgeconfigdata.xczjRelativeErrorEnable)
                            jcxm = jcxm + judgeconfigdata.xczjRelativeErrorValue.ToString("0.0") + "%";
                        else if (judgeconfigdata.xczjAbsErrorEnable && !judgeconfigdata.xczjRelativeErrorEnable)
                            jcxm = jcxm + judgeconfigdata.xczjAbsErrorValue + "mm";
                        else
                            jcxm = jcxm + "";
                    }
                }


                // Closes the third segment for either branch. The weight tolerance follows as the
                // last field.
                jcxm = jcxm + ";";

                string zzxx;
                // The weight branch tests YL1 against "1", not "0". A YL1 that is neither value
                // therefore gets the xc tolerance segments above but the Zyc* weight limits below.
                if (carTested.YL1 != "1")
                {
                    // N is checked before M, and both before the size words. A CLLX starting with
                    // N always uses the Dszz limits, even if it also contains 轻型, 微型 or 小型.
                    if (carTested.CLLX.StartsWith("N"))
                    {
                        zzxx = judgeconfigdata.DszzabsError + "或" + judgeconfigdata.DszzrelError + "%";
                    }
                    else if (carTested.CLLX.StartsWith("M"))
                    {
                        // For M types only the absolute limit is kept: with a kg unit in this
                        // branch, and as a bare number in the YL1 "1" branch.
                        zzxx = judgeconfigdata.SlczzabsError + "kg";
                    }
                    else if (carTested.CLLX.Contains("轻型") || carTested.CLLX.Contains("微型") || carTested.CLLX.Contains("小型"))
                    {
                        // Types containing 轻型, 微型 or 小型 (light, mini, small) use the Qwx limits;
                        // all others use the Zzx limits. In this branch both come from the
                        // Zyc-prefixed fields, and the relative value is appended as stored,
                        // without fixed decimals.
                        zzxx = judgeconfigdata.ZycQwxzzabsError + "或" + judgeconfigdata.ZycQwxzzrelError + "%";
                    }
                    else
                    {
                        zzxx = judgeconfigdata.ZycZzxzzabsError + "或" + judgeconfigdata.ZycZzxzzrelError + "%";
                    }
                }
                else
                {
                    if (carTested.CLLX.StartsWith("N"))
                    {
                        zzxx = judgeconfigdata.DszzabsError + "或" + judgeconfigdata.DszzrelError + "%";
                    }
                    else if (carTested.CLLX.StartsWith("M"))
                    {
                        zzxx = judgeconfigdata.SlczzabsError.ToString();
                    }
                    else if (carTested.CLLX.Contains("轻型") || carTested.CLLX.Contains("微型") || carTested.CLLX.Contains("小型"))
                    {
                        // With YL1 "1", the same size split reads the unprefixed Qwx and Zzx
                        // fields.
                        zzxx = judgeconfigdata.QwxzzabsError + "或" + judgeconfigdata.QwxzzrelError + "%";
                    }
                    else
                    {
                        zzxx = judgeconfigdata.ZzxzzabsError + "或" + judgeconfigdata.ZzxzzrelError + "%";
                    }
                }
                jcxm = jcxm + zzxx;

                // The record is filled from carTested, vehicleprofile and form fields. Fields that
                // do not apply to this test are set explicitly to empty strings.
                recordModel recordData = new recordModel();
                recordData.CLID = carTested.CLID;
                // Keeps only the text before the first '(', so a plate such as "X123(2)" is stored
                // as "X123".
                if (carTested.CLHP.Contains('(')) recordData.CLHP = carTested.CLHP.Split('(')[0];
                else recordData.CLHP = carTested.CLHP;
                recordData.CLLX = carTested.CLLX; //车辆类型
                recordData.CZ = carTested.CZ; //车主
                recordData.STATIONID = stationid; //检测站号
                recordData.JCCS = carTested.Jccs; //检测次数
                // Any YL1 other than "0" is labelled new-car registration (新车上牌); only "0" gives
                // annual inspection (车辆年检).
                recordData.YL1 = (carTested.YL1 == "0" ? "车辆年检" : "新车上牌"); //年检、新车      
                recordData.VIN = carTested.VIN; //VIN       
                // YL4 holds vehicleprofile.zj only when the ZJ item was tested. Otherwise a fixed
                // placeholder of slash groups separated by ';' is stored.
                if (carTested.ZJ)
                    recordData.YL4 = vehicleprofile.zj;
                else
                    recordData.YL4 = "////;////;////;";
                recordData.YL5 = jcxm; //各检测项目的误差限值
                recordData.HPZL = carTested.Hpzl; //号牌种类
                recordData.Fdjhm = carTested.Fdjhm; //发动机号码
                recordData.Ppxh = carTested.Ppxh; //品牌型号
                recordData.CPYS = carTested.CPYS;  //车牌颜色
                recordData.LWH = carTested.LWH; //外廓尺寸
                recordData.LB = carTested.LB; //轮廓尺寸中的货厢尺寸 
                recordData.ZJ = carTested.ZJ; //整备质量参数字符串 
                recordData.HX = carTested.HX; //后视图数据

                recordData.ZBZL = carTested.ZBZL;
                // YL6 packs seven row indices from the scan, each followed by '/', in a fixed
                // order: front, back, high, left wide, right wide, gcStartRow, qycEndRow.
                // Splitting it on '/' yields an empty last item.
                recordData.YL6 = maxFrontRow.ToString() + "/" + maxBackRow + "/" + maxHighRow + "/" + maxLeftWideRow + "/" + maxRightWideRow + "/" + gcStartRow + "/" + qycEndRow + "/";
                // YL7 keeps the raw carTested.YL6 string, the same text that chooses the length
                // band when that judging method is active.
                recordData.YL7 = carTested.YL6;
                // YL8 joins ccy and jsy with ';'.
                recordData.YL8 = ccy+";"+jsy; //车厢和静态

                // JCSJ is taken once here and reused for the serial-number date and the weight
                // export, so both match the stored time.
                recordData.JCSJ = DateTime.Now;
                // All eighteen axle fields (left, right and total for six axles) start empty. Only
                // axles that pass their nonzero check below get values.
                recordData.DLYZZLZ = "";
                recordData.DLYZYLZ = "";
                recordData.DLYZLZ = "";
                recordData.DLEZZLZ = "";
                recordData.DLEZYLZ = "";
                recordData.DLEZLZ = "";
                recordData.DLSANZZLZ = "";
                recordData.DLSANZYLZ = "";
                recordData.DLSANZLZ = "";
                recordData.DLSIZZLZ = "";
                recordData.DLSIZYLZ = "";
                recordData.DLSIZLZ = "";
                recordData.DLWUZZLZ = "";
                recordData.DLWUZYLZ = "";
                recordData.DLWUZLZ = "";
                recordData.DLLZZLZ= "";
                recordData.DLLZYLZ = "";
                recordData.DLLZLZ = "";

                // When the axle-load flag is set, DLZZBZ is "Y" and the axle count is stored. Each
                // axle's three values are copied only if its guard value is nonzero; an axle whose
                // guard is 0 keeps its empty strings.
                if (daleizzbz)
                {
                    recordData.DLZZBZ = daleizzbz ? "Y" : "N";
                    recordData.DLCZS = daleiczs.ToString();
                    if (daleiyzlz != 0)
                    {
                        recordData.DLYZZLZ = daleiyzzlz.ToString();
                        recordData.DLYZYLZ = daleiyzylz.ToString();
                        recordData.DLYZLZ = daleiyzlz.ToString();
                    }

                    if (daleiezlz != 0)
                    {
                        recordData.DLEZZLZ = daleiezzlz.ToString();
                        recordData.DLEZYLZ = daleiezylz.ToString();
                        recordData.DLEZLZ = daleiezlz.ToString();
                    }

                    if (daleisanzlz != 0)
                    {
                        recordData.DLSANZZLZ = daleisanzzlz.ToString();
                        recordData.DLSANZYLZ = daleisanzylz.ToString();
                        recordData.DLSANZLZ = daleisanzlz.ToString();
                    }

                    if (daleisizlz != 0)
                    {
                        recordData.DLSIZZLZ = daleisizzlz.ToString();
                        recordData.DLSIZYLZ = daleisizylz.ToString();
                        recordData.DLSIZLZ = daleisizlz.ToString();
                    }

                    if (daleiwuzlz != 0)
                    {
                        recordData.DLWUZZLZ = daleiwuzzlz.ToString();
                        recordData.DLWUZYLZ = daleiwuzylz.ToString();
                        recordData.DLWUZLZ = daleiwuzlz.ToString();
                    }

                    if (daleilzzlz != 0)
                    {
                        recordData.DLLZZLZ = daleilzzlz.ToString();
                        recordData.DLLZYLZ = daleilzylz.ToString();
                        recordData.DLLZLZ = daleilzlz.ToString();
                    }
                }
                else
                {
                    // Without the flag, DLZZBZ is "N", the axle count is still stored, and every
                    // per-axle field stays empty.
                    recordData.DLZZBZ = daleizzbz ? "Y" : "N";
                    recordData.DLCZS = daleiczs.ToString();
                    recordData.DLYZZLZ = "";
                    recordData.DLYZYLZ = "";
                    recordData.DLYZLZ = "";
                    recordData.DLEZZLZ = "";
                    recordData.DLEZYLZ = "";
                    recordData.DLEZLZ = "";
                    recordData.DLSANZZLZ = "";
                    recordData.DLSANZYLZ = "";
                    recordData.DLSANZLZ = "";
                    recordData.DLSIZZLZ = "";
                    recordData.DLSIZYLZ = "";
                    recordData.DLSIZLZ = "";
                    recordData.DLWUZZLZ = "";
                    recordData.DLWUZYLZ = "";
                    recordData.DLWUZLZ = "";
                    recordData.DLLZZLZ = "";
                    recordData.DLLZYLZ = "";
                    recordData.DLLZLZ = "";
                }

                // Length, width and height are copied only when the LWH item was tested; otherwise
                // they and their error texts are empty.
                if (carTested.LWH)
                {
                    recordData.LENGTH = vehicleprofile.length.ToString();
                    recordData.WIDTH = vehicleprofile.width.ToString();
                    recordData.HEIGHT = vehicleprofile.height.ToString();
                    // Each error text is written as absolute(relative%) with the relative part to
                    // two decimals, and only when the matching baseline is non-empty. For example,
                    // 12 and 0.253 give "12(0.25%)".
                    if (carTested.LENGTHBZ != "") recordData.LENGTHWC = vehicleprofile.lengthabswc + "(" + vehicleprofile.lengthwc.ToString("0.00") + "%)";
                    else recordData.LENGTHWC = "";
                    if (carTested.WIDTHBZ != "") recordData.WIDTHWC = vehicleprofile.widthabswc + "(" + vehicleprofile.widthwc.ToString("0.00") + "%)";
                    else recordData.WIDTHWC = "";
                    if (carTested.HEIGHTBZ != "") recordData.HEIGHTWC = vehicleprofile.heightabswc + "(" + vehicleprofile.heightwc.ToString("0.00") + "%)";
                    else recordData.HEIGHTWC = "";

                }
                else
                {
                    recordData.LENGTH = "";
                    recordData.WIDTH = "";
                    recordData.HEIGHT = "";
                    recordData.LENGTHWC = "";
                    recordData.WIDTHWC = "";
                    recordData.HEIGHTWC = "";
                }

                // Side-board results for the LB item. The error text joins the left and right
                // sides, each as absolute(relative%), with '/', and stays empty when there is no
                // LBBZ baseline.
                if (carTested.LB)
                {
                    recordData.LBLEFT = vehicleprofile.leftSideBoard.ToString();
                    recordData.LBRIGHT = vehicleprofile.rightSideBoard.ToString();
                    if (carTested.LBBZ != "") recordData.LBWC = vehicleprofile.lbleftabswc + "(" + vehicleprofile.lbleftwc.ToString("0.00") + "%)/" + vehicleprofile.lbrightabswc + "(" + vehicleprofile.lbrightwc.ToString("0.0") + "%)";
                    else recordData.LBWC = "";
                }
                else
                {
                    recordData.LBLEFT = "";
                    recordData.LBRIGHT = "";
                    recordData.LBWC = "";
                }


                // Rear-view dimensions are stored as measured. Their three error fields are empty
                // in both branches.
                if (carTested.HX)
                {
                    //后视图尺寸
                    recordData.HXLENGTH = vehicleprofile.hxlength.ToString();  //后视 车长
                    recordData.HXWIDTH = vehicleprofile.hxwidth.ToString();  //后视 车宽
                    recordData.HXHEIGHT = vehicleprofile.hxheight.ToString();//后视 离地高
                    recordData.HXWIDTHWC = "";
                    recordData.HXHEIGHTWC = "";
                    recordData.HXLENGTHWC = "";
                }
                else
                {
                    recordData.HXLENGTH = "";
                    recordData.HXWIDTH = "";
                    recordData.HXHEIGHT = "";
                    recordData.HXWIDTHWC = "";
                    recordData.HXHEIGHTWC = "";
                    recordData.HXLENGTHWC = "";
                }

                // Baselines and pass/fail judgments for the outline items are copied only when LWH
                // was tested. GB1589ISUSE comes from backdata in both branches.
                if (carTested.LWH)
                {
                   
                    //GB1589是否启用
                    recordData.GB1589ISUSE = backdata.Gb1589;
                    recordData.GB1589LENGTH = vehicleprofile.totallengthxz.ToString();
                    recordData.GB1589WIDTH = vehicleprofile.totalwidthxz.ToString();
                    recordData.GB1589HEIGHT = vehicleprofile.totalheightxz.ToString();
                    recordData.WIDTHBZ = carTested.WIDTHBZ; //基准表宽
                    recordData.LENGTHBZ = carTested.LENGTHBZ;//基准表长
                    recordData.HEIGHTBZ = carTested.HEIGHTBZ;//基准表高
                    recordData.LBBZ = carTested.LBBZ;//基准表轮廓
                    recordData.HXWIDTHBZ = carTested.HXWIDTHBZ;//基准后视宽
                    recordData.HXLENGTHBZ = carTested.HXLENGTHBZ;//基准后视长
                    recordData.HXHEIGHTBZ = carTested.HXHEIGHTBZ;//基准后视高
                    recordData.LENGTHPD = vehicleprofile.lengthpd;
                    recordData.WIDTHPD = vehicleprofile.widthpd;
                    recordData.HEIGHTPD = vehicleprofile.heightpd;
                    recordData.HXWIDTHPD = vehicleprofile.hxwidthpd;
                    recordData.LBPD = vehicleprofile.lbpd;
                    recordData.HXLENGTHPD = vehicleprofile.hxlengthpd;
                    recordData.HXHEIGHTPD = vehicleprofile.hxheightpd;
                }
                else
                {
                    recordData.GB1589ISUSE = backdata.Gb1589;
                    recordData.GB1589LENGTH = "";
                    recordData.GB1589WIDTH = "";
                    recordData.GB1589HEIGHT = "";
                    recordData.WIDTHBZ = ""; //基准表宽
                    recordData.LENGTHBZ = "";//基准表长
                    recordData.HEIGHTBZ = "";//基准表高
                    // Without LWH, the length, width and height baselines are cleared, but the LB
                    // and rear-view baselines are still copied from carTested.
                    recordData.LBBZ = carTested.LBBZ;//基准表轮廓
                    recordData.HXWIDTHBZ = carTested.HXWIDTHBZ;//基准后视宽
                    recordData.HXLENGTHBZ = carTested.HXLENGTHBZ;//基准后视长
                    recordData.HXHEIGHTBZ = carTested.HXHEIGHTBZ;//基准后视高
                    recordData.LENGTHPD = "";
                    recordData.WIDTHPD = "";
                    recordData.HEIGHTPD = "";
                    recordData.HXWIDTHPD = "";
                    recordData.LBPD = "";
                    recordData.HXLENGTHPD = "";
                    recordData.HXHEIGHTPD = "";
                }

                //总结判定
                recordData.PDJG = vehicleprofile.totalpd;
                //设置整备质量的标准值、误差和判定信息
                recordData.QYCZBZL = vehicleprofile.zbzlbzstirng;
                // GCZBZL joins the weight error text and its judgment with ';'. QYCZBZL above
                // holds the standard text, and ZCZBZL below holds the measured weight text, which
                // later decides whether the weight export runs.
                recordData.GCZBZL = vehicleprofile.zbzlwcstring+";"+vehicleprofile.zbzlpd;
                //设置整备质量
                recordData.ZCZBZL = vehicleprofile.zbzlstring;

                //设置流水号读写新加
                lshmodel = vcmlogin.getLineLshInf(stationid);
                // The per-line counter comes back as a string. A non-numeric COUNT throws, which
                // ends in the catch.
                int Line_lshCount = int.Parse(lshmodel.COUNT);
                // With carinf 0 the serial is "wk" + station id + JCSJ as yyMMdd + the counter
                // padded to four digits. Station "01" with counter 7 gives "wk01", the date, then
                // "0007"; counts above 9999 print more digits. Any other carinf reuses the
                // vehicle's CLID.
                if (backdata.carinf == 0)
                    recordData.LSH = "wk" + stationid + recordData.JCSJ.ToString("yyMMdd") + Line_lshCount.ToString("0000");
                else
                    recordData.LSH = carTested.CLID;
                // The counter is advanced and saved before the record is stored, even when CLID is
                // used as the serial. A later failure in this method still consumes the number.
                Line_lshCount++;
                vcmlogin.setLineLshCount(stationid, Line_lshCount.ToString());

                // The image record is keyed by the same serial number as the detection record.
                IMAGEModel img = new IMAGEModel();
                img.LSH = recordData.LSH;
                //获取验车图像地址
                string FrontImageDIR = img.LSH + "Front.jpg";
                string BackImageDIR = img.LSH + "Back.jpg";
                // CreateVehiclePicturePath receives each name by ref. Whatever it leaves in the
                // variable is both the stored path and the target of the copies below.
                CreateVehiclePicturePath(startup, ref FrontImageDIR);
                CreateVehiclePicturePath(startup, ref BackImageDIR);
                img.IMAGEFRONTDIR = FrontImageDIR;
                img.IMAGEBACKDIR = BackImageDIR;


                // Laser image names drop the last four characters (the ".jpg") and add
                // "Laser.jpg", so "...Front.jpg" becomes "...FrontLaser.jpg".
                string frontjpglaserpath = FrontImageDIR.Remove(FrontImageDIR.Length - 4, 4) + "Laser.jpg";
                string backjpglaserpath = BackImageDIR.Remove(BackImageDIR.Length - 4, 4) + "Laser.jpg";

                // An empty capture path means nothing is written for that side, but saveImageDir
                // below still stores the planned path.
                if (FrontCapturePath != "")
                {
                    // With compression on, the photo is loaded and resized by zoomauto to PicWidth
                    // by PicHeight. PicSize is passed only when isChangePicSize is set; otherwise
                    // 0 is passed.
                    if (backdata.isCompressPic)
                    {
                        //按照像素和等比例压缩图片
                        System.Drawing.Image souimg = System.Drawing.Image.FromFile(FrontCapturePath.Replace('\\', '/'));
                        System.Drawing.Image newimg = null;
                        if (backdata.isChangePicSize)
                            newimg = zoomauto(souimg, backdata.PicWidth, backdata.PicHeight, backdata.PicSize);
                        else
                            newimg = zoomauto(souimg, backdata.PicWidth, backdata.PicHeight, 0);
                        // The stored path loses its first character before being joined to
                        // startup, and backslashes become forward slashes before saving.
                        newimg.Save((startup + FrontImageDIR.Remove(0, 1)).Replace('\\', '/'));
                    }
                    else
                    {
                        // Without compression the photo is copied unchanged, overwriting any
                        // existing file of the same name.
                        System.IO.File.Copy(FrontCapturePath, startup + FrontImageDIR.Remove(0, 1), true);
                    }
                }

                // The back photo follows the same empty-path, compression and copy rules as the
                // front photo.
                if (BackCapturePath != "")
                {
                    if (backdata.isCompressPic)
                    {
                        System.Drawing.Image souimg = System.Drawing.Image.FromFile(BackCapturePath.Replace('\\', '/'));
                        System.Drawing.Image newimg = null;
                        if (backdata.isChangePicSize)
                            newimg = zoomauto(souimg, backdata.PicWidth, backdata.PicHeight, backdata.PicSize);
                        else
                            newimg = zoomauto(souimg, backdata.PicWidth, backdata.PicHeight, 0);
                        newimg.Save((startup + BackImageDIR.Remove(0, 1)).Replace('\\', '/'));
                    }
                    else
                    {
                        System.IO.File.Copy(BackCapturePath, startup + BackImageDIR.Remove(0, 1), true);
                    }
                }

                // Saved whether or not either photo existed, so the image record always points to
                // the planned files.
                vcmlogin.saveImageDir(img);

                // Weight results are exported only when all of these hold: the ZBZL item was
                // tested, the network mode is not standalone, a measured weight text exists, and
                // saveResultToCd is on.
                if (carTested.ZBZL && backdata.NetMode != netmode_单机检测)
                {
                    if (recordData.ZCZBZL != "" && zbzlconfigdata.saveResultToCd==true)
                    {
                        //保存整备质量结果到ZBZL结果存储
                        saveZbzlToCd(recordData.HPZL, recordData.CLHP, recordData.VIN, recordData.ZCZBZL, recordData.JCSJ);
                    }
                }
                    
                if (carTested.LWH)
                {
                    // saveContourInf writes the contour data, prefixed by its state text, together
                    // with the area and 2D outline under the serial number. It hands back the
                    // written file name through filename, which becomes YL3.
                    ini.INIIO.saveContourInf(contourToSaveDataState + contourToSaveData, vehicleAreaToSave, vehicle2DcontourToSave, recordData.LSH, ref filename);
                    recordData.YL3 = filename; //在记录表中保存外廓轮廓文件名
                    // Keeps the latest measured length and height in form fields.
                    vehicleLength=vehicleprofile.length;
                    vehicleheight = vehicleprofile.height;
                    // isManu chooses which display form shows the 3D view. The path again drops
                    // the first character of the stored name.
                    if (stationinfdata.isManu)
                    basicformM.displayVehicle3D(Application.StartupPath + recordData.YL3.Remove(0, 1));
                    else
                        basicform.displayVehicle3D(Application.StartupPath + recordData.YL3.Remove(0, 1));

                    // printcontrol loads the contour file. Only when that succeeds are its two
                    // rendered images saved as laserFront.jpg and laserTop.jpg in the picture
                    // folder, replacing the previous files.
                    if (printcontrol.init_data(startup+filename.Remove(0, 1)))
                    {
                        CvInvoke.cvSaveImage(startup + "\\picture\\laserFront.jpg", printcontrol.img1, IntPtr.Zero);
                        CvInvoke.cvSaveImage(startup + "\\picture\\laserTop.jpg", printcontrol.img2, IntPtr.Zero);

                        // When Picture2Dsaved is "Y", the front rendering is copied to the
                        // record's front laser path and the top rendering to its back laser path.
                        if(backdata.Picture2Dsaved=="Y")
                        {
                            System.IO.File.Copy(startup+"\\picture\\laserFront.jpg", startup + frontjpglaserpath.Remove(0, 1), true);
                            System.IO.File.Copy(startup + "\\picture\\laserTop.jpg", startup + backjpglaserpath.Remove(0, 1), true);
                        }
                    }


                }
                else
                {
                    // Without an outline test YL3 is empty, so no contour file is linked to the
                    // record.
                    recordData.YL3 = "";//在记录表中保存外廓轮廓文件名
                }

                // Only a successful store clears the modify record, deletes flag files and runs
                // the upload logic. On failure the method falls through to return "-2".
                if (vcmlogin.saveCarDetect(recordData))
                {
                    //若存储成功，删除修改记录
                    vcmlogin.deleteModifyRecord(recordData.LSH);
                    // carinf 3 and carinf 4 each delete their own file under C:\jcdatatxt, and
                    // only if that file exists.
                    if (backdata.carinf == 3)
                    {
                        if (File.Exists("C:\\jcdatatxt\\carinfo.ini"))//如果此文件存在，验车完，将其删除
                            File.Delete("C:\\jcdatatxt\\carinfo.ini");
                    }
                    if (backdata.carinf == 4)
                    {
                        if (File.Exists("C:\\jcdatatxt\\TestCmd.flag"))//如果此文件存在，验车完，将其删除
                            File.Delete("C:\\jcdatatxt\\TestCmd.flag");
                    }
                    //存储成功后自动上传结果
                    if (backdata.AutoUpload)
                    {
                        
                            // A pass verdict (合格) is uploaded at once. A failing one is uploaded
                            // only when checkBoxZGLJC is unchecked and label45 is not yellow.
                            // Otherwise button4 turns orange and the log asks for a manual upload.
                            if (recordData.PDJG == "合格") //合格自动上传结果
                            {
                                autoUpload(recordData.LSH);
                                this.button4.BackColor = Color.Transparent;
                                textBox1.AppendText("自动上传结果成功\r\n");
                            }
                            else //不合格
                            {
                                if (checkBoxZGLJC.Checked)
                                {
                                    this.button4.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
                                    textBox1.AppendText("未上传结果，需要手动点\"上传\"上传结果\r\n");
                                }
                                else
                                {
                                    if (label45.ForeColor == System.Drawing.Color.Yellow)
                                    {
                                        this.button4.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
                                        textBox1.AppendText("未上传结果，需要手动点\"上传\"上传结果\r\n");
                                    
                                        // The yellow-label case also makes buttonManualTest
                                        // visible.
                                        buttonManualTest.Visible = true;

                                    }
                                    else
                                    {
                                        autoUpload(recordData.LSH);
                                        this.button4.BackColor = Color.Transparent;
                                        textBox1.AppendText("自动上传结果成功\r\n");
                                    }
                                }
                            }
                        
                            
                    }
                    else
                    {
                        // With AutoUpload off, every stored result waits for the manual 上传
                        // (upload) action, shown by the orange button4.
                        this.button4.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
                        textBox1.AppendText("未上传结果，需要手动点\"上传\"上传结果\r\n");
                    }
                    // Cleared before returning the serial number, and likewise before the failure
                    // return below.
                    isCarWaitOnNet = false;

                    return img.LSH;
                }

                // Reached when saveCarDetect returns false. The serial counter has already been
                // advanced, and the image paths and contour file have already been written.
                isCarWaitOnNet = false;
                return "-2";

            }
            catch (Exception e)
            {
                // Any exception, including the parse failures above, is logged with the plate
                // number and reported through writeStatusFile with status "-3". The caller still
                // receives "-2".
                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：保存结果时出现异常:" + e.Message);
                writeStatusFile((carTested.CLID), carTested.CLHP, carTested.Hpzl, "-3", "保存结果时出现异常:" + e.Message);
                return "-2";
            }
        }
    }
}
