/*
 * Stores, looks up and searches sentence records in a SQLite table tbl_SentenceInfo. Each record
 * holds English and Chinese text, a from/to time pair, an episode and a source. SQL is built by
 * string concatenation, with single quotes doubled through Quote or Replace. Building a manager
 * with loadall true fills the static sentences list. That list is filled only while it is empty,
 * so later writes through Save, Update or UpdateKeyWord do not reach it, and Select searches only
 * that list. GetChars, isNumOrAlp and GetInsertSql work together to count word tokens in the
 * instance dictionary dic.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using PP.Model;
using PP.DBUtil;
using System.Linq.Expressions;
using PP.DAL;
using System.Linq;
using System.IO;
using System.Net;

namespace PP.DAL
{
    public class SentenceManager
    {
        SQLiteHelper sqliteHelper = new SQLiteHelper();
        /// <summary>
        /// Counts per lowercased token, filled by GetChars and kept across calls on this instance.
        /// GetInsertSql reads it.
        /// </summary>
        Dictionary<string, int> dic = new Dictionary<string, int>();
        /// <summary>
        /// Case-sensitive token counts, filled by cut and read by sum.
        /// </summary>
        Dictionary<string, int> wordsDic = new Dictionary<string, int>();

        /// <summary>
        /// Shared by every instance in the process. LoadAllSentence fills it and Select reads it.
        /// </summary>
        public static List<SentenceInfo> sentences = new List<SentenceInfo>();
        /// <summary>
        /// With loadall false nothing is loaded, and Select then searches whatever the static list
        /// already holds, which may be nothing.
        /// </summary>
        public SentenceManager(bool loadall = true)
        {
            if (loadall)
                LoadAllSentence();
        }
        /// <summary>
        /// Doubles single quotes so the value can sit inside a SQL string literal, so O'Neil
        /// becomes O''Neil. Null becomes an empty string, so a null field is stored and compared as
        /// ''.
        /// </summary>
        private static string Quote(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        public void Save(SentenceInfo sentenceInfo)
        {
            // A sentence is identified by episode name plus the exact from and to time strings.
            // EpisodeName is not passed through Quote, so a null episode name throws.
            string selectSQL = "select * from tbl_SentenceInfo where EpisodeName='" + sentenceInfo.EpisodeName.Replace("'", "''") + "' and FromDateTime='" + Quote(sentenceInfo.FromDateTime) + "' and ToDateTime='" + Quote(sentenceInfo.ToDateTime) + "' ";
            DataTable dt = sqliteHelper.GetDataTableFromDB(selectSQL);
            // Only the first matching row is used, because of the return. Its ID is written back
            // to the caller's object. Blank Eng or Ch values never overwrite stored text.
            foreach (DataRow item in dt.Rows)
            {
                sentenceInfo.ID = int.Parse(item[0].ToString());
                if (!string.IsNullOrWhiteSpace(sentenceInfo.Eng))
                {
                    sqliteHelper.ExcuteSql("update tbl_SentenceInfo set Eng='" + sentenceInfo.Eng.Replace("'", "''") +
                    "' where id=" + item[0].ToString());
                }
                if (!string.IsNullOrWhiteSpace(sentenceInfo.Ch))
                {
                    sqliteHelper.ExcuteSql("update tbl_SentenceInfo set Ch='" + sentenceInfo.Ch.Replace("'", "''") +
                 "' where id=" + item[0].ToString());
                }

                return;
            }
            // No match, so a new row is inserted. Eng and Ch are escaped with Replace directly, so
            // here a null Eng or Ch throws instead of becoming ''.
            sqliteHelper.ExcuteSql("insert into tbl_SentenceInfo(EpisodeName,SequenceNumber,Eng,Ch,FromDateTime,ToDateTime,SourceName) values('"
                + sentenceInfo.EpisodeName.Replace("'", "''") + "','" + sentenceInfo.SequenceNumber.ToString() + "','" + sentenceInfo.Eng.Replace("'", "''")
                + "','" + sentenceInfo.Ch.Replace("'", "''") + "','" + Quote(sentenceInfo.FromDateTime) + "','" + Quote(sentenceInfo.ToDateTime) + "','"
                + Quote(sentenceInfo.SourceName) + "')");
        }
        public List<string> GetEpisodeNameList(string sourceName)
        {
            // No order by clause, so names come back in whatever order SQLite returns them.
            string selectSQL = "select distinct EpisodeName from tbl_SentenceInfo where SourceName='" + Quote(sourceName) + "'";
            DataTable dt = sqliteHelper.GetDataTableFromDB(selectSQL);
            List<String> result = new List<string>();

            foreach (DataRow item in dt.Rows)
            {
                result.Add(item[0].ToString());
            }
            return result;

        }
        public SentenceInfo GetBesideSentenceInfo(SentenceInfo currentSentenceInfo)
        {
            // Finds the sentence in the same episode whose FromDateTime text equals the current
            // ToDateTime text. Times must be formatted identically to match.
            string selectSQL = "select * from tbl_SentenceInfo where FromDateTime = '" + Quote(currentSentenceInfo.ToDateTime) + "' and EpisodeName='"
                + (currentSentenceInfo.EpisodeName.Replace("'", "''")) + "' ";
            DataTable dt = sqliteHelper.GetDataTableFromDB(selectSQL);
            // Reads the columns of select * by position, so the mapping depends on the table's
            // column order. When there is no row, the caller gets a new, empty SentenceInfo.
            foreach (DataRow item in dt.Rows)
            {
                SentenceInfo sentenceinfo = new SentenceInfo();
                sentenceinfo.ID = int.Parse(item[0].ToString());
                sentenceinfo.EpisodeName = item[1].ToString();
                sentenceinfo.SequenceNumber = int.Parse(item[2].ToString());
                sentenceinfo.Eng = item[3].ToString();
                sentenceinfo.Ch = item[4].ToString();
                sentenceinfo.FromDateTime = item[5].ToString();
                sentenceinfo.ToDateTime = item[6].ToString();
                sentenceinfo.Remark = item[7].ToString();

                if (!string.IsNullOrWhiteSpace(item[8].ToString()))
                {
                    sentenceinfo.MarkDateTime = DateTime.Parse(item[8].ToString());
                }

                sentenceinfo.SourceName = item[9].ToString();
                return sentenceinfo;

            }

            return new SentenceInfo();
        }
        public SentenceInfo GetNextSentenceInfo(SentenceInfo currentSentenceInfo)
        {
            // The next sentence is the one with the smallest greater ID in the same source and
            // episode, so order follows ID, not SequenceNumber. At the end of the episode, a new
            // empty SentenceInfo is returned.
            string selectSQL = "select * from tbl_SentenceInfo where id = (select min(id) from tbl_SentenceInfo where id>"
                + currentSentenceInfo.ID.ToString() + " and sourcename='" + Quote(currentSentenceInfo.SourceName) + "'"
                + " and EpisodeName='" + (currentSentenceInfo.EpisodeName.Replace("'", "''")) + "') ";
            DataTable dt = sqliteHelper.GetDataTableFromDB(selectSQL);

            foreach (DataRow item in dt.Rows)
            {
                SentenceInfo sentenceinfo = new SentenceInfo();
                sentenceinfo.ID = int.Parse(item[0].ToString());
                sentenceinfo.EpisodeName = item[1].ToString();
                sentenceinfo.SequenceNumber = int.Parse(item[2].ToString());
                sentenceinfo.Eng = item[3].ToString();
                sentenceinfo.Ch = item[4].ToString();
                sentenceinfo.FromDateTime = item[5].ToString();
                sentenceinfo.ToDateTime = item[6].ToString();
                sentenceinfo.Remark = item[7].ToString();

                if (!string.IsNullOrWhiteSpace(item[8].ToString()))
                {
                    sentenceinfo.MarkDateTime = DateTime.Parse(item[8].ToString());

                }

                sentenceinfo.SourceName = item[9].ToString();
                return sentenceinfo;

            }

            return new SentenceInfo();
        }
        public void Update(SentenceInfo sentenceInfo)
        {
            // Changes only the database, not the cached sentences list. The mark time is written
            // with DateTime's ToString in the current culture, and no value stores SQL null. A
            // null KeyWord throws.
            if (sentenceInfo.MarkDateTime.HasValue)
            {
                sqliteHelper.ExcuteSql("Update tbl_SentenceInfo set KeyWord='" + sentenceInfo.KeyWord.Replace("'", "''") +
               "',MarkDateTime='" + sentenceInfo.MarkDateTime.ToString() + "'" + " where ID=" + sentenceInfo.ID.ToString());
            }
            else
                sqliteHelper.ExcuteSql("Update tbl_SentenceInfo set KeyWord='" + sentenceInfo.KeyWord.Replace("'", "''") +
              "', MarkDateTime=null" + " where ID=" + sentenceInfo.ID.ToString());
        }
        /// <summary>
        /// Builds a where fragment. Blank input gives " 1=1 ", which matches every row. Otherwise
        /// the fragment starts from the always-false " 1=2 " and ORs a like test on Eng and Ch for
        /// each '^'-separated term. So "a^b" gives " 1=2 or Eng like '%a%' or Ch like '%a%'or Eng
        /// like '%b%' or Ch like '%b%'". If every term is blank, it stays " 1=2 " and matches
        /// nothing.
        /// </summary>
        private string GetAllWordsSearchWhereCondition(string txt)
        {

            string result = " 1=2 ";
            if (string.IsNullOrWhiteSpace(txt))
                return " 1=1 ";
            txt = txt.Trim();
            string[] arr = txt.Split('^');

            foreach (string item in arr)
            {

                if (string.IsNullOrWhiteSpace(item))
                {
                    continue;
                }
                result = result + "or Eng like '%" + item.Replace("'", "''") + "%' or Ch like '%" + item.Replace("'", "''") + "%'";

            }


            return result;
        }
        private void LoadAllSentence()
        {
            // If the table is empty, the count stays 0, so every new manager queries again.
            if (sentences.Count != 0)
                return;

            string selectSQL = "select ID,EpisodeName,SequenceNumber,Eng,Ch,FromDateTime,ToDateTime,Remark,MarkDateTime,KeyWord,SourceName from tbl_SentenceInfo ";
            DataTable dt = sqliteHelper.GetDataTableFromDB(selectSQL);
            sentences = new List<SentenceInfo>();
            foreach (DataRow item in dt.Rows)
            {
                SentenceInfo sentenceinfo = new SentenceInfo();

                sentenceinfo.ID = int.Parse(item[0].ToString());
                sentenceinfo.EpisodeName = item[1].ToString();
                sentenceinfo.SequenceNumber = int.Parse(item[2].ToString());
                sentenceinfo.Eng = item[3].ToString();
                sentenceinfo.Ch = item[4].ToString();
                sentenceinfo.FromDateTime = item[5].ToString();
                sentenceinfo.ToDateTime = item[6].ToString();
                sentenceinfo.Remark = item[7].ToString();

                if (!string.IsNullOrWhiteSpace(item[8].ToString()))
                {
                    sentenceinfo.MarkDateTime = DateTime.Parse(item[8].ToString());
                }
                sentenceinfo.KeyWord = item[9].ToString();
                sentenceinfo.SourceName = item[10].ToString();
                // PureStr is the English text with the listed punctuation, brackets and symbols
                // turned into spaces, then lowercased. "Hello, world!" becomes "hello  world ".
                // Select pads it with spaces to test for whole words.
                sentenceinfo.PureStr = Regex.Replace(item[3].ToString(), @"[ \[ \] \^ \-_*×――(^)（^）$%~!@#$…&%￥—+=<>《》!！??？:：•`·、。，；,.;""‘’“”-]", " ").ToLower();
                sentences.Add(sentenceinfo);
            }
        }

        /// <summary>
        /// Every sentence of the old database goes through Save, so one already stored is not
        /// added twice.
        /// </summary>
        public void ImportFromAccessToSQLite()
        {
            // SequenceNumber must parse as an int. Otherwise the import stops with an exception,
            // and the rows saved before that point stay saved.
            DataTable dt = new AccessHelper().GetDataTableFromDB("select EpisodeName,SequenceNumber,Eng,Ch,FromDateTime,ToDateTime,SourceName from tbl_SentenceInfo");
            foreach (DataRow item in dt.Rows)
            {
                SentenceInfo sentenceinfo = new SentenceInfo();
                sentenceinfo.EpisodeName = item[0].ToString();
                sentenceinfo.SequenceNumber = int.Parse(item[1].ToString());
                sentenceinfo.Eng = item[2].ToString();
                sentenceinfo.Ch = item[3].ToString();
                sentenceinfo.FromDateTime = item[4].ToString();
                sentenceinfo.ToDateTime = item[5].ToString();
                sentenceinfo.SourceName = item[6].ToString();
                Save(sentenceinfo);
            }
        }
        /// <summary>
        /// Splits on single spaces, so runs of spaces give empty items, which are skipped. Counts
        /// are case-sensitive and add to earlier calls.
        /// </summary>
        private void cut(string str)
        {
            string[] array = str.Split(' ');
            foreach (string item in array)
            {
                if (string.IsNullOrWhiteSpace(item))
                {
                    continue;
                }
                if (wordsDic.ContainsKey(item))
                    wordsDic[item] += 1;
                else
                    wordsDic.Add(item, 1);
            }

        }
        private void sum()
        {
            string sql = "";
            // Each entry becomes one "select word, count" row, joined with union all, with quotes
            // in the word doubled.
            foreach (KeyValuePair<string, int> kv in wordsDic)
            {
                sql = sql + " union all select '" + kv.Key.Replace("'", "''") + "' as 'word'," + kv.Value.ToString() + " as 'ct' ";

            }

        }
        public Dictionary<string, List<string>> iniVerbInfoList()
        {
            // Maps the verb name to its forms; the only entry is "make" with "made" and "making".
            Dictionary<string, List<string>> list = new Dictionary<string, List<string>>();
            VerbInfo v = new VerbInfo();
            v.Name = "make";
            v.Deformations.Add("made");
            v.Deformations.Add("making");
            list.Add(v.Name, v.Deformations);

            return list;
        }

        public List<SentenceInfo> Select(string txt,bool isSame=false)
        {
            // The configuration is read on every call. Every branch keeps only sentences whose
            // SourceName is among the configured SourceNames.
            ConfigInfo configInfo = new ConfigManager().GetObj();

            // Any character above code 127 sends the query here, including accented Latin letters.
            // It then becomes a plain, case-sensitive substring test on Ch.
            if (CheckStringChinese(txt))
            {
             return    sentences.Where(a => a.Ch.Contains(txt) && configInfo.SourceNames.Contains(a.SourceName)) ?.ToList();
             
        
            }
            else
            {


                var predicate = PredicateBuilder.True<SentenceInfo>();

                if (!isSame)//eng eng eng \b eng eng eng\b
                {
                 
                    // The list holds only the query itself, so the loop below runs once.
                    List<string> txtslist = new List<string> { txt };
                    predicate = PredicateBuilder.False<SentenceInfo>();
                    foreach (string y in txtslist)
                    {
                        // Periods and commas become "&" and double quotes become single quotes
                        // before matching, in the text and in the query, and the query matches as
                        // plain text. A space in the query becomes a character class of letters,
                        // apostrophes, hyphens, bars and white space repeated any number of times,
                        // so "make up" can also match text with other words between "make" and "up".
                        string pattern = Regex.Escape(y.ToLower().Replace(".", "&").Replace(",", "&").Replace("\"", "'")).Replace("\\ ", "[a-z'\\-|\\s]*");
                        predicate = predicate.Or(a => Regex.IsMatch(a.Eng.ToLower().Replace(".", "&").Replace(",", "&").Replace("\"", "'"), pattern));
                    }

                    return sentences.Where(predicate.Compile()).Where(a => configInfo.SourceNames.Contains(a.SourceName)) ?.ToList();



                }
                else if (txt.IndexOf(' ') >= 0 & isSame)//eng eng eng and eng eng eng 
                {
                    predicate = PredicateBuilder.True<SentenceInfo>();
                    string[] words = txt.Split(' ');
                    foreach (string x in words)
                    {
                        if (string.IsNullOrWhiteSpace(x))
                        {
                            continue;
                        }
                        predicate = predicate.And(p => (" " + p.PureStr.ToLower() + " ").Contains(" " + x.ToLower() + " "));
                    }
                    return sentences.Where(predicate.Compile()).Where(a => configInfo.SourceNames.Contains(a.SourceName)) ?.ToList();

                }
                else
                {
                    // Single-word query, or isSame without a space. A sentence matches if PureStr
                    // contains any of these as a whole word: the word, the related forms from
                    // GetRelatedWords, the word plus "s" or "es", or, for a word ending in y, the
                    // word with its trailing y's removed plus "ies". For "study" this adds
                    // "studys", "studyes" and "studies".
                    predicate = PredicateBuilder.False<SentenceInfo>();
                    string originalTxt = txt;
                    // Makes a web request on every such search. If the request fails, an empty
                    // string is added, and the resulting empty key is skipped below.
                    txt = txt + "^" + GetRelatedWords(txt);
                    txt = txt + "^" + originalTxt + "s";
                    txt = txt + "^" + originalTxt + "es";
                    if (originalTxt.EndsWith("y"))
                    {
                        txt = txt + "^" + originalTxt.TrimEnd('y') + "ies";
                    }

                    string[] keys = txt.Split('^');
                    foreach (string key in keys)
                    {
                        if (string.IsNullOrWhiteSpace(key))
                        {
                            continue;
                        }
                        predicate = predicate.Or(p => (" " + p.PureStr.ToLower() + " ").Contains(" " + key.ToLower() + " "));
                    }


                    return sentences.Where(predicate.Compile()).Where(a => configInfo.SourceNames.Contains(a.SourceName)) ?.ToList();



                }
               

            }
        }

        /// <summary>
        /// For each alternative, the query is lowercased and padded with spaces, and the whole word
        /// k is swapped for it. With k "make", list ["made"] and txt "Make it", the result is "
        /// made it ". k itself is not lowercased, so it must already be lowercase to match.
        /// </summary>
        private List<string> GetSearchTxtList(string k, List<string> list, string txt)
        {
            List<string> txtList = new List<string>();
            foreach (string x in list)
            {
                txtList.Add((" " + txt.Trim() + " ").ToLower().Replace(" " + k + " ", " " + x + " "));
            }
            return txtList;
        }
        private bool Match(string src, string word)
        {
            // Uses the same symbol class as PureStr, then pads with spaces. The test is a
            // case-insensitive whole-word check: "Up, now" contains the word "up".
            src = Regex.Replace(src, @"[ \[ \] \^ \-_*×――(^)（^）$%~!@#$…&%￥—+=<>《》!！??？:：•`·、。，；,.;""‘’“”-]", " ");
            src = " " + src + " ";
            if (src.ToLower().IndexOf(" " + word.ToLower() + " ") >= 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns true as soon as any one space-separated word matches. Returns false when no word
        /// matches or the string has no words.
        /// </summary>
        private bool MatchAll(string s, string words)
        {
            foreach (string x in words.Split(' '))
            {
                if (string.IsNullOrEmpty(x))
                {
                    continue;
                }
                if (Match(s, x)) return true;
            }
            return false;
        }
        public SentenceInfo GetObjByID(string id)
        {
            int idValue;
            // A non-numeric id, or an id with no row, yields a new empty SentenceInfo. The
            // explicit column list keeps these column indexes aligned.
            if (!int.TryParse(id, out idValue))
                return new SentenceInfo();
            string selectSQL = "select ID,EpisodeName,SequenceNumber,Eng,Ch,FromDateTime,ToDateTime,Remark,MarkDateTime,KeyWord,SourceName from tbl_SentenceInfo where ID=" + idValue.ToString();
            DataTable dt = sqliteHelper.GetDataTableFromDB(selectSQL);
            SentenceInfo result = new SentenceInfo();

            foreach (DataRow item in dt.Rows)
            {
                result.ID = int.Parse(item[0].ToString());
                result.EpisodeName = item[1].ToString();
                result.SequenceNumber = int.Parse(item[2].ToString());
                result.Eng = item[3].ToString();
                result.Ch = item[4].ToString();
                result.FromDateTime = item[5].ToString();
                result.ToDateTime = item[6].ToString();
                result.Remark = item[7].ToString();

                if (!string.IsNullOrWhiteSpace(item[8].ToString()))
                {
                    result.MarkDateTime = DateTime.Parse(item[8].ToString());
                }
                result.KeyWord = item[9].ToString();
                result.SourceName = item[10].ToString();
            }

            return result;
        }
        /// <summary>
        /// A token is kept if it has any non-ASCII character, is longer than 8 characters, contains
        /// %, $ or ', or is made only of ASCII letters. So "co-op" and "mp3" are rejected, while
        /// "well-known" passes on length.
        /// </summary>
        private bool isNumOrAlp(string str)
        {
            if (CheckStringChinese(str))
                return true;
            if (str.Length > 8)
                return true;
            if (str.Contains("%"))
                return true;
            if (str.Contains("$"))
                return true;
            if (str.Contains("'"))
                return true;
            string pattern = "^[A-Za-z]+$";
            Match m = Regex.Match(str, pattern);
            return m.Success;
        }
        public List<string> GetChars(string src)
        {
            // The listed punctuation and white space become '^' separators. The doubled quote is
            // replaced before the single one. "Don't stop!" splits into "don", "t" and "stop", and
            // "t" is then dropped for being shorter than 2.
            src = src.Replace(",", "^");
            src = src.Replace(" ", "^");
            src = src.Replace(".", "^");
            src = src.Replace("!", "^");
            src = src.Replace("\"", "^");
            src = src.Replace("?", "^");
            src = src.Replace("“", "^");
            src = src.Replace("_", "^");
            src = src.Replace(":", "^");
            src = src.Replace("‘", "^");
            src = src.Replace("[", "^");
            src = src.Replace("]", "^");
            src = src.Replace("(", "^");
            src = src.Replace(")", "^");
            src = src.Replace(";", "^");
            src = src.Replace("=", "^");
            src = src.Replace("/", "^");
            src = src.Replace("<", "^");
            src = src.Replace(">", "^");
            src = src.Replace("\r", "^");
            src = src.Replace("''", "^");
            src = src.Replace("，", "^");
            src = src.Replace("’", "^");
            src = src.Replace("…", "^");
            src = src.Replace("…", "^");
            src = src.Replace("…", "^");
            src = src.Replace("…", "^");
            src = src.Replace("'", "^");
            src = src.Replace("--", "^");
            src = src.Replace("—", "^");

            string[] arr = src.Split('^');
            List<string> chars = new List<string>();
            foreach (string item in arr)
            {
                string str = item.ToLower();

                if (string.IsNullOrWhiteSpace(str))
                {
                    continue;
                }
                if (!isNumOrAlp(str))
                {
                    continue;

                }

                if (str.Length < 2)
                {
                    continue;
                }
                // Drops tokens with two or more hyphens, such as "x-y-z".
                if (str.Split('-').Length > 2)
                {
                    continue;
                }
                // Duplicates stay in the returned list, and each occurrence also adds one to dic.
                chars.Add(str);
                if (!dic.Keys.Contains(str))
                {
                    dic.Add(str, 1);
                }
                else
                {
                    dic[str] = dic[str] + 1;
                }

            }
            return chars;
        }
        private string GetInsertSql()
        {
            // Starts with a row of two empty strings, then adds one union all row per counted
            // word. For dic {"stop":2} the result is "select '','' union all select 'stop' as
            // word,2 as ct ".
            string result = "select '','' ";
            foreach (string item in dic.Keys)
            {
                result = result + " union all select '" + item.Replace("'", "''") + "' as word," + dic[item].ToString() + " as ct ";
            }
            return result;
        }
        public bool CheckStringChinese(string text)
        {
            bool b = false;
            // Returns true when any character is outside ASCII. A null text throws.
            foreach (char item in text)
            {
                if (item > 127)
                    b = true;
            }
            return b;
        }
        public string GetRelatedWords(string word)
        {
            // Fetches the dict.cn page for the word. It keeps the text after the first `<div
            // class=shape>` up to the next `</div>`, strips the label and link markup, and turns
            // the remaining tag ends into '^' separators before Deal extracts the forms.
            string src = GetHtml("http://dict.cn/" + word);
            if (string.IsNullOrWhiteSpace(src))
                return "";
            src = src.Replace("\r", "");
            src = src.Replace("\n", "");
            src = src.Replace("\"", "");
            src = src.Replace("\t", "");
            src = src.Replace("<div class=shape>", "^");
            // Returns empty when the marker is missing, or when the page begins with it.
            if (src.IndexOf("^") <= 0)
                return "";
            src = src.Split('^')[1];
            src = src.Replace("</div>", "^");
            src = src.Split('^')[0];
            src = src.Replace("</label><a href=http://dict.cn/", "");
            src = src.Replace("<label>", "");
            src = src.Replace("</a>", "^");
            src = src.Replace(">", "^");
            string res = Deal(src);
            if (string.IsNullOrWhiteSpace(res))
                return "";
            // "_2F" sequences also become separators. The result is a '^'-separated list that
            // Select splits into keys.
            return res.Replace("_2F", "^");
        }
        /// <summary>
        /// For each '^' part that has a colon after its first character, keeps the text between the
        /// first and second colon. So "a:b^c" gives "b^", with a trailing separator that Select
        /// skips.
        /// </summary>
        private string Deal(string src)
        {
            string result = "";
            int i = 0;
            while (i < src.Split('^').Length)
            {
                if (src.Split('^')[i].IndexOf(":") <= 0)
                {
                    i++; continue;
                }
                result = result + src.Split('^')[i].Split(':')[1] + ";"; i++;
            }

            return result == null ? "" : result.Replace(";", "^");
        }
        /// <summary>
        /// Sends a GET request and reads the body as UTF-8, whatever charset the response declares.
        /// Any exception, including a network failure or an error status, returns "", which callers
        /// treat as no result.
        /// </summary>
        public static string GetHtml(string Url)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
                request.Method = "GET";
                WebResponse response = request.GetResponse();
                StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
                string str = reader.ReadToEnd();
                reader.Close();
                response.Close();
                return str;
            }
            catch (Exception)
            {
                return "";
            }
        }
        public void UpdateKeyWord(string id, string keyword)
        {
            int idValue;
            // A non-numeric id does nothing. The where clause sets the keyword only while the
            // stored value is null or empty, so an existing keyword is never overwritten.
            if (!int.TryParse(id, out idValue))
                return;
            sqliteHelper.ExcuteSql("update tbl_sentenceinfo set keyword='" + keyword.Replace("'", "''") + "'" + " where ifnull(keyword,'')='' and id=" + idValue.ToString());
        }

        public void ClearKeyword(string keyword)
        {
            // Sets the keyword to null on every row whose keyword equals this exact text.
            sqliteHelper.ExcuteSql("update tbl_sentenceinfo set keyword=null where keyword='" + keyword.Replace("'", "''") + "'");
        }
    }
}
