/*
 * Sets up the main form at start-up and declares the state the rest of the partial class shares.
 * The constructor finds the program folder, points the INI helper and configuration reader at it,
 * and reads database settings. It then uses the command line to choose network or local mode and
 * whether results are shown. DrawPoint_Load builds an off-screen canvas for the contour picture
 * box, init_imageBoxData sets its origin and scale, and init_camera logs the front and back
 * cameras in or out. The long field list after them holds sensor buffers, contour lists, camera
 * handles, calibration sums and test flags.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Media;
using System.Threading;
using SYS_MODEL;
using Emgu.CV;
using Emgu.CV.Structure;
using SpeechLib;
using System.Management;
using System.Data.SqlTypes;
using System.Net;
using System.Net.Sockets;
using daLeiInter;
using zhInter;
using zalviTo;
using xinDunInter;
using shangRaoInter;
using weikeInter;
using gxlzInter;
using anhuiInter;
using ksbInter;
using yzxInter;
using bhInter;
using xlyInter;

namespace vehicleContour
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// All field initializers below, such as the two profile objects and the four zp
        /// timestamps, have already run when this body starts. The body keeps a fixed order: paths
        /// and configuration, then command-line mode, then InitializeComponent, and only then any
        /// code that touches controls.
        /// </summary>
        public Form1()
        {
            // ExecutablePath is the full path of the running program, including the file name.
            startup = Application.ExecutablePath;
            // LastIndexOfAny accepts either separator, so the substring keeps everything before
            // the program name. For D:\tool\run.exe the index points at the last backslash and
            // startup becomes D:\tool, with no trailing separator.
            int exeend = startup.LastIndexOfAny(new char[] { '\\', '/' });
            startup = startup.Substring(0, exeend);
            // startpath is set here, before the first saveLogInf call further down, and the
            // configuration reader on the next line gets the same folder.
            ini.INIIO.startpath = startup;
            configdataini = new configIni.configDataIni(startup);
            configIni.sqldata sqlini = new configIni.sqldata();
            // getsqldata supplies the SERVERIP, NAME, USER and PASSWORD values, which are passed
            // in that order to the DBHelperSQL constructor.
            sqlini = configdataini.getsqldata();
            VCM100login.DBHelperSQL sqlhel = new VCM100login.DBHelperSQL(sqlini.SERVERIP,sqlini.NAME,sqlini.USER,sqlini.PASSWORD);

            #region 命令行测试调用
            // GetCommandLineArgs puts the program path in element 0, so a length of 1 means the
            // program was started with no user arguments.
            String[] args = System.Environment.GetCommandLineArgs();
            if (args.Length <= 1)
            {
                workModeInNet = false;
            }
            else
            {
                // Any user argument at all switches to network mode. usernow gets fixed name and
                // login values and loginsuccess is set to true, whatever the arguments contain.
                usernow.name = "netuser";
                usernow.loginName = "admin";
                usernow.loginsuccess = true;
                workModeInNet = true;
                // The argument count is logged first. Then each argument, including the program
                // path in element 0, is logged with a trailing bar, one log call per argument.
                ini.INIIO.saveLogInf("CmdArgs:" + args.Length);
                for (int i = 0; i < args.Length; i++)
                {
                    ini.INIIO.saveLogInf(args[i] + "|");
                }
            }
            #endregion

            // Controls exist only after InitializeComponent, so every line below that touches
            // panelLogin or the buttons must stay after it. Load is hooked here so that
            // DrawPoint_Load runs when the form loads.
            InitializeComponent();
            Load += DrawPoint_Load;

            Control.CheckForIllegalCrossThreadCalls = false;

            // The window has no border. It starts minimized in network mode and at normal size in
            // local mode, following workModeInNet as set above.
            this.FormBorderStyle = FormBorderStyle.None;
            this.WindowState = (workModeInNet == true) ? FormWindowState.Minimized : FormWindowState.Normal;
            panelLogin.Location = panelLoginLocation;
            // args[2] is the second user argument, so this branch needs at least two arguments
            // after the program path. Only the exact string N turns result display off and hides
            // the report and print buttons; any other value turns it on. With fewer arguments,
            // enableDisplayResult keeps its field default of true.
            if (args.Length >= 3)
            {
                if (args[2] == "N")
                {
                    enableDisplayResult = false;
                    buttonReportView.Visible = false;
                    buttonPrint.Visible = false;
                }
                else
                {
                    enableDisplayResult = true;
                }
            }
        }
        /// <summary>
        /// Formats the list entries from index start through end, inclusive, as decimal numbers
        /// padded to five digits, each preceded by a space. For {7, 123, 45} with start 1 and end 2
        /// the result is " 00123 00045". A null list, or a start greater than end, gives an empty
        /// string. An index outside the list raises ArgumentOutOfRangeException from the list
        /// indexer.
        /// </summary>
        public string byteToHexStr(List<int> listbyte, int start, int end)
        {
            string returnStr = "";
            if (listbyte != null)
            {
                for (int i = start; i <= end; i++)
                {
                    // The "00000" custom format pads with leading zeros and keeps the sign, so -7
                    // becomes -00007. Values longer than five digits are printed in full, not cut.
                    returnStr += " " + listbyte[i].ToString("00000");
                }
            }
            return returnStr;
        }

        /// <summary>
        /// Creates the off-screen canvas sized to pictureBoxDem as it is when the form loads.
        /// Drawing goes through grp into bmp; the background is cleared to the picture box colour
        /// so unpainted areas match it.
        /// </summary>
        private void DrawPoint_Load(object sender, EventArgs e)
        {
            //pictureBoxDem已经在界面里面的初始化了
            bmp = new Bitmap(pictureBoxDem.Width, pictureBoxDem.Height);         //创建一个画布
            grp = Graphics.FromImage(bmp);                          //把画布画在bmp上   
            grp.Clear(pictureBoxDem.BackColor);                     //设置背景颜色和picturrbox一致
            pen = new Pen(Color.Black, 1f);              //画笔颜色为黑色 线宽为1个像素，float类型，所以加f

            // The font is created once here, together with the pen, using the SimSun face at 10.5
            // points.
            sfont = new Font("宋体", 10.5f);
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the picture box size into canvasWidth and canvasHeight. It places the sensor
        /// origin at half the width and 30 pixels from the top, so an 800-pixel-wide box gives an
        /// origin of (400, 30). The scale K starts at 1 and both shifts at 0. The method must run
        /// after the picture box has its size, because it reads Width and Height directly.
        /// </summary>
        private void init_imageBoxData()
        {
            canvasWidth = pictureBoxDem.Width;
            canvasHeight = pictureBoxDem.Height;

            //设定传感器原点的坐标值
            sensorX = canvasWidth / 2;
            sensorY = 30;

            K = 1;                                                         //比例系数初始化
            shiftX = 0;                                                    //偏移量初始化，这是由于有负的坐标存在
            shiftY = 0;
        }

        private int zhzs = 1;

        /// <summary>
        /// Handles the front camera and then the back camera with the same pattern. If a camera is
        /// disabled, only a message is written. If its IP, login name or password is empty, or its
        /// port is zero, only a prompt is written. If its user ID is negative, it logs in, and on
        /// success marks the camera ready and calls openLiveView with 1 for front or 2 for back. If
        /// it is already logged in, it logs out and resets the ID to -1. Two calls in a row
        /// therefore log a working camera in and then out again.
        /// </summary>
        public void init_camera()
        {
            if (camerainfdata.FrontIsUsed == true)
            {
                labelProcess.Text = "初始化前摄像头...";
                // DoEvents lets the status label repaint before the login call runs on this same
                // UI thread.
                Application.DoEvents();
                if (camerainfdata.FrontCameraIP == "" || camerainfdata.FrontPort == 0 || camerainfdata.FrontLoginName == "" || camerainfdata.FrontLoginPassword == "")
                {
                    textBox1.AppendText("Please input IP, Port, User name and Password!\r\n");
                }
                else if (m_lUserID < 0)
                {
                    string str = camerainfdata.FrontCameraIP; 
                    Int16 portn = (Int16)(camerainfdata.FrontPort);
                    string str1 = camerainfdata.FrontLoginName; //设备登录用户名
                    string str2 = camerainfdata.FrontLoginPassword;//设备登录密码

                    CHCNetSDK.NET_DVR_DEVICEINFO_V30 DeviceInfo = new CHCNetSDK.NET_DVR_DEVICEINFO_V30();
                    // NET_DVR_Login_V30 returns a negative user ID on failure. The code then reads
                    // the error code with NET_DVR_GetLastError right after the failing call and
                    // writes it to textBox1.
                    m_lUserID = CHCNetSDK.NET_DVR_Login_V30(str, portn, str1, str2, ref DeviceInfo);
                    if (m_lUserID < 0)
                    {
                        iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                        textBox1.AppendText("NET_DVR_Login_V30 failed, error code= " + iLastErr + "\r\n");
                    }
                    else
                    {
                        //登录成功
                        textBox1.AppendText("Camera in front Login Success!\r\n");
                        // isCameraFrontReady is set only on success; a failed login leaves it
                        // unchanged.
                        isCameraFrontReady = true;
                        // Live view is requested only after a successful login, once m_lUserID
                        // holds a valid ID.
                        this.openLiveView(1, true);
                    }
                }
                else
                {
                    //注销登录 Logout the device

                    if (m_lRealHandle >= 0)
                    {
                        // This message is only a warning: the logout below still runs even when a
                        // live view handle is open.
                        textBox1.AppendText("Please stop live view firstly\r\n");
                    }

                    if (!CHCNetSDK.NET_DVR_Logout(m_lUserID))
                    {
                        iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                        textBox1.AppendText("NET_DVR_Logout failed, error code= " + iLastErr + "\r\n");
                        // A failed front logout returns from the whole method. The back camera is
                        // then not processed on this call, and m_lUserID keeps its old value, so
                        // the next call tries to log out again.
                        return;
                    }
                    m_lUserID = -1;
                }
            }
            else
            {
                textBox1.AppendText("Camera in front is disable!\r\n");
            }

            // The back camera uses the separate CHCNetSDKBack wrapper and its own handle, error
            // and ready fields. In this method, front and back sessions share no state.
            if (camerainfdata.BackIsUsed == true)
            {
                labelProcess.Text = "初始化后摄像头...";
                Application.DoEvents();
                if (camerainfdata.BackCameraIP == "" || camerainfdata.BackPort == 0 || camerainfdata.BackLoginName == "" || camerainfdata.BackLoginPassword == "")
                {
                    textBox1.AppendText("Please input IP, Port, User name and Password!\r\n");
                }
                else if (m_lUserIDBack < 0)
                {
                    string str = camerainfdata.BackCameraIP;
                    Int16 portn = (Int16)(camerainfdata.BackPort);
                    string str1 = camerainfdata.BackLoginName; //设备登录用户名
                    string str2 = camerainfdata.BackLoginPassword;//设备登录密码

                    CHCNetSDKBack.NET_DVR_DEVICEINFO_V30 DeviceInfo1 = new CHCNetSDKBack.NET_DVR_DEVICEINFO_V30();
                    // The back camera follows the same rule: a negative result means the login
                    // failed and m_lUserIDBack stays negative.
                    m_lUserIDBack = CHCNetSDKBack.NET_DVR_Login_V30(str, portn, str1, str2, ref DeviceInfo1);
                    if (m_lUserIDBack < 0)
                    {
                        iLastErrBack = CHCNetSDKBack.NET_DVR_GetLastError();
                        textBox1.AppendText("NET_DVR_Login_V30 failed, error code= " + iLastErrBack + "\r\n");
                    }
                    else
                    {
                        //登录成功
                        textBox1.AppendText("Camera in Back Login Success!\r\n");
                        isCameraBackReady = true;
                        this.openLiveView(2, true);
                    }
                }
                else
                {
                    //注销登录 Logout the device

                    if (m_lRealHandleBack >= 0)
                    {
                        textBox1.AppendText("Please stop live view firstly\r\n");
                    }

                    if (!CHCNetSDKBack.NET_DVR_Logout(m_lUserIDBack))
                    {
                        iLastErrBack = CHCNetSDKBack.NET_DVR_GetLastError();
                        textBox1.AppendText("NET_DVR_Logout failed, error code= " + iLastErrBack + "\r\n");
                        // A failed back logout leaves m_lUserIDBack unchanged, so the next call
                        // takes the logout branch again.
                        return;
                    }
                    m_lUserIDBack = -1;
                }
            }
            else
            {
                textBox1.AppendText("Camera in Back is disable!\r\n");
            }
        }

        /// <summary>
        /// These are fixed screen positions for panels. panelLoginLocation is applied in the
        /// constructor; the others are public fields for the rest of the form.
        /// </summary>
        public System.Drawing.Point panelTestlocation = new System.Drawing.Point(15, 64);
        public System.Drawing.Point panelLoginLocation = new System.Drawing.Point(389, 324);
        public System.Drawing.Point panelProcessLocation = new System.Drawing.Point(434, 350);
        public System.Drawing.Point panelRadar = new System.Drawing.Point(135, 3);

        public System.Drawing.Point panelParentLocation = new System.Drawing.Point(8, 11);
        public System.Drawing.Point panelLocalLocation = new System.Drawing.Point(14, 31);
        public System.Drawing.Point panelNetLocation = new System.Drawing.Point(14, 31);
        public System.Drawing.Point panelZhLocation = new System.Drawing.Point(14, 31);

        /// <summary>
        /// These are two pairs of drag flags, each pair a mouse-down flag and an in-area flag, and
        /// all of them start false.
        /// </summary>
        private bool isMouseDown = false;
        private bool isInDragArea = false;

        private bool isPanelMouseDown = false;
        private bool isPanelInDragArea = false;

        int leftwidthbylzr = 0;
        int rightwidthbylzr = 0;

        public bool isCarInfFromfileOK = false;
        /// <summary>
        /// The constructor sets this from the command line; false means the program was started
        /// with no user arguments.
        /// </summary>
        public bool workModeInNet = false;
        /// <summary>
        /// Both carWaitModel objects exist from construction, while carTested below starts null.
        /// </summary>
        public carWaitModel carOnNet = new carWaitModel();
        public carWaitModel carOnFile = new carWaitModel();
        private int thisCarTestedCarInf = 0;
        int testStatusByte = 0;

        public bool isequipmentReady = false;
        MatrixEquation.MatrixEquation matrixcaultate = new MatrixEquation.MatrixEquation();
        /// <summary>
        /// caculateThread starts null, and so do testThread, thSensorData and th_turnOnLed; none of
        /// them is created in this part of the class.
        /// </summary>
        System.Threading.Thread caculateThread = null;
        bool isLoadingFinish = false;


        /// <summary>
        /// The three LaserParent and eight lsmc references start null. The eight Gmdata objects and
        /// laserrulerdata, by contrast, are constructed with the form.
        /// </summary>
        rod4plus.LaserParent laserRight = null;
        rod4plus.LaserParent laserLeft = null;
        rod4plus.LaserParent laserFront = null;


        public rod4plus.lsmc lsmc1 = null;
        public rod4plus.lsmc lsmc2 = null;
        public rod4plus.lsmc lsmc3 = null;
        public rod4plus.lsmc lsmc4 = null;
        public rod4plus.lsmc lsmc5 = null;
        public rod4plus.lsmc lsmc6 = null;
        public rod4plus.lsmc lsmc7 = null;
        public rod4plus.lsmc lsmc8 = null;

        configIni.Gmdata gmdata1 = new configIni.Gmdata();
        configIni.Gmdata gmdata2 = new configIni.Gmdata();
        configIni.Gmdata gmdata3 = new configIni.Gmdata();
        configIni.Gmdata gmdata4 = new configIni.Gmdata();
        configIni.Gmdata gmdata5 = new configIni.Gmdata();
        configIni.Gmdata gmdata6 = new configIni.Gmdata();
        configIni.Gmdata gmdata7 = new configIni.Gmdata();
        configIni.Gmdata gmdata8 = new configIni.Gmdata();
        configIni.LaserRulerdata laserrulerdata = new configIni.LaserRulerdata();

        /// <summary>
        /// All four LED controller references start null.
        /// </summary>
        private LedControl.BX5k1 ledcontrol = null;
        private LedControl.led ledOfTongji = null;
        private LedControl.led_fst ledoffst = null;
        private LedControl.led_yw ledyw = null;

        bool isDemarcateState = false;
        bool isXzjReady = false;

        bool isThisGc = false;

        bool isThisQian = false;

        bool isThisClysc = false;

        bool isThisClysgc = false;

        bool isDbMakedSure = true;

        Thread th_turnOnLed = null;

        /// <summary>
        /// The per-sensor process lists for left, right and front strings, widths, lengths and
        /// flags all start empty.
        /// </summary>
        List<string> leftSensorProcessData = new List<string> { };
        List<string> rightSensorProcessData = new List<string> { };
        List<string> frontSensorProcessData = new List<string> { };
        List<int> leftlzrwidthprocessdata = new List<int> { };
        List<int> rightlzrwidthprocessdata = new List<int> { };
        List<int> realFrontLength = new List<int> { };
        List<int> realLeftFrontLength = new List<int> { };
        List<int> realRightFrontLength = new List<int> { };
        List<bool> zjProcessData = new List<bool> { };
        List<int> zjLengthProcessData = new List<int> { };

        public bool isCompareTest = false;       //当是比对试验时修正该值为：true
        public string registerCode = "";
        bool isMoni = false;

        /// <summary>
        /// 正在进行的检车信息
        /// </summary>
        carWaitModel carTested = null;

        //--------------data to save-----------//
        string clhp = "川AV7M82";

        Thread thSensorData = null;

        int preFrontLength = 0;

        bool isDisplayDemarcateLine = true;

        /// <summary>
        /// Every numeric member starts at zero and every string member at an empty string, so the
        /// profile can be read before a test fills it without any of these strings being null.
        /// </summary>
        public vehicleContourProfile vehicleprofile = new vehicleContourProfile
        {
            jkyname = "",
            jkyweight = 0,
            width = 0,
            widthpd = "",
            length = 0,
            lengthpd = "",
            height = 0,
            heightpd = "",
            leftSideBoard = 0,
            lbpd = "",
            rightSideBoard = 0,
            qylengthpd = "",
            qylength = 0,
            hxheight = 0,
            hxheightpd = "",
            hxlength = 0,
            hxlengthpd = "",
            hxwidth = 0,
            hxwidthpd = "",
            lengthwc = 0f,
            lengthabswc = 0,
            widthwc = 0f,
            widthabswc = 0,
            heightwc = 0f,
            heightabswc = 0,
            lbleftwc = 0f,
            lbleftabswc = 0,
            lbrightwc = 0f,
            lbrightabswc = 0,
            hxlengthwc = 0f,
            hxlengthabswc = 0,
            hxwidthwc = 0f,
            hxwidthabswc = 0,
            hxheightwc = 0f,
            hxheightabswc = 0,
            zj = "",
            zbzlbz = 0,
            zbzl = 0,
            zbzlabswc = 0,
            zbzlwc = 0f,
            zbzlpd = "",

            zbzlbzstirng = "",
            zbzlstring = "",
            zbzlwcstring = "",


            totallengthxz = 0,
            totalwidthxz = 0,
            totalheightxz = 0,
            totalpd = "",
        };

        /// <summary>
        /// This second profile starts with the same all-zero, all-empty values. It is a separate
        /// object, so assigning to one profile's members does not change the other.
        /// </summary>
        public vehicleContourProfile vehicleQianprofile = new vehicleContourProfile
        {
            jkyname = "",
            jkyweight = 0,
            width = 0,
            widthpd = "",
            length = 0,
            lengthpd = "",
            height = 0,
            heightpd = "",
            leftSideBoard = 0,
            lbpd = "",
            rightSideBoard = 0,
            qylengthpd = "",
            qylength = 0,
            hxheight = 0,
            hxheightpd = "",
            hxlength = 0,
            hxlengthpd = "",
            hxwidth = 0,
            hxwidthpd = "",
            lengthwc = 0f,
            lengthabswc = 0,
            widthwc = 0f,
            widthabswc = 0,
            heightwc = 0f,
            heightabswc = 0,
            lbleftwc = 0f,
            lbleftabswc = 0,
            lbrightwc = 0f,
            lbrightabswc = 0,
            hxlengthwc = 0f,
            hxlengthabswc = 0,
            hxwidthwc = 0f,
            hxwidthabswc = 0,
            hxheightwc = 0f,
            hxheightabswc = 0,
            zj = "",
            zbzlbz = 0,
            zbzl = 0,
            zbzlabswc = 0,
            zbzlwc = 0f,
            zbzlpd = "",

            zbzlbzstirng = "",
            zbzlstring = "",
            zbzlwcstring = "",


            totallengthxz = 0,
            totalwidthxz = 0,
            totalheightxz = 0,
            totalpd = "",
        };

        //--------------data to save-----------//

        //局部变量

        bool enableDisplayResult = true;

        //===========>远程配置时使用的变量
        int startAngularValue = 0;
        int stopAngularValue = 528;
        int segmentValue = 1;
        /// <summary>
        /// receivedstring has five slots, each starting as an empty string; receivedcount starts at
        /// 0.
        /// </summary>
        string[] receivedstring = { "", "", "", "", "" };
        int receivedcount = 0;

        #region 画图变量申明
        /// <summary>
        /// Each backpoint array is 10 by 2000, and each backdata and dataint array holds 2000
        /// entries. Any index of 2000 or more raises IndexOutOfRangeException.
        /// </summary>
        int[,] backpointLeftx = new int[10, 2000];
        int[,] backpointLefty = new int[10, 2000];

        int[] backdataLeftX = new int[2000];
        int[] backdataLeftY = new int[2000];

        int[,] backpointRightx = new int[10, 2000];
        int[,] backpointRighty = new int[10, 2000];

        int[] backdataRightX = new int[2000];
        int[] backdataRightY = new int[2000];

        int[,] backpointFrontx = new int[10, 2000];
        int[,] backpointFronty = new int[10, 2000];

        int[] backdataFrontX = new int[2000];
        int[] backdataFrontY = new int[2000];
        #endregion

        #region 轮廓数据缓存
        /// <summary>
        /// These are growable lists, unlike the fixed 2000-entry arrays above, so their length
        /// follows whatever is added.
        /// </summary>
        List<int> vehicleDataLeftX = new List<int>();
        List<int> vehicleDataLeftY = new List<int>();
        List<int> vehicleDataRightX = new List<int>();
        List<int> vehicleDataRightY = new List<int>();
        List<int> vehicleDataFrontX = new List<int>();
        List<int> vehicleDataFrontY = new List<int>();

        List<int> LaserDataLeftX = new List<int>();
        List<int> LaserDataLeftY = new List<int>();
        List<int> LaserDataRightX = new List<int>();
        List<int> LaserDataRightY = new List<int>();
        #endregion

        #region 轮廓列表的计算
        List<int> vehicleArea = new List<int>();//计算的车辆面积，像素级
        List<bool> vehicleGcAfterProcess = new List<bool>();
        List<bool> vehicleQianAfterProcess = new List<bool>();
        List<bool> vehicleXiaoAfterProcess = new List<bool>();
        List<bool> vehicleZjGd = new List<bool>();

        List<int> vehicleLeftWidth = new List<int>();
        List<int> vehicleRightWidth = new List<int>();
        List<int> vehicleWidth = new List<int>();
        List<int> vehicleLeftHeight = new List<int>();
        List<int> vehicleRightHeight = new List<int>();
        List<int> vehicleFrontLength = new List<int>();
        List<int> vehicleLeftFrontLength = new List<int>();
        List<int> vehicleRightFrontLength = new List<int>();

        List<int> vehicleLeftPoints = new List<int>();
        List<int> vehicleRightPoints = new List<int>();
        List<int> vehicleDataCount = new List<int>();

        List<int> vehicleLeftSideBoard = new List<int>();
        List<int> vehicleRightSideBoard = new List<int>(); 
        
        List<int> vehicleGcHeightList = new List<int>();

        List<int> vehiclezj = new List<int>();

        List<int> vehicleActivePointsLeft = new List<int> { };
        List<int> vehicleActivePointsRight = new List<int> { };
        List<int> vehicleActivePointsFront = new List<int> { };

        List<int> vehicleHasPpLeft = new List<int> { };
        List<int> vehicleHasPpRight = new List<int> { };

        List<int> vehicleClyscPointsLeft = new List<int> { };
        List<int> vehicleClyscPointsRight = new List<int> { };
        List<int> vehicleClyscPointsAfterProcess = new List<int> { };
        #endregion


        #region 动态多帧数列缓存
        /// <summary>
        /// These three flag lists start empty and are separate from the vehicleGcAfterProcess,
        /// vehicleQianAfterProcess and vehicleXiaoAfterProcess lists above.
        /// </summary>
        List<bool> vehicleGc = new List<bool>();
        List<bool> vehicleXiao = new List<bool>();
        List<bool> vehicleQian = new List<bool>();

        #endregion

        bool isZjReady = false;

        Thread testThread = null;

        int realLeftWidth = 0;
        int realLeftHeight = 0;
        int realRightWidth = 0;
        int realRightHeight = 0;
        int realFrontDistance = 0;
        int realRightSideBoard = 0;
        int realLeftSideBoard = 0;
        int realLeftGcHeight = 0;
        int realRightGcHeight = 0;
        int realLX = 0;
        int realRX = 0;
        int realLY = 0;
        int realRY = 0;

        int testCount = 0;

        int backHeight = 0;

        int gcHigherThanQyc = 300;

        int valueWidthleft2SmallThanWidth = 0;
        int valueWidthright2SmallThanWidth = 0;

        bool isStartTest = false;
        bool widthStart = false;
        bool realDataStart = false;
        bool stopWait = false;
        bool isstartThRunning = false;
        bool thisSpecialCar = false;
        bool isVehicleInArea = false;

        /// <summary>
        /// Left, right and front each have the same three fields: a start flag, a counter starting
        /// at 0 and a finished flag, all kept separate per side.
        /// </summary>
        bool isCreateBackgroundRight = false;
        int backgroundDataCountRight = 0;
        bool isCreateBackgroundFinishedRight = false;

        bool isCreateBackgroundLeft = false;
        int backgroundDataCountLeft = 0;
        bool isCreateBackgroundFinishedLeft = false;

        bool isCreateBackgroundFront = false;
        int backgroundDataCountFront = 0;
        bool isCreateBackgroundFinishedFront = false;

        /// <summary>
        /// The three active-point counters start at zero, apart from the leftActivePoints,
        /// rightActivePoints and frontActivePoints fields declared further down.
        /// </summary>
        int activePointLeft = 0;
        int activePointRight = 0;
        int activePointFront = 0;

        List<float> databufferLeft = new List<float>();
        List<float> databufferLeftTop = new List<float>();

        #region 摄像头处理的帮助变量

        public int vehicleLength = 0;
        public int vehicleheight = 0;
        int width = 5000;
        int startlength = 1600;

        int leftheight = 0;
        int rightheight = 0;

        int leftbeforeright = 0;

        int Cpufercount = 0;
        int Cpufre = 0;

        int Frontfrecount = 0;
        int Frontfre = 0;

        int Leftfrecount = 0;
        int Leftfre = 0;

        int Rightfrecount = 0;
        int Rightfre = 0;

        int leftActivePoints = 0;
        int rightActivePoints = 0;
        int frontActivePoints = 0;

        int timercount = 0;
        #endregion

        private int waitTimeWhileFinish = 100;

        #region 摄像头处理的局部变量申明区 
        uint iLastErr = 0;
        /// <summary>
        /// A handle of -1 means no login or no live view. init_camera compares m_lUserID and
        /// m_lUserIDBack with zero to choose between login and logout. It uses m_lRealHandle and
        /// m_lRealHandleBack only to decide whether to print a warning.
        /// </summary>
        Int32 m_lUserID = -1;
        bool m_bInitSDK = false;
        bool m_bRecord = false;
        Int32 m_lRealHandle = -1;
        bool isFrontCaptured = false;

        private bool isLoadmeterThreadStart = false;


        string FrontCapturePath = "";
        uint iLastErrBack = 0;
        /// <summary>
        /// The back camera keeps its own error code, user ID, SDK flag, record flag, live view
        /// handle and capture state, mirroring the front fields above.
        /// </summary>
        Int32 m_lUserIDBack = -1;
        bool m_bInitSDKBack = false;
        bool m_bRecordBack = false;
        Int32 m_lRealHandleBack = -1;
        bool isBackCaptured = false;

        string BackCapturePath = "";

        #endregion

        #region 采集试验局部数据申请
        bool isDemarcate = false;

        string contourToSaveData = "";
        string contourToSaveDataState = "";
        string vehicleAreaToSave = "";
        string vehicle2DcontourToSave = "";

        string qcyareaSaved = "";
        /// <summary>
        /// The dataint arrays for left, right and front, and the Lzr arrays for left and right, are
        /// fixed at 2000 entries each, as with the drawing arrays.
        /// </summary>
        int[] dataintXleft = new int[2000];
        int[] dataintYleft = new int[2000];
        int[] dataintXright = new int[2000];
        int[] dataintYright = new int[2000];
        int[] dataintXfront = new int[2000];
        int[] dataintYfront = new int[2000];

        int[] dataintXleftLzr = new int[2000];
        int[] dataintYleftLzr = new int[2000];
        int[] dataintXrightLzr= new int[2000];
        int[] dataintYrightLzr = new int[2000];

        string saveedLsh = "";
        private string msgPath = "";

        bool isDemarcatingForce = false;

        #endregion

        #region 标定标准轨道时的平均高度数组声明区域
        /// <summary>
        /// The calibration values, sums, counts and zero values for left, right and front are
        /// public and all start at zero.
        /// </summary>
        public int leftzz = 0;
        public int leftzd = 0;
        public int rightzz = 0;
        public int rightzd = 0;
        public int frontzz = 0;
        public int leftzzsum = 0;
        public int rightzzsum = 0;
        public int frontzzsum = 0;
        public int leftzzcount = 0;
        public int rightzzcount = 0;
        public int frontzzcount = 0;
        public int leftzzzero = 0;
        public int leftzdzero = 0;
        public int rightzzzero = 0;
        public int rightzdzero = 0;
        public int frontzzzero = 0;

        #endregion

        #region 测功机初始化
        /// <summary>
        /// Both dynamometer protocol objects start null.
        /// </summary>
        Dynamometer.GAB_McuProtocol gab_mcu = null;
        Dynamometer.GAB_protocol gab100 = null;
        #endregion

        #region 记录原始数据局部变量紫声明区域
        int maxwidthleftlength = 0;
        int maxwidthrightlength = 0;
        int maxleftwidth = 0;
        int maxrightwidth = 0;
        int maxheightlength = 0;

        int gstart = 0;
        int qend = 0;
        int xstart = 0;
        int hxstart = 0;

        int clzl = 0;
        #endregion

        /// <summary>
        /// The calculation method starts as GcCaculateMethod_Normal.
        /// </summary>
        GcCaculateMethod gccacumethod = GcCaculateMethod.GcCaculateMethod_Normal;

        int fileexist = 0;

        bool isReadingFile = false;

        public string daleiVin = "";

        bool isReadingFpgaData = false;
        bool isReadingMcuData = false;
        bool isReadingBADBData = false;

        /// <summary>
        /// These ten flags all start false.
        /// </summary>
        bool iszjgd = false;
        bool iszzjgd = false;
        bool iszzdwgd = false;
        bool iszzcgd = false;
        bool iszztestgd = false;

        bool iszjgd1 = false;
        bool iszjgd2 = false;
        bool iszjgd3 = false;
        bool iszjgd4 = false;
        bool iszjgd5 = false;

        /// <summary>
        /// This k is a different field from the K set in init_imageBoxData, because C# names are
        /// case-sensitive.
        /// </summary>
        double k = 1.0;

        bool onezuisOver = false;


        #region 界面按钮

        /// <summary>
        /// The three button-state flags start false.
        /// </summary>
        private bool GuaCheTou_Status = false;

        private bool QianYinCheWei_Status = false;

        private bool QianYinXiao_Status = false;

        #endregion

        /// <summary>
        /// 是否执行左右激光外支测量
        /// </summary>
        bool isZzTestFinished = false;
        bool isZjTestFinished = false;
        int ZzTestTime = 0;

        #region 轮廓处理后的点集列表定义区域

        int maxHighRow = 0;                 //记录激光雷达输出的最大高度
        int maxFrontRow = 0;                //记录正前边界
        int maxBackRow = 0;                 //记录正后边界

        int maxLeftWideRow = 0;            //记录左侧最大宽度
        int maxRightWideRow = 0;           //记录右侧最大宽度

        int gcStartRow = 0;                //记录钩车头的起始行
        int qycEndRow = 0;                  //记录牵引车处理后的

        #endregion

        //测试局部变量使用区域
        System.Net.EndPoint RemotePoint = null;
        bool RunningFlag = false;

        configIni.testStatus teststatus = new configIni.testStatus();
       
        /// <summary>
        /// Right, left and front each have a stored string, a second string and an enable flag; the
        /// strings start empty and the flags false.
        /// </summary>
        string preStringRight = "";
        string preStringRightToImage = "";
        bool preStringRightEnable = false;
        string preStringLeft = "";
        string preStringLeftToImage = "";
        bool preStringLeftEnalbe = false;
        string preStringFront = "";
        string preStringFrontToImage = "";
        bool preStringFrontEnable = false;

        #region 实例化操作用类
        recordModel qycRecord = new recordModel();
        #endregion

        /// <summary>
        /// startPoints starts at 2 and processLengthWc at 1000.
        /// </summary>
        int startPoints = 2;
        int processLengthWc = 1000;

        #region 车型设置标志变量

        int original_netmode = 0;
        public string hcxh = "";

        /// <summary>
        /// The six wkc limits start at zero.
        /// </summary>
        int wkcwkcsx = 0;
        int wkcwkcxx = 0;
        int wkcwkksx = 0;
        int wkcwkkxx = 0;
        int wkcwkgsx = 0;
        int wkcwkgxx = 0;

        /// <summary>
        /// These four timestamps take the moment the form is constructed, because field
        /// initializers run before the constructor body. They hold that value until something
        /// assigns them again.
        /// </summary>
        public DateTime zp1pssj = DateTime.Now;
        public DateTime zp2pssj = DateTime.Now;
        public DateTime zp3pssj = DateTime.Now;
        public DateTime zp4pssj = DateTime.Now;

        #endregion

        private int monitorkey = 0;

        /// <summary>
        /// The manual length, height and width start at zero, and the manual scale manualK starts
        /// at 1.
        /// </summary>
        private int manualLength = 0;
        private int manualHeight = 0;
        private int manualWidth = 0;

        private double manualK = 1;

        private int manualLengthleft = 0;
        private int manualLengthright = 0;

        private bool isThisGcManual = false;

        #region 轮廓视频切换点
        /// <summary>
        /// manualLocation is a fixed point at (3, 4).
        /// </summary>
        Point manualLocation = new Point(3, 4);
        #endregion

        private int selectIndex = 0;
    }
}
