namespace configIni
{
    /// <summary>
    /// 整备质量: kerb-mass test method and weighing settings from appConfig.ini.
    /// </summary>
    public class zbzlConfigData
    {
        public int TestMethod { get; set; }
        public int StableWeight { get; set; }
        public int StatbleTime { get; set; }
        public int LoadometerXz { get; set; }
        public int Loadometer { get; set; }
        public int DbMakesureStyle { get; set; }
        public bool RemoveDriverWeight { get; set; }
        public bool saveResultToCd { get; set; }
        public bool printDlZbzl { get; set; }
    }
}
