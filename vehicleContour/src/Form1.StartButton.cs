/*
 * Handles the start/stop button of the vehicle-measurement form. On a click while the button reads
 * 开始 (Start), it checks that the equipment, database, background data and the three lasers are
 * ready. It then picks the vehicle from the source chosen by backdata.carinf and, depending on
 * backdata.NetMode, fetches its record from a remote interface and copies it into a fresh
 * carWaitModel that becomes carTested. After trailer, driver-weight and limit settings are
 * applied, a new thread runs startprocess and the button switches to 停止 (Stop). Clicking again
 * takes the stop path, which raises stopWait, clears the test flags, shows an abort message on
 * whichever LED controller exists and may abort testThread. The flag isstartThRunning guards the
 * start path and is shared with that stop path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Timers;
using System.Net.Sockets;
using System.Threading;
using Emgu.CV.Structure;
using Emgu.CV;
using System.IO;
using ini;
using daLeiInter;
using zhInter;
using zalviTo;
using SYS_MODEL;
using shangRaoInter;
using weikeInter;
using gxlzInter;
using anhuiInter;
using ksbInter;
using yzxInter;
using bhInter;
using xinDunInter;
using xlyInter;

namespace vehicleContour
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Click handler for the start/stop button. It runs on the UI thread, so each MessageBox,
        /// the CzsInput dialog and each remote lookup below holds up the form until it returns.
        /// shapeButtonStart.Text is the mode switch: the literal 开始 (Start) takes the long start
        /// path, and any other text takes the stop path at the end. Form fields written here
        /// (carTested, clhp, the dalei fields, zhzs, hcxh, vehicleprofile, jsy) stay set after the
        /// handler returns.
        /// </summary>
        private void button8_Click_1(object sender, EventArgs e)
        {
            // buttonMakeSure is hidden on every click, whether the click starts or stops a test.
            buttonMakeSure.Visible = false;

            // These eighteen counters and the daleizzbz flag are cleared before the Start/Stop
            // test, so a start and a stop both leave them at zero. On the start path with carinf
            // 5, daleizzbz is later reloaded from checkBoxDLLZ.
            daleizzbz = false;
            daleiyzzlz = 0;
            daleiyzylz = 0;
            daleiyzlz = 0;
            daleiezzlz = 0;
            daleiezylz = 0;
            daleiezlz = 0;
            daleisanzzlz = 0;
            daleisanzylz = 0;
            daleisanzlz = 0;
            daleisizzlz = 0;
            daleisizylz = 0;
            daleisizlz = 0;
            daleiwuzzlz = 0;
            daleiwuzylz = 0;
            daleiwuzlz = 0;
            daleilzzlz = 0;
            daleilzylz = 0;
            daleilzlz = 0;

            // Start path. The readiness checks below run in a fixed order, and the first one that
            // fails ends the click: equipment, then database, then background data, then the three
            // lasers. Each refusal shows or logs a reason and writes status code "-2" through
            // writeStatusFile. The first three arguments are empty because no vehicle has been
            // picked yet.
            if (shapeButtonStart.Text == "开始")
            {
                // isEquipmentReady false stops the start. The box text asks the operator to switch
                // the equipment on before testing, and the status text says the equipment is not
                // on.
                if (!isEquipmentReady)
                {
                    diaplay_textBox(textBox1, "提示:请先开启设备后开进行检测\r\n");
                    isstartThRunning = false;
                    writeStatusFile("", "", "", "-2", "设备未开启,不能开始检测");
                    return;
                }
                // The database flag is checked before any lookup runs. The message says the
                // database connection is faulty, so testing cannot start.
                if (!isSqlServerReady)
                {
                    diaplay_textBox(textBox1, "提示:数据库连接异常,不能进行检测\r\n");
                    isstartThRunning = false;
                    writeStatusFile("", "", "", "-2", "数据库连接异常,不能开始检测");
                    return;
                }
                // isBackDataReay must be true. The text asks the operator to build the background
                // environment first, and the status text says the background has not been created.
                if (!isBackDataReay)
                {
                    diaplay_textBox(textBox1, "提示:请先创建背景环境后再进行检测\r\n");
                    isstartThRunning = false;
                    writeStatusFile("", "", "", "-2", "背景未创建,不能开始检测");
                    return;
                }
                // All three lasers must report _IsAuthorizated. Unlike the checks above, this
                // block does not stop at the first failure: each unauthorized laser gets its own
                // LogError with its ID and its own "-2" status write. The single return comes
                // after all three have been examined. Example: left and front unauthorized produce
                // two log lines and two status writes.
                if (laserLeft._IsAuthorizated == false || laserRight._IsAuthorizated == false || laserFront._IsAuthorizated == false)
                {

                    if (laserLeft._IsAuthorizated == false)
                    {
                        LogError("提示:左雷达未授权，ID=" + laserLeft.ID);         
                        isstartThRunning = false;
                        writeStatusFile("", "", "", "-2", "左雷达未授权");
                    }
                    if (laserRight._IsAuthorizated == false)
                    {
                        LogError("提示:右雷达未授权，ID=" + laserRight.ID);
                        isstartThRunning = false;
                        writeStatusFile("", "", "", "-2", "右雷达未授权");
                    }
                    if (laserFront._IsAuthorizated == false)
                    {
                        LogError("提示:前雷达未授权，ID=" + laserFront.ID);
                        isstartThRunning = false;
                        writeStatusFile("", "", "", "-2", "前雷达未授权");
                    }
                    return;
                }
                // Guards against a second start. If isstartThRunning is already true, the click
                // ends here without a message; only the counter reset and the hidden button above
                // have happened.
                if (isstartThRunning == false)
                {
                    // Marked busy before any lookup. The early exits below set it back to false,
                    // so a refused start can be retried with another click. Once the detection
                    // thread is started it stays true until the stop path clears it.
                    isstartThRunning = true;

                    // backdata.carinf chooses where the vehicle comes from: 5 is the entry chosen
                    // in comboBoxCarList, 1 the text in textBoxZhhphm, 0 checkLocalCarWait, 2
                    // carOnNet, and 3 and 4 carOnFile. Only clhp (and, for 0 and 2, carTested) is
                    // filled here; the record itself is built further down. Any other carinf value
                    // leaves clhp as an earlier click set it.
                    if (backdata.carinf == 5)
                    {
                        // Entries are '|'-separated. Field 0 becomes clhp here, and field 2 is
                        // later passed to daleiinterface.GetVehicleInf. Example: "A|B|C" gives
                        // clhp "A" and lookup key "C". An empty list ends the start without a
                        // message.
                        if (comboBoxCarList.Items.Count > 0) clhp = comboBoxCarList.Text.Split('|')[0];
                        else
                        {
                            isstartThRunning = false;
                            return;
                        }
                    }
                    else if (backdata.carinf == 1)
                    {
                        // The typed text is upper-cased, so "abc" becomes "ABC". Nothing else is
                        // checked here, and an empty box is passed on as an empty clhp.
                        clhp = textBoxZhhphm.Text.ToUpper();
                    }
                    else if (backdata.carinf == 0)
                    {
                        // checkLocalCarWait supplies the record directly; null means nothing is
                        // waiting, and the start ends without a message. init_gb1589xz runs on
                        // this record at once, while the carinf 5 path runs it later on the record
                        // it builds.
                        carTested = checkLocalCarWait();
                        if (carTested == null)
                        {
                            isstartThRunning = false;
                            return;
                        }
                        clhp = carTested.CLHP;
                        init_gb1589xz(carTested);
                    }
                    else if (backdata.carinf == 2)
                    {
                        // carinf 2 only goes on when isCarWaitOnNet is set: carOnNet becomes
                        // carTested and its CLHP becomes clhp. Otherwise the start ends quietly.
                        if (isCarWaitOnNet)
                        {
                            carTested = carOnNet;
                        }
                        else
                        {
                            isstartThRunning = false;
                            return;
                        }
                        clhp = carTested.CLHP;
                    }
                    else if (backdata.carinf == 3)
                    {
                        // carinf 3 and 4 both take clhp from carOnFile here. Which record
                        // carTested finally holds is decided by the NetMode branch or by the
                        // fallback further down.
                        clhp = carOnFile.CLHP;
                    }
                    else if (backdata.carinf == 4)
                    {
                        clhp = carOnFile.CLHP;
                    }

                    // The literal 车辆号牌 counts as "no vehicle chosen". When clhp equals it, the
                    // whole lookup is skipped, and the final else asks the operator to select the
                    // vehicle to test (请先选择被检车辆).
                    if (clhp != "车辆号牌")
                    {
                        // carinf 5 is tested before NetMode. With a combo-box entry none of the
                        // NetMode branches below run, whatever network mode is configured.
                        if (backdata.carinf == 5)
                        {
                            // message and cgjsh are ref outputs of the lookup. message is what the
                            // failure box shows when no row comes back.
                            string message = "";
                            string cgjsh = "";
                            // The first two arguments are empty and the third is field 2 of the
                            // selected combo entry. Only row 0 of the returned table is read
                            // below.
                            DataTable resultdt = daleiinterface.GetVehicleInf("", "", comboBoxCarList.Text.Split('|')[2], ref message, ref cgjsh);
                            // Success needs a non-null table with at least one row. A null table
                            // and an empty table both lead to the same failure box.
                            if (resultdt != null && resultdt.Rows.Count > 0)
                            {
                                ini.INIIO.saveLogInf("获取车辆信息成功" + resultdt.Rows[0]["hphm"].ToString());
                                // A new carWaitModel is filled field by field from row 0. This
                                // branch replaces carTested with it only at the end, after every
                                // check has passed, so a refusal leaves carTested as it was.
                                carWaitModel carWaitinf = new carWaitModel();
                                carWaitinf.STATIONID = stationid;
                                string cllxname = "";
                                
                                ini.INIIO.saveLogInf("查询车辆类型代码：" + resultdt.Rows[0]["cllx"].ToString());
                                // CLLX is built as "code_name". An empty code falls back to the
                                // name of H11 with "H11_" in front. Example: a code K11 whose name
                                // lookup returns N gives "K11_N". The part after '_' is shown on
                                // the type label later, and the first letter decides the trailer
                                // handling.
                                if (resultdt.Rows[0]["cllx"].ToString() == "")
                                {
                                    ini.INIIO.saveLogInf("车辆类型代码为空");
                                    cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                    carWaitinf.CLLX = "H11_" + cllxname;
                                }
                                else
                                {
                                    // A code whose name lookup returns empty or null is treated
                                    // like an empty code: the H11 name is fetched instead and CLLX
                                    // becomes "H11_" plus that name. The fallback log line prints
                                    // the empty lookup result.
                                    cllxname = vcmlogin.getNameByID(resultdt.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                                    if (cllxname != "" && cllxname != null)
                                    {
                                        carWaitinf.CLLX = resultdt.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                        ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                                    }
                                    else
                                    {
                                        ini.INIIO.saveLogInf("在数据库中未找到该车辆类型："+cllxname);
                                        cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                        carWaitinf.CLLX = "H11_" + cllxname;
                                    }
                                }
                                cllxModel cllxinfs = vcmlogin.getCllxContentByName(cllxname);
                                // CLID comes from jylsh in this branch. The network branches below
                                // use jclsh, jcbh or a field of their own.
                                carWaitinf.CLID = resultdt.Rows[0]["jylsh"].ToString();
                                // jczdm, jcfs and csys are optional columns. When a column is
                                // missing, the matching dalei field is not touched and keeps
                                // whatever an earlier vehicle left in it.
                                if (resultdt.Columns.Contains("jczdm"))
                                {
                                    daleijczdm = resultdt.Rows[0]["jczdm"].ToString();
                                }
                                if (resultdt.Columns.Contains("jcfs"))
                                {
                                    daleijcfs = resultdt.Rows[0]["jcfs"].ToString();
                                }
                                if (resultdt.Columns.Contains("csys"))
                                {
                                    daleicsys = resultdt.Rows[0]["csys"].ToString();
                                }
                                
                                // Identity fields are copied as text from row 0. The hpzl column
                                // feeds both Hpzl here and CPYS further down.
                                carWaitinf.CLHP = resultdt.Rows[0]["hphm"].ToString();
                                carWaitinf.Hpzl = resultdt.Rows[0]["hpzl"].ToString();
                                carWaitinf.Fdjhm = resultdt.Rows[0]["fdjh"].ToString();
                                carWaitinf.Ppxh = resultdt.Rows[0]["clpp"].ToString();
                                if (backdata.carinf == 3)
                                {
                                    carWaitinf.Jccs = carOnFile.Jccs;
                                }
                                else
                                {
                                    carWaitinf.Jccs = resultdt.Rows[0]["jycs"].ToString();
                                }
                                // An empty jylsh blocks the test. The box says the inspection
                                // number is empty and the vehicle cannot take part.
                                if (carWaitinf.CLID == "")
                                {
                                    System.Windows.Forms.MessageBox.Show("检测到外观检测号为空，该车不能参检");
                                    isstartThRunning = false;
                                    return;
                                }

                                // YL7 starts empty. It only gets a value in the B/G branch below,
                                // when a test style other than 0 and ZBZL are both in force.
                                carWaitinf.YL7 = "";
                                // ZBZL does not come from checkBoxZBZL here. It is true only when
                                // the row's zbzlbz is "1" and backdata.Zz is "Y". Example: zbzlbz
                                // "1" with Zz "N" gives false.
                                carWaitinf.ZBZL = (resultdt.Rows[0]["zbzlbz"].ToString() == "1" && backdata.Zz == "Y");
                                // CLLX codes starting with B or G take the path whose messages
                                // speak of a trailer and its tractor (牵引车). With GcTestStyle 0,
                                // the qyczbzl value is appended to CLHP and must match a stored
                                // detection record. With any other style, it is only kept in YL7
                                // when ZBZL is on.
                                if (carWaitinf.CLLX.StartsWith("B") || carWaitinf.CLLX.StartsWith("G"))
                                {
                                    if (backdata.GcTestStyle == 0)
                                    {
                                        // Example: CLHP "ABC" and qyczbzl "XYZ" give "ABC(XYZ牵)".
                                        // getCarInfatDetectList is then asked for "XYZ". A CLID of
                                        // "-2" in the answer ends the start with a box saying no
                                        // tractor test data was found.
                                        carWaitinf.CLHP = carWaitinf.CLHP + "(" + resultdt.Rows[0]["qyczbzl"].ToString() + "牵)";
                                        recordModel checkhistory = vcmlogin.getCarInfatDetectList(resultdt.Rows[0]["qyczbzl"].ToString());
                                        if (checkhistory.CLID == "-2")
                                        {
                                            System.Windows.Forms.MessageBox.Show("未找到所用牵引车检测数据，该车不能参检");
                                            isstartThRunning = false;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        if (carWaitinf.ZBZL)
                                        {
                                            // The column value is used when the column exists;
                                            // otherwise the operator's textBoxQYCPH text is used.
                                            if (resultdt.Columns.Contains("qyczbzl")) carWaitinf.YL7 = resultdt.Rows[0]["qyczbzl"].ToString();
                                            else carWaitinf.YL7 = textBoxQYCPH.Text;
                                        }
                                    }
                                }
                                else
                                {
                                    carWaitinf.CLHP = carWaitinf.CLHP;
                                }
                                // daleiqyczl is the integer form of qyczbzl: "1500" gives 1500 and
                                // a non-numeric value gives 0. When the column is absent, the
                                // field keeps its earlier value.
                                if (resultdt.Columns.Contains("qyczbzl"))
                                {
                                    int qyczlint = 0;
                                    if (int.TryParse(resultdt.Rows[0]["qyczbzl"].ToString(), out qyczlint))
                                    {
                                        daleiqyczl = qyczlint;
                                    }
                                    else
                                    {
                                        daleiqyczl = 0;
                                    }
                                }
                                // VIN, CPYS and CZ are copied as text. CPYS repeats the plate-type
                                // column rather than reading a column of its own.
                                carWaitinf.VIN = resultdt.Rows[0]["clsbdh"].ToString();
                                carWaitinf.CPYS = resultdt.Rows[0]["hpzl"].ToString();
                                carWaitinf.CZ = resultdt.Rows[0]["syr"].ToString();
                                // LB, ZJ and HX follow their check boxes only when LWH is checked.
                                // With LWH unchecked they are forced false here, which also keeps
                                // them out of the empty-selection check below.
                                carWaitinf.LWH = checkBoxLWH.Checked;
                                if (carWaitinf.LWH)
                                {
                                    carWaitinf.LB = checkBoxLB.Checked;
                                    carWaitinf.ZJ = checkBoxZJ.Checked;
                                    carWaitinf.HX = checkBoxHX.Checked;
                                }
                                else
                                {
                                    carWaitinf.LB = false;
                                    carWaitinf.ZJ = false;
                                    carWaitinf.HX = false;
                                }
                                // zzl defaults to 1000 when the column is empty. A non-empty value
                                // that is not an integer ends the start with a data-format box.
                                // The value ends up as text in YL6.
                                int zzl = 0;
                                if (resultdt.Rows[0]["zzl"].ToString() != "")
                                {
                                    if (!int.TryParse(resultdt.Rows[0]["zzl"].ToString(), out zzl))
                                    {
                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中数据格式有误，该车不能参检");
                                        isstartThRunning = false;
                                        return;
                                    }
                                }
                                else zzl = 1000;
                                // zz_czs is a scratch integer reused for every size and mass check
                                // below. isINputCzsb records whether the row supplied a usable czs
                                // value.
                                int zz_czs = 0;
                                bool isINputCzsb = false;
                                // czs is optional. A parsable value is capped at 6 (e.g. "8"
                                // becomes 6), copied to zs and marks isINputCzsb. A value that
                                // fails to parse sets daleiczs to 2, appends the bad text to
                                // textBox1 and leaves isINputCzsb false, which can bring up the
                                // dialog below.
                                if (resultdt.Columns.Contains("czs"))
                                {
                                    try
                                    {
                                        daleiczs = Int32.Parse(resultdt.Rows[0]["czs"].ToString());
                                        if (daleiczs > 6) daleiczs = 6;
                                        carWaitinf.zs = daleiczs;
                                        isINputCzsb = true;
                                    }
                                    catch
                                    {
                                        daleiczs = 2;
                                        textBox1.AppendText("车轴数格式错误:" + resultdt.Rows[0]["czs"].ToString());
                                        isINputCzsb = false;
                                    }
                                }
                                // With Gb1589 "Y" and no usable czs from the row, CzsInput is
                                // shown modally. isInputCzs is cleared first, so a true left over
                                // from an earlier vehicle cannot let this one through; if it is
                                // still false after the dialog closes, the start ends. zs then
                                // takes daleiczs.
                                if (backdata.Gb1589 == "Y" && isINputCzsb == false)
                                {
                                    isInputCzs = false;
                                    CzsInput czsInputform = new CzsInput();
                                    czsInputform.ShowDialog();
                                    if (isInputCzs == false)
                                    {
                                        isInputCzs = false;
                                        isstartThRunning = false;
                                        return;
                                    }
                                    carWaitinf.zs = daleiczs;
                                }
                                else
                                {
                                    // Without the dialog, zs still takes daleiczs. When the czs
                                    // column is missing, that is whatever daleiczs held before
                                    // this click.
                                    carWaitinf.zs = daleiczs;
                                }
                                // daleizzbz follows checkBoxDLLZ. In this branch only, it counts
                                // as a test item in the empty-selection check.
                                daleizzbz = checkBoxDLLZ.Checked;
                                // Int32.Parse failures on the size and mass columns, including an
                                // empty string, land in the catch below and end the start with a
                                // data-format box.
                                try
                                {
                                    // At least one of LWH, LB, ZJ, ZBZL or daleizzbz must be set.
                                    // Because of the step above, LB and ZJ can only be set here
                                    // when LWH is.
                                    if (!carWaitinf.LWH && !carWaitinf.LB && !carWaitinf.ZJ && !carWaitinf.ZBZL&&!daleizzbz)
                                    {
                                        System.Windows.Forms.MessageBox.Show("检测到参检车辆没有选择任意一项检测项，该车不能参检");
                                        isstartThRunning = false;
                                        return;
                                    }
                                    // With LWH, cwkc, cwkk and cwkg are each parsed and must be
                                    // non-zero; the messages call them length, width and height.
                                    // The original text, not the parsed number, is stored in
                                    // LENGTHBZ, WIDTHBZ and HEIGHTBZ. Example: cwkc "12000" passes
                                    // and is stored as "12000", while "0" is refused.
                                    if (carWaitinf.LWH)
                                    {
                                        zz_czs = Int32.Parse(resultdt.Rows[0]["cwkc"].ToString());
                                        if (zz_czs == 0)
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测到车辆信息中长度为0，该车不能参检");
                                            isstartThRunning = false;
                                            return;
                                        }
                                        carWaitinf.LENGTHBZ = resultdt.Rows[0]["cwkc"].ToString();
                                        zz_czs = Int32.Parse(resultdt.Rows[0]["cwkk"].ToString());
                                        if (zz_czs == 0)
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测到车辆信息中宽度为0，该车不能参检");
                                            isstartThRunning = false;
                                            return;
                                        }
                                        carWaitinf.WIDTHBZ = resultdt.Rows[0]["cwkk"].ToString();
                                        zz_czs = Int32.Parse(resultdt.Rows[0]["cwkg"].ToString());
                                        if (zz_czs == 0)
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测到车辆信息中高度为0，该车不能参检");
                                            isstartThRunning = false;
                                            return;
                                        }
                                        carWaitinf.HEIGHTBZ = resultdt.Rows[0]["cwkg"].ToString();
                                        // The LB value comes from textBoxLbHeight, which must be
                                        // non-empty, an integer and non-zero. Examples: "", "abc"
                                        // and "0" are each refused with their own box, while "600"
                                        // is stored as LBBZ.
                                        if (carWaitinf.LB)
                                        {
                                            if (textBoxLbHeight.Text == "")
                                            {
                                                System.Windows.Forms.MessageBox.Show("请输入栏板高度值");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            if (!int.TryParse(textBoxLbHeight.Text,out zz_czs))
                                            {
                                                System.Windows.Forms.MessageBox.Show("栏板高度输入格式有误，请重新输入");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("栏板高度不能为0，请重新输入");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            carWaitinf.LBBZ = textBoxLbHeight.Text;
                                            carWaitinf.LB = true;
                                        }
                                        else carWaitinf.LBBZ = "";
                                        // YL3 joins the five textBoxZJ boxes with '/', always
                                        // giving five slots. Example: "1", "2" and three empty
                                        // boxes give "1/2///". The HX columns are copied whether
                                        // or not HX is set.
                                        carWaitinf.YL3 = textBoxZJ1.Text + "/" + textBoxZJ2.Text + "/" + textBoxZJ3.Text + "/" + textBoxZJ4.Text + "/" + textBoxZJ5.Text;
                                        carWaitinf.HXLENGTHBZ = resultdt.Rows[0]["hxcd"].ToString();
                                        carWaitinf.HXWIDTHBZ = resultdt.Rows[0]["hxkd"].ToString();
                                        carWaitinf.HXHEIGHTBZ = resultdt.Rows[0]["hxgd"].ToString();
                                    }
                                    else
                                    {
                                        // Without LWH every size field is emptied, and YL3 becomes
                                        // "////": five empty slots in the same layout as above.
                                        carWaitinf.LENGTHBZ = "";
                                        carWaitinf.WIDTHBZ = "";
                                        carWaitinf.HEIGHTBZ = "";
                                        carWaitinf.LBBZ = "";
                                        carWaitinf.HXLENGTHBZ = "";
                                        carWaitinf.HXWIDTHBZ = "";
                                        carWaitinf.HXHEIGHTBZ = "";
                                        carWaitinf.YL3 = "////";
                                    }
                                    // With ZBZL, zbzl must be present, an integer and non-zero,
                                    // and it is stored as text in YL4. An empty value gets the
                                    // "mass is empty" box and "0" gets the "mass is 0" box.
                                    if (carWaitinf.ZBZL)
                                    {
                                        if (resultdt.Rows[0]["zbzl"].ToString() != "")
                                        {
                                            zz_czs = Int32.Parse(resultdt.Rows[0]["zbzl"].ToString());
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中整备质量为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            carWaitinf.YL4 = resultdt.Rows[0]["zbzl"].ToString();
                                        }
                                        else
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测到车辆信息中整备质量为空，该车不能参检");
                                            isstartThRunning = false;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        carWaitinf.YL4 = "";
                                    }
                                }
                                catch
                                {
                                    // Any parse failure inside the try ends up here. Because the
                                    // parsed integers are never kept, only the text fields set
                                    // before the failure exist on the discarded record.
                                    System.Windows.Forms.MessageBox.Show("检测到车辆信息中数据格式有误，该车不能参检");
                                    isstartThRunning = false;
                                    return;
                                }
                                // DLSJ records the moment the record was built.
                                carWaitinf.DLSJ = DateTime.Now;
                                // jylb "00" maps to YL1 "1", and anything else to "0". Several
                                // network branches read YL1 back from carOnFile or carTested to
                                // decide which lookup keys to send.
                                if (resultdt.Rows[0]["jylb"].ToString() == "00") carWaitinf.YL1 = "1";
                                else carWaitinf.YL1 = "0";
                                // ToString with an empty format uses the general format, so 1000
                                // becomes "1000".
                                carWaitinf.YL6 = zzl.ToString("");
                                carWaitinf.YL8 = "";
                                carWaitinf.YL5 = "20000/3000/4200";

                                // Default tolerances: 50 for length, width, height and lb, 100 for
                                // zbzl, and UseXz false.
                                carWaitinf.UseXz = false;
                                carWaitinf.lengthWc = 50;
                                carWaitinf.widthWc = 50;
                                carWaitinf.heightWc = 50;
                                carWaitinf.zbzlWc = 100;
                                carWaitinf.lbWc = 50;
                                // WKYXZ switches UseXz on and replaces only the three size
                                // tolerances when it is present, non-empty, not "0" and an
                                // integer. Example: "80" gives 80 for length, width and height,
                                // while zbzlWc stays 100 and lbWc 50. "abc" leaves the defaults.
                                if (resultdt.Columns.Contains("WKYXZ"))
                                {
                                    if (resultdt.Rows[0]["WKYXZ"].ToString() != "" && resultdt.Rows[0]["WKYXZ"].ToString() != "0")
                                    {
                                        int yxz = 0;
                                        if (int.TryParse(resultdt.Rows[0]["WKYXZ"].ToString(), out yxz))
                                        {
                                            carWaitinf.UseXz = true;
                                            carWaitinf.lengthWc = yxz;
                                            carWaitinf.widthWc = yxz;
                                            carWaitinf.heightWc = yxz;
                                        }
                                    }
                                }
                                // Only now does the built record replace carTested, and
                                // init_gb1589xz runs on it. The plate label turns red when UseXz
                                // is on and yellow otherwise. The type label shows the part of
                                // CLLX after '_'.
                                carTested = carWaitinf;
                                init_gb1589xz(carWaitinf);
                                Msg(labelPlate, panelplate, carWaitinf.CLHP, carWaitinf.UseXz ? Color.Red : Color.Yellow);
                                Msg(labelCllx, panelCLLX, carWaitinf.CLLX.Split('_')[1], Color.Yellow);
                            }
                            else
                            {
                                // No row or a null table shows the message text returned by
                                // GetVehicleInf.
                                System.Windows.Forms.MessageBox.Show("读取车辆信息出错:" + message, "提示");
                                isstartThRunning = false;
                                return;
                            }
                        }
                        else if(backdata.NetMode == netmode_成都联网)
                        {
                            // The whole branch is wrapped. Any exception from splitting combo
                            // text, trimming the VIN or reading a missing column ends in the catch
                            // with the same "vehicle not found" box.
                            try
                            {
                                DataTable resultdt = null;
                                string resultstr = "";
                                string message = "";
                                string hcHphm = "";
                                string hcHpzl = "";
                                string hcVin = "";
                                // The query keys depend on the record's YL1. "1" sends the
                                // record's CLHP as hcHphm and blanks clhp, the plate type and the
                                // VIN. Any other value sends clhp, the plate-type code and the
                                // last four VIN characters. For carinf 2 or 5 the keys stay empty
                                // and clhp keeps its value from above.
                                if (backdata.carinf == 3 || backdata.carinf == 4)
                                {
                                    if (carOnFile.YL1 == "1")
                                    {
                                        hcHphm = carOnFile.CLHP;
                                        clhp = "";
                                        hcHpzl = "";
                                        hcVin = "";
                                    }
                                    else
                                    {
                                        hcHphm = "";
                                        clhp = carOnFile.CLHP;
                                        // Plate types are stored as text with a code in
                                        // parentheses, and only the inside is sent. Example:
                                        // "Name(02)" gives "02". Text without '(' is sent as it
                                        // is.
                                        if (carOnFile.Hpzl.Contains("(")) hcHpzl = carOnFile.Hpzl.Split('(')[1].Split(')')[0];
                                        else hcHpzl = carOnFile.Hpzl;
                                        // Remove(0, Length - 4) keeps the last four characters:
                                        // the 17-character "ABCDEFGHIJKLMN123" gives "N123". A VIN
                                        // shorter than four characters makes the count negative,
                                        // which throws into the catch.
                                        hcVin = carOnFile.VIN.Remove(0, carOnFile.VIN.Length - 4);
                                    }
                                }
                                else if (backdata.carinf == 1)
                                {
                                    // For typed input, comboBoxJylb index 0 sends the typed text
                                    // as hcHphm alone. Any other index sends the typed text as
                                    // clhp, the code inside comboBoxZhhpzl's parentheses, and the
                                    // upper-cased textBoxZhclsbm as the VIN.
                                    if (comboBoxJylb.SelectedIndex == 0)
                                    {
                                        hcHphm = textBoxZhhphm.Text.ToUpper();
                                        clhp = "";
                                        hcHpzl = "";
                                        hcVin = "";
                                    }
                                    else
                                    {
                                        hcHphm = "";
                                        clhp = textBoxZhhphm.Text.ToUpper();
                                        // comboBoxZhhpzl text without '(' makes index 1 fail and
                                        // lands in the catch; "Name(02)" gives "02".
                                        hcHpzl = comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0];
                                        hcVin = textBoxZhclsbm.Text.ToUpper();
                                    }
                                }
                                else if (backdata.carinf == 0)
                                {
                                    // carinf 0 applies the same YL1 rule to the carTested record
                                    // that checkLocalCarWait supplied above.
                                    if (carTested.YL1 == "1")
                                    {
                                        hcHphm = carTested.CLHP;
                                        clhp = "";
                                        hcHpzl = "";
                                        hcVin = "";
                                    }
                                    else
                                    {
                                        hcHphm = "";
                                        clhp = carTested.CLHP;
                                        if (carTested.Hpzl.Contains("(")) hcHpzl = carTested.Hpzl.Split('(')[1].Split(')')[0];
                                        else hcHpzl = carTested.Hpzl;
                                        hcVin = carTested.VIN.Remove(0, carTested.VIN.Length - 4);
                                    }
                                }
                                // Besides the keys, the station's Jyjgbh and EquipNumber are sent.
                                // resultstr and message come back by ref.
                                resultdt = hcinterface.GetVehicleInfByHc(hcHphm, hcHpzl, clhp, hcVin, stationinfdata.Jyjgbh, stationinfdata.EquipNumber, ref resultstr, ref message);

                                if (resultdt != null && resultdt.Rows.Count > 0)
                                {
                                    // The log names the typed textBoxZhhphm text, whichever source
                                    // carinf chose.
                                    ini.INIIO.saveLogInf("获取车辆信息成功" + textBoxZhhphm.Text.ToUpper());
                                    carWaitModel carWaitinf = new carWaitModel();                
                                    carWaitinf.STATIONID = stationid;
                                    // daleicglsh takes the row's cglsh. The column is read without
                                    // a Contains check, so its absence ends in the catch.
                                    daleicglsh = resultdt.Rows[0]["cglsh"].ToString();


                                    string cllxname = "";

                                    ini.INIIO.saveLogInf("查询车辆类型代码：" + resultdt.Rows[0]["cllx"].ToString());
                                    if (resultdt.Rows[0]["cllx"].ToString() == "")
                                    {
                                        ini.INIIO.saveLogInf("车辆类型代码为空");
                                        cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                        carWaitinf.CLLX = "H11_" + cllxname;
                                    }
                                    else
                                    {
                                        cllxname = vcmlogin.getNameByID(resultdt.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                                        if (cllxname != ""&& cllxname!=null)
                                        {
                                            carWaitinf.CLLX = resultdt.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                            ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                                        }
                                        else
                                        {
                                            ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                            cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                            carWaitinf.CLLX = "H11_" + cllxname;
                                        }
                                    }
                                    cllxModel cllxinfs = vcmlogin.getCllxContentByName(cllxname);
                                    // Jccs is fixed at "1", and CLID comes from jclsh.
                                    carWaitinf.Jccs = "1";
                                    carWaitinf.CLID = resultdt.Rows[0]["jclsh"].ToString();
                                    // The combo index, not the returned row, decides the identity
                                    // fields. Index 0 leaves Hpzl, CLHP and daleiVin empty. Other
                                    // indices copy the typed plate, the plate-type code and the
                                    // typed VIN. The VIN field itself always comes from the row's
                                    // clsbdh.
                                    if (comboBoxJylb.SelectedIndex == 0)
                                    {
                                        carWaitinf.Hpzl = "";
                                        carWaitinf.VIN = resultdt.Rows[0]["clsbdh"].ToString();
                                        carWaitinf.CLHP = "";
                                        daleiVin = "";
                                    }
                                    else
                                    {
                                        carWaitinf.Hpzl = comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0];
                                        carWaitinf.VIN = resultdt.Rows[0]["clsbdh"].ToString();
                                        carWaitinf.CLHP = textBoxZhhphm.Text.ToUpper();
                                        daleiVin = textBoxZhclsbm.Text.ToUpper();
                                    }
                                    carWaitinf.Fdjhm = "";
                                    carWaitinf.Ppxh = resultdt.Rows[0]["xh"].ToString();
                                    // Ppxh and hcxh both take the row's xh value in this branch.
                                    hcxh = resultdt.Rows[0]["xh"].ToString();
                                    carWaitinf.YL7 = "";
                                    // ZBZL follows checkBoxZBZL here, unlike the carinf 5 path.
                                    carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    // The tractor fields are cleared first, so values from a
                                    // previous trailer do not stay on a plain vehicle. For B/G
                                    // types, both textBoxQYCPH and textBoxQycVIN must be filled
                                    // whether ZBZL is on or not. YL7 and daleiqyczbzl take the
                                    // first box.
                                    daleiqyczbzl = "";
                                    daleiqycclsbdh = "";
                                    if (carWaitinf.CLLX.StartsWith("B") || carWaitinf.CLLX.StartsWith("G"))
                                    {
                                        carWaitinf.YL7 = textBoxQYCPH.Text;
                                        daleiqyczbzl = carWaitinf.YL7;
                                        daleiqycclsbdh = textBoxQycVIN.Text;
                                        if (daleiqycclsbdh == "" || daleiqyczbzl == "")
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测挂车时，必须输入牵引车的车辆识别代号与整备质量");
                                            isstartThRunning = false;
                                            return;
                                        }
                                    }
                                    carWaitinf.CPYS = "";
                                    carWaitinf.CZ = resultdt.Rows[0]["syr"].ToString();
                                    // Same gating as in the carinf 5 path: LB, ZJ and HX follow
                                    // their boxes only while LWH is checked.
                                    carWaitinf.LWH = checkBoxLWH.Checked;
                                    if (carWaitinf.LWH)
                                    {
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.HX = checkBoxHX.Checked;
                                    }
                                    else
                                    {
                                        carWaitinf.LB = false;
                                        carWaitinf.ZJ = false;
                                        carWaitinf.HX = false;
                                    }
                                    // zzl_jcs stays at 1000 and becomes YL6; this branch reads no
                                    // zzl column. czs is the scratch value for the size checks.
                                    int zzl_jcs = 1000;
                                    int czs = 0;
                                    try
                                    {
                                        // The empty-selection check here leaves out daleizzbz.
                                        if (!carWaitinf.LWH && !carWaitinf.LB && !carWaitinf.ZJ && !carWaitinf.ZBZL)
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测到参检车辆没有选择任意一项检测项，该车不能参检");
                                            isstartThRunning = false;
                                            return;
                                        }
                                        if (carWaitinf.LWH)
                                        {
                                            // Size columns are optional here. A missing column or
                                            // an empty value stores "" without any check, while a
                                            // present value must parse and be non-zero. Example:
                                            // cwkc "" passes as an empty LENGTHBZ, while "0" is
                                            // refused.
                                            if (resultdt.Columns.Contains("cwkc"))
                                            {
                                                if (resultdt.Rows[0]["cwkc"].ToString() != "")
                                                {
                                                    czs = Int32.Parse(resultdt.Rows[0]["cwkc"].ToString());
                                                    if (czs == 0)
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中长度为0，该车不能参检");
                                                        isstartThRunning = false;
                                                        return;
                                                    }
                                                    carWaitinf.LENGTHBZ = resultdt.Rows[0]["cwkc"].ToString();
                                                }
                                                else carWaitinf.LENGTHBZ = "";
                                            }
                                            else carWaitinf.LENGTHBZ = "";

                                            if (resultdt.Columns.Contains("cwkk"))
                                            {
                                                if (resultdt.Rows[0]["cwkk"].ToString() != "")
                                                {
                                                    czs = Int32.Parse(resultdt.Rows[0]["cwkk"].ToString());
                                                    if (czs == 0)
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中宽度为0，该车不能参检");
                                                        isstartThRunning = false;
                                                        return;
                                                    }
                                                    carWaitinf.WIDTHBZ = resultdt.Rows[0]["cwkk"].ToString();
                                                }
                                                else carWaitinf.WIDTHBZ = "";
                                            }
                                            else carWaitinf.WIDTHBZ = "";

                                            if (resultdt.Columns.Contains("cwkg"))
                                            {
                                                if (resultdt.Rows[0]["cwkg"].ToString() != "")
                                                {
                                                    czs = Int32.Parse(resultdt.Rows[0]["cwkg"].ToString());
                                                    if (czs == 0)
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中高度为0，该车不能参检");
                                                        isstartThRunning = false;
                                                        return;
                                                    }
                                                    carWaitinf.HEIGHTBZ = resultdt.Rows[0]["cwkg"].ToString();
                                                }
                                                else carWaitinf.HEIGHTBZ = "";
                                            }
                                            else carWaitinf.HEIGHTBZ = "";

                                            // LBBZ stays empty whether LB is on or not; this
                                            // branch reads no board height.
                                            if (carWaitinf.LB) {
                                                carWaitinf.LBBZ = "";
                                            }
                                            else carWaitinf.LBBZ = "";
                                            // YL3 is zj followed by four separators, e.g. zj
                                            // "3600" gives "3600////". This keeps the same
                                            // five-slot layout as the typed form.
                                            carWaitinf.YL3 = resultdt.Rows[0]["zj"].ToString() + "////";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                        }
                                        else
                                        {
                                            carWaitinf.LENGTHBZ = "";
                                            carWaitinf.WIDTHBZ = "";
                                            carWaitinf.HEIGHTBZ = "";
                                            carWaitinf.LBBZ = "";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                            carWaitinf.YL3 = "////";
                                        }
                                        // YL4 is empty in both cases, so this branch carries no
                                        // mass value even with ZBZL.
                                        if (carWaitinf.ZBZL)
                                        {
                                            carWaitinf.YL4 = "";
                                        }
                                        else
                                        {
                                            carWaitinf.YL4 = "";
                                        }
                                        // These closing assignments replace the flags with the raw
                                        // check-box states, so LB and ZJ can end up true even when
                                        // LWH was unchecked.
                                        carWaitinf.LWH = checkBoxLWH.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    }
                                    catch
                                    {
                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中数据格式有误，该车不能参检");
                                        isstartThRunning = false;
                                        return;
                                    }
                                    carWaitinf.DLSJ = DateTime.Now;
                                    // YL1 follows comboBoxJylb index 0 here rather than a column.
                                    if (comboBoxJylb.SelectedIndex == 0) carWaitinf.YL1 = "1";
                                    else carWaitinf.YL1 = "0";
                                    carWaitinf.YL6 = zzl_jcs.ToString("");
                                    carWaitinf.YL8 = "";
                                    carWaitinf.YL5 = "20000/3000/4200";
                                    // carinf 3 copies UseXz and all five tolerances from
                                    // carOnFile; every other source gets the defaults. WKYXZ is
                                    // not consulted in this branch.
                                    if (backdata.carinf == 3)
                                    {
                                        carWaitinf.UseXz = carOnFile.UseXz;
                                        carWaitinf.lengthWc = carOnFile.lengthWc;
                                        carWaitinf.widthWc = carOnFile.widthWc;
                                        carWaitinf.heightWc = carOnFile.heightWc;
                                        carWaitinf.zbzlWc = carOnFile.zbzlWc;
                                        carWaitinf.lbWc = carOnFile.lbWc;
                                    }
                                    else
                                    {
                                        carWaitinf.UseXz = false;
                                        carWaitinf.lengthWc = 50;
                                        carWaitinf.widthWc = 50;
                                        carWaitinf.heightWc = 50;
                                        carWaitinf.zbzlWc = 100;
                                        carWaitinf.lbWc = 50;
                                    }
                                    // carTested is replaced and the labels updated. init_gb1589xz
                                    // is not called on this path.
                                    carTested = carWaitinf;
                                    Msg(labelPlate, panelplate, carWaitinf.CLHP, carWaitinf.UseXz ? Color.Red : Color.Yellow);
                                    Msg(labelCllx, panelCLLX, carWaitinf.CLLX.Split('_')[1], Color.Yellow);
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("未找到该车信息", "提示");
                                    isstartThRunning = false;
                                    return;
                                }
                            }
                            catch
                            {
                                // Any exception in the branch gives the same box as an empty
                                // result, so the two cannot be told apart on screen.
                                System.Windows.Forms.MessageBox.Show("未找到该车信息", "提示");
                                isstartThRunning = false;
                                return;
                            }
                        }
                        else if (backdata.NetMode == netmode_海成大雷新疆联网 || backdata.NetMode == netmode_海成联网)
                        {
                            try
                            {
                                DataTable resultdt = null;
                                string resultstr = "";
                                string message = "";
                                string hphm = "";
                                string hpzl = "";
                                string vin = "";
                                // For file records, YL1 "1" sends CLHP as hphm with the other keys
                                // blank. Otherwise the plate, the plate-type code and the last
                                // four VIN characters are sent.
                                if (backdata.carinf == 3 || backdata.carinf == 4)
                                {
                                    if (carOnFile.YL1 == "1")
                                    {
                                        hphm = carOnFile.CLHP;
                                        clhp = "";
                                        hpzl = "";
                                        vin = "";
                                    }
                                    else
                                    {
                                        hphm = "";
                                        clhp = carOnFile.CLHP;
                                        if (carOnFile.Hpzl.Contains("(")) hpzl = carOnFile.Hpzl.Split('(')[1].Split(')')[0];
                                        else hpzl = carOnFile.Hpzl;
                                        // Keeps only the last four VIN characters, e.g.
                                        // "ABCDEFGHIJKLMN123" gives "N123". A VIN shorter than
                                        // four characters throws into the catch below.
                                        vin = carOnFile.VIN.Remove(0, carOnFile.VIN.Length - 4);
                                    }
                                }
                                else if (backdata.carinf == 1)
                                {
                                    // Typed input: comboBoxJylb index 0 sends the typed text as
                                    // hphm alone; other indices send plate, plate-type code and
                                    // upper-cased VIN.
                                    if (comboBoxJylb.SelectedIndex == 0)
                                    {
                                        hphm = textBoxZhhphm.Text.ToUpper();
                                        clhp = "";
                                        hpzl = "";
                                        vin = "";
                                    }
                                    else
                                    {
                                        hphm = "";
                                        clhp = textBoxZhhphm.Text.ToUpper();
                                        hpzl = comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0];
                                        vin = textBoxZhclsbm.Text.ToUpper();
                                    }
                                }
                                else if (backdata.carinf == 0)
                                {
                                    if (carTested.YL1 == "1")
                                    {
                                        hphm = carTested.CLHP;
                                        clhp = "";
                                        hpzl = "";
                                        vin = "";
                                    }
                                    else
                                    {
                                        hphm = "";
                                        clhp = carTested.CLHP;
                                        if (carTested.Hpzl.Contains("(")) hpzl = carTested.Hpzl.Split('(')[1].Split(')')[0];
                                        else hpzl = carTested.Hpzl;
                                        vin = carTested.VIN.Remove(0, carTested.VIN.Length - 4);
                                    }
                                }
                                // Same argument order as the previous branch: keys, then the
                                // station's Jyjgbh and EquipNumber, then the two ref outputs.
                                resultdt = hcinterface.HCGetVehicleInfByHc(hphm, hpzl, clhp, vin, stationinfdata.Jyjgbh, stationinfdata.EquipNumber, ref resultstr, ref message);

                                if (resultdt != null && resultdt.Rows.Count > 0)
                                {
                                    ini.INIIO.saveLogInf("获取车辆信息成功" + textBoxZhhphm.Text.ToUpper());
                                    carWaitModel carWaitinf = new carWaitModel();
                                    carWaitinf.STATIONID = stationid;
                                    // daleicglsh comes from cglsh, a column this branch requires.
                                    daleicglsh = resultdt.Rows[0]["cglsh"].ToString();


                                    string cllxname = "";

                                    ini.INIIO.saveLogInf("查询车辆类型代码：" + resultdt.Rows[0]["cllx"].ToString());
                                    if (resultdt.Rows[0]["cllx"].ToString() == "")
                                    {
                                        ini.INIIO.saveLogInf("车辆类型代码为空");
                                        cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                        carWaitinf.CLLX = "H11_" + cllxname;
                                    }
                                    else
                                    {
                                        cllxname = vcmlogin.getNameByID(resultdt.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                                        if (cllxname != "" && cllxname != null)
                                        {
                                            carWaitinf.CLLX = resultdt.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                            ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                                        }
                                        else
                                        {
                                            ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                            cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                            carWaitinf.CLLX = "H11_" + cllxname;
                                        }
                                    }
                                    cllxModel cllxinfs = vcmlogin.getCllxContentByName(cllxname);
                                    // Jccs is fixed at "1" and CLID is the row's jclsh, the same
                                    // as in the previous branch.
                                    carWaitinf.Jccs = "1";
                                    carWaitinf.CLID = resultdt.Rows[0]["jclsh"].ToString();
                                    // comboBoxJylb index 0 leaves Hpzl, CLHP and daleiVin empty.
                                    // Other indices use the typed plate, plate-type code and VIN,
                                    // even when carinf selected a file or local record.
                                    if (comboBoxJylb.SelectedIndex == 0)
                                    {
                                        carWaitinf.Hpzl = "";
                                        carWaitinf.VIN = resultdt.Rows[0]["clsbdh"].ToString();
                                        carWaitinf.CLHP = "";
                                        daleiVin = "";
                                    }
                                    else
                                    {
                                        carWaitinf.Hpzl = comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0];
                                        carWaitinf.VIN = resultdt.Rows[0]["clsbdh"].ToString();
                                        carWaitinf.CLHP = textBoxZhhphm.Text.ToUpper();
                                        daleiVin = textBoxZhclsbm.Text.ToUpper();
                                    }
                                    carWaitinf.Fdjhm = "";
                                    // Ppxh reads clpp1, while hcxh still reads xh, so the two can
                                    // differ here.
                                    carWaitinf.Ppxh = resultdt.Rows[0]["clpp1"].ToString();
                                    hcxh = resultdt.Rows[0]["xh"].ToString();
                                    carWaitinf.YL7 = "";
                                    carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    daleiqyczbzl = "";
                                    daleiqycclsbdh = "";
                                    // For B/G types, both tractor boxes must be filled regardless
                                    // of ZBZL; the tractor fields were cleared just above.
                                    if (carWaitinf.CLLX.StartsWith("B") || carWaitinf.CLLX.StartsWith("G"))
                                    {
                                        carWaitinf.YL7 = textBoxQYCPH.Text;
                                        daleiqyczbzl = carWaitinf.YL7;
                                        daleiqycclsbdh = textBoxQycVIN.Text;
                                        if (daleiqycclsbdh == "" || daleiqyczbzl == "")
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测挂车时，必须输入牵引车的车辆识别代号与整备质量");
                                            isstartThRunning = false;
                                            return;
                                        }
                                    }
                                    carWaitinf.CPYS = "";
                                    carWaitinf.CZ = resultdt.Rows[0]["syr"].ToString();
                                    carWaitinf.LWH = checkBoxLWH.Checked;
                                    if (carWaitinf.LWH)
                                    {
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.HX = checkBoxHX.Checked;
                                    }
                                    else
                                    {
                                        carWaitinf.LB = false;
                                        carWaitinf.ZJ = false;
                                        carWaitinf.HX = false;
                                    }
                                    // YL6 becomes 1000 regardless of the row.
                                    int zzl_jcs = 1000;
                                    int czs = 0;
                                    try
                                    {
                                        if (!carWaitinf.LWH && !carWaitinf.LB && !carWaitinf.ZJ && !carWaitinf.ZBZL)
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测到参检车辆没有选择任意一项检测项，该车不能参检");
                                            isstartThRunning = false;
                                            return;
                                        }
                                        if (carWaitinf.LWH)
                                        {
                                            // Missing or empty size columns give empty strings
                                            // without a check, while present values must parse and
                                            // be non-zero.
                                            if (resultdt.Columns.Contains("cwkc"))
                                            {
                                                if (resultdt.Rows[0]["cwkc"].ToString() != "")
                                                {
                                                    czs = Int32.Parse(resultdt.Rows[0]["cwkc"].ToString());
                                                    if (czs == 0)
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中长度为0，该车不能参检");
                                                        isstartThRunning = false;
                                                        return;
                                                    }
                                                    carWaitinf.LENGTHBZ = resultdt.Rows[0]["cwkc"].ToString();
                                                }
                                                else carWaitinf.LENGTHBZ = "";
                                            }
                                            else carWaitinf.LENGTHBZ = "";

                                            if (resultdt.Columns.Contains("cwkk"))
                                            {
                                                if (resultdt.Rows[0]["cwkk"].ToString() != "")
                                                {
                                                    czs = Int32.Parse(resultdt.Rows[0]["cwkk"].ToString());
                                                    if (czs == 0)
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中宽度为0，该车不能参检");
                                                        isstartThRunning = false;
                                                        return;
                                                    }
                                                    carWaitinf.WIDTHBZ = resultdt.Rows[0]["cwkk"].ToString();
                                                }
                                                else carWaitinf.WIDTHBZ = "";
                                            }
                                            else carWaitinf.WIDTHBZ = "";

                                            if (resultdt.Columns.Contains("cwkg"))
                                            {
                                                if (resultdt.Rows[0]["cwkg"].ToString() != "")
                                                {
                                                    czs = Int32.Parse(resultdt.Rows[0]["cwkg"].ToString());
                                                    if (czs == 0)
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中高度为0，该车不能参检");
                                                        isstartThRunning = false;
                                                        return;
                                                    }
                                                    carWaitinf.HEIGHTBZ = resultdt.Rows[0]["cwkg"].ToString();
                                                }
                                                else carWaitinf.HEIGHTBZ = "";
                                            }
                                            else carWaitinf.HEIGHTBZ = "";

                                            if (carWaitinf.LB)
                                            {
                                                carWaitinf.LBBZ = "";
                                            }
                                            else carWaitinf.LBBZ = "";
                                            // zj followed by "////" gives the five-slot YL3, e.g.
                                            // "3600////".
                                            carWaitinf.YL3 = resultdt.Rows[0]["zj"].ToString() + "////";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                        }
                                        else
                                        {
                                            carWaitinf.LENGTHBZ = "";
                                            carWaitinf.WIDTHBZ = "";
                                            carWaitinf.HEIGHTBZ = "";
                                            carWaitinf.LBBZ = "";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                            carWaitinf.YL3 = "////";
                                        }
                                        if (carWaitinf.ZBZL)
                                        {
                                            carWaitinf.YL4 = "";
                                        }
                                        else
                                        {
                                            carWaitinf.YL4 = "";
                                        }
                                        // The flags are reset to the raw check-box states after
                                        // all checks.
                                        carWaitinf.LWH = checkBoxLWH.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    }
                                    catch
                                    {
                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中数据格式有误，该车不能参检");
                                        isstartThRunning = false;
                                        return;
                                    }
                                    carWaitinf.DLSJ = DateTime.Now;
                                    // YL1 follows the combo index rather than a jylb column in
                                    // this branch.
                                    if (comboBoxJylb.SelectedIndex == 0) carWaitinf.YL1 = "1";
                                    else carWaitinf.YL1 = "0";
                                    carWaitinf.YL6 = zzl_jcs.ToString("");
                                    carWaitinf.YL8 = "";
                                    carWaitinf.YL5 = "20000/3000/4200";
                                    // carinf 3 copies tolerances from carOnFile; other sources get
                                    // 50/50/50, 100 and 50.
                                    if (backdata.carinf == 3)
                                    {
                                        carWaitinf.UseXz = carOnFile.UseXz;
                                        carWaitinf.lengthWc = carOnFile.lengthWc;
                                        carWaitinf.widthWc = carOnFile.widthWc;
                                        carWaitinf.heightWc = carOnFile.heightWc;
                                        carWaitinf.zbzlWc = carOnFile.zbzlWc;
                                        carWaitinf.lbWc = carOnFile.lbWc;
                                    }
                                    else
                                    {
                                        carWaitinf.UseXz = false;
                                        carWaitinf.lengthWc = 50;
                                        carWaitinf.widthWc = 50;
                                        carWaitinf.heightWc = 50;
                                        carWaitinf.zbzlWc = 100;
                                        carWaitinf.lbWc = 50;
                                    }
                                    // The finished record replaces carTested and the labels are
                                    // refreshed.
                                    carTested = carWaitinf;
                                    Msg(labelPlate, panelplate, carWaitinf.CLHP, carWaitinf.UseXz ? Color.Red : Color.Yellow);
                                    Msg(labelCllx, panelCLLX, carWaitinf.CLLX.Split('_')[1], Color.Yellow);
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("未找到该车信息", "提示");
                                    isstartThRunning = false;
                                    return;
                                }
                            }
                            catch
                            {
                                // Any exception, including a missing required column such as cglsh
                                // or xh, ends with the not-found box.
                                System.Windows.Forms.MessageBox.Show("未找到该车信息", "提示");
                                isstartThRunning = false;
                                return;
                            }
                        }
                        else if (backdata.NetMode == netmode_海成大雷成都联网)
                        {
                            try
                            {
                                DataTable resultdt = null;
                                string resultstr = "";
                                string message = "";
                                string hcHphm = "";
                                string hcHpzl = "";
                                string vin = "";
                                // comboBoxJylb index 0 sends the typed text as hcHphm alone. Other
                                // indices send it as clhp, together with the plate-type code and
                                // the upper-cased VIN.
                                if (backdata.carinf == 1)
                                {
                                    if (comboBoxJylb.SelectedIndex == 0)
                                    {
                                        hcHphm = textBoxZhhphm.Text.ToUpper();
                                        clhp = "";
                                        hcHpzl = "";
                                        vin = "";
                                    }
                                    else
                                    {
                                        hcHphm = "";
                                        clhp = textBoxZhhphm.Text.ToUpper();
                                        hcHpzl = comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0];
                                        vin = textBoxZhclsbm.Text.ToUpper();
                                    }
                                }
                                // Unlike the two branches above, EquipNumber is not passed; only
                                // the keys and the station's Jyjgbh are.
                                resultdt = hcinterfaceNew.GetVehicleInfNew(hcHphm, hcHpzl, clhp, vin, stationinfdata.Jyjgbh, ref resultstr, ref message);
                                if (resultdt != null && resultdt.Rows.Count > 0)
                                {
                                    ini.INIIO.saveLogInf("获取车辆信息成功" + textBoxZhhphm.Text.ToUpper());
                                    carWaitModel carWaitinf = new carWaitModel();
                                    carWaitinf.STATIONID = stationid;
                                    // daleicglsh comes from cglsh, a column this branch requires.
                                    daleicglsh = resultdt.Rows[0]["cglsh"].ToString();


                                    string cllxname = "";

                                    ini.INIIO.saveLogInf("查询车辆类型代码：" + resultdt.Rows[0]["cllx"].ToString());
                                    if (resultdt.Rows[0]["cllx"].ToString() == "")
                                    {
                                        ini.INIIO.saveLogInf("车辆类型代码为空");
                                        cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                        carWaitinf.CLLX = "H11_" + cllxname;
                                    }
                                    else
                                    {
                                        cllxname = vcmlogin.getNameByID(resultdt.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                                        if (cllxname != "" && cllxname != null)
                                        {
                                            carWaitinf.CLLX = resultdt.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                            ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                                        }
                                        else
                                        {
                                            ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                            cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                            carWaitinf.CLLX = "H11_" + cllxname;
                                        }
                                    }
                                    cllxModel cllxinfs = vcmlogin.getCllxContentByName(cllxname);
                                    // Jccs "1" and CLID from jclsh, as in the other branches of
                                    // this family.
                                    carWaitinf.Jccs = "1";
                                    carWaitinf.CLID = resultdt.Rows[0]["jclsh"].ToString();
                                    // The identity fields again follow comboBoxJylb: index 0
                                    // empties Hpzl, CLHP and daleiVin, and other indices use the
                                    // typed values.
                                    if (comboBoxJylb.SelectedIndex == 0)
                                    {
                                        carWaitinf.Hpzl = "";
                                        carWaitinf.VIN = resultdt.Rows[0]["clsbdh"].ToString();
                                        carWaitinf.CLHP = "";
                                        daleiVin = "";
                                    }
                                    else
                                    {
                                        carWaitinf.Hpzl = comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0];
                                        carWaitinf.VIN = resultdt.Rows[0]["clsbdh"].ToString();
                                        carWaitinf.CLHP = textBoxZhhphm.Text.ToUpper();
                                        daleiVin = textBoxZhclsbm.Text.ToUpper();
                                    }
                                    carWaitinf.Fdjhm = "";
                                    // Ppxh from clpp1 and hcxh from xh.
                                    carWaitinf.Ppxh = resultdt.Rows[0]["clpp1"].ToString();
                                    hcxh = resultdt.Rows[0]["xh"].ToString();
                                    carWaitinf.YL7 = "";
                                    carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    daleiqyczbzl = "";
                                    daleiqycclsbdh = "";
                                    // Both tractor boxes are required for B/G types, with or
                                    // without ZBZL.
                                    if (carWaitinf.CLLX.StartsWith("B") || carWaitinf.CLLX.StartsWith("G"))
                                    {
                                        carWaitinf.YL7 = textBoxQYCPH.Text;
                                        daleiqyczbzl = carWaitinf.YL7;
                                        daleiqycclsbdh = textBoxQycVIN.Text;
                                        if (daleiqycclsbdh == "" || daleiqyczbzl == "")
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测挂车时，必须输入牵引车的车辆识别代号与整备质量");
                                            isstartThRunning = false;
                                            return;
                                        }
                                    }
                                    carWaitinf.CPYS = "";
                                    carWaitinf.CZ = resultdt.Rows[0]["syr"].ToString();
                                    carWaitinf.LWH = checkBoxLWH.Checked;
                                    if (carWaitinf.LWH)
                                    {
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.HX = checkBoxHX.Checked;
                                    }
                                    else
                                    {
                                        carWaitinf.LB = false;
                                        carWaitinf.ZJ = false;
                                        carWaitinf.HX = false;
                                    }
                                    int zzl_jcs = 1000;
                                    int czs = 0;
                                    try
                                    {
                                        if (!carWaitinf.LWH && !carWaitinf.LB && !carWaitinf.ZJ && !carWaitinf.ZBZL)
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测到参检车辆没有选择任意一项检测项，该车不能参检");
                                            isstartThRunning = false;
                                            return;
                                        }
                                        if (carWaitinf.LWH)
                                        {
                                            // Optional size columns: absent or empty leaves "",
                                            // while present values must parse and be non-zero.
                                            if (resultdt.Columns.Contains("cwkc"))
                                            {
                                                if (resultdt.Rows[0]["cwkc"].ToString() != "")
                                                {
                                                    czs = Int32.Parse(resultdt.Rows[0]["cwkc"].ToString());
                                                    if (czs == 0)
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中长度为0，该车不能参检");
                                                        isstartThRunning = false;
                                                        return;
                                                    }
                                                    carWaitinf.LENGTHBZ = resultdt.Rows[0]["cwkc"].ToString();
                                                }
                                                else carWaitinf.LENGTHBZ = "";
                                            }
                                            else carWaitinf.LENGTHBZ = "";

                                            if (resultdt.Columns.Contains("cwkk"))
                                            {
                                                if (resultdt.Rows[0]["cwkk"].ToString() != "")
                                                {
                                                    czs = Int32.Parse(resultdt.Rows[0]["cwkk"].ToString());
                                                    if (czs == 0)
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中宽度为0，该车不能参检");
                                                        isstartThRunning = false;
                                                        return;
                                                    }
                                                    carWaitinf.WIDTHBZ = resultdt.Rows[0]["cwkk"].ToString();
                                                }
                                                else carWaitinf.WIDTHBZ = "";
                                            }
                                            else carWaitinf.WIDTHBZ = "";

                                            if (resultdt.Columns.Contains("cwkg"))
                                            {
                                                if (resultdt.Rows[0]["cwkg"].ToString() != "")
                                                {
                                                    czs = Int32.Parse(resultdt.Rows[0]["cwkg"].ToString());
                                                    if (czs == 0)
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中高度为0，该车不能参检");
                                                        isstartThRunning = false;
                                                        return;
                                                    }
                                                    carWaitinf.HEIGHTBZ = resultdt.Rows[0]["cwkg"].ToString();
                                                }
                                                else carWaitinf.HEIGHTBZ = "";
                                            }
                                            else carWaitinf.HEIGHTBZ = "";
                                            if (carWaitinf.LB)
                                            {
                                                carWaitinf.LBBZ = "";
                                            }
                                            else carWaitinf.LBBZ = "";
                                            // YL3 is zj plus "////", e.g. "3600////".
                                            carWaitinf.YL3 = resultdt.Rows[0]["zj"].ToString() + "////";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                        }
                                        else
                                        {
                                            carWaitinf.LENGTHBZ = "";
                                            carWaitinf.WIDTHBZ = "";
                                            carWaitinf.HEIGHTBZ = "";
                                            carWaitinf.LBBZ = "";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                            carWaitinf.YL3 = "////";
                                        }
                                        if (carWaitinf.ZBZL)
                                        {
                                            carWaitinf.YL4 = "";
                                        }
                                        else
                                        {
                                            carWaitinf.YL4 = "";
                                        }
                                        // The final flags are the raw check-box states.
                                        carWaitinf.LWH = checkBoxLWH.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    }
                                    catch
                                    {
                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中数据格式有误，该车不能参检");
                                        isstartThRunning = false;
                                        return;
                                    }
                                    carWaitinf.DLSJ = DateTime.Now;
                                    if (comboBoxJylb.SelectedIndex == 0) carWaitinf.YL1 = "1";
                                    else carWaitinf.YL1 = "0";
                                    carWaitinf.YL6 = zzl_jcs.ToString("");
                                    carWaitinf.YL8 = "";
                                    carWaitinf.YL5 = "20000/3000/4200";
                                    // Tolerances come from carOnFile only when carinf is 3;
                                    // otherwise the defaults apply.
                                    if (backdata.carinf == 3)
                                    {
                                        carWaitinf.UseXz = carOnFile.UseXz;
                                        carWaitinf.lengthWc = carOnFile.lengthWc;
                                        carWaitinf.widthWc = carOnFile.widthWc;
                                        carWaitinf.heightWc = carOnFile.heightWc;
                                        carWaitinf.zbzlWc = carOnFile.zbzlWc;
                                        carWaitinf.lbWc = carOnFile.lbWc;
                                    }
                                    else
                                    {
                                        carWaitinf.UseXz = false;
                                        carWaitinf.lengthWc = 50;
                                        carWaitinf.widthWc = 50;
                                        carWaitinf.heightWc = 50;
                                        carWaitinf.zbzlWc = 100;
                                        carWaitinf.lbWc = 50;
                                    }
                                    // carTested is replaced and the plate and type labels are
                                    // updated.
                                    carTested = carWaitinf;
                                    Msg(labelPlate, panelplate, carWaitinf.CLHP, carWaitinf.UseXz ? Color.Red : Color.Yellow);
                                    Msg(labelCllx, panelCLLX, carWaitinf.CLLX.Split('_')[1], Color.Yellow);
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("未找到该车信息", "提示");
                                    isstartThRunning = false;
                                    return;
                                }
                            }
                            catch
                            {
                                // Any exception shows the not-found box.
                                System.Windows.Forms.MessageBox.Show("未找到该车信息", "提示");
                                isstartThRunning = false;
                                return;
                            }
                        }
                        else if (backdata.NetMode == netmode_海成成都联网)
                        {
                            try
                            {
                                DataTable resultdt = null;
                                string resultstr = "";
                                string message = "";
                                string hcHphm = "";
                                string hcHpzl = "";
                                string hcVIN = "";
                                // For file records, YL1 "1" sends carOnFile.CLID (not CLHP) as
                                // hcHphm and blanks the rest. Any other YL1 sends plate,
                                // plate-type code and the last four VIN characters. carinf 0 is
                                // not handled here, so its keys stay empty apart from clhp.
                                if (backdata.carinf == 3 || backdata.carinf == 4)
                                {
                                    if (carOnFile.YL1 == "1")
                                    {
                                        hcHphm = carOnFile.CLID;
                                        clhp = "";
                                        hcHpzl = "";
                                        hcVIN = "";
                                    }
                                    else
                                    {
                                        hcHphm = "";
                                        clhp = carOnFile.CLHP;
                                        if (carOnFile.Hpzl.Contains("(")) hcHpzl = carOnFile.Hpzl.Split('(')[1].Split(')')[0];
                                        else hcHpzl = carOnFile.Hpzl;
                                        // A VIN shorter than four characters is refused with its
                                        // own box (the VIN length cannot be less than 4) instead
                                        // of throwing.
                                        if (carOnFile.VIN.Length < 4)
                                        {
                                            MessageBox.Show("车辆识别代号长度不能小于4");
                                            isstartThRunning = false;
                                            return;
                                        }
                                        // Substring(Length - 4, 4) gives the last four characters,
                                        // e.g. "ABCDEFGHIJKLMN123" gives "N123".
                                        hcVIN = carOnFile.VIN.Substring(carOnFile.VIN.Length - 4, 4);
                                    }
                                }
                                else if (backdata.carinf == 1)
                                {
                                    // Typed input follows comboBoxJylb: index 0 sends the typed
                                    // text as hcHphm only, and other indices send plate,
                                    // plate-type code and VIN.
                                    if (comboBoxJylb.SelectedIndex == 0)
                                    {
                                        hcHphm = textBoxZhhphm.Text.ToUpper();
                                        clhp = "";
                                        hcHpzl = "";
                                        hcVIN = "";
                                    }
                                    else
                                    {
                                        hcHphm = "";
                                        clhp = textBoxZhhphm.Text.ToUpper();
                                        hcHpzl = comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0];
                                        hcVIN = textBoxZhclsbm.Text.ToUpper();
                                    }
                                }
                                // Sends the keys and the station's Jyjgbh; EquipNumber is not part
                                // of this call.
                                resultdt = hcinterfaceNew.GetVehicleInfNew(hcHphm, hcHpzl, clhp, hcVIN, stationinfdata.Jyjgbh, ref resultstr, ref message);
                                if (resultdt != null && resultdt.Rows.Count > 0)
                                {
                                    // This branch logs clhp instead of the textbox text, so when
                                    // YL1 is "1" the logged value is empty.
                                    ini.INIIO.saveLogInf("获取车辆信息成功" + clhp);
                                    carWaitModel carWaitinf = new carWaitModel();
                                    carWaitinf.STATIONID = stationid;
                                    daleicglsh = resultdt.Rows[0]["cglsh"].ToString();

                                    string cllxname = "";

                                    ini.INIIO.saveLogInf("查询车辆类型代码：" + resultdt.Rows[0]["cllx"].ToString());
                                    if (resultdt.Rows[0]["cllx"].ToString() == "")
                                    {
                                        ini.INIIO.saveLogInf("车辆类型代码为空");
                                        cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                        carWaitinf.CLLX = "H11_" + cllxname;
                                    }
                                    else
                                    {
                                        cllxname = vcmlogin.getNameByID(resultdt.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                                        if (cllxname != "" && cllxname != null)
                                        {
                                            carWaitinf.CLLX = resultdt.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                            ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                                        }
                                        else
                                        {
                                            ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                            cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                            carWaitinf.CLLX = "H11_" + cllxname;
                                        }
                                    }
                                    cllxModel cllxinfs = vcmlogin.getCllxContentByName(cllxname);
                                    carWaitinf.Jccs = "1";
                                    // CLID is the row's jclsh and Jccs is fixed at "1".
                                    carWaitinf.CLID = resultdt.Rows[0]["jclsh"].ToString();
                                    // Hpzl and CLHP are taken from the query values, not the row.
                                    // Example: a YL1 "1" record sent with hcHphm and an empty clhp
                                    // ends up with CLHP "" and Hpzl "".
                                    carWaitinf.Hpzl = hcHpzl;
                                    carWaitinf.VIN = resultdt.Rows[0]["clsbdh"].ToString();
                                    carWaitinf.CLHP = clhp;
                                    // daleiVin takes the VIN returned in the row, while the other
                                    // branches of this family take the typed VIN.
                                    daleiVin = carWaitinf.VIN;

                                    carWaitinf.Fdjhm = "";
                                    carWaitinf.Ppxh = resultdt.Rows[0]["clpp1"].ToString();
                                    hcxh = resultdt.Rows[0]["xh"].ToString();
                                    carWaitinf.YL7 = "";
                                    carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    daleiqyczbzl = "";
                                    daleiqycclsbdh = "";
                                    // Both tractor boxes are required for B/G types, regardless of
                                    // ZBZL.
                                    if (carWaitinf.CLLX.StartsWith("B") || carWaitinf.CLLX.StartsWith("G"))
                                    {
                                        carWaitinf.YL7 = textBoxQYCPH.Text;
                                        daleiqyczbzl = carWaitinf.YL7;
                                        daleiqycclsbdh = textBoxQycVIN.Text;
                                        if (daleiqycclsbdh == "" || daleiqyczbzl == "")
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测挂车时，必须输入牵引车的车辆识别代号与整备质量");
                                            isstartThRunning = false;
                                            return;
                                        }
                                    }
                                    carWaitinf.CPYS = "";
                                    carWaitinf.CZ = resultdt.Rows[0]["syr"].ToString();
                                    carWaitinf.LWH = checkBoxLWH.Checked;
                                    if (carWaitinf.LWH)
                                    {
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.HX = checkBoxHX.Checked;
                                    }
                                    else
                                    {
                                        carWaitinf.LB = false;
                                        carWaitinf.ZJ = false;
                                        carWaitinf.HX = false;
                                    }
                                    // zzl_jcs fixed at 1000 feeds YL6.
                                    int zzl_jcs = 1000;
                                    int czs = 0;
                                    try
                                    {
                                        if (!carWaitinf.LWH && !carWaitinf.LB && !carWaitinf.ZJ && !carWaitinf.ZBZL)
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测到参检车辆没有选择任意一项检测项，该车不能参检");
                                            isstartThRunning = false;
                                            return;
                                        }
                                        if (carWaitinf.LWH)
                                        {
                                            // Optional size columns: absent or empty leaves "",
                                            // while present values must parse and be non-zero.
                                            if (resultdt.Columns.Contains("cwkc"))
                                            {
                                                if (resultdt.Rows[0]["cwkc"].ToString() != "")
                                                {
                                                    czs = Int32.Parse(resultdt.Rows[0]["cwkc"].ToString());
                                                    if (czs == 0)
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中长度为0，该车不能参检");
                                                        isstartThRunning = false;
                                                        return;
                                                    }
                                                    carWaitinf.LENGTHBZ = resultdt.Rows[0]["cwkc"].ToString();
                                                }
                                                else carWaitinf.LENGTHBZ = "";
                                            }
                                            else carWaitinf.LENGTHBZ = "";

                                            if (resultdt.Columns.Contains("cwkk"))
                                            {
                                                if (resultdt.Rows[0]["cwkk"].ToString() != "")
                                                {
                                                    czs = Int32.Parse(resultdt.Rows[0]["cwkk"].ToString());
                                                    if (czs == 0)
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中宽度为0，该车不能参检");
                                                        isstartThRunning = false;
                                                        return;
                                                    }
                                                    carWaitinf.WIDTHBZ = resultdt.Rows[0]["cwkk"].ToString();
                                                }
                                                else carWaitinf.WIDTHBZ = "";
                                            }
                                            else carWaitinf.WIDTHBZ = "";

                                            if (resultdt.Columns.Contains("cwkg"))
                                            {
                                                if (resultdt.Rows[0]["cwkg"].ToString() != "")
                                                {
                                                    czs = Int32.Parse(resultdt.Rows[0]["cwkg"].ToString());
                                                    if (czs == 0)
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中高度为0，该车不能参检");
                                                        isstartThRunning = false;
                                                        return;
                                                    }
                                                    carWaitinf.HEIGHTBZ = resultdt.Rows[0]["cwkg"].ToString();
                                                }
                                                else carWaitinf.HEIGHTBZ = "";
                                            }
                                            else carWaitinf.HEIGHTBZ = "";
                                            if (carWaitinf.LB)
                                            {
                                                carWaitinf.LBBZ = "";
                                            }
                                            else carWaitinf.LBBZ = "";
                                            // YL3 is zj plus "////".
                                            carWaitinf.YL3 = resultdt.Rows[0]["zj"].ToString() + "////";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                        }
                                        else
                                        {
                                            carWaitinf.LENGTHBZ = "";
                                            carWaitinf.WIDTHBZ = "";
                                            carWaitinf.HEIGHTBZ = "";
                                            carWaitinf.LBBZ = "";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                            carWaitinf.YL3 = "////";
                                        }
                                        if (carWaitinf.ZBZL)
                                        {
                                            carWaitinf.YL4 = "";
                                        }
                                        else
                                        {
                                            carWaitinf.YL4 = "";
                                        }
                                        // Flags are reset to the raw check-box states.
                                        carWaitinf.LWH = checkBoxLWH.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    }
                                    catch
                                    {
                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中数据格式有误，该车不能参检");
                                        isstartThRunning = false;
                                        return;
                                    }
                                    carWaitinf.DLSJ = DateTime.Now;
                                    // YL1 follows the combo index.
                                    if (comboBoxJylb.SelectedIndex == 0) carWaitinf.YL1 = "1";
                                    else carWaitinf.YL1 = "0";
                                    carWaitinf.YL6 = zzl_jcs.ToString("");
                                    carWaitinf.YL8 = "";
                                    carWaitinf.YL5 = "20000/3000/4200";
                                    // Tolerances come from carOnFile for carinf 3, otherwise the
                                    // defaults.
                                    if (backdata.carinf == 3)
                                    {
                                        carWaitinf.UseXz = carOnFile.UseXz;
                                        carWaitinf.lengthWc = carOnFile.lengthWc;
                                        carWaitinf.widthWc = carOnFile.widthWc;
                                        carWaitinf.heightWc = carOnFile.heightWc;
                                        carWaitinf.zbzlWc = carOnFile.zbzlWc;
                                        carWaitinf.lbWc = carOnFile.lbWc;
                                    }
                                    else
                                    {
                                        carWaitinf.UseXz = false;
                                        carWaitinf.lengthWc = 50;
                                        carWaitinf.widthWc = 50;
                                        carWaitinf.heightWc = 50;
                                        carWaitinf.zbzlWc = 100;
                                        carWaitinf.lbWc = 50;
                                    }
                                    // The built record replaces carTested.
                                    carTested = carWaitinf;
                                    Msg(labelPlate, panelplate, carWaitinf.CLHP, carWaitinf.UseXz ? Color.Red : Color.Yellow);
                                    Msg(labelCllx, panelCLLX, carWaitinf.CLLX.Split('_')[1], Color.Yellow);
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("未找到该车信息", "提示");
                                    isstartThRunning = false;
                                    return;
                                }
                            }
                            catch (Exception e5)
                            {
                                // Unlike the other branches, the exception text is logged before
                                // the box, which says parsing the vehicle information failed.
                                ini.INIIO.saveLogInf("解析车辆信息异常:" + e5.Message);
                                System.Windows.Forms.MessageBox.Show("解析车辆信息异常", "提示");
                                isstartThRunning = false;
                                return;
                            }
                        }
                        else if (backdata.NetMode == netmode_中航联网)
                        {
                            try
                            {

                                DataTable resultdt = null;
                                string resultstr = "";
                                string message = "";
                                string hphm = "";
                                string hpzl = "";
                                string cjh = "";
                                // For every source, hphm and cjh are sent empty. Only clhp and the
                                // code inside the plate type's parentheses identify the vehicle.
                                if (backdata.carinf == 3 || backdata.carinf == 4)
                                {
                                    hphm = "";
                                    clhp = carOnFile.CLHP;
                                    if (carOnFile.Hpzl.Contains("(")) hpzl = carOnFile.Hpzl.Split('(')[1].Split(')')[0];
                                    else hpzl = carOnFile.Hpzl;
                                    cjh = "";
                                }
                                else if (backdata.carinf == 1)
                                {
                                    // Typed input sends the upper-cased plate and the code from
                                    // comboBoxZhhpzl; text without '(' throws into the catch.
                                    hphm = "";
                                    clhp = textBoxZhhphm.Text.ToUpper();
                                    hpzl = comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0];
                                    cjh = "";
                                }
                                else if (backdata.carinf == 0)
                                {
                                    hphm = "";
                                    clhp = carTested.CLHP;
                                    if (carTested.Hpzl.Contains("(")) hpzl = carTested.Hpzl.Split('(')[1].Split(')')[0];
                                    else hpzl = carTested.Hpzl;
                                    cjh = "";
                                }
                                // Arguments: plate, plate-type code, the empty cjh and the
                                // station's Jyjgbh, with resultstr and message returned by ref.
                                resultdt = zhinterface.GetVehicleInf(clhp, hpzl, cjh, stationinfdata.Jyjgbh, ref resultstr, ref message);


                                // The logged plate comes from the row's hphm; that column is
                                // required.
                                if (resultdt != null && resultdt.Rows.Count > 0)
                                {
                                    ini.INIIO.saveLogInf("获取车辆信息成功" + resultdt.Rows[0]["hphm"].ToString());
                                    carWaitModel carWaitinf = new carWaitModel();
                                    carWaitinf.STATIONID = stationid;


                                    string cllxname = "";

                                    ini.INIIO.saveLogInf("查询车辆类型代码：" + resultdt.Rows[0]["cllx"].ToString());
                                    if (resultdt.Rows[0]["cllx"].ToString() == "")
                                    {
                                        ini.INIIO.saveLogInf("车辆类型代码为空");
                                        cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                        carWaitinf.CLLX = "H11_" + cllxname;
                                    }
                                    else
                                    {
                                        cllxname = vcmlogin.getNameByID(resultdt.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                                        if (cllxname != "" && cllxname != null)
                                        {
                                            carWaitinf.CLLX = resultdt.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                            ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                                        }
                                        else
                                        {
                                            ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                            cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                            carWaitinf.CLLX = "H11_" + cllxname;
                                        }
                                    }
                                    cllxModel cllxinfs = vcmlogin.getCllxContentByName(cllxname);
                                    // Jccs, CLID, CLHP, Hpzl and Fdjhm are copied from the row's
                                    // jycs, jylsh, hphm, hpzl and fdjh.
                                    carWaitinf.Jccs = resultdt.Rows[0]["jycs"].ToString();
                                    carWaitinf.CLID = resultdt.Rows[0]["jylsh"].ToString();
                                    carWaitinf.CLHP = resultdt.Rows[0]["hphm"].ToString();
                                    carWaitinf.Hpzl = resultdt.Rows[0]["hpzl"].ToString();
                                    carWaitinf.Fdjhm = resultdt.Rows[0]["fdjh"].ToString();
                                    // Ppxh joins clpp1 and clxh with no separator, e.g. "P" and
                                    // "X1" give "PX1".
                                    carWaitinf.Ppxh = resultdt.Rows[0]["clpp1"].ToString() + resultdt.Rows[0]["clxh"].ToString();
                                    carWaitinf.YL7 = "";
                                    carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    // For B/G types, the tractor value is needed only when ZBZL is
                                    // checked. textBoxQYCPH must then parse as an integer, e.g.
                                    // "3500" passes and "" is refused. The dalei tractor fields
                                    // are not cleared first in this branch.
                                    if (carWaitinf.CLLX.StartsWith("B") || carWaitinf.CLLX.StartsWith("G"))
                                    {
                                        if (carWaitinf.ZBZL)
                                        {
                                            carWaitinf.YL7 = textBoxQYCPH.Text;
                                            daleiqyczbzl = carWaitinf.YL7;
                                            daleiqycclsbdh = textBoxQycVIN.Text;
                                            int value;
                                            // value only serves the TryParse check; the text
                                            // itself is what is stored in YL7.
                                            if (!int.TryParse(carWaitinf.YL7, out value))
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测挂车事备质量时，必须输入牵引车的整备质量");
                                                isstartThRunning = false;
                                                return;
                                            }
                                        }
                                    }
                                    carWaitinf.VIN = resultdt.Rows[0]["clsbdh"].ToString();
                                    carWaitinf.CPYS = resultdt.Rows[0]["hpzl"].ToString();
                                    carWaitinf.CZ = resultdt.Rows[0]["syr"].ToString();
                                    carWaitinf.LWH = checkBoxLWH.Checked;
                                    if (carWaitinf.LWH)
                                    {
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.HX = checkBoxHX.Checked;
                                    }
                                    else
                                    {
                                        carWaitinf.LB = false;
                                        carWaitinf.ZJ = false;
                                        carWaitinf.HX = false;
                                    }
                                    // With ZJ on, the row's zs column is parsed into zhzs. A value
                                    // that does not parse turns ZJ off and sets zhzs to 1; the
                                    // closing assignments below reload ZJ from its check box.
                                    if (carWaitinf.ZJ)
                                    {
                                        if (!int.TryParse(resultdt.Rows[0]["zs"].ToString(), out zhzs))
                                        {
                                            carWaitinf.ZJ = false;
                                            zhzs = 1;
                                        }
                                    }
                                    // An empty zzl gives 1000. A non-integer zzl throws here,
                                    // outside the inner try, so it reaches the outer catch and
                                    // shows the not-found box rather than the format box.
                                    int zzl = 0;
                                    if (resultdt.Rows[0]["zzl"].ToString() != "") zzl = Int32.Parse(resultdt.Rows[0]["zzl"].ToString());
                                    else zzl = 1000;
                                    int zz_czs = 0;
                                    try
                                    {
                                        // The empty-selection check covers LWH, LB, ZJ and ZBZL.
                                        if(!carWaitinf.LWH&&!carWaitinf.LB&&!carWaitinf.ZJ&&!carWaitinf.ZBZL)
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测到参检车辆没有选择任意一项检测项，该车不能参检");
                                            isstartThRunning = false;
                                            return;
                                        }
                                        // The size columns are required here: an empty or
                                        // non-numeric value throws into the format-error catch,
                                        // and "0" is refused with its own box.
                                        if (carWaitinf.LWH)
                                        {
                                            zz_czs = Int32.Parse(resultdt.Rows[0]["cwkc"].ToString());
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中长度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            carWaitinf.LENGTHBZ = resultdt.Rows[0]["cwkc"].ToString();
                                            zz_czs = Int32.Parse(resultdt.Rows[0]["cwkk"].ToString());
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中宽度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            carWaitinf.WIDTHBZ = resultdt.Rows[0]["cwkk"].ToString();
                                            zz_czs = Int32.Parse(resultdt.Rows[0]["cwkg"].ToString());
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中高度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            carWaitinf.HEIGHTBZ = resultdt.Rows[0]["cwkg"].ToString();
                                            if (carWaitinf.LB)
                                            {
                                                carWaitinf.LBBZ = "";
                                            }
                                            else carWaitinf.LBBZ = "";
                                            carWaitinf.YL3 = resultdt.Rows[0]["zj"].ToString() + "////";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                            // zs is set to 2 on both the LWH and non-LWH paths.
                                            carWaitinf.zs = 2;
                                        }
                                        else
                                        {
                                            carWaitinf.LENGTHBZ = "";
                                            carWaitinf.WIDTHBZ = "";
                                            carWaitinf.HEIGHTBZ = "";
                                            carWaitinf.LBBZ = "";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                            carWaitinf.YL3 = "////";
                                            carWaitinf.zs = 2;
                                        }
                                        // With ZBZL, zbzl must be non-empty and non-zero, and it
                                        // is stored in YL4.
                                        if (carWaitinf.ZBZL)
                                        {
                                            if (resultdt.Rows[0]["zbzl"].ToString() != "")
                                            {
                                                zz_czs = Int32.Parse(resultdt.Rows[0]["zbzl"].ToString());
                                                if (zz_czs == 0)
                                                {
                                                    System.Windows.Forms.MessageBox.Show("检测到车辆信息中整备质量为0，该车不能参检");
                                                    isstartThRunning = false;
                                                    return;
                                                }
                                                carWaitinf.YL4 = resultdt.Rows[0]["zbzl"].ToString();
                                            }
                                            else
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中整备质量为空，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            carWaitinf.YL4 = "";
                                        }
                                        // The stored flags are the raw check-box states.
                                        carWaitinf.LWH = checkBoxLWH.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    }
                                    catch
                                    {
                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中数据格式有误，该车不能参检");
                                        isstartThRunning = false;
                                        return;
                                    }
                                    carWaitinf.DLSJ = DateTime.Now;
                                    // YL1 follows the row's jylb: "00" gives "1".
                                    if (resultdt.Rows[0]["jylb"].ToString() == "00") carWaitinf.YL1 = "1";
                                    else carWaitinf.YL1 = "0";
                                    carWaitinf.YL6 = zzl.ToString("");
                                    carWaitinf.YL8 = "";
                                    carWaitinf.YL5 = "20000/3000/4200";
                                    // carinf 3 copies tolerances from carOnFile; otherwise the
                                    // defaults.
                                    if (backdata.carinf == 3)
                                    {
                                        carWaitinf.UseXz = carOnFile.UseXz;
                                        carWaitinf.lengthWc = carOnFile.lengthWc;
                                        carWaitinf.widthWc = carOnFile.widthWc;
                                        carWaitinf.heightWc = carOnFile.heightWc;
                                        carWaitinf.zbzlWc = carOnFile.zbzlWc;
                                        carWaitinf.lbWc = carOnFile.lbWc;
                                    }
                                    else
                                    {
                                        carWaitinf.UseXz = false;
                                        carWaitinf.lengthWc = 50;
                                        carWaitinf.widthWc = 50;
                                        carWaitinf.heightWc = 50;
                                        carWaitinf.zbzlWc = 100;
                                        carWaitinf.lbWc = 50;
                                    }
                                    // The record replaces carTested and the labels are refreshed.
                                    carTested = carWaitinf;
                                    Msg(labelPlate, panelplate, carWaitinf.CLHP, carWaitinf.UseXz ? Color.Red : Color.Yellow);
                                    Msg(labelCllx, panelCLLX, carWaitinf.CLLX.Split('_')[1], Color.Yellow);
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("未找到该车信息", "提示");
                                    isstartThRunning = false;
                                    return;
                                }
                            }
                            catch
                            {
                                // Any exception outside the inner try, such as a missing column,
                                // shows the not-found box.
                                System.Windows.Forms.MessageBox.Show("未找到该车信息", "提示");
                                isstartThRunning = false;
                                return;
                            }
                        }
                        else if (backdata.NetMode == netmode_安车联网 || backdata.NetMode == netmode_安车V60)
                        {
                            // For carinf 3 and 4, carOnFile becomes carTested as it stands, and
                            // only its Hpzl is reduced to the code inside parentheses, e.g.
                            // "Name(02)" gives "02". No size or selection checks run for it in
                            // this branch.
                            if (backdata.carinf == 3 || backdata.carinf == 4)
                            {
                                carTested = carOnFile;
                                // Hpzl without '(' is kept as it is.
                                if (carOnFile.Hpzl.Contains("(")) carTested.Hpzl = carOnFile.Hpzl.Split('(')[1].Split(')')[0];
                                else carTested.Hpzl = carOnFile.Hpzl;
                            }
                            else
                            {
                                // For other sources, the lookup is keyed by plate and plate-type
                                // code; vin is always sent empty.
                                try
                                {

                                    DataTable resultdt = null;
                                    string resultstr = "";
                                    string message = "";
                                    string hphm = "";
                                    string hpzl = "";
                                    string vin = "";
                                    if (backdata.carinf == 3 || backdata.carinf == 4)
                                    {
                                        hphm = "";
                                        clhp = carOnFile.CLHP;
                                        if (carOnFile.Hpzl.Contains("(")) hpzl = carOnFile.Hpzl.Split('(')[1].Split(')')[0];
                                        else hpzl = carOnFile.Hpzl;
                                        vin = "";
                                    }
                                    else if (backdata.carinf == 1)
                                    {
                                        hphm = "";
                                        clhp = textBoxZhhphm.Text.ToUpper();
                                        hpzl = comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0];
                                        vin = "";
                                    }
                                    else if (backdata.carinf == 0)
                                    {
                                        hphm = "";
                                        clhp = carTested.CLHP;
                                        if (carTested.Hpzl.Contains("(")) hpzl = carTested.Hpzl.Split('(')[1].Split(')')[0];
                                        else hpzl = carTested.Hpzl;
                                        vin = "";
                                    }
                                    // The V60 mode value selects acnewinterface; the other mode in
                                    // this branch uses acinterface. The argument order is the same
                                    // for both.
                                    if (backdata.NetMode == netmode_安车V60) resultdt = acnewinterface.GetVehicleInf(clhp, hpzl, vin, stationinfdata.Jyjgbh, ref resultstr, ref message);
                                    else resultdt = acinterface.GetVehicleInf(clhp, hpzl, vin, stationinfdata.Jyjgbh, ref resultstr, ref message);
                                    if (resultdt != null && resultdt.Rows.Count > 0)
                                    {
                                        ini.INIIO.saveLogInf("获取车辆信息成功" + resultdt.Rows[0]["hphm"].ToString());
                                        carWaitModel carWaitinf = new carWaitModel();
                                        carWaitinf.STATIONID = stationid;

                                        string cllxname = "";

                                        ini.INIIO.saveLogInf("查询车辆类型代码：" + resultdt.Rows[0]["cllx"].ToString());
                                        if (resultdt.Rows[0]["cllx"].ToString() == "")
                                        {
                                            ini.INIIO.saveLogInf("车辆类型代码为空");
                                            cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                            carWaitinf.CLLX = "H11_" + cllxname;
                                        }
                                        else
                                        {
                                            cllxname = vcmlogin.getNameByID(resultdt.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                                            if (cllxname != "" && cllxname != null)
                                            {
                                                carWaitinf.CLLX = resultdt.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                                ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                                            }
                                            else
                                            {
                                                ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                                cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                                carWaitinf.CLLX = "H11_" + cllxname;
                                            }
                                        }
                                        cllxModel cllxinfs = vcmlogin.getCllxContentByName(cllxname);
                                        if (backdata.carinf == 3 || backdata.carinf == 4)
                                        {
                                            carWaitinf.Jccs = carOnFile.Jccs;
                                            carWaitinf.LENGTHBZ = carOnFile.LENGTHBZ;
                                            carWaitinf.WIDTHBZ = carOnFile.WIDTHBZ;
                                            carWaitinf.HEIGHTBZ = carOnFile.HEIGHTBZ;
                                            carWaitinf.CLID = carOnFile.CLID;
                                        }
                                        else
                                        {
                                            // For looked-up vehicles, Jccs, the three sizes and
                                            // CLID come from jycs, cwkc, cwkk, cwkg and jylsh. The
                                            // sizes are stored before they are validated below.
                                            carWaitinf.Jccs = resultdt.Rows[0]["jycs"].ToString();
                                            carWaitinf.LENGTHBZ = resultdt.Rows[0]["cwkc"].ToString();
                                            carWaitinf.WIDTHBZ = resultdt.Rows[0]["cwkk"].ToString();
                                            carWaitinf.HEIGHTBZ = resultdt.Rows[0]["cwkg"].ToString();
                                            carWaitinf.CLID = resultdt.Rows[0]["jylsh"].ToString();
                                        }
                                        carWaitinf.CLHP = resultdt.Rows[0]["hphm"].ToString();
                                        carWaitinf.Hpzl = resultdt.Rows[0]["hpzl"].ToString();
                                        carWaitinf.Fdjhm = resultdt.Rows[0]["fdjh"].ToString();
                                        carWaitinf.Ppxh = resultdt.Rows[0]["clpp1"].ToString();
                                        carWaitinf.YL7 = "";
                                        carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                        // As in the branch above, a B/G vehicle needs an integer
                                        // tractor value in textBoxQYCPH only when ZBZL is checked.
                                        if (carWaitinf.CLLX.StartsWith("B") || carWaitinf.CLLX.StartsWith("G"))
                                        {
                                            if (carWaitinf.ZBZL)
                                            {
                                                carWaitinf.YL7 = textBoxQYCPH.Text;
                                                daleiqyczbzl = carWaitinf.YL7;
                                                daleiqycclsbdh = textBoxQycVIN.Text;
                                                int value;
                                                if (!int.TryParse(carWaitinf.YL7, out value))
                                                {
                                                    System.Windows.Forms.MessageBox.Show("检测挂车事备质量时，必须输入牵引车的整备质量");
                                                    isstartThRunning = false;
                                                    return;
                                                }
                                            }
                                        }
                                        carWaitinf.VIN = resultdt.Rows[0]["clsbdh"].ToString();
                                        carWaitinf.CPYS = resultdt.Rows[0]["hpzl"].ToString();
                                        carWaitinf.CZ = resultdt.Rows[0]["syr"].ToString();
                                        carWaitinf.LWH = checkBoxLWH.Checked;
                                        if (carWaitinf.LWH)
                                        {
                                            carWaitinf.LB = checkBoxLB.Checked;
                                            carWaitinf.ZJ = checkBoxZJ.Checked;
                                            carWaitinf.HX = checkBoxHX.Checked;
                                        }
                                        else
                                        {
                                            carWaitinf.LB = false;
                                            carWaitinf.ZJ = false;
                                            carWaitinf.HX = false;
                                        }
                                        // zs parsing works as before: a non-integer turns ZJ off
                                        // and sets zhzs to 1.
                                        if (carWaitinf.ZJ)
                                        {
                                            if (!int.TryParse(resultdt.Rows[0]["zs"].ToString(), out zhzs))
                                            {
                                                carWaitinf.ZJ = false;
                                                zhzs = 1;
                                            }
                                        }
                                        // An empty zzl gives 1000; a non-integer one throws to the
                                        // outer not-found catch.
                                        int zzl = 0;
                                        if (resultdt.Rows[0]["zzl"].ToString() != "") zzl = Int32.Parse(resultdt.Rows[0]["zzl"].ToString());
                                        else zzl = 1000;
                                        int zz_czs = 0;
                                        try
                                        {
                                            if (!carWaitinf.LWH && !carWaitinf.LB && !carWaitinf.ZJ && !carWaitinf.ZBZL)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到参检车辆没有选择任意一项检测项，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            if (carWaitinf.LWH)
                                            {
                                                // The size checks parse the fields already stored
                                                // from the row, so an empty cwkc throws into the
                                                // format-error catch.
                                                zz_czs = Int32.Parse(carWaitinf.LENGTHBZ);
                                                if (zz_czs == 0)
                                                {
                                                    System.Windows.Forms.MessageBox.Show("检测到车辆信息中长度为0，该车不能参检");
                                                    isstartThRunning = false;
                                                    return;
                                                }
                                                zz_czs = Int32.Parse(carWaitinf.WIDTHBZ);
                                                if (zz_czs == 0)
                                                {
                                                    System.Windows.Forms.MessageBox.Show("检测到车辆信息中宽度为0，该车不能参检");
                                                    isstartThRunning = false;
                                                    return;
                                                }
                                                zz_czs = Int32.Parse(carWaitinf.HEIGHTBZ);
                                                if (zz_czs == 0)
                                                {
                                                    System.Windows.Forms.MessageBox.Show("检测到车辆信息中高度为0，该车不能参检");
                                                    isstartThRunning = false;
                                                    return;
                                                }
                                                if (carWaitinf.LB)
                                                {
                                                    carWaitinf.LBBZ = "";
                                                }
                                                else carWaitinf.LBBZ = "";
                                                // YL3 is zj plus "////".
                                                carWaitinf.YL3 = resultdt.Rows[0]["zj"].ToString() + "////";
                                                carWaitinf.HXLENGTHBZ = "";
                                                carWaitinf.HXWIDTHBZ = "";
                                                carWaitinf.HXHEIGHTBZ = "";
                                            }
                                            else
                                            {
                                                carWaitinf.LENGTHBZ = "";
                                                carWaitinf.WIDTHBZ = "";
                                                carWaitinf.HEIGHTBZ = "";
                                                carWaitinf.LBBZ = "";
                                                carWaitinf.HXLENGTHBZ = "";
                                                carWaitinf.HXWIDTHBZ = "";
                                                carWaitinf.HXHEIGHTBZ = "";
                                                carWaitinf.YL3 = "////";
                                            }
                                            // With ZBZL, an empty zbzl is refused and "0" is
                                            // refused; otherwise the value becomes YL4.
                                            if (carWaitinf.ZBZL)
                                            {
                                                if (resultdt.Rows[0]["zbzl"].ToString() != "")
                                                {
                                                    zz_czs = Int32.Parse(resultdt.Rows[0]["zbzl"].ToString());
                                                    if (zz_czs == 0)
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中整备质量为0，该车不能参检");
                                                        isstartThRunning = false;
                                                        return;
                                                    }
                                                    carWaitinf.YL4 = resultdt.Rows[0]["zbzl"].ToString();
                                                }
                                                else
                                                {
                                                    System.Windows.Forms.MessageBox.Show("检测到车辆信息中整备质量为空，该车不能参检");
                                                    isstartThRunning = false;
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                carWaitinf.YL4 = "";
                                            }
                                            // The flags end as the raw check-box states.
                                            carWaitinf.LWH = checkBoxLWH.Checked;
                                            carWaitinf.ZJ = checkBoxZJ.Checked;
                                            carWaitinf.LB = checkBoxLB.Checked;
                                            carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                        }
                                        catch
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测到车辆信息中数据格式有误，该车不能参检");
                                            isstartThRunning = false;
                                            return;
                                        }
                                        carWaitinf.DLSJ = DateTime.Now;
                                        // YL1 follows jylb: "00" gives "1".
                                        if (resultdt.Rows[0]["jylb"].ToString() == "00") carWaitinf.YL1 = "1";
                                        else carWaitinf.YL1 = "0";
                                        carWaitinf.YL6 = zzl.ToString("");
                                        carWaitinf.YL8 = "";
                                        carWaitinf.YL5 = "20000/3000/4200";
                                        // carinf 3 would copy tolerances from carOnFile; this
                                        // lookup path handles only the other sources, so they get
                                        // the defaults.
                                        if (backdata.carinf == 3)
                                        {
                                            carWaitinf.UseXz = carOnFile.UseXz;
                                            carWaitinf.lengthWc = carOnFile.lengthWc;
                                            carWaitinf.widthWc = carOnFile.widthWc;
                                            carWaitinf.heightWc = carOnFile.heightWc;
                                            carWaitinf.zbzlWc = carOnFile.zbzlWc;
                                            carWaitinf.lbWc = carOnFile.lbWc;
                                        }
                                        else
                                        {
                                            carWaitinf.UseXz = false;
                                            carWaitinf.lengthWc = 50;
                                            carWaitinf.widthWc = 50;
                                            carWaitinf.heightWc = 50;
                                            carWaitinf.zbzlWc = 100;
                                            carWaitinf.lbWc = 50;
                                        }

                                        // The record replaces carTested, and the plate label
                                        // colour follows UseXz.
                                        carTested = carWaitinf;
                                        Msg(labelPlate, panelplate, carWaitinf.CLHP, carWaitinf.UseXz ? Color.Red : Color.Yellow);
                                        Msg(labelCllx, panelCLLX, carWaitinf.CLLX.Split('_')[1], Color.Yellow);
                                    }
                                    else
                                    {
                                        // The failure box includes the message returned by the
                                        // lookup.
                                        System.Windows.Forms.MessageBox.Show("未找到该车信息:" + message, "提示");
                                        isstartThRunning = false;
                                        return;
                                    }
                                }
                                catch
                                {
                                    System.Windows.Forms.MessageBox.Show("未找到该车信息", "提示");
                                    isstartThRunning = false;
                                    return;
                                }
                            }
                        }
                        else if (backdata.NetMode == netmode_广西联网)
                        {
                            try
                            {
                                DataTable resultdt = null;
                                string HphmOfGx = "";
                                string HpzlOfGx = "";
                                string bzOfGx = "";
                                // File records send their plate and the code inside the plate-type
                                // parentheses; HphmOfGx and bzOfGx start empty.
                                if (backdata.carinf == 3 || backdata.carinf == 4)
                                {
                                    HphmOfGx = "";
                                    clhp = carOnFile.CLHP;
                                    if (carOnFile.Hpzl.Contains("(")) HpzlOfGx = carOnFile.Hpzl.Split('(')[1].Split(')')[0];
                                    else HpzlOfGx = carOnFile.Hpzl;
                                    bzOfGx = "";
                                }
                                else if (backdata.carinf == 1)
                                {
                                    HphmOfGx = "";
                                    clhp = textBoxZhhphm.Text.ToUpper();
                                    HpzlOfGx = comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0];
                                    bzOfGx = "";
                                }
                                else if (backdata.carinf == 0)
                                {
                                    HphmOfGx = "";
                                    clhp = carTested.CLHP;
                                    if (carTested.Hpzl.Contains("(")) HpzlOfGx = carTested.Hpzl.Split('(')[1].Split(')')[0];
                                    else HpzlOfGx = carTested.Hpzl;
                                    bzOfGx = "";
                                }
                                // Only plate and plate-type code are sent; no station or VIN
                                // argument is part of this call.
                                resultdt = gxinterface.GetVehicleInf(clhp, HpzlOfGx, ref HphmOfGx, ref bzOfGx);

                                if (resultdt != null && resultdt.Rows.Count > 0)
                                {
                                    ini.INIIO.saveLogInf("获取车辆信息成功" + resultdt.Rows[0]["hphm"].ToString());
                                    carWaitModel carWaitinf = new carWaitModel();
                                    carWaitinf.STATIONID = stationid;


                                    string cllxname = "";

                                    ini.INIIO.saveLogInf("查询车辆类型代码：" + resultdt.Rows[0]["cllx"].ToString());
                                    if (resultdt.Rows[0]["cllx"].ToString() == "")
                                    {
                                        ini.INIIO.saveLogInf("车辆类型代码为空");
                                        cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                        carWaitinf.CLLX = "H11_" + cllxname;
                                    }
                                    else
                                    {
                                        cllxname = vcmlogin.getNameByID(resultdt.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                                        if (cllxname != "" && cllxname != null)
                                        {
                                            carWaitinf.CLLX = resultdt.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                            ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                                        }
                                        else
                                        {
                                            ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                            cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                            carWaitinf.CLLX = "H11_" + cllxname;
                                        }
                                    }
                                    cllxModel cllxinfs = vcmlogin.getCllxContentByName(cllxname);
                                    // Only carinf 3 copies Jccs, sizes and CLID from carOnFile.
                                    // carinf 4 uses the row, as every other source does.
                                    if (backdata.carinf == 3)
                                    {
                                        carWaitinf.Jccs = carOnFile.Jccs;
                                        carWaitinf.LENGTHBZ = carOnFile.LENGTHBZ;
                                        carWaitinf.WIDTHBZ = carOnFile.WIDTHBZ;
                                        carWaitinf.HEIGHTBZ = carOnFile.HEIGHTBZ;
                                        carWaitinf.CLID = carOnFile.CLID;
                                    }
                                    else
                                    {
                                        carWaitinf.Jccs = resultdt.Rows[0]["jycs"].ToString();
                                        // An empty jycs becomes "1". Example: "" gives "1", while
                                        // "2" stays "2".
                                        if (carWaitinf.Jccs == "") carWaitinf.Jccs = "1";
                                        carWaitinf.LENGTHBZ = resultdt.Rows[0]["cwkc"].ToString();
                                        carWaitinf.WIDTHBZ = resultdt.Rows[0]["cwkk"].ToString();
                                        carWaitinf.HEIGHTBZ = resultdt.Rows[0]["cwkg"].ToString();
                                        // CLID comes from jcbh in this branch.
                                        carWaitinf.CLID = resultdt.Rows[0]["jcbh"].ToString();
                                    }
                                    carWaitinf.CLHP = resultdt.Rows[0]["hphm"].ToString();
                                    carWaitinf.Hpzl = resultdt.Rows[0]["hpzl"].ToString();
                                    // Fdjhm is left empty here.
                                    carWaitinf.Fdjhm = "";
                                    carWaitinf.Ppxh = resultdt.Rows[0]["clpp1"].ToString();
                                    carWaitinf.YL7 = "";
                                    carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    // A B/G vehicle needs an integer tractor value only when ZBZL
                                    // is checked.
                                    if (carWaitinf.CLLX.StartsWith("B") || carWaitinf.CLLX.StartsWith("G"))
                                    {
                                        if (carWaitinf.ZBZL)
                                        {
                                            carWaitinf.YL7 = textBoxQYCPH.Text;
                                            daleiqyczbzl = carWaitinf.YL7;
                                            daleiqycclsbdh = textBoxQycVIN.Text;
                                            int value;
                                            if (!int.TryParse(carWaitinf.YL7, out value))
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测挂车事备质量时，必须输入牵引车的整备质量");
                                                isstartThRunning = false;
                                                return;
                                            }
                                        }
                                    }
                                    carWaitinf.VIN = resultdt.Rows[0]["clsbdh"].ToString();
                                    carWaitinf.CPYS = resultdt.Rows[0]["hpzl"].ToString();
                                    carWaitinf.CZ = resultdt.Rows[0]["syr"].ToString();
                                    carWaitinf.LWH = checkBoxLWH.Checked;
                                    if (carWaitinf.LWH)
                                    {
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.HX = checkBoxHX.Checked;
                                    }
                                    else
                                    {
                                        carWaitinf.LB = false;
                                        carWaitinf.ZJ = false;
                                        carWaitinf.HX = false;
                                    }
                                    // zs parsing: a non-integer turns ZJ off and sets zhzs to 1.
                                    if (carWaitinf.ZJ)
                                    {
                                        if (!int.TryParse(resultdt.Rows[0]["zs"].ToString(), out zhzs))
                                        {
                                            carWaitinf.ZJ = false;
                                            zhzs = 1;
                                        }
                                    }
                                    int zzl = 0;
                                    // An empty zzl gives 1000; a non-integer one reaches the outer
                                    // not-found catch.
                                    if (resultdt.Rows[0]["zzl"].ToString() != "") zzl = Int32.Parse(resultdt.Rows[0]["zzl"].ToString());
                                    else zzl = 1000;
                                    int zz_czs = 0;
                                    try
                                    {
                                        if (!carWaitinf.LWH && !carWaitinf.LB && !carWaitinf.ZJ && !carWaitinf.ZBZL)
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测到参检车辆没有选择任意一项检测项，该车不能参检");
                                            isstartThRunning = false;
                                            return;
                                        }
                                        if (carWaitinf.LWH)
                                        {
                                            // The stored size fields are parsed and must be
                                            // non-zero. For carinf 3 these are the carOnFile sizes
                                            // copied above.
                                            zz_czs = Int32.Parse(carWaitinf.LENGTHBZ);
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中长度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            zz_czs = Int32.Parse(carWaitinf.WIDTHBZ);
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中宽度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            zz_czs = Int32.Parse(carWaitinf.HEIGHTBZ);
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中高度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            if (carWaitinf.LB)
                                            {
                                                carWaitinf.LBBZ = "";
                                            }
                                            else carWaitinf.LBBZ = "";
                                            // YL3 is zj plus "////".
                                            carWaitinf.YL3 = resultdt.Rows[0]["zj"].ToString() + "////";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                        }
                                        else
                                        {
                                            carWaitinf.LENGTHBZ = "";
                                            carWaitinf.WIDTHBZ = "";
                                            carWaitinf.HEIGHTBZ = "";
                                            carWaitinf.LBBZ = "";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                            carWaitinf.YL3 = "////";
                                        }
                                        if (carWaitinf.ZBZL)
                                        {
                                            if (resultdt.Rows[0]["zbzl"].ToString() != "")
                                            {
                                                zz_czs = Int32.Parse(resultdt.Rows[0]["zbzl"].ToString());
                                                if (zz_czs == 0)
                                                {
                                                    System.Windows.Forms.MessageBox.Show("检测到车辆信息中整备质量为0，该车不能参检");
                                                    isstartThRunning = false;
                                                    return;
                                                }
                                                carWaitinf.YL4 = resultdt.Rows[0]["zbzl"].ToString();
                                            }
                                            else
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中整备质量为空，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            carWaitinf.YL4 = "";
                                        }
                                        // The flags end as the raw check-box states.
                                        carWaitinf.LWH = checkBoxLWH.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    }
                                    catch
                                    {
                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中数据格式有误，该车不能参检");
                                        isstartThRunning = false;
                                        return;
                                    }
                                    carWaitinf.DLSJ = DateTime.Now;
                                    // YL1 follows jylb: "00" gives "1".
                                    if (resultdt.Rows[0]["jylb"].ToString() == "00") carWaitinf.YL1 = "1";
                                    else carWaitinf.YL1 = "0";
                                    carWaitinf.YL6 = zzl.ToString("");
                                    carWaitinf.YL8 = "";
                                    carWaitinf.YL5 = "20000/3000/4200";
                                    if (backdata.carinf == 3)
                                    {
                                        carWaitinf.UseXz = carOnFile.UseXz;
                                        carWaitinf.lengthWc = carOnFile.lengthWc;
                                        carWaitinf.widthWc = carOnFile.widthWc;
                                        carWaitinf.heightWc = carOnFile.heightWc;
                                        carWaitinf.zbzlWc = carOnFile.zbzlWc;
                                        carWaitinf.lbWc = carOnFile.lbWc;
                                    }
                                    else
                                    {
                                        carWaitinf.UseXz = false;
                                        carWaitinf.lengthWc = 50;
                                        carWaitinf.widthWc = 50;
                                        carWaitinf.heightWc = 50;
                                        carWaitinf.zbzlWc = 100;
                                        carWaitinf.lbWc = 50;
                                    }
                                    // The record replaces carTested.
                                    carTested = carWaitinf;
                                    Msg(labelPlate, panelplate, carWaitinf.CLHP, carWaitinf.UseXz ? Color.Red : Color.Yellow);
                                    Msg(labelCllx, panelCLLX, carWaitinf.CLLX.Split('_')[1], Color.Yellow);
                                }
                                else
                                {
                                    // bzOfGx, filled by the lookup through its ref parameter, is
                                    // shown after the colon.
                                    System.Windows.Forms.MessageBox.Show("未找到该车信息:" + bzOfGx, "提示");
                                    isstartThRunning = false;
                                    return;
                                }
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show("未找到该车信息", "提示");
                                isstartThRunning = false;
                                return;
                            }
                        }
                        else if (backdata.NetMode == netmode_维柯联网)
                        {
                            try
                            {
                                DataTable resultdt = null;
                                string HphmOfwk = "";
                                string HpzlOfwk = "";
                                string bzOfwk = "";
                                // File records send plate and plate-type code; the two ref values
                                // start empty.
                                if (backdata.carinf == 3 || backdata.carinf == 4)
                                {
                                    HphmOfwk = "";
                                    clhp = carOnFile.CLHP;
                                    if (carOnFile.Hpzl.Contains("(")) HpzlOfwk = carOnFile.Hpzl.Split('(')[1].Split(')')[0];
                                    else HpzlOfwk = carOnFile.Hpzl;
                                    bzOfwk = "";
                                }
                                else if (backdata.carinf == 1)
                                {
                                    HphmOfwk = "";
                                    clhp = textBoxZhhphm.Text.ToUpper();
                                    HpzlOfwk = comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0];
                                    bzOfwk = "";
                                }
                                else if (backdata.carinf == 0)
                                {
                                    HphmOfwk = "";
                                    clhp = carTested.CLHP;
                                    if (carTested.Hpzl.Contains("(")) HpzlOfwk = carTested.Hpzl.Split('(')[1].Split(')')[0];
                                    else HpzlOfwk = carTested.Hpzl;
                                    bzOfwk = "";
                                }
                                // HphmOfwk and bzOfwk are ref values, and bzOfwk fills the failure
                                // box.
                                resultdt = wkinterface.GetVehicleInf(clhp, HpzlOfwk, ref HphmOfwk, ref bzOfwk);

                                if (resultdt != null && resultdt.Rows.Count > 0)
                                {
                                    ini.INIIO.saveLogInf("获取车辆信息成功" + resultdt.Rows[0]["hphm"].ToString());
                                    carWaitModel carWaitinf = new carWaitModel();
                                    carWaitinf.STATIONID = stationid;


                                    string cllxname = "";

                                    ini.INIIO.saveLogInf("查询车辆类型代码：" + resultdt.Rows[0]["cllx"].ToString());
                                    if (resultdt.Rows[0]["cllx"].ToString() == "")
                                    {
                                        ini.INIIO.saveLogInf("车辆类型代码为空");
                                        cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                        carWaitinf.CLLX = "H11_" + cllxname;
                                    }
                                    else
                                    {
                                        cllxname = vcmlogin.getNameByID(resultdt.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                                        if (cllxname != "" && cllxname != null)
                                        {
                                            carWaitinf.CLLX = resultdt.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                            ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                                        }
                                        else
                                        {
                                            ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                            cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                            carWaitinf.CLLX = "H11_" + cllxname;
                                        }
                                    }
                                    cllxModel cllxinfs = vcmlogin.getCllxContentByName(cllxname);
                                    // Jccs, CLID, CLHP and Hpzl come from jycs, jylsh, hphm and
                                    // hpzl.
                                    carWaitinf.Jccs = resultdt.Rows[0]["jycs"].ToString();
                                    carWaitinf.CLID = resultdt.Rows[0]["jylsh"].ToString();
                                    carWaitinf.CLHP = resultdt.Rows[0]["hphm"].ToString();
                                    carWaitinf.Hpzl = resultdt.Rows[0]["hpzl"].ToString();
                                    // Fdjhm and Ppxh are left empty in this branch.
                                    carWaitinf.Fdjhm = "";
                                    carWaitinf.Ppxh = "";
                                    carWaitinf.YL7 = "";
                                    carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    if (carWaitinf.CLLX.StartsWith("B") || carWaitinf.CLLX.StartsWith("G"))
                                    {
                                        if (carWaitinf.ZBZL)
                                        {
                                            carWaitinf.YL7 = textBoxQYCPH.Text;
                                            daleiqyczbzl = carWaitinf.YL7;
                                            daleiqycclsbdh = textBoxQycVIN.Text;
                                            int value;
                                            if (!int.TryParse(carWaitinf.YL7, out value))
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测挂车事备质量时，必须输入牵引车的整备质量");
                                                isstartThRunning = false;
                                                return;
                                            }
                                        }
                                    }
                                    carWaitinf.VIN = resultdt.Rows[0]["clsbdh"].ToString();
                                    carWaitinf.CPYS = resultdt.Rows[0]["hpzl"].ToString();
                                    // CZ is left empty in this branch.
                                    carWaitinf.CZ = "";
                                    carWaitinf.LWH = checkBoxLWH.Checked;
                                    if (carWaitinf.LWH)
                                    {
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.HX = checkBoxHX.Checked;
                                    }
                                    else
                                    {
                                        carWaitinf.LB = false;
                                        carWaitinf.ZJ = false;
                                        carWaitinf.HX = false;
                                    }
                                    // With ZJ on, zhzs is set to 1 without reading any zs column.
                                    if (carWaitinf.ZJ)
                                    {
                                        zhzs = 1;
                                    }
                                    int zzl = 0;
                                    // An empty zzl gives 1000; a non-integer one reaches the outer
                                    // not-found catch.
                                    if (resultdt.Rows[0]["zzl"].ToString() != "") zzl = Int32.Parse(resultdt.Rows[0]["zzl"].ToString());
                                    else zzl = 1000;
                                    int zz_czs = 0;
                                    try
                                    {
                                        if (!carWaitinf.LWH && !carWaitinf.LB && !carWaitinf.ZJ && !carWaitinf.ZBZL)
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测到参检车辆没有选择任意一项检测项，该车不能参检");
                                            isstartThRunning = false;
                                            return;
                                        }
                                        if (carWaitinf.LWH)
                                        {
                                            // Sizes are read straight from the required columns,
                                            // must parse and must be non-zero.
                                            zz_czs = Int32.Parse(resultdt.Rows[0]["cwkc"].ToString());
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中长度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            carWaitinf.LENGTHBZ = resultdt.Rows[0]["cwkc"].ToString();
                                            zz_czs = Int32.Parse(resultdt.Rows[0]["cwkk"].ToString());
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中宽度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            carWaitinf.WIDTHBZ = resultdt.Rows[0]["cwkk"].ToString();
                                            zz_czs = Int32.Parse(resultdt.Rows[0]["cwkg"].ToString());
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中高度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            carWaitinf.HEIGHTBZ = resultdt.Rows[0]["cwkg"].ToString();
                                            if (carWaitinf.LB)
                                            {
                                                carWaitinf.LBBZ = "";
                                            }
                                            else carWaitinf.LBBZ = "";
                                            // YL3 is "////" even with LWH, because this branch
                                            // reads no zj column.
                                            carWaitinf.YL3 = "////";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                        }
                                        else
                                        {
                                            carWaitinf.LENGTHBZ = "";
                                            carWaitinf.WIDTHBZ = "";
                                            carWaitinf.HEIGHTBZ = "";
                                            carWaitinf.LBBZ = "";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                            carWaitinf.YL3 = "////";
                                        }
                                        if (carWaitinf.ZBZL)
                                        {
                                            if (resultdt.Rows[0]["zbzl"].ToString() != "")
                                            {
                                                zz_czs = Int32.Parse(resultdt.Rows[0]["zbzl"].ToString());
                                                if (zz_czs == 0)
                                                {
                                                    System.Windows.Forms.MessageBox.Show("检测到车辆信息中整备质量为0，该车不能参检");
                                                    isstartThRunning = false;
                                                    return;
                                                }
                                                carWaitinf.YL4 = resultdt.Rows[0]["zbzl"].ToString();
                                            }
                                            else
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中整备质量为空，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            carWaitinf.YL4 = "";
                                        }
                                        // The flags end as the raw check-box states.
                                        carWaitinf.LWH = checkBoxLWH.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    }
                                    catch
                                    {
                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中数据格式有误，该车不能参检");
                                        isstartThRunning = false;
                                        return;
                                    }
                                    carWaitinf.DLSJ = DateTime.Now;
                                    // YL1 follows comboBoxJylb index 0.
                                    if (comboBoxJylb.SelectedIndex == 0) carWaitinf.YL1 = "1";
                                    else carWaitinf.YL1 = "0";
                                    carWaitinf.YL6 = zzl.ToString("");
                                    carWaitinf.YL8 = "";
                                    carWaitinf.YL5 = "20000/3000/4200";
                                    if (backdata.carinf == 3)
                                    {
                                        carWaitinf.UseXz = carOnFile.UseXz;
                                        carWaitinf.lengthWc = carOnFile.lengthWc;
                                        carWaitinf.widthWc = carOnFile.widthWc;
                                        carWaitinf.heightWc = carOnFile.heightWc;
                                        carWaitinf.zbzlWc = carOnFile.zbzlWc;
                                        carWaitinf.lbWc = carOnFile.lbWc;
                                    }
                                    else
                                    {
                                        carWaitinf.UseXz = false;
                                        carWaitinf.lengthWc = 50;
                                        carWaitinf.widthWc = 50;
                                        carWaitinf.heightWc = 50;
                                        carWaitinf.zbzlWc = 100;
                                        carWaitinf.lbWc = 50;
                                    }
                                    carTested = carWaitinf;
                                    Msg(labelPlate, panelplate, carWaitinf.CLHP, carWaitinf.UseXz ? Color.Red : Color.Yellow);
                                    Msg(labelCllx, panelCLLX, carWaitinf.CLLX.Split('_')[1], Color.Yellow);
                                }
                                else
                                {
                                    // bzOfwk, set by the lookup, is appended to the failure text.
                                    System.Windows.Forms.MessageBox.Show("未找到该车信息:" + bzOfwk, "提示");
                                    isstartThRunning = false;
                                    return;
                                }
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show("未找到该车信息", "提示");
                                isstartThRunning = false;
                                return;
                            }
                        }
                        else if (backdata.NetMode == netmode_万国联网)
                        {
                            try
                            {
                                DataTable resultdt = null;
                                string xxOfWg = "";
                                string HpzlOfWg = "";
                                string bzOfWg = "";
                                string vinOfWg = "";
                                // File records send plate and plate-type code with no VIN.
                                if (backdata.carinf == 3 || backdata.carinf == 4)
                                {
                                    xxOfWg = "";
                                    clhp = carOnFile.CLHP;
                                    if (carOnFile.Hpzl.Contains("(")) HpzlOfWg = carOnFile.Hpzl.Split('(')[1].Split(')')[0];
                                    else HpzlOfWg = carOnFile.Hpzl;
                                    vinOfWg = "";
                                }
                                else if (backdata.carinf == 1)
                                {
                                    xxOfWg = "";
                                    clhp = textBoxZhhphm.Text.ToUpper();
                                    HpzlOfWg = comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0];
                                    // Only typed input supplies a VIN, upper-cased from
                                    // textBoxZhclsbm.
                                    vinOfWg = textBoxZhclsbm.Text.ToUpper();
                                }
                                else if (backdata.carinf == 0)
                                {
                                    xxOfWg = "";
                                    clhp = carTested.CLHP;
                                    if (carTested.Hpzl.Contains("(")) HpzlOfWg = carTested.Hpzl.Split('(')[1].Split(')')[0];
                                    else HpzlOfWg = carTested.Hpzl;
                                    vinOfWg = "";
                                }

                                // Area 3 uses GetVehicleInfHN, which also takes the combo prefix,
                                // VIN and station Jyjgbh. Other areas use GetVehicleInf with plate
                                // and plate-type code only.
                                if (backdata.Area == 3)
                                {
                                    string sb = "";
                                    // The prefix is the combo text before the first '-', e.g.
                                    // "01-Name" gives "01".
                                    sb = comboBoxJylb.Text.Split('-')[0];
                                    resultdt = wginterface.GetVehicleInfHN(sb, clhp, HpzlOfWg, vinOfWg, stationinfdata.Jyjgbh, ref xxOfWg, ref bzOfWg);
                                }
                                else
                                {
                                    resultdt = wginterface.GetVehicleInf(clhp, HpzlOfWg, ref xxOfWg, ref bzOfWg);
                                }


                                if (resultdt != null && resultdt.Rows.Count > 0)
                                {
                                    ini.INIIO.saveLogInf("获取车辆信息成功" + resultdt.Rows[0]["hphm"].ToString());
                                    carWaitModel carWaitinf = new carWaitModel();
                                    carWaitinf.STATIONID = stationid;


                                    string cllxname = "";
                                    ini.INIIO.saveLogInf("查询车辆类型代码：" + resultdt.Rows[0]["cllx"].ToString());
                                    if (resultdt.Rows[0]["cllx"].ToString() == "")
                                    {
                                        ini.INIIO.saveLogInf("车辆类型代码为空");
                                        cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                        carWaitinf.CLLX = "H11_" + cllxname;
                                    }
                                    else
                                    {
                                        cllxname = vcmlogin.getNameByID(resultdt.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                                        if (cllxname != "" && cllxname != null)
                                        {
                                            carWaitinf.CLLX = resultdt.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                            ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                                        }
                                        else
                                        {
                                            ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                            cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                            carWaitinf.CLLX = "H11_" + cllxname;
                                        }
                                    }
                                    cllxModel cllxinfs = vcmlogin.getCllxContentByName(cllxname);
                                    // Jccs, CLID, CLHP, Hpzl, Fdjhm and Ppxh come from jycs,
                                    // jylsh, hphm, hpzl, fdjh and clpp1.
                                    carWaitinf.Jccs = resultdt.Rows[0]["jycs"].ToString();
                                    carWaitinf.CLID = resultdt.Rows[0]["jylsh"].ToString();
                                    carWaitinf.CLHP = resultdt.Rows[0]["hphm"].ToString();
                                    carWaitinf.Hpzl = resultdt.Rows[0]["hpzl"].ToString();
                                    carWaitinf.Fdjhm = resultdt.Rows[0]["fdjh"].ToString();
                                    carWaitinf.Ppxh = resultdt.Rows[0]["clpp1"].ToString();
                                    carWaitinf.YL7 = "";
                                    carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    // A B/G vehicle needs an integer tractor value only when ZBZL
                                    // is checked.
                                    if (carWaitinf.CLLX.StartsWith("B") || carWaitinf.CLLX.StartsWith("G"))
                                    {
                                        if (carWaitinf.ZBZL)
                                        {
                                            carWaitinf.YL7 = textBoxQYCPH.Text;
                                            daleiqyczbzl = carWaitinf.YL7;
                                            daleiqycclsbdh = textBoxQycVIN.Text;
                                            int value;
                                            if (!int.TryParse(carWaitinf.YL7, out value))
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测挂车事备质量时，必须输入牵引车的整备质量");
                                                isstartThRunning = false;
                                                return;
                                            }
                                        }
                                    }
                                    carWaitinf.VIN = resultdt.Rows[0]["clsbdh"].ToString();
                                    carWaitinf.CPYS = resultdt.Rows[0]["hpzl"].ToString();
                                    carWaitinf.CZ = resultdt.Rows[0]["syr"].ToString();
                                    carWaitinf.LWH = checkBoxLWH.Checked;
                                    if (carWaitinf.LWH)
                                    {
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.HX = checkBoxHX.Checked;
                                    }
                                    else
                                    {
                                        carWaitinf.LB = false;
                                        carWaitinf.ZJ = false;
                                        carWaitinf.HX = false;
                                    }
                                    // zs parsing: a non-integer turns ZJ off and sets zhzs to 1.
                                    if (carWaitinf.ZJ)
                                    {
                                        if (!int.TryParse(resultdt.Rows[0]["zs"].ToString(), out zhzs))
                                        {
                                            carWaitinf.ZJ = false;
                                            zhzs = 1;
                                        }
                                    }
                                    // zzl stays 1000 and becomes YL6; no zzl column is read here.
                                    int zzl = 1000;
                                    int zz_czs = 0;
                                    try
                                    {
                                        if (!carWaitinf.LWH && !carWaitinf.LB && !carWaitinf.ZJ && !carWaitinf.ZBZL)
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测到参检车辆没有选择任意一项检测项，该车不能参检");
                                            isstartThRunning = false;
                                            return;
                                        }
                                        if (carWaitinf.LWH)
                                        {
                                            // The size columns are required, must parse and must
                                            // be non-zero.
                                            zz_czs = Int32.Parse(resultdt.Rows[0]["cwkc"].ToString());
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中长度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            carWaitinf.LENGTHBZ = resultdt.Rows[0]["cwkc"].ToString();
                                            zz_czs = Int32.Parse(resultdt.Rows[0]["cwkk"].ToString());
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中宽度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            carWaitinf.WIDTHBZ = resultdt.Rows[0]["cwkk"].ToString();
                                            zz_czs = Int32.Parse(resultdt.Rows[0]["cwkg"].ToString());
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中高度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            carWaitinf.HEIGHTBZ = resultdt.Rows[0]["cwkg"].ToString();
                                            if (carWaitinf.LB)
                                            {
                                                // With LB, LBBZ takes the row's hxnbgd when it is
                                                // non-empty, otherwise "". This is the only network
                                                // branch here that fills LBBZ.
                                                if (resultdt.Rows[0]["hxnbgd"].ToString() != "")
                                                {
                                                    carWaitinf.LBBZ = resultdt.Rows[0]["hxnbgd"].ToString();
                                                }
                                                else carWaitinf.LBBZ = "";
                                            }
                                            else carWaitinf.LBBZ = "";
                                            // YL3 is zj plus "////".
                                            carWaitinf.YL3 = resultdt.Rows[0]["zj"].ToString() + "////";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                        }
                                        else
                                        {
                                            carWaitinf.LENGTHBZ = "";
                                            carWaitinf.WIDTHBZ = "";
                                            carWaitinf.HEIGHTBZ = "";
                                            carWaitinf.LBBZ = "";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                            carWaitinf.YL3 = "////";
                                        }
                                        if (carWaitinf.ZBZL)
                                        {
                                            if (resultdt.Rows[0]["zbzl"].ToString() != "")
                                            {
                                                zz_czs = Int32.Parse(resultdt.Rows[0]["zbzl"].ToString());
                                                if (zz_czs == 0)
                                                {
                                                    System.Windows.Forms.MessageBox.Show("检测到车辆信息中整备质量为0，该车不能参检");
                                                    isstartThRunning = false;
                                                    return;
                                                }
                                                carWaitinf.YL4 = resultdt.Rows[0]["zbzl"].ToString();
                                            }
                                            else
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中整备质量为空，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            carWaitinf.YL4 = "";
                                        }
                                        // The flags end as the raw check-box states.
                                        carWaitinf.LWH = checkBoxLWH.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    }
                                    catch
                                    {
                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中数据格式有误，该车不能参检");
                                        isstartThRunning = false;
                                        return;
                                    }
                                    carWaitinf.DLSJ = DateTime.Now;
                                    // YL1 follows comboBoxJylb index 0.
                                    if (comboBoxJylb.SelectedIndex == 0) carWaitinf.YL1 = "1";
                                    else carWaitinf.YL1 = "0";
                                    carWaitinf.YL6 = zzl.ToString("");
                                    carWaitinf.YL8 = "";
                                    carWaitinf.YL5 = "20000/3000/4200";
                                    if (backdata.carinf == 3)
                                    {
                                        carWaitinf.UseXz = carOnFile.UseXz;
                                        carWaitinf.lengthWc = carOnFile.lengthWc;
                                        carWaitinf.widthWc = carOnFile.widthWc;
                                        carWaitinf.heightWc = carOnFile.heightWc;
                                        carWaitinf.zbzlWc = carOnFile.zbzlWc;
                                        carWaitinf.lbWc = carOnFile.lbWc;
                                    }
                                    else
                                    {
                                        carWaitinf.UseXz = false;
                                        carWaitinf.lengthWc = 50;
                                        carWaitinf.widthWc = 50;
                                        carWaitinf.heightWc = 50;
                                        carWaitinf.zbzlWc = 100;
                                        carWaitinf.lbWc = 50;
                                    }
                                    carTested = carWaitinf;
                                    Msg(labelPlate, panelplate, carWaitinf.CLHP, carWaitinf.UseXz ? Color.Red : Color.Yellow);
                                    Msg(labelCllx, panelCLLX, carWaitinf.CLLX.Split('_')[1], Color.Yellow);
                                }
                                else
                                {
                                    // bzOfWg is appended to the failure text.
                                    System.Windows.Forms.MessageBox.Show("未找到该车信息:" + bzOfWg, "提示");
                                    isstartThRunning = false;
                                    return;
                                }
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show("未找到该车信息", "提示");
                                isstartThRunning = false;
                                return;
                            }
                        }
                        else if (backdata.NetMode == netmode_新盾联网)
                        {
                           
                            try
                            {
                                DataTable resultdt = null;
                                string resultstr = "";
                                string message = "";
                                string hcHphm = "";
                                string hcHpzl = "";
                                string hcVin = "";
                                // File and local records send their plate, the code inside the
                                // plate-type parentheses and the last six VIN characters.
                                if (backdata.carinf == 3 || backdata.carinf == 4)
                                {
                                    hcHphm = "";
                                    clhp = carOnFile.CLHP;
                                    if (carOnFile.Hpzl.Contains("(")) hcHpzl = carOnFile.Hpzl.Split('(')[1].Split(')')[0];
                                    else hcHpzl = carOnFile.Hpzl;
                                    // Remove(0, Length - 6) keeps the last six characters, e.g.
                                    // "ABCDEFGHIJKLMN123" gives "LMN123". A VIN shorter than six
                                    // throws into the catch.
                                    hcVin = carOnFile.VIN.Remove(0, carOnFile.VIN.Length - 6);
                                }
                                else if (backdata.carinf == 1)
                                {
                                    hcHphm = "";
                                    clhp = textBoxZhhphm.Text.ToUpper();
                                    hcHpzl = comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0];
                                    // Typed input sends the full upper-cased VIN from
                                    // textBoxZhclsbm.
                                    hcVin = textBoxZhclsbm.Text.ToUpper();
                                }
                                else if (backdata.carinf == 0)
                                {
                                    hcHphm = "";
                                    clhp = carTested.CLHP;
                                    if (carTested.Hpzl.Contains("(")) hcHpzl = carTested.Hpzl.Split('(')[1].Split(')')[0];
                                    else hcHpzl = carTested.Hpzl;
                                    hcVin = carTested.VIN.Remove(0, carTested.VIN.Length - 6);
                                }
                                // usernow.realname and usernow.sfzh are passed along with the
                                // keys; resultstr and message return by ref.
                                resultdt = xdinterface.GetVehicleInfBy18J52(clhp, hcHpzl, hcVin, usernow.realname, usernow.sfzh, ref resultstr, ref message);

                                if (resultdt != null && resultdt.Rows.Count > 0)
                                {
                                    ini.INIIO.saveLogInf("获取车辆信息成功" + resultdt.Rows[0]["hphm"].ToString());
                                    carWaitModel carWaitinf = new carWaitModel();
                                    carWaitinf.STATIONID = stationid;

                                    string cllxname = "";

                                    ini.INIIO.saveLogInf("查询车辆类型代码：" + resultdt.Rows[0]["cllx"].ToString());
                                    if (resultdt.Rows[0]["cllx"].ToString() == "")
                                    {
                                        ini.INIIO.saveLogInf("车辆类型代码为空");
                                        cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                        carWaitinf.CLLX = "H11_" + cllxname;
                                    }
                                    else
                                    {
                                        cllxname = vcmlogin.getNameByID(resultdt.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                                        if (cllxname != "" && cllxname != null)
                                        {
                                            carWaitinf.CLLX = resultdt.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                            ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                                        }
                                        else
                                        {
                                            ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                            cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                            carWaitinf.CLLX = "H11_" + cllxname;
                                        }
                                    }
                                    cllxModel cllxinfs = vcmlogin.getCllxContentByName(cllxname);

                                    // carinf 3 and 4 both copy Jccs, sizes and CLID from
                                    // carOnFile; other sources take them from jycs, cwkc, cwkk,
                                    // cwkg and jylsh.
                                    if (backdata.carinf == 3)
                                    {
                                        carWaitinf.Jccs = carOnFile.Jccs;
                                        carWaitinf.LENGTHBZ = carOnFile.LENGTHBZ;
                                        carWaitinf.WIDTHBZ = carOnFile.WIDTHBZ;
                                        carWaitinf.HEIGHTBZ = carOnFile.HEIGHTBZ;
                                        carWaitinf.CLID = carOnFile.CLID;
                                    }
                                    else if (backdata.carinf == 4)
                                    {
                                        carWaitinf.Jccs = carOnFile.Jccs;
                                        carWaitinf.LENGTHBZ = carOnFile.LENGTHBZ;
                                        carWaitinf.WIDTHBZ = carOnFile.WIDTHBZ;
                                        carWaitinf.HEIGHTBZ = carOnFile.HEIGHTBZ;
                                        carWaitinf.CLID = carOnFile.CLID;
                                    }
                                    else
                                    {
                                     
                                        carWaitinf.Jccs = resultdt.Rows[0]["jycs"].ToString();
                                        carWaitinf.LENGTHBZ = resultdt.Rows[0]["cwkc"].ToString();
                                        carWaitinf.WIDTHBZ = resultdt.Rows[0]["cwkk"].ToString();
                                        carWaitinf.HEIGHTBZ = resultdt.Rows[0]["cwkg"].ToString();
                                        carWaitinf.CLID = resultdt.Rows[0]["jylsh"].ToString();
                                    }
                                    carWaitinf.CLHP = resultdt.Rows[0]["hphm"].ToString();
                                    carWaitinf.Hpzl = resultdt.Rows[0]["hpzl"].ToString();
                                    carWaitinf.Fdjhm = resultdt.Rows[0]["fdjh"].ToString();
                                    carWaitinf.Ppxh = resultdt.Rows[0]["clpp1"].ToString();
                                    carWaitinf.YL7 = "";
                                    carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    // A B/G vehicle needs an integer tractor value only when ZBZL
                                    // is checked.
                                    if (carWaitinf.CLLX.StartsWith("B") || carWaitinf.CLLX.StartsWith("G"))
                                    {
                                        if (carWaitinf.ZBZL)
                                        {
                                            carWaitinf.YL7 = textBoxQYCPH.Text;
                                            daleiqyczbzl = carWaitinf.YL7;
                                            daleiqycclsbdh = textBoxQycVIN.Text;
                                            int value;
                                            if (!int.TryParse(carWaitinf.YL7, out value))
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测挂车事备质量时，必须输入牵引车的整备质量");
                                                isstartThRunning = false;
                                                return;
                                            }
                                        }
                                    }
                                    carWaitinf.VIN = resultdt.Rows[0]["clsbdh"].ToString();
                                    carWaitinf.CPYS = resultdt.Rows[0]["hpzl"].ToString();
                                    carWaitinf.CZ = resultdt.Rows[0]["syr"].ToString();
                                    carWaitinf.LWH = checkBoxLWH.Checked;
                                    if (carWaitinf.LWH)
                                    {
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.HX = checkBoxHX.Checked;
                                    }
                                    else
                                    {
                                        carWaitinf.LB = false;
                                        carWaitinf.ZJ = false;
                                        carWaitinf.HX = false;
                                    }
                                    // zs parsing: a non-integer turns ZJ off and sets zhzs to 1.
                                    if (carWaitinf.ZJ)
                                    {
                                        if (!int.TryParse(resultdt.Rows[0]["zs"].ToString(), out zhzs))
                                        {
                                            carWaitinf.ZJ = false;
                                            zhzs = 1;
                                        }
                                    }
                                    // An empty zzl gives 1000; a non-integer one reaches the outer
                                    // not-found catch.
                                    int zzl = 0;
                                    if (resultdt.Rows[0]["zzl"].ToString() != "") zzl = Int32.Parse(resultdt.Rows[0]["zzl"].ToString());
                                    else zzl = 1000;
                                    int zz_czs = 0;
                                    try
                                    {
                                        if (!carWaitinf.LWH && !carWaitinf.LB && !carWaitinf.ZJ && !carWaitinf.ZBZL)
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测到参检车辆没有选择任意一项检测项，该车不能参检");
                                            isstartThRunning = false;
                                            return;
                                        }
                                        if (carWaitinf.LWH)
                                        {
                                            // The stored sizes must parse and be non-zero. For
                                            // file records these are the carOnFile values.
                                            zz_czs = Int32.Parse(carWaitinf.LENGTHBZ);
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中长度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            zz_czs = Int32.Parse(carWaitinf.WIDTHBZ);
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中宽度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            zz_czs = Int32.Parse(carWaitinf.HEIGHTBZ);
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中高度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            if (carWaitinf.LB)
                                            {
                                                carWaitinf.LBBZ = "";
                                            }
                                            else carWaitinf.LBBZ = "";
                                            carWaitinf.YL3 = resultdt.Rows[0]["zj"].ToString() + "////";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                        }
                                        else
                                        {
                                            carWaitinf.LENGTHBZ = "";
                                            carWaitinf.WIDTHBZ = "";
                                            carWaitinf.HEIGHTBZ = "";
                                            carWaitinf.LBBZ = "";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                            carWaitinf.YL3 = "////";
                                        }
                                        if (carWaitinf.ZBZL)
                                        {
                                            // With ZBZL, a missing or empty zbzl column leaves YL4
                                            // "" and lets the start go on. A present value must
                                            // parse and be non-zero.
                                            if (resultdt.Columns.Contains("zbzl"))
                                            {
                                                if (resultdt.Rows[0]["zbzl"].ToString() != "")
                                                {
                                                    if (resultdt.Rows[0]["zbzl"].ToString() != "")
                                                    {
                                                        zz_czs = Int32.Parse(resultdt.Rows[0]["zbzl"].ToString());
                                                        if (zz_czs == 0)
                                                        {
                                                            System.Windows.Forms.MessageBox.Show("检测到车辆信息中整备质量为0，该车不能参检");
                                                            isstartThRunning = false;
                                                            return;
                                                        }
                                                        carWaitinf.YL4 = resultdt.Rows[0]["zbzl"].ToString();
                                                    }
                                                    else
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中整备质量为空，该车不能参检");
                                                        isstartThRunning = false;
                                                        return;
                                                    }
                                                }
                                                else carWaitinf.YL4 = "";
                                            }
                                            else carWaitinf.YL4 = "";
                                        }
                                        else
                                        {
                                            carWaitinf.YL4 = "";
                                        }
                                        carWaitinf.LWH = checkBoxLWH.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    }
                                    catch
                                    {
                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中数据格式有误，该车不能参检");
                                        isstartThRunning = false;
                                        return;
                                    }
                                    carWaitinf.DLSJ = DateTime.Now;
                                    // YL1 follows jylb: "00" gives "1".
                                    if (resultdt.Rows[0]["jylb"].ToString() == "00") carWaitinf.YL1 = "1";
                                    else carWaitinf.YL1 = "0";
                                    carWaitinf.YL6 = zzl.ToString("");
                                    carWaitinf.YL8 = "";
                                    carWaitinf.YL5 = "20000/3000/4200";
                                    if (backdata.carinf == 3)
                                    {
                                        carWaitinf.UseXz = carOnFile.UseXz;
                                        carWaitinf.lengthWc = carOnFile.lengthWc;
                                        carWaitinf.widthWc = carOnFile.widthWc;
                                        carWaitinf.heightWc = carOnFile.heightWc;
                                        carWaitinf.zbzlWc = carOnFile.zbzlWc;
                                        carWaitinf.lbWc = carOnFile.lbWc;
                                    }
                                    else
                                    {
                                        carWaitinf.UseXz = false;
                                        carWaitinf.lengthWc = 50;
                                        carWaitinf.widthWc = 50;
                                        carWaitinf.heightWc = 50;
                                        carWaitinf.zbzlWc = 100;
                                        carWaitinf.lbWc = 50;
                                    }
                                    // The record replaces carTested.
                                    carTested = carWaitinf;
                                    Msg(labelPlate, panelplate, carWaitinf.CLHP, carWaitinf.UseXz ? Color.Red : Color.Yellow);
                                    Msg(labelCllx, panelCLLX, carWaitinf.CLLX.Split('_')[1], Color.Yellow);
                                }
                                else
                                {
                                    // The failure box shows the message returned by the lookup.
                                    System.Windows.Forms.MessageBox.Show("未找到该车信息:" + message, "提示");
                                    isstartThRunning = false;
                                    return;
                                }
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show("未找到该车信息", "提示");
                                isstartThRunning = false;
                                return;
                            }
                        }
                        else if (backdata.NetMode == netmode_海成四川联网)
                        {
                            try
                            {
                                DataTable resultdt = null;
                                string resultstr = "";
                                string message = "";
                                string hcHphm = "";
                                string hcHpzl = "";
                                string hcVin = "";
                                // File and local records send plate, plate-type code and the last
                                // six VIN characters.
                                if (backdata.carinf == 3 || backdata.carinf == 4)
                                {
                                    hcHphm = "";
                                    clhp = carOnFile.CLHP;
                                    if (carOnFile.Hpzl.Contains("(")) hcHpzl = carOnFile.Hpzl.Split('(')[1].Split(')')[0];
                                    else hcHpzl = carOnFile.Hpzl;
                                    // A VIN of 17 characters gives its last six, e.g. "LMN123";
                                    // fewer than six throws into the catch.
                                    hcVin = carOnFile.VIN.Remove(0, carOnFile.VIN.Length - 6);
                                }
                                else if (backdata.carinf == 1)
                                {
                                    hcHphm = "";
                                    clhp = textBoxZhhphm.Text.ToUpper();
                                    hcHpzl = comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0];
                                    hcVin = textBoxZhclsbm.Text.ToUpper();
                                }
                                else if (backdata.carinf == 0)
                                {
                                    hcHphm = "";
                                    clhp = carTested.CLHP;
                                    if (carTested.Hpzl.Contains("(")) hcHpzl = carTested.Hpzl.Split('(')[1].Split(')')[0];
                                    else hcHpzl = carTested.Hpzl;
                                    hcVin = carTested.VIN.Remove(0, carTested.VIN.Length - 6);
                                }
                                // Same argument order as the branch above.
                                resultdt = hcinterfacesc.GetVehicleInfBy18J52(clhp, hcHpzl, hcVin, usernow.realname, usernow.sfzh, ref resultstr, ref message);

                                if (resultdt != null && resultdt.Rows.Count > 0)
                                {
                                    ini.INIIO.saveLogInf("获取车辆信息成功" + resultdt.Rows[0]["hphm"].ToString());
                                    carWaitModel carWaitinf = new carWaitModel();
                                    carWaitinf.STATIONID = stationid;

                                    string cllxname = "";

                                    ini.INIIO.saveLogInf("查询车辆类型代码：" + resultdt.Rows[0]["cllx"].ToString());
                                    if (resultdt.Rows[0]["cllx"].ToString() == "")
                                    {
                                        ini.INIIO.saveLogInf("车辆类型代码为空");
                                        cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                        carWaitinf.CLLX = "H11_" + cllxname;
                                    }
                                    else
                                    {
                                        cllxname = vcmlogin.getNameByID(resultdt.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                                        if (cllxname != "" && cllxname != null)
                                        {
                                            carWaitinf.CLLX = resultdt.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                            ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                                        }
                                        else
                                        {
                                            ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                            cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                            carWaitinf.CLLX = "H11_" + cllxname;
                                        }
                                    }
                                    cllxModel cllxinfs = vcmlogin.getCllxContentByName(cllxname);

                                    // carinf 3 and 4 copy Jccs, sizes and CLID from carOnFile;
                                    // other sources read the row.
                                    if (backdata.carinf == 3)
                                    {
                                        carWaitinf.Jccs = carOnFile.Jccs;
                                        carWaitinf.LENGTHBZ = carOnFile.LENGTHBZ;
                                        carWaitinf.WIDTHBZ = carOnFile.WIDTHBZ;
                                        carWaitinf.HEIGHTBZ = carOnFile.HEIGHTBZ;
                                        carWaitinf.CLID = carOnFile.CLID;
                                    }
                                    else if (backdata.carinf == 4)
                                    {
                                        carWaitinf.Jccs = carOnFile.Jccs;
                                        carWaitinf.LENGTHBZ = carOnFile.LENGTHBZ;
                                        carWaitinf.WIDTHBZ = carOnFile.WIDTHBZ;
                                        carWaitinf.HEIGHTBZ = carOnFile.HEIGHTBZ;
                                        carWaitinf.CLID = carOnFile.CLID;
                                    }
                                    else
                                    {
                                        carWaitinf.Jccs = resultdt.Rows[0]["jycs"].ToString();
                                        carWaitinf.LENGTHBZ = resultdt.Rows[0]["cwkc"].ToString();
                                        carWaitinf.WIDTHBZ = resultdt.Rows[0]["cwkk"].ToString();
                                        carWaitinf.HEIGHTBZ = resultdt.Rows[0]["cwkg"].ToString();
                                        carWaitinf.CLID = resultdt.Rows[0]["jylsh"].ToString();
                                    }
                                    carWaitinf.CLHP = resultdt.Rows[0]["hphm"].ToString();
                                    carWaitinf.Hpzl = resultdt.Rows[0]["hpzl"].ToString();
                                    carWaitinf.Fdjhm = resultdt.Rows[0]["fdjh"].ToString();
                                    carWaitinf.Ppxh = resultdt.Rows[0]["clpp1"].ToString();
                                    carWaitinf.YL7 = "";
                                    carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    // A B/G vehicle needs an integer tractor value only with ZBZL.
                                    if (carWaitinf.CLLX.StartsWith("B") || carWaitinf.CLLX.StartsWith("G"))
                                    {
                                        if (carWaitinf.ZBZL)
                                        {
                                            carWaitinf.YL7 = textBoxQYCPH.Text;
                                            daleiqyczbzl = carWaitinf.YL7;
                                            daleiqycclsbdh = textBoxQycVIN.Text;
                                            int value;
                                            if (!int.TryParse(carWaitinf.YL7, out value))
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测挂车事备质量时，必须输入牵引车的整备质量");
                                                isstartThRunning = false;
                                                return;
                                            }
                                        }
                                    }
                                    carWaitinf.VIN = resultdt.Rows[0]["clsbdh"].ToString();
                                    carWaitinf.CPYS = resultdt.Rows[0]["hpzl"].ToString();
                                    carWaitinf.CZ = resultdt.Rows[0]["syr"].ToString();
                                    carWaitinf.LWH = checkBoxLWH.Checked;
                                    if (carWaitinf.LWH)
                                    {
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.HX = checkBoxHX.Checked;
                                    }
                                    else
                                    {
                                        carWaitinf.LB = false;
                                        carWaitinf.ZJ = false;
                                        carWaitinf.HX = false;
                                    }
                                    // zs parsing: a non-integer turns ZJ off and sets zhzs to 1.
                                    if (carWaitinf.ZJ)
                                    {
                                        if (!int.TryParse(resultdt.Rows[0]["zs"].ToString(), out zhzs))
                                        {
                                            carWaitinf.ZJ = false;
                                            zhzs = 1;
                                        }
                                    }
                                    int zzl = 0;
                                    if (resultdt.Rows[0]["zzl"].ToString() != "") zzl = Int32.Parse(resultdt.Rows[0]["zzl"].ToString());
                                    else zzl = 1000;
                                    int zz_czs = 0;
                                    try
                                    {
                                        if (!carWaitinf.LWH && !carWaitinf.LB && !carWaitinf.ZJ && !carWaitinf.ZBZL)
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测到参检车辆没有选择任意一项检测项，该车不能参检");
                                            isstartThRunning = false;
                                            return;
                                        }
                                        if (carWaitinf.LWH)
                                        {
                                            // The stored sizes must parse and be non-zero.
                                            zz_czs = Int32.Parse(carWaitinf.LENGTHBZ);
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中长度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            zz_czs = Int32.Parse(carWaitinf.WIDTHBZ);
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中宽度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            zz_czs = Int32.Parse(carWaitinf.HEIGHTBZ);
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中高度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            if (carWaitinf.LB)
                                            {
                                                carWaitinf.LBBZ = "";
                                            }
                                            else carWaitinf.LBBZ = "";
                                            carWaitinf.YL3 = resultdt.Rows[0]["zj"].ToString() + "////";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                        }
                                        else
                                        {
                                            carWaitinf.LENGTHBZ = "";
                                            carWaitinf.WIDTHBZ = "";
                                            carWaitinf.HEIGHTBZ = "";
                                            carWaitinf.LBBZ = "";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                            carWaitinf.YL3 = "////";
                                        }
                                        if (carWaitinf.ZBZL)
                                        {
                                            // A missing or empty zbzl leaves YL4 "" without
                                            // refusing the vehicle.
                                            if (resultdt.Columns.Contains("zbzl"))
                                            {
                                                if (resultdt.Rows[0]["zbzl"].ToString() != "")
                                                {
                                                    if (resultdt.Rows[0]["zbzl"].ToString() != "")
                                                    {
                                                        zz_czs = Int32.Parse(resultdt.Rows[0]["zbzl"].ToString());
                                                        if (zz_czs == 0)
                                                        {
                                                            System.Windows.Forms.MessageBox.Show("检测到车辆信息中整备质量为0，该车不能参检");
                                                            isstartThRunning = false;
                                                            return;
                                                        }
                                                        carWaitinf.YL4 = resultdt.Rows[0]["zbzl"].ToString();
                                                    }
                                                    else
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中整备质量为空，该车不能参检");
                                                        isstartThRunning = false;
                                                        return;
                                                    }
                                                }
                                                else carWaitinf.YL4 = "";
                                            }
                                            else carWaitinf.YL4 = "";
                                        }
                                        else
                                        {
                                            carWaitinf.YL4 = "";
                                        }
                                        carWaitinf.LWH = checkBoxLWH.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    }
                                    catch
                                    {
                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中数据格式有误，该车不能参检");
                                        isstartThRunning = false;
                                        return;
                                    }
                                    carWaitinf.DLSJ = DateTime.Now;
                                    // YL1 follows jylb.
                                    if (resultdt.Rows[0]["jylb"].ToString() == "00") carWaitinf.YL1 = "1";
                                    else carWaitinf.YL1 = "0";
                                    carWaitinf.YL6 = zzl.ToString("");
                                    carWaitinf.YL8 = "";
                                    carWaitinf.YL5 = "20000/3000/4200";
                                    if (backdata.carinf == 3)
                                    {
                                        carWaitinf.UseXz = carOnFile.UseXz;
                                        carWaitinf.lengthWc = carOnFile.lengthWc;
                                        carWaitinf.widthWc = carOnFile.widthWc;
                                        carWaitinf.heightWc = carOnFile.heightWc;
                                        carWaitinf.zbzlWc = carOnFile.zbzlWc;
                                        carWaitinf.lbWc = carOnFile.lbWc;
                                    }
                                    else
                                    {
                                        carWaitinf.UseXz = false;
                                        carWaitinf.lengthWc = 50;
                                        carWaitinf.widthWc = 50;
                                        carWaitinf.heightWc = 50;
                                        carWaitinf.zbzlWc = 100;
                                        carWaitinf.lbWc = 50;
                                    }
                                    // The record replaces carTested.
                                    carTested = carWaitinf;
                                    Msg(labelPlate, panelplate, carWaitinf.CLHP, carWaitinf.UseXz ? Color.Red : Color.Yellow);
                                    Msg(labelCllx, panelCLLX, carWaitinf.CLLX.Split('_')[1], Color.Yellow);
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("未找到该车信息:" + message, "提示");
                                    isstartThRunning = false;
                                    return;
                                }
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show("未找到该车信息", "提示");
                                isstartThRunning = false;
                                return;
                            }
                        }
                        else if (backdata.NetMode == netmode_康士柏联网)
                        {
                            try
                            {
                                DataTable resultdt = null;
                                string resultstr = "";
                                string message = "";
                                string hphm = "";
                                string hpzl = "";
                                string vin = "";
                                // All sources send plate and plate-type code; vin is always empty.
                                if (backdata.carinf == 3 || backdata.carinf == 4)
                                {
                                    hphm = "";
                                    clhp = carOnFile.CLHP;
                                    if (carOnFile.Hpzl.Contains("(")) hpzl = carOnFile.Hpzl.Split('(')[1].Split(')')[0];
                                    else hpzl = carOnFile.Hpzl;
                                    vin = "";
                                }
                                else if (backdata.carinf == 1)
                                {
                                    hphm = "";
                                    clhp = textBoxZhhphm.Text.ToUpper();
                                    hpzl = comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0];
                                    vin = "";
                                }
                                else if (backdata.carinf == 0)
                                {
                                    hphm = "";
                                    clhp = carTested.CLHP;
                                    if (carTested.Hpzl.Contains("(")) hpzl = carTested.Hpzl.Split('(')[1].Split(')')[0];
                                    else hpzl = carTested.Hpzl;
                                    vin = "";
                                }
                                // resultstr and message return by ref, and message fills the
                                // failure box.
                                resultdt = ksbinterface.GetVehicleInf(clhp,hpzl,vin, stationinfdata.Jyjgbh, ref resultstr, ref message);

                                if (resultdt != null && resultdt.Rows.Count > 0)
                                {
                                    ini.INIIO.saveLogInf("获取车辆信息成功" + resultdt.Rows[0]["hphm"].ToString());
                                    carWaitModel carWaitinf = new carWaitModel();
                                    carWaitinf.STATIONID = stationid;

                                    string cllxname = "";

                                    ini.INIIO.saveLogInf("查询车辆类型代码：" + resultdt.Rows[0]["cllx"].ToString());
                                    if (resultdt.Rows[0]["cllx"].ToString() == "")
                                    {
                                        ini.INIIO.saveLogInf("车辆类型代码为空");
                                        cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                        carWaitinf.CLLX = "H11_" + cllxname;
                                    }
                                    else
                                    {
                                        cllxname = vcmlogin.getNameByID(resultdt.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                                        if (cllxname != "" && cllxname != null)
                                        {
                                            carWaitinf.CLLX = resultdt.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                            ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                                        }
                                        else
                                        {
                                            ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                            cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                            carWaitinf.CLLX = "H11_" + cllxname;
                                        }
                                    }
                                    cllxModel cllxinfs = vcmlogin.getCllxContentByName(cllxname);

                                    // carinf 3 and 4 copy Jccs, sizes and CLID from carOnFile;
                                    // other sources read jycs, cwkc, cwkk, cwkg and jylsh.
                                    if (backdata.carinf == 3 || backdata.carinf == 4)
                                    {
                                        carWaitinf.Jccs = carOnFile.Jccs;
                                        carWaitinf.LENGTHBZ = carOnFile.LENGTHBZ;
                                        carWaitinf.WIDTHBZ = carOnFile.WIDTHBZ;
                                        carWaitinf.HEIGHTBZ = carOnFile.HEIGHTBZ;
                                        carWaitinf.CLID = carOnFile.CLID;
                                    }
                                    else
                                    {
                                        carWaitinf.Jccs = resultdt.Rows[0]["jycs"].ToString();
                                        carWaitinf.LENGTHBZ = resultdt.Rows[0]["cwkc"].ToString();
                                        carWaitinf.WIDTHBZ = resultdt.Rows[0]["cwkk"].ToString();
                                        carWaitinf.HEIGHTBZ = resultdt.Rows[0]["cwkg"].ToString();
                                        carWaitinf.CLID = resultdt.Rows[0]["jylsh"].ToString();
                                    }
                                    carWaitinf.CLHP = resultdt.Rows[0]["hphm"].ToString();
                                    carWaitinf.Hpzl = resultdt.Rows[0]["hpzl"].ToString();
                                    carWaitinf.Fdjhm = resultdt.Rows[0]["fdjh"].ToString();
                                    carWaitinf.Ppxh = resultdt.Rows[0]["clpp1"].ToString();
                                    carWaitinf.YL7 = "";
                                    carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    // A B/G vehicle needs an integer tractor value only when ZBZL
                                    // is checked.
                                    if (carWaitinf.CLLX.StartsWith("B") || carWaitinf.CLLX.StartsWith("G"))
                                    {
                                        if (carWaitinf.ZBZL)
                                        {
                                            carWaitinf.YL7 = textBoxQYCPH.Text;
                                            daleiqyczbzl = carWaitinf.YL7;
                                            daleiqycclsbdh = textBoxQycVIN.Text;
                                            int value;
                                            if (!int.TryParse(carWaitinf.YL7, out value))
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测挂车事备质量时，必须输入牵引车的整备质量");
                                                isstartThRunning = false;
                                                return;
                                            }
                                        }

                                    }
                                    carWaitinf.VIN = resultdt.Rows[0]["clsbdh"].ToString();
                                    carWaitinf.CPYS = resultdt.Rows[0]["hpzl"].ToString();
                                    carWaitinf.CZ = resultdt.Rows[0]["syr"].ToString();
                                    carWaitinf.LWH = checkBoxLWH.Checked;
                                    if (carWaitinf.LWH)
                                    {
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.HX = checkBoxHX.Checked;
                                    }
                                    else
                                    {
                                        carWaitinf.LB = false;
                                        carWaitinf.ZJ = false;
                                        carWaitinf.HX = false;
                                    }
                                    if (carWaitinf.ZJ)
                                    {
                                        // zs parsing: a non-integer turns ZJ off and sets zhzs to
                                        // 1.
                                        if (!int.TryParse(resultdt.Rows[0]["zs"].ToString(), out zhzs))
                                        {
                                            carWaitinf.ZJ = false;
                                            zhzs = 1;
                                        }
                                    }
                                    int zzl = 0;
                                    if (resultdt.Rows[0]["zzl"].ToString() != "") zzl = Int32.Parse(resultdt.Rows[0]["zzl"].ToString());
                                    else zzl = 1000;
                                    int zz_czs = 0;
                                    try
                                    {
                                        if (!carWaitinf.LWH && !carWaitinf.LB && !carWaitinf.ZJ && !carWaitinf.ZBZL)
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测到参检车辆没有选择任意一项检测项，该车不能参检");
                                            isstartThRunning = false;
                                            return;
                                        }
                                        if (carWaitinf.LWH)
                                        {
                                            // The stored sizes must parse and be non-zero; empty
                                            // values throw into the format-error catch.
                                            zz_czs = Int32.Parse(carWaitinf.LENGTHBZ);
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中长度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            zz_czs = Int32.Parse(carWaitinf.WIDTHBZ);
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中宽度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            zz_czs = Int32.Parse(carWaitinf.HEIGHTBZ);
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中高度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            if (carWaitinf.LB)
                                            {
                                                carWaitinf.LBBZ = "";
                                            }
                                            else carWaitinf.LBBZ = "";
                                            carWaitinf.YL3 = resultdt.Rows[0]["zj"].ToString() + "////";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                        }
                                        else
                                        {
                                            carWaitinf.LENGTHBZ = "";
                                            carWaitinf.WIDTHBZ = "";
                                            carWaitinf.HEIGHTBZ = "";
                                            carWaitinf.LBBZ = "";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                            carWaitinf.YL3 = "////";
                                        }
                                        // With ZBZL, zbzl must be non-empty and non-zero.
                                        if (carWaitinf.ZBZL)
                                        {
                                            if (resultdt.Rows[0]["zbzl"].ToString() != "")
                                            {
                                                zz_czs = Int32.Parse(resultdt.Rows[0]["zbzl"].ToString());
                                                if (zz_czs == 0)
                                                {
                                                    System.Windows.Forms.MessageBox.Show("检测到车辆信息中整备质量为0，该车不能参检");
                                                    isstartThRunning = false;
                                                    return;
                                                }
                                                carWaitinf.YL4 = resultdt.Rows[0]["zbzl"].ToString();
                                            }
                                            else
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中整备质量为空，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            carWaitinf.YL4 = "";
                                        }
                                        carWaitinf.LWH = checkBoxLWH.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    }
                                    catch
                                    {
                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中数据格式有误，该车不能参检");
                                        isstartThRunning = false;
                                        return;
                                    }
                                    carWaitinf.DLSJ = DateTime.Now;
                                    // YL1 follows jylb.
                                    if (resultdt.Rows[0]["jylb"].ToString() == "00") carWaitinf.YL1 = "1";
                                    else carWaitinf.YL1 = "0";
                                    carWaitinf.YL6 = zzl.ToString("");
                                    carWaitinf.YL8 = "";
                                    carWaitinf.YL5 = "20000/3000/4200";
                                    if (backdata.carinf == 3)
                                    {
                                        carWaitinf.UseXz = carOnFile.UseXz;
                                        carWaitinf.lengthWc = carOnFile.lengthWc;
                                        carWaitinf.widthWc = carOnFile.widthWc;
                                        carWaitinf.heightWc = carOnFile.heightWc;
                                        carWaitinf.zbzlWc = carOnFile.zbzlWc;
                                        carWaitinf.lbWc = carOnFile.lbWc;
                                    }
                                    else
                                    {
                                        carWaitinf.UseXz = false;
                                        carWaitinf.lengthWc = 50;
                                        carWaitinf.widthWc = 50;
                                        carWaitinf.heightWc = 50;
                                        carWaitinf.zbzlWc = 100;
                                        carWaitinf.lbWc = 50;
                                    }
                                    // The record replaces carTested.
                                    carTested = carWaitinf;
                                    Msg(labelPlate, panelplate, carWaitinf.CLHP, carWaitinf.UseXz ? Color.Red : Color.Yellow);
                                    Msg(labelCllx, panelCLLX, carWaitinf.CLLX.Split('_')[1], Color.Yellow);
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("未找到该车信息:" + message, "提示");
                                    isstartThRunning = false;
                                    return;
                                }
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show("未找到该车信息", "提示");
                                isstartThRunning = false;
                                return;
                            }
                        }
                        else if (backdata.NetMode == netmode_益中祥联网)
                        {
                            //取益中祥检测线
                            try
                            {
                                // This NetMode branch sends a single call,
                                // yzxinterface.SendInfo("get_vehinfor"), and parses a delimited
                                // string instead of a DataTable. hpzl is prepared here but only
                                // vin goes into the request.
                                string hpzl = "";
                                string vin = "";
                                if (backdata.carinf == 3 || backdata.carinf == 4)
                                {
                                    vin = "";
                                    clhp = carOnFile.CLHP;
                                    if (carOnFile.Hpzl.Contains("(")) hpzl = carOnFile.Hpzl.Split('(')[1].Split(')')[0];
                                    else hpzl = carOnFile.Hpzl;
                                }
                                else if (backdata.carinf == 1)
                                {
                                    // Typed input supplies only the VIN, not upper-cased. clhp
                                    // keeps the typed plate set above, and hpzl stays empty.
                                    vin = textBoxZhclsbm.Text;
                                }
                                else if (backdata.carinf == 0)
                                {
                                    vin = "";
                                    clhp =carTested.CLHP;
                                    if (carTested.Hpzl.Contains("(")) hpzl = carTested.Hpzl.Split('(')[1].Split(')')[0];
                                    else hpzl = carTested.Hpzl;
                                }
                                // The request holds the VIN and two fixed strings. File and local
                                // records send an empty VIN.
                                string[] parms = { vin, "by1", "by2" };
                                string iskey = "";
                                // The reply has the form "status-payload". A status of "1" means
                                // success, and the part after the first '-' is a '|'-separated
                                // field list.
                                string result = yzxinterface.SendInfo("get_vehinfor",parms, out iskey);

                                // Anything but status "1" shows the part after '-' as the reason.
                                // A reply without '-' makes GetValue(1) throw into the catch.
                                if (result.Split('-').GetValue(0).ToString() == "1")
                                {
                                    string resultstr = result.Split('-').GetValue(1).ToString();
                                    // Field 10 of the payload is held in jylsh and used below as
                                    // the vehicle-type code for the name lookup.
                                    string jylsh = resultstr.Split('|').GetValue(10).ToString();
                                    ini.INIIO.saveLogInf("获取车辆信息成功" + resultstr.Split('|').GetValue(0).ToString());
                                    carWaitModel carWaitinf = new carWaitModel();
                                    carWaitinf.STATIONID = stationid;


                                    string cllxname = "";

                                    ini.INIIO.saveLogInf("查询车辆类型代码：" + jylsh);
                                    // An empty field 10 falls back to H11, as in the other
                                    // branches.
                                    if (jylsh == "")
                                    {
                                        ini.INIIO.saveLogInf("车辆类型代码为空");
                                        cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                        carWaitinf.CLLX = "H11_" + cllxname;
                                    }
                                    else
                                    {
                                        cllxname = vcmlogin.getNameByID(jylsh, "车辆类型", "ID");
                                        if (cllxname != "" && cllxname != null)
                                        {
                                            carWaitinf.CLLX = jylsh + "_" + cllxname;
                                            ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                                        }
                                        else
                                        {
                                            ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                            cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                            carWaitinf.CLLX = "H11_" + cllxname;
                                        }
                                    }
                                    cllxModel cllxinfs = vcmlogin.getCllxContentByName(cllxname);

                                    // File records keep their own Jccs, sizes and CLID. Other
                                    // sources take the sizes from payload fields 6, 7 and 8, an
                                    // empty Jccs and the sent VIN as CLID.
                                    if (backdata.carinf == 3 || backdata.carinf == 4)
                                    {
                                        carWaitinf.Jccs = carOnFile.Jccs;
                                        carWaitinf.LENGTHBZ = carOnFile.LENGTHBZ;
                                        carWaitinf.WIDTHBZ = carOnFile.WIDTHBZ;
                                        carWaitinf.HEIGHTBZ = carOnFile.HEIGHTBZ;
                                        carWaitinf.CLID = carOnFile.CLID;
                                    }
                                    else
                                    {
                                        carWaitinf.Jccs = "";
                                        carWaitinf.LENGTHBZ = resultstr.Split('|').GetValue(6).ToString();
                                        carWaitinf.WIDTHBZ = resultstr.Split('|').GetValue(7).ToString();
                                        carWaitinf.HEIGHTBZ = resultstr.Split('|').GetValue(8).ToString();
                                        carWaitinf.CLID = vin;
                                    }
                                    // Payload field 0 becomes CLHP and field 1 becomes Hpzl; field
                                    // 1 is reused for CPYS below.
                                    carWaitinf.CLHP = resultstr.Split('|').GetValue(0).ToString();
                                    carWaitinf.Hpzl = resultstr.Split('|').GetValue(1).ToString();
                                    carWaitinf.Fdjhm = "";
                                    // Field 4 loses its first and last characters, e.g. "[X5]"
                                    // gives "X5". A field shorter than two characters throws into
                                    // the catch.
                                    string cjxh = resultstr.Split('|').GetValue(4).ToString();
                                    carWaitinf.Ppxh = cjxh.Substring(1, cjxh.Length - 2);
                                    carWaitinf.YL7 = "";
                                    carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    // A B/G vehicle needs an integer tractor value only when ZBZL
                                    // is checked.
                                    if (carWaitinf.CLLX.StartsWith("B") || carWaitinf.CLLX.StartsWith("G"))
                                    {
                                        if (carWaitinf.ZBZL)
                                        {
                                            carWaitinf.YL7 = textBoxQYCPH.Text;
                                            daleiqyczbzl = carWaitinf.YL7;
                                            daleiqycclsbdh = textBoxQycVIN.Text;
                                            int value;
                                            if (!int.TryParse(carWaitinf.YL7, out value))
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测挂车事备质量时，必须输入牵引车的整备质量");
                                                isstartThRunning = false;
                                                return;
                                            }
                                        }
                                    }
                                    // The VIN comes from payload field 2; CZ is left empty.
                                    carWaitinf.VIN = resultstr.Split('|').GetValue(2).ToString();
                                    carWaitinf.CPYS = resultstr.Split('|').GetValue(1).ToString();
                                    carWaitinf.CZ = "";
                                    carWaitinf.LWH = checkBoxLWH.Checked;
                                    if (carWaitinf.LWH)
                                    {
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.HX = checkBoxHX.Checked;
                                    }
                                    else
                                    {
                                        carWaitinf.LB = false;
                                        carWaitinf.ZJ = false;
                                        carWaitinf.HX = false;
                                    }
                                    if (carWaitinf.ZJ)
                                    {
                                        // With ZJ on, payload field 14 is parsed into zhzs; a
                                        // non-integer turns ZJ off and sets zhzs to 1.
                                        if (!int.TryParse(resultstr.Split('|').GetValue(14).ToString(), out zhzs))
                                        {
                                            carWaitinf.ZJ = false;
                                            zhzs = 1;
                                        }
                                    }
                                    int zz_czs = 0;
                                    try
                                    {
                                        if (!carWaitinf.LWH && !carWaitinf.LB && !carWaitinf.ZJ && !carWaitinf.ZBZL)
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测到参检车辆没有选择任意一项检测项，该车不能参检");
                                            isstartThRunning = false;
                                            return;
                                        }
                                        if (carWaitinf.LWH)
                                        {
                                            // The stored sizes must parse and be non-zero.
                                            zz_czs = Int32.Parse(carWaitinf.LENGTHBZ);
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中长度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            zz_czs = Int32.Parse(carWaitinf.WIDTHBZ);
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中宽度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            zz_czs = Int32.Parse(carWaitinf.HEIGHTBZ);
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中高度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            if (carWaitinf.LB)
                                            {
                                                carWaitinf.LBBZ = "";
                                            }
                                            else carWaitinf.LBBZ = "";
                                            // YL3 is "////", since no zj value is read here.
                                            carWaitinf.YL3 = "////";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                        }
                                        else
                                        {
                                            carWaitinf.LENGTHBZ = "";
                                            carWaitinf.WIDTHBZ = "";
                                            carWaitinf.HEIGHTBZ = "";
                                            carWaitinf.LBBZ = "";
                                            carWaitinf.HXLENGTHBZ = "";
                                            carWaitinf.HXWIDTHBZ = "";
                                            carWaitinf.HXHEIGHTBZ = "";
                                            carWaitinf.YL3 = "////";
                                        }
                                        if (carWaitinf.ZBZL)
                                        {
                                            // With ZBZL, payload field 5 must be non-empty and
                                            // non-zero, and it becomes YL4.
                                            if (resultstr.Split('|').GetValue(5).ToString() != "")
                                            {
                                                zz_czs = Int32.Parse(resultstr.Split('|').GetValue(5).ToString());
                                                if (zz_czs == 0)
                                                {
                                                    System.Windows.Forms.MessageBox.Show("检测到车辆信息中整备质量为0，该车不能参检");
                                                    isstartThRunning = false;
                                                    return;
                                                }
                                                carWaitinf.YL4 = resultstr.Split('|').GetValue(5).ToString();
                                            }
                                            else
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中整备质量为空，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            carWaitinf.YL4 = "";
                                        }
                                        carWaitinf.LWH = checkBoxLWH.Checked;
                                        carWaitinf.ZJ = checkBoxZJ.Checked;
                                        carWaitinf.LB = checkBoxLB.Checked;
                                        carWaitinf.ZBZL = checkBoxZBZL.Checked;
                                    }
                                    catch
                                    {
                                        System.Windows.Forms.MessageBox.Show("检测到车辆信息中数据格式有误，该车不能参检");
                                        isstartThRunning = false;
                                        return;
                                    }
                                    carWaitinf.DLSJ = DateTime.Now;
                                    // Payload field 20 equal to "00" gives YL1 "1"; a payload with
                                    // fewer fields throws into the catch.
                                    if (resultstr.Split('|').GetValue(20).ToString() == "00") carWaitinf.YL1 = "1";
                                    else carWaitinf.YL1 = "0";
                                    // YL6 is fixed at "1000" in this branch.
                                    carWaitinf.YL6 = "1000";
                                    carWaitinf.YL8 = "";
                                    carWaitinf.YL5 = "20000/3000/4200";
                                    if (backdata.carinf == 3)
                                    {
                                        carWaitinf.UseXz = carOnFile.UseXz;
                                        carWaitinf.lengthWc = carOnFile.lengthWc;
                                        carWaitinf.widthWc = carOnFile.widthWc;
                                        carWaitinf.heightWc = carOnFile.heightWc;
                                        carWaitinf.zbzlWc = carOnFile.zbzlWc;
                                        carWaitinf.lbWc = carOnFile.lbWc;
                                    }
                                    else
                                    {
                                        carWaitinf.UseXz = false;
                                        carWaitinf.lengthWc = 50;
                                        carWaitinf.widthWc = 50;
                                        carWaitinf.heightWc = 50;
                                        carWaitinf.zbzlWc = 100;
                                        carWaitinf.lbWc = 50;
                                    }
                                    carTested = carWaitinf;
                                    Msg(labelPlate, panelplate, carWaitinf.CLHP, carWaitinf.UseXz ? Color.Red : Color.Yellow);
                                    Msg(labelCllx, panelCLLX, carWaitinf.CLLX.Split('_')[1], Color.Yellow);
                                }
                                else
                                {
                                    // The reason after '-' is appended to the failure text.
                                    System.Windows.Forms.MessageBox.Show("未找到该车信息:" + result.Split('-').GetValue(1).ToString(), "提示");
                                    isstartThRunning = false;
                                    return;
                                }
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show("未找到该车信息", "提示");
                                isstartThRunning = false;
                                return;
                            }
                        }
                        else if (backdata.NetMode == netmode_新力源联网)
                        {
                            //取新力源检测线
                            if (backdata.carinf == 3 || backdata.carinf == 4)
                            {
                                // This NetMode branch only handles file records (carinf 3 and 4):
                                // carOnFile becomes carTested with its Hpzl reduced to the code
                                // inside parentheses, and no lookup runs. For other sources,
                                // carTested stays as set earlier in the click.
                                carTested = carOnFile;
                                if (carOnFile.Hpzl.Contains("(")) carTested.Hpzl = carOnFile.Hpzl.Split('(')[1].Split(')')[0];
                                else carTested.Hpzl = carOnFile.Hpzl;
                                // LB, ZJ and HX follow their boxes only while LWH is checked.
                                carTested.LWH = checkBoxLWH.Checked;
                                if (carTested.LWH)
                                {
                                    carTested.LB = checkBoxLB.Checked;
                                    carTested.ZJ = checkBoxZJ.Checked;
                                    carTested.HX = checkBoxHX.Checked;
                                }
                                else
                                {
                                    carTested.LB = false;
                                    carTested.ZJ = false;
                                    carTested.HX = false;
                                }
                                try
                                {
                                    // The empty-selection check still sees the record's own ZBZL,
                                    // because the check-box value is only written at the end of
                                    // this try.
                                    if (!carTested.LWH && !carTested.LB && !carTested.ZJ && !carTested.ZBZL)
                                    {
                                        System.Windows.Forms.MessageBox.Show("检测到参检车辆没有选择任意一项检测项，该车不能参检");
                                        isstartThRunning = false;
                                        return;
                                    }
                                    if (carTested.LWH)
                                    {
                                        // The record's stored sizes are parsed and must be
                                        // non-zero; an empty or non-numeric value throws into the
                                        // format-error catch.
                                        int zz_czs = Int32.Parse(carTested.LENGTHBZ);
                                        if (zz_czs == 0)
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测到车辆信息中长度为0，该车不能参检");
                                            isstartThRunning = false;
                                            return;
                                        }
                                        zz_czs = Int32.Parse(carTested.WIDTHBZ);
                                        if (zz_czs == 0)
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测到车辆信息中宽度为0，该车不能参检");
                                            isstartThRunning = false;
                                            return;
                                        }
                                        zz_czs = Int32.Parse(carTested.HEIGHTBZ);
                                        if (zz_czs == 0)
                                        {
                                            System.Windows.Forms.MessageBox.Show("检测到车辆信息中高度为0，该车不能参检");
                                            isstartThRunning = false;
                                            return;
                                        }
                                        // The LB value comes from textBoxLbHeight and must be
                                        // non-empty, an integer and non-zero, as on the carinf 5
                                        // path.
                                        if (carTested.LB)
                                        {
                                            if (textBoxLbHeight.Text == "")
                                            {
                                                System.Windows.Forms.MessageBox.Show("请输入栏板高度值");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            if (!int.TryParse(textBoxLbHeight.Text, out zz_czs))
                                            {
                                                System.Windows.Forms.MessageBox.Show("栏板高度输入格式有误，请重新输入");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            if (zz_czs == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("栏板高度不能为0，请重新输入");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            carTested.LBBZ = textBoxLbHeight.Text;
                                        }
                                        else carTested.LBBZ = "";
                                        // With ZJ, YL3 is rebuilt from the five textBoxZJ boxes,
                                        // e.g. "1/2///". Without ZJ, the record's YL3 is left as
                                        // it was.
                                        if (carTested.ZJ)
                                        {
                                            carTested.YL3 = textBoxZJ1.Text + "/" + textBoxZJ2.Text + "/" + textBoxZJ3.Text + "/" + textBoxZJ4.Text + "/" + textBoxZJ5.Text;
                                        }
                                        carTested.HXLENGTHBZ = "";
                                        carTested.HXWIDTHBZ = "";
                                        carTested.HXHEIGHTBZ = "";
                                    }
                                    else
                                    {
                                        carTested.LENGTHBZ = "";
                                        carTested.WIDTHBZ = "";
                                        carTested.HEIGHTBZ = "";
                                        carTested.LBBZ = "";
                                        carTested.HXLENGTHBZ = "";
                                        carTested.HXWIDTHBZ = "";
                                        carTested.HXHEIGHTBZ = "";
                                        carTested.YL3 = "////";
                                    }

                                    // The flags end as the raw check-box states.
                                    carTested.LWH = checkBoxLWH.Checked;
                                    carTested.ZJ = checkBoxZJ.Checked;
                                    carTested.LB = checkBoxLB.Checked;
                                    carTested.ZBZL = checkBoxZBZL.Checked;
                                }
                                catch
                                {
                                    System.Windows.Forms.MessageBox.Show("检测到车辆信息中数据格式有误，该车不能参检");
                                    isstartThRunning = false;
                                    return;
                                }
                            }
                        }
                        else if (backdata.carinf == 3 || backdata.carinf == 4)
                        {
                            // No NetMode branch matched: file records become carTested directly,
                            // and any other source keeps carTested as set above.
                            carTested = carOnFile;
                        }
                        else carTested = carTested;
                        // From here on, every source is handled through carTested. A CLLX starting
                        // with Q sets isThisQian, and B or G sets isThisGc. Both are cleared
                        // first, so the previous vehicle's type does not carry over.
                        isThisGc = false;
                        isThisQian = false;
                        if (carTested.CLLX.StartsWith("Q"))
                        {
                            isThisQian = true;
                        }
                        if (carTested.CLLX.StartsWith("B") || carTested.CLLX.StartsWith("G"))
                        {
                            isThisGc = true;
                            // GcTestStyle 0 loads the tractor's stored results. The tractor key is
                            // read from the parenthesised part of clhp, and its detection record
                            // and area log file must both exist. When mass is tested (ZBZL with
                            // TestMethod other than 4), its ZCZBZL must also be non-empty. Each
                            // failure prints a reminder, shows a box and writes "-2" with the
                            // vehicle's CLID, CLHP and Hpzl.
                            if (backdata.GcTestStyle == 0)
                            {
                                //挂车
                                //读取牵引车的整备质量
                                if (!clhp.Contains("(") || clhp.Split('(')[1].Length < 2)
                                {
                                    diaplay_textBox(textBox1, "提醒:提供动力的牵引车在数据库里没有相关检测信息\r\n");
                                    System.Windows.Forms.MessageBox.Show("没有牵引车的相关数据,请先对牵引车进行检测", "操作出错!");
                                    isstartThRunning = false;
                                    writeStatusFile(carTested.CLID, carTested.CLHP, carTested.Hpzl, "-2", "没有牵引车的相关数据,不能开始检测");
                                    return;
                                }
                                // Example: clhp "ABC(XYZ牵)". The check above requires '(' with at
                                // least two characters after it. The part after '(' here is
                                // "XYZ牵)", and dropping its last two characters leaves "XYZ".
                                string qycclhp = clhp.Split('(')[1];
                                qycclhp = qycclhp.Remove(qycclhp.Length - 2);
                                // A CLID of "-2" in the returned recordModel means no record was
                                // found, the same convention as the carinf 5 check.
                                recordModel qycjylsh = vcmlogin.getCarInfatDetectList(qycclhp);
                                if (qycjylsh.CLID == "-2")
                                {
                                    diaplay_textBox(textBox1, "提醒:提供动力的牵引车在数据库里没有相关检测信息\r\n");
                                    System.Windows.Forms.MessageBox.Show("没有牵引车的相关数据,请先对牵引车进行检测", "操作出错!");
                                    isstartThRunning = false;
                                    writeStatusFile(carTested.CLID, carTested.CLHP, carTested.Hpzl, "-2", "没有牵引车的相关数据,不能开始检测");
                                    return;
                                }
                                // The tractor record's YL3 holds a path; replacing contour.log
                                // with area.log gives the area file, e.g. "run\contour.log"
                                // becomes "run\area.log". The file must exist before
                                // readQycAreaData loads it into qcyareaSaved.
                                string qyczbzl = qycjylsh.ZCZBZL;
                                string qycareafile = qycjylsh.YL3.Replace("contour.log", "area.log");
                                if (!File.Exists(qycareafile))
                                {
                                    diaplay_textBox(textBox1, "提醒:提供动力的牵引车在数据库里没有尺寸信息\r\n");
                                    System.Windows.Forms.MessageBox.Show("没有牵引车的尺寸数据,请重新对牵引车进行检测", "操作出错!");
                                    isstartThRunning = false;
                                    writeStatusFile(carTested.CLID, carTested.CLHP, carTested.Hpzl, "-2", "没有牵引车的尺寸数据,不能开始检测");
                                    return;
                                }
                                qcyareaSaved = readQycAreaData(qycareafile);
                                // The tractor mass is required only when this vehicle's mass is
                                // tested and TestMethod is not 4. With TestMethod 4, or with ZBZL
                                // off, an empty ZCZBZL is accepted.
                                if (qyczbzl == "" && carTested.ZBZL && !(zbzlconfigdata.TestMethod == 4))
                                {
                                    diaplay_textBox(textBox1, "提醒:提供动力的牵引车在数据库里没有整备质量信息\r\n");
                                    System.Windows.Forms.MessageBox.Show("没有牵引车的没有整备质量信息,请重新对牵引车进行检测", "操作出错!");
                                    isstartThRunning = false;
                                    writeStatusFile(carTested.CLID, carTested.CLHP, carTested.Hpzl, "-2", "没有牵引车的没有整备质量信息,不能开始检测");
                                    return;
                                }
                            }
                            else
                            {
                                // Any other test style takes the tractor mass from YL7. If the
                                // lookup left YL7 empty, textBoxQYCPH fills it and the dalei
                                // tractor fields, and the value must parse as an integer. Example:
                                // "3500" passes, while "" or "3.5" is refused.
                                if (carTested.ZBZL&&!(zbzlconfigdata.TestMethod==4))
                                {
                                    int qycwczbzl = 0;
                                    if (carTested.YL7 == "")
                                    {
                                        carTested.YL7 = textBoxQYCPH.Text;
                                        daleiqyczbzl = carTested.YL7;
                                        daleiqycclsbdh = textBoxQycVIN.Text;
                                    }
                                    if (!int.TryParse(carTested.YL7, out qycwczbzl))
                                    {
                                        diaplay_textBox(textBox1, "提醒:读取牵引车整备质量出错\r\n");
                                        System.Windows.Forms.MessageBox.Show("读取牵引车整备质量出错,请核对登录信息", "操作出错!");
                                        isstartThRunning = false;
                                        writeStatusFile(carTested.CLID, carTested.CLHP, carTested.Hpzl, "-2", "读取牵引车整备质量出错,不能开始检测");
                                        return;
                                    }
                                }
                            }
                        }
                        // The driver is chosen only when ZBZL and RemoveDriverWeight are both on
                        // and TestMethod is not 4. The selected comboBoxStaff index then picks
                        // matching entries from the staffname and staffweight lists, or "" and 0
                        // when nothing is selected. With ZBZL or RemoveDriverWeight off, jkyname
                        // and jkyweight are reset to "" and 0.
                        if (carTested.ZBZL && zbzlconfigdata.RemoveDriverWeight)
                        {
                            if (carTested.ZBZL && carTested.ZBZL && !(zbzlconfigdata.TestMethod == 4))
                            {
                                if (comboBoxStaff.SelectedIndex >= 0&&staffname.Count>0)
                                {
                                    // The combo index is used directly in both lists, so
                                    // comboBoxStaff's items, staffname and staffweight must share
                                    // positions.
                                    vehicleprofile.jkyname = staffname[comboBoxStaff.SelectedIndex];
                                    vehicleprofile.jkyweight = staffweight[comboBoxStaff.SelectedIndex];
                                }
                                else
                                {
                                    vehicleprofile.jkyname = "";
                                    vehicleprofile.jkyweight = 0;
                                }
                            }
                        }
                        else
                        {
                            vehicleprofile.jkyname = "";
                            vehicleprofile.jkyweight = 0;
                        }
                        // jsy takes the selected staff name whenever a selection exists,
                        // independent of the mass settings above.
                        if (comboBoxStaff.SelectedIndex>=0 && staffname.Count > 0)
                        {
                            jsy = staffname[comboBoxStaff.SelectedIndex];
                        }
                        else jsy = "";
                        // JudgeMethod 2 overrides the tolerances. UseXz is forced on, and each
                        // size tolerance becomes rel percent of the stored size plus abs,
                        // truncated to int. Example: LENGTHBZ "12000", asbz_lengthrel 1 and
                        // asbz_lengthabs 50 give (int)(1 × 12000 × 0.01) + 50 = 170. rel 0.5 with
                        // "12345" gives 61.725, which truncates to 61. An empty size leaves its
                        // tolerance at 0.
                        if (judgeconfigdata.JudgeMethod == 2)//安顺限值
                        {
                            ini.INIIO.saveLogInf("该车即将按安顺限值进行检测判定");
                            //按安顺要求重新设定参检车辆信息
                            //carTested.LENGTHBZ与carTested.lengthWc，carTested.WIDTHBZ与carTested.widthWc，carTested.HEIGHTBZ与carTested.heightWc
                            carTested.UseXz = true;
                            carTested.lengthWc = 0;
                            carTested.widthWc = 0;
                            carTested.heightWc = 0;
                            // Only non-empty sizes are parsed here; a non-numeric size throws,
                            // since this step is outside any try.
                            if (carTested.LENGTHBZ != "")
                            {
                                carTested.lengthWc = (int)(judgeconfigdata.asbz_lengthrel * Int32.Parse(carTested.LENGTHBZ) * 0.01) + judgeconfigdata.asbz_lengthabs;
                            }
                            if (carTested.WIDTHBZ != "")
                            {
                                carTested.widthWc = (int)(judgeconfigdata.asbz_widthrel * Int32.Parse(carTested.WIDTHBZ) * 0.01) + judgeconfigdata.asbz_widthabs;
                            }
                            if (carTested.HEIGHTBZ != "")
                            {
                                carTested.heightWc = (int)(judgeconfigdata.asbz_heightrel * Int32.Parse(carTested.HEIGHTBZ) * 0.01) + judgeconfigdata.asbz_heightabs;
                            }
                            // The three computed limits are logged with format "0", e.g. 170
                            // prints "170".
                            ini.INIIO.saveLogInf("安顺长度限值为：" + carTested.lengthWc.ToString("0"));
                            ini.INIIO.saveLogInf("安顺宽度限值为：" + carTested.widthWc.ToString("0"));
                            ini.INIIO.saveLogInf("安顺高度限值为：" + carTested.heightWc.ToString("0"));
                            // zbzlWc and lbWc are zeroed on this path.
                            carTested.zbzlWc = 0;
                            carTested.lbWc = 0;
                        }
                        // Lists the chosen items in the log box, e.g. "检测项目[LWH ZBZL ]" (test
                        // items) when only those two are on. HX is not listed.
                        diaplay_textBox(textBox1, "检测项目[" + (carTested.LWH ? "LWH " : "") + (carTested.ZBZL ? "ZBZL " : "") 
                            + (carTested.LB ? "LB " : "") + (carTested.ZJ ? "ZJ " : "") + "]\r\n");                     

                        // The button text is switched to 停止 (Stop) before the thread starts, so
                        // the next click takes the stop path.
                        shapeButtonStart.Text = "停止";
                        // detectapp is not stored. The stop path works through stopWait,
                        // isStartTest and testThread instead. By default a new Thread is a
                        // foreground thread.
                        Thread detectapp = new Thread(startprocess);
                        detectapp.Start();
                        // isstartThRunning stays true while the test runs; the stop path clears
                        // it. isReadingFile is cleared.
                        isstartThRunning = true;
                        isReadingFile = false;
                    }
                    else
                    {
                        // Reached when clhp equals 车辆号牌: the box asks the operator to select the
                        // vehicle to test.
                        System.Windows.Forms.MessageBox.Show("请先选择被检车辆", "提示");
                        isstartThRunning = false;
                    }

                }
            }
            else
            {
                // Stop path. If the start path is busy, stopWait is raised, and only the first
                // non-null LED controller, in the order ledcontrol, ledOfTongji, ledoffst, ledyw,
                // shows the idle title and a welcome line. The voice says 检测中止 (test aborted).
                // With no LED controller, this block speaks nothing and prints nothing.
                if (isstartThRunning)
                {
                    stopWait = true;
                    if (ledcontrol != null)
                    {
                        ledcontrol.led_display("车辆外廓尺寸测量", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                        // The 400 ms pause separates the two LED writes to the same controller.
                        Thread.Sleep(400);
                        ledcontrol.led_display("　　欢迎参检　　", 0, 32, 32, 32, 0, 0, 0, 0, 3, 1, 4);
                        speakVoice("检测中止");
                        textBox1.AppendText("检测被中止...\r\n");
                    }
                    else if (ledOfTongji != null)
                    {
                        ledOfTongji.writeLed("车辆外廓尺寸测量", 2);
                        Thread.Sleep(400);
                        ledOfTongji.writeLed("　　欢迎参检　　", 5);
                        speakVoice("检测中止");
                        textBox1.AppendText("检测被中止...\r\n");
                    }
                    else if (ledoffst != null)
                    {
                        ledoffst.writeLed("外廓尺寸测量", "欢迎参检");
                        speakVoice("检测中止");
                        textBox1.AppendText("检测被中止...\r\n");
                    }
                    else if (ledyw != null)
                    {
                        ledyw.writeLed("外廓尺寸测量", 1);
                        speakVoice("检测中止");
                        textBox1.AppendText("检测被中止...\r\n");
                    }
                    // The label shows the abort text in light coral whether or not any LED
                    // controller exists.
                    Msg(labelts2, panelts2, "检测中止", Color.LightCoral);
                    isstartThRunning = false;
                }

                // If a test is running, widthStart, isStartTest and testStatusByte are cleared,
                // the abort is always spoken, and the first available LED shows that the test
                // stopped and the vehicle should back up (检测中止，请后退). ledoffst and ledyw show clhp
                // with it.
                if (isStartTest)
                {
                    widthStart = false;
                    isStartTest = false;
                    testStatusByte = 0;
                    speakVoice("检测中止");
                    if (ledcontrol != null)
                    {
                        // Only ledcontrol clears its lower area first; the other controllers just
                        // wait 200 ms before writing.
                        ledcontrol.led_clear(0, 32, 32, 32, 8);
                        Thread.Sleep(200);
                        textBox1.AppendText("检测被中止\r\n");
                        ledcontrol.led_display("检测中止，请后退", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                    }
                    else if (ledOfTongji != null)
                    {
                        Thread.Sleep(200);
                        textBox1.AppendText("检测被中止\r\n");
                        ledOfTongji.writeLed("检测中止，请后退", 5);
                    }
                    else if (ledoffst != null)
                    {
                        Thread.Sleep(200);
                        textBox1.AppendText("检测被中止\r\n");
                        ledoffst.writeLed(clhp, "检测中止");
                    }
                    else if (ledyw != null)
                    {
                        Thread.Sleep(200);
                        textBox1.AppendText("检测被中止\r\n");
                        ledyw.writeLed(clhp + " 检测中止", 2);
                    }
                    Msg(labelts2, panelts2, "检测中止", Color.LightCoral);
                    isstartThRunning = false;
                }
                // With backdata.Zz "Y", a live testThread is aborted. Any exception is swallowed,
                // including one from a null testThread or from a runtime that does not support
                // Thread.Abort.
                if (backdata.Zz == "Y")
                {
                    try
                    {
                        if (testThread.IsAlive)
                            testThread.Abort();
                    }
                    catch { }
                }
                // Whatever state was found, the button returns to 开始 (Start) and status "0" with
                // 待命中 (standby) is written.
                shapeButtonStart.Text = "开始";
                writeStatusFile("", "", "", "0", "待命中");
            }

        }
    }

}
