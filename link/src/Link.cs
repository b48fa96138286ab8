/*
 * Declares the private control fields of the Link settings form: a TabControl with ten TabPage
 * fields, and the text boxes, combo boxes, check boxes, numeric spinners, radio buttons, panels,
 * group boxes and buttons that hold each setting. Each field is a reference to a Windows Forms
 * control and stays null until it is assigned, so reading one before the controls are built throws
 * NullReferenceException. The fields fall into groups by name: database, cameras, lasers, serial
 * ports, input channels, station details and measurement options. Several groups repeat the same
 * set of controls once per device, port or laser.
 */
using System.Windows.Forms;
using configIni;
using System.Timers;
using rod4plus;

namespace link
{
    public partial class Link:Form
    {
        /// <summary>
        /// The TabControl shows one TabPage at a time. Controls on pages that are not selected
        /// still exist and keep their values, so reading a setting does not depend on which tab the
        /// user has open.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        /// <summary>
        /// Database group, made up of the save and test buttons and the database, user and password
        /// text boxes. textBoxServerIP is declared further down. Nothing in these declarations
        /// masks the password text; that depends on the control's PasswordChar or
        /// UseSystemPasswordChar setting.
        /// </summary>
        private Button buttonDatabaseSave;
        private Button buttonDatabaseTest;
        private TextBox textBoxDatabasePassword;
        private Label label4;
        private TextBox textBoxDatabaseUser;
        private Label label3;
        private TextBox textBoxDatabase;
        private Label label1;
        private Label label2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        /// <summary>
        /// Back camera connection fields: IP, port, user and password. The front camera has the
        /// same four text boxes. A TextBox holds any string, so a port typed here is text, not a
        /// number, until it is parsed.
        /// </summary>
        private TextBox textBoxBackCameraPassword;
        private Label label15;
        private TextBox textBoxBackCameraUser;
        private Label label16;
        private TextBox textBoxBackCameraPort;
        private Label label17;
        private TextBox textBoxBackCameraIP;
        private Label label18;
        private TextBox textBoxFrontCameraPassword;
        private Label label13;
        private TextBox textBoxFrontCameraUser;
        private Label label14;
        /// <summary>
        /// Each camera has its own save button, and its own test button declared further down
        /// (buttonFrontCameraTest, buttonBackCameraTest), so each camera can be checked and saved
        /// without touching the other.
        /// </summary>
        private Button buttonFrontCameraSave;
        private Button buttonBackCameraSave;
        private TextBox textBoxFrontCameraPort;
        private Label label11;
        private TextBox textBoxFrontCameraIP;
        private Label label12;
        private TabPage tabPage5;
        /// <summary>
        /// Station details with a single save button: name, address, telephone, plate prefix,
        /// equipment number, equipment Xh and equipment Manu. All of them are free-text boxes.
        /// </summary>
        private Button buttonSaveStationInf;
        private TextBox textBoxEquipManu;
        private Label label28;
        private TextBox textBoxEquipXh;
        private Label label27;
        private TextBox textBoxEquipNumber;
        private Label label26;
        private TextBox textBoxStationTel;
        private Label label25;
        private TextBox textBoxStationAdd;
        private Label label22;
        private TextBox textBoxPlatePrefix;
        private Label label23;
        private TextBox textBoxStationName;
        private Label label24;
        /// <summary>
        /// Port selectors for the LED, MCU and Fpga devices. Further down, each of BADB, LED, MCU
        /// and FPGA gets its own BAUD, CHECK, DATABITS and STOPBITS combo, so every port is
        /// described by one selector plus four line settings. A ComboBox's SelectedItem is null
        /// while nothing is selected.
        /// </summary>
        private ComboBox comboBoxComLED;
        private Label label21;
        private ComboBox comboBoxComMCU;
        private Label label20;
        private ComboBox comboBoxComFpga;
        private Label label19;
        private TabPage tabPage6;
        /// <summary>
        /// Channel selectors for Zzcgd, Zzj, Dwgd, Zjgd1, Rlz and Llz, saved by buttonSaveChanel.
        /// Zzc, Zzj, Dwgd, Zjgd1 to Zjgd5 and Zztest also have an Effective combo beside their
        /// channel combo. Rlz, Llz and Flz have only a channel combo.
        /// </summary>
        private ComboBox comboBoxZzcgdChanel;
        private Label label34;
        private ComboBox comboBoxZzjChanel;
        private Label label33;
        private ComboBox comboBoxDwgdChanel;
        private Label label32;
        private ComboBox comboBoxZjgd1Chanel;
        private Label label29;
        private ComboBox comboBoxRlzChanel;
        private Label label30;
        private ComboBox comboBoxLlzChanel;
        private Label label31;
        private Button buttonSaveChanel;
        private TextBox textBoxServerIP;
        private ComboBox comboBoxZzcEffective;
        private ComboBox comboBoxZzjEffective;
        private ComboBox comboBoxDwgdEffective;
        private ComboBox comboBoxZjgd1Effective;
        private ComboBox comboBoxZztesteffctive;
        private ComboBox comboBoxZztestgdChanel;
        private Label label35;
        private TabPage tabPage7;
        /// <summary>
        /// Zbzl settings: the test method combo, the stable time and stable weight text boxes, and
        /// their save button. Both values are typed as text.
        /// </summary>
        private ComboBox comboBoxZbzlTestMethod;
        private Label label38;
        private TextBox textBoxStableTime;
        private Label label36;
        private TextBox textBoxStableWeight;
        private Label labelStableWeight;
        private Button buttonSaveZbzl;
        private Label label40;
        private Label label39;
        private TabPage tabPage8;
        /// <summary>
        /// Laser side selectors for left, right and front, next to geometry text boxes: start
        /// distance, width, LeftBeforeRight, start length and GcHeight. textBoxStartHeight,
        /// declared further down, belongs with these by name.
        /// </summary>
        private ComboBox comboBoxLeftLaserSide;
        private Label label46;
        private TextBox textBoxStartDistance;
        private Label label47;
        private TextBox textBoxWidth;
        private Label label48;
        private ComboBox comboBoxFrontLaserSide;
        private Label label50;
        private ComboBox comboBoxRightLaserSide;
        private Label label49;
        private TextBox textBoxLeftBeforeRight;
        private Label label51;
        private TextBox textBoxStartLength;
        private Label label43;
        private TextBox textBoxGcHeight;
        private Label label44;
        private Label label37;
        private TabPage tabPage9;
        /// <summary>
        /// Test method options saved by buttonSaveTestMethod: car wait source, glasses area, Gc and
        /// length calculate styles, and the front and back capture time selectors.
        /// </summary>
        private ComboBox comboBoxCarWaitSource;
        private Label label53;
        private Button buttonSaveTestMethod;
        private TextBox textBoxGlassesArea;
        private Label label56;
        private ComboBox comboBoxGcCalculateStyle;
        private Label label55;
        private ComboBox comboBoxLengthCalculateStyle;
        private Label label54;
        private ComboBox comboBoxBackCaptureTime;
        private Label label52;
        private ComboBox comboBoxFrontCaptureTime;
        private Label label41;
        /// <summary>
        /// Front and back colour settings. Each side has a preview panel and three NumericUpDown
        /// controls named RED, GREEN and BLUE. A NumericUpDown's Value is a decimal, and setting it
        /// outside Minimum..Maximum throws ArgumentOutOfRangeException.
        /// </summary>
        private Panel panelFRONTCOLOR;
        private Panel panelBACKCOLOR;
        private Label label61;
        private Label label60;
        private Label label62;
        private Label label59;
        private Label label63;
        private Label label58;
        private NumericUpDown numericUpDownFRONTRED;
        private NumericUpDown numericUpDownBACKRED;
        private NumericUpDown numericUpDownFRONTGREEN;
        private NumericUpDown numericUpDownBACKGREEN;
        private NumericUpDown numericUpDownFRONTBLUE;
        private Label label64;
        private NumericUpDown numericUpDownBACKBLUE;
        private Label label57;
        /// <summary>
        /// Sensor Xh, LED display, Save2D and BADB selectors. BADB is also one of the four ports
        /// that get their own line-setting combos just below.
        /// </summary>
        private ComboBox comboBoxSensorXH;
        private Label label65;
        private ComboBox comboBoxDisplayLED;
        private Label label66;
        private ComboBox comboBoxSave2D;
        private Label label67;
        private ComboBox comboBoxBADB;
        private Label label68;
        /// <summary>
        /// Line settings for the four ports, grouped by kind: stop bits, then data bits, then
        /// check, then baud. Each kind is declared for BADB, LED, MCU and FPGA, in that order.
        /// </summary>
        private ComboBox comboBoxSTOPBITSBADB;
        private ComboBox comboBoxSTOPBITSLED;
        private ComboBox comboBoxSTOPBITSMCU;
        private ComboBox comboBoxSTOPBITSFPGA;
        private ComboBox comboBoxDATABITSBADB;
        private ComboBox comboBoxDATABITSLED;
        private ComboBox comboBoxDATABITSMCU;
        private ComboBox comboBoxDATABITSFPGA;
        private ComboBox comboBoxCHECKBADB;
        private ComboBox comboBoxCHECKLED;
        private ComboBox comboBoxCHECKMCU;
        private ComboBox comboBoxCHECKFPGA;
        private ComboBox comboBoxBAUDBADB;
        private ComboBox comboBoxBAUDLED;
        private ComboBox comboBoxBAUDMCU;
        private ComboBox comboBoxBAUDFPGA;
        private Label label73;
        private Label label72;
        private Label label71;
        private Label label70;
        private Label label69;
        /// <summary>
        /// Database position selector, the Dalei interface text box, and the ZJ and ZBZL check
        /// boxes. A CheckBox exposes its state as the bool Checked.
        /// </summary>
        private ComboBox comboBoxDBPosition;
        private Label label74;
        private TextBox textBoxDaleiInterface;
        private Label label75;
        private CheckBox checkBoxZJ;
        private CheckBox checkBoxZBZL;
        /// <summary>
        /// Zj test count and Zj gd count selectors. The four distance text boxes are named for
        /// adjacent pairs among five Zjgd entries: 1–2, 2–3, 3–4 and 4–5. Five entries give four
        /// gaps.
        /// </summary>
        private ComboBox comboBoxZjTestCount;
        private Label label81;
        private ComboBox comboBoxZjGdCount;
        private Label label80;
        private ComboBox comboBoxZjgd5Effective;
        private ComboBox comboBoxZjgd5Chanel;
        private Label label79;
        private ComboBox comboBoxZjgd4Effective;
        private ComboBox comboBoxZjgd4Chanel;
        private Label label78;
        private ComboBox comboBoxZjgd3Effective;
        private ComboBox comboBoxZjgd3Chanel;
        private Label label77;
        private ComboBox comboBoxZjgd2Effective;
        private ComboBox comboBoxZjgd2Chanel;
        private Label label76;
        private Label label82;
        private TextBox textBoxZjGdDistance45;
        private TextBox textBoxZjGdDistance34;
        private TextBox textBoxZjGdDistance23;
        private TextBox textBoxZjGdDistance12;
        private Label label83;
        /// <summary>
        /// Report style and log selectors, plus the LoadometerXz text box.
        /// </summary>
        private ComboBox comboBoxReportStyle;
        private ComboBox comboBoxLog;
        private Label label84;
        private Label label86;
        private TextBox textBoxLoadometerXz;
        private Label label85;
        private Label label89;
        private Label label88;
        private Label label87;
        private TextBox textBoxStartHeight;
        private Label label90;
        /// <summary>
        /// LED Xh selector, auto-start check box, and identity text boxes Jcxdh, Jyjgbh,
        /// Outlinegwbh and Zbzlgwbh. Next come the auto-upload check box and the Jkxlh and Xtlb
        /// text boxes.
        /// </summary>
        private ComboBox comboBoxLEDXH;
        private Label label91;
        private CheckBox checkBoxAutoStart;
        private TextBox textBoxJcxdh;
        private Label label92;
        private TextBox textBoxJyjgbh;
        private Label label93;
        private TextBox textBoxOutlinegwbh;
        private Label label98;
        private TextBox textBoxZbzlgwbh;
        private Label label99;
        private CheckBox checkBoxAutoUpload;
        private TextBox textBoxJkxlh;
        private Label label102;
        private TextBox textBoxXtlb;
        private Label label103;
        /// <summary>
        /// Txq serial port: stop bit, data bit, check bit, baud rate and port selector, plus
        /// checkBoxTxq, which follows the same pattern as the other port groups.
        /// </summary>
        private ComboBox comboBoxTxqStopbit;
        private ComboBox comboBoxTxqDatabit;
        private ComboBox comboBoxTxqCheckbit;
        private ComboBox comboBoxTxqBaudrate;
        private ComboBox comboBoxTxq;
        private Label label109;
        private CheckBox checkBoxTxq;
        /// <summary>
        /// Flz channel selector and start points selector. panelSick holds the Sick25 and Sick50
        /// radio buttons. Radio buttons that share a parent container let only one be checked at a
        /// time.
        /// </summary>
        private ComboBox comboBoxFlzChanel;
        private Label label120;
        private ComboBox comboBoxStartPoints;
        private Label label121;
        private Panel panelSick;
        private RadioButton radioButtonSick25;
        private RadioButton radioButtonSick50;
        /// <summary>
        /// Length and width tuning text boxes: width caculate, Tc length compensation, ruler
        /// compensation, Lengtha and Lengthb. After them come the DB sure style selector and the
        /// wait-Zbzl time text box.
        /// </summary>
        private TextBox textBoxWidthCaculate;
        private Label label122;
        private TextBox textBoxTcLengthCompensation;
        private Label label123;
        private TextBox textBoxRulerCompensation;
        private Label label124;
        private TextBox textBoxLengthb;
        private Label label126;
        private TextBox textBoxLengtha;
        private Label label125;
        private ComboBox comboBoxDBSureStyle;
        private Label label127;
        private Label label42;
        private TextBox textBoxWaitZbzlTime;
        private Label label45;
        /// <summary>
        /// Filter options in panelFilter: area and points text boxes with an enabling check box.
        /// checkBoxUseLzrTestWidth follows separately.
        /// </summary>
        private Panel panelFilter;
        private TextBox textBoxFilterArea;
        private Label label128;
        private Label label129;
        private CheckBox checkBoxFilter;
        private Label label130;
        private TextBox textBoxFilterPoints;
        private CheckBox checkBoxUseLzrTestWidth;
        /// <summary>
        /// Tenth tab page. panel1 holds the Xiao settings and the Xzj serial port. The Xzj port
        /// repeats the pattern of port, baud, check, data and stop combos plus an enabling check
        /// box.
        /// </summary>
        private TabPage tabPage10;
        private Panel panel1;
        private TextBox textBoxGzjjOfXiao;
        private Label label110;
        private ComboBox comboBoxXzj;
        private ComboBox comboBoxXzjBaudrate;
        private ComboBox comboBoxXzjCheckbit;
        private ComboBox comboBoxXzjDatabit;
        private ComboBox comboBoxXzjStopbit;
        private CheckBox checkBoxXzj;
        private Label label111;
        /// <summary>
        /// Xiao numeric settings, all as text: lowest, zero height, highest, not-effective points
        /// and Gz count, with GzjjOfXiao declared above. Then come MostPointsOfQian,
        /// MinPointsOfGuan and DistBtGmAndGd.
        /// </summary>
        private TextBox textBoxLowestOfXiao;
        private Label label112;
        private TextBox textBoxZeroHeightOfXiao;
        private Label label113;
        private TextBox textBoxHighestOfXiao;
        private Label label114;
        private TextBox textBoxNotEffectivePointsOfXiao;
        private Label label116;
        private TextBox textBoxGzCountOfXiao;
        private Label label115;
        private Label label118;
        private TextBox textBoxMostPointsOfQian;
        private Label label117;
        private TextBox textBoxMinPointsOfGuan;
        private Label label119;
        private TextBox textBoxDistBtGmAndGd;
        private Panel panel2;
        /// <summary>
        /// panel2 holds the laser offset text box and the laser-used check box. Around them sit
        /// eight Gm groups, Gm1 to Gm8. Each group has Com, Buadrate, Checkrate, Databit and
        /// Stopbit combos and Count, Jj and Offset text boxes. The combos are declared from Gm1 up
        /// to Gm8, the text boxes from Gm8 down to Gm1, and comboBoxGm3Buadrate comes ahead of its
        /// group. Declaration order has no effect on how the controls behave.
        /// </summary>
        private TextBox textBoxLaserOffset;
        private Label label164;
        private ComboBox comboBoxGm3Buadrate;
        private Label label131;
        private CheckBox checkBoxLaserIsUsed;
        private ComboBox comboBoxGm1Com;
        private TextBox textBoxGm8Offset;
        private ComboBox comboBoxGm1Buadrate;
        private Label label161;
        private ComboBox comboBoxGm1Checkrate;
        private TextBox textBoxGm8Jj;
        private ComboBox comboBoxGm1Databit;
        private Label label162;
        private ComboBox comboBoxGm1Stopbit;
        private TextBox textBoxGm8Count;
        private Label label132;
        private Label label163;
        private ComboBox comboBoxGm2Com;
        private TextBox textBoxGm7Offset;
        private ComboBox comboBoxGm2Buadrate;
        private Label label158;
        private ComboBox comboBoxGm2Checkrate;
        private TextBox textBoxGm7Jj;
        private ComboBox comboBoxGm2Databit;
        private Label label159;
        private ComboBox comboBoxGm2Stopbit;
        private TextBox textBoxGm7Count;
        private Label label133;
        private Label label160;
        private ComboBox comboBoxGm3Com;
        private TextBox textBoxGm6Offset;
        private ComboBox comboBoxGm3Checkrate;
        private Label label155;
        private ComboBox comboBoxGm3Databit;
        private TextBox textBoxGm6Jj;
        private ComboBox comboBoxGm3Stopbit;
        private Label label156;
        private Label label134;
        private TextBox textBoxGm6Count;
        private ComboBox comboBoxGm4Com;
        private Label label157;
        private ComboBox comboBoxGm4Buadrate;
        private TextBox textBoxGm5Offset;
        private ComboBox comboBoxGm4Checkrate;
        private Label label152;
        private ComboBox comboBoxGm4Databit;
        private TextBox textBoxGm5Jj;
        private ComboBox comboBoxGm4Stopbit;
        private Label label153;
        private Label label138;
        private TextBox textBoxGm5Count;
        private ComboBox comboBoxGm5Com;
        private Label label154;
        private ComboBox comboBoxGm5Buadrate;
        private TextBox textBoxGm4Offset;
        private ComboBox comboBoxGm5Checkrate;
        private Label label149;
        private ComboBox comboBoxGm5Databit;
        private TextBox textBoxGm4Jj;
        private ComboBox comboBoxGm5Stopbit;
        private Label label150;
        private Label label137;
        private TextBox textBoxGm4Count;
        private ComboBox comboBoxGm6Com;
        private Label label151;
        private ComboBox comboBoxGm6Buadrate;
        private TextBox textBoxGm3Offset;
        private ComboBox comboBoxGm6Checkrate;
        private Label label146;
        private ComboBox comboBoxGm6Databit;
        private TextBox textBoxGm3Jj;
        private ComboBox comboBoxGm6Stopbit;
        private Label label147;
        private Label label136;
        private TextBox textBoxGm3Count;
        private ComboBox comboBoxGm7Com;
        private Label label148;
        private ComboBox comboBoxGm7Buadrate;
        private TextBox textBoxGm2Offset;
        private ComboBox comboBoxGm7Checkrate;
        private Label label143;
        private ComboBox comboBoxGm7Databit;
        private TextBox textBoxGm2Jj;
        private ComboBox comboBoxGm7Stopbit;
        private Label label144;
        private Label label135;
        private TextBox textBoxGm2Count;
        private ComboBox comboBoxGm8Com;
        private Label label145;
        private ComboBox comboBoxGm8Buadrate;
        private TextBox textBoxGm1Offset;
        private ComboBox comboBoxGm8Checkrate;
        private Label label142;
        private ComboBox comboBoxGm8Databit;
        private TextBox textBoxGm1Jj;
        private ComboBox comboBoxGm8Stopbit;
        private Label label140;
        private Label label139;
        private TextBox textBoxGm1Count;
        /// <summary>
        /// Laser serial port group: port, baud rate, stop bit, check rate and data bit selectors.
        /// </summary>
        private ComboBox comboBoxLaserCom;
        private Label label141;
        private ComboBox comboBoxLaserBuadrate;
        private ComboBox comboBoxLaserStopbit;
        private ComboBox comboBoxLaserCheckrate;
        private ComboBox comboBoxLaserDatabit;
        /// <summary>
        /// button1 and checkBoxIsContainMcu are followed by panels panel3 to panel30 with their
        /// labels. Panels are layout containers; which panel a control sits in is set by its
        /// Parent, not by the order of these fields.
        /// </summary>
        private Button button1;
        private CheckBox checkBoxIsContainMcu;
        private Panel panel5;
        private Label label170;
        private Panel panel4;
        private Label label169;
        private CheckBox checkBox1;
        private Panel panel3;
        private Label label168;
        /// <summary>
        /// Length Wc text box, with checkBox1 declared just above it.
        /// </summary>
        private TextBox textBoxLengthWc;
        private Label label167;
        private Panel panel6;
        private Label label171;
        private Panel panel8;
        private Panel panel7;
        private Label label172;
        private Panel panel9;
        private Panel panel11;
        private Label label174;
        private Panel panel10;
        private Label label173;
        private Panel panel14;
        private Label label176;
        private Panel panel12;
        private Panel panel13;
        private Label label175;
        private Panel panel15;
        private Panel panel16;
        private Label label177;
        private Panel panel17;
        private Label label178;
        private Panel panel18;
        /// <summary>
        /// buttonComSave sits among the layout panels. Its name ties it to the serial port
        /// settings.
        /// </summary>
        private Button buttonComSave;
        private Panel panel19;
        private Label label179;
        private Panel panel22;
        private Label label181;
        private Panel panel20;
        private Panel panel21;
        private Label label180;
        /// <summary>
        /// Test buttons for the two cameras, paired with buttonFrontCameraSave and
        /// buttonBackCameraSave above.
        /// </summary>
        private Button buttonFrontCameraTest;
        private Button buttonBackCameraTest;
        private Panel panel23;
        private Panel panel27;
        private Panel panel28;
        private Label label185;
        private Panel panel29;
        private Panel panel30;
        private Label label186;
        /// <summary>
        /// Driver weight check box, the Manual selector, and the front Lms5xx check box.
        /// </summary>
        private CheckBox checkBoxDriverWeight;
        private Label label187;
        private ComboBox comboBoxManual;
        private CheckBox checkBoxFrontLms5xx;
        /// <summary>
        /// Picture number text boxes: Zbzl front, back, front, and Zbzl back, which is declared
        /// further down as textBoxZBZLZPBACKBH.
        /// </summary>
        private TextBox textBoxZBZLZPFRONTBH;
        private Label label189;
        private TextBox textBoxBACKZPBH;
        private Label label192;
        private TextBox textBoxFRONTZPBH;
        private Label label193;
        private Label label194;
        /// <summary>
        /// Network mode selector, Hc URL text box and Area selector.
        /// </summary>
        private ComboBox comboBoxNetMode;
        private Label label195;
        private TextBox textBoxHcUrl;
        private Label label196;
        private Label label107;
        private ComboBox comboBoxArea;
        private TextBox textBoxZBZLZPBACKBH;
        private Label label197;
        private Label label201;
        /// <summary>
        /// Back and front capture delay times. Both are free text.
        /// </summary>
        private TextBox textBoxBackCapDelayTime;
        private Label label200;
        private Label label199;
        private TextBox textBoxFrontCapDelayTime;
        private Label label198;
        /// <summary>
        /// Picture handling: GCxzj and save-Cd-SQL check boxes, picture width and height text
        /// boxes, and the compress check box. A separate size text box with its own check box
        /// follows later.
        /// </summary>
        private CheckBox checkBoxGCxzj;
        private CheckBox checkBoxSaveCdSql;
        private Label label202;
        private TextBox textBoxPictureHeight;
        private TextBox textBoxPictureWidth;
        private CheckBox checkBoxCompressPic;
        /// <summary>
        /// Front laser short flag, lock-remove-items selector, send-front-capture-at-end flag,
        /// GB1589 selector, and simple caculate Xz text box with its check box.
        /// </summary>
        private CheckBox checkBoxFrontLaserShort;
        private Label label203;
        private ComboBox comboBoxLockRemoveItems;
        private CheckBox checkBoxSendCapFrontAtEnd;
        private ComboBox comboBoxGB1589;
        private Label label205;
        private TextBox textBoxSimpleCacuXz;
        private Label label204;
        private CheckBox checkBoxSimpleCaculate;
        /// <summary>
        /// Print Dl Zbzl flag, hide-buttons selector, Fj update flag and the LWSQM text box, then
        /// picture size and show-result-at-LED-after-upload options.
        /// </summary>
        private CheckBox checkBoxPrintDlZbzl;
        private Label label206;
        private ComboBox comboBoxHideButtons;
        private Label label207;
        private Label label208;
        private CheckBox checkBoxFjUpdate;
        private TextBox textBoxLWSQM;
        private Label label210;
        private TextBox textBoxPicSize;
        private CheckBox checkBoxChangePicSize;
        private CheckBox checkBoxIsShowResultAtLedAfterUpload;
        /// <summary>
        /// Upload identity text boxes Cjbh, Zdbs, Yhxm, Yhbz and Dwjgdm, and the resend times
        /// selector.
        /// </summary>
        private TextBox textBoxCjbh;
        private Label label96;
        private TextBox textBoxZdbs;
        private Label label100;
        private TextBox textBoxYhxm;
        private Label label101;
        private TextBox textBoxYhbz;
        private Label label108;
        private TextBox textBoxDwjgdm;
        private Label label94;
        private Label label95;
        private ComboBox comboBoxReSendTimes;
        private Panel panel26;
        private Label label184;
        private Panel panel25;
        private Label label183;
        private Panel panel24;
        private Label label182;
        /// <summary>
        /// groupBox4 holds the front laser: key, SickRevo, Dir and Xh selectors, IP and port text
        /// boxes, and save and test buttons. groupBox3 repeats this set for the right laser and
        /// groupBox2 for the left.
        /// </summary>
        private GroupBox groupBox4;
        private TextBox textBoxFrontKey;
        private Label label5;
        private ComboBox comboBoxFrontSickRevo;
        private Label label226;
        private Label label222;
        private ComboBox comboBoxFrontDir;
        private Label label223;
        private ComboBox comboBoxFrontXh;
        private Button buttonFrontLaserSave;
        private TextBox textBoxFrontLaserPort;
        private Button buttonFrontLaserTest;
        private Label label9;
        private TextBox textBoxFrontLaserIP;
        private Label label10;
        private GroupBox groupBox3;
        private TextBox textBoxRightKey;
        private Label label6;
        private ComboBox comboBoxRightSickRevo;
        private Label label225;
        private Label label220;
        private ComboBox comboBoxRightDir;
        private Label label221;
        private ComboBox comboBoxRightXh;
        private Button buttonRightLaserSave;
        private TextBox textBoxRightLaserPort;
        private Button buttonRightLaserTest;
        private Label label7;
        private TextBox textBoxRightLaserIP;
        private Label label8;
        private GroupBox groupBox2;
        private TextBox textBoxLeftKey;
        private Label label97;
        private ComboBox comboBoxLeftSickRevo;
        private Label label224;
        private Label label219;
        private ComboBox comboBoxLeftDir;
        private Label label218;
        private ComboBox comboBoxLeftXh;
        private Button buttonLeftLaserSave;
        private TextBox textBoxLeftLaserPort;
        private Button buttonLeftLaserTest;
        private Label label188;
        private TextBox textBoxLeftLaserIP;
        private Label label190;
        /// <summary>
        /// panelBigAngle holds the BigAngle B, K, LimitX and LimitY text boxes and the check box
        /// that enables them. The last field is the station-is-Manu check box.
        /// </summary>
        private Panel panelBigAngle;
        private TextBox textBoxBigAngleB;
        private Label label165;
        private TextBox textBoxBigAngleK;
        private Label label106;
        private TextBox textBoxBigAngleLimitX;
        private Label label104;
        private TextBox textBoxBigAngleLimitY;
        private Label label105;
        private CheckBox checkBoxBigAngle;
        private CheckBox checkBoxStationIsManu;
    }
}
