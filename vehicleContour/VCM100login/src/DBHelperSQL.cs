using System;
using System.Data;
using MySqlConnector;

namespace VCM100login
{
    /// <summary>
    /// The database connection (MariaDB/MySQL). Creating it with the values from appConfig.ini
    /// [sqldata] sets the connection every vcmLogin call uses. Values are passed as parameters
    /// @0, @1, ... in the order given.
    /// </summary>
    public class DBHelperSQL
    {
        public static string connectionString = "";

        public DBHelperSQL(string serverIP, string name, string user, string password)
        {
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
            builder.Server = serverIP;
            builder.Database = name;
            builder.UserID = user;
            builder.Password = password;
            connectionString = builder.ConnectionString;
        }

        private static MySqlCommand command(MySqlConnection conn, string sql, object[] values)
        {
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@" + i, values[i]);
            return cmd;
        }

        /// <summary>
        /// Runs a query. Returns its rows, or null when the database cannot be reached or the
        /// query fails.
        /// </summary>
        public static DataTable Query(string sql, params object[] values)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    DataTable table = new DataTable();
                    new MySqlDataAdapter(command(conn, sql, values)).Fill(table);
                    return table;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Runs an insert, update or delete. Returns the number of rows it touched, or -1 when it
        /// fails.
        /// </summary>
        public static int ExecuteSql(string sql, params object[] values)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    return command(conn, sql, values).ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
