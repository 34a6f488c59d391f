/*
 * Holds a string-keyed variable map, an integer VariableListIndice and a ModelWbConfig request
 * setting.
 */
using System.Collections.Generic;

namespace multibotzap.Model
{
    public class ModelApiWbLayout
    {
        public Dictionary<string, string> VariablesList { get; set; }
        public int VariableListIndice { get; set; }
        public ModelWbConfig ServerWbConfig { get; set; }
    }
}
