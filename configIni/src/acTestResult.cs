/*
 * Holds measured results as text for the lane software. acTestResult groups each length, width,
 * height and wheelbase value with its verdict and standard, and adds the kerb mass.
 * acKerbMassTestResult holds a kerb-mass result with its vehicle identifiers.
 */
namespace configIni
{
    /// <summary>
    /// 外廓尺寸结果 written for the lane software: values, percentages, verdicts and standards.
    /// </summary>
    public class acTestResult
    {
        /// <summary>
        /// All properties are strings that start as null. Each measured quantity has parallel
        /// value, percentage, verdict and standard fields, filled separately and not checked
        /// against one another.
        /// </summary>
        public string 长 { get; set; }
        public string 宽 { get; set; }
        public string 高 { get; set; }
        public string 长百分比 { get; set; }
        public string 宽百分比 { get; set; }
        public string 高百分比 { get; set; }
        public string 长判定 { get; set; }
        public string 宽判定 { get; set; }
        public string 高判定 { get; set; }
        public string 长标准 { get; set; }
        public string 宽标准 { get; set; }
        public string 高标准 { get; set; }
        /// <summary>
        /// The wheelbases carry verdict and standard but no percentage field, unlike length, width
        /// and height.
        /// </summary>
        public string 一二轴轴距 { get; set; }
        public string 二三轴轴距 { get; set; }
        public string 三四轴轴距 { get; set; }
        public string 四五轴轴距 { get; set; }
        public string 一二轴轴距判定 { get; set; }
        public string 二三轴轴距判定 { get; set; }
        public string 三四轴轴距判定 { get; set; }
        public string 四五轴轴距判定 { get; set; }
        public string 一二轴轴距标准 { get; set; }
        public string 二三轴轴距标准 { get; set; }
        public string 三四轴轴距标准 { get; set; }
        public string 四五轴轴距标准 { get; set; }
        /// <summary>
        /// The verdict here is 整备质量判定结果, whereas acKerbMassTestResult names it 整备质量判定.
        /// </summary>
        public string 整备质量 { get; set; }
        public string 整备质量百分比 { get; set; }
        public string 整备质量标准 { get; set; }
        public string 整备质量判定结果 { get; set; }
    }

    /// <summary>
    /// 整备质量结果 written for the lane software.
    /// </summary>
    public class acKerbMassTestResult
    {
        public string 整备质量 { get; set; }
        /// <summary>
        /// 整备质量差值 exists only in this class, not in acTestResult.
        /// </summary>
        public string 整备质量差值 { get; set; }
        public string 整备质量百分比 { get; set; }
        public string 整备质量判定 { get; set; }
        public string 检验流水号 { get; set; }
        public string 号牌 { get; set; }
        public string 号牌种类 { get; set; }
        public string 整备质量标准 { get; set; }
    }
}
