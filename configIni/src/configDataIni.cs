/*
 * Reads and writes program settings stored in INI files inside the folder given to the
 * constructor. getTcpBccs reads dataprocess.ini, and every other method uses appConfig.ini. Each
 * reader creates a fresh data object and reads one key at a time into a single reused
 * StringBuilder. It turns the text into a value by parsing it with a fallback, by comparing it
 * with a flag text, or by keeping it as a string. Each writer turns fields back into text and
 * writes them one key at a time. Some readers split compound values on commas or semicolons, and a
 * value with too few parts raises an index error that either ends a try block early or escapes to
 * the caller.
 */
using System;
using System.Text;
using ini;
using rod4plus;

namespace configIni
{
    /// <summary>
    /// The class holds only the folder path and the position-name table. Every method builds its
    /// file path by appending a backslash and the file name to the folder, so a folder "bin" gives
    /// "bin\appConfig.ini". The folder is therefore expected without a trailing separator.
    /// </summary>
    public class configDataIni
    {
        /// <summary>
        /// 构造方法，需要传输路径，即程序dll的位置
        /// </summary>
        /// <param name="path"></param>
        public configDataIni(string path)
        {
            // The assignment goes to a static field, so the latest constructor call sets the
            // folder for all instances, including ones created earlier. A null path joins as an
            // empty string, and later paths then become just "\appConfig.ini".
            startuppath = path;
        }

        /// <summary>
        /// 从dataprocess.ini读取用于修正TCPTEST的参数
        /// </summary>
        /// <returns></returns>
        public tcpTestBccs getTcpBccs()
        {
            // This is the only method that reads dataprocess.ini. Each of the five numeric keys
            // has the default text "200" and the fallback 200. A missing key and unparsable text
            // therefore both give 200, and only a stored integer such as "150" changes a value. No
            // range check is made, so "-5" is kept as -5.
            tcpTestBccs configinidata = new tcpTestBccs();
            StringBuilder strBuilder = new StringBuilder();
            // Setting Length pads the builder to 2048 characters, which gives it room for the
            // 2048-character limit passed to every read. The same builder is reused for each key,
            // and each read replaces the text left by the previous key.
            strBuilder.Length = 2048;
            int ivalue = 0;
            // UseXz is true only when the trimmed text is exactly "Y". A missing key reads as "N",
            // and "y" or "Yes" also give false.
            INIIO.GetPrivateProfileString("DATA", "USE", "N", strBuilder, 2048, startuppath + "\\dataprocess.ini");
            configinidata.UseXz = strBuilder.ToString().Trim()=="Y";
            INIIO.GetPrivateProfileString("DATA", "LENGTH", "200", strBuilder, 2048, startuppath + "\\dataprocess.ini");
            // On failure TryParse sets ivalue to 0, but the else branch assigns 200 instead. The
            // other four keys follow the same pattern, so none of them can end up at 0 unless the
            // file stores "0".
            if (int.TryParse(strBuilder.ToString(), out ivalue))
            {
                configinidata.lengthWc = ivalue;
            }
            else
            {
                configinidata.lengthWc = 200;
            }
            INIIO.GetPrivateProfileString("DATA", "WIDTH", "200", strBuilder, 2048, startuppath + "\\dataprocess.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
            {
                configinidata.widthWc = ivalue;
            }
            else
            {
                configinidata.widthWc = 200;
            }
            INIIO.GetPrivateProfileString("DATA", "HEIGHT", "200", strBuilder, 2048, startuppath + "\\dataprocess.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
            {
                configinidata.heightWc = ivalue;
            }
            else
            {
                configinidata.heightWc = 200;
            }
            INIIO.GetPrivateProfileString("DATA", "ZBZL", "200", strBuilder, 2048, startuppath + "\\dataprocess.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
            {
                configinidata.zbzlWc = ivalue;
            }
            else
            {
                configinidata.zbzlWc = 200;
            }
            INIIO.GetPrivateProfileString("DATA", "LB", "200", strBuilder, 2048, startuppath + "\\dataprocess.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
            {
                configinidata.lbWc = ivalue;
            }
            else
            {
                configinidata.lbWc = 200;
            }

            return configinidata;
        }

        /// <summary>
        /// 读取sql数据
        /// </summary>
        /// <returns></returns>
        public sqldata getsqldata()
        {
            // Reads four values from section sqldata, each with an empty default, so a missing
            // file or section gives four empty strings rather than null. Only the server value is
            // trimmed, and the other three are kept exactly as read.
            sqldata configinidata = new sqldata();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;

            INIIO.GetPrivateProfileString("sqldata", "serverIP", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.SERVERIP = strBuilder.ToString().Trim();

            INIIO.GetPrivateProfileString("sqldata", "name", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.NAME = strBuilder.ToString();

            INIIO.GetPrivateProfileString("sqldata", "user", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.USER = strBuilder.ToString();

            // The password is read and returned as plain text. savesqldata writes it back to the
            // same key in the same form.
            INIIO.GetPrivateProfileString("sqldata", "password", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.PASSWORD = strBuilder.ToString();
            return configinidata;
        }

        /// <summary>
        /// 读取特定位置激光雷达信息
        /// </summary>
        /// <param name="position">激光位置</param>
        /// <returns></returns>
        public LaserInfo getlaserinfo( LaserPosition position)
        {
            // Key names are built by prefixing the position text to a fixed suffix. For example, a
            // position whose integer value is 1 indexes "RIGHT", and the method then reads
            // "RIGHTXH", "RIGHTDIR" and so on from section laserdata.
            int ivalue;
            int laserXh,sickrevolution, direction;
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;
            LaserInfo laserinfo = new LaserInfo();
            // A position whose integer value is below 0 or above 2 throws IndexOutOfRangeException
            // here, before any key is read.
            string strposition = laserPositionString[(int)position];
            // Any integer is cast to LASERXH, including a number that matches no member. A missing
            // key reads as "0", so only unparsable text reaches the SICK fallback.
            INIIO.GetPrivateProfileString("laserdata", string.Format("{0}XH", strposition), "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out laserXh))
                laserinfo.laserXh = (LASERXH)laserXh;
            else
                laserinfo.laserXh = LASERXH.SICK;
            // The cast rule is the same as for XH. A missing key gives the Direction value 0, and
            // only non-numeric text gives DIR_LEFT.
            INIIO.GetPrivateProfileString("laserdata", string.Format("{0}DIR", strposition), "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out direction))
                laserinfo.laserDir = (Direction)direction;
            else
                laserinfo.laserDir = Direction.DIR_LEFT;
            // A missing key gives the SICKREVOLUTION value 0. Only non-numeric text gives
            // SICKREV_25.
            INIIO.GetPrivateProfileString("laserdata", string.Format("{0}SICKREVOLUTION", strposition), "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out sickrevolution))
                laserinfo.laserSickRevolution = (SICKREVOLUTION)sickrevolution;
            else
                laserinfo.laserSickRevolution = SICKREVOLUTION.SICKREV_25;

            // IPORCOM and PORT default to the text "null", and ToUpper turns it into "NULL". A
            // missing key therefore gives "NULL" rather than an empty string. Stored text is
            // upper-cased as well, so "com3" comes back as "COM3".
            INIIO.GetPrivateProfileString("laserdata", string.Format("{0}IPORCOM", strposition), "null", strBuilder, 2048, startuppath + "\\appConfig.ini");
            laserinfo.laserIpOrCom = strBuilder.ToString().ToUpper();
            INIIO.GetPrivateProfileString("laserdata", string.Format("{0}PORT", strposition), "null", strBuilder, 2048, startuppath + "\\appConfig.ini");
            laserinfo.laserPort = strBuilder.ToString().ToUpper();
            // KEY has an empty default and is lower-cased, so a stored "AbC" comes back as "abc".
            // saveLaserInfo writes the lowered form back when it is called with this object.
            INIIO.GetPrivateProfileString("laserdata", string.Format("{0}KEY", strposition), "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            laserinfo.md5key = strBuilder.ToString().ToLower();
            // LEANINDEX, the four edge values and DIRTYPOINTCOUNT share one rule: a missing key
            // reads as "0", and unparsable text also gives 0. Negative numbers such as "-30" pass
            // TryParse and are kept.
            INIIO.GetPrivateProfileString("laserdata", string.Format("{0}LEANINDEX", strposition), "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                laserinfo.laserLeanIndex =  ivalue;
            else
                laserinfo.laserLeanIndex = 0;
            INIIO.GetPrivateProfileString("laserdata", string.Format("{0}EDGEX1", strposition), "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                laserinfo.edgeX1 = ivalue;
            else
                laserinfo.edgeX1 = 0;
            INIIO.GetPrivateProfileString("laserdata", string.Format("{0}EDGEX2", strposition), "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                laserinfo.edgeX2 = ivalue;
            else
                laserinfo.edgeX2 = 0;
            INIIO.GetPrivateProfileString("laserdata", string.Format("{0}EDGEY1", strposition), "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                laserinfo.edgeY1 = ivalue;
            else
                laserinfo.edgeY1 = 0;
            INIIO.GetPrivateProfileString("laserdata", string.Format("{0}EDGEY2", strposition), "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                laserinfo.edgeY2 = ivalue;
            else
                laserinfo.edgeY2 = 0;
            INIIO.GetPrivateProfileString("laserdata", string.Format("{0}DIRTYPOINTCOUNT", strposition), "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                laserinfo.dirtyPointCount = ivalue;
            else
                laserinfo.dirtyPointCount = 0;

            return laserinfo;
        }

        /// <summary>
        /// 保存特定位置激光雷达信息
        /// </summary>
        /// <param name="position">激光位置</param>
        /// <param name="laserinfo">激光信息</param>
        public bool saveLaserInfo(LaserPosition position , LaserInfo laserinfo)
        {
            // Writes the same twelve laserdata keys that getlaserinfo reads, with the same
            // position prefix and the same index rule for the position. The enums are stored as
            // their integer values, so the reader's casts restore them. For example, a laserDir
            // whose value is 1 is written as "1".
            string strposition = laserPositionString[(int)position];
            INIIO.WritePrivateProfileString("laserdata", string.Format("{0}XH", strposition), ((int)laserinfo.laserXh).ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("laserdata", string.Format("{0}DIR", strposition), ((int)laserinfo.laserDir).ToString(), startuppath + "\\appConfig.ini");
            // The address, port and key strings are written unchanged. Because getlaserinfo
            // upper-cases the first two and lower-cases the key, a save followed by a read can
            // change their case but not their letters.
            INIIO.WritePrivateProfileString("laserdata", string.Format("{0}IPORCOM", strposition), laserinfo.laserIpOrCom, startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("laserdata", string.Format("{0}PORT", strposition), laserinfo.laserPort , startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("laserdata", string.Format("{0}KEY", strposition), laserinfo.md5key, startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("laserdata", string.Format("{0}SICKREVOLUTION", strposition), ((int)laserinfo.laserSickRevolution).ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("laserdata", string.Format("{0}LEANINDEX", strposition), laserinfo.laserLeanIndex.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("laserdata", string.Format("{0}EDGEX1", strposition), laserinfo.edgeX1.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("laserdata", string.Format("{0}EDGEX2", strposition), laserinfo.edgeX2.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("laserdata", string.Format("{0}EDGEY1", strposition), laserinfo.edgeY1.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("laserdata", string.Format("{0}EDGEY2", strposition), laserinfo.edgeY2.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("laserdata", string.Format("{0}DIRTYPOINTCOUNT", strposition), laserinfo.dirtyPointCount.ToString(), startuppath + "\\appConfig.ini");
            // There is no try block, so an exception from a write reaches the caller. The method
            // returns true whenever it returns.
            return true;
        }

        /// <summary>
        /// 大雷联网所需的ip地址
        /// </summary>
        /// <returns></returns>
        public daleiInterfaceData getdaleidata()
        {
            // Both keys come from the section named in the calls, share one non-empty default and
            // are trimmed. A file that lacks both keys therefore gives two equal strings.
            daleiInterfaceData configinidata = new daleiInterfaceData();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;

            INIIO.GetPrivateProfileString("大雷联网", "url", "http://192.168.10.100:8091/OutlineService.asmx", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.Url = strBuilder.ToString().Trim();


            INIIO.GetPrivateProfileString("大雷联网", "hcurl", "http://192.168.10.100:8091/OutlineService.asmx", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.hcurl = strBuilder.ToString().Trim();
            return configinidata;
        }

        /// <summary>
        /// 保存sql数据库的参数
        /// </summary>
        /// <param name="configinidata"></param>
        /// <returns></returns>
        public bool savesqldata(sqldata configinidata)
        {
            // The result reports only whether a write threw an exception. The value returned by
            // each WritePrivateProfileString call is not examined, so true does not prove that the
            // file changed.
            try
            {
                INIIO.WritePrivateProfileString("sqldata", "serverIP", configinidata.SERVERIP, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("sqldata", "name", configinidata.NAME, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("sqldata", "user", configinidata.USER, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("sqldata", "password", configinidata.PASSWORD, startuppath + "\\appConfig.ini");
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 获取背景车参数
        /// </summary>
        /// <returns></returns>
        public backgrounddata getbackgroudConfigIni()
        {
            // Fills one backgrounddata object from section background, plus four keys from section
            // measure. There is no try block, so the int.Parse calls and the three-part color
            // splits below can throw out of the method, and the caller then gets no object. Most
            // numeric keys use TryParse, and their fallback values differ from key to key.
            float fvalue = 0;
            int ivalue = 0;
            byte byvalue = 0;
            backgrounddata configinidata = new backgrounddata();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;
            // Only the mode text is trimmed. The three sensor strings are stored as read.
            INIIO.GetPrivateProfileString("background", "laserMode", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LASERMODE = strBuilder.ToString().Trim();

            INIIO.GetPrivateProfileString("background", "leftLaserSensor", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LEFTLASERSENSOR = strBuilder.ToString();
   
            INIIO.GetPrivateProfileString("background", "rightLaserSensor", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.RIGHTLASERSENSOR = strBuilder.ToString();
           
            INIIO.GetPrivateProfileString("background", "frontLaserSensor", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.FRONTLASERSENSOR = strBuilder.ToString();


            // The TryParse result is not checked. TryParse leaves ivalue at 0 on failure, so a
            // missing key or bad text gives WIDTH 0.
            INIIO.GetPrivateProfileString("background", "width", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            int.TryParse(strBuilder.ToString().Trim(), out ivalue);
            configinidata.WIDTH = ivalue;


            // width2left and width2right have the default "0" and fall back to 0, so any
            // non-integer text gives 0.
            INIIO.GetPrivateProfileString("background", "width2left", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.WIDTH2LEFT = ivalue;
            else
                configinidata.WIDTH2LEFT = 0;

            INIIO.GetPrivateProfileString("background", "width2right", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.WIDTH2RIGHT = ivalue;
            else
                configinidata.WIDTH2RIGHT = 0;

            // Here a missing key and bad text give different results. With no key, the default
            // "2000" parses to 2000, but stored text such as "2m" falls back to 0.
            // rightwidthheight below follows the same rule.
            INIIO.GetPrivateProfileString("background", "leftwidthheight", "2000", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.LEFTWIDTHHEIGHT = ivalue;
            else
                configinidata.LEFTWIDTHHEIGHT = 0;

            INIIO.GetPrivateProfileString("background", "rightwidthheight", "2000", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.RIGHTWIDTHHEIGHT = ivalue;
            else
                configinidata.RIGHTWIDTHHEIGHT = 0;

            // widthtestmethod falls back to 0 for both a missing key and unparsable text.
            INIIO.GetPrivateProfileString("background", "widthtestmethod", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.WIDTHTESTMETHOD = ivalue;
            else
                configinidata.WIDTHTESTMETHOD = 0;


            // From here several keys have an empty default. For those keys, a missing key and bad
            // text both reach the else branch and give its value.
            INIIO.GetPrivateProfileString("background", "startDistance", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.STARTDISTANCE = ivalue;
            else
                configinidata.STARTDISTANCE = 0;

            INIIO.GetPrivateProfileString("background", "startlength", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.STARTLENGTH = ivalue;
            else
                configinidata.STARTLENGTH = 0;

            INIIO.GetPrivateProfileString("background", "leftBackGroundStart", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.LeftBackGroundStart = ivalue;
            else
                configinidata.LeftBackGroundStart = 0;

            INIIO.GetPrivateProfileString("background", "rightBackGroundStart", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.RightBackGroundStart = ivalue;
            else
                configinidata.RightBackGroundStart = 0;

            INIIO.GetPrivateProfileString("background", "FrontBackGroundStart", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.FrontBackGroundStart = ivalue;
            else
                configinidata.FrontBackGroundStart = 0;

            // FrontBackGroundEnd is one of the keys whose default and fallback agree, so it
            // becomes 2500 unless the file holds an integer.
            INIIO.GetPrivateProfileString("background", "FrontBackGroundEnd", "2500", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.FrontBackGroundEnd = ivalue;
            else
                configinidata.FrontBackGroundEnd = 2500;

            // The default "2" and the fallback 2 agree, as do the "500" and 500 of the next key.
            INIIO.GetPrivateProfileString("background", "检测开始点数", "2", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.StartPoints = ivalue;
            else
                configinidata.StartPoints = 2;

            INIIO.GetPrivateProfileString("background", "检测过程长度误差", "500", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.ProcessLengthWc = ivalue;
            else
                configinidata.ProcessLengthWc = 500;

            // LeftBeforeRight has an empty default, so it is 0 unless an integer is stored.
            INIIO.GetPrivateProfileString("background", "leftBeforeRight", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.LeftBeforeRight = ivalue;
            else
                configinidata.LeftBeforeRight = 0;

            // These four keys come from section measure, not background. MEASUREMODE keeps the raw
            // text.
            INIIO.GetPrivateProfileString("measure", "measuremode", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.MEASUREMODE = strBuilder.ToString();

            // int.Parse throws FormatException on non-numeric text such as "Y", or on a key stored
            // with an empty value. Because this method has no try block, the whole read then
            // fails. A missing key is harmless, since its default "0" parses to 0. The next two
            // keys follow the same rule.
            INIIO.GetPrivateProfileString("measure", "联网模式", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.NetMode = int.Parse(strBuilder.ToString());

            INIIO.GetPrivateProfileString("measure", "待检车辆信息", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.carinf = int.Parse(strBuilder.ToString());

            INIIO.GetPrivateProfileString("measure", "area", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.Area = int.Parse(strBuilder.ToString());

            INIIO.GetPrivateProfileString("background", "voice", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.VOICE = strBuilder.ToString();

            INIIO.GetPrivateProfileString("background", "zj", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.Zj = strBuilder.ToString();

            INIIO.GetPrivateProfileString("background", "zz", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.Zz = strBuilder.ToString();

            // AngleXz compares the untrimmed text with "Y". A missing key reads as empty, which
            // gives false.
            INIIO.GetPrivateProfileString("background", "角度修正", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.AngleXz = (strBuilder.ToString() == "Y");

            INIIO.GetPrivateProfileString("background", "height", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.Height = strBuilder.ToString();

            INIIO.GetPrivateProfileString("background", "GB1589", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.Gb1589 = strBuilder.ToString();

            INIIO.GetPrivateProfileString("background", "picture2Dsaved", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.Picture2Dsaved = strBuilder.ToString();

            // The empty default means a missing key and bad text both give 800. The value is 0
            // only if the file stores "0".
            INIIO.GetPrivateProfileString("background", "挂车气管位置", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.GcQgDistance = ivalue;
            else
                configinidata.GcQgDistance = 800;

            // WaitZzFinishedTime follows the same rule as the previous key, with the value 20.
            INIIO.GetPrivateProfileString("background", "等待轴重完成时间", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.WaitZzFinishedTime = ivalue;
            else
                configinidata.WaitZzFinishedTime = 20;

            // The two picture-timing values and the length-calculation style become 0 when the key
            // is missing or not an integer.
            INIIO.GetPrivateProfileString("background", "车尾拍照时机", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.BackPictureCaptureTime = ivalue;
            else
                configinidata.BackPictureCaptureTime = 0;

            INIIO.GetPrivateProfileString("background", "车头拍照时机", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.FrontPictureCaptureTime = ivalue;
            else
                configinidata.FrontPictureCaptureTime = 0;

            INIIO.GetPrivateProfileString("background", "长度计算方式", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.LengthCalculateStyle = ivalue;
            else
                configinidata.LengthCalculateStyle = 0;

            // GlassesLength has an empty default, so it is 2000 unless an integer is stored.
            INIIO.GetPrivateProfileString("background", "后视镜范围", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.GlassesLength = ivalue;
            else
                configinidata.GlassesLength =2000;

            // Both protrusion limits have defaults that match their fallbacks, 8 and 2000, so only
            // a stored integer changes them.
            INIIO.GetPrivateProfileString("background", "大车突出物限值", "8", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.TrackPointsXz = ivalue;
            else
                configinidata.TrackPointsXz = 8;

            INIIO.GetPrivateProfileString("background", "大车突出物高度限值", "2000", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.TrackPointsHeightXz = ivalue;
            else
                configinidata.TrackPointsHeightXz = 2000;

            INIIO.GetPrivateProfileString("background", "挂车测量方式", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.GcTestStyle = ivalue;
            else
                configinidata.GcTestStyle = 0;

            INIIO.GetPrivateProfileString("background", "报表样式", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.ReportStyle = ivalue;
            else
                configinidata.ReportStyle = 0;

            // UseLzrTestWidth needs the trimmed text to be exactly "Y". The default "N" gives
            // false.
            INIIO.GetPrivateProfileString("background", "增加雷达测宽度", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.UseLzrTestWidth = strBuilder.ToString().Trim() == "Y";

            INIIO.GetPrivateProfileString("background", "设备型号", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.SensorXH = ivalue;
            else
                configinidata.SensorXH = 0;

            // IsDisplayResult defaults to 1 on both paths. Startheightxz and ENDHEIGHTXZ below
            // default to 200 on both paths.
            INIIO.GetPrivateProfileString("background", "显示结果", "1", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.IsDisplayResult = ivalue;
            else
                configinidata.IsDisplayResult = 1;

            INIIO.GetPrivateProfileString("background", "起始高度", "200", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.Startheightxz = ivalue;
            else
                configinidata.Startheightxz = 200;

            INIIO.GetPrivateProfileString("background", "高度限值", "200", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.ENDHEIGHTXZ = ivalue;
            else
                configinidata.ENDHEIGHTXZ = 200;

            // WidthCaculate is 150 unless an integer is stored.
            INIIO.GetPrivateProfileString("background", "宽度计算范围", "150", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.WidthCaculate = ivalue;
            else
                configinidata.WidthCaculate = 150;

            INIIO.GetPrivateProfileString("background", "生成日志", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.SaveLog = ivalue;
            else
                configinidata.SaveLog = 0;

            // The split yields the parts in red, green, blue order. Indices 0 to 2 are read with
            // no length check, so a value with fewer than three parts, such as "10,20", throws
            // IndexOutOfRangeException out of the method. A part outside 0 to 255 fails
            // byte.TryParse and gives 0, so "300,128,64" gives 0, 128, 64. Parts after the third
            // are ignored.
            INIIO.GetPrivateProfileString("background", "二维图背景色", "255,255,255", strBuilder, 2048, startuppath + "\\appConfig.ini");
            string[] value = strBuilder.ToString().Trim().Split(',');
            if (byte.TryParse(value[0], out byvalue))
                configinidata.Backred = byvalue;
            else
                configinidata.Backred = 0;
            if (byte.TryParse(value[1], out byvalue))
                configinidata.Backgreen = byvalue;
            else
                configinidata.Backgreen = 0;
            if (byte.TryParse(value[2], out byvalue))
                configinidata.Backblue = byvalue;
            else
                configinidata.Backblue = 0;

            // The foreground uses the same three-part rule, but an unparsable part falls back to
            // 255 instead of 0. For example, "a,0,0" gives 255, 0, 0, while the default "0,0,0"
            // gives three zeros.
            INIIO.GetPrivateProfileString("background", "二维图前景色", "0,0,0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            value = strBuilder.ToString().Trim().Split(',');
            if (byte.TryParse(value[0], out byvalue))
                configinidata.Frontred = byvalue;
            else
                configinidata.Frontred = 255;
            if (byte.TryParse(value[1], out byvalue))
                configinidata.Frontgreen = byvalue;
            else
                configinidata.Frontgreen = 255;
            if (byte.TryParse(value[2], out byvalue))
                configinidata.Frontblue = byvalue;
            else
                configinidata.Frontblue = 255;

            // Autostarttest and AutoUpload are true only for a trimmed "Y". A missing key reads as
            // "N".
            INIIO.GetPrivateProfileString("background", "自动开始测量", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.Autostarttest = strBuilder.ToString().Trim() == "Y";

            INIIO.GetPrivateProfileString("background", "自动上传结果", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.AutoUpload = strBuilder.ToString().Trim() == "Y";

            // LED型号 has the default "1", but bad text gives 0.
            INIIO.GetPrivateProfileString("background", "LED型号", "1", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.Ledxh = ivalue;
            else
                configinidata.Ledxh = 0;

            // SickFrequency is 0 when the key is missing or not an integer.
            INIIO.GetPrivateProfileString("background", "SickFrequency", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.SickFrequency = ivalue;
            else
                configinidata.SickFrequency = 0;

            INIIO.GetPrivateProfileString("background", "IsFrontUseLms5xx", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.IsFrontUseLms5xx = strBuilder.ToString().Trim() == "Y";

            // The default "Y" makes EnableFilter true when the key is missing. Any other stored
            // text turns it off.
            INIIO.GetPrivateProfileString("background", "滤波", "Y", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.EnableFilter = strBuilder.ToString().Trim() == "Y";

            // A missing 滤波范围 gives 100 and a missing 滤波点数 gives 1, but bad text gives 0 for both.
            INIIO.GetPrivateProfileString("background", "滤波范围", "100", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.FilterArea = ivalue;
            else
                configinidata.FilterArea = 0;

            INIIO.GetPrivateProfileString("background", "滤波点数", "1", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.FilterPoints = ivalue;
            else
                configinidata.FilterPoints = 0;

            // float.TryParse reads the default "0.1" as a float, and widening that float to the
            // field gives about 0.10000000149, not exactly 0.1. Unparsable text gives 0.7, so a
            // missing key and a bad value lead to different results.
            INIIO.GetPrivateProfileString("background", "滤除手柄参数", "0.1", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (float.TryParse(strBuilder.ToString().Trim(), out fvalue))
                configinidata.filterRemoveSbCs = fvalue;
            else
                configinidata.filterRemoveSbCs = 0.7;

            // Both manual-correction flags need a trimmed "Y".
            INIIO.GetPrivateProfileString("background", "允许人工修正", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.EnableManual = strBuilder.ToString().Trim() == "Y";

            INIIO.GetPrivateProfileString("background", "主界面人工修正", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.mainFormEnableManual = strBuilder.ToString().Trim() == "Y";

            // The TryParse result is not checked, so bad text leaves ivalue at 0 and correct_limit
            // becomes 0.
            INIIO.GetPrivateProfileString("background", "人工修正限值", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            int.TryParse(strBuilder.ToString().Trim(), out ivalue);
            configinidata.correct_limit = ivalue;

            // Both capture delays are 10 unless an integer is stored.
            INIIO.GetPrivateProfileString("background", "frontCapDelayTime", "10", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.frontCapDelayTime = ivalue;
            else
                configinidata.frontCapDelayTime = 10;

            INIIO.GetPrivateProfileString("background", "backCapDelayTime", "10", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.backCapDelayTime = ivalue;
            else
                configinidata.backCapDelayTime = 10;

            // Each of these flags needs a trimmed "Y", and a missing key reads as "N".
            INIIO.GetPrivateProfileString("background", "压缩照片", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.isCompressPic = strBuilder.ToString().Trim() == "Y";

            INIIO.GetPrivateProfileString("background", "前雷达测量距离短", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.IsFrontShort = strBuilder.ToString().Trim() == "Y";

            // PicWidth and PicHeight keep 500 and 300 unless the file holds integers.
            INIIO.GetPrivateProfileString("background", "压缩照片宽", "500", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.PicWidth = ivalue;
            else
                configinidata.PicWidth = 500;

            INIIO.GetPrivateProfileString("background", "压缩照片高", "300", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.PicHeight = ivalue;
            else
                configinidata.PicHeight = 300;

            // These flags follow the same trimmed "Y" rule.
            INIIO.GetPrivateProfileString("background", "锁止剔除项", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.IsLockRemoveItems = strBuilder.ToString().Trim() == "Y";

            INIIO.GetPrivateProfileString("background", "出门架时上传拍前照指令", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.isSendFrontCapAtEnd = strBuilder.ToString().Trim() == "Y";

            INIIO.GetPrivateProfileString("background", "简化计算量", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.simpleCaculate = strBuilder.ToString().Trim() == "Y";

            // simpleCaculateXz is 2250 on both the missing and the bad path.
            INIIO.GetPrivateProfileString("background", "简化计算量限值", "2250", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.simpleCaculateXz = ivalue;
            else
                configinidata.simpleCaculateXz = 2250;

            // The keys below are the ones the settings program writes; a missing key or a value
            // that is not a number gives the default.
            INIIO.GetPrivateProfileString("background", "尾板长度", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.wblength = ivalue;
            else
                configinidata.wblength = 0;

            // The flag and the coefficient that follows are read separately. A missing coefficient
            // gives 80 whatever the flag holds.
            INIIO.GetPrivateProfileString("background", "压缩照片质量", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.isChangePicSize = strBuilder.ToString().Trim() == "Y";

            INIIO.GetPrivateProfileString("background", "压缩照片质量系数", "80", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.PicSize = ivalue;
            else
                configinidata.PicSize = 80;

            // These two flags need a trimmed "Y".
            INIIO.GetPrivateProfileString("background", "不显示设置按钮", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.isHideButtons = strBuilder.ToString().Trim() == "Y";

            INIIO.GetPrivateProfileString("background", "复检更新结果", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.fjUpdateResult = strBuilder.ToString().Trim() == "Y";

            // PictureReSendTimes is 0 when the key is missing or not an integer.
            INIIO.GetPrivateProfileString("background", "拍照指令重发次数", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString().Trim(), out ivalue))
                configinidata.PictureReSendTimes = ivalue;
            else
                configinidata.PictureReSendTimes = 0;


            return configinidata;
        }

        /// <summary>
        /// Writes only six of the background keys that getbackgroudConfigIni reads, with numbers
        /// converted by ToString. Every other key in the section keeps what the file already holds.
        /// false is returned only when a write throws.
        /// </summary>
        public bool writeBackgroundConfig(backgrounddata equipconfig)
        {
            try
            {
                INIIO.WritePrivateProfileString("background", "laserMode", equipconfig.LASERMODE, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("background", "leftLaserSensor", equipconfig.LEFTLASERSENSOR, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("background", "rightLaserSensor", equipconfig.RIGHTLASERSENSOR, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("background", "frontLaserSensor", equipconfig.FRONTLASERSENSOR, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("background", "width", equipconfig.WIDTH.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("background", "startDistance", equipconfig.STARTDISTANCE.ToString(), startuppath + "\\appConfig.ini");
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the IP text and the port as decimal text to section UDP. getUdpInfConfigIni reads
        /// both keys back.
        /// </summary>
        public bool writeUdpInf(udpServerInf equipconfig)
        {
            try
            {
                INIIO.WritePrivateProfileString("UDP", "IP", equipconfig.Udpip, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("UDP", "PORT", equipconfig.Udpport.ToString(), startuppath + "\\appConfig.ini");
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The IP text is trimmed. The port falls back to 8001 both when the key is missing and
        /// when the text is not an integer, so "80a" gives 8001.
        /// </summary>
        public udpServerInf getUdpInfConfigIni()
        {
            float fvalue = 0;
            int ivalue = 0;
            udpServerInf configinidata = new udpServerInf();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;

            INIIO.GetPrivateProfileString("UDP", "IP", "127.0.0.1", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.Udpip = strBuilder.ToString().Trim();

            INIIO.GetPrivateProfileString("UDP", "PORT", "8001", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.Udpport = ivalue;
            else
                configinidata.Udpport = 8001;

            return configinidata;
        }

        /// <summary>
        /// Reads ten text values from section IP, all with empty defaults. Ports stay as strings
        /// and are not parsed. Only the left sensor address is trimmed.
        /// </summary>
        public IPdata getIPConfigIni()
        {
            float fvalue = 0;
            int ivalue = 0;
            IPdata configinidata = new IPdata();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;

            INIIO.GetPrivateProfileString("IP", "leftLaserSensorIP", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LEFTLASERSENSORIP = strBuilder.ToString().Trim();

            INIIO.GetPrivateProfileString("IP", "rightLaserSensorIP", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.RIGHTLASERSENSORIP = strBuilder.ToString();

            INIIO.GetPrivateProfileString("IP", "frontLaserSensorIP", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.FRONTLASERSENSORIP = strBuilder.ToString();

            INIIO.GetPrivateProfileString("IP", "leftLaserPort", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.Leftlaserport = strBuilder.ToString();

            INIIO.GetPrivateProfileString("IP", "rightLaserPort", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.Rightlaserport = strBuilder.ToString();

            INIIO.GetPrivateProfileString("IP", "frontLaserPort", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.Frontlaserport = strBuilder.ToString();

            INIIO.GetPrivateProfileString("IP", "LEDIP", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LEDIP = strBuilder.ToString();

            INIIO.GetPrivateProfileString("IP", "LEDport", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LEDPORT = strBuilder.ToString();

            INIIO.GetPrivateProfileString("IP", "cameraIP", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.CAMERAIP = strBuilder.ToString();

            INIIO.GetPrivateProfileString("IP", "cameraPort", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.CAMERAPORT = strBuilder.ToString();

            return configinidata;
        }

        /// <summary>
        /// Writes the same ten keys that getIPConfigIni reads. false is returned only when a write
        /// throws.
        /// </summary>
        public bool writeIPConfig(IPdata equipconfig)
        {
            try
            {
                INIIO.WritePrivateProfileString("IP", "leftLaserSensorIP", equipconfig.LEFTLASERSENSORIP, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("IP", "rightLaserSensorIP", equipconfig.RIGHTLASERSENSORIP, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("IP", "frontLaserSensorIP", equipconfig.FRONTLASERSENSORIP, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("IP", "leftLaserPort", equipconfig.Leftlaserport, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("IP", "rightLaserPort", equipconfig.Rightlaserport, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("IP", "frontLaserPort", equipconfig.Frontlaserport, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("IP", "LEDIP", equipconfig.LEDIP, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("IP", "LEDport", equipconfig.LEDPORT, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("IP", "cameraIP", equipconfig.CAMERAIP, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("IP", "cameraPort", equipconfig.CAMERAPORT, startuppath + "\\appConfig.ini");
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Section LED has its own LEDIP and LEDport keys. They are separate from the keys of the
        /// same names in section IP that getIPConfigIni reads, so the two pairs can hold different
        /// values.
        /// </summary>
        public leddata getLEDConfigIni()
        {
            float fvalue = 0;
            int ivalue = 0;
            leddata configinidata = new leddata();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;

            INIIO.GetPrivateProfileString("LED", "LED屏", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            // LED is true only for the exact text "是". "Y", which other flags in this class
            // accept, gives false here.
            if (strBuilder.ToString() == "是")
                configinidata.LED = true;
            else
                configinidata.LED = false;

            INIIO.GetPrivateProfileString("LED", "LED通讯", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LEDTYPE = strBuilder.ToString();

            INIIO.GetPrivateProfileString("LED", "LED串口", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LEDCOM = strBuilder.ToString();

            // The comma-separated default is kept whole and is not split by this method.
            INIIO.GetPrivateProfileString("LED", "LED配置字", "9600,N,8,1", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LEDSTRING = strBuilder.ToString();

            INIIO.GetPrivateProfileString("LED", "LEDIP", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LEDIP = strBuilder.ToString();

            INIIO.GetPrivateProfileString("LED", "LEDport", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LEDPORT = strBuilder.ToString();

            // IsShowAfterUpload needs a trimmed "Y".
            INIIO.GetPrivateProfileString("LED", "LED是否联网上传后显示结果信息", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.IsShowAfterUpload = strBuilder.ToString().Trim() == "Y";
            return configinidata;
        }

        /// <summary>
        /// double.TryParse and the double ToString calls in writeAmendatoryConfig both use the
        /// current culture. A stored value such as "0.98" therefore parses only where the decimal
        /// separator is a dot.
        /// </summary>
        public amendatoryData getAmendatoryConfigIni()
        {
            double fvalue = 0;
            int ivalue = 0;
            amendatoryData configinidata = new amendatoryData();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;

            // The five scale factors have empty defaults and fall back to 1, so a missing key
            // gives 1.0 and a stored "0.98" gives 0.98.
            INIIO.GetPrivateProfileString("补偿参数", "leftwidthamendatory", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (double.TryParse(strBuilder.ToString(), out fvalue))
                configinidata.Leftwidthamendatory = fvalue;
            else
                configinidata.Leftwidthamendatory = 1;

            INIIO.GetPrivateProfileString("补偿参数", "leftheightamendatory", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (double.TryParse(strBuilder.ToString(), out fvalue))
                configinidata.Leftheightamendatory = fvalue;
            else
                configinidata.Leftheightamendatory = 1;

            INIIO.GetPrivateProfileString("补偿参数", "rightwidthamendatory", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (double.TryParse(strBuilder.ToString(), out fvalue))
                configinidata.Rightwidthamendatory = fvalue;
            else
                configinidata.Rightwidthamendatory = 1;

            INIIO.GetPrivateProfileString("补偿参数", "rightheightamendatory", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (double.TryParse(strBuilder.ToString(), out fvalue))
                configinidata.Rightheightamendatory = fvalue;
            else
                configinidata.Rightheightamendatory = 1;

            INIIO.GetPrivateProfileString("补偿参数", "frontamendatory", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (double.TryParse(strBuilder.ToString(), out fvalue))
                configinidata.Frontamendatory = fvalue;
            else
                configinidata.Frontamendatory = 1;

            // The compensation values are parsed as integers, so a stored "1.5" fails and gives 0.
            // A missing key also gives 0.
            INIIO.GetPrivateProfileString("补偿参数", "vehiclewidthcompensation", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.Vehiclewidthcompensation = ivalue;
            else
                configinidata.Vehiclewidthcompensation = 0;

            INIIO.GetPrivateProfileString("补偿参数", "vehicleheightcompensation", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.Vehicleheightcompensation = ivalue;
            else
                configinidata.Vehicleheightcompensation = 0;

            INIIO.GetPrivateProfileString("补偿参数", "vehiclelengthcompensation", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.Vehiclelengthcompensation = ivalue;
            else
                configinidata.Vehiclelengthcompensation = 0;

            INIIO.GetPrivateProfileString("补偿参数", "vehiclelbheightcompensation", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.Vehiclelbheightcompensation = ivalue;
            else
                configinidata.Vehiclelbheightcompensation = 0;

            INIIO.GetPrivateProfileString("补偿参数", "vehicleqylengthcompensation", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.Vehicleqylengthcompensation = ivalue;
            else
                configinidata.Vehicleqylengthcompensation = 0;

            INIIO.GetPrivateProfileString("补偿参数", "vehiclehclengthcompensation", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.Vehiclehclengthcompensation = ivalue;
            else
                configinidata.Vehiclehclengthcompensation = 0;

            // 突出物补偿 is 0 on both paths, and 标尺补偿 below is 8 on both paths.
            INIIO.GetPrivateProfileString("补偿参数", "突出物补偿", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.VehicleTcLengthCompensation = ivalue;
            else
                configinidata.VehicleTcLengthCompensation = 0;

            INIIO.GetPrivateProfileString("补偿参数", "标尺补偿", "8", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.RulerWidthCompensation = ivalue;
            else
                configinidata.RulerWidthCompensation = 8;

            // The five angles have empty defaults and fall back to 0, and they may be fractional.
            INIIO.GetPrivateProfileString("补偿参数", "leftSensorAngle", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (double.TryParse(strBuilder.ToString(), out fvalue))
                configinidata.LeftSensorAngle = fvalue;
            else
                configinidata.LeftSensorAngle = 0;

            INIIO.GetPrivateProfileString("补偿参数", "rightSensorAngle", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (double.TryParse(strBuilder.ToString(), out fvalue))
                configinidata.RightSensorAngle = fvalue;
            else
                configinidata.RightSensorAngle = 0;

            INIIO.GetPrivateProfileString("补偿参数", "frontSensorAngle", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (double.TryParse(strBuilder.ToString(), out fvalue))
                configinidata.FrontSensorAngle = fvalue;
            else
                configinidata.FrontSensorAngle = 0;

            INIIO.GetPrivateProfileString("补偿参数", "leftWidthAngle", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (double.TryParse(strBuilder.ToString(), out fvalue))
                configinidata.LeftWidthAngle = fvalue;
            else
                configinidata.LeftWidthAngle = 0;

            INIIO.GetPrivateProfileString("补偿参数", "rightWidthAngle", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (double.TryParse(strBuilder.ToString(), out fvalue))
                configinidata.RightWidthAngle = fvalue;
            else
                configinidata.RightWidthAngle = 0;


            // The default "3000" applies only to a missing key, and bad text gives 0. 销轴距补偿参数
            // below works the same way, with 1500 and 0.
            INIIO.GetPrivateProfileString("补偿参数", "牵引车长度补偿参数", "3000", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.牵引车长度补偿参数 = ivalue;
            else
                configinidata.牵引车长度补偿参数 = 0;

            INIIO.GetPrivateProfileString("补偿参数", "销轴距补偿参数", "1500", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.销轴距补偿参数 = ivalue;
            else
                configinidata.销轴距补偿参数= 0;
            // LengthA and LengthB fall back to the same values as their defaults, 0.005 and 25.
            INIIO.GetPrivateProfileString("补偿参数", "lengtha", "0.005", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (double.TryParse(strBuilder.ToString(), out fvalue))
                configinidata.LengthA = fvalue;
            else
                configinidata.LengthA = 0.005;
            INIIO.GetPrivateProfileString("补偿参数", "lengthb", "25", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (double.TryParse(strBuilder.ToString(), out fvalue))
                configinidata.LengthB = fvalue;
            else
                configinidata.LengthB = 25;



            INIIO.GetPrivateProfileString("补偿参数", "挂车宽度补偿参数", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.挂车宽度补偿参数 = ivalue;
            else
                configinidata.挂车宽度补偿参数 = 0;



            // The four big-angle numbers also fall back to the same values as their defaults.
            INIIO.GetPrivateProfileString("补偿参数", "biganglelimitx", "2000", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (double.TryParse(strBuilder.ToString(), out fvalue))
                configinidata.biganglelimitx = fvalue;
            else
                configinidata.biganglelimitx =2000;

            INIIO.GetPrivateProfileString("补偿参数", "biganglelimity", "2000", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (double.TryParse(strBuilder.ToString(), out fvalue))
                configinidata.biganglelimity = fvalue;
            else
                configinidata.biganglelimity = 2000;

            INIIO.GetPrivateProfileString("补偿参数", "biganglek", "5", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (double.TryParse(strBuilder.ToString(), out fvalue))
                configinidata.biganglek = fvalue;
            else
                configinidata.biganglek = 5;

            INIIO.GetPrivateProfileString("补偿参数", "bigangleb", "10", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (double.TryParse(strBuilder.ToString(), out fvalue))
                configinidata.bigangleb = fvalue;
            else
                configinidata.bigangleb = 10;

            // bigangle compares the untrimmed text with "Y". The default "Y" makes it true when
            // the key is missing, and "y" gives false.
            INIIO.GetPrivateProfileString("补偿参数", "bigangle", "Y", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.bigangle = strBuilder.ToString() == "Y";

            return configinidata;
        }

        /// <summary>
        /// Writes thirteen of the keys that getAmendatoryConfigIni reads: the five factors, five
        /// integer compensations and three sensor angles. The other keys keep what the file holds.
        /// false is returned only when a write throws.
        /// </summary>
        public bool writeAmendatoryConfig(amendatoryData amendatorydata)
        {
            try
            {
                INIIO.WritePrivateProfileString("补偿参数", "leftwidthamendatory", amendatorydata.Leftwidthamendatory.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("补偿参数", "leftheightamendatory", amendatorydata.Leftheightamendatory.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("补偿参数", "rightwidthamendatory", amendatorydata.Rightwidthamendatory.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("补偿参数", "rightheightamendatory", amendatorydata.Rightheightamendatory.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("补偿参数", "frontamendatory", amendatorydata.Frontamendatory.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("补偿参数", "vehiclewidthcompensation", amendatorydata.Vehiclewidthcompensation.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("补偿参数", "vehicleheightcompensation", amendatorydata.Vehicleheightcompensation.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("补偿参数", "vehiclelengthcompensation", amendatorydata.Vehiclelengthcompensation.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("补偿参数", "vehiclelbheightcompensation", amendatorydata.Vehiclelbheightcompensation.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("补偿参数", "vehicleqylengthcompensation", amendatorydata.Vehicleqylengthcompensation.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("补偿参数", "leftSensorAngle", amendatorydata.LeftSensorAngle.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("补偿参数", "rightSensorAngle", amendatorydata.RightSensorAngle.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("补偿参数", "frontSensorAngle", amendatorydata.FrontSensorAngle.ToString(), startuppath + "\\appConfig.ini");
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads front and back camera settings from section CAMERA. Both ports have empty defaults
        /// and become 0 when the key is missing or not an integer. Login values are kept as read.
        /// </summary>
        public cameraInfConfig getCameraConfigIni()
        {
            int ivalue = 0;
            cameraInfConfig configinidata = new cameraInfConfig();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;
            INIIO.GetPrivateProfileString("CAMERA", "frontCameraIP", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.FrontCameraIP = strBuilder.ToString();

            INIIO.GetPrivateProfileString("CAMERA", "frontPort", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.FrontPort = ivalue;
            else
                configinidata.FrontPort = 0;

            INIIO.GetPrivateProfileString("CAMERA", "frontLoginName", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.FrontLoginName = strBuilder.ToString();

            INIIO.GetPrivateProfileString("CAMERA", "frontLoginPassword", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.FrontLoginPassword = strBuilder.ToString();

            INIIO.GetPrivateProfileString("CAMERA", "backCameraIP", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.BackCameraIP = strBuilder.ToString();

            INIIO.GetPrivateProfileString("CAMERA", "backPort", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.BackPort = ivalue;
            else
                configinidata.BackPort = 0;

            INIIO.GetPrivateProfileString("CAMERA", "backLoginName", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.BackLoginName = strBuilder.ToString();

            INIIO.GetPrivateProfileString("CAMERA", "backLoginPassword", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.BackLoginPassword = strBuilder.ToString();

            // ToUpper lets a lower-case "y" count as well as "Y". A missing key reads as empty,
            // which gives false.
            INIIO.GetPrivateProfileString("CAMERA", "frontIsUsed", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (strBuilder.ToString().ToUpper()=="Y")
                configinidata.FrontIsUsed = true;
            else
                configinidata.FrontIsUsed = false;

            INIIO.GetPrivateProfileString("CAMERA", "backIsUsed", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (strBuilder.ToString().ToUpper() == "Y")
                configinidata.BackIsUsed = true;
            else
                configinidata.BackIsUsed = false;

            return configinidata;
        }

        /// <summary>
        /// Reads a port name and a settings string from its own section into the fields LEDCOM and
        /// LEDSTRING. The BA, FPGA, TMQ and Xzj readers fill fields with the same names, each from
        /// its own section.
        /// </summary>
        public MCUdata getMCUConfigIni()
        {
            float fvalue = 0;
            int ivalue = 0;
            MCUdata configinidata = new MCUdata();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;
            INIIO.GetPrivateProfileString("MCU配置信息", "串口", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LEDCOM = strBuilder.ToString();

            INIIO.GetPrivateProfileString("MCU配置信息", "配置字", "9600,N,8,1", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LEDSTRING = strBuilder.ToString();
            return configinidata;
        }

        /// <summary>
        /// Reads five port names, each with an empty default, and five settings strings, each with
        /// the same comma-separated default. All ten are kept as text.
        /// </summary>
        public LZRdata getLZRConfigIni()
        {
            LZRdata configinidata = new LZRdata();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;

            INIIO.GetPrivateProfileString("LZR", "LZRLEFT串口", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LeftCom = strBuilder.ToString();

            INIIO.GetPrivateProfileString("LZR", "LZRLEFT串口配置字", "921600,N,8,1", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LeftString = strBuilder.ToString();

            INIIO.GetPrivateProfileString("LZR", "LZRRIGHT串口", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.RightCom = strBuilder.ToString();

            INIIO.GetPrivateProfileString("LZR", "LZRRIGHT串口配置字", "921600,N,8,1", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.RightString = strBuilder.ToString();

            INIIO.GetPrivateProfileString("LZR", "LZRFRONT串口", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.FromtCom = strBuilder.ToString();

            INIIO.GetPrivateProfileString("LZR", "LZRFRONT串口配置字", "921600,N,8,1", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.FrontString = strBuilder.ToString();

            INIIO.GetPrivateProfileString("LZR", "LEFTWIDTH串口", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LeftWidthCom = strBuilder.ToString();

            INIIO.GetPrivateProfileString("LZR", "LEFTWIDTH串口配置字", "921600,N,8,1", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LeftWidthString = strBuilder.ToString();

            INIIO.GetPrivateProfileString("LZR", "RIGHTWIDTH串口", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.RightWidthCom = strBuilder.ToString();

            INIIO.GetPrivateProfileString("LZR", "RIGHTWIDTH串口配置字", "921600,N,8,1", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.RightWidthString = strBuilder.ToString();
            return configinidata;
        }

        /// <summary>
        /// Reads the same two-field shape as getMCUConfigIni, but from its own section.
        /// </summary>
        public BAdata getBAConfigIni()
        {
            float fvalue = 0;
            int ivalue = 0;
            BAdata configinidata = new BAdata();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;
            INIIO.GetPrivateProfileString("北安地磅配置信息", "串口", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LEDCOM = strBuilder.ToString();

            INIIO.GetPrivateProfileString("北安地磅配置信息", "配置字", "9600,N,8,1", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LEDSTRING = strBuilder.ToString();
            return configinidata;
        }

        /// <summary>
        /// IsContainMcu compares the untrimmed text with "Y", and the default "N" gives false.
        /// </summary>
        public FPGAdata getFPGAConfigIni()
        {
            float fvalue = 0;
            int ivalue = 0;
            FPGAdata configinidata = new FPGAdata();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;
            INIIO.GetPrivateProfileString("FPGA配置信息", "串口", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LEDCOM = strBuilder.ToString();

            INIIO.GetPrivateProfileString("FPGA配置信息", "配置字", "9600,N,8,1", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LEDSTRING = strBuilder.ToString();

            INIIO.GetPrivateProfileString("FPGA配置信息", "containMcu", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.IsContainMcu = strBuilder.ToString()=="Y";
            return configinidata;
        }

        /// <summary>
        /// UseTmq is true only for an untrimmed "Y".
        /// </summary>
        public TMQdata getTMQConfigIni()
        {
            float fvalue = 0;
            int ivalue = 0;
            TMQdata configinidata = new TMQdata();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;
            INIIO.GetPrivateProfileString("条码枪配置信息", "是否使用", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.UseTmq = strBuilder.ToString() == "Y";

            INIIO.GetPrivateProfileString("条码枪配置信息", "串口", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LEDCOM = strBuilder.ToString();

            INIIO.GetPrivateProfileString("条码枪配置信息", "配置字", "9600,N,8,1", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LEDSTRING = strBuilder.ToString();
            return configinidata;
        }

        /// <summary>
        /// Reads the settings for one device section. For most integer keys, a missing key and bad
        /// text differ: the defaults (500, 1050, 1250, 5, 5, 5, 160, 10, 400) apply only when the
        /// key is absent, and unparsable text gives 0.
        /// </summary>
        public Xzjdata getXzjConfigIni()
        {
            float fvalue = 0;
            int ivalue = 0;
            Xzjdata configinidata = new Xzjdata();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;
            INIIO.GetPrivateProfileString("销轴距光幕配置信息", "是否使用", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.UseXzj = strBuilder.ToString() == "Y";

            INIIO.GetPrivateProfileString("销轴距光幕配置信息", "串口", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LEDCOM = strBuilder.ToString();

            INIIO.GetPrivateProfileString("销轴距光幕配置信息", "配置字", "19200,N,8,1", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LEDSTRING = strBuilder.ToString();

            // For example, a missing 安装最低点 gives 500, while a stored "5OO" (with letters) gives 0.
            INIIO.GetPrivateProfileString("销轴距光幕配置信息", "安装最低点", "500", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.ZeroHeight = ivalue;
            else
                configinidata.ZeroHeight = 0;

            INIIO.GetPrivateProfileString("销轴距光幕配置信息", "销最低点", "1050", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.Lowest = ivalue;
            else
                configinidata.Lowest = 0;

            INIIO.GetPrivateProfileString("销轴距光幕配置信息", "销最高点", "1250", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.Highest = ivalue;
            else
                configinidata.Highest = 0;


            INIIO.GetPrivateProfileString("销轴距光幕配置信息", "销最少未遮挡点数", "5", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.NotEffectivePoints = ivalue;
            else
                configinidata.NotEffectivePoints = 0;

            INIIO.GetPrivateProfileString("销轴距光幕配置信息", "挂最少遮挡点数", "5", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.MinPointsOfGua = ivalue;
            else
                configinidata.MinPointsOfGua = 0;

            INIIO.GetPrivateProfileString("销轴距光幕配置信息", "牵最多遮挡点数", "5", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.MostPointsOfQian = ivalue;
            else
                configinidata.MostPointsOfQian = 0;

            INIIO.GetPrivateProfileString("销轴距光幕配置信息", "光幕光轴数", "160", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.GzCount = ivalue;
            else
                configinidata.GzCount = 0;

            INIIO.GetPrivateProfileString("销轴距光幕配置信息", "光轴间距", "10", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.Gzjj = ivalue;
            else
                configinidata.Gzjj = 0;

            INIIO.GetPrivateProfileString("销轴距光幕配置信息", "光幕与轴距的水平距离", "400", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.DistanceBetweenGmAndGd = ivalue;
            else
                configinidata.DistanceBetweenGmAndGd = 0;

            // Hjlowest is the only integer here whose fallback matches its default, so it is 1800
            // on both paths.
            INIIO.GetPrivateProfileString("销轴距光幕配置信息", "货架最低点", "1800", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.Hjlowest = ivalue;
            else
                configinidata.Hjlowest = 1800;
            return configinidata;
        }

        /// <summary>
        /// Writes four of the six keys that getLaserConfigIni reads. 零点 and 系数 are not written, so
        /// they keep their stored values. The flag is written as "Y" or "N", which matches the
        /// reader's exact comparison with "Y". There is no try block, and the method returns true
        /// whenever it returns.
        /// </summary>
        public bool saveLaserConfigIni(LaserRulerdata configinidata)
        {
            INIIO.WritePrivateProfileString("激光测距仪配置信息", "串口", configinidata.LASERCOM, startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("激光测距仪配置信息", "配置字", configinidata.COMSTRING, startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("激光测距仪配置信息", "是否使用", configinidata.LaserRulerIsUsed ? "Y" :"N", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("激光测距仪配置信息", "偏移距离", configinidata.Offset.ToString(), startuppath + "\\appConfig.ini");
            return true;
        }

        /// <summary>
        /// IsAutoPrint is kept as raw text rather than converted to a flag. Both values have empty
        /// defaults.
        /// </summary>
        public printerConfig getPrinterConfigIni()
        {
            printerConfig configinidata = new printerConfig();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;

            INIIO.GetPrivateProfileString("打印设备", "printerName", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.PrinterName = strBuilder.ToString();

            INIIO.GetPrivateProfileString("打印设备", "isAutoPrint", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.IsAutoPrint = strBuilder.ToString();
            return configinidata;
        }

        /// <summary>
        /// Every station value but isManu is read as text. Only xtlb and the four picture numbers have
        /// non-empty defaults.
        /// </summary>
        public stationInf getStationInfIni()
        {
            stationInf configinidata = new stationInf();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;

            INIIO.GetPrivateProfileString("stationInf", "stationName", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.StationName = strBuilder.ToString();

            INIIO.GetPrivateProfileString("stationInf", "platePrefix", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.PlatePrefix = strBuilder.ToString();

            INIIO.GetPrivateProfileString("stationInf", "stationAdd", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.StationAdd = strBuilder.ToString();

            INIIO.GetPrivateProfileString("stationInf", "stationTel", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.StationTel = strBuilder.ToString();

            INIIO.GetPrivateProfileString("stationInf", "equipName", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.EquipName = strBuilder.ToString();

            INIIO.GetPrivateProfileString("stationInf", "equipManu", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.EquipManu = strBuilder.ToString();

            INIIO.GetPrivateProfileString("stationInf", "equipNumber", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.EquipNumber = strBuilder.ToString();

            INIIO.GetPrivateProfileString("stationInf", "jyjgbh", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.Jyjgbh = strBuilder.ToString();

            INIIO.GetPrivateProfileString("stationInf", "jcxdh", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.Jcxdh = strBuilder.ToString();

            INIIO.GetPrivateProfileString("stationInf", "Zbzlgwbh", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.Zbzlgwbh = strBuilder.ToString();


            INIIO.GetPrivateProfileString("stationInf", "Outlinegwbh", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.Outlinegwbh = strBuilder.ToString();

            INIIO.GetPrivateProfileString("stationInf", "xtlb", "18", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.Xtlb = strBuilder.ToString();

            INIIO.GetPrivateProfileString("stationInf", "jkxlh", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.Jkxlh = strBuilder.ToString();
            // The picture numbers are kept as text, so a leading zero survives: a stored "0360"
            // stays "0360" rather than becoming 360.
            INIIO.GetPrivateProfileString("stationInf", "frontPictureNo", "0360", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.FrontPictrueBh = strBuilder.ToString();
            INIIO.GetPrivateProfileString("stationInf", "backPictureNo", "0361", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.BackPictureBh = strBuilder.ToString();
            INIIO.GetPrivateProfileString("stationInf", "zbzlFrontPictureNo", "0362", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.ZbzlFrontPictureBh = strBuilder.ToString();
            INIIO.GetPrivateProfileString("stationInf", "zbzlBackPictureNo", "0363", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.ZbzlBackPictureBh = strBuilder.ToString();

            // isManu (Y/N) selects the manual station screens. The last five are platform
            // account values typed in the settings program.
            INIIO.GetPrivateProfileString("stationInf", "isManu", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.isManu = strBuilder.ToString().Trim() == "Y";
            INIIO.GetPrivateProfileString("stationInf", "dwjgdm", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.Dwjgdm = strBuilder.ToString();
            INIIO.GetPrivateProfileString("stationInf", "cjsqbh", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.Cjsqbh = strBuilder.ToString();
            INIIO.GetPrivateProfileString("stationInf", "yhxm", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.Yhxm = strBuilder.ToString();
            INIIO.GetPrivateProfileString("stationInf", "yhbz", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.Yhbz = strBuilder.ToString();
            INIIO.GetPrivateProfileString("stationInf", "zdbs", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.Zdbs = strBuilder.ToString();
            return configinidata;
        }

        public bool saveStationInfIni(stationInf configinidata)
        {
            try
            {
                // This writes the same twenty-three keys that getStationInfIni reads. An exception
                // from a write returns false.
                INIIO.WritePrivateProfileString("stationInf", "stationName", configinidata.StationName, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("stationInf", "platePrefix", configinidata.PlatePrefix, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("stationInf", "stationAdd", configinidata.StationAdd, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("stationInf", "stationTel", configinidata.StationTel, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("stationInf", "equipName", configinidata.EquipName, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("stationInf", "equipManu", configinidata.EquipManu, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("stationInf", "equipNumber", configinidata.EquipNumber, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("stationInf", "jyjgbh", configinidata.Jyjgbh, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("stationInf", "jcxdh", configinidata.Jcxdh, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("stationInf", "Zbzlgwbh", configinidata.Zbzlgwbh, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("stationInf", "Outlinegwbh", configinidata.Outlinegwbh, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("stationInf", "xtlb", configinidata.Xtlb, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("stationInf", "jkxlh", configinidata.Jkxlh, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("stationInf", "frontPictureNo", configinidata.FrontPictrueBh, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("stationInf", "backPictureNo", configinidata.BackPictureBh, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("stationInf", "zbzlFrontPictureNo", configinidata.ZbzlFrontPictureBh, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("stationInf", "zbzlBackPictureNo", configinidata.ZbzlBackPictureBh, startuppath + "\\appConfig.ini");
                // isManu is written as "Y" or "N", which matches the trimmed comparison in
                // getStationInfIni.
                INIIO.WritePrivateProfileString("stationInf", "isManu", configinidata.isManu ? "Y" : "N", startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("stationInf", "dwjgdm", configinidata.Dwjgdm, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("stationInf", "cjsqbh", configinidata.Cjsqbh, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("stationInf", "yhxm", configinidata.Yhxm, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("stationInf", "yhbz", configinidata.Yhbz, startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("stationInf", "zdbs", configinidata.Zdbs, startuppath + "\\appConfig.ini");
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the channel settings. Each sensor and its companion value are joined as "a,b", so
        /// Zzdwgd 3 with Zzdwgdeffctive 1 is stored as "3,1", which getChanelConfigIni splits at
        /// the comma. false is returned only when a write throws.
        /// </summary>
        public bool saveChanelConfigIni(CHANELdata configinidata)
        {
            try
            {
                INIIO.WritePrivateProfileString("通道设置", "左轴重", configinidata.LEFTZZ.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("通道设置", "右轴重", configinidata.RIGHTZZ.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("通道设置", "前轮重", configinidata.FrontZz.ToString(), startuppath + "\\appConfig.ini");

                // Zjtestmode and ZjGdCount are written as plain integers, and isCaculateXzj as "Y"
                // or "N".
                INIIO.WritePrivateProfileString("通道设置", "轴距测量方式", configinidata.Zjtestmode.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("通道设置", "是否计算挂车销轴距", configinidata.isCaculateXzj?"Y":"N", startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("通道设置", "轴距光电数", configinidata.ZjGdCount.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("通道设置", "轴距光电1", configinidata.Zjgd1.ToString() + "," + configinidata.Zjeffectivegd1.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("通道设置", "轴距光电2", configinidata.Zjgd2.ToString() + "," + configinidata.Zjeffectivegd2.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("通道设置", "轴距光电3", configinidata.Zjgd3.ToString() + "," + configinidata.Zjeffectivegd3.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("通道设置", "轴距光电4", configinidata.Zjgd4.ToString() + "," + configinidata.Zjeffectivegd4.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("通道设置", "轴距光电5", configinidata.Zjgd5.ToString() + "," + configinidata.Zjeffectivegd5.ToString(), startuppath + "\\appConfig.ini");
                // The four spacing keys contain "~" in their names. The reader uses the same names
                // with a default of 4000.
                INIIO.WritePrivateProfileString("通道设置", "轴距光电距离1~2", configinidata.Zjdistance1.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("通道设置", "轴距光电距离2~3", configinidata.Zjdistance2.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("通道设置", "轴距光电距离3~4", configinidata.Zjdistance3.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("通道设置", "轴距光电距离4~5", configinidata.Zjdistance4.ToString(), startuppath + "\\appConfig.ini");

                INIIO.WritePrivateProfileString("通道设置", "轴重到位光电", configinidata.Zzdwgd.ToString() + "," + configinidata.Zzdwgdeffctive.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("通道设置", "轴重进光电", configinidata.Zzjgd.ToString() + "," + configinidata.Zzjgdeffctive.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("通道设置", "轴重出光电", configinidata.Zzcgd.ToString() + "," + configinidata.Zzcgdeffctive.ToString(), startuppath + "\\appConfig.ini");
                INIIO.WritePrivateProfileString("通道设置", "轴重测试光电", configinidata.Zztestgd.ToString() + "," + configinidata.Zztestgdeffctive.ToString(), startuppath + "\\appConfig.ini");
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The whole read sits in one try block with an empty catch, so this method always returns
        /// the object. When a split index throws, every field after that point keeps its
        /// constructed value.
        /// </summary>
        public CHANELdata getChanelConfigIni()
        {
            float fvalue = 0;
            int ivalue = 0;
            CHANELdata configinidata = new CHANELdata();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;
            try
            {
                // The two side values have empty defaults and become 0 when missing. 前轮重 has the
                // default "2", but bad text gives 0.
                INIIO.GetPrivateProfileString("通道设置", "左轴重", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.LEFTZZ = ivalue;
                else
                    configinidata.LEFTZZ = 0;

                INIIO.GetPrivateProfileString("通道设置", "右轴重", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.RIGHTZZ = ivalue;
                else
                    configinidata.RIGHTZZ = 0;

                INIIO.GetPrivateProfileString("通道设置", "前轮重", "2", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.FrontZz = ivalue;
                else
                    configinidata.FrontZz = 0;

                // This value is split on a comma and index [1] is read. If a stored value has no
                // comma, Split returns one element and [1] throws. The empty catch then ends the
                // whole read, so every key after this one keeps the value it had when CHANELdata
                // was constructed.
                // saveChanelConfigIni writes no 轴距光电 key, so the default "," lets a missing key
                // read as 0 and 0 without stopping the rest.
                INIIO.GetPrivateProfileString("通道设置", "轴距光电", ",", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString().Split(',')[0], out ivalue))
                    configinidata.Zjgd = ivalue;
                else
                    configinidata.Zjgd = 0;
                if (int.TryParse(strBuilder.ToString().Split(',')[1], out ivalue))
                    configinidata.Zjgdeffctive = ivalue;
                else
                    configinidata.Zjgdeffctive = 0;

                // Unlike 轴距光电, this pair key has an empty default. A missing key gives "", Split
                // returns one element, the [0] parse fails and sets 0, and then [1] throws. The
                // catch then skips this field and all the later ones. The next three pair keys
                // follow the same rule.
                INIIO.GetPrivateProfileString("通道设置", "轴重进光电", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString().Split(',')[0], out ivalue))
                    configinidata.Zzjgd = ivalue;
                else
                    configinidata.Zzjgd = 0;
                if (int.TryParse(strBuilder.ToString().Split(',')[1], out ivalue))
                    configinidata.Zzjgdeffctive = ivalue;
                else
                    configinidata.Zzjgdeffctive = 0;

                INIIO.GetPrivateProfileString("通道设置", "轴重到位光电", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString().Split(',')[0], out ivalue))
                    configinidata.Zzdwgd = ivalue;
                else
                    configinidata.Zzdwgd = 0;
                if (int.TryParse(strBuilder.ToString().Split(',')[1], out ivalue))
                    configinidata.Zzdwgdeffctive = ivalue;
                else
                    configinidata.Zzdwgdeffctive = 0;

                INIIO.GetPrivateProfileString("通道设置", "轴重出光电", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString().Split(',')[0], out ivalue))
                    configinidata.Zzcgd = ivalue;
                else
                    configinidata.Zzcgd = 0;
                if (int.TryParse(strBuilder.ToString().Split(',')[1], out ivalue))
                    configinidata.Zzcgdeffctive = ivalue;
                else
                    configinidata.Zzcgdeffctive = 0;

                INIIO.GetPrivateProfileString("通道设置", "轴重测试光电", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString().Split(',')[0], out ivalue))
                    configinidata.Zztestgd = ivalue;
                else
                    configinidata.Zztestgd = 0;
                if (int.TryParse(strBuilder.ToString().Split(',')[1], out ivalue))
                    configinidata.Zztestgdeffctive = ivalue;
                else
                    configinidata.Zztestgdeffctive = 0;

                // This line is reached only if every pair key above held a comma. On a fresh file
                // without those keys, Zjtestmode and the rest keep their constructed values.
                INIIO.GetPrivateProfileString("通道设置", "轴距测量方式", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.Zjtestmode = ivalue;
                else
                    configinidata.Zjtestmode = 0;

                INIIO.GetPrivateProfileString("通道设置", "是否计算挂车销轴距", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
                configinidata.isCaculateXzj = strBuilder.ToString() == "Y";

                // ZjGdCount is 1 on both the missing and the bad path.
                INIIO.GetPrivateProfileString("通道设置", "轴距光电数", "1", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.ZjGdCount = ivalue;
                else
                    configinidata.ZjGdCount = 1;

                // The five numbered pairs follow the same throw rule. For example, a missing 轴距光电3
                // sets Zjgd3 to 0, and then the [1] index throws, leaving Zjeffectivegd3 through
                // Zjdistance4 at their constructed values.
                INIIO.GetPrivateProfileString("通道设置", "轴距光电1", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString().Split(',')[0], out ivalue))
                    configinidata.Zjgd1 = ivalue;
                else
                    configinidata.Zjgd1 = 0;
                if (int.TryParse(strBuilder.ToString().Split(',')[1], out ivalue))
                    configinidata.Zjeffectivegd1 = ivalue;
                else
                    configinidata.Zjeffectivegd1 = 0;

                INIIO.GetPrivateProfileString("通道设置", "轴距光电2", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString().Split(',')[0], out ivalue))
                    configinidata.Zjgd2 = ivalue;
                else
                    configinidata.Zjgd2 = 0;
                if (int.TryParse(strBuilder.ToString().Split(',')[1], out ivalue))
                    configinidata.Zjeffectivegd2 = ivalue;
                else
                    configinidata.Zjeffectivegd2 = 0;

                INIIO.GetPrivateProfileString("通道设置", "轴距光电3", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString().Split(',')[0], out ivalue))
                    configinidata.Zjgd3 = ivalue;
                else
                    configinidata.Zjgd3 = 0;
                if (int.TryParse(strBuilder.ToString().Split(',')[1], out ivalue))
                    configinidata.Zjeffectivegd3 = ivalue;
                else
                    configinidata.Zjeffectivegd3 = 0;

                INIIO.GetPrivateProfileString("通道设置", "轴距光电4", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString().Split(',')[0], out ivalue))
                    configinidata.Zjgd4 = ivalue;
                else
                    configinidata.Zjgd4 = 0;
                if (int.TryParse(strBuilder.ToString().Split(',')[1], out ivalue))
                    configinidata.Zjeffectivegd4 = ivalue;
                else
                    configinidata.Zjeffectivegd4 = 0;

                INIIO.GetPrivateProfileString("通道设置", "轴距光电5", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString().Split(',')[0], out ivalue))
                    configinidata.Zjgd5 = ivalue;
                else
                    configinidata.Zjgd5 = 0;
                if (int.TryParse(strBuilder.ToString().Split(',')[1], out ivalue))
                    configinidata.Zjeffectivegd5 = ivalue;
                else
                    configinidata.Zjeffectivegd5 = 0;

                // Each spacing is 4000 on both the missing and the bad path.
                INIIO.GetPrivateProfileString("通道设置", "轴距光电距离1~2", "4000", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.Zjdistance1 = ivalue;
                else
                    configinidata.Zjdistance1 = 4000;

                INIIO.GetPrivateProfileString("通道设置", "轴距光电距离2~3", "4000", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.Zjdistance2 = ivalue;
                else
                    configinidata.Zjdistance2 = 4000;

                INIIO.GetPrivateProfileString("通道设置", "轴距光电距离3~4", "4000", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.Zjdistance3 = ivalue;
                else
                    configinidata.Zjdistance3 = 4000;

                INIIO.GetPrivateProfileString("通道设置", "轴距光电距离4~5", "4000", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.Zjdistance4 = ivalue;
                else
                    configinidata.Zjdistance4 = 4000;
            }
            catch
            {
                
            }

            return configinidata;
        }

        /// <summary>
        /// Reads three double coefficients and three integer zero points from one section. The
        /// coefficients default to "1", but bad text gives 0, so a missing key gives 1.0 while "x"
        /// gives 0.0. The zero points are 0 on both paths.
        /// </summary>
        public forcexs getForceConfigIni()
        {
            double fvalue = 0;
            int ivalue = 0;
            forcexs configinidata = new forcexs();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;
            try
            {
                INIIO.GetPrivateProfileString("扭力系数", "左轴重", "1", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (double.TryParse(strBuilder.ToString(), out fvalue))
                    configinidata.Leftzz = fvalue;
                else
                    configinidata.Leftzz = 0;

                INIIO.GetPrivateProfileString("扭力系数", "右轴重", "1", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (double.TryParse(strBuilder.ToString(), out fvalue))
                    configinidata.Rightzz = fvalue;
                else
                    configinidata.Rightzz = 0;

                INIIO.GetPrivateProfileString("扭力系数", "前轮重", "1", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (double.TryParse(strBuilder.ToString(), out fvalue))
                    configinidata.Frontzz = fvalue;
                else
                    configinidata.Frontzz = 0;

                INIIO.GetPrivateProfileString("扭力系数", "左轴重零点", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.Leftzzzero = ivalue;
                else
                    configinidata.Leftzzzero = 0;

                INIIO.GetPrivateProfileString("扭力系数", "右轴重零点", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.Rightzzzero = ivalue;
                else
                    configinidata.Rightzzzero = 0;

                INIIO.GetPrivateProfileString("扭力系数", "前轮重零点", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.Frontzzzero = ivalue;
                else
                    configinidata.Frontzzzero = 0;

                // FilterPoints comes from a different section, 数据处理, even though the other six
                // keys in this method share one section.
                INIIO.GetPrivateProfileString("数据处理", "过滤点数", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.FilterPoints = ivalue;
                else
                    configinidata.FilterPoints = 0;
            
            }
            catch
            {
            }
            return configinidata;
        }
    
        /// <summary>
        /// 方式 defaults to "3", but unparsable text gives 0. 稳定重量 and 稳定时间 have empty defaults and
        /// become 0 when missing.
        /// </summary>
        public zbzlConfigData getZbzlConfigIni()
        {
            double fvalue = 0;
            int ivalue = 0;
            zbzlConfigData configinidata = new zbzlConfigData();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;
            try
            {
                INIIO.GetPrivateProfileString("整备质量", "方式", "3", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.TestMethod = ivalue;
                else
                    configinidata.TestMethod = 0;

                INIIO.GetPrivateProfileString("整备质量", "稳定重量", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.StableWeight = ivalue;
                else
                    configinidata.StableWeight = 0;

                INIIO.GetPrivateProfileString("整备质量", "稳定时间", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.StatbleTime = ivalue;
                else
                    configinidata.StatbleTime = 0;

                // 地磅限值 is 20 on both paths. The position and confirmation style below are 0 on
                // both paths.
                INIIO.GetPrivateProfileString("整备质量", "地磅限值", "20", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.LoadometerXz = ivalue;
                else
                    configinidata.LoadometerXz = 20;

                INIIO.GetPrivateProfileString("整备质量", "地磅位置", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.Loadometer = ivalue;
                else
                    configinidata.Loadometer = 0;

                
                INIIO.GetPrivateProfileString("整备质量", "地磅确认方式", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.DbMakesureStyle = ivalue;
                else
                    configinidata.DbMakesureStyle = 0;

                // The three flags compare the untrimmed text with "Y", and their "N" defaults give
                // false.
                INIIO.GetPrivateProfileString("整备质量", "除去驾驶员体重", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
                configinidata.RemoveDriverWeight = strBuilder.ToString()=="Y";

                INIIO.GetPrivateProfileString("整备质量", "保存结果至驰达", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
                configinidata.saveResultToCd = strBuilder.ToString() == "Y";

                INIIO.GetPrivateProfileString("整备质量", "打印大雷整备质量", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
                configinidata.printDlZbzl = strBuilder.ToString()=="Y";
            
            }
            catch
            {

            }
                return configinidata;
        }

        /// <summary>
        /// Writes all nine keys that getZbzlConfigIni reads, with flags as "Y" or "N" and numbers
        /// through ToString. There is no try block, and the method returns true whenever it
        /// returns.
        /// </summary>
        public bool saveZbzlConfigData(zbzlConfigData judgedata)
        {
            INIIO.WritePrivateProfileString("整备质量", "方式", judgedata.TestMethod.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("整备质量", "稳定重量", judgedata.StableWeight.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("整备质量", "稳定时间", judgedata.StatbleTime.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("整备质量", "地磅位置", judgedata.Loadometer.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("整备质量", "地磅限值", judgedata.LoadometerXz.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("整备质量", "地磅确认方式", judgedata.DbMakesureStyle.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("整备质量", "除去驾驶员体重", judgedata.RemoveDriverWeight ? "Y" : "N", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("整备质量", "保存结果至驰达", judgedata.saveResultToCd ? "Y" : "N", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("整备质量", "打印大雷整备质量", judgedata.printDlZbzl ? "Y" : "N", startuppath + "\\appConfig.ini");
            return true;
        }

        public bool saveJudgeConfigData(judgeConfigData judgedata)
        {
            // Each error pair is written as abs + ",Y;|;" + rel + ",Y", so abs 100 with rel 2
            // gives "100,Y;|;2,Y". The enable flags and the combine mark are fixed text. After a
            // save, getJudgeConfigIni therefore reads both enable flags as true and the combine
            // flag as false, whatever the passed object held.
            INIIO.WritePrivateProfileString("判断标准", "xz", judgedata.AbsErrorValue.ToString() + ",Y;|;" + judgedata.RelativeErrorValue.ToString() + ",Y", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "xcxz", judgedata.xcAbsErrorValue.ToString() + ",Y;|;" + judgedata.xcRelativeErrorValue.ToString() + ",Y", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "lbxz", judgedata.lbAbsErrorValue.ToString() + ",Y;|;" + judgedata.lbRelativeErrorValue.ToString() + ",Y", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "xclbxz", judgedata.xclbAbsErrorValue.ToString() + ",Y;|;" + judgedata.xclbRelativeErrorValue.ToString() + ",Y", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "zjxz", judgedata.zjAbsErrorValue.ToString() + ",Y;|;" + judgedata.zjRelativeErrorValue.ToString() + ",Y", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "xczjxz", judgedata.xczjAbsErrorValue.ToString() + ",Y;|;" + judgedata.xczjRelativeErrorValue.ToString() + ",Y", startuppath + "\\appConfig.ini");
            // Weight limits are written as "abs,rel", which getJudgeConfigIni splits at the comma.
            // For example, 50 and 3 give "50,3".
            INIIO.WritePrivateProfileString("判断标准", "重中型整备质量", judgedata.ZzxzzabsError.ToString() + "," + judgedata.ZzxzzrelError.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "轻微型整备质量", judgedata.QwxzzabsError.ToString() + "," + judgedata.QwxzzrelError.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "在用车重中型整备质量", judgedata.ZycZzxzzabsError.ToString() + "," + judgedata.ZycZzxzzrelError.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "在用车轻微型整备质量", judgedata.ZycQwxzzabsError.ToString() + "," + judgedata.ZycQwxzzrelError.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "低速汽车", judgedata.DszzabsError.ToString() + "," + judgedata.DszzrelError.ToString(), startuppath + "\\appConfig.ini");
            // The nine dimension limits and JudgeMethod are written as plain integers.
            INIIO.WritePrivateProfileString("判断标准", "重型车长", judgedata.HeavyLength.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "重型车宽", judgedata.HeavyWidth.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "重型车高", judgedata.HeavyHeight.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "中型车长", judgedata.MiddleLength.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "中型车宽", judgedata.MiddleWidth.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "中型车高", judgedata.MiddleHeight.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "轻型车长", judgedata.LightLength.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "轻型车宽", judgedata.LightWidth.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "轻型车高", judgedata.LightHeight.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "判断依据", judgedata.JudgeMethod.ToString(), startuppath + "\\appConfig.ini");

            // Both flags are written as "Y" or "N".
            INIIO.WritePrivateProfileString("判断标准", "年检车只允许比标准小", judgedata.njOnlySmallThan ? "Y" : "N", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "新车只允许比标准小", judgedata.xcOnlySmallThan ? "Y" : "N", startuppath + "\\appConfig.ini");

            // The "0.0" format keeps one decimal place, so 2.46 is saved as "2.5" and the second
            // decimal is lost. The absolute values are written with "0", which gives plain integer
            // text.
            INIIO.WritePrivateProfileString("判断标准", "安顺长度相对误差", judgedata.asbz_lengthrel.ToString("0.0"), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "安顺宽度相对误差", judgedata.asbz_widthrel.ToString("0.0"), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "安顺高度相对误差", judgedata.asbz_heightrel.ToString("0.0"), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "安顺长度绝对误差", judgedata.asbz_lengthabs.ToString("0"), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "安顺宽度绝对误差", judgedata.asbz_widthabs.ToString("0"), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "安顺高度绝对误差", judgedata.asbz_heightabs.ToString("0"), startuppath + "\\appConfig.ini");

            return true;
        }
        /// <summary>
        /// Writes the judgment method text and twenty flags as "Y" or "N". The reader treats only
        /// an exact "Y" as true. There is no try block, and the method returns true whenever it
        /// returns.
        /// </summary>
        public bool saveJudgeItemData(judgeConfigData judgedata)
        {
            INIIO.WritePrivateProfileString("判断标准", "轴距判断方式", judgedata.Zjjudgemethod, startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "length", judgedata.Length ? "Y" : "N", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "width", judgedata.Width ? "Y" : "N", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "height", judgedata.Height ? "Y" : "N", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "lbheight", judgedata.Lbheight ? "Y" : "N", startuppath + "\\appConfig.ini");

            INIIO.WritePrivateProfileString("判断标准", "hxlength", judgedata.Hxlength ? "Y" : "N", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "hxwidth", judgedata.Hxwidth ? "Y" : "N", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "hxheight", judgedata.Hxheight ? "Y" : "N", startuppath + "\\appConfig.ini");

            INIIO.WritePrivateProfileString("判断标准", "zj", judgedata.Zj ? "Y" : "N", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "zz", judgedata.Zz ? "Y" : "N", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "detailReport", judgedata.Detailreport ? "Y" : "N", startuppath + "\\appConfig.ini");


            INIIO.WritePrivateProfileString("判断标准", "xclength", judgedata.xcLength ? "Y" : "N", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "xcwidth", judgedata.xcWidth ? "Y" : "N", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "xcheight", judgedata.xcHeight ? "Y" : "N", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "xclbheight", judgedata.xcLbheight ? "Y" : "N", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "xchxlength", judgedata.xcHxlength ? "Y" : "N", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "xchxwidth", judgedata.xcHxwidth ? "Y" : "N", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "xchxheight", judgedata.xcHxheight ? "Y" : "N", startuppath + "\\appConfig.ini");            
            INIIO.WritePrivateProfileString("判断标准", "xczj", judgedata.xcZj ? "Y" : "N", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "xczz", judgedata.xcZz ? "Y" : "N", startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("判断标准", "xcdetailReport", judgedata.Xcdetailreport ? "Y" : "N", startuppath + "\\appConfig.ini");
            return true;
        }
        /// <summary>
        /// The whole read sits in one try block with an empty catch, so the method always returns
        /// the object. When a split index throws, every later field keeps its constructed value.
        /// </summary>
        public judgeConfigData getJudgeConfigIni()
        {
            double fvalue = 0;
            int ivalue = 0;
            judgeConfigData configinidata = new judgeConfigData();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;

            try
            {

                // This is the only text value here with a non-empty default. It is kept as read.
                INIIO.GetPrivateProfileString("判断标准", "轴距判断方式", "统一", strBuilder, 2048, startuppath + "\\appConfig.ini");
                configinidata.Zjjudgemethod = strBuilder.ToString();


                // The value is split on ';' into three parts. For example, "100,Y;|;2,Y" gives abs
                // 100, rel 2, both enables true, and a middle part "|", so IsAbsAndRelative is
                // false. Only "&" in the middle makes it true. A missing key gives "": abs is set
                // to 0, and then the [2] index throws, ending the read.
                INIIO.GetPrivateProfileString("判断标准", "xz", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString().Split(';')[0].Split(',')[0], out ivalue))
                    configinidata.AbsErrorValue = ivalue;
                else
                    configinidata.AbsErrorValue = 0;
                if (double.TryParse(strBuilder.ToString().Split(';')[2].Split(',')[0], out fvalue))
                    configinidata.RelativeErrorValue = fvalue;
                else
                    configinidata.RelativeErrorValue = 0;
                if (strBuilder.ToString().Split(';')[0].Split(',')[1] == "Y")
                    configinidata.AbsErrorEnable = true;
                else
                    configinidata.AbsErrorEnable = false;
                if (strBuilder.ToString().Split(';')[2].Split(',')[1] == "Y")
                    configinidata.RelativeErrorEnable = true;
                else
                    configinidata.RelativeErrorEnable = false;
                if (strBuilder.ToString().Split(';')[1] == "&")
                    configinidata.IsAbsAndRelative = true;
                else
                    configinidata.IsAbsAndRelative = false;



                // xcxz uses the same three-part layout. Its empty default also stops the read at
                // the [2] index when the key is missing.
                INIIO.GetPrivateProfileString("判断标准", "xcxz", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString().Split(';')[0].Split(',')[0], out ivalue))
                    configinidata.xcAbsErrorValue = ivalue;
                else
                    configinidata.xcAbsErrorValue = 0;
                if (double.TryParse(strBuilder.ToString().Split(';')[2].Split(',')[0], out fvalue))
                    configinidata.xcRelativeErrorValue = fvalue;
                else
                    configinidata.xcRelativeErrorValue = 0;
                if (strBuilder.ToString().Split(';')[0].Split(',')[1] == "Y")
                    configinidata.xcAbsErrorEnable = true;
                else
                    configinidata.xcAbsErrorEnable = false;
                if (strBuilder.ToString().Split(';')[2].Split(',')[1] == "Y")
                    configinidata.xcRelativeErrorEnable = true;
                else
                    configinidata.xcRelativeErrorEnable = false;
                if (strBuilder.ToString().Split(';')[1] == "&")
                    configinidata.xcIsAbsAndRelative = true;
                else
                    configinidata.xcIsAbsAndRelative = false;


                // The two slc keys have complete defaults, so a missing key does not throw. Only a
                // stored value with fewer than three ';' parts, or with no comma in a part, does.
                INIIO.GetPrivateProfileString("判断标准", "slcxz", "100,Y;|;2,Y", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString().Split(';')[0].Split(',')[0], out ivalue))
                    configinidata.slcAbsErrorValue = ivalue;
                else
                    configinidata.slcAbsErrorValue = 0;
                if (double.TryParse(strBuilder.ToString().Split(';')[2].Split(',')[0], out fvalue))
                    configinidata.slcRelativeErrorValue = fvalue;
                else
                    configinidata.slcRelativeErrorValue = 0;
                if (strBuilder.ToString().Split(';')[0].Split(',')[1] == "Y")
                    configinidata.slcAbsErrorEnable = true;
                else
                    configinidata.slcAbsErrorEnable = false;
                if (strBuilder.ToString().Split(';')[2].Split(',')[1] == "Y")
                    configinidata.slcRelativeErrorEnable = true;
                else
                    configinidata.slcRelativeErrorEnable = false;
                if (strBuilder.ToString().Split(';')[1] == "&")
                    configinidata.slcIsAbsAndRelative = true;
                else
                    configinidata.slcIsAbsAndRelative = false;


                INIIO.GetPrivateProfileString("判断标准", "slcxcxz", "50,Y;|;3,Y", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString().Split(';')[0].Split(',')[0], out ivalue))
                    configinidata.slcxcAbsErrorValue = ivalue;
                else
                    configinidata.slcxcAbsErrorValue = 0;
                if (double.TryParse(strBuilder.ToString().Split(';')[2].Split(',')[0], out fvalue))
                    configinidata.slcxcRelativeErrorValue = fvalue;
                else
                    configinidata.slcxcRelativeErrorValue = 0;
                if (strBuilder.ToString().Split(';')[0].Split(',')[1] == "Y")
                    configinidata.slcxcAbsErrorEnable = true;
                else
                    configinidata.slcxcAbsErrorEnable = false;
                if (strBuilder.ToString().Split(';')[2].Split(',')[1] == "Y")
                    configinidata.slcxcRelativeErrorEnable = true;
                else
                    configinidata.slcxcRelativeErrorEnable = false;
                if (strBuilder.ToString().Split(';')[1] == "&")
                    configinidata.slcxcIsAbsAndRelative = true;
                else
                    configinidata.slcxcIsAbsAndRelative = false;



                // The lbxz, xclbxz, zjxz and xczjxz keys use the same layout and the empty
                // default. Any one of them missing stops the read before the flags and limits that
                // follow.
                INIIO.GetPrivateProfileString("判断标准", "lbxz", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString().Split(';')[0].Split(',')[0], out ivalue))
                    configinidata.lbAbsErrorValue = ivalue;
                else
                    configinidata.lbAbsErrorValue = 0;
                if (double.TryParse(strBuilder.ToString().Split(';')[2].Split(',')[0], out fvalue))
                    configinidata.lbRelativeErrorValue = fvalue;
                else
                    configinidata.lbRelativeErrorValue = 0;
                if (strBuilder.ToString().Split(';')[0].Split(',')[1] == "Y")
                    configinidata.lbAbsErrorEnable = true;
                else
                    configinidata.lbAbsErrorEnable = false;
                if (strBuilder.ToString().Split(';')[2].Split(',')[1] == "Y")
                    configinidata.lbRelativeErrorEnable = true;
                else
                    configinidata.lbRelativeErrorEnable = false;
                if (strBuilder.ToString().Split(';')[1] == "&")
                    configinidata.lbIsAbsAndRelative = true;
                else
                    configinidata.lbIsAbsAndRelative = false;


                INIIO.GetPrivateProfileString("判断标准", "xclbxz", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString().Split(';')[0].Split(',')[0], out ivalue))
                    configinidata.xclbAbsErrorValue = ivalue;
                else
                    configinidata.xclbAbsErrorValue = 0;
                if (double.TryParse(strBuilder.ToString().Split(';')[2].Split(',')[0], out fvalue))
                    configinidata.xclbRelativeErrorValue = fvalue;
                else
                    configinidata.xclbRelativeErrorValue = 0;
                if (strBuilder.ToString().Split(';')[0].Split(',')[1] == "Y")
                    configinidata.xclbAbsErrorEnable = true;
                else
                    configinidata.xclbAbsErrorEnable = false;
                if (strBuilder.ToString().Split(';')[2].Split(',')[1] == "Y")
                    configinidata.xclbRelativeErrorEnable = true;
                else
                    configinidata.xclbRelativeErrorEnable = false;
                if (strBuilder.ToString().Split(';')[1] == "&")
                    configinidata.xclbIsAbsAndRelative = true;
                else
                    configinidata.xclbIsAbsAndRelative = false;


                INIIO.GetPrivateProfileString("判断标准", "zjxz", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString().Split(';')[0].Split(',')[0], out ivalue))
                    configinidata.zjAbsErrorValue = ivalue;
                else
                    configinidata.zjAbsErrorValue = 0;
                if (double.TryParse(strBuilder.ToString().Split(';')[2].Split(',')[0], out fvalue))
                    configinidata.zjRelativeErrorValue = fvalue;
                else
                    configinidata.zjRelativeErrorValue = 0;
                if (strBuilder.ToString().Split(';')[0].Split(',')[1] == "Y")
                    configinidata.zjAbsErrorEnable = true;
                else
                    configinidata.zjAbsErrorEnable = false;
                if (strBuilder.ToString().Split(';')[2].Split(',')[1] == "Y")
                    configinidata.zjRelativeErrorEnable = true;
                else
                    configinidata.zjRelativeErrorEnable = false;
                if (strBuilder.ToString().Split(';')[1] == "&")
                    configinidata.zjIsAbsAndRelative = true;
                else
                    configinidata.zjIsAbsAndRelative = false;



                INIIO.GetPrivateProfileString("判断标准", "xczjxz", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString().Split(';')[0].Split(',')[0], out ivalue))
                    configinidata.xczjAbsErrorValue = ivalue;
                else
                    configinidata.xczjAbsErrorValue = 0;
                if (double.TryParse(strBuilder.ToString().Split(';')[2].Split(',')[0], out fvalue))
                    configinidata.xczjRelativeErrorValue = fvalue;
                else
                    configinidata.xczjRelativeErrorValue = 0;
                if (strBuilder.ToString().Split(';')[0].Split(',')[1] == "Y")
                    configinidata.xczjAbsErrorEnable = true;
                else
                    configinidata.xczjAbsErrorEnable = false;
                if (strBuilder.ToString().Split(';')[2].Split(',')[1] == "Y")
                    configinidata.xczjRelativeErrorEnable = true;
                else
                    configinidata.xczjRelativeErrorEnable = false;
                if (strBuilder.ToString().Split(';')[1] == "&")
                    configinidata.xczjIsAbsAndRelative = true;
                else
                    configinidata.xczjIsAbsAndRelative = false;



                // Each judgment flag below is true only for an exact, untrimmed "Y". A missing key
                // reads as empty, which gives false.
                INIIO.GetPrivateProfileString("判断标准", "length", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (strBuilder.ToString() == "Y")
                    configinidata.Length = true;
                else
                    configinidata.Length = false;

                INIIO.GetPrivateProfileString("判断标准", "width", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (strBuilder.ToString() == "Y")
                    configinidata.Width = true;
                else
                    configinidata.Width = false;

                INIIO.GetPrivateProfileString("判断标准", "height", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (strBuilder.ToString() == "Y")
                    configinidata.Height = true;
                else
                    configinidata.Height = false;

                INIIO.GetPrivateProfileString("判断标准", "hxlength", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (strBuilder.ToString() == "Y")
                    configinidata.Hxlength = true;
                else
                    configinidata.Hxlength = false;

                INIIO.GetPrivateProfileString("判断标准", "hxwidth", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (strBuilder.ToString() == "Y")
                    configinidata.Hxwidth = true;
                else
                    configinidata.Hxwidth = false;

                INIIO.GetPrivateProfileString("判断标准", "hxheight", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (strBuilder.ToString() == "Y")
                    configinidata.Hxheight = true;
                else
                    configinidata.Hxheight = false;

                INIIO.GetPrivateProfileString("判断标准", "lbheight", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (strBuilder.ToString() == "Y")
                    configinidata.Lbheight = true;
                else
                    configinidata.Lbheight = false;

                INIIO.GetPrivateProfileString("判断标准", "zj", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (strBuilder.ToString() == "Y")
                    configinidata.Zj = true;
                else
                    configinidata.Zj = false;

                INIIO.GetPrivateProfileString("判断标准", "zz", "", strBuilder, 2048, startuppath + "\\appConfig.ini");

                if (strBuilder.ToString() == "Y")
                    configinidata.Zz = true;
                else
                    configinidata.Zz = false;

                INIIO.GetPrivateProfileString("判断标准", "detailReport", "", strBuilder, 2048, startuppath + "\\appConfig.ini");

                if (strBuilder.ToString() == "Y")
                    configinidata.Detailreport = true;
                else
                    configinidata.Detailreport = false;



                INIIO.GetPrivateProfileString("判断标准", "xclength", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (strBuilder.ToString() == "Y")
                    configinidata.xcLength = true;
                else
                    configinidata.xcLength = false;

                INIIO.GetPrivateProfileString("判断标准", "xcwidth", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (strBuilder.ToString() == "Y")
                    configinidata.xcWidth = true;
                else
                    configinidata.xcWidth = false;

                INIIO.GetPrivateProfileString("判断标准", "xcheight", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (strBuilder.ToString() == "Y")
                    configinidata.xcHeight = true;
                else
                    configinidata.xcHeight = false;



                INIIO.GetPrivateProfileString("判断标准", "xchxlength", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (strBuilder.ToString() == "Y")
                    configinidata.xcHxlength = true;
                else
                    configinidata.xcHxlength = false;

                INIIO.GetPrivateProfileString("判断标准", "xchxwidth", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (strBuilder.ToString() == "Y")
                    configinidata.xcHxwidth = true;
                else
                    configinidata.xcHxwidth = false;

                INIIO.GetPrivateProfileString("判断标准", "xchxheight", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (strBuilder.ToString() == "Y")
                    configinidata.xcHxheight = true;
                else
                    configinidata.xcHxheight = false;

                INIIO.GetPrivateProfileString("判断标准", "xclbheight", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (strBuilder.ToString() == "Y")
                    configinidata.xcLbheight = true;
                else
                    configinidata.xcLbheight = false;

                INIIO.GetPrivateProfileString("判断标准", "xczj", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (strBuilder.ToString() == "Y")
                    configinidata.xcZj = true;
                else
                    configinidata.xcZj = false;

                INIIO.GetPrivateProfileString("判断标准", "xczz", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (strBuilder.ToString() == "Y")
                    configinidata.xcZz = true;
                else
                    configinidata.xcZz = false;

                INIIO.GetPrivateProfileString("判断标准", "xcdetailReport", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (strBuilder.ToString() == "Y")
                    configinidata.Xcdetailreport = true;
                else
                    configinidata.Xcdetailreport = false;


                // The weight pairs have empty defaults. A missing key sets abs to 0, and then the
                // [1] index throws, so the read ends here and the remaining fields keep their
                // constructed values.
                INIIO.GetPrivateProfileString("判断标准", "重中型整备质量", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString().Split(',')[0], out ivalue))
                    configinidata.ZzxzzabsError = ivalue;
                else
                    configinidata.ZzxzzabsError = 0;
                if (double.TryParse(strBuilder.ToString().Split(',')[1], out fvalue))
                    configinidata.ZzxzzrelError = fvalue;
                else
                    configinidata.ZzxzzrelError = 0;

                INIIO.GetPrivateProfileString("判断标准", "轻微型整备质量", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString().Split(',')[0], out ivalue))
                    configinidata.QwxzzabsError = ivalue;
                else
                    configinidata.QwxzzabsError = 0;
                if (double.TryParse(strBuilder.ToString().Split(',')[1], out fvalue))
                    configinidata.QwxzzrelError = fvalue;
                else
                    configinidata.QwxzzrelError = 0;


                INIIO.GetPrivateProfileString("判断标准", "低速汽车", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString().Split(',')[0], out ivalue))
                    configinidata.DszzabsError = ivalue;
                else
                    configinidata.DszzabsError = 0;
                if (double.TryParse(strBuilder.ToString().Split(',')[1], out fvalue))
                    configinidata.DszzrelError = fvalue;
                else
                    configinidata.DszzrelError = 0;



                // 摩托车 holds a single integer, not a pair. It is 10 when missing and 0 when
                // unparsable.
                INIIO.GetPrivateProfileString("判断标准", "摩托车", "10", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.SlczzabsError = ivalue;
                else
                    configinidata.SlczzabsError = 0;

                INIIO.GetPrivateProfileString("判断标准", "判断依据", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.JudgeMethod = ivalue;
                else
                    configinidata.JudgeMethod = 0;


                // Defaults and fallbacks differ for two keys. A missing 重型车宽 gives 50 but bad text
                // gives 0, and a missing 重型车高 gives 100 but bad text gives 200.
                INIIO.GetPrivateProfileString("判断标准", "重型车长", "200", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.HeavyLength = ivalue;
                else
                    configinidata.HeavyLength = 200;

                INIIO.GetPrivateProfileString("判断标准", "重型车宽", "50", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.HeavyWidth = ivalue;
                else
                    configinidata.HeavyWidth = 0;

                INIIO.GetPrivateProfileString("判断标准", "重型车高", "100", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.HeavyHeight = ivalue;
                else
                    configinidata.HeavyHeight = 200;

                INIIO.GetPrivateProfileString("判断标准", "中型车长", "150", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.MiddleLength = ivalue;
                else
                    configinidata.MiddleLength = 150;

                INIIO.GetPrivateProfileString("判断标准", "中型车宽", "100", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.MiddleWidth = ivalue;
                else
                    configinidata.MiddleWidth = 100;

                INIIO.GetPrivateProfileString("判断标准", "中型车高", "100", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.MiddleHeight = ivalue;
                else
                    configinidata.MiddleHeight = 100;

                INIIO.GetPrivateProfileString("判断标准", "轻型车长", "100", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.LightLength = ivalue;
                else
                    configinidata.LightLength = 100;

                INIIO.GetPrivateProfileString("判断标准", "轻型车宽", "100", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.LightWidth = ivalue;
                else
                    configinidata.LightWidth = 100;

                INIIO.GetPrivateProfileString("判断标准", "轻型车高", "100", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.LightHeight = ivalue;
                else
                    configinidata.LightHeight = 100;


                // The absolute errors are integers and the relative errors are doubles. Each falls
                // back to the same value as its default.
                INIIO.GetPrivateProfileString("判断标准", "安顺长度绝对误差", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.asbz_lengthabs = ivalue;
                else
                    configinidata.asbz_lengthabs = 0;

                INIIO.GetPrivateProfileString("判断标准", "安顺宽度绝对误差", "50", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.asbz_widthabs = ivalue;
                else
                    configinidata.asbz_widthabs = 50;

                INIIO.GetPrivateProfileString("判断标准", "安顺高度绝对误差", "80", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.asbz_heightabs = ivalue;
                else
                    configinidata.asbz_heightabs = 80;

                INIIO.GetPrivateProfileString("判断标准", "安顺长度相对误差", "3.0", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (double.TryParse(strBuilder.ToString(), out fvalue))
                    configinidata.asbz_lengthrel = fvalue;
                else
                    configinidata.asbz_lengthrel = 3.0;

                INIIO.GetPrivateProfileString("判断标准", "安顺宽度相对误差", "3.0", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (double.TryParse(strBuilder.ToString(), out fvalue))
                    configinidata.asbz_widthrel = fvalue;
                else
                    configinidata.asbz_widthrel = 3.0;

                INIIO.GetPrivateProfileString("判断标准", "安顺高度相对误差", "3.0", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (double.TryParse(strBuilder.ToString(), out fvalue))
                    configinidata.asbz_heightrel = fvalue;
                else
                    configinidata.asbz_heightrel = 3.0;

                // The two in-use pairs come last, so a throw here leaves only the fields after the
                // failing index at their constructed values.
                INIIO.GetPrivateProfileString("判断标准", "在用车重中型整备质量", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString().Split(',')[0], out ivalue))
                    configinidata.ZycZzxzzabsError = ivalue;
                else
                    configinidata.ZycZzxzzabsError = 0;
                if (double.TryParse(strBuilder.ToString().Split(',')[1], out fvalue))
                    configinidata.ZycZzxzzrelError = fvalue;
                else
                    configinidata.ZycZzxzzrelError = 0;

                INIIO.GetPrivateProfileString("判断标准", "在用车轻微型整备质量", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString().Split(',')[0], out ivalue))
                    configinidata.ZycQwxzzabsError = ivalue;
                else
                    configinidata.ZycQwxzzabsError = 0;
                if (double.TryParse(strBuilder.ToString().Split(',')[1], out fvalue))
                    configinidata.ZycQwxzzrelError = fvalue;
                else
                    configinidata.ZycQwxzzrelError = 0;
            }
            catch
            {

            }

            return configinidata;
        }

        /// <summary>
        /// All keys have defaults. 计算开始位置 is the one case where a missing key gives 9500 but
        /// unparsable text gives 9000. The other keys fall back to the same value as their
        /// defaults.
        /// </summary>
        public clyscCs getClyscConfigIni()
        {
            double fvalue = 0;
            int ivalue = 0;
            clyscCs configinidata = new clyscCs();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;
            try
            {
                INIIO.GetPrivateProfileString("车辆运输车", "计算开始位置", "9500", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.计算开始位置 = ivalue;
                else
                    configinidata.计算开始位置 = 9000;

                INIIO.GetPrivateProfileString("车辆运输车", "计算结束位置", "12000", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.计算结束位置 = ivalue;
                else
                    configinidata.计算结束位置 = 12000;

                INIIO.GetPrivateProfileString("车辆运输车", "开始点数", "15", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.开始点数 = ivalue;
                else
                    configinidata.开始点数 = 15;

                INIIO.GetPrivateProfileString("车辆运输车", "判断限值", "30", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.判断限值 = ivalue;
                else
                    configinidata.判断限值 = 30;

                // 截止频率 is read as a double under the current culture, so "0.5" needs a dot as the
                // decimal separator.
                INIIO.GetPrivateProfileString("车辆运输车", "截止频率", "0.5", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (double.TryParse(strBuilder.ToString(), out fvalue))
                    configinidata.截止频率 = fvalue;
                else
                    configinidata.截止频率 = 0.5;

                INIIO.GetPrivateProfileString("车辆运输车", "滤波宽度", "200", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.滤波宽度 = ivalue;
                else
                    configinidata.滤波宽度 = 200;

                INIIO.GetPrivateProfileString("车辆运输车", "滤波点数", "3", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.滤波点数 = ivalue;
                else
                    configinidata.滤波点数 = 3;

                INIIO.GetPrivateProfileString("车辆运输车", "连接件长度", "500", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.连接件长度 = ivalue;
                else
                    configinidata.连接件长度 = 500;

                INIIO.GetPrivateProfileString("车辆运输车", "补偿参数", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.补偿参数 = ivalue;
                else
                    configinidata.补偿参数 = 0;

                INIIO.GetPrivateProfileString("车辆运输车", "三角架结构长度", "400", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.三角架结构长度 = ivalue;
                else
                    configinidata.三角架结构长度 = 400;

                INIIO.GetPrivateProfileString("车辆运输车", "主车补偿参数", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.主车补偿参数 = ivalue;
                else
                    configinidata.主车补偿参数 = 0;

                INIIO.GetPrivateProfileString("车辆运输车", "挂车补偿参数", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.挂车补偿参数 = ivalue;
                else
                    configinidata.挂车补偿参数 = 0;

                INIIO.GetPrivateProfileString("车辆运输车", "牵引销补偿参数", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
                if (int.TryParse(strBuilder.ToString(), out ivalue))
                    configinidata.牵引销补偿参数 = ivalue;
                else
                    configinidata.牵引销补偿参数 = 0;
            }
            catch
            {
            }
            return configinidata;

        }
            
        /// <summary>
        /// Key names join "光幕", the id and a suffix, so id 2 reads "光幕2串口", "光幕2配置字" and so on. The
        /// integer keys default to 160, 10 and 0 when missing, but bad text gives 0 for all three.
        /// </summary>
        public Gmdata getGmConfigIni(int id)
        {
            float fvalue = 0;
            int ivalue = 0;
            Gmdata configinidata = new Gmdata();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;
            INIIO.GetPrivateProfileString("光幕配置信息", "光幕" + id.ToString() + "串口", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.GMCOM = strBuilder.ToString();

            INIIO.GetPrivateProfileString("光幕配置信息", "光幕" + id.ToString() + "配置字", "19200,N,8,1", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.COMSTRING = strBuilder.ToString();

            INIIO.GetPrivateProfileString("光幕配置信息", "光幕" + id.ToString() + "光幕光轴数", "160", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.GzCount = ivalue;
            else
                configinidata.GzCount = 0;

            INIIO.GetPrivateProfileString("光幕配置信息", "光幕" + id.ToString() + "光轴间距", "10", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.Gzjj = ivalue;
            else
                configinidata.Gzjj = 0;

            INIIO.GetPrivateProfileString("光幕配置信息", "光幕" + id.ToString() + "偏移距离", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.Offset = ivalue;
            else
                configinidata.Offset = 0;

            // WrongPoints is kept as raw text and is not split by this method.
            INIIO.GetPrivateProfileString("光幕配置信息", "光幕" + id.ToString() + "坏点", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.WrongPoints = strBuilder.ToString();
            return configinidata;
        }

        /// <summary>
        /// txMode is read from one shared key for every id. An id of 0 selects the first pair of
        /// address keys, and any other value, including a negative one, selects the second pair.
        /// The port is kept as text.
        /// </summary>
        public lsmcController getLsmcControllerConfigIni(int id)
        {
            float fvalue = 0;
            int ivalue = 0;
            lsmcController configinidata = new lsmcController();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;
            INIIO.GetPrivateProfileString("光幕配置信息", "光幕通讯方式", "TCP", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.txMode = strBuilder.ToString();


            if (id == 0)
            {
                INIIO.GetPrivateProfileString("光幕配置信息", "光幕宽高控制器IP", "192.168.1.31", strBuilder, 2048, startuppath + "\\appConfig.ini");
                configinidata.ip = strBuilder.ToString();

                INIIO.GetPrivateProfileString("光幕配置信息", "光幕宽高控制器PORT", "4001", strBuilder, 2048, startuppath + "\\appConfig.ini");
                configinidata.port = strBuilder.ToString();

            }
            else
            {
                INIIO.GetPrivateProfileString("光幕配置信息", "光幕长控制器IP", "192.168.1.32", strBuilder, 2048, startuppath + "\\appConfig.ini");
                configinidata.ip = strBuilder.ToString();

                INIIO.GetPrivateProfileString("光幕配置信息", "光幕长控制器PORT", "4001", strBuilder, 2048, startuppath + "\\appConfig.ini");
                configinidata.port = strBuilder.ToString();
            }
            return configinidata;
        }

        /// <summary>
        /// Writes the six keys that getGmConfigIni reads, with the same id prefix, so a save
        /// followed by a read with the same id returns the saved values. There is no try block, and
        /// the method returns true whenever it returns.
        /// </summary>
        public bool saveGmConfigIni(int id, Gmdata configinidata)
        {
            INIIO.WritePrivateProfileString("光幕配置信息", "光幕" + id.ToString() + "串口", configinidata.GMCOM, startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("光幕配置信息", "光幕" + id.ToString() + "配置字", configinidata.COMSTRING, startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("光幕配置信息", "光幕" + id.ToString() + "光幕光轴数", configinidata.GzCount.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("光幕配置信息", "光幕" + id.ToString() + "光轴间距", configinidata.Gzjj.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("光幕配置信息", "光幕" + id.ToString() + "偏移距离", configinidata.Offset.ToString(), startuppath + "\\appConfig.ini");
            INIIO.WritePrivateProfileString("光幕配置信息", "光幕" + id.ToString() + "坏点", configinidata.WrongPoints, startuppath + "\\appConfig.ini");
            return true;
        }

        /// <summary>
        /// 是否使用 needs an exact "Y". Offset and zero fall back to 0 on both paths. 系数 is a double
        /// that gives 1 when missing or unparsable.
        /// </summary>
        public LaserRulerdata getLaserConfigIni()
        {
            double fvalue = 0;
            int ivalue = 0;
            LaserRulerdata configinidata = new LaserRulerdata();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;
            INIIO.GetPrivateProfileString("激光测距仪配置信息", "是否使用", "N", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LaserRulerIsUsed = strBuilder.ToString() == "Y";
            INIIO.GetPrivateProfileString("激光测距仪配置信息", "串口", "", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.LASERCOM = strBuilder.ToString();

            INIIO.GetPrivateProfileString("激光测距仪配置信息", "配置字", "19200,N,8,1", strBuilder, 2048, startuppath + "\\appConfig.ini");
            configinidata.COMSTRING = strBuilder.ToString();


            INIIO.GetPrivateProfileString("激光测距仪配置信息", "偏移距离", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.Offset = ivalue;
            else
                configinidata.Offset = 0;

            INIIO.GetPrivateProfileString("激光测距仪配置信息", "零点", "0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (int.TryParse(strBuilder.ToString(), out ivalue))
                configinidata.zero = ivalue;
            else
                configinidata.zero = 0;

            INIIO.GetPrivateProfileString("激光测距仪配置信息", "系数", "1.0", strBuilder, 2048, startuppath + "\\appConfig.ini");
            if (double.TryParse(strBuilder.ToString(), out fvalue))
                configinidata.xs = fvalue;
            else
                configinidata.xs = 1;
            return configinidata;
        }

        /// <summary>
        /// This field is static, so it is shared by every instance and set by whichever constructor
        /// ran last. It starts empty, which gives file paths that begin with a backslash.
        /// </summary>
        private static string startuppath = "";
        /// <summary>
        /// The position names are indexed by the integer value of LaserPosition: 0 gives "LEFT", 1
        /// gives "RIGHT" and 2 gives "FRONT". They are used as key prefixes in section laserdata.
        /// </summary>
        private string[] laserPositionString = { "LEFT", "RIGHT", "FRONT" };
    }
}
