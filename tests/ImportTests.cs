/*
 * Checks the import buttons of Form1. Each test writes subtitle files into the fixed folders a
 * button reads, clicks the button, and compares StoredSentences. Its pipe-joined fields run
 * episode, English, Chinese, start, end, source and key word. Srt and Ass hold the same two cues
 * in the two subtitle formats, with Chinese above English.
 */
using System.IO;
using Xunit;

namespace PP.Tests
{
    /// <summary>
    /// Form1's import buttons, each on small subtitle files in folders named as the code names them.
    /// </summary>
    public class ImportTests : DatabaseTest
    {
        const string Srt = "1\n00:00:01,000 --> 00:00:02,000\n這個電腦開機\nThe computer starts.\n\n2\n00:00:03,000 --> 00:00:04,000\n你好\nHello.\n";
        /// <summary>
        /// Override blocks sit before the English of the first cue and before the Chinese of the
        /// second, and \N splits the two languages. The expected rows show the blocks are stripped
        /// in either place.
        /// </summary>
        const string Ass = "[Events]\nDialogue: 0,0:00:01.00,0:00:02.00,Default,,0,0,0,,這個電腦開機\\N{\\fnMicrosoft Sans Serif\\fs14\\bord1\\shad2\\4a&H80&\\1c&H999900&}The computer starts.\n"
            + "Dialogue: 0,0:00:03.00,0:00:04.00,Default,,0,0,0,,{\\fn微软雅黑\\fs14\\bord1\\shad1\\b0\\be1}你好\\NHello.\n";

        static void Write(string folder, string file, string text)
        {
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, file), text);
        }

        [Fact]
        public void FriendsStoresBothSeasonsInSimplifiedChinese()
        {
            Write(@"C:\Friends\Friends 双语字幕\Friends-Season02(1995,1996)", "Friends.S02E01.srt", Srt);
            // Renumbering the second cue to 7 leaves the expected rows unchanged, so cue numbers
            // are not stored. The traditional characters come back simplified.
            Write(@"C:\Friends\Friends 双语字幕\Friends-Season04(1997,1998)", "Friends.S04E01.srt", Srt.Replace("\n2\n", "\n7\n"));

            Click(new Form1(), "button1");

            Assert.Equal(new[] {
                "Friends.S02E01|The computer starts.|这个电脑开机|00:00:01.000|00:00:02.000|Friends|",
                "Friends.S02E01|Hello.|你好|00:00:03.000|00:00:04.000|Friends|",
                "Friends.S04E01|The computer starts.|这个电脑开机|00:00:01.000|00:00:02.000|Friends|",
                "Friends.S04E01|Hello.|你好|00:00:03.000|00:00:04.000|Friends|" }, StoredSentences());
        }

        [Fact]
        public void Friends2To4StoresTimesOnly()
        {
            Write(@"C:\Friends\字幕\解压后\1", "Friends 2x01 720p x264.S02E01.ass", Ass);

            Click(new Form1(), "button5");

            // This button keeps the ASS times as written and leaves texts, source and key word
            // empty.
            Assert.Equal(new[] { "S02E01|||0:00:01.00|0:00:02.00||", "S02E01|||0:00:03.00|0:00:04.00||" }, StoredSentences());
        }

        [Fact]
        public void PigEndsEachCueBeforeTheNextAndStoresChineseFilesAsChinese()
        {
            Write(@"C:\Friends\Pig", "S01E011.srt", "1\n00:00:01.200 --> 00:00:02.500\n<font color=\"#CCCCCC\">I'm Peppa.</font>\n\n"
                + "2\n00:00:02.700 --> 00:00:04.000\nThis is George.\n\n3\n00:00:04.000 --> 00:00:05.000\nOink!\n");
            Write(@"C:\Friends\Pig", "S01E02.srt", "1\n00:00:01.200 --> 00:00:02.500\n我是佩奇\n");

            Click(new Form1(), "btnPig");

            // Each end is cut to one millisecond before the next start, so 00:00:02.700 gives
            // 00:00:02.699, even where the cue already ended at that start. The last cue keeps its
            // own end. The spaces around the times stay as split, and the font tag is removed. The
            // file S01E011 is stored as S01E01, and Chinese-only text goes to the Chinese field.
            Assert.Equal(new[] {
                "S01E01|I'm Peppa.||00:00:01.200 |00:00:02.699|Pig|",
                "S01E01|This is George.||00:00:02.700 |00:00:03.999|Pig|",
                "S01E01|Oink!||00:00:04.000 | 00:00:05.000|Pig|",
                "S01E02||我是佩奇|00:00:01.200 | 00:00:02.500|Pig|" }, StoredSentences());
        }

        [Theory]
        [InlineData("button3", @"C:\Friends\BigBang", "The.Big.Bang.Theory.S01E0{0}.ass", "BigBang")]
        [InlineData("btnBigBang", @"C:\Friends\BigBang", "The.Big.Bang.Theory.S01E0{0}.srt", "BigBang")]
        [InlineData("btnModern", @"C:\Friends\Modern", "Modern.Family.S01E0{0}.srt", "Modern")]
        [InlineData("btnModernAss", @"C:\Friends\Modern", "Modern.Family.S01E0{0}.ass", "Modern")]
        public void EpisodeImportsSkipStoredEpisodes(string button, string folder, string file, string source)
        {
            bool ass = file.EndsWith(".ass");
            string[] times = ass ? new[] { "0:00:01.00", "0:00:02.00", "0:00:03.00", "0:00:04.00" } : new[] { "00:00:01.000", "00:00:02.000", "00:00:03.000", "00:00:04.000" };
            // Episode 1 is already stored for this source, so its file is skipped and the row with
            // times 9 and 10 stays. Only episode 2 is read from the files.
            Store("S01E01", "9", "10", "Stored", "", source);
            Write(folder, string.Format(file, 1), ass ? Ass : Srt);
            Write(folder, string.Format(file, 2), ass ? Ass : Srt);

            Click(new Form1(), button);

            Assert.Equal(new[] {
                "S01E01|Stored||9|10|" + source + "|",
                "S01E02|The computer starts.|这个电脑开机|" + times[0] + "|" + times[1] + "|" + source + "|",
                "S01E02|Hello.|你好|" + times[2] + "|" + times[3] + "|" + source + "|" }, StoredSentences());
        }

        [Fact]
        public void KeyWordLinksFillOnlySentencesWithoutAKeyWord()
        {
            PP.DBUtil.SQLiteHelper helper = new PP.DBUtil.SQLiteHelper();
            // Rows are inserted by SQL because Store cannot set an ID. The expected rows show
            // button8 filling only the row without a key word and keeping "teensy". Their order
            // follows ascending ID rather than insertion order.
            helper.ExcuteSql("insert into tbl_SentenceInfo(ID,EpisodeName,SequenceNumber,Eng,Ch,SourceName) values(565770,'S01E01',1,'A sign of love','','Friends')");
            helper.ExcuteSql("insert into tbl_SentenceInfo(ID,EpisodeName,SequenceNumber,Eng,Ch,SourceName,KeyWord) values(514185,'S01E01',2,'A teensy bit','','Friends','teensy')");

            Click(new Form1(), "button8");

            Assert.Equal(new[] { "S01E01|A teensy bit||||Friends|teensy", "S01E01|A sign of love||||Friends|a sign of" }, StoredSentences());
        }
    }
}
