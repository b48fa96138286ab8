/*
 * Holds one test's vehicle data and, under 挂车 names, its trailer's, together with the tolerances
 * used for them. Most values are text. The tolerances are int and the correction switches are
 * bool, so unset numbers read as 0 and unset switches as false.
 */
namespace configIni
{
    /// <summary>
    /// 检测信息 of the vehicle (and its trailer) from carinfo.ini, with the limits read there.
    /// </summary>
    public class carInfo
    {
        public string OutlookID { get; set; }
        public string Plate { get; set; }
        public string TestType { get; set; }
        public string PlateColor { get; set; }
        public string Hpzl { get; set; }
        public string Fdjhm { get; set; }
        public string Ppxh { get; set; }
        public string Jccs { get; set; }
        public string Vin { get; set; }
        public string VehicleType { get; set; }
        public string Owner { get; set; }
        public string TractorPlate { get; set; }
        /// <summary>
        /// The IsTest switches are strings, not bool, so callers compare their text.
        /// </summary>
        public string LwhIsTest { get; set; }
        public string HeaderIsTest { get; set; }
        public string ZjIsTest { get; set; }
        public string MassIsTest { get; set; }
        public string Length { get; set; }
        public string Width { get; set; }
        public string Height { get; set; }
        public string HeaderHeight { get; set; }
        public string VanLength { get; set; }
        public string VanWidth { get; set; }
        public string VanHeight { get; set; }
        public string Zj1 { get; set; }
        public string Zj2 { get; set; }
        public string Zj3 { get; set; }
        public string Zj4 { get; set; }
        public string Mass { get; set; }
        public string TotalMass { get; set; }
        /// <summary>
        /// ActrualMass sits beside Mass and TotalMass. The trailer keeps the same pair as 挂车整备质量
        /// and 挂车实测整备质量.
        /// </summary>
        public string ActrualMass { get; set; }
        /// <summary>
        /// UseXz and the five Wc values have the same names and types as tcpTestBccs, so one maps
        /// onto the other property for property.
        /// </summary>
        public bool UseXz { get; set; }
        public int lengthWc { get; set; }
        public int widthWc { get; set; }
        public int heightWc { get; set; }
        public int zbzlWc { get; set; }
        public int lbWc { get; set; }
        /// <summary>
        /// 主挂联测 is an int, unlike the text IsTest flags above.
        /// </summary>
        public int 主挂联测 { get; set; }
        public string GcTestType { get; set; }
        public string 挂车外观检验号 { get; set; }
        public string 挂车号牌 { get; set; }
        public string 挂车号牌种类 { get; set; }
        public string 挂车车辆类型 { get; set; }
        public string 挂车检测次数 { get; set; }
        public string 挂车厂牌型号 { get; set; }
        public string 挂车发动机号码 { get; set; }
        public string 挂车车主 { get; set; }
        public string 挂车VIN { get; set; }
        public string 挂车长 { get; set; }
        public string 挂车宽 { get; set; }
        public string 挂车高 { get; set; }
        public string 挂车栏板高度 { get; set; }
        public string 挂车轴距1 { get; set; }
        public string 挂车轴距2 { get; set; }
        public string 挂车轴距3 { get; set; }
        public string 挂车轴距4 { get; set; }
        public string 挂车整备质量 { get; set; }
        public string 挂车实测整备质量 { get; set; }
        /// <summary>
        /// The trailer has its own five tolerances, separate from the vehicle's lengthWc to lbWc.
        /// All are ints defaulting to 0.
        /// </summary>
        public int 挂车长度误差 { get; set; }
        public int 挂车宽度误差 { get; set; }
        public int 挂车高度误差 { get; set; }
        public int 挂车整备质量误差 { get; set; }
        public int 挂车栏板高度误差 { get; set; }
        /// <summary>
        /// WB is a bool switch, while WBZL and WBCD alongside it are text.
        /// </summary>
        public bool WB { get; set; }
        public string WBZL { get; set; }
        public string WBCD { get; set; }
    }
}
