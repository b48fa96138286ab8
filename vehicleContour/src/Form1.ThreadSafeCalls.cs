/*
 * Holds the shared state of Form1 as static members, so code across the partial class can reach
 * one instance without passing it around. Configuration records are created up front, while the
 * protocol and dynamometer objects start null and are assigned elsewhere. The file also holds
 * readiness flags, driver and vehicle lists, and scratch buffers. Value-type structs describe one
 * contour measurement, background distances, correction factors and a logged-in user, and delegate
 * types fix the signatures for callbacks that take a control plus the value to apply.
 * COPYDATASTRUCT follows the native sequential layout, and LocalPrinter lists the default printer
 * first, followed by the other installed printers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Text;
using System.Drawing;
using rod4plus;
using System.Management;
using Emgu.CV;
using Emgu.CV.Structure;
using Microsoft.VisualBasic;
namespace vehicleContour
{ 
    public partial class Form1 : Form
    {
        #region 静态全局变量
        /// <summary>
        /// 打印报告类实例化
        /// </summary>
        public static printReport printcontrol = new printReport();
        /// <summary>
        /// 系统设置中管理员是否已经密码正确
        /// </summary>
        public static bool isManagerPasswordRight = false;
        /// <summary>
        /// 当前传感器序号
        /// </summary>
        public static int thisSensorXH = 1;
        /// <summary>
        /// 车辆信息是否是模拟模式，1为模拟2为读取
        /// </summary>
        public static int carinfmode = 0;
        /// <summary>
        /// 软加密对象,主要可以获取磁盘硬件信息和机器码
        /// </summary>
        public static SoftRegister.SoftReg softreg = new SoftRegister.SoftReg();
        /// <summary>
        /// 左侧激光初始化结构体
        /// </summary>
        static configIni.LaserInfo leftlaserinfo = new configIni.LaserInfo();
        /// <summary>
        /// 右边激光初始化结构体
        /// </summary>
        static configIni.LaserInfo rightlaserinfo = new configIni.LaserInfo();
        /// <summary>
        /// 顶部激光初始化结构体
        /// </summary>
        static configIni.LaserInfo frontlaserinfo = new configIni.LaserInfo();
        /// <summary>
        /// 背景数据结构体
        /// </summary>
        public static configIni.backgrounddata backdata = new configIni.backgrounddata();
        /// <summary>
        /// IP数据
        /// </summary>
        public static configIni.IPdata ipdata = new configIni.IPdata();
        /// <summary>
        /// 配置文件实例化
        /// </summary>
        public static configIni.configDataIni configdataini = null;
        /// <summary>
        /// 登录数据模型
        /// </summary>
        public static SYS_MODEL.lshModel lshmodel = new SYS_MODEL.lshModel();
        /// <summary>
        /// LED配置文件
        /// </summary>
        public static configIni.leddata ledconfigdata = new configIni.leddata();
        /// <summary>
        /// BA配置文件
        /// </summary>
        public static configIni.BAdata badata = new configIni.BAdata();
        #region 测功机相关
        /// <summary>
        /// LZR配置文件
        /// </summary>
        public static configIni.LZRdata lzrdata = new configIni.LZRdata();
        /// <summary>
        /// BA变量
        /// </summary>
        public static Dynamometer.BA_Protocol badbconfig = null;              
        /// <summary>
        /// Starts null like badbconfig, so any member access before it is assigned throws
        /// NullReferenceException; like every static here, it is one process-wide value with no
        /// locking around it.
        /// </summary>
        public static Dynamometer.DLTMQ dltmq = null;
        /// <summary>
        /// Also null until assigned, so callers need to create or check it before use.
        /// </summary>
        public static Dynamometer.xzj_measure xzjmeasure = null;
        #endregion
        /// <summary>
        /// TMQ配置文件
        /// </summary>
        public static configIni.TMQdata tmqdata = new configIni.TMQdata();
        /// <summary>
        /// Xzj配置信息
        /// </summary>
        public static configIni.Xzjdata xzjdata = new configIni.Xzjdata();
        /// <summary>
        /// AC配置文件
        /// </summary>
        public static configIni.amendatoryData amendatorydata = new configIni.amendatoryData();
        /// <summary>
        /// 相机配置文件
        /// </summary>
        public static configIni.cameraInfConfig camerainfdata = new configIni.cameraInfConfig();
        /// <summary>
        /// 打印机配置文件
        /// </summary>
        public static configIni.printerConfig printerinfdata = new configIni.printerConfig();
        /// <summary>
        /// 本台信息
        /// </summary>
        public static configIni.stationInf stationinfdata = new configIni.stationInf();
        /// <summary>
        /// 判定参数
        /// </summary>
        public static configIni.judgeConfigData judgeconfigdata = new configIni.judgeConfigData();
        /// <summary>
        /// 轴重参数
        /// </summary>
        public static configIni.zbzlConfigData zbzlconfigdata = new configIni.zbzlConfigData();
        /// <summary>
        /// UDP服务器信息
        /// </summary>
        public static configIni.udpServerInf udpinf = new configIni.udpServerInf();
        /// <summary>
        /// 低速场参数
        /// </summary>
        public static configIni.clyscCs clysccs = new configIni.clyscCs();
        /// <summary>
        /// 登录vcm150数据模型
        /// </summary>
        public static VCM100login.vcmLogin vcmlogin = new VCM100login.vcmLogin();
        /// <summary>
        /// 车辆信息配置对象
        /// </summary>
        public static configIni.carInfo carinfoini = new configIni.carInfo();
        /// <summary>
        /// 京冀津车辆信息配置对象
        /// </summary>
        public static configIni.acCarInfo accarinfoini = new configIni.acCarInfo();
        /// <summary>
        /// 检测结果上传数据模型
        /// </summary>
        public static configIni.testResult resultdataini = new configIni.testResult();
        /// <summary>
        /// 车辆信息解析类实例化
        /// </summary>
        public static configIni.carInfoIni carinfinicontrol = new configIni.carInfoIni();
        /// <summary>
        /// 大类配置文件
        /// </summary>
        public static configIni.daleiInterfaceData daleidata = new configIni.daleiInterfaceData();
        /// <summary>
        /// 法检所配置文件
        /// </summary>
        public static configIni.tcpTestBccs tcptestbccs = new configIni.tcpTestBccs();
        /// <summary>
        /// 大类接口对象
        /// </summary>
        public static daLeiInter.daleiInterface daleiinterface = null;
        /// <summary>
        /// 杭越接口对象
        /// </summary>
        public static zhInter.zhInterface zhinterface = null;
        /// <summary>
        /// 海程接口对象
        /// </summary>
        public static zalviTo.hcInterface hcinterface = null;
        /// <summary>
        /// 久益安车接口基类
        /// </summary>
        public static acInter.acInterface acinterface = null;
        /// <summary>
        /// 久益安车接口基类
        /// </summary>
        public static acNewInter.acNewInterface acnewinterface = null;
        /// <summary>
        /// 信鼎接口对象类
        /// </summary>
        public static xinDunInter.xdInterface xdinterface = null;
        /// <summary>
        /// 上饶接口对象
        /// </summary>
        public static shangRaoInter.srInterface srinterface = null;
        /// <summary>
        /// 吴江接口对象
        /// </summary>
        public static wgInter.wgInterface wginterface = null;
        /// <summary>
        /// 潍柯接口对象
        /// </summary>
        public static weikeInter.wkInterface wkinterface = null;
        /// <summary>
        /// 广西柳州接口对象
        /// </summary>
        public static gxlzInter.gxInter gxinterface = null;
        /// <summary>
        /// 安徽四创接口对象
        /// </summary>
        public static anhuiInter.ahInterface ahinterface = null;
        /// <summary>
        /// 开碧驰接口对象
        /// </summary>
        public static ksbInter.ksblwInterface ksbinterface = null;
        /// <summary>
        /// 玉柴接口对象
        /// </summary>
        public static yzxInter.yzxInterface yzxinterface = null;
        /// <summary>
        /// 宝华接口对象
        /// </summary>
        public static bhInter.bhInterface bhinterface = null;
        /// <summary>
        /// 海程最新接口对象
        /// </summary>
        public static zalviTo.hcInterfaceNew hcinterfaceNew = null;
        /// <summary>
        /// 海程四川接口对象
        /// </summary>
        public static zalviTo.hcInterfaceSc hcinterfacesc = null;
        /// <summary>
        /// 兴隆远接口对象
        /// </summary>
        public static xlyInter.xlyInterface xlyinterface = null;
        /// <summary>
        /// U盘管理类
        /// </summary>
        public static uDiskManage udiskmanage = new uDiskManage();
        /// <summary>
        /// 系统是否准备好可以检测状态位
        /// </summary>
        public static bool isEquipmentReady = false;
        /// <summary>
        /// 背景数据OK标志位
        /// </summary>
        public static bool isBackDataReay = false;
        /// <summary>
        /// led是否准备飞
        /// </summary>
        public static bool isLedReady = false;
        /// <summary>
        /// sql是否准备飞
        /// </summary>
        public static bool isSqlServerReady = false;
        /// <summary>
        /// 摄像头是否准备好 前摄像头
        /// </summary>
        public static bool isCameraFrontReady = false;
        /// <summary>
        /// 摄像头是否准备好 
        /// </summary>
        public static bool isCameraBackReady = false;
        /// <summary>
        /// 外设是否已经准备好
        /// </summary>
        public static bool isAutoMeasure = false;
        /// <summary>
        /// 图片临时存储路径
        /// </summary>
        public static string directory = @"C:\jcdatatxt";
        /// <summary>
        /// 驾驶员姓名列表
        /// </summary>
        public static List<string> staffname = new List<string>();
        /// <summary>
        /// 驾驶员载荷列表
        /// </summary>
        public static List<int> staffweight = new List<int>();
        /// <summary>
        /// 车辆信息列表
        /// </summary>
        public static List<vehiclelist> vehiclelistinf = new List<vehiclelist>();
        #endregion
        #region 私有常量        
       
        /// <summary>
        /// 数据缓存，存储转换的图像数据
        /// </summary>
        static public bool isDataUsed = true;//两个转换图像数据数据是否可用
        /// <summary>
        /// The enum is nested with no access modifier, so it is private to Form1. Its explicit
        /// values let a stored integer 0, 1 or 2 be cast straight to a branch.
        /// </summary>
        enum GcCaculateMethod
        {
            /// <summary>
            /// Zero is also the default value of any variable of this enum type, so an unset
            /// selector falls into the normal branch.
            /// </summary>
            GcCaculateMethod_Normal  = 0,//正常计算
            GcCaculateMethod_LowBoard =1,//矮车数据处理
            GcCaculateMethod_Gs =2,//梅花鹿数据处理
        }
        /// <summary>
        /// Being static, this buffer and the one below are shared by every Form1 instance and every
        /// thread. List&lt;float&gt; does no synchronization of its own, so filling and reading
        /// need to be kept in order by the callers.
        /// </summary>
        static private List<float> databufferRight = new List<float>();//右侧数据的缓存      
        /// <summary>
        /// Kept separately from databufferRight, so the two lists can differ in length and their
        /// indexes do not line up unless the code filling them keeps them in step.
        /// </summary>
        static private List<float> databufferRightTop = new List<float>();//右侧点在上方的数据缓存

        static private float X = 0.0f;
        static private float Y = 0.0f;
        static private float Z = 0.0f;
        /// <summary>
        /// All six rotation fields start at 0.0f and keep whatever value was last written, for the
        /// life of the process.
        /// </summary>
        static private float rotX = 0.0f;
        static private float rotY = 0.0f;
        static private float rotZ = 0.0f;
        static private float rotLx = 0.0f;
        static private float rotLy = 0.0f;
        static private float rotLz = 0.0f;
        /// <summary>
        /// Both flags are static, so toggling either one affects every Form1 instance at once;
        /// lines starts true and rotation starts false.
        /// </summary>
        static private Boolean lines = true, rotation = false;
        static private string filename = "";

        #endregion
        #region 记录数据处理构造体
        /// <summary>
        /// Groups one vehicle's results. Most measured dimensions are paired with a string verdict
        /// field, and each deviation is stored both as a double and as an int absolute value, with
        /// separate total correction ints. As a struct it is copied on every assignment or
        /// parameter pass, so edits to a copy never reach the original. A fresh value has every int
        /// at 0 and every string null.
        /// </summary>
        public struct vehicleContourProfile
        {
            /// <summary>
            /// 输入载荷值
            /// </summary>
            public string jkyname;
            /// <summary>
            /// 输入载荷
            /// </summary>
            public int jkyweight;
            /// <summary>
            /// 轮廓仪宽度
            /// </summary>
            public int width;
            /// <summary>
            /// 轮廓仪宽度判定
            /// </summary>
            public string widthpd;
            /// <summary>
            /// 车辆长度
            /// </summary>
            public int length;
            /// <summary>
            /// 车辆长度判定
            /// </summary>
            public string lengthpd;
            /// <summary>
            /// 车辆高度
            /// </summary>
            public int height;
            /// <summary>
            /// 车辆高度判定
            /// </summary>
            public string heightpd;
            /// <summary>
            /// 左侧横板
            /// </summary>
            public int leftSideBoard;
            /// <summary>
            /// 左侧横板判定
            /// </summary>
            public string lbpd;
            /// <summary>
            /// 右侧横板
            /// </summary>
            public int rightSideBoard;
            /// <summary>
            /// 牵引长度判定
            /// </summary>
            public string qylengthpd;
            /// <summary>
            /// 牵引长度
            /// </summary>
            public int qylength;
            /// <summary>
            /// 货箱高度
            /// </summary>
            public int hxheight;
            /// <summary>
            /// 货箱高度判定
            /// </summary>
            public string hxheightpd;
            /// <summary>
            /// 货箱长度
            /// </summary>
            public int hxlength;
            /// <summary>
            /// 货箱长度判定
            /// </summary>
            public string hxlengthpd;
            /// <summary>
            /// 货箱宽度
            /// </summary>
            public int hxwidth;
            /// <summary>
            /// 货箱宽度判定
            /// </summary>
            public string hxwidthpd;
            /// <summary>
            /// 长度偏差
            /// </summary>
            public double lengthwc;
            /// <summary>
            /// 长度偏差绝对值
            /// </summary>
            public int lengthabswc;
            /// <summary>
            /// 宽度偏差
            /// </summary>
            public double widthwc;
            /// <summary>
            /// 宽度偏差绝对值
            /// </summary>
            public int widthabswc;
            /// <summary>
            /// 高度偏差
            /// </summary>
            public double heightwc;
            /// <summary>
            /// 高度偏差绝对值
            /// </summary>
            public int heightabswc;
            /// <summary>
            /// 左侧板偏差
            /// </summary>
            public double lbleftwc;
            /// <summary>
            /// 左侧板偏差绝对值
            /// </summary>
            public int lbleftabswc;
            /// <summary>
            /// 右侧板偏差
            /// </summary>
            public double lbrightwc;
            /// <summary>
            /// 右侧板偏差绝对值
            /// </summary>
            public int lbrightabswc;
            /// <summary>
            /// 货箱长度偏差
            /// </summary>
            public double hxlengthwc;
            /// <summary>
            /// 货箱长度偏差绝对值
            /// </summary>
            public int hxlengthabswc;
            /// <summary>
            /// 货箱宽度偏差
            /// </summary>
            public double hxwidthwc;
            /// <summary>
            /// 货箱宽度偏差绝对值
            /// </summary>
            public int hxwidthabswc;
            /// <summary>
            /// 货箱高度偏差
            /// </summary>
            public double hxheightwc;
            /// <summary>
            /// 货箱高度偏差绝对值
            /// </summary>
            public int hxheightabswc;
            /// <summary>
            /// 准进字段
            /// </summary>
            public string zj;
            /// <summary>
            /// 重量保证字段，需要接公告整车整备质量
            /// </summary>
            public int zbzlbz;
            /// <summary>
            /// 整备质量
            /// </summary>
            public int zbzl;
            /// <summary>
            /// 整备质量绝对值
            /// </summary>
            public int zbzlabswc;
            /// <summary>
            /// 整备质量偏差
            /// </summary>
            public double zbzlwc;
            /// <summary>
            /// 整备质量判定
            /// </summary>
            public string zbzlpd;
            /// <summary>
            /// 保证字符串，需要接公告
            /// </summary>
            public string zbzlbzstirng;
            /// <summary>
            /// 整备质量
            /// </summary>
            public string zbzlstring;
            /// <summary>
            /// 整备质量偏差
            /// </summary>
            public string zbzlwcstring;
            /// <summary>
            /// 总长修正
            /// </summary>
            public int totallengthxz;
            /// <summary>
            /// 总宽修正
            /// </summary>
            public int totalwidthxz;
            /// <summary>
            /// 总高修正
            /// </summary>
            public int totalheightxz;
            /// <summary>
            /// 总判定
            /// </summary>
            public string totalpd;
        }
        /// <summary>
        /// 车辆信息结构体--ac使用
        /// </summary>
        public struct vehiclelist
        {
            /// <summary>
            /// vehiclelistinf stores this struct by value, so a field cannot be assigned through
            /// the list indexer (that does not compile). To change an entry, read it into a local,
            /// edit the copy, and write it back at the same index.
            /// </summary>
            public string clhp;
            /// <summary>
            /// The four int fields default to 0 in a new value, so 0 cannot be told apart from a
            /// value that was never set.
            /// </summary>
            public int length;
            public int width;
            public int height;
            public int lbheight;
        }
        /// <summary>
        /// 打印数据结构体
        /// </summary>
        public struct dazbzlinf
        {
            /// <summary>
            /// 检验流水号
            /// </summary>
            public string jylsh;
            /// <summary>
            /// 号牌种类
            /// </summary>
            public string hpzl;
            /// <summary>
            /// 车辆类型
            /// </summary>
            public string cllx;
            /// <summary>
            /// 号牌号码
            /// </summary>
            public string hphm;
            /// <summary>
            /// 车辆识别代号
            /// </summary>
            public string clsbdh;
            /// <summary>
            /// 厂牌型号
            /// </summary>
            public string cpxh;
            /// <summary>
            /// 底盘型号
            /// </summary>
            public string csys;
            /// <summary>
            /// 总质量
            /// </summary>
            public string zbzl;
            /// <summary>
            /// 检测线数据得到的整备质量
            /// </summary>
            public string clzbzl;
            /// <summary>
            /// 物理判定
            /// </summary>
            public string zbzlpd;
        }
        #endregion

        /// <summary>
        /// Holds integer distances from each side laser to the left and right, the derived widths
        /// and the front height. Every field defaults to 0, so a zero here can mean either unset or
        /// a measured zero.
        /// </summary>
        public struct backDistanceData
        {
            public int leftLaserToleft;
            public int leftLaserToRight;
            public int rightLaserToright;
            public int rightLaserToleft;
            public int leftwidth;
            public int rightwidth;
            public int width;
            public int frontheight;
        }
        /// <summary>
        /// Holds one correction value and one compensation value for each of the left, right and
        /// front channels, all doubles that default to 0.0 in a new value.
        /// </summary>
        public struct dataAmendatory
        {
            public double leftamendatory;
            public double rightamendatory;
            public double frontamendatory;
            public double leftcompensation;
            public double rightcompensation;
            public double frontcompensation;
        }
        /// <summary>
        /// Holds the current user's details as a value type, so each copy handed out is independent
        /// of the stored one.
        /// </summary>
        public struct thisuser//由于存储登录用户信息
        {
            public string id;           //用户ID
            public string loginName;           //用户真实姓名拼音
            public string name;         //用户登录名
            public string password;         //用户登录密码
            /// <summary>
            /// Defaults to false, so a freshly created value reads as not logged in until code sets
            /// it.
            /// </summary>
            public bool loginsuccess;       
            public string realname;//真实姓名
            public string sfzh;//身份证号
        }

        /// <summary>
        /// Takes a color and a text string, so one callback can append a line and choose its
        /// display color in the same call.
        /// </summary>
        public delegate void LogAppendDelegate(Color color, string text);

        /// <summary>
        /// Takes the target text box as a parameter rather than fixing it, so one delegate type
        /// serves any text box.
        /// </summary>
        public delegate void wt_textBoxTest(TextBox Msgowner, string textContent);

        /// <summary>
        /// Accepts any Control, so it covers labels, buttons and text boxes alike, where the
        /// narrower delegates below are limited to TextBox or Panel.
        /// </summary>
        public delegate void wt_ControlText(Control controlname, string text);

        /// <summary>
        /// The bool parameter is named isenable, but the delegate type is named for visibility;
        /// only the shown signature is fixed, and the method bound to it decides what the flag
        /// does.
        /// </summary>
        public delegate void wt_ControlVisible(Control controlname, bool isenable);

        /// <summary>
        /// Limited to Panel, so passing another control type requires a different delegate.
        /// </summary>
        public delegate void wt_formEnable(Panel formname, bool isenable);

        public delegate void wt_formVisible(Panel formname, bool isvisible);

        /// <summary>
        /// Takes the laser point list together with two X edges and two Y edges, so a handler
        /// receives the data and its bounds in one call.
        /// </summary>
        public delegate void wt_demarcateimage(List<rod4plus.LaserPoint> databyte, int edgeX1, int edgeX2, int edgeY1, int edgeY2);

        /// <summary>
        /// Has the same shape as wt_textBoxTest: a TextBox and a string. A method matching one
        /// signature also matches the other, but the two delegate types cannot be converted
        /// directly into each other.
        /// </summary>
        public delegate void wt_textboxtext(TextBox controlname, string text);

        /// <summary>
        /// Carries a single string, while wt_image below carries a left and a right string in one
        /// call.
        /// </summary>
        public delegate void wt_frontimage(string data);

        public delegate void wt_image(string dataleft, string dataright);

        /// <summary>
        /// RectangleShape comes from the Microsoft.VisualBasic.PowerPacks assembly, so this
        /// delegate needs that reference to compile.
        /// </summary>
        public delegate void wt_areaColor(Microsoft.VisualBasic.PowerPacks.RectangleShape controlname, Color color);

        /// <summary>
        /// Same color-setting shape as wt_areaColor, but for a Panel instead of a RectangleShape.
        /// </summary>
        public delegate void wt_panelColor(Panel controlname, Color color);
        /// <summary>
        /// Takes only the received string and no target control, so the handler must already know
        /// which control to update.
        /// </summary>
        public delegate void  MyInvoke(string strRecv);
        /// <summary>
        /// 回调委托
        /// </summary>
        /// <param name="Msgowner"></param>
        /// <param name="Msgstr"></param>
        /// <param name="color"></param>
        public delegate void wtlsb(Label Msgowner, string Msgstr, Color color);

        /// <summary>
        /// Takes a Label and a Panel, so the handler gets both the label and its containing panel
        /// in one call.
        /// </summary>
        public delegate void wtlp(Label Msgowner, Panel Msgfather);
        /// <summary>
        /// Like the other statics, it is shared by the whole process and holds the last value
        /// written to it.
        /// </summary>
        public  static string startup = "";
        #region COPYDATASTRUCT
        /// <summary>
        /// Sequential layout keeps the fields in declared order so the struct marshals to the
        /// native COPYDATASTRUCT used with window messages. Reordering or inserting fields would
        /// change what the receiving side reads.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            /// <summary>
            /// IntPtr is pointer-sized, matching the native pointer-width field on both 32-bit and
            /// 64-bit processes.
            /// </summary>
            public IntPtr dwData;
            /// <summary>
            /// In the native structure, this is the size in bytes of the data that lpData points
            /// to, which for LPStr means the encoded bytes plus the terminating null.
            /// </summary>
            public int cbData;
            /// <summary>
            /// LPStr marshals the string as a null-terminated ANSI buffer, so characters outside
            /// the system code page do not survive the conversion, and the receiver must read it
            /// with the same encoding.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
            public String lpData;        
        }
        #endregion COPYDATASTRUCT
        /// <summary>
        /// These four configuration objects are created when Form1's static fields are initialized,
        /// before first use, so they are never null unless code later overwrites them.
        /// </summary>
        public static configIni.FPGAdata fpgaconfigdata = new configIni.FPGAdata();
        public static configIni.MCUdata mcuconfigdata = new configIni.MCUdata();
        public static configIni.CHANELdata chanelconfigdata = new configIni.CHANELdata();
        public static configIni.forcexs forceconfigdata = new configIni.forcexs();
        //大类增加程序需要的变量
        public static string daleijcfs="1";
        /// <summary>
        /// This field and the strings below start empty, not null, so string methods on them do not
        /// throw before they are assigned.
        /// </summary>
        public static string daleijczdm="";
        public static string daleicsys = "";
        public static string daleiqyczbzl = "";
        public static string daleiqycclsbdh="";
        public static string daleicglsh = "";
        /// <summary>
        /// The int fields from here on start at 0, except daleiczs, which starts at 1.
        /// </summary>
        public static int daleiqyczl = 0;
        /// <summary>
        /// Starts at 1 instead of 0, unlike the int fields around it.
        /// </summary>
        public static int daleiczs = 1;
        /// <summary>
        /// Starts false, and stays false until code sets it.
        /// </summary>
        public static bool daleizzbz = false;
        /// <summary>
        /// The fields from here on follow a naming pattern of prefix plus zzlz, zylz or zlz, and
        /// all begin at zero.
        /// </summary>
        public static int daleiyzzlz = 0;
        public static int daleiyzylz = 0;
        public static int daleiyzlz = 0;
        public static int daleiezzlz = 0;
        public static int daleiezylz = 0;
        public static int daleiezlz = 0;
        public static int daleisanzzlz = 0;
        public static int daleisanzylz = 0;
        public static int daleisizzlz = 0;
        public static int daleisizylz = 0;
        public static int daleisizlz = 0;
        public static int daleiwuzzlz = 0;
        public static int daleiwuzylz = 0;
        public static int daleiwuzlz = 0;
        public static int daleilzzlz = 0;
        public static int daleilzylz = 0;
        public static int daleilzlz = 0;
        /// <summary>
        /// 系统设置界面警告提示关闭提示标志
        /// </summary>
        public static bool lockSystemSettings = true;
        /// <summary>
        /// 绑定U盘的唯一浏览，解锁系统设置界面
        /// </summary>
        public static string systemSettingUpanID = "";
        /// <summary>
        /// Starts false, so nothing counts as entered until code sets it to true.
        /// </summary>
        public static bool isInputCzs = false;
    }

    /// <summary>
    /// Wraps printer lookup in static members, so callers need no instance. The shared
    /// PrintDocument below supplies the default printer name.
    /// </summary>
    public class LocalPrinter
    {  /// <summary>
       /// 获取系统默认打印机名称
       /// </summary>
        public static string  DefaultPrinter
        {
            // Reads the name again on every access, so it reflects the PrintDocument's current
            // printer settings rather than a value cached when the class loaded.
            get
            {
                // A new PrintDocument's PrinterSettings points at the system default printer,
                // which is why its PrinterName serves as the default printer's name.
                return fPrintDocument.PrinterSettings.PrinterName;
            }
        }

        /// <summary>
        /// 获取系统默认打印机和可用的打印机列表(列表第一个一定是默认打印机名称)
        /// </summary>
        /// <returns>默认打印机和可用的打印机列表</returns>
        public static System.Collections.Generic.List<string> GetLocalPrinters()
        {
            // Builds a fresh list on each call, so callers may change it without affecting later
            // calls.
            System.Collections.Generic.List<string> ls = new System.Collections.Generic.List<string>();
            // The default is added before the loop, which keeps it at index 0. The loop's Contains
            // check then skips its second occurrence.
            ls.Add(DefaultPrinter);
            // InstalledPrinters is read from the system at call time, in the order the system
            // reports it.
            foreach (string sPrint in
            System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                // Skips names already present, so every name appears once. For example, default
                // "B" with installed "A", "B", "C" gives "B", "A", "C". The Contains scan is
                // linear, which is fine for short printer lists.
                if (!ls.Contains(sPrint))
                    ls.Add(sPrint);
            }
            // The result always has at least the default entry, even when the loop adds nothing.
            return ls;

        }

        /// <summary>
        /// Created once when LocalPrinter's static fields are initialized, then reused by every
        /// DefaultPrinter read for the life of the process.
        /// </summary>
        private static System.Drawing.Printing.PrintDocument fPrintDocument
        = new System.Drawing.Printing.PrintDocument();
    }

}
