/*
 * Adds three static float lists for right-side data to the dataqueryM form, plus a struct whose
 * string fields hold one vehicle's plate, identity, colour, engine number and curb-mass figures.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;//线程
using VCM100login;
using configIni;

namespace vehicleContour
{
    public partial class dataqueryM : Form
    {

        /*右侧队列*/
        static List<float> databufferRight = new List<float>();
        /// <summary>
        /// These lists are static, so every dataqueryM instance shares them.
        /// </summary>
        static List<float> databufferRightTop = new List<float>();
        static List<float> databufferRightHeight = new List<float>();//用于从文件中读取数据并初始化arrayright


        /*参数的结构*/
        public struct dazbzlinf
        {
            public string jylsh;
            public string hpzl;        //号牌种类
            public string cllx;        //车辆类型
            public string hphm;        //车牌号码
            public string clsbdh;        //车辆识别代号
            public string cpxh;        //厂牌型号

            public string csys;        //颜色

            /// <summary>
            /// The mass values and the limit are strings, so they must be parsed before any numeric
            /// comparison.
            /// </summary>
            public string zbzl;        //整备质量
            public string clzbzl;      //测量整备质量
            public string zbzlpd;      //整备质量判断 1，2
            public string zbzlxz;      //整备质量限值

            public string fdjh;         //发动机号

        }

    }
}
