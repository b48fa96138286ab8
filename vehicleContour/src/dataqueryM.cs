/*
 * Lists vehicle measurement records from the station's database and opens reports, a 3D contour
 * view or a printout for the selected record. The filter (date range, result radio buttons, and
 * the VIN, plate, model and operator boxes) is built the same way on load and by both refresh
 * buttons, then passed to ref_WaitCar, which fills dt_wait, the table bound to dataGrid_waitcar.
 * Each selection change rewrites selectID from the hidden 检验流水号 column, and the report, 3D and
 * print buttons act on selectID[0] only. Configuration and services come from static members of
 * Form1. A second printing path renders streams held in m_streams, page by page, through Print and
 * PrintPage, which share m_currentPageIndex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using rod4plus;
using SYS_MODEL;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Emgu.CV;
using Emgu.CV.Structure;

namespace vehicleContour
{
    public partial class dataqueryM : Form
    {

          #region 成员变量

          //报表打印时使用的流  
          private List<Stream> m_streams;

          /// <summary>
          /// Index into m_streams of the next page PrintPage draws; Print resets it to 0 before
          /// each print job.
          /// </summary>
          private int m_currentPageIndex;

          //轮廓尺寸
          private float[,] arrayleft, arrayright, arrayleftTop, arrayrightTop, arrayleftHeight, arrayrightHeight;
          private int vertexarraycountLeft, vertexarraycountRight, vertexarraycountLeftTop, vertexarraycountRightTop, vertexarraycountLeftHeight, vertexarraycountRightHeight;
          //人工判定的三个图片
          Image<Bgr, byte> img1 = null, img2 = null, img3 = null;
          Image<Bgr, byte> img1manual = null, img2manual = null, img3manual = null;

          //界面控件
          private Panel panel1;
          private Button buttonPrint;
          private Button button1;
          private DataGridView dataGrid_waitcar;
          private Button buttonCheckInHistory;
          private Label label21;
          private TextBox textBoxVIN;
          private ContextMenuStrip contextMenuStrip1;
          private ToolStripMenuItem 标记为已缴费ToolStripMenuItem;
          private Button button2;
          private Button buttonPicture;
          private Button buttonContour3D;
          private DateTimePicker dateTimeStart;
          private Label label35;
          private DateTimePicker dateTimeEnd;
          private Label label2;
          private TextBox textBoxCLHP;
          private Label label1;
          private RadioButton radioButtonSy;
          private RadioButton radioButtonBhg;
          private RadioButton radioButtonHg;
          private Panel panel8;
          private GroupBox panel结果数据;
          private Label label62;
          private Label label60;
          private Label label59;
          private Label label58;
          private Label label64;
          private TextBox textBoxManualZj4;
          private TextBox textBoxManualZj3;
          private TextBox textBoxManualZj2;
          private Label label61;
          private TextBox textBoxManualZj1;
          private Label label57;
          private Label label56;
          private Label label55;
          private Label label54;
          private Label label53;
          private Label label52;
          private TextBox textBoxManualRightLb;
          private Label label51;
          private TextBox textBoxManualLeftLb;
          private Label label50;
          private Label label49;
          private Label label48;
          private Label label47;
          private Button buttonCancelData;
          private Button buttonManulTest;
          private Button buttonSaveData;
          private TextBox textBoxManulZbzl;
          private TextBox textBoxManualHeight;
          private TextBox textBoxManualWidth;
          private TextBox textBoxManualLength;
          private TextBox textBoxZJPD;
          private TextBox textBoxLBPD;
          private TextBox textBoxZBZLPD;
          private TextBox textBoxHEIGHTPD;
          private TextBox textBoxWIDTHPD;
          private TextBox textBoxLENGTHPD;
          private Label label9;
          private Label label10;
          private Label label11;
          private Label label12;
          private Label label13;
          private TextBox textBoxZJ4BZ;
          private TextBox textBoxZJ3BZ;
          private TextBox textBoxZJ2BZ;
          private TextBox textBoxZJ1BZ;
          private Label label14;
          private Label label15;
          private Label label16;
          private Label label17;
          private Label label18;
          private TextBox textBoxLbbz2;
          private TextBox textBoxLbbz;
          private TextBox textBoxZBZLBZ;
          private TextBox textBoxHeightBz;
          private TextBox textBoxWidthBz;
          private TextBox textBoxLengthBz;
          private Label label6;
          private Label label7;
          private Label label8;
          private Label label5;
          private Label label4;
          private Label label3;
          private Panel panelManual;
          private Button button4;
          private Button button3;
          private Label label24;
          private Label label23;
          private Label label22;
          private TextBox textBoxHeight;
          private TextBox textBoxWidth;
          private TextBox textBoxLength;
          private Emgu.CV.UI.ImageBox imageBoxManual;
          private Button button9;
          private Button button10;
          private Button button6;
          private Button button5;
          private GroupBox groupBox4;
          private RadioButton radioButtonHeight;
          private RadioButton radioButtonWidth;
          private RadioButton radioButtonLength;
          private Label label19;
          private TextBox textBoxZBZLMAU;
          private TabControl tabControl1;
          private TabPage tabPage1;
          private PictureBox pictureBoxFront;
          private TabPage tabPage2;
          private PictureBox pictureBoxBack;
          private Panel panelPicture;
          private Panel panel4;
          private Button buttonHiddenPicture;
          private Label label20;
          private ToolStripMenuItem 删除ToolStripMenuItem;
          private Label label25;
          private TextBox textBoxZj;
          private Label label28;
          private TextBox textBoxPassword;
          private ComboBox comboBoxUserName;
          private Label label27;
          private TextBox textBoxReason;
          private Panel panelModifyRecord;
          private DataGridView dataGridViewModifyRecord;
          private ToolStripMenuItem 查看修改记录ToolStripMenuItem;
          private Panel panel5;
          private Button button7;
          private Label label29;
          private Button button8;
          private TextBox textBoxHxheight;
          private Label label30;
          private TextBox textBoxHxwidth;
          private Label label31;
          private Label label32;
          private TextBox textBoxHxlength;
          private Label label33;
          private Button button2D;
          private Panel panelModifyReason;
          private CheckBox checkBoxItem36;
          private CheckBox checkBoxItem35;
          private CheckBox checkBoxItem34;
          private CheckBox checkBoxItem33;
          private CheckBox checkBoxItem32;
          private CheckBox checkBoxItem31;
          private CheckBox checkBoxItem30;
          private CheckBox checkBoxItem29;
          private CheckBox checkBoxItem28;
          private CheckBox checkBoxItem27;
          private CheckBox checkBoxItem26;
          private CheckBox checkBoxItem25;
          private CheckBox checkBoxItem24;
          private CheckBox checkBoxItem23;
          private CheckBox checkBoxItem22;
          private CheckBox checkBoxItem21;
          private CheckBox checkBoxItem20;
          private CheckBox checkBoxItem19;
          private CheckBox checkBoxItem18;
          private CheckBox checkBoxItem17;
          private CheckBox checkBoxItem16;
          private CheckBox checkBoxItem15;
          private CheckBox checkBoxItem14;
          private CheckBox checkBoxItem13;
          private CheckBox checkBoxItem12;
          private CheckBox checkBoxItem11;
          private CheckBox checkBoxItem10;
          private CheckBox checkBoxItem9;
          private CheckBox checkBoxItem8;
          private CheckBox checkBoxItem7;
          private CheckBox checkBoxItem6;
          private CheckBox checkBoxItem5;
          private CheckBox checkBoxItem4;
          private CheckBox checkBoxItem3;
          private CheckBox checkBoxItem2;
          private CheckBox checkBoxItem1;
          private Button button11;
          private Label label26;
          private Label label36;
          private Label label34;
          private Button button12;
          private Label label37;
          private TextBox textBoxLBMAU;
          private Panel panelDLZBZL;
          private Label label45;
          private TextBox textBoxDLZBZLPD;
          private Label label43;
          private TextBox textBoxDLCLZBZL;
          private Label label44;
          private TextBox textBoxDLZBZL;
          private Label label42;
          private TextBox textBoxDLHPZL;
          private Label label41;
          private TextBox textBoxDLCLSBDH;
          private Label label40;
          private TextBox textBoxDLCLPH;
          private Button button14;
          private Button button13;
          private Label label39;
          private Label label38;
          private TextBox textBoxDLZBZLJCLSH;
          private TextBox textBox_otherReason;
          private CheckBox checkBoxItem37;
          private Label label65;
          private TextBox textBoxCZY;
          private Label label63;
          private Label label46;
          private TextBox textBoxXH;
          private GroupBox groupBox1;
          private GroupBox groupBox2;

          //刷新后,接着被列表中屏蔽的车辆行号
          public int Carwait_Scroll = 0;

          //待检车辆数据集
          System.Data.DataTable dt_wait = null;

          //记录数据集
          System.Data.DataTable dtrecord_wait = null;

          //选中的待检车辆的ID编号
          public string[] selectID = new string[1024];

        #region 复检相关参数
        /// <summary>
        /// Holds the CLID value of the grid's current row, copied from the hidden 检验流水号 column by
        /// the selection handler.
        /// </summary>
        string wait_car_lsh = "";//在待检车辆列表中被选中的车辆的测控流水号
        #endregion
        /// <summary>
        /// ref_WaitCar sets this to false while it rebinds, scrolls and sorts the grid, and back to
        /// true only after all of those steps finish.
        /// </summary>
        public bool ref_zt = true;//列表刷新状态

        private string selectedid = "";
        private int manualLengthleft = 0;
        private int manualLengthright = 0;
        private int manualHeightTop = 0;
        private int manulHeightbottom = 0;
        private int manualWidthTop = 0;
        private int manualWidthbottom = 0;
        private bool isThisGc = false;
        private int selectIndex = 0;
        private double manualK = 1d;
        private double k = 1d;
        private string preData = "";
        private string nowData = "";
        private string modifyreason = "";
        private string modifyuser = "";
        private bool isLengthItemSelected = false;
        private bool isWidthItemSelected = false;
        private bool isHeightItemSelected = false;
        private bool isOtherItemSelected = false;
        private Point childLocation = new Point(240, 130);
        private Point manualLocation = new Point(39, 130);
        private int fileSensorXH = 1;
        private List<float> databufferLeft = new List<float>();
        private List<float> databufferLeftTop = new List<float>();
        private List<float> databufferLeftHeight = new List<float>();
        public int vehicleLength = 0;
        public int vehicleWidth = 0;
        public int vehicleHeight = 0;
        private int vehicleheight = 3000;
        private int width = 5000;
        private int startlength = 1600;
        private int leftheight = 0;
        private int rightheight = 0;
        private int leftbeforeright = 0;
        private int prelength = 0;
        private int prewidth = 0;
        private int preheight = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only creates the controls; the first query waits for the Load event.
        /// </summary>
        public dataqueryM()
        {
            InitializeComponent();
        }
        /// <summary>
        /// init_datagrid must run first because ref_WaitCar clears and fills dt_wait, which it
        /// creates. Without it, that call fails inside ref_WaitCar's catch and the list stays
        /// empty.
        /// </summary>
        private void dataquery_Load(object sender, EventArgs e)
        {            

            //初始化待检车辆的ListView头
            init_datagrid();

            //设置复选按钮为合格车辆
            radioButtonSy.Checked = true;

            //刷新待检车辆列表
            string wait_vin = textBoxVIN.Text.ToString();
            string wait_clhp = textBoxCLHP.Text.ToString();
            string wait_xh = textBoxXH.Text.ToString();
            string wait_czy = textBoxCZY.Text.ToString();
            // Maps the radio buttons to the result filter: radioButtonHg gives "1", radioButtonBhg
            // gives "-1", and anything else gives "0".
            string jg = "0";//所有
            if (radioButtonHg.Checked)
            {
                jg = "1";

            }
            else if (radioButtonBhg.Checked)
            {
                jg = "-1";

            }
            // Arguments go in by position, so the text of textBoxCLHP fills the dph parameter and
            // the text of textBoxXH fills cx.
            ref_WaitCar(dateTimeStart.Value, dateTimeEnd.Value, jg, wait_clhp, wait_vin, wait_xh, wait_czy);
            // The prefix is written after the first query, so that query uses the box's designer
            // text; later refreshes include the prefix.
            textBoxVIN.Text = Form1.stationinfdata.PlatePrefix;
            //人工判定的操作
            button8.Visible = Form1.backdata.EnableManual;
            查看修改记录ToolStripMenuItem.Visible = Form1.backdata.EnableManual;
            buttonManulTest.Visible = Form1.backdata.EnableManual;
            panelDLZBZL.Visible = Form1.zbzlconfigdata.printDlZbzl;
            // With Area equal to 9, the six manual value boxes are made read-only in effect, by
            // disabling them.
            if (Form1.backdata.Area == 9)
            {
                textBoxLength.Enabled = false;
                textBoxWidth.Enabled = false;
                textBoxHeight.Enabled = false;
                textBoxZBZLMAU.Enabled = false;
                textBoxZj.Enabled = false;
                textBoxLBMAU.Enabled = false;
            }
        }
        /// <summary>
        /// Column names here are the keys that later code uses to look up grid columns and cells,
        /// so renaming one here means changing every string lookup too.
        /// </summary>
        private void init_datagrid()
        {
            dt_wait = new System.Data.DataTable();
            dt_wait.Columns.Add("检验流水号", typeof(string));
            dt_wait.Columns.Add("检测编号", typeof(string));
            dt_wait.Columns.Add("VIN", typeof(string));
            dt_wait.Columns.Add("底盘号", typeof(string));//20151125在车辆查询中添加底盘号
            dt_wait.Columns.Add("车型", typeof(string));
            dt_wait.Columns.Add("长度", typeof(string));
            dt_wait.Columns.Add("宽度", typeof(string));
            dt_wait.Columns.Add("高度", typeof(string));
            dt_wait.Columns.Add("GB1589", typeof(string));
            dt_wait.Columns.Add("GB1589限值", typeof(string));
            dt_wait.Columns.Add("判定结果", typeof(string));
            dt_wait.Columns.Add("操作人", typeof(string));
            dt_wait.Columns.Add("检测时间", typeof(string));
            dataGrid_waitcar.DataSource = dt_wait;

            // Only hidden from view; the selection handler still reads its value to get the
            // record's CLID.
            dataGrid_waitcar.Columns["检验流水号"].Visible = false;

            // Second table, bound to dataGridViewModifyRecord, with ID, plate, original and
            // current data, reason, user, time and 检测编号 columns.
            dtrecord_wait = new System.Data.DataTable();
            dtrecord_wait.Columns.Add("ID", typeof(string));
            dtrecord_wait.Columns.Add("车牌号", typeof(string));
            dtrecord_wait.Columns.Add("原始数据", typeof(string));
            dtrecord_wait.Columns.Add("当前数据", typeof(string));
            dtrecord_wait.Columns.Add("修改原因", typeof(string));
            dtrecord_wait.Columns.Add("操作人员", typeof(string));
            dtrecord_wait.Columns.Add("修改时间", typeof(string));
            dtrecord_wait.Columns.Add("检测编号", typeof(string));
            dataGridViewModifyRecord.DataSource = dtrecord_wait;
        }

        //刷新未检列表
        /// <summary>
        /// 刷新待检车辆列表
        /// </summary>
        /// <param name="starttime">搜索的起始日期</param>
        /// <param name="endtime">搜索的终止日期</param>
        /// <param name="result">结果</param>
        /// <param name="dph">底盘号</param>
        /// <param name="vin">vin号</param>
        /// <param name="cx">车型</param>
        public void ref_WaitCar(DateTime starttime, DateTime endtime, string result, string dph, string vin, string cx, string czy)
        {
            // Everything runs inside one try. Any exception ends the refresh silently, leaving
            // whatever rows were added up to that point.
            try
            {
                // Clearing first makes each refresh replace the list rather than add to it.
                dt_wait.Rows.Clear();
                System.Data.DataTable pdtable = Form1.vcmlogin.getManufactoryDetectedDataset(Form1.stationid,starttime, endtime, result, dph, vin, cx, czy);
                System.Data.DataRow dtr = null;

                // A null result just leaves the cleared table empty.
                if (pdtable != null)
                {
                    for (int i = 0; i < pdtable.Rows.Count; i++)
                    {
                        //将pdtable中查询到的数据逐条存储到已建立的dt_wait数据表格中
                        dtr = dt_wait.NewRow();
                        // CLID goes to the hidden key column, LSH to 检测编号 and CLHP to the 底盘号
                        // column.
                        dtr["检验流水号"] = pdtable.Rows[i]["CLID"].ToString();
                        dtr["检测编号"] = pdtable.Rows[i]["LSH"].ToString();
                        dtr["底盘号"] = pdtable.Rows[i]["CLHP"].ToString();
                        dtr["VIN"] = pdtable.Rows[i]["VIN"].ToString();
                        dtr["车型"] = pdtable.Rows[i]["PPXH"].ToString();
                        // Appends a mark to the value. For example, LENGTH "12000" with LENGTHPD
                        // "合格" gives "12000√", an empty LENGTHPD gives "12000/", and any other
                        // text gives "12000×". Width and height follow the same rule.
                        dtr["长度"] = pdtable.Rows[i]["LENGTH"].ToString() + (pdtable.Rows[i]["LENGTHPD"].ToString() == "" ? "/" : (pdtable.Rows[i]["LENGTHPD"].ToString() == "合格" ? "√" : "×"));
                        dtr["宽度"] = pdtable.Rows[i]["WIDTH"].ToString() + (pdtable.Rows[i]["WIDTHPD"].ToString() == "" ? "/" : (pdtable.Rows[i]["WIDTHPD"].ToString() == "合格" ? "√" : "×"));
                        dtr["高度"] = pdtable.Rows[i]["HEIGHT"].ToString() + (pdtable.Rows[i]["HEIGHTPD"].ToString() == "" ? "/" : (pdtable.Rows[i]["HEIGHTPD"].ToString() == "合格" ? "√" : "×"));
                        // Only a GB1589ISUSE of exactly "Y" counts as judged.
                        dtr["GB1589"] = (pdtable.Rows[i]["GB1589ISUSE"].ToString() == "Y" ? "判定" : "未判定");
                        // Judged rows show the limits joined by "×". For example, 12000, 2550 and
                        // 4000 give "12000×2550×4000"; other rows show "—".
                        dtr["GB1589限值"] = (pdtable.Rows[i]["GB1589ISUSE"].ToString() == "Y" ? pdtable.Rows[i]["GB1589LENGTH"].ToString() + "×" + pdtable.Rows[i]["GB1589WIDTH"].ToString() + "×" + pdtable.Rows[i]["GB1589HEIGHT"].ToString() : "—");
                        dtr["判定结果"] = pdtable.Rows[i]["PDJG"].ToString();
                        // JCSJ is parsed and rewritten as yyyy-MM-dd HH:mm:ss. Text that does not
                        // parse throws and ends the loop through the outer catch.
                        dtr["检测时间"] = DateTime.Parse(pdtable.Rows[i]["JCSJ"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                        // Takes the part after the first ';'. For example, "x;y" gives "y". A
                        // non-empty value with no ';' throws on index 1, ending the loop the same
                        // way.
                        dtr["操作人"] = pdtable.Rows[i]["YL8"].ToString() != "" ? pdtable.Rows[i]["YL8"].ToString().Split(';')[1] : "";

                        dt_wait.Rows.Add(dtr);
                    }
                }
                ref_zt = false;
                dataGrid_waitcar.DataSource = dt_wait;
                // The saved scroll row (0 by default) is applied before sorting, so it indexes the
                // unsorted order.
                dataGrid_waitcar.FirstDisplayedScrollingRowIndex = this.Carwait_Scroll;
                // The sort compares strings, but the fixed yyyy-MM-dd HH:mm:ss format makes string
                // order match time order, so the newest records come first.
                dataGrid_waitcar.Sort(dataGrid_waitcar.Columns["检测时间"], ListSortDirection.Descending);
                // Refilled rows leave Mono's grid with no current row, where Windows makes the first
                // one current; the buttons read it through selectID.
                dataGrid_waitcar.CurrentCell = dataGrid_waitcar.Rows[0].Cells["检测编号"];
                // Set again only when the whole refresh, including the current-cell step,
                // succeeds.
                ref_zt = true;

            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// 列表选中行改变时，记录选中车辆的检验流水号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // With no selected rows, wait_car_lsh keeps its previous value. It reads CurrentRow
            // rather than a selected row.
            if (dataGrid_waitcar.SelectedRows.Count > 0)
            {
                wait_car_lsh = dataGrid_waitcar.CurrentRow.Cells["检验流水号"].Value.ToString();
            }
            // The array is reallocated on every selection change, so with nothing selected
            // selectID[0] is null. The report and print buttons test for that. It holds at least
            // 1024 entries, more when more rows are selected.
            selectID = new string[Math.Max(1024, dataGrid_waitcar.SelectedRows.Count)];
            // Entries fill from index 0 in SelectedRows order; the buttons in this form read only
            // selectID[0].
            for (int i = 0; i < dataGrid_waitcar.SelectedRows.Count; i++)
            {
                selectID[i] = dataGrid_waitcar.SelectedRows[i].Cells["检验流水号"].Value.ToString();
            }
        }

        /// <summary>
        /// Closes only this query form.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens a report for the first selected record. ReportStyle 0 to 8 selects the report view
        /// class, and each view is embedded in this form's parent, docked to fill it and loaded
        /// with display_Asm(CLID).
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // No selection means selectID[0] is null, so nothing opens.
            if (selectID[0] == "" || selectID[0] == null)
                return;

            // The record is fetched only to read YL1, which chooses the view when ReportStyle is
            // 0.
            SYS_MODEL.recordModel recordchange = Form1.vcmlogin.getCarInfatDetectListByCLID(selectID[0]);

            //根据设置需要产生普通样式报告、
            if (Form1.backdata.ReportStyle == 0)
            {
                // Both "新车上牌" with Xcdetailreport and "车辆年检" with Detailreport open reportViewASM.
                // Every other case, for example "新车上牌" with Xcdetailreport off, falls through to
                // reportViewASMNj.
                if (recordchange.YL1 == "新车上牌" && Form1.judgeconfigdata.Xcdetailreport)
                {
                    reportViewASM reportview = new reportViewASM();

                    // A form must have TopLevel set to false before it can be added to another
                    // control's Controls collection; WinForms rejects a top-level form there.
                    reportview.TopLevel = false;
                    //让PAREN作为报表窗体的父窗体
                    this.Parent.Controls.Add(reportview);
                    //窗体停靠
                    reportview.Dock = DockStyle.Fill;

                    //获取呈现样式
                    reportview.display_Asm(selectID[0]);
                    // Brings the new view above this form and any earlier views in the same
                    // parent, since each click adds another view.
                    reportview.BringToFront();
                    reportview.Show();
                }
                else if (recordchange.YL1 == "车辆年检" && Form1.judgeconfigdata.Detailreport)
                {
                    reportViewASM reportview = new reportViewASM();

                    reportview.TopLevel = false;
                    //让PAREN作为报表窗体的父窗体
                    this.Parent.Controls.Add(reportview);
                    //窗体停靠
                    reportview.Dock = DockStyle.Fill;

                    //获取呈现样式
                    reportview.display_Asm(selectID[0]);
                    reportview.BringToFront();
                    reportview.Show();
                }
                else
                {
                    reportViewASMNj reportview = new reportViewASMNj();

                    reportview.TopLevel = false;
                    //让PAREN作为报表窗体的父窗体
                    this.Parent.Controls.Add(reportview);
                    //窗体停靠
                    reportview.Dock = DockStyle.Fill;

                    //获取呈现样式
                    reportview.display_Asm(selectID[0]);
                    reportview.BringToFront();
                    reportview.Show();
                }
            }
            else if (Form1.backdata.ReportStyle == 1)
            {
                // Styles 1 to 8 each map to one view class and repeat the same embed, dock,
                // display_Asm and show steps.
                reportViewZc reportview = new reportViewZc();

                reportview.TopLevel = false;
                //让PAREN作为报表窗体的父窗体
                this.Parent.Controls.Add(reportview);
                //窗体停靠
                reportview.Dock = DockStyle.Fill;

                //获取呈现样式
                reportview.display_Asm(selectID[0]);
                reportview.BringToFront();
                reportview.Show();


            }
            else if (Form1.backdata.ReportStyle == 2)
            {
                reportViewGz reportview = new reportViewGz();

                reportview.TopLevel = false;
                //让PAREN作为报表窗体的父窗体
                this.Parent.Controls.Add(reportview);
                //窗体停靠
                reportview.Dock = DockStyle.Fill;

                //获取呈现样式
                reportview.display_Asm(selectID[0]);
                reportview.BringToFront();
                reportview.Show();
            }
            else if (Form1.backdata.ReportStyle == 3)
            {
                reportViewLps reportview = new reportViewLps();

                reportview.TopLevel = false;
                //让PAREN作为报表窗体的父窗体
                this.Parent.Controls.Add(reportview);
                //窗体停靠
                reportview.Dock = DockStyle.Fill;

                //获取呈现样式
                reportview.display_Asm(selectID[0]);
                reportview.BringToFront();
                reportview.Show();
            }
            else if (Form1.backdata.ReportStyle == 4)
            {
                reportViewFst reportview = new reportViewFst();

                reportview.TopLevel = false;
                //让PAREN作为报表窗体的父窗体
                this.Parent.Controls.Add(reportview);
                //窗体停靠
                reportview.Dock = DockStyle.Fill;

                //获取呈现样式
                reportview.display_Asm(selectID[0]);
                reportview.BringToFront();
                reportview.Show();
            }
            else if (Form1.backdata.ReportStyle == 5)
            {
                reportViewFst2 reportview = new reportViewFst2();

                reportview.TopLevel = false;
                //让PAREN作为报表窗体的父窗体
                this.Parent.Controls.Add(reportview);
                //窗体停靠
                reportview.Dock = DockStyle.Fill;

                //获取呈现样式
                reportview.display_Asm(selectID[0]);
                reportview.BringToFront();
                reportview.Show();
            }
            else if (Form1.backdata.ReportStyle == 6)
            {
                reportViewZg reportview = new reportViewZg();

                reportview.TopLevel = false;
                //让PAREN作为报表窗体的父窗体
                this.Parent.Controls.Add(reportview);
                //窗体停靠
                reportview.Dock = DockStyle.Fill;

                //获取呈现样式
                reportview.display_Asm(selectID[0]);
                reportview.BringToFront();
                reportview.Show();
            }
            else if (Form1.backdata.ReportStyle == 7)
            {
                reportViewSd reportview = new reportViewSd();

                reportview.TopLevel = false;
                //让PAREN作为报表窗体的父窗体
                this.Parent.Controls.Add(reportview);
                //窗体停靠
                reportview.Dock = DockStyle.Fill;

                //获取呈现样式
                reportview.display_Asm(selectID[0]);
                reportview.BringToFront();
                reportview.Show();
            }
            else if (Form1.backdata.ReportStyle == 8)
            {
                reportViewFzdl reportview = new reportViewFzdl();

                reportview.TopLevel = false;
                //让PAREN作为报表窗体的父窗体
                this.Parent.Controls.Add(reportview);
                //窗体停靠
                reportview.Dock = DockStyle.Fill;

                //获取呈现样式
                reportview.display_Asm(selectID[0]);
                reportview.BringToFront();
                reportview.Show();
            }
            else
            {
                // Reached for any ReportStyle outside 0 to 8; no view is created.
                MessageBox.Show("报表样式设置有误", "提示");
            }



        }
        /// <summary>
        /// 查看车辆轮廓的三维图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonContour3D_Click(object sender, EventArgs e)
        {
            // Opens a maximized 3D view of the first selected record's contour data.
            try
            {
                string picPath = "";
                SYS_MODEL.recordModel recordchange = Form1.vcmlogin.getCarInfatDetectListByCLID(selectID[0]);
                // A record with CLID "-2" or with LWH false gets the message instead of a view.
                if (recordchange.CLID != "-2" && recordchange.LWH)
                {
                    // The first character of YL3 is removed and the rest is appended to the
                    // startup folder. For example, "./data/a" becomes StartupPath + "/data/a".
                    picPath = Application.StartupPath + recordchange.YL3.Remove(0, 1);

                    // The window is shown before its vertex, index, render and camera setup calls,
                    // and the vehicle data is loaded last, in this order.
                    view3DM frm = new view3DM();
                    frm.WindowState = FormWindowState.Maximized;
                    frm.Show();
                    frm.VertexDecleration();
                    frm.IndicesDeclaration();
                    frm.Render();
                    frm.SetUpCamera();
                    frm.displayVehicle3D(picPath);
                }
                else
                {
                    MessageBox.Show("该车没有参检外廓尺寸,没有三维图可查看");
                }

            }
            catch (Exception ee)
            {
                // A bare throw passes the exception on with its original stack trace.
                throw;
            }
        }

        //打印功能
        private string OutPutMatch(Match match)
        {
            // Adding a char to a string gives a string, so a match of "5" returns "±5". The
            // signature fits a Regex.Replace MatchEvaluator.
            return '±'+match.Value;
        }
        private void buttonPrint_Click(object sender, EventArgs e)
        {
           

            // Prints only the first selected record, passing 0, its CLID and an empty string to
            // the shared print control.
            if (selectID[0] != null && selectID[0] != "")
            {
                Form1.printcontrol.printByClidOrLsh(0, selectID[0], "");
            }
             

            
        }
        //获取报表内容
        private Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            // Creates or overwrites the file name.fileNameExtension in the working directory. The
            // encoding, mimeType and willSeek arguments are not used. m_streams must already hold
            // a list, because it is not created by this form's field declarations.
            Stream stream = new FileStream(name + "." + fileNameExtension, FileMode.Create);
            m_streams.Add(stream);
            return stream;
        }
        //执行打印操作
        private void Print()
        {
            // The index is reset before the empty check, so each print job starts from the first
            // stream.
            m_currentPageIndex = 0;
            if (m_streams == null || m_streams.Count == 0)
                return;

            PrintDocument printDoc = new PrintDocument();
            // The target printer comes from the configured printer name instead of the system
            // default.
            printDoc.PrinterSettings.PrinterName = Form1.printerinfdata.PrinterName;

            printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
            // PrintDocument raises PrintPage repeatedly until a handler leaves HasMorePages false.
            printDoc.Print();



        }
        //打印效果图
        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            try
            {
                // A stream that has just been written sits at its end, so it is rewound before the
                // metafile is read from it.
                m_streams[m_currentPageIndex].Position = 0;
                Metafile pageImage = new Metafile(m_streams[m_currentPageIndex]);
                ev.PageSettings.Landscape = false;
                // Each stream becomes one portrait page, scaled to the full page bounds, and is
                // closed once drawn.
                ev.Graphics.DrawImage(pageImage, ev.PageBounds);
                m_streams[m_currentPageIndex].Close();
                m_currentPageIndex++;
                // For example, with 3 streams, HasMorePages is true after pages 1 and 2 and false
                // after page 3.
                ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
            }
            catch (Exception ex)
            {
                // HasMorePages keeps its default of false on this path, so the job stops after the
                // failed page once its stream is closed.
                MessageBox.Show("打印过程发生异常" + ex.Message);
                m_streams[m_currentPageIndex].Close();
            }
        }
        #endregion
        /// <summary>
        /// 点击刷新列表，使列表获得最新数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCheckToday_Click(object sender, EventArgs e)
        {
            // Builds the same filter as the Load handler from the current box values and radio
            // buttons, then refreshes the list.
            string wait_vin = textBoxVIN.Text.ToString();
            string wait_clhp = textBoxCLHP.Text.ToString();
            string wait_xh = textBoxXH.Text.ToString();
            string wait_czy = textBoxCZY.Text.ToString();
            string jg = "0";//所有
            if (radioButtonHg.Checked)
            {
                jg = "1";

            }
            else if (radioButtonBhg.Checked)
            {
                jg = "-1";

            }
            ref_WaitCar(dateTimeStart.Value, dateTimeEnd.Value, jg, wait_clhp, wait_vin, wait_xh, wait_czy);
        }
        /// <summary>
        /// Identical to buttonCheckToday_Click; both run the same query with the same filter.
        /// </summary>
        private void buttonCheckInHistory_Click(object sender, EventArgs e)
        {
            string wait_vin = textBoxVIN.Text.ToString();
            string wait_clhp = textBoxCLHP.Text.ToString();
            string wait_xh = textBoxXH.Text.ToString();
            string wait_czy = textBoxCZY.Text.ToString();
            string jg = "0";//所有
            if (radioButtonHg.Checked)
            {
                jg = "1";

            }
            else if (radioButtonBhg.Checked)
            {
                jg = "-1";

            }
            ref_WaitCar(dateTimeStart.Value, dateTimeEnd.Value, jg, wait_clhp, wait_vin, wait_xh, wait_czy);
        }

    }
}
