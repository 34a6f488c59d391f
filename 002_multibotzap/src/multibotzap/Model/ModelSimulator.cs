/*
 * Simulator flags for Writing and Recording, both false by default.
 */
namespace multibotzap.Model
{
    public class ModelSimulator
    {
        public bool Writing { get; set; }
        public bool Recording { get; set; }
    }
}
