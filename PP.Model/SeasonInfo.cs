/*
 * A season's name and its episodes, which SeasonManager saves one by one.
 */
using System.Collections.Generic;

namespace PP.Model
{
    public class SeasonInfo
    {
        private string name = "";
        public List<EpisodeInfo> episodes = new List<EpisodeInfo>();

        public string Name { get => name; set => name = value; }
    }
}
