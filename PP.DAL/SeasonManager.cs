using PP.Model;

namespace PP.DAL
{
    /// <summary>
    /// A season is stored as its episodes.
    /// </summary>
    public class SeasonManager
    {
        public void Save(SeasonInfo seasonInfo)
        {
            foreach (EpisodeInfo episodeInfo in seasonInfo.episodes)
            {
                new EspisodeManager().Save(episodeInfo);
            }
        }
    }
}
