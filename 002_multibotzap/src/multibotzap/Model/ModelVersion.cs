/*
 * Version JSON shape: a multibotzap object holding a version string.
 */
namespace multibotzap.Model
{
    public class ModelVersion
    {
        public MultiBotZap multibotzap { get; set; }
    }

    public class MultiBotZap
    {
        public string version { get; set; }
    }
}
