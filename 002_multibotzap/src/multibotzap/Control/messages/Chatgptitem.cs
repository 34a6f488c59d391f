/*
 * A WinForms card for a Chat GPT step holds an instruction editor, two mode check boxes and a
 * variable picker. Its owner is a MessagesLayout, an SDControlFrame or a TemplateControl, set by
 * whichever constructor ran. That owner supplies the variable list and removes the card when the
 * trash icon is clicked. Picking a variable inserts it into the editor as [[name]] at the caret,
 * and setOrGetItemGpt reads or writes the whole state as a ModelGpt.
 */
using multibotzap.Classes;
using multibotzap.Grafics;
using multibotzap.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using zalnoto.Constants;
using zalnoto.Control;

namespace multibotzap.Control.messages
{
    public partial class Chatgptitem : UserControl
    {
        private MessagesLayout layoutMessage;
        private multibotzap.Control.sender.SDControlFrame SenderControl;
        private TemplateControl templateControl;
        public string nameClass = "Messageitem";
        private bool gptinitialize = true;
        /// <summary>
        /// This is the only constructor that keeps both mode check boxes visible. The variable list
        /// is bound here and bound again in Messageitem_Load.
        /// </summary>
        public Chatgptitem(MessagesLayout messagesLayout)
        {
            InitializeComponent();
            this.layoutMessage = messagesLayout;
            if (setOrGetItemGpt == null)
            {
                setOrGetItemGpt = new ModelGpt()
                {
                    checkTextIntruction = true,
                    checkTextDirect = false,
                    InstructionText = string.Empty
                };
            }
            cbVariable.DataSource = layoutMessage.getCbVariables(this);
        }

        /// <summary>
        /// For sender and template hosts both mode check boxes are hidden, so the user can change
        /// only the instruction text and insert variables.
        /// </summary>
        public Chatgptitem(multibotzap.Control.sender.SDControlFrame senderControl)
        {
            InitializeComponent();
            this.SenderControl = senderControl;
            checkGptInstruction.Visible = false;
            checkGptResponseDirect.Visible = false;
            cbVariable.DataSource = this.SenderControl.getCbVariables(this);
        }
        public Chatgptitem(TemplateControl templateControl)
        {
            InitializeComponent();
            this.templateControl = templateControl;
            checkGptInstruction.Visible = false;
            checkGptResponseDirect.Visible = false;
            cbVariable.DataSource = this.templateControl.getCbVariables(this);
        }
        /// <summary>
        /// The getter returns a new list copied from the combo items, each cast to string, so a
        /// non-string item throws InvalidCastException. The setter rebinds the combo.
        /// </summary>
        public List<string> VariablesList
        {
            get { return new List<string>(cbVariable.Items.Cast<string>()); }
            set { cbVariable.DataSource = value; }
        }
        /// <summary>
        /// The getter builds a fresh snapshot of the controls on each call, so changing the
        /// returned object does not change the card. In the setter, each assignment that changes a
        /// box raises CheckedChanged, and a null value throws. Example with both flags true:
        /// checking direct unchecks instruction, then checking instruction unchecks direct, so only
        /// instruction stays checked and the editor ends enabled.
        /// </summary>
        public ModelGpt setOrGetItemGpt
        {
            get
            {
                ModelGpt itemGpt = new ModelGpt()
                {
                    checkTextDirect = checkGptResponseDirect.Checked,
                    checkTextIntruction = checkGptInstruction.Checked,
                    InstructionText = instructionTextEdit.Text
                };
                return itemGpt;
            }
            set
            {
                checkGptResponseDirect.Checked = value.checkTextDirect;
                checkGptInstruction.Checked = value.checkTextIntruction;
                instructionTextEdit.Text = value.InstructionText;
            }
        }
        /// <summary>
        /// Each literal two-character sequence of backslash and n becomes Environment.NewLine. For
        /// example, the four characters a, backslash, n, b become a, a line break, b.
        /// </summary>
        public string formatMessage(string message)
        {
            return message.Replace(@"\n", Environment.NewLine);
        }

        /// <summary>
        /// A new ToolTip is created on each call, with ShowAlways so it appears even when the form
        /// is not active.
        /// </summary>
        private void setToolTip(System.Windows.Forms.Control control, string text)
        {
            ToolTip toolTip = new ToolTip
            {
                ShowAlways = true
            };
            toolTip.SetToolTip(control, text);
        }

        private void closeflow_Click(object sender, EventArgs e)
        {
            // Removes through the message layout when one is set, otherwise through the sender
            // or template owner.
            if (layoutMessage != null)
            {
                layoutMessage.removeFlow(this);
            }
            else if (SenderControl != null)
            {
                SenderControl.removeFlow(this);
            }
            else
            {
                templateControl.removeFlow(this);
            }
            this.Invalidate();
        }
            /// <summary>
            /// The two boxes act like radio buttons without forcing a choice. Checking one unchecks
            /// the other, while unchecking does nothing, so both can end up clear.
            /// </summary>
            public void resetbuttons(CheckBox checkBox)
        {
            CheckBox[] check = new CheckBox[] { checkGptInstruction, checkGptResponseDirect };
            if (checkBox.Checked)
            {

                foreach (CheckBox checkv in check)
                {
                    if (checkBox.Name != checkv.Name)
                    {
                        checkv.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// The editor gets 4 pixels of padding on each side, and the variable list is read again at
        /// load from the owner, in the same owner order as closeflow_Click.
        /// </summary>
        private void Messageitem_Load(object sender, EventArgs e)
        {
            TextBoxCt.SetPadding(instructionTextEdit, new Padding(4, 4, 4, 4));
            if(layoutMessage != null) {
                this.cbVariable.DataSource = layoutMessage.getCbVariables(this);
            } else
            {
                this.cbVariable.DataSource = SenderControl != null ? SenderControl.getCbVariables(this) : templateControl.getCbVariables(this);
            }
        }
        /// <summary>
        /// Clipboard text is inserted at the caret, because SelectionLength 0 leaves no selection
        /// to replace. An empty clipboard leaves the editor unchanged.
        /// </summary>
        private void addCopyText()
        {
            string getCilpString = Clipboard.GetText();
            if (!string.IsNullOrEmpty(getCilpString))
            {
                instructionTextEdit.SelectionLength = 0;
                instructionTextEdit.SelectedText = $"{getCilpString}";
            }
        }
        private void btnCopy_Click(object sender, EventArgs e)
        {
            addCopyText();
        }
        /// <summary>
        /// The name is wrapped in double brackets at the caret, so nome becomes [[nome]]. Null or
        /// empty names are ignored.
        /// </summary>
        public void setVariable(string variable)
        {
            if (!string.IsNullOrEmpty(variable))
            {
                instructionTextEdit.SelectionLength = 0;
                instructionTextEdit.SelectedText = $"{"[["+ variable + "]]"}";
            }
        }

        private void checkGptInstruction_CheckedChanged(object sender, EventArgs e)
        {
            resetbuttons((CheckBox)sender);
            instructionTextEdit.Enabled = true;
        }

        /// <summary>
        /// resetbuttons runs before Enabled is set because unchecking the other box fires that
        /// box's handler first. Example: checking direct unchecks instruction, whose handler
        /// enables the editor, and then this line disables it, so the last write wins.
        /// </summary>
        private void checkGptResponseDirect_CheckedChanged(object sender, EventArgs e)
        {
            resetbuttons((CheckBox)sender);
            instructionTextEdit.Enabled = false;
        }

        /// <summary>
        /// Every selection other than the placeholder entry [ Nada Selecionado ] is inserted into
        /// the instruction text.
        /// </summary>
        private void cbVariable_SelectedIndexChanged(object sender, EventArgs e)
        {
            string text = cbVariable.SelectedItem.ToString();

            if (!string.IsNullOrEmpty(text))
            {
                if(text != "[ Nada Selecionado ]")
                setVariable(text);
            }
        }
    }
}
