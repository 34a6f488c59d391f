/*
 * The media and message delays for one kind of reply.
 */
namespace zalnoto.Model
{
    public class TypeMessage
    {
        public int MediaDelay { get; set; }
        public int MessageDelay { get; set; }
    }
}
