namespace SYS_MODEL
{
    /// <summary>
    /// 车辆类型: which items are measured for a vehicle type, each "Y" or "N".
    /// </summary>
    public class cllxModel
    {
        public string LENGTH { get; set; }
        public string WIDTH { get; set; }
        public string HEIGHT { get; set; }
        public string LB { get; set; }
        public string HXLENGTH { get; set; }
        public string HXWIDTH { get; set; }
        public string HXHEIGHT { get; set; }
    }
}
