/*
 * Edits the contact list of one bot, found by the id passed to the constructor, in a grid that can
 * be filtered, recoloured, bulk-edited, imported into, exported and saved. The constructor takes
 * the bot's ModelBotContacts from the shared ConstantsBot.listaContacts, loading that list from
 * saved settings if it is still null. The Load event fills in missing photos through the browser,
 * then loadFontContacts binds the list to the grid, colours the response column and refreshes the
 * counters and search combo through loadInfoState. Every edit changes modelBotContacts.botContacts
 * and rebinds the grid through one of these same paths. saveForm writes the list back to the
 * shared list and the settings, then closes the form.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using multibotzap.Classes;
using multibotzap.Constants;
using multibotzap.Grafics;
using multibotzap.Model;
using multibotzap.Properties;
using zalnoto.Constants;
using zalnoto.Control;
using zalnoto.Grafics;
using zalnoto.WhatsApp;

namespace multibotzap.Control
{
    public partial class BotContactOptions : Form
    {
        /// <summary>
        /// Browser session used to check the WhatsApp connection before importing and to fetch
        /// profile images; may be null, in which case images are skipped.
        /// </summary>
        private BrowserControl browser;
        /// <summary>
        /// The list being edited; after loadConfigs it is the same object held in
        /// ConstantsBot.listaContacts when an entry for this bot exists, so edits change the shared
        /// entry before saveForm runs.
        /// </summary>
        public ModelBotContacts modelBotContacts = new ModelBotContacts();
        /// <summary>
        /// Tag passed to ConstantsCtr.ErrorMessage for every exception caught here.
        /// </summary>
        private string nameClass = "BotContactOptions";
        /// <summary>
        /// Set to true while the grid is being rebound so dataGridContacts_SelectionChanged skips
        /// its photo lookups for the rows selected along the way.
        /// </summary>
        public bool inicializeContacts;
        /// <summary>
        /// Translation key for the search box placeholder.
        /// </summary>
        private string txtSearchBotContactsName = "txtSearchBotContacts";
        int _id;
        private DataGridView dataGridContacts;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private Panel panel1;
        private Panel panel2;
        private Button btnResponseSelected;
        private Button btnResponseAll;
        private Button saveBotContacts;
        private Label lblOptionsResponseTitle;
        private Panel panel3;
        private Label lblOptionsImportTitle;
        private Button btnImportSelection;
        private Panel panel4;
        private Label lblOptionsExportTitle;
        private Button btnExportSelection;
        private RadioButton rbExportTxt;
        private RadioButton rbExportCsv;
        private RadioButton rbResponseOff;
        private RadioButton rbResponseOn;
        private Label statusTextBotContacts;
        private GroupBox groupBotStatus;
        private PictureRoundImage photoInfo;
        private Label numberInfoBot;
        private Label nameInfoBot;
        private Button btnRmSelected;
        private Button btnRmAll;
        private Label lblRemoveTitle;
        private Panel panel6;
        private GroupBox groupBotSearch;
        private CustomRichTextBoxPrimary txtSearchBotContacts;
        private ComboBox comboSelectGrid;
        private Panel panel5;
        private Label valueInfoContacts;
        private Label contactsInfoBotTitle;
        private Label valueInfoGroups;
        private Label groupsInfoBotTitle;
        private Panel panel7;
        private Label valueInfoDeactive;
        private Label deactiveInfoBotTitle;
        private Label valueInfoActive;
        private Label activeInfoBotTitle;

        /// <summary>
        /// InitializeComponent must run first because every later step reads the controls.
        /// loadTranslate runs before redimensionElement because the save button is resized from the
        /// length of its translated text.
        /// </summary>
        public BotContactOptions(int id, BrowserControl browser)
        {
            InitializeComponent();
            Id = id;
            this.browser = browser;
            loadConfigs();

            loadTranslate();
            redimensionElement();
        }
        public int Id { get { return _id; } set { _id = value; } }
        /// <summary>
        /// Each control's Name is used as its translation key, so renaming a control in the
        /// designer changes which text it gets.
        /// </summary>
        public void loadTranslate()
        {
            numberInfoBot.Text = ConstantsTranslate.Translate(numberInfoBot.Name);
            nameInfoBot.Text = ConstantsTranslate.Translate(nameInfoBot.Name);
            rbResponseOff.Text = ConstantsTranslate.Translate(rbResponseOff.Name);
            rbResponseOn.Text = ConstantsTranslate.Translate(rbResponseOn.Name);
            btnResponseSelected.Text = ConstantsTranslate.Translate(btnResponseSelected.Name);
            btnResponseAll.Text = ConstantsTranslate.Translate(btnResponseAll.Name);
            lblOptionsResponseTitle.Text = ConstantsTranslate.Translate(lblOptionsResponseTitle.Name);
            lblOptionsImportTitle.Text = ConstantsTranslate.Translate(lblOptionsImportTitle.Name);
            lblOptionsExportTitle.Text = ConstantsTranslate.Translate(lblOptionsExportTitle.Name);
            groupBotStatus.Text = ConstantsTranslate.Translate(groupBotStatus.Name);
            btnRmSelected.Text = ConstantsTranslate.Translate(btnRmSelected.Name);
            btnRmAll.Text = ConstantsTranslate.Translate(btnRmAll.Name);
            lblRemoveTitle.Text = ConstantsTranslate.Translate(lblRemoveTitle.Name);
            statusTextBotContacts.Text = ConstantsTranslate.Translate(statusTextBotContacts.Name);
            btnExportSelection.Text = ConstantsTranslate.Translate(btnExportSelection.Name);
            btnImportSelection.Text = ConstantsTranslate.Translate(btnImportSelection.Name);
            contactsInfoBotTitle.Text = ConstantsTranslate.Translate(contactsInfoBotTitle.Name);
            activeInfoBotTitle.Text = ConstantsTranslate.Translate(activeInfoBotTitle.Name);
            deactiveInfoBotTitle.Text = ConstantsTranslate.Translate(deactiveInfoBotTitle.Name);
            groupsInfoBotTitle.Text = ConstantsTranslate.Translate(groupsInfoBotTitle.Name);
            saveBotContacts.Text = ConstantsTranslate.Translate(saveBotContacts.Name);
            groupBotSearch.Text = ConstantsTranslate.Translate(groupBotSearch.Name);
            txtSearchBotContacts.PlaceholderText = ConstantsTranslate.Translate(txtSearchBotContactsName);
        }

        /// <summary>
        /// Widens the save button by 12 pixels for text longer than 6 characters and narrows it by
        /// 12 for text shorter than 5, moving it by the same amount so its right edge stays put.
        /// Example: width 116 at X 853 with 4 characters gives width 104, diff -12 and X 865, so
        /// the right edge stays at 969; "SALVAR" (6 characters) leaves it unchanged.
        /// </summary>
        public void redimensionElement()
        {
            int widthN = saveBotContacts.Width + 12;
            int widthW = saveBotContacts.Width - 12;

            var widthValue = saveBotContacts.Text.Length > 6 ? widthN : saveBotContacts.Text.Length < 5 ? widthW : saveBotContacts.Width;

            int diff = widthValue - saveBotContacts.Width;
            Point toPoint = saveBotContacts.Location;
            saveBotContacts.Width = widthValue;
            saveBotContacts.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            saveBotContacts.Location = new Point(toPoint.X - diff, toPoint.Y);
        }

        /// <summary>
        /// Runs from the constructor, before Load, so Id must already be set.
        /// </summary>
        private void loadConfigs()
        {
            txtSearchBotContacts.SetPadding(new Padding(4, 4, 4, 4));

            // The shared list is loaded from saved settings only once; later forms reuse the
            // in-memory list, including unsaved changes.
            ConstantsBot.listaContacts = ConstantsBot.listaContacts == null ? ConstantsConfig.saveSettingsContacts.listaContacts : ConstantsBot.listaContacts;
            var findList = ConstantsBot.listaContacts.Find(itemBot => itemBot.BotId.Equals(Id));
            ModelBotContacts defaultList = new ModelBotContacts { BotId = Id, botContacts = new List<BotContacts>() };
            // A bot with no saved entry gets a new empty model that is not added to the shared
            // list until saveForm.
            modelBotContacts = findList == null ? defaultList : findList;

            // With an empty list this call binds nothing, so the grid stays empty until contacts
            // are added.
            loadFontContacts();
        }

        /// <summary>
        /// Counts the rows currently shown by comparing the Type and Response cells with the
        /// literal values "Contato", "Grupo", "Ativado" and "Desativado". The counters therefore
        /// follow the search filter, not the full list.
        /// </summary>
        private void loadInfoState()
        {
            List<string> listByContacts = (from row in dataGridContacts.Rows.Cast<DataGridViewRow>()
                                           where row.Cells.Count > 3 && row.Cells[3].Value?.ToString() == "Contato"
                                           select row.Cells[3].Value?.ToString())
                                            .ToList();
            List<string> listByGroups = (from row in dataGridContacts.Rows.Cast<DataGridViewRow>()
                                         where row.Cells.Count > 3 && row.Cells[3].Value?.ToString() == "Grupo"
                                         select row.Cells[3].Value?.ToString())
                                        .ToList();
            List<string> listByActive = (from row in dataGridContacts.Rows.Cast<DataGridViewRow>()
                                         where row.Cells.Count > 3 && row.Cells[4].Value?.ToString() == "Ativado"
                                         select row.Cells[4].Value?.ToString())
                                        .ToList();
            List<string> listByDeactive = (from row in dataGridContacts.Rows.Cast<DataGridViewRow>()
                                           where row.Cells.Count > 3 && row.Cells[4].Value?.ToString() == "Desativado"
                                           select row.Cells[4].Value?.ToString())
                                        .ToList();

            this.dataGridContacts.Columns[0].HeaderText = ConstantsTranslate.Translate("dataGridBotContactsPhoto");
            this.dataGridContacts.Columns[1].HeaderText = ConstantsTranslate.Translate("dataGridBotContactsName");
            this.dataGridContacts.Columns[2].HeaderText = ConstantsTranslate.Translate("dataGridBotContactsNumber");
            this.dataGridContacts.Columns[3].HeaderText = ConstantsTranslate.Translate("dataGridBotContactsType");
            this.dataGridContacts.Columns[4].HeaderText = ConstantsTranslate.Translate("dataGridBotContactsResponse");

            valueInfoContacts.Text = listByContacts.Count.ToString();
            valueInfoGroups.Text = listByGroups.Count.ToString();
            valueInfoActive.Text = listByActive.Count.ToString();
            valueInfoDeactive.Text = listByDeactive.Count.ToString();
            // The headers must be translated before this call, because the combo is filled from
            // the header texts.
            loadcomboSelectGrid(dataGridContacts).ConfigureAwait(false);

            txtSearchBotContacts.SetPadding(new Padding(4, 4, 4, 4));
        }
        /// <summary>
        /// Has no await, so it runs to completion synchronously. The combo is filled only while it
        /// is empty, so later header changes do not reach it.
        /// </summary>
        private async Task loadcomboSelectGrid(DataGridView dataGridView)
        {
            try
            {
                if (comboSelectGrid.Items.Count <= 0)
                {
                    comboSelectGrid.DataSource = null;
                    // Skip(1) drops the photo column, leaving the Name, Number, Type and Response
                    // headers in that order; searchDatagrid relies on this order.
                    List<string> comboList = dataGridView.Columns.Cast<DataGridViewColumn>().Select(column => column.HeaderText).Skip(1).ToList();
                    comboSelectGrid.DataSource = comboList;
                    // Selects the first item when nothing is selected yet.
                    comboSelectGrid.SelectedIndex = comboSelectGrid.Items.Count > -1 && comboSelectGrid.SelectedIndex == -1 ? 0 : comboSelectGrid.SelectedIndex;
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }
        private async void btnImportContactsWhats_Click(object sender, EventArgs e)
        {

        }

        private void btnImportContactsGroups_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebinds the grid to the full list and recolours it. The selection flag stays set while
        /// row 0 is selected so that binding does not trigger a photo lookup.
        /// </summary>
        public void loadFontContacts()
        {
            Console.WriteLine("Iniciou Background ...");

            try
            {
                if (modelBotContacts.botContacts.Count > 0)
                {
                    inicializeContacts = true;
                    dataGridContacts.DataSource = null;
                    dataGridContacts.DataSource = modelBotContacts.botContacts;
                    dataGridContacts.Rows[0].Selected = true;
                    inicializeContacts = false;

                    colorGrid();
                    loadInfoState();
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        /// <summary>
        /// If neither radio button is checked the type is empty, and ExportOptions then takes the
        /// TXT branch.
        /// </summary>
        private void btnExportSelection_Click(object sender, EventArgs e)
        {
            var typeResponse = rbExportCsv.Checked ? "csv" : rbExportTxt.Checked ? "txt" : "";

            ExportOptions(dataGridContacts, typeResponse);
        }

        /// <summary>
        /// Writes comma-separated lines whatever the chosen extension: a header line of column
        /// headers, then one line per grid row. The photo column is always written as the literal
        /// "null", and other cells are written through their string form. Example:
        /// "null,Ana,123,Contato,Ativado".
        /// </summary>
        private void ExportOptions(DataGridView dgv, string type)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = type.Equals("csv") ? "Arquivo CSV (*.csv)|*.csv" : "Arquivo TXT (*.txt)|*.txt";
                saveFileDialog.Title = "Salvar arquivo CSV";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    using (StreamWriter sw = new StreamWriter(saveFileDialog.FileName))
                    {
                        // Escrevendo os cabeçalhos das colunas
                        for (int i = 0; i < dgv.Columns.Count; i++)
                        {
                            sw.Write(dgv.Columns[i].HeaderText);
                            if (i < dgv.Columns.Count - 1)
                            {
                                sw.Write(",");
                            }
                        }
                        sw.WriteLine();

                        // Escrevendo os dados das células
                        foreach (DataGridViewRow row in dgv.Rows)
                        {
                            for (int i = 0; i < dgv.Columns.Count; i++)
                            {
                                if (i == 0)
                                {
                                    sw.Write("null");
                                }
                                else
                                {
                                    sw.Write(row.Cells[i].Value);
                                }
                                if (i < dgv.Columns.Count - 1)
                                {
                                    sw.Write(",");
                                }
                            }
                            sw.WriteLine();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Callers do not wait for this method. The background is orange for "Carregando...", green
        /// for "Carregado" and white otherwise. Split() breaks on whitespace; the first loop shows
        /// each word for one second and then blanks it, and the second shows each word again,
        /// leaving the last word on screen. Two calls close together can interleave their text
        /// changes.
        /// </summary>
        public async void loadStatus(string status)
        {
            statusTextBotContacts.BackColor = status == "Carregando..." ? Color.DarkOrange : status == "Carregado" ? Color.Green : Color.White;

            foreach (string statusValue in status.Split())
            {
                statusTextBotContacts.Text = statusValue;
                await Task.Delay(1000);
                statusTextBotContacts.Text = "";
            }

            foreach (string statusValue in status.Split())
            {
                statusTextBotContacts.Text = statusValue;
                await Task.Delay(1000);
            }
        }

        /// <summary>
        /// Replaces the list reference without rebinding the grid.
        /// </summary>
        public void addListContacts(List<BotContacts> botContacts)
        {
            modelBotContacts.botContacts = botContacts;
        }

        /// <summary>
        /// Import is allowed only when both browser flags are true. The dialog receives this form,
        /// and on OK its contacts are merged in.
        /// </summary>
        private async void btnImportSelection_Click(object sender, EventArgs e)
        {
            if (browser.wpconnection && browser.stateconnection)
            {
                using (View.ImportBotContacts contacts = new View.ImportBotContacts(this, browser, Id))
                {
                    if (contacts.ShowDialog() == DialogResult.OK)
                    {
                        foreach (var contact in contacts.modelBotContacts.botContacts)
                        {
                            // Contacts are deduplicated by Number against the growing list, so a
                            // number repeated within the imported batch is also added only once.
                            var validateContact = modelBotContacts.botContacts.Find(item => item.Number.Equals(contact.Number));
                            if (validateContact == null)
                                modelBotContacts.botContacts.Add(contact);
                        }
                        // Runs on the UI thread: starts the loading status and rebinds the grid
                        // with the merged list.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            loadStatus("Carregando...");
                            loadFontContacts();
                        }));

                        Console.WriteLine("Finalizou!");
                        Console.WriteLine("Quantidade de contatos: " + modelBotContacts.botContacts.Count);
                        this.Invoke(new MethodInvoker(() =>
                        {
                            loadStatus("Carregado");

                        }));
                    }

                }
            }
            else
            {
                ConstantsCtr.CustomMessageBox("Aviso", "É necessário que o WhatsApp esteja ativo para esta opção!", System.Windows.MessageBoxImage.Asterisk);
            }

        }
        /// <summary>
        /// Numbers longer than 14 characters pass true as the fourth argument of Profile.getImage.
        /// Returns null when there is no browser or the call throws.
        /// </summary>
        private async Task<string> getImageForNumber(string number)
        {
            try
            {
                if (browser != null)
                {
                    bool type = number.Length > 14;
                    return await Profile.getImage(browser?.WebViewBrowser, number, type, 0, false);
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }

            return null;
        }

        /// <summary>
        /// Writes the chosen response into column 4 of every row, then loadFontContacts rebinds,
        /// recolours and recounts.
        /// </summary>
        private void btnResponseAll_Click(object sender, EventArgs e)
        {
            if (dataGridContacts.Rows.Count > 0)
            {
                var response = rbResponseOn.Checked ? "Ativado" : "Desativado";

                foreach (DataGridViewRow item in dataGridContacts.Rows)
                {
                    dataGridContacts.Rows[item.Index].Cells[4].Value = response;
                }
                loadFontContacts();
            }
        }

        /// <summary>
        /// Column 4 is green for "Ativado" and red for any other value, with white text in both
        /// cases.
        /// </summary>
        private void colorGrid()
        {
            foreach (DataGridViewRow row in dataGridContacts.Rows)
            {
                var response = dataGridContacts.Rows[row.Index].Cells[4].Value;
                dataGridContacts.Rows[row.Index].Cells[4].Style.BackColor = response.Equals("Ativado") ? Color.Green : Color.Red;
                dataGridContacts.Rows[row.Index].Cells[4].Style.ForeColor = Color.White;
            }
            
        }

        /// <summary>
        /// Shows the first selected row's name and number in the side panel. When a WebView is
        /// available it also loads the profile image at 81x81, using the bundled default when the
        /// lookup returns an empty string or "False". Without a browser, only the labels change.
        /// </summary>
        private async void dataGridContacts_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridContacts.SelectedRows.Count > 0 && !inicializeContacts)
            {
                DataGridViewRow selectedRow = dataGridContacts.SelectedRows[0];
                var name = selectedRow.Cells[1].Value.ToString();
                var number = selectedRow.Cells[2].Value.ToString();

                var webView = browser?.WebViewBrowser;
                if (webView != null)
                {
                    bool type = number.Length > 14;
                    var imageInfo = await Profile.getImage(browser?.WebViewBrowser, number, type, 0, false);

                    if (!string.IsNullOrEmpty(imageInfo) && imageInfo != "False")
                    {
                        Image exampleImage = await Utils.getProfileImage(imageInfo);
                        this.photoInfo.Image = Utils.ResizeImage(exampleImage, 81, 81);
                    }
                    else
                    {
                        this.photoInfo.Image = Utils.ResizeImage(Resources.profilezp, 81, 81);
                    }
                }

                nameInfoBot.Text = name;
                numberInfoBot.Text = number;
            }


        }

        /// <summary>
        /// Like btnResponseAll_Click, but only for selected rows.
        /// </summary>
        private void btnResponseSelected_Click(object sender, EventArgs e)
        {
            if (dataGridContacts.SelectedRows.Count > 0)
            {
                var response = rbResponseOn.Checked ? "Ativado" : "Desativado";

                foreach (DataGridViewRow item in dataGridContacts.SelectedRows)
                {
                    dataGridContacts.Rows[item.Index].Cells[4].Value = response;
                    dataGridContacts.Rows[item.Index].Cells[4].Style.BackColor = response.Equals("Ativado") ? Color.Green : Color.Red;
                }
                loadFontContacts();
            }
        }

        private void saveBotMensagens_Click(object sender, EventArgs e)
        {
            saveForm();
        }

        /// <summary>
        /// Clearing a non-empty search box fires TextChanged, and searchDatagrid then rebinds the
        /// full list before saving. The bot's old entry is removed before the model is added, so
        /// the shared list keeps one entry per BotId.
        /// </summary>
        public void saveForm()
        {
            if (dataGridContacts.Rows.Count > 0)
            {
                txtSearchBotContacts.Clear();
            }


            ConstantsBot.listaContacts.RemoveAll(item => item.BotId.Equals(Id));
            // Photos are cleared on every contact before saving, so each Load fetches them again
            // through CreateImageAsync.
            modelBotContacts.botContacts = modelBotContacts.botContacts.Select(botItem => { botItem.Photo = null; return botItem; }).ToList();
            ConstantsBot.listaContacts.Add(modelBotContacts);
            ConstantsConfig.saveSettingsContacts.listaContacts = ConstantsBot.listaContacts;
            ConstantsConfig.saveSettingsContacts.Save();

            Close();
        }

        /// <summary>
        /// Rebuilds a contact from each selected row and removes every list entry that matches on
        /// Name, Number, Type and Response; Photo is ignored. Entries that match on all four fields
        /// are all removed together.
        /// </summary>
        private void btnRmSelected_Click(object sender, EventArgs e)
        {
            if (dataGridContacts.SelectedRows.Count > 0)
            {
                var selectedContacts = dataGridContacts.SelectedRows
                    .Cast<DataGridViewRow>()
                    .Select(selectedRow => new BotContacts
                    {
                        Photo = selectedRow.Cells[0].Value as Image,
                        Name = selectedRow.Cells[1].Value.ToString(),
                        Number = selectedRow.Cells[2].Value.ToString(),
                        Type = selectedRow.Cells[3].Value.ToString(),
                        Response = selectedRow.Cells[4].Value.ToString(),
                    })
                    .ToList();

                modelBotContacts.botContacts.RemoveAll(contactToRemove =>
                                selectedContacts
                                .Any(selectedContact =>
                                     selectedContact.Name == contactToRemove.Name
                                     && selectedContact.Number == contactToRemove.Number
                                     && selectedContact.Type == contactToRemove.Type
                                     && selectedContact.Response == contactToRemove.Response));

                // Rebinds directly rather than through loadFontContacts, so the grid is refreshed
                // even when the list becomes empty.
                dataGridContacts.DataSource = null;
                dataGridContacts.DataSource = modelBotContacts.botContacts;
                colorGrid();
                loadInfoState();
            }
        }

        /// <summary>
        /// Unbinds before clearing so the grid holds no rows from the emptied list; the counters
        /// are not recalculated here.
        /// </summary>
        private void btnRmAll_Click(object sender, EventArgs e)
        {
            dataGridContacts.DataSource = null;
            modelBotContacts.botContacts.Clear();
        }

        /// <summary>
        /// Fetches a 40x40 photo for each contact without one on a thread-pool task, keeping the
        /// original order in listFormat. The list is then swapped in and bound, and the status
        /// moves from loading to loaded.
        /// </summary>
        private async void BotContactOptions_Load(object sender, EventArgs e)
        {
            try
            {
                loadStatus("Carregando...");
                if (modelBotContacts.botContacts.Count > 0)
                {
                    List<BotContacts> listFormat = new List<BotContacts>();

                    await Task.Run(async () =>
                    {
                        foreach (var contacts in modelBotContacts.botContacts)
                        {
                            if (contacts.Photo == null)
                            {
                                contacts.Photo = await CreateImageAsync(contacts.Number);
                            }
                            listFormat.Add(contacts);

                        }

                    });
                    await Task.CompletedTask;
                    modelBotContacts.botContacts = listFormat;
                }

                loadFontContacts();
                loadStatus("Carregado");
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        /// <summary>
        /// Returns null for a blank phone or when an exception is caught. An empty or null image
        /// string falls back to the bundled default picture.
        /// </summary>
        public async Task<Image> CreateImageAsync(string phone)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(phone))
                {
                    var assetsImageGet = await getImageForNumber(phone);
                    Image newImage = string.IsNullOrWhiteSpace(assetsImageGet) ? Resources.profilezp : await Utils.getProfileImage(assetsImageGet);
                    return Utils.ResizeImage(newImage, 40, 40);
                }

            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
            return null;
        }

        private void txtSearchContacts_TextChanged(object sender, EventArgs e)
        {
            searchDatagrid(txtSearchBotContacts.Text, dataGridContacts);
        }

        /// <summary>
        /// Filters by the column chosen in the combo by matching the selected header text against
        /// the header list. Matching is case-insensitive, either on the start or anywhere in the
        /// value. Example: with the Name header selected, "an" matches "Ana" and "Joana". The grid
        /// is bound to a new list, so the model list itself is unchanged.
        /// </summary>
        private void searchDatagrid(string search, DataGridView dataGridView)
        {
            if (comboSelectGrid.Items.Count > 0)
            {
                string selectedText = comboSelectGrid.GetItemText(comboSelectGrid.SelectedItem);
                if (!string.IsNullOrEmpty(search))
                {
                    // Suppresses photo lookups while the grid is rebound to the filtered list.
                    inicializeContacts = true;
                    // Filtering runs only while the grid shows at least one row.
                    if (dataGridView.Rows.Count > 0)
                    {
                        var contactsList = new List<BotContacts>();
                        foreach (var contact in modelBotContacts.botContacts)
                        {
                            var comboSelectList = dataGridView.Columns.Cast<DataGridViewColumn>().Select(column => column.HeaderText).Skip(1).ToList();

                            if (comboSelectList.Count > 3)
                            {
                                string valueSelect = selectedText == comboSelectList[0] ? contact.Name : selectedText == comboSelectList[1] ? contact.Number : selectedText == comboSelectList[2] ? contact.Type : selectedText == comboSelectList[3] ? contact.Response : null;

                                if (valueSelect != null)
                                {
                                    if (valueSelect.ToLower().StartsWith(search) || valueSelect.ToLower().StartsWith(search.ToLower()))
                                    {
                                        contactsList.Add(contact);
                                    }
                                }

                                if (valueSelect != null && !contactsList.Contains(contact))
                                {
                                    if (valueSelect.ToLower().Contains(search) || valueSelect.ToLower().Contains(search.ToLower()))
                                    {
                                        contactsList.Add(contact);
                                    }
                                }
                            }
                        }
                        dataGridView.DataSource = null;
                        dataGridView.DataSource = contactsList;
                    }
                }
                else
                {
                    // Empty search text restores the full list.
                    loadFontContacts();
                }
                // Recounts from the rows now shown, so the counters describe the filtered view.
                loadInfoState();
                inicializeContacts = false;
            }
        }
    }
}
