using System;
using System.Data;
using System.Linq;
using System.Reflection;
using SYS_MODEL;

namespace VCM100login
{
    /// <summary>
    /// The station's records in the database that DBHelperSQL connects to: users, vehicle types,
    /// waiting vehicles, detect records, photos, modification records and the line serial counter.
    /// Where a caller passes a table it is one of 检测记录, 待检车辆, 车辆类型 or 车牌颜色.
    /// Failed lookups give "-2" (ids, log-in), null (tables) or a model marked "-2".
    /// </summary>
    public class vcmLogin
    {
        #region 用户
        /// <summary>Returns the user's real name when name and password match, otherwise "-2".</summary>
        public string checkUserIsAlive(string name, string password)
        {
            DataTable dt = DBHelperSQL.Query("SELECT YL1 FROM `用户` WHERE NAME=@0 AND PASSWORD=@1", name, password);
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0]["YL1"].ToString() : "-2";
        }

        public string getUserSfzh(string name)
        {
            DataTable dt = DBHelperSQL.Query("SELECT YL2 FROM `用户` WHERE NAME=@0", name);
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0]["YL2"].ToString() : "";
        }

        public bool checkUserIDIsAlive(string id)
        {
            return exists("用户", "ID=@0", id);
        }

        public bool insertUser(string id, string name, string password, string realname, string sfzh)
        {
            return DBHelperSQL.ExecuteSql("INSERT INTO `用户` (ID,NAME,PASSWORD,YL1,YL2) VALUES (@0,@1,@2,@3,@4)", id, name, password, realname, sfzh) > 0;
        }

        public bool updateUserInf(string name, string sfzh, string realname)
        {
            return DBHelperSQL.ExecuteSql("UPDATE `用户` SET YL2=@1, YL1=@2 WHERE NAME=@0", name, sfzh, realname) > 0;
        }

        public bool changeUserPassword(string name, string oldPassword, string newPassword)
        {
            return DBHelperSQL.ExecuteSql("UPDATE `用户` SET PASSWORD=@2 WHERE NAME=@0 AND PASSWORD=@1", name, oldPassword, newPassword) > 0;
        }

        public bool deleteUser(string name)
        {
            return DBHelperSQL.ExecuteSql("DELETE FROM `用户` WHERE NAME=@0", name) > 0;
        }

        /// <summary>All users: ID, NAME, YL1 (real name), YL2 (id card number).</summary>
        public DataTable getUsers()
        {
            return DBHelperSQL.Query("SELECT ID,NAME,YL1,YL2 FROM `用户` ORDER BY ID");
        }
        #endregion

        #region 代码表
        /// <summary>The name (MC) of the row whose idColumn is id, "" when there is none.</summary>
        public string getNameByID(string id, string table, string idColumn)
        {
            DataTable dt = DBHelperSQL.Query("SELECT MC FROM `" + table + "` WHERE `" + idColumn + "`=@0", id);
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0]["MC"].ToString() : "";
        }

        /// <summary>The idColumn of the row named (MC) name, "" when there is none.</summary>
        public string getIDByName(string name, string table, string idColumn)
        {
            DataTable dt = DBHelperSQL.Query("SELECT `" + idColumn + "` FROM `" + table + "` WHERE MC=@0", name);
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        public DataTable getComBoBoxItemsInf(string table)
        {
            return DBHelperSQL.Query("SELECT * FROM `" + table + "` ORDER BY ID");
        }

        public cllxModel getCllxContentByName(string name)
        {
            DataTable dt = DBHelperSQL.Query("SELECT * FROM `车辆类型` WHERE MC=@0", name);
            return dt != null && dt.Rows.Count > 0 ? toModel<cllxModel>(dt.Rows[0]) : new cllxModel();
        }

        public bool updateCllxConfigInf(string id, bool display, bool length, bool width, bool height, bool lb, bool hxlength, bool hxwidth, bool hxheight)
        {
            return DBHelperSQL.ExecuteSql("UPDATE `车辆类型` SET Display=@1,LENGTH=@2,WIDTH=@3,HEIGHT=@4,LB=@5,HXLENGTH=@6,HXWIDTH=@7,HXHEIGHT=@8 WHERE ID=@0",
                id, yn(display), yn(length), yn(width), yn(height), yn(lb), yn(hxlength), yn(hxwidth), yn(hxheight)) > 0;
        }
        #endregion

        #region 检测线
        /// <summary>This line's station id, "-2" when it cannot be read.</summary>
        public string getStationID()
        {
            DataTable dt = DBHelperSQL.Query("SELECT STATIONID FROM `检测线` LIMIT 1");
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0]["STATIONID"].ToString() : "-2";
        }

        public lshModel getLineLshInf(string stationid)
        {
            DataTable dt = DBHelperSQL.Query("SELECT * FROM `检测线` WHERE STATIONID=@0", stationid);
            return dt != null && dt.Rows.Count > 0 ? toModel<lshModel>(dt.Rows[0]) : new lshModel { COUNT = "-2" };
        }

        public bool setLineLshCount(string stationid, string count)
        {
            return DBHelperSQL.ExecuteSql("UPDATE `检测线` SET `COUNT`=@1 WHERE STATIONID=@0", stationid, count) > 0;
        }

        /// <summary>date is a short date in the current culture (DateTime.ToShortDateString).</summary>
        public bool setLineLshDate(string stationid, string date)
        {
            return DBHelperSQL.ExecuteSql("UPDATE `检测线` SET `DATE`=@1 WHERE STATIONID=@0", stationid, DateTime.Parse(date)) > 0;
        }
        #endregion

        #region 待检车辆
        public bool saveCarWait(carWaitModel model)
        {
            return save("待检车辆", model);
        }

        /// <summary>Rewrites the waiting vehicle with the model's plate.</summary>
        public bool UpdateCarWait(carWaitModel model)
        {
            PropertyInfo[] props = typeof(carWaitModel).GetProperties();
            string set = string.Join(",", props.Select((p, i) => "`" + p.Name + "`=@" + i));
            object[] values = props.Select(p => p.GetValue(model)).Concat(new object[] { model.CLHP }).ToArray();
            return DBHelperSQL.ExecuteSql("UPDATE `待检车辆` SET " + set + " WHERE CLHP=@" + props.Length, values) > 0;
        }

        public carWaitModel getCarInfatWaitList(string plate)
        {
            DataTable dt = DBHelperSQL.Query("SELECT * FROM `待检车辆` WHERE CLHP=@0 ORDER BY DLSJ DESC LIMIT 1", plate);
            return dt != null && dt.Rows.Count > 0 ? toModel<carWaitModel>(dt.Rows[0]) : new carWaitModel { CLID = "-2" };
        }
        #endregion

        #region 是否存在
        public bool checkHPIsAlive(string plate, string table)
        {
            return exists(table, "CLHP=@0", plate);
        }

        /// <summary>A record with this plate and plate colour (CPYS).</summary>
        public bool checkHPIsAlive(string plate, string cpys, string table)
        {
            return exists(table, "CLHP=@0 AND CPYS=@1", plate, cpys);
        }

        public bool checkIDIsAlive(string clid, string table)
        {
            return exists(table, "CLID=@0", clid);
        }

        public bool checkLSHIsAlive(string lsh, string table)
        {
            return exists(table, "LSH=@0", lsh);
        }

        public bool checkVINIsAlive(string vin, string table)
        {
            return exists(table, "VIN=@0", vin);
        }
        #endregion

        #region 检测记录
        /// <summary>Stores the record, replacing the one with the same CLID.</summary>
        public bool saveCarDetect(recordModel model)
        {
            return save("检测记录", model);
        }

        /// <summary>The latest record of this plate.</summary>
        public recordModel getCarInfatDetectList(string plate)
        {
            return record("CLHP=@0", plate);
        }

        public recordModel getCarInfatDetectListByCLID(string clid)
        {
            return record("CLID=@0", clid);
        }

        public recordModel getCarInfatDetectListByLSH(string lsh)
        {
            return record("LSH=@0", lsh);
        }

        public recordModel getCarInfatDetectListbyPlate(string plate, string cpys)
        {
            return record("CLHP=@0 AND CPYS=@1", plate, cpys);
        }

        public recordModel getCarInfatDetectListbyVIN(string vin)
        {
            return record("VIN=@0", vin);
        }

        public bool deleteCarDetectbyCLID(string clid)
        {
            return DBHelperSQL.ExecuteSql("DELETE FROM `检测记录` WHERE CLID=@0", clid) > 0;
        }

        /// <summary>Marks the record with this CLID or LSH as uploaded ("Y").</summary>
        public bool setUploadSuccess(string id, string flag)
        {
            return DBHelperSQL.ExecuteSql("UPDATE `检测记录` SET SCBJ=@1 WHERE CLID=@0 OR LSH=@0", id, flag) > 0;
        }

        /// <summary>
        /// This station's records tested from the day of start to the day of end. result "1"
        /// keeps 合格, "-1" 不合格, anything else all; an empty plate or owner matches all.
        /// </summary>
        public DataTable getStationLineDetectedDataset(string stationid, DateTime start, DateTime end, string result, string plate, string cz)
        {
            return records(stationid, start, end, result, new[] { "CLHP", "CZ" }, plate, cz);
        }

        /// <summary>As getStationLineDetectedDataset, matching chassis number, VIN, model and operator (YL8).</summary>
        public DataTable getManufactoryDetectedDataset(string stationid, DateTime start, DateTime end, string result, string dph, string vin, string cx, string czy)
        {
            return records(stationid, start, end, result, new[] { "CLHP", "VIN", "Ppxh", "YL8" }, dph, vin, cx, czy);
        }
        #endregion

        #region 图片
        public bool saveImageDir(IMAGEModel model)
        {
            return save("图片", model);
        }

        public IMAGEModel getImageDirByLSH(string lsh)
        {
            DataTable dt = DBHelperSQL.Query("SELECT * FROM `图片` WHERE LSH=@0", lsh);
            return dt != null && dt.Rows.Count > 0 ? toModel<IMAGEModel>(dt.Rows[0]) : new IMAGEModel { LSH = "-2" };
        }

        public bool deleteImagebyLSH(string lsh)
        {
            return DBHelperSQL.ExecuteSql("DELETE FROM `图片` WHERE LSH=@0", lsh) > 0;
        }
        #endregion

        #region 修改记录
        /// <summary>content is "plate;before;after;reason[;detail]".</summary>
        public bool saveModifyRecord(string id, string content, string user, DateTime time, string lsh)
        {
            return DBHelperSQL.ExecuteSql("INSERT INTO `修改记录` (ID,modifycontent,username,modifytime,LSH) VALUES (@0,@1,@2,@3,@4)", id, content, user, time, lsh) > 0;
        }

        public bool deleteModifyRecord(string lsh)
        {
            return DBHelperSQL.ExecuteSql("DELETE FROM `修改记录` WHERE LSH=@0", lsh) > 0;
        }

        /// <summary>The modifications of one record, oldest first: ID, modifycontent, username, modifytime, LSH.</summary>
        public DataSet getAllModifyRecord(string lsh)
        {
            return dataSet(DBHelperSQL.Query("SELECT * FROM `修改记录` WHERE LSH=@0 ORDER BY modifytime", lsh));
        }

        /// <summary>The modifications whose content holds plate, made from the day of start to the day of end.</summary>
        public DataSet getAllModifyRecord(string plate, DateTime start, DateTime end)
        {
            return dataSet(DBHelperSQL.Query("SELECT * FROM `修改记录` WHERE modifycontent LIKE CONCAT('%',@0,'%') AND modifytime>=@1 AND modifytime<@2 ORDER BY modifytime",
                plate, start.Date, end.Date.AddDays(1)));
        }
        #endregion

        private static string yn(bool value)
        {
            return value ? "Y" : "N";
        }

        private static bool exists(string table, string where, params object[] values)
        {
            DataTable dt = DBHelperSQL.Query("SELECT COUNT(*) FROM `" + table + "` WHERE " + where, values);
            return dt != null && Convert.ToInt32(dt.Rows[0][0]) > 0;
        }

        private static DataSet dataSet(DataTable table)
        {
            if (table == null) return null;
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }

        /// <summary>The latest detect record matching where, or one with CLID and LSH "-2".</summary>
        private static recordModel record(string where, params object[] values)
        {
            DataTable dt = DBHelperSQL.Query("SELECT * FROM `检测记录` WHERE " + where + " ORDER BY JCSJ DESC LIMIT 1", values);
            return dt != null && dt.Rows.Count > 0 ? toModel<recordModel>(dt.Rows[0]) : new recordModel { CLID = "-2", LSH = "-2" };
        }

        private static DataTable records(string stationid, DateTime start, DateTime end, string result, string[] columns, params string[] filters)
        {
            string sql = "SELECT * FROM `检测记录` WHERE STATIONID=@0 AND JCSJ>=@1 AND JCSJ<@2";
            object[] values = new object[] { stationid, start.Date, end.Date.AddDays(1) }.Concat(filters).ToArray();
            for (int i = 0; i < columns.Length; i++)
                if (filters[i] != "") sql += " AND `" + columns[i] + "` LIKE CONCAT('%',@" + (i + 3) + ",'%')";
            if (result == "1") sql += " AND PDJG='合格'";
            else if (result == "-1") sql += " AND PDJG='不合格'";
            return DBHelperSQL.Query(sql + " ORDER BY JCSJ DESC", values);
        }

        /// <summary>Inserts the model into table, or rewrites the row with the same key.</summary>
        private static bool save(string table, object model)
        {
            PropertyInfo[] props = model.GetType().GetProperties();
            string columns = string.Join(",", props.Select(p => "`" + p.Name + "`"));
            string values = string.Join(",", props.Select((p, i) => "@" + i));
            string update = string.Join(",", props.Select(p => "`" + p.Name + "`=VALUES(`" + p.Name + "`)"));
            return DBHelperSQL.ExecuteSql("INSERT INTO `" + table + "` (" + columns + ") VALUES (" + values + ") ON DUPLICATE KEY UPDATE " + update,
                props.Select(p => p.GetValue(model)).ToArray()) > 0;
        }

        /// <summary>Fills a model from a row whose columns carry the model's member names.</summary>
        private static T toModel<T>(DataRow row) where T : new()
        {
            T model = new T();
            foreach (PropertyInfo p in typeof(T).GetProperties())
                if (row.Table.Columns.Contains(p.Name) && row[p.Name] != DBNull.Value)
                    p.SetValue(model, Convert.ChangeType(row[p.Name], p.PropertyType));
            return model;
        }
    }
}
