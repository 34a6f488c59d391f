using System;
using System.Windows.Forms;
using System.Drawing;
using multibotzap.Properties;

namespace multibotzap.Grafics
{
    /// <summary>
    /// Shows a pencil icon while disabled. Clicking it enables editing until focus leaves or Enter
    /// is pressed.
    /// </summary>
    public class CustomRichTextBox : RichTextBox
    {

        private PictureBox editButton;
        private bool isEditingEnabled;

        public CustomRichTextBox()
        {
            // Initialize the custom button (lápis icon)
            editButton = new PictureBox
            {
                Image = Resources.editorzp,
                SizeMode = PictureBoxSizeMode.AutoSize,
                Visible = false,
                Cursor = Cursors.Hand
            };

            // Add the button to the control
            this.Controls.Add(editButton);
            // Width here is still the default. OnSizeChanged moves the icon when the real size is
            // set, keeping a 5-pixel inset from the top right.
            editButton.Location = new Point(this.Width - editButton.Width - 5, 5);  // Adjust position

            // A disabled control disables its children too, so the icon is hosted by the parent
            // to stay clickable while this box is disabled.
            this.ParentChanged += (sender, args) =>
            {
                (this.Parent ?? (System.Windows.Forms.Control)this).Controls.Add(editButton);
                editButton.BringToFront();
                PositionEditButton();
            };
            this.LocationChanged += (sender, args) => PositionEditButton();

            // Event to handle the button click
            editButton.Click += (sender, args) =>
            {
                // The flag is set before enabling, so the EnabledChanged handler hides the icon
                // instead of showing it.
                isEditingEnabled = true;
                editButton.Visible = false;
                this.Enabled = true;  // Enable the RichTextBox for editing
                this.SelectAll();     // Select all text for easier editing
                this.Focus();         // Focus the RichTextBox for editing
            };

            // Event to disable editing and show the button again when clicking outside
            this.LostFocus += (sender, args) =>
            {
                if (isEditingEnabled)
                {
                    // The flag is cleared before disabling, so EnabledChanged shows the icon
                    // again.
                    isEditingEnabled = false;  // Disable editing mode
                    editButton.Visible = true; // Show the edit button again
                    this.Enabled = false;      // Disable the RichTextBox
                }
            };

            // Event to handle pressing Enter to save text and hide button
            this.KeyDown += (sender, args) =>
            {
                // Disabling here moves focus away. LostFocus then finds the flag already cleared
                // and does nothing.
                if (isEditingEnabled && args.KeyCode == Keys.Enter)
                {
                    isEditingEnabled = false;  // Save and disable editing mode
                    editButton.Visible = true; // Show the edit button again
                    this.Enabled = false;      // Disable the RichTextBox
                }
            };

            this.EnabledChanged += (sender, args) =>
            {
                // The icon appears only when the box is disabled outside edit mode, so the host
                // disabling the box is what first shows it.
                if (!this.Enabled && !isEditingEnabled)
                {
                    editButton.Visible = true;  // Restore button visibility
                }
                else
                {
                    editButton.Visible = false; // Hide button when enabled
                }
            };

        }

        // Handle size changes to keep the button positioned correctly
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            PositionEditButton();
        }

        // Places the icon at the top right of this box, in the coordinates of whichever control hosts it
        private void PositionEditButton()
        {
            Point origin = editButton.Parent == this ? Point.Empty : this.Location;
            editButton.Location = new Point(origin.X + this.Width - editButton.Width - 5, origin.Y + 5);
        }
    }
}
