/*
 * Holds one sentence record (IDs, English and Chinese text, time range, source, remark, keyword)
 * and works out the location of the video file that the sentence comes from. The Url getter picks
 * a path rule from the source and episode names. Two sources look the file up on disk through
 * GetVideoPath under ConfigPath. Season-tagged episodes and one other source get a built path
 * under Path. Anything else returns the stored url.
 */
using System;
using System.IO;
using System.Linq;

namespace PP.Model
{
    public class SentenceInfo
    {
        private DateTime? markDateTime;
        /// <summary>
        /// Copied from configPath only by the one-argument constructor and never updated, so later
        /// changes to the public ConfigPath reach GetVideoPath but not the built season or "PIG"
        /// paths.
        /// </summary>
        private string Path = "";
        private int id = 0;
        private int sequenceNumber = 0;
        private string episodeName = "";
        private string eng = "";
        private string ch = "";
        private string fromDateTime = "";
        private string toDateTime = "";
        private string pureStr = "";
        private string sourceName = "";
        private string remark = "";
        public string ConfigPath = "";
        private string url = "";
        private string keyWord = "";
        /// <summary>
        /// Gives both ConfigPath and Path the same base folder, which every Url rule needs.
        /// </summary>
        public SentenceInfo(string configPath)
        {
            this.ConfigPath = configPath;
            this.Path = configPath;
        }

        /// <summary>
        /// Leaves ConfigPath and Path empty, so built Url values start with a bare backslash and
        /// GetVideoPath searches a path relative to the working directory.
        /// </summary>
        public SentenceInfo()
        {
        }
        public int ID { get => id; set => id = value; }
        public int SequenceNumber { get => sequenceNumber; set => sequenceNumber = value; }
        public string EpisodeName { get => episodeName; set => episodeName = value; }
        public string Eng { get => eng; set => eng = value; }
        public string Ch { get => ch; set => ch = value; }
        /// <summary>
        /// Stores the raw value but returns commas as dots, e.g. "00:01:02,500" reads back as
        /// "00:01:02.500".
        /// </summary>
        public string FromDateTime { get => fromDateTime.Replace(",", "."); set => fromDateTime = value; }
        public string ToDateTime { get => toDateTime.Replace(",", "."); set => toDateTime = value; }
        public string PureStr { get => pureStr; set => pureStr = value; }
        public string SourceName { get => sourceName; set => sourceName = value; }
        public string Remark { get => remark; set => remark = value; }
        public DateTime? MarkDateTime { get => markDateTime; set => markDateTime = value; }
        /// <summary>
        /// Rules are tried top to bottom and the first match wins, so a source name rule beats an
        /// episode season tag. All matches ignore case through ToUpper.
        /// </summary>
        public string Url
        {
            get
            {
                if (sourceName.ToUpper().Contains("BIGBANG"))
                {
                    return GetVideoPath(sourceName, episodeName);
                }
                else if (sourceName.ToUpper().Contains("MODERN"))
                {
                    return GetVideoPath(sourceName, episodeName);
                }
                else if (episodeName.ToUpper().Contains("S01"))
                {
                    // The first three characters form the season folder, which matches the tag
                    // only when the name begins with it; e.g. "S01E05" gives folder part "S01" and
                    // file part "S01E05".
                    return Path + @"\Friends." + episodeName.Substring(0, 3) + ".1994.BluRay.720p.x264.AAC-iSCG\\Friends." + episodeName + ".1994.BluRay.720p.x264.AAC-iSCG.mp4";
                }
                else if (episodeName.ToUpper().Contains("S02"))
                {
                    return Path + @"\Friends." + episodeName.Substring(0, 3) + ".1995.BluRay.720p.x264.AAC-iSCG\\Friends." + episodeName + ".1995.BluRay.720p.x264.AAC-iSCG.mp4";
                }
                else if (episodeName.ToUpper().Contains("S03"))
                {
                    return Path + @"\Friends." + episodeName.Substring(0, 3) + ".1996.BluRay.720p.x264.AAC-iSCG\\Friends." + episodeName + ".1996.BluRay.720p.x264.AAC-iSCG.mp4";
                }
                else if (episodeName.ToUpper().Contains("S04"))
                {
                    return Path + @"\Friends." + episodeName.Substring(0, 3) + ".1997.BluRay.720p.x264.AAC-iSCG\\Friends." + episodeName + ".1997.BluRay.720p.x264.AAC-iSCG.mp4";
                }
                else if (episodeName.ToUpper().Contains("S05"))
                {
                    return Path + @"\Friends." + episodeName.Substring(0, 3) + ".1998.BluRay.720p.x264.AAC-iSCG\\Friends." + episodeName + ".1998.BluRay.720p.x264.AAC-iSCG.mp4";
                }
                else if (episodeName.ToUpper().Contains("S06"))
                {
                    return Path + @"\Friends." + episodeName.Substring(0, 3) + ".1999.BluRay.720p.x264.AAC-iSCG\\Friends." + episodeName + ".1999.BluRay.720p.x264.AAC-iSCG.mp4";
                }
                else if (episodeName.ToUpper().Contains("S07"))
                {
                    return Path + @"\Friends." + episodeName.Substring(0, 3) + ".2000.BluRay.720p.x264.AAC-iSCG\\Friends." + episodeName + ".2000.BluRay.720p.x264.AAC-iSCG.mp4";
                }
                else if (episodeName.ToUpper().Contains("S08"))
                {
                    return Path + @"\Friends." + episodeName.Substring(0, 3) + ".2001.BluRay.720p.x264.AAC-iSCG\\Friends." + episodeName + ".2001.BluRay.720p.x264.AAC-iSCG.mp4";
                }
                else if (episodeName.ToUpper().Contains("S09"))
                {
                    return Path + @"\Friends." + episodeName.Substring(0, 3) + ".2002.BluRay.720p.x264.AAC-iSCG\\Friends." + episodeName + ".2002.BluRay.720p.x264.AAC-iSCG.mp4";
                }
                else if (episodeName.ToUpper().Contains("S10"))
                {
                    return Path + @"\Friends." + episodeName.Substring(0, 3) + ".2003.BluRay.720p.x264.AAC-iSCG\\Friends." + episodeName + ".2003.BluRay.720p.x264.AAC-iSCG.mp4";
                }
                else if (sourceName.ToUpper().Contains("PIG"))
                {
                    return Path + @"\pig\" + episodeName + ".mp4";
                }
                else
                    return url;
            }
            // Setting a value has no effect on the result when a rule matches.
            set => url = value;
        }

        /// <summary>
        /// Searches only the top level of ConfigPath\sourceName, throwing if that folder is
        /// missing. Returns null when no file matches.
        /// </summary>
        private string GetVideoPath(string sourceName, string episodeName)
        {
            var paths = Directory.GetFiles(ConfigPath + "\\" + sourceName, "*.mkv");//获取所有*.mkv文件
            // Matches against the full path, case-insensitively, and takes the first hit in the
            // order the file system returns.
            var path = paths.Where(f => f.ToLower().Contains(episodeName.ToLower())).FirstOrDefault();
            if (path != null)
                return path;
            else
            {
                // Falls back to .mp4 files only when no .mkv file matched.
                paths = Directory.GetFiles(ConfigPath + "\\" + sourceName, "*.mp4");
                return paths.Where(f => f.ToLower().Contains(episodeName.ToLower())).FirstOrDefault();
            }
        }

        public string KeyWord { get => keyWord; set => keyWord = value; }
    }
}
