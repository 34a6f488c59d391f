/*
 * Builds white, centered Tahoma labels, with factories for title, section, help and version text.
 * Each factory's initializer runs after the constructor, so it replaces the font, color or
 * alignment wherever it sets one.
 */
using System.Drawing;
using System.Windows.Forms;

namespace multibotzap.Grafics
{
    public class CustomLabel : Label
    {
        public CustomLabel()
        {
            ForeColor = System.Drawing.Color.White;
            Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            TextAlign = ContentAlignment.MiddleCenter;
        }

        public static CustomLabel CreateTitleLabel(string text) => new CustomLabel
        {
            Text = text,
            Size = new Size(215, 19)
        };

        public static CustomLabel CreateSectionLabel(string text) => new CustomLabel
        {
            Text = text,
            Size = new Size(117, 19)
        };

        /// <summary>
        /// AutoSize lets this label grow to fit its text. The title and section labels keep their
        /// fixed 215×19 and 117×19 sizes whatever the text length.
        /// </summary>
        public static CustomLabel CreateHelpLabel(string text) => new CustomLabel
        {
            Text = text,
            Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point),
            ForeColor = System.Drawing.Color.DarkGray,
            AutoSize = true
        };

        /// <summary>
        /// The 115-pixel side margins take effect only when the parent's layout honors Margin, as a
        /// FlowLayoutPanel does.
        /// </summary>
        public static CustomLabel CreateVersionLabel(string version) => new CustomLabel
        {
            Text = version,
            Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular),
            TextAlign = ContentAlignment.MiddleCenter,
            AutoSize = true,
            Margin = new Padding(115, 9, 115, 9)
        };
    }
}
