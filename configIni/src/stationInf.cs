/*
 * Holds station, equipment and platform identifiers as text. The only exception is isManu, a bool
 * that defaults to false.
 */
namespace configIni
{
    /// <summary>
    /// 站点信息: station, equipment and platform numbers from appConfig.ini [stationInf].
    /// </summary>
    public class stationInf
    {
        /// <summary>
        /// Each string starts as null, not empty. Nothing here checks format or length, so numbers
        /// such as Jcxdh stay unparsed text.
        /// </summary>
        public string StationName { get; set; }
        public string PlatePrefix { get; set; }
        public string StationAdd { get; set; }
        public string StationTel { get; set; }
        public string EquipName { get; set; }
        public string EquipManu { get; set; }
        public string EquipNumber { get; set; }
        public string Jyjgbh { get; set; }
        public string Jcxdh { get; set; }
        public string Zbzlgwbh { get; set; }
        public string Outlinegwbh { get; set; }
        public string Xtlb { get; set; }
        public string Jkxlh { get; set; }
        public string FrontPictrueBh { get; set; }
        public string BackPictureBh { get; set; }
        public string ZbzlFrontPictureBh { get; set; }
        public string ZbzlBackPictureBh { get; set; }
        /// <summary>
        /// isManu is the one non-text setting in this class.
        /// </summary>
        public bool isManu { get; set; }
        public string Dwjgdm { get; set; }
        public string Cjsqbh { get; set; }
        public string Yhxm { get; set; }
        public string Yhbz { get; set; }
        public string Zdbs { get; set; }
        public string lwsqm { get; set; }
    }
}
