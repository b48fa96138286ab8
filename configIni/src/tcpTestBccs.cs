namespace configIni
{
    /// <summary>
    /// TCPTEST修正参数 from dataprocess.ini [DATA]: whether to correct and the limits in mm or kg.
    /// </summary>
    public class tcpTestBccs
    {
        public bool UseXz { get; set; }
        public int lengthWc { get; set; }
        public int widthWc { get; set; }
        public int heightWc { get; set; }
        public int zbzlWc { get; set; }
        public int lbWc { get; set; }
    }
}
