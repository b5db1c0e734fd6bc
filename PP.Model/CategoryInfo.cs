/*
 * A category's name with the names of its linked key words, as LoadGraph fills them.
 */
using System.Collections.Generic;

namespace PP.Model
{
    public class CategoryInfo
    {
        private string name = "";
        public List<string> KeyWords = new List<string>();

        public string Name { get => name; set => name = value; }
    }
}
