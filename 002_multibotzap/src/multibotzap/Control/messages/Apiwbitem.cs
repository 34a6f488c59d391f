using multibotzap.Classes;
using multibotzap.Control.sender;
using multibotzap.Model;
using multibotzap.UtilsBot;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using zalnoto.Constants;
using zalnoto.Control;

namespace multibotzap.Control.messages
{
    /// <summary>
    /// Webhook step: sends Data to Server with the chosen method. The keys of the answer become
    /// the variables [[key]] offered to the steps that follow.
    /// </summary>
    public partial class Apiwbitem : UserControl
    {
        private MessagesLayout layoutMessage;
        private SDControlFrame SenderControl;
        private TemplateControl templateControl;
        public string nameClass = "Apiwbitem";
        private Dictionary<string, string> _variables = new Dictionary<string, string>();

        public Apiwbitem(MessagesLayout messagesLayout)
        {
            InitializeComponent();
            this.layoutMessage = messagesLayout;
            cbVariable.DataSource = layoutMessage.getCbVariables(this);
        }

        public Apiwbitem(SDControlFrame senderControl)
        {
            InitializeComponent();
            this.SenderControl = senderControl;
            cbVariable.DataSource = SenderControl.getCbVariables(this);
        }

        public Apiwbitem(TemplateControl templateControl)
        {
            InitializeComponent();
            this.templateControl = templateControl;
            cbVariable.DataSource = templateControl.getCbVariables(this);
        }

        /// <summary>
        /// Each get builds a new config from the fields, so callers may change the copy they get.
        /// </summary>
        public ModelWbConfig ModelWbConfig
        {
            get => new ModelWbConfig
            {
                Type = cbTypeRequest.Text,
                Server = txtServer.Text,
                Data = txtData.Text
            };
            set
            {
                cbTypeRequest.SelectedItem = value.Type;
                txtServer.Text = value.Server;
                txtData.Text = value.Data;
            }
        }

        /// <summary>
        /// The keys of the tested answer (key → value seen in the test); each key is offered as a
        /// variable to the following steps.
        /// </summary>
        public Dictionary<string, string> VariablesList
        {
            get => _variables;
            set
            {
                _variables = value;
                lblVariables.Text = string.Join(", ", _variables.Keys);
            }
        }

        /// <summary>
        /// When the answer is a list, the position of the item whose keys are used.
        /// </summary>
        public int VariableListIndice
        {
            get => (int)numIndice.Value;
            set => numIndice.Value = value;
        }

        /// <summary>
        /// Calls the webhook once and keeps the keys of the answer (of the item at
        /// VariableListIndice when the answer is a list) as the variables of this step.
        /// </summary>
        private async void btnTestWebhook_Click(object sender, EventArgs e)
        {
            try
            {
                var config = ModelWbConfig;
                if (string.IsNullOrEmpty(config.Server))
                {
                    ConstantsCtr.CustomMessageBox("Aviso", "O servidor do WebHook da API não foi definido!", System.Windows.MessageBoxImage.Information);
                    return;
                }

                string response = await new Webhook(config.Type, config.Server, config.Data).RequestServerAsync();
                if (string.IsNullOrEmpty(response))
                {
                    ConstantsCtr.CustomMessageBox("Aviso", "O WebHook não retornou dados!", System.Windows.MessageBoxImage.Information);
                    return;
                }

                JToken json = JToken.Parse(zalnoto.WhatsApp.Utils.CleanResponseJson(response));
                JToken item = json is JArray list ? list.ElementAtOrDefault(VariableListIndice) : json;

                var variables = new Dictionary<string, string>();
                if (item is JObject obj)
                {
                    foreach (JProperty property in obj.Properties())
                    {
                        variables[property.Name] = property.Value.ToString();
                    }
                }
                VariablesList = variables;
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        /// <summary>
        /// Inserts the name at the caret of the data field as [[name]].
        /// </summary>
        public void setVariable(string variable)
        {
            if (!string.IsNullOrEmpty(variable))
            {
                txtData.SelectionLength = 0;
                txtData.SelectedText = $"[[{variable}]]";
            }
        }

        private void cbVariable_SelectedIndexChanged(object sender, EventArgs e)
        {
            string valor = cbVariable.SelectedItem.ToString();
            if (!string.IsNullOrEmpty(valor) && valor != "[ Nada Selecionado ]")
            {
                setVariable(valor);
            }
        }

        /// <summary>
        /// Exactly one owner is set by the constructors.
        /// </summary>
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

        private void Apiwbitem_Load(object sender, EventArgs e)
        {
            TextBoxCt.SetPadding(txtServer, new Padding(4, 4, 4, 4));
            TextBoxCt.SetPadding(txtData, new Padding(4, 4, 4, 4));
        }
    }
}
