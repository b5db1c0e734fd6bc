/*
 * Checks SentenceManager.Select and the ConfigManager settings on sentences made with Store. The
 * WebServices fixture runs for the whole class because one-word searches may ask for related word
 * forms. Search returns only the English texts, sorted, so results compare regardless of row
 * order.
 */
using PP.Model;
using System.Linq;
using Xunit;

namespace PP.Tests
{
    public class SearchTests : DatabaseTest, IClassFixture<WebServices>
    {
        static string[] Search(string txt, bool isSame = false)
        {
            return new BLL.SentenceManager().Select(txt, isSame).Select(a => a.Eng).OrderBy(a => a).ToArray();
        }

        [Fact]
        public void ChineseSearchFindsSentencesOfNamedSourcesAndSavesTheKeyWord()
        {
            Store("S02E01", "00:00:01,000", "00:00:02,000", "How you doing?", "你好吗");
            // The source "Other" is not among the configured names, so its row is left out even
            // though its Chinese also matches. The search also marks the word as double-clicked.
            Store("S01E01", "00:00:01,000", "00:00:02,000", "Hi", "你好", "Other");

            Assert.Equal(new[] { "How you doing?" }, Search("你好"));
            Assert.Equal("1", new BLL.KeyPointManager().GetObjByName("你好").DoubleClicked);
        }

        [Fact]
        public void PhraseSearchAllowsWordsBetweenItsWords()
        {
            Store("S02E01", "00:00:01,000", "00:00:02,000", "Don't make it up.", "");
            Store("S02E01", "00:00:02,000", "00:00:03,000", "Up, you make it.", "");
            Store("S02E01", "00:00:03,000", "00:00:04,000", "(laughs) You make it up.", "");

            // The words must come in order, with other words allowed between them, so the reversed
            // "Up, you make it." fails. The bracket in "(laughs" matches literally.
            Assert.Equal(new[] { "(laughs) You make it up.", "Don't make it up." }, Search("make up"));
            Assert.Equal(new[] { "(laughs) You make it up." }, Search("(laughs"));
        }

        [Fact]
        public void WholeWordSearchWithSpacesNeedsEveryWordWhole()
        {
            Store("S02E01", "00:00:01,000", "00:00:02,000", "Up, you make it.", "");
            Store("S02E01", "00:00:02,000", "00:00:03,000", "Makeup is up.", "");

            // Whole-word mode rejects "Makeup", so only the sentence with both words whole is
            // found.
            Assert.Equal(new[] { "Up, you make it." }, Search("make up", true));
        }

        [Fact]
        public void OneWordSearchFindsPluralForms()
        {
            Store("S02E01", "00:00:01,000", "00:00:02,000", "Two cats.", "");
            Store("S02E01", "00:00:02,000", "00:00:03,000", "Big parties!", "");
            Store("S02E01", "00:00:03,000", "00:00:04,000", "Catalog", "");

            // Plural endings are matched, cat to cats and party to parties, but a longer word such
            // as Catalog is not.
            Assert.Equal(new[] { "Two cats." }, Search("cat", true));
            Assert.Equal(new[] { "Big parties!" }, Search("party", true));
        }

        [Fact]
        public void KeyWordIsSavedWithoutResultsOnlyWhenTheSettingsAskForIt()
        {
            Search("nothing");
            Assert.Empty(new BLL.KeyPointManager().Query("", ""));

            ConfigInfo configInfo = new BLL.ConfigManager().GetObj();
            // Only after this setting is saved does a search with no results store its text as a
            // key word.
            configInfo.KeywordSaveWhenNotExist = true;
            new BLL.ConfigManager().Save(configInfo);
            Search("nothing");
            Assert.Equal("nothing", new BLL.KeyPointManager().Query("", "").Single().WordName);
        }

        [Fact]
        public void SettingsNameTheFourSourcesAndSaveChanges()
        {
            ConfigInfo configInfo = new BLL.ConfigManager().GetObj();
            Assert.Equal("Friends,BigBang,Modern,Pig", configInfo.SourceNames);
            Assert.False(configInfo.KeywordSaveWhenNotExist);

            // Narrowing the names to one source limits the search, so the same Chinese text now
            // finds only that source's row.
            configInfo.SourceNames = "Pig";
            new BLL.ConfigManager().Save(configInfo);
            Store("S02E01", "00:00:01,000", "00:00:02,000", "Hello", "你好");
            Store("Pig01", "00:00:01,000", "00:00:02,000", "Peppa", "你好", "Pig");

            Assert.Equal("Pig", new BLL.ConfigManager().GetObj().SourceNames);
            Assert.Equal(new[] { "Peppa" }, Search("你好"));
        }
    }
}
