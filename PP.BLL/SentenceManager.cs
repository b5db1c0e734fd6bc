/*
 * Business-layer access to sentences. Most methods create a new PP.DAL.SentenceManager(true) per
 * call and forward unchanged, while GetRelatedWords passes false. Select adds one rule: it records
 * the searched text as a key point when sentences matched, or when configuration asks to save
 * unmatched words. The static sentences list is shared by every instance and repointed to the data
 * layer's static list on each construction.
 */
using PP.Model;
using System.Collections.Generic;
using System.Text;

namespace PP.BLL
{
    public class SentenceManager
    {
        /// <summary>
        /// Static, so all callers share one reference. Until a SentenceManager is constructed, it
        /// holds its own empty list.
        /// </summary>
        public static List<SentenceInfo> sentences = new List<SentenceInfo>();
        public SentenceManager()
        {
            // Reassigns the shared static field to the same list object the data layer exposes, so
            // both names refer to one list afterwards.
            sentences = PP.DAL.SentenceManager.sentences;
        }

        public void ImportFromAccessToSQLite()
        {
            new PP.DAL.SentenceManager(true).ImportFromAccessToSQLite();
        }

        public List<SentenceInfo> Select(string txt, bool isSame = false)
        {
            var result =new PP.DAL.SentenceManager(true).Select(txt, isSame);
           var configInfo= new ConfigManager().GetObj();

            // Example: a search for "cat" with zero matches still saves "cat" as a double-clicked
            // key point if KeywordSaveWhenNotExist is true. With one or more matches it is saved
            // regardless of that setting. The config is reloaded on every call.
            if(result.Count>0|| configInfo.KeywordSaveWhenNotExist)
            {
                new PP.DAL.KeyPointManager().Save(new KeyPointInfo() {  WordName=txt,DoubleClicked="1", });
            }

            return result;
        }

        public void Update(SentenceInfo sentenceInfo)
        {
            new PP.DAL.SentenceManager(true).Update(sentenceInfo);
        }

        public SentenceInfo GetBesideSentenceInfo(SentenceInfo currentSentenceInfo)
        {
            return new PP.DAL.SentenceManager(true).GetBesideSentenceInfo(currentSentenceInfo);
        }

        public SentenceInfo GetNextSentenceInfo(SentenceInfo currentSentenceInfo)
        {
            return new PP.DAL.SentenceManager(true).GetNextSentenceInfo(currentSentenceInfo);
        }

        public SentenceInfo GetObjByID(string id)
        {
            return new PP.DAL.SentenceManager(true).GetObjByID(id);
        }

        public List<string> GetChars(string src)
        {
            return new PP.DAL.SentenceManager(true).GetChars(src);
        }
        /// <summary>
        /// Returns the data layer's static list directly without constructing a SentenceManager, so
        /// this class's own static field is not refreshed here.
        /// </summary>
        public List<SentenceInfo> GetAllSentences()
        {
            return PP.DAL.SentenceManager.sentences;
        }
        public List<string> GetEpisodeNameList(string sourceName)
        {
            return new PP.DAL.SentenceManager(true).GetEpisodeNameList(sourceName);
        }

        public string GetRelatedWords(string word)
        {
            return new PP.DAL.SentenceManager(false).GetRelatedWords(word);
        }
        public void UpdateKeyWord(string id, string keyword)
        {
            new PP.DAL.SentenceManager(true).UpdateKeyWord(id,keyword );
        }

        public void ClearKeyword(string keyword)
        {
            new PP.DAL.SentenceManager(true).ClearKeyword(keyword);

        }
    }
}
