/*
 * Forwards saving and loading of a ConfigInfo to a new PP.DAL.ConfigManager on each call.
 */
using PP.Model;

namespace PP.BLL
{
    public class ConfigManager
    {
        public void Save(PP.Model.ConfigInfo configInfo)
        {
            new PP.DAL.ConfigManager().Save(configInfo);
        }

        public ConfigInfo GetObj()
        {
            return new PP.DAL.ConfigManager().GetObj();
        }
    }
}
