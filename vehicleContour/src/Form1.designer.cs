namespace vehicleContour
{
    public partial class Form1
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelGcCac = new System.Windows.Forms.Panel();
            this.buttonSelectGcCac = new System.Windows.Forms.Button();
            this.radioGsG = new System.Windows.Forms.RadioButton();
            this.radioLowBoardG = new System.Windows.Forms.RadioButton();
            this.radioNormalG = new System.Windows.Forms.RadioButton();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelManual = new System.Windows.Forms.Panel();
            this.label77 = new System.Windows.Forms.Label();
            this.textBoxZjManual4 = new System.Windows.Forms.TextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.textBoxZjManual3 = new System.Windows.Forms.TextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.textBoxZjManual2 = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.textBoxUserPassword = new System.Windows.Forms.TextBox();
            this.comboBoxUserName = new System.Windows.Forms.ComboBox();
            this.label67 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.textBoxReason = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.textBoxZjManual1 = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.textBoxZBZLMAU = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioButtonHeight = new System.Windows.Forms.RadioButton();
            this.radioButtonWidth = new System.Windows.Forms.RadioButton();
            this.radioButtonLength = new System.Windows.Forms.RadioButton();
            this.buttonDownManual = new System.Windows.Forms.Button();
            this.buttonUpManual = new System.Windows.Forms.Button();
            this.buttonRightManual = new System.Windows.Forms.Button();
            this.buttonLeftManual = new System.Windows.Forms.Button();
            this.imageBoxManual = new Emgu.CV.UI.ImageBox();
            this.button16 = new System.Windows.Forms.Button();
            this.button17 = new System.Windows.Forms.Button();
            this.label72 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.textBoxHeightManual = new System.Windows.Forms.TextBox();
            this.textBoxWidthManual = new System.Windows.Forms.TextBox();
            this.textBoxLengthManual = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.numericUpDownEDGEY2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownEDGEX2 = new System.Windows.Forms.NumericUpDown();
            this.button14 = new System.Windows.Forms.Button();
            this.numericUpDownEDGEY1 = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label24 = new System.Windows.Forms.Label();
            this.numericUpDownEDGEX1 = new System.Windows.Forms.NumericUpDown();
            this.button1 = new System.Windows.Forms.Button();
            this.panel15 = new System.Windows.Forms.Panel();
            this.pictureBoxDem = new System.Windows.Forms.PictureBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.numericUpDownheightcompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownbacklength = new System.Windows.Forms.NumericUpDown();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.numericUpDownbackwidth = new System.Windows.Forms.NumericUpDown();
            this.buttonSaveBackdata = new System.Windows.Forms.Button();
            this.buttonCancelBackdata = new System.Windows.Forms.Button();
            this.panel58 = new System.Windows.Forms.Panel();
            this.panel59 = new System.Windows.Forms.Panel();
            this.label29 = new System.Windows.Forms.Label();
            this.numericUpDownAngle = new System.Windows.Forms.NumericUpDown();
            this.buttonSaveAngle = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.panel55 = new System.Windows.Forms.Panel();
            this.radioButtonLeftAndRight = new System.Windows.Forms.RadioButton();
            this.buttonConfigMode = new System.Windows.Forms.Button();
            this.buttonMeasureMode = new System.Windows.Forms.Button();
            this.buttonTurnOnLed = new System.Windows.Forms.Button();
            this.panel12 = new System.Windows.Forms.Panel();
            this.buttonSaveSensorArea = new System.Windows.Forms.Button();
            this.radioButtonRight = new System.Windows.Forms.RadioButton();
            this.radioButtonLeft = new System.Windows.Forms.RadioButton();
            this.panel56 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.radioButtonFrontLaser = new System.Windows.Forms.RadioButton();
            this.radioButtonRightLaser = new System.Windows.Forms.RadioButton();
            this.radioButtonLeftLaser = new System.Windows.Forms.RadioButton();
            this.panel54 = new System.Windows.Forms.Panel();
            this.panel57 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonRight = new System.Windows.Forms.Button();
            this.buttonLeft = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonZoomIn = new System.Windows.Forms.Button();
            this.buttonZoomOut = new System.Windows.Forms.Button();
            this.buttonZoomReset = new System.Windows.Forms.Button();
            this.buttonExitDemarcate = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.buttonMaximun = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonMin = new System.Windows.Forms.Button();
            this.panelLogin = new System.Windows.Forms.Panel();
            this.label46 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.labelSoftwareVersion = new System.Windows.Forms.Label();
            this.labelTechSurport = new System.Windows.Forms.Label();
            this.labelCopyRight = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.buttonLoginIn = new System.Windows.Forms.Button();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.panelDemarcate = new System.Windows.Forms.Panel();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.textBoxVOL = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.textBoxAD = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.textBoxREALWEIGHT = new System.Windows.Forms.TextBox();
            this.panel60 = new System.Windows.Forms.Panel();
            this.label30 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.textBoxDemarcateValue = new System.Windows.Forms.TextBox();
            this.comboBoxDemarcateItems = new System.Windows.Forms.ComboBox();
            this.buttonDemarcateCancel = new System.Windows.Forms.Button();
            this.buttonDemarcateOK = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.panelButton = new System.Windows.Forms.Panel();
            this.label45 = new System.Windows.Forms.Label();
            this.buttonSystemSetting = new System.Windows.Forms.Button();
            this.labelREGINF = new System.Windows.Forms.Label();
            this.buttonCreateBackGround = new System.Windows.Forms.Button();
            this.buttonRadar = new System.Windows.Forms.Button();
            this.buttonWeight = new System.Windows.Forms.Button();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.label60 = new System.Windows.Forms.Label();
            this.panelCPU = new System.Windows.Forms.Panel();
            this.labelCPU = new System.Windows.Forms.Label();
            this.panelZZC = new System.Windows.Forms.Panel();
            this.panelZZJ = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panelZJGD5 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.panelZJGD4 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panelZJGD3 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panelZJGD2 = new System.Windows.Forms.Panel();
            this.panelfrontfrequency = new System.Windows.Forms.Panel();
            this.labelfrontfrequency = new System.Windows.Forms.Label();
            this.panelZJGD1 = new System.Windows.Forms.Panel();
            this.panelrightfrequency = new System.Windows.Forms.Panel();
            this.labelrightfrequency = new System.Windows.Forms.Label();
            this.panelleftfrequency = new System.Windows.Forms.Panel();
            this.labeleftfrequency = new System.Windows.Forms.Label();
            this.panelrh = new System.Windows.Forms.Panel();
            this.labelrh = new System.Windows.Forms.Label();
            this.panellh = new System.Windows.Forms.Panel();
            this.labellh = new System.Windows.Forms.Label();
            this.panelfh = new System.Windows.Forms.Panel();
            this.labelfh = new System.Windows.Forms.Label();
            this.panelTest = new System.Windows.Forms.Panel();
            this.panelvedio = new System.Windows.Forms.Panel();
            this.pictureBoxBackVedio = new vehicleContour.shapePictureBox();
            this.pictureBoxFrontVedio = new vehicleContour.shapePictureBox();
            this.panel3D = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.buttonManualTest = new System.Windows.Forms.Button();
            this.label55 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.panelWidthpd = new System.Windows.Forms.Panel();
            this.labelWidthpd = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.panelHeightpd = new System.Windows.Forms.Panel();
            this.labelHeightpd = new System.Windows.Forms.Label();
            this.panelRM = new System.Windows.Forms.Panel();
            this.labelRM = new System.Windows.Forms.Label();
            this.panelLength = new System.Windows.Forms.Panel();
            this.labelLength = new System.Windows.Forms.Label();
            this.panelRMpd = new System.Windows.Forms.Panel();
            this.labelRMpd = new System.Windows.Forms.Label();
            this.panelTotalZj = new System.Windows.Forms.Panel();
            this.labelTotalZj = new System.Windows.Forms.Label();
            this.panelTotalZjpd = new System.Windows.Forms.Panel();
            this.labelTotalZjpd = new System.Windows.Forms.Label();
            this.panelVehicleHeight = new System.Windows.Forms.Panel();
            this.labelVehicleHeight = new System.Windows.Forms.Label();
            this.panelVehicleWidth = new System.Windows.Forms.Panel();
            this.labelVehicleWidth = new System.Windows.Forms.Label();
            this.button3Dcontour = new System.Windows.Forms.Button();
            this.panelZJ = new System.Windows.Forms.Panel();
            this.labelZJ = new System.Windows.Forms.Label();
            this.buttonReportView = new System.Windows.Forms.Button();
            this.panelhx = new System.Windows.Forms.Panel();
            this.labelhx = new System.Windows.Forms.Label();
            this.panelLenthpd = new System.Windows.Forms.Panel();
            this.labelLenthpd = new System.Windows.Forms.Label();
            this.panelLB = new System.Windows.Forms.Panel();
            this.labelLB = new System.Windows.Forms.Label();
            this.panelWidthbz = new System.Windows.Forms.Panel();
            this.labelWidthbz = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelHeightbz = new System.Windows.Forms.Panel();
            this.labelHeightbz = new System.Windows.Forms.Label();
            this.panelLengthbz = new System.Windows.Forms.Panel();
            this.labelLengthbz = new System.Windows.Forms.Label();
            this.panelRMbz = new System.Windows.Forms.Panel();
            this.labelRMbz = new System.Windows.Forms.Label();
            this.panelTotalZjbz = new System.Windows.Forms.Panel();
            this.labelTotalZjbz = new System.Windows.Forms.Label();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel20 = new System.Windows.Forms.Panel();
            this.panel剔除控制 = new System.Windows.Forms.Panel();
            this.button12 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.textBox剔除密码 = new System.Windows.Forms.TextBox();
            this.label85 = new System.Windows.Forms.Label();
            this.panel剔除项 = new System.Windows.Forms.Panel();
            this.label83 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.checkBoxRemoveWb = new System.Windows.Forms.CheckBox();
            this.checkBoxRemoveTx = new System.Windows.Forms.CheckBox();
            this.checkBoxRemoveJsd = new System.Windows.Forms.CheckBox();
            this.checkBoxRemovePb = new System.Windows.Forms.CheckBox();
            this.checkBoxRemoveSb = new System.Windows.Forms.CheckBox();
            this.checkBoxRemoveGcSx = new System.Windows.Forms.CheckBox();
            this.checkBoxRemoveGcHj = new System.Windows.Forms.CheckBox();
            this.panel18 = new System.Windows.Forms.Panel();
            this.label87 = new System.Windows.Forms.Label();
            this.textBoxZJ2 = new System.Windows.Forms.TextBox();
            this.label102 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.comboBoxZS = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.textBoxZBZL = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.textBoxZJTOTAL = new System.Windows.Forms.TextBox();
            this.textBoxLbHeight = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.textBoxZJ1 = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.textBoxZJ5 = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.textBoxZJ4 = new System.Windows.Forms.TextBox();
            this.textBoxZJ3 = new System.Windows.Forms.TextBox();
            this.label97 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.panelGB1589 = new System.Windows.Forms.Panel();
            this.label80 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.textBoxGB1589LENGTH = new System.Windows.Forms.TextBox();
            this.textBoxGB1589WIDTH = new System.Windows.Forms.TextBox();
            this.textBoxGB1589HEIGHT = new System.Windows.Forms.TextBox();
            this.checkBoxGB1589 = new System.Windows.Forms.CheckBox();
            this.panelTxtCarinfo = new System.Windows.Forms.Panel();
            this.button9 = new System.Windows.Forms.Button();
            this.panel17 = new System.Windows.Forms.Panel();
            this.label68 = new System.Windows.Forms.Label();
            this.panelplate = new System.Windows.Forms.Panel();
            this.panel30 = new System.Windows.Forms.Panel();
            this.labelPlate = new System.Windows.Forms.Label();
            this.panelCLLX = new System.Windows.Forms.Panel();
            this.labelCllx = new System.Windows.Forms.Label();
            this.panelZHCLXX = new System.Windows.Forms.Panel();
            this.comboBoxJylb = new System.Windows.Forms.ComboBox();
            this.labelHpzlSearch = new System.Windows.Forms.Label();
            this.buttonSearchZh = new System.Windows.Forms.Button();
            this.labelVinSearch = new System.Windows.Forms.Label();
            this.labelClhpSearch = new System.Windows.Forms.Label();
            this.comboBoxZhhpzl = new System.Windows.Forms.ComboBox();
            this.textBoxZhclsbm = new System.Windows.Forms.TextBox();
            this.textBoxZhhphm = new System.Windows.Forms.TextBox();
            this.panelMonitor = new System.Windows.Forms.Panel();
            this.label65 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.buttonMakeSure = new System.Windows.Forms.Button();
            this.panel16 = new System.Windows.Forms.Panel();
            this.labelQYCHP = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxQycVIN = new System.Windows.Forms.TextBox();
            this.panelXiao = new System.Windows.Forms.Panel();
            this.panelQian = new System.Windows.Forms.Panel();
            this.textBoxQYCPH = new System.Windows.Forms.TextBox();
            this.panelGua = new System.Windows.Forms.Panel();
            this.comboBoxStaff = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.shapeButtonStart = new vehicleContour.shapeButton();
            this.panelts1 = new System.Windows.Forms.Panel();
            this.labelts1 = new System.Windows.Forms.Label();
            this.panelts2 = new System.Windows.Forms.Panel();
            this.labelts2 = new System.Windows.Forms.Label();
            this.panelFrontLength = new System.Windows.Forms.Panel();
            this.labelFrontLength = new System.Windows.Forms.Label();
            this.buttonClearL = new System.Windows.Forms.Button();
            this.panelweight = new System.Windows.Forms.Panel();
            this.labelweight = new System.Windows.Forms.Label();
            this.panelItem = new System.Windows.Forms.Panel();
            this.checkBoxDLLZ = new System.Windows.Forms.CheckBox();
            this.label84 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.checkBoxReverseTest = new System.Windows.Forms.CheckBox();
            this.checkBoxZGLJC = new System.Windows.Forms.CheckBox();
            this.checkBoxBlackCar = new System.Windows.Forms.CheckBox();
            this.checkBoxDc = new System.Windows.Forms.CheckBox();
            this.checkBoxQianWithGc = new System.Windows.Forms.CheckBox();
            this.checkBoxLWH = new System.Windows.Forms.CheckBox();
            this.checkBoxHX = new System.Windows.Forms.CheckBox();
            this.checkBoxZBZL = new System.Windows.Forms.CheckBox();
            this.checkBoxLB = new System.Windows.Forms.CheckBox();
            this.checkBoxZJ = new System.Windows.Forms.CheckBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panelCarInf = new System.Windows.Forms.Panel();
            this.label86 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.textBoxZZL = new System.Windows.Forms.TextBox();
            this.buttonNext = new System.Windows.Forms.Button();
            this.comboBoxCLPH = new System.Windows.Forms.TextBox();
            this.labelCLHPNAME = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.labelVIN = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.comboBoxCLLX = new System.Windows.Forms.ComboBox();
            this.textBoxWIDTH = new System.Windows.Forms.TextBox();
            this.comboBoxHpzl = new System.Windows.Forms.ComboBox();
            this.comboBoxJCLX = new System.Windows.Forms.ComboBox();
            this.textBoxHEIGHT = new System.Windows.Forms.TextBox();
            this.textBoxCZ = new System.Windows.Forms.TextBox();
            this.textBoxVIN = new System.Windows.Forms.TextBox();
            this.textBoxLENGTH = new System.Windows.Forms.TextBox();
            this.comboBoxCpys = new System.Windows.Forms.ComboBox();
            this.textBoxPpxh = new System.Windows.Forms.TextBox();
            this.textBoxFdjh = new System.Windows.Forms.TextBox();
            this.label118 = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.panelDaleiNet = new System.Windows.Forms.Panel();
            this.label66 = new System.Windows.Forms.Label();
            this.textBoxDaleiClhpPP = new System.Windows.Forms.TextBox();
            this.button8 = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBoxCarList = new System.Windows.Forms.ComboBox();
            this.panelzhsearchresult = new System.Windows.Forms.Panel();
            this.labelzhsearchresult = new System.Windows.Forms.Label();
            this.radioButtonNet = new System.Windows.Forms.RadioButton();
            this.radioButtonSQL = new System.Windows.Forms.RadioButton();
            this.panelLocal = new System.Windows.Forms.Panel();
            this.label32 = new System.Windows.Forms.Label();
            this.labelUserName = new System.Windows.Forms.Label();
            this.labelTime = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.panelProcess = new System.Windows.Forms.Panel();
            this.labelProcess = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.timer5 = new System.Windows.Forms.Timer(this.components);
            this.timer6 = new System.Windows.Forms.Timer(this.components);
            this.timer7 = new System.Windows.Forms.Timer(this.components);
            this.timer8 = new System.Windows.Forms.Timer(this.components);
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.shapeContainer3 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.timer9 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelGcCac.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelManual.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxManual)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEDGEY2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEDGEX2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEDGEY1)).BeginInit();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEDGEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDem)).BeginInit();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownheightcompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownbacklength)).BeginInit();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownbackwidth)).BeginInit();
            this.panel58.SuspendLayout();
            this.panel59.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAngle)).BeginInit();
            this.panel55.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel56.SuspendLayout();
            this.panel54.SuspendLayout();
            this.panel57.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelLogin.SuspendLayout();
            this.panelDemarcate.SuspendLayout();
            this.panel60.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelCPU.SuspendLayout();
            this.panelfrontfrequency.SuspendLayout();
            this.panelrightfrequency.SuspendLayout();
            this.panelleftfrequency.SuspendLayout();
            this.panelrh.SuspendLayout();
            this.panellh.SuspendLayout();
            this.panelfh.SuspendLayout();
            this.panelTest.SuspendLayout();
            this.panelvedio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackVedio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFrontVedio)).BeginInit();
            this.panel14.SuspendLayout();
            this.panelWidthpd.SuspendLayout();
            this.panelHeightpd.SuspendLayout();
            this.panelRM.SuspendLayout();
            this.panelLength.SuspendLayout();
            this.panelRMpd.SuspendLayout();
            this.panelTotalZj.SuspendLayout();
            this.panelTotalZjpd.SuspendLayout();
            this.panelVehicleHeight.SuspendLayout();
            this.panelVehicleWidth.SuspendLayout();
            this.panelZJ.SuspendLayout();
            this.panelhx.SuspendLayout();
            this.panelLenthpd.SuspendLayout();
            this.panelLB.SuspendLayout();
            this.panelWidthbz.SuspendLayout();
            this.panelHeightbz.SuspendLayout();
            this.panelLengthbz.SuspendLayout();
            this.panelRMbz.SuspendLayout();
            this.panelTotalZjbz.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel剔除控制.SuspendLayout();
            this.panel剔除项.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panelGB1589.SuspendLayout();
            this.panelTxtCarinfo.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panelplate.SuspendLayout();
            this.panelCLLX.SuspendLayout();
            this.panelZHCLXX.SuspendLayout();
            this.panelMonitor.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panelts1.SuspendLayout();
            this.panelts2.SuspendLayout();
            this.panelFrontLength.SuspendLayout();
            this.panelweight.SuspendLayout();
            this.panelItem.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelCarInf.SuspendLayout();
            this.panelDaleiNet.SuspendLayout();
            this.panelzhsearchresult.SuspendLayout();
            this.panelLocal.SuspendLayout();
            this.panelProcess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1250, 741);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.panelGcCac);
            this.panel2.Controls.Add(this.panelManual);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panelTop);
            this.panel2.Controls.Add(this.panelLogin);
            this.panel2.Controls.Add(this.panelDemarcate);
            this.panel2.Controls.Add(this.panelButton);
            this.panel2.Controls.Add(this.panelBottom);
            this.panel2.Controls.Add(this.panelTest);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.panelProcess);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.panel2.Size = new System.Drawing.Size(1250, 741);
            this.panel2.TabIndex = 89;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            this.panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseMove);
            this.panel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseUp);
            // 
            // panelGcCac
            // 
            this.panelGcCac.BackColor = System.Drawing.SystemColors.Control;
            this.panelGcCac.Controls.Add(this.buttonSelectGcCac);
            this.panelGcCac.Controls.Add(this.radioGsG);
            this.panelGcCac.Controls.Add(this.radioLowBoardG);
            this.panelGcCac.Controls.Add(this.radioNormalG);
            this.panelGcCac.Controls.Add(this.pictureBox3);
            this.panelGcCac.Controls.Add(this.pictureBox2);
            this.panelGcCac.Controls.Add(this.pictureBox1);
            this.panelGcCac.Location = new System.Drawing.Point(4, 55);
            this.panelGcCac.Name = "panelGcCac";
            this.panelGcCac.Size = new System.Drawing.Size(673, 175);
            this.panelGcCac.TabIndex = 229;
            this.panelGcCac.Visible = false;
            // 
            // buttonSelectGcCac
            // 
            this.buttonSelectGcCac.Location = new System.Drawing.Point(283, 142);
            this.buttonSelectGcCac.Name = "buttonSelectGcCac";
            this.buttonSelectGcCac.Size = new System.Drawing.Size(104, 23);
            this.buttonSelectGcCac.TabIndex = 6;
            this.buttonSelectGcCac.Text = "确定";
            this.buttonSelectGcCac.UseVisualStyleBackColor = true;
            this.buttonSelectGcCac.Click += new System.EventHandler(this.buttonSelectGcCac_Click);
            // 
            // radioGsG
            // 
            this.radioGsG.AutoSize = true;
            this.radioGsG.Location = new System.Drawing.Point(442, 119);
            this.radioGsG.Name = "radioGsG";
            this.radioGsG.Size = new System.Drawing.Size(105, 22);
            this.radioGsG.TabIndex = 5;
            this.radioGsG.TabStop = true;
            this.radioGsG.Text = "罐式挂车";
            this.radioGsG.UseVisualStyleBackColor = true;
            // 
            // radioLowBoardG
            // 
            this.radioLowBoardG.AutoSize = true;
            this.radioLowBoardG.Location = new System.Drawing.Point(227, 120);
            this.radioLowBoardG.Name = "radioLowBoardG";
            this.radioLowBoardG.Size = new System.Drawing.Size(123, 22);
            this.radioLowBoardG.TabIndex = 4;
            this.radioLowBoardG.TabStop = true;
            this.radioLowBoardG.Text = "低平板挂车";
            this.radioLowBoardG.UseVisualStyleBackColor = true;
            // 
            // radioNormalG
            // 
            this.radioNormalG.AutoSize = true;
            this.radioNormalG.Location = new System.Drawing.Point(10, 120);
            this.radioNormalG.Name = "radioNormalG";
            this.radioNormalG.Size = new System.Drawing.Size(105, 22);
            this.radioNormalG.TabIndex = 3;
            this.radioNormalG.TabStop = true;
            this.radioNormalG.Text = "普通挂车";
            this.radioNormalG.UseVisualStyleBackColor = true;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(442, 6);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(209, 103);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 2;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(227, 7);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(209, 103);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(209, 103);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panelManual
            // 
            this.panelManual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelManual.Controls.Add(this.label77);
            this.panelManual.Controls.Add(this.textBoxZjManual4);
            this.panelManual.Controls.Add(this.label76);
            this.panelManual.Controls.Add(this.textBoxZjManual3);
            this.panelManual.Controls.Add(this.label75);
            this.panelManual.Controls.Add(this.textBoxZjManual2);
            this.panelManual.Controls.Add(this.label48);
            this.panelManual.Controls.Add(this.textBoxUserPassword);
            this.panelManual.Controls.Add(this.comboBoxUserName);
            this.panelManual.Controls.Add(this.label67);
            this.panelManual.Controls.Add(this.label69);
            this.panelManual.Controls.Add(this.textBoxReason);
            this.panelManual.Controls.Add(this.label70);
            this.panelManual.Controls.Add(this.textBoxZjManual1);
            this.panelManual.Controls.Add(this.label71);
            this.panelManual.Controls.Add(this.textBoxZBZLMAU);
            this.panelManual.Controls.Add(this.groupBox4);
            this.panelManual.Controls.Add(this.buttonDownManual);
            this.panelManual.Controls.Add(this.buttonUpManual);
            this.panelManual.Controls.Add(this.buttonRightManual);
            this.panelManual.Controls.Add(this.buttonLeftManual);
            this.panelManual.Controls.Add(this.imageBoxManual);
            this.panelManual.Controls.Add(this.button16);
            this.panelManual.Controls.Add(this.button17);
            this.panelManual.Controls.Add(this.label72);
            this.panelManual.Controls.Add(this.label73);
            this.panelManual.Controls.Add(this.label74);
            this.panelManual.Controls.Add(this.textBoxHeightManual);
            this.panelManual.Controls.Add(this.textBoxWidthManual);
            this.panelManual.Controls.Add(this.textBoxLengthManual);
            this.panelManual.Location = new System.Drawing.Point(10, 741);
            this.panelManual.Name = "panelManual";
            this.panelManual.Size = new System.Drawing.Size(1159, 419);
            this.panelManual.TabIndex = 228;
            this.panelManual.Visible = false;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("宋体", 12F);
            this.label77.ForeColor = System.Drawing.Color.White;
            this.label77.Location = new System.Drawing.Point(1001, 323);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(70, 24);
            this.label77.TabIndex = 38;
            this.label77.Text = "轴距4";
            // 
            // textBoxZjManual4
            // 
            this.textBoxZjManual4.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBoxZjManual4.Font = new System.Drawing.Font("宋体", 12F);
            this.textBoxZjManual4.ForeColor = System.Drawing.Color.Lime;
            this.textBoxZjManual4.Location = new System.Drawing.Point(1064, 317);
            this.textBoxZjManual4.Name = "textBoxZjManual4";
            this.textBoxZjManual4.Size = new System.Drawing.Size(82, 35);
            this.textBoxZjManual4.TabIndex = 37;
            this.textBoxZjManual4.Text = "0";
            this.textBoxZjManual4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("宋体", 12F);
            this.label76.ForeColor = System.Drawing.Color.White;
            this.label76.Location = new System.Drawing.Point(1001, 296);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(70, 24);
            this.label76.TabIndex = 36;
            this.label76.Text = "轴距3";
            // 
            // textBoxZjManual3
            // 
            this.textBoxZjManual3.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBoxZjManual3.Font = new System.Drawing.Font("宋体", 12F);
            this.textBoxZjManual3.ForeColor = System.Drawing.Color.Lime;
            this.textBoxZjManual3.Location = new System.Drawing.Point(1064, 290);
            this.textBoxZjManual3.Name = "textBoxZjManual3";
            this.textBoxZjManual3.Size = new System.Drawing.Size(82, 35);
            this.textBoxZjManual3.TabIndex = 35;
            this.textBoxZjManual3.Text = "0";
            this.textBoxZjManual3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("宋体", 12F);
            this.label75.ForeColor = System.Drawing.Color.White;
            this.label75.Location = new System.Drawing.Point(1001, 269);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(70, 24);
            this.label75.TabIndex = 34;
            this.label75.Text = "轴距2";
            // 
            // textBoxZjManual2
            // 
            this.textBoxZjManual2.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBoxZjManual2.Font = new System.Drawing.Font("宋体", 12F);
            this.textBoxZjManual2.ForeColor = System.Drawing.Color.Lime;
            this.textBoxZjManual2.Location = new System.Drawing.Point(1064, 263);
            this.textBoxZjManual2.Name = "textBoxZjManual2";
            this.textBoxZjManual2.Size = new System.Drawing.Size(82, 35);
            this.textBoxZjManual2.TabIndex = 33;
            this.textBoxZjManual2.Text = "0";
            this.textBoxZjManual2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("宋体", 12F);
            this.label48.ForeColor = System.Drawing.Color.White;
            this.label48.Location = new System.Drawing.Point(837, 388);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(58, 24);
            this.label48.TabIndex = 32;
            this.label48.Text = "密码";
            // 
            // textBoxUserPassword
            // 
            this.textBoxUserPassword.Location = new System.Drawing.Point(883, 384);
            this.textBoxUserPassword.Name = "textBoxUserPassword";
            this.textBoxUserPassword.PasswordChar = '*';
            this.textBoxUserPassword.Size = new System.Drawing.Size(115, 28);
            this.textBoxUserPassword.TabIndex = 31;
            // 
            // comboBoxUserName
            // 
            this.comboBoxUserName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.comboBoxUserName.FormattingEnabled = true;
            this.comboBoxUserName.Location = new System.Drawing.Point(724, 385);
            this.comboBoxUserName.Name = "comboBoxUserName";
            this.comboBoxUserName.Size = new System.Drawing.Size(103, 20);
            this.comboBoxUserName.TabIndex = 30;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("宋体", 12F);
            this.label67.ForeColor = System.Drawing.Color.White;
            this.label67.Location = new System.Drawing.Point(647, 388);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(106, 24);
            this.label67.TabIndex = 29;
            this.label67.Text = "操作人员";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("宋体", 12F);
            this.label69.ForeColor = System.Drawing.Color.White;
            this.label69.Location = new System.Drawing.Point(17, 388);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(106, 24);
            this.label69.TabIndex = 28;
            this.label69.Text = "修改原因";
            // 
            // textBoxReason
            // 
            this.textBoxReason.Location = new System.Drawing.Point(95, 386);
            this.textBoxReason.Name = "textBoxReason";
            this.textBoxReason.Size = new System.Drawing.Size(539, 28);
            this.textBoxReason.TabIndex = 26;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Font = new System.Drawing.Font("宋体", 12F);
            this.label70.ForeColor = System.Drawing.Color.White;
            this.label70.Location = new System.Drawing.Point(1001, 242);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(70, 24);
            this.label70.TabIndex = 25;
            this.label70.Text = "轴距1";
            // 
            // textBoxZjManual1
            // 
            this.textBoxZjManual1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBoxZjManual1.Font = new System.Drawing.Font("宋体", 12F);
            this.textBoxZjManual1.ForeColor = System.Drawing.Color.Lime;
            this.textBoxZjManual1.Location = new System.Drawing.Point(1064, 236);
            this.textBoxZjManual1.Name = "textBoxZjManual1";
            this.textBoxZjManual1.Size = new System.Drawing.Size(82, 35);
            this.textBoxZjManual1.TabIndex = 24;
            this.textBoxZjManual1.Text = "0";
            this.textBoxZjManual1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("宋体", 12F);
            this.label71.ForeColor = System.Drawing.Color.White;
            this.label71.Location = new System.Drawing.Point(1002, 202);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(58, 48);
            this.label71.TabIndex = 21;
            this.label71.Text = "整备\r\n质量";
            // 
            // textBoxZBZLMAU
            // 
            this.textBoxZBZLMAU.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBoxZBZLMAU.Font = new System.Drawing.Font("宋体", 12F);
            this.textBoxZBZLMAU.ForeColor = System.Drawing.Color.Lime;
            this.textBoxZBZLMAU.Location = new System.Drawing.Point(1064, 204);
            this.textBoxZBZLMAU.Name = "textBoxZBZLMAU";
            this.textBoxZBZLMAU.Size = new System.Drawing.Size(82, 35);
            this.textBoxZBZLMAU.TabIndex = 20;
            this.textBoxZBZLMAU.Text = "0";
            this.textBoxZBZLMAU.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioButtonHeight);
            this.groupBox4.Controls.Add(this.radioButtonWidth);
            this.groupBox4.Controls.Add(this.radioButtonLength);
            this.groupBox4.Font = new System.Drawing.Font("宋体", 12F);
            this.groupBox4.ForeColor = System.Drawing.Color.White;
            this.groupBox4.Location = new System.Drawing.Point(1006, 2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(140, 100);
            this.groupBox4.TabIndex = 17;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "项目";
            // 
            // radioButtonHeight
            // 
            this.radioButtonHeight.AutoSize = true;
            this.radioButtonHeight.Location = new System.Drawing.Point(44, 70);
            this.radioButtonHeight.Name = "radioButtonHeight";
            this.radioButtonHeight.Size = new System.Drawing.Size(83, 28);
            this.radioButtonHeight.TabIndex = 2;
            this.radioButtonHeight.TabStop = true;
            this.radioButtonHeight.Text = "高度";
            this.radioButtonHeight.UseVisualStyleBackColor = true;
            this.radioButtonHeight.CheckedChanged += new System.EventHandler(this.radioButtonHeight_CheckedChanged);
            // 
            // radioButtonWidth
            // 
            this.radioButtonWidth.AutoSize = true;
            this.radioButtonWidth.Location = new System.Drawing.Point(44, 47);
            this.radioButtonWidth.Name = "radioButtonWidth";
            this.radioButtonWidth.Size = new System.Drawing.Size(83, 28);
            this.radioButtonWidth.TabIndex = 1;
            this.radioButtonWidth.TabStop = true;
            this.radioButtonWidth.Text = "宽度";
            this.radioButtonWidth.UseVisualStyleBackColor = true;
            this.radioButtonWidth.Click += new System.EventHandler(this.radioButtonWidth_CheckedChanged);
            // 
            // radioButtonLength
            // 
            this.radioButtonLength.AutoSize = true;
            this.radioButtonLength.Checked = true;
            this.radioButtonLength.Location = new System.Drawing.Point(44, 23);
            this.radioButtonLength.Name = "radioButtonLength";
            this.radioButtonLength.Size = new System.Drawing.Size(83, 28);
            this.radioButtonLength.TabIndex = 0;
            this.radioButtonLength.TabStop = true;
            this.radioButtonLength.Text = "长度";
            this.radioButtonLength.UseVisualStyleBackColor = true;
            this.radioButtonLength.CheckedChanged += new System.EventHandler(this.radioButtonLength_CheckedChanged);
            // 
            // buttonDownManual
            // 
            this.buttonDownManual.Location = new System.Drawing.Point(616, 4);
            this.buttonDownManual.Name = "buttonDownManual";
            this.buttonDownManual.Size = new System.Drawing.Size(75, 23);
            this.buttonDownManual.TabIndex = 16;
            this.buttonDownManual.Text = "下";
            this.buttonDownManual.UseVisualStyleBackColor = true;
            this.buttonDownManual.Click += new System.EventHandler(this.buttonDownManual_Click);
            // 
            // buttonUpManual
            // 
            this.buttonUpManual.Location = new System.Drawing.Point(535, 4);
            this.buttonUpManual.Name = "buttonUpManual";
            this.buttonUpManual.Size = new System.Drawing.Size(75, 23);
            this.buttonUpManual.TabIndex = 15;
            this.buttonUpManual.Text = "上";
            this.buttonUpManual.UseVisualStyleBackColor = true;
            this.buttonUpManual.Click += new System.EventHandler(this.buttonUpManual_Click);
            // 
            // buttonRightManual
            // 
            this.buttonRightManual.Location = new System.Drawing.Point(155, 4);
            this.buttonRightManual.Name = "buttonRightManual";
            this.buttonRightManual.Size = new System.Drawing.Size(75, 23);
            this.buttonRightManual.TabIndex = 12;
            this.buttonRightManual.Text = "右";
            this.buttonRightManual.UseVisualStyleBackColor = true;
            this.buttonRightManual.Click += new System.EventHandler(this.buttonRightManual_Click);
            // 
            // buttonLeftManual
            // 
            this.buttonLeftManual.Location = new System.Drawing.Point(WM_COPYDATA, 4);
            this.buttonLeftManual.Name = "buttonLeftManual";
            this.buttonLeftManual.Size = new System.Drawing.Size(75, 23);
            this.buttonLeftManual.TabIndex = 11;
            this.buttonLeftManual.Text = "左";
            this.buttonLeftManual.UseVisualStyleBackColor = true;
            this.buttonLeftManual.Click += new System.EventHandler(this.buttonLeftManual_Click);
            // 
            // imageBoxManual
            // 
            this.imageBoxManual.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imageBoxManual.BackColor = System.Drawing.Color.Gray;
            this.imageBoxManual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imageBoxManual.FunctionalMode = Emgu.CV.UI.ImageBox.FunctionalModeOption.Minimum;
            this.imageBoxManual.Location = new System.Drawing.Point(0, 33);
            this.imageBoxManual.Name = "imageBoxManual";
            this.imageBoxManual.Size = new System.Drawing.Size(1000, 340);
            this.imageBoxManual.TabIndex = 10;
            this.imageBoxManual.TabStop = false;
            this.imageBoxManual.MouseDown += new System.Windows.Forms.MouseEventHandler(this.imageBoxManual_MouseDown);
            // 
            // button16
            // 
            this.button16.Font = new System.Drawing.Font("宋体", 12F);
            this.button16.Location = new System.Drawing.Point(1046, 380);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(100, 29);
            this.button16.TabIndex = 9;
            this.button16.Text = "关闭";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // button17
            // 
            this.button17.Font = new System.Drawing.Font("宋体", 12F);
            this.button17.Location = new System.Drawing.Point(1046, 351);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(100, 29);
            this.button17.TabIndex = 8;
            this.button17.Text = "保  存";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("宋体", 12F);
            this.label72.ForeColor = System.Drawing.Color.White;
            this.label72.Location = new System.Drawing.Point(1001, 176);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(58, 24);
            this.label72.TabIndex = 7;
            this.label72.Text = "高度";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("宋体", 12F);
            this.label73.ForeColor = System.Drawing.Color.White;
            this.label73.Location = new System.Drawing.Point(1001, 144);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(58, 24);
            this.label73.TabIndex = 6;
            this.label73.Text = "宽度";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("宋体", 12F);
            this.label74.ForeColor = System.Drawing.Color.White;
            this.label74.Location = new System.Drawing.Point(1000, 112);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(58, 24);
            this.label74.TabIndex = 5;
            this.label74.Text = "长度";
            // 
            // textBoxHeightManual
            // 
            this.textBoxHeightManual.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBoxHeightManual.Font = new System.Drawing.Font("宋体", 12F);
            this.textBoxHeightManual.ForeColor = System.Drawing.Color.Lime;
            this.textBoxHeightManual.Location = new System.Drawing.Point(1064, 172);
            this.textBoxHeightManual.Name = "textBoxHeightManual";
            this.textBoxHeightManual.ReadOnly = true;
            this.textBoxHeightManual.Size = new System.Drawing.Size(82, 35);
            this.textBoxHeightManual.TabIndex = 4;
            this.textBoxHeightManual.Text = "0";
            this.textBoxHeightManual.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxWidthManual
            // 
            this.textBoxWidthManual.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBoxWidthManual.Font = new System.Drawing.Font("宋体", 12F);
            this.textBoxWidthManual.ForeColor = System.Drawing.Color.Lime;
            this.textBoxWidthManual.Location = new System.Drawing.Point(1064, 141);
            this.textBoxWidthManual.Name = "textBoxWidthManual";
            this.textBoxWidthManual.ReadOnly = true;
            this.textBoxWidthManual.Size = new System.Drawing.Size(82, 35);
            this.textBoxWidthManual.TabIndex = 3;
            this.textBoxWidthManual.Text = "0";
            this.textBoxWidthManual.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxLengthManual
            // 
            this.textBoxLengthManual.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBoxLengthManual.Font = new System.Drawing.Font("宋体", 12F);
            this.textBoxLengthManual.ForeColor = System.Drawing.Color.Lime;
            this.textBoxLengthManual.Location = new System.Drawing.Point(1064, 109);
            this.textBoxLengthManual.Name = "textBoxLengthManual";
            this.textBoxLengthManual.ReadOnly = true;
            this.textBoxLengthManual.Size = new System.Drawing.Size(82, 35);
            this.textBoxLengthManual.TabIndex = 2;
            this.textBoxLengthManual.Text = "0";
            this.textBoxLengthManual.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Controls.Add(this.panel15);
            this.panel5.Controls.Add(this.pictureBoxDem);
            this.panel5.Controls.Add(this.panel10);
            this.panel5.Controls.Add(this.panel58);
            this.panel5.Controls.Add(this.panel55);
            this.panel5.Controls.Add(this.panel54);
            this.panel5.Controls.Add(this.buttonExitDemarcate);
            this.panel5.Controls.Add(this.label36);
            this.panel5.Location = new System.Drawing.Point(1243, 149);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(959, 517);
            this.panel5.TabIndex = 100;
            this.panel5.Visible = false;
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.label1);
            this.panel6.Controls.Add(this.label19);
            this.panel6.Controls.Add(this.label21);
            this.panel6.Controls.Add(this.numericUpDownEDGEY2);
            this.panel6.Controls.Add(this.numericUpDownEDGEX2);
            this.panel6.Controls.Add(this.button14);
            this.panel6.Controls.Add(this.numericUpDownEDGEY1);
            this.panel6.Controls.Add(this.label23);
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Controls.Add(this.numericUpDownEDGEX1);
            this.panel6.Controls.Add(this.button1);
            this.panel6.Location = new System.Drawing.Point(26, -1);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(714, 62);
            this.panel6.TabIndex = 243;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(382, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 29);
            this.label1.TabIndex = 165;
            this.label1.Text = "Y2";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label19.ForeColor = System.Drawing.Color.White;
            this.label19.Location = new System.Drawing.Point(256, 35);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(42, 29);
            this.label19.TabIndex = 162;
            this.label19.Text = "Y1";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label21.ForeColor = System.Drawing.Color.White;
            this.label21.Location = new System.Drawing.Point(127, 34);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(43, 29);
            this.label21.TabIndex = 159;
            this.label21.Text = "X2";
            // 
            // numericUpDownEDGEY2
            // 
            this.numericUpDownEDGEY2.Location = new System.Drawing.Point(416, 34);
            this.numericUpDownEDGEY2.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownEDGEY2.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.numericUpDownEDGEY2.Name = "numericUpDownEDGEY2";
            this.numericUpDownEDGEY2.Size = new System.Drawing.Size(89, 28);
            this.numericUpDownEDGEY2.TabIndex = 163;
            this.numericUpDownEDGEY2.ValueChanged += new System.EventHandler(this.numericUpDownEDGEY2_ValueChanged);
            // 
            // numericUpDownEDGEX2
            // 
            this.numericUpDownEDGEX2.Location = new System.Drawing.Point(162, 35);
            this.numericUpDownEDGEX2.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.numericUpDownEDGEX2.Minimum = new decimal(new int[] {
            30000,
            0,
            0,
            -2147483648});
            this.numericUpDownEDGEX2.Name = "numericUpDownEDGEX2";
            this.numericUpDownEDGEX2.Size = new System.Drawing.Size(89, 28);
            this.numericUpDownEDGEX2.TabIndex = 157;
            this.numericUpDownEDGEX2.ValueChanged += new System.EventHandler(this.numericUpDownEDGEX2_ValueChanged);
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(631, 30);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(78, 28);
            this.button14.TabIndex = 164;
            this.button14.Text = "保存";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.button14_Click_1);
            // 
            // numericUpDownEDGEY1
            // 
            this.numericUpDownEDGEY1.Location = new System.Drawing.Point(290, 35);
            this.numericUpDownEDGEY1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownEDGEY1.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.numericUpDownEDGEY1.Name = "numericUpDownEDGEY1";
            this.numericUpDownEDGEY1.Size = new System.Drawing.Size(89, 28);
            this.numericUpDownEDGEY1.TabIndex = 160;
            this.numericUpDownEDGEY1.ValueChanged += new System.EventHandler(this.numericUpDownEDGEY1_ValueChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label23.ForeColor = System.Drawing.Color.White;
            this.label23.Location = new System.Drawing.Point(2, 35);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(43, 29);
            this.label23.TabIndex = 156;
            this.label23.Text = "X1";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Black;
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel7.Controls.Add(this.label24);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(712, 29);
            this.panel7.TabIndex = 152;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Dock = System.Windows.Forms.DockStyle.Top;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.label24.ForeColor = System.Drawing.Color.White;
            this.label24.Location = new System.Drawing.Point(0, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(183, 32);
            this.label24.TabIndex = 71;
            this.label24.Text = "测量区域调整";
            // 
            // numericUpDownEDGEX1
            // 
            this.numericUpDownEDGEX1.Location = new System.Drawing.Point(34, 35);
            this.numericUpDownEDGEX1.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.numericUpDownEDGEX1.Minimum = new decimal(new int[] {
            30000,
            0,
            0,
            -2147483648});
            this.numericUpDownEDGEX1.Name = "numericUpDownEDGEX1";
            this.numericUpDownEDGEX1.Size = new System.Drawing.Size(89, 28);
            this.numericUpDownEDGEX1.TabIndex = 35;
            this.numericUpDownEDGEX1.ValueChanged += new System.EventHandler(this.numericUpDownEDGEX1_ValueChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(553, 30);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(78, 28);
            this.button1.TabIndex = 38;
            this.button1.Text = "复位";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel15.Location = new System.Drawing.Point(1, 1);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(23, 29);
            this.panel15.TabIndex = 240;
            this.panel15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel15_MouseDown);
            this.panel15.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel15_MouseMove);
            this.panel15.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel15_MouseUp);
            // 
            // pictureBoxDem
            // 
            this.pictureBoxDem.BackColor = System.Drawing.Color.White;
            this.pictureBoxDem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxDem.Location = new System.Drawing.Point(1, 62);
            this.pictureBoxDem.Name = "pictureBoxDem";
            this.pictureBoxDem.Size = new System.Drawing.Size(736, 423);
            this.pictureBoxDem.TabIndex = 239;
            this.pictureBoxDem.TabStop = false;
            // 
            // panel10
            // 
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.label28);
            this.panel10.Controls.Add(this.label27);
            this.panel10.Controls.Add(this.label26);
            this.panel10.Controls.Add(this.numericUpDownheightcompensation);
            this.panel10.Controls.Add(this.numericUpDownbacklength);
            this.panel10.Controls.Add(this.panel11);
            this.panel10.Controls.Add(this.numericUpDownbackwidth);
            this.panel10.Controls.Add(this.buttonSaveBackdata);
            this.panel10.Controls.Add(this.buttonCancelBackdata);
            this.panel10.Location = new System.Drawing.Point(744, 365);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(208, 118);
            this.panel10.TabIndex = 236;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label28.ForeColor = System.Drawing.Color.White;
            this.label28.Location = new System.Drawing.Point(44, 60);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(109, 29);
            this.label28.TabIndex = 157;
            this.label28.Text = "高度修正";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label27.ForeColor = System.Drawing.Color.White;
            this.label27.Location = new System.Drawing.Point(44, 33);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(109, 29);
            this.label27.TabIndex = 156;
            this.label27.Text = "前后距离";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}
