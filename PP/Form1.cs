/*
 * Loads bilingual subtitle files from fixed local folders into season, episode and sentence models
 * and saves them through the BLL managers, with one button handler per subtitle source. SRT files
 * are parsed by scanning for "-->" timing lines, with GetNextEndLine and GetLastNotEmptyLine
 * sizing each cue's block of text lines. ASS files are read line by line, keeping Dialogue lines
 * and splitting their comma fields, while the Pig handler splits a whole file's text on cue
 * numbers. Chinese text is converted from traditional to simplified before it is stored. A
 * separate handler fills empty word notes and pronunciations from YouDao translation results,
 * pausing between lookups.
 */
using Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PP
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            // Creates the controls and attaches the click handlers declared in Form1.Designer.cs.
            InitializeComponent();
        }

        /// <summary>
        /// Parses one SRT file into an EpisodeInfo, adding one SentenceInfo per timing line. A
        /// two-line cue is read as Chinese then English. A four-line cue is read as two Chinese
        /// lines then two English lines, with each pair joined by a space. Cues with any other
        /// number of text lines keep their number and times but get no text.
        /// </summary>
        Model.EpisodeInfo GetBySeqence(string seasonname, string episodeName, string file, string source)
        {
            StreamReader sr = new StreamReader(file, Encoding.Default);

            String line;
            PP.Model.SentenceInfo sentenceInfo = new Model.SentenceInfo();
            PP.Model.EpisodeInfo episodeInfo = new Model.EpisodeInfo();
            // The season name is the first three characters of the episode name, and Substring
            // throws if the name is shorter than that.
            episodeInfo.SeasonName = episodeName.Substring(0, 3);
            episodeInfo.Name = episodeName;

            // The whole file is held in a list so the parser can look backward for the cue number
            // and forward for the text lines by index.
            List<String> lines = new List<string>();
            while ((line = sr.ReadLine()) != null)
            {
                lines.Add(line);
            }
            sr.Close();
            for (int i = 0; i < lines.Count; i++)
            {
                sentenceInfo = new PP.Model.SentenceInfo();
                if (lines[i].Contains("-->"))
                {


                    int num = 0;
                    // In SRT the line above a timing line holds the cue number. If that line holds
                    // anything else, TryParse leaves num at 0.
                    int.TryParse(lines[i - 1], out num);

                    sentenceInfo.SequenceNumber = num;
                    // The separator is rewritten to '^' so one Split yields both times. For
                    // example, "00:00:01,000 --> 00:00:02,500" gives "00:00:01,000" and
                    // "00:00:02,500", kept as strings in the file's own format.
                    lines[i] = lines[i].Replace(" --> ", "^");
                    sentenceInfo.FromDateTime = lines[i].Split('^')[0];
                    sentenceInfo.ToDateTime = lines[i].Split('^')[1];

                    // The next timing line minus 3 is taken as this cue's last text line, stepping
                    // back over the next cue's number and the blank line before it. Example: a
                    // timing line at 10, text at 11 and 12, blank at 13, number at 14 and next
                    // timing at 15 gives 12, so 12 - 10 = 2 selects the two-line branch.
                    int lineNumEnd = GetNextEndLine(lines, i);
                    if (lineNumEnd > 0)
                    {
                        lineNumEnd = lineNumEnd - 3;
                    }
                    else
                    {
                        // The last cue has no following timing line, so its end is the last
                        // non-blank line of the file, which ignores any trailing blank lines.
                        lineNumEnd = GetLastNotEmptyLine(lines);
                    }


                    if (lineNumEnd - i == 2)
                    {
                        if (i + 1 < lines.Count)
                        {

                            // Only the Chinese lines pass through the traditional-to-simplified
                            // converter; the English line is copied as read.
                            sentenceInfo.Ch = Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter.ChineseConverter.Convert(lines[i + 1], ChineseConversionDirection.TraditionalToSimplified);
                            if (i + 2 < lines.Count)
                            {
                                sentenceInfo.Eng = lines[i + 2];
                            }
                        }
                    }
                    if (lineNumEnd - i == 4)
                    {
                        if (i + 1 < lines.Count)
                        {

                            sentenceInfo.Ch = Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter.ChineseConverter.Convert(lines[i + 1], ChineseConversionDirection.TraditionalToSimplified);
                            if (i + 2 < lines.Count)
                            {

                                sentenceInfo.Ch = sentenceInfo.Ch + " " + Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter.ChineseConverter.Convert(lines[i + 2], ChineseConversionDirection.TraditionalToSimplified);
                                if (i + 3 < lines.Count)
                                {
                                    sentenceInfo.Eng = lines[i + 3];

                                    if (i + 4 < lines.Count)
                                    {
                                        sentenceInfo.Eng = sentenceInfo.Eng + " " + lines[i + 4];
                                    }
                                }
                            }
                        }

                    }


                    // Every timing line adds a sentence, even one whose text stayed empty because
                    // its line count was neither 2 nor 4.
                    sentenceInfo.EpisodeName = episodeInfo.Name;
                    sentenceInfo.SourceName = source;
                    episodeInfo.sentences.Add(sentenceInfo);
                }
            }

            return episodeInfo;

        }

        /// <summary>
        /// Builds one episode from two SRT files. The first file creates the sentences with their
        /// numbers, times and Eng text. The second file only adds Ch text to those sentences,
        /// matching cues by start time. Both passes size cues with the same
        /// next-timing-line-minus-3 rule as GetBySeqence.
        /// </summary>
        Model.EpisodeInfo GetBySeqenceFromEngToCh(string seasonname, string episodeName, string file1, string file2, string source)
        {
            StreamReader sr = new StreamReader(file1, Encoding.Default);

            String line;
            PP.Model.SentenceInfo sentenceInfo = new Model.SentenceInfo();

            PP.Model.EpisodeInfo episodeInfo = new Model.EpisodeInfo();
            episodeInfo.SeasonName = episodeName.Substring(0, 3);
            episodeInfo.Name = episodeName;

            List<String> scrs = new List<string>();
            while ((line = sr.ReadLine()) != null)
            {
                scrs.Add(line);
            }
            sr.Close();
            for (int i = 0; i < scrs.Count; i++)
            {
                sentenceInfo = new PP.Model.SentenceInfo();
                if (scrs[i].Contains("-->"))
                {


                    int num = 0;
                    int.TryParse(scrs[i - 1], out num);

                    sentenceInfo.SequenceNumber = num;
                    scrs[i] = scrs[i].Replace(" --> ", "^");
                    sentenceInfo.FromDateTime = scrs[i].Split('^')[0];
                    sentenceInfo.ToDateTime = scrs[i].Split('^')[1];

                    int lineNumEnd = GetNextEndLine(scrs, i);
                    if (lineNumEnd > 0)
                    {
                        lineNumEnd = lineNumEnd - 3;
                    }
                    else
                    {
                        lineNumEnd = GetLastNotEmptyLine(scrs);


                    }

                    if (lineNumEnd - i == 2)
                    {
                        if (i + 1 < scrs.Count)
                        {

                            // In the two-line case both lines go into Eng. The first line is
                            // passed through the simplified-Chinese converter, and the second is
                            // appended unchanged after a space.
                            sentenceInfo.Eng = Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter.ChineseConverter.Convert(scrs[i + 1], ChineseConversionDirection.TraditionalToSimplified);
                            if (i + 2 < scrs.Count)
                            {
                                sentenceInfo.Eng = sentenceInfo.Eng + " " + scrs[i + 2];
                            }
                        }
                    }
                    // In the four-line case all four lines are joined into Eng with spaces, and
                    // only the first two go through the converter.
                    if (lineNumEnd - i == 4)
                    {
                        if (i + 1 < scrs.Count)
                        {

                            sentenceInfo.Eng = Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter.ChineseConverter.Convert(scrs[i + 1], ChineseConversionDirection.TraditionalToSimplified);
                            if (i + 2 < scrs.Count)
                            {

                                sentenceInfo.Eng = sentenceInfo.Eng + " " + Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter.ChineseConverter.Convert(scrs[i + 2], ChineseConversionDirection.TraditionalToSimplified);


                                if (i + 3 < scrs.Count)
                                {
                                    sentenceInfo.Eng = sentenceInfo.Eng + " " + scrs[i + 3];

                                    if (i + 4 < scrs.Count)
                                    {
                                        sentenceInfo.Eng = sentenceInfo.Eng + " " + scrs[i + 4];
                                    }
                                }
                            }
                        }

                    }
                    sentenceInfo.EpisodeName = episodeInfo.Name;
                    sentenceInfo.SourceName = source;
                    episodeInfo.sentences.Add(sentenceInfo);
                }
            }


            // Second pass: the reader and list variables are reused for the second file. Here
            // sentenceInfo is replaced by a lookup, so this pass never adds new sentences.
            sr = new StreamReader(file2, Encoding.Default);


            scrs = new List<string>();
            while ((line = sr.ReadLine()) != null)
            {
                scrs.Add(line);
            }
            sr.Close();
            for (int i = 0; i < scrs.Count; i++)
            {
                sentenceInfo = new PP.Model.SentenceInfo();
                if (scrs[i].Contains("-->"))
                {


                    int num = 0;
                    int.TryParse(scrs[i - 1], out num);

                    scrs[i] = scrs[i].Replace(" --> ", "^");
                    // Cues are paired by the exact text of their start time. A cue whose start time
                    // no sentence from the first pass has is skipped.
                    sentenceInfo = episodeInfo.sentences.Where(a => a.FromDateTime == scrs[i].Split('^')[0].Replace(",", ".")).FirstOrDefault();
                    // Commas in the second file's start time are turned into dots before
                    // comparing. A match therefore needs the first file's start written with dots:
                    // a first-file "00:00:01.000" matches a second-file "00:00:01,000".
                    if (sentenceInfo == null)
                        continue;

                    int lineNumEnd = GetNextEndLine(scrs, i);
                    if (lineNumEnd > 0)
                    {
                        lineNumEnd = lineNumEnd - 3;
                    }
                    else
                    {
                        lineNumEnd = GetLastNotEmptyLine(scrs);
                    }

                    // Ch here joins every text line of the cue, two or four of them, each
                    // converted to simplified Chinese.
                    if (lineNumEnd - i == 2)
                    {
                        if (i + 1 < scrs.Count)
                        {

                            sentenceInfo.Ch = Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter.ChineseConverter.Convert(scrs[i + 1], ChineseConversionDirection.TraditionalToSimplified);
                            if (i + 2 < scrs.Count)
                            {
                                sentenceInfo.Ch = sentenceInfo.Ch + " " + Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter.ChineseConverter.Convert(scrs[i + 2], ChineseConversionDirection.TraditionalToSimplified);
                            }
                        }
                    }
                    if (lineNumEnd - i == 4)
                    {
                        if (i + 1 < scrs.Count)
                        {

                            sentenceInfo.Ch = Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter.ChineseConverter.Convert(scrs[i + 1], ChineseConversionDirection.TraditionalToSimplified);
                            if (i + 2 < scrs.Count)
                            {

                                sentenceInfo.Ch = sentenceInfo.Ch + " " + Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter.ChineseConverter.Convert(scrs[i + 2], ChineseConversionDirection.TraditionalToSimplified);
                                if (i + 3 < scrs.Count)
                                {
                                    sentenceInfo.Ch = sentenceInfo.Ch + " " + Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter.ChineseConverter.Convert(scrs[i + 3], ChineseConversionDirection.TraditionalToSimplified);

                                    if (i + 4 < scrs.Count)
                                    {
                                        sentenceInfo.Ch = sentenceInfo.Ch + " " + Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter.ChineseConverter.Convert(scrs[i + 4], ChineseConversionDirection.TraditionalToSimplified);
                                    }
                                }
                            }
                        }

                    }


                }

            }


            return episodeInfo;
        }

        /// <summary>
        /// Walks back from the end and returns the index of the last line that isn't blank after
        /// trimming. For an empty list it returns 0, because the loop starts at -1 and never runs.
        /// It also returns 0 when every line from index 1 up is blank, since index 0 is never
        /// checked.
        /// </summary>
        int GetLastNotEmptyLine(List<string> scrs)
        {
            int line = scrs.Count() - 1;
            while (line > 0)
            {

                if (scrs[line].Trim() == "")
                {
                    line--;
                }
                else if (scrs[line].Trim() != "")
                {
                    return line;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the index of the first line after i that contains "--&gt;". It returns -1 when i
        /// is the last cue, which callers take as the signal to use GetLastNotEmptyLine instead.
        /// </summary>
        int GetNextEndLine(List<string> scrs, int i)
        {

            for (int j = i + 1; j < scrs.Count(); j++)
            {
                if (scrs[j].Contains("-->"))
                {
                    return j;
                }
            }
            return -1;
        }

        /// <summary>
        /// Imports two fixed Friends season folders. Each dictionary key names a season, every .srt
        /// file in its folder becomes an episode through GetBySeqence, and the season is saved once
        /// after all its files are parsed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string path = @"C:\Friends\";

            var dir = path + @"Friends 双语字幕\Friends-Season02(1995,1996)";
            var dir2 = path + @"Friends 双语字幕\Friends-Season04(1997,1998)";

            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("FriendsSeason02", dir);
            dic.Add("FriendsSeason04", dir2);
            foreach (string key in dic.Keys)
            {
                PP.Model.SeasonInfo season = new Model.SeasonInfo();
                season.Name = key;
                string[] files = Directory.GetFiles(dic[key], "*.srt");
                foreach (string file in files)
                {
                    PP.Model.EpisodeInfo episode = new Model.EpisodeInfo();
                    // Splitting on both path separators leaves the bare file name as the last
                    // piece. Its first 14 characters become the episode name, and Substring throws
                    // for a shorter name.
                    string[] fileSplit = file.Replace(@"\", "^").Split('^', '/');

                    episode.Name = (fileSplit[fileSplit.Length - 1].Substring(0, 14));
                    season.episodes.Add(GetBySeqence(season.Name, episode.Name, file, "Friends"));

                }
                new BLL.SeasonManager().Save(season);
            }
        }

        /// <summary>
        /// Spaces become dots before splitting, and the fifth piece is returned. Example: "a.b c.d
        /// e.ass" becomes "a.b.c.d.e.ass" and yields "e"; a name with fewer than five pieces
        /// throws.
        /// </summary>
        private string GetEpisodeName(string fileName)
        {
            return fileName.Replace(" ", ".").Split('.')[4];
        }

        /// <summary>
        /// Uses the same split as GetEpisodeName but takes the third piece: "a b.c.ass" becomes
        /// "a.b.c.ass" and yields "c".
        /// </summary>
        private string GetModernEpisodeName(string fileName)
        {
            return fileName.Replace(" ", ".").Split('.')[2];
        }

        /// <summary>
        /// Imports each BigBang .ass file as its own season holding one episode. Episode names
        /// already stored for the BigBang source are skipped, compared case-insensitively, so a
        /// rerun only adds new files.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            string path = @"C:\Friends\BigBang";

            string[] files = Directory.GetFiles(path, "*.ass");
            // The stored names are fetched once before the loop; names imported during this run
            // aren't added to the list.
            var list = new BLL.SentenceManager().GetEpisodeNameList("BigBang");
            foreach (String file in files)
            {
                string fileName = (new FileInfo(file)).Name;
                PP.Model.SeasonInfo season = new Model.SeasonInfo();
                PP.Model.EpisodeInfo episodeInfo = new Model.EpisodeInfo();
                episodeInfo.Name = GetEpisodeName(fileName);
                if (list.Any(a => a.ToLower() == episodeInfo.Name.ToLower()))
                {
                    continue;
                }
                season.Name = episodeInfo.Name.Substring(0, 3);
                string[] filecontent = File.ReadAllLines(file, Encoding.Default);



                foreach (string str in filecontent)
                {
                    // Only ASS Dialogue lines carry subtitle text. Lines with fewer than 8
                    // comma-separated pieces can't hold the start, end and text fields, so they
                    // are skipped.
                    if (!str.Contains("Dialogue:"))
                    {
                        continue;
                    }
                    PP.Model.SentenceInfo sentenceInfo = new PP.Model.SentenceInfo();
                    if (str.Split(',').Length < 8)
                    {
                        continue;
                    }

                    sentenceInfo = GetSentence(str);
                    sentenceInfo.EpisodeName = episodeInfo.Name;
                    sentenceInfo.SourceName = "BigBang";
                    episodeInfo.sentences.Add(sentenceInfo);
                }
                season.episodes.Add(episodeInfo);
                // Each file is saved as soon as it is parsed, so files handled before a failing
                // one stay stored.
                new BLL.SeasonManager().Save(season);
            }
        }

        /// <summary>
        /// Turns one ASS Dialogue line into a sentence. The listed style override blocks and {\r}
        /// resets are removed first so the text field holds plain lines. Ch and Eng are then read
        /// from that field, and comma fields 1 and 2 give the start and end times.
        /// </summary>
        private Model.SentenceInfo GetSentence(string line)
        {
            Model.SentenceInfo sentenceInfo = new Model.SentenceInfo();

            line = line.Replace("{\\fnNoto Sans S Chinese Regular\\fs24\\bord1\\shad2\\4a&H80&}", "");
            line = line.Replace("{\\fnMicrosoft Sans Serif\\fs14\\bord1\\shad2\\4a&H80&\\1c&H999900&}", "");
            line = line.Replace("{\\fnhwKaiTi\\bord1\\b1}", "");
            line = line.Replace("{\\fnhwKaiTi\\fs18\\bord1\\shad0}", "");
            line = line.Replace("{\\fncronos Pro Subhead\\fs12\\bord1\\shad0\\1c&H00A6FF&}", "");
            line = line.Replace("{\\fn微软雅黑\\fs14\\bord1\\shad1\\b0\\be1}", "");
            
            line = line.Replace("{\\r}", "");
            sentenceInfo.Ch = Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter.ChineseConverter.Convert(GetCh(line), ChineseConversionDirection.TraditionalToSimplified);
            sentenceInfo.Eng = GetEng(line);
            // EpisodeName is left empty here; the caller sets it afterwards.
            sentenceInfo.EpisodeName = "";
            sentenceInfo.FromDateTime = line.Split(',')[1];
            sentenceInfo.ToDateTime = line.Split(',')[2];
            return sentenceInfo;


        }



        /// <summary>
        /// Takes the text after the last ",," and returns the part before the first \N break.
        /// Example: "...Default,,0,0,0,,你好\NHello" gives "你好". If the line has no ",," after its
        /// first character, it is returned whole. A text field without \N gives "".
        /// </summary>
        private string GetCh(string line)
        {
            int lastDot = line.LastIndexOf(",,");
            if (lastDot > 0)
            {
                var cn = line.Substring(lastDot + 2, line.Length - (lastDot + 2));
                line = cn.Replace("\\N", "^");
                if (line.Contains("^"))
                {
                    return line.Split('^')[0];
                }
            }
            else
            {
                return line;
            }
            return "";
        }

        /// <summary>
        /// Takes the text after the first ",," and returns the piece after the first \N break.
        /// Example: "...Default,,0,0,0,,你好\NHello" gives "0,0,0,,你好" before the break and "Hello"
        /// after it, so "Hello" is returned. With no \N it returns "".
        /// </summary>
        private string GetEng(string line)
        {
            int lastDot = line.IndexOf(",,");
            if (lastDot > 0)
            {
                var cn = line.Substring(lastDot + 2, line.Length - (lastDot + 2));
                line = cn.Replace("\\N", "^");
                if (line.Contains("^"))
                {
                    String eng = line.Split('^')[1];
                    // Keeping only the text after the last '}' drops override tags in front of the
                    // English: "{\fs12}Hello" gives "Hello". With no '}' the whole piece is kept.
                    int count = eng.Split('}').Count();
                    return eng.Split('}')[count - 1];
                }
            }
            else
            {
                return line;
            }
            return "";
        }

        /// <summary>
        /// Braces and the font tag all become '^', and the first piece is returned. Example:
        /// "你好{\fn微软雅黑\fs14}Hello" becomes "你好^^^Hello", which splits into four pieces and yields
        /// "你好". Text that gives two pieces or fewer returns "".
        /// </summary>
        private string GetCh2_4(string v)
        {
            v = v.Replace("{\\r}", "");
            v = v.Replace("\\N", "");
            v = v.Replace("{", "^");
            v = v.Replace("}", "^");
            v = v.Replace("\\fn微软雅黑\\fs14", "^");
            v = v.TrimStart(',');
            if (v.Split('^').Count() <= 2)
            {
                return "";
            }
            return v.Split('^')[0];

        }

        /// <summary>
        /// Uses the same rewriting as GetCh2_4 but returns the fourth piece. For example,
        /// "你好^^^Hello" yields "Hello", and text that gives fewer than four pieces returns "".
        /// </summary>
        private string GetEng2_4(string v)
        {
            v = v.Replace("{\\r}", "");
            v = v.Replace("\\N", "");
            v = v.Replace("{", "^");
            v = v.Replace("}", "^");
            v = v.Replace("\\fn微软雅黑\\fs14", "^");
            if (v.Split('^').Count() < 4)
            {
                return "";
            }
            return v.Split('^')[3];

        }

        /// <summary>
        /// Builds a union-select statement from the text box. Each line with a space contributes
        /// its first two space-separated words as one row: "apple 苹果" adds union select
        /// 'apple','苹果'. Lines without a space are skipped.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string sql = @"select '',''  ";

            foreach (string line in textBox1.Lines)
            {
                if (!line.Contains(@" "))
                {
                    continue;
                }
                sql += @" union select '" + line.Split(' ')[0] + "','" + line.Split(' ')[1] + "' ";
            }



        }

        /// <summary>
        /// Fills Note1 and Pronounce for stored key points that have no note yet. Names that
        /// contain a space after the first character are skipped, and so are names of one character
        /// or fewer. Each remaining word is looked up through YouDao and saved.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            var words =  new BLL.KeyPointManager().Query("", "");
            foreach (var item in words)
            {
                if (!string.IsNullOrWhiteSpace(item.Note1))
                {
                    continue;
                }
                if(item.WordName.IndexOf(" ")>0)
                {
                    continue;
                }
                if (item.WordName.Length <= 1)
                {
                    continue;
                }
                // Words the lookup returns no basic translation for are skipped and stay without a
                // note, so a later run tries them again.
                var translation = TranslateByYouDao.GetYouDaoAPIResult(item.WordName);
                var str = "";
                if (translation.BasicTranslation == null)
                {
                    continue;
                }
                foreach(var exp in translation.BasicTranslation.Explains)
                {
                    str += exp;
                    str += Environment.NewLine;
                }

                // The explanations, each followed by a newline, are cut to their first 244
                // characters when longer.
                if (str.Length > 244)
                    item.Note1 = str.Substring(0, 244);
                else
                    item.Note1 = str;

                if (translation.BasicTranslation.UsPhonetic != null)
                {
                    item.Pronounce = "[" + translation.BasicTranslation.UsPhonetic + "]";
                }

                new BLL.KeyPointManager().Save(item);
                // Successive lookups are spaced half a second apart.
                System.Threading.Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Fills only the start and end times from comma fields 1 and 2; Ch and Eng are left unset.
        /// </summary>
        private  Model.SentenceInfo   GetSentence2_4(string line)
        {
            Model.SentenceInfo sentenceInfo = new Model.SentenceInfo();
            sentenceInfo.EpisodeName = "";
            sentenceInfo.FromDateTime = line.Split(',')[1];
            sentenceInfo.ToDateTime = line.Split(',')[2];
            return sentenceInfo; 

        }


        /// <summary>
        /// Imports each .ass file in one fixed folder as its own season holding one episode,
        /// keeping Dialogue lines with at least 8 comma pieces. The sentences carry times but no
        /// text. The episode name comes from the full path through GetEpisodeName, so dots and
        /// spaces in the folder names also count toward the fifth piece.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {


            string path = @"C:\Friends\字幕\解压后\1";

            string[] files = Directory.GetFiles(path, "*.ass");
            foreach (String file in files)
            {
                PP.Model.SeasonInfo season = new Model.SeasonInfo();
                PP.Model.EpisodeInfo episodeInfo = new Model.EpisodeInfo();
                episodeInfo.Name = GetEpisodeName(file);
                string[] filecontent = File.ReadAllLines(file, Encoding.Default);



                foreach (string str in filecontent)
                {
                    if(!str.Contains("Dialogue:"))
                    {
                        continue;
                    }
                    PP.Model.SentenceInfo sentenceInfo = new PP.Model.SentenceInfo();
                    if(str.Split(',').Length <8)
                    {
                        continue;
                    }

                    sentenceInfo = GetSentence2_4(str);
                    sentenceInfo.EpisodeName = episodeInfo.Name;
                    episodeInfo.sentences.Add(sentenceInfo);

                }
                season.episodes.Add(episodeInfo);
                new BLL.SeasonManager().Save(season);
            }
        }

        /// <summary>
        /// Takes the fourth piece of the path split on both separators, which is the file name for
        /// a path like C:\Friends\Pig\name.srt. It then strips "1.srt" or ".srt", so "abc1.srt" and
        /// "abc.srt" both give "abc".
        /// </summary>
        private string GetSeasonEpisodeName(string filename)
        {
            return filename.Split('\\', '/')[3].Replace("1.srt","").Replace(".srt", "");
        }

        /// <summary>
        /// Splits a whole SRT text into sentences for the Pig source, keeping one text line per cue
        /// and removing the listed font colour tags.
        /// </summary>
        List<Model.SentenceInfo> GetSentenceList(string episodeName, string str)
        {
            bool shouldGetMeInChineseMode = false;
            if (str.Contains("我"))
                shouldGetMeInChineseMode = true;

            List<Model.SentenceInfo> list = new List<Model.SentenceInfo>();
            // Each "\n\n<number>\n" from 2 upward becomes '^', stopping at the first number not
            // found. Cue numbers must therefore run without gaps, with lines separated by "\n"
            // alone, and the count stops at 1999. After this, each block starts with its timing
            // line, except the first block, which still starts with "1".
            for (int i = 2; i < 2000; i++)
            {
                if(!str.Contains("\n\n"+i.ToString()+"\n"))
                {
                    break;
                }
                str = str.Replace("\n\n" + i.ToString() + "\n", "^");
            }
            foreach (string st in str.Split('^'))
            {
                Model.SentenceInfo sentenceInfo = new Model.SentenceInfo();
                // The first block's timing is on its second line because of the leading "1". Every
                // other block has its timing on its first line and its text on the second.
                if (st.Split('\n')[0].Contains("-->"))
                {
                    // Splitting on "-->" keeps the spaces beside it, so the start keeps a trailing
                    // space and the end a leading one.
                    sentenceInfo.FromDateTime = st.Split('\n')[0].Replace("-->", "^").Split('^')[0];
                    sentenceInfo.ToDateTime = st.Split('\n')[0].Replace("-->", "^").Split('^')[1];
                    sentenceInfo.Eng = st.Split('\n')[1].Replace("</font>", "").Replace("<font color=\"#CCCCCC\">", "").Replace("<font color=\"#E5E5E5\">", "");
                }
                if (st.Split('\n')[1].Contains("-->"))
                {
                    sentenceInfo.FromDateTime = st.Split('\n')[1].Replace("-->", "^").Split('^')[0];
                    sentenceInfo.ToDateTime = st.Split('\n')[1].Replace("-->", "^").Split('^')[1];
                    sentenceInfo.Eng = st.Split('\n')[2].Replace("</font>", "").Replace("<font color=\"#CCCCCC\">", "").Replace("<font color=\"#E5E5E5\">", "");
                }
                // If the text contains 我 anywhere, the file is treated as Chinese, and every cue's
                // text is moved to Ch with Eng left empty.
                if (shouldGetMeInChineseMode)
                {
                    sentenceInfo.Ch = sentenceInfo.Eng;
                    sentenceInfo.Eng = "";
                }
                sentenceInfo.EpisodeName = episodeName;

                sentenceInfo.SourceName = "Pig";
                // The previous cue's end is reset to 1 ms before this cue's start, with a comma
                // before the milliseconds. Example: a start of "00:01:02.500" gives a previous end
                // of "00:01:02,499", and "00:01:02.000" gives "00:01:01,999". Start times need a '.'
                // before the milliseconds.
                if (list.Count > 0)
                    list[list.Count - 1].ToDateTime = GetMinusOne(sentenceInfo.FromDateTime);
                list.Add(sentenceInfo);
            }

            return list;
        }

        /// <summary>
        /// The "hh" format drops any day part of the TimeSpan, so times of 24 hours or more lose
        /// their days.
        /// </summary>
        private string GetMinusOne(string v)
        {
            // The time 1 ms earlier, as hours, minutes, seconds and milliseconds: "00:01:02.500"
            // gives "00:01:02,499" and "00:01:02.000" gives "00:01:01,999".
            return TimeSpan.Parse(v).Subtract(TimeSpan.FromMilliseconds(1)).ToString(@"hh\:mm\:ss\,fff");

        }

        /// <summary>
        /// Imports each .srt file in the Pig folder as a season and an episode that share the name
        /// from GetSeasonEpisodeName, and saves each file as soon as it is parsed.
        /// </summary>
        private void btnPig_Click(object sender, EventArgs e)
        {
            string path = @"C:\Friends\Pig";

            string[] files = Directory.GetFiles(path, "*.srt");
            foreach (String file in files)
            {
                PP.Model.SeasonInfo season = new Model.SeasonInfo();
                season.Name = GetSeasonEpisodeName(file);
                PP.Model.EpisodeInfo episodeInfo = new Model.EpisodeInfo();
                episodeInfo.Name = GetSeasonEpisodeName(file);
                // This file is read as UTF-8, unlike the other imports, which decode with
                // Encoding.Default.
                string fileValue = File.ReadAllText(file, Encoding.UTF8);


                episodeInfo.sentences = GetSentenceList(episodeInfo.Name, fileValue);



                season.episodes.Add(episodeInfo);
                new BLL.SeasonManager().Save(season);
            }

        }
    }
}
