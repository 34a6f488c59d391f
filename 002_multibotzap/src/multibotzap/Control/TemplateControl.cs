/*
 * Hosts one template editor: a header with icon buttons and a top-down flow panel holding step
 * controls. Each add button builds a step control, passes it this TemplateControl, appends it to
 * the end of flowMessages and scrolls it into view, so the panel's order is the step order.
 * getCbVariables and removeFlow take one of those step controls and work on its place in the flow.
 * Deleting the whole template is handed to the owning TPControlFrame.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using multibotzap.Classes;
using multibotzap.Control.messages;
using multibotzap.Control.sender;
using multibotzap.Grafics;
using static System.Net.Mime.MediaTypeNames;
using multibotzap.Model;
using Application = System.Windows.Forms.Application;
using zalnoto.Constants;
using multibotzap.Properties;
using System.Security.Policy;

namespace multibotzap.Control
{
    public partial class TemplateControl : UserControl
    {
        /// <summary>
        /// Owner that removes this template when the trash icon is clicked.
        /// </summary>
        public TPControlFrame templateFrame;
        public string _id;
        /// <summary>
        /// Passed to ConstantsCtr.ErrorMessage so error reports name this class.
        /// </summary>
        public string nameClass = "TemplateControl";

        public TemplateControl(TPControlFrame templateFrame)
        {
            InitializeComponent();
            this.templateFrame = templateFrame;
        }

        public string Id
        {
            get { return _id; }
            set
            {
                _id = value;
                // The setter pads the title box and then shows the id as its text.
                TextBoxCt.SetPadding(templateTitle, new Padding(4, 4, 4, 4));
                templateTitle.Text = Id;
            }
        }

        /// <summary>
        /// The getter returns a new list of the flow's UserControl children in display order. The
        /// setter appends the given controls after any existing ones and does not clear the panel
        /// first.
        /// </summary>
        public List<UserControl> FlowMessages { get =>
                flowMessages.Controls
                .OfType<UserControl>()
                .ToList();
            set {
                foreach (var item in value)
                {
                    flowMessages.Controls.Add(item);
                }
            }
        }

        private void removeTemplate_Click(object sender, EventArgs e)
        {
            templateFrame.removeTemplate(this);
        }

        private void btnaddmessage_Click(object sender, EventArgs e)
        {
            var message = new Messageitem(this);
            // Text steps start with the simulator flagged as writing, while media steps are
            // flagged as recording.
            message.Simulator = new ModelSimulator
            {
                Writing = true
            };
            flowMessages.Controls.Add(message);
            flowMessages.ScrollControlIntoView(message);
        }

        /// <summary>
        /// Builds the choices for a step's variable dropdown, always starting with the "[ Nada
        /// Selecionado ]" placeholder. Only Messageitem, Chatgptitem and Apiwbitem steps get more
        /// entries: "Nome" and "Numero", then variables taken from the last ChatGPT, storage and
        /// webhook steps in the whole flow.
        /// </summary>
        public List<string> getCbVariables(UserControl message)
        {
            var index = flowMessages.Controls.IndexOf(message);

            var variables = new List<string>();
            variables.Add("[ Nada Selecionado ]");

            if (message.Name == "Messageitem" || message.Name == "Chatgptitem" || message.Name == "Apiwbitem" )
            {
                variables.AddRange(new string[] { "Nome", "Numero" });

                var gptItens = flowMessages.Controls.OfType<Chatgptitem>()
                    .Where(item => item.Name == "Chatgptitem" && (message.Name == "Messageitem" || message.Name == "Apiwbitem" || message.Name == "Chatgptitem")).ToList();
                // A ChatGPT step asking for its own list skips the last ChatGPT step and uses the
                // one before it. With three ChatGPT steps, Count is 3 and index 1 is taken. With
                // only one, nothing is used.
                Chatgptitem gpt = message is Chatgptitem ? (gptItens.Count > 1 ? gptItens[gptItens.Count - 2] : null) : gptItens.LastOrDefault();
                if(gpt != null)
                {
                    // Either the instruction mode or the direct mode exposes the same
                    // "chatgpt_resposta" variable.
                    if (gpt.setOrGetItemGpt.checkTextIntruction)
                        variables.Add("chatgpt_resposta");
                    else if (gpt.setOrGetItemGpt.checkTextDirect)
                        variables.Add("chatgpt_resposta");
                }

                var stgItens = flowMessages.Controls.OfType<Storageitem>()
                    .Where(item => item.Name == "Storageitem" && (message.Name == "Messageitem" || message.Name == "Chatgptitem" || message.Name == "Apiwbitem")).ToList();
                Storageitem stg = message is Storageitem ? (stgItens.Count > 1 ? stgItens[stgItens.Count - 2] : null) : stgItens.LastOrDefault();
                // A storage step adds its variable name only when that name is non-empty.
                if (stg != null && !string.IsNullOrEmpty(stg.Variable))
                    variables.Add(stg.Variable);

                var apiwbItens = flowMessages.Controls.OfType<Apiwbitem>()
                    .Where(item => item.Name == "Apiwbitem" && (message.Name == "Messageitem" || message.Name == "Chatgptitem" || message.Name == "Apiwbitem")).ToList();
                Apiwbitem apiwb = message is Apiwbitem ? (apiwbItens.Count > 1 ? apiwbItens[apiwbItens.Count - 2] : null) : apiwbItens.LastOrDefault();
                // Each key in the chosen webhook step's VariablesList becomes a dropdown entry.
                if (apiwb != null && apiwb.VariablesList.Any())
                {
                    foreach (var item in apiwb.VariablesList)
                        variables.Add(item.Key);
                }
            }
            

            return variables;
        }

        public void removeFlow(UserControl message)
        {
            try
            {
                var index = flowMessages.Controls.IndexOf(message);
                // A Messageitem directly followed by a Buttonitem is kept, and the user is warned
                // to remove the button layout first. A message in the last position is removed
                // because the index check stops the lookahead.
                if (message.Name == "Messageitem" && index < flowMessages.Controls.Count - 1 && flowMessages.Controls[index + 1].Name == "Buttonitem")
                {
                    ConstantsCtr.CustomMessageBox("Aviso", "Remova o layout de botões do lado direito!", System.Windows.MessageBoxImage.Asterisk);
                }
                else
                {
                    flowMessages.Controls.Remove(message);
                }
            }
            catch (Exception ex)
            {
                // Any failure during removal is reported instead of being thrown to the caller.
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        private void btnaddmedia_Click(object sender, EventArgs e)
        {
            var message = new Mediaitem(this);
            message.Simulator = new ModelSimulator
            {
                Recording = true
            };
            flowMessages.Controls.Add(message);
            flowMessages.ScrollControlIntoView(message);
        }

        private void btnaddhours_Click(object sender, EventArgs e)
        {
            var message = new Delayitem(this);
            flowMessages.Controls.Add(message);
            flowMessages.ScrollControlIntoView(message);
        }

        private void btnaddchatgpt_Click(object sender, EventArgs e)
        {
            var message = new Chatgptitem(this);
            flowMessages.Controls.Add(message);
            flowMessages.ScrollControlIntoView(message);
        }

        private void btnaddwebhook_Click(object sender, EventArgs e)
        {
            var message = new Apiwbitem(this);
            flowMessages.Controls.Add(message);
            flowMessages.ScrollControlIntoView(message);
        }

        public string formatMessage(string message)
        {
            // Turns real line breaks into literal escape text. For example, "a\r\nb" becomes a,
            // backslash, r, backslash, n, b on one line.
            return $"{message.Replace("\n", "\\n").Replace("\r", "\\r")}";
        }

        private void OnButtonMouseEnter(object sender, EventArgs e)
        {
            if (sender is PictureBox button)
            {
                // Hover highlight for the icon buttons, using the same colour as the separator
                // lines.
                button.BackColor = Color.FromArgb(45, 50, 65);
            }
        }

        private void OnButtonMouseLeave(object sender, EventArgs e)
        {
            if (sender is PictureBox button)
            {
                // Leaving the button always resets it to Transparent, whatever its BackColor was
                // before the hover.
                button.BackColor = Color.Transparent;
            }
        }
    }
}
