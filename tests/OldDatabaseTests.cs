/*
 * Copies rows into the program's store from an old database reached over ODBC through the
 * connection string named Access. Each test creates the old table and rows with OldDatabase and
 * stores one matching row first. It then runs the import and checks that the matching row is not
 * copied again.
 */
using PP.Model;
using System.Configuration;
using System.Data.Odbc;
using System.Linq;
using Xunit;

namespace PP.Tests
{
    /// <summary>
    /// button9 and the key-word import, from an old database that the SQLite3 ODBC driver serves.
    /// </summary>
    public class OldDatabaseTests : DatabaseTest
    {
        static void OldDatabase(params string[] sql)
        {
            // Each call opens its own connection and runs the statements in the order given, so
            // the create must come before the inserts.
            using (OdbcConnection connection = new OdbcConnection(ConfigurationManager.ConnectionStrings["Access"].ConnectionString))
            {
                connection.Open();
                foreach (string statement in sql)
                {
                    new OdbcCommand(statement, connection).ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void SentencesAreCopiedOnce()
        {
            OldDatabase("create table tbl_SentenceInfo(ID integer primary key, EpisodeName text, SequenceNumber integer, Eng text, Ch text, FromDateTime text, ToDateTime text, Remark text, MarkDateTime text, SourceName text, KeyWord text)",
                "insert into tbl_SentenceInfo(EpisodeName,SequenceNumber,Eng,Ch,FromDateTime,ToDateTime,SourceName) values('S01E01',1,'Hi','嗨','00:00:01.000','00:00:02.000','Friends')",
                "insert into tbl_SentenceInfo(EpisodeName,SequenceNumber,Eng,Ch,FromDateTime,ToDateTime,SourceName) values('S01E01',2,'Bye','再见','00:00:03.000','00:00:04.000','Friends')");
            // This has the same episode, times and texts as the second old row. So button9 copies
            // only "Hi", which is listed after the row already held.
            Store("S01E01", "00:00:03.000", "00:00:04.000", "Bye", "再见");

            Click(new Form1(), "button9");

            Assert.Equal(new[] { "S01E01|Bye|再见|00:00:03.000|00:00:04.000|Friends|", "S01E01|Hi|嗨|00:00:01.000|00:00:02.000|Friends|" }, StoredSentences());
        }

        [Fact]
        public void KeyWordsAreCopiedOnce()
        {
            OldDatabase("create table tbl_KeyPointInfo(ID integer primary key, WordName text, DoubleClicked text, Note1 text, Pronounce text)",
                "insert into tbl_KeyPointInfo(WordName,DoubleClicked,Note1,Pronounce) values('nod','1','点头','[nɑd]')",
                "insert into tbl_KeyPointInfo(WordName,DoubleClicked,Note1,Pronounce) values('grab','','','')");
            BLL.KeyPointManager manager = new BLL.KeyPointManager();
            manager.Save(new KeyPointInfo() { WordName = "grab" });

            manager.ImportFromAccessToSQLite();

            // grab exists in both databases, so it stays once with empty fields, while nod arrives
            // with its note and pronunciation.
            Assert.Equal(new[] { "grab  ", "nod 点头 [nɑd]" }, manager.Query("", "").Select(a => a.WordName + " " + a.Note1 + " " + a.Pronounce));
        }
    }
}
