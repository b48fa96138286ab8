namespace configIni
{
    /// <summary>
    /// 大雷联网 addresses from appConfig.ini and the networking registration code.
    /// </summary>
    public class daleiInterfaceData
    {
        public string Url { get; set; }
        public string hcurl { get; set; }
        public string Lwzcm { get; set; }
    }
}
