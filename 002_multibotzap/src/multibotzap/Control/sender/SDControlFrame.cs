/*
 * Runs one sending session for the browser whose Id matches this frame. It keeps a contact grid
 * with name, number and progress in columns 0, 1 and 2, and a flow of message items in
 * flowMessages. Contacts come from pasted text, CSV files, addContactSender or PrepararEnvio, and
 * can be deduplicated by number. Starting a send finds the matching BrowserControl and waits for
 * its connection, and in scheduled mode also for the chosen moment. It then creates a WinForms
 * Timer whose ticks raise each row's progress by 10; at 100, SimulateSendingContact hands the
 * contact to SenderFilter. The label on btnSendMessage holds the run state (send, stop or next),
 * and programation_mode works alongside it.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using multibotzap.Constants;
using multibotzap.Control.messages;
using multibotzap.Grafics;
using multibotzap.Model;
using multibotzap.Properties;
using multibotzap.View;
using zalnoto.Constants;
using zalnoto.Control;
using zalnoto.Grafics;
using zalnoto.WhatsApp;
using Timer = System.Windows.Forms.Timer;

namespace multibotzap.Control.sender
{
    public partial class SDControlFrame : UserControl
    {
        /// <summary>
        /// Passed to ConstantsCtr.ErrorMessage so logged errors name this class.
        /// </summary>
        public string nameClass = "SDControlFrame";
        /// <summary>
        /// The one timer that drives the session. SimulateSendingContact stops and restarts it
        /// around each send, actionOptionsSender replaces it, and stopping a send nulls it.
        /// </summary>
        private Timer timer;
        /// <summary>
        /// Progress of the current row, from 0 to 100 in steps of 10. It is written into the row's
        /// third cell on each tick and reset to 0 when the row is finished.
        /// </summary>
        private int progress;
        /// <summary>
        /// Despite the name, this holds the timer interval in milliseconds, worked out in
        /// actionOptionsSender.
        /// </summary>
        private int delayInSeconds;
        /// <summary>
        /// Index of the grid row that TimerTick is working on. NumerosEnviados counts only rows
        /// below it, and ResetMessageAsync sets it back to 0.
        /// </summary>
        private int rowIndex;

        /// <summary>
        /// Grid row indices queued for automatic mode by the RowsAdded handler. Removing rows
        /// shifts these indices, and sent rows stay in the list.
        /// </summary>
        public List<int> contacts_news = new List<int>();
        /// <summary>
        /// Holds "send", "pause" or "stop". A pause holds the scheduled wait after its moment is
        /// reached and blocks SimulateSendingContact from restarting the timer; "stop" breaks the
        /// scheduled wait.
        /// </summary>
        public string programation_mode = "send";
        /// <summary>
        /// Translation keys whose translated text becomes the main button's label, and that label
        /// is the run state read by Enviando and SendMessageProgressAsync.
        /// </summary>
        public string variable_stop = "variable_stop";
        public string variable_send = "variable_send";
        public string variable_next = "variable_next";

        public string groupRemoves = "groupRemoves";
        public string groupTypesSends = "groupTypesSends";
        public string groupFilterNotSend = "groupFilterNotSend";
        public string groupOptionsImport = "groupOptionsImport";
        public string groupOptionsExport = "groupOptionsExport";

        /// <summary>
        /// Owner control, used to reach the template list in cbTemplates_SelectedIndexChanged.
        /// </summary>
        public SenderControl sender;

        public SDControlFrame(int id, SenderControl senderControl)
        {
            Id = id;
            this.sender = senderControl;
            InitializeComponent();
            // Overrides the progress colour set in the designer.
            sendProgress.ProgressColor = Color.FromArgb(22, 20, 45);
            // The run state is read from this label, so it is translated here too, for a frame
            // whose Load never runs (the WPF shell never shows it).
            btnSendMessage.Text = ConstantsTranslate.Translate(variable_send);
        }

        private int _id;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The getter returns a fresh list of the flow's UserControls. The setter appends the given
        /// items after the current ones and does not clear them first.
        /// </summary>
        public List<UserControl> FlowMessages
        {
            get { return flowMessages.Controls.OfType<UserControl>().ToList(); }
            set
            {
                foreach (var item in value)
                {
                    flowMessages.Controls.Add(item);
                }
            }
        }

        /// <summary>
        /// Applies translated text to every label, button and tab, then to the grid headers. The
        /// keys are string literals that match the group* field values.
        /// </summary>
        public void loadTranslate()
        {
            btnPauseMessage.Text = ConstantsTranslate.Translate("btnPauseMessage");
            btnPauseMessage.Text = ConstantsTranslate.Translate("btnPauseMessage");
            lblFilterTitle.Text = ConstantsTranslate.Translate("groupFilterNotSend");
            checkNewUser.Text = ConstantsTranslate.Translate("checkNewUser");
            checkSendRepiter.Text = ConstantsTranslate.Translate("checkSendRepiter");
            lblSendTypesTitle.Text = ConstantsTranslate.Translate("groupTypesSends");
            tabNormalSender.Text = ConstantsTranslate.Translate("tabNormalSender");
            lblNormalSendType.Text = ConstantsTranslate.Translate("lblNormalSendType");
            tabAutoSender.Text = ConstantsTranslate.Translate("tabAutoSender");
            lblAutoSendType.Text = ConstantsTranslate.Translate("lblAutoSendType");
            tabProgramSender.Text = ConstantsTranslate.Translate("tabProgramSender");
            lblDelaySecondsSend.Text = ConstantsTranslate.Translate("lblDelaySecondsSend");
            // The label is the run state, so a running or paused send keeps its own.
            btnSendMessage.Text = ConstantsTranslate.Translate(flowMessages.Enabled ? variable_send
                : programation_mode == "pause" ? variable_next : variable_stop);
            lblExportTitle.Text = ConstantsTranslate.Translate("groupOptionsExport");
            btnExportarContacts.Text = ConstantsTranslate.Translate("btnExportarContacts");
            lblImportTitle.Text = ConstantsTranslate.Translate("groupOptionsImport");
            btnImportContacts.Text = ConstantsTranslate.Translate("btnImportContacts");
            btnImportContactsCsv.Text = ConstantsTranslate.Translate("btnImportContactsCsv");
            lblRemoveTitle.Text = ConstantsTranslate.Translate("groupRemoves");
            btnRmAllContacts.Text = ConstantsTranslate.Translate("btnRmAllContacts");
            btnRmSelectedContacts.Text = ConstantsTranslate.Translate("btnRmSelectedContacts");
            checkRemoveRepeteLeads.Text = ConstantsTranslate.Translate("checkRemoveRepeteLeads");
            checkSendInteraction.Text = ConstantsTranslate.Translate("checkSendInteraction");
            lblTitleTemplates.Text = ConstantsTranslate.Translate("lblTitleTemplates");
            translateDataGridSender();
        }

        private void btnImportContacts_Click(object sender, EventArgs e)
        {
            using (ImportContacts importContacts = new ImportContacts())
            {
                if (importContacts.ShowDialog() == DialogResult.OK)
                {
                    // The grid is reset before the pasted contacts are added.
                    dataGridContactsSender.Reset();
                    // In "manual" mode the second argument is parsed as contact text, not opened
                    // as a file, so finalPath carries the lines the user entered.
                    AddCsvDataToDataGridView("manual", importContacts.finalPath, dataGridContactsSender);
                }
            }
        }

        /// <summary>
        /// Adds one contact as a grid row. Every existing row is read first so duplicates can be
        /// checked; a row with an empty cell makes GetContactFromRow throw, and the error is logged
        /// without adding the contact.
        /// </summary>
        public void addContactSender(Contact senderContacts)
        {
            try
            {
                List<Contact> contactsList = new List<Contact>();

                foreach (DataGridViewRow row in dataGridContactsSender.Rows)
                {
                    Contact contactVerify = GetContactFromRow(row.Index);
                    contactsList.Add(contactVerify);
                }

                // The checkbox starts checked in the designer. With it on, a number already in the
                // grid is ignored however far along its progress is.
                if (checkRemoveRepeteLeads.Checked)
                {
                    if (!contactsList.Any(item => item.Número == senderContacts.Número))
                    {
                        dataGridContactsSender.Rows.Add(senderContacts.Nome, senderContacts.Número,
                            senderContacts.Progresso);
                    }
                }
                else
                {
                    dataGridContactsSender.Rows.Add(senderContacts.Nome, senderContacts.Número,
                        senderContacts.Progresso);
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        /// <summary>Indica se há um envio em andamento (o botão principal virou "Parar").</summary>
        public bool Enviando => btnSendMessage.Text != ConstantsTranslate.Translate(variable_send);

        /// <summary>Quantidade de contatos já carregados na lista do envio.</summary>
        public int TotalContatos => dataGridContactsSender.Rows.Count;

        /// <summary>Quantidade de números já processados no envio em andamento.</summary>
        public int Enviados => rowIndex;

        /// <summary>
        /// Prepara a lista e as etapas do envio (uma etapa de texto e/ou uma de arquivo).
        /// </summary>
        public void PrepararEnvio(IEnumerable<Contact> contatos, string texto, string arquivo, int segundos)
        {
            // Text goes in before the file. For example, texto "Oi" with a file that exists gives
            // a message item, a 1-second delay item, then a media item; blank inputs add nothing.
            var etapas = new List<KeyValuePair<string, string>>();
            if (!string.IsNullOrWhiteSpace(texto))
                etapas.Add(new KeyValuePair<string, string>("texto", texto));
            if (!string.IsNullOrWhiteSpace(arquivo))
                etapas.Add(new KeyValuePair<string, string>("arquivo", arquivo));
            PrepararEnvio(contatos, etapas, segundos);
        }

        /// <summary>
        /// Prepara a lista e monta o fluxo de mensagens: texto → Messageitem, arquivo → Mediaitem,
        /// com um intervalo de 1 segundo entre um texto e a mídia que vem logo depois dele.
        /// </summary>
        /// <param name="contatos">Contatos que receberão o envio.</param>
        /// <param name="etapas">Etapas do fluxo, nessa ordem: chave "texto", "legenda" ou outra chave com o caminho de um arquivo ("voz" envia o áudio como gravação).</param>
        /// <param name="segundos">Delay entre os envios, em segundos.</param>
        public void PrepararEnvio(IEnumerable<Contact> contatos, IEnumerable<KeyValuePair<string, string>> etapas, int segundos)
        {
            // The flow is rebuilt from scratch, so any items the user added earlier are dropped.
            flowMessages.Controls.Clear();
            var lista = new List<KeyValuePair<string, string>>(etapas);

            for (int i = 0; i < lista.Count; i++)
            {
                var etapa = lista[i];

                // True quando a próxima etapa é uma mídia (nem texto, nem legenda).
                bool temMidiaDepois = i + 1 < lista.Count && lista[i + 1].Key != "texto" && lista[i + 1].Key != "legenda";

                // Blank text or caption steps are skipped. Only a "texto" step gets the 1-second
                // Delayitem, and only when the next key is neither "texto" nor "legenda".
                if (etapa.Key == "texto" || etapa.Key == "legenda")
                {
                    if (string.IsNullOrWhiteSpace(etapa.Value))
                        continue;

                    flowMessages.Controls.Add(new Messageitem(this)
                    {
                        Resposta = etapa.Value,
                        Simulator = new ModelSimulator { Writing = true }
                    });

                    if (etapa.Key == "texto" && temMidiaDepois)
                    {
                        flowMessages.Controls.Add(new Delayitem(this)
                        {
                            HoursValues = new ModelHours { Hours = 0, Minutes = 0, Seconds = 1 }
                        });
                    }
                }
                else if (!string.IsNullOrWhiteSpace(etapa.Value) && File.Exists(etapa.Value))
                {
                    var item = new Mediaitem(this)
                    {
                        Simulator = new ModelSimulator { Recording = false }
                    };
                    // The item is added to the flow before addNewMediaDrop loads the file into it.
                    flowMessages.Controls.Add(item);
                    item.addNewMediaDrop(etapa.Value);
                    // For a "voz" step, the first type that addNewMediaDrop recorded is replaced
                    // with "audio-ptt" so the audio goes out as a recording.
                    if (etapa.Key == "voz" && item.Media?.listtype != null && item.Media.listtype.Count > 0)
                        item.Media.listtype[0] = "audio-ptt";
                }
            }

            // The old contacts are cleared, and each new one goes through addContactSender, so the
            // duplicate rule still applies.
            dataGridContactsSender.Rows.Clear();
            foreach (var contato in contatos)
                addContactSender(contato);

            // Clamps to the track bar's range, which is 1 to 40 in the designer: 90 becomes 40 and
            // 0 becomes 1.
            numericDelay.Value = Math.Max(numericDelay.Minimum, Math.Min(numericDelay.Maximum, segundos));
        }

        /// <summary>
        /// Marca um horário programado: seleciona a aba "Programado" com a data e a hora informadas,
        /// ou volta para a aba "Normal" quando nenhum horário é informado.
        /// </summary>
        public void Agendar(DateTime? quando)
        {
            AgendadoPara = quando;
            if (!quando.HasValue)
            {
                tabControlSender.SelectedTab = tabNormalSender;
                return;
            }
            // The date picker gets only the date and the time picker the full value.
            // verifyTimerProgrammation rebuilds the moment from the date of one and the hour,
            // minute and second of the other.
            dateTimeDate.Value = quando.Value.Date;
            dateTimeHour.Value = quando.Value;
            tabControlSender.SelectedTab = tabProgramSender;
        }

        /// <summary>Horário em que o envio está marcado. Null = envio sem horário programado.</summary>
        public DateTime? AgendadoPara { get; private set; }

        /// <summary>
        /// Returns the numbers of rows that reached 100 and lie before rowIndex. ResetMessageAsync
        /// sets rowIndex to 0, so after a reset this returns an empty list.
        /// </summary>
        public List<string> NumerosEnviados()
        {
            List<string> numerosEnviados = new List<string>();

            foreach (DataGridViewRow row in dataGridContactsSender.Rows)
            {
                try
                {
                    // A row whose cell can't be converted throws, and the empty catch skips just
                    // that row.
                    if (Convert.ToInt32(row.Cells[2].Value) >= 100 && row.Index < rowIndex)
                    {
                        numerosEnviados.Add((row.Cells[1].Value?.ToString() ?? ""));
                    }
                }
                catch { }
            }

            return numerosEnviados;
        }

        /// <summary>
        /// Ends a session despite its name: the method is synchronous and awaits nothing. It
        /// appends a line to saida.log, restores idle mode, updates the main navigation, shows the
        /// browsers frame and clears the counters.
        /// </summary>
        public void ResetMessageAsync()
        {
            try
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "saida.log"),
                    DateTime.Now.ToString("s") + " envio encerrado (linha " + rowIndex.ToString() + " de " + dataGridContactsSender.Rows.Count.ToString() + ", aba " + tabControlSender.SelectedTab?.Name + ")" + Environment.NewLine);
            }
            catch { }
            ModeSender(true);
            ConstantsFrames.main.setNavButton();
            ConstantsViews.ShowVisibleFrame(ConstantsFrames.browsersFrame);
            progress = 0;
            rowIndex = 0;
            Invalidate();
        }

        /// <summary>
        /// true means idle: the grid, its buttons and the flow can be edited, and the button reads
        /// "send". false locks them, switches the label and icon to "stop" and shows the pause
        /// button. loadTranslate reads flowMessages.Enabled to recover this state.
        /// </summary>
        public void ModeSender(bool mode)
        {
            panelGridController.Enabled = mode;
            dataGridContactsSender.Enabled = mode;
            flowMessages.Enabled = mode;
            btnSendMessage.Text = !mode
                ? ConstantsTranslate.Translate(variable_stop)
                : ConstantsTranslate.Translate(variable_send);
            btnSendMessage.Image = !mode ? Resources.stopzp1 : Resources.senderzap1;
            btnPauseMessage.Visible = !mode;
        }

        /// <summary>
        /// Handles all three button states by comparing the label with the translated keys. "send"
        /// starts a session, "next" resumes a paused one, and any other text, meaning a running
        /// send, stops it.
        /// </summary>
        public async Task SendMessageProgressAsync()
        {
            if (btnSendMessage.Text == ConstantsTranslate.Translate(variable_send))
            {
                programation_mode = "send";
                ModeSender(false);
                await ActionChecksAsync("enviar");
            }
            else if (btnSendMessage.Text == ConstantsTranslate.Translate(variable_next))
            {
                if (timer != null)
                {
                    // Resuming restarts the timer that pause stopped. During a scheduled wait the
                    // timer may not exist yet; the mode change alone then lets the wait finish.
                    timer.Start();
                }

                programation_mode = "send";
                resetpause(true);
            }
            else
            {
                if (timer != null)
                {
                    timer.Enabled = false;
                    // The timer is nulled so a SimulateSendingContact still in progress won't
                    // restart it. "stop" also ends the scheduled wait loop.
                    timer = null;
                }

                programation_mode = "stop";
                ResetMessageAsync();
            }
        }

        /// <summary>
        /// Parses contact lines into the given grid. In "manual" mode the duplicate list starts
        /// empty, so numbers are checked only against the pasted lines; in file mode it starts from
        /// the existing rows. Errors show a message box, and rows added before the error stay in
        /// the grid.
        /// </summary>
        public void AddCsvDataToDataGridView(string type, string filePath, CustomDataGridView dataGridView)
        {
            if (type == "manual")
            {
                try
                {
                    List<Contact> contacts = new List<Contact>();
                    // Splitting on both '\n' and '\r' while dropping empty entries handles CRLF
                    // and LF alike, and skips blank lines.
                    string[] lines = (filePath).Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (var line in lines)
                    {
                        // A plain comma split; quoted fields that contain commas are not handled.
                        string[] values = line.Split(',');
                        processDataCsv(values, contacts, dataGridView);
                    }
                }
                catch (Exception ex)
                {
                    ConstantsCtr.Caixa("Ocorreu um erro ao adicionar os dados do CSV: " + ex.Message, "Erro",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                if (!File.Exists(filePath))
                {
                    ConstantsCtr.Caixa("O arquivo CSV não existe.", "Erro", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }

                try
                {
                    // File imports seed the duplicate check with the contacts already in the grid.
                    List<Contact> contacts = dataGridContactsSender.Rows.Cast<DataGridViewRow>().Select(row => GetContactFromRow(row.Index)).ToList();

                    using (StreamReader reader = new StreamReader(filePath))
                    {
                        while (!reader.EndOfStream)
                        {
                            string[] values = reader.ReadLine().Split(',');
                            processDataCsv(values, contacts, dataGridView);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ConstantsCtr.Caixa("Ocorreu um erro ao adicionar os dados do CSV: " + ex.Message, "Erro",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// A line with one field becomes a contact named "N/A" with that number. Two or more fields
        /// give name and number, and a third field that parses as an integer sets the progress;
        /// otherwise progress is 0. "Ana,5511999,100" is added already at 100. Every number goes
        /// through Filter.ValidateNumber.
        /// </summary>
        public void processDataCsv(string[] values, List<Contact> contacts, DataGridView dataGridView)
        {
            if (values.Length >= 1)
            {
                Contact contact = new Contact();

                if (values.Length == 1)
                {
                    contact.Nome = "N/A";
                    contact.Número = Filter.ValidateNumber(false, values[0].Trim());
                    contact.Progresso = 0;
                }
                else
                {
                    if (values.Length > 2 && !string.IsNullOrEmpty(values[2]) && int.TryParse(values[2], out int value))
                    {
                        contact.Nome = values[0].Trim();
                        contact.Número = Filter.ValidateNumber(false, values[1].Trim());
                        contact.Progresso = value;
                    }
                    else
                    {
                        contact.Nome = values[0].Trim();
                        contact.Número = Filter.ValidateNumber(false, values[1].Trim());
                        contact.Progresso = 0;
                    }
                }

                // Each accepted contact is added to the list as well as the grid, so repeats later
                // in the same file are caught too.
                if (checkRemoveRepeteLeads.Checked)
                {
                    if (!contacts.Any(item => item.Número == contact.Número))
                    {
                        contacts.Add(contact);
                        dataGridView.Rows.Add(contact.Nome, contact.Número, contact.Progresso);
                    }
                }
                else
                {
                    contacts.Add(contact);
                    dataGridView.Rows.Add(contact.Nome, contact.Número, contact.Progresso);
                }
            }
        }

        private async Task verifyTimerProgrammation()
        {
            dateTimeHour.Format = DateTimePickerFormat.Time;

            DateTime selectedDate = dateTimeDate.Value.Date;
            DateTime selectedHour = dateTimeHour.Value;

            // Takes the calendar day from dateTimeDate and the hour, minute and second from
            // dateTimeHour.
            DateTime horaDataSelecionada = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day,
                selectedHour.Hour, selectedHour.Minute, selectedHour.Second);

            // Polls once a second until the moment arrives or a stop is requested. A pause does
            // not break this loop.
            while (DateTime.Now < horaDataSelecionada && programation_mode != "stop")
            {
                DateTime dataAtual = DateTime.Now;
                logProgrammationDate.Text = dataAtual.ToString("dd/MM/yyyy") + " " + dataAtual.ToString("HH:mm:ss");
                await Task.Delay(1000);
                Console.WriteLine("Aguardando ...");
            }

            // After the moment passes, a pause set during the wait holds the send here until it is
            // resumed or changed.
            while (programation_mode == "pause")
            {
                await Task.Delay(1000);
                Console.WriteLine("Pausado ...");
            }
        }

        /// <summary>
        /// Starts a session on the first BrowserControl whose Id equals this frame's Id, in the
        /// mode chosen by the selected tab's name. If no browser matches, no timer is created and
        /// the button keeps its stop label.
        /// </summary>
        private async Task ActionChecksAsync(string servico)
        {
            foreach (TabPage contact in ConstantsBrowser.tabPages)
            {
                foreach (var control in contact.Controls)
                {
                    if (control is BrowserControl browser && browser.Id == Id)
                    {
                        try
                        {
                            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "saida.log"),
                                DateTime.Now.ToString("s") + " envio iniciado (número " + Id + ")" + Environment.NewLine);
                        }
                        catch { }
                        switch (tabControlSender.SelectedTab.Name)
                        {
                            case "tabAutoSender":
                                await actionOptionsSender(browser, "AUTOMATION");
                                break;
                            case "tabProgramSender":
                                await actionOptionsSender(browser, "PROGRAMATION");
                                break;
                            case "tabNormalSender":
                                await actionOptionsSender(browser, "NORMAL");
                                break;
                        }

                        // Returns after the first match, so other tabs are not searched.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Lists the variable names a flow item may insert. The list starts with the placeholder
        /// entry, and only Messageitem, Chatgptitem and Apiwbitem names get more.
        /// </summary>
        public List<string> getCbVariables(UserControl message)
        {
            var indexCurrent = flowMessages.Controls.IndexOf(message);

            List<string> list_variables = new List<string>();
            list_variables.Add("[ Nada Selecionado ]");

            if (message.Name == "Messageitem" || message.Name == "Chatgptitem" || message.Name == "Apiwbitem")
            {
                list_variables.AddRange(new string[] { "Nome", "Numero", });

                // Inside this branch the Where conditions on message.Name always hold, so each
                // list holds every item of its type in the flow, whatever its position.
                List<Chatgptitem> itemsChatpgtBehind = flowMessages.Controls.OfType<Chatgptitem>()
                    .Where(item => (item.Name == "Chatgptitem" && (message.Name == "Messageitem" ||
                                    message.Name == "Apiwbitem" || message.Name == "Chatgptitem"))).ToList();
                List<Storageitem> itemsListStorageBehind = flowMessages.Controls.OfType<Storageitem>()
                    .Where(item => (item.Name == "Storageitem" && (message.Name == "Messageitem" ||
                                    message.Name == "Chatgptitem" || message.Name == "Apiwbitem"))).ToList();
                List<Apiwbitem> itemsApiWebhookBehind = flowMessages.Controls.OfType<Apiwbitem>()
                    .Where(item => (item.Name == "Apiwbitem" && (message.Name == "Messageitem" ||
                                    message.Name == "Chatgptitem" || message.Name == "Apiwbitem"))).ToList();

                // If the asking item is itself of the type, the second-to-last item of that type
                // is used; otherwise the last one is. A Chatgptitem asking, with three in the
                // flow, gets the second.
                Chatgptitem chatgptBehind = message is Chatgptitem
                    ? (itemsChatpgtBehind.Count > 1 ? itemsChatpgtBehind[itemsChatpgtBehind.Count - 2] : null)
                    : itemsChatpgtBehind.LastOrDefault();
                if (chatgptBehind != null)
                {
                    // Either GPT option adds the same variable name.
                    if (chatgptBehind.setOrGetItemGpt.checkTextIntruction)
                    {
                        list_variables.Add("chatgpt_resposta");
                    }
                    else if (chatgptBehind.setOrGetItemGpt.checkTextDirect)
                    {
                        list_variables.Add("chatgpt_resposta");
                    }
                }

                Storageitem storageBehind = message is Storageitem
                    ? (itemsListStorageBehind.Count > 1 ? itemsListStorageBehind[itemsListStorageBehind.Count - 2] : null)
                    : itemsListStorageBehind.LastOrDefault();
                // A storage item adds its variable name only when the name is set.
                if (storageBehind != null && !string.IsNullOrEmpty(storageBehind.Variable))
                {
                    list_variables.Add(storageBehind.Variable);
                }

                Apiwbitem apiwbitem = message is Apiwbitem
                    ? (itemsApiWebhookBehind.Count > 1 ? itemsApiWebhookBehind[itemsApiWebhookBehind.Count - 2] : null)
                    : itemsApiWebhookBehind.LastOrDefault();
                if (apiwbitem != null && apiwbitem.VariablesList.Any())
                {
                    foreach (var item in apiwbitem.VariablesList)
                    {
                        list_variables.Add(item.Key);
                    }
                }
            }

            return list_variables;
        }

        /// <summary>
        /// Automatic mode gets the queue-driven tick; "NORMAL" and "PROGRAMATION" share TimerTick.
        /// </summary>
        public EventHandler getTimer(string type)
        {
            switch (type)
            {
                case "AUTOMATION":
                    return TimerTickAutomation;
                default:
                    return TimerTick;
            }
        }

        /// <summary>
        /// Waits for the browser to connect, prepares the interval, runs the mode's preconditions
        /// and then installs a fresh timer. Control returns to the caller as soon as the timer is
        /// enabled; the sending itself happens in the ticks.
        /// </summary>
        public async Task actionOptionsSender(BrowserControl browser, string type)
        {
            // Polls every 300 ms while neither connection flag is true.
            while (!browser.wpconnection && !browser.stateconnection)
            {
                await Task.Delay(300);
                Console.WriteLine("Aguardando ...");
            }

            int delays = numericDelay.Value;
            rowIndex = 0;
            // Each contact takes 11 ticks (progress 0, 10, ... 100), so a delay of 6 gives a 600
            // ms interval and about 6.6 s per contact before the send itself.
            delayInSeconds = (delays * 1000) / 10;

            int qtdContatosInicio = dataGridContactsSender.Rows.Count;
            try
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "saida.log"),
                    DateTime.Now.ToString("s") + " envio: modo " + type + ", contatos " + qtdContatosInicio + ", etapas " + flowMessages.Controls.Count + ", ritmo " + delays + " s" + Environment.NewLine);
            }
            catch { }

            // Automatic mode skips these checks, so it can start with an empty grid and pick up
            // rows as they arrive.
            if (!type.Equals("AUTOMATION"))
            {
                if (dataGridContactsSender.Rows.Count == 0)
                {
                    if (timer != null)
                    {
                        timer.Enabled = false;
                    }

                    ResetMessageAsync();
                    ConstantsCtr.Caixa("Não há contatos para enviar!", "Mensagem", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }

                if (type.Equals("PROGRAMATION"))
                {
                    await verifyTimerProgrammation();
                }

                // A stop during the scheduled wait ends here. The mode is put back to "send",
                // because ResetMessageAsync has already restored the idle UI.
                if (programation_mode == "stop")
                {
                    programation_mode = "send";
                    return;
                }
            }

            // An earlier timer is disposed so that only one tick handler drives the grid.
            if (timer != null)
            {
                timer.Enabled = false;
                timer.Dispose();
            }

            timer = new Timer();
            timer.Interval = delayInSeconds;
            timer.Tick += getTimer(type);
            timer.Enabled = true;
        }

        /// <summary>
        /// Returns the first queued row index whose progress is not 100, or -1. Sent rows stay
        /// queued and are just skipped on each scan.
        /// </summary>
        public int getNewContact()
        {
            if (contacts_news.Count > 0)
            {
                foreach (var index in this.contacts_news)
                {
                    var contact = this.GetContactFromRow(index);
                    if (contact.Progresso != 100)
                    {
                        return index;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Advances only the first unfinished queued row, using the shared progress counter. At 100
        /// it sends, and the next value, 110, wraps to 0; the row then reads 100 and getNewContact
        /// moves on.
        /// </summary>
        private void TimerTickAutomation(object sender, EventArgs e)
        {
            try
            {
                Console.WriteLine("automation");
                int contact_index = getNewContact();
                if (contact_index > -1)
                {
                    Contact contact = GetContactFromRow(contact_index);
                    if (contact.Progresso <= 100 && progress <= 100)
                    {
                        dataGridContactsSender.Rows[contact_index].Cells[2].Value = progress;
                        sendProgress.Value = progress;

                        if (progress == 100)
                        {
                            // Envia a mensagem
                            SimulateSendingContact(contact);
                        }

                        // Atualiza a barra de progresso
                        progress += 10;
                        if (progress > 100)
                        {
                            progress = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        /// <summary>
        /// One tick of normal or scheduled mode. Sleep (Repouso.Dormindo) skips ticks without
        /// advancing. Otherwise the current row's progress rises by 10, the contact is sent at 100,
        /// and the next tick moves on. Past the last row the session is reset.
        /// </summary>
        private void TimerTick(object sender, EventArgs e)
        {
            try
            {
                if (Repouso.Dormindo) return;

                if (rowIndex < dataGridContactsSender.Rows.Count)
                {
                    if (progress <= 100)
                    {
                        // Parsing the cell text throws on an empty cell; the catch logs the error,
                        // and later ticks hit the same row again.
                        int oldProgress = int.Parse(dataGridContactsSender.Rows[rowIndex].Cells[2].Value.ToString());
                        // With "continue where it stopped" checked, a row already at 100 is shown
                        // as 100 and passed over on this tick without being sent again, because
                        // progress is still 0 there.
                        var tryContinue = checkSendInteraction.Checked ? oldProgress == 100 : false;
                        dataGridContactsSender.Rows[rowIndex].Cells[2].Value = tryContinue ? oldProgress : progress;
                        sendProgress.Value = tryContinue ? oldProgress : progress;
                        Invalidate();

                        // The cell was just set to 100, which SimulateSendingContact's duplicate
                        // check relies on so that the current row does not count as pending.
                        if (progress == 100)
                        {
                            // Envia a mensagem
                            Contact contact = GetContactFromRow(rowIndex);
                            SimulateSendingContact(contact);
                        }

                        // Atualiza a barra de progresso
                        progress += 10;
                        if (progress > 100 || tryContinue)
                        {
                            rowIndex++;
                            progress = 0;
                        }
                    }
                    else
                    {
                        timer.Stop();
                    }
                }
                else
                {
                    ResetMessageAsync();
                    timer.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        /// <summary>
        /// Reads one grid row into a Contact. A null name or number cell throws, because ToString
        /// is called on it.
        /// </summary>
        private Contact GetContactFromRow(int rowIndex)
        {
            return new Contact
            {
                Nome = dataGridContactsSender.Rows[rowIndex].Cells[0].Value.ToString(),
                Número = dataGridContactsSender.Rows[rowIndex].Cells[1].Value.ToString(),
                Progresso = Convert.ToInt32(dataGridContactsSender.Rows[rowIndex].Cells[2].Value)
            };
        }

        /// <summary>
        /// Sends one contact outside the tick's flow. The timer is stopped first so no further
        /// ticks fire during the send. The timer instance is saved so it is restarted only if it is
        /// still the session's timer when sending finishes.
        /// </summary>
        private async void SimulateSendingContact(Contact contact)
        {
            Timer currentTimer = timer;
            timer.Stop();

            Console.WriteLine("Enviando contato: " + contact.Nome + ", " + contact.Número);
            SenderFilter senderFilter = new SenderFilter(Id);

            // isValid is true when the number string has at least 15 characters, and it is passed
            // on to SenderFilter.
            bool isValid = contact.Número.Length >= 15;

            Task senderTask = null;

            // With the duplicate option on, a number that still has an unfinished row elsewhere is
            // skipped here. For rows 2 and 5 with the same number, row 2 is skipped while row 5 is
            // at 0; row 5 then sends, since row 2 now reads 100.
            if (checkSendRepiter.Checked)
            {
                if (!ExistsNumberList(contact.Número))
                {
                    senderTask = senderFilter.sendMessagesAction(this, contact.Nome, contact.Número, isValid,
                        checkNewUser.Checked, checkModeSync.Checked);
                }
            }
            else
            {
                senderTask = senderFilter.sendMessagesAction(this, contact.Nome, contact.Número, isValid,
                    checkNewUser.Checked, checkModeSync.Checked);
            }

            // In synchronous mode the next contact waits, polling once a second, until
            // SenderFilter's task completes. Otherwise the timer restarts at once while the task
            // is still running.
            if (checkModeSync.Checked && senderTask != null)
            {
                while (!senderTask.IsCompleted)
                {
                    await Task.Delay(1000);
                    Console.WriteLine("Wait time ...");
                }
            }

            // No restart when paused, when the session was stopped (timer null), or when a new
            // session has replaced the timer.
            if (!programation_mode.Equals("pause") && timer != null && timer == currentTimer) timer.Start();
        }

        private void OpenCsvFile()
        {
            var dialog = new OpenFileDialog();
            dialog.Filter = "Arquivos CSV (*.csv)|*.csv|Arquivos TXT (*.txt)|*.txt";

            // The chosen file goes through the "csv" branch, so it is checked for existence and
            // deduplicated against the rows already in the grid.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = dialog.FileName;
                AddCsvDataToDataGridView("csv", filePath, dataGridContactsSender);
            }
        }

        /// <summary>
        /// Collects the non-null values of the first column (names) of any grid passed in.
        /// </summary>
        public List<string> GetInformationDataGrid(DataGridView grid)
        {
            int nameColumnIndex = 0;
            List<string> dataList = new List<string>();

            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.Cells[nameColumnIndex].Value != null)
                {
                    string value = row.Cells[nameColumnIndex].Value.ToString();
                    dataList.Add(value);
                }
            }

            return dataList;
        }

        private void btnSendMessage_Click(object sender, EventArgs e)
        {
            // The task is not awaited, so the click returns while the session starts.
            SendMessageProgressAsync();
        }

        private void btnaddmessage_Click(object sender, EventArgs e)
        {
            Messageitem message = new Messageitem(this);
            message.Simulator = new ModelSimulator() { Writing = true };
            flowMessages.Controls.Add(message);
            flowMessages.ScrollControlIntoView(message);
        }

        private void btnaddmedia_Click(object sender, EventArgs e)
        {
            Mediaitem media = new Mediaitem(this);
            // Media added by hand starts with recording on, unlike media built by PrepararEnvio.
            media.Simulator = new ModelSimulator() { Recording = true };
            flowMessages.Controls.Add(media);
            flowMessages.ScrollControlIntoView(media);
        }

        /// <summary>
        /// After a confirmation, adds a Messageitem directly followed by a Buttonitem. removeFlow
        /// treats these two as a pair.
        /// </summary>
        private void btnaddbutton_Click(object sender, EventArgs e)
        {
            if (ConstantsCtr.CustomMessageBoxConfirm("Aviso!",
                    "Botões indisponíveis no WhatsApp Business. Continuar mesmo assim?",
                    System.Windows.MessageBoxImage.Information) ==
                System.Windows.MessageBoxResult.Yes)
            {
                Messageitem message = new Messageitem(this);
                flowMessages.Controls.Add(message);

                Buttonitem buttons = new Buttonitem(this);
                flowMessages.Controls.Add(buttons);
                flowMessages.ScrollControlIntoView(buttons);
            }
        }

        public void removeFlow(UserControl message)
        {
            try
            {
                int index = flowMessages.Controls.IndexOf(message);
                // A Messageitem directly followed by a Buttonitem can't be removed; the user is
                // told to remove the button layout first.
                if (message.Name == "Messageitem" && index < flowMessages.Controls.Count - 1 &&
                    flowMessages.Controls[index + 1].Name == "Buttonitem")
                {
                    ConstantsCtr.CustomMessageBox("Aviso", "Remova o layout de botões do lado direito!",
                        System.Windows.MessageBoxImage.Information);
                }
                else
                {
                    flowMessages.Controls.Remove(message);
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        /// <summary>
        /// Rows are queued for automatic sending only while the automatic tab is selected, so rows
        /// added under other tabs are never picked up by TimerTickAutomation.
        /// </summary>
        private async void dataGridContactsSender_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                if (tabControlSender.SelectedTab == tabAutoSender && e.RowCount > 0)
                {
                    await Task.Run(() => { contacts_news.Add(e.RowIndex); });
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        /// <summary>
        /// True when any row with exactly this number string is below 100. A row at 100 never
        /// counts.
        /// </summary>
        public bool ExistsNumberList(string number)
        {
            foreach (DataGridViewRow row in dataGridContactsSender.Rows)
            {
                string number_row = row.Cells[1].Value?.ToString();
                int progress_row = Convert.ToInt32(row.Cells[2].Value);
                if (number_row == number && progress_row != 100)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Stops the timer without clearing it, so SendMessageProgressAsync can restart the same
        /// timer when "next" is clicked.
        /// </summary>
        private void btnPauseMessage_Click(object sender, EventArgs e)
        {
            if (timer != null && timer.Enabled)
            {
                timer.Stop();
            }

            programation_mode = "pause";
            resetpause(false);
        }

        /// <summary>
        /// true puts a resumed session back to running: pause visible, stop label and icon. false
        /// shows a paused state: pause hidden, "next" label, send icon.
        /// </summary>
        public void resetpause(bool reset)
        {
            btnPauseMessage.Visible = reset;
            btnSendMessage.Text = reset
                ? ConstantsTranslate.Translate(variable_stop)
                : ConstantsTranslate.Translate(variable_next);
            btnSendMessage.Image = reset ? Resources.stopzp1 : Resources.senderzap1;
        }

        private void btnRmSelectedContacts_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridContactsSender.SelectedRows.Count > 0)
                {
                    // Each removal shifts the queued indices above it down by one: with [2, 5]
                    // queued, removing row 3 leaves [2, 4]. The removed row's own index is
                    // dropped.
                    foreach (DataGridViewRow data in dataGridContactsSender.SelectedRows)
                    {
                        int removedIndex = data.Index;
                        dataGridContactsSender.Rows.Remove(data);

                        contacts_news.RemoveAll(indice => indice == removedIndex);
                        for (int i = 0; i < contacts_news.Count; i++)
                        {
                            if (contacts_news[i] > removedIndex) contacts_news[i]--;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        private void btnRmAllContacts_Click(object sender, EventArgs e)
        {
            // Clearing the grid also empties the automation queue, because its indices point into
            // the grid.
            dataGridContactsSender.Rows.Clear();
            contacts_news.Clear();
        }

        private void btnExportarContacts_Click(object sender, EventArgs e)
        {
            exportarCSV();
        }

        public void exportarCSV()
        {
            // Verificar se existem dados para exportar
            if (dataGridContactsSender.Rows.Count <= 0)
            {
                ConstantsCtr.CustomMessageBox("Aviso", "Não há dados para exportar!", System.Windows.MessageBoxImage.Error);
                return;
            }

            using (var saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "CSV Files (*.csv)|*.csv|Text Files (*.txt)|*.txt";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string absolutePath = Path.GetFullPath(saveFileDialog.FileName);
                    Console.WriteLine("Caminho a salvar: " + absolutePath);

                    exportCSV(absolutePath, dataGridContactsSender.Rows);
                }
            }
        }

        /// <summary>
        /// Writes one "name,number,progress" line per row, with no quoting. This is the three-field
        /// shape processDataCsv reads, so progress carries over on re-import.
        /// </summary>
        public void exportCSV(string filePath, DataGridViewRowCollection rows)
        {
            StringBuilder csvData = new StringBuilder();

            foreach (DataGridViewRow row in rows)
            {
                Contact contact = GetContactFromRow(row.Index);

                string line = string.Format("{0},{1},{2}", contact.Nome,
                    contact.Número, contact.Progresso);
                csvData.AppendLine(line);
            }

            File.WriteAllText(filePath, csvData.ToString());
        }

        private void checkNewUser_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void btnImportContactsCsv_Click(object sender, EventArgs e)
        {
            OpenCsvFile();
        }

        private void btnaddhours_Click(object sender, EventArgs e)
        {
            Delayitem hours = new Delayitem(this);
            flowMessages.Controls.Add(hours);
            flowMessages.ScrollControlIntoView(hours);
        }

        private void btnaddhours_MouseHover(object sender, EventArgs e)
        {
            Classes.UtilsCreate.ShowTooltip(btnaddhours, "Delay", 500);
        }

        private void btnaddmessage_MouseHover(object sender, EventArgs e)
        {
            Classes.UtilsCreate.ShowTooltip(btnaddmessage, "Mensagem", 500);
        }

        private void btnaddmedia_MouseHover(object sender, EventArgs e)
        {
            Classes.UtilsCreate.ShowTooltip(btnaddmedia, "Mídia", 500);
        }

        private void btnaddchatgpt_Click(object sender, EventArgs e)
        {
            Chatgptitem chatgpt = new Chatgptitem(this);
            flowMessages.Controls.Add(chatgpt);
            flowMessages.ScrollControlIntoView(chatgpt);
        }

        private void btnaddwebhook_Click(object sender, EventArgs e)
        {
            Apiwbitem patch = new Apiwbitem(this);
            flowMessages.Controls.Add(patch);
            flowMessages.ScrollControlIntoView(patch);
        }

        private void SDControlFrame_Load(object sender, EventArgs e)
        {
            // Double buffering is turned on before the labels are translated.
            DoubleBuffered = true;
            loadTranslate();
        }

        private void cbTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Finds the template whose Id equals the combo's text, then loads its saved flow from
            // ConstantsConfig and replaces the current flow with the rebuilt items.
            List<TemplateControl> templateList = this.sender.templatesControlFrame.panelListTemplates.Controls.OfType<TemplateControl>().ToList();
            TemplateControl templateSearch =
                templateList.Find(item => item.Id.Equals(cbTemplates.Text));
            if (templateSearch != null)
            {
                flowMessages.Controls.Clear();
                List<ModelFlowMessages> flowMessagesConfigured =
                    ConstantsConfig.saveSettingsTemplates.listTemplates.Find(item => item.Id.Equals(templateSearch.Id))
                        .flowTemplates;
                foreach (UserControl item in loadFlowConfig(flowMessagesConfigured))
                {
                    flowMessages.Controls.Add(item);
                }
            }
            else if (cbTemplates.SelectedIndex != -1)
            {
                ConstantsCtr.Caixa("Template não encontrado.");
            }
        }

        /// <summary>
        /// Only Apiwbitem, Messageitem, Chatgptitem, Mediaitem and Delayitem entries are rebuilt;
        /// any other Name is dropped. ValueObject holds JSON for the model that matches each Name.
        /// </summary>
        public List<UserControl> loadFlowConfig(List<ModelFlowMessages> FlowMessages)
        {
            List<UserControl> userControls = new List<UserControl>();
            FlowMessages.ForEach(item =>
            {
                switch (item.Name)
                {
                    case "Apiwbitem":

                        // The webhook item gets its variables, their index and its server
                        // configuration from the layout JSON.
                        Apiwbitem apiwbitem = new Apiwbitem(this);
                        var dataApiwb =
                            JsonConvert.DeserializeObject<ModelApiWbLayout>(item.ValueObject);
                        apiwbitem.VariablesList = dataApiwb.VariablesList;
                        apiwbitem.VariableListIndice = dataApiwb.VariableListIndice;
                        apiwbitem.ModelWbConfig = dataApiwb.ServerWbConfig;
                        userControls.Add(apiwbitem);

                        break;
                    case "Messageitem":

                        Messageitem messageitem = new Messageitem(this);
                        var data = JsonConvert.DeserializeObject<ModelFlowItemsMessage>(item.ValueObject);

                        messageitem.Resposta = data.Resposta;
                        messageitem.Simulator = data.Simulator;
                        messageitem.LinkPreview = data.LinkPreview;
                        messageitem.ActiveSpinning = data.ActiveSpinning;
                        messageitem.VariablesList = data.VariablesList;
                        userControls.Add(messageitem);

                        break;

                    case "Chatgptitem":

                        Chatgptitem chatgptitem = new Chatgptitem(this);
                        var dataGpt =
                            JsonConvert.DeserializeObject<ModelFlowItemsChatGpt>(item.ValueObject);
                        chatgptitem.setOrGetItemGpt = dataGpt.setOrGetItemGpt;
                        chatgptitem.VariablesList = dataGpt.VariablesList;
                        userControls.Add(chatgptitem);

                        break;

                    case "Mediaitem":

                        Mediaitem mediaitem = new Mediaitem(this);
                        var dataMedia =
                            JsonConvert.DeserializeObject<ModelFlowItemsMedia>(item.ValueObject);
                        mediaitem.Media = dataMedia.modelMidias;
                        mediaitem.MediaIndice = dataMedia.MediaIndice;
                        // Only the recording flag is kept from the saved media entry; a new
                        // simulator is built around it.
                        mediaitem.Simulator = new ModelSimulator()
                        {
                            Recording = dataMedia.Recording
                        };
                        userControls.Add(mediaitem);
                        break;
                    case "Delayitem":
                        // Delay items are stored as a bare ModelHours JSON object.
                        userControls.Add(new Delayitem(this) { HoursValues = JsonConvert.DeserializeObject<ModelHours>(item.ValueObject) });
                        break;
                }
            });

            return userControls;
        }

        private void dataGridContactsSender_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            translateDataGridSender();
        }

        public void translateDataGridSender()
        {
            // Runs only with exactly three columns, which is the number of columns the designer
            // adds to this grid.
            if (dataGridContactsSender.Columns.Count == 3)
            {
                dataGridContactsSender.Columns[0].HeaderText = ConstantsTranslate.Translate("senderName");
                dataGridContactsSender.Columns[1].HeaderText = ConstantsTranslate.Translate("senderNumber");
                dataGridContactsSender.Columns[2].HeaderText = ConstantsTranslate.Translate("senderProgress");
                dataGridContactsSender.Update();
            }
        }
    }
}
