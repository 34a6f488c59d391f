/*
 * Windows Forms dialog that edits the message rules of one bot, each rule shown as a
 * MessagesLayout holding a Pergunta and an ordered flow of step controls. On opening, the bot's
 * stored rules are read from the shared settings list, or replaced by a list passed to the
 * constructor. Each flow step is rebuilt from its JSON by name, and every Storageitem's variable
 * is offered to the Messageitem and Chatgptitem steps. Saving is a timer-driven walk: the click
 * handler checks the Pergunta texts, then each tick validates one layout and stops at the first
 * warning. Once the last layout passes, every layout is turned back into named JSON flow entries,
 * the bot's old entries are replaced, the settings are saved and the form closes.
 */
using multibotzap.Classes;
using multibotzap.Control.messages;
using multibotzap.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using zalnoto.Classes;
using zalnoto.Constants;
using zalnoto.Control;
using zalnoto.Model;

namespace zalnoto.Control
{
    public partial class BotEditor : Form
    {

        /// <summary>
        /// The bot whose rules are edited; every read, replace and remove in the shared message
        /// list filters on BotId equal to this value.
        /// </summary>
        private int id;
        /// <summary>
        /// Tag passed to ConstantsCtr.ErrorMessage, so errors caught in the save click and in the
        /// timer tick are reported under this form's name.
        /// </summary>
        private string nameClass = "BotEditor";
        /// <summary>
        /// Optional rules handed to the constructor; when non-empty, loadConfigs stores them in
        /// place of the bot's existing rules.
        /// </summary>
        List<ModelBotMessages> configurations;
        MessagesLayout layoutMessage;
        /// <summary>
        /// Built by the save click from the snapshot of layouts and read again by
        /// verifyMessagesFlow when the last layout passes, so it must be set before the timer
        /// starts.
        /// </summary>
        ModelMessage modelMessage;
        /// <summary>
        /// Cursor of the timer-driven validation walk into loadListMessages; resetMessages puts it
        /// back to 0.
        /// </summary>
        int indiceflow = 0;
        /// <summary>
        /// Snapshot of the panel's layouts taken at the save click; the walk and its last-layout
        /// test both use this list, not the live panel.
        /// </summary>
        List<MessagesLayout> loadListMessages;
        /// <summary>
        /// Handed to every Storageitem rebuilt in loadFlowConfig.
        /// </summary>
        public StorageDataBaseSQL dataBaseSQL = new StorageDataBaseSQL();

        /// <summary>
        /// The bot's rules are loaded into the panel as soon as the form is built, before it is
        /// shown.
        /// </summary>
        public BotEditor(int id, List<ModelBotMessages> configurations = null)
        {
            // Must run before loadConfigs, which clears and fills panelListMessages, a control
            // created here.
            InitializeComponent();
            this.id = id;
            this.configurations = configurations;
            loadConfigs();
        }

        private int _id;
        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }


        //aqui nos criamos o onload para todo vez que abrir o editor ele ira fazer load das variaveis globais.
        public void loadConfigs()
        {
            // After this assignment both names refer to the same List object, so the RemoveAll and
            // Add calls below, and the later changes in saveBotMessages and removeMessage, all act
            // on the list kept in the saved settings.
            ConstantsBot.listaMessages = ConstantsConfig.saveSettings.listaMessages;
            // A passed-in list replaces every stored rule of this bot, and each item is stamped
            // with this id so later filters find it. With null or empty configurations the stored
            // rules stay as they are.
            if (configurations != null && configurations.Count > 0)
            {
                ConstantsBot.listaMessages.RemoveAll(item => item.BotId.Equals(this.id));
                foreach (ModelBotMessages item in configurations)
                {
                    item.BotId = this.id;
                    ConstantsBot.listaMessages.Add(item);
                }
            }
            // Nothing is built when the shared list is null or empty, so the panel keeps only what
            // InitializeComponent put in it.
            if (ConstantsBot.listaMessages != null && ConstantsBot.listaMessages.Count > 0)
            {
                panelListMessages.Controls.Clear();
                // Layouts are added in the order this bot's rules appear in the shared list;
                // removeMessage relies on that order to map a layout back to its stored rule.
                List<ModelBotMessages> messageslist = ConstantsBot.listaMessages.FindAll(messages => messages.BotId == this.id);
                foreach (ModelBotMessages message in messageslist)
                {
                    MessagesLayout messagesLayout = new MessagesLayout(this);
                    // Two stored shapes of the Pergunta are read. When the plain Pergunta text is
                    // set, a ModelPerguntaMessage is built from it plus the rule's TipoContemTexto
                    // and TipoResposta; otherwise the stored PerguntaMessage object is used as is.
                    // saveBotMessages only writes PerguntaMessage.
                    if (!string.IsNullOrEmpty(message.Messages?.Pergunta))
                    {
                        messagesLayout.Pergunta = new ModelPerguntaMessage { message = message.Messages?.Pergunta, containsTextMessage = message.TipoContemTexto, TypePergunta = message.TipoResposta };
                    }
                    else {
                        messagesLayout.Pergunta = message.Messages.PerguntaMessage;
                    }
                    messagesLayout.Id = message.BotId;
                    // Step controls are rebuilt from the rule's JSON entries, each bound to this
                    // layout as its parent.
                    messagesLayout.FlowMessages = loadFlowConfig(message, messagesLayout);
                    messagesLayout.LastMessage = message.Messages.LastMessage;
                    messagesLayout.TypeSends = message.TypeSends;
                    messagesLayout.AllowDrop = true;
                    messagesLayout.HoursResponse = message.HoursResponse;
                    panelListMessages.Controls.Add(messagesLayout);
                }
                // Runs only after every layout is in the panel, so a variable from a storage step
                // in one rule reaches the message and ChatGPT steps of all rules.
                foreach (Storageitem item in panelListMessages.Controls.OfType<MessagesLayout>().ToList().SelectMany(ml => ml.FlowMessages.OfType<Storageitem>()).ToList())
                {
                    //aqui eu passo uma variavel vazia no lastvariable pois como estamos analisando a primeira vez, nao tem como utilizar a variavel anterior..
                    setStorageController(item, item.Variable);
                }
            }
        }

        private void addNewMessageBot_Click(object sender, EventArgs e)
        {
            // A new rule starts with an empty Pergunta, TypePergunta 0, containsTextMessage true
            // and sending to contacts only; it is not stored until a save walk completes.
            layoutMessage = new MessagesLayout(this);
            layoutMessage.Pergunta = new ModelPerguntaMessage { TypePergunta = 0, containsTextMessage = true, message = string.Empty };
            layoutMessage.TypeSends = new ModelSends { Contacts = true, Groups = false };
            layoutMessage.editTextMessage("pergunta");
            layoutMessage.editTextMessage("resposta");
            panelListMessages.Controls.Add(layoutMessage);
            // Scrolls the auto-scrolling panel so the newly appended layout is visible.
            panelListMessages.ScrollControlIntoView(layoutMessage);
        }

        public static bool IsPhoneNbr(string number)
        {
            // Accepts only strings of 11 to 13 characters that are all digits. For example
            // "11987654321" (11 digits) passes, "123456789" is too short, and "+5511987654321"
            // fails the digit-only pattern. Used for the phone check on buttons.
            if (number == null) return false;
            return number.Length < 14 && number.Length > 10 && System.Text.RegularExpressions.Regex.IsMatch(number, @"^\d+$");
        }


        public int messagelist(List<MessagesLayout> listmsg, bool value)
        {
            // The predicate ignores the item, so this returns listmsg.Count when value is true and
            // 0 when it is false.
            return listmsg.FindAll(item => value).Count;
        }


        private void saveBotMensagens_Click(object sender, EventArgs e)
        {
            try
            {
                //se a quatidade de mensagens forem maior que 0 ele ira fazer a verificação dos campos para verificar se conseguira salvar as alterações.
                loadListMessages = panelListMessages.Controls.OfType<MessagesLayout>().ToList();
                // With no layouts in the panel the click does nothing.
                if (loadListMessages.Count > 0)
                {
                    // The list holds the live layout controls, so what is saved at the end is
                    // their state when the walk finishes.
                    modelMessage = new ModelMessage() { Id = id, Messages = loadListMessages };
                    // Any layout whose Pergunta text is null or empty blocks the walk before the
                    // timer starts.
                    if (loadListMessages.FindAll(item => string.IsNullOrEmpty(item.Pergunta.message)).Count > 0){
                        ConstantsCtr.CustomMessageBox("Aviso", "Campo (Pergunta) esta vazio!", System.Windows.MessageBoxImage.Exclamation);
                    }
                    else{
                        // Resetting first puts the cursor back to 0, so a walk that stopped on a
                        // warning restarts from the first layout.
                        resetMessages();
                        // Enabling the timer hands the checks to timerFormatFlow_Tick, one layout
                        // per tick.
                        timerFormatFlow.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);

            }
        }
        public string formatMessage(string message)
        {
            // Turns real line-feed and carriage-return characters into the two-character text
            // sequences backslash-n and backslash-r; for example "a", a line feed, then "b"
            // becomes a\nb with a literal backslash. Applied to the Pergunta, LastMessage and
            // button texts on save. A null argument throws from Replace.
            return $@"{message.Replace("\n", "\\n").Replace("\r", "\\r")}";
        }

        //esse metodo carrega as mensagens e envia para o flowlayoutpanel do mensagem layout.

        public List<UserControl> loadFlowConfig(ModelBotMessages messages, MessagesLayout messagesLayout)
        {
            // Each stored entry's Name selects the step type through nameof, and its ValueObject
            // JSON is deserialized into that type's model. Entries whose Name matches no case are
            // skipped, and the returned list keeps the stored order.
            List<UserControl> userControls = new List<UserControl>();
            //aqui eu fui buscar todas as configurações salvas para reconfigurar os item flow
            messages.FlowMessages.ForEach(item =>
            {
                switch (item.Name)
                {
                    case nameof(Storageitem):

                        Storageitem storageitem = new Storageitem(messagesLayout, dataBaseSQL);
                        ModelStorageLayout modelStorage = JsonConvert.DeserializeObject<ModelStorageLayout>(item.ValueObject);

                        // Only Variable is taken from the storage model.
                        storageitem.Variable = modelStorage.Variable;

                        userControls.Add(storageitem);
                        break;

                    case nameof(Apiwbitem):

                        Apiwbitem apiwbitem = new Apiwbitem(messagesLayout);
                        ModelApiWbLayout modelApiWb = JsonConvert.DeserializeObject<ModelApiWbLayout>(item.ValueObject);

                        apiwbitem.VariablesList = modelApiWb.VariablesList;
                        apiwbitem.VariableListIndice = modelApiWb.VariableListIndice;
                        // The stored field is ServerWbConfig while the control property is
                        // ModelWbConfig; serializeFlow maps it back the same way.
                        apiwbitem.ModelWbConfig = modelApiWb.ServerWbConfig;

                        userControls.Add(apiwbitem);
                        break;

                    case nameof(Messageitem):

                        Messageitem messageitem = new Messageitem(messagesLayout);
                        ModelFlowItemsMessage modelFlowItemsMessage = JsonConvert.DeserializeObject<ModelFlowItemsMessage>(item.ValueObject);

                        messageitem.Resposta = modelFlowItemsMessage.Resposta;
                        messageitem.Simulator = modelFlowItemsMessage.Simulator;
                        messageitem.LinkPreview = modelFlowItemsMessage.LinkPreview;
                        messageitem.ActiveSpinning = modelFlowItemsMessage.ActiveSpinning;
                        messageitem.VariablesList = modelFlowItemsMessage.VariablesList;

                        userControls.Add(messageitem);
                        break;

                    case nameof(Chatgptitem):

                        Chatgptitem chatgptitem = new Chatgptitem(messagesLayout);
                        ModelFlowItemsChatGpt modelFlowItemsChatGpt = JsonConvert.DeserializeObject<ModelFlowItemsChatGpt>(item.ValueObject);

                        chatgptitem.setOrGetItemGpt = modelFlowItemsChatGpt.setOrGetItemGpt;
                        chatgptitem.VariablesList = modelFlowItemsChatGpt.VariablesList;

                        userControls.Add(chatgptitem);
                        break;

                    case nameof(Pinneditem):

                        Pinneditem pinneditem = new Pinneditem(messagesLayout);
                        ModelFlowItemsPinned modelFlowItemsPinned = JsonConvert.DeserializeObject<ModelFlowItemsPinned>(item.ValueObject);

                        pinneditem.PinnedAction = modelFlowItemsPinned.PinnedAction;

                        userControls.Add(pinneditem);
                        break;

                    case nameof(Contactitem):

                        Contactitem contactitem = new Contactitem(messagesLayout);
                        ModelFlowItemsContact modelFlowItemsContact = JsonConvert.DeserializeObject<ModelFlowItemsContact>(item.ValueObject);

                        contactitem.ContactAction = modelFlowItemsContact.ContactAction;

                        userControls.Add(contactitem);
                        break;

                    case nameof(Mediaitem):

                        Mediaitem mediaitem = new Mediaitem(messagesLayout);
                        ModelFlowItemsMedia modelFlowItemsMedia = JsonConvert.DeserializeObject<ModelFlowItemsMedia>(item.ValueObject);

                        mediaitem.Media = modelFlowItemsMedia.modelMidias;
                        mediaitem.MediaIndice = modelFlowItemsMedia.MediaIndice;
                        // Only Recording is stored for media, so the rebuilt simulator carries
                        // just that field.
                        mediaitem.Simulator = new ModelSimulator { Recording = modelFlowItemsMedia.Recording };

                        userControls.Add(mediaitem);
                        break;

                    case nameof(Buttonitem):

                        Buttonitem buttonitem = new Buttonitem(messagesLayout);
                        // Button texts were passed through formatMessage when saved and are
                        // assigned here exactly as deserialized.
                        buttonitem.ModelButtonLayout = JsonConvert.DeserializeObject<ModelButtonLayout>(item.ValueObject);

                        userControls.Add(buttonitem);
                        break;

                    case nameof(Delayitem):

                        userControls.Add(new Delayitem(messagesLayout) { HoursValues = JsonConvert.DeserializeObject<ModelHours>(item.ValueObject) });
                        break;

                    case nameof(Tagsitem):

                        Tagsitem tagsitem = new Tagsitem(messagesLayout);
                        ModelTagsLayout modelTagsLayout = JsonConvert.DeserializeObject<ModelTagsLayout>(item.ValueObject);

                        // The Tagsitem takes name, type and color from the flat layout model,
                        // which serializeFlow writes back from TagSetColor.
                        tagsitem.TagSetColor = new ModelTags { Color = modelTagsLayout.Color, Type = modelTagsLayout.Type, Name = modelTagsLayout.Name };

                        userControls.Add(tagsitem);
                        break;
                }
            });
            return userControls;
        }

        public List<ModelFlowMessages> serializeFlow(MessagesLayout message)
        {
            // Walks the layout's FlowMessages in order and writes one named JSON entry per step,
            // the inverse of loadFlowConfig. Each step type has its own counter, so the nth step
            // of a type is read from the list of that type's steps. For example, with flow
            // Messageitem, Delayitem, Messageitem, messageindex is 0 for the first entry and 1 for
            // the third, while the delay is cast directly.
            List<ModelFlowMessages> messagesindex = new List<ModelFlowMessages>();
            int mediaindex = 0;
            int messageindex = 0;
            int storageindex = 0;
            int buttonindex = 0;
            int apiwbindex = 0;
            int tagindex = 0;
            int chatgptindex = 0;
            int pinnedindex = 0;
            int contactindex = 0;

            message.FlowMessages.ForEach(item =>
            {
                switch (item.Name)
                {
                    case nameof(Delayitem):
                        // Delay steps are cast from the current item instead of being looked up
                        // through a counter.
                        messagesindex.Add(new ModelFlowMessages { ValueObject = JsonConvert.SerializeObject(((Delayitem)item).HoursValues), Name = item.Name });
                        break;

                    case nameof(Tagsitem):
                        // The counter picks the same control as item because OfType keeps the
                        // order of FlowMessages and the counter advances once per Tagsitem; the
                        // other typed cases below follow the same scheme.
                        var tagsitem = message.FlowMessages.OfType<Tagsitem>().ToList();
                        messagesindex.Add(new ModelFlowMessages
                        {
                            ValueObject = JsonConvert.SerializeObject(new ModelTagsLayout
                            {
                                Name = tagsitem[tagindex].TagSetColor.Name, 
                                Type = tagsitem[tagindex].TagSetColor.Type, 
                                Color = tagsitem[tagindex].TagSetColor.Color
                            }),
                            Name = item.Name
                        });

                        tagindex++;
                        break;


                    case nameof(Chatgptitem):
                        var chatgptitem = message.FlowMessages.OfType<Chatgptitem>().ToList();
                        messagesindex.Add(new ModelFlowMessages
                        {
                            ValueObject = JsonConvert.SerializeObject(new ModelFlowItemsChatGpt
                            {
                                setOrGetItemGpt = chatgptitem[chatgptindex].setOrGetItemGpt,
                                VariablesList = chatgptitem[chatgptindex].VariablesList
                            }),
                            Name = item.Name
                        });

                        chatgptindex++;
                        break;

                    case nameof(Pinneditem):

                        var pinneditem = message.FlowMessages.OfType<Pinneditem>().ToList();
                        messagesindex.Add(new ModelFlowMessages
                        {
                            ValueObject = JsonConvert.SerializeObject(new ModelFlowItemsPinned
                            {
                                PinnedAction = pinneditem[pinnedindex].PinnedAction
                            }),
                            Name = item.Name
                        });

                        pinnedindex++;
                        break;

                    case nameof(Contactitem):

                        var contactitem = message.FlowMessages.OfType<Contactitem>().ToList();
                        messagesindex.Add(new ModelFlowMessages
                        {
                            ValueObject = JsonConvert.SerializeObject(new ModelFlowItemsContact
                            {
                                ContactAction = contactitem[contactindex].ContactAction
                            }),
                            Name = item.Name
                        });

                        contactindex++;
                        break;

                    case nameof(Storageitem):
                        var storageitem = message.FlowMessages.OfType<Storageitem>().ToList();
                        messagesindex.Add(new ModelFlowMessages
                        {
                            ValueObject = JsonConvert.SerializeObject(new ModelStorageLayout
                            {
                                Variable = storageitem[storageindex].Variable
                            }),
                            Name = item.Name
                        });

                        storageindex++;
                        break;

                    case nameof(Messageitem):
                        var messageitem = message.FlowMessages.OfType<Messageitem>().ToList();
                        messagesindex.Add(new ModelFlowMessages
                        {
                            ValueObject = JsonConvert.SerializeObject(new ModelFlowItemsMessage
                            {
                                Resposta = messageitem[messageindex].Resposta,
                                Simulator = messageitem[messageindex].Simulator,
                                LinkPreview = messageitem[messageindex].LinkPreview,
                                ActiveSpinning = messageitem[messageindex].ActiveSpinning,
                                VariablesList = messageitem[messageindex].VariablesList
                            }),
                            Name = item.Name
                        });

                        messageindex++;
                        break;

                    case nameof(Apiwbitem):
                        var apiwbitem = message.FlowMessages.OfType<Apiwbitem>().ToList();
                        messagesindex.Add(new ModelFlowMessages
                        {
                            ValueObject = JsonConvert.SerializeObject(new ModelApiWbLayout
                            {
                                VariablesList = apiwbitem[apiwbindex].VariablesList,
                                VariableListIndice = apiwbitem[apiwbindex].VariableListIndice,
                                ServerWbConfig = apiwbitem[apiwbindex].ModelWbConfig
                            }),
                            Name = item.Name
                        });

                        apiwbindex++;
                        break;

                    case nameof(Mediaitem):

                        var mediaitem = message.FlowMessages.OfType<Mediaitem>().ToList();
                        // Only Recording is taken from the simulator, matching what loadFlowConfig
                        // restores.
                        messagesindex.Add(new ModelFlowMessages
                        {
                            ValueObject = JsonConvert.SerializeObject(new ModelFlowItemsMedia
                            {
                                modelMidias = mediaitem[mediaindex].Media,
                                Recording = mediaitem[mediaindex].Simulator.Recording,
                                MediaIndice = mediaitem[mediaindex].MediaIndice
                            }),
                            Name = item.Name
                        });

                        mediaindex++;
                        break;

                    case nameof(Buttonitem):

                        var buttonitems = message.FlowMessages.OfType<Buttonitem>().ToList();
                        Buttonitem buttonitem = buttonitems[buttonindex];

                        // Button texts pass through formatMessage, so a null Button1, Button2 or
                        // Button3 throws here and the save stops.
                        messagesindex.Add(new ModelFlowMessages
                        {
                            ValueObject = JsonConvert.SerializeObject(new ModelButtonLayout
                            {
                                checkedvalue = buttonitem.ModelButtonLayout.checkedvalue,
                                indice = buttonitem.ModelButtonLayout.indice,
                                Button1 = formatMessage(buttonitem.ModelButtonLayout.Button1),
                                Button2 = formatMessage(buttonitem.ModelButtonLayout.Button2),
                                Button3 = formatMessage(buttonitem.ModelButtonLayout.Button3)
                            }),
                            Name = item.Name
                        });

                        buttonindex++;
                        break;
                }
            });
            // Writes the serialized flow to the console output.
            Console.WriteLine("Serializou:" + JsonConvert.SerializeObject(messagesindex));
            return messagesindex;
        }

        //salva as alterações das configurações do bot.

        public void saveBotMessages(ModelMessage modelMessage)
        {
            // Every stored rule of this bot is replaced by one rule per layout, in layout order,
            // before the settings are saved.
            ConstantsBot.listaMessages.RemoveAll(item => item.BotId == this.id);
            modelMessage.Messages.ForEach(message =>
            {
                // TypeSends keeps both flags unless both are false, in which case Contacts is
                // forced to true: Contacts false and Groups false become Contacts true, Groups
                // false, while Contacts false and Groups true stay as they are.
                ModelBotMessages modelit = new ModelBotMessages
                {
                    BotId = id,
                    Messages = new Model.Message
                    {
                        PerguntaMessage = new ModelPerguntaMessage { message = formatMessage(message.Pergunta.message), containsTextMessage = message.Pergunta.containsTextMessage, TypePergunta = message.Pergunta.TypePergunta },
                        LastMessage = new ModelLastMessage { active = message.LastMessage.active, message = formatMessage(message.LastMessage.message), containsTextMessage = message.LastMessage.containsTextMessage }
                    },
                    FlowMessages = serializeFlow(message),
                    TypeSends = new ModelSends { Contacts = message.TypeSends.Groups || message.TypeSends.Contacts ? message.TypeSends.Contacts : true, Groups = message.TypeSends.Groups },
                    HoursResponse = message.HoursResponse
                };
                ConstantsBot.listaMessages.Add(modelit);
            });
            // After loadConfigs this is already the same list object, so the assignment keeps the
            // settings pointing at it and Save persists the changes above.
            ConstantsConfig.saveSettings.listaMessages = ConstantsBot.listaMessages;
            ConstantsConfig.saveSettings.Save();
        }

        public void removeMessage(MessagesLayout messagesLayout)
        {
            // loadConfigs adds the layouts in the order of this bot's stored rules; new ones come after them.
            int indice = panelListMessages.Controls.OfType<MessagesLayout>().ToList().IndexOf(messagesLayout);
            panelListMessages.Controls.Remove(messagesLayout);

            // The layout's panel position, taken before removal, picks the stored rule at the same
            // position among this bot's rules. With three stored rules, removing the second layout
            // deletes regras[1]; removing a layout added in this session at position 3 matches no
            // stored rule, so only the panel changes. Settings are saved either way.
            List<ModelBotMessages> regras = ConstantsConfig.saveSettings.listaMessages.FindAll(item => item.BotId == this.id);
            if (indice >= 0 && indice < regras.Count) ConstantsConfig.saveSettings.listaMessages.Remove(regras[indice]);
            ConstantsConfig.saveSettings.Save();
        }

        private void BotEditor_Load(object sender, EventArgs e)
        {

        }

        private void panelListMessages_DragEnter(object sender, DragEventArgs e)
        {
            // Only data carrying a MessagesLayout gets the Move effect; any other drag keeps the
            // default effect.
            if (e.Data.GetDataPresent(typeof(MessagesLayout)))
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        private void timerFormatFlow_Tick(object sender, EventArgs e)
        {
            // The designer sets no Interval, so the Windows Forms timer default of 100 ms applies.
            // Each tick validates the layout at indiceflow and advances the cursor; once past the
            // end it resets and turns the timer off.
            try
            {
                if (indiceflow < loadListMessages.Count)
                {
                    var it = loadListMessages[indiceflow];
                    // verifyMessagesFlow stops the timer as its first step, so another tick comes
                    // only if it restarts the timer.
                    verifyMessagesFlow(it);
                    indiceflow++;
                }
                else
                {
                    resetMessages();
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        /// <summary>
        /// Makes newVariable available to every Messageitem and Chatgptitem in all layouts, and
        /// removes lastVariable when one is given; the Contains check keeps the variable from being
        /// added twice. Example: a list ["nome"] with newVariable "cidade" and lastVariable "nome"
        /// ends as ["cidade"]; with the default empty lastVariable it ends as ["nome", "cidade"].
        /// </summary>
        public void setStorageController(Storageitem storageitem, string newVariable, string lastVariable = "")
        {
            foreach (MessagesLayout ml in panelListMessages.Controls.OfType<MessagesLayout>())
            {
                foreach (Messageitem mi in ml.flowMessages.Controls.OfType<Messageitem>())
                {
                    List<string> variables = mi.VariablesList;
                    if (!variables.Contains(newVariable))
                    {
                        variables.Add(newVariable);
                        // Reassigning after Add runs the property setter with the updated list;
                        // the Remove below then works on the list read from the getter before that
                        // call.
                        mi.VariablesList = variables;
                    }
                    // Remove a variável antiga se presente na lista
                    if (!string.IsNullOrEmpty(lastVariable) && variables.Contains(lastVariable))
                    {
                        variables.Remove(lastVariable);
                    }
                }
                foreach (Chatgptitem ci in ml.flowMessages.Controls.OfType<Chatgptitem>())
                {
                    List<string> vari = ci.VariablesList;

                    if (!vari.Contains(newVariable))
                    {
                        vari.Add(newVariable);
                        // Same add-then-remove handling as for Messageitem, applied to ChatGPT
                        // steps.
                        ci.VariablesList = vari;
                    }
                    // Remove a variável antiga se presente na lista
                    if (!string.IsNullOrEmpty(lastVariable) && vari.Contains(lastVariable))
                    {
                        vari.Remove(lastVariable);
                    }
                }
            }
        }

        /// <summary>
        /// Checks one layout per call. The checks run in a fixed order and only the first one that
        /// fails shows a warning, which stops the walk with nothing saved. When the last layout
        /// passes, the bot's messages are saved and the editor closes.
        /// </summary>
        public async void verifyMessagesFlow(MessagesLayout typemessage)
        {
            // Stopping first means any warning leaves the timer off, and the walk stays halted
            // until the next save click resets it.
            timerFormatFlow.Stop();
            // A layout with no step controls ends the walk with the warning in the else branch.
            if (typemessage.flowMessages.Controls.Count > 0)
            {
                var buttons = typemessage.flowMessages.Controls.OfType<Buttonitem>().ToList();
                var messageitens = typemessage.flowMessages.Controls.OfType<Messageitem>().ToList();
                var mediaitens = typemessage.flowMessages.Controls.OfType<Mediaitem>().ToList();
                var contactmit = typemessage.flowMessages.Controls.OfType<Contactitem>().ToList();
                var apiwbmit = typemessage.flowMessages.Controls.OfType<Apiwbitem>().ToList();
                var pinnedmit = typemessage.flowMessages.Controls.OfType<Pinneditem>().ToList();
                var chatgptmit = typemessage.flowMessages.Controls.OfType<Chatgptitem>().ToList();
                var storagemit = typemessage.flowMessages.Controls.OfType<Storageitem>().ToList();
                var tagsmit = typemessage.flowMessages.Controls.OfType<Tagsitem>().ToList();
                // The checks run only when the flow holds at least one of the step types listed
                // here.
                if (buttons.Count > 0 || messageitens.Count > 0 || mediaitens.Count > 0 || apiwbmit.Count > 0 || contactmit.Count > 0 || pinnedmit.Count > 0 || storagemit.Count > 0 || chatgptmit.Count > 0 || tagsmit.Count > 0 || typemessage.flowMessages.Controls.OfType<Delayitem>().Any())
                {

                    // Only buttons with checkedvalue set are checked. indice 2 needs Button1 text,
                    // and every other indice needs both Button1 and Button2.
                    var actived = buttons.FindAll(item => item.ModelButtonLayout.checkedvalue == true);
                    var btn = actived.FindAll(item => item.ModelButtonLayout.indice.Equals(2) && Convert.ToBoolean(string.IsNullOrEmpty(item.ModelButtonLayout.Button1)));
                    var btnmessage = actived.FindAll(item => item.ModelButtonLayout.indice != 2 && Convert.ToBoolean(string.IsNullOrEmpty(item.ModelButtonLayout.Button1) || string.IsNullOrEmpty(item.ModelButtonLayout.Button2) || string.IsNullOrEmpty(item.ModelButtonLayout.Button1) || string.IsNullOrEmpty(item.ModelButtonLayout.Button2)));
                    // For indice 0, a non-empty Button2 must be a well-formed absolute URI, and
                    // for indice 1 it must pass IsPhoneNbr. An empty Button2 is caught by
                    // btnmessage instead.
                    var urlerrb = actived.FindAll(item => item.ModelButtonLayout.indice.Equals(0) && !string.IsNullOrEmpty(item.ModelButtonLayout.Button2) && !Uri.IsWellFormedUriString(item.ModelButtonLayout.Button2, UriKind.Absolute));
                    var phoneerrb = actived.FindAll(item => item.ModelButtonLayout.indice.Equals(1) && !string.IsNullOrEmpty(item.ModelButtonLayout.Button2) && !IsPhoneNbr(item.ModelButtonLayout.Button2));
                    var respostamit = messageitens.FindAll(item => string.IsNullOrEmpty(item.Resposta));
                    var valuemit = tagsmit.FindAll(item => string.IsNullOrEmpty(item.TagSetColor.Name));
                    var valueitemvar = storagemit.FindAll(item => string.IsNullOrEmpty(item.Variable));
                    // ChatGPT steps need InstructionText only when checkTextIntruction is set.
                    var instructionerr = chatgptmit.FindAll(item => item.setOrGetItemGpt.checkTextIntruction && string.IsNullOrEmpty(item.setOrGetItemGpt.InstructionText));

                    // The checks run in this order: Apiwbitem server, ChatGPT instruction, storage
                    // variable, Tagsitem name, button fields, button phone, button URL, and last
                    // an empty Resposta.
                    if (apiwbmit.FindAll(item => string.IsNullOrEmpty(item.ModelWbConfig.Server)).Count > 0)
                    {
                        ConstantsCtr.CustomMessageBox("Aviso", "O servidor do WebHook da API não foi definido!", System.Windows.MessageBoxImage.Question);
                    }
                    else if (instructionerr.Count > 0)
                    {
                        ConstantsCtr.CustomMessageBox("Aviso", "Campo vazio na opção de ChatGPT!", System.Windows.MessageBoxImage.Question);
                    }
                    else if (valueitemvar.Count > 0)
                    {
                        ConstantsCtr.CustomMessageBox("Aviso", "A variável não foi definida no item de Armazenamento!", System.Windows.MessageBoxImage.Question);
                    }
                    else if (valuemit.Count > 0)
                    {
                        ConstantsCtr.CustomMessageBox("Aviso", "O nome da etiqueta não foi definido!", System.Windows.MessageBoxImage.Question);
                    }
                    else if (btn.Count > 0 || btnmessage.Count > 0)
                    {
                        ConstantsCtr.CustomMessageBox("Aviso", "Campo vazio na opção de botão!", System.Windows.MessageBoxImage.Question);
                    }
                    else if (phoneerrb.Count > 0)
                    {
                        ConstantsCtr.CustomMessageBox("Aviso", "Telefone invalido na opção de botão!", System.Windows.MessageBoxImage.Question);
                    }
                    else if (urlerrb.Count > 0)
                    {
                        ConstantsCtr.CustomMessageBox("Aviso", "Url invalida na opção de botão!", System.Windows.MessageBoxImage.Question);
                    }
                    else if (respostamit.Count > 0)
                    {
                        ConstantsCtr.CustomMessageBox("Aviso", "Campo (Resposta) esta vazio!", System.Windows.MessageBoxImage.Exclamation);
                    }
                    else if (typemessage != loadListMessages.Last())
                    {
                        // Only a layout that passed lets the next tick check the next one.
                        timerFormatFlow.Start();
                    }
                    else
                    {
                        // Keeps exactly one entry with this bot's id in
                        // ConstantsBot.messagesLayouts.
                        ConstantsBot.messagesLayouts.RemoveAll(item => item.Id == this.id);
                        ConstantsBot.messagesLayouts.Add(this.modelMessage);

                        // Serializes every layout in modelMessage, not only the one checked in
                        // this call.
                        saveBotMessages(this.modelMessage);

                        // Each Media step of the layout checked in this call that has a non-null
                        // Media is passed to Base64ToSave.savepath with its id, extracted path,
                        // list type and MediaIndice.
                        if (mediaitens.Count > 0)
                        {
                            foreach (Mediaitem mediaitem in mediaitens)
                            {
                                if (mediaitem.Media != null)
                                {
                                    Base64ToSave.savepath(
                                        mediaitem.Media.id.ToString(),
                                        mediaitem.Media.pathextracted,
                                        mediaitem.Media.listtype,
                                        mediaitem.MediaIndice
                                    );
                                }
                            }
                        }
                        // Clears the cursor and the timer before closing so no further tick runs.
                        resetMessages();
                        DialogResult = System.Windows.Forms.DialogResult.None;
                        this.Close();
                    }
                }
            }
            else
            {
                // The walk halts here with the timer off, as for any other warning.
                ConstantsCtr.CustomMessageBox("Aviso", "Uma das (Perguntas) está sem (Resposta)!", System.Windows.MessageBoxImage.Question);
            }
        }

        public void resetMessages()
        {
            // Both the save click and the end of a walk call this, so a fresh walk always begins
            // at the first layout with the timer off.
            indiceflow = 0;
            timerFormatFlow.Enabled = false;
            timerFormatFlow.Stop();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

    }
}
