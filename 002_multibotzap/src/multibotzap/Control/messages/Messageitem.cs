/*
 * Edits one message: a rich text box for the text, a variable picker, and checkboxes for simulated
 * typing, spintax and link preview. Each instance is built for one host, a MessagesLayout,
 * SDControlFrame or TemplateControl. The host supplies the variable list and is asked to remove
 * this item when the trash icon is clicked. The formatting buttons and the variable combo both
 * edit respostaTextEdit at its caret or selection. The typing checkbox writes straight into the
 * ModelSimulator held in Simulator.
 */
using multibotzap.Classes;
using multibotzap.Control.sender;
using multibotzap.Grafics;
using multibotzap.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using zalnoto.Constants;
using zalnoto.Control;

namespace multibotzap.Control.messages
{
    public partial class Messageitem : UserControl
    {
        /// <summary>
        /// Only one of these three host fields is set per instance, by whichever constructor ran;
        /// closeflow_Click picks the first non-null one.
        /// </summary>
        private MessagesLayout layoutMessage;
        private SDControlFrame SenderControl;
        private TemplateControl templateControl;
        private ModelSimulator _simulator;
        public string nameClass = "Messageitem";
        private bool gptinitialize = true;

        /// <summary>
        /// Besides the host, this constructor gives the item a fresh ModelSimulator; going through
        /// the Simulator setter also syncs checkSimulatorWrite to its Writing flag.
        /// </summary>
        public Messageitem(MessagesLayout messagesLayout)
        {
            InitializeComponent();
            this.layoutMessage = messagesLayout;
            if (Simulator == null)
            {
                Simulator = new ModelSimulator();
            }
            cbVariable.DataSource = layoutMessage.getCbVariables(this);
        }

        public Messageitem(SDControlFrame senderControl)
        {
            InitializeComponent();
            this.SenderControl = senderControl;
            respostaTextEdit.PlaceholderText = "Escreva o texto";
            cbVariable.DataSource = SenderControl.getCbVariables(this);
        }

        public Messageitem(TemplateControl templateControl)
        {
            InitializeComponent();
            this.templateControl = templateControl;
            respostaTextEdit.PlaceholderText = "Escreva o texto";
            cbVariable.DataSource = templateControl.getCbVariables(this);
        }

        /// <summary>
        /// The setter turns literal backslash-n pairs into line breaks, but the getter returns the
        /// box text as is, so a read after a write holds real newlines.
        /// </summary>
        public string Resposta
        {
            get => respostaTextEdit.Text;
            set => respostaTextEdit.Text = formatMessage(value);
        }

        public bool LinkPreview
        {
            get => checkLinkPreview.Checked;
            set => checkLinkPreview.Checked = value;
        }

        /// <summary>
        /// The getter casts every combo item to string, so the list assigned here must hold strings
        /// or reading it throws InvalidCastException.
        /// </summary>
        public List<string> VariablesList
        {
            get => new List<string>(cbVariable.Items.Cast<string>());
            set => cbVariable.DataSource = value;
        }

        /// <summary>
        /// Replaces the two-character sequence backslash-n, not a real newline: "Oi\nTudo" typed
        /// that way becomes two lines.
        /// </summary>
        public string formatMessage(string message)
        {
            return message.Replace(@"\n", Environment.NewLine);
        }

        /// <summary>
        /// The emoji symbol presses Win+Period through InputSimulator, which opens the Windows
        /// emoji panel with focus on the message box. Any other symbol needs a selection, and the
        /// user is told to select text when there is none.
        /// </summary>
        public void textStyle(string simbol, RichTextBox messagetext)
        {
            if (simbol.Equals("😀"))
            {
                try
                {
                    respostaTextEdit.Focus();
                    var simulator = new WindowsInput.InputSimulator();
                    simulator.Keyboard.ModifiedKeyStroke(WindowsInput.Native.VirtualKeyCode.LWIN, WindowsInput.Native.VirtualKeyCode.OEM_PERIOD);
                }
                catch (Exception ex)
                {
                    ConstantsCtr.ErrorMessage(nameClass, ex);
                }
            }
            else
            if (messagetext.SelectedText.Length > 0)
            {
                var txtSeleted = messagetext.SelectedText;
                var conv = simbol;
                // Only the selected text is wrapped, not other occurrences of it.
                // Selecting the first "oi" with "*" turns "oi oi" into "*oi* oi".
                messagetext.SelectedText = conv + txtSeleted + conv;
            }
            else
            {
                ConstantsCtr.Caixa("Selecione o texto!", null, MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }

        private void checkSimulatorWrite_CheckedChanged(object sender, EventArgs e)
        {
            Simulator.Writing = checkSimulatorWrite.Checked;
        }

        /// <summary>
        /// The value must not be null, because the setter reads its Writing flag to set the
        /// checkbox.
        /// </summary>
        public ModelSimulator Simulator
        {
            get => _simulator;
            set
            {
                _simulator = value;
                checkSimulatorWrite.Checked = Simulator.Writing;
            }
        }

        public bool ActiveSpinning { get => checkSpinning.Checked; set => checkSpinning.Checked = value; }

        private void setToolTip(System.Windows.Forms.Control control, string text)
        {
            new ToolTip { ShowAlways = true }.SetToolTip(control, text);
        }

        private void closeflow_Click(object sender, EventArgs e)
        {
            if (layoutMessage != null)
            {
                layoutMessage.removeFlow(this);
            }
            else
            if (SenderControl != null)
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
        /// Unchecks each box in the list whose Name differs from the given box, and only when the
        /// given box is checked.
        /// </summary>
        public void resetbuttons(CheckBox checkBox)
        {
            var elementos = new[] { checkSpinning }.ToList();
            if (checkBox.Checked)
                foreach (CheckBox item in elementos)
                {
                    if (checkBox.Name != item.Name)
                        item.Checked = false;
                }
        }

        private void personalizeText_CustomizeText(object sender, string symbol)
        {
            textStyle(symbol, respostaTextEdit);
        }

        private void setName_Click(object sender, EventArgs e)
        {
        }

        private void Messageitem_Load(object sender, EventArgs e)
        {
            TextBoxCt.SetPadding(respostaTextEdit, new Padding(4, 4, 4, 4));
        }

        /// <summary>
        /// Assigning ActiveSpinning the value it already has raises no second CheckedChanged, so
        /// this does not loop. The placeholder shows a spintax sample with {a|b} choices while
        /// spinning is on.
        /// </summary>
        private void checkSpinning_CheckedChanged(object sender, EventArgs e)
        {
            resetbuttons(checkSpinning);
            ActiveSpinning = checkSpinning.Checked;
            if (checkSpinning.Checked)
            {
                var sss = "Não {perca tempo|deixe para depois}, {visite|confira} nosso {site|loja} hoje mesmo e faça {excelentes|ótimas} {compras|aquisições}";
                respostaTextEdit.PlaceholderText = sss;
            }
            else
            {
                respostaTextEdit.PlaceholderText = "Mensagem da campanha";
            }
        }

        /// <summary>
        /// Collapsing the selection first makes the pasted text go in at the caret instead of
        /// replacing selected text; an empty clipboard does nothing.
        /// </summary>
        private void addCopyText()
        {
            string textCopied = Clipboard.GetText();
            if (!string.IsNullOrEmpty(textCopied))
            {
                respostaTextEdit.SelectionLength = 0;
                respostaTextEdit.SelectedText = string.Format("{0}", textCopied);
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            addCopyText();
        }

        /// <summary>
        /// Inserts the variable wrapped in double brackets at the caret, so "nome" becomes
        /// "[[nome]]".
        /// </summary>
        public void setVariable(string variable)
        {
            if (!string.IsNullOrEmpty(variable))
            {
                respostaTextEdit.SelectionLength = 0;
                respostaTextEdit.SelectedText = string.Format("{0}", $"[[{variable}]]");
            }
        }

        /// <summary>
        /// The "[ Nada Selecionado ]" entry is a placeholder and inserts nothing.
        /// </summary>
        private void cbMessageSelectVariable_SelectedIndexChanged(object sender, EventArgs e)
        {
            string valor = cbVariable.SelectedItem.ToString();
            if (!string.IsNullOrEmpty(valor) && valor != "[ Nada Selecionado ]")
            {
                setVariable(valor);
            }
        }

        private void OnCheckMouseEnter(object sender, EventArgs e)
        {
            if (sender is CheckBox check)
            {
                check.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            }
        }

        /// <summary>
        /// Restores the color the designer gives these checkboxes.
        /// </summary>
        private void OnCheckMouseLeave(object sender, EventArgs e)
        {
            if (sender is CheckBox check)
            {
                check.ForeColor = System.Drawing.Color.FromArgb(185, 195, 210);
            }
        }

        private void OnDeleteMouseEnter(object sender, EventArgs e)
        {
            if (sender is PictureBox pic)
            {
                pic.BackColor = System.Drawing.Color.FromArgb(239, 68, 68);
            }
        }

        /// <summary>
        /// Clears the red hover background back to the designer's transparent one.
        /// </summary>
        private void OnDeleteMouseLeave(object sender, EventArgs e)
        {
            if (sender is PictureBox pic)
            {
                pic.BackColor = System.Drawing.Color.Transparent;
            }
        }
    }
}
