/*
 * Contact record with text fields, a URL and a photo; ScriptIgnore makes JavaScriptSerializer
 * leave the photo out, and contacts sort by name.
 */
using System;
using System.Drawing;
using System.Web.Script.Serialization;

namespace multibotzap.Model
{
    public class ModelContacts: IComparable<ModelContacts>
    {
        public string name { get; set; }
        public string number { get; set; }
        public string business { get; set; }
        public string type { get; set; }
        public string custom { get; set; }
        [ScriptIgnore]
        public Image foto { get; set; }
        public string url { get; set; }

        /// <summary>
        /// Ordinal, case-sensitive compare: "Zoe" sorts before "ana" because 'Z' is 90 and 'a' is
        /// 97; a null other returns 1, so null sorts first.
        /// </summary>
        public int CompareTo(ModelContacts other)
        {
            if (other == null) return 1;
            return string.Compare(name, other.name, StringComparison.Ordinal);
        }
    }
}
