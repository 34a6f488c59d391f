/*
 * Identifies a robot by its numeric Id alone.
 */
namespace zalnoto.Model
{
    public class ModelBots
    {
        public int Id { get; set; }
    }
}
