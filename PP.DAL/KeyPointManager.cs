using PP.DBUtil;
using PP.Model;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace PP.DAL
{
    /// <summary>
    /// Key words, one row per word name.
    /// </summary>
    public class KeyPointManager
    {
        SQLiteHelper sqliteHelper = new SQLiteHelper();

        private List<KeyPointInfo> Select(string where, params object[] values)
        {
            List<KeyPointInfo> result = new List<KeyPointInfo>();
            DataTable dt = sqliteHelper.GetDataTableFromDB("select ID,WordName,DoubleClicked,Note1,Pronounce,HaveLearned from tbl_KeyPointInfo " + where, values);
            foreach (DataRow item in dt.Rows)
            {
                KeyPointInfo keyPointInfo = new KeyPointInfo();
                keyPointInfo.ID = int.Parse(item[0].ToString());
                keyPointInfo.WordName = item[1].ToString();
                keyPointInfo.DoubleClicked = item[2].ToString();
                keyPointInfo.Note1 = item[3].ToString();
                keyPointInfo.Pronounce = item[4].ToString();
                keyPointInfo.HaveLearned = item[5].ToString();
                result.Add(keyPointInfo);
            }
            return result;
        }

        /// <summary>
        /// A word that is not stored gives an empty KeyPointInfo, not null.
        /// </summary>
        public KeyPointInfo GetObjByName(string wordName)
        {
            return Select("where WordName=?", wordName).FirstOrDefault() ?? new KeyPointInfo();
        }

        public void SaveNote(string keyname, string note1, string pronounce)
        {
            sqliteHelper.ExcuteSql("update tbl_KeyPointInfo set Note1=?,Pronounce=? where WordName=?", note1, pronounce, keyname);
        }

        /// <summary>
        /// Words whose name contains wordName ("" gives all), in stored order or ordered by the
        /// KeyPointInfo property named; an unknown name keeps stored order.
        /// </summary>
        public List<KeyPointInfo> Query(string wordName, string orderByPropertyName)
        {
            List<KeyPointInfo> result = Select("where instr(WordName,?)>0 order by ID", wordName);
            PropertyInfo property = typeof(KeyPointInfo).GetProperty(orderByPropertyName);
            if (property == null)
                return result;
            return result.OrderBy(a => property.GetValue(a)).ToList();
        }

        /// <summary>
        /// The word name identifies the row. A stored word gets only the fields that are not
        /// empty, as SentenceManager.Save does; a new word is inserted.
        /// </summary>
        public void Save(KeyPointInfo keyPointInfo)
        {
            sqliteHelper.ExcuteSql("insert or ignore into tbl_KeyPointInfo(WordName) values(?)", keyPointInfo.WordName);
            sqliteHelper.ExcuteSql("update tbl_KeyPointInfo set DoubleClicked=coalesce(nullif(?,''),DoubleClicked),Note1=coalesce(nullif(?,''),Note1),"
                + "Pronounce=coalesce(nullif(?,''),Pronounce),HaveLearned=coalesce(nullif(?,''),HaveLearned) where WordName=?",
                keyPointInfo.DoubleClicked, keyPointInfo.Note1, keyPointInfo.Pronounce, keyPointInfo.HaveLearned, keyPointInfo.WordName);
        }

        public void Delete(string id)
        {
            sqliteHelper.ExcuteSql("delete from tbl_KeyPointCategory where KeyPointID=?", id);
            sqliteHelper.ExcuteSql("delete from tbl_KeyPointInfo where ID=?", id);
        }

        public void DoubleClick(string word)
        {
            Save(new KeyPointInfo() { WordName = word, DoubleClicked = "1" });
        }

        /// <summary>
        /// The forms a one-word search looks for besides the online ones: the word, +s, +es,
        /// y to ies, and the verb forms SentenceManager knows.
        /// </summary>
        public List<string> GetVariantWords(string text)
        {
            List<string> result = new List<string> { text, text + "s", text + "es" };
            if (text.EndsWith("y"))
                result.Add(text.TrimEnd('y') + "ies");
            List<string> deformations;
            if (new SentenceManager(false).iniVerbInfoList().TryGetValue(text, out deformations))
                result.AddRange(deformations);
            return result;
        }

        /// <summary>
        /// Removes the key words whose name is blank, as an empty search can leave.
        /// </summary>
        public void CleanUp()
        {
            sqliteHelper.ExcuteSql("delete from tbl_KeyPointCategory where KeyPointID in (select ID from tbl_KeyPointInfo where trim(ifnull(WordName,''))='')");
            sqliteHelper.ExcuteSql("delete from tbl_KeyPointInfo where trim(ifnull(WordName,''))=''");
        }

        public void HaveLearnedKeypoint(string id)
        {
            sqliteHelper.ExcuteSql("update tbl_KeyPointInfo set HaveLearned='1' where ID=?", id);
        }

        /// <summary>
        /// Every key word of the old database goes through Save.
        /// </summary>
        public void ImportFromAccessToSQLite()
        {
            DataTable dt = new AccessHelper().GetDataTableFromDB("select WordName,DoubleClicked,Note1,Pronounce from tbl_KeyPointInfo");
            foreach (DataRow item in dt.Rows)
            {
                Save(new KeyPointInfo() { WordName = item[0].ToString(), DoubleClicked = item[1].ToString(), Note1 = item[2].ToString(), Pronounce = item[3].ToString() });
            }
        }
    }
}
