/*
 * Tests SentenceManager's reads and writes on sentences made with Store in a fresh database, where
 * IDs start at 1 and rise in storing order. Rows are fetched by ID as strings. The neighbour
 * lookups, key-word updates and word splitting are checked against expected values, and anything
 * not found gives an empty sentence with ID 0.
 */
using PP.Model;
using System;
using System.Linq;
using Xunit;

namespace PP.Tests
{
    public class SentenceTests : DatabaseTest
    {
        [Fact]
        public void UpdateSetsTheKeyWordAndSetsOrClearsTheMark()
        {
            SentenceInfo stored = Store("S02E01", "00:00:01,000", "00:00:02,000", "Hi", "嗨");
            BLL.SentenceManager manager = new BLL.SentenceManager();
            SentenceInfo sentence = manager.GetObjByID(stored.ID.ToString());
            Assert.Null(sentence.MarkDateTime);

            sentence.KeyWord = "hi";
            sentence.MarkDateTime = new DateTime(2026, 1, 2, 3, 4, 5);
            manager.Update(sentence);
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), manager.GetObjByID(stored.ID.ToString()).MarkDateTime);
            Assert.Equal("hi", manager.GetObjByID(stored.ID.ToString()).KeyWord);

            // Updating with the mark set to null clears the stored mark rather than keeping it.
            sentence.MarkDateTime = null;
            manager.Update(sentence);
            Assert.Null(manager.GetObjByID(stored.ID.ToString()).MarkDateTime);
        }

        [Fact]
        public void SavingAStoredSentenceAgainOverwritesOnlyItsTexts()
        {
            SentenceInfo first = Store("S02E01", "00:00:01,000", "00:00:02,000", "Hi", "嗨");
            // This has the same episode and times as the first sentence, so the same row is
            // reused. The non-empty English replaces the old text, the empty Chinese keeps "嗨",
            // and the comma in the time is stored as a dot.
            SentenceInfo again = Store("S02E01", "00:00:01,000", "00:00:02,000", "Hello", "");

            Assert.Equal(first.ID, again.ID);
            SentenceInfo stored = new BLL.SentenceManager().GetObjByID("1");
            Assert.Equal("Hello", stored.Eng);
            Assert.Equal("嗨", stored.Ch);
            Assert.Equal("00:00:01.000", stored.FromDateTime);
        }

        [Fact]
        public void NextAndBesideStayInTheEpisode()
        {
            SentenceInfo first = Store("S02E01", "00:00:01.000", "00:00:02.000", "One", "一");
            Store("S02E02", "00:00:02.000", "00:00:03.000", "Other episode", "");
            Store("S02E01", "00:00:05.000", "00:00:06.000", "Two", "二");
            Store("S02E01", "00:00:02.000", "00:00:03.000", "Beside", "旁");
            BLL.SentenceManager manager = new BLL.SentenceManager();

            // The IDs are 1 One, 2 Other episode, 3 Two and 4 Beside. Next gives the following ID
            // in the same episode, so 3 rather than the earlier-timed 4. Beside gives the row that
            // starts at 00:00:02.000, where One ends, and skips the other episode's row with that
            // same start.
            Assert.Equal("Two", manager.GetNextSentenceInfo(first).Eng);
            Assert.Equal("Beside", manager.GetBesideSentenceInfo(first).Eng);
            SentenceInfo last = manager.GetObjByID("4");
            Assert.Equal(0, manager.GetNextSentenceInfo(last).ID);
            // Beside ends at 00:00:03.000, and no row in its episode starts then. No higher ID
            // shares its episode either, so both lookups give ID 0.
            Assert.Equal(0, manager.GetBesideSentenceInfo(last).ID);
        }

        [Fact]
        public void ByIDGivesTheRowOrAnEmptySentence()
        {
            SentenceInfo stored = Store("S02E01", "00:00:01,000", "00:00:02,000", "Hi", "嗨");
            BLL.SentenceManager manager = new BLL.SentenceManager();

            Assert.Equal("Hi", manager.GetObjByID(stored.ID.ToString()).Eng);
            // A non-numeric ID and an unused ID both give an empty sentence.
            Assert.Equal(0, manager.GetObjByID("x1").ID);
            Assert.Equal(0, manager.GetObjByID("99").ID);
        }

        [Fact]
        public void KeyWordIsSetOnlyWhereNoneIsAndClearedEverywhere()
        {
            SentenceInfo first = Store("S02E01", "00:00:01,000", "00:00:02,000", "Hi", "嗨");
            SentenceInfo second = Store("S02E01", "00:00:02,000", "00:00:03,000", "Hi there", "嗨");
            BLL.SentenceManager manager = new BLL.SentenceManager();

            manager.UpdateKeyWord(first.ID.ToString(), "hi");
            manager.UpdateKeyWord(first.ID.ToString(), "other");
            manager.UpdateKeyWord(second.ID.ToString(), "hi");
            // The second call on the first row is ignored because that row already has a key word.
            // The non-numeric ID causes no error.
            manager.UpdateKeyWord("x", "hi");
            Assert.Equal("hi", manager.GetObjByID(first.ID.ToString()).KeyWord);

            manager.ClearKeyword("hi");
            Assert.Equal("", manager.GetObjByID(first.ID.ToString()).KeyWord);
            Assert.Equal("", manager.GetObjByID(second.ID.ToString()).KeyWord);
        }

        [Fact]
        public void CharsAreTheLowercaseWordsOfAtLeastTwoLetters()
        {
            // Words are lowercased and kept only with at least two letters, so Don't yields don.
            // Hyphens and accented letters stay, while brackets, digits, a and a-b-c go.
            Assert.Equal(new[] { "don", "go", "well-known", "café" }, new BLL.SentenceManager().GetChars("Don't go, a well-known (café) 42 a-b-c!"));
        }

        [Fact]
        public void EpisodeNamesAreThoseOfTheSource()
        {
            Store("S02E01", "00:00:01,000", "00:00:02,000", "Hi", "嗨");
            Store("S02E01", "00:00:02,000", "00:00:03,000", "Yo", "哟");
            Store("S01E01", "00:00:01,000", "00:00:02,000", "Hi", "嗨", "Pig");

            // Each episode name appears once, and only for the named source.
            Assert.Equal(new[] { "S02E01" }, new BLL.SentenceManager().GetEpisodeNameList("Friends"));
        }
    }
}
