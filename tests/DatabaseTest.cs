using PP.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PP.Tests
{
    /// <summary>
    /// Each test runs in a new working directory, so PP.db there is a new database, and with the
    /// sentence cache emptied.
    /// </summary>
    public abstract class DatabaseTest : IDisposable
    {
        /// <summary>
        /// The repository's stubs folder, found above the test's output folder.
        /// </summary>
        public static readonly string Stubs = FindStubs(AppDomain.CurrentDomain.BaseDirectory);

        static string FindStubs(string directory)
        {
            return Directory.Exists(Path.Combine(directory, "stubs")) ? Path.Combine(directory, "stubs") : FindStubs(Path.GetDirectoryName(directory.TrimEnd('/')));
        }

        readonly string oldDirectory = Environment.CurrentDirectory;

        protected DatabaseTest()
        {
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pp-" + Guid.NewGuid())).FullName;
            PP.DAL.SentenceManager.sentences = new List<SentenceInfo>();
        }

        int inserted = 0;

        /// <summary>
        /// Saves a sentence; a new row's ID is the next in the new database.
        /// </summary>
        protected SentenceInfo Store(string episode, string from, string to, string eng, string ch, string source = "Friends")
        {
            SentenceInfo sentenceInfo = new SentenceInfo() { EpisodeName = episode, FromDateTime = from, ToDateTime = to, Eng = eng, Ch = ch, SourceName = source };
            new PP.DAL.SentenceManager(false).Save(sentenceInfo);
            if (sentenceInfo.ID == 0)
                sentenceInfo.ID = ++inserted;
            return sentenceInfo;
        }

        /// <summary>
        /// The stored sentences, one "EpisodeName|Eng|Ch|FromDateTime|ToDateTime|SourceName|KeyWord" each, by episode, then in ID order.
        /// </summary>
        protected static string[] StoredSentences()
        {
            return new PP.DBUtil.SQLiteHelper().GetDataTableFromDB("select EpisodeName,Eng,Ch,FromDateTime,ToDateTime,SourceName,ifnull(KeyWord,'') from tbl_SentenceInfo order by EpisodeName,ID")
                .Rows.Cast<DataRow>().Select(row => string.Join("|", row.ItemArray)).ToArray();
        }

        /// <summary>
        /// Clicks the named button of a form, through the form's own wiring.
        /// </summary>
        protected static void Click(Form form, string button)
        {
            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Control<Button>(form, button), new object[] { EventArgs.Empty });
        }

        protected static T Control<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public void Dispose()
        {
            string directory = Environment.CurrentDirectory;
            Environment.CurrentDirectory = oldDirectory;
            Directory.Delete(directory, true);
        }
    }
}
