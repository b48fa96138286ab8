/*
 * Moves vehicle test data between the program and flat profile files under C:\jcdatatxt. Three
 * readers each build a new data object from section 检测信息: getCarInfo reads carinfo.ini, while
 * getAcCarInfo and getAcQgCarInfo read TestCmd.flag. Each reader pushes every key through one
 * reused 2048-char StringBuilder and trims most text values. Writers go the other way.
 * writeTestResult and writeAcQgTestResult fill a bk staging file, copy it to its final name and
 * then delete the staging file. writeAcTestResult, writeAcKerbMassTestResult and writeStatusData
 * write straight to their targets, and every writer turns any exception into a false return.
 */
using System;
using System.Text;
using System.IO;

namespace configIni
{
    /// <summary>
    /// Holds no instance state. Every method builds its own buffer, path and result object, so a
    /// result depends only on the files on disk at the moment of the call, and one instance can
    /// serve any number of calls.
    /// </summary>
    public class carInfoIni
    {
        /// <summary>
        /// Reads the vehicle record from section 检测信息 of carinfo.ini into a new carInfo, one key
        /// per property. Text keys are copied trimmed. YL1 and 是否安装尾板 become booleans, and YL2 to
        /// YL11 and 主挂联测 are parsed into ints with a fallback. There is no try/catch, and a missing
        /// key or missing file produces the per-key default rather than an error.
        /// </summary>
        public carInfo getCarInfo()
        {
            // A new object on every call, so callers never share or see a partly filled instance
            // from an earlier read.
            carInfo configinidata = new carInfo();
            StringBuilder temp = new StringBuilder();
            // Setting Length pads the buffer with NUL characters up to 2048, the same size passed
            // to each read below, so the buffer already holds that many characters before the
            // first call writes into it.
            temp.Length = 2048;
            // Receives each int.TryParse result; its value is only used after a successful parse.
            int temp1 = 0;

            // Every read overwrites the shared buffer, so its text must be copied out with
            // ToString before the next call, which each following pair does. When the key or the
            // whole file is absent, the buffer gets the default from the third argument, here
            // empty, so OutlookID becomes an empty string and never null.
            ini.INIIO.GetPrivateProfileString("检测信息", "外观检验号", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            // Trim strips surrounding whitespace, e.g. a value written as "  A12 " is stored as
            // "A12".
            configinidata.OutlookID = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "车辆牌号", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.Plate = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "检测类型", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.TestType = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "号牌颜色", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.PlateColor = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "号牌种类", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.Hpzl = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "发动机号码", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.Fdjhm = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "品牌型号", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.Ppxh = temp.ToString().Trim();
            // 检测次数 defaults to "1", so Jccs is "1" rather than empty when the file lacks the key.
            ini.INIIO.GetPrivateProfileString("检测信息", "检测次数", "1", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.Jccs = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "VIN", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.Vin = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "车辆类型", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.VehicleType = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "车主", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.Owner = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "牵引车号牌", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.TractorPlate = temp.ToString().Trim();
            // The four 是否检测 flags are kept as raw trimmed text. Unlike YL1 further down, no Y/N
            // conversion happens for them in this method.
            ini.INIIO.GetPrivateProfileString("检测信息", "是否检测长宽高", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.LwhIsTest = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "是否检测栏板高度", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.HeaderIsTest = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "是否检测轴距", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.ZjIsTest = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "是否检测整备质量", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.MassIsTest = temp.ToString().Trim();
            // Length, width, height and the box sizes stay strings; no numeric check is made here,
            // so text such as "abc" passes through to the object unchanged.
            ini.INIIO.GetPrivateProfileString("检测信息", "长度", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.Length = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "宽度", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.Width = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "高度", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.Height = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "栏板高度", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.HeaderHeight = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "货箱长度", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.VanLength = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "货箱宽度", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.VanWidth = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "货箱高度", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.VanHeight = temp.ToString().Trim();
            // The four 轴距 keys map one to one onto Zj1 to Zj4; a key absent from the file leaves
            // its property empty.
            ini.INIIO.GetPrivateProfileString("检测信息", "轴距1", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.Zj1 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "轴距2", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.Zj2 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "轴距3", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.Zj3 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "轴距4", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.Zj4 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "整备质量", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.Mass = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "最大总质量", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.TotalMass = temp.ToString().Trim();
            // 实测整备质量 is copied like the other text keys into ActrualMass, beside the 整备质量 and
            // 最大总质量 values read just above.
            ini.INIIO.GetPrivateProfileString("检测信息", "实测整备质量", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.ActrualMass = temp.ToString().Trim();
            // YL1 defaults to "N". Only the exact trimmed text "Y" sets UseXz; "y", "Yes", an
            // empty value and a missing key all give false, because the comparison is ordinal and
            // case-sensitive.
            ini.INIIO.GetPrivateProfileString("检测信息", "YL1", "N", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            if (temp.ToString().Trim() == "Y")
            {
                configinidata.UseXz = true;
            }
            else
            {
                configinidata.UseXz = false;
            }
            // YL2 to YL6 share one pattern: the text is parsed as an int, and any failure falls
            // back to 200, the same value used as the default when the key is missing. An empty
            // entry such as "YL2=" yields "", which fails to parse and so gives 200, while "150"
            // gives 150.
            ini.INIIO.GetPrivateProfileString("检测信息", "YL2", "200", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            // No Trim is needed before parsing: int.TryParse with its default style accepts
            // leading and trailing whitespace and a sign, so " 150 " parses to 150 and "-5" to -5.
            // Decimal text such as "150.5" fails and falls back to 200.
            if (int.TryParse(temp.ToString(), out temp1))
            {
                configinidata.lengthWc = temp1;
            }
            else
            {
                // The fallback repeats the default literal. If one of the two 200s is changed
                // without the other, a missing key and a malformed value start giving different
                // results.
                configinidata.lengthWc = 200;
            }
            ini.INIIO.GetPrivateProfileString("检测信息", "YL3", "200", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            if (int.TryParse(temp.ToString(), out temp1))
            {
                configinidata.widthWc = temp1;
            }
            else
            {
                configinidata.widthWc = 200;
            }
            ini.INIIO.GetPrivateProfileString("检测信息", "YL4", "200", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            if (int.TryParse(temp.ToString(), out temp1))
            {
                configinidata.heightWc = temp1;
            }
            else
            {
                configinidata.heightWc = 200;
            }
            ini.INIIO.GetPrivateProfileString("检测信息", "YL5", "200", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            if (int.TryParse(temp.ToString(), out temp1))
            {
                configinidata.zbzlWc = temp1;
            }
            else
            {
                configinidata.zbzlWc = 200;
            }
            ini.INIIO.GetPrivateProfileString("检测信息", "YL6", "200", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            if (int.TryParse(temp.ToString(), out temp1))
            {
                configinidata.lbWc = temp1;
            }
            else
            {
                configinidata.lbWc = 200;
            }
            // 主挂联测 follows the same parse pattern, with 1 as both the default and the fallback.
            // For example, "abc" gives 1, and "0" parses to 0.
            ini.INIIO.GetPrivateProfileString("检测信息", "主挂联测", "1", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            if (int.TryParse(temp.ToString(), out temp1))
            {
                configinidata.主挂联测 = temp1;
            }
            else
            {
                configinidata.主挂联测 = 1;
            }
            // 挂车检测类型 and the 挂车 keys below form the trailer block of the same section. They are
            // read on every call whatever 主挂联测 holds, and come back empty when the file has no
            // trailer entries.
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车检测类型", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.GcTestType = temp.ToString().Trim();


            ini.INIIO.GetPrivateProfileString("检测信息", "挂车外观检验号", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.挂车外观检验号 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车号牌", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.挂车号牌 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车号牌种类", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.挂车号牌种类 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车车辆类型", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.挂车车辆类型 = temp.ToString().Trim();
            // 挂车检测次数 defaults to "1" like 检测次数 above; every other trailer text key in this block
            // defaults to empty.
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车检测次数", "1", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.挂车检测次数 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车厂牌型号", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.挂车厂牌型号 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车发动机号码", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.挂车发动机号码 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车车主", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.挂车车主 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车VIN", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.挂车VIN = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车长", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.挂车长 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车宽", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.挂车宽 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车高", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.挂车高 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车栏板高度", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.挂车栏板高度 = temp.ToString().Trim();
            // Trailer spacings map onto 挂车轴距1 to 挂车轴距4 in the same order as Zj1 to Zj4 for the
            // main vehicle.
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车轴距1", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.挂车轴距1 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车轴距2", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.挂车轴距2 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车轴距3", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.挂车轴距3 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车轴距4", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.挂车轴距4 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车整备质量", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.挂车整备质量 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车实测整备质量", "", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.挂车实测整备质量 = temp.ToString().Trim();

            // YL7 to YL11 repeat the YL2 to YL6 pattern for the 挂车 误差 properties: default and
            // fallback 200 each, so "YL7=80" gives 80 and "YL7=x" gives 200.
            ini.INIIO.GetPrivateProfileString("检测信息", "YL7", "200", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            if (int.TryParse(temp.ToString(), out temp1))
            {
                configinidata.挂车长度误差 = temp1;
            }
            else
            {
                configinidata.挂车长度误差 = 200;
            }
            ini.INIIO.GetPrivateProfileString("检测信息", "YL8", "200", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            if (int.TryParse(temp.ToString(), out temp1))
            {
                configinidata.挂车宽度误差 = temp1;
            }
            else
            {
                configinidata.挂车宽度误差 = 200;
            }
            ini.INIIO.GetPrivateProfileString("检测信息", "YL9", "200", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            if (int.TryParse(temp.ToString(), out temp1))
            {
                configinidata.挂车高度误差 = temp1;
            }
            else
            {
                configinidata.挂车高度误差 = 200;
            }
            ini.INIIO.GetPrivateProfileString("检测信息", "YL10", "200", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            if (int.TryParse(temp.ToString(), out temp1))
            {
                configinidata.挂车整备质量误差 = temp1;
            }
            else
            {
                configinidata.挂车整备质量误差 = 200;
            }
            ini.INIIO.GetPrivateProfileString("检测信息", "YL11", "200", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            if (int.TryParse(temp.ToString(), out temp1))
            {
                configinidata.挂车栏板高度误差 = temp1;
            }
            else
            {
                configinidata.挂车栏板高度误差 = 200;
            }

            // 是否安装尾板 follows the YL1 rule: default "N", and only the trimmed text "Y" sets WB to
            // true.
            ini.INIIO.GetPrivateProfileString("检测信息", "是否安装尾板", "N", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            if (temp.ToString().Trim() == "Y")
            {
                configinidata.WB = true;
            }
            else
            {
                configinidata.WB = false;
            }
            // 尾板质量 and 尾板水平长度 default to "0" and, unlike the other text keys, are stored without
            // Trim, so any surrounding spaces in the file reach WBZL and WBCD unchanged.
            ini.INIIO.GetPrivateProfileString("检测信息", "尾板质量", "0", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.WBZL = temp.ToString();
            ini.INIIO.GetPrivateProfileString("检测信息", "尾板水平长度", "0", temp, 2048, @"C:\jcdatatxt\carinfo.ini");
            configinidata.WBCD = temp.ToString();

            // Every property assigned above holds a non-null string or a definite number, since
            // each read produces at least its default.
            return configinidata;
        }
        

        /// <summary>
        /// 配置文件读取
        /// </summary>
        /// <returns></returns>
        public acCarInfo getAcCarInfo()
        {
            // Reads from TestCmd.flag rather than carinfo.ini, into an acCarInfo whose properties
            // are named after the keys. Every value is kept as trimmed text; nothing is parsed
            // into a number or boolean here.
            acCarInfo configinidata = new acCarInfo();
            StringBuilder temp = new StringBuilder();
            temp.Length = 2048;
            int temp1 = 0;
            // The same buffer rule as getCarInfo applies: each call overwrites temp, and its text
            // is copied out immediately. Missing keys give an empty string except for the two
            // flags further down.
            ini.INIIO.GetPrivateProfileString("检测信息", "检验流水号", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.检验流水号 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "车牌号码", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.车牌号码 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "号牌种类", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.号牌种类 = temp.ToString().Trim();
            // The 牵引车 plate and plate type are read into their own properties, separate from 车牌号码
            // and 号牌种类 above.
            ini.INIIO.GetPrivateProfileString("检测信息", "牵引车车牌号码", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.牵引车车牌号码 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "牵引车号牌种类", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.牵引车号牌种类 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "车辆类型", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.车辆类型 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "车身颜色", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.车身颜色 = temp.ToString().Trim();
            // 是否外廓尺寸 defaults to "是" and 是否整备质量 to "否", so a command file lacking both keys yields
            // 是 for the first and 否 for the second.
            ini.INIIO.GetPrivateProfileString("检测信息", "是否外廓尺寸", "是", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.是否外廓尺寸 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "是否整备质量", "否", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.是否整备质量 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "车主单位", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.车主单位 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "引车员", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.引车员 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "底盘类型", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.底盘类型 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "底盘号码", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.底盘号码 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "发动机号", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.发动机号 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "发动机型号", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.发动机型号 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "厂牌型号", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.厂牌型号 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "最高设计车速", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.最高设计车速 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "最大设计总质量", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.最大设计总质量 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "是否新车", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.是否新车 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "出厂日期", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.出厂日期 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "检测线号", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.检测线号 = temp.ToString().Trim();
            // Unlike 检测次数 in getCarInfo, this default is empty, not "1".
            ini.INIIO.GetPrivateProfileString("检测信息", "检测次数", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.检测次数 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "车轴数", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.车轴数 = temp.ToString().Trim();
            // The 出厂 sizes and weight, the 挂车出厂 sizes and the 货箱出厂 sizes are copied as text, so
            // units and number format are whatever the file holds.
            ini.INIIO.GetPrivateProfileString("检测信息", "出厂长", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.出厂长 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "出厂宽", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.出厂宽 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "出厂高", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.出厂高 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "出厂重量", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.出厂重量 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "栏板高度", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.栏板高度 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车出厂长", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.挂车出厂长 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车出厂宽", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.挂车出厂宽 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车出厂高", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.挂车出厂高 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "货箱出厂长", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.货箱出厂长 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "货箱出厂宽", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.货箱出厂宽 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "货箱出厂高", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.货箱出厂高 = temp.ToString().Trim();
            // Axle spacings are read by pair name for up to four gaps; any pair absent from the
            // file leaves its property empty.
            ini.INIIO.GetPrivateProfileString("检测信息", "一二轴轴距", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.一二轴轴距 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "二三轴轴距", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.二三轴轴距 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "三四轴轴距", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.三四轴轴距 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "四五轴轴距", "", temp, 2048, @"C:\jcdatatxt\TestCmd.flag");
            configinidata.四五轴轴距 = temp.ToString().Trim();
            return configinidata;
        }

        /// <summary>
        /// Reads the same TestCmd.flag as getAcCarInfo into an acQgCarInfo, which also carries
        /// 检测类型, 检验员, 启用GB1589, 是否主挂一体 and a full 挂车 block. Every default here is empty. That
        /// includes the two 是否检测 flags, whose key names differ from getAcCarInfo's 是否外廓尺寸 and
        /// 是否整备质量, so the two readers can see different flags in one file.
        /// </summary>
        public acQgCarInfo getAcQgCarInfo()
        {
            acQgCarInfo configinidata = new acQgCarInfo();
            StringBuilder temp = new StringBuilder();
            temp.Length = 2048;
            // The path is held once in qxIni and passed to every read below, so moving the file
            // needs one change here.
            string qxIni = @"C:\jcdatatxt\TestCmd.flag";
            ini.INIIO.GetPrivateProfileString("检测信息", "检验流水号", "", temp, 2048, qxIni);
            configinidata.检验流水号 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "车牌号码", "", temp, 2049, qxIni);
            configinidata.车牌号码 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "号牌种类", "", temp, 2050, qxIni);
            configinidata.号牌种类 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "车辆类型", "", temp, 2051, qxIni);
            configinidata.车辆类型 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "车身颜色", "", temp, 2052, qxIni);
            configinidata.车身颜色 = temp.ToString().Trim();
            // With an empty default, a missing 是否检测外廓尺寸 key and a key present with an empty value
            // both give "", and the result cannot tell them apart.
            ini.INIIO.GetPrivateProfileString("检测信息", "是否检测外廓尺寸", "", temp, 2053, qxIni);
            configinidata.是否检测外廓尺寸 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "是否检测整备质量", "", temp, 2054, qxIni);
            configinidata.是否检测整备质量 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "车主单位", "", temp, 2055, qxIni);
            configinidata.车主单位 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "底盘类型", "", temp, 2056, qxIni);
            configinidata.底盘类型 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "底盘号码", "", temp, 2057, qxIni);
            configinidata.底盘号码 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "发动机号", "", temp, 2058, qxIni);
            configinidata.发动机号 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "发动机型号", "", temp, 2059, qxIni);
            configinidata.发动机型号 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "厂牌型号", "", temp, 2060, qxIni);
            configinidata.厂牌型号 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "最大设计总质量", "", temp, 2061, qxIni);
            configinidata.最大设计总质量 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "是否新车", "", temp, 2062, qxIni);
            configinidata.是否新车 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "出厂日期", "", temp, 2063, qxIni);
            configinidata.出厂日期 = temp.ToString().Trim();
            // 检测类型 is read here but not by getAcCarInfo, which reads the same file.
            ini.INIIO.GetPrivateProfileString("检测信息", "检测类型", "", temp, 2064, qxIni);
            configinidata.检测类型 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "检测线号", "", temp, 2065, qxIni);
            configinidata.检测线号 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "检测次数", "", temp, 2066, qxIni);
            configinidata.检测次数 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "车轴数", "", temp, 2067, qxIni);
            configinidata.车轴数 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "出厂长", "", temp, 2068, qxIni);
            configinidata.出厂长 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "出厂宽", "", temp, 2069, qxIni);
            configinidata.出厂宽 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "出厂高", "", temp, 2070, qxIni);
            configinidata.出厂高 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "出厂重量", "", temp, 2071, qxIni);
            configinidata.出厂重量 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "栏板高度", "", temp, 2072, qxIni);
            configinidata.栏板高度 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "货箱出厂长", "", temp, 2073, qxIni);
            configinidata.货箱出厂长 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "货箱出厂宽", "", temp, 2074, qxIni);
            configinidata.货箱出厂宽 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "货箱出厂高", "", temp, 2075, qxIni);
            configinidata.货箱出厂高 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "一二轴轴距", "", temp, 2076, qxIni);
            configinidata.一二轴轴距 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "二三轴轴距", "", temp, 2077, qxIni);
            configinidata.二三轴轴距 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "三四轴轴距", "", temp, 2078, qxIni);
            configinidata.三四轴轴距 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "四五轴轴距", "", temp, 2079, qxIni);
            configinidata.四五轴轴距 = temp.ToString().Trim();
            // 检验员 and 引车员 come from the command file together; getAcCarInfo reads only 引车员.
            ini.INIIO.GetPrivateProfileString("检测信息", "检验员", "", temp, 2080, qxIni);
            configinidata.检验员 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "引车员", "", temp, 2081, qxIni);
            configinidata.引车员 = temp.ToString().Trim();
            // 启用GB1589 and 是否主挂一体 are kept as raw text, with no conversion to a boolean in this
            // method.
            ini.INIIO.GetPrivateProfileString("检测信息", "启用GB1589", "", temp, 2082, qxIni);
            configinidata.启用GB1589 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "是否主挂一体", "", temp, 2083, qxIni);
            configinidata.是否主挂一体 = temp.ToString().Trim();
            // The trailer fields are read on every call whatever 是否主挂一体 holds, each through the
            // same buffer, and come back empty when the file has no trailer keys.
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车检验流水号", "", temp, 2084, qxIni);
            configinidata.挂车检验流水号 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车车牌号码", "", temp, 2085, qxIni);
            configinidata.挂车车牌号码 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车号牌种类", "", temp, 2086, qxIni);
            configinidata.挂车号牌种类 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车车辆类型", "", temp, 2087, qxIni);
            configinidata.挂车车辆类型 = temp.ToString().Trim();
            // Both 挂车车辆类型 and 挂车车辆类型代码 are read, as two separate keys.
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车车辆类型代码", "", temp, 2088, qxIni);
            configinidata.挂车车辆类型代码 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车车身颜色", "", temp, 2089, qxIni);
            configinidata.挂车车身颜色 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车车主单位", "", temp, 2090, qxIni);
            configinidata.挂车车主单位 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车底盘类型", "", temp, 2091, qxIni);
            configinidata.挂车底盘类型 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车底盘号码", "", temp, 2092, qxIni);
            configinidata.挂车底盘号码 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车发动机号码", "", temp, 2093, qxIni);
            configinidata.挂车发动机号码 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车发动机型号", "", temp, 2094, qxIni);
            configinidata.挂车发动机型号 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车厂牌型号", "", temp, 2095, qxIni);
            configinidata.挂车厂牌型号 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车是否新车", "", temp, 2096, qxIni);
            configinidata.挂车是否新车 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车出厂日期", "", temp, 2097, qxIni);
            configinidata.挂车出厂日期 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车检测次数", "", temp, 2098, qxIni);
            configinidata.挂车检测次数 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车检验类型", "", temp, 2099, qxIni);
            configinidata.挂车检验类型 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车车轴数", "", temp, 2100, qxIni);
            configinidata.挂车车轴数 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车车长", "", temp, 2101, qxIni);
            configinidata.挂车车长 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车车宽", "", temp, 2102, qxIni);
            configinidata.挂车车宽 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车车高", "", temp, 2103, qxIni);
            configinidata.挂车车高 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车整备质量", "", temp, 2104, qxIni);
            configinidata.挂车整备质量 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车总质量", "", temp, 2105, qxIni);
            configinidata.挂车总质量 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车一二轴轴距", "", temp, 2106, qxIni);
            configinidata.挂车一二轴轴距 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车二三轴轴距", "", temp, 2107, qxIni);
            configinidata.挂车二三轴轴距 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车三四轴轴距", "", temp, 2108, qxIni);
            configinidata.挂车三四轴轴距 = temp.ToString().Trim();
            ini.INIIO.GetPrivateProfileString("检测信息", "挂车四五轴轴距", "", temp, 2109, qxIni);
            configinidata.挂车四五轴轴距 = temp.ToString().Trim();
            return configinidata;
        }
        /// <summary>
        /// Writes the dimension, kerb-mass and trailer results with their limits and verdicts to
        /// section 结果数据. It returns true once the final &lt;OutlookID&gt;.ini exists and the
        /// staging file is gone. With resultStyle 1 the kerb-mass error and the manual correction
        /// (人工修正) values are written too.
        /// </summary>
        public bool writeTestResult(testResult configinidata, int resultStyle)
        {
            // Results go first to a staging file named from OutlookID. For example, OutlookID "A1"
            // gives C:\jcdatatxt\A1bk.ini, and after the copy the final file is A1.ini.
            string strBackIni = @"C:\jcdatatxt\" + configinidata.OutlookID + "bk.ini";

            // An exception from any write, the copy or the delete is caught below and becomes
            // false. The return values of the profile-write calls themselves are not checked, so a
            // write that fails without throwing still ends in true.
            try
            {

                // If a staging file remains from an earlier attempt that stopped early, these
                // writes update its keys in place. Keys written then but not now, such as the
                // resultStyle 1 block, stay in it.
                ini.INIIO.WritePrivateProfileString("结果数据", "外观检验号", configinidata.OutlookID, strBackIni);//检测编号
                ini.INIIO.WritePrivateProfileString("结果数据", "实测长度", configinidata.Lenth, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测宽度", configinidata.Width, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测高度", configinidata.Height, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测左栏板高度", configinidata.Leftheaderheight, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测右栏板高度", configinidata.Rightheaderheight, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测轴距1", configinidata.Zj1, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测轴距2", configinidata.Zj2, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测轴距3", configinidata.Zj3, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测轴距4", configinidata.Zj4, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测总轴距", configinidata.Totalzj, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测货箱长度", configinidata.Vanlenght, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测货箱宽度", configinidata.Vanwidth, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测货箱高度", configinidata.Vanheight, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测整备质量", configinidata.Mass, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "长度判定", configinidata.Lengthpd, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "宽度判定", configinidata.Widthpd, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "高度判定", configinidata.Heightpd, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "栏板高度判定", configinidata.Headerpd, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "轴距判定", configinidata.Zjpd, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "整备质量判定", configinidata.Masspd, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "整车判定", configinidata.Totalpd, strBackIni);


                // 检测时间 is written exactly as the caller supplies it; this method formats no time
                // itself, unlike writeStatusData.
                ini.INIIO.WritePrivateProfileString("结果数据", "检测时间", configinidata.TestTime, strBackIni);//检测时间
                ini.INIIO.WritePrivateProfileString("结果数据", "检验员", configinidata.jyy, strBackIni);//检验员
                ini.INIIO.WritePrivateProfileString("结果数据", "检验员身份证号", configinidata.jyyID, strBackIni);//检验员身份证号
                // Trailer measurements and verdicts are written on every call with no condition,
                // taken straight from the testResult properties.
                ini.INIIO.WritePrivateProfileString("结果数据", "实测挂车长度", configinidata.实测挂车长度, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测挂车宽度", configinidata.实测挂车宽度, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测挂车高度", configinidata.实测挂车高度, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测挂车轴距1", configinidata.实测挂车轴距1, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测挂车轴距2", configinidata.实测挂车轴距2, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测挂车轴距3", configinidata.实测挂车轴距3, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测挂车轴距4", configinidata.实测挂车轴距4, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测挂车整备质量", configinidata.实测挂车整备质量, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测挂车栏板高度", configinidata.实测挂车栏板高度, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测挂车长度判定", configinidata.实测挂车长度判定, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测挂车宽度判定", configinidata.实测挂车宽度判定, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测挂车高度判定", configinidata.实测挂车高度判定, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测挂车轴距判定", configinidata.实测挂车轴距判定, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测挂车整备质量判定", configinidata.实测挂车整备质量判定, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "实测挂车栏板高度判定", configinidata.实测挂车栏板高度判定, strBackIni);


                // The limit keys for both the vehicle and the trailer are written before the
                // optional block, so they are present in every staged result.
                ini.INIIO.WritePrivateProfileString("结果数据", "长度限值", configinidata.长度限值, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "宽度限值", configinidata.宽度限值, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "高度限值", configinidata.高度限值, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "栏板高度限值", configinidata.栏板高度限值, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "轴距限值", configinidata.轴距限值, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "整备质量限值", configinidata.整备质量限值, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "挂车长度限值", configinidata.挂车长度限值, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "挂车宽度限值", configinidata.挂车宽度限值, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "挂车高度限值", configinidata.挂车高度限值, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "挂车栏板高度限值", configinidata.挂车栏板高度限值, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "挂车轴距限值", configinidata.挂车轴距限值, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果数据", "挂车整备质量限值", configinidata.挂车整备质量限值, strBackIni);
                // Any resultStyle other than 1, e.g. 0 or 2, leaves the 整备质量误差 and 修正 keys out of
                // a newly created staging file.
                if (resultStyle == 1)
                {
                    ini.INIIO.WritePrivateProfileString("结果数据", "整备质量误差", configinidata.整备质量误差, strBackIni);
                    ini.INIIO.WritePrivateProfileString("结果数据", "整备质量百分比", configinidata.整备质量百分比, strBackIni);
                    ini.INIIO.WritePrivateProfileString("结果数据", "外廓实际测量值", configinidata.外廓实际测量值, strBackIni);
                    ini.INIIO.WritePrivateProfileString("结果数据", "是否进行人工修正", configinidata.是否进行人工修正, strBackIni);
                    ini.INIIO.WritePrivateProfileString("结果数据", "长度修正原因", configinidata.长度修正原因, strBackIni);
                    ini.INIIO.WritePrivateProfileString("结果数据", "宽度修正原因", configinidata.宽度修正原因, strBackIni);
                    ini.INIIO.WritePrivateProfileString("结果数据", "高度修正原因", configinidata.高度修正原因, strBackIni);
                    ini.INIIO.WritePrivateProfileString("结果数据", "其他修正原因", configinidata.其他修正原因, strBackIni);
                    ini.INIIO.WritePrivateProfileString("结果数据", "修正原因", configinidata.修正原因, strBackIni);
                    ini.INIIO.WritePrivateProfileString("结果数据", "修正时间", configinidata.修正时间, strBackIni);
                    ini.INIIO.WritePrivateProfileString("结果数据", "修正操作员", configinidata.修正操作员, strBackIni);
                    ini.INIIO.WritePrivateProfileString("结果数据", "修正前数据", configinidata.修正前数据, strBackIni);
                    ini.INIIO.WritePrivateProfileString("结果数据", "修正后数据", configinidata.修正后数据, strBackIni);
                    ini.INIIO.WritePrivateProfileString("结果数据", "修正数据明细", configinidata.修正数据明细, strBackIni);
                }


                // File.Copy without the overwrite flag throws IOException when A1.ini already
                // exists. A second write for the same OutlookID therefore returns false and leaves
                // A1bk.ini behind. Because of the copy, the final name appears only after every
                // key has been written to the staging file.
                File.Copy(@"C:\jcdatatxt\" + configinidata.OutlookID + "bk.ini", @"C:\jcdatatxt\" + configinidata.OutlookID + ".ini");
                // The delete runs only after a successful copy. If it throws, the method returns
                // false even though the final file already exists.
                File.Delete(@"C:\jcdatatxt\" + configinidata.OutlookID + "bk.ini");

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the outline and axle-spacing results to section 结果 of TestResult.flag directly,
        /// with no staging file and no copy. The target is therefore updated key by key, and keys
        /// this method does not write stay as they were.
        /// </summary>
        public bool writeAcTestResult(acTestResult configinidata)
        {
            string strBackIni = @"C:\jcdatatxt\TestResult.flag";

            try
            {

                // For each of 长, 宽 and 高 the keys are written as value, 百分比, 判定 and 标准, grouped by
                // kind across the three.
                ini.INIIO.WritePrivateProfileString("结果", "长", configinidata.长, strBackIni);//长
                ini.INIIO.WritePrivateProfileString("结果", "宽", configinidata.宽, strBackIni);//宽
                ini.INIIO.WritePrivateProfileString("结果", "高", configinidata.高, strBackIni);//高
                ini.INIIO.WritePrivateProfileString("结果", "长百分比", configinidata.长百分比, strBackIni);//长百分比
                ini.INIIO.WritePrivateProfileString("结果", "宽百分比", configinidata.宽百分比, strBackIni);//宽百分比
                ini.INIIO.WritePrivateProfileString("结果", "高百分比", configinidata.高百分比, strBackIni);//高百分比
                ini.INIIO.WritePrivateProfileString("结果", "长判定", configinidata.长判定, strBackIni);//长判定
                ini.INIIO.WritePrivateProfileString("结果", "宽判定", configinidata.宽判定, strBackIni);//宽判定
                ini.INIIO.WritePrivateProfileString("结果", "高判定", configinidata.高判定, strBackIni);//高判定
                ini.INIIO.WritePrivateProfileString("结果", "长标准", configinidata.长标准, strBackIni);//长标准
                ini.INIIO.WritePrivateProfileString("结果", "宽标准", configinidata.宽标准, strBackIni);//宽标准
                ini.INIIO.WritePrivateProfileString("结果", "高标准", configinidata.高标准, strBackIni);//高标准

                // The four gaps follow the same grouping: all values first, then all verdicts,
                // then all 标准 entries.
                ini.INIIO.WritePrivateProfileString("结果", "一二轴轴距", configinidata.一二轴轴距, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "二三轴轴距", configinidata.二三轴轴距, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "三四轴轴距", configinidata.三四轴轴距, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "四五轴轴距", configinidata.四五轴轴距, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "一二轴轴距判定", configinidata.一二轴轴距判定, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "二三轴轴距判定", configinidata.二三轴轴距判定, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "三四轴轴距判定", configinidata.三四轴轴距判定, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "四五轴轴距判定", configinidata.四五轴轴距判定, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "一二轴轴距标准", configinidata.一二轴轴距标准, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "二三轴轴距标准", configinidata.二三轴轴距标准, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "三四轴轴距标准", configinidata.三四轴轴距标准, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "四五轴轴距标准", configinidata.四五轴轴距标准, strBackIni);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the same 24 keys as writeAcTestResult but through a staging file named from
        /// result_name. For example, "R1" is staged in C:\jcdatatxt\R1bk.flag and published as
        /// R1.flag.
        /// </summary>
        public bool writeAcQgTestResult(string result_name, acTestResult configinidata)
        {
            string strBackIni = @"C:\jcdatatxt\" + result_name + "bk.flag";

            try
            {
                ini.INIIO.WritePrivateProfileString("结果", "长", configinidata.长, strBackIni);//长
                ini.INIIO.WritePrivateProfileString("结果", "宽", configinidata.宽, strBackIni);//宽
                ini.INIIO.WritePrivateProfileString("结果", "高", configinidata.高, strBackIni);//高
                ini.INIIO.WritePrivateProfileString("结果", "长百分比", configinidata.长百分比, strBackIni);//长百分比
                ini.INIIO.WritePrivateProfileString("结果", "宽百分比", configinidata.宽百分比, strBackIni);//宽百分比
                ini.INIIO.WritePrivateProfileString("结果", "高百分比", configinidata.高百分比, strBackIni);//高百分比
                ini.INIIO.WritePrivateProfileString("结果", "长判定", configinidata.长判定, strBackIni);//长判定
                ini.INIIO.WritePrivateProfileString("结果", "宽判定", configinidata.宽判定, strBackIni);//宽判定
                ini.INIIO.WritePrivateProfileString("结果", "高判定", configinidata.高判定, strBackIni);//高判定
                ini.INIIO.WritePrivateProfileString("结果", "长标准", configinidata.长标准, strBackIni);//长标准
                ini.INIIO.WritePrivateProfileString("结果", "宽标准", configinidata.宽标准, strBackIni);//宽标准
                ini.INIIO.WritePrivateProfileString("结果", "高标准", configinidata.高标准, strBackIni);//高标准

                ini.INIIO.WritePrivateProfileString("结果", "一二轴轴距", configinidata.一二轴轴距, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "二三轴轴距", configinidata.二三轴轴距, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "三四轴轴距", configinidata.三四轴轴距, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "四五轴轴距", configinidata.四五轴轴距, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "一二轴轴距判定", configinidata.一二轴轴距判定, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "二三轴轴距判定", configinidata.二三轴轴距判定, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "三四轴轴距判定", configinidata.三四轴轴距判定, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "四五轴轴距判定", configinidata.四五轴轴距判定, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "一二轴轴距标准", configinidata.一二轴轴距标准, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "二三轴轴距标准", configinidata.二三轴轴距标准, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "三四轴轴距标准", configinidata.三四轴轴距标准, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "四五轴轴距标准", configinidata.四五轴轴距标准, strBackIni);
                // As in writeTestResult, Copy does not overwrite. If R1.flag exists the copy
                // throws, the method returns false, and R1bk.flag is left for the next call to
                // write into.
                File.Copy(strBackIni, @"C:\jcdatatxt\" + result_name + ".flag");
                File.Delete(strBackIni);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the kerb-mass value, difference, percentage and verdict, plus the 检验流水号, 号牌 and
        /// 号牌种类 that tie them to a record, to section 结果 of KerbMassTestResult.flag. It writes
        /// directly, without staging.
        /// </summary>
        public bool writeAcKerbMassTestResult(acKerbMassTestResult configinidata)
        {
            string strBackIni = @"C:\jcdatatxt\KerbMassTestResult.flag";

            try
            {

                ini.INIIO.WritePrivateProfileString("结果", "整备质量", configinidata.整备质量, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "整备质量", configinidata.整备质量, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "整备质量差值", configinidata.整备质量差值, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "整备质量百分比", configinidata.整备质量百分比, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "整备质量判定", configinidata.整备质量判定, strBackIni);
                // The identifying keys come from the result object itself; this method does not
                // reread them from TestCmd.flag.
                ini.INIIO.WritePrivateProfileString("结果", "检验流水号", configinidata.检验流水号, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "号牌", configinidata.号牌, strBackIni);
                ini.INIIO.WritePrivateProfileString("结果", "号牌种类", configinidata.号牌种类, strBackIni);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Rebuilds the status file from scratch with the current OutlookID, plate, 号牌种类, 状态 code,
        /// 备注说明 and a timestamp in section 检测设备.
        /// </summary>
        public bool writeStatusData(testStatus teststatus) 
        {
            try
            {
                // Deleting first means the file afterwards holds only the six keys written below.
                // Between the delete and the first write, the file does not exist at all.
                if (System.IO.File.Exists("C://jcdatatxt/statusConfig.ini"))
                {
                    System.IO.File.Delete("C://jcdatatxt/statusConfig.ini");
                }
                
                // The same literal path appears in the Exists and Delete calls and in each write,
                // so moving the file means changing every occurrence.
                ini.INIIO.WritePrivateProfileString("检测设备", "外观检验号", teststatus.OutlookID, @"C://jcdatatxt/statusConfig.ini");
                ini.INIIO.WritePrivateProfileString("检测设备", "车辆牌号", teststatus.Clph, @"C://jcdatatxt/statusConfig.ini");
                ini.INIIO.WritePrivateProfileString("检测设备", "号牌种类", teststatus.Hpzl, @"C://jcdatatxt/statusConfig.ini");
                ini.INIIO.WritePrivateProfileString("检测设备", "状态", teststatus.Code, @"C://jcdatatxt/statusConfig.ini");
                ini.INIIO.WritePrivateProfileString("检测设备", "备注说明", teststatus.Message, @"C://jcdatatxt/statusConfig.ini");
                // The time is taken when this line runs and formatted in 24-hour form, e.g.
                // 2:05:09 PM is written as 14:05:09 after the date part.
                ini.INIIO.WritePrivateProfileString("检测设备", "时间", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), @"C://jcdatatxt/statusConfig.ini");
                return true;
            }
            catch
            {
                // If the delete or any write throws, the method returns false, and the file may
                // then be missing or hold only the keys written before the failure.
                return false;
            }

        }
    }
}
