/*
 * Lists finished vehicle inspection records for a date range, lets the operator pick rows, and
 * opens or prints results for the first picked record. ref_WaitCar asks Form1.vcmlogin for the
 * matching rows and flattens each one into display strings in dt_wait, which is bound to
 * dataGrid_waitcar. The selection handler copies the hidden 检验流水号 values of the selected rows into
 * selectID. The report, 3D and print buttons all read selectID[0] and skip or stop when it is null
 * or empty. CreateStream, Print and PrintPage form a separate path that prints one page per
 * collected stream in m_streams.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;
using System.Management;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX;
using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.UI;
using System.Text.RegularExpressions;
using SYS_MODEL;

namespace vehicleContour
{
    public partial class dataquery : Form
    {
        #region 属性声明
        /// <summary>
        /// One stream per printed page: CreateStream adds to it and PrintPage reads it in index
        /// order, so it must be assigned a list before CreateStream runs.
        /// </summary>
        List<Stream> m_streams;
        /// <summary>
        /// ref_WaitCar applies this as FirstDisplayedScrollingRowIndex on every refresh, before the
        /// rows are sorted.
        /// </summary>
        public int Carwait_Scroll = 0;              //在iDataGridView中的滚动条位置
        /// <summary>
        /// Backing table for dataGrid_waitcar; ref_WaitCar clears and refills it on each query, so
        /// its column names are the keys every other method uses.
        /// </summary>
        private DataTable dt_wait = null;
        /// <summary>
        /// Bound to dataGridViewModifyRecord by init_datagrid; the columns hold an ID, the plate,
        /// the values before and after a change, the reason, the operator, the time and the 检测编号.
        /// </summary>
        private DataTable dtrecord_wait = null;

        /// <summary>
        /// Index into m_streams of the next page to print; Print resets it to 0 and PrintPage
        /// advances it once per page.
        /// </summary>
        private int m_currentPageIndex;              //打印时使用
        /// <summary>
        /// Set by the selection handler to the 检验流水号 (CLID) value of the grid's current row.
        /// </summary>
        private string wait_car_lsh = "";           //待检车辆编号
        /// <summary>
        /// ref_WaitCar holds this false while it rebuilds the grid and sets it true only once the
        /// rebuild finishes.
        /// </summary>
        public bool ref_zt = true;                 //刷新在检车标志
        /// <summary>
        /// CLIDs of the selected grid rows, first selected row in slot 0; each selection change
        /// replaces the whole array, so unused slots are null.
        /// </summary>
        public string[] selectID = new string[1024];
        private string selectedid = "";
        /// <summary>
        /// Each 2D array here is paired with the vertexarraycount field of the same suffix below,
        /// which holds its length.
        /// </summary>
        private float[,] arrayleft;             //左侧数组
        private float[,] arrayright;            //右侧数组
        private float[,] arrayleftTop;
        private float[,] arrayrightTop;
        private float[,] arrayleftHeight;
        private float[,] arrayrightHeight;
        private int vertexarraycountLeft;      //左侧数组长度
        private int vertexarraycountRight;     //右侧数组长度
        private int vertexarraycountLeftTop;
        private int vertexarraycountRightTop;
        private int vertexarraycountLeftHeight;
        private int vertexarraycountRightHeight;
        private int manualLengthleft = 0;
        private int manualLengthright = 0;
        private int manualHeightTop = 0;
        private int manulHeightbottom = 0;
        private int manualWidthTop = 0;
        private int manualWidthbottom = 0;
        /// <summary>
        /// Image fields in pairs: img1–img3 and the matching img1manual–img3manual copies.
        /// </summary>
        private Image<Bgr, Byte> img1;
        private Image<Bgr, Byte> img2;
        private Image<Bgr, Byte> img3;
        private Image<Bgr, Byte> img1manual;
        private Image<Bgr, Byte> img2manual;
        private Image<Bgr, Byte> img3manual;
        private bool isThisGc = false;
        private int selectIndex = 0;
        private double manualK = 1;
        private double k = 1;
        private string preData = "";
        private string nowData = "";
        private string modifyreason = "";
        private string modifyuser = "";

        #endregion
        #region MyRegion

        private Point childLocation = new Point(240, 100);
        private Point manualLocation = new Point(39, 100);
        private int fileSensorXH = 1;
        private List<float> databufferLeft = new List<float>();
        private List<float> databufferLeftTop = new List<float>();
        private List<float> databufferLeftHeight = new List<float>();
        private List<float> databufferRight = new List<float>();
        private List<float> databufferRightHeight = new List<float>();

        private int vehicleheight = 3000;
        private int width = 5000;
        private int startlength = 1600;
        private int leftheight = 0;
        private int rightheight = 0;
        private int leftbeforeright = 0;      //左侧栏板放在有侧栏板面板前面
        private int prelength = 0;
        private int prewidth = 0;
        private int preheight = 0;
        public int vehicleLength = 0;
        public int vehicleWidth = 0;
        public int vehicleHeight = 0;

        
        private bool isLengthItemSelected = false;
        private bool isWidthItemSelected = false;
        private bool isHeightItemSelected = false;
        private bool isOtherItemSelected = false;
        /// <summary>
        /// Designer component container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region 控件声明
        /// <summary>
        /// Controls from here on are created, laid out and wired to their event handlers by
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridView dataGrid_waitcar;
        private System.Windows.Forms.Button buttonCheckInHistory;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBoxPlateAtWait;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 标记为已缴费ToolStripMenuItem;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button buttonPicture;
        private System.Windows.Forms.Button buttonContour3D;
        private System.Windows.Forms.DateTimePicker dateTimeStart;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.DateTimePicker dateTimeEnd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxCz;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButtonSy;
        private System.Windows.Forms.RadioButton radioButtonBhg;
        private System.Windows.Forms.RadioButton radioButtonHg;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.GroupBox panel结果数据;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox textBoxManualZj4;
        private System.Windows.Forms.TextBox textBoxManualZj3;
        private System.Windows.Forms.TextBox textBoxManualZj2;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox textBoxManualZj1;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox textBoxManualRightLb;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox textBoxManualLeftLb;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Button buttonCancelData;
        private System.Windows.Forms.Button buttonManulTest;
        private System.Windows.Forms.Button buttonSaveData;
        private System.Windows.Forms.TextBox textBoxManulZbzl;
        private System.Windows.Forms.TextBox textBoxManualHeight;
        private System.Windows.Forms.TextBox textBoxManualWidth;
        private System.Windows.Forms.TextBox textBoxManualLength;
        private System.Windows.Forms.TextBox textBoxZJPD;
        private System.Windows.Forms.TextBox textBoxLBPD;
        private System.Windows.Forms.TextBox textBoxZBZLPD;
        private System.Windows.Forms.TextBox textBoxHEIGHTPD;
        private System.Windows.Forms.TextBox textBoxWIDTHPD;
        private System.Windows.Forms.TextBox textBoxLENGTHPD;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBoxZJ4BZ;
        private System.Windows.Forms.TextBox textBoxZJ3BZ;
        private System.Windows.Forms.TextBox textBoxZJ2BZ;
        private System.Windows.Forms.TextBox textBoxZJ1BZ;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBoxLbbz2;
        private System.Windows.Forms.TextBox textBoxLbbz;
        private System.Windows.Forms.TextBox textBoxZBZLBZ;
        private System.Windows.Forms.TextBox textBoxHeightBz;
        private System.Windows.Forms.TextBox textBoxWidthBz;
        private System.Windows.Forms.TextBox textBoxLengthBz;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelManual;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBoxHeight;
        private System.Windows.Forms.TextBox textBoxWidth;
        private System.Windows.Forms.TextBox textBoxLength;
        private Emgu.CV.UI.ImageBox imageBoxManual;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioButtonHeight;
        private System.Windows.Forms.RadioButton radioButtonWidth;
        private System.Windows.Forms.RadioButton radioButtonLength;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBoxZBZLMAU;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.PictureBox pictureBoxFront;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.PictureBox pictureBoxBack;
        private System.Windows.Forms.Panel panelPicture;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button buttonHiddenPicture;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBoxZj;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.ComboBox comboBoxUserName;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBoxReason;
        private System.Windows.Forms.Panel panelModifyRecord;
        private System.Windows.Forms.DataGridView dataGridViewModifyRecord;
        private System.Windows.Forms.ToolStripMenuItem 查看修改记录ToolStripMenuItem;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.TextBox textBoxHxheight;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBoxHxwidth;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox textBoxHxlength;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Button button2D;
        private System.Windows.Forms.Panel panelModifyReason;
        private System.Windows.Forms.CheckBox checkBoxItem36;
        private System.Windows.Forms.CheckBox checkBoxItem35;
        private System.Windows.Forms.CheckBox checkBoxItem34;
        private System.Windows.Forms.CheckBox checkBoxItem33;
        private System.Windows.Forms.CheckBox checkBoxItem32;
        private System.Windows.Forms.CheckBox checkBoxItem31;
        private System.Windows.Forms.CheckBox checkBoxItem30;
        private System.Windows.Forms.CheckBox checkBoxItem29;
        private System.Windows.Forms.CheckBox checkBoxItem28;
        private System.Windows.Forms.CheckBox checkBoxItem27;
        private System.Windows.Forms.CheckBox checkBoxItem26;
        private System.Windows.Forms.CheckBox checkBoxItem25;
        private System.Windows.Forms.CheckBox checkBoxItem24;
        private System.Windows.Forms.CheckBox checkBoxItem23;
        private System.Windows.Forms.CheckBox checkBoxItem22;
        private System.Windows.Forms.CheckBox checkBoxItem21;
        private System.Windows.Forms.CheckBox checkBoxItem20;
        private System.Windows.Forms.CheckBox checkBoxItem19;
        private System.Windows.Forms.CheckBox checkBoxItem18;
        private System.Windows.Forms.CheckBox checkBoxItem17;
        private System.Windows.Forms.CheckBox checkBoxItem16;
        private System.Windows.Forms.CheckBox checkBoxItem15;
        private System.Windows.Forms.CheckBox checkBoxItem14;
        private System.Windows.Forms.CheckBox checkBoxItem13;
        private System.Windows.Forms.CheckBox checkBoxItem12;
        private System.Windows.Forms.CheckBox checkBoxItem11;
        private System.Windows.Forms.CheckBox checkBoxItem10;
        private System.Windows.Forms.CheckBox checkBoxItem9;
        private System.Windows.Forms.CheckBox checkBoxItem8;
        private System.Windows.Forms.CheckBox checkBoxItem7;
        private System.Windows.Forms.CheckBox checkBoxItem6;
        private System.Windows.Forms.CheckBox checkBoxItem5;
        private System.Windows.Forms.CheckBox checkBoxItem4;
        private System.Windows.Forms.CheckBox checkBoxItem3;
        private System.Windows.Forms.CheckBox checkBoxItem2;
        private System.Windows.Forms.CheckBox checkBoxItem1;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox textBoxLBMAU;
        private System.Windows.Forms.Panel panelDLZBZL;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox textBoxDLZBZLPD;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox textBoxDLCLZBZL;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox textBoxDLZBZL;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox textBoxDLHPZL;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox textBoxDLCLSBDH;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox textBoxDLCLPH;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox textBoxDLZBZLJCLSH;
        private System.Windows.Forms.TextBox textBox_otherReason;
        private System.Windows.Forms.CheckBox checkBoxItem37;
        #endregion
        /// <summary>
        /// 窗口初始化
        /// </summary>
        public dataquery()
        {
            // Creates all the controls, so it has to finish before dataquery_Load reads or binds
            // any of them.
            InitializeComponent();
        }
        /// <summary>
        ///  查询界面加载
        /// </summary>
        private void dataquery_Load(object sender, EventArgs e)
        {
            // The columns must exist before the first query, because ref_WaitCar fills rows by
            // column name.
            init_datagrid();
            // Selects radioButtonSy before the filter code below is read, so the first query is
            // not limited by radioButtonHg or radioButtonBhg unless they are still checked.
            this.radioButtonSy.Checked = true;

            // The plate box is read before PlatePrefix is written into it below, so the first
            // query uses the box's initial text and only later queries see the prefix.
            string plate = this.textBoxPlateAtWait.Text;
            string cz = this.textBoxCz.Text;
            // Result filter code passed to the query: "1" when radioButtonHg is checked, "-1" when
            // radioButtonBhg is checked, otherwise "0".
            string str = "0";
            if (radioButtonHg.Checked == true)
            {
                str = "1";
            }
            else if (radioButtonBhg.Checked == true)
            {
                str = "-1";
            }
   
            ref_WaitCar(dateTimeStart.Value, dateTimeEnd.Value, str, plate, cz);
            // Fills the plate box with the station's prefix so the operator only types the rest of
            // the plate for the next search.
            this.textBoxPlateAtWait.Text = Form1.stationinfdata.PlatePrefix;

            // The modify button, the modify-record menu item and the manual test button are shown
            // only when the EnableManual setting is on.
            this.button8.Visible = Form1.backdata.EnableManual;
            this.查看修改记录ToolStripMenuItem.Visible = Form1.backdata.EnableManual;
            this.buttonManulTest.Visible = Form1.backdata.EnableManual;
            this.panelDLZBZL.Visible = Form1.zbzlconfigdata.printDlZbzl;
            // When the Area setting equals 9, the six manual value boxes are made read-only for
            // the whole session on this form.
            if (Form1.backdata.Area == 9)
            {
                this.textBoxLength.Enabled = false;
                this.textBoxWidth.Enabled = false;
                this.textBoxHeight.Enabled = false;
                this.textBoxZBZLMAU.Enabled = false;
                this.textBoxZj.Enabled = false;
                this.textBoxLBMAU.Enabled = false;
            }

        }
        /// <summary>
        /// 初始化数据格子
        /// </summary>
        private void init_datagrid()
        {
            // Column names double as lookup keys in ref_WaitCar and in the selection handler, so
            // renaming one here means renaming it there as well.
            dt_wait = new DataTable();
            dt_wait.Columns.Add("检验流水号");
            dt_wait.Columns.Add("检测编号");
            dt_wait.Columns.Add("车牌号");
            dt_wait.Columns.Add("车主");
            dt_wait.Columns.Add("长度");
            dt_wait.Columns.Add("宽度");
            dt_wait.Columns.Add("高度");
            dt_wait.Columns.Add("左栏板高");
            dt_wait.Columns.Add("右栏板高");
            dt_wait.Columns.Add("栏板判定");
            dt_wait.Columns.Add("货箱尺寸");
            dt_wait.Columns.Add("GB1589");
            dt_wait.Columns.Add("GB1589限值");
            dt_wait.Columns.Add("轴距");
            dt_wait.Columns.Add("整备质量");
            dt_wait.Columns.Add("判定结果");
            dt_wait.Columns.Add("检测时间");
            dt_wait.Columns.Add("上传");

            // Binding comes first because the grid generates its columns from the table, and the
            // Columns lookups below need those columns to exist.
            this.dataGrid_waitcar.DataSource = dt_wait;
            // Hidden but still present, since the selection handler reads the CLID from this
            // column.
            this.dataGrid_waitcar.Columns["检验流水号"].Visible = false;
            this.dataGrid_waitcar.Columns["车主"].Visible = false;
            this.dataGrid_waitcar.Columns["货箱尺寸"].Visible = false;
            this.dataGrid_waitcar.Columns["上传"].Visible = false;

            // Same pattern for the modify-record grid; it is only bound here, and rows are added
            // to it outside this method.
            dtrecord_wait = new DataTable();
            dtrecord_wait.Columns.Add("ID");
            dtrecord_wait.Columns.Add("车牌号");
            dtrecord_wait.Columns.Add("原始数据");
            dtrecord_wait.Columns.Add("当前数据");
            dtrecord_wait.Columns.Add("修改原因");
            dtrecord_wait.Columns.Add("操作人员");
            dtrecord_wait.Columns.Add("修改时间");
            dtrecord_wait.Columns.Add("检测编号");

            this.dataGridViewModifyRecord.DataSource = dtrecord_wait;

            
        }
        /// <summary>
        /// 刷新指定日期范围的车辆
        /// </summary>
        /// <param name="starttime">开始时间</param>
        /// <param name="endtime">结束时间</param>
        public void ref_WaitCar(DateTime starttime, DateTime endtime, string result, string plate, string cz)
        {
            // Any exception raised anywhere in the refresh is swallowed, so the grid simply shows
            // whatever rows were added before the failure.
            try
            {
                // Clears the old rows first, so a failed or empty query leaves an empty grid
                // rather than stale data.
                dt_wait.Rows.Clear();
                // Rows come back filtered by station, time range, result code, plate and owner
                // text; a null table adds no rows at all.
                DataTable clidtable = Form1.vcmlogin.getStationLineDetectedDataset(Form1.stationid, starttime, endtime, result, plate, cz);
                System.Data.DataRow row = null;

                if (clidtable != null)
                {
                    foreach (System.Data.DataRow dr in clidtable.Rows)
                    {
                        row = dt_wait.NewRow();
                        // The hidden CLID column is what the selection handler and all the buttons
                        // later pass on to the lookups.
                        row["检验流水号"] = dr["CLID"].ToString();
                        row["检测编号"] = dr["LSH"].ToString();
                        // Appends "(新)" when YL1 is exactly "新车上牌" and "(年)" for any other value,
                        // e.g. CLHP "A12345" with YL1 "车辆年检" gives "A12345(年)".
                        row["车牌号"] = dr["CLHP"].ToString() + (dr["YL1"].ToString() == "新车上牌" ? "(新)" : "(年)");
                        row["车主"] = dr["CZ"].ToString();
                        // Value followed by a verdict mark: "/" when the verdict is empty, "√"
                        // when it is exactly "合格", "×" otherwise; e.g. LENGTH "5990" and LENGTHPD
                        // "合格" give "5990√". Width and height use the same rule.
                        row["长度"] = dr["LENGTH"].ToString() + (dr["LENGTHPD"].ToString() == "" ? "/" : dr["LENGTHPD"].ToString() == "合格" ? "√" : "×");
                        row["宽度"] = dr["WIDTH"].ToString() + (dr["WIDTHPD"].ToString() == "" ? "/" : dr["WIDTHPD"].ToString() == "合格" ? "√" : "×");
                        row["高度"] = dr["HEIGHT"].ToString() + (dr["HEIGHTPD"].ToString() == "" ? "/" : dr["HEIGHTPD"].ToString() == "合格" ? "√" : "×");
                        // Empty side-board heights and an empty side-board verdict show as "/";
                        // the verdict uses the same √/× rule as the dimensions.
                        row["左栏板高"] = dr["LBLEFT"].ToString() == "" ? "/" : dr["LBLEFT"].ToString();
                        row["右栏板高"] = dr["LBRIGHT"].ToString() == "" ? "/" : dr["LBRIGHT"].ToString();
                        row["栏板判定"] = dr["LBPD"].ToString() == "" ? "/" : dr["LBPD"].ToString() == "合格" ? "√" : "×";
                        // Cargo box size joined as "L×W×H"; this column is hidden by
                        // init_datagrid.
                        row["货箱尺寸"] = dr["HXLENGTH"].ToString() + "×" + dr["HXWIDTH"].ToString() + "×" + dr["HXHEIGHT"].ToString();
                        // The GB1589 limits are shown only when GB1589ISUSE is exactly "Y"; any
                        // other value shows "未判定" and "—".
                        row["GB1589"] = dr["GB1589ISUSE"].ToString() == "Y" ? "判定" : "未判定";
                        row["GB1589限值"] = dr["GB1589ISUSE"].ToString() == "Y" ? dr["GB1589LENGTH"].ToString() + "×" + dr["GB1589WIDTH"].ToString() + "×" + dr["GB1589HEIGHT"].ToString() : "—";
                        // An empty YL4 shows as "/", and the same holds for ZCZBZL in the 整备质量
                        // column.
                        row["轴距"] = dr["YL4"].ToString()==""?"/":dr["YL4"].ToString();
                        row["判定结果"] = dr["PDJG"].ToString();
                        // A JCSJ that cannot be parsed throws here, which ends the loop through
                        // the outer catch and leaves the rows added so far.
                        row["检测时间"] = DateTime.Parse(dr["JCSJ"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                        row["整备质量"] = dr["ZCZBZL"].ToString()!=""?dr["ZCZBZL"].ToString():"/";
                        row["上传"] = dr["YL7"].ToString() == "Y" ? "√" : "×";
                        
                        dt_wait.Rows.Add(row);
                    }
                    
                }
                // Cleared during the rebind and restored below; an exception before the restore
                // leaves it false.
                ref_zt = false;
                this.dataGrid_waitcar.DataSource = dt_wait;
                
                // Applies the saved scroll position to the refilled rows before sorting them
                // newest first by detection time.
                dataGrid_waitcar.FirstDisplayedScrollingRowIndex = (Carwait_Scroll);
                // The detection time was written as "yyyy-MM-dd HH:mm:ss" text, so a text sort in
                // descending order also puts the rows in newest-first time order.
                this.dataGrid_waitcar.Sort(dataGrid_waitcar.Columns["检测时间"], ListSortDirection.Descending);
                // Refilled rows leave Mono's grid with no current row, where Windows makes the first
                // one current; the buttons read it through selectID.
                this.dataGrid_waitcar.CurrentCell = this.dataGrid_waitcar.Rows[0].Cells["检测编号"];
                // Reached only when every step above succeeded.
                ref_zt = true;
            }
            catch (Exception)
            { 
            }
        }
        /// <summary>
        /// 数据列表项选择改变
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // With at least one row selected, the current row's CLID goes into wait_car_lsh and
            // the selected CLIDs are copied into a new selectID.
            if (this.dataGrid_waitcar.SelectedRows.Count > 0)
            {
                wait_car_lsh = this.dataGrid_waitcar.CurrentRow.Cells["检验流水号"].Value.ToString();

                // One selected row gives a 1024-slot array where only slot 0 is filled.
                if (this.dataGrid_waitcar.SelectedRows.Count == 1)
                {
                    selectID = new string[1024];
                    for (int i = 0; i < this.dataGrid_waitcar.SelectedRows.Count; i++)
                    {
                        selectID[i] = this.dataGrid_waitcar.SelectedRows[i].Cells["检验流水号"].Value.ToString();
                    }
                }
                else if (this.dataGrid_waitcar.SelectedRows.Count > 1)
                {
                    // The array is sized to at least the selection count, so copying a large
                    // selection cannot overrun it; e.g. 1500 selected rows give 1500 slots.
                    selectID = new string[Math.Max(1024, this.dataGrid_waitcar.SelectedRows.Count)];
                    for (int i = 0; i < this.dataGrid_waitcar.SelectedRows.Count; i++)
                    {
                        selectID[i] = this.dataGrid_waitcar.SelectedRows[i].Cells["检验流水号"].Value.ToString();
                    }
                }
                else
                {
                    selectID = new string[1024];
                    for (int i = 0; i < this.dataGrid_waitcar.SelectedRows.Count; i++)
                    {
                        selectID[i] = this.dataGrid_waitcar.SelectedRows[i].Cells["检验流水号"].Value.ToString();
                    }
                }
            }
            else
            {
                // Nothing selected: selectID becomes all nulls, so the report and print buttons
                // return without doing anything.
                selectID = new string[1024];
                for (int i = 0; i < this.dataGrid_waitcar.SelectedRows.Count; i++)
                {
                    selectID[i] = this.dataGrid_waitcar.SelectedRows[i].Cells["检验流水号"].Value.ToString();
                }
            }
        }
        /// <summary>
        /// 关闭
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Closes this form only.
            Close();
        }
        /// <summary>
        /// 检测数据
        /// </summary>
        private void buttonCheckToday_Click(object sender, EventArgs e)
        {

            // Runs the same query as the load handler and the history button, using the current
            // filter controls.
            string plate = this.textBoxPlateAtWait.Text;
            string cz = this.textBoxCz.Text;
            // Filter code: "1" for radioButtonHg, "-1" for radioButtonBhg, "0" otherwise.
            string str = "0";
            if (radioButtonHg.Checked == true)
            {
                str = "1";
            }
            else if (radioButtonBhg.Checked == true)
            {
                str = "-1";
            }

            // Rebuilds the grid, which also triggers selection changes and so refreshes selectID.
            ref_WaitCar(dateTimeStart.Value, dateTimeEnd.Value, str, plate, cz);
        }
        /// <summary>
        /// 按按钮查找数据
        /// </summary>
        private void buttonCheckInHistory_Click(object sender, EventArgs e)
        { 
            // Same query path as buttonCheckToday_Click, reading the plate box, owner box, radio
            // buttons and date pickers.
            string plate = this.textBoxPlateAtWait.Text;
            string cz = this.textBoxCz.Text;
            string str = "0";
            if (radioButtonHg.Checked == true)
            {
                str = "1";
            }
            else if (radioButtonBhg.Checked == true)
            {
                str = "-1";
            }

            // A refresh that adds no rows leaves the grid empty, and the CurrentCell step in
            // ref_WaitCar then throws into its catch.
            ref_WaitCar(dateTimeStart.Value, dateTimeEnd.Value, str, plate, cz);
            
        }
        /// <summary>
        /// 车辆数据显示，合格证
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

             // Stops when nothing is selected; only the first selected record is opened.
             if (selectID[0] == null || selectID[0] == "")
                return;
             // The loaded record is consulted only by ReportStyle 0, to choose between the
             // detailed and the simpler viewer.
             recordModel recordmodel = Form1.vcmlogin.getCarInfatDetectListByCLID(selectID[0]);

             // ReportStyle values 0 to 8 each pick one viewer class; any other value shows a
             // settings error message and nothing opens.
             if (Form1.backdata.ReportStyle == 0)
             {
                 // For style 0, the detailed viewer is used for new registrations when
                 // Xcdetailreport is on and for annual checks when Detailreport is on; every other
                 // case, including any other YL1 value, uses reportViewASMNj.
                 if (recordmodel.YL1 == "新车上牌" && Form1.judgeconfigdata.Xcdetailreport)
                 {
                     reportViewASM f = new reportViewASM();
                     // TopLevel false lets the viewer sit inside the parent Panel as a child
                     // control; the cast expects this form's Parent to be a Panel and throws
                     // otherwise.
                     f.TopLevel = false;
                     ((Panel)this.Parent).Controls.Add(f);//把子窗体加到容器中  
                     f.Dock = DockStyle.Fill;
                     f.display_Asm(selectID[0]);
                     f.BringToFront();
                     f.Show();//显示子窗体  
                 }
                 else if (recordmodel.YL1 == "车辆年检" && Form1.judgeconfigdata.Detailreport)
                 {
                     // Same embedding steps as above, used for annual checks when detailed reports
                     // are enabled.
                     reportViewASM f = new reportViewASM();
                     f.TopLevel = false;
                     ((Panel)this.Parent).Controls.Add(f);//把子窗体加到容器中  
                     f.Dock = DockStyle.Fill;
                     f.display_Asm(selectID[0]);
                     f.BringToFront();
                     f.Show();//显示子窗体  
                 }
                 else
                 {
                     // Fallback viewer for style 0 when neither detailed-report condition matches.
                     reportViewASMNj f = new reportViewASMNj();
                     f.TopLevel = false;
                     ((Panel)this.Parent).Controls.Add(f);//把子窗体加到容器中  
                     f.Dock = DockStyle.Fill;
                     f.display_Asm(selectID[0]);
                     f.BringToFront();
                     f.Show();//显示子窗体  
                 }
             }
             else if (Form1.backdata.ReportStyle == 1)
             {
                 // The remaining styles all embed their viewer the same way: add it to the parent
                 // Panel, fill it, load the record by CLID, then bring it to the front and show
                 // it.
                 reportViewZc f = new reportViewZc();
                 f.TopLevel = false;
                 ((Panel)this.Parent).Controls.Add(f);//把子窗体加到容器中  
                 f.Dock = DockStyle.Fill;
                 f.display_Asm(selectID[0]);
                 f.BringToFront();
                 f.Show();//显示子窗体  
             }
             else if (Form1.backdata.ReportStyle == 2)
             {
                 reportViewGz f = new reportViewGz();
                 f.TopLevel = false;
                 ((Panel)this.Parent).Controls.Add(f);//把子窗体加到容器中  
                 f.Dock = DockStyle.Fill;
                 f.display_Asm(selectID[0]);
                 f.BringToFront();
                 f.Show();//显示子窗体  
             }
             else if (Form1.backdata.ReportStyle == 3)
             {
                 reportViewLps f = new reportViewLps();
                 f.TopLevel = false;
                 ((Panel)this.Parent).Controls.Add(f);//把子窗体加到容器中  
                 f.Dock = DockStyle.Fill;
                 f.display_Asm(selectID[0]);
                 f.BringToFront();
                 f.Show();//显示子窗体  
             }
             else if (Form1.backdata.ReportStyle == 4)
             {
                 reportViewFst f = new reportViewFst();
                 f.TopLevel = false;
                 ((Panel)this.Parent).Controls.Add(f);//把子窗体加到容器中  
                 f.Dock = DockStyle.Fill;
                 f.display_Asm(selectID[0]);
                 f.BringToFront();
                 f.Show();//显示子窗体  
             }
             else if (Form1.backdata.ReportStyle == 5)
             {
                 reportViewFst2 f = new reportViewFst2();
                 f.TopLevel = false;
                 ((Panel)this.Parent).Controls.Add(f);//把子窗体加到容器中  
                 f.Dock = DockStyle.Fill;
                 f.display_Asm(selectID[0]);
                 f.BringToFront();
                 f.Show();//显示子窗体  
             }
             else if (Form1.backdata.ReportStyle == 6)
             {
                 reportViewZg f = new reportViewZg();
                 f.TopLevel = false;
                 ((Panel)this.Parent).Controls.Add(f);//把子窗体加到容器中  
                 f.Dock = DockStyle.Fill;
                 f.display_Asm(selectID[0]);
                 f.BringToFront();
                 f.Show();//显示子窗体  
             }
             else if (Form1.backdata.ReportStyle == 7)
             {
                 reportViewSd f = new reportViewSd();
                 f.TopLevel = false;
                 ((Panel)this.Parent).Controls.Add(f);//把子窗体加到容器中  
                 f.Dock = DockStyle.Fill;
                 f.display_Asm(selectID[0]);
                 f.BringToFront();
                 f.Show();//显示子窗体  
             }
             else if (Form1.backdata.ReportStyle == 8)
             {
                 reportViewFzdl f = new reportViewFzdl();
                 f.TopLevel = false;
                 ((Panel)this.Parent).Controls.Add(f);//把子窗体加到容器中  
                 f.Dock = DockStyle.Fill;
                 f.display_Asm(selectID[0]);
                 f.BringToFront();
                 f.Show();//显示子窗体  
             }
             else
             {
                 // Reached for any ReportStyle outside 0 to 8.
                 MessageBox.Show("报表样式设置有误", "提示");
             }
        }
        /// <summary>
        /// 查看三维图形信息
        /// </summary>
        private void buttonContour3D_Click(object sender, EventArgs e)
        {
            // Exceptions are rethrown unchanged, so failures here reach the caller.
            try
            {
                string str = "";
                // Reads selectID[0] without checking for null, unlike the report and print
                // buttons.
                recordModel record = Form1.vcmlogin.getCarInfatDetectListByCLID(selectID[0]);
                // The 3D view opens only when the lookup did not return a CLID of "-2" and the
                // record has its LWH flag set.
                if ((record.CLID != "-2") && (record.LWH == true))
                {

                    // Drops the first character of the stored YL3 path and appends the rest to the
                    // startup folder; e.g. YL3 ".\model\1.dat" becomes StartupPath +
                    // "\model\1.dat".
                    str = Application.StartupPath + record.YL3.Remove(0, 1);
                    // The viewer opens maximized as its own window rather than embedded in the
                    // parent panel.
                    view3D view3dFrm = new view3D();
                    view3dFrm.WindowState = FormWindowState.Maximized;
                    view3dFrm.Show();
                    // The viewer is set up in this order after Show: vertex declaration, index
                    // declaration, render and camera, and only then is the vehicle data loaded
                    // from the file path.
                    view3dFrm.VertexDecleration();
                    view3dFrm.IndicesDeclaration();
                    view3dFrm.Render();
                    view3dFrm.SetUpCamera();
                    view3dFrm.displayVehicle3D(str);

                }
                else
                {
                    MessageBox.Show("该车没有参检外廓尺寸,没有三维图可查看");
                }
            }
            catch (Exception)
            {

                // Rethrows with the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Prefixes the matched text with "±"; its signature fits Regex.Replace's MatchEvaluator,
        /// e.g. a match of "50" becomes "±50".
        /// </summary>
        private string OutPutMatch(Match match)
        {
            // Returns only the prefixed match, so the text around the match is left to
            // Regex.Replace.
            return "±" + match.Value;
        }
        /// <summary>
        /// 检测报表
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // Queues the print through the shared print controller for the first selected CLID,
            // passing mode 0 and an empty third argument; nothing happens when no row is selected.
            if (selectID[0] != "" && selectID[0] != null)
            {
                //写入打印任务
                Form1.printcontrol.printByClidOrLsh(0, selectID[0], "");
              
            }

        }
        /// <summary>
        /// 建立文件流
        /// </summary>
        private Stream CreateStream(string name, string fileNameExtension, Encoding encoding,
            string mimeType, bool willSeek)
        {
            // FileMode.Create overwrites any existing file of the same name; the file name is the
            // name plus the extension, and the other parameters are not read.
            Stream stream = new FileStream(name + "." + fileNameExtension, FileMode.Create);
            // The stream stays open and is kept for PrintPage, which closes it after drawing its
            // page.
            m_streams.Add(stream);
            return stream;
        }
        /// <summary>
        /// 打印报表
        /// </summary>
        private void Print()
        {
            // Starts from the first page each time.
            m_currentPageIndex = 0;
            // With no collected page streams, nothing is sent to the printer.
            if (m_streams == null || m_streams.Count == 0)
                return;
            PrintDocument pd = new PrintDocument();
            // Prints to the configured printer by name, not the system default.
            pd.PrinterSettings.PrinterName = Form1.printerinfdata.PrinterName;
            // The handler runs once per page and keeps being called as long as it sets
            // HasMorePages to true.
            pd.PrintPage += new PrintPageEventHandler(PrintPage);
            // Blocks until the printing loop has run through PrintPage for every page.
            pd.Print();
        }
        /// <summary>
        /// 打印页
        /// </summary>
        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            try
            {
                // Rewinds the stream because it was left at its end when it was written.
                m_streams[m_currentPageIndex].Position = 0;
                // Each stream holds one page as a metafile, drawn scaled to the full page bounds.
                System.Drawing.Imaging.Metafile pageImage = new
                    System.Drawing.Imaging.Metafile(m_streams[m_currentPageIndex]);
                ev.PageSettings.Landscape = false;
                // Draws across the whole physical page, PageBounds rather than MarginBounds, so no
                // margin is applied.
                ev.Graphics.DrawImage(pageImage, ev.PageBounds);
                // Each stream is closed right after use, so a second Print over the same m_streams
                // cannot read these pages again.
                m_streams[m_currentPageIndex].Close();
                m_currentPageIndex++;
                // Asks for another page while streams remain; e.g. with 3 streams the index goes
                // 1, 2, 3 and the third call sets it false.
                ev.HasMorePages = (m_currentPageIndex < m_streams.Count);

            }
            catch (Exception ex)
            {
                // HasMorePages is not set to true on this path, so the print job ends after the
                // failing page.
                MessageBox.Show("打印过程发生异常" + ex.Message);
                // Closes the stream of the page that failed; the index is not advanced.
                m_streams[m_currentPageIndex].Close();
            }
        }

        
    }
}
