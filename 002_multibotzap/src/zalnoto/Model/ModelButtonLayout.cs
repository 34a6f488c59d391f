/*
 * Button settings: a checked flag, an index and up to three button labels.
 */
namespace zalnoto.Model
{
    public class ModelButtonLayout
    {
        public bool checkedvalue { get; set; }
        public int indice { get; set; }
        public string Button1 { get; set; }
        public string Button2 { get; set; }
        public string Button3 { get; set; }
    }
}
