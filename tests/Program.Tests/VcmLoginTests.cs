/*
 * Calls vcmLogin against a live database for users, test records, photo paths, waiting vehicles,
 * modification records and the line serial counter. The constructor sets the static connection
 * that every vcmLogin call uses. Each instance makes a key from the time and a random number, and
 * every row a test writes is tied to it. Each test writes its rows, reads them back through every
 * lookup it names, and then deletes them. A lookup that finds nothing is expected to answer with
 * "-2" in its key field.
 */
using System;
using System.Data;
using System.Linq;
using SYS_MODEL;
using VCM100login;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The data layer as the program calls it, against the MariaDB that
    /// vehicleContour/sql/start-db.sh starts. Every row a test writes carries a unique key and
    /// is removed again; the line counter is put back.
    /// </summary>
    public class VcmLoginTests
    {
        readonly vcmLogin db = new vcmLogin();
        /// <summary>
        /// The key is "t", then HHmmssfff, then 0 to 999, for example "t103015042" followed by
        /// "57". This keeps rows from concurrent or repeated runs apart.
        /// </summary>
        readonly string key = "t" + DateTime.Now.ToString("HHmmssfff") + new Random().Next(1000);

        public VcmLoginTests()
        {
            // Constructing the helper only sets DBHelperSQL.connectionString, so the object itself
            // is discarded.
            new DBHelperSQL("127.0.0.1", "vehicleContour", "vcm", "vcm100");
        }

        [Fact]
        public void SeededUserLogsInAndWrongPasswordIsRefused()
        {
            // A login returns the stored display value. A wrong password and an unknown user both
            // give the same "-2".
            Assert.Equal("管理员", db.checkUserIsAlive("admin", "admin"));
            Assert.Equal("-2", db.checkUserIsAlive("admin", "wrong"));
            Assert.Equal("-2", db.checkUserIsAlive(key, "admin"));
        }

        [Fact]
        public void UserIsAddedChangedAndDeleted()
        {
            // The fourth argument comes back in the YL1 column and is what checkUserIsAlive
            // returns.
            Assert.True(db.insertUser(key, key, "pw1", "张三", "110"));
            Assert.True(db.checkUserIDIsAlive(key));
            Assert.Contains(db.getUsers().Rows.Cast<DataRow>(), r => r["NAME"].ToString() == key && r["YL1"].ToString() == "张三");

            // A password change with a wrong old password is refused, and the old password stops
            // working once the change succeeds.
            Assert.False(db.changeUserPassword(key, "wrong", "pw2"));
            Assert.True(db.changeUserPassword(key, "pw1", "pw2"));
            Assert.Equal("-2", db.checkUserIsAlive(key, "pw1"));
            // After the update, the new value is returned on login, and the second argument is
            // read back by getUserSfzh.
            Assert.True(db.updateUserInf(key, "220", "李四"));
            Assert.Equal("李四", db.checkUserIsAlive(key, "pw2"));
            Assert.Equal("220", db.getUserSfzh(key));

            Assert.True(db.deleteUser(key));
            Assert.False(db.checkUserIDIsAlive(key));
        }

        [Fact]
        public void SavedRecordIsFoundByClidLshPlateAndVin()
        {
            // Noon today is used so that JCSJ reads back equal and falls inside the today-to-today
            // range passed below.
            DateTime now = DateTime.Today.AddHours(12);
            recordModel record = new recordModel { CLID = key, LSH = "wk" + key, CLHP = "P" + key, VIN = "V" + key, CPYS = "黄色",
                STATIONID = "01", JCSJ = now, LWH = true, LENGTH = "4500", YL4 = "////;////;////;", PDJG = "合格" };
            Assert.True(db.saveCarDetect(record));
            Assert.True(db.checkIDIsAlive(key, "检测记录") && db.checkLSHIsAlive("wk" + key, "检测记录"));
            Assert.True(db.checkHPIsAlive("P" + key, "黄色", "检测记录") && db.checkVINIsAlive("V" + key, "检测记录"));

            record.LENGTH = "4510";
            // A second save with the same key also returns true, and every lookup below then reads
            // back the new length 4510.
            Assert.True(db.saveCarDetect(record));
            foreach (recordModel found in new[] { db.getCarInfatDetectListByCLID(key), db.getCarInfatDetectListByLSH("wk" + key),
                db.getCarInfatDetectList("P" + key), db.getCarInfatDetectListbyPlate("P" + key, "黄色"), db.getCarInfatDetectListbyVIN("V" + key) })
            {
                Assert.Equal(key, found.CLID);
                Assert.Equal("4510", found.LENGTH);
                Assert.True(found.LWH);
                Assert.Equal(now, found.JCSJ);
            }
            // The same query lists the record when its fourth argument is "1" and returns no rows
            // when it is "-1".
            Assert.Single(db.getStationLineDetectedDataset("01", now, now, "1", "P" + key, "").Rows);
            Assert.Empty(db.getStationLineDetectedDataset("01", now, now, "-1", "P" + key, "").Rows);

            Assert.True(db.deleteCarDetectbyCLID(key));
            recordModel gone = db.getCarInfatDetectListByCLID(key);
            // After the delete, the lookup still returns an object, with "-2" in both CLID and
            // LSH.
            Assert.Equal("-2", gone.CLID);
            Assert.Equal("-2", gone.LSH);
        }

        [Fact]
        public void PhotoPathsAreSavedAndDeleted()
        {
            Assert.True(db.saveImageDir(new IMAGEModel { LSH = key, IMAGEFRONTDIR = "\\p\\" + key + "Front.jpg", IMAGEBACKDIR = "\\p\\b.jpg" }));
            Assert.Equal("\\p\\" + key + "Front.jpg", db.getImageDirByLSH(key).IMAGEFRONTDIR);
            Assert.True(db.deleteImagebyLSH(key));
            Assert.Equal("-2", db.getImageDirByLSH(key).LSH);
        }

        [Fact]
        public void WaitingVehicleIsSavedUpdatedAndListed()
        {
            string plate = "W" + key;
            // Before the save, the lookup by plate finds nothing and marks this with CLID "-2".
            Assert.Equal("-2", db.getCarInfatWaitList(plate).CLID);
            carWaitModel car = new carWaitModel { CLID = plate + "T1", CLHP = plate, CLLX = "H21_中型普通货车", LENGTHBZ = "6000",
                YL3 = "3000////", DLSJ = DateTime.Now, LWH = true, zs = 2 };
            Assert.True(db.saveCarWait(car));
            Assert.True(db.checkHPIsAlive(plate, "待检车辆"));

            car.CLID = plate + "T2";
            car.LENGTHBZ = "6100";
            // After the update, the lookup by plate returns the new CLID and length, while zs and
            // LWH keep the values that were saved.
            Assert.True(db.UpdateCarWait(car));
            carWaitModel listed = db.getCarInfatWaitList(plate);
            Assert.Equal(plate + "T2", listed.CLID);
            Assert.Equal("6100", listed.LENGTHBZ);
            Assert.Equal(2, listed.zs);
            Assert.True(listed.LWH);
            // The waiting row is removed with a direct parameterised statement, and @0 binds to
            // the plate.
            DBHelperSQL.ExecuteSql("DELETE FROM `待检车辆` WHERE CLHP=@0", plate);
        }

        [Fact]
        public void ModificationRecordIsSavedListedAndDeleted()
        {
            string content = "M" + key + ";4500/2500/3000;4510/2500/3000;原因×××;长度";
            // The last argument is the key under which getAllModifyRecord(key) and
            // deleteModifyRecord(key) find the record.
            Assert.True(db.saveModifyRecord(key + "mr", content, "admin", DateTime.Now, key));
            DataTable byLsh = db.getAllModifyRecord(key).Tables[0];
            Assert.Equal(content, byLsh.Rows[0]["modifycontent"]);
            Assert.Equal("admin", byLsh.Rows[0]["username"]);
            // The second overload takes a string and a date range. With "M"+key and today as both
            // dates, it must return exactly this one row.
            Assert.Single(db.getAllModifyRecord("M" + key, DateTime.Today, DateTime.Today).Tables[0].Rows);

            Assert.True(db.deleteModifyRecord(key));
            Assert.Empty(db.getAllModifyRecord(key).Tables[0].Rows);
        }

        [Fact]
        public void LineSerialCounterIsSetAndRead()
        {
            string station = db.getStationID();
            Assert.Equal("01", station);
            // The station's current counter and date are kept, so the finally block can put them
            // back.
            lshModel before = db.getLineLshInf(station);
            try
            {
                Assert.True(db.setLineLshCount(station, "7"));
                // The date is written as a culture-formatted short date string and read back as a
                // DateTime equal to yesterday.
                Assert.True(db.setLineLshDate(station, DateTime.Today.AddDays(-1).ToShortDateString()));
                lshModel after = db.getLineLshInf(station);
                Assert.Equal("7", after.COUNT);
                Assert.Equal(DateTime.Today.AddDays(-1), after.DATE);
            }
            finally
            {
                db.setLineLshCount(station, before.COUNT);
                db.setLineLshDate(station, before.DATE.ToShortDateString());
            }
            // An unknown station gives COUNT "-2" instead of throwing.
            Assert.Equal("-2", db.getLineLshInf("none").COUNT);
        }
    }
}
