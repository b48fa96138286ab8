/*
 * vcmLogin's toModel fills this from a 检测记录 row by member name, converting each non-null column to
 * the member's type. Its save writes every public member back as a column of the same name, so a
 * new member needs a matching column. Members with no column or a null value keep their defaults:
 * null strings, false, DateTime.MinValue.
 */
using System;

namespace SYS_MODEL
{
    /// <summary>
    /// 检测记录: one measured vehicle. Each member is a column of the same name in the table
    /// 检测记录. CLID and LSH are "-2" when a lookup found no record.
    /// </summary>
    public class recordModel
    {
        /// <summary>
        /// setUploadSuccess matches a record by this or by LSH, while deleteCarDetectbyCLID removes
        /// by this alone.
        /// </summary>
        public string CLID { get; set; }
        /// <summary>
        /// vcmLogin also finds this record's 图片 row and 修改记录 rows by this value.
        /// </summary>
        public string LSH { get; set; }
        /// <summary>
        /// The date-range listings keep only rows whose station id equals the one passed in.
        /// </summary>
        public string STATIONID { get; set; }
        /// <summary>
        /// Plate lookups return the matching row with the latest JCSJ. The listings match this as a
        /// substring, so a filter "123" also finds longer plates containing it.
        /// </summary>
        public string CLHP { get; set; }
        public string HPZL { get; set; }
        public string CPYS { get; set; }
        public string CLLX { get; set; }
        public string CZ { get; set; }
        public string VIN { get; set; }
        public string Fdjhm { get; set; }
        public string Ppxh { get; set; }
        public string JCCS { get; set; }
        /// <summary>
        /// Listings keep JCSJ from 0:00 of the start day up to, but not including, 0:00 of the day
        /// after end. So start and end both on day D cover all of day D.
        /// </summary>
        public DateTime JCSJ { get; set; }
        public bool LWH { get; set; }
        public bool LB { get; set; }
        public bool ZJ { get; set; }
        public bool HX { get; set; }
        public bool ZBZL { get; set; }
        public string LENGTH { get; set; }
        public string WIDTH { get; set; }
        public string HEIGHT { get; set; }
        public string LENGTHBZ { get; set; }
        public string WIDTHBZ { get; set; }
        public string HEIGHTBZ { get; set; }
        public string LENGTHWC { get; set; }
        public string WIDTHWC { get; set; }
        public string HEIGHTWC { get; set; }
        public string LENGTHPD { get; set; }
        public string WIDTHPD { get; set; }
        public string HEIGHTPD { get; set; }
        public string LBLEFT { get; set; }
        public string LBRIGHT { get; set; }
        public string LBBZ { get; set; }
        public string LBWC { get; set; }
        public string LBPD { get; set; }
        public string HXLENGTH { get; set; }
        public string HXWIDTH { get; set; }
        public string HXHEIGHT { get; set; }
        public string HXLENGTHBZ { get; set; }
        public string HXWIDTHBZ { get; set; }
        public string HXHEIGHTBZ { get; set; }
        public string HXLENGTHWC { get; set; }
        public string HXWIDTHWC { get; set; }
        public string HXHEIGHTWC { get; set; }
        public string HXLENGTHPD { get; set; }
        public string HXWIDTHPD { get; set; }
        public string HXHEIGHTPD { get; set; }
        public string GB1589ISUSE { get; set; }
        public string GB1589LENGTH { get; set; }
        public string GB1589WIDTH { get; set; }
        public string GB1589HEIGHT { get; set; }
        public string QYCZBZL { get; set; }
        public string GCZBZL { get; set; }
        public string ZCZBZL { get; set; }
        /// <summary>
        /// Listings with result "1" or "-1" compare this with the exact text 合格 or 不合格. Any other
        /// value shows only in the unfiltered listing.
        /// </summary>
        public string PDJG { get; set; }
        public string DLZZBZ { get; set; }
        public string DLCZS { get; set; }
        public string DLYZZLZ { get; set; }
        public string DLYZYLZ { get; set; }
        public string DLYZLZ { get; set; }
        public string DLEZZLZ { get; set; }
        public string DLEZYLZ { get; set; }
        public string DLEZLZ { get; set; }
        public string DLSANZZLZ { get; set; }
        public string DLSANZYLZ { get; set; }
        public string DLSANZLZ { get; set; }
        public string DLSIZZLZ { get; set; }
        public string DLSIZYLZ { get; set; }
        public string DLSIZLZ { get; set; }
        public string DLWUZZLZ { get; set; }
        public string DLWUZYLZ { get; set; }
        public string DLWUZLZ { get; set; }
        public string DLLZZLZ { get; set; }
        public string DLLZYLZ { get; set; }
        public string DLLZLZ { get; set; }
        public string YL1 { get; set; }
        public string YL3 { get; set; }
        public string YL4 { get; set; }
        public string YL5 { get; set; }
        public string YL6 { get; set; }
        public string YL7 { get; set; }
        /// <summary>
        /// getManufactoryDetectedDataset matches the operator filter as a substring of this.
        /// </summary>
        public string YL8 { get; set; }
    }
}
