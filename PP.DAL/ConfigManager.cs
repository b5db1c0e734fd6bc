/*
 * Loads and saves the settings row through SQLiteHelper, storing the flag as 1 or 0 and reading it
 * back as true only for "1".
 */
using PP.DBUtil;
using PP.Model;
using System.Data;

namespace PP.DAL
{
    /// <summary>
    /// The settings are the one row of tbl_ConfigInfo.
    /// </summary>
    public class ConfigManager
    {
        SQLiteHelper sqliteHelper = new SQLiteHelper();

        public ConfigInfo GetObj()
        {
            ConfigInfo configInfo = new ConfigInfo();
            // With no row, the ConfigInfo defaults are returned; with several rows, the last one
            // read wins.
            foreach (DataRow item in sqliteHelper.GetDataTableFromDB("select KeywordSaveWhenNotExist,SourceNames from tbl_ConfigInfo").Rows)
            {
                configInfo.KeywordSaveWhenNotExist = item[0].ToString() == "1";
                configInfo.SourceNames = item[1].ToString();
            }
            return configInfo;
        }

        public void Save(ConfigInfo configInfo)
        {
            // The update has no where clause, so it sets every row, and it stores nothing when the
            // table is empty.
            sqliteHelper.ExcuteSql("update tbl_ConfigInfo set KeywordSaveWhenNotExist=?,SourceNames=?", configInfo.KeywordSaveWhenNotExist ? 1 : 0, configInfo.SourceNames);
        }
    }
}
