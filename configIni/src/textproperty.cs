/*
 * Holds the program's settings as plain in-memory objects, with one class per device or concern.
 * These cover the laser scanners, the detection run, the light curtain, LED, cameras, serial
 * boards, channels, calibration, the database, the UDP server and the printer. Each class only
 * stores values behind public read/write members: nothing here reads or writes a file, checks a
 * range or raises a change notification. Every value starts at its language default (null string,
 * 0, 0.0, false), except in LaserInfo, whose constructor assigns explicit starting values. None of
 * these classes refers to another of them, so callers create and pass separate instances. Names
 * such as LEDCOM, LEDSTRING, GzCount, Gzjj, Offset and FilterPoints recur across classes, but each
 * instance keeps its own storage.
 */
using System;
using rod4plus;

namespace configIni
{
    /// <summary>
    /// Describes one laser scanner through public fields rather than properties, so callers read
    /// and assign members directly and may pass any of them by ref. The constructor assigns all
    /// twelve fields, so none of its strings starts as a null reference and no enum-typed field is
    /// left at its zero value by accident.
    /// </summary>
    public class LaserInfo
    {
        #region  激光雷达
        /// <summary>
        /// The type comes from rod4plus; this class does no conversion between it and any stored
        /// text.
        /// </summary>
        public LASERXH laserXh;//设备型号
        public Direction laserDir;//安装方向(左、右、前)
        public string laserIpOrCom;//IP
        public string laserPort;//端口
        public string md5key;//MD5编码
        public SICKREVOLUTION laserSickRevolution;//激光雷达属性
        /// <summary>
        /// An index held as an int, not a measured angle; it starts at 0 and any integer is
        /// accepted.
        /// </summary>
        public int laserLeanIndex;//倾斜角度
        /// <summary>
        /// The four edge distances are independent ints that start at 0 and accept negatives;
        /// nothing keeps edgeX1 and edgeX2, or edgeY1 and edgeY2, in any relation to each other.
        /// </summary>
        public int edgeX1;//车头左边距
        public int edgeX2;//车头右边距
        public int edgeY1;//平台距
        public int edgeY2;//弹簧距
        /// <summary>
        /// Starts at 0 and has no bound in this class; a negative count is stored as given.
        /// </summary>
        public int dirtyPointCount;//脏点过滤

        public LaserInfo()
        {
            // The model, direction and revolution defaults are members of rod4plus types; whoever
            // fills the object replaces them field by field, and nothing here checks that the
            // chosen combination fits together.
            laserXh = LASERXH.RODPLUS;
            laserDir = Direction.DIR_LEFT;
            // This is the four-letter text "null", not a null reference, so a reference check such
            // as laserIpOrCom == null is false on a fresh instance; laserPort starts with the same
            // text.
            laserIpOrCom = "null";
            laserPort = "null";
            laserSickRevolution = SICKREVOLUTION.SICKREV_25;
            laserLeanIndex = 0;
            edgeX1 = 0;
            edgeX2 = 0;
            edgeY1 = 0;
            edgeY2 = 0;
            // md5key is the only string that starts empty rather than with the "null" text used
            // for the address and port.
            md5key = "";
            dirtyPointCount = 0;
        }
        #endregion
    }

    /// <summary>
    /// Gathers the detection-run parameters in one mutable object: sensor names, width and height
    /// measurement settings, background ranges, limits, capture timing, display colors, filtering,
    /// manual correction and photo options. Every member is either a pass-through property over a
    /// private field or an auto-property, and no field has an initializer. An instance that nobody
    /// has filled therefore reads null strings, zero numbers and false flags.
    /// </summary>
    public class backgrounddata
    {
        #region 检测参数表
        /// <summary>
        /// The model and the three sensor choices are strings, so comparing them is a text
        /// comparison, and an unset one reads null rather than an empty name.
        /// </summary>
        private string lasermode;//激光雷达型号
        private string leftlasersensor;//左
        private string rightlasersensor;//右
        private string frontlasersensor;//前
        /// <summary>
        /// Numeric measurements in this class are ints with no unit conversion; the unit a caller
        /// stores is the unit the next reader gets back.
        /// </summary>
        private int width;//车长
        private int width2left;//测宽距离
        private int width2right;

        private int leftwidthheight;//左侧测宽高
        private int rightwidthheight;//右侧侧测宽高
        /// <summary>
        /// A method selector held as an int; the class accepts any integer, not only the values the
        /// measuring code tests for.
        /// </summary>
        private int widthtestmethod;//对称测法
        private int startdistance;//开始距离

        private int startlength;//开始长度
        /// <summary>
        /// Each side has its own background start, and the front also has an end; nothing here
        /// keeps FrontBackGroundStart at or below FrontBackGroundEnd, so a reversed pair is stored
        /// as given.
        /// </summary>
        private int leftBackGroundStart;//左侧背景开始
        private int rightBackGroundStart;//右侧背景开始
        private int frontBackGroundStart;
        private int frontBackGroundEnd;
        
        /// <summary>
        /// Starts at 0; a count of 0 or below is accepted without a check.
        /// </summary>
        private int startPoints;//起始点数
        private int processLengthWc;


        /// <summary>
        /// Held as text like the model name, so the accepted spellings depend on whoever compares
        /// it.
        /// </summary>
        private string measuremode;//检测方式

        private int netMode;//联网模式
        /// <summary>
        /// These limits are text rather than numbers, so readers parse them. An unset limit reads
        /// null, and int.Parse on null throws ArgumentNullException, so a null check comes before
        /// parsing.
        /// </summary>
        private string voice;//报宽限制
        private string zj;//整车限高
        private string zz;//整车限长

        /// <summary>
        /// Stored as int, not bool, so any integer is kept. Reading it as a flag depends on the
        /// caller's test: with a stored 2, != 0 gives true while == 1 gives false.
        /// </summary>
        private int leftBeforeRight;//是否左侧优先
        /// <summary>
        /// A height limit kept as text alongside the other limits above; it is parsed the same way
        /// and is null until set.
        /// </summary>
        private string height;
        private string gb1589;//标准
        private string picture2Dsaved;//保存备用目录

        /// <summary>
        /// A distance held as an int and 0 until set; used as the gap named in the property summary
        /// below.
        /// </summary>
        private int gcQgDistance;
        /// <summary>
        /// False on a new instance, so the correction it names stays off until a caller turns it
        /// on.
        /// </summary>
        private bool angleXz;
        
        /// <summary>
        /// The wait and capture times are plain ints with no unit fixed by this class; a negative
        /// delay is stored as given.
        /// </summary>
        private int waitZzFinishedTime;
        private int backPictureCaptureTime;
        private int frontPictureCaptureTime;
        private int lengthCalculateStyle;
        private int glassesLength;
        private int gcTestStyle;

        
        /// <summary>
        /// One byte per channel, so the type alone limits each value to 0–255. Together Backred,
        /// Backgreen and Backblue form one RGB color: 255, 0, 0 gives red, and an unset instance
        /// gives 0, 0, 0, black.
        /// </summary>
        private byte backred;
        private byte backgreen;
        private byte backblue;
        
        /// <summary>
        /// The same three-byte layout as the background color. On an unset instance both colors
        /// read 0, 0, 0, so background lines and key points look alike until at least one is set.
        /// </summary>
        private byte frontred;
        private byte frontgreen;
        private byte frontblue;

        private int sensorXH;
        private bool useLzrTestWidth;
        /// <summary>
        /// An int used as a display switch; like LeftBeforeRight, any integer is kept, not only 0
        /// or 1.
        /// </summary>
        private int isDisplayResult;

        private int trackPointsXz;
        private int trackPointsHeightXz;
        /// <summary>
        /// The start and end heights are independent ints; no ordering between them is kept, so end
        /// may be stored below start.
        /// </summary>
        private int startheightxz;//起始高度
        private int endheightxz;//截至高度


        private int widthCaculate;
        private int reportStyle;
        /// <summary>
        /// An int switch with no restriction to 0 or 1.
        /// </summary>
        private int saveLog;

       
        /// <summary>
        /// Both automation flags are false on a new instance, so detection and upload stay manual
        /// until set.
        /// </summary>
        private bool autostarttest;//自动检测
        private bool autoUpload;//自动上传
        private int ledxh;//LED型号

        /// <summary>
        /// Separate storage from LaserInfo.laserSickRevolution; setting one does not change the
        /// other.
        /// </summary>
        private int sickFrequency;//sick激光雷达转速
        /// <summary>
        /// EnableFilter only holds the switch; filterArea and filterPoints keep their values
        /// whether it is on or off.
        /// </summary>
        private bool enableFilter;//激光雷达轨道点过滤
        private int filterArea;//过滤区域
        private int filterPoints;//过滤点数
        private bool enableManual;
        private int area;


        /// <summary>
        /// 激光雷达型号
        /// </summary>
        public string LASERMODE
        {
            get { return lasermode; }
            set { lasermode = value; }
        }

        /// <summary>
        /// 左侧激光传感器
        /// </summary>
        public string LEFTLASERSENSOR
        {
            get { return leftlasersensor; }
            set { leftlasersensor = value; }
        }
        /// <summary>
        /// 右侧激光传感器
        /// </summary>
        public string RIGHTLASERSENSOR
        {
            get { return rightlasersensor; }
            set { rightlasersensor = value; }
        }
        /// <summary>
        /// 前部激光传感器
        /// </summary>
        public string FRONTLASERSENSOR
        {
            get { return frontlasersensor; }
            set { frontlasersensor = value; }
        }
        /// <summary>
        /// 车长
        /// </summary>
        public int WIDTH
        {
            // Returns the stored field unchanged; every property in this class is a plain
            // pass-through like this, so reading never computes or converts anything.
            get { return width; }
            // Any int is accepted, including 0 and negatives; no range check or notification
            // happens on assignment.
            set { width = value; }
        }
        /// <summary>
        /// 测宽距离
        /// </summary>
        public int WIDTH2LEFT
        {
            get { return width2left; }
            set { width2left = value; }
        }
        /// <summary>
        /// No summary of its own; it is the right-hand partner of WIDTH2LEFT, and each stores its
        /// value independently.
        /// </summary>
        public int WIDTH2RIGHT
        {
            get { return width2right; }
            set { width2right = value; }
        }

        /// <summary>
        /// 左侧测宽高
        /// </summary>
        public int LEFTWIDTHHEIGHT
        {
            get { return leftwidthheight; }
            set { leftwidthheight = value; }
        }
        /// <summary>
        /// 右侧侧测宽高
        /// </summary>
        public int RIGHTWIDTHHEIGHT
        {
            get { return rightwidthheight; }
            set { rightwidthheight = value; }
        }

        /// <summary>
        /// 对称测法
        /// </summary>
        public int WIDTHTESTMETHOD
        {
            get { return widthtestmethod; }
            set { widthtestmethod = value; }
        }
        /// <summary>
        /// 开始距离
        /// </summary>
        public int STARTDISTANCE
        {
            get { return startdistance; }
            set { startdistance = value; }
        }
        /// <summary>
        /// 起始长度
        /// </summary>
        public int STARTLENGTH
        {
            get { return startlength; }
            set { startlength = value; }
        }
        /// <summary>
        /// 左侧背景开始
        /// </summary>
        public int LeftBackGroundStart
        {
            // Listing set before get has no effect on behavior; this and the other properties
            // written that way work exactly like the get-first ones.
            set { leftBackGroundStart = value; }
            get { return leftBackGroundStart; }
        }
        /// <summary>
        /// 右侧背景开始
        /// </summary>
        public int RightBackGroundStart
        {
            set { rightBackGroundStart = value; }
            get { return rightBackGroundStart; }
        }

        /// <summary>
        /// Pairs with FrontBackGroundEnd below; the pair is stored as two unrelated ints.
        /// </summary>
        public int FrontBackGroundStart
        {
            get { return frontBackGroundStart; }
            set { frontBackGroundStart = value; }
        }
        public int FrontBackGroundEnd
        {
            set { frontBackGroundEnd = value; }
            get { return frontBackGroundEnd; }
        }

        /// <summary>
        /// Exposes the start-point count; like the field, it starts at 0 and takes any int.
        /// </summary>
        public int StartPoints
        {
            set { startPoints = value; }
            get { return startPoints; }
        }



        /// <summary>
        /// 检测方式
        /// </summary>
        public string MEASUREMODE
        {
            get { return measuremode; }
            set { measuremode = value; }
        }

        /// <summary>
        /// 车头检测界面所在的portctrl
        /// </summary>
        public int carinf { get; set; }

        /// <summary>
        /// 联网模式
        /// </summary>
        public int NetMode
        {
            get { return netMode; }
            set { netMode = value; }
        }

        /// <summary>
        /// 报宽限制
        /// </summary>
        public string VOICE
        {
            get { return voice; }
            set { voice = value; }
        }
        /// <summary>
        /// 报限高
        /// </summary>
        public string Zj
        {
            get { return zj; }
            set { zj = value; }
        }
        /// <summary>
        /// 报限重
        /// </summary>
        public string Zz
        {
            get { return zz; }
            set { zz = value; }
        }


        /// <summary>
        /// 是否左侧优先
        /// </summary>
        public int LeftBeforeRight
        {
            get { return leftBeforeRight; }
            set { leftBeforeRight = value; }
        }



        /// <summary>
        /// 报高限制
        /// </summary>
        public string Height
        {
            get { return height; }
            set { height = value; }
        }
        /// <summary>
        /// 标准
        /// </summary>
        public string Gb1589
        {
            set { gb1589 = value; }
            get { return gb1589; }
        }

        /// <summary>
        /// 空车图片保存目录
        /// </summary>
        public string Picture2Dsaved
        {
            get { return picture2Dsaved; }
            set { picture2Dsaved = value; }
        }

        /// <summary>
        /// 光幕与激光雷达之间的距离
        /// </summary>
        public int GcQgDistance
        {
            get { return gcQgDistance; }
            set { gcQgDistance = value; }
        }
        /// <summary>
        /// 是否需要角点修正
        /// </summary>
        public bool AngleXz
        {
            get { return angleXz; }
            set { angleXz = value; }
        }



        /// <summary>
        /// 整车等待轨道
        /// </summary>
        public int WaitZzFinishedTime
        {
            get { return waitZzFinishedTime; }
            set { waitZzFinishedTime = value; }
        }
        /// <summary>
        /// 延迟后背拍照
        /// </summary>
        public int BackPictureCaptureTime
        {
            get { return backPictureCaptureTime; }
            set { backPictureCaptureTime = value; }
        }
        /// <summary>
        /// One of four timing values, alongside BackPictureCaptureTime, frontCapDelayTime and
        /// backCapDelayTime; each is stored on its own and none is derived from another.
        /// </summary>
        public int FrontPictureCaptureTime
        {
            get { return frontPictureCaptureTime; }
            set { frontPictureCaptureTime = value; }
        }
        /// <summary>
        /// 前部延迟拍照
        /// </summary>
        public int frontCapDelayTime { get; set; }
        /// <summary>
        /// 后部延迟拍照
        /// </summary>
        public int backCapDelayTime { get; set; }
        /// <summary>
        /// 长度计算方式 
        /// </summary>
        public int LengthCalculateStyle
        {
            get { return lengthCalculateStyle; }
            set { lengthCalculateStyle = value; }
        }
        /// <summary>
        /// 单片长度大于200cm，长于100cm
        /// </summary>
        public int GlassesLength
        {
            get { return glassesLength; }
            set { glassesLength = value; }
        }

        /// <summary>
        /// 光幕判断车到哪儿方式
        /// </summary>
        public int GcTestStyle
        {
            get { return gcTestStyle; }
            set { gcTestStyle = value; }
        }

 
        /// <summary>
        /// 背景线颜色
        /// </summary>
        public byte Backred
        {
            get { return backred; }
            set { backred = value; }
        }
        public byte Backgreen
        {
            get { return backgreen; }
            set { backgreen = value; }
        }
        public byte Backblue
        {
            get { return backblue; }
            set { backblue = value; }
        }
 
       
        /// <summary>
        /// 关键点颜色
        /// </summary>
        public byte Frontred
        {
            get { return frontred; }
            set { frontred = value; }
        }
        public byte Frontgreen
        {
            get { return frontgreen; }
            set { frontgreen = value; }
        }
        public byte Frontblue
        {
            get { return frontblue; }
            set { frontblue = value; }
        }
        /// <summary>
        /// LZR XH
        /// </summary>
        public int SensorXH
        {
            get { return sensorXH; }
            set { sensorXH = value; }
        }

        /// <summary>
        /// False on a new instance; it sits beside SensorXH but neither value affects the other.
        /// </summary>
        public bool UseLzrTestWidth
        {
            get { return useLzrTestWidth; }
            set { useLzrTestWidth = value; }
        }
        /// <summary>
        /// 界面是否显示结果
        /// </summary>
        public int IsDisplayResult
        {
            get { return isDisplayResult; }
            set { isDisplayResult = value; }
        }
        /// <summary>
        /// The two track-point values are separate ints that start at 0.
        /// </summary>
        public int TrackPointsXz
        {
            get { return trackPointsXz; }
            set { trackPointsXz = value; }
        }
        public int TrackPointsHeightXz
        {
            get { return trackPointsHeightXz; }
            set { trackPointsHeightXz = value; }
        }
        /// <summary>
        /// 起始高度
        /// </summary>
        public int Startheightxz
        {
            set { startheightxz = value; }
            get { return startheightxz; }
        }
        /// <summary>
        /// 截止高度
        /// </summary>
        public int ENDHEIGHTXZ
        {
            set { endheightxz = value; }
            get { return endheightxz; }
        } 
        /// <summary>
        /// 导出通行证dat的时候是否车长计算bug
        /// </summary>
        public int WidthCaculate
        {
            set { widthCaculate = value; }
            get { return widthCaculate; }
        }
        /// <summary>
        /// ""/PDF/PRINT
        /// </summary>
        public int ReportStyle
        {
            get { return reportStyle; }
            set { reportStyle = value; }
        }

        /// <summary>
        /// 是否创建LOG文件
        /// </summary>
        public int SaveLog
        {
            get { return saveLog; }
            set { saveLog = value; }
        }
        /// <summary>
        /// 是否自动检测
        /// </summary>
        public bool Autostarttest
        {
            get { return autostarttest; }
            set { autostarttest = value; }
        }
        /// <summary>
        /// 是否自动上传违法
        /// </summary>
        public bool AutoUpload
        {
            get { return autoUpload; }
            set { autoUpload = value; }
        }
        /// <summary>
        /// LED型号
        /// </summary>
        public int Ledxh
        {
            get { return ledxh; }
            set { ledxh = value; }
        }

        /// <summary>
        /// Exposes sickFrequency unchanged; the number is not checked against any list of supported
        /// speeds.
        /// </summary>
        public int SickFrequency
        {
            get { return sickFrequency; }
            set { sickFrequency = value; }
        }
        /// <summary>
        /// An auto-property that reads false until set.
        /// </summary>
        public bool IsFrontUseLms5xx { get; set; }

        /// <summary>
        /// Exposes only the switch; the area and point count below are read independently of it.
        /// </summary>
        public bool EnableFilter
        {
            get { return enableFilter; }
            set { enableFilter = value; }
        }
        public int FilterArea
        {
            get { return filterArea; }
            set { filterArea = value; }
        }
        public int FilterPoints
        {
            get { return filterPoints; }
            set { filterPoints = value; }
        }
        /// <summary>
        /// 处理大于车长的次数
        /// </summary>
        public int ProcessLengthWc { get { return processLengthWc; } set { processLengthWc = value; } }
        /// <summary>
        /// EnableManual and mainFormEnableManual are two separate flags; setting one never changes
        /// the other.
        /// </summary>
        public bool EnableManual { get { return enableManual; } set { enableManual = value; } }
        public bool mainFormEnableManual { get; set; }
        /// <summary>
        /// 人工修正允许减小的最大量(mm)
        /// </summary>
        public int correct_limit { get; set; }


        /// <summary>
        /// A double that starts at 0.0.
        /// </summary>
        public double filterRemoveSbCs { get; set; }
        /// <summary>
        /// Exposes the area field; an int that starts at 0.
        /// </summary>
        public int Area
        {
            get { return area; }
            set { area = value; }
        }

        /// <summary>
        /// The compression flag and the width and height below are independent; a true flag with
        /// width and height still at 0 is stored without complaint.
        /// </summary>
        public bool isCompressPic { get; set; }

        public int PicWidth { get; set; }

        public int PicHeight { get; set; }

        /// <summary>
        /// Like the other flags in this group, reads false until set.
        /// </summary>
        public bool IsFrontShort { get; set; }

        public bool IsLockRemoveItems { get; set; }

        public bool isSendFrontCapAtEnd { get; set; }
        /// <summary>
        /// simpleCaculate is the switch and simpleCaculateXz its int value; the value is kept
        /// whatever the switch holds.
        /// </summary>
        public bool simpleCaculate { get; set; }
        public int simpleCaculateXz { get; set; }
        /// <summary>
        /// 尾板长度, taken off the measured length.
        /// </summary>
        public int wblength { get; set; }
        /// <summary>
        /// 压缩照片质量: re-encode photos at quality PicSize (1-100).
        /// </summary>
        public bool isChangePicSize { get; set; }
        /// <summary>
        /// The int type does not enforce the documented 1–100 range; a new instance holds 0, which
        /// lies outside it.
        /// </summary>
        public int PicSize { get; set; }
        /// <summary>
        /// 不显示设置按钮
        /// </summary>
        public bool isHideButtons { get; set; }
        /// <summary>
        /// 复检更新结果
        /// </summary>
        public bool fjUpdateResult { get; set; }
        /// <summary>
        /// 拍照指令重发次数
        /// </summary>
        public int PictureReSendTimes { get; set; }
      
        #endregion
    }


    /// <summary>
    /// Light-curtain settings: a port name, a connection string, a count, a spacing, an offset and
    /// the points that failed, held as one string. All members are pass-through properties that
    /// start null or 0.
    /// </summary>
    public class Gmdata
    {
        #region 光幕
       
        private string gmCom;//光幕
        private string comString;
        /// <summary>
        /// GzCount and Gzjj also appear in Xzjdata with the same names, but the two classes store
        /// them separately.
        /// </summary>
        private int gzCount;
        private int gzjj;
        private int offset;
        /// <summary>
        /// One string with no parsing in this class; its format is whatever the writer puts in.
        /// </summary>
        private string wrongPoints;

        /// <summary>
        /// 光幕
        /// </summary>
        public string GMCOM
        {
            get { return gmCom; }
            set { gmCom = value; }
        }
        /// <summary>
        /// 串口设备
        /// </summary>
        public string COMSTRING
        {
            get { return comString; }
            set { comString = value; }
        }

        public int GzCount
        {
            set { gzCount = value; }
            get { return gzCount; }
        }
        public int Gzjj
        {
            set { gzjj = value; }
            get { return gzjj; }
        }
        public int Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        /// <summary>
        /// 出现错误的点
        /// </summary>
        public string WrongPoints
        {
            get { return wrongPoints; }
            set { wrongPoints = value; }
        }


        #endregion
    }

    /// <summary>
    /// Connection settings for a controller: a transport mode, an address and a port, all held as
    /// text and null until set.
    /// </summary>
    public class lsmcController
    {
        /// <summary>
        /// 通信方式
        /// </summary>
        /// <value>1=TCP</value>
        /// <value>2=232</value>
        /// <value>3=485</value>
        public string txMode{ get; set; }
        /// <summary>
        /// The modes in the summary above are stored as text, so a TCP setting reads "1", not the
        /// number 1. ip and port stay strings as well, so a caller converts port before use.
        /// </summary>
        public string ip { get; set; }
        public string port { get; set; }
    }

    /// <summary>
    /// Network endpoints for the left, right and front laser sensors, the LED and the capture
    /// camera, every one a string that starts null.
    /// </summary>
    public class IPdata
    {
        #region IP
        private string leftlasersensorIP;//左侧激光传感器
        private string rightlasersensorIP;//右侧激光传感器
        private string frontlasersensorIP;//前部激光传感器
        /// <summary>
        /// Ports are strings here, unlike the int ports of udpServerInf and cameraInfConfig, so
        /// readers convert them.
        /// </summary>
        private string leftlaserport;
        private string rightlaserport;
        private string frontlaserport;

        #region LED
        /// <summary>
        /// This LED address and port are separate from leddata.LEDIP and LEDPORT; changing an
        /// IPdata instance leaves any leddata instance as it was.
        /// </summary>
        private string ledIP;//LED通信IP
        private string ledPort;//端口
        #endregion

        #region 摄像头
        /// <summary>
        /// Separate storage from the front and back addresses in cameraInfConfig.
        /// </summary>
        private string cameraIP;//抓拍摄像头IP
        private string cameraPort;//端口
        #endregion

        /// <summary>
        /// LESENSOR_IP
        /// </summary>
        public string LEFTLASERSENSORIP
        {
            get { return leftlasersensorIP; }
            set { leftlasersensorIP = value; }
        }
        /// <summary>
        /// RILASENSORIP
        /// </summary>
        public string RIGHTLASERSENSORIP
        {
            get { return rightlasersensorIP; }
            set { rightlasersensorIP = value; }
        }
        /// <summary>
        /// FRONTLASERSENSORIP
        /// </summary>
        public string FRONTLASERSENSORIP
        {
            get { return frontlasersensorIP; }
            set { frontlasersensorIP = value; }
        }

        public string Leftlaserport
        {
            set { leftlaserport = value; }
            get { return leftlaserport; }
        }
        public string Rightlaserport
        {
            set { rightlaserport = value; }
            get { return rightlaserport; }
        }
        public string Frontlaserport
        {
            set { frontlaserport = value; }
            get { return frontlaserport; }
        }

        /// <summary>
        /// LEDIP
        /// </summary>
        public string LEDIP
        {
            get { return ledIP; }
            set { ledIP = value; }
        }
        /// <summary>
        /// 端口
        /// </summary>
        public string LEDPORT
        {
            get { return ledPort; }
            set { ledPort = value; }
        }

        public string CAMERAIP
        {
            get { return cameraIP; }
            set { cameraIP = value; }
        }
        public string CAMERAPORT
        {
            get { return cameraPort; }
            set { cameraPort = value; }
        }
        #endregion

    
    }
    /// <summary>
    /// Database connection settings as four strings, each null until set; the class builds no
    /// connection string from them.
    /// </summary>
    public class sqldata
    {
        private string serverIP;
        private string user;
        private string password;
        private string name;

        public string SERVERIP
        {
            get { return serverIP; }
            set { serverIP = value; }
        }
        public string USER
        {
            get { return user; }
            set { user = value; }
        }
        public string PASSWORD
        {
            get { return password; }
            set { password = value; }
        }
        public string NAME
        {
            get { return name; }
            set { name = value; }
        }
    }

    /// <summary>
    /// LED display settings: a presence flag, a link type, a serial port pair and a network
    /// endpoint pair. The class keeps both endpoint sets whatever LEDTYPE holds.
    /// </summary>
    public class leddata
    {
       
        /// <summary>
        /// False on a new instance, so a fresh object reports no LED until set.
        /// </summary>
        private bool led;//是否有LED
        private string ledType;//LED通信方式

        private string ledCom;//LED
        private string ledString;//LED

        private string ledIP;//LED通信IP
        private string ledPort;//端口
        /// <summary>
        /// 是否有LED
        /// </summary>
        public bool LED
        {
            get { return led; }
            set { led = value; }
        }

        /// <summary>
        /// LED通信方式
        /// </summary>
        public string LEDTYPE
        {
            get { return ledType; }
            set { ledType = value; }
        }
        /// <summary>
        /// LED COM
        /// </summary>
        public string LEDCOM
        {
            get { return ledCom; }
            set { ledCom = value; }
        }
        /// <summary>
        /// LED PORT
        /// </summary>
        public string LEDSTRING
        {
            get { return ledString; }
            set { ledString = value; }
        }
        /// <summary>
        /// LEDIP
        /// </summary>
        public string LEDIP
        {
            get { return ledIP; }
            set { ledIP = value; }
        }
        /// <summary>
        /// 端口
        /// </summary>
        public string LEDPORT
        {
            get { return ledPort; }
            set { ledPort = value; }
        }
        /// <summary>
        /// LED是否联网上传后显示结果信息
        /// </summary>
        public bool IsShowAfterUpload { get; set; }
    }

    /// <summary>
    /// Calibration values. It holds width and height coefficients and the front coefficient as
    /// doubles, whole-number compensations for width, height, length and related measures as ints,
    /// sensor and width angles as doubles, and trailer compensations and large-angle correction
    /// parameters. An unset coefficient reads 0.0, not 1.0, and an unset compensation reads 0.
    /// </summary>
    public class amendatoryData
    {
        #region 修正参数

        /// <summary>
        /// 左侧测宽系数
        /// </summary>
        private Double leftwidthamendatory;
        /// <summary>
        /// The field is declared as System.Double and the property as double; these are the same
        /// type, so no conversion happens.
        /// </summary>
        public double Leftwidthamendatory
        {
            get { return leftwidthamendatory; }
            set { leftwidthamendatory = value; }
        }
        /// <summary>
        /// 左侧测高系数
        /// </summary>
        private Double leftheightamendatory;
        public double Leftheightamendatory
        {
            get { return leftheightamendatory; }
            set { leftheightamendatory = value; }
        }
        /// <summary>
        /// 右侧测宽系数
        /// </summary>
        private Double rightwidthamendatory;
        public double Rightwidthamendatory
        {
            get { return rightwidthamendatory; }
            set { rightwidthamendatory = value; }
        }
        /// <summary>
        /// 右侧高系数
        /// </summary>
        private Double rightheightamendatory;
        public double Rightheightamendatory
        {
            get { return rightheightamendatory; }
            set { rightheightamendatory = value; }
        }
        /// <summary>
        /// 前端传感器攻角修正参数
        /// </summary>
        private Double frontamendatory;
        public double Frontamendatory
        {
            get { return frontamendatory; }
            set { frontamendatory = value; }
        }

        /// <summary>
        /// 整车宽度标定补偿值
        /// </summary>
        private int vehiclewidthcompensation;
        /// <summary>
        /// Compensations are ints, so a fractional value such as 2.5 cannot be stored here; the
        /// coefficients above are doubles.
        /// </summary>
        public int Vehiclewidthcompensation
        {
            get { return vehiclewidthcompensation; }
            set { vehiclewidthcompensation = value; }
        }
        /// <summary>
        /// 整车高度标定补偿值
        /// </summary>
        private int vehicleheightcompensation;
        public int Vehicleheightcompensation
        {
            get { return vehicleheightcompensation; }
            set { vehicleheightcompensation = value; }
        }
        /// <summary>
        /// 整车长度标定补偿值
        /// </summary>
        private int vehiclelengthcompensation;
        public int Vehiclelengthcompensation
        {
            get { return vehiclelengthcompensation; }
            set { vehiclelengthcompensation = value; }
        }
        /// <summary>
        /// 整车轮边高标定补偿值
        /// </summary>
        private int vehiclelbheightcompensation;
        public int Vehiclelbheightcompensation
        {
            get { return vehiclelbheightcompensation; }
            set { vehiclelbheightcompensation = value; }
        }
        /// <summary>
        /// 整车前簧长标定补偿值
        /// </summary>
        private int vehicleqylengthcompensation;
        public int Vehicleqylengthcompensation
        {
            get { return vehicleqylengthcompensation; }
            set { vehicleqylengthcompensation = value; }
        }
        /// <summary>
        /// 整车后簧长标定补偿值
        /// </summary>
        private int vehiclehclengthcompensation;
        public int Vehiclehclengthcompensation
        {
            get { return vehiclehclengthcompensation; }
            set { vehiclehclengthcompensation = value; }
        }



        /// <summary>
        /// 整车拖车长度标定补偿值
        /// </summary>
        private int vehicleTcLengthCompensation;
        public int VehicleTcLengthCompensation
        {
            get { return vehicleTcLengthCompensation; }
            set { vehicleTcLengthCompensation = value; }
        }




        /// <summary>
        /// 支杆宽度标定补偿值
        /// </summary>
        private int rulerWidthCompensation;
        public int RulerWidthCompensation
        {
            get { return rulerWidthCompensation; }
            set { rulerWidthCompensation = value; }
        }

        /// <summary>
        /// 高度合并阈值
        /// </summary>
        private double lengthA;
        /// <summary>
        /// LengthA and LengthB are plain doubles that start at 0.0 and are not checked against each
        /// other.
        /// </summary>
        public double LengthA
        {
            get { return lengthA; }
            set { lengthA = value; }
        }
        /// <summary>
        /// 获取传感器安装角度
        /// </summary>
        private double lengthB;
        public double LengthB
        {
            get { return lengthB; }
            set { lengthB = value; }
        }       /// <summary>
        /// 左侧激光传感器安装角度
        /// </summary>
        private double leftSensorAngle;

        /// <summary>
        /// The three sensor angles are doubles with no unit fixed by this class; each side stores
        /// its own value.
        /// </summary>
        public double LeftSensorAngle
        {
            get { return leftSensorAngle; }
            set { leftSensorAngle = value; }
        }

        /// <summary>
        /// 右侧激光传感器安装角度
        /// </summary>
        private double rightSensorAngle;
        public double RightSensorAngle
        {
            get { return rightSensorAngle; }
            set { rightSensorAngle = value; }
        }

        /// <summary>
        /// 前部激光传感器安装角度
        /// </summary>
        private double frontSensorAngle;

        public double FrontSensorAngle
        {
            get { return frontSensorAngle; }
            set { frontSensorAngle = value; }
        }

        /// <summary>
        /// 测宽安装角度
        /// </summary>
        private double leftWidthAngle;
        public double LeftWidthAngle
        {
            get { return leftWidthAngle; }
            set { leftWidthAngle = value; }
        }

        private double rightWidthAngle;
        /// <summary>
        /// Right-hand partner of LeftWidthAngle, stored independently.
        /// </summary>
        public double RightWidthAngle
        {
            get { return rightWidthAngle; }
            set { rightWidthAngle = value; }
        }


        #endregion

        #region 补偿参数
        /// <summary>
        /// 牵引车长度补偿参数
        /// </summary>
        public int 牵引车长度补偿参数 { get; set; }

        /// <summary>
        /// 销轴距补偿参数
        /// </summary>
        public int 销轴距补偿参数 { get; set; }

        /// <summary>
        /// 挂车宽度补偿参数
        /// </summary>
        public int 挂车宽度补偿参数 { get; set; }
        #endregion


        #region 标定大角度参数
        /// <summary>
        /// 当左/右侧倾角度大于多少度时，才按指定的分段直线进行角点修正
        /// </summary>
        public double biganglelimitx { get; set; }
        /// <summary>
        /// Paired with biganglelimitx above and starts at 0.0. The summaries of biganglek and
        /// bigangleb describe a line's coefficient and constant term, and bigangle is the switch
        /// that picks where the result goes; this class only stores these numbers and computes
        /// nothing.
        /// </summary>
        public double biganglelimity { get; set; }
        /// <summary>
        /// 测宽数据的X 轴系数
        /// </summary>
        public double biganglek { get; set; }
        /// <summary>
        /// 测宽数据的Y轴常数项
        /// </summary>
        public double bigangleb { get; set; }
        /// <summary>
        /// 是否将修正结果赋值给左/右侧高？还是直接赋值给测宽结果
        /// </summary>
        public bool bigangle { get; set; }
        #endregion


    }

    /// <summary>
    /// The address and port for a UDP server; the address is text and the port an int.
    /// </summary>
    public class udpServerInf
    {
        private string udpip;
        private int udpport;

        public string Udpip
        {
            get { return udpip; }
            set { udpip = value; }
        }

        /// <summary>
        /// 0 on a new instance; the valid UDP range 0–65535 is not enforced, so any int is stored.
        /// </summary>
        public int Udpport
        {
            get { return udpport; }
            set { udpport = value; }
        }



    }

    /// <summary>
    /// Front and back camera settings, each side with an address, an int port, a login name, a
    /// password and an in-use flag. Both flags are false on a new instance, so neither camera
    /// counts as in use until set.
    /// </summary>
    public class cameraInfConfig
    {
        private string frontCameraIP;
        private int frontPort;
        private string frontLoginName;
        private string frontLoginPassword;
        private bool frontIsUsed;

        private string backCameraIP;
        private int backPort;
        private string backLoginName;
        private string backLoginPassword;
        private bool backIsUsed;

        public string FrontCameraIP
        {
            get { return frontCameraIP; }
            set { frontCameraIP = value; }
        }
        public int FrontPort
        {
            get { return frontPort; }
            set { frontPort = value; }
        }
        public string FrontLoginName
        {
            get { return frontLoginName; }
            set { frontLoginName = value; }
        }
        public string FrontLoginPassword
        {
            get { return frontLoginPassword; }
            set { frontLoginPassword = value; }
        }
        /// <summary>
        /// The front and back flags are independent, so either camera can be switched on or off
        /// alone.
        /// </summary>
        public bool FrontIsUsed
        {
            get { return frontIsUsed; }
            set { frontIsUsed = value; }
        }
        public string BackCameraIP
        {
            get { return backCameraIP; }
            set { backCameraIP = value; }
        }
        public int BackPort
        {
            get { return backPort; }
            set { backPort = value; }
        }
        public string BackLoginName
        {
            get { return backLoginName; }
            set { backLoginName = value; }
        }
        public string BackLoginPassword
        {
            get { return backLoginPassword; }
            set { backLoginPassword = value; }
        }
        public bool BackIsUsed
        {
            get { return backIsUsed; }
            set { backIsUsed = value; }
        }
    }
    /// <summary>
    /// FPGA参数
    /// </summary>
    public class FPGAdata
    {
        #region FPGA参数


        /// <summary>
        /// The names LEDCOM and LEDSTRING are reused here, in TMQdata, Xzjdata, MCUdata and BAdata,
        /// but each class stores its own port and name.
        /// </summary>
        private string ledCom;
        private string ledString;

        /// <summary>
        /// False until set.
        /// </summary>
        private bool isContainMcu;

        /// <summary>
        /// LED COM
        /// </summary>
        public string LEDCOM
        {
            get { return ledCom; }
            set { ledCom = value; }
        }
        /// <summary>
        /// LED串口
        /// </summary>
        public string LEDSTRING
        {
            get { return ledString; }
            set { ledString = value; }
        }

        /// <summary>
        /// 是否包含MCU
        /// </summary>
        public bool IsContainMcu
        {
            set { isContainMcu = value; }
            get { return isContainMcu; }
        }
        #endregion
    }

    /// <summary>
    /// TMQ
    /// </summary>
    public class TMQdata
    {
        #region TMQ
        /// <summary>
        /// 是否使用TMQ
        /// </summary>
        private bool useTmq;
        /// <summary>
        /// MCU的参数
        /// </summary>
        private string ledCom;
        /// <summary>
        /// Companion to ledCom: a serial port and its name, both null until set and exposed below
        /// as LEDCOM and LEDSTRING.
        /// </summary>
        private string ledString;

        /// <summary>
        /// 是否使用TMQ
        /// </summary>
        public bool UseTmq
        {
            get { return useTmq; }
            set { useTmq = value; }
        }

        /// <summary>
        /// TMQ COM
        /// </summary>
        public string LEDCOM
        {
            get { return ledCom; }
            set { ledCom = value; }
        }
        /// <summary>
        /// TMQ串口
        /// </summary>
        public string LEDSTRING
        {
            get { return ledString; }
            set { ledString = value; }
        }

        #endregion
    }

    /// <summary>
    /// XZJ
    /// </summary>
    public class Xzjdata
    {
        #region XZJ
        /// <summary>
        /// 是否使用XZJ检测一车多轴
        /// </summary>
        private bool useXzj;
        /// <summary>
        /// XZJ MCU的参数
        /// </summary>
        private string ledCom;
        /// <summary>
        /// Companion to ledCom. The numeric fields after it are pass-through ints that start at 0;
        /// none is checked against another.
        /// </summary>
        private string ledString;

        /// <summary>
        /// 0车00格子之后，是100-是100+
        /// </summary>
        private int zeroHeight;
        /// <summary>
        /// 最高有效点
        /// </summary>
        private int highest;
        /// <summary>
        /// 最低有效点
        /// </summary>
        private int lowest;
        /// <summary>
        /// ///取平均值时，去掉值为0的点
        /// </summary>
        private int notEffectivePoints;
        /// <summary>
        /// 判断为车底的点数
        /// </summary>
        private int mostPointsOfQian;
        /// <summary>
        /// 判断空车的领先点数最小点数
        /// </summary>
        private int minPointsOfGua;
        /// <summary>
        /// 光幕个数
        /// </summary>
        private int gzCount;
        /// <summary>
        /// 光幕间距
        /// </summary>
        private int gzjj;
        /// <summary>
        /// 间距
        /// </summary>
        private int distanceBetweenGmAndGd;
        /// <summary>
        /// 最低点扫描到第一个低点时，如果这个高度小于这个值，直接输出最低点0
        /// </summary>
        private int hjlowest;

        /// <summary>
        /// 是否使用XZJ检测一车多轴
        /// </summary>
        public bool UseXzj
        {
            get { return useXzj; }
            set { useXzj = value; }
        }

        /// <summary>
        /// XZJ COM
        /// </summary>
        public string LEDCOM
        {
            get { return ledCom; }
            set { ledCom = value; }
        }
        /// <summary>
        /// XZJ串口
        /// </summary>
        public string LEDSTRING
        {
            get { return ledString; }
            set { ledString = value; }
        }

        /// <summary>
        /// 0车00格子之后，是100-是100+
        /// </summary>
        public int ZeroHeight
        {
            set { zeroHeight = value; }
            get { return zeroHeight; }
        }
        /// <summary>
        /// 最高有效点
        /// </summary>
        public int Highest
        {
            set { highest = value; }
            get { return highest; }
        }
        /// <summary>
        /// 最低有效点
        /// </summary>
        public int Lowest
        {
            // Nothing keeps Lowest at or below Highest; both are stored exactly as set.
            set { lowest = value; }
            get { return lowest; }
        }
        /// <summary>
        /// ///取平均值时，去掉值为0的点
        /// </summary>
        public int NotEffectivePoints
        {
            set { notEffectivePoints = value; }
            get { return notEffectivePoints; }
        }
        /// <summary>
        /// 判断为车底的点数
        /// </summary>
        public int MostPointsOfQian
        {
            set { mostPointsOfQian = value; }
            get { return mostPointsOfQian; }
        }
        /// <summary>
        /// 判断空车的领先点数最小点数
        /// </summary>
        public int MinPointsOfGua
        {
            set { minPointsOfGua = value; }
            get { return minPointsOfGua; }
        }
        /// <summary>
        /// 光幕个数
        /// </summary>
        public int GzCount
        {
            // Separate from Gmdata.GzCount; the two are not synchronized.
            set { gzCount = value; }
            get { return gzCount; }
        }
        /// <summary>
        /// 光幕间距
        /// </summary>
        public int Gzjj
        {
            set { gzjj = value; }
            get { return gzjj; }
        }
        /// <summary>
        /// 间距
        /// </summary>
        public int DistanceBetweenGmAndGd
        {
            // An int distance that starts at 0.
            set { distanceBetweenGmAndGd = value; }
            get { return distanceBetweenGmAndGd; }
        }
        /// <summary>
        /// 最低点扫描到第一个低点时，如果这个高度小于这个值，直接输出最低点0
        /// </summary>
        public int Hjlowest
        {
            set { hjlowest = value; }
            get { return hjlowest; }
        }
        #endregion
    }
    /// <summary>
    /// 激光测尺
    /// </summary>
    public class LaserRulerdata
    {
        #region XZJ
        /// <summary>
        /// LED COM
        /// </summary>
        private string laserCom;
        /// <summary>
        /// A connection string paired with laserCom; both are null until set.
        /// </summary>
        private string comString;
        /// <summary>
        /// 多了几米的补偿数据
        /// </summary>
        private int offset;

        /// <summary>
        /// False on a new instance, so the ruler counts as unused until set.
        /// </summary>
        private bool laserRulerIsUsed;
    

        /// <summary>
        ///  LED COM
        /// </summary>
        public string LASERCOM
        {
            get { return laserCom; }
            set { laserCom = value; }
        }
        /// <summary>
        /// LED串口
        /// </summary>
        public string COMSTRING
        {
            get { return comString; }
            set { comString = value; }
        }

        /// <summary>
        /// 多了几米的补偿数据
        /// </summary>
        public int Offset
        {
            // An int compensation that starts at 0.
            set { offset = value; }
            get { return offset; }
        }

        public bool LaserRulerIsUsed
        {
            set { laserRulerIsUsed = value; }
            get { return laserRulerIsUsed; }
        }
        public double xs { get; set; }
        /// <summary>
        /// An int that starts at 0.
        /// </summary>
        public int zero { get; set; }
      

        #endregion
    }


    /// <summary>
    /// 激光雷达参数
    /// </summary>
    public class LZRdata
    {

        #region 激光雷达——型号、通信接口、IP、串口、端口

        /// <summary>
        /// Five sensor slots, each with a port and a name: left, right, front, left width and right
        /// width. All ten strings start null and none is checked against another.
        /// </summary>
        private string leftCom;
        private string leftString;

        private string rightCom;
        private string rightString;

        private string fromtCom;
        private string frontString;

        private string leftWidthCom;
        private string leftWidthString;

        private string rightWidthCom;
        private string rightWidthString;


        /// <summary>
        /// 左侧激光雷达通讯串口
        /// </summary>
        public string LeftCom
        {
            get { return leftCom; }
            set { leftCom = value; }
        }

        /// <summary>
        /// 左侧激光雷达通讯串口名称
        /// </summary>
        public string LeftString
        {
            get { return leftString; }
            set { leftString = value; }
        }
        /// <summary>
        /// 右侧激光雷达通讯串口
        /// </summary>
        public string RightCom
        {
            get { return rightCom; }
            set { rightCom = value; }
        }
        /// <summary>
        /// 右侧激光雷达通讯串口名称
        /// </summary>
        public string RightString
        {
            get { return rightString; }
            set { rightString = value; }
        }
        /// <summary>
        /// Exposes fromtCom as spelled; it pairs with FrontString.
        /// </summary>
        public string FromtCom
        {
            get { return fromtCom; }
            set { fromtCom = value; }
        }
        public string FrontString
        {
            get { return frontString; }
            set { frontString = value; }
        }
        public string LeftWidthCom
        {
            get { return leftWidthCom; }
            set { leftWidthCom = value; }
        }
        public string LeftWidthString
        {
            get { return leftWidthString; }
            set { leftWidthString = value; }
        }
        public string RightWidthCom
        {
            get { return rightWidthCom; }
            set { rightWidthCom = value; }
        }
        public string RightWidthString
        {
            get { return rightWidthString; }
            set { rightWidthString = value; }
        }

        #endregion

    }

   
    /// <summary>
    /// A single serial port and its name, both null until set.
    /// </summary>
    public class MCUdata
    {
        #region MCUdata
        /// <summary>
        /// LED COM
        /// </summary>
        private string ledCom;
        private string ledString;
        /// <summary>
        /// LED COM
        /// </summary>
        public string LEDCOM
        {
            get { return ledCom; }
            set { ledCom = value; }
        }
        /// <summary>
        /// LED串口
        /// </summary>
        public string LEDSTRING
        {
            get { return ledString; }
            set { ledString = value; }
        }
        #endregion
    }


    /// <summary>
    /// The same two-string layout as MCUdata, with its own storage.
    /// </summary>
    public class BAdata
    {
        #region BA
        /// <summary>
        /// LED COM
        /// </summary>

        private string ledCom;
        private string ledString;
        /// <summary>
        /// LED COM
        /// </summary>
        public string LEDCOM
        {
            get { return ledCom; }
            set { ledCom = value; }
        }
        /// <summary>
        /// LED串口
        /// </summary>
        public string LEDSTRING
        {
            get { return ledString; }
            set { ledString = value; }
        }
        #endregion
    }

    /// <summary>
    /// Channel assignments as ints. Each of left, right and front has one entry; each named track
    /// (self-check, whole vehicle, unit, over-height, test) has a number and an effective value;
    /// there are five self-check slots with five effective values and four distances. All start at
    /// 0.
    /// </summary>
    public class CHANELdata
    {
        #region 通道
    
        private int leftZz;//左侧整车
        private int rightZz;//右侧整车
        private int frontZz;

        private int zjgd;//自检轨道
        private int zjgdeffctive;
        private int zzjgd;//整车轨道
        private int zzjgdeffctive;
        private int zzdwgd;//单位车辆（不去补偿）
        private int zzdwgdeffctive;
        private int zzcgd;//超高轨道（限高）
        private int zzcgdeffctive;
        private int zztestgd;//测试轨道
        private int zztestgdeffctive;
        /// <summary>
        /// Nothing here ties ZjGdCount to how many of the Zjgd1–Zjgd5 slots are filled; a count of
        /// 3 with all five slots set is stored as given.
        /// </summary>
        private int zjGdCount;//自检轨道数量
        private int zjtestmode;//0-单路检测，1-3路检测
        private int zjgd1;
        private int zjgd2;
        private int zjgd3;
        private int zjgd4;
        private int zjgd5;

        private int zjeffectivegd1;
        private int zjeffectivegd2;
        private int zjeffectivegd3;
        private int zjeffectivegd4;
        private int zjeffectivegd5;

        /// <summary>
        /// Four distance slots against five channel slots; the class does not tie any distance to a
        /// channel pair.
        /// </summary>
        private int zjdistance1;
        private int zjdistance2;
        private int zjdistance3;
        private int zjdistance4;
        /// <summary>
        /// 左侧车轮
        /// </summary>
        public int LEFTZZ
        {
            get { return leftZz; }
            set { leftZz = value; }
        }
        /// <summary>
        /// 右侧车轮
        /// </summary>
        public int RIGHTZZ
        {
            get { return rightZz; }
            set { rightZz = value; }
        }


        /// <summary>
        /// The front entry beside LEFTZZ and RIGHTZZ, stored separately.
        /// </summary>
        public int FrontZz
        {
            get { return frontZz; }
            set { frontZz = value; }
        }

        public int Zjgd
        {
            set { zjgd = value; }
            get { return zjgd; }
        }
        public int Zjgdeffctive
        {
            set { zjgdeffctive = value; }
            get { return zjgdeffctive; }
        }
        /// <summary>
        /// 整车轨道
        /// </summary>
        public int Zzjgd
        {
            set { zzjgd = value; }
            get { return zzjgd; }
        }
        public int Zzjgdeffctive
        {
            set { zzjgdeffctive = value; }
            get { return zzjgdeffctive; }
        }

        public int Zzdwgd
        {
            set { zzdwgd = value; }
            get { return zzdwgd; }
        }
        public int Zzdwgdeffctive
        {
            set { zzdwgdeffctive = value; }
            get { return zzdwgdeffctive; }
        }
        /// <summary>
        /// 超高
        /// </summary>
        public int Zzcgd
        {
            set { zzcgd = value; }
            get { return zzcgd; }
        }
        public int Zzcgdeffctive
        {
            set { zzcgdeffctive = value; }
            get { return zzcgdeffctive; }
        }

        public int Zztestgd
        {
            set { zztestgd = value; }
            get { return zztestgd; }
        }
        public int Zztestgdeffctive
        {
            set { zztestgdeffctive = value; }
            get { return zztestgdeffctive; }
        }
        /// <summary>
        /// 自检轨道数
        /// </summary>
        public int ZjGdCount
        {
            set { zjGdCount = value; }
            get { return zjGdCount; }
        }
        /// <summary>
        /// 车道类型
        /// </summary>
        public int Zjtestmode
        {
            set { zjtestmode = value; }
            get { return zjtestmode; }
        }

        /// <summary>
        /// 是否使用pt7200-2计算轨道
        /// </summary>
        public bool isCaculateXzj { get; set; }
        /// <summary>
        /// The five numbered channel properties are independent pass-throughs; setting Zjgd1 does
        /// not shift or clear the others.
        /// </summary>
        public int Zjgd1
        {
            set { zjgd1 = value; }
            get { return zjgd1; }
        }
        public int Zjgd2
        {
            set { zjgd2 = value; }
            get { return zjgd2; }
        }
        public int Zjgd3
        {
            set { zjgd3 = value; }
            get { return zjgd3; }
        }
        public int Zjgd4
        {
            set { zjgd4 = value; }
            get { return zjgd4; }
        }
        public int Zjgd5
        {
            set { zjgd5 = value; }
            get { return zjgd5; }
        }

        public int Zjeffectivegd1
        {
            set { zjeffectivegd1 = value; }
            get { return zjeffectivegd1; }
        }
        public int Zjeffectivegd2
        {
            set { zjeffectivegd2 = value; }
            get { return zjeffectivegd2; }
        }
        public int Zjeffectivegd3
        {
            set { zjeffectivegd3 = value; }
            get { return zjeffectivegd3; }
        }
        public int Zjeffectivegd4
        {
            set { zjeffectivegd4 = value; }
            get { return zjeffectivegd4; }
        }
        public int Zjeffectivegd5
        {
            set { zjeffectivegd5 = value; }
            get { return zjeffectivegd5; }
        }

        public int Zjdistance1
        {
            set { zjdistance1 = value; }
            get { return zjdistance1; }
        }
        public int Zjdistance2
        {
            set { zjdistance2 = value; }
            get { return zjdistance2; }
        }
        public int Zjdistance3
        {
            set { zjdistance3 = value; }
            get { return zjdistance3; }
        }
        public int Zjdistance4
        {
            set { zjdistance4 = value; }
            get { return zjdistance4; }
        }
        #endregion
    }
    /// <summary>
    /// Per-side values: three doubles for left, right and front, three int zero points and a filter
    /// point count. All start at 0.0 or 0.
    /// </summary>
    public class forcexs
    {
        private double leftzz;
        private double rightzz;
        private double frontzz;

        private int frontzzzero;
        private int leftzzzero;
        private int rightzzzero;

        /// <summary>
        /// Separate from backgrounddata.FilterPoints; the two values are not linked.
        /// </summary>
        private int filterPoints;
        /// <summary>
        /// 左侧强制轨道
        /// </summary>
        public double Leftzz
        {
            get { return leftzz; }
            set { leftzz = value; }
        }
        /// <summary>
        /// 右侧强制轨道
        /// </summary>
        public double Rightzz
        {
            get { return rightzz; }
            set { rightzz = value; }
        }



        public double Frontzz
        {
            set { frontzz = value; }
            get { return frontzz; }
        }

        public int Frontzzzero
        {
            set { frontzzzero = value; }
            get { return frontzzzero; }
        }
        public int Leftzzzero
        {
            set { leftzzzero = value; }
            get { return leftzzzero; }
        }
        public int Rightzzzero
        {
            set { rightzzzero = value; }
            get { return rightzzzero; }
        }

        public int FilterPoints
        {
            set { filterPoints = value; }
            get { return filterPoints; }
        }
    }

    /// <summary>
    /// Printer settings as two strings that start null.
    /// </summary>
    public class printerConfig
    {
        private string printerName;
        /// <summary>
        /// Held as text, not bool, so "true", "1" or any other text is kept as given, and
        /// interpreting it is left to the reader.
        /// </summary>
        private string isAutoPrint;

        public string PrinterName
        {
            get { return printerName; }
            set { printerName = value; }
        }

        public string IsAutoPrint
        {
            get { return isAutoPrint; }
            set { isAutoPrint = value; }
        }

    }
}
