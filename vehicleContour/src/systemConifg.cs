/*
 * Runs the settings dialog. On load it first decides whether system settings are locked by
 * matching a configured drive serial against the attached drives, then fills the printer and
 * operator controls for every login. The remaining pages (judging items, vehicle types,
 * registration, guide staff, transport-vehicle compensation and user management) are filled only
 * for the admin login; for any other login, tab pages 2 to 8 are detached. Each page reads from
 * static state on Form1 and writes back through Form1's helpers, an INI file or the registry.
 * Grids are bound to in-memory DataTables with Boolean flag columns, save handlers read each
 * cell's edited text against "True", and cancel handlers rerun the matching init method to rebuild
 * the grid and drop unsaved edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Security.AccessControl;
using System.Windows.Forms;
using Microsoft.Win32;

namespace vehicleContour
{
    public partial class systemConifg : Form
    {
        /// <summary>
        /// Controls created in InitializeComponent. The order of pages inside tabControl1 matters
        /// because systemConifg_Load removes pages by numeric index.
        /// </summary>
        private Panel panelSystemSetting;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private GroupBox groupBox1;
        private CheckBox checkBoxIsAutoPrint;
        private Button buttonOKSysSetting;
        private ComboBox comboBoxPrinter;
        private Label label39;
        private TabPage tabPage9;
        private GroupBox groupBox4;
        private Button buttonCancelCllx;
        private Button buttonSaveCllx;
        private Panel panel8;
        private DataGridView dataGridViewCllx;
        private TabPage tabPage2;
        private Panel panel35;
        private TextBox textBoxNJLBREL;
        private Label label90;
        private Label label57;
        private Label label91;
        private TextBox textBoxDSZZABS;
        private Label label92;
        private Label label56;
        private TextBox textBoxZJABS;
        private Label label53;
        private TextBox textBoxXCLBABS;
        private TextBox textBoxZJREL;
        private TextBox textBoxQWXZZABS;
        private TextBox textBoxDSZZREL;
        private TextBox textBoxXCZJABS;
        private Label label55;
        private Label label58;
        private TextBox textBoxZZXZZREL;
        private Label label52;
        private TextBox textBoxZZXZZABS;
        private TextBox textBoxXCLBREL;
        private TextBox textBoxNJLBABS;
        private Label label54;
        private TextBox textBoxQWXZZREL;
        private TextBox textBoxXCZJREL;
        private Panel panelGZBZ;
        private Label label86;
        private Label label87;
        private Label label89;
        private Label label69;
        private Label label78;
        private Label label84;
        private TextBox textBoxMIDWIDTH;
        private TextBox textBoxMIDHEIGHT;
        private Label label67;
        private TextBox textBoxHEAVYLENGTH;
        private Label label79;
        private TextBox textBoxHEAVYWIDTH;
        private Label label83;
        private Label label85;
        private TextBox textBoxHEAVYHEIGHT;
        private TextBox textBoxLIGHTHEIGHT;
        private TextBox textBoxMIDLENGTH;
        private TextBox textBoxLIGHTWIDTH;
        private Label label88;
        private TextBox textBoxLIGHTLENGTH;
        private Panel panelGB21861STANDARD;
        private Label label47;
        private Label label48;
        private TextBox textBoxXCLWHREL;
        private TextBox textBoxNJLWHABS;
        private Label label49;
        private TextBox textBoxNJLWHREL;
        private TextBox textBoxXCLWHABS;
        private Label label50;
        private Label label51;
        private ComboBox comboBoxJUDGESTANDARD;
        private Button buttonEditJudgeData;
        private Button buttonSaveJudgeData;
        private Button buttonCancelJudgeData;
        private TabPage tabPage3;
        private GroupBox groupBox3;
        private RadioButton radioButton轴距统一;
        private RadioButton radioButton轴距单独;
        private Button buttonCanelJudgeItem;
        private Button buttonSaveJudgeItem;
        private Panel panel9;
        private DataGridView dataGridViewJudgeItem;
        private TabPage tabPage4;
        private GroupBox groupBox2;
        private Label label46;
        private Button button17;
        private Label label45;
        private TextBox textBoxStaffWeightAdd;
        private TextBox textBoxStaffNameAdd;
        private Label label44;
        private TextBox textBoxStaffWeight;
        private Button button3;
        private Button button16;
        private ComboBox comboBoxStaffName;
        private Label label43;
        private TabPage tabPage5;
        private Label labelVersionNumber;
        private Label label60;
        private TextBox textBoxMNum;
        private Label labelREGINF;
        private Button buttonREG;
        private Label label59;
        private TextBox textBoxRNum;
        private Button buttonCancelSysSetting;
        private TabPage tabPage6;
        private Panel panel18;
        private Label label1;
        private TextBox textBoxOldPassword;
        private Label label66;
        private TextBox textBoxReInputNewPassword;
        private Button button13;
        private Label label2;
        private TextBox textBoxNewPassword;
        private TextBox textBoxSLCXCLWHREL;
        private TextBox textBoxSLCNJLWHABS;
        private TextBox textBoxSLCNJLWHREL;
        private TextBox textBoxSLCXCLWHABS;
        private Label label3;
        private Label label4;
        private TextBox textBoxSLCZZABS;
        private Label label5;
        private TabPage tabPage7;
        private Label labelID;
        private Button button1;
        private Label label7;
        private TextBox textBoxID;
        private Label label6;
        private TextBox textBoxRealName;
        private Panel panelXZ;
        private Panel panel4;
        private Label label23;
        private Panel panel3;
        private Label label25;
        private Label label24;
        private Panel panelASBZ;
        private Label label21;
        private Label label22;
        private TextBox textBoxASBZ_NJHEIGHTABS;
        private Label label19;
        private Label label20;
        private TextBox textBoxASBZ_NJWIDTHABS;
        private Label label18;
        private Label label17;
        private TextBox textBoxASBZ_NJLENGTHABS;
        private Label label8;
        private TextBox textBoxASBZ_NJHEIGHTREL;
        private Label label10;
        private Label label11;
        private TextBox textBoxASBZ_NJLENGTHREL;
        private Label label12;
        private TextBox textBoxASBZ_NJWIDTHREL;
        private Label label14;
        private Panel panelBZTITLE;
        private Panel panel5;
        private Label label16;
        private Label label13;
        private Label labelBZTITLE;
        private Button button5;
        private Button button4;
        private Button button2;
        private TabPage tabPage8;
        private Panel panel1;
        private Label label9;
        private Panel panelClysc;
        private TextBox textBoxCLYSC_QIAN;
        private Label label26;
        private Panel panel2;
        private Label label15;
        private TextBox textBoxCLYSC_XIAO;
        private Label label28;
        private TextBox textBoxCLYSC_GUA;
        private Label label27;
        private Button button6;
        private PictureBox pictureBoxCLYSC;
        private Label label29;
        private DataGridView dataGridViewPerson;
        private Button button7;
        private Label label30;
        private TextBox textBoxOld_p;
        private Label label31;
        private TextBox textBoxNew_p2;
        private Label label32;
        private TextBox textBoxNew_p;
        private Label label33;
        private Label label34;
        private Label label41;
        private TextBox textBoxADD_USERNAME;
        private Label label35;
        private TextBox textBoxADD_ID;
        private Label label36;
        private Button button8;
        private TextBox textBoxADD_PWD2;
        private Label label37;
        private TextBox textBoxADD_SFZH;
        private Label label38;
        private Label label40;
        private TextBox textBoxADD_PWD;
        private TextBox textBoxADD_NAME;
        private Label label42;
        private TextBox textBoxQWXZZABS_zyc;
        private TextBox textBoxZZXZZREL_zyc;
        private Label label61;
        private TextBox textBoxZZXZZABS_zyc;
        private TextBox textBoxQWXZZREL_zyc;
        private IContainer components = null;

        public systemConifg()
        {
            // Creates every control field above; they stay null until this runs, and the Load
            // handler reads them.
            InitializeComponent();
        }

        #region 界面加载
        private void systemConifg_Load(object sender, EventArgs e)
        {
            // These three steps run for every login: the lock check, printer settings and the
            // current operator's details.
            initSetting();
            initPrinter();
            init_User();
            // Any login name other than exactly "admin" loses the admin-only pages and both
            // buttons.
            if (Form1.usernow.loginName != "admin")
            {
                // Pages are detached from the highest index down. Setting Parent to null removes a
                // page from TabPages and shifts the later pages left, so going from 8 down to 2
                // keeps each index pointing at the intended page. Removing index 2 first would
                // leave index 8 past the end. At least nine pages must exist.
                tabControl1.TabPages[8].Parent = null;
                tabControl1.TabPages[7].Parent = null;
                tabControl1.TabPages[6].Parent = null;
                tabControl1.TabPages[5].Parent = null;
                tabControl1.TabPages[4].Parent = null;
                tabControl1.TabPages[3].Parent = null;
                tabControl1.TabPages[2].Parent = null;
                button2.Visible = false;
                button4.Visible = false;
            }
            else
            {
                // These fill pages that other logins never see, so they only run in this branch.
                init_judgePanel();
                init_JudgeItempanel();
                init_cllxpanel();
                init_reg();
                init_staff();
                init_clysc();
                init_UserDatagrid();
                labelVersionNumber.Text = "版本号：LWH-25B-20170818\r\n更新：\r\n(1)加入车辆运输车及车辆运输挂车的测量计算方式，根据配置文件中[车辆运输车]的参数来计算\r\n(2)界面顶端四个按键可以Link里设置是否显示，同时在界面可以通过 F5 切换显示，隐藏";
            }
        }
        #endregion

        #region 用户管理
        /// <summary>
        /// Builds the user grid's columns and then loads its rows. Each call appends another full
        /// set of columns, so it runs once, from Load; ref_users is the part that can be rerun to
        /// reload the rows.
        /// </summary>
        private void init_UserDatagrid()
        {
            // The header style is applied to the whole grid, with bold Verdana at 10 points on a
            // beige background.
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            headerStyle.BackColor = Color.Beige;
            headerStyle.Font = new Font("Verdana", 10f, FontStyle.Bold);
            dataGridViewPerson.ColumnHeadersDefaultCellStyle = headerStyle;

            // Button cells hold no value, so DefaultCellStyle.NullValue supplies the caption drawn
            // on every button in this column.
            DataGridViewButtonColumn deleteColumn = new DataGridViewButtonColumn();
            deleteColumn.Name = "btndelete";
            deleteColumn.DefaultCellStyle.NullValue = "删除";
            deleteColumn.HeaderText = "删除";
            deleteColumn.Width = 80;

            DataGridViewButtonColumn saveColumn = new DataGridViewButtonColumn();
            saveColumn.Name = "btnsave";
            saveColumn.DefaultCellStyle.NullValue = "保存";
            saveColumn.HeaderText = "保存";
            saveColumn.Width = 80;

            // The four text columns take positions 0 to 3, followed by save at 4 and delete at 5.
            // ref_users fills cells by position, so this order must match it.
            dataGridViewPerson.Columns.Add("1", "编号");
            dataGridViewPerson.Columns.Add("2", "用户名");
            dataGridViewPerson.Columns.Add("3", "姓名");
            dataGridViewPerson.Columns.Add("4", "身份证号");
            dataGridViewPerson.Columns.Add(saveColumn);
            dataGridViewPerson.Columns.Add(deleteColumn);
            // The ID and login-name columns are locked; the name and ID-number columns stay
            // editable in the grid.
            dataGridViewPerson.Columns["1"].ReadOnly = true;
            dataGridViewPerson.Columns["2"].ReadOnly = true;
            ref_users();
        }

        /// <summary>
        /// Replaces all grid rows with the users returned by Form1.vcmlogin.getUsers. A null table
        /// leaves the existing rows untouched. Any exception is shown in a message box rather than
        /// passed to the caller.
        /// </summary>
        private void ref_users()
        {
            try
            {
                DataTable users = Form1.vcmlogin.getUsers();
                if (users != null)
                {
                    // The grid is cleared only after a non-null table arrives, so a failed fetch
                    // leaves the old rows visible.
                    dataGridViewPerson.Rows.Clear();
                    foreach (DataRow user in users.Rows)
                    {
                        // The row is built by hand with one cell cloned from each column's
                        // template, so the button columns get button cells. A row without cells
                        // would fail at the Cells[0] assignment below.
                        DataGridViewRow row = new DataGridViewRow();
                        foreach (DataGridViewColumn column in dataGridViewPerson.Columns)
                        {
                            row.Cells.Add(column.CellTemplate.Clone() as DataGridViewCell);
                        }
                        // Database fields ID, NAME, YL1 and YL2 map to columns 0 to 3. The two
                        // button cells are left empty and therefore show their NullValue captions.
                        row.Cells[0].Value = user["ID"].ToString();
                        row.Cells[1].Value = user["NAME"].ToString();
                        row.Cells[2].Value = user["YL1"].ToString();
                        row.Cells[3].Value = user["YL2"].ToString();
                        dataGridViewPerson.Rows.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 车辆运输车补偿参数
        /// <summary>
        /// Shows the three compensation values held in Form1.clysccs as text; nothing on this page
        /// writes them back.
        /// </summary>
        private void init_clysc()
        {
            textBoxCLYSC_QIAN.Text = Form1.clysccs.主车补偿参数.ToString();
            textBoxCLYSC_GUA.Text = Form1.clysccs.挂车补偿参数.ToString();
            textBoxCLYSC_XIAO.Text = Form1.clysccs.牵引销补偿参数.ToString();
        }
        #endregion

        #region 系统设置锁定
        /// <summary>
        /// Sets Form1.lockSystemSettings only when a serial is configured. If any attached drive's
        /// serial equals it exactly, settings are unlocked; otherwise they are locked. With an
        /// empty configured serial, the flag keeps whatever value it already had.
        /// </summary>
        private void initSetting()
        {
            if (Form1.systemSettingUpanID != "")
            {
                List<string> serials = Form1.udiskmanage.matchDriveLetterWithSerial();
                if (serials.Count > 0)
                {
                    foreach (string serial in serials)
                    {
                        if (serial == Form1.systemSettingUpanID)
                        {
                            // Returning here skips the lock assignment below, so a single match is
                            // enough to unlock.
                            Form1.lockSystemSettings = false;
                            return;
                        }
                    }
                }
                // Reached when no drives are reported or none matches the configured serial.
                Form1.lockSystemSettings = true;
            }
        }
        #endregion

        #region 操作员信息
        /// <summary>
        /// Copies the logged-in operator's login name, real name and ID number from Form1.usernow
        /// into the operator page.
        /// </summary>
        private void init_User()
        {
            labelID.Text = "操作员" + Form1.usernow.loginName + "信息:";
            textBoxRealName.Text = Form1.usernow.realname;
            textBoxID.Text = Form1.usernow.sfzh;
        }
        #endregion

        #region 引车员
        /// <summary>
        /// Refills the guide-staff combo box from Form1.staffname in list order and selects the
        /// first entry. An empty list leaves the box empty with no selection.
        /// </summary>
        private void init_staff()
        {
            comboBoxStaffName.Items.Clear();
            if (Form1.staffname.Count > 0)
            {
                for (int i = 0; i < Form1.staffname.Count; i++)
                {
                    comboBoxStaffName.Items.Add(Form1.staffname[i]);
                }
                comboBoxStaffName.SelectedIndex = 0;
            }
        }
        #endregion

        #region 注册
        /// <summary>
        /// Shows this machine's number as reported by SoftReg.GetMNum, so it can be read off the
        /// screen when a registration code is needed.
        /// </summary>
        private void init_reg()
        {
            SoftRegister.SoftReg softReg = new SoftRegister.SoftReg();
            string machineNumber = softReg.GetMNum();
            textBoxMNum.Text = machineNumber;
        }

        /// <summary>
        /// Registers the software when the typed code equals Form1.softreg.GetRNum() by exact,
        /// case-sensitive string comparison. On a match it records the code as a registry subkey
        /// under HKEY_LOCAL_MACHINE. The success message appears before the registry write. Writing
        /// there needs write access to that hive, and any failure is rethrown as a plain Exception
        /// carrying only the message.
        /// </summary>
        private void buttonREG_Click(object sender, EventArgs e)
        {
            try
            {
                if (textBoxRNum.Text == Form1.softreg.GetRNum())
                {
                    MessageBox.Show("注册成功！重启软件后生效！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    string registerPath = "SOFTWARE\\LWH25B\\Register.INI";
                    SoftRegister.WindowsHelper.WindowsBits windowsBits = SoftRegister.WindowsHelper.GetWindowsBits();
                    // On 64-bit Windows the path goes through Wow6432Node, the location of the
                    // 32-bit registry view.
                    if (windowsBits == SoftRegister.WindowsHelper.WindowsBits.Is64Bit)
                    {
                        registerPath = "SOFTWARE\\Wow6432Node\\LWH25B\\Register.INI";
                    }
                    // OpenSubKey returns null when the key does not exist, which sends control to
                    // the branch that creates the key chain.
                    RegistryKey registerKey = Registry.LocalMachine.OpenSubKey(registerPath, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl);
                    if (registerKey != null)
                    {
                        registerKey.CreateSubKey(textBoxRNum.Text);
                    }
                    else
                    {
                        // Creates SOFTWARE\LWH25B\Register.INI step by step and puts the code
                        // subkey under it. This branch always uses the path without Wow6432Node.
                        registerKey = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                        RegistryKey productKey = registerKey.CreateSubKey("LWH25B");
                        RegistryKey iniKey = productKey.CreateSubKey("Register.INI");
                        iniKey.CreateSubKey(textBoxRNum.Text);
                    }
                    // At this point registerKey is the Register.INI key when it already existed,
                    // or the SOFTWARE key opened in the branch above.
                    registerKey.SetValue("UserName", "Zalberex");
                }
                else
                {
                    MessageBox.Show("注册码错误！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Selects the rejected code so the next entry replaces it.
                    textBoxRNum.SelectAll();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region 打印设置
        /// <summary>
        /// Appends every installed printer to the combo box, then shows the saved printer name and
        /// sets the auto-print box from the stored flag. Only the exact value "Y" checks the box.
        /// Items are never cleared, so this runs once, from Load.
        /// </summary>
        private void initPrinter()
        {
            Image autoPrintImage;
            foreach (string printer in LocalPrinter.GetLocalPrinters())
            {
                comboBoxPrinter.Items.Add(printer);
            }
            comboBoxPrinter.Text = Form1.printerinfdata.PrinterName;
            checkBoxIsAutoPrint.Checked = Form1.printerinfdata.IsAutoPrint == "Y";
            autoPrintImage = Image.FromFile((checkBoxIsAutoPrint.Checked ? Form1.startup + "\\png\\auto.png" : Form1.startup + "\\png\\noAuto.png").Replace('\\', '/'));
        }

        /// <summary>
        /// Copies the chosen printer name and the auto-print flag into Form1.printerinfdata,
        /// storing the flag as "Y" or "N". It then writes both to the 打印设备 section of appConfig.ini
        /// in the startup folder, so the choice lasts past this session.
        /// </summary>
        private void buttonOKSysSetting_Click(object sender, EventArgs e)
        {
            Form1.printerinfdata.PrinterName = comboBoxPrinter.Text;
            Form1.printerinfdata.IsAutoPrint = checkBoxIsAutoPrint.Checked ? "Y" : "N";
            Image autoPrintImage = Image.FromFile((checkBoxIsAutoPrint.Checked ? Form1.startup + "\\png\\auto.png" : Form1.startup + "\\png\\noAuto.png").Replace('\\', '/'));
            ini.INIIO.WritePrivateProfileString("打印设备", "printerName", Form1.printerinfdata.PrinterName, Form1.startup + "\\appConfig.ini");
            ini.INIIO.WritePrivateProfileString("打印设备", "isAutoPrint", Form1.printerinfdata.IsAutoPrint, Form1.startup + "\\appConfig.ini");
        }
        #endregion

        #region 车辆类型
        /// <summary>
        /// Rebuilds the vehicle-type grid from the database items in category 车辆类型. Each call
        /// creates a fresh table and rebinds it, which is why the cancel button simply calls this
        /// method again.
        /// </summary>
        private void init_cllxpanel()
        {
            DataTable table = new DataTable();
            DataTable items = Form1.vcmlogin.getComBoBoxItemsInf("车辆类型");
            // Index 0 and 1 are the string columns; indexes 2 to 9 are the eight flag columns
            // added in the loop below.
            string[] columnNames = new string[] { "代码", "名称", "显示", "长度", "宽度", "高度", "栏板高度", "货厢长度", "货厢宽度", "货厢高度" };

            DataColumn textColumn = new DataColumn("代码");
            textColumn.DataType = Type.GetType("System.String");
            textColumn.DefaultValue = "";
            table.Columns.Add(textColumn);
            textColumn = new DataColumn("名称");
            textColumn.DataType = Type.GetType("System.String");
            textColumn.DefaultValue = "";
            table.Columns.Add(textColumn);

            // With i running from 2 to 9, the loop adds exactly the eight Boolean columns, each
            // defaulting to false.
            for (int i = 2; i < 10; i++)
            {
                DataColumn boolColumn = new DataColumn(columnNames[i]);
                boolColumn.DataType = Type.GetType("System.Boolean");
                boolColumn.DefaultValue = false;
                table.Columns.Add(boolColumn);
            }

            // Enumerating items fails if getComBoBoxItemsInf returns null, and Load does not catch
            // that.
            foreach (DataRow item in items.Rows)
            {
                DataRow row = table.NewRow();
                row["代码"] = item["ID"].ToString();
                row["名称"] = item["MC"].ToString();
                // A flag is true only when the stored text is exactly "Y". For example, "Y" gives
                // true, while "N", "y" or an empty value gives false.
                row["显示"] = item["Display"].ToString() == "Y";
                row["长度"] = item["LENGTH"].ToString() == "Y";
                row["宽度"] = item["WIDTH"].ToString() == "Y";
                row["高度"] = item["HEIGHT"].ToString() == "Y";
                row["栏板高度"] = item["LB"].ToString() == "Y";
                row["货厢长度"] = item["HXLENGTH"].ToString() == "Y";
                row["货厢宽度"] = item["HXWIDTH"].ToString() == "Y";
                row["货厢高度"] = item["HXHEIGHT"].ToString() == "Y";
                table.Rows.Add(row);
            }
            dataGridViewCllx.DataSource = table;
            // Rows are sorted by code as text after binding. The code and name columns are locked
            // because saving looks rows up by code.
            dataGridViewCllx.Sort(dataGridViewCllx.Columns["代码"], ListSortDirection.Ascending);
            dataGridViewCllx.Columns["代码"].ReadOnly = true;
            dataGridViewCllx.Columns["名称"].ReadOnly = true;
        }

        /// <summary>
        /// Sends the code and eight flags of every grid row to updateCllxConfigInf.
        /// EditedFormattedValue includes a check that is still being edited in the current cell; a
        /// Boolean cell formats as "True" or "False". An exception in any row shows the failure
        /// message, but rows already sent before it stay updated.
        /// </summary>
        private void buttonSaveCllx_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < dataGridViewCllx.Rows.Count; i++)
                {
                    DataGridViewCellCollection cells = dataGridViewCllx.Rows[i].Cells;
                    Form1.vcmlogin.updateCllxConfigInf(
                        cells["代码"].EditedFormattedValue.ToString(),
                        cells["显示"].EditedFormattedValue.ToString() == "True",
                        cells["长度"].EditedFormattedValue.ToString() == "True",
                        cells["宽度"].EditedFormattedValue.ToString() == "True",
                        cells["高度"].EditedFormattedValue.ToString() == "True",
                        cells["栏板高度"].EditedFormattedValue.ToString() == "True",
                        cells["货厢长度"].EditedFormattedValue.ToString() == "True",
                        cells["货厢宽度"].EditedFormattedValue.ToString() == "True",
                        cells["货厢高度"].EditedFormattedValue.ToString() == "True");
                }
                MessageBox.Show("保存成功");
            }
            catch
            {
                MessageBox.Show("保存失败");
            }
        }

        /// <summary>
        /// Discards unsaved edits by rebuilding the grid from the database.
        /// </summary>
        private void buttonCancelCllx_Click(object sender, EventArgs e)
        {
            init_cllxpanel();
        }
        #endregion

        #region 检测项目
        /// <summary>
        /// Reloads the judging configuration from the INI helper into Form1.judgeconfigdata, then
        /// builds a two-row grid. Row 0 (车辆年检) takes the plain fields and row 1 (注册登记) takes the
        /// xc-prefixed fields. The save handler depends on this row order.
        /// </summary>
        private void init_JudgeItempanel()
        {
            DataTable table = new DataTable();
            Form1.judgeconfigdata = Form1.configdataini.getJudgeConfigIni();
            string[] columnNames = new string[] { "检测类别", "长度", "宽度", "高度", "栏板高度", "轴距", "货厢长度", "货厢宽度", "货厢高度", "整备质量", "详细报告" };

            DataColumn textColumn = new DataColumn("检测类别");
            textColumn.DataType = Type.GetType("System.String");
            textColumn.DefaultValue = "";
            table.Columns.Add(textColumn);

            // With i running from 1 to 10, the loop adds the ten Boolean columns after the text
            // column 检测类别.
            for (int i = 1; i < 11; i++)
            {
                DataColumn boolColumn = new DataColumn(columnNames[i]);
                boolColumn.DataType = Type.GetType("System.Boolean");
                boolColumn.DefaultValue = false;
                table.Columns.Add(boolColumn);
            }

            DataRow row = table.NewRow();
            row["检测类别"] = "车辆年检";
            row["长度"] = Form1.judgeconfigdata.Length;
            row["宽度"] = Form1.judgeconfigdata.Width;
            row["高度"] = Form1.judgeconfigdata.Height;
            row["栏板高度"] = Form1.judgeconfigdata.Lbheight;
            row["轴距"] = Form1.judgeconfigdata.Zj;
            row["货厢长度"] = Form1.judgeconfigdata.Hxlength;
            row["货厢宽度"] = Form1.judgeconfigdata.Hxwidth;
            row["货厢高度"] = Form1.judgeconfigdata.Hxheight;
            row["整备质量"] = Form1.judgeconfigdata.Zz;
            row["详细报告"] = Form1.judgeconfigdata.Detailreport;
            table.Rows.Add(row);

            row = table.NewRow();
            row["检测类别"] = "注册登记";
            row["长度"] = Form1.judgeconfigdata.xcLength;
            row["宽度"] = Form1.judgeconfigdata.xcWidth;
            row["高度"] = Form1.judgeconfigdata.xcHeight;
            row["栏板高度"] = Form1.judgeconfigdata.xcLbheight;
            row["轴距"] = Form1.judgeconfigdata.xcZj;
            row["货厢长度"] = Form1.judgeconfigdata.xcHxlength;
            row["货厢宽度"] = Form1.judgeconfigdata.xcHxwidth;
            row["货厢高度"] = Form1.judgeconfigdata.xcHxheight;
            row["整备质量"] = Form1.judgeconfigdata.xcZz;
            row["详细报告"] = Form1.judgeconfigdata.Xcdetailreport;
            table.Rows.Add(row);

            // Only the category column is locked; every flag stays editable.
            dataGridViewJudgeItem.DataSource = table;
            dataGridViewJudgeItem.Columns["检测类别"].ReadOnly = true;
        }

        /// <summary>
        /// Rereads the INI and rebuilds the grid, so unsaved checkbox edits are lost.
        /// </summary>
        private void buttonCanelJudgeItem_Click(object sender, EventArgs e)
        {
            init_JudgeItempanel();
        }

        /// <summary>
        /// Builds a new judgeConfigData from the radio buttons and both grid rows, persists it with
        /// saveJudgeItemData, and then runs the judge-data cancel handler with the same arguments.
        /// Any exception, including a missing row or column, shows the format-error message
        /// instead.
        /// </summary>
        private void buttonSaveJudgeItem_Click(object sender, EventArgs e)
        {
            try
            {
                configIni.judgeConfigData judgeData = new configIni.judgeConfigData();
                // The axle-base method is "单独" when radioButton轴距单独 is checked and "统一" otherwise,
                // even if neither button is checked.
                judgeData.Zjjudgemethod = radioButton轴距单独.Checked ? "单独" : "统一";

                // Row 0 supplies the plain fields, matching the 车辆年检 row built in
                // init_JudgeItempanel.
                DataGridViewCellCollection annualCells = dataGridViewJudgeItem.Rows[0].Cells;
                judgeData.Length = annualCells["长度"].EditedFormattedValue.ToString() == "True";
                judgeData.Width = annualCells["宽度"].EditedFormattedValue.ToString() == "True";
                judgeData.Height = annualCells["高度"].EditedFormattedValue.ToString() == "True";
                judgeData.Lbheight = annualCells["栏板高度"].EditedFormattedValue.ToString() == "True";
                judgeData.Hxlength = annualCells["货厢长度"].EditedFormattedValue.ToString() == "True";
                judgeData.Hxwidth = annualCells["货厢宽度"].EditedFormattedValue.ToString() == "True";
                judgeData.Hxheight = annualCells["货厢高度"].EditedFormattedValue.ToString() == "True";
                judgeData.Zj = annualCells["轴距"].EditedFormattedValue.ToString() == "True";
                judgeData.Zz = annualCells["整备质量"].EditedFormattedValue.ToString() == "True";
                judgeData.Detailreport = annualCells["详细报告"].EditedFormattedValue.ToString() == "True";

                // Row 1 supplies the xc-prefixed fields, matching the 注册登记 row built in
                // init_JudgeItempanel.
                DataGridViewCellCollection registerCells = dataGridViewJudgeItem.Rows[1].Cells;
                judgeData.xcLength = registerCells["长度"].EditedFormattedValue.ToString() == "True";
                judgeData.xcWidth = registerCells["宽度"].EditedFormattedValue.ToString() == "True";
                judgeData.xcHeight = registerCells["高度"].EditedFormattedValue.ToString() == "True";
                judgeData.xcLbheight = registerCells["栏板高度"].EditedFormattedValue.ToString() == "True";
                judgeData.xcHxlength = registerCells["货厢长度"].EditedFormattedValue.ToString() == "True";
                judgeData.xcHxwidth = registerCells["货厢宽度"].EditedFormattedValue.ToString() == "True";
                judgeData.xcHxheight = registerCells["货厢高度"].EditedFormattedValue.ToString() == "True";
                judgeData.xcZj = registerCells["轴距"].EditedFormattedValue.ToString() == "True";
                judgeData.xcZz = registerCells["整备质量"].EditedFormattedValue.ToString() == "True";
                judgeData.Xcdetailreport = registerCells["详细报告"].EditedFormattedValue.ToString() == "True";

                Form1.configdataini.saveJudgeItemData(judgeData);
                MessageBox.Show("保存成功");
                buttonCancelJudgeData_Click(sender, e);
            }
            catch
            {
                MessageBox.Show("保存失败,数据格式有误");
            }
        }
        #endregion
    }
}
