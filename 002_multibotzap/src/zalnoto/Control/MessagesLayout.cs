/*
 * Holds one bot reply rule on screen: a trigger text with matching options, an optional condition
 * on the bot's last message, a time window, which recipients to answer, and an ordered flow of
 * item controls (text, media, buttons, webhook, storage, tags, chatgpt, pinned, contact). Most
 * model properties read the current control state into a new model object on each get and push
 * model values back into the controls on set. Load runs loadConfigs, which fills a missing
 * TypeSends with defaults and pads both editors. Removing the layout and recording storage
 * variables go through the parent BotEditor given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using multibotzap.Classes;
using multibotzap.Control.messages;
using multibotzap.Grafics;
using multibotzap.Model;
using multibotzap.Properties;
using WindowsInput;
using WindowsInput.Native;
using zalnoto.Classes;
using zalnoto.Constants;
using zalnoto.Model;

namespace zalnoto.Control
{
    public partial class MessagesLayout : UserControl
    {
        /// <summary>
        /// Passed to ConstantsCtr.ErrorMessage in removeFlow as the source name of the error.
        /// </summary>
        public string nameClass = nameof(MessagesLayout);
        /// <summary>
        /// Counts timerMessage ticks; timerMessage_Tick applies the final size when this is 1, i.e.
        /// on the second tick.
        /// </summary>
        public int conttimer;
        /// <summary>
        /// Parent editor; used here for removeMessage, setStorageController and its dataBaseSQL,
        /// which each new Storageitem receives.
        /// </summary>
        public BotEditor botEditor;
        public ColorDialog colorDialog = new ColorDialog();
        public string fileContent = string.Empty;
        public string filePath = string.Empty;

        private ModelMidias _media;
        private bool initMedia = true;
        /// <summary>
        /// One-shot guard: the Pergunta setter applies only the first non-null value and then
        /// clears it, and verifyTypeResposta reads it.
        /// </summary>
        private bool initMessage = true;
        private bool initButton = true;
        private int _id;
        /// <summary>
        /// Backing field for TypeSends; stays null until TypeSends is assigned, which loadConfigs
        /// does with a new ModelSends if none is set.
        /// </summary>
        private ModelSends _typesends;
        private System.Windows.Forms.Control.ControlCollection _flowmessages;


        public MessagesLayout(BotEditor botEditor)
        {
            Size = new Size(0, 0);
            InitializeComponent();
            this.botEditor = botEditor;
            // The designer sets no Interval, so the WinForms default of 100 ms applies and the
            // size change lands about two ticks after construction.
            timerMessage.Start();
        }

        public void loadConfigs()
        {
            // Assigning TypeSends runs its setter, which copies the new model's Groups and
            // Contacts flags into the two recipient checkboxes.
            if(TypeSends == null)
            {
                TypeSends = new ModelSends();
            }
            if(HoursResponse == null) 
            {
                HoursResponse = new ModelHoursResponse();   
            }
            if(LastMessage == null)
            {
                LastMessage = new ModelLastMessage();
            }
            if(Pergunta == null)
            {
                Pergunta = new ModelPerguntaMessage
                {
                    TypePergunta = 0,
                    message = string.Empty,
                    containsTextMessage = false
                };
            }
            // Both editors get the same 4-pixel inset on every side through TextBoxCt.
            TextBoxCt.SetPadding(perguntaTextEditor, new Padding(4, 4, 4, 4));
            TextBoxCt.SetPadding(lastmessageTextEditor, new Padding(4, 4, 4, 4));
        }

        //Propriedades ModelPerguntaMessage
        public ModelPerguntaMessage Pergunta
        {
            get
            {
                // Built fresh from the editor text, the contains checkbox and the combo index on
                // every read, so changing the returned object does not touch the controls.
                return new ModelPerguntaMessage
                {
                    message = perguntaTextEditor.Text,
                    containsTextMessage = checkTypePergunta.Checked,
                    TypePergunta = cbResposta.SelectedIndex,
                };
            }
            set
            {
                if (value != null && initMessage)
                {
                    // The combo has three entries (0 to 2); a larger TypePergunta is loaded as a
                    // last-bot-message rule: combo index 1, last-message checkbox on, and the text
                    // goes to lastmessageTextEditor. Example: TypePergunta 3 with message "ok"
                    // leaves the pergunta editor as index 1 sets it and fills the last-message
                    // editor with "ok".
                    if (value.TypePergunta > 2)
                    {
                        cbResposta.SelectedIndex = 1; 
                        checkBotLastMessage.Checked = true;
                        checkTypeLastMessage.Checked = value.containsTextMessage;
                        lastmessageTextEditor.Text = formatMessage(value.message);
                    }
                    else
                    {
                        // The index is set before the text, so any text the SelectedIndexChanged
                        // handler writes into perguntaTextEditor is then replaced by the stored
                        // message.
                        cbResposta.SelectedIndex = value.TypePergunta;
                        checkTypePergunta.Checked = value.containsTextMessage;
                        perguntaTextEditor.Text = formatMessage(value.message);
                    }
                    initMessage = false;
                }
            }
        }

        // Propriedades da Class
        public int Id { get => _id; set => _id = value; }

        //Propriedades ModelLastMessage
        public ModelLastMessage LastMessage
        {
            get
            {
                // Like Pergunta, a new object is built from the controls on every read.
                return new ModelLastMessage
                {
                    active = checkBotLastMessage.Checked,
                    message = lastmessageTextEditor.Text,
                    containsTextMessage = checkTypeLastMessage.Checked
                };
            }
            set
            {
                // Unlike Pergunta, this applies on every non-null assignment and copies the
                // message as is, without formatMessage.
                if(value != null)
                {
                    checkBotLastMessage.Checked = value.active;
                    checkTypeLastMessage.Checked = value.containsTextMessage;
                    lastmessageTextEditor.Text = value.message;
                }
            }
        }

        //Propriedades ModelHoursResponse
        public ModelHoursResponse HoursResponse
        {
            get
            {
                // Only the time of day is kept, in 24-hour form: the default finish picker value
                // gives "18:00:00".
                return new ModelHoursResponse
                {
                    IsActive = checkActiveHour.Checked,
                    InitializeHour = timeHourInitialize.Value.ToString("HH:mm:ss"),
                    FinishHour = timeHourFinish.Value.ToString("HH:mm:ss")
                };

            }
            set
            {
                if (value != null)
                {

                    checkActiveHour.Checked = value.IsActive;

                    // Pickers change only when both strings are non-empty; each is then parsed on
                    // its own, so a string that fails "HH:mm:ss" leaves its picker unchanged. A
                    // time-only string such as "08:30:00" parses to 08:30 on the current date.
                    if (!string.IsNullOrEmpty(value?.InitializeHour))
                    {
                        if (!string.IsNullOrEmpty(value?.FinishHour))
                        {
                            if (DateTime.TryParseExact(value.InitializeHour, "HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var valueInitialize))
                            {
                                timeHourInitialize.Value = valueInitialize;
                            }
                            if (DateTime.TryParseExact(value.FinishHour, "HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var valueFinish))
                            {
                                timeHourFinish.Value = valueFinish;
                            }
                        }
                    }
                }

            }
        }

        public void setDataStorageInList(Storageitem storageitem, string newVariable, string lastVariable = "")
        {
            // Forwards to the parent editor; lastVariable defaults to an empty string when
            // omitted.
            botEditor.setStorageController(storageitem, newVariable, lastVariable);
        }

        /// <summary>
        /// Returns the object's ToString, or an empty string for null.
        /// </summary>
        public string verifyNull(object obj)
        {
            if(obj != null)
            {
                return obj.ToString();
            }
            return "";
        }

        // Propriedades TypeSends
        public ModelSends TypeSends
        {
            // Unlike the other model properties, this returns the stored object itself, so the
            // recipient checkbox handlers change it in place.
            get => _typesends; 
            set
            {
                // The field is set before the checkboxes, because changing Checked fires their
                // handlers, which write into TypeSends; the value must not be null since its flags
                // are read next.
                _typesends = value;
                cbSendGroups.Checked = TypeSends.Groups;
                cbSendContacts.Checked = TypeSends.Contacts;
            }
        }

        // Propriedade FlowMessages
        public List<UserControl> FlowMessages
        {
            // Returns the UserControl children in their flow order; the setter appends after any
            // existing items without clearing them.
            get => flowMessages.Controls.OfType<UserControl>().ToList();
            set
            {
                foreach (var item in value)
                {
                    flowMessages.Controls.Add(item);
                }
            } 
        }

        public string formatMessage(string message)
        {
            // Turns each literal backslash-n pair into a real line break, e.g. the stored
            // "Oi\nTudo" becomes two lines; message must not be null.
            return message.Replace("\\n", Environment.NewLine);
        }

        // Eventos
        private void removeMessages_Click(object sender, EventArgs e)
        {
           // Media files are removed first, while the Mediaitem controls are still in the flow,
           // and then the parent editor removes this layout.
           removeMedia();
           botEditor.removeMessage(this);
        }

        public void removeMedia()
        {
            // For each Mediaitem that has a media model, its saved file is removed by file name
            // and id; the controls themselves stay in the flow.
            var listMedia = flowMessages.Controls.OfType<Mediaitem>().ToList();
            foreach(var media in listMedia)
            {
                if (media.Media != null)
                {
                    Base64ToSave.removepath(media.Media.arquivo, media.Media.id.ToString());
                }
            }
        }

        private void editperguntabtn_Click(object sender, EventArgs e)
        {
            editTextMessage("pergunta");
        }

        private void editrespostabtn_Click(object sender, EventArgs e)
        {
            editTextMessage("resposta");
        }

        private void timerMessage_Tick(object sender, EventArgs e)
        {
            // First tick only increments from 0 to 1; the second sets the full 942x369 size and
            // stops the timer, so it runs once per layout.
            if (conttimer == 1)
            {
                Size = new Size(942, 369);
                timerMessage.Stop();
            }
            conttimer++;
        }
        //Desliga/Liga as editor de mensagens
        public void editTextMessage(string type)
        {
            // Toggles the chosen editor's Enabled state and sets its background back to white; any
            // other string, including "resposta", changes nothing.
            switch (type)
            {
                case "pergunta":
                    perguntaTextEditor.Enabled = !perguntaTextEditor.Enabled;
                    perguntaTextEditor.BackColor = Color.White;
                    break;
                case "lastmessage":
                    lastmessageTextEditor.Enabled = !lastmessageTextEditor.Enabled;
                    lastmessageTextEditor.BackColor = Color.White;
                    break;
            }
        }
        //Define o estilo da mensagem dentro do editor
        public void textStyle(string typetext, RichTextBox messagetext)
        {
            // Wraps the selection with one marker character chosen by typetext. Example: Text "ola
            // mundo" with "mundo" selected from 4 puts "*" at 9 first and then at 4, giving "ola
            // *mundo*"; inserting at the end first keeps the start index valid. An unknown
            // typetext inserts empty strings, leaving the text as it was.
            if (messagetext.SelectedText.Length > 0)
            {
                string seltext = messagetext.SelectedText;
                string seltextf = "";
                switch (typetext)
                {
                    case "negrito":
                        seltextf = "*";
                        break;
                    case "italico":
                        seltextf = "_";
                        break;
                    case "tachado":
                        seltextf = "~";
                        break;
                }
                messagetext.Text = messagetext.Text.Insert(messagetext.SelectionStart + seltext.Length, seltextf).Insert(messagetext.SelectionStart, seltextf);
            }
            else
            {
                ConstantsCtr.Caixa("Selecione o texto!", null, MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }

        private void MessagesLayout_Load(object sender, EventArgs e)
        {
            // Defaults are applied here on Load, after the constructor and after any properties
            // set before the control is shown.
            loadConfigs();
        }

        private void cbResposta_SelectedIndexChanged(object sender, EventArgs e)
        {
            verifyTypeResposta(cbResposta.SelectedIndex);
        }

        /// <summary>
        /// Type 0 keeps the current text unless it equals one of the two fixed notices, in which
        /// case it is cleared; types 1 and 2 write their notice. Example: going from 1 back to 0
        /// finds notice 0 in the editor and empties it. Pergunta.message is read before the editor
        /// text is replaced.
        /// </summary>
        public void verifyTypeResposta(int type)
        {
            string[] replaceText = new string[] { "[ Ativado para responder apenas se nenhuma resposta for disparada ]", "[ Ativado para responder apenas se o usuário for novo ]" };
            perguntaTextEditor.Text = (type.Equals(1) ? replaceText[0] : (type.Equals(2) ? replaceText[1] : (!Pergunta.message.Equals(replaceText[0]) && !Pergunta.message.Equals(replaceText[1]) ? Pergunta.message : "")));
            // Types 1 and 2 turn the editor orange, disable it and hide the edit button and the
            // contains checkbox; only type 0 leaves it editable.
            perguntaTextEditor.BackColor = (type.Equals(0) ? Color.White : Color.FromArgb(255, 102, 0));
            if (!type.Equals(0))
            {
                perguntaTextEditor.Enabled = false;
            }
            editperguntabtn.Visible = type.Equals(0);
            checkTypePergunta.Visible = type.Equals(0);
            Pergunta.TypePergunta = (initMessage ? Pergunta.TypePergunta : cbResposta.SelectedIndex);
            resetLastMessage(type);
        }

        public void resetLastMessage(int type)
        {
            // Type 2 disables the last-message edit button and both checkboxes and shows a white
            // editor; any other type enables them, paints the editor orange and disables it until
            // the edit button toggles it back on.
            editlastmessagebtn.Enabled = !type.Equals(2);
            checkTypeLastMessage.Enabled = !type.Equals(2);
            checkBotLastMessage.Enabled = !type.Equals(2);
            lastmessageTextEditor.BackColor = (type.Equals(2) ? Color.White : Color.FromArgb(255, 102, 0));
            if (!type.Equals(2))
            {
                lastmessageTextEditor.Enabled = false;
            }
        }

        private void checkTypePergunta_CheckedChanged(object sender, EventArgs e)
        {
            Pergunta.containsTextMessage = checkTypePergunta.Checked;
            // The example placeholder is set whenever the box is toggled, checked or unchecked.
            perguntaTextEditor.PlaceholderText = "Exemplo: Bom, bom, boa tarde, Boa tarde";
        }

        private void editperguntabtn_MouseHover(object sender, EventArgs e)
        {
            setToolTip(editperguntabtn, "Editar Pergunta!");
        }

        private void setToolTip(System.Windows.Forms.Control control, string text)
        {
            // A new ToolTip is created on each hover, with ShowAlways so it also shows when the
            // control's form is inactive.
            new ToolTip { ShowAlways = true }.SetToolTip(control, text);
        }

        private void cbSendContacts_CheckedChanged(object sender, EventArgs e)
        {
            TypeSends.Contacts = cbSendContacts.Checked;
        }

        private void cbSendGroups_CheckedChanged(object sender, EventArgs e)
        {
            TypeSends.Groups = cbSendGroups.Checked;
        }

        private void panelMediaLayout_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        private void btnaddbutton_Click(object sender, EventArgs e)
        {
            // Only on Yes: a Messageitem is added with a Buttonitem right after it; removeFlow
            // relies on this pairing.
            if (ConstantsCtr.CustomMessageBoxConfirm("Aviso!", "Botões indisponíveis no WhatsApp Business. Continuar mesmo assim?", System.Windows.MessageBoxImage.Information) == System.Windows.MessageBoxResult.Yes)
            {
                Messageitem messageitem = new Messageitem(this);
                flowMessages.Controls.Add(messageitem);

                var btnitem = new Buttonitem(this);
                flowMessages.Controls.Add(btnitem);
                flowMessages.ScrollControlIntoView(btnitem);
            }
        }

        private void btnaddmessage_Click(object sender, EventArgs e)
        {
            var messageitem = new Messageitem(this);
            // New text items start with the writing simulation on; new media items below start
            // with recording on.
            messageitem.Simulator = new ModelSimulator() {Writing = true};
            flowMessages.Controls.Add(messageitem);
            flowMessages.ScrollControlIntoView(messageitem);
        }

        private void btnaddmedia_Click(object sender, EventArgs e)
        {
            var media = new Mediaitem(this);
            media.Simulator = new ModelSimulator() { Recording = true};
            flowMessages.Controls.Add(media);
            flowMessages.ScrollControlIntoView(media);
        }

        /// <summary>
        /// Builds the variable names a flow item may pick. The first entry is always "[ Nada
        /// Selecionado ]"; only items named Messageitem, Chatgptitem or Apiwbitem also get the base
        /// names plus variables from the latest chatgpt, storage and webhook items.
        /// </summary>
        public List<string> getCbVariables(UserControl message)
        {
            int indexMessage = flowMessages.Controls.IndexOf(message);
            List<string> variablesList = new List<string>();
            variablesList.Add("[ Nada Selecionado ]");
            if (message.Name == "Messageitem" || message.Name == "Chatgptitem" || message.Name == "Apiwbitem")
            {
                variablesList.AddRange(new[] { "Nome", "Numero", "Usuario_pergunta"});

                var chatgptlist = flowMessages.Controls.OfType<Chatgptitem>().Where(item => item.Name == "Chatgptitem" && (message.Name == "Messageitem" || message.Name == "Apiwbitem" || message.Name == "Chatgptitem")).ToList();
                var storagelist = flowMessages.Controls.OfType<Storageitem>().Where(item => item.Name == "Storageitem" && (message.Name == "Messageitem" || message.Name == "Chatgptitem" || message.Name == "Apiwbitem")).ToList();
                var apiwblist = flowMessages.Controls.OfType<Apiwbitem>().Where(item => item.Name == "Apiwbitem" && (message.Name == "Messageitem" || message.Name == "Chatgptitem" || message.Name == "Apiwbitem")).ToList();

                // When the asking item is itself a Chatgptitem, the second-to-last one in the flow
                // is used whichever of them asks; with three, the one at list index 1. Fewer than
                // two gives none.
                var lastChatGpt = message is Chatgptitem ? (chatgptlist.Count > 1 ? chatgptlist[chatgptlist.Count - 2] : null) : chatgptlist.LastOrDefault();
                if (lastChatGpt != null)
                {
                    // Either flag adds the same "chatgpt_resposta" entry, and at most once.
                    if (lastChatGpt.setOrGetItemGpt.checkTextIntruction)
                    {
                        variablesList.Add("chatgpt_resposta");
                    }
                    else if (lastChatGpt.setOrGetItemGpt.checkTextDirect)
                    {
                        variablesList.Add("chatgpt_resposta");
                    }
                }

                var lastStorage = message is Storageitem ? (storagelist.Count > 1 ? storagelist[storagelist.Count - 2] : null) : storagelist.LastOrDefault();
                // A storage item adds its variable only when that name is non-empty.
                if (lastStorage != null && !string.IsNullOrEmpty(lastStorage.Variable))
                {
                    variablesList.Add(lastStorage.Variable);
                }

                var lastApiwb = message is Apiwbitem ? (apiwblist.Count > 1 ? apiwblist[apiwblist.Count - 2] : null) : apiwblist.LastOrDefault();
                // Each key of the chosen webhook item's VariablesList is added in order.
                if (lastApiwb != null && lastApiwb.VariablesList.Any())
                {
                    foreach(var item in lastApiwb.VariablesList)
                    {
                        variablesList.Add(item.Key);
                    }
                }
            }
            return variablesList;
        }


        public void removeFlow(UserControl message)
        {
            try
            {
                var itemIndex = flowMessages.Controls.IndexOf(message);
                // A Messageitem directly followed by a Buttonitem is kept: the user is told to
                // remove the button layout first and nothing is removed. The last item skips this
                // check, since no item follows it.
                if (message.Name == "Messageitem" && itemIndex < flowMessages.Controls.Count - 1)
                {
                    if (flowMessages.Controls[itemIndex + 1].Name == "Buttonitem")
                    {
                        ConstantsCtr.CustomMessageBox("Aviso", "Remova o layout de botões do lado direito!", System.Windows.MessageBoxImage.Information);
                        return;
                    }
                }
                flowMessages.Controls.Remove(message);

            }catch(Exception ex)
            {
                // Any exception during removal is reported with this class name instead of being
                // thrown.
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        private void btnaddmessage_MouseHover(object sender, EventArgs e)
        {
            new ToolTip().SetToolTip(btnaddmessage, "Adicionar mensagem");
        }

        private void btnaddbutton_MouseHover(object sender, EventArgs e)
        {
            new ToolTip().SetToolTip(btnaddbutton, "Adicionar botão");
        }

        private void btnaddmedia_MouseHover(object sender, EventArgs e)
        {
            new ToolTip().SetToolTip(btnaddmedia, "Adicionar media");
        }

        private void btnaddwebhook_Click(object sender, EventArgs e)
        {
            Apiwbitem apiwbitem = new Apiwbitem(this);
            flowMessages.Controls.Add(apiwbitem);
            flowMessages.ScrollControlIntoView(apiwbitem);
        }

        private void btnaddwebhook_MouseHover(object sender, EventArgs e)
        {
            new ToolTip().SetToolTip(btnaddwebhook, "Adicionar WebHook");
        }

        private void btnaddstorage_Click(object sender, EventArgs e)
        {
            // Each storage item receives the parent editor's database and a random id from 100000
            // to 999998, as the upper bound of Next is exclusive.
            Storageitem storageitem = new Storageitem(this, botEditor.dataBaseSQL);
            storageitem.Id = new Random().Next(100000, 999999);
            flowMessages.Controls.Add(storageitem);
            flowMessages.ScrollControlIntoView(storageitem);
        }

        private void btnaddtags_Click(object sender, EventArgs e)
        {
            Tagsitem tagsitem = new Tagsitem(this);
            flowMessages.Controls.Add(tagsitem);
            flowMessages.ScrollControlIntoView(tagsitem);
        }

        private void btnaddchatgpt_Click(object sender, EventArgs e)
        {
            Chatgptitem chatgptitem = new Chatgptitem(this);
            flowMessages.Controls.Add(chatgptitem);
            flowMessages.ScrollControlIntoView(chatgptitem);
        }

        private void btnaddpinned_Click(object sender, EventArgs e)
        {
            Pinneditem pinneditem = new Pinneditem(this);
            flowMessages.Controls.Add(pinneditem);
            flowMessages.ScrollControlIntoView(pinneditem);
        }

        private void editlastmessagebtn_Click(object sender, EventArgs e)
        {
            editTextMessage("lastmessage");
        }

        private void btnaddcontact_Click(object sender, EventArgs e)
        {
            Contactitem contactitem = new Contactitem(this);
            flowMessages.Controls.Add(contactitem);
            flowMessages.ScrollControlIntoView(contactitem);
        }
    }
}
