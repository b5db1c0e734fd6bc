/*
 * Holds the two settings kept in tbl_ConfigInfo. A new instance holds false and an empty source
 * list, which ConfigManager.GetObj returns when the table has no row.
 */
namespace PP.Model
{
    public class ConfigInfo
    {
        private bool keywordSaveWhenNotExist = false;
        private string sourceNames = "";

        public bool KeywordSaveWhenNotExist { get => keywordSaveWhenNotExist; set => keywordSaveWhenNotExist = value; }
        /// <summary>
        /// The sources searched, comma-separated, e.g. "Friends,BigBang,Modern,Pig".
        /// </summary>
        public string SourceNames { get => sourceNames; set => sourceNames = value; }
    }
}
