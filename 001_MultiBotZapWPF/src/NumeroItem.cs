/*
 * Plain holder of two strings, Numero and Bonito, without logic.
 */
namespace MultiBotZap.WPF
{
    public class NumeroItem
    {
        public string Numero { get; set; }

        public string Bonito { get; set; }
    }
}
