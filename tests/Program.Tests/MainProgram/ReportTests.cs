using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SYS_MODEL;
using vehicleContour;
using Xunit;

namespace Program.Tests.MainProgram
{
    /// <summary>
    /// The report print of a saved record, against the MariaDB that
    /// vehicleContour/sql/start-db.sh starts, to the printer that appConfig.ini names (the
    /// PDF queue of vehicleContour/start-printer.sh, which writes each job to ~/PDF/); the
    /// record is removed again.
    /// </summary>
    public class ReportTests
    {
        [Fact]
        public void PrintByClidOrLshRendersTheReportOfTheRecordItsKindLooksUp()
        {
            string key = "r" + DateTime.Now.ToString("HHmmssfff");
            recordModel record = NewRecord(key, DateTime.Now);
            record.LENGTH = "6012";
            // Style 0 prints ReportContourNj for a record that is no new registration; each page
            // is written beside the working folder under the report's name.
            int style = Form1.backdata.ReportStyle;
            Form1.backdata.ReportStyle = 0;
            string page = "ReportContourNj.EMF";
            // As Form1 reads it when it starts.
            Form1.printerinfdata = new configIni.configDataIni(Application.StartupPath).getPrinterConfigIni();
            DirectoryInfo printed = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF"));
            DateTime before = DateTime.Now.AddSeconds(-1);
            try
            {
                // As a test saves it: the record and its (here empty) picture paths.
                Assert.True(Form1.vcmlogin.saveCarDetect(record));
                Assert.True(Form1.vcmlogin.saveImageDir(new IMAGEModel { LSH = record.LSH, IMAGEFRONTDIR = "", IMAGEBACKDIR = "" }));
                File.Delete(page);
                Form1.printcontrol.printByClidOrLsh(0, record.LSH, "");
                Assert.False(File.Exists(page));
                Form1.printcontrol.printByClidOrLsh(1, "", record.LSH);
                Assert.True(new FileInfo(page).Length > 0);
                for (int i = 0; i < 100 && !NewPdf(printed, before); i++) Thread.Sleep(200);
                Assert.True(NewPdf(printed, before));
            }
            finally
            {
                Form1.backdata.ReportStyle = style;
                Form1.vcmlogin.deleteCarDetectbyCLID(key);
                Form1.vcmlogin.deleteImagebyLSH(record.LSH);
                File.Delete(page);
            }
        }

        /// <summary>
        /// A record of a local annual test as a measurement leaves it (no standards, no wheelbase
        /// or weight result), connected to the test database; the caller saves it.
        /// </summary>
        internal static recordModel NewRecord(string key, DateTime time)
        {
            new VCM100login.DBHelperSQL("127.0.0.1", "vehicleContour", "vcm", "vcm100");
            recordModel record = new recordModel();
            foreach (var p in typeof(recordModel).GetProperties().Where(p => p.PropertyType == typeof(string)))
                p.SetValue(record, "");
            record.CLID = key; record.LSH = "wk" + key; record.STATIONID = "01"; record.CLHP = "京A12345"; record.CLLX = "K33_小型轿车";
            record.JCSJ = time; record.YL4 = "/////;/////;/////;"; record.GCZBZL = ";"; record.PDJG = "合格";
            return record;
        }

        private static bool NewPdf(DirectoryInfo folder, DateTime since)
        {
            folder.Refresh();
            return folder.Exists && folder.GetFiles("*.pdf").Any(f => f.LastWriteTime >= since && f.Length > 0);
        }
    }
}
