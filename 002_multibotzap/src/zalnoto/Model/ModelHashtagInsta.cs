/*
 * Holds a single status string and nothing else.
 */
namespace zalnoto.Model
{
    public class ModelHashtagInsta
    {
        public string status { get; set; }
    }
}
