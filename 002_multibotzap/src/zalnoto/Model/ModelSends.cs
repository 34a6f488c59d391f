/*
 * Two flags saying whether a rule applies to contacts and to groups.
 */
namespace zalnoto.Model
{
    public class ModelSends
    {
        public bool Contacts { get; set; }
        public bool Groups { get; set; }
    }
}
