/*
 * Pairs an integer Id with a Variable string for layout storage.
 */
namespace multibotzap.Model
{
    public class ModelStorageLayout
    {
        public int Id { get; set; }
        public string Variable { get; set; }
    }
}
