/*
 * Exercises the dictionary lookups that go through the WebServices fixture. These are button4
 * filling notes and pronunciations, GetRelatedWords, and one-word search using related forms.
 */
using PP.Model;
using System.Linq;
using Xunit;

namespace PP.Tests
{
    /// <summary>
    /// The dictionary translation (button4) and related words, through the stand-in web services.
    /// </summary>
    public class WebServiceTests : DatabaseTest, IClassFixture<WebServices>
    {
        [Fact]
        public void TranslationFillsNotesOfKnownWordsWithoutOne()
        {
            BLL.KeyPointManager manager = new BLL.KeyPointManager();
            manager.Save(new KeyPointInfo() { WordName = "make" });
            manager.Save(new KeyPointInfo() { WordName = "zzzz" });
            manager.Save(new KeyPointInfo() { WordName = "run", Note1 = "old" });
            manager.Save(new KeyPointInfo() { WordName = "chip in" });

            Click(new Form1(), "button4");

            // Only make gets a note. zzzz is unknown, run already has a note, and the phrase chip
            // in is left empty.
            Assert.Equal(new[] { "make v. 制造；做\nn. 品牌\n [meɪk]", "zzzz  ", "run old ", "chip in  " },
                manager.Query("", "").Select(a => a.WordName + " " + a.Note1 + " " + a.Pronounce));
        }

        [Fact]
        public void RelatedWordsComeFromTheWordsPage()
        {
            // Forms are joined with ^, each followed by one, and an unknown word gives an empty
            // string.
            Assert.Equal("made^making^makes^", new BLL.SentenceManager().GetRelatedWords("make"));
            Assert.Equal("", new BLL.SentenceManager().GetRelatedWords("zzzz"));
        }

        [Fact]
        public void OneWordSearchFindsRelatedForms()
        {
            Store("S02E01", "00:00:01,000", "00:00:02,000", "He made it.", "");
            Store("S02E01", "00:00:02,000", "00:00:03,000", "Maid service.", "");

            // Whole-word search for make finds the related form made but not Maid.
            Assert.Equal(new[] { "He made it." }, new BLL.SentenceManager().Select("make", true).Select(a => a.Eng));
        }
    }
}
