/*
 * Holds the shared state of the program's main Windows Forms window and adds two sound helpers.
 * The state covers integer code tables, calibration numbers, Emgu images, coordinate arrays,
 * timing and drawing objects, UDP and window-message values, and the form's control references.
 * The constants are plain ints rather than enums, so a stored numeric setting can be compared with
 * them directly. Most fields start at their language defaults (null, 0 or DateTime.MinValue), and
 * code that reads them must run after they have been assigned. speakVoice speaks only when a voice
 * object exists and backdata.VOICE is exactly "Y". PlaySound hands a file name straight to winmm's
 * sndPlaySound.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.Structure;
using MatrixEquation;
using System.Collections.Generic;
using rod4plus;
using VCM100login;
using System.IO;
using System.Drawing.Imaging;
using SpeechLib;
using System.Data.OleDb;
using System.Data.SqlClient;
using Microsoft.Win32.SafeHandles;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using System.IO.Ports;  //for SerialPort
using System.Net.Sockets;
using System.Net;
using Point = System.Drawing.Point;
using configIni;
using daLeiInter;


using System.Security.Cryptography;
using System.Runtime.Remoting.Messaging;


using Emgu.CV.UI;

namespace vehicleContour
{
    public partial class Form1 : Form
    {
        //和雷达通讯，每次发送的数据量
        public const int datapointsCount = 2000;

        //激光器数据获取，每次发送的数据量
        public const int datapointsRODCount = 2000;
        /// <summary>
        /// These are fields, not locals, because a drag spans several separate mouse events. The
        /// start point recorded on one event must still be there when later events read it.
        /// </summary>
        Point dragStartMouse;
        Point dragStartLocation;
        Point panelDragStartMouse;
        Point panelDragStartLocation;

        //rod4plus.rod 的常数
        public const int rodplus = 0;       //=遥测
        /// <summary>
        /// The device-kind codes run from 0 to 8 with no gaps or repeats, so a stored setting can
        /// be matched by simple equality or a switch. A new kind would take the next free value, 9.
        /// </summary>
        public const int sick = 1;         //=SICK   
        public const int lzr = 2;           //=激光    
        public const int lzrsick = 3;         //=激光SICK
        public const int lsmclzr = 4;        //=联时（模拟+数字）激光
        public const int sicklzr = 5;        //=激光SICK
        public const int lsmc = 6;           //=联时(模拟+数字)
        public const int rodrsl = 7;          //=瑞思乐
        public const int rodlzr = 8;       //=瑞思乐+激光

        /// <summary>
        /// These two values also appear above as sick (1) and rodplus (0). A bare int cannot show
        /// which table it came from, so compare it only with a setting that holds one of these two
        /// codes.
        /// </summary>
        public const int sick25 = 1;         //=SICK 25度倾角
        public const int sick50 = 0;         //=SICK 50度倾角

        //激光器转换比例
        public const double lzrRevolution = 0.35036;

        /// <summary>
        /// The values cover 0 through 4 but are not listed in numeric order. LED_tongji is 0, which
        /// is also the default of an int field, so an LED selection that was never assigned
        /// compares equal to LED_tongji.
        /// </summary>
        public const int LED_yangbang = 1;
        public const int LED_tongji   = 0;
        public const int LED_fst      = 2;
        public const int LED_WK       = 3;
        public const int LED_YW       = 4;

        //等待模式。考虑不同网络等待方式
        //单机输入、大雷网络输入时需要
        //大座机(?????)网络与检测线交互参数模式
        public const int carWaitInfo_单机输入		      = 0;
        /// <summary>
        /// The wait-mode codes continue from 0 up to 5 with no repeats, so each mode can be a
        /// separate switch case.
        /// </summary>
        public const int carWaitInfo_联网输入查询     = 1;
        public const int carWaitInfo_TCPIP传入        = 2;
        public const int carWaitInfo_新成文本文件     = 3; 
        public const int carWaitInfo_安车文本文件     = 4; 
        public const int carWaitInfo_大雷联网列表     = 5;	
			
				//网络模式
        public const int netmode_单机检测             = 0;
        /// <summary>
        /// The network-mode codes run from 0 to 21 without gaps. netmode_单机检测 is 0, so an
        /// unassigned int mode field reads as that mode.
        /// </summary>
        public const int netmode_大雷联网             = 1;
        public const int netmode_中航联网             = 2;
        public const int netmode_安车联网             = 3;
        public const int netmode_新盾联网             = 4;
        public const int netmode_成都联网             = 5;
        public const int netmode_上饶源丰             = 6;
        public const int netmode_万国联网             = 7;
        public const int netmode_维柯联网             = 8;
        public const int netmode_广西联网             = 9;
        public const int netmode_海成联网             = 10;
        public const int netmode_海成大雷新疆联网     = 11;
        public const int netmode_安徽联网             = 12;
        public const int netmode_益中祥联网           = 13;
        public const int netmode_康士柏联网           = 14;
        public const int netmode_康士柏联网new        = 15;
        public const int netmode_宝辉联网             = 16;
        public const int netmode_海成大雷成都联网     = 17;
        public const int netmode_海成成都联网         = 18;
        public const int netmode_安车V60              = 19;   
        public const int netmode_新力源联网           = 20; 
        /// <summary>
        /// This constant, 21, is the highest int code. The nested enum below starts at 22, so the
        /// two sets never share a number.
        /// </summary>
        public const int netmode_海成四川联网             = 21; 
        /// <summary>
        /// The nested enum has no access modifier, so it is private to this class. Its members are
        /// enum-typed, so comparing them with the int constants needs a cast, as in
        /// (int)netmode.nanhai == 22.
        /// </summary>
        enum netmode { nanhai = 22, zhongshan = 23 }   // net modes named in Form1.ManualCorrection.cs, numbered after the netmode_ constants
        

        //大雷网络地区
        public const int daleiArea_成都	= 0;
        /// <summary>
        /// The area codes run from 0 to 10 with no repeats. Like the other tables, 0 (daleiArea_成都)
        /// is also the value of an area field that was never set.
        /// </summary>
        public const int daleiArea_四川	= 1;
        public const int daleiArea_安徽	= 2;
        public const int daleiArea_湖南	= 3;
        public const int daleiArea_上海	= 4;
        public const int daleiArea_江西	= 5;
        public const int daleiArea_贵州 = 6;
        public const int daleiArea_新疆 = 7;
        public const int daleiArea_自贡 = 8;
        public const int daleiArea_福建 = 9;
        public const int daleiArea_重庆 = 10;

        /// <summary>
        /// These window references of type view3D and view3DM stay null until assigned. A check or
        /// an assignment must come before any member access.
        /// </summary>
        view3D basicform;
        view3DM basicformM;

        //打印机名
        public static string printerName;
        /// <summary>
        /// This field is static, so all Form1 instances share one value. It is null until assigned.
        /// </summary>
        public static string stationid;

        //分辨率调整
        int fronta;
        /// <summary>
        /// fronta and frontb are a pair, and sidea and sideb below have the same layout.
        /// </summary>
        int frontb;

        /// <summary>
        /// The front calibration group is a sensor point, two doubles (frontK and frontK2) and a
        /// shift. The side group below matches it except that it has nothing like frontK2.
        /// </summary>
        int frontsensorX;
        int frontsensorY;
        double frontK;
        double frontK2;
        int frontshiftX;
        int frontshiftY;

        int sidea;
        int sideb;

        int sidesensorX;
        int sidesensorY;
        double sideK;
        int sideshiftX;
        int sideshiftY;

        /// <summary>
        /// dataamendatory belongs to each instance. backdistancedata and usernow are static, so
        /// every window sees and replaces the same object, and each stays null until assigned.
        /// </summary>
        public dataAmendatory dataamendatory;
        public static backDistanceData backdistancedata;

        public static thisuser usernow;

        //车辆类型
        string cllx;

        //左 右 连线
        private Image<Bgr, Byte> img1 = null; //左图
        /// <summary>
        /// An Emgu Image&lt;Bgr, Byte&gt; stores three 8-bit channels per pixel in blue, green, red
        /// order. Each image holds native memory, which is freed only when the image is disposed or
        /// finalized, not when the field is set to another image.
        /// </summary>
        private Image<Bgr, Byte> img2 = null; //右图

        /// <summary>
        /// These are rectangular two-dimensional float arrays, sized only by the code that creates
        /// them.
        /// </summary>
        float[,] arrayleft;
        float[,] arrayright;

        float[,] arrayleftTop;
        float[,] arrayrightTop;

        /// <summary>
        /// The vertex counts are separate ints, so nothing ties them to the GetLength values of the
        /// arrays above. Any code that resizes or refills an array has to update its count as well.
        /// </summary>
        int vertexarraycountLeft;
        int vertexarraycountRight;

        int vertexarraycountLeftTop;
        int vertexarraycountRightTop;

        //前 左 右 后雷身
        private Image<Bgr, Byte> imgLaser1 = null; //左图
        /// <summary>
        /// Like the images above, these laser images stay null until assigned, and each one owns
        /// native memory until it is disposed.
        /// </summary>
        private Image<Bgr, Byte> imgLaser2 = null; //右图



        /// <summary>
        /// A DateTime field starts as DateTime.MinValue. Subtracting one that was never assigned
        /// from DateTime.Now gives a span of roughly two thousand years, not zero.
        /// </summary>
        DateTime pretime;
        DateTime nowtime;
        DateTime starttime;

        /// <summary>
        /// Both strings start as null, not empty. Calling a method such as Length or Split on them
        /// before assignment throws a NullReferenceException.
        /// </summary>
        String str;
        String strBack;

        /// <summary>
        /// The canvas size is stored as ints, so any later division of these values truncates. For
        /// example, 801 / 2 gives 400.
        /// </summary>
        int canvasWidth;
        int canvasHeight;

        /// <summary>
        /// This group has the same shape as the front and side calibration groups, with pixelX and
        /// pixelY added as doubles.
        /// </summary>
        int sensorX;
        int sensorY;
        double pixelX;
        double pixelY;
        double K;
        int shiftX;
        int shiftY;

        /// <summary>
        /// Both ints start at 0, so a point that was never assigned reads as the origin (0, 0).
        /// </summary>
        int pointX;
        int pointY;

  
        /// <summary>
        /// Bitmap, Graphics and Pen each wrap a GDI+ handle and implement IDisposable. A Graphics
        /// object made from a Bitmap has to be disposed before that bitmap.
        /// </summary>
        Bitmap bmp;
        Graphics grp;
        Pen pen;
        /// <summary>
        /// These fields are static, so their values outlive any one form and are shared by every
        /// Form1 instance.
        /// </summary>
        static int old_x;
        static int old_y;

        /// <summary>
        /// mousePressed is a static int, not a bool. Its values are whatever the code that assigns
        /// it uses, and it starts at 0.
        /// </summary>
        static int mousePressed;
 
        /// <summary>
        /// 报告打印
        /// </summary>

        private List<Stream> m_streams; // list of all our streams/EMF files

        /// <summary>
        /// This index is used together with m_streams. Being an int field, it starts at 0 until it
        /// is reset or advanced.
        /// </summary>
        private int m_currentPageIndex;

        //车检员和监督员
        string ccy;
        /// <summary>
        /// Both strings start as null, and ccy and jsy are set separately.
        /// </summary>
        string jsy;


        // UDP 交互程序
        IPEndPoint ipLocalPoint;
        /// <summary>
        /// A Socket holds an operating-system handle until it is closed or disposed. An endpoint in
        /// ipLocalPoint that uses port 0 makes the system choose a free port when binding.
        /// </summary>
        Socket mySocket;
        //监听IP为空时所有IP的消息
        IPAddress udpip;
        /// <summary>
        /// The port starts at 0 until it is assigned, and IPEndPoint accepts port values from 0 to
        /// 65535.
        /// </summary>
        int udpport;

        /// <summary>
        /// 1024 is 0x400, the value of the Windows WM_USER message base. Private message numbers
        /// start there so they do not clash with system messages.
        /// </summary>
        public const int USER = 1024;
        /// <summary>
        /// USER + 4 is 1028, conntMsg below is 1026 and closeMsg is 1027. Each code is distinct, so
        /// a message handler can tell them apart by their Msg value.
        /// </summary>
        public const int recvMsg = USER + 4;
        public const int conntMsg = USER + 2;
        public const int closeMsg = USER + 3;


        /// <summary>
        /// 0x004A (74) is the standard Windows message that passes a block of data to another
        /// window through a COPYDATASTRUCT pointer in lParam.
        /// </summary>
        public const int WM_COPYDATA = 0x004A;


        //绘制气管分色表用到的字符
        private Font sfont;

        //大磊双驻车灵州
        public static int daleisanzlz;

        //手动测试的图像
        private Image<Bgr, Byte> img1manual = null; //正面图
        /// <summary>
        /// The manual-test images are separate from the automatic ones above. Each starts as null
        /// and owns native memory once created.
        /// </summary>
        private Image<Bgr, Byte> img2manual = null; //斜侧面图
        private Image<Bgr, Byte> img3manual = null;

        /// <summary>
        /// Each control reference is a plain private field that stays null until something creates
        /// and assigns the control. Touching one before that throws a NullReferenceException.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Panel panellh;
        private System.Windows.Forms.Label labellh;
        private System.Windows.Forms.Panel panelVehicleWidth;
        private System.Windows.Forms.Label labelVehicleWidth;
        private System.Windows.Forms.Panel panelVehicleHeight;
        private System.Windows.Forms.Label labelVehicleHeight;
        private System.Windows.Forms.Panel panelrh;
        private System.Windows.Forms.Label labelrh;
        private System.Windows.Forms.Panel panelfh;
        private System.Windows.Forms.Label labelfh;
        private System.Windows.Forms.Panel panelLength;
        private System.Windows.Forms.Label labelLength;
        private System.Windows.Forms.Panel panelLB;
        private System.Windows.Forms.Label labelLB;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelplate;
        private System.Windows.Forms.Label labelPlate;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.ComboBox comboBoxCarList;
        private System.Windows.Forms.Label labelCllx;
        private System.Windows.Forms.Panel panelhx;
        private System.Windows.Forms.Label labelhx;
        private System.Windows.Forms.Button buttonCreateBackGround;
        private System.Windows.Forms.Button buttonRadar;
        private System.Windows.Forms.Button buttonReportView;
        private System.Windows.Forms.Button buttonSystemSetting;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panelts2;
        private System.Windows.Forms.Label labelts2;
        private System.Windows.Forms.Panel panelts1;
        private System.Windows.Forms.Label labelts1;
        private System.Windows.Forms.Panel panelCLLX;
        private System.Windows.Forms.Button button3Dcontour;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handlers can update
        /// controls directly. A Tick never runs at the same time as other UI code.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panelweight;
        private System.Windows.Forms.Label labelweight;
        private System.Windows.Forms.Button buttonClearL;
        private System.Windows.Forms.Panel panelDemarcate;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox textBoxDemarcateValue;
        private System.Windows.Forms.ComboBox comboBoxDemarcateItems;
        private System.Windows.Forms.Button buttonDemarcateCancel;
        private System.Windows.Forms.Button buttonDemarcateOK;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Button buttonWeight;
        private System.Windows.Forms.Panel panelRM;
        private System.Windows.Forms.Label labelRM;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.Panel panelZJ;
        private System.Windows.Forms.Label labelZJ;
        private System.Windows.Forms.Panel panel60;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Panel panel30;
        private System.Windows.Forms.RadioButton radioButtonNet;
        private System.Windows.Forms.RadioButton radioButtonSQL;
        private System.Windows.Forms.CheckBox checkBoxLB;
        private System.Windows.Forms.CheckBox checkBoxZBZL;
        private System.Windows.Forms.CheckBox checkBoxZJ;
        private System.Windows.Forms.CheckBox checkBoxLWH;
        private System.Windows.Forms.Panel panelTotalZj;
        private System.Windows.Forms.Label labelTotalZj;
        private System.Windows.Forms.Panel panelTest;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label labelVIN;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label labelCLHPNAME;
        private System.Windows.Forms.Button buttonMin;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Panel panelLogin;
        private System.Windows.Forms.Button buttonLoginIn;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.TextBox textBoxUserName;
        private System.Windows.Forms.CheckBox checkBoxHX;
        private System.Windows.Forms.Panel panelProcess;
        private System.Windows.Forms.Label labelProcess;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox comboBoxCLLX;
        private System.Windows.Forms.ComboBox comboBoxHpzl;
        /// <summary>
        /// Despite its prefix, comboBoxCLPH is declared as a TextBox. It has Text but no Items or
        /// SelectedIndex.
        /// </summary>
        private System.Windows.Forms.TextBox comboBoxCLPH;
        private System.Windows.Forms.TextBox textBoxFdjh;
        private System.Windows.Forms.TextBox textBoxPpxh;
        private System.Windows.Forms.ComboBox comboBoxCpys;
        private System.Windows.Forms.TextBox textBoxVIN;
        private System.Windows.Forms.TextBox textBoxCZ;
        private System.Windows.Forms.ComboBox comboBoxJCLX;
        private System.Windows.Forms.TextBox textBoxHEIGHT;
        private System.Windows.Forms.TextBox textBoxLENGTH;
        private System.Windows.Forms.TextBox textBoxWIDTH;
        private System.Windows.Forms.TextBox textBoxZBZL;
        private System.Windows.Forms.ComboBox comboBoxZS;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.TextBox textBoxZJ5;
        private System.Windows.Forms.TextBox textBoxZJ4;
        private System.Windows.Forms.TextBox textBoxZJ3;
        private System.Windows.Forms.TextBox textBoxZJ2;
        private System.Windows.Forms.TextBox textBoxZJ1;
        private System.Windows.Forms.TextBox textBoxZJTOTAL;
        private System.Windows.Forms.Panel panelvedio;
        private System.Windows.Forms.Panel panelWidthpd;
        private System.Windows.Forms.Label labelWidthpd;
        private System.Windows.Forms.Panel panelHeightpd;
        private System.Windows.Forms.Label labelHeightpd;
        private System.Windows.Forms.Panel panelRMpd;
        private System.Windows.Forms.Label labelRMpd;
        private System.Windows.Forms.Panel panelTotalZjpd;
        private System.Windows.Forms.Label labelTotalZjpd;
        private System.Windows.Forms.Panel panelLenthpd;
        private System.Windows.Forms.Label labelLenthpd;
        private System.Windows.Forms.Panel panelWidthbz;
        private System.Windows.Forms.Label labelWidthbz;
        private System.Windows.Forms.Panel panelHeightbz;
        private System.Windows.Forms.Label labelHeightbz;
        private System.Windows.Forms.Panel panelRMbz;
        private System.Windows.Forms.Label labelRMbz;
        private System.Windows.Forms.Panel panelTotalZjbz;
        private System.Windows.Forms.Label labelTotalZjbz;
        private System.Windows.Forms.Panel panelLengthbz;
        private System.Windows.Forms.Label labelLengthbz;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelCarInf;
        private System.Windows.Forms.Panel panelfrontfrequency;
        private System.Windows.Forms.Label labelfrontfrequency;
        private System.Windows.Forms.Panel panelrightfrequency;
        private System.Windows.Forms.Label labelrightfrequency;
        private System.Windows.Forms.Panel panelleftfrequency;
        private System.Windows.Forms.Label labeleftfrequency;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel58;
        private System.Windows.Forms.Panel panel59;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.NumericUpDown numericUpDownAngle;
        private System.Windows.Forms.Button buttonSaveAngle;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Panel panel55;
        private System.Windows.Forms.Panel panel56;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton radioButtonFrontLaser;
        private System.Windows.Forms.RadioButton radioButtonRightLaser;
        private System.Windows.Forms.RadioButton radioButtonLeftLaser;
        private System.Windows.Forms.Panel panel54;
        private System.Windows.Forms.Panel panel57;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Button buttonRight;
        private System.Windows.Forms.Button buttonLeft;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonZoomIn;
        private System.Windows.Forms.Button buttonZoomOut;
        private System.Windows.Forms.Button buttonZoomReset;
        private System.Windows.Forms.Button buttonExitDemarcate;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxQYCPH;
        private System.Windows.Forms.Panel panelLocal;
        private System.Windows.Forms.Panel panelDaleiNet;
        private System.Windows.Forms.Panel panelItem;
        private System.Windows.Forms.Button buttonNext;
        /// <summary>
        /// An ErrorProvider shows an icon beside a control after SetError is called with a
        /// non-empty message. Calling SetError with an empty string clears the icon.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Panel panelZHCLXX;
        private System.Windows.Forms.Panel panelzhsearchresult;
        private System.Windows.Forms.Label labelzhsearchresult;
        private System.Windows.Forms.Button buttonSearchZh;
        private System.Windows.Forms.Label labelVinSearch;
        private System.Windows.Forms.Label labelClhpSearch;
        private System.Windows.Forms.ComboBox comboBoxZhhpzl;
        private System.Windows.Forms.TextBox textBoxZhclsbm;
        private System.Windows.Forms.TextBox textBoxZhhphm;
        /// <summary>
        /// shapePictureBox is a control type not defined in System.Windows.Forms. Only the members
        /// used on these two fields can be relied on.
        /// </summary>
        private shapePictureBox pictureBoxBackVedio;
        private shapePictureBox pictureBoxFrontVedio;
        private System.Windows.Forms.Timer timer5;
        private System.Windows.Forms.Panel panelFrontLength;
        private System.Windows.Forms.Label labelFrontLength;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.NumericUpDown numericUpDownheightcompensation;
        private System.Windows.Forms.NumericUpDown numericUpDownbacklength;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.NumericUpDown numericUpDownbackwidth;
        private System.Windows.Forms.Button buttonSaveBackdata;
        private System.Windows.Forms.Button buttonCancelBackdata;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Button buttonSaveSensorArea;
        private System.Windows.Forms.RadioButton radioButtonRight;
        private System.Windows.Forms.RadioButton radioButtonLeft;
        private System.Windows.Forms.Label labelREGINF;
        private System.Windows.Forms.Timer timer6;
        private System.Windows.Forms.Label labelUserName;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.CheckBox checkBoxQianWithGc;
        private System.Windows.Forms.Button buttonMeasureMode;
        private System.Windows.Forms.Button buttonTurnOnLed;
        private System.Windows.Forms.Button buttonConfigMode;
        private System.Windows.Forms.Timer timer7;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox textBoxVOL;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox textBoxAD;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox textBoxREALWEIGHT;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox textBoxLbHeight;
        private System.Windows.Forms.Button buttonMaximun;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label labelSoftwareVersion;
        private System.Windows.Forms.Label labelTechSurport;
        private System.Windows.Forms.Label labelCopyRight;
        private System.Windows.Forms.Panel panelButton;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label55;
        /// <summary>
        /// The start button's type is shapeButton, not the standard Button used by the other
        /// buttons.
        /// </summary>
        private shapeButton shapeButtonStart;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Panel panel3D;
        private System.Windows.Forms.Button buttonMakeSure;
        private System.Windows.Forms.Timer timer8;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Panel panelCPU;
        private System.Windows.Forms.Label labelCPU;
        private System.Windows.Forms.ComboBox comboBoxStaff;
        private System.Windows.Forms.Panel panelMonitor;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Panel panelTxtCarinfo;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Label labelHpzlSearch;
        private System.Windows.Forms.CheckBox checkBoxRemoveJsd;
        private System.Windows.Forms.CheckBox checkBoxRemoveSb;
        /// <summary>
        /// Shape containers come from the Visual Basic PowerPacks library, so the program needs
        /// that assembly at run time.
        /// </summary>
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.CheckBox checkBoxRemoveGcHj;
        private System.Windows.Forms.CheckBox checkBoxRemoveGcSx;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Panel panelZJGD5;
        private System.Windows.Forms.Panel panelZJGD4;
        private System.Windows.Forms.Panel panelZJGD3;
        private System.Windows.Forms.Panel panelZJGD2;
        private System.Windows.Forms.Panel panelZJGD1;
        private System.Windows.Forms.Panel panelXiao;
        private System.Windows.Forms.Panel panelQian;
        private System.Windows.Forms.Panel panelGua;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBoxQycVIN;
        private System.Windows.Forms.Label labelQYCHP;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox checkBoxDc;
        private System.Windows.Forms.CheckBox checkBoxRemovePb;
        private System.Windows.Forms.CheckBox checkBoxRemoveTx;
        private System.Windows.Forms.CheckBox checkBoxBlackCar;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panelZZC;
        private System.Windows.Forms.Panel panelZZJ;
        private System.Windows.Forms.CheckBox checkBoxZGLJC;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox textBoxDaleiClhpPP;
        private System.Windows.Forms.Button buttonManualTest;
        private System.Windows.Forms.Panel panelManual;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.TextBox textBoxZjManual4;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.TextBox textBoxZjManual3;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.TextBox textBoxZjManual2;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox textBoxUserPassword;
        private System.Windows.Forms.ComboBox comboBoxUserName;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.TextBox textBoxReason;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.TextBox textBoxZjManual1;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.TextBox textBoxZBZLMAU;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioButtonHeight;
        private System.Windows.Forms.RadioButton radioButtonWidth;
        private System.Windows.Forms.RadioButton radioButtonLength;
        private System.Windows.Forms.Button buttonDownManual;
        private System.Windows.Forms.Button buttonUpManual;
        private System.Windows.Forms.Button buttonRightManual;
        private System.Windows.Forms.Button buttonLeftManual;
        /// <summary>
        /// An Emgu ImageBox displays an Emgu image and can pan and zoom it, unlike a standard
        /// PictureBox.
        /// </summary>
        private Emgu.CV.UI.ImageBox imageBoxManual;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.TextBox textBoxHeightManual;
        private System.Windows.Forms.TextBox textBoxWidthManual;
        private System.Windows.Forms.TextBox textBoxLengthManual;
        private System.Windows.Forms.CheckBox checkBoxReverseTest;
        private System.Windows.Forms.PictureBox pictureBoxDem;
        /// <summary>
        /// C# allows non-ASCII identifiers like this one, and other code must spell them with
        /// exactly the same characters.
        /// </summary>
        private System.Windows.Forms.Panel panel剔除项;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.TextBox textBox剔除密码;
        private System.Windows.Forms.Panel panel剔除控制;
        private System.Windows.Forms.ComboBox comboBoxJylb;
        private System.Windows.Forms.Panel panelGB1589;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.TextBox textBoxGB1589LENGTH;
        private System.Windows.Forms.TextBox textBoxGB1589WIDTH;
        private System.Windows.Forms.TextBox textBoxGB1589HEIGHT;
        private System.Windows.Forms.CheckBox checkBoxGB1589;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.TextBox textBoxZZL;
        private System.Windows.Forms.Timer timer9;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.CheckBox checkBoxRemoveWb;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.CheckBox checkBoxDLLZ;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.NumericUpDown numericUpDownEDGEY2;
        private System.Windows.Forms.NumericUpDown numericUpDownEDGEX2;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.NumericUpDown numericUpDownEDGEY1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.NumericUpDown numericUpDownEDGEX1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RadioButton radioButtonLeftAndRight;
        private System.Windows.Forms.Panel panelGcCac;
        private System.Windows.Forms.RadioButton radioGsG;
        private System.Windows.Forms.RadioButton radioLowBoardG;
        private System.Windows.Forms.RadioButton radioNormalG;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// This is the last control field. Its name is separate from the radio buttons above it.
        /// </summary>
        private System.Windows.Forms.Button buttonSelectGcCac;

        //语音控制类
        private SpVoice voice;

        //SpeechVoiceSpeakFlags的枚举
        //SVSFDefault = 0,  //默认朗读，且只能被SVSFlagsAsync修饰符修改
        //SVSFlagsAsync = 1,//异步
        //SVSFPurgeBeforeSpeak = 2,//语音队列清空
        //SVSFIsFilename = 4,
        //SVSFIsXML = 8,      //语法
        //SVSFIsNotXML = 16 ,
        //SVSFPersistXML = 32
        SpeechVoiceSpeakFlags flag = SpeechVoiceSpeakFlags.SVSFIsXML;

        /// <summary>

        /// 通过调用winmm.dll底层库文件播放音乐

        /// </summary>

        /// <param name="lpszSoundName">文件名，若为NULL，则停止音频</param>

        /// <param name="fuSound">标志。参考MSDN里的PlaysSound函数的定义</param>

        /// <returns>指定音频如果成功则为非零，否则为零</returns>

        [DllImport("winmm.dll", EntryPoint = "sndPlaySound")]

        extern static long sndPlaySound(string lpszSoundName, uint fuSound);

        /// <summary>
        /// The method speaks the given text through the voice field. It returns without doing
        /// anything when voice is null, and throws nothing itself in that case.
        /// </summary>
        private void speakVoice(String speakContent)
        {
            // Without this null check, the Voice and Speak calls below would throw when no speech
            // object has been created.
            if (voice != null)
            {
                // C# string == is ordinal and case-sensitive, so only exactly "Y" enables speech.
                // Values such as "y" or "Y " stay silent.
                if (backdata.VOICE == "Y")
                {
                    // The first installed voice, at index 0, is chosen again on every call. Any
                    // voice set on this object elsewhere is replaced before speaking.
                    voice.Voice = voice.GetVoices(string.Empty, string.Empty).Item(0);
                    // flag is SVSFIsXML (8) and does not include the async bit (1). The call
                    // therefore blocks until speaking ends, and characters such as < and & in the
                    // text are read as XML markup.
                    voice.Speak(speakContent, flag);
                }
            }
        }

        /// <summary>
        /// The method is static, so any code can play a sound file without a Form1 instance.
        /// Whether the sound played cannot be known, because the result is not returned.
        /// </summary>
        public static void PlaySound(string fileName)
        {
            // 0x0001 is SND_ASYNC, so sndPlaySound starts playback and returns at once instead of
            // waiting for the sound to finish.
            sndPlaySound(fileName, 0x0001);

        }
    }
}
