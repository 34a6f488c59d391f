/*
 * Same shape as ModelTags: Color, integer Type and Name, for layouts.
 */
using System.Drawing;

namespace multibotzap.Model
{
    public class ModelTagsLayout
    {
        public Color Color { get; set; }
        public int Type { get; set; }
        public string Name { get; set; }
    }
}
