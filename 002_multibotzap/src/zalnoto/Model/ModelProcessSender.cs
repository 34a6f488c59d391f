/*
 * Declares a class with no members; it carries no data.
 */
namespace zalnoto.Model
{
    public class ModelProcessSender
    {
    }
}
