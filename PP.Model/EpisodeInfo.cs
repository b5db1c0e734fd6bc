/*
 * An episode's name, its season's name and its sentences, which EspisodeManager saves one by one;
 * both names start as empty strings.
 */
using System.Collections.Generic;

namespace PP.Model
{
    public class EpisodeInfo
    {
        private string name = "";
        private string seasonName = "";
        public List<SentenceInfo> sentences = new List<SentenceInfo>();

        public string Name { get => name; set => name = value; }
        public string SeasonName { get => seasonName; set => seasonName = value; }
    }
}
