using System.Windows.Controls;
using System.Windows.Media;

namespace MultiBotZap.WPF
{
    /// <summary>
    /// Um ícone: o glifo do Text desenhado com a fonte de ícones do Windows (Segoe MDL2 Assets).
    /// Text, Foreground, FontSize e o alinhamento são os do TextBlock.
    /// </summary>
    public class Icone : TextBlock
    {
        private static readonly FontFamily FonteIcones = new FontFamily("Segoe MDL2 Assets");

        public Icone()
        {
            FontFamily = FonteIcones;
        }
    }
}
