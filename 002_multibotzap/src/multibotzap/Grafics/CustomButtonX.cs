/*
 * The constructor gives the button a flat, borderless look with an RGB(255, 102, 0) fill and white
 * Segoe UI text. The two static factories instead build CustomButton instances with preset
 * settings: a large Tahoma one, and a 69×23 one labeled "SALVAR".
 */
using System.Drawing;
using System.Windows.Forms;
namespace multibotzap.Grafics
{
    public class CustomButtonX : System.Windows.Forms.Button
    {
        public CustomButtonX()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            ForeColor = System.Drawing.Color.White;
            Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            // False makes the button paint its BackColor instead of the visual-style background.
            UseVisualStyleBackColor = false;
        }
          
        public static CustomButton CreateLargeButton() => new CustomButton
        {
            Font = new System.Drawing.Font("Tahoma", 12F),
            Margin = new Padding(10, 10, 10, 10),
            Size = new Size(255, 49)
        };

        public static CustomButton CreateActionButton() => new CustomButton
        {
            Size = new Size(69, 23),
            Text = "SALVAR",
            Margin = new Padding(0, 0, 0, 0)
        };
    }
}
