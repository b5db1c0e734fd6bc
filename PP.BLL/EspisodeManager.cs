using PP.Model;

namespace PP.BLL
{
    /// <summary>
    /// Its only method is private, so it cannot be called from outside.
    /// </summary>
    public class EspisodeManager
    {
        void Save(PP.Model.EpisodeInfo episodeInfo)
        {
            new PP.DAL.EspisodeManager().Save(episodeInfo);
        }
    }
}
