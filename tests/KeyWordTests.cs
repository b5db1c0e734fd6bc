/*
 * Tests KeyPointManager and CategoryManager against the per-test database from DatabaseTest. Words
 * are made with Save and read back through Query, GetObjByName or the category lookups, with IDs
 * passed as strings. The category tests link words by those IDs, then check names, order and
 * links.
 */
using PP.Model;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace PP.Tests
{
    public class KeyWordTests : DatabaseTest
    {
        readonly BLL.KeyPointManager manager = new BLL.KeyPointManager();

        [Fact]
        public void SavingAStoredWordUpdatesItsFilledFieldsInOneRow()
        {
            manager.Save(new KeyPointInfo() { WordName = "barge", Note1 = "驳船", Pronounce = "[bɑrdʒ]" });
            manager.DoubleClick("barge");
            // Saving a name that is already stored updates the same row. Note1 is replaced, the
            // unset Pronounce keeps its value, and the DoubleClicked flag survives.
            manager.Save(new KeyPointInfo() { WordName = "barge", Note1 = "闯入" });

            KeyPointInfo stored = manager.Query("", "").Single();
            Assert.Equal("barge", stored.WordName);
            Assert.Equal("1", stored.DoubleClicked);
            Assert.Equal("闯入", stored.Note1);
            Assert.Equal("[bɑrdʒ]", stored.Pronounce);
        }

        [Fact]
        public void NoteIsSavedByNameAndMissingWordsGiveAnEmptyObject()
        {
            manager.Save(new KeyPointInfo() { WordName = "nod" });
            manager.SaveNote("nod", "点头", "[nɑd]");

            Assert.Equal("点头", manager.GetObjByName("nod").Note1);
            Assert.Equal("[nɑd]", manager.GetObjByName("nod").Pronounce);
            // A missing name gives an object with ID 0 rather than null.
            Assert.Equal(0, manager.GetObjByName("missing").ID);
        }

        [Fact]
        public void QueryFiltersByNameAndOrdersByTheNamedProperty()
        {
            manager.Save(new KeyPointInfo() { WordName = "nod off", Note1 = "b" });
            manager.Save(new KeyPointInfo() { WordName = "grab", Note1 = "c" });
            manager.Save(new KeyPointInfo() { WordName = "nod", Note1 = "a" });

            // The name filter matches any word containing "nod". With no order name, rows come
            // back in insertion order.
            Assert.Equal(new[] { "nod off", "nod" }, manager.Query("nod", "").Select(a => a.WordName));
            Assert.Equal(new[] { "nod", "nod off", "grab" }, manager.Query("", "Note1").Select(a => a.WordName));
            // An order text that names no property leaves the insertion order, and the table still
            // answers the query.
            Assert.Equal(new[] { "nod off", "grab", "nod" }, manager.Query("", "ID; drop table tbl_KeyPointInfo").Select(a => a.WordName));
        }

        [Fact]
        public void LearnedAndDeletedWordsAreSeenByID()
        {
            manager.Save(new KeyPointInfo() { WordName = "stir" });
            manager.Save(new KeyPointInfo() { WordName = "sulk" });
            KeyPointInfo stir = manager.GetObjByName("stir");
            KeyPointInfo sulk = manager.GetObjByName("sulk");

            manager.HaveLearnedKeypoint(stir.ID.ToString());
            // Both calls take the ID as a string. Afterwards only the learned word is left, and
            // looking up the deleted one gives an empty name.
            manager.Delete(sulk.ID.ToString());

            Assert.Equal("1", manager.Query("", "").Single().HaveLearned);
            Assert.Equal("", manager.GetObjByName("sulk").WordName);
        }

        [Fact]
        public void VariantWordsAreTheFormsOfTheWord()
        {
            // Forms come in a fixed order: the base, then plus s, plus es, then the special forms.
            // The naive suffixes are listed even where they make no real word, such as citys.
            Assert.Equal(new[] { "city", "citys", "cityes", "cities" }, manager.GetVariantWords("city"));
            Assert.Equal(new[] { "make", "makes", "makees", "made", "making" }, manager.GetVariantWords("make"));
        }

        [Fact]
        public void CleanUpRemovesBlankWords()
        {
            // A name of only a space counts as blank for CleanUp.
            manager.Save(new KeyPointInfo() { WordName = " " });
            manager.Save(new KeyPointInfo() { WordName = "dim" });

            manager.CleanUp();

            Assert.Equal("dim", manager.Query("", "").Single().WordName);
        }
    }

    public class CategoryTests : DatabaseTest
    {
        readonly BLL.CategoryManager manager = new BLL.CategoryManager();

        [Fact]
        public void KeyWordLinksAreExactlyTheSavedCategoriesAndFollowARename()
        {
            new BLL.KeyPointManager().Save(new KeyPointInfo() { WordName = "grab" });
            string id = new BLL.KeyPointManager().GetObjByName("grab").ID.ToString();
            // With an empty first argument, Save adds a category. With a stored name as the first
            // argument, as for verb below, it renames that category.
            manager.Save("", "verb");
            manager.Save("", "slang");
            manager.Add("food");

            manager.Save(id, new List<string> { "verb", "food" });
            // Each Save for an ID replaces all of its links, so food is dropped. The renamed
            // category keeps its place and its link in both lists.
            manager.Save(id, new List<string> { "verb", "slang" });
            manager.Save("verb", "action");

            Assert.Equal(new[] { "action", "slang", "food" }, manager.GetAllCategories());
            Assert.Equal(new[] { "action", "slang" }, manager.GetCategories(id));
        }

        [Fact]
        public void GraphGivesEveryCategoryWithItsKeyWords()
        {
            new BLL.KeyPointManager().Save(new KeyPointInfo() { WordName = "grab" });
            new BLL.KeyPointManager().Save(new KeyPointInfo() { WordName = "stir" });
            manager.Add("verb");
            manager.Add("empty");
            manager.Save(new BLL.KeyPointManager().GetObjByName("grab").ID.ToString(), new List<string> { "verb" });
            manager.Save(new BLL.KeyPointManager().GetObjByName("stir").ID.ToString(), new List<string> { "verb" });

            List<CategoryInfo> graph = manager.LoadGraph();

            Assert.Equal(new[] { "verb", "empty" }, graph.Select(a => a.Name));
            Assert.Equal(new[] { "grab", "stir" }, graph[0].KeyWords);
            // Categories with no words are kept, in creation order, with an empty list.
            Assert.Empty(graph[1].KeyWords);
        }
    }
}
