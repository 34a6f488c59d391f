/*
 * Shares one static WinForms tab control and a settable tab-page collection across the program.
 */
using System.Windows.Forms;

namespace multibotzap.Constants
{
    public class ConstantsBrowserIG
    {
        public static TabControl tabControl = new TabControl();
        public static TabControl.TabPageCollection tabPages { get; set; }
    }
}
