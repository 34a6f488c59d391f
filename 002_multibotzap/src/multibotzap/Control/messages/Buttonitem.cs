using multibotzap.Classes;
using multibotzap.Control.sender;
using System;
using System.Windows.Forms;
using zalnoto.Control;
using zalnoto.Model;

namespace multibotzap.Control.messages
{
    /// <summary>
    /// Button layout step, always placed right after the Messageitem whose text becomes the body.
    /// Type 0 is one URL button (Button1 label, Button2 URL), 1 is one phone button (Button1
    /// label, Button2 number) and 2 is up to three reply buttons (Button1 to Button3).
    /// </summary>
    public partial class Buttonitem : UserControl
    {
        private readonly MessagesLayout layoutMessage;
        private readonly SDControlFrame senderControl;

        public Buttonitem(MessagesLayout messagesLayout)
        {
            InitializeComponent();
            layoutMessage = messagesLayout;
            cbTypeButton.SelectedIndex = 0;
        }

        public Buttonitem(SDControlFrame senderControl)
        {
            InitializeComponent();
            this.senderControl = senderControl;
            cbTypeButton.SelectedIndex = 0;
        }

        /// <summary>
        /// Each get builds a new layout from the controls, so the texts are never null. Only a
        /// checked layout is sent or validated.
        /// </summary>
        public ModelButtonLayout ModelButtonLayout
        {
            get => new ModelButtonLayout
            {
                checkedvalue = checkActiveButtons.Checked,
                indice = cbTypeButton.SelectedIndex,
                Button1 = txtButton1.Text,
                Button2 = txtButton2.Text,
                Button3 = txtButton3.Text
            };
            set
            {
                checkActiveButtons.Checked = value.checkedvalue;
                cbTypeButton.SelectedIndex = value.indice;
                txtButton1.Text = value.Button1;
                txtButton2.Text = value.Button2;
                txtButton3.Text = value.Button3;
            }
        }

        /// <summary>
        /// Sets the placeholders for the chosen type; the third field is used only by replies.
        /// </summary>
        private void cbTypeButton_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbTypeButton.SelectedIndex)
            {
                case 0:
                    txtButton1.PlaceholderText = "Texto do botão";
                    txtButton2.PlaceholderText = "Link (https://...)";
                    break;
                case 1:
                    txtButton1.PlaceholderText = "Texto do botão";
                    txtButton2.PlaceholderText = "Telefone (5511999999999)";
                    break;
                default:
                    txtButton1.PlaceholderText = "Resposta 1";
                    txtButton2.PlaceholderText = "Resposta 2";
                    break;
            }
            txtButton3.Visible = cbTypeButton.SelectedIndex == 2;
        }

        private void closeflow_Click(object sender, EventArgs e)
        {
            if (layoutMessage != null)
            {
                layoutMessage.removeFlow(this);
            }
            else
            {
                senderControl.removeFlow(this);
            }
            this.Invalidate();
        }

        private void Buttonitem_Load(object sender, EventArgs e)
        {
            TextBoxCt.SetPadding(txtButton1, new Padding(4, 4, 4, 4));
            TextBoxCt.SetPadding(txtButton2, new Padding(4, 4, 4, 4));
            TextBoxCt.SetPadding(txtButton3, new Padding(4, 4, 4, 4));
        }
    }
}
