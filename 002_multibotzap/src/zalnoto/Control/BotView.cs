/*
 * Displays one bot as a fixed-size WinForms card with its photo, WhatsApp name and number, a
 * status light, and buttons to edit, import, export, open contacts, open its browser tab, remove
 * it, and play or pause it. The card finds its own resources by Id: a BrowserControl whose Id
 * matches, and sender or browser tabs whose Name equals Id.ToString(). StatusActive is the shared
 * state: the play button flips it, and actionStartBot polls the page every 500 ms and dispatches
 * messages for as long as it stays true. Import and export move this bot's responses between
 * ConstantsConfig.saveSettings and either a plain .mtzap JSON file or a .zip holding config.mtzap
 * plus a Midias folder, and media paths are rewritten between absolute and archive-relative forms
 * on the way. Public wrapper methods replay the click handlers, so other code can drive the card
 * without a click.
 */
using LicenseValidate;
using multibotzap.Constants;
using multibotzap.Control;
using multibotzap.Grafics;
using multibotzap.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using zalnoto.BrowsersConfigs;
using zalnoto.Constants;
using zalnoto.Control;
using zalnoto.Grafics;
using zalnoto.Model;

namespace zalnoto.Control
{
    public class BotView : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Backing field for Id. It is matched against BrowserControl.Id, and as Id.ToString()
        /// against TabPage.Name. It also serves as the BotId filter for stored messages and
        /// contacts.
        /// </summary>
        private int _id;
        /// <summary>
        /// Tick counter for timerBot_Tick. The card gets its full size on the tick where this reads
        /// 3, which is the fourth tick.
        /// </summary>
        public int conttimer = 0;
        public bool play = false;
        private string _title;
        /// <summary>
        /// Backing field of StatusActive. The loop in actionStartBot keeps running only while this
        /// is true, so clearing it is how polling stops.
        /// </summary>
        private bool status_active = false;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel mainContainer;
        private System.Windows.Forms.Panel headerPanel;
        private multibotzap.Grafics.ModernPicture photoImage;
        private System.Windows.Forms.Label nameTitleBot;
        private System.Windows.Forms.Panel actionsPanel;
        private System.Windows.Forms.PictureBox browserAction;
        private System.Windows.Forms.PictureBox btnOptionsContact;
        private System.Windows.Forms.PictureBox btnExportBot;
        private System.Windows.Forms.PictureBox btnImportBot;
        private System.Windows.Forms.PictureBox btnEditBot;
        private System.Windows.Forms.PictureBox btnRemoveBot;
        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.Label valueName;
        private System.Windows.Forms.Label valueNumber;
        private System.Windows.Forms.Panel statusContainer;
        private zalnoto.Grafics.PictureRoundImage activebotstatus;
        private System.Windows.Forms.Label statusTextbot;
        private System.Windows.Forms.PictureBox btnPlayBot;
        private System.Windows.Forms.Timer timerBot;
        /// <summary>
        /// Passed to ConstantsCtr.ErrorMessage by the catch blocks that log errors, so each logged
        /// error names this class.
        /// </summary>
        private string nameClass = "BotView";
        /// <summary>
        /// Translation keys for ConstantsTranslate.Translate: this one for the connected status
        /// text, and the next two for the prefixes that updateDataUser writes before the name and
        /// number.
        /// </summary>
        public string statusTextbotConnect = "statusTextbotConnect";
        public string botView_Name = "botView_Name";
        public string botView_Number = "botView_Number";

        public BotView()
        {
            InitializeComponent();
            // Requests a zero size here. timerBot_Tick later sets 237x289 and stops the timer.
            Size = new System.Drawing.Size(0, 0);
            timerBot.Start();
        }

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string Title
        {
            get
            {
                return _title;
            }
            set 
            {
                _title = value;
                // The setter also writes the label. BotView_Load and loadTranslate overwrite that
                // label with "title - Id", so a Title set before the Load event is replaced.
                nameTitleBot.Text = value;
            }
        }

        public System.Drawing.Image Foto 
        {
            get
            {
                // Returns the image last passed to updateDataUser, or the profilezp placeholder
                // assigned in InitializeComponent.
                return photoImage.Image;
            }
        }

        // Valor depois dos dois-pontos de "Nome: X" / "Numero: Y", sem espaços nas pontas
        public string NomeWhats
        {
            get { return Depois(valueName.Text); }
        }

        public string NumeroWhats
        {
            get { return Depois(valueNumber.Text); }
        }

        /// <summary>
        /// Keeps the text after the first colon, trimmed. "Nome: abc" gives "abc", and "Numero: 55
        /// 11:9" gives "55 11:9" because only the first colon splits. Text without a colon, or
        /// null, gives an empty string.
        /// </summary>
        private static string Depois(string t)
        {
            t = t ?? "";
            int i = t.IndexOf(':');
            return (i >= 0 ? t.Substring(i + 1) : "").Trim();
        }

        // Dispara o mesmo clique do botão "play" do robô
        public void AlternarRobo()
        {
            btnPlayBot_Click(this, System.EventArgs.Empty);
        }

        // Dispara o mesmo clique do botão "editar"
        public void EditarRespostas()
        {
            btnEditBot_Click(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Replays the contacts click handler with this control as sender. Like the other wrappers
        /// here, it runs on the caller's thread, and the handler opens a modal dialog.
        /// </summary>
        public void OpcoesContatos()
        {
            btnOptionsContact_Click(this, System.EventArgs.Empty);
        }

        public void ImportarConfig()
        {
            btnImportBot_Click(this, System.EventArgs.Empty);
        }

        public void ExportarConfig()
        {
            btnExportBot_Click(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Replays the remove handler, which deletes the card, its tabs and, when a browser tab
        /// exists, this bot's saved data.
        /// </summary>
        public void Remover()
        {
            btnRemoveBot_Click(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Plain flag with no UI side effects. btnPlayBot_Click changes it together with the play
        /// or pause icon, so setting it directly leaves the icon as it was.
        /// </summary>
        public bool StatusActive
        {
            get
            {
                return status_active;
            }
            set
            {
                status_active = value;
            }
        }

        private void btnEditBot_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the editor for this Id with no imported list. The import paths pass their
                // deserialized list in this position instead.
                using (BotEditor botEditor = new BotEditor(Id, null))
                {
                    if (botEditor.ShowDialog() == DialogResult.OK)
                    {
                        int Id = botEditor.Id;
                    }
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        private void btnRemoveBot_Click(object sender, System.EventArgs e)
        {
            // Steps run in a fixed order: first the card, then the sender tab, then the stored
            // data and the browser tab.
            ConstantsFrames.botsFrame.removeBot(this);
            // The sender tab is found by Name equal to Id.ToString(), and only the first match is
            // removed.
            foreach (TabPage tabp in ConstantsSender.tabPages)
            {
                if (tabp.Name == Id.ToString())
                {
                    // Remove sistema mensagens
                    ConstantsFrames.senderFrame.removeSender(tabp);
                    break;
                }
            }

            // The stored bot, its messages and its contacts are purged only inside this branch.
            // They are therefore removed only when a browser tab named after the Id exists.
            foreach (TabPage tabpagefor in ConstantsBrowser.tabPages)
            {
                if (tabpagefor.Name == Id.ToString())
                {
                    // Remove as opções das respostas e os contatos do robô
                    ConstantsConfig.saveSettings.listaBots.RemoveAll(item => item.Id == Id);
                    ConstantsConfig.saveSettings.listaMessages.RemoveAll(item => item.BotId == Id);
                    // There are two saves because bots and messages live in saveSettings, while
                    // contacts live in the separate saveSettingsContacts.
                    ConstantsConfig.saveSettings.Save();
                    ConstantsConfig.saveSettingsContacts.listaContacts.RemoveAll(item => item.BotId == Id);
                    ConstantsConfig.saveSettingsContacts.Save();

                    // Remove o WhatsApp web
                    var brsregs = tabpagefor.Controls.OfType<BrowserControl>().ToList();
                    // Because of the break, only the first BrowserControl on the tab is handled.
                    // Its ModelState is set to "autoremove" with this tab before logout, and then
                    // the whole tab is removed.
                    foreach (BrowserControl bc in brsregs)
                    {
                        ModelBrowserState model = new ModelBrowserState();
                        model.tabpage = tabpagefor;
                        model.State = "autoremove";
                        bc.ModelState = model;
                        WhatsApp.Profile.logout(bc);
                        ConstantsFrames.browsersFrame.removeBrowser(tabpagefor);
                        break;
                    }
                }
            }
            ConstantsViews.ShowVisibleFrame(ConstantsFrames.botsFrame);
        }

        private void timerBot_Tick(object sender, System.EventArgs e)
        {
            // conttimer reads 0, 1 and 2 on the first three ticks and is incremented each time. On
            // the fourth tick it is 3, so the size is set and the timer stopped. It then ends at
            // 4.
            if (conttimer == 3)
            {
                Size = new System.Drawing.Size(237, 289);
                timerBot.Stop();
            }
            conttimer++;
        }

        public void updateState(bool conn)
        {
            // A disconnected state uses statusTextbot.Name as the translation key, and a connected
            // state uses statusTextbotConnect. The light colour also records the state, and
            // loadTranslate reads it back to choose the key.
            if (!conn)
            {
                statusTextbot.Text = multibotzap.Constants.ConstantsTranslate.Translate(statusTextbot.Name);
                activebotstatus.BackColor = Color.Red;
            }
            else 
            {
                statusTextbot.Text = multibotzap.Constants.ConstantsTranslate.Translate(statusTextbotConnect);
                activebotstatus.BackColor = Color.Green;
            }
        }

        public void updateDataUser(System.Drawing.Image image, string number, string name)
        {
            // Calls from other threads are marshalled to the UI thread through Invoke, which
            // blocks until the re-entered call finishes. That call then takes the direct path
            // below.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => updateDataUser(image, number, name)));
                return;
            }
            string sNumber = multibotzap.Constants.ConstantsTranslate.Translate(botView_Number);
            string sName = multibotzap.Constants.ConstantsTranslate.Translate(botView_Name);
            photoImage.Image = image;
            // The labels hold "prefix value", and NomeWhats and NumeroWhats split that text at the
            // first colon to get the value back.
            valueName.Text = sName + " " + name;
            valueNumber.Text = sNumber + " " + number;
        }

        private void btnPlayBot_Click(object sender, System.EventArgs e)
        {
            BrowserControl browser = getBrowserView();
            // Toggling is allowed only when this bot's browser exists and both wpconnection and
            // stateconnection are true. Otherwise a notice is shown and StatusActive is left
            // unchanged.
            if (browser != null && browser.wpconnection && browser.stateconnection)
            {
                if (!StatusActive)
                {
                    // Only the flag and the icon change here. The loop in actionStartBot checks
                    // the flag before each poll and before each message, so a pause takes effect
                    // within one message.
                    StatusActive = true;
                    btnPlayBot.BackgroundImage = multibotzap.Properties.Resources.pausespp;
                }
                else
                {
                    StatusActive = false;
                    btnPlayBot.BackgroundImage = multibotzap.Properties.Resources.playsp;
                }

            }
            else
            {
                ConstantsCtr.CustomMessageBox("Aviso", "É necessário que o WhatsApp esteja ativo para esta opção!", System.Windows.MessageBoxImage.Asterisk);
            }
        }

        /// <summary>
        /// Sets a script flag in the page, then every 500 ms reads pending messages as JSON from
        /// the page. Each message with non-empty text goes to a BotFilter built for this Id, until
        /// StatusActive turns false. Afterwards the page flag is set back to false.
        /// </summary>
        public async Task actionStartBot()
        {
            try
            {
                // getBrowserView can return null. Every browser access below then throws, and the
                // surrounding catches log the exception.
                BrowserControl browser = getBrowserView();
                try
                {
                    await InjectJavaScript.injectScript("config_script.bot_action=true", browser.WebViewBrowser, false);
                    BotFilter bf = new BotFilter(Id);
                    // Publishes the saved message list to ConstantsBot before filtering starts.
                    // This is the same list object, not a copy.
                    ConstantsBot.listaMessages = ConstantsConfig.saveSettings.listaMessages;
                    do
                    {
                        // The flag is checked here and again at the while. Clearing it between
                        // polls therefore exits without another delay.
                        if (!StatusActive)
                        {
                            break;
                        }
                        try
                        {
                            await Task.Delay(500);
                            string jsone = await InjectJavaScript.injectScript("messages_botEvent", browser.WebViewBrowser, false);
                            // Distinct drops repeats as ModelBotListMessages equality judges them.
                            // A null or malformed JSON result throws, the catch below logs it, and
                            // polling continues.
                            List<ModelBotListMessages> messages = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<ModelBotListMessages>>(jsone.ToString()).Distinct().ToList();
                            foreach (ModelBotListMessages MessageModel in messages.ToList())
                            {
                                if (!StatusActive)
                                {
                                    break;
                                }
                                if (!string.IsNullOrEmpty(MessageModel.message))
                                {
                                    bf.sendMessagesAction(browser, MessageModel.name, MessageModel.contact, MessageModel.message, MessageModel.quant_msg, MessageModel.isgroup);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors inside one poll are logged, and the loop goes on with the
                            // next poll.
                            ConstantsCtr.ErrorMessage(nameClass, ex);
                        }
                    }
                    while (StatusActive);
                }
                catch (Exception ex)
                {
                    ConstantsCtr.ErrorMessage(nameClass, ex);
                }
                // Runs both after a normal exit and after the inner block has logged a failure, so
                // the page flag is reset in both cases.
                await InjectJavaScript.injectScript("config_script.bot_action=false", browser.WebViewBrowser, false);
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        /// <summary>
        /// Scans every browser tab for the first BrowserControl whose Id equals this card's Id.
        /// Returns null when the tab list is null, when nothing matches, or when the scan throws,
        /// and in that last case the exception is logged.
        /// </summary>
        public BrowserControl getBrowserView()
        {
            try
            {
                if (ConstantsBrowser.tabPages != null)
                {
                    foreach (TabPage tabpagefor in ConstantsBrowser.tabPages)
                    {
                        var brsregs = tabpagefor.Controls.OfType<BrowserControl>().ToList();
                        if (brsregs.Count > 0)
                        {
                            foreach (BrowserControl bc in brsregs)
                            {
                                if (bc.Id == Id) { return bc; }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
            return null;
        }

        private void browserAction_Click(object sender, System.EventArgs e)
        {
            ConstantsFrames.main.resetButtons(ConstantsFrames.main.browserbtnmenu);
            // The TabPages string indexer looks up the tab whose Name is Id.ToString(), the same
            // naming that btnRemoveBot_Click relies on.
            ConstantsFrames.browsersFrame.tabsBrowsers.SelectedTab = ConstantsFrames.browsersFrame.tabsBrowsers.TabPages[Id.ToString()];
            ConstantsViews.ShowVisibleFrame(ConstantsFrames.browsersFrame);
        }

        private void btnEditBot_MouseHover(object sender, System.EventArgs e)
        {
            // Swaps in the red edit icon and attaches a new tooltip on each hover.
            // btnEditBot_MouseLeave sets the normal icon back.
            btnEditBot.BackgroundImage = multibotzap.Properties.Resources.editbotredzp;
            // In first we need to create tooltip
            ToolTip tooltip = new ToolTip();

            // We have the tooltip assigned to our button and also associated with the text that needs to be displayed
            tooltip.SetToolTip(this.btnEditBot, "Editar Robô");
        }

        private void btnEditBot_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void btnEditBot_MouseLeave(object sender, System.EventArgs e)
        {
            btnEditBot.BackgroundImage = multibotzap.Properties.Resources.editbotzp;
        }

        private void browserAction_MouseHover(object sender, System.EventArgs e)
        {
            // The hover and leave pairs for browserAction and btnRemoveBot swap between the red
            // and the normal icon.
            browserAction.BackgroundImage = multibotzap.Properties.Resources.browseractionred;
        }

        private void browserAction_MouseLeave(object sender, System.EventArgs e)
        {
            browserAction.BackgroundImage = multibotzap.Properties.Resources.browseractionzp;
        }

        private void btnRemoveBot_MouseHover(object sender, System.EventArgs e)
        {
            btnRemoveBot.BackgroundImage = multibotzap.Properties.Resources.trashzpred;
        }

        private void btnRemoveBot_MouseLeave(object sender, System.EventArgs e)
        {
            btnRemoveBot.BackgroundImage = multibotzap.Properties.Resources.trashzpbot;
        }

        public void loadTranslate()
        {
            // The text of the state the light shows (updateState makes it green when connected).
            statusTextbot.Text = multibotzap.Constants.ConstantsTranslate.Translate(activebotstatus.BackColor == Color.Green ? statusTextbotConnect : statusTextbot.Name);

            // Rebuilds both texts from current state, so calling this again re-translates them.
            // Example: Id 4 gives "translated title - 4".
            nameTitleBot.Text = string.Format("{0} - {1}", multibotzap.Constants.ConstantsTranslate.Translate(nameTitleBot.Name), Id);
        }

        private void BotView_Load(object sender, System.EventArgs e)
        {
            // Untranslated fallback, which loadTranslate replaces straight away.
            nameTitleBot.Text = "Robô" + " - " + Id.ToString();

            loadTranslate();
        }

        /// <summary>
        /// Import through a dialog. A .zip is unpacked into a fresh temp folder and its media are
        /// copied into the Midias folder under ConstantsConfig.documents. The list then opens in
        /// BotEditor. This handler writes nothing to the settings itself.
        /// </summary>
        private void btnImportBot_Click(object sender, System.EventArgs e)
        {
            try
            {
                String fileConfig = "config.mtzap";
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "Arquivos MTZAP (*.mtzap)|*.mtzap|Arquivo ZIP (*.zip)|*.zip";
                openFileDialog.Title = "Importar arquivo de configuração";

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string sFileName = openFileDialog.FileName;

                    // Verifica se o arquivo é um .zip
                    if (Path.GetExtension(sFileName).ToLower() == ".zip")
                    {
                        string tempPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                        // FilterIndex is 1-based, and 2 is the ZIP entry of the filter string. The
                        // archive is therefore opened only when that filter was selected.
                        using (ZipArchive zip = openFileDialog.FilterIndex == 2 ? ZipFile.OpenRead(openFileDialog.FileName) : null)
                        {
                            // Extrai o arquivo zip
                            if (openFileDialog.FilterIndex == 2)
                            {
                                zip.ExtractToDirectory(tempPath);
                            }
                            else
                            {
                                File.Copy(openFileDialog.FileName, Path.Combine(tempPath, fileConfig));
                            }

                            // Lê o conteúdo do arquivo de configuração
                            List<ModelBotMessages> importedBotConfig = JsonConvert.DeserializeObject<List<ModelBotMessages>>(File.ReadAllText(Path.Combine(tempPath, fileConfig)));
                            // Media go into the user's Midias folder. CreateDirectory does nothing
                            // when the folder already exists.
                            string pathMids = Path.Combine(ConstantsConfig.documents, "Midias");
                            Directory.CreateDirectory(pathMids);

                            if (zip != null)
                            {
                                // Move os arquivos mídias para a pasta do usuário
                                foreach (ModelBotMessages imb in importedBotConfig)
                                {
                                    foreach (ModelFlowMessages mf in imb.FlowMessages)
                                    {
                                        if (mf.Name == "Mediaitem")
                                        {
                                            ModelFlowItemsMedia mBase = JsonConvert.DeserializeObject<ModelFlowItemsMedia>(mf.ValueObject);
                                            // pathextracted is relative inside the archive, so
                                            // Midias\a.jpg joins to temp\Midias\a.jpg. A rooted
                                            // value replaces the temp path entirely in
                                            // Path.Combine, and EstaDentroDe then rejects any path
                                            // outside the temp folder.
                                            string pathSX = Path.Combine(tempPath, mBase.modelMidias.pathextracted);
                                            if (!EstaDentroDe(tempPath, pathSX)) continue;
                                            // The target name comes from arquivo, not from the
                                            // archive path. An existing file with that name is
                                            // overwritten.
                                            string pathNX = Path.Combine(pathMids, Path.GetFileName(mBase.modelMidias.arquivo));
                                            File.Copy(pathSX, pathNX, true);
                                            // The stored path becomes absolute in the user's
                                            // folder, and ValueObject is re-serialized so the
                                            // editor receives the new path.
                                            mBase.modelMidias.pathextracted = pathNX;
                                            mf.ValueObject = Newtonsoft.Json.JsonConvert.SerializeObject(mBase);
                                        }
                                    }
                                }
                            }

                            // Abre a janela de edição com os dados importados
                            using (BotEditor botEditor = new BotEditor(Id, importedBotConfig))
                            {
                                if (botEditor.ShowDialog() == DialogResult.OK)
                                {
                                    int iId = botEditor.Id;
                                }
                            }
                            // Limpa os arquivos extraídos
                            Directory.Delete(tempPath, true);
                        }
                    }
                    else if(Path.GetExtension(sFileName).ToLower() == ".mtzap")
                    {
                        // A .mtzap file is plain JSON, so its media paths are passed to the editor
                        // unchanged.
                        List<ModelBotMessages> importedBotConfig = JsonConvert.DeserializeObject<List<ModelBotMessages>>(File.ReadAllText(sFileName));
                        // Abre a janela de edição com os dados importados
                        using (BotEditor botEditor = new BotEditor(Id, importedBotConfig))
                        {
                            if (botEditor.ShowDialog() == DialogResult.OK)
                            {
                                int iId = botEditor.Id;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        // Indica se o caminho fica dentro da pasta base
        private static bool EstaDentroDe(string basePath, string path)
        {
            // Both paths are made absolute and one separator is appended to the base. Example:
            // base C:\T\abc becomes C:\T\abc\. Then C:\T\abc\Midias\x.jpg passes, C:\T\abc\..\y
            // resolves to C:\T\y and fails, C:\T\abcd\f fails, and the base folder itself fails.
            string b = Path.GetFullPath(basePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(b, StringComparison.OrdinalIgnoreCase);
        }

        // Quantidade de respostas deste robô
        public int QuantasRespostas()
        {
            // A null list counts as empty, so the result is 0.
            var lista = ConstantsConfig.saveSettings.listaMessages ?? new System.Collections.Generic.List<ModelBotMessages>();
            return lista.Count(m => m.BotId == Id);
        }

        // Importa as respostas deste robô de um .mtzap direto ou de um .zip com config.mtzap + Midias/
        // (re-aponta os caminhos de mídia para Midias/ da pasta do usuário). Devolve a contagem importada;
        // lança exceção se o arquivo não tiver respostas.
        public int ImportarRespostas(string caminho)
        {
            // pasta stays null for non-zip input. The media loop and the finally block both use it
            // to know whether an archive was unpacked.
            string pasta = null;
            try
            {
                string json;
                if (System.IO.Path.GetExtension(caminho).Equals(".zip", System.StringComparison.OrdinalIgnoreCase))
                {
                    // The GUID in "N" format is 32 hex digits without hyphens, so each import
                    // unpacks into its own folder.
                    pasta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mbz-importar-" + System.Guid.NewGuid().ToString("N"));
                    System.IO.Compression.ZipFile.ExtractToDirectory(caminho, pasta);
                    // The first .mtzap found in any subfolder is used, whatever its name. Media
                    // paths are still resolved from the extraction root, which matches the layout
                    // that ExportarRespostas writes.
                    string mtzap = System.IO.Directory.GetFiles(pasta, "*.mtzap", System.IO.SearchOption.AllDirectories).FirstOrDefault();
                    if (mtzap == null) throw new System.IO.InvalidDataException("o .zip não tem o arquivo de respostas (config.mtzap)");
                    json = System.IO.File.ReadAllText(mtzap);
                }
                else
                {
                    json = System.IO.File.ReadAllText(caminho);
                }
                var imported = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<ModelBotMessages>>(json);
                // A JSON null and an empty array both stop the import before anything is saved.
                if (imported == null || imported.Count == 0) throw new System.IO.InvalidDataException("o arquivo não tem respostas");
                string pathMids = System.IO.Path.Combine(ConstantsConfig.documents, "Midias");
                System.IO.Directory.CreateDirectory(pathMids);
                foreach (ModelBotMessages m in imported)
                {
                    // Every entry is reassigned to this bot, whatever BotId it had in the file.
                    m.BotId = Id;
                    if (m.Messages == null) m.Messages = new Model.Message();
                    // An entry without PerguntaMessage gets one built from the flat fields
                    // Pergunta, TipoContemTexto and TipoResposta, and a null Pergunta becomes an
                    // empty string.
                    if (m.Messages.PerguntaMessage == null)
                        m.Messages.PerguntaMessage = new ModelPerguntaMessage
                        {
                            message = m.Messages.Pergunta ?? "",
                            containsTextMessage = m.TipoContemTexto,
                            TypePergunta = m.TipoResposta
                        };
                    // Default send targets are contacts on and groups off.
                    if (m.TypeSends == null) m.TypeSends = new ModelSends { Contacts = true, Groups = false };
                    if (m.HoursResponse == null) m.HoursResponse = new ModelHoursResponse();
                    // Media relocation runs only for zip input. For .mtzap input the stored paths
                    // stay as they are.
                    if (pasta != null && m.FlowMessages != null)
                        foreach (ModelFlowMessages mm in m.FlowMessages.Where(x => x.Name == "Mediaitem"))
                        {
                            ModelFlowItemsMedia mBase = Newtonsoft.Json.JsonConvert.DeserializeObject<ModelFlowItemsMedia>(mm.ValueObject);
                            // Entries are skipped when the path is empty, points outside the
                            // folder, or names a file that does not exist. A skipped entry keeps
                            // the path it had in the file.
                            if (mBase == null || mBase.modelMidias == null || string.IsNullOrEmpty(mBase.modelMidias.pathextracted)) continue;
                            string pathSX = System.IO.Path.Combine(pasta, mBase.modelMidias.pathextracted);
                            if (!EstaDentroDe(pasta, pathSX)) continue;
                            if (!System.IO.File.Exists(pathSX)) continue;
                            // The name comes from arquivo when it is set, and otherwise from the
                            // extracted file. For example, Midias\b.png becomes
                            // documents\Midias\b.png.
                            string pathNX = System.IO.Path.Combine(pathMids, System.IO.Path.GetFileName(string.IsNullOrEmpty(mBase.modelMidias.arquivo) ? pathSX : mBase.modelMidias.arquivo));
                            System.IO.File.Copy(pathSX, pathNX, true);
                            mBase.modelMidias.pathextracted = pathNX;
                            mm.ValueObject = Newtonsoft.Json.JsonConvert.SerializeObject(mBase);
                        }
                }
                // Substitui as respostas deste robô pelas importadas
                ConstantsBot.listaMessages = ConstantsConfig.saveSettings.listaMessages ?? new System.Collections.Generic.List<ModelBotMessages>();
                // This replaces rather than merges. Example: with 3 old entries for Id 2 and 5
                // imported, Id 2 is left with 5 entries and 5 is returned.
                ConstantsBot.listaMessages.RemoveAll(x => x.BotId.Equals(Id));
                ConstantsBot.listaMessages.AddRange(imported);
                ConstantsConfig.saveSettings.listaMessages = ConstantsBot.listaMessages;
                ConstantsConfig.saveSettings.Save();
                return imported.Count;
            }
            finally
            {
                // Errors while deleting the temp folder are swallowed, so they cannot replace the
                // result or an exception already in flight.
                if (pasta != null) { try { System.IO.Directory.Delete(pasta, true); } catch { } }
            }
        }

        // Exporta as respostas que pertencem a ESTE ROBÔ para caminho
        // (.mtzap puro, ou .zip com config.mtzap + Midias/). Devolve a contagem exportada.
        public int ExportarRespostas(string caminho)
        {
            var lista = ConstantsConfig.saveSettings.listaMessages ?? new System.Collections.Generic.List<ModelBotMessages>();
            // Example: with 7 saved responses of which 2 have this BotId, only those 2 are written
            // and 2 is returned.
            var mine = lista.FindAll(item => item.BotId == Id);
            string jsonMy = Newtonsoft.Json.JsonConvert.SerializeObject(mine, Newtonsoft.Json.Formatting.Indented);

            // Any extension other than .zip, compared case-insensitively, gets plain JSON.
            if (!System.IO.Path.GetExtension(caminho).Equals(".zip", System.StringComparison.OrdinalIgnoreCase))
            {
                System.IO.File.WriteAllText(caminho, jsonMy);
                return mine.Count;
            }

            string tempPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mbz-exportar-" + System.Guid.NewGuid().ToString("N"));
            try
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.Combine(tempPath, "Midias"));
                // Re-reading the JSON builds a separate object graph, so rewriting media paths
                // below leaves the saved settings untouched.
                var importB = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<ModelBotMessages>>(jsonMy);
                foreach (ModelFlowMessages mf in importB.Where(m => m.FlowMessages != null).SelectMany(m => m.FlowMessages).Where(x => x.Name == "Mediaitem"))
                {
                    var val = Newtonsoft.Json.JsonConvert.DeserializeObject<ModelFlowItemsMedia>(mf.ValueObject);
                    string pathExtracted = val?.modelMidias?.pathextracted;
                    // Media with no path, or whose file no longer exists, are skipped and keep
                    // their original path in the export.
                    if (string.IsNullOrEmpty(pathExtracted) || !System.IO.File.Exists(pathExtracted)) continue;
                    string fileName = System.IO.Path.GetFileName(pathExtracted);
                    // Files are copied into Midias by file name only, so two media with the same
                    // name from different folders end up as one file in the archive.
                    System.IO.File.Copy(pathExtracted, System.IO.Path.Combine(tempPath, "Midias", fileName), true);
                    // This archive-relative path is what ImportarRespostas and btnImportBot_Click
                    // join back onto their extraction folder.
                    val.modelMidias.pathextracted = System.IO.Path.Combine("Midias", fileName);
                    mf.ValueObject = Newtonsoft.Json.JsonConvert.SerializeObject(val);
                }
                System.IO.File.WriteAllText(System.IO.Path.Combine(tempPath, "config.mtzap"), Newtonsoft.Json.JsonConvert.SerializeObject(importB, Newtonsoft.Json.Formatting.Indented));
                // ZipFile.CreateFromDirectory fails when the target exists, so the old file is
                // deleted first. Because the base folder is not included, the archive holds
                // config.mtzap and Midias at its root.
                if (System.IO.File.Exists(caminho)) System.IO.File.Delete(caminho);
                System.IO.Compression.ZipFile.CreateFromDirectory(tempPath, caminho);
                return mine.Count;
            }
            finally
            {
                try { System.IO.Directory.Delete(tempPath, true); } catch { }
            }
        }

        /// <summary>
        /// Export through a dialog, producing the same file layouts as ExportarRespostas: plain
        /// JSON for .mtzap, or a zip with config.mtzap and Midias.
        /// </summary>
        private void btnExportBot_Click(object sender, System.EventArgs e)
        {
            try
            {
                // JSON of this bot's responses. It is written as is for .mtzap and re-read as a
                // separate copy for .zip.
                string jsonMy = Newtonsoft.Json.JsonConvert.SerializeObject(
                    ConstantsConfig.saveSettings.listaMessages.FindAll(item => item.BotId == Id),
                    Newtonsoft.Json.Formatting.Indented);

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Arquivos MTZAP (*.mtzap)|*.mtzap|Arquivo ZIP (*.zip)|*.zip";
                saveFileDialog.Title = "Exportar arquivo de configuração";

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string sFileName = saveFileDialog.FileName;

                    // Verifica se o usuário escolheu um arquivo com extensão .zip
                    if (Path.GetExtension(sFileName).ToLower() == ".zip")
                    {
                        string tempPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                        Directory.CreateDirectory(tempPath);

                        // Lê o conteúdo do arquivo de configuração
                        List<ModelBotMessages> importB = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ModelBotMessages>>(jsonMy);
                        string pathMids = Path.Combine(tempPath, "Midias");
                        Directory.CreateDirectory(pathMids);

                        // Copia os arquivos de mídia para a pasta temporária
                        foreach (ModelBotMessages mb in importB)
                        {
                            foreach (ModelFlowMessages mf in mb.FlowMessages)
                            {
                                if (mf.Name == "Mediaitem")
                                {
                                    // Parsed as dynamic JSON, so only modelMidias.pathextracted
                                    // changes and every other field is written back as it was
                                    // read.
                                    dynamic valobj = Newtonsoft.Json.JsonConvert.DeserializeObject(mf.ValueObject);
                                    string pathSX = valobj.modelMidias.pathextracted;

                                    string fileName = Path.GetFileName(pathSX);
                                    string pathNX = Path.Combine(pathMids, fileName);
                                    // Each Mediaitem file is copied as it is. If a copy throws,
                                    // the catch logs it before any zip is created.
                                    File.Copy(pathSX, pathNX, true);
                                    // Atribui que o caminho do arquivo será dentro da pasta raíz da importação
                                    valobj.modelMidias.pathextracted = Path.Combine("Midias", fileName);
                                    mf.ValueObject = Newtonsoft.Json.JsonConvert.SerializeObject(valobj);
                                }
                            }
                        }

                        // Agora o json do flowmessage estão com valores válidos
                        File.WriteAllText(Path.Combine(tempPath, "config.mtzap"), Newtonsoft.Json.JsonConvert.SerializeObject(importB, Newtonsoft.Json.Formatting.Indented));

                        // Cria zip com arquivo mtzap + Mídia
                        if (File.Exists(saveFileDialog.FileName)) File.Delete(saveFileDialog.FileName);
                        ZipFile.CreateFromDirectory(tempPath, saveFileDialog.FileName);

                        // Apaga pasta anterior
                        Directory.Delete(tempPath, true);
                    }
                    else
                    {
                        File.WriteAllText(sFileName, jsonMy);
                    }
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        private void btnImportBot_MouseHover(object sender, System.EventArgs e)
        {
            // In first we need to create tooltip
            ToolTip tooltip = new ToolTip();

            // We have the tooltip assigned to our button and also associated with the text that needs to be displayed
            tooltip.SetToolTip(this.btnImportBot, "Importar configurações do Robô");
        }

        private void btnExportBot_MouseHover(object sender, System.EventArgs e)
        {
            // In first we need to create tooltip
            ToolTip tooltip = new ToolTip();

            // We have the tooltip assigned to our button and also associated with the text that needs to be displayed
            tooltip.SetToolTip(this.btnExportBot, "Exportar configurações do Robô");
        }

        private void btnOptionsContact_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Publishes the saved contacts list to ConstantsBot as the same object, before the
                // dialog opens. The dialog also receives this bot's browser, which may be null.
                ConstantsBot.listaContacts = ConstantsConfig.saveSettingsContacts.listaContacts;
                using (BotContactOptions botContactOptions = new BotContactOptions(Id, getBrowserView()))
                {
                    if (botContactOptions.ShowDialog() == DialogResult.OK)
                    {
                        int Id = botContactOptions.Id;
                    }
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components holds timerBot, so disposing the card also disposes the timer.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the card inside a 1-pixel-padded container 289 high. The header runs from y 1 to
        /// 120, the actions panel from 126 to 168, and the content panel from 174 to 288. All
        /// PictureBox buttons share the enter and leave handlers at the end of the class.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainContainer = new System.Windows.Forms.Panel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.statusContainer = new System.Windows.Forms.Panel();
            this.btnPlayBot = new System.Windows.Forms.PictureBox();
            this.statusTextbot = new System.Windows.Forms.Label();
            this.valueNumber = new System.Windows.Forms.Label();
            this.valueName = new System.Windows.Forms.Label();
            this.actionsPanel = new System.Windows.Forms.Panel();
            this.btnEditBot = new System.Windows.Forms.PictureBox();
            this.btnImportBot = new System.Windows.Forms.PictureBox();
            this.btnExportBot = new System.Windows.Forms.PictureBox();
            this.btnOptionsContact = new System.Windows.Forms.PictureBox();
            this.browserAction = new System.Windows.Forms.PictureBox();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.btnRemoveBot = new System.Windows.Forms.PictureBox();
            this.nameTitleBot = new System.Windows.Forms.Label();
            this.timerBot = new System.Windows.Forms.Timer(this.components);
            this.activebotstatus = new zalnoto.Grafics.PictureRoundImage();
            this.photoImage = new multibotzap.Grafics.ModernPicture();
            this.mainContainer.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.statusContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPlayBot)).BeginInit();
            this.actionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditBot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnImportBot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExportBot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOptionsContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserAction)).BeginInit();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemoveBot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activebotstatus)).BeginInit();
            this.SuspendLayout();

            // ===== Main container =====
            this.mainContainer.BackColor = Color.FromArgb(20, 25, 35);
            this.mainContainer.Controls.Add(this.contentPanel);
            this.mainContainer.Controls.Add(this.actionsPanel);
            this.mainContainer.Controls.Add(this.headerPanel);
            this.mainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainContainer.Location = new System.Drawing.Point(0, 0);
            this.mainContainer.Name = "mainContainer";
            this.mainContainer.Padding = new System.Windows.Forms.Padding(1);
            this.mainContainer.Size = new System.Drawing.Size(237, 289);
            this.mainContainer.TabIndex = 0;

            // ===== Content panel (bottom info) =====
            this.contentPanel.BackColor = Color.FromArgb(28, 32, 42);
            this.contentPanel.Controls.Add(this.statusContainer);
            this.contentPanel.Controls.Add(this.valueNumber);
            this.contentPanel.Controls.Add(this.valueName);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.contentPanel.Location = new System.Drawing.Point(1, 174);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Padding = new System.Windows.Forms.Padding(15, 15, 15, 12);
            this.contentPanel.Size = new System.Drawing.Size(235, 114);
            this.contentPanel.TabIndex = 2;

            // ===== Status container =====
            this.statusContainer.BackColor = Color.FromArgb(22, 26, 36);
            this.statusContainer.Controls.Add(this.btnPlayBot);
            this.statusContainer.Controls.Add(this.statusTextbot);
            this.statusContainer.Controls.Add(this.activebotstatus);
            this.statusContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusContainer.Location = new System.Drawing.Point(15, 57);
            this.statusContainer.Name = "statusContainer";
            this.statusContainer.Padding = new System.Windows.Forms.Padding(12, 10, 10, 10);
            this.statusContainer.Size = new System.Drawing.Size(205, 45);
            this.statusContainer.TabIndex = 2;

            // ===== Play button =====
            this.btnPlayBot.Size = new System.Drawing.Size(45, 40);

            this.btnPlayBot.BackgroundImage = multibotzap.Properties.Resources.playsp;
            this.btnPlayBot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPlayBot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlayBot.Location = new System.Drawing.Point(157, 2);
            this.btnPlayBot.Name = "btnPlayBot";
            this.btnPlayBot.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPlayBot.TabIndex = 2;
            this.btnPlayBot.TabStop = false;
            this.btnPlayBot.Click += new System.EventHandler(this.btnPlayBot_Click);
            this.btnPlayBot.MouseEnter += new System.EventHandler(this.OnButtonMouseEnter);
            this.btnPlayBot.MouseLeave += new System.EventHandler(this.OnButtonMouseLeave);

            // ===== Status text =====
            this.statusTextbot.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusTextbot.ForeColor = Color.FromArgb(200, 210, 225);
            this.statusTextbot.Location = new System.Drawing.Point(38, 13);
            this.statusTextbot.Name = "statusTextbot";
            this.statusTextbot.Size = new System.Drawing.Size(85, 20);
            this.statusTextbot.TabIndex = 1;
            this.statusTextbot.Text = "Desconectado";
            this.statusTextbot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // ===== Value number =====
            this.valueNumber.AutoEllipsis = true;
            this.valueNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueNumber.Font = new System.Drawing.Font("Segoe UI", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueNumber.ForeColor = Color.FromArgb(145, 155, 175);
            this.valueNumber.Location = new System.Drawing.Point(15, 33);
            this.valueNumber.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.valueNumber.Name = "valueNumber";
            this.valueNumber.Size = new System.Drawing.Size(205, 15);
            this.valueNumber.TabIndex = 1;
            this.valueNumber.Text = "None";

            // ===== Value name =====
            this.valueName.AutoEllipsis = true;
            this.valueName.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueName.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueName.ForeColor = Color.FromArgb(225, 230, 240);
            this.valueName.Location = new System.Drawing.Point(15, 15);
            this.valueName.Name = "valueName";
            this.valueName.Size = new System.Drawing.Size(205, 18);
            this.valueName.TabIndex = 0;
            this.valueName.Text = "None";

            // ===== Status circle (color indicator) =====
            this.activebotstatus.BackColor = Color.FromArgb(255, 190, 0); // Amarelo inicial
            this.activebotstatus.Location = new System.Drawing.Point(12, 13);
            this.activebotstatus.Name = "activebotstatus";
            this.activebotstatus.Size = new System.Drawing.Size(20, 20);
            this.activebotstatus.TabIndex = 0;
            this.activebotstatus.TabStop = false;

            // ===== Actions panel =====
            this.actionsPanel.BackColor = Color.FromArgb(32, 36, 48);
            this.actionsPanel.Controls.Add(this.btnEditBot);
            this.actionsPanel.Controls.Add(this.btnImportBot);
            this.actionsPanel.Controls.Add(this.btnExportBot);
            this.actionsPanel.Controls.Add(this.btnOptionsContact);
            this.actionsPanel.Controls.Add(this.browserAction);
            this.actionsPanel.Location = new System.Drawing.Point(1, 126);
            this.actionsPanel.Name = "actionsPanel";
            this.actionsPanel.Padding = new System.Windows.Forms.Padding(10, 7, 10, 7);
            this.actionsPanel.Size = new System.Drawing.Size(235, 42);
            this.actionsPanel.TabIndex = 1;

            // ===== Edit button =====
            this.btnEditBot.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.btnEditBot.BackgroundImage = multibotzap.Properties.Resources.editbotzp;
            this.btnEditBot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditBot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditBot.Location = new System.Drawing.Point(152, 9);
            this.btnEditBot.Name = "btnEditBot";
            this.btnEditBot.Size = new System.Drawing.Size(28, 22);
            this.btnEditBot.TabIndex = 4;
            this.btnEditBot.TabStop = false;
            this.btnEditBot.Click += new System.EventHandler(this.btnEditBot_Click);
            // Hover
            this.btnEditBot.MouseEnter += new System.EventHandler(this.OnButtonMouseEnter);
            this.btnEditBot.MouseLeave += new System.EventHandler(this.OnButtonMouseLeave);

            // ===== Import button =====
            this.btnImportBot.BackgroundImage = multibotzap.Properties.Resources.importarbotzp;
            this.btnImportBot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnImportBot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportBot.Location = new System.Drawing.Point(118, 9);
            this.btnImportBot.Name = "btnImportBot";
            this.btnImportBot.Size = new System.Drawing.Size(28, 22);
            this.btnImportBot.TabIndex = 3;
            this.btnImportBot.TabStop = false;
            this.btnImportBot.Click += new System.EventHandler(this.btnImportBot_Click);
            // Hover
            this.btnImportBot.MouseEnter += new System.EventHandler(this.OnButtonMouseEnter);
            this.btnImportBot.MouseLeave += new System.EventHandler(this.OnButtonMouseLeave);

            // ===== Export button =====
            this.btnExportBot.BackgroundImage = multibotzap.Properties.Resources.exportarbotzp;
            this.btnExportBot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnExportBot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportBot.Location = new System.Drawing.Point(82, 9);
            this.btnExportBot.Name = "btnExportBot";
            this.btnExportBot.Size = new System.Drawing.Size(28, 22);
            this.btnExportBot.TabIndex = 2;
            this.btnExportBot.TabStop = false;
            this.btnExportBot.Click += new System.EventHandler(this.btnExportBot_Click);
            // Hover
            this.btnExportBot.MouseEnter += new System.EventHandler(this.OnButtonMouseEnter);
            this.btnExportBot.MouseLeave += new System.EventHandler(this.OnButtonMouseLeave);

            // ===== Options button =====
            this.btnOptionsContact.BackgroundImage = multibotzap.Properties.Resources.contacts_sd;
            this.btnOptionsContact.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOptionsContact.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOptionsContact.Location = new System.Drawing.Point(46, 9);
            this.btnOptionsContact.Name = "btnOptionsContact";
            this.btnOptionsContact.Size = new System.Drawing.Size(28, 22);
            this.btnOptionsContact.TabIndex = 1;
            this.btnOptionsContact.TabStop = false;
            this.btnOptionsContact.Click += new System.EventHandler(this.btnOptionsContact_Click);
            // Hover
            this.btnOptionsContact.MouseEnter += new System.EventHandler(this.OnButtonMouseEnter);
            this.btnOptionsContact.MouseLeave += new System.EventHandler(this.OnButtonMouseLeave);

            // ===== Browser action button =====
            this.browserAction.BackgroundImage = multibotzap.Properties.Resources.browseractionzp;
            this.browserAction.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.browserAction.Cursor = System.Windows.Forms.Cursors.Hand;
            this.browserAction.Location = new System.Drawing.Point(10, 9);
            this.browserAction.Name = "browserAction";
            this.browserAction.Size = new System.Drawing.Size(28, 22);
            this.browserAction.TabIndex = 0;
            this.browserAction.TabStop = false;
            this.browserAction.Click += new System.EventHandler(this.browserAction_Click);
            // Hover
            this.browserAction.MouseEnter += new System.EventHandler(this.OnButtonMouseEnter);
            this.browserAction.MouseLeave += new System.EventHandler(this.OnButtonMouseLeave);

            // ===== Header panel (with photo and buttons) =====
            this.headerPanel.BackColor = Color.FromArgb(32, 36, 48);
            this.headerPanel.Controls.Add(this.btnRemoveBot);
            this.headerPanel.Controls.Add(this.nameTitleBot);
            this.headerPanel.Controls.Add(this.photoImage);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(1, 1);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Padding = new System.Windows.Forms.Padding(15, 10, 15, 8);
            this.headerPanel.Size = new System.Drawing.Size(235, 119);
            this.headerPanel.TabIndex = 0;

            // ===== Remove button =====
            this.btnRemoveBot.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.btnRemoveBot.BackgroundImage = multibotzap.Properties.Resources.trashzpbot;
            this.btnRemoveBot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRemoveBot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveBot.Location = new System.Drawing.Point(204, 10);
            this.btnRemoveBot.Name = "btnRemoveBot";
            this.btnRemoveBot.Size = new System.Drawing.Size(28, 22);
            this.btnRemoveBot.TabIndex = 5;
            this.btnRemoveBot.TabStop = false;
            this.btnRemoveBot.Click += new System.EventHandler(this.btnRemoveBot_Click);
            // Hover
            this.btnRemoveBot.MouseEnter += new System.EventHandler(this.OnButtonMouseEnter);
            this.btnRemoveBot.MouseLeave += new System.EventHandler(this.OnButtonMouseLeave);

            // ===== Bot name title =====
            this.nameTitleBot.Font = new System.Drawing.Font("Segoe UI Semibold", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameTitleBot.ForeColor = Color.FromArgb(220, 225, 235);
            this.nameTitleBot.Location = new System.Drawing.Point(15, 98);
            this.nameTitleBot.Name = "nameTitleBot";
            this.nameTitleBot.Size = new System.Drawing.Size(205, 21);
            this.nameTitleBot.TabIndex = 1;
            this.nameTitleBot.Text = "Nome Robô";
            this.nameTitleBot.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            // ===== Timer =====
            this.timerBot.Tick += new System.EventHandler(this.timerBot_Tick);

            // ===== Photo image =====
            this.photoImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.photoImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.photoImage.Image = multibotzap.Properties.Resources.profilezp;
            this.photoImage.BackColor = System.Drawing.Color.Transparent;
            this.photoImage.Location = new System.Drawing.Point(-1, 37);
            this.photoImage.Name = "photoImage";
            this.photoImage.Size = new System.Drawing.Size(233, 58);
            this.photoImage.TabIndex = 0;
            this.photoImage.TabStop = true;

            // ===== BotView (user control) =====
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = Color.FromArgb(18, 22, 32);
            this.Controls.Add(this.mainContainer);
            this.MinimumSize = new System.Drawing.Size(237, 289);
            this.Name = "BotView";
            this.Size = new System.Drawing.Size(237, 289);
            this.Load += new System.EventHandler(this.BotView_Load);

            // Resume layout
            this.mainContainer.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.statusContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnPlayBot)).EndInit();
            this.actionsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnEditBot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnImportBot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExportBot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOptionsContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserAction)).EndInit();
            this.headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnRemoveBot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activebotstatus)).EndInit();

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shared by every PictureBox button wired in InitializeComponent. Entering tints the
        /// background, and OnButtonMouseLeave sets it back to transparent.
        /// </summary>
        private void OnButtonMouseEnter(object sender, EventArgs e)
        {
            if (sender is System.Windows.Forms.PictureBox pb && pb != null)
            {
                pb.BackColor = Color.FromArgb(45, 50, 65);
            }
        }

        private void OnButtonMouseLeave(object sender, EventArgs e)
        {
            if (sender is System.Windows.Forms.PictureBox pb && pb != null)
            {
                pb.BackColor = Color.Transparent;
            }
        }
    }
}
