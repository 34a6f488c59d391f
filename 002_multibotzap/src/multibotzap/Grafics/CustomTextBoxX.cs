/*
 * Single-line text box with a flat border, centered Tahoma text, a fixed 372×23 size and a 6-pixel
 * margin.
 */
using System.Drawing;
using System.Windows.Forms;

namespace multibotzap.Grafics
{
    public class CustomTextBoxX : TextBox
    {
        public CustomTextBoxX()
        {
            BorderStyle = BorderStyle.FixedSingle;
            Font = new System.Drawing.Font("Tahoma", 9.75F);
            TextAlign = HorizontalAlignment.Center;
            Size = new Size(372, 23);
            Margin = new Padding(6);
        }
    }
}
