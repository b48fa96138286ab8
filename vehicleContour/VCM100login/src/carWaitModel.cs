/*
 * Holds one waiting vehicle as plain get/set properties with no logic of its own. saveCarWait and
 * UpdateCarWait take it, and getCarInfatWaitList returns it.
 */
using System;

namespace SYS_MODEL
{
    /// <summary>
    /// 待检车辆: a vehicle logged in and waiting for its test. Each member is a column of the same
    /// name in the table 待检车辆. CLID is "-2" when a lookup found no vehicle.
    /// </summary>
    public class carWaitModel
    {
        public string CLID { get; set; }
        public string STATIONID { get; set; }
        public string CLHP { get; set; }
        public string Hpzl { get; set; }
        public string CPYS { get; set; }
        public string CLLX { get; set; }
        public string CZ { get; set; }
        public string VIN { get; set; }
        public string Fdjhm { get; set; }
        public string Ppxh { get; set; }
        public string Jccs { get; set; }
        /// <summary>
        /// A DateTime rather than a string, so it holds whatever value is saved, such as
        /// DateTime.Now in the tests.
        /// </summary>
        public DateTime DLSJ { get; set; }
        public bool LWH { get; set; }
        public bool LB { get; set; }
        public bool ZJ { get; set; }
        public bool HX { get; set; }
        public bool ZBZL { get; set; }
        /// <summary>
        /// An int that survives a save and a later update unchanged. In the tests, 2 is written and
        /// 2 is read back.
        /// </summary>
        public int zs { get; set; }
        /// <summary>
        /// A string, although it carries numeric text such as "6000" or "6100" that is compared as
        /// text.
        /// </summary>
        public string LENGTHBZ { get; set; }
        public string WIDTHBZ { get; set; }
        public string HEIGHTBZ { get; set; }
        public string LBBZ { get; set; }
        public string HXLENGTHBZ { get; set; }
        public string HXWIDTHBZ { get; set; }
        public string HXHEIGHTBZ { get; set; }
        public bool UseXz { get; set; }
        /// <summary>
        /// These error values are ints and default to 0 when they are not set.
        /// </summary>
        public int lengthWc { get; set; }
        public int widthWc { get; set; }
        public int heightWc { get; set; }
        public int lbWc { get; set; }
        public int zbzlWc { get; set; }
        public string AtctrualMass { get; set; }
        public string YL1 { get; set; }
        /// <summary>
        /// A free-form string. The tests store "3000////" in it.
        /// </summary>
        public string YL3 { get; set; }
        public string YL4 { get; set; }
        public string YL5 { get; set; }
        public string YL6 { get; set; }
        public string YL7 { get; set; }
        public string YL8 { get; set; }
    }
}
