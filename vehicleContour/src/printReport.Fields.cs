/*
 * Holds the state of the partial printReport class, with no logic of its own. It covers wait
 * timing and two wait tables, a status flag, manual edge offsets and scale factors,
 * before-and-after edit text with reason and user, float sample buffers for each side, vehicle
 * dimension values with defaults, and a value type grouping inspection record strings.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using Microsoft.Reporting.WinForms;
using zhInter;
using daLeiInter;
using zalviTo;
using xinDunInter;
using shangRaoInter;
using Dynamometer;
using VCM100login;
using weikeInter;
using gxlzInter;
using anhuiInter;
using ksbInter;
using yzxInter;
using bhInter;
using xlyInter;
using configIni;

namespace vehicleContour
{
    /*打印报告接口的封装类*/
    public partial class printReport
    {
        public int Carwait_Scroll = 0; //车辆滚动等待时间（秒）
        DataTable dt_wait = null;
        DataTable dtrecord_wait = null;
        #region 第三方接口字段
        public bool ref_zt = true;
        #endregion
        /// <summary>
        /// All six manual offsets start at zero.
        /// </summary>
        private int manualLengthleft = 0;
        private int manualLengthright = 0;
        private int manualHeightTop = 0;
        private int manulHeightbottom = 0;
        private int manualWidthTop = 0;
        private int manualWidthbottom = 0;
        private bool isThisGc = false;
        private int selectIndex = 0;
        /// <summary>
        /// manualK and k both start at 1.
        /// </summary>
        private double manualK = 1;
        private double k = 1;
        private string preData = "";
        private string nowData = "";
        private string modifyreason = "";
        private string modifyuser = "";

        private int fileSensorXH = 1;//设备文件类型 device.txt里的数字
        private List<float> databufferLeft = new List<float>();
        /// <summary>
        /// The right-side buffers here and below are static, so every printReport instance shares
        /// one list. The left-side buffers are per instance.
        /// </summary>
        private static List<float> databufferRight = new List<float>();
        private List<float> databufferLeftTop = new List<float>();
        private static List<float> databufferRightTop = new List<float>();
        private List<float> databufferLeftHeight = new List<float>();
        private static List<float> databufferRightHeight = new List<float>();


        /// <summary>
        /// Public vehicleHeight starts at 0. Private vehicleheight, which differs only by letter
        /// case, starts at 3000, so the two are easy to confuse.
        /// </summary>
        public int vehicleLength = 0;
        public int vehicleWidth = 0;
        public int vehicleHeight = 0;
        private int vehicleheight = 3000;

        private int width = 5000;
        private int startlength = 1600;
        private int leftheight = 0;
        private int rightheight = 0;
        private int leftbeforeright = 0;
        /// <summary>
        /// Being a struct, assignment copies every field. All fields are strings that default to
        /// null until set.
        /// </summary>
        public struct dazbzlinf
        {
            public string jylsh;//检验流水号
            public string hpzl;//号牌种类
            public string cllx;//车辆类型
            public string hphm;//号牌号码
            public string clsbdh;//车辆识别代码
            public string cpxh;//车辆产品号
            public string csys;//车身颜色
            public string zbzl;//最大总质量设计值
            public string clzbzl;//最大总质量设计值
            public string zbzlpd;//最大总质量设计值判定
            public string zbzlxz;//最大总质量设计值限制

        }
    }
}
