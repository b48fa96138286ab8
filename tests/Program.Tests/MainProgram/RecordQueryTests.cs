/*
 * Saves dated vehicle records with a one-row scan file each, opens the dataquery screen on that
 * day and checks the listing order, the selection after a requery, the manual-modification log and
 * the tyre judgement saved from the detail view. WithQuery owns setup and cleanup: keys made
 * unique by the clock, records saved under the current station id, scan files under contour/<key>,
 * a timer closing modal forms every 200 ms, and in finally the deletion of each key's record,
 * modification log and folder. The grid shows each record's 检测编号 as "wk" followed by its key.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SYS_MODEL;
using vehicleContour;
using Xunit;

namespace Program.Tests.MainProgram
{
    /// <summary>
    /// The record query screen (dataquery) over records of one past day, saved in the MariaDB
    /// that vehicleContour/sql/start-db.sh starts and removed again. Message boxes the screen
    /// shows are answered with OK.
    /// </summary>
    public class RecordQueryTests
    {
        /// <summary>
        /// A fixed past day, set as both start and end of the query, so the query spans that one
        /// day.
        /// </summary>
        static readonly DateTime Day = new DateTime(2001, 2, 3, 10, 0, 0);

        [Fact]
        public void ListsTheChosenDaysRecordsNewestFirstAndSelectsTheNewestAgainAfterARequery()
        {
            WithQuery(new[] { "q1", "q2" }, (form, keys) =>
            {
                DataGridView grid = Find<DataGridView>(form, "dataGrid_waitcar");
                // keys[1] was saved one second after keys[0] and is listed first: newest first.
                Assert.Equal(new[] { "wk" + keys[1], "wk" + keys[0] }, Listed(grid));
                // Moving the current cell to the second row selects the older record.
                grid.CurrentCell = grid.Rows[1].Cells["检测编号"];
                Assert.Equal(keys[0], form.selectID[0]);
                // The buttons act on selectID; after a new query it is the newest record again.
                Find<Button>(form, "buttonCheckInHistory").PerformClick();
                Assert.Equal(keys[1], form.selectID[0]);

                // Querying the following day finds none of the saved records, so the grid empties.
                Find<DateTimePicker>(form, "dateTimeStart").Value = Day.AddDays(1);
                Find<DateTimePicker>(form, "dateTimeEnd").Value = Day.AddDays(1);
                Find<Button>(form, "buttonCheckInHistory").PerformClick();
                Assert.Empty(Listed(grid));
            });
        }

        [Fact]
        public void ManualModificationIsSavedWithItsReasonsOperatorAndManagerPassword()
        {
            // EnableManual is static and shared with other tests, so its value is kept here and
            // restored in finally.
            bool enableManual = Form1.backdata.EnableManual;
            Form1.backdata.EnableManual = true;
            try
            {
                // The manager password is set to 8888 first, so the password typed below is the
                // right one.
                DialogTests.WithManagerPassword("8888", () => WithQuery(new[] { "m1" }, (form, keys) =>
                {
                    // Double-clicking the record opens its details; 人工测量 reads its scan file.
                    DataGridView grid = Find<DataGridView>(form, "dataGrid_waitcar");
                    // OnDoubleClick is protected on Control, so it is raised through reflection;
                    // with one record listed it opens that record.
                    typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { EventArgs.Empty });
                    Find<Button>(form, "buttonManulTest").PerformClick();
                    Assert.True(Find<Panel>(form, "panelManual").Visible);

                    Find<Button>(form, "button11").PerformClick();
                    // The reason box is looked up inside panelModifyReason only; Find requires
                    // exactly one match there.
                    CheckBox reason = Find<CheckBox>(Find<Panel>(form, "panelModifyReason"), "checkBoxItem1");
                    reason.Checked = true;
                    Find<Button>(form, "button12").PerformClick();
                    Find<ComboBox>(form, "comboBoxUserName").Text = "tester";
                    Find<TextBox>(form, "textBoxPassword").Text = "8888";
                    Find<Button>(form, "button3").PerformClick();

                    // The modification log is keyed by the listed number, "wk" plus the key.
                    var log = Form1.vcmlogin.getAllModifyRecord("wk" + keys[0]).Tables[0].Rows.Cast<System.Data.DataRow>().ToList();
                    // One save writes one log entry.
                    Assert.Single(log);
                    Assert.Equal("tester", log[0]["username"]);
                    Assert.Contains("项目1:" + reason.Text, log[0]["modifycontent"].ToString());
                }));
            }
            finally
            {
                Form1.backdata.EnableManual = enableManual;
            }
        }

        [Fact]
        public void SavingTheDetailsJudgesTheTyreValuesAgainstTheirStandard()
        {
            WithQuery(new[] { "t1" }, (form, keys) =>
            {
                DataGridView grid = Find<DataGridView>(form, "dataGrid_waitcar");
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { EventArgs.Empty });
                // The detail view shows the record's left tyre value as saved by setup.
                Assert.Equal("1210", Find<TextBox>(form, "textBoxManualLeftLb").Text);
                Find<Button>(form, "buttonSaveData").PerformClick();
                // Against the standard 1200, left 1210 is 10 over, 10 / 1200 = 0.83 % shown as 0.8
                // %; right 1205 is 5 over, 5 / 1200 = 0.42 % shown as 0.4 %.
                Assert.Equal("10(0.8%)/5(0.4%)", Form1.vcmlogin.getCarInfatDetectListByCLID(keys[0]).LBWC);
            }, record => { record.LB = true; record.LBBZ = "1200"; record.LBLEFT = "1210"; record.LBRIGHT = "1205"; });
        }

        /// <summary>
        /// Saves a record of Day for each key (a second later each), each with a scan file of one
        /// row, opens the query on Day as the program does after login and runs test on it.
        /// </summary>
        private static void WithQuery(string[] names, Action<dataquery, string[]> test, Action<recordModel> setup = null)
        {
            // A time suffix down to milliseconds keeps the keys of repeated runs apart, e.g. q1 +
            // 103015123.
            string[] keys = names.Select(n => n + DateTime.Now.ToString("HHmmssfff")).ToArray();
            // The station id is taken from the database before saving, so the records belong to
            // the station the screen queries.
            Form1.stationid = Form1.vcmlogin.getStationID();
            try
            {
                for (int i = 0; i < keys.Length; i++)
                {
                    // Each record is i seconds later than the first, which fixes the newest-first
                    // order.
                    recordModel record = ReportTests.NewRecord(keys[i], Day.AddSeconds(i));
                    record.STATIONID = Form1.stationid;
                    record.LWH = true; record.LENGTH = "6000"; record.WIDTH = "2520"; record.HEIGHT = "3000";
                    // The stored scan path is relative and names the same file written below.
                    record.YL3 = ".\\contour\\" + keys[i] + "\\contour.log";
                    // Runs after the defaults, so a test can override any of them.
                    setup?.Invoke(record);
                    Directory.CreateDirectory(Path.Combine(Application.StartupPath, "contour", keys[i]));
                    // The scan file holds a background line followed by a single row.
                    File.WriteAllText(Path.Combine(Application.StartupPath, "contour", keys[i], "contour.log"),
                        "background;width:4000;leftheight:5000;rightheight:5000;startlength:22000;leftbeforeright:0;sensorXH:0\r\nrow:20000;740;3000;740;3000\r\n");
                    // A failed save stops the test here; the finally block still runs.
                    Assert.True(Form1.vcmlogin.saveCarDetect(record));
                }
                using (dataquery form = new dataquery())
                using (Timer answer = new Timer { Interval = 200 })
                {
                    // Closes every modal form the screen opens, so a message box cannot block the
                    // test.
                    answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
                    answer.Start();
                    form.Show();
                    // An empty plate filter lists every record of the day.
                    Find<TextBox>(form, "textBoxPlateAtWait").Text = "";
                    Find<DateTimePicker>(form, "dateTimeStart").Value = Day;
                    Find<DateTimePicker>(form, "dateTimeEnd").Value = Day;
                    Find<Button>(form, "buttonCheckInHistory").PerformClick();
                    test(form, keys);
                }
            }
            finally
            {
                // Each key's record, modification log and scan folder are removed even when the
                // test fails.
                foreach (string key in keys)
                {
                    Form1.vcmlogin.deleteCarDetectbyCLID(key);
                    Form1.vcmlogin.deleteModifyRecord("wk" + key);
                    Directory.Delete(Path.Combine(Application.StartupPath, "contour", key), true);
                }
            }
        }

        private static string[] Listed(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["检测编号"].Value.ToString()).ToArray();
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls; Single fails unless exactly one control has the name.
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
