using Mono.Data.Sqlite;
using System;
using System.Configuration;
using System.Data;
using System.IO;

namespace PP.DBUtil
{
    /// <summary>
    /// Runs SQL on the SQLite database named by the "PP" connection string. A database without
    /// tables, such as a new file, first gets schema.sql, which ships beside the program. Values
    /// are bound in order to the "?" marks of the SQL.
    /// </summary>
    public class SQLiteHelper
    {
        private SqliteCommand GetCommand(string sql, object[] values)
        {
            SqliteConnection connection = new SqliteConnection(ConfigurationManager.ConnectionStrings["PP"].ConnectionString);
            connection.Open();
            SqliteCommand command = new SqliteCommand("select count(*) from sqlite_master", connection);
            if (Convert.ToInt32(command.ExecuteScalar()) == 0)
            {
                command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
                command.ExecuteNonQuery();
            }
            command.CommandText = sql;
            foreach (object value in values)
            {
                command.Parameters.Add(new SqliteParameter { Value = value });
            }
            return command;
        }

        public DataTable GetDataTableFromDB(string sql, params object[] values)
        {
            using (SqliteCommand command = GetCommand(sql, values))
            using (command.Connection)
            {
                DataTable dt = new DataTable();
                new SqliteDataAdapter(command).Fill(dt);
                return dt;
            }
        }

        public int ExcuteSql(string sql, params object[] values)
        {
            using (SqliteCommand command = GetCommand(sql, values))
            using (command.Connection)
            {
                return command.ExecuteNonQuery();
            }
        }
    }
}
