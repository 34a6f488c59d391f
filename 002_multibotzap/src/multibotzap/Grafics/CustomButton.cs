using System.Windows.Forms;

namespace multibotzap.Grafics
{
    /// <summary>
    /// Flat button of the old settings kit (white Tahoma text on the base colour 45, 54, 77), the
    /// type built by the CustomButtonX factories.
    /// </summary>
    public class CustomButton : System.Windows.Forms.Button
    {
        public CustomButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            BackColor = System.Drawing.Color.FromArgb(45, 54, 77);
            ForeColor = System.Drawing.Color.White;
            Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            Cursor = Cursors.Hand;
            UseVisualStyleBackColor = false;
        }
    }
}
