/*
 * Holds a single status string and nothing else.
 */
namespace zalnoto.Model
{
    public class ModelFollowersInsta
    {
        public string status { get; set; }
    }
}
