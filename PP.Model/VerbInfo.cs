/*
 * A verb's name with its list of deformations; a new instance has both empty.
 */
using System.Collections.Generic;

namespace PP.Model
{
    public class VerbInfo
    {
        private string name = "";
        public List<string> Deformations = new List<string>();

        public string Name { get => name; set => name = value; }
    }
}
