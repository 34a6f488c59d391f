/*
 * Shares one static tab control, a tab page collection and a string across the program; only the
 * tab control is created here.
 */
using System.Windows.Forms;

namespace zalnoto.Constants
{
    public static class ConstantsBrowser
    {
        public static TabControl tabControl = new TabControl();
        public static TabControl.TabPageCollection tabPages { get; set; }
        public static string documentlicencing { get; set; }
    }
}
