/*
 * Handles the vehicle search button. The value of backdata.NetMode picks one of several query
 * blocks. Each block calls its own vehicle-information interface with text from textBoxZhhphm,
 * comboBoxZhhpzl and other form controls, then maps the first returned record onto a new
 * SYS_MODEL.carWaitModel. Every block turns the vehicle-type code into a "code_name" string
 * through vcmlogin, fills the measurement fields and fixed tolerances, copies the derived flags
 * back into the check boxes, and writes status text through Msg. It then hands the model to
 * showCarInf and then init_gb1589xz. The blocks are separate if statements rather than an else-if
 * chain, so a mode matched by none of them leaves the form untouched. Several blocks also write
 * form fields that outlive the handler (zhzs, daleicglsh, daleiqyczbzl, daleiqycclsbdh,
 * isstartThRunning), and each block catches what is raised inside its own try.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Emgu.CV;
using Emgu.CV.UI;

using Emgu.CV.Structure;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using MatrixEquation;

namespace vehicleContour
{
    public partial class Form1 : Form
    {

        #region   点击运行查询按钮 鞍车
        /// <summary>
        /// Click handler for the search button. It never reads the sender or the event arguments;
        /// everything it needs comes from backdata, stationinfdata, usernow, stationid and the
        /// form's controls. Each interface call returns its result directly, so the handler waits
        /// for the reply before any mapping starts.
        /// </summary>
        private void buttonSearchZh_Click(object sender, EventArgs e)
        {
            // Block for the first net mode. zhinterface.GetVehicleInf receives the uppercased
            // textBoxZhhphm text, the code cut from comboBoxZhhpzl, the uppercased textBoxZhclsbm
            // text and stationinfdata.Jyjgbh. It reports a reason through the ref argument jclx,
            // which the failure text shows.
            if (backdata.NetMode == netmode_中航联网)
            {

                // The try covers the whole block. The query call, every column lookup and every
                // parse share the catch at its end, and that catch only shows a plain failure text
                // with the typed plate.
                try
                {

                    // This status is set before the query. The success and failure paths later
                    // replace it. Exits that only pop a message box return without touching it, so
                    // it stays at "查询中..." after those.
                    Msg(labelzhsearchresult, panelzhsearchresult, "查询中...", Color.Lime);
                    string returnMessageCV = "";
                    string jclx = "";
                    // The plate-type code is the text between the first '(' and the next ')' of
                    // the combo text: "ABC(XY)" gives "XY". Combo text without '(' makes index 1
                    // out of range, and the IndexOutOfRangeException goes to this block's catch
                    // before any query is sent.
                    System.Data.DataTable dtTemp = zhinterface.GetVehicleInf
                    (
                    textBoxZhhphm.Text.ToUpper(),
                    comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0],
                    textBoxZhclsbm.Text.ToUpper(), stationinfdata.Jyjgbh, ref  returnMessageCV, ref jclx
                    );

                    // Only Rows[0] is read below, and any extra rows are ignored. A null table or
                    // a table with no rows takes the else branch, which appends jclx to the
                    // failure text.
                    if (dtTemp != null && dtTemp.Rows.Count > 0)
                    {
                        ini.INIIO.saveLogInf("获取车辆信息成功" + dtTemp.Rows[0]["hphm"].ToString());
                        // A fresh model is built on every search, so the model itself carries
                        // nothing over from a previous vehicle. STATIONID comes from the form's
                        // stationid.
                        SYS_MODEL.carWaitModel carmodel = new SYS_MODEL.carWaitModel();
                        carmodel.STATIONID = stationid;
                        string cllxname = "";
                        // The raw vehicle-type code is logged before it is resolved, so the log
                        // keeps it even when the H11 fallback is taken below.
                        ini.INIIO.saveLogInf("查询车辆类型代码：" + dtTemp.Rows[0]["cllx"].ToString());

                        // A blank cllx falls back to the code H11, and its name is looked up in
                        // the same "车辆类型" table with the same "ID" argument. CLLX is always stored
                        // as code + "_" + name, and the label update near the end splits on that
                        // '_'.
                        if (dtTemp.Rows[0]["cllx"].ToString() == "")
                        {
                            ini.INIIO.saveLogInf("车辆类型代码为空");
                            cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                            carmodel.CLLX = "H11" + "_" + cllxname;
                        }
                        else
                        {
                            cllxname = vcmlogin.getNameByID(dtTemp.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                            // A null or empty name counts as an unknown code and also falls back
                            // to H11. Example: cllx "ABC" with no match gives CLLX "H11_" followed
                            // by the H11 name, and "ABC" survives only in the log line before this
                            // one.
                            if (cllxname != "" && cllxname != null)
                            {
                                carmodel.CLLX = dtTemp.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                            }
                            else
                            {
                                ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                carmodel.CLLX = "H11" + "_" + cllxname;
                            }
                        }

                        SYS_MODEL.cllxModel cllxModel = vcmlogin.getCllxContentByName(cllxname);
                        // From here on, columns are read by name from Rows[0]. If the interface
                        // does not return a column, the DataRow indexer throws ArgumentException
                        // into this block's catch. So every column name used below must exist in
                        // this interface's table, even one whose value is then ignored.
                        carmodel.Jccs = dtTemp.Rows[0]["jycs"].ToString();
                        carmodel.CLID = dtTemp.Rows[0]["jylsh"].ToString();
                        carmodel.CLHP = dtTemp.Rows[0]["hphm"].ToString();
                        carmodel.Hpzl = dtTemp.Rows[0]["hpzl"].ToString();
                        carmodel.Fdjhm = dtTemp.Rows[0]["fdjh"].ToString();
                        // Ppxh is clpp1 followed directly by clxh with no separator. The other
                        // blocks use clpp1 alone, xh alone, or clpp1 + ":" + xh, so the shape of
                        // Ppxh depends on the net mode.
                        carmodel.Ppxh = dtTemp.Rows[0]["clpp1"].ToString() + dtTemp.Rows[0]["clxh"].ToString();
                        carmodel.YL7 = "";
                        carmodel.ZBZL = checkBoxZBZL.Checked;

                        carmodel.VIN = dtTemp.Rows[0]["clsbdh"].ToString();
                        // CPYS gets the same hpzl value as Hpzl. VIN comes from clsbdh and CZ from
                        // syr.
                        carmodel.CPYS = dtTemp.Rows[0]["hpzl"].ToString();
                        carmodel.CZ = dtTemp.Rows[0]["syr"].ToString();
                        
                      
                        carmodel.LWH = true;

                       
                        // ZJ is switched on only when backdata.Zj is exactly "Y". Lower-case "y",
                        // "N" or a blank value leave it off. LB is forced to false here and later
                        // copied into checkBoxLB.
                        if (carmodel.LWH)
                        {
                            carmodel.LB = false;
                            carmodel.ZJ = backdata.Zj == "Y";
                        }
                        else
                        {
                            carmodel.LB = false;
                            carmodel.ZJ = false;
                        }
                        // ZBZL follows backdata.Zz under the same exact-"Y" rule.
                        carmodel.ZBZL = backdata.Zz == "Y";

                        // With ZJ on, zs must parse as an int, and the result goes into the form
                        // field zhzs, which outlives this handler. If parsing fails, TryParse
                        // leaves zhzs at 0, the next line sets it to 1, and ZJ is switched off.
                        // Example: zs "3" gives zhzs 3 and ZJ stays on; zs "x" gives zhzs 1 and ZJ
                        // off. With ZJ off, zhzs keeps whatever an earlier search left in it.
                        if (carmodel.ZJ)
                        {
                            if (!int.TryParse(dtTemp.Rows[0]["zs"].ToString(), out zhzs))
                            {
                                carmodel.ZJ = false;
                                zhzs = 1;
                            }
                        }
                        int zzl = 0;
                        // A blank zzl gives 1000. Any other text must be a whole number, otherwise
                        // int.Parse throws FormatException and the block's catch shows the plain
                        // failure text. The value is later written into YL6 as text, e.g. 1000
                        // becomes "1000".
                        if (dtTemp.Rows[0]["zzl"].ToString() != "") zzl = int.Parse(dtTemp.Rows[0]["zzl"].ToString()); else zzl = 1000;
                        int bzc_lb = 0;
                        // Length, width and height are copied as the raw strings of cwkc, cwkk and
                        // cwkg, with no parsing and no zero check. This differs from the
                        // hcinterface blocks further down, which reject a zero value.
                        carmodel.LENGTHBZ = dtTemp.Rows[0]["cwkc"].ToString();
                        carmodel.WIDTHBZ = dtTemp.Rows[0]["cwkk"].ToString();
                        carmodel.HEIGHTBZ = dtTemp.Rows[0]["cwkg"].ToString();
                        // YL3 is the zj text followed by four slashes: "3500" becomes "3500////",
                        // and a blank zj leaves only the slashes.
                        carmodel.YL3 = dtTemp.Rows[0]["zj"].ToString() + "////";
                        // The LB standard and the three HX dimensions are blank in this block
                        // whatever the table holds.
                        carmodel.LBBZ = "";
                        carmodel.HXLENGTHBZ = "";
                        carmodel.HXWIDTHBZ = "";
                        carmodel.HXHEIGHTBZ = "";

                        // YL4 takes zbzl exactly as read, without parsing, so any text the
                        // interface returns is kept.
                        carmodel.YL4 = dtTemp.Rows[0]["zbzl"].ToString();
                        carmodel.DLSJ = DateTime.Now;
                        // YL1 is "1" only when jylb is exactly "00". Any other value, including
                        // "0" or " 00", gives "0".
                        if (dtTemp.Rows[0]["jylb"].ToString() == "00") carmodel.YL1 = "1"; else carmodel.YL1 = "0";

                        carmodel.YL6 = zzl.ToString("");
                        carmodel.YL8 = "";
                        // YL5 and the tolerance fields below get the same constants in every
                        // block, whatever the query returned: 50 for length, width, height and
                        // lbWc, 100 for zbzlWc, and UseXz off.
                        carmodel.YL5 = "20000/3000/4200";
                        carmodel.UseXz = false;
                        carmodel.lengthWc = 50;
                        carmodel.widthWc = 50;
                        carmodel.heightWc = 50;
                        carmodel.zbzlWc = 100;
                        carmodel.lbWc = 50;

                        // zs is parsed again, this time for the model. This runs whether or not ZJ
                        // is on, so a blank or non-numeric zs always stops the search with a
                        // message box. The return comes before the check boxes, labels and
                        // showCarInf are touched.
                        try
                        {
                            carmodel.zs = int.Parse(dtTemp.Rows[0]["zs"].ToString()); ;
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show("轴数非数字");
                            return;
                        }
                      
                        // The check boxes are set from the model rather than read from it, so any
                        // tick the operator made before searching is overwritten. checkBoxHX is
                        // always cleared.
                        checkBoxLWH.Checked = carmodel.LWH;
                        checkBoxZJ.Checked = carmodel.ZJ;
                        checkBoxLB.Checked = carmodel.LB;
                        checkBoxZBZL.Checked = carmodel.ZBZL;
                        checkBoxHX.Checked = false;
                        // The plate and type labels are yellow and the success status is lime, the
                        // same colors the pending and failure states above use for the status
                        // label.
                        Msg(labelPlate, panelplate, carmodel.CLHP, System.Drawing.Color.Yellow);
                        // The type label shows the text after the first '_' of CLLX. CLLX is
                        // always built with a '_', so index 1 exists. A name that itself contains
                        // '_' is shown only up to that character.
                        Msg(labelCllx, panelCLLX, carmodel.CLLX.Split('_')[1], System.Drawing.Color.Yellow);
                        Msg(labelzhsearchresult, panelzhsearchresult, carmodel.CLHP + "成功", System.Drawing.Color.Lime);
                        // showCarInf and then init_gb1589xz receive the same model instance. Every
                        // block below keeps this order.
                        showCarInf(carmodel);
                        init_gb1589xz(carmodel);
                    }
                    else
                    {
                        // The failure text joins the uppercased typed plate with whatever the
                        // interface wrote into jclx.
                        Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败:" + jclx, System.Drawing.Color.Yellow);
                        return;
                    }

                }
                catch
                {
                    // Catches everything raised in the block, from the query call to a missing
                    // column or a bad number. Nothing is logged here, and the status shows the
                    // typed plate with a plain failure suffix.
                    Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败", System.Drawing.Color.Yellow);
                    return;

                }
            }
        #endregion

                #region   点击运行查询按钮 大雷
                // Block for the second net mode, using hcinterface.GetVehicleInfByHc. Besides
                // Jyjgbh it also passes stationinfdata.EquipNumber. The mapping differs from the
                // first block: dimensions are checked for zero and format, zs is fixed, trailer
                // data comes from the form, and the plate can come from the form rather than the
                // table.
                if (backdata.NetMode == netmode_成都联网)
                {

                    try
                    {

                        Msg(labelzhsearchresult, panelzhsearchresult, "查询中...", Color.Lime);
                        string returnMessageCV = "";
                        string jclx = "";
                        System.Data.DataTable dtTemp = null;
                        // comboBoxJylb index 0 sends the uppercased textBoxZhhphm text as the
                        // first argument and blanks the next three. Any other index sends a blank
                        // first argument, then the plate-type code, the uppercased textBoxZhhphm
                        // text and the uppercased textBoxZhclsbm text.
                        if (comboBoxJylb.SelectedIndex == 0)
                        {
                            dtTemp = hcinterface.GetVehicleInfByHc
                  (
                  textBoxZhhphm.Text.ToUpper(),
                     "",
                       "",
                         "", stationinfdata.Jyjgbh, stationinfdata.EquipNumber, ref  returnMessageCV, ref jclx
                  );
                        }
                        else
                        {
                            dtTemp = hcinterface.GetVehicleInfByHc
                ("",
                    comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0],
                    textBoxZhhphm.Text.ToUpper(),
                    textBoxZhclsbm.Text.ToUpper(),
                      stationinfdata.Jyjgbh, stationinfdata.EquipNumber, ref  returnMessageCV, ref jclx

                );

                        }


                        // The success log uses the typed text rather than a column, because this
                        // block never reads hphm from the table.
                        if (dtTemp != null && dtTemp.Rows.Count > 0)
                        {
                            ini.INIIO.saveLogInf("获取车辆信息成功" + textBoxZhhphm.Text.ToUpper());
                            SYS_MODEL.carWaitModel carmodel = new SYS_MODEL.carWaitModel();
                            carmodel.STATIONID = stationid;
                            // daleicglsh is a form field written as soon as a row arrives. Later
                            // checks in this block can still return, so it keeps this row's cglsh
                            // even for a vehicle that is then rejected. A table without cglsh
                            // throws here into the outer catch.
                            daleicglsh = dtTemp.Rows[0]["cglsh"].ToString();
                            string cllxname = "";
                            ini.INIIO.saveLogInf("查询车辆类型代码：" + dtTemp.Rows[0]["cllx"].ToString());

                            if (dtTemp.Rows[0]["cllx"].ToString() == "")
                            {
                                ini.INIIO.saveLogInf("车辆类型代码为空");
                                cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                carmodel.CLLX = "H11" + "_" + cllxname;
                            }
                            else
                            {
                                cllxname = vcmlogin.getNameByID(dtTemp.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                                if (cllxname != "" && cllxname != null)
                                {
                                    carmodel.CLLX = dtTemp.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                    ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                                }
                                else
                                {
                                    ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                    cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                    carmodel.CLLX = "H11" + "_" + cllxname;
                                }
                            }

                            SYS_MODEL.cllxModel cllxModel = vcmlogin.getCllxContentByName(cllxname);
                            // Jccs is fixed at "1", and CLID comes from jclsh instead of jylsh.
                            carmodel.Jccs = "1";
                            carmodel.CLID = dtTemp.Rows[0]["jclsh"].ToString();
                            // With index 0, Hpzl, VIN and CLHP stay blank, so the plate label and
                            // the success text show no plate. Other indexes take the combo code,
                            // the row's clsbdh and the typed plate.
                            if (comboBoxJylb.SelectedIndex == 0)
                            {
                                carmodel.Hpzl = "";
                                carmodel.VIN = "";
                                carmodel.CLHP = "";
                            }
                            else
                            {
                                // The same split already ran in the query call for this index, so
                                // it cannot throw here.
                                carmodel.Hpzl = comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0];
                                carmodel.VIN = dtTemp.Rows[0]["clsbdh"].ToString();
                                carmodel.CLHP = textBoxZhhphm.Text.ToUpper();

                            }


                            // Fdjhm stays blank because this block reads no fdjh column. Ppxh is
                            // xh alone.
                            carmodel.Fdjhm = "";
                            carmodel.Ppxh = dtTemp.Rows[0]["xh"].ToString();
                            carmodel.YL7 = "";
                            // The trailer values are cleared first. daleiqyczbzl and
                            // daleiqycclsbdh are form fields, so without this reset a vehicle
                            // whose type is not B or G would keep the values of the previous
                            // search.
                            daleiqyczbzl = "";
                            daleiqycclsbdh = "";
                            // A CLLX that begins with B or G needs text in both textBoxQYCPH and
                            // textBoxQycVIN. YL7 and daleiqyczbzl take the first box and
                            // daleiqycclsbdh takes the second. The H11 fallback never matches this
                            // test.
                            if (carmodel.CLLX.StartsWith("B") || carmodel.CLLX.StartsWith("G"))
                            {
                                carmodel.YL7 = textBoxQYCPH.Text;
                                daleiqyczbzl = carmodel.YL7;
                                daleiqycclsbdh = textBoxQycVIN.Text;
                                // An empty box stops the search with a message box and clears
                                // isstartThRunning. The form fields keep what was typed, and the
                                // status stays at "查询中...".
                                if (daleiqycclsbdh == "" || daleiqyczbzl == "")
                                {
                                    System.Windows.Forms.MessageBox.Show("检测挂车时，必须输入牵引车的车辆识别代号与整备质量");
                                    isstartThRunning = false;
                                    return;
                                }
                            }
                            // CPYS is blank in this block, and CZ comes from syr.
                            carmodel.CPYS = "";
                            carmodel.CZ = dtTemp.Rows[0]["syr"].ToString();
                           
                         
                            carmodel.LWH = true;

                            if (carmodel.LWH)
                            {

                                carmodel.LB = false; carmodel.ZJ = backdata.Zj == "Y";
                            }
                            else
                            {
                                carmodel.LB = false;
                                carmodel.ZJ = false;
                            }
                            // ZJ and ZBZL follow the same exact-"Y" rules as in the first block,
                            // but this block never parses zs into zhzs.
                            carmodel.ZBZL = backdata.Zz == "Y";
                            // The check boxes are updated before the dimension checks, so a
                            // vehicle rejected below still leaves them changed.
                            checkBoxLWH.Checked = carmodel.LWH;
                            checkBoxZJ.Checked = carmodel.ZJ;
                            checkBoxLB.Checked = carmodel.LB;
                            checkBoxZBZL.Checked = carmodel.ZBZL;
                            checkBoxHX.Checked = false;
                            int zzl = 1000;
                            // When the zzl column exists, its text must be a whole number, and a
                            // blank value throws FormatException into the outer catch. Without the
                            // column, zzl is 5000 rather than the first block's 1000.
                            if (dtTemp.Columns.Contains("zzl")) zzl = int.Parse(dtTemp.Rows[0]["zzl"].ToString()); else zzl = 5000;
                            int bzc_lb = 0;
                            // This inner try turns any format error in the dimension or zj columns
                            // into its own message box and clears isstartThRunning. Errors of that
                            // kind never reach the outer catch's status text.
                            try
                            {


                             
                                if (carmodel.LWH)
                                {
                                    // Each dimension follows one rule. A missing column or blank
                                    // text gives "". Otherwise the text must parse as an int, and
                                    // zero rejects the vehicle. The stored value is the original
                                    // string. Example: cwkc "12000" gives LENGTHBZ "12000", "0"
                                    // shows the length message and returns, and "12.5" throws into
                                    // the inner catch.
                                    if (dtTemp.Columns.Contains("cwkc"))
                                    {
                                        if (dtTemp.Rows[0]["cwkc"].ToString() != "")
                                        {
                                            int cwkc_conf = int.Parse(dtTemp.Rows[0]["cwkc"].ToString());
                                            // A parsed zero shows the message, clears
                                            // isstartThRunning and returns. The model is dropped
                                            // and the labels keep their previous text.
                                            if (cwkc_conf == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中长度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            carmodel.LENGTHBZ = dtTemp.Rows[0]["cwkc"].ToString();
                                        }
                                        else carmodel.LENGTHBZ = "";
                                    }
                                    else carmodel.LENGTHBZ = "";
                                    // Width from cwkk follows the same rule as length, with its
                                    // own message for zero.
                                    if (dtTemp.Columns.Contains("cwkk"))
                                    {
                                        if (dtTemp.Rows[0]["cwkk"].ToString() != "")
                                        {
                                            int cwkc_conf = int.Parse(dtTemp.Rows[0]["cwkk"].ToString());
                                            if (cwkc_conf == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中宽度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            carmodel.WIDTHBZ = dtTemp.Rows[0]["cwkk"].ToString();
                                        }
                                        else carmodel.WIDTHBZ = "";
                                    }
                                    else carmodel.WIDTHBZ = "";
                                    // Height from cwkg follows the same rule, with its own message
                                    // for zero.
                                    if (dtTemp.Columns.Contains("cwkg"))
                                    {
                                        if (dtTemp.Rows[0]["cwkg"].ToString() != "")
                                        {
                                            int cwkc_conf = int.Parse(dtTemp.Rows[0]["cwkg"].ToString());
                                            if (cwkc_conf == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中高度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            carmodel.HEIGHTBZ = dtTemp.Rows[0]["cwkg"].ToString();
                                        }
                                        else carmodel.HEIGHTBZ = "";
                                    }
                                    else carmodel.HEIGHTBZ = "";
                                    // LBBZ ends up blank on both paths of this test.
                                    if (carmodel.LB)
                                    {
                                        carmodel.LBBZ = "";
                                    }
                                    else
                                        carmodel.LBBZ = "";
                                    // zj is read inside the inner try, so a missing zj column
                                    // raises ArgumentException here. That case is reported with
                                    // the format-error message rather than the outer failure text.
                                    carmodel.YL3 = dtTemp.Rows[0]["zj"].ToString() + "////";
                                    carmodel.HXLENGTHBZ = "";
                                    carmodel.HXWIDTHBZ = "";
                                    carmodel.HXHEIGHTBZ = "";
                                }
                                else
                                {
                                    carmodel.LENGTHBZ = "";
                                    carmodel.WIDTHBZ = "";
                                    carmodel.HEIGHTBZ = "";
                                    carmodel.LBBZ = "";
                                    carmodel.HXLENGTHBZ = "";
                                    carmodel.HXWIDTHBZ = "";
                                    carmodel.HXHEIGHTBZ = "";
                                    carmodel.YL3 = "////";

                                }
                                // YL4 is blank on both paths in this block, whatever ZBZL is.
                                if (carmodel.ZBZL)
                                {
                                    carmodel.YL4 = "";
                                }
                                else
                                {
                                    carmodel.YL4 = "";
                                }
                            
                            }
                            catch
                            {
                                // Reached for a non-numeric dimension or a missing zj column. The
                                // search stops without updating the plate or type labels.
                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中数据格式有误，该车不能参检");
                                isstartThRunning = false;
                                return;

                            }
                            // DLSJ is set to the local time at which the mapping finished.
                            carmodel.DLSJ = DateTime.Now;
                            // YL1 is "1" for comboBoxJylb index 0 and "0" otherwise. This block
                            // does not read jylb from the table.
                            if (comboBoxJylb.SelectedIndex == 0) carmodel.YL1 = "1"; else carmodel.YL1 = "0";

                            // YL6 holds zzl as text, for example "5000" when the column is absent.
                            carmodel.YL6 = zzl.ToString("");
                            carmodel.YL8 = "";
                            carmodel.YL5 = "20000/3000/4200";
                            carmodel.UseXz = false;
                            carmodel.lengthWc = 50;
                            carmodel.widthWc = 50;
                            carmodel.heightWc = 50;
                            carmodel.zbzlWc = 100;
                            carmodel.lbWc = 50;
                            // zs is fixed at 2 whatever the vehicle. This block reads no zs
                            // column.
                            carmodel.zs = 2;


                            // For index 0 CLHP is blank, so the plate label is cleared and the
                            // success status reads only "成功".
                            Msg(labelPlate, panelplate, carmodel.CLHP, System.Drawing.Color.Yellow);
                            Msg(labelCllx, panelCLLX, carmodel.CLLX.Split('_')[1], System.Drawing.Color.Yellow);
                            Msg(labelzhsearchresult, panelzhsearchresult, carmodel.CLHP + "成功", System.Drawing.Color.Lime);
                            showCarInf(carmodel);
                            init_gb1589xz(carmodel);
                        }
                        else
                        {
                            // No row came back: the failure text carries the typed plate and jclx
                            // from the interface.
                            Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败:" + jclx, System.Drawing.Color.Yellow);

                            return;
                        }

                    }
                    catch
                    {
                        // Outer catch for the block. It also covers a zzl that is present but not
                        // a whole number, and a combo text without '('.
                        Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败", System.Drawing.Color.Yellow);
                        return;

                    }
                }
                #endregion
                #region   点击运行查询按钮 大雷
                // Block for two further net modes. The hcinterface.GetVehicleInfByHc calls and the
                // whole mapping match the block above, so a change to one has to be repeated in
                // the other to keep the modes consistent.
                if (backdata.NetMode == netmode_海成联网 || backdata.NetMode == netmode_海成大雷新疆联网)
                {

                    try
                    {

                        Msg(labelzhsearchresult, panelzhsearchresult, "查询中...", Color.Lime);
                        string returnMessageCV = "";
                        string jclx = "";
                        System.Data.DataTable dtTemp = null;
                        // As above, index 0 queries with only the first argument filled. Any other
                        // index sends the plate-type code, the plate text and the textBoxZhclsbm
                        // text, together with Jyjgbh and EquipNumber.
                        if (comboBoxJylb.SelectedIndex == 0)
                        {
                            dtTemp = hcinterface.GetVehicleInfByHc
                  (
                  textBoxZhhphm.Text.ToUpper(),
                     "",
                       "",
                         "", stationinfdata.Jyjgbh, stationinfdata.EquipNumber, ref  returnMessageCV, ref jclx
                  );
                        }
                        else
                        {
                            dtTemp = hcinterface.GetVehicleInfByHc
                ("",
                    comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0],
                    textBoxZhhphm.Text.ToUpper(),
                    textBoxZhclsbm.Text.ToUpper(),
                      stationinfdata.Jyjgbh, stationinfdata.EquipNumber, ref  returnMessageCV, ref jclx

                );

                        }


                        if (dtTemp != null && dtTemp.Rows.Count > 0)
                        {
                            ini.INIIO.saveLogInf("获取车辆信息成功" + textBoxZhhphm.Text.ToUpper());
                            SYS_MODEL.carWaitModel carmodel = new SYS_MODEL.carWaitModel();
                            carmodel.STATIONID = stationid;
                            // daleicglsh is overwritten here too, before any validation can
                            // return.
                            daleicglsh = dtTemp.Rows[0]["cglsh"].ToString();
                            string cllxname = "";
                            ini.INIIO.saveLogInf("查询车辆类型代码：" + dtTemp.Rows[0]["cllx"].ToString());

                            if (dtTemp.Rows[0]["cllx"].ToString() == "")
                            {
                                ini.INIIO.saveLogInf("车辆类型代码为空");
                                cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                carmodel.CLLX = "H11" + "_" + cllxname;
                            }
                            else
                            {
                                cllxname = vcmlogin.getNameByID(dtTemp.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                                if (cllxname != "" && cllxname != null)
                                {
                                    carmodel.CLLX = dtTemp.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                    ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                                }
                                else
                                {
                                    ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                    cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                    carmodel.CLLX = "H11" + "_" + cllxname;
                                }
                            }

                            SYS_MODEL.cllxModel cllxModel = vcmlogin.getCllxContentByName(cllxname);
                            carmodel.Jccs = "1";
                            // As above, CLID comes from jclsh and Jccs is fixed at "1".
                            carmodel.CLID = dtTemp.Rows[0]["jclsh"].ToString();
                            // Index 0 leaves the plate, plate type and VIN blank in the model.
                            // Other indexes take them from the form and the row.
                            if (comboBoxJylb.SelectedIndex == 0)
                            {
                                carmodel.Hpzl = "";
                                carmodel.VIN = "";
                                carmodel.CLHP = "";
                            }
                            else
                            {
                                carmodel.Hpzl = comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0];
                                carmodel.VIN = dtTemp.Rows[0]["clsbdh"].ToString();
                                carmodel.CLHP = textBoxZhhphm.Text.ToUpper();

                            }


                            carmodel.Fdjhm = "";
                            carmodel.Ppxh = dtTemp.Rows[0]["xh"].ToString();
                            carmodel.YL7 = "";
                            // The trailer values are reset before the B/G check, so vehicle types
                            // that do not match leave the shared fields empty.
                            daleiqyczbzl = "";
                            daleiqycclsbdh = "";
                            // Types starting with B or G need both tractor inputs from the form.
                            // If either is empty, the search stops with a message box and
                            // isstartThRunning is cleared.
                            if (carmodel.CLLX.StartsWith("B") || carmodel.CLLX.StartsWith("G"))
                            {
                                carmodel.YL7 = textBoxQYCPH.Text;
                                daleiqyczbzl = carmodel.YL7;
                                daleiqycclsbdh = textBoxQycVIN.Text;
                                if (daleiqycclsbdh == "" || daleiqyczbzl == "")
                                {
                                    System.Windows.Forms.MessageBox.Show("检测挂车时，必须输入牵引车的车辆识别代号与整备质量");
                                    isstartThRunning = false;
                                    return;
                                }
                            }
                            carmodel.CPYS = "";
                            carmodel.CZ = dtTemp.Rows[0]["syr"].ToString();
                          
                            
                            carmodel.LWH = true;

                            if (carmodel.LWH)
                            {

                                carmodel.LB = false; carmodel.ZJ = backdata.Zj == "Y";
                            }
                            else
                            {
                                carmodel.LB = false;
                                carmodel.ZJ = false;
                            }
                            // ZJ and ZBZL come only from backdata here, and zhzs is not touched.
                            carmodel.ZBZL = backdata.Zz == "Y";
                            checkBoxLWH.Checked = carmodel.LWH;
                            checkBoxZJ.Checked = carmodel.ZJ;
                            checkBoxLB.Checked = carmodel.LB;
                            checkBoxZBZL.Checked = carmodel.ZBZL;
                            checkBoxHX.Checked = false;
                            int zzl = 1000;
                            // zzl: a present column needs a whole number, and an absent column
                            // gives 5000.
                            if (dtTemp.Columns.Contains("zzl")) zzl = int.Parse(dtTemp.Rows[0]["zzl"].ToString()); else zzl = 5000;
                            int bzc_lb = 0;
                            // Dimension validation follows the block above: blank or missing gives
                            // "", zero rejects the vehicle, and non-numeric text goes to the inner
                            // catch.
                            try
                            {



                                if (carmodel.LWH)
                                {
                                    if (dtTemp.Columns.Contains("cwkc"))
                                    {
                                        if (dtTemp.Rows[0]["cwkc"].ToString() != "")
                                        {
                                            // The parsed value is used only for the zero test.
                                            // LENGTHBZ keeps the original text.
                                            int cwkc_conf = int.Parse(dtTemp.Rows[0]["cwkc"].ToString());
                                            if (cwkc_conf == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中长度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            carmodel.LENGTHBZ = dtTemp.Rows[0]["cwkc"].ToString();
                                        }
                                        else carmodel.LENGTHBZ = "";
                                    }
                                    else carmodel.LENGTHBZ = "";
                                    if (dtTemp.Columns.Contains("cwkk"))
                                    {
                                        if (dtTemp.Rows[0]["cwkk"].ToString() != "")
                                        {
                                            int cwkc_conf = int.Parse(dtTemp.Rows[0]["cwkk"].ToString());
                                            if (cwkc_conf == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中宽度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            carmodel.WIDTHBZ = dtTemp.Rows[0]["cwkk"].ToString();
                                        }
                                        else carmodel.WIDTHBZ = "";
                                    }
                                    else carmodel.WIDTHBZ = "";
                                    if (dtTemp.Columns.Contains("cwkg"))
                                    {
                                        if (dtTemp.Rows[0]["cwkg"].ToString() != "")
                                        {
                                            int cwkc_conf = int.Parse(dtTemp.Rows[0]["cwkg"].ToString());
                                            if (cwkc_conf == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中高度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            carmodel.HEIGHTBZ = dtTemp.Rows[0]["cwkg"].ToString();
                                        }
                                        else carmodel.HEIGHTBZ = "";
                                    }
                                    else carmodel.HEIGHTBZ = "";
                                    if (carmodel.LB)
                                    {
                                        carmodel.LBBZ = "";
                                    }
                                    else
                                        carmodel.LBBZ = "";
                                    // A missing zj column throws here and is caught by the inner
                                    // catch, which shows the format-error message.
                                    carmodel.YL3 = dtTemp.Rows[0]["zj"].ToString() + "////";
                                    carmodel.HXLENGTHBZ = "";
                                    carmodel.HXWIDTHBZ = "";
                                    carmodel.HXHEIGHTBZ = "";
                                }
                                else
                                {
                                    carmodel.LENGTHBZ = "";
                                    carmodel.WIDTHBZ = "";
                                    carmodel.HEIGHTBZ = "";
                                    carmodel.LBBZ = "";
                                    carmodel.HXLENGTHBZ = "";
                                    carmodel.HXWIDTHBZ = "";
                                    carmodel.HXHEIGHTBZ = "";
                                    carmodel.YL3 = "////";

                                }
                                if (carmodel.ZBZL)
                                {
                                    carmodel.YL4 = "";
                                }
                                else
                                {
                                    carmodel.YL4 = "";
                                }

                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中数据格式有误，该车不能参检");
                                isstartThRunning = false;
                                return;

                            }
                            carmodel.DLSJ = DateTime.Now;
                            // YL1 is taken from the comboBoxJylb index, not from the table.
                            if (comboBoxJylb.SelectedIndex == 0) carmodel.YL1 = "1"; else carmodel.YL1 = "0";

                            carmodel.YL6 = zzl.ToString("");
                            carmodel.YL8 = "";
                            carmodel.YL5 = "20000/3000/4200";
                            carmodel.UseXz = false;
                            carmodel.lengthWc = 50;
                            carmodel.widthWc = 50;
                            carmodel.heightWc = 50;
                            carmodel.zbzlWc = 100;
                            carmodel.lbWc = 50;
                            // zs is fixed at 2 in this block as well.
                            carmodel.zs = 2;


                            // With index 0 the plate label and the success text show no plate.
                            Msg(labelPlate, panelplate, carmodel.CLHP, System.Drawing.Color.Yellow);
                            Msg(labelCllx, panelCLLX, carmodel.CLLX.Split('_')[1], System.Drawing.Color.Yellow);
                            Msg(labelzhsearchresult, panelzhsearchresult, carmodel.CLHP + "成功", System.Drawing.Color.Lime);
                            showCarInf(carmodel);
                            init_gb1589xz(carmodel);
                        }
                        else
                        {
                            Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败:" + jclx, System.Drawing.Color.Yellow);

                            return;
                        }

                    }
                    catch
                    {
                        // Outer catch for this block: plain failure text with the typed plate.
                        Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败", System.Drawing.Color.Yellow);
                        return;

                    }
                }
                #endregion

                #region   点击运行查询按钮 大雷成都
                // Block for two more net modes, using hcinterfaceNew.GetVehicleInfNew. Unlike the
                // two blocks above, the call takes no EquipNumber, and Ppxh combines clpp1 and xh.
                // Otherwise the mapping, the trailer rule and the dimension checks match them.
                if (backdata.NetMode == netmode_海成大雷成都联网 || backdata.NetMode== netmode_海成成都联网)
                {

                    try
                    {

                        Msg(labelzhsearchresult, panelzhsearchresult, "查询中...", Color.Lime);
                        string returnMessageCV = "";
                        string jclx = "";
                        System.Data.DataTable dtTemp = null;
                        // The argument order follows the hcinterface blocks: index 0 fills only
                        // the first argument with the plate text, and other indexes send the
                        // plate-type code, plate text and textBoxZhclsbm text.
                        if (comboBoxJylb.SelectedIndex == 0)
                        {
                            dtTemp = hcinterfaceNew.GetVehicleInfNew
                  (
                  textBoxZhhphm.Text.ToUpper(),
                     "",
                       "",
                         "", stationinfdata.Jyjgbh, ref  returnMessageCV, ref jclx
                  );
                        }
                        else
                        {
                            dtTemp = hcinterfaceNew.GetVehicleInfNew
                ("",
                    comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0],
                    textBoxZhhphm.Text.ToUpper(),
                    textBoxZhclsbm.Text.ToUpper(),
                      stationinfdata.Jyjgbh, ref  returnMessageCV, ref jclx

                );

                        }


                        if (dtTemp != null && dtTemp.Rows.Count > 0)
                        {
                            ini.INIIO.saveLogInf("获取车辆信息成功" + textBoxZhhphm.Text.ToUpper());
                            SYS_MODEL.carWaitModel carmodel = new SYS_MODEL.carWaitModel();
                            carmodel.STATIONID = stationid;
                            // daleicglsh is written from cglsh, so this interface's table must
                            // carry that column or the block's catch is reached.
                            daleicglsh = dtTemp.Rows[0]["cglsh"].ToString();
                            string cllxname = "";
                            ini.INIIO.saveLogInf("查询车辆类型代码：" + dtTemp.Rows[0]["cllx"].ToString());

                            if (dtTemp.Rows[0]["cllx"].ToString() == "")
                            {
                                ini.INIIO.saveLogInf("车辆类型代码为空");
                                cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                carmodel.CLLX = "H11" + "_" + cllxname;
                            }
                            else
                            {
                                cllxname = vcmlogin.getNameByID(dtTemp.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                                if (cllxname != "" && cllxname != null)
                                {
                                    carmodel.CLLX = dtTemp.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                    ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                                }
                                else
                                {
                                    ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                    cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                    carmodel.CLLX = "H11" + "_" + cllxname;
                                }
                            }

                            SYS_MODEL.cllxModel cllxModel = vcmlogin.getCllxContentByName(cllxname);
                            carmodel.Jccs = "1";
                            // CLID comes from jclsh and Jccs is fixed at "1", as in the
                            // hcinterface blocks.
                            carmodel.CLID = dtTemp.Rows[0]["jclsh"].ToString();
                            if (comboBoxJylb.SelectedIndex == 0)
                            {
                                carmodel.Hpzl = "";
                                carmodel.VIN = "";
                                carmodel.CLHP = "";
                            }
                            else
                            {
                                carmodel.Hpzl = comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0];
                                carmodel.VIN = dtTemp.Rows[0]["clsbdh"].ToString();
                                carmodel.CLHP = textBoxZhhphm.Text.ToUpper();

                            }


                            carmodel.Fdjhm = "";
                            // Ppxh is clpp1, a colon, then xh: "A" and "B" give "A:B". The table
                            // must carry both columns.
                            carmodel.Ppxh = dtTemp.Rows[0]["clpp1"].ToString() + ":" + dtTemp.Rows[0]["xh"].ToString();
                            carmodel.YL7 = "";
                            daleiqyczbzl = "";
                            daleiqycclsbdh = "";
                            // Same B/G trailer rule as above. The shared form fields hold the
                            // typed values once this check passes.
                            if (carmodel.CLLX.StartsWith("B") || carmodel.CLLX.StartsWith("G"))
                            {
                                carmodel.YL7 = textBoxQYCPH.Text;
                                daleiqyczbzl = carmodel.YL7;
                                daleiqycclsbdh = textBoxQycVIN.Text;
                                if (daleiqycclsbdh == "" || daleiqyczbzl == "")
                                {
                                    System.Windows.Forms.MessageBox.Show("检测挂车时，必须输入牵引车的车辆识别代号与整备质量");
                                    isstartThRunning = false;
                                    return;
                                }
                            }
                            carmodel.CPYS = "";
                            carmodel.CZ = dtTemp.Rows[0]["syr"].ToString();
                          
                            
                            carmodel.LWH = true;

                            if (carmodel.LWH)
                            {

                                carmodel.LB = false; carmodel.ZJ = backdata.Zj == "Y";
                            }
                            else
                            {
                                carmodel.LB = false;
                                carmodel.ZJ = false;
                            }
                            carmodel.ZBZL = backdata.Zz == "Y";
                            checkBoxLWH.Checked = carmodel.LWH;
                            checkBoxZJ.Checked = carmodel.ZJ;
                            checkBoxLB.Checked = carmodel.LB;
                            checkBoxZBZL.Checked = carmodel.ZBZL;
                            checkBoxHX.Checked = false;
                            int zzl = 1000;
                            // An absent zzl gives 5000. A present but blank zzl throws into the
                            // outer catch.
                            if (dtTemp.Columns.Contains("zzl")) zzl = int.Parse(dtTemp.Rows[0]["zzl"].ToString()); else zzl = 5000;
                            int bzc_lb = 0;
                            // Inner try for dimension and zj format errors, with its own message
                            // box and isstartThRunning cleared.
                            try
                            {



                                if (carmodel.LWH)
                                {
                                    if (dtTemp.Columns.Contains("cwkc"))
                                    {
                                        if (dtTemp.Rows[0]["cwkc"].ToString() != "")
                                        {
                                            // A zero length rejects the vehicle. The test runs
                                            // only when the column exists and is not blank.
                                            int cwkc_conf = int.Parse(dtTemp.Rows[0]["cwkc"].ToString());
                                            if (cwkc_conf == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中长度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            carmodel.LENGTHBZ = dtTemp.Rows[0]["cwkc"].ToString();
                                        }
                                        else carmodel.LENGTHBZ = "";
                                    }
                                    else carmodel.LENGTHBZ = "";
                                    if (dtTemp.Columns.Contains("cwkk"))
                                    {
                                        if (dtTemp.Rows[0]["cwkk"].ToString() != "")
                                        {
                                            int cwkc_conf = int.Parse(dtTemp.Rows[0]["cwkk"].ToString());
                                            if (cwkc_conf == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中宽度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            carmodel.WIDTHBZ = dtTemp.Rows[0]["cwkk"].ToString();
                                        }
                                        else carmodel.WIDTHBZ = "";
                                    }
                                    else carmodel.WIDTHBZ = "";
                                    if (dtTemp.Columns.Contains("cwkg"))
                                    {
                                        if (dtTemp.Rows[0]["cwkg"].ToString() != "")
                                        {
                                            int cwkc_conf = int.Parse(dtTemp.Rows[0]["cwkg"].ToString());
                                            if (cwkc_conf == 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中高度为0，该车不能参检");
                                                isstartThRunning = false;
                                                return;
                                            }
                                            carmodel.HEIGHTBZ = dtTemp.Rows[0]["cwkg"].ToString();
                                        }
                                        else carmodel.HEIGHTBZ = "";
                                    }
                                    else carmodel.HEIGHTBZ = "";
                                    if (carmodel.LB)
                                    {
                                        carmodel.LBBZ = "";
                                    }
                                    else
                                        carmodel.LBBZ = "";
                                    // zj is required inside the inner try, so a missing column
                                    // shows the format-error message.
                                    carmodel.YL3 = dtTemp.Rows[0]["zj"].ToString() + "////";
                                    carmodel.HXLENGTHBZ = "";
                                    carmodel.HXWIDTHBZ = "";
                                    carmodel.HXHEIGHTBZ = "";
                                }
                                else
                                {
                                    carmodel.LENGTHBZ = "";
                                    carmodel.WIDTHBZ = "";
                                    carmodel.HEIGHTBZ = "";
                                    carmodel.LBBZ = "";
                                    carmodel.HXLENGTHBZ = "";
                                    carmodel.HXWIDTHBZ = "";
                                    carmodel.HXHEIGHTBZ = "";
                                    carmodel.YL3 = "////";

                                }
                                if (carmodel.ZBZL)
                                {
                                    carmodel.YL4 = "";
                                }
                                else
                                {
                                    carmodel.YL4 = "";
                                }

                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show("检测到车辆信息中数据格式有误，该车不能参检");
                                isstartThRunning = false;
                                return;

                            }
                            carmodel.DLSJ = DateTime.Now;
                            // YL1 is "1" for comboBoxJylb index 0.
                            if (comboBoxJylb.SelectedIndex == 0) carmodel.YL1 = "1"; else carmodel.YL1 = "0";

                            carmodel.YL6 = zzl.ToString("");
                            carmodel.YL8 = "";
                            carmodel.YL5 = "20000/3000/4200";
                            carmodel.UseXz = false;
                            carmodel.lengthWc = 50;
                            carmodel.widthWc = 50;
                            carmodel.heightWc = 50;
                            carmodel.zbzlWc = 100;
                            carmodel.lbWc = 50;
                            // zs is fixed at 2.
                            carmodel.zs = 2;


                            Msg(labelPlate, panelplate, carmodel.CLHP, System.Drawing.Color.Yellow);
                            Msg(labelCllx, panelCLLX, carmodel.CLLX.Split('_')[1], System.Drawing.Color.Yellow);
                            Msg(labelzhsearchresult, panelzhsearchresult, carmodel.CLHP + "成功", System.Drawing.Color.Lime);
                            showCarInf(carmodel);
                            // Same display and hand-off order as the other blocks.
                            init_gb1589xz(carmodel);
                        }
                        else
                        {
                            Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败:" + jclx, System.Drawing.Color.Yellow);

                            return;
                        }

                    }
                    catch
                    {
                        // Outer catch: plain failure text with the typed plate.
                        Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败", System.Drawing.Color.Yellow);
                        return;

                    }
                }
            #endregion

            #region   点击运行查询按钮 18J52
            // Block for the net mode served by xdinterface.GetVehicleInfBy18J52. Instead of
            // station data it passes usernow.realname and usernow.sfzh after the plate, the
            // plate-type code and the textBoxZhclsbm text.
            if (backdata.NetMode == netmode_新盾联网)
            {

                try
                {

                    Msg(labelzhsearchresult, panelzhsearchresult, "查询中...", Color.Lime);
                    string returnMessageCV = "";
                    string jclx = "";
                    System.Data.DataTable dtTemp = xdinterface.GetVehicleInfBy18J52
                    (
                    textBoxZhhphm.Text.ToUpper(),
                    comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0],
                    textBoxZhclsbm.Text.ToUpper(), usernow.realname, usernow.sfzh, ref  returnMessageCV, ref jclx
                    );

                    if (dtTemp != null && dtTemp.Rows.Count > 0)
                    {
                        // The success log reads hphm from the row, so a table without that column
                        // throws here into the block's catch.
                        ini.INIIO.saveLogInf("获取车辆信息成功" + dtTemp.Rows[0]["hphm"].ToString());
                        SYS_MODEL.carWaitModel carmodel = new SYS_MODEL.carWaitModel();
                        carmodel.STATIONID = stationid;
                        string cllxname = "";
                        ini.INIIO.saveLogInf("查询车辆类型代码：" + dtTemp.Rows[0]["cllx"].ToString());

                        if (dtTemp.Rows[0]["cllx"].ToString() == "")
                        {
                            ini.INIIO.saveLogInf("车辆类型代码为空");
                            cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                            carmodel.CLLX = "H11" + "_" + cllxname;
                        }
                        else
                        {
                            cllxname = vcmlogin.getNameByID(dtTemp.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                            if (cllxname != "" && cllxname != null)
                            {
                                carmodel.CLLX = dtTemp.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                            }
                            else
                            {
                                ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                carmodel.CLLX = "H11" + "_" + cllxname;
                            }
                        }

                        SYS_MODEL.cllxModel cllxModel = vcmlogin.getCllxContentByName(cllxname);
                        // Jccs and CLID come from jycs and jylsh, as in the first block.
                        carmodel.Jccs = dtTemp.Rows[0]["jycs"].ToString();
                        carmodel.CLID = dtTemp.Rows[0]["jylsh"].ToString();
                        carmodel.CLHP = dtTemp.Rows[0]["hphm"].ToString();
                        carmodel.Hpzl = dtTemp.Rows[0]["hpzl"].ToString();
                        carmodel.Fdjhm = dtTemp.Rows[0]["fdjh"].ToString();
                        // Ppxh is clpp1 alone; no model column is read.
                        carmodel.Ppxh = dtTemp.Rows[0]["clpp1"].ToString();
                        carmodel.YL7 = "";
                        carmodel.ZBZL = checkBoxZBZL.Checked;

                        carmodel.VIN = dtTemp.Rows[0]["clsbdh"].ToString();
                        carmodel.CPYS = dtTemp.Rows[0]["hpzl"].ToString();
                        carmodel.CZ = dtTemp.Rows[0]["syr"].ToString();

                        carmodel.LWH = true;

                        if (carmodel.LWH)
                        {
                            carmodel.LB = false;
                            carmodel.ZJ = backdata.Zj == "Y";
                        }
                        else
                        {
                            carmodel.LB = false;
                            carmodel.ZJ = false;
                        }
                        carmodel.ZBZL = backdata.Zz == "Y";
                        // With ZJ on, zs is parsed into the shared zhzs. A non-numeric zs switches
                        // ZJ off and sets zhzs to 1.
                        if (carmodel.ZJ)
                        {
                            if (!int.TryParse(dtTemp.Rows[0]["zs"].ToString(), out zhzs))
                            {
                                carmodel.ZJ = false;
                                zhzs = 1;
                            }
                        }
                        int zzl = 0;
                        // A blank zzl gives 1000. Non-numeric text throws FormatException into the
                        // outer catch.
                        if (dtTemp.Rows[0]["zzl"].ToString() != "") zzl = int.Parse(dtTemp.Rows[0]["zzl"].ToString()); else zzl = 1000;
                        int bzc_lb = 0;
                        // The dimension columns are optional here. A missing column gives "", and
                        // a present one is copied as it is with no zero test, so "0" passes
                        // through to the model.
                        if (dtTemp.Columns.Contains("cwkc"))
                        {
                            carmodel.LENGTHBZ = dtTemp.Rows[0]["cwkc"].ToString();
                        }
                        else carmodel.LENGTHBZ = "";
                        if (dtTemp.Columns.Contains("cwkk"))
                        {
                            carmodel.WIDTHBZ = dtTemp.Rows[0]["cwkk"].ToString();
                        }
                        else carmodel.WIDTHBZ = "";
                        if (dtTemp.Columns.Contains("cwkg"))
                        {
                            carmodel.HEIGHTBZ = dtTemp.Rows[0]["cwkg"].ToString();
                        }
                        else carmodel.HEIGHTBZ = "";
                        carmodel.LBBZ = "";
                        // YL3 is just the four slashes, because this block does not read zj.
                        carmodel.YL3 = "////";
                        carmodel.HXLENGTHBZ = "";
                        carmodel.HXWIDTHBZ = "";
                        carmodel.HXHEIGHTBZ = "";
                        // YL4 takes zbzl when the column exists and is blank otherwise.
                        if (dtTemp.Columns.Contains("zbzl"))
                        {
                            carmodel.YL4 = dtTemp.Rows[0]["zbzl"].ToString();
                        }
                        else carmodel.YL4 = "";
                        carmodel.DLSJ = DateTime.Now;
                        // YL1 comes from jylb: exactly "00" gives "1".
                        if (dtTemp.Rows[0]["jylb"].ToString() == "00") carmodel.YL1 = "1"; else carmodel.YL1 = "0";

                        carmodel.YL6 = zzl.ToString("");
                        carmodel.YL8 = "";
                        carmodel.YL5 = "20000/3000/4200";
                        carmodel.UseXz = false;
                        carmodel.lengthWc = 50;
                        carmodel.widthWc = 50;
                        carmodel.heightWc = 50;
                        carmodel.zbzlWc = 100;
                        carmodel.lbWc = 50;

                        // zs is parsed again for the model. If it fails, a message box appears and
                        // the handler returns before the labels change.
                        try
                        {
                            carmodel.zs = int.Parse(dtTemp.Rows[0]["zs"].ToString()); ;
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show("轴数非数字");
                            return;
                        }
                        // The check boxes copy the model's flags, and checkBoxHX is cleared.
                        checkBoxLWH.Checked = carmodel.LWH;
                        checkBoxZJ.Checked = carmodel.ZJ;
                        checkBoxLB.Checked = carmodel.LB;
                        checkBoxZBZL.Checked = carmodel.ZBZL;
                        checkBoxHX.Checked = false;
                        Msg(labelPlate, panelplate, carmodel.CLHP, System.Drawing.Color.Yellow);
                        // The type label shows the name part of CLLX after the '_'.
                        Msg(labelCllx, panelCLLX, carmodel.CLLX.Split('_')[1], System.Drawing.Color.Yellow);
                        Msg(labelzhsearchresult, panelzhsearchresult, carmodel.CLHP + "成功", System.Drawing.Color.Lime);
                        showCarInf(carmodel);
                        init_gb1589xz(carmodel);
                    }
                    else
                    {
                        // The failure text carries jclx from the interface.
                        Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败:" + jclx, System.Drawing.Color.Yellow);
                        return;
                    }

                }
                catch
                {
                    Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败", System.Drawing.Color.Yellow);
                    return;

                }
            }
            #endregion

            #region   点击运行查询按钮 四川
            // Block for the net mode served by hcinterfacesc. It calls a method with the same name
            // and the same arguments as the block above and maps the row the same way.
            if (backdata.NetMode == netmode_海成四川联网)
            {

                try
                {

                    Msg(labelzhsearchresult, panelzhsearchresult, "查询中...", Color.Lime);
                    string returnMessageCV = "";
                    string jclx = "";
                    // Passes usernow.realname and usernow.sfzh after the plate, the plate-type
                    // code and the textBoxZhclsbm text. jclx comes back by ref.
                    System.Data.DataTable dtTemp = hcinterfacesc.GetVehicleInfBy18J52
                    (
                    textBoxZhhphm.Text.ToUpper(),
                    comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0],
                    textBoxZhclsbm.Text.ToUpper(), usernow.realname, usernow.sfzh, ref  returnMessageCV, ref jclx
                    );

                    if (dtTemp != null && dtTemp.Rows.Count > 0)
                    {
                        ini.INIIO.saveLogInf("获取车辆信息成功" + dtTemp.Rows[0]["hphm"].ToString());
                        SYS_MODEL.carWaitModel carmodel = new SYS_MODEL.carWaitModel();
                        carmodel.STATIONID = stationid;
                        string cllxname = "";
                        ini.INIIO.saveLogInf("查询车辆类型代码：" + dtTemp.Rows[0]["cllx"].ToString());

                        if (dtTemp.Rows[0]["cllx"].ToString() == "")
                        {
                            ini.INIIO.saveLogInf("车辆类型代码为空");
                            cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                            carmodel.CLLX = "H11" + "_" + cllxname;
                        }
                        else
                        {
                            cllxname = vcmlogin.getNameByID(dtTemp.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                            if (cllxname != "" && cllxname != null)
                            {
                                carmodel.CLLX = dtTemp.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                            }
                            else
                            {
                                ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                carmodel.CLLX = "H11" + "_" + cllxname;
                            }
                        }

                        SYS_MODEL.cllxModel cllxModel = vcmlogin.getCllxContentByName(cllxname);
                        carmodel.Jccs = dtTemp.Rows[0]["jycs"].ToString();
                        carmodel.CLID = dtTemp.Rows[0]["jylsh"].ToString();
                        // The plate, plate type and VIN come from the row, not from the form.
                        carmodel.CLHP = dtTemp.Rows[0]["hphm"].ToString();
                        carmodel.Hpzl = dtTemp.Rows[0]["hpzl"].ToString();
                        carmodel.Fdjhm = dtTemp.Rows[0]["fdjh"].ToString();
                        carmodel.Ppxh = dtTemp.Rows[0]["clpp1"].ToString();
                        carmodel.YL7 = "";
                        carmodel.ZBZL = checkBoxZBZL.Checked;
                      
                        carmodel.VIN = dtTemp.Rows[0]["clsbdh"].ToString();
                        carmodel.CPYS = dtTemp.Rows[0]["hpzl"].ToString();
                        carmodel.CZ = dtTemp.Rows[0]["syr"].ToString();
                     
                        carmodel.LWH = true;

                        if (carmodel.LWH)
                        {
                         
                            carmodel.LB = false;
                            carmodel.ZJ = backdata.Zj == "Y";
                        }
                        else
                        {
                            carmodel.LB = false;
                            carmodel.ZJ = false;
                        }
                        carmodel.ZBZL = backdata.Zz == "Y";
                       
                        if (carmodel.ZJ)
                        {
                            // A zs that does not parse switches ZJ off and sets zhzs to 1.
                            if (!int.TryParse(dtTemp.Rows[0]["zs"].ToString(), out zhzs))
                            {
                                carmodel.ZJ = false;
                                zhzs = 1;
                            }
                         }
                        int zzl = 0;
                        if (dtTemp.Rows[0]["zzl"].ToString() != "") zzl = int.Parse(dtTemp.Rows[0]["zzl"].ToString()); else zzl = 1000;
                        int bzc_lb = 0;
                        // Optional dimension columns, copied without validation.
                        if (dtTemp.Columns.Contains("cwkc"))
                        {
                            carmodel.LENGTHBZ = dtTemp.Rows[0]["cwkc"].ToString();
                        }
                        else carmodel.LENGTHBZ = "";
                        if (dtTemp.Columns.Contains("cwkk"))
                        {
                            carmodel.WIDTHBZ = dtTemp.Rows[0]["cwkk"].ToString();
                        }
                        else carmodel.WIDTHBZ = "";
                        if (dtTemp.Columns.Contains("cwkg"))
                        {
                            carmodel.HEIGHTBZ = dtTemp.Rows[0]["cwkg"].ToString();
                        }
                        else carmodel.HEIGHTBZ = "";
                        carmodel.LBBZ = "";
                        carmodel.YL3 = "////";
                        carmodel.HXLENGTHBZ = "";
                        carmodel.HXWIDTHBZ = "";
                        carmodel.HXHEIGHTBZ = "";
                        // The zbzl column is optional and fills YL4 when present.
                        if (dtTemp.Columns.Contains("zbzl"))
                        {
                            carmodel.YL4 = dtTemp.Rows[0]["zbzl"].ToString();
                        }
                        else carmodel.YL4 = "";
                        carmodel.DLSJ = DateTime.Now;
                        if (dtTemp.Rows[0]["jylb"].ToString() == "00") carmodel.YL1 = "1"; else carmodel.YL1 = "0";

                        carmodel.YL6 = zzl.ToString("");
                        carmodel.YL8 = "";
                        carmodel.YL5 = "20000/3000/4200";
                        carmodel.UseXz = false;
                        carmodel.lengthWc = 50;
                        carmodel.widthWc = 50;
                        carmodel.heightWc = 50;
                        carmodel.zbzlWc = 100;
                        carmodel.lbWc = 50;

                        try
                        {
                            // A non-numeric zs stops the search with a message box.
                            carmodel.zs = int.Parse(dtTemp.Rows[0]["zs"].ToString()); ;
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show("轴数非数字");
                            return;
                        }
                      
                        checkBoxLWH.Checked = carmodel.LWH;
                        checkBoxZJ.Checked = carmodel.ZJ;
                        checkBoxLB.Checked = carmodel.LB;
                        checkBoxZBZL.Checked = carmodel.ZBZL;
                        checkBoxHX.Checked = false;
                        Msg(labelPlate, panelplate, carmodel.CLHP, System.Drawing.Color.Yellow);
                        Msg(labelCllx, panelCLLX, carmodel.CLLX.Split('_')[1], System.Drawing.Color.Yellow);
                        Msg(labelzhsearchresult, panelzhsearchresult, carmodel.CLHP + "成功", System.Drawing.Color.Lime);
                        showCarInf(carmodel);
                        init_gb1589xz(carmodel);
                    }
                    else
                    {
                        Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败:" + jclx, System.Drawing.Color.Yellow);
                        return;
                    }

                }
                catch
                {
                    Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败", System.Drawing.Color.Yellow);
                    return;

                }
            }
            #endregion

            #region   点击运行查询按钮 GXLZ
            // Block for the net mode served by gxinterface.GetVehicleInf, which takes only the
            // plate text and the plate-type code. Neither textBoxZhclsbm nor station data is sent.
            if (backdata.NetMode ==netmode_广西联网 )
            {

                try
                {

                    Msg(labelzhsearchresult, panelzhsearchresult, "查询中...", Color.Lime);
                    string returnMessageCV = "";
                    string jclx = "";
                    System.Data.DataTable dtTemp = gxinterface.GetVehicleInf
                    (
                    textBoxZhhphm.Text.ToUpper(),
                    comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0],
                    ref  returnMessageCV, ref jclx
                    );

                    if (dtTemp != null && dtTemp.Rows.Count > 0)
                    {
                        ini.INIIO.saveLogInf("获取车辆信息成功" + dtTemp.Rows[0]["hphm"].ToString());
                        SYS_MODEL.carWaitModel carmodel = new SYS_MODEL.carWaitModel();
                        carmodel.STATIONID = stationid;
                        string cllxname = "";
                        ini.INIIO.saveLogInf("查询车辆类型代码：" + dtTemp.Rows[0]["cllx"].ToString());

                        if (dtTemp.Rows[0]["cllx"].ToString() == "")
                        {
                            ini.INIIO.saveLogInf("车辆类型代码为空");
                            cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                            carmodel.CLLX = "H11" + "_" + cllxname;
                        }
                        else
                        {
                            cllxname = vcmlogin.getNameByID(dtTemp.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                            if (cllxname != "" && cllxname != null)
                            {
                                carmodel.CLLX = dtTemp.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                            }
                            else
                            {
                                ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                carmodel.CLLX = "H11" + "_" + cllxname;
                            }
                        }

                        SYS_MODEL.cllxModel cllxModel = vcmlogin.getCllxContentByName(cllxname);
                        // A blank jycs becomes "1", so Jccs is never blank in this block.
                        carmodel.Jccs = dtTemp.Rows[0]["jycs"].ToString();
                        if (carmodel.Jccs == "") carmodel.Jccs = "1";
                        // CLID comes from jcbh here, not from jylsh or jclsh.
                        carmodel.CLID = dtTemp.Rows[0]["jcbh"].ToString();
                        carmodel.CLHP = dtTemp.Rows[0]["hphm"].ToString();
                        carmodel.Hpzl = dtTemp.Rows[0]["hpzl"].ToString();
                        // Fdjhm is blank because fdjh is not read.
                        carmodel.Fdjhm = "";
                        carmodel.Ppxh = dtTemp.Rows[0]["clpp1"].ToString();
                        carmodel.YL7 = "";
                        carmodel.ZBZL = checkBoxZBZL.Checked;

                        carmodel.VIN = dtTemp.Rows[0]["clsbdh"].ToString();
                        carmodel.CPYS = dtTemp.Rows[0]["hpzl"].ToString();
                        carmodel.CZ = dtTemp.Rows[0]["syr"].ToString();
                        
                        carmodel.LWH = true;

                        if (carmodel.LWH)
                        {
                          
                            carmodel.LB = false;
                            carmodel.ZJ = backdata.Zj == "Y";
                        }
                        else
                        {
                            carmodel.LB = false;
                            carmodel.ZJ = false;
                        }
                        carmodel.ZBZL = backdata.Zz == "Y";
                       
                        if (carmodel.ZJ)
                        {
                            if (!int.TryParse(dtTemp.Rows[0]["zs"].ToString(), out zhzs))
                            {
                                carmodel.ZJ = false;
                                zhzs = 1;
                            }
                        }
                       
                        int zzl = 0;
                        if (dtTemp.Rows[0]["zzl"].ToString() != "") zzl = int.Parse(dtTemp.Rows[0]["zzl"].ToString()); else zzl = 1000;
                        int bzc_lb = 0;
                        // Dimensions, zj and zbzl are required columns here. A missing one throws
                        // into the block's catch.
                        carmodel.LENGTHBZ = dtTemp.Rows[0]["cwkc"].ToString();
                        carmodel.WIDTHBZ = dtTemp.Rows[0]["cwkk"].ToString();
                        carmodel.HEIGHTBZ = dtTemp.Rows[0]["cwkg"].ToString();
                        carmodel.LBBZ = "";
                        carmodel.YL3 = dtTemp.Rows[0]["zj"].ToString() + "////";
                        
                        carmodel.HXLENGTHBZ = "";
                        carmodel.HXWIDTHBZ = "";
                        carmodel.HXHEIGHTBZ = "";

                        carmodel.YL4 = dtTemp.Rows[0]["zbzl"].ToString();
                        carmodel.DLSJ = DateTime.Now;
                        // YL1 comes from jylb, as in the first block.
                        if (dtTemp.Rows[0]["jylb"].ToString() == "00") carmodel.YL1 = "1"; else carmodel.YL1 = "0";

                        carmodel.YL6 = zzl.ToString("");
                        carmodel.YL8 = "";
                        carmodel.YL5 = "20000/3000/4200";
                        carmodel.UseXz = false;
                        carmodel.lengthWc = 50;
                        carmodel.widthWc = 50;
                        carmodel.heightWc = 50;
                        carmodel.zbzlWc = 100;
                        carmodel.lbWc = 50;

                        try
                        {
                            carmodel.zs = int.Parse(dtTemp.Rows[0]["zs"].ToString()); ;
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show("轴数非数字");
                            return;
                        }
                     
                        checkBoxLWH.Checked = carmodel.LWH;
                        checkBoxZJ.Checked = carmodel.ZJ;
                        checkBoxLB.Checked = carmodel.LB;
                        checkBoxZBZL.Checked = carmodel.ZBZL;
                        checkBoxHX.Checked = false;
                        Msg(labelPlate, panelplate, carmodel.CLHP, System.Drawing.Color.Yellow);
                        Msg(labelCllx, panelCLLX, carmodel.CLLX.Split('_')[1], System.Drawing.Color.Yellow);
                        Msg(labelzhsearchresult, panelzhsearchresult, carmodel.CLHP + "成功", System.Drawing.Color.Lime);
                        showCarInf(carmodel);
                        init_gb1589xz(carmodel);
                    }
                    else
                    {
                        Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败:" + jclx, System.Drawing.Color.Yellow);
                        return;
                    }

                }
                catch
                {
                    Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败", System.Drawing.Color.Yellow);
                    return;

                }
            }
            #endregion

            #region   点击运行查询按钮 安车9.4.1与安车V6.0
            // Block shared by two net modes. The mode picks acinterface or acnewinterface; both
            // get the same arguments, and their tables are mapped the same way.
            if (backdata.NetMode == netmode_安车联网 || backdata.NetMode == netmode_安车V60)
            {

                try
                {

                    Msg(labelzhsearchresult, panelzhsearchresult, "查询中...", Color.Lime);
                    string returnMessageCV = "";
                    string jclx = "";
                    System.Data.DataTable dtTemp = null;
                    // The first of the two modes uses acinterface. The other mode that reaches
                    // this block uses acnewinterface.
                    if (backdata.NetMode == netmode_安车联网)
                        dtTemp = acinterface.GetVehicleInf
                        (
                        textBoxZhhphm.Text.ToUpper(),
                        comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0],
                        textBoxZhclsbm.Text.ToUpper(), stationinfdata.Jyjgbh, ref  returnMessageCV, ref jclx
                        );
                    else
                    {
                        dtTemp = acnewinterface.GetVehicleInf
                        (
                        textBoxZhhphm.Text.ToUpper(),
                        comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0],
                        textBoxZhclsbm.Text.ToUpper(), stationinfdata.Jyjgbh, ref  returnMessageCV, ref jclx
                        );
                    }

                    if (dtTemp != null && dtTemp.Rows.Count > 0)
                    {
                        ini.INIIO.saveLogInf("获取车辆信息成功" + dtTemp.Rows[0]["hphm"].ToString());
                        SYS_MODEL.carWaitModel carmodel = new SYS_MODEL.carWaitModel();
                        carmodel.STATIONID = stationid;
                        string cllxname = "";
                        ini.INIIO.saveLogInf("查询车辆类型代码：" + dtTemp.Rows[0]["cllx"].ToString());

                        if (dtTemp.Rows[0]["cllx"].ToString() == "")
                        {
                            ini.INIIO.saveLogInf("车辆类型代码为空");
                            cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                            carmodel.CLLX = "H11" + "_" + cllxname;
                        }
                        else
                        {
                            cllxname = vcmlogin.getNameByID(dtTemp.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                            if (cllxname != "" && cllxname != null)
                            {
                                carmodel.CLLX = dtTemp.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                            }
                            else
                            {
                                ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                carmodel.CLLX = "H11" + "_" + cllxname;
                            }
                        }

                        SYS_MODEL.cllxModel cllxModel = vcmlogin.getCllxContentByName(cllxname);
                        carmodel.Jccs = dtTemp.Rows[0]["jycs"].ToString();
                        carmodel.CLID = dtTemp.Rows[0]["jylsh"].ToString();
                        carmodel.CLHP = dtTemp.Rows[0]["hphm"].ToString();
                        carmodel.Hpzl = dtTemp.Rows[0]["hpzl"].ToString();
                        carmodel.Fdjhm = dtTemp.Rows[0]["fdjh"].ToString();
                        carmodel.Ppxh = dtTemp.Rows[0]["clpp1"].ToString();
                        carmodel.YL7 = "";
                        carmodel.ZBZL = checkBoxZBZL.Checked;

                        carmodel.VIN = dtTemp.Rows[0]["clsbdh"].ToString();
                        carmodel.CPYS = dtTemp.Rows[0]["hpzl"].ToString();
                        carmodel.CZ = dtTemp.Rows[0]["syr"].ToString();
                       
                        carmodel.LWH = true;

                        // This block sets only ZJ here. LB is taken from the form further down.
                        if (carmodel.LWH)
                        {
                           
                            carmodel.ZJ = backdata.Zj == "Y";
                        }
                        else
                        {
                        
                            carmodel.ZJ = false;
                        }
                        carmodel.ZBZL = backdata.Zz == "Y";
                        
                        // ZJ needs a numeric zs, which is stored in zhzs. Otherwise ZJ is cleared
                        // and zhzs is set to 1.
                        if (carmodel.ZJ)
                        {
                            if (!int.TryParse(dtTemp.Rows[0]["zs"].ToString(), out zhzs))
                            {
                                carmodel.ZJ = false;
                                zhzs = 1;
                            }
                        }
                        int zzl = 0;
                        if (dtTemp.Rows[0]["zzl"].ToString() != "") zzl = int.Parse(dtTemp.Rows[0]["zzl"].ToString()); else zzl = 1000;
                        int bzc_lb = 0;
                        carmodel.LENGTHBZ = dtTemp.Rows[0]["cwkc"].ToString();
                        carmodel.WIDTHBZ = dtTemp.Rows[0]["cwkk"].ToString();
                        carmodel.HEIGHTBZ = dtTemp.Rows[0]["cwkg"].ToString();
                        // YL3 is zj plus four slashes. LBBZ is not set until after the check
                        // boxes.
                        carmodel.YL3 = dtTemp.Rows[0]["zj"].ToString() + "////";
                        carmodel.HXLENGTHBZ = "";
                        carmodel.HXWIDTHBZ = "";
                        carmodel.HXHEIGHTBZ = "";
                        carmodel.YL4 = dtTemp.Rows[0]["zbzl"].ToString();
                        carmodel.DLSJ = DateTime.Now;
                        if (dtTemp.Rows[0]["jylb"].ToString() == "00") carmodel.YL1 = "1"; else carmodel.YL1 = "0";

                        carmodel.YL6 = zzl.ToString("");
                        carmodel.YL8 = "";
                        carmodel.YL5 = "20000/3000/4200";
                        carmodel.UseXz = false;
                        carmodel.lengthWc = 50;
                        carmodel.widthWc = 50;
                        carmodel.heightWc = 50;
                        carmodel.zbzlWc = 100;
                        carmodel.lbWc = 50;

                        try
                        {
                            carmodel.zs = int.Parse(dtTemp.Rows[0]["zs"].ToString()); ;
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show("轴数非数字");
                            return;
                        }

                        checkBoxLWH.Checked = carmodel.LWH;
                        checkBoxZJ.Checked = carmodel.ZJ;
                        // Unlike the other blocks, LB is read from checkBoxLB rather than written
                        // to it, so the operator's current tick decides LB. LBBZ is blanked right
                        // after.
                        carmodel.LB = checkBoxLB.Checked;
                        carmodel.LBBZ = "";
                        checkBoxZBZL.Checked = carmodel.ZBZL;
                        checkBoxHX.Checked = false;
                        Msg(labelPlate, panelplate, carmodel.CLHP, System.Drawing.Color.Yellow);
                        Msg(labelCllx, panelCLLX, carmodel.CLLX.Split('_')[1], System.Drawing.Color.Yellow);
                        Msg(labelzhsearchresult, panelzhsearchresult, carmodel.CLHP + "成功", System.Drawing.Color.Lime);
                        showCarInf(carmodel);
                        init_gb1589xz(carmodel);
                    }
                    else
                    {
                        Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败:" + jclx, System.Drawing.Color.Yellow);
                        return;
                    }

                }
                catch
                {
                    Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败", System.Drawing.Color.Yellow);
                    return;

                }
            }
            #endregion

            #region   点击运行查询按钮 安徽
            // Block for the net mode served by ahinterface. Its call takes no station data and
            // returns the table through ref.
            if (backdata.NetMode == netmode_安徽联网)
            {

                try
                {

                    Msg(labelzhsearchresult, panelzhsearchresult, "查询中...", Color.Lime);
                    string returnMessageCV = "";
                    string jclx = "";
                    System.Data.DataTable dtTemp = null;
                    // This GetVehicleInf reports success through its return value and hands the
                    // table back through ref dtTemp. The return value and the table are checked
                    // in one condition, so a false return also shows the failure message.
                    if (ahinterface.GetVehicleInf
                        (
                        textBoxZhhphm.Text.ToUpper(),
                        comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0],
                        textBoxZhclsbm.Text.ToUpper(), ref  returnMessageCV, ref jclx,ref dtTemp
                        ) && dtTemp != null && dtTemp.Rows.Count > 0)
                    {
                        ini.INIIO.saveLogInf("获取车辆信息成功" + dtTemp.Rows[0]["hphm"].ToString());
                        SYS_MODEL.carWaitModel carmodel = new SYS_MODEL.carWaitModel();
                        carmodel.STATIONID = stationid;
                        string cllxname = "";
                        ini.INIIO.saveLogInf("查询车辆类型代码：" + dtTemp.Rows[0]["cllx"].ToString());

                        if (dtTemp.Rows[0]["cllx"].ToString() == "")
                        {
                            ini.INIIO.saveLogInf("车辆类型代码为空");
                            cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                            carmodel.CLLX = "H11" + "_" + cllxname;
                        }
                        else
                        {
                            cllxname = vcmlogin.getNameByID(dtTemp.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                            if (cllxname != "" && cllxname != null)
                            {
                                carmodel.CLLX = dtTemp.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                            }
                            else
                            {
                                ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                carmodel.CLLX = "H11" + "_" + cllxname;
                            }
                        }

                        SYS_MODEL.cllxModel cllxModel = vcmlogin.getCllxContentByName(cllxname);
                        // Jccs is fixed at "1" in this block.
                        carmodel.Jccs ="1";
                        carmodel.CLHP = dtTemp.Rows[0]["hphm"].ToString();
                        // CLID is built here: the plate, the letter T, then DLSJ formatted as
                        // yyyy-MM-dd HH:mm:ss. The Replace calls then strip the dashes, colons,
                        // slashes and space, so under a culture whose time separator is ':' the
                        // time part reduces to its digits.
                        carmodel.CLID = carmodel.CLHP + "T" + carmodel.DLSJ.ToString("yyyy-MM-dd HH:mm:ss").Replace("/", "").Replace("-", "").Replace(":", "").Replace(" ", "");
                        carmodel.Hpzl = dtTemp.Rows[0]["hpzl"].ToString();
                        carmodel.Fdjhm = dtTemp.Rows[0]["fdjh"].ToString();
                        carmodel.Ppxh = dtTemp.Rows[0]["clpp1"].ToString() ;
                        carmodel.YL7 = "";
                        carmodel.ZBZL = checkBoxZBZL.Checked;

                        carmodel.VIN = dtTemp.Rows[0]["clsbdh"].ToString();
                        carmodel.CPYS = dtTemp.Rows[0]["hpzl"].ToString();
                        carmodel.CZ = dtTemp.Rows[0]["syr"].ToString();
                        
                        carmodel.LWH = true;

                        if (carmodel.LWH)
                        {
                            carmodel.LB = false;
                            carmodel.ZJ = backdata.Zj == "Y";
                        }
                        else
                        {
                            carmodel.LB = false;
                            carmodel.ZJ = false;
                        }
                        carmodel.ZBZL = backdata.Zz == "Y";
                     
                        if (carmodel.ZJ)
                        {
                            if (!int.TryParse(dtTemp.Rows[0]["zs"].ToString(), out zhzs))
                            {
                                carmodel.ZJ = false;
                                zhzs = 1;
                            }
                        }
                        int zzl = 0;
                        // A blank zzl gives 1000. A non-numeric value throws into the outer catch.
                        if (dtTemp.Rows[0]["zzl"].ToString() != "") zzl = int.Parse(dtTemp.Rows[0]["zzl"].ToString()); else zzl = 1000;
                        int bzc_lb = 0;
                        carmodel.LENGTHBZ = dtTemp.Rows[0]["cwkc"].ToString();
                        carmodel.WIDTHBZ = dtTemp.Rows[0]["cwkk"].ToString();
                        carmodel.HEIGHTBZ = dtTemp.Rows[0]["cwkg"].ToString();
                        carmodel.LBBZ = "";
                        carmodel.YL3 = dtTemp.Rows[0]["zj"].ToString() + "////";
                        carmodel.HXLENGTHBZ = "";
                        carmodel.HXWIDTHBZ = "";
                        carmodel.HXHEIGHTBZ = "";
                        
                        carmodel.YL4 = dtTemp.Rows[0]["zbzl"].ToString();
                        carmodel.DLSJ = DateTime.Now;
                        // YL1 comes from the comboBoxJylb index here, and jylb is not read.
                        if (comboBoxJylb.SelectedIndex == 0) carmodel.YL1 = "1"; else carmodel.YL1 = "0";
                        
                        carmodel.YL6 = zzl.ToString("");
                        carmodel.YL8 = "";
                        carmodel.YL5 = "20000/3000/4200";
                        carmodel.UseXz = false;
                        carmodel.lengthWc = 50;
                        carmodel.widthWc = 50;
                        carmodel.heightWc = 50;
                        carmodel.zbzlWc = 100;
                        carmodel.lbWc = 50;

                        try
                        {
                            // A non-numeric zs stops the search with a message box.
                            carmodel.zs = int.Parse(dtTemp.Rows[0]["zs"].ToString());
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show("轴数非数字");
                            return;
                        }

                        checkBoxLWH.Checked = carmodel.LWH;
                        checkBoxZJ.Checked = carmodel.ZJ;
                        checkBoxLB.Checked = carmodel.LB;
                        checkBoxZBZL.Checked = carmodel.ZBZL;
                        checkBoxHX.Checked = false;
                        Msg(labelPlate, panelplate, carmodel.CLHP, System.Drawing.Color.Yellow);
                        Msg(labelCllx, panelCLLX, carmodel.CLLX.Split('_')[1], System.Drawing.Color.Yellow);
                        Msg(labelzhsearchresult, panelzhsearchresult, carmodel.CLHP + "成功", System.Drawing.Color.Lime);
                        showCarInf(carmodel);
                        init_gb1589xz(carmodel);
                    }
                    else
                    {
                        Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败:" + jclx, System.Drawing.Color.Yellow);
                        return;
                    }

                }
                catch
                {
                    Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败", System.Drawing.Color.Yellow);
                    return;

                }
            }
            #endregion

            #region   点击运行查询按钮 微科
            // Block for the net mode served by wkinterface.GetVehicleInf, which takes only the
            // plate text and the plate-type code.
            if (backdata.NetMode == netmode_维柯联网)
            {

                try
                {

                    Msg(labelzhsearchresult, panelzhsearchresult, "查询中...", Color.Lime);
                    string returnMessageCV = "";
                    string jclx = "";
                    System.Data.DataTable dtTemp = wkinterface.GetVehicleInf
                    (
                    textBoxZhhphm.Text.ToUpper(),
                    comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0],
                      ref  returnMessageCV, ref jclx
                    );

                    if (dtTemp != null && dtTemp.Rows.Count > 0)
                    {
                        ini.INIIO.saveLogInf("获取车辆信息成功" + dtTemp.Rows[0]["hphm"].ToString());
                        SYS_MODEL.carWaitModel carmodel = new SYS_MODEL.carWaitModel();
                        carmodel.STATIONID = stationid;
                        string cllxname = "";
                        ini.INIIO.saveLogInf("查询车辆类型代码：" + dtTemp.Rows[0]["cllx"].ToString());

                        if (dtTemp.Rows[0]["cllx"].ToString() == "")
                        {
                            ini.INIIO.saveLogInf("车辆类型代码为空");
                            cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                            carmodel.CLLX = "H11" + "_" + cllxname;
                        }
                        else
                        {
                            cllxname = vcmlogin.getNameByID(dtTemp.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                            if (cllxname != "" && cllxname != null)
                            {
                                carmodel.CLLX = dtTemp.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                            }
                            else
                            {
                                ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                carmodel.CLLX = "H11" + "_" + cllxname;
                            }
                        }

                        SYS_MODEL.cllxModel cllxModel = vcmlogin.getCllxContentByName(cllxname);
                        carmodel.Jccs = dtTemp.Rows[0]["jycs"].ToString();
                        carmodel.CLID = dtTemp.Rows[0]["jylsh"].ToString();
                        carmodel.CLHP = dtTemp.Rows[0]["hphm"].ToString();
                        carmodel.Hpzl = dtTemp.Rows[0]["hpzl"].ToString();
                        // Fdjhm, Ppxh and CZ stay blank, because the table is not read for them.
                        carmodel.Fdjhm = "";
                        carmodel.Ppxh = "";
                        carmodel.YL7 = "";
                        carmodel.ZBZL = checkBoxZBZL.Checked;

                        carmodel.VIN = dtTemp.Rows[0]["clsbdh"].ToString();
                        carmodel.CPYS = dtTemp.Rows[0]["hpzl"].ToString();
                        carmodel.CZ ="";
                        carmodel.LWH = true;

                        if (carmodel.LWH)
                        {
                            
                            carmodel.LB = false;
                            carmodel.ZJ = backdata.Zj == "Y";
                        }
                        else
                        {
                            carmodel.LB = false;
                            carmodel.ZJ = false;
                        }
                        carmodel.ZBZL = backdata.Zz == "Y";
                      
                        // With ZJ on, zhzs is set to 1 without reading zs, and ZJ stays on.
                        if (carmodel.ZJ)
                        {
                            zhzs = 1;
                        }
                        int zzl = 0;
                        if (dtTemp.Rows[0]["zzl"].ToString() != "") zzl = int.Parse(dtTemp.Rows[0]["zzl"].ToString()); else zzl = 1000;
                        int bzc_lb = 0;
                        carmodel.LENGTHBZ = dtTemp.Rows[0]["cwkc"].ToString();
                        carmodel.WIDTHBZ = dtTemp.Rows[0]["cwkk"].ToString();
                        carmodel.HEIGHTBZ = dtTemp.Rows[0]["cwkg"].ToString();
                        carmodel.LBBZ = "";
                        // YL3 is only the four slashes, because zj is not read.
                        carmodel.YL3 = "////";
                        carmodel.HXLENGTHBZ = "";
                        carmodel.HXWIDTHBZ = "";
                        carmodel.HXHEIGHTBZ = "";
                        carmodel.YL4 = dtTemp.Rows[0]["zbzl"].ToString();
                        carmodel.DLSJ = DateTime.Now;
                        // YL1 is "1" for comboBoxJylb index 0.
                        if (comboBoxJylb.SelectedIndex == 0) carmodel.YL1 = "1"; else carmodel.YL1 = "0";

                        carmodel.YL6 = zzl.ToString("");
                        carmodel.YL8 = "";
                        carmodel.YL5 = "20000/3000/4200";
                        carmodel.UseXz = false;
                        carmodel.lengthWc = 50;
                        carmodel.widthWc = 50;
                        carmodel.heightWc = 50;
                        carmodel.zbzlWc = 100;
                        carmodel.lbWc = 50;

                        // Unlike the other blocks, a zs that is missing or not a whole number
                        // falls back to 2 with no message, so the search goes on. The bare catch
                        // also covers a missing zs column.
                        try
                        {
                            carmodel.zs = int.Parse(dtTemp.Rows[0]["zs"].ToString()); ;
                        }
                        catch
                        {
                            carmodel.zs= 2;

                        }

                        checkBoxLWH.Checked = carmodel.LWH;
                        checkBoxZJ.Checked = carmodel.ZJ;
                        checkBoxLB.Checked = carmodel.LB;
                        checkBoxZBZL.Checked = carmodel.ZBZL;
                        checkBoxHX.Checked = false;
                        Msg(labelPlate, panelplate, carmodel.CLHP, System.Drawing.Color.Yellow);
                        Msg(labelCllx, panelCLLX, carmodel.CLLX.Split('_')[1], System.Drawing.Color.Yellow);
                        Msg(labelzhsearchresult, panelzhsearchresult, carmodel.CLHP + "成功", System.Drawing.Color.Lime);
                        showCarInf(carmodel);
                        init_gb1589xz(carmodel);
                    }
                    else
                    {
                        Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败:" + jclx, System.Drawing.Color.Yellow);
                        return;
                    }

                }
                catch
                {
                    Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败", System.Drawing.Color.Yellow);
                    return;

                }
            }
            #endregion

            #region   点击运行查询按钮 武功
            // Block for the net mode served by wginterface, which has two query methods chosen by
            // backdata.Area.
            if (backdata.NetMode == netmode_万国联网)
            {

                try
                {

                    Msg(labelzhsearchresult, panelzhsearchresult, "查询中...", Color.Lime);
                    string returnMessageCV = "";
                    string jclx = "";
                    System.Data.DataTable dtTemp = null;
                    // Area 3 calls GetVehicleInfHN, which also takes jylx, the textBoxZhclsbm text
                    // and stationinfdata.Jyjgbh. Any other area calls GetVehicleInf with only the
                    // plate text and the plate-type code.
                    if (backdata.Area == 3)
                    {
                        string jylx = "";
                        // jylx is the comboBoxJylb text before its first '-': "AB-CD" gives "AB",
                        // and text without '-' is passed whole.
                        jylx = comboBoxJylb.Text.Split('-')[0];
                        dtTemp = wginterface.GetVehicleInfHN
                        (
                        jylx,
                        textBoxZhhphm.Text.ToUpper(),
                        comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0],
                          textBoxZhclsbm.Text.ToUpper(), stationinfdata.Jyjgbh,
                          ref  returnMessageCV, ref jclx
                        );
                    }
                    else
                    {
                        dtTemp = wginterface.GetVehicleInf
                        (
                        textBoxZhhphm.Text.ToUpper(),
                        comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0],
                        ref  returnMessageCV, ref jclx
                        );
                    }

                    if (dtTemp != null && dtTemp.Rows.Count > 0)
                    {
                        ini.INIIO.saveLogInf("获取车辆信息成功" + dtTemp.Rows[0]["hphm"].ToString());
                        SYS_MODEL.carWaitModel carmodel = new SYS_MODEL.carWaitModel();
                        carmodel.STATIONID = stationid;
                        string cllxname = "";
                        ini.INIIO.saveLogInf("查询车辆类型代码：" + dtTemp.Rows[0]["cllx"].ToString());

                        if (dtTemp.Rows[0]["cllx"].ToString() == "")
                        {
                            ini.INIIO.saveLogInf("车辆类型代码为空");
                            cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                            carmodel.CLLX = "H11" + "_" + cllxname;
                        }
                        else
                        {
                            cllxname = vcmlogin.getNameByID(dtTemp.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                            if (cllxname != "" && cllxname != null)
                            {
                                carmodel.CLLX = dtTemp.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                            }
                            else
                            {
                                ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                carmodel.CLLX = "H11" + "_" + cllxname;
                            }
                        }

                        SYS_MODEL.cllxModel cllxModel = vcmlogin.getCllxContentByName(cllxname);
                        carmodel.Jccs = dtTemp.Rows[0]["jycs"].ToString();
                        carmodel.CLID = dtTemp.Rows[0]["jylsh"].ToString();
                        carmodel.CLHP = dtTemp.Rows[0]["hphm"].ToString();
                        carmodel.Hpzl = dtTemp.Rows[0]["hpzl"].ToString();
                        carmodel.Fdjhm = dtTemp.Rows[0]["fdjh"].ToString();
                        carmodel.Ppxh = dtTemp.Rows[0]["clpp1"].ToString() ;
                        carmodel.YL7 = "";
                        carmodel.ZBZL = checkBoxZBZL.Checked;

                        carmodel.VIN = dtTemp.Rows[0]["clsbdh"].ToString();
                        carmodel.CPYS = dtTemp.Rows[0]["hpzl"].ToString();
                        carmodel.CZ = dtTemp.Rows[0]["syr"].ToString();
                       
                        carmodel.LWH = true;

                        if (carmodel.LWH)
                        {
                            // LB copies checkBoxLB here, so writing it back to the check box later
                            // leaves the box as it was.
                            if (checkBoxLB.Checked)
                                carmodel.LB = true;
                            else
                                carmodel.LB = false;
                            carmodel.ZJ = backdata.Zj == "Y";
                           
                        }
                        else
                        {
                            carmodel.LB = false;
                            carmodel.ZJ = false;
                        }
                        carmodel.ZBZL = backdata.Zz == "Y";
                            // With ZJ on, zs is parsed into zhzs. Failure switches ZJ off and sets
                            // zhzs to 1.
                            if (carmodel.ZJ)
                            {
                                if (!int.TryParse(dtTemp.Rows[0]["zs"].ToString(), out zhzs))
                                {
                                    carmodel.ZJ = false;
                                    zhzs = 1;

                                }
                            }



                        int zzl = 0;
                        if (dtTemp.Rows[0]["zzl"].ToString() != "") zzl = int.Parse(dtTemp.Rows[0]["zzl"].ToString()); else zzl = 1000;
                        int bzc_lb = 0;
                        carmodel.LENGTHBZ = dtTemp.Rows[0]["cwkc"].ToString();
                        carmodel.WIDTHBZ = dtTemp.Rows[0]["cwkk"].ToString();
                        carmodel.HEIGHTBZ = dtTemp.Rows[0]["cwkg"].ToString();
                        // LBBZ takes hxnbgd when it is not blank. hxnbgd is a required column in
                        // this block; a table without it throws into the catch below.
                        if (dtTemp.Rows[0]["hxnbgd"].ToString() != "")
                            carmodel.LBBZ = dtTemp.Rows[0]["hxnbgd"].ToString();
                        else
                            carmodel.LBBZ = "";
                        carmodel.YL3 = dtTemp.Rows[0]["zj"].ToString() + "////";
                        carmodel.HXLENGTHBZ = "";
                        carmodel.HXWIDTHBZ = "";
                        carmodel.HXHEIGHTBZ = "";
                        // YL4 is blank, because zbzl is not read in this block.
                        carmodel.YL4 = "";
                        carmodel.DLSJ = DateTime.Now;
                        if (comboBoxJylb.SelectedIndex == 0) carmodel.YL1 = "1"; else carmodel.YL1 = "0";

                        carmodel.YL6 = zzl.ToString("");
                        carmodel.YL8 = "";
                        carmodel.YL5 = "20000/3000/4200";
                        carmodel.UseXz = false;
                        carmodel.lengthWc = 50;
                        carmodel.widthWc = 50;
                        carmodel.heightWc = 50;
                        carmodel.zbzlWc = 100;
                        carmodel.lbWc = 50;

                        // A non-numeric zs stops the search with a message box.
                        try
                        {
                            carmodel.zs = int.Parse(dtTemp.Rows[0]["zs"].ToString()); ;
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show("轴数非数字");
                            return;

                        }

                        checkBoxLWH.Checked = carmodel.LWH;
                        checkBoxZJ.Checked = carmodel.ZJ;
                        checkBoxLB.Checked = carmodel.LB;
                        checkBoxZBZL.Checked = carmodel.ZBZL;
                        checkBoxHX.Checked = false;
                        Msg(labelPlate, panelplate, carmodel.CLHP, System.Drawing.Color.Yellow);
                        Msg(labelCllx, panelCLLX, carmodel.CLLX.Split('_')[1], System.Drawing.Color.Yellow);
                        Msg(labelzhsearchresult, panelzhsearchresult, carmodel.CLHP + "成功", System.Drawing.Color.Lime);
                        showCarInf(carmodel);
                        init_gb1589xz(carmodel);
                    }
                    else
                    {
                        Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败:" + jclx, System.Drawing.Color.Yellow);

                        return;
                    }

                }
                catch (Exception errMsgCV)
                {
                    // Unlike the others, this block's catch shows the exception message in the
                    // status and writes it to the XML log through saveXmlLogInf.
                    Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败:节点异常:" + errMsgCV.Message, System.Drawing.Color.Yellow);
                    ini.INIIO.saveXmlLogInf("节点异常: " + errMsgCV.Message);
                    return;

                }
            }
            #endregion

            #region   点击运行查询按钮 康士柏
            // Block for the net mode served by ksbinterface.GetVehicleInf. It has the same
            // arguments and mapping as the first block, except that Ppxh is clpp1 alone.
            if (backdata.NetMode == netmode_康士柏联网)
            {

                try
                {

                    Msg(labelzhsearchresult, panelzhsearchresult, "查询中...", Color.Lime);
                    string returnMessageCV = "";
                    string jclx = "";
                    System.Data.DataTable dtTemp = ksbinterface.GetVehicleInf
                    (
                    textBoxZhhphm.Text.ToUpper(),
                    comboBoxZhhpzl.Text.Split('(')[1].Split(')')[0],
                    textBoxZhclsbm.Text.ToUpper(), stationinfdata.Jyjgbh, ref  returnMessageCV, ref jclx
                    );

                    if (dtTemp != null && dtTemp.Rows.Count > 0)
                    {
                        ini.INIIO.saveLogInf("获取车辆信息成功" + dtTemp.Rows[0]["hphm"].ToString());
                        SYS_MODEL.carWaitModel carmodel = new SYS_MODEL.carWaitModel();
                        carmodel.STATIONID = stationid;
                        string cllxname = "";
                        ini.INIIO.saveLogInf("查询车辆类型代码：" + dtTemp.Rows[0]["cllx"].ToString());

                        if (dtTemp.Rows[0]["cllx"].ToString() == "")
                        {
                            ini.INIIO.saveLogInf("车辆类型代码为空");
                            cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                            carmodel.CLLX = "H11" + "_" + cllxname;
                        }
                        else
                        {
                            cllxname = vcmlogin.getNameByID(dtTemp.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                            if (cllxname != "" && cllxname != null)
                            {
                                carmodel.CLLX = dtTemp.Rows[0]["cllx"].ToString() + "_" + cllxname;
                                ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                            }
                            else
                            {
                                ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                carmodel.CLLX = "H11" + "_" + cllxname;
                            }
                        }

                        SYS_MODEL.cllxModel cllxModel = vcmlogin.getCllxContentByName(cllxname);
                        carmodel.Jccs = dtTemp.Rows[0]["jycs"].ToString();
                        carmodel.CLID = dtTemp.Rows[0]["jylsh"].ToString();
                        carmodel.CLHP = dtTemp.Rows[0]["hphm"].ToString();
                        carmodel.Hpzl = dtTemp.Rows[0]["hpzl"].ToString();
                        carmodel.Fdjhm = dtTemp.Rows[0]["fdjh"].ToString();
                        carmodel.Ppxh = dtTemp.Rows[0]["clpp1"].ToString();
                        carmodel.YL7 = "";
                        carmodel.ZBZL = checkBoxZBZL.Checked;

                        carmodel.VIN = dtTemp.Rows[0]["clsbdh"].ToString();
                        carmodel.CPYS = dtTemp.Rows[0]["hpzl"].ToString();
                        carmodel.CZ = dtTemp.Rows[0]["syr"].ToString();
                       
                        carmodel.LWH = true;

                        if (carmodel.LWH)
                        {
                         
                            carmodel.LB = false;
                            carmodel.ZJ = backdata.Zj == "Y";
                        }
                        else
                        {
                       
                            carmodel.LB = false;
                            carmodel.ZJ = false;
                        }
                        carmodel.ZBZL = backdata.Zz == "Y";
                       
                        // With ZJ on, zs is parsed into zhzs. Failure switches ZJ off and sets
                        // zhzs to 1.
                        if (carmodel.ZJ)
                        {
                            if (!int.TryParse(dtTemp.Rows[0]["zs"].ToString(), out zhzs))
                            {
                                carmodel.ZJ = false;
                                zhzs = 1;
                            }
                        }
                        int zzl = 0;
                        if (dtTemp.Rows[0]["zzl"].ToString() != "") zzl = int.Parse(dtTemp.Rows[0]["zzl"].ToString()); else zzl = 1000;
                        int bzc_lb = 0;
                        carmodel.LENGTHBZ = dtTemp.Rows[0]["cwkc"].ToString();
                        carmodel.WIDTHBZ = dtTemp.Rows[0]["cwkk"].ToString();
                        carmodel.HEIGHTBZ = dtTemp.Rows[0]["cwkg"].ToString();
                        carmodel.LBBZ = "";
                        carmodel.YL3 = dtTemp.Rows[0]["zj"].ToString() + "////";
                        carmodel.HXLENGTHBZ = "";
                        carmodel.HXWIDTHBZ = "";
                        carmodel.HXHEIGHTBZ = "";
                      
                        carmodel.YL4 = dtTemp.Rows[0]["zbzl"].ToString();
                        carmodel.DLSJ = DateTime.Now;
                        // YL1 comes from jylb: exactly "00" gives "1".
                        if (dtTemp.Rows[0]["jylb"].ToString() == "00") carmodel.YL1 = "1"; else carmodel.YL1 = "0";

                        carmodel.YL6 = zzl.ToString("");
                        carmodel.YL8 = "";
                        carmodel.YL5 = "20000/3000/4200";
                        carmodel.UseXz = false;
                        carmodel.lengthWc = 50;
                        carmodel.widthWc = 50;
                        carmodel.heightWc = 50;
                        carmodel.zbzlWc = 100;
                        carmodel.lbWc = 50;

                        try
                        {
                            // A non-numeric zs stops the search with a message box.
                            carmodel.zs = int.Parse(dtTemp.Rows[0]["zs"].ToString()); ;
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show("轴数非数字");
                            return;
                        }
                    
                        checkBoxLWH.Checked = carmodel.LWH;
                        checkBoxZJ.Checked = carmodel.ZJ;
                        checkBoxLB.Checked = carmodel.LB;
                        checkBoxZBZL.Checked = carmodel.ZBZL;
                        checkBoxHX.Checked = false;
                        Msg(labelPlate, panelplate, carmodel.CLHP, System.Drawing.Color.Yellow);
                        Msg(labelCllx, panelCLLX, carmodel.CLLX.Split('_')[1], System.Drawing.Color.Yellow);
                        Msg(labelzhsearchresult, panelzhsearchresult, carmodel.CLHP + "成功", System.Drawing.Color.Lime);
                        showCarInf(carmodel);
                        init_gb1589xz(carmodel);
                    }
                    else
                    {
                        Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败:" + jclx, System.Drawing.Color.Yellow);
                        return;
                    }

                }
                catch
                {
                    Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhhphm.Text.ToUpper() + "失败", System.Drawing.Color.Yellow);
                    return;

                }
            }
            #endregion

            #region   点击运行查询按钮 益中祥
            // Block for the net mode served by yzxinterface, which returns a delimited string
            // instead of a table. The reply is split on '-' and then '|', and fields are picked by
            // position.
            if (backdata.NetMode == netmode_益中祥联网)
            {
                try
                {
                    // Written to the XML log before the status changes.
                    ini.INIIO.saveXmlLogInf("开始查询车辆信息");
                    Msg(labelzhsearchresult, panelzhsearchresult, "查询中...", Color.Lime);
                    // The request carries the textBoxZhclsbm text as typed, without upper-casing,
                    // followed by the two fixed values "by1" and "by2".
                    string[] sendData = new string[] { textBoxZhclsbm.Text, "by1", "by2" };
                    string returnMessData = "";
                    // SendInfo is called with the command "get_vehinfor", and its return string is
                    // the reply parsed below. A null return throws at the first Split and ends in
                    // the catch.
                    string tempSocketReturnString = yzxinterface.SendInfo("get_vehinfor", sendData, out returnMessData);

                    // The first '-'-separated part must be exactly "1" for success. Only the part
                    // between the first and second '-' is parsed, so a '-' inside the data cuts it
                    // there. A reply without any '-' fails on GetValue(1) with
                    // IndexOutOfRangeException and ends in the catch.
                    if (tempSocketReturnString.Split('-').GetValue(0).ToString() == "1")
                    {

                        string tempInData = tempSocketReturnString.Split('-').GetValue(1).ToString();

                    
                        // Fields are separated by '|' and picked by position, and position 10 is
                        // the vehicle-type code. A reply with fewer than eleven fields throws
                        // IndexOutOfRangeException here.
                        string cllxid = tempInData.Split('|').GetValue(10).ToString();

                        // Field 0 is logged as the plate.
                        ini.INIIO.saveLogInf("获取车辆信息成功" + tempInData.Split('|').GetValue(0).ToString());
                        SYS_MODEL.carWaitModel carmodel = new SYS_MODEL.carWaitModel();
                        carmodel.STATIONID = stationid;
                        string cllxname = "";
                        ini.INIIO.saveLogInf("查询车辆类型代码：" + cllxid);

                        if (cllxid == "")
                        {
                            ini.INIIO.saveLogInf("车辆类型代码为空");
                            cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                            carmodel.CLLX = "H11" + "_" + cllxname;
                        }
                        else
                        {
                            cllxname = vcmlogin.getNameByID(cllxid, "车辆类型", "ID");
                            if (cllxname != "" && cllxname != null)
                            {
                                carmodel.CLLX = cllxid + "_" + cllxname;
                                ini.INIIO.saveLogInf("查询到车辆类型：" + cllxname);
                            }
                            else
                            {
                                ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cllxname);
                                cllxname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                carmodel.CLLX = "H11" + "_" + cllxname;
                            }
                        }

                        SYS_MODEL.cllxModel cllxModel = vcmlogin.getCllxContentByName(cllxname);
                        // Jccs is blank, and CLID is the typed textBoxZhclsbm text; both differ
                        // from the table-based blocks.
                        carmodel.Jccs = "";
                        carmodel.CLID = textBoxZhclsbm.Text;
                        // Positions used: 0 plate, 1 plate type (also CPYS), 2 VIN, 4 Ppxh, 5 YL4,
                        // 6 to 8 dimensions, 13 zs, 14 the YL1 test. Each access splits tempInData
                        // again.
                        carmodel.CLHP = tempInData.Split('|').GetValue(0).ToString();
                        carmodel.Hpzl = tempInData.Split('|').GetValue(1).ToString();
                        carmodel.Fdjhm = "";
                        carmodel.Ppxh = tempInData.Split('|').GetValue(4).ToString();
                        carmodel.YL7 = "";
                        carmodel.ZBZL = checkBoxZBZL.Checked;

                        carmodel.VIN = tempInData.Split('|').GetValue(2).ToString();
                        carmodel.CPYS = tempInData.Split('|').GetValue(1).ToString();
                        carmodel.CZ = "";
                        carmodel.LWH = true;

                        if (carmodel.LWH)
                        {
                          
                            carmodel.LB = false;
                            carmodel.ZJ = backdata.Zj == "Y";
                        }
                        else
                        {
                            
                            carmodel.LB = false;
                            carmodel.ZJ = false;
                        }
                        carmodel.ZBZL = backdata.Zz == "Y";
                            if (carmodel.ZJ)
                            {
                                // Field 13 is zs. When ZJ is on and it does not parse, ZJ is
                                // cleared and zhzs is set to 1.
                                if (!int.TryParse(tempInData.Split('|').GetValue(13).ToString(), out zhzs))
                                {
                                    carmodel.ZJ = false;
                                    zhzs = 1;
                                }
                            }

                        // Dimensions are copied from fields 6, 7 and 8 without validation.
                        carmodel.LENGTHBZ = tempInData.Split('|').GetValue(6).ToString();
                        carmodel.WIDTHBZ = tempInData.Split('|').GetValue(7).ToString();
                        carmodel.HEIGHTBZ = tempInData.Split('|').GetValue(8).ToString();
                        carmodel.LBBZ = "";
                        carmodel.YL3 = "////";
                        carmodel.HXLENGTHBZ = "";
                        carmodel.HXWIDTHBZ = "";
                        carmodel.HXHEIGHTBZ = "";
                        carmodel.YL4 = tempInData.Split('|').GetValue(5).ToString();
                        carmodel.DLSJ = DateTime.Now;
                        // A field equal to "00" sets YL1 to "1"; anything else gives "0".
                        if (tempInData.Split('|').GetValue(14).ToString() == "00") carmodel.YL1 = "1"; else carmodel.YL1 = "0";

                        // YL6 is fixed at "1000", because no reply field is read for it.
                        carmodel.YL6 = "1000";
                        carmodel.YL8 = "";
                        carmodel.YL5 = "20000/3000/4200";
                        carmodel.UseXz = false;
                        carmodel.lengthWc = 50;
                        carmodel.widthWc = 50;
                        carmodel.heightWc = 50;
                        carmodel.zbzlWc = 100;
                        carmodel.lbWc = 50;

                        try
                        {
                            // Field 13 must parse for the model. Otherwise a message box stops the
                            // search.
                            carmodel.zs = int.Parse(tempInData.Split('|').GetValue(13).ToString()); ;
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show("轴数非数字");
                            return;

                        }

                        checkBoxLWH.Checked = carmodel.LWH;
                        checkBoxZJ.Checked = carmodel.ZJ;
                        checkBoxLB.Checked = carmodel.LB;
                        checkBoxZBZL.Checked = carmodel.ZBZL;
                        checkBoxHX.Checked = false;
                        Msg(labelPlate, panelplate, carmodel.CLHP, System.Drawing.Color.Yellow);
                        Msg(labelCllx, panelCLLX, carmodel.CLLX.Split('_')[1], System.Drawing.Color.Yellow);
                        Msg(labelzhsearchresult, panelzhsearchresult, carmodel.CLHP + "成功", System.Drawing.Color.Lime);
                        showCarInf(carmodel);
                        init_gb1589xz(carmodel);

                    }
                    else
                    {
                        // The failure text shows the typed textBoxZhclsbm text and the part of the
                        // reply after the first '-'.
                        Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhclsbm.Text.ToUpper() + "查询失败:" + tempSocketReturnString.Split('-').GetValue(1).ToString(), System.Drawing.Color.Yellow);

                        return;
                    }
                }
                catch
                {
                    // This catch shows the textBoxZhclsbm text with a failure suffix. It is the
                    // last block, so the handler ends either way.
                    Msg(labelzhsearchresult, panelzhsearchresult, textBoxZhclsbm.Text.ToUpper() + "失败", System.Drawing.Color.Yellow);

                }
            }
            #endregion

           
        }


       

    }

}
