/*
 * Holds one message text in a notification list owned by a NotifyControl. The Nome button inserts
 * a [[name]] placeholder at the caret. The emoji button focuses the text box and presses
 * Win+Period so the system emoji panel types into it. The trash icon asks the owner to remove this
 * card.
 */
using System;
using System.Windows.Forms;
using zalnoto.Grafics;
using WindowsInput;
using WindowsInput.Native;
using multibotzap.Classes;

namespace multibotzap.Control.notify
{
    public partial class NotifyMessageitem : UserControl
    {
        public NotifyControl notifyControl;

        public string nameClass = "NotifyMessageitem";

        public NotifyMessageitem(NotifyControl notifyControl)
        {
            InitializeComponent();
            this.notifyControl = notifyControl;
        }

        public string Message
        {
            get => messageDirectText.Text;
            set => messageDirectText.Text = value;
        }

        private void closeflow_Click(object sender, EventArgs e)
        {
            if (notifyControl != null)
            {
                notifyControl.removeFlow(this);
            }

            this.Invalidate();
        }

        private void Messageitem_Load(object sender, EventArgs e)
        {
            TextBoxCt.SetPadding(messageDirectText, new Padding(4, 4, 4, 4));
        }

        private void btnEmogi_Click(object sender, EventArgs e)
        {
            try
            {
                // Focus has to move to the text box first, so that the emoji panel opened by the
                // keystroke inserts into this box and not into the button.
                messageDirectText.Focus();

                var sim = new InputSimulator();
                sim.Keyboard.ModifiedKeyStroke(VirtualKeyCode.LWIN, VirtualKeyCode.OEM_PERIOD);
            }
            catch (Exception c)
            {
                zalnoto.Constants.ConstantsCtr.ErrorMessage(nameClass, c);
            }
        }

        private void btnNameMessage_Click(object sender, EventArgs e)
        {
            setVariable("name");
        }

        public void setVariable(string variable)
        {
            if (!string.IsNullOrEmpty(variable))
            {
                // Collapsing the selection makes the next assignment insert at the caret instead
                // of replacing selected text. With "Olá " and the caret at the end, the result is
                // "Olá [[name]]". Null or empty input inserts nothing.
                this.messageDirectText.SelectionLength = 0;
                this.messageDirectText.SelectedText = string.Format("{0}", "[[" + variable + "]]");
            }
        }
    }
}
