/*
 * Gives panels a dark background by default, and its factories return fixed-size panels: a main
 * panel with white text and three lighter inner panels. In those three, the initializer's
 * BackColor overrides the constructor's darker one.
 */
using System.Drawing;
using System.Windows.Forms;

namespace multibotzap.Grafics
{
    public class CustomPanel : System.Windows.Forms.Panel
    {
        public CustomPanel()
        {
            BackColor = System.Drawing.Color.FromArgb(45, 54, 77);
        }

        public static CustomPanel CreateMainPanel() => new CustomPanel
        {
            Size = new Size(450, 522),
            ForeColor = System.Drawing.Color.White
        };

        public static CustomPanel CreateContentPanel() => new CustomPanel
        {
            BackColor = System.Drawing.Color.FromArgb(64, 74, 101),
            Size = new Size(384, 65)
        };

        /// <summary>
        /// This is the only factory that sets a margin (10 pixels on each side), and the margin
        /// applies only when the parent layout honors Margin.
        /// </summary>
        public static CustomPanel CreateUpdatePanel() => new CustomPanel
        {
            BackColor = System.Drawing.Color.FromArgb(64, 74, 101),
            Size = new Size(275, 132),
            Margin = new Padding(10, 10, 10, 10)
        };

        public static CustomPanel CreateOptionPanel() => new CustomPanel
        {
            BackColor = System.Drawing.Color.FromArgb(64, 74, 101),
            Size = new Size(382, 46)
        };
    }
}
