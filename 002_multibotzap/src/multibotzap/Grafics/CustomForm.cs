/*
 * Holds styled subclasses of group box, tab control, flow panel, checkbox, combo box and track
 * bar. Each constructor applies shared defaults. The static factories use object initializers,
 * which run after the constructor, so any Size, Text, Font or Padding set in a factory replaces
 * the constructor's value.
 */
using System.Drawing;
using System.Windows.Forms;

namespace multibotzap.Grafics
{
    public class CustomGroupBox : System.Windows.Forms.GroupBox
    {
        public CustomGroupBox()
        {
            FlatStyle = FlatStyle.Flat;
            Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            ForeColor = System.Drawing.Color.White;
            Margin = new Padding(30, 3, 30, 3);
        }

        /// <summary>
        /// Width and height default to 396×98; CreateSettingsGroup("X", 200) yields a box 200 wide
        /// and 98 high.
        /// </summary>
        public static CustomGroupBox CreateSettingsGroup(string title, int width = 396, int height = 98) => new CustomGroupBox
        {
            Text = title,
            Size = new Size(width, height)
        };

        public static CustomGroupBox CreateSupportGroup() => new CustomGroupBox
        {
            Text = "Suporte",
            Size = new Size(396, 106)
        };

        public static CustomGroupBox CreateDelayGroup() => new CustomGroupBox
        {
            Text = "Delay de resposta em ( segundos )",
            Padding = new Padding(0, 0, 0, 0),
            Size = new Size(345, 226)
        };
    }

    public class CustomTabControlX : TabControl
    {
        public CustomTabControlX()
        {
            Font = new System.Drawing.Font("Tahoma", 9.75F);
            Size = new Size(346, 255);
            Margin = new Padding(51, 3, 51, 3);
        }

        /// <summary>
        /// Returns a plain TabPage rather than a subclass, with the same dark background that
        /// CustomPanel uses.
        /// </summary>
        public static TabPage CreateTabPage(string title) => new TabPage
        {
            Text = title,
            BackColor = System.Drawing.Color.FromArgb(45, 54, 77),
            Padding = new Padding(3, 3, 3, 3),
            Size = new Size(352, 235)
        };
    }

    public class CustomFlowLayoutPanel : FlowLayoutPanel
    {
        public CustomFlowLayoutPanel()
        {
            BackColor = System.Drawing.Color.White;
            // The default is a white strip 1 pixel high. CreateSeparator(300) replaces only the
            // width, giving 300×1.
            Size = new Size(156, 1);
        }

        public static CustomFlowLayoutPanel CreateSeparator(int width = 156) => new CustomFlowLayoutPanel
        {
            Size = new Size(width, 1)
        };
    }

    public class CustomCheckBox : CheckBox
    {
        public CustomCheckBox()
        {
            Font = new System.Drawing.Font("Tahoma", 9.75F);
            ForeColor = System.Drawing.Color.White;
            // With AutoSize on, the box sizes itself to its text, so a Size set by
            // CreateNotificationCheckBox may not hold.
            AutoSize = true;
            UseVisualStyleBackColor = true;
        }

        public static CustomCheckBox CreateNotificationCheckBox(string text) => new CustomCheckBox
        {
            Text = text,
            Size = new Size(208, 20)
        };
    }

    public class CustomComboBox : System.Windows.Forms.ComboBox
    {
        public CustomComboBox()
        {
            BackColor = System.Drawing.Color.White;
            // With DropDownList the user can only pick from Items and cannot type free text.
            DropDownStyle = ComboBoxStyle.DropDownList;
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            Size = new System.Drawing.Size(132, 25);
        }
    }

    public class CustomTrackBar : TrackBar
    {
        public CustomTrackBar()
        {
            // Minimum stays at its default of 0, so the bar has 21 positions, from 0 through 20.
            Maximum = 20;
            Size = new System.Drawing.Size(339, 45);
        }
    }
}
