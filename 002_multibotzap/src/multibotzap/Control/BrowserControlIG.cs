using System.Windows.Forms;

namespace multibotzap.Control
{
    /// <summary>
    /// Navegador do Instagram de uma tarefa, achado pelo Id nas abas de ConstantsBrowserIG.
    /// </summary>
    public class BrowserControlIG : UserControl
    {
        public int Id { get; set; }
        public bool wpconnection { get; set; }
        public bool stateconnection { get; set; }
    }
}
