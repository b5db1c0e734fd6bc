using System.Configuration;
using System.Data;
using System.Data.Odbc;

namespace PP.DBUtil
{
    /// <summary>
    /// Reads the old database over ODBC, as the "Access" connection string names it.
    /// </summary>
    public class AccessHelper
    {
        public DataTable GetDataTableFromDB(string sql)
        {
            using (OdbcConnection connection = new OdbcConnection(ConfigurationManager.ConnectionStrings["Access"].ConnectionString))
            {
                DataTable dt = new DataTable();
                new OdbcDataAdapter(sql, connection).Fill(dt);
                return dt;
            }
        }
    }
}
