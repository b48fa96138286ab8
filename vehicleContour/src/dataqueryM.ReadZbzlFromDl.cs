/*
 * Reads one vehicle's weight record from an external database over OLE DB and returns it with a
 * status code and message, and also holds the form's Dispose override. The connection string comes
 * from the third line of a .udl file in the startup folder. The query filters a view by the given
 * serial number and copies the first matching row into a dazbzlinf. Outcomes are code "1" (row
 * found), "0" (no row) or "-1" (exception, with its text in msg and a log entry).
 */
namespace vehicleContour
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public partial class dataqueryM : Form
    {
        private void readZbzlFromDl(string jylsh, out string code, out string msg,
    out dazbzlinf dazbzldata)
        {
            // The out values are set before the try, so every path, including both catch blocks,
            // leaves them defined; dazbzldata stays an empty object unless a row is found.
            code = "";
            msg = "";
            dazbzldata = new dazbzlinf();
            try
            {
                OleDbConnection conn = new OleDbConnection();
                string connectString = "";
                string path = System.Windows.Forms.Application.StartupPath + @"\大雷整备质量数据库.udl";
                System.IO.StreamReader sr = new System.IO.StreamReader(path, Encoding.Default);
                // Only the last of three ReadLine calls is kept, so the connection string must be
                // the file's third line.
                for (int i = 0; i < 3; i++)
                {
                    connectString = sr.ReadLine();
                }
                conn.ConnectionString = connectString;
                conn.Open();
                // The inner try splits query failures from connection failures, so each gets its
                // own log text, and Close still runs after a query error.
                try
                {
                    ini.INIIO.saveLogInf("连接数据库成功");
                    string sql = "select * from vw_interface_18R06 where jclsh = ?";
                    OleDbDataAdapter dada = new OleDbDataAdapter(sql, conn);
                    // OLE DB binds "?" placeholders by position, not by name; a null serial is
                    // sent as an empty string.
                    dada.SelectCommand.Parameters.AddWithValue("?", jylsh ?? "");
                    DataSet ds = new DataSet();
                    dada.Fill(ds, "整备质量");
                    DataTable dtb = ds.Tables["整备质量"];
                    if (dtb != null)
                    {
                        // Only the first row is used, and any further matches are ignored.
                        if (dtb.Rows.Count > 0)
                        {
                            code = "1";
                            msg = "";
                            dazbzldata.jylsh = dtb.Rows[0]["jclsh"].ToString();
                            dazbzldata.hpzl = dtb.Rows[0]["hpzl"].ToString();
                            dazbzldata.cllx = dtb.Rows[0]["cllx"].ToString();
                            dazbzldata.hphm = dtb.Rows[0]["hphm"].ToString();
                            dazbzldata.clsbdh = dtb.Rows[0]["clsbdh"].ToString();
                            dazbzldata.cpxh = dtb.Rows[0]["cpxh"].ToString();
                            dazbzldata.csys = dtb.Rows[0]["csys"].ToString();
                            dazbzldata.zbzl = dtb.Rows[0]["zbzl"].ToString();
                            dazbzldata.clzbzl = dtb.Rows[0]["clzbzl"].ToString();
                            dazbzldata.zbzlxz = dtb.Rows[0]["zbzlxz"].ToString();
                            // A missing fdjh column yields "not found" instead of an exception.
                            if (dtb.Columns.Contains("fdjh"))
                                dazbzldata.fdjh = dtb.Rows[0]["fdjh"].ToString();
                            else
                                dazbzldata.fdjh = "not found";
                            string zbzlpd = dtb.Rows[0]["zbzlpd"].ToString();
                            // "0" maps to 未检, "1" maps to 合格, and any other value maps to 不合格. A
                            // DBNull reads as "" and so also counts as 不合格.
                            if (zbzlpd == "0")
                                dazbzldata.zbzlpd = "未检";
                            else if (zbzlpd == "1")
                                dazbzldata.zbzlpd = "合格";
                            else
                                dazbzldata.zbzlpd = "不合格";
                        }
                        else
                        {
                            // No matching row gives code "0" with an empty msg.
                            code = "0";
                        }
                    }
                    else
                        code = "0";
                }
                catch (Exception err)
                {
                    ini.INIIO.saveLogInf("读取大雷数据库发生异常:" + err.Message);
                    code = "-1";
                    msg = err.Message;
                }
                conn.Close();
            }
            catch (Exception err)
            {
                ini.INIIO.saveLogInf("链接到大雷数据库失败:" + err.Message);
                code = "-1";
                msg = err.Message;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
   }
}
