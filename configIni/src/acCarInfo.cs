/*
 * Holds vehicle data as plain strings with public getters and setters and no checks. acCarInfo
 * describes one vehicle, with trailer and cargo-box dimensions as extra fields. acQgCarInfo holds
 * a tractor followed by a full trailer record under 挂车 names.
 */
namespace configIni
{
    /// <summary>
    /// 车辆信息 from the lane software's vehicle file.
    /// </summary>
    public class acCarInfo
    {
        /// <summary>
        /// Every property here is a string that starts as null, so readers must handle null as well
        /// as empty text. Numbers such as dimensions, masses, speeds and counts are kept as text
        /// and must be parsed by whoever uses them.
        /// </summary>
        public string 检验流水号 { get; set; }
        public string 车牌号码 { get; set; }
        public string 号牌种类 { get; set; }
        public string 牵引车车牌号码 { get; set; }
        public string 牵引车号牌种类 { get; set; }
        public string 车辆类型 { get; set; }
        public string 车身颜色 { get; set; }
        /// <summary>
        /// These two yes/no flags are text, not bool. Nothing here limits which values they take.
        /// </summary>
        public string 是否外廓尺寸 { get; set; }
        public string 是否整备质量 { get; set; }
        public string 车主单位 { get; set; }
        public string 引车员 { get; set; }
        public string 底盘类型 { get; set; }
        public string 底盘号码 { get; set; }
        public string 发动机号 { get; set; }
        public string 发动机型号 { get; set; }
        public string 厂牌型号 { get; set; }
        public string 最高设计车速 { get; set; }
        public string 最大设计总质量 { get; set; }
        public string 是否新车 { get; set; }
        public string 出厂日期 { get; set; }
        public string 检测线号 { get; set; }
        public string 检测次数 { get; set; }
        /// <summary>
        /// 车轴数 is not tied to the wheelbase fields below. There are four of them, 一二 through 四五, so
        /// at most five axles' spacings fit, and unfilled ones stay null.
        /// </summary>
        public string 车轴数 { get; set; }
        public string 出厂长 { get; set; }
        public string 出厂宽 { get; set; }
        public string 出厂高 { get; set; }
        public string 出厂重量 { get; set; }
        public string 栏板高度 { get; set; }
        /// <summary>
        /// Trailer dimensions here are 挂车出厂长/宽/高, while acQgCarInfo keeps them as 挂车车长/车宽/车高.
        /// Copying between the two classes by matching names misses these.
        /// </summary>
        public string 挂车出厂长 { get; set; }
        public string 挂车出厂宽 { get; set; }
        public string 挂车出厂高 { get; set; }
        public string 货箱出厂长 { get; set; }
        public string 货箱出厂宽 { get; set; }
        public string 货箱出厂高 { get; set; }
        public string 一二轴轴距 { get; set; }
        public string 二三轴轴距 { get; set; }
        public string 三四轴轴距 { get; set; }
        public string 四五轴轴距 { get; set; }
    }

    /// <summary>
    /// 牵引车和挂车信息 from the lane software's vehicle file.
    /// </summary>
    public class acQgCarInfo
    {
        /// <summary>
        /// Compared with acCarInfo, this class names its test flags 是否检测外廓尺寸 and 是否检测整备质量. It adds
        /// 检测类型 and 检验员, and has no 最高设计车速 and no 牵引车 plate fields.
        /// </summary>
        public string 检验流水号 { get; set; }
        public string 车牌号码 { get; set; }
        public string 号牌种类 { get; set; }
        public string 车辆类型 { get; set; }
        public string 车身颜色 { get; set; }
        public string 是否检测外廓尺寸 { get; set; }
        public string 是否检测整备质量 { get; set; }
        public string 车主单位 { get; set; }
        public string 底盘类型 { get; set; }
        public string 底盘号码 { get; set; }
        public string 发动机号 { get; set; }
        public string 发动机型号 { get; set; }
        public string 厂牌型号 { get; set; }
        public string 最大设计总质量 { get; set; }
        public string 是否新车 { get; set; }
        public string 出厂日期 { get; set; }
        public string 检测类型 { get; set; }
        public string 检测线号 { get; set; }
        public string 检测次数 { get; set; }
        public string 车轴数 { get; set; }
        public string 出厂长 { get; set; }
        public string 出厂宽 { get; set; }
        public string 出厂高 { get; set; }
        public string 出厂重量 { get; set; }
        public string 栏板高度 { get; set; }
        public string 货箱出厂长 { get; set; }
        public string 货箱出厂宽 { get; set; }
        public string 货箱出厂高 { get; set; }
        public string 一二轴轴距 { get; set; }
        public string 二三轴轴距 { get; set; }
        public string 三四轴轴距 { get; set; }
        public string 四五轴轴距 { get; set; }
        public string 检验员 { get; set; }
        public string 引车员 { get; set; }
        /// <summary>
        /// 启用GB1589 and 是否主挂一体 are text flags like the others, not bool.
        /// </summary>
        public string 启用GB1589 { get; set; }
        public string 是否主挂一体 { get; set; }
        /// <summary>
        /// From here down every property belongs to the trailer and is kept apart from the tractor
        /// values above. 挂车车辆类型代码 has no tractor counterpart.
        /// </summary>
        public string 挂车检验流水号 { get; set; }
        public string 挂车车牌号码 { get; set; }
        public string 挂车号牌种类 { get; set; }
        public string 挂车车辆类型 { get; set; }
        public string 挂车车辆类型代码 { get; set; }
        public string 挂车车身颜色 { get; set; }
        public string 挂车车主单位 { get; set; }
        public string 挂车底盘类型 { get; set; }
        public string 挂车底盘号码 { get; set; }
        public string 挂车发动机号码 { get; set; }
        public string 挂车发动机型号 { get; set; }
        public string 挂车厂牌型号 { get; set; }
        public string 挂车是否新车 { get; set; }
        public string 挂车出厂日期 { get; set; }
        public string 挂车检测次数 { get; set; }
        public string 挂车检验类型 { get; set; }
        public string 挂车车轴数 { get; set; }
        public string 挂车车长 { get; set; }
        public string 挂车车宽 { get; set; }
        public string 挂车车高 { get; set; }
        public string 挂车整备质量 { get; set; }
        /// <summary>
        /// The trailer has both 挂车整备质量 and 挂车总质量, while the tractor part holds only 最大设计总质量 and
        /// 出厂重量.
        /// </summary>
        public string 挂车总质量 { get; set; }
        public string 挂车一二轴轴距 { get; set; }
        public string 挂车二三轴轴距 { get; set; }
        public string 挂车三四轴轴距 { get; set; }
        public string 挂车四五轴轴距 { get; set; }
    }
}
