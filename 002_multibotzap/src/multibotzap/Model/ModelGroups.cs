using System;
using System.Drawing;
using System.Web.Script.Serialization;

namespace multibotzap.Model
{
    /// <summary>
    /// Group record with name, number, participants, admins, type and URL strings and a photo that
    /// JavaScriptSerializer skips through ScriptIgnore.
    /// </summary>
    public class ModelGroups: IComparable<ModelGroups>
    {
        public string name { get; set; }
        public string number { get; set; }
        public string participants { get; set; }
        public string admins { get; set; }
        public string type { get; set; }
        [ScriptIgnore]
        public Image foto { get; set; }
        public string url { get; set; }

        /// <summary>
        /// Ordinal compare by name, so uppercase names sort ahead of lowercase; a null other
        /// returns 1 and sorts first.
        /// </summary>
        public int CompareTo(ModelGroups other)
        {
            if (other == null) return 1;
            return string.Compare(name, other.name, StringComparison.Ordinal);
        }
    }
}
