/*
 * Forwards saving a SeasonInfo to a new PP.DAL.SeasonManager.
 */
using PP.Model;

namespace PP.BLL
{
    public class SeasonManager
    {
        public void Save(PP.Model.SeasonInfo seasonInfo)
        {
            new PP.DAL.SeasonManager().Save(seasonInfo);
        }
    }
}
