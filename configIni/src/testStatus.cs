namespace configIni
{
    /// <summary>
    /// 检测状态 written to statusConfig.ini for the lane software.
    /// </summary>
    public class testStatus
    {
        public string OutlookID { get; set; }
        public string Clph { get; set; }
        public string Hpzl { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
    }
}
