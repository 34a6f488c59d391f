/*
 * Sets up one tag step in a message flow from three inputs: a color picked by clicking the round
 * image, an add or remove action from the combo box, and the tag name. TagSetColor reads and
 * writes all three together as one ModelTags. The trash icon asks the owning layout to remove this
 * card.
 */
using multibotzap.Classes;
using zalnoto.Control;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using zalnoto.Grafics;

namespace multibotzap.Control.messages
{
    public partial class Tagsitem : UserControl
    {
        MessagesLayout layoutMessage;

        private Dictionary<CheckBox, string> listCheckBox;

        public Tagsitem(MessagesLayout messagesLayout)
        {
            InitializeComponent();
            layoutMessage = messagesLayout;

            if (TagSetColor == null)
            {
                TagSetColor = new Model.ModelTags();
            }
        }

        public Model.ModelTags TagSetColor
        {
            // Builds a new ModelTags from the controls on every read, so edits to a returned
            // object never reach the card; assign the object back to apply them. Type is -1 while
            // no action is chosen.
            get =>
                new Model.ModelTags
                {
                    Color = picImageTag.BackColor,
                    Type = cbActionTagSelect.SelectedIndex,
                    Name = txtEditorStorage.Text
                };

            set
            {
                // A null value leaves the controls unchanged.
                if (value != null)
                {
                    picImageTag.BackColor = value.Color;
                    // The combo box holds two items, so Type must be -1, 0 or 1; any other value
                    // makes the assignment throw ArgumentOutOfRangeException.
                    cbActionTagSelect.SelectedIndex = value.Type;
                    txtEditorStorage.Text = value.Name;
                }
            }
        }

        private void closeflow_Click(object sender, EventArgs e)
        {
            if (layoutMessage != null)
            {
                layoutMessage.removeFlow(this);
            }
        }

        private void btnUpdateList_Click(object sender, EventArgs e)
        {

        }

        private void picImageTag_Click_1(object sender, EventArgs e)
        {
            var DialogColorPicker = new ColorDialog();

            // Cancelling the dialog keeps the current color.
            if (DialogColorPicker.ShowDialog() == DialogResult.OK)
            {
                picImageTag.BackColor = DialogColorPicker.Color;
            }
        }

        private void Tagsitem_Load(object sender, EventArgs e)
        {
            TextBoxCt.SetPadding(this.txtEditorStorage, new Padding(4, 4, 4, 4));
        }
    }
}
