/*
 * Each test runs configDataIni and INIIO against a new temporary folder. xUnit builds a new class
 * instance for every test, so the constructor makes a unique folder and Dispose deletes it along
 * with everything written there. The configDataIni tests use only the getters and savers and then
 * read back, which checks that both sides agree on section and key names. The INIIO tests write
 * raw ini text by hand and check lookup, defaults, truncation and editing in place.
 */
using System;
using System.IO;
using System.Text;
using configIni;
using ini;
using Xunit;

namespace Program.Tests
{
    public class ConfigIniTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" form (32 hex digits, no dashes) keeps separate runs from sharing a
        /// folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "configIniTests" + Guid.NewGuid().ToString("N"));

        public ConfigIniTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The delete is recursive because the tests leave appConfig.ini and t.ini inside.
            Directory.Delete(dir, true);
        }

        [Fact]
        public void GettersOnAMissingFileGiveTheirDefaults()
        {
            // Nothing has been written to dir, so every value read below is the getter's fallback.
            configDataIni config = new configDataIni(dir);

            zbzlConfigData zbzl = config.getZbzlConfigIni();
            Assert.Equal(3, zbzl.TestMethod);
            Assert.Equal(20, zbzl.LoadometerXz);
            Assert.Equal(0, zbzl.StableWeight);
            Assert.False(zbzl.RemoveDriverWeight);

            stationInf station = config.getStationInfIni();
            Assert.Equal("18", station.Xtlb);
            Assert.Equal("0360", station.FrontPictrueBh);
            Assert.Equal("", station.StationName);
            Assert.False(station.isManu);
            // Reading alone must not create the settings file.
            Assert.False(File.Exists(Path.Combine(dir, "appConfig.ini")));
        }

        [Fact]
        public void SavedStationSectionReadsBack()
        {
            configDataIni config = new configDataIni(dir);
            stationInf station = config.getStationInfIni();
            // BackPictureBh is left untouched, so the 0361 read back shows that a fallback from
            // the getter survives a save of that object.
            station.StationName = "城北检测站";
            station.Jyjgbh = "4401000001";
            station.isManu = true;
            station.Zdbs = "Z01";
            Assert.True(config.saveStationInfIni(station));

            stationInf read = config.getStationInfIni();
            Assert.Equal("城北检测站", read.StationName);
            Assert.Equal("4401000001", read.Jyjgbh);
            Assert.True(read.isManu);
            Assert.Equal("Z01", read.Zdbs);
            Assert.Equal("0361", read.BackPictureBh);
        }

        [Fact]
        public void SavedChannelSectionReadsBack()
        {
            // saveChanelConfigIni writes no 轴距光电 key, which getChanelConfigIni reads before
            // the other sensor keys.
            configDataIni config = new configDataIni(dir);
            CHANELdata chanel = config.getChanelConfigIni();
            chanel.LEFTZZ = 3;
            // Each sensor is set as a pair, its channel and its effective flag.
            chanel.Zzjgd = 6; chanel.Zzjgdeffctive = 1;
            chanel.Zjgd2 = 5; chanel.Zjeffectivegd2 = 1;
            chanel.Zjdistance4 = 1200;
            Assert.True(config.saveChanelConfigIni(chanel));

            CHANELdata read = config.getChanelConfigIni();
            Assert.Equal(3, read.LEFTZZ);
            Assert.Equal(6, read.Zzjgd);
            Assert.Equal(1, read.Zzjgdeffctive);
            Assert.Equal(5, read.Zjgd2);
            Assert.Equal(1200, read.Zjdistance4);
        }

        [Fact]
        public void ChineseKeysSurviveWriteAndReadAsUtf8()
        {
            configDataIni config = new configDataIni(dir);
            // Built fresh rather than taken from the getter, so only these three fields carry test
            // values.
            zbzlConfigData zbzl = new zbzlConfigData { TestMethod = 4, LoadometerXz = 35, RemoveDriverWeight = true };
            config.saveZbzlConfigData(zbzl);

            zbzlConfigData read = config.getZbzlConfigIni();
            Assert.Equal(4, read.TestMethod);
            Assert.Equal(35, read.LoadometerXz);
            Assert.True(read.RemoveDriverWeight);

            byte[] bytes = File.ReadAllBytes(Path.Combine(dir, "appConfig.ini"));
            // 0xEF would begin a UTF-8 byte order mark, and the file must start without one.
            Assert.NotEqual(0xEF, bytes[0]);
            // The Chinese section and key must appear as UTF-8 text, with CRLF line ends and no
            // spaces around '='.
            Assert.Contains("[整备质量]\r\n方式=4\r\n", Encoding.UTF8.GetString(bytes));
        }

        [Fact]
        public void GetPrivateProfileStringGivesDefaultAndCutsToSize()
        {
            string file = Path.Combine(dir, "t.ini");
            // The key has spaces around it, the value ends with a space, and the section and key
            // differ in case from every lookup below.
            File.WriteAllText(file, "[Data]\r\nLength = abcdef \r\n");
            StringBuilder value = new StringBuilder();

            // As with the Win32 call of the same name, the size counts a terminating null, so size
            // 4 gives 3 characters: "abc" and a count of 3.
            Assert.Equal(3, INIIO.GetPrivateProfileString("data", "LENGTH", "x", value, 4, file));
            Assert.Equal("abc", value.ToString());
            Assert.Equal(6, INIIO.GetPrivateProfileString("DATA", "length", "x", value, 2048, file));
            Assert.Equal("abcdef", value.ToString());
            // A missing key gives the default and its length, 4 for "dflt".
            Assert.Equal(4, INIIO.GetPrivateProfileString("Data", "WIDTH", "dflt", value, 2048, file));
            Assert.Equal("dflt", value.ToString());
            // A missing file with an empty default returns 0 and leaves the builder empty, even
            // though it held "dflt" before.
            Assert.Equal(0, INIIO.GetPrivateProfileString("Data", "Length", "", value, 2048, Path.Combine(dir, "none.ini")));
            Assert.Equal("", value.ToString());
        }

        [Fact]
        public void WritePrivateProfileStringKeepsTheRestOfTheFile()
        {
            string file = Path.Combine(dir, "t.ini");
            File.WriteAllText(file, "; station\r\n[a]\r\nx=1\r\ny=2\r\n\r\n[b]\r\nz=3\r\n");

            Assert.True(INIIO.WritePrivateProfileString("A", "X", "9", file));
            Assert.True(INIIO.WritePrivateProfileString("a", "w", "5", file));
            Assert.True(INIIO.WritePrivateProfileString("c", "k", "v", file));

            // The comment line, the blank line after [a] and the order of sections must survive. X
            // in section A matches x and keeps its lower-case name, the new key w goes after y but
            // before the blank line, and the new section [c] is appended at the end.
            Assert.Equal("; station\r\n[a]\r\nx=9\r\ny=2\r\nw=5\r\n\r\n[b]\r\nz=3\r\n[c]\r\nk=v\r\n", File.ReadAllText(file));
            // A path in a folder that does not exist gives false and throws nothing.
            Assert.False(INIIO.WritePrivateProfileString("a", "x", "1", Path.Combine(dir, "nodir", "t.ini")));
        }
    }
}
