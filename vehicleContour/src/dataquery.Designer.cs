namespace vehicleContour
{
    partial class dataquery
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelManual = new System.Windows.Forms.Panel();
            this.panelModifyReason = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.checkBoxItem1 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem2 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem3 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem4 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem5 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem6 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem7 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem8 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem9 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem10 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem11 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem12 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem13 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem14 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem15 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem16 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem17 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem18 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem19 = new System.Windows.Forms.CheckBox();
            this.label36 = new System.Windows.Forms.Label();
            this.checkBoxItem20 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem21 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem22 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem23 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem24 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem25 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem26 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem27 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem28 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem29 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem30 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem31 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem32 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem33 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem34 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem35 = new System.Windows.Forms.CheckBox();
            this.label34 = new System.Windows.Forms.Label();
            this.checkBoxItem36 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem37 = new System.Windows.Forms.CheckBox();
            this.textBox_otherReason = new System.Windows.Forms.TextBox();
            this.button12 = new System.Windows.Forms.Button();
            this.imageBoxManual = new Emgu.CV.UI.ImageBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioButtonLength = new System.Windows.Forms.RadioButton();
            this.radioButtonWidth = new System.Windows.Forms.RadioButton();
            this.radioButtonHeight = new System.Windows.Forms.RadioButton();
            this.button10 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.textBoxLength = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.textBoxWidth = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBoxHeight = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBoxZBZLMAU = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBoxZj = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.textBoxLBMAU = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.textBoxReason = new System.Windows.Forms.TextBox();
            this.button11 = new System.Windows.Forms.Button();
            this.label64 = new System.Windows.Forms.Label();
            this.comboBoxUserName = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel结果数据 = new System.Windows.Forms.GroupBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxLengthBz = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxManualLength = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxLENGTHPD = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxWidthBz = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxManualWidth = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxWIDTHPD = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxHeightBz = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxManualHeight = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxHEIGHTPD = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxLbbz = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.textBoxManualLeftLb = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.textBoxLBPD = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxLbbz2 = new System.Windows.Forms.TextBox();
            this.textBoxManualRightLb = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxZJ1BZ = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.textBoxManualZj1 = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.textBoxZJPD = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxZJ2BZ = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.textBoxManualZj2 = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxZJ3BZ = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.textBoxManualZj3 = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxZJ4BZ = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.textBoxManualZj4 = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxZBZLBZ = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.textBoxManulZbzl = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.textBoxZBZLPD = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.textBoxHxlength = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.textBoxHxwidth = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.textBoxHxheight = new System.Windows.Forms.TextBox();
            this.buttonManulTest = new System.Windows.Forms.Button();
            this.buttonSaveData = new System.Windows.Forms.Button();
            this.buttonCancelData = new System.Windows.Forms.Button();
            this.panelPicture = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pictureBoxFront = new System.Windows.Forms.PictureBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pictureBoxBack = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.buttonHiddenPicture = new System.Windows.Forms.Button();
            this.panelModifyRecord = new System.Windows.Forms.Panel();
            this.dataGridViewModifyRecord = new System.Windows.Forms.DataGridView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label29 = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.dataGrid_waitcar = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看修改记录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.标记为已缴费ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelDLZBZL = new System.Windows.Forms.Panel();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.textBoxDLZBZLJCLSH = new System.Windows.Forms.TextBox();
            this.button13 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.label40 = new System.Windows.Forms.Label();
            this.textBoxDLCLPH = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.textBoxDLCLSBDH = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.textBoxDLHPZL = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.textBoxDLZBZL = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.textBoxDLCLZBZL = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.textBoxDLZBZLPD = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimeStart = new System.Windows.Forms.DateTimePicker();
            this.label35 = new System.Windows.Forms.Label();
            this.dateTimeEnd = new System.Windows.Forms.DateTimePicker();
            this.label21 = new System.Windows.Forms.Label();
            this.textBoxPlateAtWait = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxCz = new System.Windows.Forms.TextBox();
            this.radioButtonSy = new System.Windows.Forms.RadioButton();
            this.radioButtonHg = new System.Windows.Forms.RadioButton();
            this.radioButtonBhg = new System.Windows.Forms.RadioButton();
            this.buttonCheckInHistory = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonPicture = new System.Windows.Forms.Button();
            this.buttonContour3D = new System.Windows.Forms.Button();
            this.button2D = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panelManual.SuspendLayout();
            this.panelModifyReason.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxManual)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel结果数据.SuspendLayout();
            this.panelPicture.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFront)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBack)).BeginInit();
            this.panel4.SuspendLayout();
            this.panelModifyRecord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewModifyRecord)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_waitcar)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panelDLZBZL.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelManual
            // 
            this.panelManual.Controls.Add(this.panelModifyReason);
            this.panelManual.Controls.Add(this.imageBoxManual);
            this.panelManual.Controls.Add(this.groupBox4);
            this.panelManual.Controls.Add(this.button10);
            this.panelManual.Controls.Add(this.button5);
            this.panelManual.Controls.Add(this.button6);
            this.panelManual.Controls.Add(this.button9);
            this.panelManual.Controls.Add(this.label22);
            this.panelManual.Controls.Add(this.textBoxLength);
            this.panelManual.Controls.Add(this.label23);
            this.panelManual.Controls.Add(this.textBoxWidth);
            this.panelManual.Controls.Add(this.label24);
            this.panelManual.Controls.Add(this.textBoxHeight);
            this.panelManual.Controls.Add(this.label19);
            this.panelManual.Controls.Add(this.textBoxZBZLMAU);
            this.panelManual.Controls.Add(this.label25);
            this.panelManual.Controls.Add(this.textBoxZj);
            this.panelManual.Controls.Add(this.label37);
            this.panelManual.Controls.Add(this.textBoxLBMAU);
            this.panelManual.Controls.Add(this.label27);
            this.panelManual.Controls.Add(this.textBoxReason);
            this.panelManual.Controls.Add(this.button11);
            this.panelManual.Controls.Add(this.label64);
            this.panelManual.Controls.Add(this.comboBoxUserName);
            this.panelManual.Controls.Add(this.label28);
            this.panelManual.Controls.Add(this.textBoxPassword);
            this.panelManual.Controls.Add(this.button3);
            this.panelManual.Controls.Add(this.button4);
            this.panelManual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelManual.Location = new System.Drawing.Point(39, 100);
            this.panelManual.Name = "panelManual";
            this.panelManual.Size = new System.Drawing.Size(1150, 515);
            this.panelManual.TabIndex = 4;
            this.panelManual.Visible = false;
            // 
            // panelModifyReason
            // 
            this.panelModifyReason.Controls.Add(this.label26);
            this.panelModifyReason.Controls.Add(this.checkBoxItem1);
            this.panelModifyReason.Controls.Add(this.checkBoxItem2);
            this.panelModifyReason.Controls.Add(this.checkBoxItem3);
            this.panelModifyReason.Controls.Add(this.checkBoxItem4);
            this.panelModifyReason.Controls.Add(this.checkBoxItem5);
            this.panelModifyReason.Controls.Add(this.checkBoxItem6);
            this.panelModifyReason.Controls.Add(this.checkBoxItem7);
            this.panelModifyReason.Controls.Add(this.checkBoxItem8);
            this.panelModifyReason.Controls.Add(this.checkBoxItem9);
            this.panelModifyReason.Controls.Add(this.checkBoxItem10);
            this.panelModifyReason.Controls.Add(this.checkBoxItem11);
            this.panelModifyReason.Controls.Add(this.checkBoxItem12);
            this.panelModifyReason.Controls.Add(this.checkBoxItem13);
            this.panelModifyReason.Controls.Add(this.checkBoxItem14);
            this.panelModifyReason.Controls.Add(this.checkBoxItem15);
            this.panelModifyReason.Controls.Add(this.checkBoxItem16);
            this.panelModifyReason.Controls.Add(this.checkBoxItem17);
            this.panelModifyReason.Controls.Add(this.checkBoxItem18);
            this.panelModifyReason.Controls.Add(this.checkBoxItem19);
            this.panelModifyReason.Controls.Add(this.label36);
            this.panelModifyReason.Controls.Add(this.checkBoxItem20);
            this.panelModifyReason.Controls.Add(this.checkBoxItem21);
            this.panelModifyReason.Controls.Add(this.checkBoxItem22);
            this.panelModifyReason.Controls.Add(this.checkBoxItem23);
            this.panelModifyReason.Controls.Add(this.checkBoxItem24);
            this.panelModifyReason.Controls.Add(this.checkBoxItem25);
            this.panelModifyReason.Controls.Add(this.checkBoxItem26);
            this.panelModifyReason.Controls.Add(this.checkBoxItem27);
            this.panelModifyReason.Controls.Add(this.checkBoxItem28);
            this.panelModifyReason.Controls.Add(this.checkBoxItem29);
            this.panelModifyReason.Controls.Add(this.checkBoxItem30);
            this.panelModifyReason.Controls.Add(this.checkBoxItem31);
            this.panelModifyReason.Controls.Add(this.checkBoxItem32);
            this.panelModifyReason.Controls.Add(this.checkBoxItem33);
            this.panelModifyReason.Controls.Add(this.checkBoxItem34);
            this.panelModifyReason.Controls.Add(this.checkBoxItem35);
            this.panelModifyReason.Controls.Add(this.label34);
            this.panelModifyReason.Controls.Add(this.checkBoxItem36);
            this.panelModifyReason.Controls.Add(this.checkBoxItem37);
            this.panelModifyReason.Controls.Add(this.textBox_otherReason);
            this.panelModifyReason.Controls.Add(this.button12);
            this.panelModifyReason.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelModifyReason.Location = new System.Drawing.Point(3, 3);
            this.panelModifyReason.Name = "panelModifyReason";
            this.panelModifyReason.Size = new System.Drawing.Size(1000, 400);
            this.panelModifyReason.TabIndex = 0;
            this.panelModifyReason.Visible = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10, 8);
            this.label26.Name = "label26";
            this.label26.TabIndex = 0;
            this.label26.Text = "长度修正原因";
            // 
            // checkBoxItem1
            // 
            this.checkBoxItem1.AutoSize = true;
            this.checkBoxItem1.Location = new System.Drawing.Point(25, 28);
            this.checkBoxItem1.Name = "checkBoxItem1";
            this.checkBoxItem1.TabIndex = 1;
            this.checkBoxItem1.Text = "前部牵引钩";
            this.checkBoxItem1.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem2
            // 
            this.checkBoxItem2.AutoSize = true;
            this.checkBoxItem2.Location = new System.Drawing.Point(265, 28);
            this.checkBoxItem2.Name = "checkBoxItem2";
            this.checkBoxItem2.TabIndex = 2;
            this.checkBoxItem2.Text = "后部牵引装置";
            this.checkBoxItem2.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem3
            // 
            this.checkBoxItem3.AutoSize = true;
            this.checkBoxItem3.Location = new System.Drawing.Point(505, 28);
            this.checkBoxItem3.Name = "checkBoxItem3";
            this.checkBoxItem3.TabIndex = 3;
            this.checkBoxItem3.Text = "后下部防护装置";
            this.checkBoxItem3.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem4
            // 
            this.checkBoxItem4.AutoSize = true;
            this.checkBoxItem4.Location = new System.Drawing.Point(745, 28);
            this.checkBoxItem4.Name = "checkBoxItem4";
            this.checkBoxItem4.TabIndex = 4;
            this.checkBoxItem4.Text = "前下部防护装置";
            this.checkBoxItem4.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem5
            // 
            this.checkBoxItem5.AutoSize = true;
            this.checkBoxItem5.Location = new System.Drawing.Point(25, 52);
            this.checkBoxItem5.Name = "checkBoxItem5";
            this.checkBoxItem5.TabIndex = 5;
            this.checkBoxItem5.Text = "备胎及备胎架";
            this.checkBoxItem5.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem6
            // 
            this.checkBoxItem6.AutoSize = true;
            this.checkBoxItem6.Location = new System.Drawing.Point(265, 52);
            this.checkBoxItem6.Name = "checkBoxItem6";
            this.checkBoxItem6.TabIndex = 6;
            this.checkBoxItem6.Text = "尾部爬梯";
            this.checkBoxItem6.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem7
            // 
            this.checkBoxItem7.AutoSize = true;
            this.checkBoxItem7.Location = new System.Drawing.Point(505, 52);
            this.checkBoxItem7.Name = "checkBoxItem7";
            this.checkBoxItem7.TabIndex = 7;
            this.checkBoxItem7.Text = "后视镜";
            this.checkBoxItem7.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem8
            // 
            this.checkBoxItem8.AutoSize = true;
            this.checkBoxItem8.Location = new System.Drawing.Point(745, 52);
            this.checkBoxItem8.Name = "checkBoxItem8";
            this.checkBoxItem8.TabIndex = 8;
            this.checkBoxItem8.Text = "刮水器";
            this.checkBoxItem8.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem9
            // 
            this.checkBoxItem9.AutoSize = true;
            this.checkBoxItem9.Location = new System.Drawing.Point(25, 76);
            this.checkBoxItem9.Name = "checkBoxItem9";
            this.checkBoxItem9.TabIndex = 9;
            this.checkBoxItem9.Text = "外部遮阳罩";
            this.checkBoxItem9.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem10
            // 
            this.checkBoxItem10.AutoSize = true;
            this.checkBoxItem10.Location = new System.Drawing.Point(265, 76);
            this.checkBoxItem10.Name = "checkBoxItem10";
            this.checkBoxItem10.TabIndex = 10;
            this.checkBoxItem10.Text = "前照灯清洗装置";
            this.checkBoxItem10.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem11
            // 
            this.checkBoxItem11.AutoSize = true;
            this.checkBoxItem11.Location = new System.Drawing.Point(505, 76);
            this.checkBoxItem11.Name = "checkBoxItem11";
            this.checkBoxItem11.TabIndex = 11;
            this.checkBoxItem11.Text = "示廓灯及标志灯";
            this.checkBoxItem11.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem12
            // 
            this.checkBoxItem12.AutoSize = true;
            this.checkBoxItem12.Location = new System.Drawing.Point(745, 76);
            this.checkBoxItem12.Name = "checkBoxItem12";
            this.checkBoxItem12.TabIndex = 12;
            this.checkBoxItem12.Text = "登车踏板";
            this.checkBoxItem12.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem13
            // 
            this.checkBoxItem13.AutoSize = true;
            this.checkBoxItem13.Location = new System.Drawing.Point(25, 100);
            this.checkBoxItem13.Name = "checkBoxItem13";
            this.checkBoxItem13.TabIndex = 13;
            this.checkBoxItem13.Text = "挡泥板";
            this.checkBoxItem13.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem14
            // 
            this.checkBoxItem14.AutoSize = true;
            this.checkBoxItem14.Location = new System.Drawing.Point(265, 100);
            this.checkBoxItem14.Name = "checkBoxItem14";
            this.checkBoxItem14.TabIndex = 14;
            this.checkBoxItem14.Text = "尾板";
            this.checkBoxItem14.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem15
            // 
            this.checkBoxItem15.AutoSize = true;
            this.checkBoxItem15.Location = new System.Drawing.Point(505, 100);
            this.checkBoxItem15.Name = "checkBoxItem15";
            this.checkBoxItem15.TabIndex = 15;
            this.checkBoxItem15.Text = "货物绑扎装置";
            this.checkBoxItem15.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem16
            // 
            this.checkBoxItem16.AutoSize = true;
            this.checkBoxItem16.Location = new System.Drawing.Point(745, 100);
            this.checkBoxItem16.Name = "checkBoxItem16";
            this.checkBoxItem16.TabIndex = 16;
            this.checkBoxItem16.Text = "车辆行驶跑偏";
            this.checkBoxItem16.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem17
            // 
            this.checkBoxItem17.AutoSize = true;
            this.checkBoxItem17.Location = new System.Drawing.Point(25, 124);
            this.checkBoxItem17.Name = "checkBoxItem17";
            this.checkBoxItem17.TabIndex = 17;
            this.checkBoxItem17.Text = "车辆前后有遮挡物";
            this.checkBoxItem17.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem18
            // 
            this.checkBoxItem18.AutoSize = true;
            this.checkBoxItem18.Location = new System.Drawing.Point(265, 124);
            this.checkBoxItem18.Name = "checkBoxItem18";
            this.checkBoxItem18.TabIndex = 18;
            this.checkBoxItem18.Text = "车辆携带货物";
            this.checkBoxItem18.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem19
            // 
            this.checkBoxItem19.AutoSize = true;
            this.checkBoxItem19.Location = new System.Drawing.Point(505, 124);
            this.checkBoxItem19.Name = "checkBoxItem19";
            this.checkBoxItem19.TabIndex = 19;
            this.checkBoxItem19.Text = "车速不均匀";
            this.checkBoxItem19.UseVisualStyleBackColor = true;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(10, 152);
            this.label36.Name = "label36";
            this.label36.TabIndex = 20;
            this.label36.Text = "宽度修正原因";
            // 
            // checkBoxItem20
            // 
            this.checkBoxItem20.AutoSize = true;
            this.checkBoxItem20.Location = new System.Drawing.Point(25, 172);
            this.checkBoxItem20.Name = "checkBoxItem20";
            this.checkBoxItem20.TabIndex = 21;
            this.checkBoxItem20.Text = "后视镜";
            this.checkBoxItem20.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem21
            // 
            this.checkBoxItem21.AutoSize = true;
            this.checkBoxItem21.Location = new System.Drawing.Point(265, 172);
            this.checkBoxItem21.Name = "checkBoxItem21";
            this.checkBoxItem21.TabIndex = 22;
            this.checkBoxItem21.Text = "侧标志灯";
            this.checkBoxItem21.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem22
            // 
            this.checkBoxItem22.AutoSize = true;
            this.checkBoxItem22.Location = new System.Drawing.Point(505, 172);
            this.checkBoxItem22.Name = "checkBoxItem22";
            this.checkBoxItem22.TabIndex = 23;
            this.checkBoxItem22.Text = "示廓灯";
            this.checkBoxItem22.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem23
            // 
            this.checkBoxItem23.AutoSize = true;
            this.checkBoxItem23.Location = new System.Drawing.Point(745, 172);
            this.checkBoxItem23.Name = "checkBoxItem23";
            this.checkBoxItem23.TabIndex = 24;
            this.checkBoxItem23.Text = "挡泥板";
            this.checkBoxItem23.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem24
            // 
            this.checkBoxItem24.AutoSize = true;
            this.checkBoxItem24.Location = new System.Drawing.Point(25, 196);
            this.checkBoxItem24.Name = "checkBoxItem24";
            this.checkBoxItem24.TabIndex = 25;
            this.checkBoxItem24.Text = "轮胎变形部分";
            this.checkBoxItem24.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem25
            // 
            this.checkBoxItem25.AutoSize = true;
            this.checkBoxItem25.Location = new System.Drawing.Point(265, 196);
            this.checkBoxItem25.Name = "checkBoxItem25";
            this.checkBoxItem25.TabIndex = 26;
            this.checkBoxItem25.Text = "侧防护装置";
            this.checkBoxItem25.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem26
            // 
            this.checkBoxItem26.AutoSize = true;
            this.checkBoxItem26.Location = new System.Drawing.Point(505, 196);
            this.checkBoxItem26.Name = "checkBoxItem26";
            this.checkBoxItem26.TabIndex = 27;
            this.checkBoxItem26.Text = "防滑链";
            this.checkBoxItem26.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem27
            // 
            this.checkBoxItem27.AutoSize = true;
            this.checkBoxItem27.Location = new System.Drawing.Point(745, 196);
            this.checkBoxItem27.Name = "checkBoxItem27";
            this.checkBoxItem27.TabIndex = 28;
            this.checkBoxItem27.Text = "登车踏板";
            this.checkBoxItem27.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem28
            // 
            this.checkBoxItem28.AutoSize = true;
            this.checkBoxItem28.Location = new System.Drawing.Point(25, 220);
            this.checkBoxItem28.Name = "checkBoxItem28";
            this.checkBoxItem28.TabIndex = 29;
            this.checkBoxItem28.Text = "货物绑扎装置";
            this.checkBoxItem28.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem29
            // 
            this.checkBoxItem29.AutoSize = true;
            this.checkBoxItem29.Location = new System.Drawing.Point(265, 220);
            this.checkBoxItem29.Name = "checkBoxItem29";
            this.checkBoxItem29.TabIndex = 30;
            this.checkBoxItem29.Text = "门把手";
            this.checkBoxItem29.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem30
            // 
            this.checkBoxItem30.AutoSize = true;
            this.checkBoxItem30.Location = new System.Drawing.Point(505, 220);
            this.checkBoxItem30.Name = "checkBoxItem30";
            this.checkBoxItem30.TabIndex = 31;
            this.checkBoxItem30.Text = "天线";
            this.checkBoxItem30.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem31
            // 
            this.checkBoxItem31.AutoSize = true;
            this.checkBoxItem31.Location = new System.Drawing.Point(745, 220);
            this.checkBoxItem31.Name = "checkBoxItem31";
            this.checkBoxItem31.TabIndex = 32;
            this.checkBoxItem31.Text = "外部遮阳罩";
            this.checkBoxItem31.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem32
            // 
            this.checkBoxItem32.AutoSize = true;
            this.checkBoxItem32.Location = new System.Drawing.Point(25, 244);
            this.checkBoxItem32.Name = "checkBoxItem32";
            this.checkBoxItem32.TabIndex = 33;
            this.checkBoxItem32.Text = "车辆行驶跑偏";
            this.checkBoxItem32.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem33
            // 
            this.checkBoxItem33.AutoSize = true;
            this.checkBoxItem33.Location = new System.Drawing.Point(265, 244);
            this.checkBoxItem33.Name = "checkBoxItem33";
            this.checkBoxItem33.TabIndex = 34;
            this.checkBoxItem33.Text = "车辆两侧有遮挡物";
            this.checkBoxItem33.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem34
            // 
            this.checkBoxItem34.AutoSize = true;
            this.checkBoxItem34.Location = new System.Drawing.Point(505, 244);
            this.checkBoxItem34.Name = "checkBoxItem34";
            this.checkBoxItem34.TabIndex = 35;
            this.checkBoxItem34.Text = "车身附件";
            this.checkBoxItem34.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem35
            // 
            this.checkBoxItem35.AutoSize = true;
            this.checkBoxItem35.Location = new System.Drawing.Point(745, 244);
            this.checkBoxItem35.Name = "checkBoxItem35";
            this.checkBoxItem35.TabIndex = 36;
            this.checkBoxItem35.Text = "篷布";
            this.checkBoxItem35.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 272);
            this.label34.Name = "label34";
            this.label34.TabIndex = 37;
            this.label34.Text = "高度修正原因";
            // 
            // checkBoxItem36
            // 
            this.checkBoxItem36.AutoSize = true;
            this.checkBoxItem36.Location = new System.Drawing.Point(25, 292);
            this.checkBoxItem36.Name = "checkBoxItem36";
            this.checkBoxItem36.TabIndex = 38;
            this.checkBoxItem36.Text = "顶部天线及附件";
            this.checkBoxItem36.UseVisualStyleBackColor = true;
            // 
            // checkBoxItem37
            // 
            this.checkBoxItem37.AutoSize = true;
            this.checkBoxItem37.Location = new System.Drawing.Point(25, 326);
            this.checkBoxItem37.Name = "checkBoxItem37";
            this.checkBoxItem37.TabIndex = 39;
            this.checkBoxItem37.Text = "其他";
            this.checkBoxItem37.UseVisualStyleBackColor = true;
            this.checkBoxItem37.Visible = false;
            // 
            // textBox_otherReason
            // 
            this.textBox_otherReason.Location = new System.Drawing.Point(90, 324);
            this.textBox_otherReason.Name = "textBox_otherReason";
            this.textBox_otherReason.Size = new System.Drawing.Size(600, 21);
            this.textBox_otherReason.TabIndex = 40;
            this.textBox_otherReason.Visible = false;
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(880, 355);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(100, 32);
            this.button12.TabIndex = 41;
            this.button12.Text = "确定";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // imageBoxManual
            // 
            this.imageBoxManual.BackColor = System.Drawing.Color.Black;
            this.imageBoxManual.FunctionalMode = Emgu.CV.UI.ImageBox.FunctionalModeOption.Minimum;
            this.imageBoxManual.Location = new System.Drawing.Point(3, 3);
            this.imageBoxManual.Name = "imageBoxManual";
            this.imageBoxManual.Size = new System.Drawing.Size(1000, 400);
            this.imageBoxManual.TabIndex = 1;
            this.imageBoxManual.TabStop = false;
            this.imageBoxManual.MouseDown += new System.Windows.Forms.MouseEventHandler(this.imageBoxManual_MouseDown);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioButtonLength);
            this.groupBox4.Controls.Add(this.radioButtonWidth);
            this.groupBox4.Controls.Add(this.radioButtonHeight);
            this.groupBox4.Location = new System.Drawing.Point(1010, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(130, 110);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.Text = "测量项目";
            // 
            // radioButtonLength
            // 
            this.radioButtonLength.AutoSize = true;
            this.radioButtonLength.Location = new System.Drawing.Point(30, 22);
            this.radioButtonLength.Name = "radioButtonLength";
            this.radioButtonLength.TabIndex = 0;
            this.radioButtonLength.Text = "长度";
            this.radioButtonLength.UseVisualStyleBackColor = true;
            this.radioButtonLength.CheckedChanged += new System.EventHandler(this.radioButtonLength_CheckedChanged);
            // 
            // radioButtonWidth
            // 
            this.radioButtonWidth.AutoSize = true;
            this.radioButtonWidth.Location = new System.Drawing.Point(30, 50);
            this.radioButtonWidth.Name = "radioButtonWidth";
            this.radioButtonWidth.TabIndex = 1;
            this.radioButtonWidth.Text = "宽度";
            this.radioButtonWidth.UseVisualStyleBackColor = true;
            this.radioButtonWidth.CheckedChanged += new System.EventHandler(this.radioButtonWidth_CheckedChanged);
            // 
            // radioButtonHeight
            // 
            this.radioButtonHeight.AutoSize = true;
            this.radioButtonHeight.Location = new System.Drawing.Point(30, 78);
            this.radioButtonHeight.Name = "radioButtonHeight";
            this.radioButtonHeight.TabIndex = 2;
            this.radioButtonHeight.Text = "高度";
            this.radioButtonHeight.UseVisualStyleBackColor = true;
            this.radioButtonHeight.CheckedChanged += new System.EventHandler(this.radioButtonHeight_CheckedChanged);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(1053, 125);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(44, 32);
            this.button10.TabIndex = 3;
            this.button10.Text = "上";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(1010, 162);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(44, 32);
            this.button5.TabIndex = 4;
            this.button5.Text = "左";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(1096, 162);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(44, 32);
            this.button6.TabIndex = 5;
            this.button6.Text = "右";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(1053, 199);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(44, 32);
            this.button9.TabIndex = 6;
            this.button9.Text = "下";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 416);
            this.label22.Name = "label22";
            this.label22.TabIndex = 7;
            this.label22.Text = "长度";
            // 
            // textBoxLength
            // 
            this.textBoxLength.Location = new System.Drawing.Point(68, 412);
            this.textBoxLength.Name = "textBoxLength";
            this.textBoxLength.Size = new System.Drawing.Size(90, 21);
            this.textBoxLength.TabIndex = 8;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(174, 416);
            this.label23.Name = "label23";
            this.label23.TabIndex = 9;
            this.label23.Text = "宽度";
            // 
            // textBoxWidth
            // 
            this.textBoxWidth.Location = new System.Drawing.Point(234, 412);
            this.textBoxWidth.Name = "textBoxWidth";
            this.textBoxWidth.Size = new System.Drawing.Size(90, 21);
            this.textBoxWidth.TabIndex = 10;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(340, 416);
            this.label24.Name = "label24";
            this.label24.TabIndex = 11;
            this.label24.Text = "高度";
            // 
            // textBoxHeight
            // 
            this.textBoxHeight.Location = new System.Drawing.Point(400, 412);
            this.textBoxHeight.Name = "textBoxHeight";
            this.textBoxHeight.Size = new System.Drawing.Size(90, 21);
            this.textBoxHeight.TabIndex = 12;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(506, 416);
            this.label19.Name = "label19";
            this.label19.TabIndex = 13;
            this.label19.Text = "整备质量";
            // 
            // textBoxZBZLMAU
            // 
            this.textBoxZBZLMAU.Location = new System.Drawing.Point(566, 412);
            this.textBoxZBZLMAU.Name = "textBoxZBZLMAU";
            this.textBoxZBZLMAU.Size = new System.Drawing.Size(90, 21);
            this.textBoxZBZLMAU.TabIndex = 14;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(672, 416);
            this.label25.Name = "label25";
            this.label25.TabIndex = 15;
            this.label25.Text = "轴距";
            // 
            // textBoxZj
            // 
            this.textBoxZj.Location = new System.Drawing.Point(732, 412);
            this.textBoxZj.Name = "textBoxZj";
            this.textBoxZj.Size = new System.Drawing.Size(90, 21);
            this.textBoxZj.TabIndex = 16;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(838, 416);
            this.label37.Name = "label37";
            this.label37.TabIndex = 17;
            this.label37.Text = "栏板高度";
            // 
            // textBoxLBMAU
            // 
            this.textBoxLBMAU.Location = new System.Drawing.Point(898, 412);
            this.textBoxLBMAU.Name = "textBoxLBMAU";
            this.textBoxLBMAU.Size = new System.Drawing.Size(90, 21);
            this.textBoxLBMAU.TabIndex = 18;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(8, 450);
            this.label27.Name = "label27";
            this.label27.TabIndex = 19;
            this.label27.Text = "修改原因";
            // 
            // textBoxReason
            // 
            this.textBoxReason.Location = new System.Drawing.Point(68, 446);
            this.textBoxReason.Name = "textBoxReason";
            this.textBoxReason.ReadOnly = true;
            this.textBoxReason.Size = new System.Drawing.Size(740, 21);
            this.textBoxReason.TabIndex = 20;
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(820, 442);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(100, 28);
            this.button11.TabIndex = 21;
            this.button11.Text = "选择原因";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(8, 484);
            this.label64.Name = "label64";
            this.label64.TabIndex = 22;
            this.label64.Text = "操作人员";
            // 
            // comboBoxUserName
            // 
            this.comboBoxUserName.FormattingEnabled = true;
            this.comboBoxUserName.Location = new System.Drawing.Point(68, 480);
            this.comboBoxUserName.Name = "comboBoxUserName";
            this.comboBoxUserName.Size = new System.Drawing.Size(150, 20);
            this.comboBoxUserName.TabIndex = 23;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(234, 484);
            this.label28.Name = "label28";
            this.label28.TabIndex = 24;
            this.label28.Text = "密码";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(268, 480);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(150, 21);
            this.textBoxPassword.TabIndex = 25;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(930, 476);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(100, 32);
            this.button3.TabIndex = 26;
            this.button3.Text = "保存";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(1040, 476);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(100, 32);
            this.button4.TabIndex = 27;
            this.button4.Text = "关闭";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.panel结果数据);
            this.panel8.Controls.Add(this.label32);
            this.panel8.Controls.Add(this.label33);
            this.panel8.Controls.Add(this.textBoxHxlength);
            this.panel8.Controls.Add(this.label31);
            this.panel8.Controls.Add(this.textBoxHxwidth);
            this.panel8.Controls.Add(this.label30);
            this.panel8.Controls.Add(this.textBoxHxheight);
            this.panel8.Controls.Add(this.buttonManulTest);
            this.panel8.Controls.Add(this.buttonSaveData);
            this.panel8.Controls.Add(this.buttonCancelData);
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Location = new System.Drawing.Point(240, 100);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(700, 470);
            this.panel8.TabIndex = 3;
            this.panel8.Visible = false;
            // 
            // panel结果数据
            // 
            this.panel结果数据.Controls.Add(this.label47);
            this.panel结果数据.Controls.Add(this.label48);
            this.panel结果数据.Controls.Add(this.label49);
            this.panel结果数据.Controls.Add(this.label3);
            this.panel结果数据.Controls.Add(this.textBoxLengthBz);
            this.panel结果数据.Controls.Add(this.label9);
            this.panel结果数据.Controls.Add(this.textBoxManualLength);
            this.panel结果数据.Controls.Add(this.label10);
            this.panel结果数据.Controls.Add(this.textBoxLENGTHPD);
            this.panel结果数据.Controls.Add(this.label4);
            this.panel结果数据.Controls.Add(this.textBoxWidthBz);
            this.panel结果数据.Controls.Add(this.label11);
            this.panel结果数据.Controls.Add(this.textBoxManualWidth);
            this.panel结果数据.Controls.Add(this.label12);
            this.panel结果数据.Controls.Add(this.textBoxWIDTHPD);
            this.panel结果数据.Controls.Add(this.label5);
            this.panel结果数据.Controls.Add(this.textBoxHeightBz);
            this.panel结果数据.Controls.Add(this.label13);
            this.panel结果数据.Controls.Add(this.textBoxManualHeight);
            this.panel结果数据.Controls.Add(this.label18);
            this.panel结果数据.Controls.Add(this.textBoxHEIGHTPD);
            this.panel结果数据.Controls.Add(this.label6);
            this.panel结果数据.Controls.Add(this.textBoxLbbz);
            this.panel结果数据.Controls.Add(this.label50);
            this.panel结果数据.Controls.Add(this.textBoxManualLeftLb);
            this.panel结果数据.Controls.Add(this.label51);
            this.panel结果数据.Controls.Add(this.textBoxLBPD);
            this.panel结果数据.Controls.Add(this.label7);
            this.panel结果数据.Controls.Add(this.textBoxLbbz2);
            this.panel结果数据.Controls.Add(this.textBoxManualRightLb);
            this.panel结果数据.Controls.Add(this.label52);
            this.panel结果数据.Controls.Add(this.label14);
            this.panel结果数据.Controls.Add(this.textBoxZJ1BZ);
            this.panel结果数据.Controls.Add(this.label53);
            this.panel结果数据.Controls.Add(this.textBoxManualZj1);
            this.panel结果数据.Controls.Add(this.label54);
            this.panel结果数据.Controls.Add(this.textBoxZJPD);
            this.panel结果数据.Controls.Add(this.label15);
            this.panel结果数据.Controls.Add(this.textBoxZJ2BZ);
            this.panel结果数据.Controls.Add(this.label55);
            this.panel结果数据.Controls.Add(this.textBoxManualZj2);
            this.panel结果数据.Controls.Add(this.label56);
            this.panel结果数据.Controls.Add(this.label16);
            this.panel结果数据.Controls.Add(this.textBoxZJ3BZ);
            this.panel结果数据.Controls.Add(this.label57);
            this.panel结果数据.Controls.Add(this.textBoxManualZj3);
            this.panel结果数据.Controls.Add(this.label58);
            this.panel结果数据.Controls.Add(this.label17);
            this.panel结果数据.Controls.Add(this.textBoxZJ4BZ);
            this.panel结果数据.Controls.Add(this.label59);
            this.panel结果数据.Controls.Add(this.textBoxManualZj4);
            this.panel结果数据.Controls.Add(this.label60);
            this.panel结果数据.Controls.Add(this.label8);
            this.panel结果数据.Controls.Add(this.textBoxZBZLBZ);
            this.panel结果数据.Controls.Add(this.label61);
            this.panel结果数据.Controls.Add(this.textBoxManulZbzl);
            this.panel结果数据.Controls.Add(this.label62);
            this.panel结果数据.Controls.Add(this.textBoxZBZLPD);
            this.panel结果数据.Location = new System.Drawing.Point(10, 5);
            this.panel结果数据.Name = "panel结果数据";
            this.panel结果数据.Size = new System.Drawing.Size(678, 360);
            this.panel结果数据.TabIndex = 0;
            this.panel结果数据.Text = "检测结果数据";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(120, 22);
            this.label47.Name = "label47";
            this.label47.TabIndex = 0;
            this.label47.Text = "标准值";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(300, 22);
            this.label48.Name = "label48";
            this.label48.TabIndex = 1;
            this.label48.Text = "实测值";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(480, 22);
            this.label49.Name = "label49";
            this.label49.TabIndex = 2;
            this.label49.Text = "判定";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 44);
            this.label3.Name = "label3";
            this.label3.TabIndex = 3;
            this.label3.Text = "长度";
            // 
            // textBoxLengthBz
            // 
            this.textBoxLengthBz.Location = new System.Drawing.Point(120, 40);
            this.textBoxLengthBz.Name = "textBoxLengthBz";
            this.textBoxLengthBz.ReadOnly = true;
            this.textBoxLengthBz.Size = new System.Drawing.Size(110, 21);
            this.textBoxLengthBz.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(235, 44);
            this.label9.Name = "label9";
            this.label9.TabIndex = 5;
            this.label9.Text = "mm";
            // 
            // textBoxManualLength
            // 
            this.textBoxManualLength.Location = new System.Drawing.Point(300, 40);
            this.textBoxManualLength.Name = "textBoxManualLength";
            this.textBoxManualLength.ReadOnly = true;
            this.textBoxManualLength.Size = new System.Drawing.Size(110, 21);
            this.textBoxManualLength.TabIndex = 6;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(415, 44);
            this.label10.Name = "label10";
            this.label10.TabIndex = 7;
            this.label10.Text = "mm";
            // 
            // textBoxLENGTHPD
            // 
            this.textBoxLENGTHPD.Location = new System.Drawing.Point(480, 40);
            this.textBoxLENGTHPD.Name = "textBoxLENGTHPD";
            this.textBoxLENGTHPD.ReadOnly = true;
            this.textBoxLENGTHPD.Size = new System.Drawing.Size(110, 21);
            this.textBoxLENGTHPD.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 75);
            this.label4.Name = "label4";
            this.label4.TabIndex = 9;
            this.label4.Text = "宽度";
            // 
            // textBoxWidthBz
            // 
            this.textBoxWidthBz.Location = new System.Drawing.Point(120, 71);
            this.textBoxWidthBz.Name = "textBoxWidthBz";
            this.textBoxWidthBz.ReadOnly = true;
            this.textBoxWidthBz.Size = new System.Drawing.Size(110, 21);
            this.textBoxWidthBz.TabIndex = 10;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(235, 75);
            this.label11.Name = "label11";
            this.label11.TabIndex = 11;
            this.label11.Text = "mm";
            // 
            // textBoxManualWidth
            // 
            this.textBoxManualWidth.Location = new System.Drawing.Point(300, 71);
            this.textBoxManualWidth.Name = "textBoxManualWidth";
            this.textBoxManualWidth.ReadOnly = true;
            this.textBoxManualWidth.Size = new System.Drawing.Size(110, 21);
            this.textBoxManualWidth.TabIndex = 12;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(415, 75);
            this.label12.Name = "label12";
            this.label12.TabIndex = 13;
            this.label12.Text = "mm";
            // 
            // textBoxWIDTHPD
            // 
            this.textBoxWIDTHPD.Location = new System.Drawing.Point(480, 71);
            this.textBoxWIDTHPD.Name = "textBoxWIDTHPD";
            this.textBoxWIDTHPD.ReadOnly = true;
            this.textBoxWIDTHPD.Size = new System.Drawing.Size(110, 21);
            this.textBoxWIDTHPD.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 106);
            this.label5.Name = "label5";
            this.label5.TabIndex = 15;
            this.label5.Text = "高度";
            // 
            // textBoxHeightBz
            // 
            this.textBoxHeightBz.Location = new System.Drawing.Point(120, 102);
            this.textBoxHeightBz.Name = "textBoxHeightBz";
            this.textBoxHeightBz.ReadOnly = true;
            this.textBoxHeightBz.Size = new System.Drawing.Size(110, 21);
            this.textBoxHeightBz.TabIndex = 16;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(235, 106);
            this.label13.Name = "label13";
            this.label13.TabIndex = 17;
            this.label13.Text = "mm";
            // 
            // textBoxManualHeight
            // 
            this.textBoxManualHeight.Location = new System.Drawing.Point(300, 102);
            this.textBoxManualHeight.Name = "textBoxManualHeight";
            this.textBoxManualHeight.ReadOnly = true;
            this.textBoxManualHeight.Size = new System.Drawing.Size(110, 21);
            this.textBoxManualHeight.TabIndex = 18;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(415, 106);
            this.label18.Name = "label18";
            this.label18.TabIndex = 19;
            this.label18.Text = "mm";
            // 
            // textBoxHEIGHTPD
            // 
            this.textBoxHEIGHTPD.Location = new System.Drawing.Point(480, 102);
            this.textBoxHEIGHTPD.Name = "textBoxHEIGHTPD";
            this.textBoxHEIGHTPD.ReadOnly = true;
            this.textBoxHEIGHTPD.Size = new System.Drawing.Size(110, 21);
            this.textBoxHEIGHTPD.TabIndex = 20;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 137);
            this.label6.Name = "label6";
            this.label6.TabIndex = 21;
            this.label6.Text = "左栏板高";
            // 
            // textBoxLbbz
            // 
            this.textBoxLbbz.Location = new System.Drawing.Point(120, 133);
            this.textBoxLbbz.Name = "textBoxLbbz";
            this.textBoxLbbz.ReadOnly = true;
            this.textBoxLbbz.Size = new System.Drawing.Size(110, 21);
            this.textBoxLbbz.TabIndex = 22;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(235, 137);
            this.label50.Name = "label50";
            this.label50.TabIndex = 23;
            this.label50.Text = "mm";
            // 
            // textBoxManualLeftLb
            // 
            this.textBoxManualLeftLb.Location = new System.Drawing.Point(300, 133);
            this.textBoxManualLeftLb.Name = "textBoxManualLeftLb";
            this.textBoxManualLeftLb.ReadOnly = true;
            this.textBoxManualLeftLb.Size = new System.Drawing.Size(110, 21);
            this.textBoxManualLeftLb.TabIndex = 24;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(415, 137);
            this.label51.Name = "label51";
            this.label51.TabIndex = 25;
            this.label51.Text = "mm";
            // 
            // textBoxLBPD
            // 
            this.textBoxLBPD.Location = new System.Drawing.Point(480, 133);
            this.textBoxLBPD.Name = "textBoxLBPD";
            this.textBoxLBPD.ReadOnly = true;
            this.textBoxLBPD.Size = new System.Drawing.Size(110, 21);
            this.textBoxLBPD.TabIndex = 26;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 168);
            this.label7.Name = "label7";
            this.label7.TabIndex = 27;
            this.label7.Text = "右栏板高";
            // 
            // textBoxLbbz2
            // 
            this.textBoxLbbz2.Location = new System.Drawing.Point(120, 164);
            this.textBoxLbbz2.Name = "textBoxLbbz2";
            this.textBoxLbbz2.ReadOnly = true;
            this.textBoxLbbz2.Size = new System.Drawing.Size(110, 21);
            this.textBoxLbbz2.TabIndex = 28;
            // 
            // textBoxManualRightLb
            // 
            this.textBoxManualRightLb.Location = new System.Drawing.Point(300, 164);
            this.textBoxManualRightLb.Name = "textBoxManualRightLb";
            this.textBoxManualRightLb.ReadOnly = true;
            this.textBoxManualRightLb.Size = new System.Drawing.Size(110, 21);
            this.textBoxManualRightLb.TabIndex = 29;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(415, 168);
            this.label52.Name = "label52";
            this.label52.TabIndex = 30;
            this.label52.Text = "mm";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(15, 199);
            this.label14.Name = "label14";
            this.label14.TabIndex = 31;
            this.label14.Text = "轴距1";
            // 
            // textBoxZJ1BZ
            // 
            this.textBoxZJ1BZ.Location = new System.Drawing.Point(120, 195);
            this.textBoxZJ1BZ.Name = "textBoxZJ1BZ";
            this.textBoxZJ1BZ.ReadOnly = true;
            this.textBoxZJ1BZ.Size = new System.Drawing.Size(110, 21);
            this.textBoxZJ1BZ.TabIndex = 32;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(235, 199);
            this.label53.Name = "label53";
            this.label53.TabIndex = 33;
            this.label53.Text = "mm";
            // 
            // textBoxManualZj1
            // 
            this.textBoxManualZj1.Location = new System.Drawing.Point(300, 195);
            this.textBoxManualZj1.Name = "textBoxManualZj1";
            this.textBoxManualZj1.ReadOnly = true;
            this.textBoxManualZj1.Size = new System.Drawing.Size(110, 21);
            this.textBoxManualZj1.TabIndex = 34;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(415, 199);
            this.label54.Name = "label54";
            this.label54.TabIndex = 35;
            this.label54.Text = "mm";
            // 
            // textBoxZJPD
            // 
            this.textBoxZJPD.Location = new System.Drawing.Point(480, 195);
            this.textBoxZJPD.Name = "textBoxZJPD";
            this.textBoxZJPD.ReadOnly = true;
            this.textBoxZJPD.Size = new System.Drawing.Size(110, 21);
            this.textBoxZJPD.TabIndex = 36;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(15, 230);
            this.label15.Name = "label15";
            this.label15.TabIndex = 37;
            this.label15.Text = "轴距2";
            // 
            // textBoxZJ2BZ
            // 
            this.textBoxZJ2BZ.Location = new System.Drawing.Point(120, 226);
            this.textBoxZJ2BZ.Name = "textBoxZJ2BZ";
            this.textBoxZJ2BZ.ReadOnly = true;
            this.textBoxZJ2BZ.Size = new System.Drawing.Size(110, 21);
            this.textBoxZJ2BZ.TabIndex = 38;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(235, 230);
            this.label55.Name = "label55";
            this.label55.TabIndex = 39;
            this.label55.Text = "mm";
            // 
            // textBoxManualZj2
            // 
            this.textBoxManualZj2.Location = new System.Drawing.Point(300, 226);
            this.textBoxManualZj2.Name = "textBoxManualZj2";
            this.textBoxManualZj2.ReadOnly = true;
            this.textBoxManualZj2.Size = new System.Drawing.Size(110, 21);
            this.textBoxManualZj2.TabIndex = 40;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(415, 230);
            this.label56.Name = "label56";
            this.label56.TabIndex = 41;
            this.label56.Text = "mm";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(15, 261);
            this.label16.Name = "label16";
            this.label16.TabIndex = 42;
            this.label16.Text = "轴距3";
            // 
            // textBoxZJ3BZ
            // 
            this.textBoxZJ3BZ.Location = new System.Drawing.Point(120, 257);
            this.textBoxZJ3BZ.Name = "textBoxZJ3BZ";
            this.textBoxZJ3BZ.ReadOnly = true;
            this.textBoxZJ3BZ.Size = new System.Drawing.Size(110, 21);
            this.textBoxZJ3BZ.TabIndex = 43;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(235, 261);
            this.label57.Name = "label57";
            this.label57.TabIndex = 44;
            this.label57.Text = "mm";
            // 
            // textBoxManualZj3
            // 
            this.textBoxManualZj3.Location = new System.Drawing.Point(300, 257);
            this.textBoxManualZj3.Name = "textBoxManualZj3";
            this.textBoxManualZj3.ReadOnly = true;
            this.textBoxManualZj3.Size = new System.Drawing.Size(110, 21);
            this.textBoxManualZj3.TabIndex = 45;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(415, 261);
            this.label58.Name = "label58";
            this.label58.TabIndex = 46;
            this.label58.Text = "mm";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(15, 292);
            this.label17.Name = "label17";
            this.label17.TabIndex = 47;
            this.label17.Text = "轴距4";
            // 
            // textBoxZJ4BZ
            // 
            this.textBoxZJ4BZ.Location = new System.Drawing.Point(120, 288);
            this.textBoxZJ4BZ.Name = "textBoxZJ4BZ";
            this.textBoxZJ4BZ.ReadOnly = true;
            this.textBoxZJ4BZ.Size = new System.Drawing.Size(110, 21);
            this.textBoxZJ4BZ.TabIndex = 48;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(235, 292);
            this.label59.Name = "label59";
            this.label59.TabIndex = 49;
            this.label59.Text = "mm";
            // 
            // textBoxManualZj4
            // 
            this.textBoxManualZj4.Location = new System.Drawing.Point(300, 288);
            this.textBoxManualZj4.Name = "textBoxManualZj4";
            this.textBoxManualZj4.ReadOnly = true;
            this.textBoxManualZj4.Size = new System.Drawing.Size(110, 21);
            this.textBoxManualZj4.TabIndex = 50;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(415, 292);
            this.label60.Name = "label60";
            this.label60.TabIndex = 51;
            this.label60.Text = "mm";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 323);
            this.label8.Name = "label8";
            this.label8.TabIndex = 52;
            this.label8.Text = "整备质量";
            // 
            // textBoxZBZLBZ
            // 
            this.textBoxZBZLBZ.Location = new System.Drawing.Point(120, 319);
            this.textBoxZBZLBZ.Name = "textBoxZBZLBZ";
            this.textBoxZBZLBZ.ReadOnly = true;
            this.textBoxZBZLBZ.Size = new System.Drawing.Size(110, 21);
            this.textBoxZBZLBZ.TabIndex = 53;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(235, 323);
            this.label61.Name = "label61";
            this.label61.TabIndex = 54;
            this.label61.Text = "kg";
            // 
            // textBoxManulZbzl
            // 
            this.textBoxManulZbzl.Location = new System.Drawing.Point(300, 319);
            this.textBoxManulZbzl.Name = "textBoxManulZbzl";
            this.textBoxManulZbzl.ReadOnly = true;
            this.textBoxManulZbzl.Size = new System.Drawing.Size(110, 21);
            this.textBoxManulZbzl.TabIndex = 55;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(415, 323);
            this.label62.Name = "label62";
            this.label62.TabIndex = 56;
            this.label62.Text = "kg";
            // 
            // textBoxZBZLPD
            // 
            this.textBoxZBZLPD.Location = new System.Drawing.Point(480, 319);
            this.textBoxZBZLPD.Name = "textBoxZBZLPD";
            this.textBoxZBZLPD.ReadOnly = true;
            this.textBoxZBZLPD.Size = new System.Drawing.Size(110, 21);
            this.textBoxZBZLPD.TabIndex = 57;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(12, 379);
            this.label32.Name = "label32";
            this.label32.TabIndex = 1;
            this.label32.Text = "货箱内部尺寸";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(100, 379);
            this.label33.Name = "label33";
            this.label33.TabIndex = 2;
            this.label33.Text = "长";
            // 
            // textBoxHxlength
            // 
            this.textBoxHxlength.Location = new System.Drawing.Point(120, 375);
            this.textBoxHxlength.Name = "textBoxHxlength";
            this.textBoxHxlength.Size = new System.Drawing.Size(80, 21);
            this.textBoxHxlength.TabIndex = 3;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(215, 379);
            this.label31.Name = "label31";
            this.label31.TabIndex = 4;
            this.label31.Text = "宽";
            // 
            // textBoxHxwidth
            // 
            this.textBoxHxwidth.Location = new System.Drawing.Point(235, 375);
            this.textBoxHxwidth.Name = "textBoxHxwidth";
            this.textBoxHxwidth.Size = new System.Drawing.Size(80, 21);
            this.textBoxHxwidth.TabIndex = 5;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(330, 379);
            this.label30.Name = "label30";
            this.label30.TabIndex = 6;
            this.label30.Text = "高";
            // 
            // textBoxHxheight
            // 
            this.textBoxHxheight.Location = new System.Drawing.Point(350, 375);
            this.textBoxHxheight.Name = "textBoxHxheight";
            this.textBoxHxheight.Size = new System.Drawing.Size(80, 21);
            this.textBoxHxheight.TabIndex = 7;
            // 
            // buttonManulTest
            // 
            this.buttonManulTest.Location = new System.Drawing.Point(300, 420);
            this.buttonManulTest.Name = "buttonManulTest";
            this.buttonManulTest.Size = new System.Drawing.Size(110, 32);
            this.buttonManulTest.TabIndex = 8;
            this.buttonManulTest.Text = "人工测量";
            this.buttonManulTest.UseVisualStyleBackColor = true;
            this.buttonManulTest.Click += new System.EventHandler(this.buttonManulTest_Click);
            // 
            // buttonSaveData
            // 
            this.buttonSaveData.Location = new System.Drawing.Point(430, 420);
            this.buttonSaveData.Name = "buttonSaveData";
            this.buttonSaveData.Size = new System.Drawing.Size(110, 32);
            this.buttonSaveData.TabIndex = 9;
            this.buttonSaveData.Text = "保存修改";
            this.buttonSaveData.UseVisualStyleBackColor = true;
            this.buttonSaveData.Click += new System.EventHandler(this.buttonSaveData_Click);
            // 
            // buttonCancelData
            // 
            this.buttonCancelData.Location = new System.Drawing.Point(560, 420);
            this.buttonCancelData.Name = "buttonCancelData";
            this.buttonCancelData.Size = new System.Drawing.Size(110, 32);
            this.buttonCancelData.TabIndex = 10;
            this.buttonCancelData.Text = "关闭";
            this.buttonCancelData.UseVisualStyleBackColor = true;
            this.buttonCancelData.Click += new System.EventHandler(this.buttonCancelData_Click);
            // 
            // panelPicture
            // 
            this.panelPicture.Controls.Add(this.tabControl1);
            this.panelPicture.Controls.Add(this.panel4);
            this.panelPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPicture.Location = new System.Drawing.Point(240, 100);
            this.panelPicture.Name = "panelPicture";
            this.panelPicture.Size = new System.Drawing.Size(800, 500);
            this.panelPicture.TabIndex = 5;
            this.panelPicture.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 36);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(798, 462);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pictureBoxFront);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(790, 436);
            this.tabPage1.Text = "前照片";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pictureBoxFront
            // 
            this.pictureBoxFront.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxFront.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxFront.Name = "pictureBoxFront";
            this.pictureBoxFront.Size = new System.Drawing.Size(784, 430);
            this.pictureBoxFront.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxFront.TabIndex = 0;
            this.pictureBoxFront.TabStop = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pictureBoxBack);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(790, 436);
            this.tabPage2.Text = "后照片";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pictureBoxBack
            // 
            this.pictureBoxBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxBack.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxBack.Name = "pictureBoxBack";
            this.pictureBoxBack.Size = new System.Drawing.Size(784, 430);
            this.pictureBoxBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxBack.TabIndex = 0;
            this.pictureBoxBack.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label20);
            this.panel4.Controls.Add(this.buttonHiddenPicture);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(798, 36);
            this.panel4.TabIndex = 1;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 10);
            this.label20.Name = "label20";
            this.label20.TabIndex = 0;
            this.label20.Text = "车辆照片";
            // 
            // buttonHiddenPicture
            // 
            this.buttonHiddenPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHiddenPicture.Location = new System.Drawing.Point(712, 4);
            this.buttonHiddenPicture.Name = "buttonHiddenPicture";
            this.buttonHiddenPicture.Size = new System.Drawing.Size(80, 28);
            this.buttonHiddenPicture.TabIndex = 1;
            this.buttonHiddenPicture.Text = "关闭";
            this.buttonHiddenPicture.UseVisualStyleBackColor = true;
            this.buttonHiddenPicture.Click += new System.EventHandler(this.buttonHiddenPicture_Click);
            // 
            // panelModifyRecord
            // 
            this.panelModifyRecord.Controls.Add(this.dataGridViewModifyRecord);
            this.panelModifyRecord.Controls.Add(this.panel5);
            this.panelModifyRecord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelModifyRecord.Location = new System.Drawing.Point(240, 100);
            this.panelModifyRecord.Name = "panelModifyRecord";
            this.panelModifyRecord.Size = new System.Drawing.Size(800, 500);
            this.panelModifyRecord.TabIndex = 6;
            this.panelModifyRecord.Visible = false;
            // 
            // dataGridViewModifyRecord
            // 
            this.dataGridViewModifyRecord.AllowUserToAddRows = false;
            this.dataGridViewModifyRecord.AllowUserToDeleteRows = false;
            this.dataGridViewModifyRecord.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewModifyRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewModifyRecord.Location = new System.Drawing.Point(0, 36);
            this.dataGridViewModifyRecord.Name = "dataGridViewModifyRecord";
            this.dataGridViewModifyRecord.ReadOnly = true;
            this.dataGridViewModifyRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewModifyRecord.Size = new System.Drawing.Size(798, 462);
            this.dataGridViewModifyRecord.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label29);
            this.panel5.Controls.Add(this.button7);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(798, 36);
            this.panel5.TabIndex = 1;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(8, 10);
            this.label29.Name = "label29";
            this.label29.TabIndex = 0;
            this.label29.Text = "修改记录";
            // 
            // button7
            // 
            this.button7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button7.Location = new System.Drawing.Point(712, 4);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(80, 28);
            this.button7.TabIndex = 1;
            this.button7.Text = "关闭";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // dataGrid_waitcar
            // 
            this.dataGrid_waitcar.AllowUserToAddRows = false;
            this.dataGrid_waitcar.AllowUserToDeleteRows = false;
            this.dataGrid_waitcar.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid_waitcar.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGrid_waitcar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_waitcar.Location = new System.Drawing.Point(0, 95);
            this.dataGrid_waitcar.Name = "dataGrid_waitcar";
            this.dataGrid_waitcar.ReadOnly = true;
            this.dataGrid_waitcar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid_waitcar.Size = new System.Drawing.Size(1222, 486);
            this.dataGrid_waitcar.TabIndex = 1;
            this.dataGrid_waitcar.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            this.dataGrid_waitcar.DoubleClick += new System.EventHandler(this.dataGrid_waitcar_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除ToolStripMenuItem,
            this.查看修改记录ToolStripMenuItem,
            this.标记为已缴费ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 70);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // 查看修改记录ToolStripMenuItem
            // 
            this.查看修改记录ToolStripMenuItem.Name = "查看修改记录ToolStripMenuItem";
            this.查看修改记录ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.查看修改记录ToolStripMenuItem.Text = "查看修改记录";
            this.查看修改记录ToolStripMenuItem.Click += new System.EventHandler(this.查看修改记录ToolStripMenuItem_Click);
            // 
            // 标记为已缴费ToolStripMenuItem
            // 
            this.标记为已缴费ToolStripMenuItem.Name = "标记为已缴费ToolStripMenuItem";
            this.标记为已缴费ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.标记为已缴费ToolStripMenuItem.Text = "标记为已缴费";
            // 
            // panelDLZBZL
            // 
            this.panelDLZBZL.Controls.Add(this.label38);
            this.panelDLZBZL.Controls.Add(this.label39);
            this.panelDLZBZL.Controls.Add(this.textBoxDLZBZLJCLSH);
            this.panelDLZBZL.Controls.Add(this.button13);
            this.panelDLZBZL.Controls.Add(this.button14);
            this.panelDLZBZL.Controls.Add(this.label40);
            this.panelDLZBZL.Controls.Add(this.textBoxDLCLPH);
            this.panelDLZBZL.Controls.Add(this.label41);
            this.panelDLZBZL.Controls.Add(this.textBoxDLCLSBDH);
            this.panelDLZBZL.Controls.Add(this.label42);
            this.panelDLZBZL.Controls.Add(this.textBoxDLHPZL);
            this.panelDLZBZL.Controls.Add(this.label44);
            this.panelDLZBZL.Controls.Add(this.textBoxDLZBZL);
            this.panelDLZBZL.Controls.Add(this.label43);
            this.panelDLZBZL.Controls.Add(this.textBoxDLCLZBZL);
            this.panelDLZBZL.Controls.Add(this.label45);
            this.panelDLZBZL.Controls.Add(this.textBoxDLZBZLPD);
            this.panelDLZBZL.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDLZBZL.Location = new System.Drawing.Point(0, 581);
            this.panelDLZBZL.Name = "panelDLZBZL";
            this.panelDLZBZL.Size = new System.Drawing.Size(1222, 70);
            this.panelDLZBZL.TabIndex = 2;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(10, 10);
            this.label38.Name = "label38";
            this.label38.TabIndex = 0;
            this.label38.Text = "大雷整备质量";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(110, 10);
            this.label39.Name = "label39";
            this.label39.TabIndex = 1;
            this.label39.Text = "检验流水号";
            // 
            // textBoxDLZBZLJCLSH
            // 
            this.textBoxDLZBZLJCLSH.Location = new System.Drawing.Point(180, 6);
            this.textBoxDLZBZLJCLSH.Name = "textBoxDLZBZLJCLSH";
            this.textBoxDLZBZLJCLSH.Size = new System.Drawing.Size(180, 21);
            this.textBoxDLZBZLJCLSH.TabIndex = 2;
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(375, 3);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(80, 28);
            this.button13.TabIndex = 3;
            this.button13.Text = "查询";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(465, 3);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(80, 28);
            this.button14.TabIndex = 4;
            this.button14.Text = "打印";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(10, 42);
            this.label40.Name = "label40";
            this.label40.TabIndex = 5;
            this.label40.Text = "车牌号";
            // 
            // textBoxDLCLPH
            // 
            this.textBoxDLCLPH.Location = new System.Drawing.Point(54, 38);
            this.textBoxDLCLPH.Name = "textBoxDLCLPH";
            this.textBoxDLCLPH.ReadOnly = true;
            this.textBoxDLCLPH.Size = new System.Drawing.Size(100, 21);
            this.textBoxDLCLPH.TabIndex = 6;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(169, 42);
            this.label41.Name = "label41";
            this.label41.TabIndex = 7;
            this.label41.Text = "车辆识别代号";
            // 
            // textBoxDLCLSBDH
            // 
            this.textBoxDLCLSBDH.Location = new System.Drawing.Point(249, 38);
            this.textBoxDLCLSBDH.Name = "textBoxDLCLSBDH";
            this.textBoxDLCLSBDH.ReadOnly = true;
            this.textBoxDLCLSBDH.Size = new System.Drawing.Size(160, 21);
            this.textBoxDLCLSBDH.TabIndex = 8;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(424, 42);
            this.label42.Name = "label42";
            this.label42.TabIndex = 9;
            this.label42.Text = "号牌种类";
            // 
            // textBoxDLHPZL
            // 
            this.textBoxDLHPZL.Location = new System.Drawing.Point(480, 38);
            this.textBoxDLHPZL.Name = "textBoxDLHPZL";
            this.textBoxDLHPZL.ReadOnly = true;
            this.textBoxDLHPZL.Size = new System.Drawing.Size(60, 21);
            this.textBoxDLHPZL.TabIndex = 10;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(555, 42);
            this.label44.Name = "label44";
            this.label44.TabIndex = 11;
            this.label44.Text = "整备质量";
            // 
            // textBoxDLZBZL
            // 
            this.textBoxDLZBZL.Location = new System.Drawing.Point(611, 38);
            this.textBoxDLZBZL.Name = "textBoxDLZBZL";
            this.textBoxDLZBZL.ReadOnly = true;
            this.textBoxDLZBZL.Size = new System.Drawing.Size(80, 21);
            this.textBoxDLZBZL.TabIndex = 12;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(706, 42);
            this.label43.Name = "label43";
            this.label43.TabIndex = 13;
            this.label43.Text = "实测整备质量";
            // 
            // textBoxDLCLZBZL
            // 
            this.textBoxDLCLZBZL.Location = new System.Drawing.Point(786, 38);
            this.textBoxDLCLZBZL.Name = "textBoxDLCLZBZL";
            this.textBoxDLCLZBZL.ReadOnly = true;
            this.textBoxDLCLZBZL.Size = new System.Drawing.Size(80, 21);
            this.textBoxDLCLZBZL.TabIndex = 14;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(881, 42);
            this.label45.Name = "label45";
            this.label45.TabIndex = 15;
            this.label45.Text = "判定";
            // 
            // textBoxDLZBZLPD
            // 
            this.textBoxDLZBZLPD.Location = new System.Drawing.Point(913, 38);
            this.textBoxDLZBZLPD.Name = "textBoxDLZBZLPD";
            this.textBoxDLZBZLPD.ReadOnly = true;
            this.textBoxDLZBZLPD.Size = new System.Drawing.Size(70, 21);
            this.textBoxDLZBZLPD.TabIndex = 16;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dateTimeStart);
            this.panel1.Controls.Add(this.label35);
            this.panel1.Controls.Add(this.dateTimeEnd);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.textBoxPlateAtWait);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textBoxCz);
            this.panel1.Controls.Add(this.radioButtonSy);
            this.panel1.Controls.Add(this.radioButtonHg);
            this.panel1.Controls.Add(this.radioButtonBhg);
            this.panel1.Controls.Add(this.buttonCheckInHistory);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.buttonPrint);
            this.panel1.Controls.Add(this.buttonPicture);
            this.panel1.Controls.Add(this.buttonContour3D);
            this.panel1.Controls.Add(this.button2D);
            this.panel1.Controls.Add(this.button8);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1222, 95);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 16);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "检测日期";
            // 
            // dateTimeStart
            // 
            this.dateTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimeStart.Location = new System.Drawing.Point(70, 12);
            this.dateTimeStart.Name = "dateTimeStart";
            this.dateTimeStart.Size = new System.Drawing.Size(120, 21);
            this.dateTimeStart.TabIndex = 1;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(195, 16);
            this.label35.Name = "label35";
            this.label35.TabIndex = 2;
            this.label35.Text = "至";
            this.label35.Click += new System.EventHandler(this.label35_Click);
            // 
            // dateTimeEnd
            // 
            this.dateTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimeEnd.Location = new System.Drawing.Point(215, 12);
            this.dateTimeEnd.Name = "dateTimeEnd";
            this.dateTimeEnd.Size = new System.Drawing.Size(120, 21);
            this.dateTimeEnd.TabIndex = 3;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(350, 16);
            this.label21.Name = "label21";
            this.label21.TabIndex = 4;
            this.label21.Text = "车牌号";
            // 
            // textBoxPlateAtWait
            // 
            this.textBoxPlateAtWait.Location = new System.Drawing.Point(400, 12);
            this.textBoxPlateAtWait.Name = "textBoxPlateAtWait";
            this.textBoxPlateAtWait.Size = new System.Drawing.Size(110, 21);
            this.textBoxPlateAtWait.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(525, 16);
            this.label2.Name = "label2";
            this.label2.TabIndex = 6;
            this.label2.Text = "车主";
            // 
            // textBoxCz
            // 
            this.textBoxCz.Location = new System.Drawing.Point(560, 12);
            this.textBoxCz.Name = "textBoxCz";
            this.textBoxCz.Size = new System.Drawing.Size(150, 21);
            this.textBoxCz.TabIndex = 7;
            // 
            // radioButtonSy
            // 
            this.radioButtonSy.Location = new System.Drawing.Point(730, 14);
            this.radioButtonSy.Name = "radioButtonSy";
            this.radioButtonSy.Size = new System.Drawing.Size(70, 20);
            this.radioButtonSy.TabIndex = 8;
            this.radioButtonSy.Text = "所有";
            this.radioButtonSy.UseVisualStyleBackColor = true;
            // 
            // radioButtonHg
            // 
            this.radioButtonHg.Location = new System.Drawing.Point(805, 14);
            this.radioButtonHg.Name = "radioButtonHg";
            this.radioButtonHg.Size = new System.Drawing.Size(70, 20);
            this.radioButtonHg.TabIndex = 9;
            this.radioButtonHg.Text = "合格";
            this.radioButtonHg.UseVisualStyleBackColor = true;
            // 
            // radioButtonBhg
            // 
            this.radioButtonBhg.Location = new System.Drawing.Point(880, 14);
            this.radioButtonBhg.Name = "radioButtonBhg";
            this.radioButtonBhg.Size = new System.Drawing.Size(70, 20);
            this.radioButtonBhg.TabIndex = 10;
            this.radioButtonBhg.Text = "不合格";
            this.radioButtonBhg.UseVisualStyleBackColor = true;
            // 
            // buttonCheckInHistory
            // 
            this.buttonCheckInHistory.Location = new System.Drawing.Point(10, 52);
            this.buttonCheckInHistory.Name = "buttonCheckInHistory";
            this.buttonCheckInHistory.Size = new System.Drawing.Size(90, 32);
            this.buttonCheckInHistory.TabIndex = 11;
            this.buttonCheckInHistory.Text = "查询";
            this.buttonCheckInHistory.UseVisualStyleBackColor = true;
            this.buttonCheckInHistory.Click += new System.EventHandler(this.buttonCheckInHistory_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(110, 52);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 32);
            this.button1.TabIndex = 12;
            this.button1.Text = "查看报告";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new System.Drawing.Point(210, 52);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(90, 32);
            this.buttonPrint.TabIndex = 13;
            this.buttonPrint.Text = "打印报告";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonPicture
            // 
            this.buttonPicture.Location = new System.Drawing.Point(310, 52);
            this.buttonPicture.Name = "buttonPicture";
            this.buttonPicture.Size = new System.Drawing.Size(90, 32);
            this.buttonPicture.TabIndex = 14;
            this.buttonPicture.Text = "查看照片";
            this.buttonPicture.UseVisualStyleBackColor = true;
            this.buttonPicture.Click += new System.EventHandler(this.buttonPicture_Click);
            // 
            // buttonContour3D
            // 
            this.buttonContour3D.Location = new System.Drawing.Point(410, 52);
            this.buttonContour3D.Name = "buttonContour3D";
            this.buttonContour3D.Size = new System.Drawing.Size(90, 32);
            this.buttonContour3D.TabIndex = 15;
            this.buttonContour3D.Text = "三维视图";
            this.buttonContour3D.UseVisualStyleBackColor = true;
            this.buttonContour3D.Click += new System.EventHandler(this.buttonContour3D_Click);
            // 
            // button2D
            // 
            this.button2D.Location = new System.Drawing.Point(510, 52);
            this.button2D.Name = "button2D";
            this.button2D.Size = new System.Drawing.Size(90, 32);
            this.button2D.TabIndex = 16;
            this.button2D.Text = "二维视图";
            this.button2D.UseVisualStyleBackColor = true;
            this.button2D.Click += new System.EventHandler(this.button2D_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(610, 52);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(90, 32);
            this.button8.TabIndex = 17;
            this.button8.Text = "修改记录";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(710, 52);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 32);
            this.button2.TabIndex = 18;
            this.button2.Text = "关闭";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // dataquery
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1222, 651);
            this.Controls.Add(this.panelManual);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panelPicture);
            this.Controls.Add(this.panelModifyRecord);
            this.Controls.Add(this.dataGrid_waitcar);
            this.Controls.Add(this.panelDLZBZL);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "dataquery";
            this.Text = "检测记录查询";
            this.Load += new System.EventHandler(this.dataquery_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataquery_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelDLZBZL.ResumeLayout(false);
            this.panelDLZBZL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_waitcar)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewModifyRecord)).EndInit();
            this.panelModifyRecord.ResumeLayout(false);
            this.panelModifyRecord.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBack)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFront)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.panelPicture.ResumeLayout(false);
            this.panelPicture.PerformLayout();
            this.panel结果数据.ResumeLayout(false);
            this.panel结果数据.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxManual)).EndInit();
            this.panelModifyReason.ResumeLayout(false);
            this.panelModifyReason.PerformLayout();
            this.panelManual.ResumeLayout(false);
            this.panelManual.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
