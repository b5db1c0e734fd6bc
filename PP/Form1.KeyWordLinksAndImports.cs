/*
 * Event handlers on Form1 that apply a fixed list of keyword updates, import subtitle files from
 * fixed local folders as seasons and episodes, and start a data import. Each import handler first
 * gets from SentenceManager the episode names already stored for a source label. It then lists the
 * subtitle files in a folder and derives an episode name from each file name. Names already stored
 * are skipped, ignoring case. For each remaining file it builds a new SeasonInfo holding that one
 * episode and saves it through SeasonManager, so there is one save per file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;

using System.Windows.Forms;
using PP.Model;
using System.IO;
using PP.BLL;


namespace PP
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Applies a hard-coded list of keyword updates. Each call passes a numeric string and a
        /// phrase to SentenceManager.UpdateKeyWord. The calls run in the order listed, and no
        /// result is checked.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            // A fresh SentenceManager is created for every call and nothing is batched. If any
            // call throws, the exception leaves the handler, and the updates after it in the list
            // are not applied.
            new SentenceManager().UpdateKeyWord("565770", "a sign of");
            new SentenceManager().UpdateKeyWord("514185", "a teensy bit");
            new SentenceManager().UpdateKeyWord("569605", "admirer");
            new SentenceManager().UpdateKeyWord("618953", "affection");
            new SentenceManager().UpdateKeyWord("565374","Aside from");
            new SentenceManager().UpdateKeyWord("552210","barge");
            new SentenceManager().UpdateKeyWord("527845","because of");
            new SentenceManager().UpdateKeyWord("509854","better");
            new SentenceManager().UpdateKeyWord("513802","breezy");
            new SentenceManager().UpdateKeyWord("566229","carbon");
            new SentenceManager().UpdateKeyWord("532422","catalog");
            new SentenceManager().UpdateKeyWord("529216","catch");
            new SentenceManager().UpdateKeyWord("632769","central");
            new SentenceManager().UpdateKeyWord("564732","cerebral");
            new SentenceManager().UpdateKeyWord("617524","chalk");
            new SentenceManager().UpdateKeyWord("553574","channel");
            new SentenceManager().UpdateKeyWord("527808","chip in");
            new SentenceManager().UpdateKeyWord("566801","cocky");
            new SentenceManager().UpdateKeyWord("568658","complaining");
            new SentenceManager().UpdateKeyWord("564953","container");
            new SentenceManager().UpdateKeyWord("509327","contest");
            new SentenceManager().UpdateKeyWord("553726","contestants");
            new SentenceManager().UpdateKeyWord("521825","course");
            new SentenceManager().UpdateKeyWord("536051","credit");
            new SentenceManager().UpdateKeyWord("554036","credit for");
            new SentenceManager().UpdateKeyWord("548279","Cut to the Chase");
            new SentenceManager().UpdateKeyWord("570101","daredevil");
            new SentenceManager().UpdateKeyWord("520459","decaf");
            new SentenceManager().UpdateKeyWord("555101","dim");
            new SentenceManager().UpdateKeyWord("624885","do stuff");
            new SentenceManager().UpdateKeyWord("627519","doesn't mean anything");
            new SentenceManager().UpdateKeyWord("565686","dreading");
            new SentenceManager().UpdateKeyWord("546651","drift apart");
            new SentenceManager().UpdateKeyWord("617084","dust");
            new SentenceManager().UpdateKeyWord("527855","fair enough");
            new SentenceManager().UpdateKeyWord("552586","fall");
            new SentenceManager().UpdateKeyWord("514334","freakish");
            new SentenceManager().UpdateKeyWord("547071","freakishly");
            new SentenceManager().UpdateKeyWord("567236","#NAME?");
            new SentenceManager().UpdateKeyWord("575954","frigging");
            new SentenceManager().UpdateKeyWord("627002","funky");
            new SentenceManager().UpdateKeyWord("620306","give me a hand");
            new SentenceManager().UpdateKeyWord("630360","grab");
            new SentenceManager().UpdateKeyWord("545959","hand over");
            new SentenceManager().UpdateKeyWord("628219","Here's the thing");
            new SentenceManager().UpdateKeyWord("618848","holy crap");
            new SentenceManager().UpdateKeyWord("560978","holy mother of god");
            new SentenceManager().UpdateKeyWord("529137","how");
            new SentenceManager().UpdateKeyWord("632178","how'd it go");
            new SentenceManager().UpdateKeyWord("510244","how's it going");
            new SentenceManager().UpdateKeyWord("567763","hypothetically");
            new SentenceManager().UpdateKeyWord("629721","I'll do it");
            new SentenceManager().UpdateKeyWord("627502","I'll get it");
            new SentenceManager().UpdateKeyWord("621379","i'm crazy about");
            new SentenceManager().UpdateKeyWord("559551","I'm off to");
            new SentenceManager().UpdateKeyWord("625766","I'm such");
            new SentenceManager().UpdateKeyWord("615601","i'm telling you");
            new SentenceManager().UpdateKeyWord("568820","impart");
            new SentenceManager().UpdateKeyWord("565293","in a hurry");
            new SentenceManager().UpdateKeyWord("563827","in no time");
            new SentenceManager().UpdateKeyWord("546097","in the meantime");
            new SentenceManager().UpdateKeyWord("561748","it doesn't work");
            new SentenceManager().UpdateKeyWord("624382", "it's a hame");
            new SentenceManager().UpdateKeyWord("633389", "it's fine");
            new SentenceManager().UpdateKeyWord("516796", "it's gonna be");
            new SentenceManager().UpdateKeyWord("553429", "jackass");
            new SentenceManager().UpdateKeyWord("567241", "keep in mind");
            new SentenceManager().UpdateKeyWord("536017","kill for");
            new SentenceManager().UpdateKeyWord("530817", "lay off");
            new SentenceManager().UpdateKeyWord("619184", "let's say");
            new SentenceManager().UpdateKeyWord("528285", "level");
            new SentenceManager().UpdateKeyWord("524327", "look forward");
            new SentenceManager().UpdateKeyWord("548403", "loud and clear");
            new SentenceManager().UpdateKeyWord("564604", "mingle");
            new SentenceManager().UpdateKeyWord("617431", "nephew");
            new SentenceManager().UpdateKeyWord("512990", "nod");
            new SentenceManager().UpdateKeyWord("518226", "nod off");
            new SentenceManager().UpdateKeyWord("526126", "none for me");
            new SentenceManager().UpdateKeyWord("567752", "oven mitts");
            new SentenceManager().UpdateKeyWord("521815", "painkiller");
            new SentenceManager().UpdateKeyWord("554778", "perform");
            new SentenceManager().UpdateKeyWord("521146", "pimple");
            new SentenceManager().UpdateKeyWord("560887", "plenty of");
            new SentenceManager().UpdateKeyWord("544279", "prank");
            new SentenceManager().UpdateKeyWord("568653", "pull over");
            new SentenceManager().UpdateKeyWord("631372", "say no more");
            new SentenceManager().UpdateKeyWord("529117", "scare");
            new SentenceManager().UpdateKeyWord("569514", "screwed");
            new SentenceManager().UpdateKeyWord("615902", "scum");
            new SentenceManager().UpdateKeyWord("562016", "self respect");
            new SentenceManager().UpdateKeyWord("553458", "shape");
            new SentenceManager().UpdateKeyWord("565322", "shop");
            new SentenceManager().UpdateKeyWord("573434", "shotgun");
            new SentenceManager().UpdateKeyWord("573174", "shovel");
            new SentenceManager().UpdateKeyWord("566887", "sick");
            new SentenceManager().UpdateKeyWord("565991", "sincerely");
            new SentenceManager().UpdateKeyWord("528336", "single");
            new SentenceManager().UpdateKeyWord("627332", "slam");
            new SentenceManager().UpdateKeyWord("558262", "slip out");
            new SentenceManager().UpdateKeyWord("507490", "spasm");
            new SentenceManager().UpdateKeyWord("620972", "speak up");
            new SentenceManager().UpdateKeyWord("535520", "spice thing up a little");
            new SentenceManager().UpdateKeyWord("628703", "squat");
            new SentenceManager().UpdateKeyWord("525235", "stalk");
            new SentenceManager().UpdateKeyWord("556650", "stick");
            new SentenceManager().UpdateKeyWord("623472", "stir");
            new SentenceManager().UpdateKeyWord("629602", "struggle");
            new SentenceManager().UpdateKeyWord("519265", "sulk");
            new SentenceManager().UpdateKeyWord("529299", "sure");
            new SentenceManager().UpdateKeyWord("564127", "sweet of");
            new SentenceManager().UpdateKeyWord("528022", "take credit for");
            new SentenceManager().UpdateKeyWord("548816", "temper");
            new SentenceManager().UpdateKeyWord("511549", "violated");
            new SentenceManager().UpdateKeyWord("563690", "virginity");
            new SentenceManager().UpdateKeyWord("570430", "way off");
            new SentenceManager().UpdateKeyWord("617389", "way out of line");
            new SentenceManager().UpdateKeyWord("624923", "we're out of");
            new SentenceManager().UpdateKeyWord("526141", "what matter with");
            new SentenceManager().UpdateKeyWord("551595", "What's Up");
            new SentenceManager().UpdateKeyWord("624914", "would like to");
            new SentenceManager().UpdateKeyWord("566513", "wrinkle");
            new SentenceManager().UpdateKeyWord("549948", "yams");
            new SentenceManager().UpdateKeyWord("628835", "You're good");
            new SentenceManager().UpdateKeyWord("621438", "you're on");
            new SentenceManager().UpdateKeyWord("558737", "无意冒犯");

        }

        /// <summary>
        /// Imports the .srt subtitles in the BigBang folder under the source label "BigBang".
        /// Episode names come from GetEpisodeName, and each file is parsed by GetBySeqence.
        /// </summary>
        private void btnBigBang_Click(object sender, EventArgs e)
        {
            // The folder is fixed. Directory.GetFiles throws if the folder does not exist, so
            // nothing is imported in that case.
            string target = @"C:\Friends\BigBang";
            // The stored names are read once, before the loop, and are not updated as files are
            // saved. The skip check therefore only sees episodes that were stored before this
            // click.
            List<string> episodeNameList = new SentenceManager().GetEpisodeNameList("BigBang");
            // Only the top directory is searched; subfolders are not included.
            string[] strFiles= Directory.GetFiles(target, "*.srt");
            foreach (string file in strFiles)
            {
                // A new SeasonInfo is made for every file, so each save carries exactly one
                // episode, even when several files share a season name.
                SeasonInfo season = new SeasonInfo();
                // FileInfo.Name gives the file name with its extension but without the directory,
                // and the episode-name helper works from that.
                string fileName=new FileInfo(file).Name;
                EpisodeInfo episodeInfo = new EpisodeInfo();
                episodeInfo.Name = GetEpisodeName(fileName);
                // Both sides are lowercased, so a stored name that differs from the derived name
                // only in case still counts as already imported.
                if(episodeNameList.Any(a=>a.ToLower()==episodeInfo.Name.ToLower()))
                {
                    continue;
                }
                // The season name is the first three characters of the episode name. For a name
                // like S01E02 this gives S01. Substring throws if the episode name is shorter than
                // three characters.
                season.Name = episodeInfo.Name.Substring(0, 3);
                // GetBySeqence receives the season name, the episode name, the full file path and
                // the source label, and the episode it returns becomes the season's only episode.
                season.episodes.Add(GetBySeqence(season.Name, episodeInfo.Name, file, "BigBang"));
               
                // Saving happens inside the loop. If a later file fails, the files before it stay
                // saved.
                new SeasonManager().Save(season);
            }
        }


        /// <summary>
        /// Same flow as the BigBang handler, but for the Modern folder. It uses
        /// GetModernEpisodeName for names and "Modern" as the source label for both the duplicate
        /// lookup and parsing.
        /// </summary>
        private void btnModern_Click(object sender, EventArgs e)
        {
            string target = @"C:\Friends\Modern";
            List<string> episodeNameList = new SentenceManager().GetEpisodeNameList("Modern");
            string[] strFiles = Directory.GetFiles(target, "*.srt");
            foreach (string file in strFiles)
            {
               
                SeasonInfo season = new SeasonInfo();
                string fileName = new FileInfo(file).Name;
                EpisodeInfo episodeInfo = new EpisodeInfo();
                // Using a different name helper from the BigBang import means the same file name
                // can give a different episode name, and so a different season prefix.
                episodeInfo.Name = GetModernEpisodeName(fileName);
                if (episodeNameList.Any(a => a.ToLower() == episodeInfo.Name.ToLower()))
                {
                    continue;
                }
                season.Name = episodeInfo.Name.Substring(0, 3);
                season.episodes.Add(GetBySeqence(season.Name, episodeInfo.Name, file, "Modern"));
                // One save per file, as in the .srt import above, so a failure part way through
                // keeps the files that were already saved.
                new SeasonManager().Save(season);
            }
        }


        /// <summary>
        /// Imports the .ass subtitles from the Modern folder. Instead of delegating to
        /// GetBySeqence, it reads Dialogue lines itself and turns each one into a sentence with
        /// GetSentence.
        /// </summary>
        private void btnModernAss_Click(object sender, EventArgs e)
        {
            string target = @"C:\Friends\Modern";
            // The files are listed before the stored names are fetched. Both happen before the
            // loop, so this order does not change which files are skipped.
            string[] strFiles = Directory.GetFiles(target, "*.ass");
            List<string> episodeNameList = new SentenceManager().GetEpisodeNameList("Modern");
            foreach (string file in strFiles)
            {
                string fileName = new FileInfo(file).Name;
                SeasonInfo season = new SeasonInfo();
                EpisodeInfo episodeInfo = new EpisodeInfo();
                episodeInfo.Name = GetModernEpisodeName(fileName);
                if (episodeNameList.Any(a => a.ToLower() == episodeInfo.Name.ToLower()))
                {
                    continue;
                }
                season.Name = episodeInfo.Name.Substring(0,3);
                // The whole file is read at once using the platform's default encoding instead of
                // detecting it from the file.
                string[] strAray = File.ReadAllLines(file, System.Text.Encoding.Default);
                List<string> strList = new List<string>();
                foreach (string subStr in strAray)
                {
                    // The check looks for "Dialogue:" anywhere in the line, not only at its start.
                    // Section headers, style lines and blank lines are dropped here.
                    if (!subStr.Contains("Dialogue:"))
                    {
                        continue;
                    }
                    SentenceInfo senInfo = new SentenceInfo();
                    // Lines with fewer than eight comma-separated parts are skipped before
                    // GetSentence sees them. For example, "Dialogue:
                    // 0,0:00:01.00,0:00:02.00,Default" splits into four parts and is ignored.
                    if (subStr.Split(',').Length < 8)
                    {
                        continue;
                    }
                    senInfo = GetSentence(subStr);
                    // Each sentence is tagged here with the episode name and the same "Modern"
                    // label used for the duplicate lookup. This lets a later click recognise the
                    // episode as stored.
                    senInfo.EpisodeName = episodeInfo.Name;
                    senInfo.SourceName = "Modern";
                    episodeInfo.sentences.Add(senInfo);
                }
                // The episode is added and saved even when no line passed the filters, in which
                // case it has no sentences.
                season.episodes.Add(episodeInfo);
                new SeasonManager().Save(season);
            }
        }


        /// <summary>
        /// Only delegates to SentenceManager.ImportFromAccessToSQLite. It passes no arguments and
        /// handles neither the result nor any exception.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            new SentenceManager().ImportFromAccessToSQLite();
        }
    }
}
