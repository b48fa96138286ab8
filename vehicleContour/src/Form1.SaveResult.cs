/*
 * Saves the outcome of a vehicle inspection. saveCarDetectedWithoutLWH builds a four-part limit
 * string in YL5 and copies measured values from vehicleprofile and carTested into a recordModel.
 * It then saves the images and contour data and stores the record through vcmlogin, returning the
 * new LSH or "-2". saveResultToFile unpacks a recordModel laid out this way, splitting on ';',
 * '/', '(', '%' and '×', and merges in any manual-correction history to fill resultdataini for
 * carinfinicontrol.writeTestResult. saveZbzlToCd is independent of both: it inserts or updates one
 * row in a separate OLE DB database, matched on VIN and an empty JCBH.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SYS_MODEL;
using System.IO;
using System.Management;
using System.IO.Ports;
using System.Text.RegularExpressions;
using Microsoft.Reporting.WinForms;
using Dynamometer;
using configIni;
using System.Timers;
using System.Drawing.Printing;
using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.UI;
using ini;


namespace vehicleContour
{
    public partial class Form1 : Form
    {
        //给驰达管理系统保存整备质量数据
        private void  saveZbzlToCd(string pzlx,string pzhm,string vin,string zbzl,DateTime jcrq)
        {
            // Any failure from reading the .udl file through opening the connection lands in the
            // outer catch and is only logged; the caller receives no sign that nothing was saved.
            try
            {
              
                System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection();
                string sline ="";
                string udlPath = System.Windows.Forms.Application.StartupPath + "\\驰达整备质量数据库.udl";
                StreamReader sr = new StreamReader(udlPath, Encoding.Default);                
                string MySqlConnStrValue;
                System.Data.OleDb.OleDbCommand cmd;
                System.Data.OleDb.OleDbTransaction tr;
                //读取第三行的链接数据库语段
                for (int i = 0; i < 3; i++)
                {
                    sline = sr.ReadLine();
                }
                // A .udl file keeps its OLE DB connection string on its third line, after the
                // [oledb] header and a comment line, so the value kept from the loop is that
                // string; a file with fewer than three lines leaves null here and Open then throws
                // into the outer catch.
                MySqlConnStrValue = sline;
                conn.ConnectionString = MySqlConnStrValue;
                conn.Open(); //链接数据库
                cmd = conn.CreateCommand();
                tr = conn.BeginTransaction();
                cmd.Transaction = tr;
                tr.Rollback();

                try
                {
                    INIIO.saveLogInf("连接数据库成功");
                    // OLE DB binds '?' placeholders by position, not by name, so the '@' names
                    // given to AddWithValue below are only labels and each command's parameters
                    // must be added in the same order as its placeholders.
                    string selectcmd = "select * from [zbzl] where vin =? and JCBH=''";//驰达验车前表格为空
                    string updatecmd = "update [zbzl] set pzlx=?,pzhm=?,zbzl=?,jcrq=? where vin =? and JCBH=''";                   
                    string insertcmd = "insert into [zbzl] (pzlx,pzhm,vin,zbzl,jcrq,JCBH) values (?,?,?,?,?,'')";
                    System.Data.OleDb.OleDbCommand cmd1 = new System.Data.OleDb.OleDbCommand(selectcmd, conn);
                    // A null argument is sent as DBNull.Value because in ADO.NET a parameter whose
                    // value is null counts as not supplied; the same pattern guards every string
                    // argument below.
                    cmd1.Parameters.AddWithValue("@vin", (object)vin ?? DBNull.Value);
                    // ExecuteScalar returns null only when the query yields no rows; a matching
                    // row whose first column is NULL returns DBNull.Value and still takes the
                    // update branch.
                    if (cmd1.ExecuteScalar() != null)//驰达数据库中存在该车辆的VIN记录
                    {
                        System.Data.OleDb.OleDbDataAdapter myCommand = new System.Data.OleDb.OleDbDataAdapter();
                        // The update statement is placed in the adapter's InsertCommand slot but
                        // run directly with ExecuteNonQuery, so the adapter only holds the
                        // command; its parameters must follow pzlx, pzhm, zbzl, jcrq, vin to match
                        // the SET list and then the WHERE clause.
                        myCommand.InsertCommand = new System.Data.OleDb.OleDbCommand(updatecmd, conn);
                        myCommand.InsertCommand.CommandText = updatecmd;
                        myCommand.InsertCommand.Parameters.AddWithValue("@pzlx", (object)pzlx ?? DBNull.Value);
                        myCommand.InsertCommand.Parameters.AddWithValue("@pzhm", (object)pzhm ?? DBNull.Value);
                        myCommand.InsertCommand.Parameters.AddWithValue("@zbzl", (object)zbzl ?? DBNull.Value);
                        // The date is passed as text in yyyy-MM-dd HH:mm:ss form with a 24-hour
                        // clock, not as a DateTime value.
                        myCommand.InsertCommand.Parameters.AddWithValue("@jcrq", jcrq.ToString("yyyy-MM-dd HH:mm:ss"));
                        myCommand.InsertCommand.Parameters.AddWithValue("@vin", (object)vin ?? DBNull.Value);
                        myCommand.InsertCommand.ExecuteNonQuery();
                        myCommand.Dispose();
                        INIIO.saveLogInf("更新数据到驰达数据库成功");
                    }
                    else
                    {
                        System.Data.OleDb.OleDbDataAdapter myCommand = new System.Data.OleDb.OleDbDataAdapter();
                        // A new row gets JCBH set to an empty string so later calls find it
                        // through the same JCBH='' filter; here the parameter order is pzlx, pzhm,
                        // vin, zbzl, jcrq, matching the column list.
                        myCommand.InsertCommand = new System.Data.OleDb.OleDbCommand(insertcmd, conn);
                        myCommand.InsertCommand.CommandText = insertcmd;
                        myCommand.InsertCommand.Parameters.AddWithValue("@pzlx", (object)pzlx ?? DBNull.Value);
                        myCommand.InsertCommand.Parameters.AddWithValue("@pzhm", (object)pzhm ?? DBNull.Value);
                        myCommand.InsertCommand.Parameters.AddWithValue("@vin", (object)vin ?? DBNull.Value);
                        myCommand.InsertCommand.Parameters.AddWithValue("@zbzl", (object)zbzl ?? DBNull.Value);
                        myCommand.InsertCommand.Parameters.AddWithValue("@jcrq", jcrq.ToString("yyyy-MM-dd HH:mm:ss"));
                        myCommand.InsertCommand.ExecuteNonQuery();
                        myCommand.Dispose();
                        INIIO.saveLogInf("插入数据到驰达数据库成功");
                    }
                }
                catch (Exception ex1)
                {
                    INIIO.saveLogInf("插入数据到驰达数据库过程发生异常:" + ex1.Message);
                    tr.Rollback();
                }
                conn.Close();
            }
            catch (Exception ex)
            {
                INIIO.saveLogInf("链接到驰达数据库失败:" + ex.Message);
            }
        }
        //保存不测量外廓尺寸的车辆测试记录
        private string saveCarDetectedWithoutLWH(cllxModel model)
        {
            string judgeRule = "";
            recordModel recordmodel;
            int index;
            IMAGEModel imageforvehicle;
            string vehicleimagePath, vehicleimageBackPath;
            string frontlaserpath, backlaserpath;
            // YL1 equal to "0" selects the unprefixed, lb and zj settings; any other value selects
            // the xc, xclb and xczj settings, matching the label written to recordmodel.YL1 below.
            if (carTested.YL1 == "0")
            {
                if (judgeconfigdata.IsAbsAndRelative)
                {
                    // Example: with IsAbsAndRelative true, both halves enabled, AbsErrorValue 50
                    // and RelativeErrorValue 1, the text is "50且1.0%"; the relative value is
                    // always printed with one decimal, the absolute one with its default ToString.
                    if (judgeconfigdata.AbsErrorEnable && judgeconfigdata.RelativeErrorEnable)
                    {
                        judgeRule = judgeconfigdata.AbsErrorValue.ToString()+ "且" + judgeconfigdata.RelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.AbsErrorEnable == false && judgeconfigdata.RelativeErrorEnable == true)
                    {
                        judgeRule = judgeconfigdata.RelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.AbsErrorEnable == true && judgeconfigdata.RelativeErrorEnable == false)
                    {
                        judgeRule = judgeconfigdata.AbsErrorValue.ToString();
                    }
                    else
                    {
                        // With both halves disabled the segment is empty, but the ';' appended
                        // after it still keeps the number of segments fixed for the split in
                        // saveResultToFile.
                        judgeRule = "";
                    }
                }
                else
                {
                    if (judgeconfigdata.AbsErrorEnable && judgeconfigdata.RelativeErrorEnable)
                    {
                        judgeRule = judgeconfigdata.AbsErrorValue.ToString() + "或" + judgeconfigdata.RelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.AbsErrorEnable == false && judgeconfigdata.RelativeErrorEnable == true)
                    {
                        judgeRule = judgeconfigdata.RelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.AbsErrorEnable == true && judgeconfigdata.RelativeErrorEnable == false)
                    {
                        judgeRule = judgeconfigdata.AbsErrorValue.ToString();
                    }
                    else
                    {
                        judgeRule = "";
                    }
                }
                // Each ';' closes one segment so saveResultToFile can read the limits by position:
                // segment 0 feeds the length, width and height limits, segment 1 the lb limit and
                // segment 2 the zj limit.
                judgeRule = judgeRule + ";";

                // Same rules applied to the lb-prefixed settings, appended after the first
                // separator as the second segment.
                if (judgeconfigdata.lbIsAbsAndRelative)
                {
                    if (judgeconfigdata.lbAbsErrorEnable && judgeconfigdata.lbRelativeErrorEnable)
                    {
                        judgeRule = judgeRule + judgeconfigdata.lbAbsErrorValue.ToString() + "且" + judgeconfigdata.lbRelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.lbAbsErrorEnable == false && judgeconfigdata.lbRelativeErrorEnable == true)
                    {
                        judgeRule = judgeRule + judgeconfigdata.lbRelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.lbAbsErrorEnable == true && judgeconfigdata.lbRelativeErrorEnable == false)
                    {
                        judgeRule = judgeRule + judgeconfigdata.lbAbsErrorValue.ToString();
                    }
                    else
                    {
                        judgeRule = judgeRule + "";
                    }
                }
                else
                {
                    if (judgeconfigdata.lbAbsErrorEnable && judgeconfigdata.lbRelativeErrorEnable)
                    {
                        judgeRule = judgeRule + judgeconfigdata.lbAbsErrorValue.ToString() + "或" + judgeconfigdata.lbRelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.lbAbsErrorEnable == false && judgeconfigdata.lbRelativeErrorEnable == true)
                    {
                        judgeRule = judgeRule + judgeconfigdata.lbRelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.lbAbsErrorEnable == true && judgeconfigdata.lbRelativeErrorEnable == false)
                    {
                        judgeRule = judgeRule + judgeconfigdata.lbAbsErrorValue.ToString();
                    }
                    else
                    {
                        judgeRule = judgeRule + "";
                    }
                }
                judgeRule = judgeRule + ";";

                // Same rules again for the zj-prefixed settings, giving the third segment; the
                // separator after it is added once for both branches further down.
                if (judgeconfigdata.zjIsAbsAndRelative)
                {
                    if (judgeconfigdata.zjAbsErrorEnable && judgeconfigdata.zjRelativeErrorEnable)
                    {
                        judgeRule = judgeRule + judgeconfigdata.zjAbsErrorValue.ToString() + "且" + judgeconfigdata.zjRelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.zjAbsErrorEnable == false && judgeconfigdata.zjRelativeErrorEnable == true)
                    {
                        judgeRule = judgeRule + judgeconfigdata.zjRelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.zjAbsErrorEnable == true && judgeconfigdata.zjRelativeErrorEnable == false)
                    {
                        judgeRule = judgeRule + judgeconfigdata.zjAbsErrorValue.ToString();
                    }
                    else
                    {
                        judgeRule = judgeRule + "";
                    }
                }
                else
                {
                    if (judgeconfigdata.zjAbsErrorEnable && judgeconfigdata.zjRelativeErrorEnable)
                    {
                        judgeRule = judgeRule + judgeconfigdata.zjAbsErrorValue.ToString() + "或" + judgeconfigdata.zjRelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.zjAbsErrorEnable == false && judgeconfigdata.zjRelativeErrorEnable == true)
                    {
                        judgeRule = judgeRule + judgeconfigdata.zjRelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.zjAbsErrorEnable == true && judgeconfigdata.zjRelativeErrorEnable == false)
                    {
                        judgeRule = judgeRule + judgeconfigdata.zjAbsErrorValue.ToString();
                    }
                    else
                    {
                        judgeRule = judgeRule + "";
                    }
                }
            }
            else
            {
                // Branch for any YL1 other than "0": the same '且' or '或' rules, read from the xc,
                // xclb and xczj settings, producing the same three segments.
                if (judgeconfigdata.xcIsAbsAndRelative)
                {
                    if (judgeconfigdata.xcAbsErrorEnable && judgeconfigdata.xcRelativeErrorEnable)
                    {
                        judgeRule = judgeconfigdata.xcAbsErrorValue.ToString() + "且" + judgeconfigdata.xcRelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.xcAbsErrorEnable == false && judgeconfigdata.xcRelativeErrorEnable == true)
                    {
                        judgeRule = judgeconfigdata.xcRelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.xcAbsErrorEnable == true && judgeconfigdata.xcRelativeErrorEnable == false)
                    {
                        judgeRule = judgeconfigdata.xcAbsErrorValue.ToString();
                    }
                    else
                    {
                        judgeRule = "";
                    }
                }
                else
                {
                    if (judgeconfigdata.xcAbsErrorEnable && judgeconfigdata.xcRelativeErrorEnable)
                    {
                        judgeRule = judgeconfigdata.xcAbsErrorValue.ToString()+ "或" + judgeconfigdata.xcRelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.xcAbsErrorEnable == false && judgeconfigdata.xcRelativeErrorEnable == true)
                    {
                        judgeRule = judgeconfigdata.xcRelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.xcAbsErrorEnable == true && judgeconfigdata.xcRelativeErrorEnable == false)
                    {
                        judgeRule = judgeconfigdata.xcAbsErrorValue.ToString();
                    }
                    else
                    {
                        judgeRule = "";
                    }
                }
                judgeRule = judgeRule + ";";

                if (judgeconfigdata.xclbIsAbsAndRelative)
                {
                    if (judgeconfigdata.xclbAbsErrorEnable && judgeconfigdata.xclbRelativeErrorEnable)
                    {
                        judgeRule = judgeRule + judgeconfigdata.xclbAbsErrorValue.ToString() + "且" + judgeconfigdata.xclbRelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.xclbAbsErrorEnable == false && judgeconfigdata.xclbRelativeErrorEnable == true)
                    {
                        judgeRule = judgeRule + judgeconfigdata.xclbRelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.xclbAbsErrorEnable == true && judgeconfigdata.xclbRelativeErrorEnable == false)
                    {
                        judgeRule = judgeRule + judgeconfigdata.xclbAbsErrorValue.ToString();
                    }
                    else
                    {
                        judgeRule = judgeRule + "";
                    }
                }
                else
                {
                    if (judgeconfigdata.xclbAbsErrorEnable && judgeconfigdata.xclbRelativeErrorEnable)
                    {
                        judgeRule = judgeRule + judgeconfigdata.xclbAbsErrorValue.ToString() +  "或" + judgeconfigdata.xclbRelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.xclbAbsErrorEnable == false && judgeconfigdata.xclbRelativeErrorEnable == true)
                    {
                        judgeRule = judgeRule + judgeconfigdata.xclbRelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.xclbAbsErrorEnable == true && judgeconfigdata.xclbRelativeErrorEnable == false)
                    {
                        judgeRule = judgeRule + judgeconfigdata.xclbAbsErrorValue.ToString() ;
                    }
                    else
                    {
                        judgeRule = judgeRule + "";
                    }
                }
                judgeRule = judgeRule + ";";

                if (judgeconfigdata.xczjIsAbsAndRelative)
                {
                    if (judgeconfigdata.xczjAbsErrorEnable && judgeconfigdata.xczjRelativeErrorEnable)
                    {
                        judgeRule = judgeRule + judgeconfigdata.xczjAbsErrorValue.ToString() + "且" + judgeconfigdata.xczjRelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.xczjAbsErrorEnable == false && judgeconfigdata.xczjRelativeErrorEnable == true)
                    {
                        judgeRule = judgeRule + judgeconfigdata.xczjRelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.xczjAbsErrorEnable == true && judgeconfigdata.xczjRelativeErrorEnable == false)
                    {
                        judgeRule = judgeRule + judgeconfigdata.xczjAbsErrorValue.ToString();
                    }
                    else
                    {
                        judgeRule = judgeRule + "";
                    }
                }
                else
                {
                    if (judgeconfigdata.xczjAbsErrorEnable && judgeconfigdata.xczjRelativeErrorEnable)
                    {
                        judgeRule = judgeRule + judgeconfigdata.xczjAbsErrorValue.ToString()  + "或" + judgeconfigdata.xczjRelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.xczjAbsErrorEnable == false && judgeconfigdata.xczjRelativeErrorEnable == true)
                    {
                        judgeRule = judgeRule + judgeconfigdata.xczjRelativeErrorValue.ToString("0.0") + "%";
                    }
                    else if (judgeconfigdata.xczjAbsErrorEnable == true && judgeconfigdata.xczjRelativeErrorEnable == false)
                    {
                        judgeRule = judgeRule + judgeconfigdata.xczjAbsErrorValue.ToString();
                    }
                    else
                    {
                        judgeRule = judgeRule + "";
                    }
                }
            }
            // After this separator comes the fourth segment, the mass limit, which is always
            // joined with '或' and ignores the enable flags, so a full YL5 can look like
            // "50且1.0%;20;30或1.0%;100或5.0%".
            judgeRule = judgeRule + ";";

            // The vehicle type text selects the mass limits: containing "轻型" or "微型" picks the Qwx
            // values, otherwise containing "低速" picks the Ds values, and anything else the Zzx
            // values; the first matching test wins.
            if (carTested.CLLX.Contains("轻型") || carTested.CLLX.Contains("微型"))
            {
                judgeRule = judgeRule + judgeconfigdata.QwxzzabsError.ToString() + "或" + judgeconfigdata.QwxzzrelError.ToString("0.0") + "%";
            }
            else if (carTested.CLLX.Contains("低速"))
            {
                judgeRule = judgeRule + judgeconfigdata.DszzabsError.ToString() +  "或" + judgeconfigdata.DszzrelError.ToString("0.0") + "%";
            }
            else
            {
                judgeRule = judgeRule + judgeconfigdata.ZzxzzabsError.ToString() +  "或" + judgeconfigdata.ZzxzzrelError.ToString("0.0") + "%";
            }

            recordmodel = new recordModel();
            recordmodel.CLID = carTested.CLID;
            // Only the text before the first '(' is kept, so "AB123(X)" is stored as "AB123"; a
            // value without '(' is copied unchanged.
            if(carTested.CLHP.Contains('('))
                recordmodel.CLHP = carTested.CLHP.Split('(')[0];
            else
                recordmodel.CLHP = carTested.CLHP;
            recordmodel.CLLX = carTested.CLLX;
            recordmodel.CZ = carTested.CZ;
            recordmodel.STATIONID = stationid;
            recordmodel.JCCS = "1";
            // The stored YL1 becomes a text label instead of the "0" flag, so code reading the
            // saved record cannot compare it with "0".
            recordmodel.YL1 = carTested.YL1 == "0" ? "车辆年检" : "新车上牌";
            recordmodel.VIN = carTested.VIN;
            // This placeholder is replaced by vehicleprofile.zj further down, so the stored YL4
            // comes from there.
            recordmodel.YL4 = "////;////;////;";
            recordmodel.YL5 = judgeRule;
            recordmodel.HPZL = "";
            recordmodel.CPYS = carTested.CPYS;
            recordmodel.LWH = carTested.LWH;
            recordmodel.LB = carTested.LB;
            recordmodel.ZJ = carTested.ZJ;
            recordmodel.ZBZL = carTested.ZBZL;
            recordmodel.YL6 = "///////";
            recordmodel.YL7 = carTested.YL6;
            recordmodel.YL8 = ccy + ";" + jsy;
            recordmodel.JCSJ = DateTime.Now;
            // The length, width and height fields are filled only when carTested.LWH is true; each
            // deviation field reads as absolute value then percentage, for example "12(0.5%)".
            if (carTested.LWH)
            {
                recordmodel.LENGTH = vehicleprofile.length.ToString();
                recordmodel.WIDTH = vehicleprofile.width.ToString();
                recordmodel.HEIGHT = vehicleprofile.height.ToString();
                recordmodel.LENGTHWC = vehicleprofile.lengthabswc + "(" + vehicleprofile.lengthwc.ToString() + "%)";
                recordmodel.WIDTHWC = vehicleprofile.widthabswc + "(" + vehicleprofile.widthwc.ToString() + "%)";
                recordmodel.HEIGHTWC = vehicleprofile.heightabswc + "(" + vehicleprofile.heightwc.ToString() + "%)";
            }
            else
            {
                recordmodel.LENGTH = "";
                recordmodel.WIDTH = "";
                recordmodel.HEIGHT = "";
                recordmodel.LENGTHWC = "";
                recordmodel.WIDTHWC = "";
                recordmodel.HEIGHTWC = "";
            }
            // LBWC joins both sides in the form "a(b%)/c(d%)", left first; when carTested.LB is
            // false all three fields stay empty.
            if (carTested.LB)
            {
                recordmodel.LBLEFT = vehicleprofile.leftSideBoard.ToString();
                recordmodel.LBRIGHT = vehicleprofile.rightSideBoard.ToString();
                recordmodel.LBWC = vehicleprofile.lbleftabswc + "(" + vehicleprofile.lbleftwc.ToString() + "%)/" + vehicleprofile.lbrightabswc + "(" + vehicleprofile.lbrightwc.ToString() + "%)";
            }
            else
            {
                recordmodel.LBLEFT = "";
                recordmodel.LBRIGHT = "";
                recordmodel.LBWC = "";
            }
            // The measured HX values and their deviations are always blank here, while the HX
            // standard and verdict fields still come from carTested and vehicleprofile.
            recordmodel.HXWIDTH = "";
            recordmodel.HXWIDTHWC = "";
            recordmodel.HXHEIGHTWC = "";
            recordmodel.HXHEIGHT = "";
            recordmodel.HXLENGTH = "";
            recordmodel.HXLENGTHWC = "";
            recordmodel.WIDTHBZ = ";";
            recordmodel.LENGTHBZ = ";";
            recordmodel.HEIGHTBZ = ";";
            recordmodel.LBBZ = carTested.LBBZ;
            recordmodel.HXWIDTHBZ = carTested.HXWIDTHBZ;
            recordmodel.HXLENGTHBZ = carTested.HXLENGTHBZ;
            recordmodel.HXHEIGHTBZ = carTested.HXHEIGHTBZ;
            recordmodel.LENGTHPD = "";
            recordmodel.WIDTHPD = "";
            recordmodel.HEIGHTPD = "";
            recordmodel.HXWIDTHPD = "";
            recordmodel.LBPD = vehicleprofile.lbpd;
            recordmodel.HXLENGTHPD = vehicleprofile.hxlengthpd;
            recordmodel.HXHEIGHTPD = vehicleprofile.hxheightpd;
            recordmodel.PDJG = vehicleprofile.totalpd;
            recordmodel.YL4 = vehicleprofile.zj;
            recordmodel.QYCZBZL = vehicleprofile.zbzlbzstirng;
            // GCZBZL is stored as "<deviation>;<verdict>", the layout that saveResultToFile splits
            // on ';' and then on '(' and '%'.
            recordmodel.GCZBZL = vehicleprofile.zbzlwcstring + ";" + vehicleprofile.zbzlpd;
            recordmodel.ZCZBZL = vehicleprofile.zbzlstring;
            Msg(labelRM, panelRM, recordmodel.ZCZBZL.ToString(), Color.Lime);
            // The station's running count in lshmodel.COUNT numbers the record; int.Parse throws
            // on a non-numeric count, and nothing in this method catches it.
            lshmodel = vcmlogin.getLineLshInf(stationid);
            index = int.Parse(lshmodel.COUNT);
            // When backdata.carinf is 0 the LSH is built locally: for station "01" and count 7 it
            // is "wk01", then JCSJ as yyMMdd, then "0007". Any other value reuses the vehicle's
            // CLID as the LSH.
            if (backdata.carinf == 0)
                recordmodel.LSH = "wk" + stationid + recordmodel.JCSJ.ToString("yyMMdd") + index.ToString("0000");
            else
                recordmodel.LSH = carTested.CLID;
            // The count is advanced and written back even when CLID was used as the LSH, so every
            // call that reaches this point moves the counter once.
            index++;
            vcmlogin.setLineLshCount(stationid, index.ToString());
            imageforvehicle = new IMAGEModel();
            imageforvehicle.LSH = recordmodel.LSH;
            vehicleimagePath = imageforvehicle.LSH + "Front.jpg";
            vehicleimageBackPath = imageforvehicle.LSH + "Back.jpg";
            // CreateVehiclePicturePath rewrites each file name by reference into the path that is
            // stored in IMAGEModel and used for the copies below.
            CreateVehiclePicturePath(startup, ref vehicleimagePath);
            CreateVehiclePicturePath(startup, ref vehicleimageBackPath);
            imageforvehicle.IMAGEFRONTDIR = vehicleimagePath;
            imageforvehicle.IMAGEBACKDIR = vehicleimageBackPath;

            // Dropping the last four characters removes ".jpg", so "…Front.jpg" becomes
            // "…FrontLaser.jpg" and the back image becomes "…BackLaser.jpg".
            frontlaserpath = vehicleimagePath.Remove(vehicleimagePath.Length - 4, 4) + "Laser.jpg";
            backlaserpath = vehicleimageBackPath.Remove(vehicleimageBackPath.Length - 4, 4) + "Laser.jpg";

            // An empty capture path skips the copy. The target is startup plus the stored path
            // without its first character, and an existing file is overwritten; File.Copy
            // exceptions are not caught in this method.
            if (FrontCapturePath != "")//复制高清摄像抓拍图片
            {
                File.Copy(FrontCapturePath, startup + vehicleimagePath.Remove(0, 1), true);
            }
            if (BackCapturePath != "")
            {
                File.Copy(BackCapturePath, startup + vehicleimageBackPath.Remove(0, 1), true);
            }
            vcmlogin.saveImageDir(imageforvehicle);
            // saveContourInf writes the contour data under this LSH and returns the written file's
            // path through filename; that path is kept in YL3 and also passed to printcontrol
            // below.
            INIIO.saveContourInf(contourToSaveData, vehicleAreaToSave, vehicle2DcontourToSave, recordmodel.LSH, ref filename);
            recordmodel.YL3 = filename;
            // vehicleLength and vehicleheight keep this test's measured length and height on the
            // form after the method returns.
            vehicleLength = vehicleprofile.length;
            vehicleheight = vehicleprofile.height;
            //保存激光水印和二维图像
            if (printcontrol.init_data(startup + filename.Remove(0, 1)))
            {
                // The two laser images are written to fixed names under picture, overwriting the
                // previous test's files. They are copied to the per-test laser paths only when
                // Picture2Dsaved is "Y", and nothing is written if init_data returns false.
                CvInvoke.cvSaveImage(startup + "\\picture\\laserFront.jpg", imgLaser1.Ptr,IntPtr.Zero);
                CvInvoke.cvSaveImage(startup + "\\picture\\laserTop.jpg", imgLaser2.Ptr,IntPtr.Zero);
                if (backdata.Picture2Dsaved == "Y")
                {
                    File.Copy(startup + "\\picture\\laserFront.jpg", frontlaserpath,true);
                    File.Copy(startup + "\\picture\\laserTop.jpg", backlaserpath, true);
                }                            
            }

        
            //更新数据库
            if (vcmlogin.saveCarDetect(recordmodel))
            {
                // carinfo.ini is deleted only when thisCarTestedCarInf is 3, and TestCmd.flag only
                // when it is 4, both only after the record saved; any other value leaves both
                // files in place.
                if (thisCarTestedCarInf == 3)
                {
                    if (File.Exists(@"C:\jcdatatxt\carinfo.ini"))
                        File.Delete(@"C:\jcdatatxt\carinfo.ini");
                }
                if (thisCarTestedCarInf == 4)
                {
                    if (File.Exists(@"C:\jcdatatxt\TestCmd.flag"))
                        File.Delete(@"C:\jcdatatxt\TestCmd.flag");
                }
                // Callers get the LSH on success and "-2" when saveCarDetect fails; the images,
                // contour file and advanced count remain in both cases.
                return imageforvehicle.LSH;
            }
            else
                return "-2";
        }
        //将轮廓尺寸检测结果写入文件
        private void saveResultToFile(recordModel recordmodel)
        {
            // Every exception below, including index errors from records that don't follow the
            // expected layouts, is caught and logged with the LSH, and writeTestResult is then not
            // called.
            try
            {
                // std starts as four copies of the raw YL5 so that a YL5 without ';' still gives
                // four entries; the regex-processed text replaces them only when a ';' is present.
                string[] std = new string[] { recordmodel.YL5, recordmodel.YL5, recordmodel.YL5, recordmodel.YL5 };
                // Each run of digits 1 to 9 is passed to OutPutMatch and replaced by what it
                // returns; a 0 breaks a run, so "105" is handled as "1" and "5".
                Regex reg = new Regex(@"([1-9]+)");
                string outPut = reg.Replace(recordmodel.YL5, OutPutMatch);
                // A YL5 built by saveCarDetectedWithoutLWH splits into four parts; fewer than four
                // make std[3] below throw into the catch.
                if (outPut.Contains(";"))
                    std = outPut.Split(';');
                // Units are inserted only before '或': "50或1.0%" becomes "50mm或1.0%" in the first
                // three entries and the mass entry gets "kg"; texts joined by '且' and single
                // limits get no unit.
                std[0] = std[0].Replace("或", "mm或");
                std[1] = std[1].Replace("或", "mm或");
                std[2] = std[2].Replace("或", "mm或");
                std[3] = std[3].Replace("或", "kg或");
                // Length, width and height limits all take entry 0 because a single segment of YL5
                // covers all three.
                resultdataini.长度限值 = std[0];
                resultdataini.宽度限值 = std[0];
                resultdataini.高度限值 = std[0];
                resultdataini.栏板高度限值 = std[1];
                resultdataini.轴距限值 = std[2];
                resultdataini.整备质量限值 = std[3];
                resultdataini.OutlookID = recordmodel.CLID;
                resultdataini.Lenth = recordmodel.LENGTH;
                resultdataini.Width = recordmodel.WIDTH;
                resultdataini.Height = recordmodel.HEIGHT;
                resultdataini.Leftheaderheight = recordmodel.LBLEFT;
                resultdataini.Rightheaderheight = recordmodel.LBRIGHT;
                // YL4's first ';' segment must hold at least four '/'-separated values, and YL4
                // needs at least four segments for Zjpd below.
                resultdataini.Zj1 = recordmodel.YL4.Split(';')[0].Split('/')[0];
                resultdataini.Zj2 = recordmodel.YL4.Split(';')[0].Split('/')[1];
                resultdataini.Zj3 = recordmodel.YL4.Split(';')[0].Split('/')[2];
                resultdataini.Zj4 = recordmodel.YL4.Split(';')[0].Split('/')[3];
                resultdataini.Vanlenght = recordmodel.HXLENGTH;
                resultdataini.Vanwidth = recordmodel.HXWIDTH;
                resultdataini.Vanheight = recordmodel.HXHEIGHT;
                resultdataini.Mass = recordmodel.ZCZBZL;
                resultdataini.Lengthpd = recordmodel.LENGTHPD;
                resultdataini.Widthpd = recordmodel.WIDTHPD;
                resultdataini.Heightpd = recordmodel.HEIGHTPD;
                resultdataini.Headerpd = recordmodel.LBPD;
                resultdataini.Zjpd = recordmodel.YL4.Split(';')[3];
                resultdataini.Masspd = recordmodel.GCZBZL.Split(';')[1];
                // The first GCZBZL segment has the form "deviation(percent%)": for "12(1.5%)" the
                // error is "12" and the percentage "1.5"; an empty segment gives empty strings for
                // both.
                resultdataini.整备质量误差 = recordmodel.GCZBZL.Split(';')[0] != "" ? recordmodel.GCZBZL.Split(';')[0].Split('(')[0] : "";
                resultdataini.整备质量百分比 = recordmodel.GCZBZL.Split(';')[0] != "" ? recordmodel.GCZBZL.Split(';')[0].Split('%')[0].Split('(')[1] : "";
                resultdataini.Totalpd = recordmodel.PDJG;
                resultdataini.TestTime = recordmodel.JCSJ.ToString("yyyy-MM-dd HH:mm:ss");
                // Only the first row of the modification history for this LSH is used; a null
                // table or one with no rows is written as uncorrected.
                System.Data.DataTable dt = vcmlogin.getAllModifyRecord(recordmodel.LSH).Tables[0];
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        // modifycontent is read as ';' segments: 1 holds the values before
                        // correction, 2 the values after, 3 four '×'-separated reasons for length,
                        // width, height and other, and 4 the details; fewer segments throw into
                        // the catch.
                        resultdataini.外廓实际测量值 = dt.Rows[0]["modifycontent"].ToString().Split(';')[1];
                        resultdataini.是否进行人工修正 = "Y";
                        resultdataini.长度修正原因 = dt.Rows[0]["modifycontent"].ToString().Split(';')[3].Split('×')[0];
                        resultdataini.宽度修正原因 = dt.Rows[0]["modifycontent"].ToString().Split(';')[3].Split('×')[1];
                        resultdataini.高度修正原因 = dt.Rows[0]["modifycontent"].ToString().Split(';')[3].Split('×')[2];
                        resultdataini.其他修正原因 = dt.Rows[0]["modifycontent"].ToString().Split(';')[3].Split('×')[3];
                        // modifytime is parsed and reformatted so the output always carries the
                        // yyyy-MM-dd HH:mm:ss form, whatever the database returned.
                        resultdataini.修正时间 = DateTime.Parse(dt.Rows[0]["modifytime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                        resultdataini.修正操作员 = dt.Rows[0]["username"].ToString();
                        resultdataini.修正前数据 = dt.Rows[0]["modifycontent"].ToString().Split(';')[1];
                        resultdataini.修正后数据 = dt.Rows[0]["modifycontent"].ToString().Split(';')[2];
                        resultdataini.修正数据明细 = dt.Rows[0]["modifycontent"].ToString().Split(';')[4];
                        resultdataini.修正原因 = "";
                        // Non-empty reasons are joined with '&' and the trailing '&' removed, so
                        // reasons "a", "", "c", "" become "a&c"; if all are empty the result stays
                        // empty.
                        if (resultdataini.长度修正原因 != "")
                        {
                            resultdataini.修正原因 += resultdataini.长度修正原因 + "&";
                        }
                        if (resultdataini.宽度修正原因 != "")
                        {
                            resultdataini.修正原因 += resultdataini.宽度修正原因 + "&";
                        }
                        if (resultdataini.高度修正原因 != "")
                        {
                            resultdataini.修正原因 += resultdataini.高度修正原因 + "&";
                        }
                        if (resultdataini.其他修正原因 != "")
                        {
                            resultdataini.修正原因 += resultdataini.其他修正原因 + "&";
                        }
                        if (resultdataini.修正原因 != "")
                            resultdataini.修正原因 = resultdataini.修正原因.Remove(resultdataini.修正原因.Length - 1, 1);
                    }
                    else
                    {
                        // Without a correction, the measured text is built as LENGTH×WIDTH×HEIGHT
                        // and also serves as the before-correction value; every correction field
                        // is reset so values from an earlier call do not carry over in
                        // resultdataini.
                        resultdataini.外廓实际测量值 = recordmodel.LENGTH.ToString() + "×" + recordmodel.WIDTH.ToString() + "×" + recordmodel.HEIGHT.ToString();
                        resultdataini.是否进行人工修正 = "N";
                        resultdataini.长度修正原因 = "";
                        resultdataini.宽度修正原因 = "";
                        resultdataini.高度修正原因 = "";
                        resultdataini.其他修正原因 = "";
                        resultdataini.修正时间 = "";
                        resultdataini.修正操作员 = "";
                        resultdataini.修正前数据 = resultdataini.外廓实际测量值;
                        resultdataini.修正后数据 = "";
                        resultdataini.修正数据明细 = "";
                        resultdataini.修正原因 = "";
                    }
                }
                else
                {
                    // A null table gets the same uncorrected values as an empty one.
                    resultdataini.外廓实际测量值 = recordmodel.LENGTH.ToString() + "×" + recordmodel.WIDTH.ToString() + "×" + recordmodel.HEIGHT.ToString();
                    resultdataini.是否进行人工修正 = "N";
                    resultdataini.长度修正原因 = "";
                    resultdataini.宽度修正原因 = "";
                    resultdataini.高度修正原因 = "";
                    resultdataini.其他修正原因 = "";
                    resultdataini.修正时间 = "";
                    resultdataini.修正操作员 = "";
                    resultdataini.修正前数据 = resultdataini.外廓实际测量值;
                    resultdataini.修正后数据 = "";
                    resultdataini.修正数据明细 = "";
                    resultdataini.修正原因 = "";
                }
                // backdata.Area equal to 9 passes 1 as the second argument to writeTestResult;
                // every other area passes 0.
                if (backdata.Area == 9)
                    carinfinicontrol.writeTestResult(resultdataini, 1);
                else
                    carinfinicontrol.writeTestResult(resultdataini, 0);

            }
            catch (Exception ex)
            {
                ini.INIIO.saveLogInf("LSH:" + recordmodel.LSH + " saveResultToFile Failed,Cause:" + ex.Message);
            }
        
        }


    }
}
