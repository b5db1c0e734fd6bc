/*
 * Reads and writes categories and their links to key words through SQLiteHelper, which opens a new
 * connection for each call, so the methods share no state beyond the helper. The list queries go
 * through GetNames. Save rewrites the links of one key word. LoadGraph folds one joined query into
 * a list of CategoryInfo, each carrying the names of its key words.
 */
using PP.DBUtil;
using PP.Model;
using System.Collections.Generic;
using System.Data;

namespace PP.DAL
{
    /// <summary>
    /// Categories are rows of tbl_CategoryInfo; a key word is linked to them by id in
    /// tbl_KeyPointCategory, so a renamed category keeps its links.
    /// </summary>
    public class CategoryManager
    {
        SQLiteHelper sqliteHelper = new SQLiteHelper();

        /// <summary>
        /// Collects the first column of every row as text, in the query's order; a NULL value
        /// becomes an empty string, as DBNull.ToString() gives.
        /// </summary>
        private List<string> GetNames(string sql, params object[] values)
        {
            List<string> result = new List<string>();
            foreach (DataRow item in sqliteHelper.GetDataTableFromDB(sql, values).Rows)
            {
                result.Add(item[0].ToString());
            }
            return result;
        }

        public List<string> GetCategories(string keywordId)
        {
            return GetNames("select c.Name from tbl_CategoryInfo c join tbl_KeyPointCategory l on l.CategoryID=c.ID where l.KeyPointID=? order by c.ID", keywordId);
        }

        public List<string> GetAllCategories()
        {
            return GetNames("select Name from tbl_CategoryInfo order by ID");
        }

        /// <summary>
        /// The key word ends linked to exactly the stored categories named.
        /// </summary>
        public void Save(string keywordId, List<string> names)
        {
            // Dropping every link first makes the result match the given list, rather than adding
            // the new links to the old ones.
            sqliteHelper.ExcuteSql("delete from tbl_KeyPointCategory where KeyPointID=?", keywordId);
            foreach (string name in names)
            {
                // The select gives no row for a name that is not in tbl_CategoryInfo, so such a
                // name is skipped and no category is created for it.
                sqliteHelper.ExcuteSql("insert or ignore into tbl_KeyPointCategory(KeyPointID,CategoryID) select ?,ID from tbl_CategoryInfo where Name=?", keywordId, name);
            }
        }

        /// <summary>
        /// Every category, with the names of the key words linked to it.
        /// </summary>
        public List<CategoryInfo> LoadGraph()
        {
            List<CategoryInfo> result = new List<CategoryInfo>();
            DataTable dt = sqliteHelper.GetDataTableFromDB("select c.ID,c.Name,k.WordName from tbl_CategoryInfo c left join tbl_KeyPointCategory l on l.CategoryID=c.ID "
                + "left join tbl_KeyPointInfo k on k.ID=l.KeyPointID order by c.ID,k.ID");
            // Rows come ordered by category ID, so one category's rows are adjacent, and a change
            // of ID starts the next CategoryInfo; lastID starts as null, so the first row always
            // starts one.
            string lastID = null;
            foreach (DataRow item in dt.Rows)
            {
                if (item[0].ToString() != lastID)
                {
                    result.Add(new CategoryInfo() { Name = item[1].ToString() });
                    lastID = item[0].ToString();
                }
                // The left joins give a category without links one row with a NULL word, so it
                // ends with an empty list; for example, rows (1,A,run), (1,A,go), (2,B,NULL) give
                // A with [run, go] and B with [].
                if (item[2] != System.DBNull.Value)
                    result[result.Count - 1].KeyWords.Add(item[2].ToString());
            }
            return result;
        }

        public void Update(string oldName, string newName)
        {
            sqliteHelper.ExcuteSql("update tbl_CategoryInfo set Name=? where Name=?", newName, oldName);
        }

        public void Add(string name)
        {
            // Adds no row when the insert is ignored, for example when the schema forbids a
            // duplicate name.
            sqliteHelper.ExcuteSql("insert or ignore into tbl_CategoryInfo(Name) values(?)", name);
        }
    }
}
