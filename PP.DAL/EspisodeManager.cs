using PP.Model;

namespace PP.DAL
{
    /// <summary>
    /// An episode is stored as its sentences; the sentence cache is not loaded for this.
    /// </summary>
    public class EspisodeManager
    {
        public void Save(EpisodeInfo episodeInfo)
        {
            SentenceManager sentenceManager = new SentenceManager(false);
            foreach (SentenceInfo sentenceInfo in episodeInfo.sentences)
            {
                sentenceManager.Save(sentenceInfo);
            }
        }
    }
}
