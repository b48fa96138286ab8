namespace configIni
{
    /// <summary>
    /// 车辆计算参数: calculation range, filter and compensation settings for the outline calculation.
    /// </summary>
    public class clyscCs
    {
        public int 计算开始位置 { get; set; }
        public int 计算结束位置 { get; set; }
        public int 开始点数 { get; set; }
        public int 判断限值 { get; set; }
        public double 截止频率 { get; set; }
        public int 滤波宽度 { get; set; }
        public int 滤波点数 { get; set; }
        public int 连接件长度 { get; set; }
        public int 补偿参数 { get; set; }
        public int 三角架结构长度 { get; set; }
        public int 主车补偿参数 { get; set; }
        public int 挂车补偿参数 { get; set; }
        public int 牵引销补偿参数 { get; set; }
    }
}
