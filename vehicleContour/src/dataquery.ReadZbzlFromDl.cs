/*
 * Reads one vehicle's curb-weight inspection record from an OLE DB database and reports the
 * outcome through out parameters. The connection string comes from a .udl file next to the
 * executable. The method queries a view by inspection serial number and copies the first matching
 * row into a dazbzlinf object. code is "1" when a row is found, "0" when none matches and "-1" on
 * any exception, with msg holding the exception text.
 */
using ini;
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace vehicleContour
{
    public partial class dataquery : Form
    {
        /// <summary>
        /// 读取待检车辆数据
        /// </summary>
        void readZbzlFromDl(string jylsh, out string code,out string msg,out dataqueryM.dazbzlinf dazbzldata)
        {
            // All out values are set first, so every path returns them assigned and dazbzldata is
            // never null, even on failure.
            code = "";
            msg = "";
            dazbzldata = new dataqueryM.dazbzlinf();
            try
            {

                OleDbConnection conn1 = new OleDbConnection();
                string stra = "";
                string path = System.Windows.Forms.Application.StartupPath + "\\大雷整备质量数据库.udl";
                StreamReader sr = new StreamReader(path, System.Text.Encoding.Default);
                // Only the last read survives, so stra ends as the third line of the file, or null
                // if the file is shorter.
                for (int i = 0; i <3; i++)
                {
                    stra = sr.ReadLine();
                     
                }
                conn1.ConnectionString = stra;
                conn1.Open();
                try
                {
                    INIIO.saveLogInf("连接数据库成功");
                    // OLE DB binds "?" by position, so the "@jclsh" name is ignored and only the
                    // parameter order matters; a null jylsh is sent as an empty string.
                    string strCom = "select * from vw_interface_18R06 where jclsh = ?";
                    OleDbDataAdapter odda = new OleDbDataAdapter(strCom, conn1);
                    odda.SelectCommand.Parameters.AddWithValue("@jclsh", jylsh ?? "");
                    DataSet ds = new DataSet();
                    odda.Fill(ds, "整备质量");
                    DataTable td = ds.Tables["整备质量"];
                    if (td != null)
                    {
                        if (td.Rows.Count > 0)
                        {
                            // If several rows match, only the first is used.
                            code = "1";
                            msg = "";
                            dazbzldata.jylsh = td.Rows[0]["jclsh"].ToString();
                            dazbzldata.hpzl = td.Rows[0]["hpzl"].ToString();
                            dazbzldata.cllx = td.Rows[0]["cllx"].ToString();
                            dazbzldata.hphm = td.Rows[0]["hphm"].ToString();
                            dazbzldata.clsbdh = td.Rows[0]["clsbdh"].ToString();
                            dazbzldata.cpxh = td.Rows[0]["cpxh"].ToString();
                            dazbzldata.csys = td.Rows[0]["csys"].ToString();
                            dazbzldata.zbzl = td.Rows[0]["zbzl"].ToString();
                            dazbzldata.clzbzl = td.Rows[0]["clzbzl"].ToString();
                            dazbzldata.zbzlxz = td.Rows[0]["zbzlxz"].ToString();
                            
                            // fdjh is optional in the view; when the column is absent the field
                            // reads "not found" instead of throwing.
                            if (td.Columns.Contains("fdjh"))
                                dazbzldata.fdjh = td.Rows[0]["fdjh"].ToString();
                            else
                                dazbzldata.fdjh = "not found";
                            
                            // "0" maps to 未检 and "1" to 合格; any other value, including empty or
                            // DBNull, becomes 不合格.
                            dazbzldata.zbzlpd = td.Rows[0]["zbzlpd"].ToString() == "0" ? "未检" : td.Rows[0]["zbzlpd"].ToString() == "1" ? "合格" : "不合格";
                           
                        }
                        else
                        {
                            code = "0";
                        }
                    }
                    else
                        code = "0";
                  
                }
                catch (Exception ex)
                {
                    // This catch covers query failures after a successful open, so execution
                    // continues to the Close below.
                    INIIO.saveLogInf("读取大雷数据库发生异常:" + ex.Message);
                    code = "-1";
                    msg = ex.Message;
                }
                conn1.Close();
            }


            catch (Exception ex)
            {
                // This catch covers file-reading and connection-open failures; the log text tells
                // them apart, though both set code to "-1".
                INIIO.saveLogInf("链接到大雷数据库失败:"+ex.Message);
                code = "-1";
                msg = ex.Message;
            }
        }
    }
}
