/*
 * Pairs a state string with a WinForms tab page.
 */
using System.Windows.Forms;

namespace zalnoto.Model
{
    public class ModelBrowserState
    {
        public string State { get; set; }
        public TabPage tabpage { get; set; }
    }
}
