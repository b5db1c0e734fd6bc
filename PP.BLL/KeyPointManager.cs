/*
 * Business-layer facade for key points, looked up by word name or id. Each method creates a new
 * PP.DAL.KeyPointManager and forwards its arguments and result unchanged. The class holds no state
 * and adds no checks, so null or unknown names and ids reach the data layer as given.
 */
using PP.Model;
using System.Collections.Generic;

namespace PP.BLL
{
    public class KeyPointManager
    {
        public KeyPointInfo GetObjByName(string wordName)
        {
            return new PP.DAL.KeyPointManager().GetObjByName(wordName);
        }

        public void SaveNote(string keyname, string note1, string pronounce)
        {
            new PP.DAL.KeyPointManager().SaveNote(keyname, note1, pronounce);
        }
        public void ImportFromAccessToSQLite()
        {
            new PP.DAL.KeyPointManager().ImportFromAccessToSQLite();
        }

        /// <summary>
        /// orderByPropertyName is passed through as given; this layer does not check that it names
        /// an existing property.
        /// </summary>
        public List<KeyPointInfo> Query(string wordName, string orderByPropertyName)
        {
            return new PP.DAL.KeyPointManager().Query(wordName, orderByPropertyName);
        }

        public void Save(KeyPointInfo keyPointInfo)
        {
            new PP.DAL.KeyPointManager().Save(keyPointInfo);
        }

        public void Delete(string id)
        {
            new PP.DAL.KeyPointManager().Delete(id);
        }

        /// <summary>
        /// SentenceManager.Select does not call this. It saves a KeyPointInfo with DoubleClicked
        /// set to "1" directly through the data layer.
        /// </summary>
        public void DoubleClick(string word)
        {
            new PP.DAL.KeyPointManager().DoubleClick(word);
        }

        public List<string> GetVariantWords(string text)
        {
            return new PP.DAL.KeyPointManager().GetVariantWords(text);
        }
        public void CleanUp()
        {
            new PP.DAL.KeyPointManager().CleanUp();
        }

        /// <summary>
        /// The id is forwarded without validation. An empty or null id reaches the data layer
        /// unchanged.
        /// </summary>
        public void HaveLearnedKeypoint(string id)
        {
            new PP.DAL.KeyPointManager().HaveLearnedKeypoint(id);
        }

    }
}
