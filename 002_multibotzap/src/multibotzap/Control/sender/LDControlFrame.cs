/*
 * Keeps a contact list, held by the owning SenderControl in modelSenderContacts, shown in a grid
 * with a detail panel, a search box, filter combos and bulk actions. Import buttons fetch contacts
 * or chats from the connected WhatsApp browser session, or from a group dialog. They merge entries
 * whose number is new into the model list, then rebuild the grid through the owner's
 * leadsControlFrame. The grid is a view rebuilt from the model list: reloads, searches and
 * removals read or change that list, then repaint rows. The static inicializeContacts flag mutes
 * the selection handler while rows are being refilled, so bulk row adds do not trigger profile
 * photo lookups.
 */
using multibotzap.Classes;
using multibotzap.Constants;
using multibotzap.Grafics;
using multibotzap.Model;
using multibotzap.View;
using multibotzap.WhatsApp;
using zalnoto.Constants;
using zalnoto.WhatsApp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;

namespace multibotzap.Control.sender
{

    /// <summary>
    /// Constructed with its owning SenderControl, which supplies the contact list, the browser
    /// session and the sending frame that contacts can be transferred to.
    /// </summary>
    public class LDControlFrame : UserControl
    {
        /// <summary>
        /// Owning control. Event handlers here take a parameter also named sender, so they reach
        /// this field through this.sender.
        /// </summary>
        public SenderControl sender;

        /// <summary>
        /// Passed to ConstantsCtr.ErrorMessage so logged exceptions name this control.
        /// </summary>
        public string nameClass = "LDControlFrame";

        public int contContacts;

        /// <summary>
        /// Static, so it is shared by every instance of the control. It is true only while
        /// loadFontContacts refills the grid, and searchDatagrid resets it to false. While it is
        /// set, dataGridContacts_SelectionChanged does nothing.
        /// </summary>
        public static bool inicializeContacts;

        /// <summary>
        /// Distinct values seen in the Custom column. Entries are only added here, so values
        /// persist across reloads. The same list object is bound to cbCustomContacts each time.
        /// </summary>
        public List<string> listaComboCustomContacts = new List<string>();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private zalnoto.Grafics.PictureRoundImage photoInfo;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label numberInfo;
        private System.Windows.Forms.Label nameInfo;
        private multibotzap.Grafics.CustomRichTextBoxPrimary txtSearchContacts;
        private System.Windows.Forms.DataGridView dataGridContacts;
        public System.Windows.Forms.Label statusTextContactsSender;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label valueInfoContacts;
        private System.Windows.Forms.Label contactsInfoSender;
        private System.Windows.Forms.DataGridViewImageColumn photoName;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameName;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberName;
        private System.Windows.Forms.DataGridViewTextBoxColumn customName;
        private System.Windows.Forms.DataGridViewTextBoxColumn businessName;
        private System.Windows.Forms.ComboBox comboSelectGrid;
        private System.Windows.Forms.GroupBox groupCustom;
        private System.Windows.Forms.ComboBox cbCustomContacts;
        private System.Windows.Forms.GroupBox groupSearch;
        private System.Windows.Forms.GroupBox groupOptionContacts;
        private System.Windows.Forms.Button all_options;
        private System.Windows.Forms.Button selected_options;
        private System.Windows.Forms.ComboBox cbOptionsContacts;
        private System.Windows.Forms.Button btnImportContactsWhats;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.GroupBox groupStatus;
        private System.Windows.Forms.ComboBox comboGridBusiness;
        private System.Windows.Forms.GroupBox groupBusiness;
        private System.Windows.Forms.Button btnImportContactsGroups;
        private System.Windows.Forms.Button btnImportChatsWhats;

        /// <summary>
        /// InitializeComponent must run before loadTranslate, because loadTranslate looks up grid
        /// columns and controls that the designer code creates.
        /// </summary>
        public LDControlFrame(SenderControl senderControl)
        {
            InitializeComponent();
            this.sender = senderControl;
            loadTranslate();
        }

        /// <summary>
        /// Runs the import-contacts click handler directly. Since the handler is async void, the
        /// caller returns before the import finishes. The next two methods do the same for chats
        /// and group imports.
        /// </summary>
        public void PegarContatos()
        {
            btnImportContacts_Click(this, EventArgs.Empty);
        }

        public void PegarConversas()
        {
            btnImportChatsWhats_Click(this, EventArgs.Empty);
        }

        public void PegarDeGrupos()
        {
            btnImportContactsGroups_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// loadFontContacts does nothing when the model list is empty, so an empty list has to
        /// clear the grid here or stale rows would remain.
        /// </summary>
        public void Recarregar()
        {
            if(sender.modelSenderContacts.Count == 0)
            {
                dataGridContacts.Rows.Clear();

                return;
            }

            loadFontContacts();
            
            
        }

        /// <summary>
        /// Translation keys are the grid column Names and each control's Name, so renaming a
        /// control in the designer changes the key that is looked up.
        /// </summary>
        public void loadTranslate()
        {
            this.dataGridContacts.Columns["photoName"].HeaderText = ConstantsTranslate.Translate("photoName");
            this.dataGridContacts.Columns["nameName"].HeaderText = ConstantsTranslate.Translate("nameName");
            this.dataGridContacts.Columns["numberName"].HeaderText = ConstantsTranslate.Translate("numberName");
            this.dataGridContacts.Columns["customName"].HeaderText = ConstantsTranslate.Translate("customName");
            this.dataGridContacts.Columns["businessName"].HeaderText = ConstantsTranslate.Translate("businessName");

            groupStatus.Text = ConstantsTranslate.Translate(groupStatus.Name);
            groupOptionContacts.Text = ConstantsTranslate.Translate(groupOptionContacts.Name);
            all_options.Text = ConstantsTranslate.Translate(all_options.Name);
            selected_options.Text = ConstantsTranslate.Translate(selected_options.Name);
            groupSearch.Text = ConstantsTranslate.Translate(groupSearch.Name);
            statusTextContactsSender.Text = ConstantsTranslate.Translate(statusTextContactsSender.Name);
            numberInfo.Text = ConstantsTranslate.Translate(numberInfo.Name);
            nameInfo.Text = ConstantsTranslate.Translate(nameInfo.Name);
            btnImportContactsWhats.Text = ConstantsTranslate.Translate(btnImportContactsWhats.Name);
            btnImportContactsGroups.Text = ConstantsTranslate.Translate(btnImportContactsGroups.Name);
            groupBusiness.Text = ConstantsTranslate.Translate(groupBusiness.Name);
            groupCustom.Text = ConstantsTranslate.Translate(groupCustom.Name);
            contactsInfoSender.Text = ConstantsTranslate.Translate(contactsInfoSender.Name);
            statusTextContactsSender.Text = ConstantsTranslate.Translate(statusTextContactsSender.Name);
        }

        /// <summary>
        /// Called on Load and after the contact and chat imports. The Custom combo is filled from
        /// whatever rows the grid holds at that moment.
        /// </summary>
        private void loadConfigs()
        {
            loadcomboSelectGrid();
            loadcomboGridBusiness();
            loadcomboCustomContacts();
            loadInfoState();
        }

        private void loadInfoState()
        {
            // Counts grid rows, which after a search reflects the filtered view rather than the
            // whole model list.
            valueInfoContacts.Text = dataGridContacts.Rows.Count.ToString();
            cbOptionsContacts.SelectedIndex = cbOptionsContacts.Items.Count > 0 ? 0 : -1;
            TextBoxCt.SetPadding(txtSearchContacts, new Padding(4, 4, 4, 4));
        }

        /// <summary>
        /// Clearing DataSource first makes the combo re-read the list, because the same list object
        /// is assigned again below.
        /// </summary>
        private void loadcomboCustomContacts()
        {
            cbCustomContacts.DataSource = null;



            foreach (DataGridViewRow datarow in dataGridContacts.Rows)
            {
                // Reads the Custom column by position, index 3. A row whose custom value is null
                // makes ToString throw here.
                string custom = datarow.Cells[3].Value.ToString();

                if (!this.listaComboCustomContacts.Contains(custom))
                {
                    this.listaComboCustomContacts.Add(custom);
                }
            }

            cbCustomContacts.DataSource = this.listaComboCustomContacts;

            // Index 0 becomes the active Custom filter, so searches only return contacts whose
            // custom value equals the first distinct value unless the user picks another.
            cbCustomContacts.SelectedIndex = cbCustomContacts.Items.Count > 0 ? 0 : -1;
        }

        /// <summary>
        /// searchDatagrid compares the selected text literally against "Nome" and "Numero" to
        /// choose which field to match.
        /// </summary>
        private void loadcomboSelectGrid()
        {
            comboSelectGrid.DataSource = null;
            var list = new List<string>();
            list.Add("Nome");
            list.Add("Numero");
            comboSelectGrid.DataSource = list;
            comboSelectGrid.SelectedIndex = comboSelectGrid.Items.Count > 0 ? 0 : -1;
        }

        private void loadcomboGridBusiness()
        {
            comboGridBusiness.DataSource = null;
            var list = new List<string>();
            list.Add("Todos");
            list.Add("Sim");
            list.Add("Não");
            comboGridBusiness.DataSource = list;
            comboGridBusiness.SelectedIndex = comboSelectGrid.Items.Count > 0 ? 0 : -1;
        }

        /// <summary>
        /// Re-enters itself on the UI thread through Invoke when called from another thread, then
        /// colours the Empresa column, index 4.
        /// </summary>
        private void setColorGrid()
        {
            if (dataGridContacts.InvokeRequired)
            {
                dataGridContacts.Invoke((MethodInvoker)(() => this.setColorGrid()));
            }
            else
            {
                foreach (DataGridViewRow datarow in dataGridContacts.Rows)
                {
                    // Convert.ToString turns a null cell into an empty string. Only the exact text
                    // "Sim" is green, and every other value, including empty, is red.
                    if (Convert.ToString(datarow.Cells[4].Value) == "Sim")
                    {
                        datarow.Cells[4].Style.BackColor = System.Drawing.Color.Green;
                        datarow.Cells[4].Style.ForeColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        datarow.Cells[4].Style.BackColor = System.Drawing.Color.Red;
                        datarow.Cells[4].Style.ForeColor = System.Drawing.Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds every grid row from the model list, colours it, updates the count, selects the
        /// first row, sorts the model list and refreshes the Custom combo. With an empty model list
        /// the whole body is skipped.
        /// </summary>
        public void loadFontContacts()
        {
            Console.WriteLine("Iniciou Background ...");
            try
            {
                if (sender.modelSenderContacts.Count > 0)
                {
                    // Set before Rows.Clear and the adds, because each of those can raise
                    // SelectionChanged.
                    inicializeContacts = true;

                    dataGridContacts.Rows.Clear();

                    foreach (ModelContacts contact in sender.modelSenderContacts)
                    {
                        if (contact != null)
                        {
                            // Only entries of type "Contact" or "Chat" are shown. Null entries and
                            // other types stay in the model list but get no row.
                            if (contact.type.Equals("Contact") || contact.type.Equals("Chat"))
                            {
                                Console.WriteLine("Carregando contato Contacts: " + contact.number);
                                // Values are passed in column order: photo, name, number, custom,
                                // business.
                                dataGridContacts.Rows.Add(contact.foto, contact.name, contact.number, contact.custom, contact.business);
                            }

                        }
                    }

                    setColorGrid();

                    valueInfoContacts.Text = dataGridContacts.Rows.Count.ToString();

                    // Cleared before the first row is selected, so that selection does load the
                    // profile photo of the first row.
                    inicializeContacts = false;

                    // If no entry had type Contact or Chat, the grid has no rows, this indexer
                    // throws, and the outer catch logs it before loadcomboCustomContacts runs.
                    dataGridContacts.Rows[0].Selected = true;

                    
                    try
                    {
                        if (this.sender.modelSenderContacts.Count > 0)
                        {
                            // The sort happens after the grid was filled, so the new order only
                            // shows on the next rebuild. It uses the element type's default
                            // comparison. A failure is logged here and does not stop the combo
                            // refresh.
                            this.sender.modelSenderContacts.Sort();
                        }
                        
                    }
                    catch (Exception ex)
                    {
                        ConstantsCtr.ErrorMessage(nameClass, ex);
                    }

                    loadcomboCustomContacts();
                }
            }
            catch(Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        /// <summary>
        /// The colour depends on exact strings: "Carregando..." gives orange, "Carregado" gives
        /// green, and anything else gives white.
        /// </summary>
        public void loadStatus(string status)
        {
            statusTextContactsSender.BackColor = status == "Carregando..." ? System.Drawing.Color.DarkOrange : (status == "Carregado" ? System.Drawing.Color.Green : System.Drawing.Color.White);
            // Split() with no arguments splits on whitespace, and each pass overwrites the text,
            // so only the last word is kept. For example, "Nada carregado" would show "carregado".
            foreach (var textStatus in status.Split())
            {
                statusTextContactsSender.Text = textStatus;
            }
        }

        private async void dataGridContacts_SelectionChanged(object sender, EventArgs e)
        {
            // Ignored while the grid is being refilled. Otherwise it reads the first selected
            // row's name, index 1, and number, index 2.
            if (dataGridContacts.SelectedRows.Count > 0 && !inicializeContacts)
            {
                DataGridViewRow row = dataGridContacts.SelectedRows[0];
                string name = row.Cells[1].Value.ToString();
                string number = row.Cells[2].Value.ToString();

                // The photo lookup needs a live browser. Without one, only the name and number
                // labels change and the previous photo stays.
                if (this.sender.getChromeWhatsApp()?.WebViewBrowser != null)
                {
                    // For example, a 13-character number is treated as a contact, and an
                    // 18-character group id is treated as a group.
                    bool isGroup = number.Length > 14; //Se o numero do contato tiver mais de 14 caracteres significa que é um grupo

                    var url = await Profile.getImage(this.sender.getChromeWhatsApp()?.WebViewBrowser, number, isGroup, 0, false);

                    // A null or empty result, or the text "False" (false.ToString()), falls back
                    // to the bundled default picture.
                    if (!string.IsNullOrEmpty(url) && url != false.ToString())
                    {
                        var image = await Utils.getProfileImage(url);
                        photoInfo.Image = Utils.ResizeImage(image, 101, 101);
                    }
                    else
                    {
                        photoInfo.Image = Utils.ResizeImage(Properties.Resources.profilezp, 101, 101);
                    }
                }

                nameInfo.Text = name;
                numberInfo.Text = number;
            }
            
        }

        /// <summary>
        /// Every text change reruns the search against the full model list.
        /// </summary>
        private void txtSearchContacts_TextChanged(object sender, EventArgs e)
        {
            searchDatagrid(txtSearchContacts.Text, dataGridContacts);
        }
        
        private void searchDatagrid(string search, DataGridView dataGridView)
        {

            // An empty search box restores the unfiltered grid through loadFontContacts.
            if (String.IsNullOrEmpty(search))
            {
                loadFontContacts();
            }
            else
            {
                // Only the grid named "dataGridContacts" is filtered. Any other grid just has the
                // flag reset.
                var type = dataGridView.Name == "dataGridContacts" ? "c" : "g";
                if (type == "c")
                {
                    // Filtering reads the model list, not the grid rows, so each keystroke starts
                    // again from the full list. It only runs while the list has at least one entry.
                    if (sender.modelSenderContacts.Count > 0)
                    {
                        // The three filter values are read once per search, as the text shown in
                        // each combo.
                        var selected = comboSelectGrid.GetItemText(comboSelectGrid.SelectedItem);
                        var selectedCustomContacts = cbCustomContacts.GetItemText(cbCustomContacts.SelectedItem);
                        var selectedGridBusiness = comboGridBusiness.GetItemText(comboGridBusiness.SelectedItem);
                        var filteredRows = sender.modelSenderContacts
                            .Where((contact) =>
                            {
                                // Only type "Contact" can match here, so rows loaded as "Chat" by
                                // loadFontContacts drop out of the grid while a search is active.
                                if (contact.type.Equals("Contact"))
                                {
                                    string fieldValue = selected == "Nome" ? contact.name
                                    : selected == "Numero" ? contact.number
                                    : null;

                                    // This is a case-insensitive substring match on the chosen
                                    // field. For example, searching "an" matches both "Ana" and
                                    // "Joana". If neither combo value is chosen, fieldValue is
                                    // null and the contact is skipped.
                                    if (fieldValue != null && (fieldValue.StartsWith(search, StringComparison.OrdinalIgnoreCase)
                                        || fieldValue.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0))
                                    {
                                        return selectedCustomContacts.Equals(contact.custom) && (selectedGridBusiness.Equals("Todos")
                                            || selectedGridBusiness.Equals(contact.business));
                                    }
                                }
                                return false;
                            })
                            .Select(contact => new object[] { contact.foto, contact.name, contact.number, contact.custom, contact.business });

                        // The query is deferred, so the model list is scanned while these rows are
                        // added, after the clear.
                        dataGridView.Rows.Clear();

                        foreach (var row in filteredRows)
                        {
                            dataGridView.Rows.Add(row);
                        }

                        setColorGrid();
                    }
                }

                // Reset here so a search started while the flag was set does not leave selection
                // handling muted.
                inicializeContacts = false;
            }
        }

        /// <summary>
        /// Enables double buffering to reduce flicker when the grid repaints, then fills the
        /// combos, the Custom list and the count.
        /// </summary>
        private void LDControlFrame_Load(object sender, EventArgs e)
        {
            this.DoubleBuffered = true;
            loadConfigs();
        }

        private async void selected_options_Click(object sender, EventArgs e)
        {
            await actionSelectedOptions("selected");
        }

        /// <summary>
        /// Type "all" acts on every grid row and any other value acts on the selected rows. Because
        /// the grid may be filtered by a search, "all" means all visible rows. With no action
        /// chosen, SelectedItem is null, ToString throws, and the catch logs the error.
        /// </summary>
        public async Task actionSelectedOptions(string type)
        {
            try
            {
                switch (this.cbOptionsContacts.SelectedItem.ToString())
                {
                    case "Remover":

                        int count = type.Equals("all") ? dataGridContacts.Rows.Count : dataGridContacts.SelectedRows.Count;

                        // Deleta os contatos selecionados
                        string messageDialog = string.Format("Tem certeza que deseja excluir {0}", count);
                        if (ConstantsCtr.CustomMessageBoxConfirm("Aviso", messageDialog + " Contato(s)?", MessageBoxImage.Question) == MessageBoxResult.Yes)
                        {
                            if (type.Equals("all"))
                            {
                                if (dataGridContacts.Rows.Count > 0)
                                {
                                    // Removal matches by number, so any model entry sharing a
                                    // number with a visible row is removed too, even one not
                                    // shown, such as an entry of another type.
                                    var numbers = new HashSet<string>(dataGridContacts.Rows.Cast<DataGridViewRow>().Select(row => row.Cells["numberName"].Value.ToString()));
                                    sender.modelSenderContacts.RemoveAll(c => numbers.Contains(c.number));
                                    dataGridContacts.Rows.Clear();
                                }

                            }
                            else
                            {
                                if (dataGridContacts.SelectedRows.Count > 0)
                                {
                                    foreach (DataGridViewRow row in dataGridContacts.SelectedRows)
                                    {
                                        // Each selected row removes every model entry with that
                                        // row's number, so duplicates of a number all go at once.
                                        sender.modelSenderContacts.RemoveAll(c => c.number == row.Cells["numberName"].Value.ToString());
                                    }
                                }
                            }

                            // The grid is rebuilt from the trimmed model list on the UI thread.
                            Invoke((MethodInvoker)delegate
                            {
                                loadFontContacts();
                            });
                        }
                        break;
                    case "Transferir para envios":
                        transferAction(type);
                        break;
                    case "Exportar em csv":
                        exportAction(type);
                        break;
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        /// <summary>
        /// Builds fresh ModelContacts objects from the name, number, business and custom cells,
        /// looked up by column name. The photo is not included. The dialog is disposed by the using
        /// block, and the success message appears only when it returns OK.
        /// </summary>
        public void exportAction(string type)
        {
            int count = type.Equals("all") ? dataGridContacts.Rows.Count : dataGridContacts.SelectedRows.Count;
            if (count > 0)
            {
                using (ExportContacts exports = new ExportContacts(type.Equals("all") ? dataGridContacts.Rows.Cast<DataGridViewRow>().Select(row => new ModelContacts()
                {
                    name = row.Cells["nameName"].Value.ToString(),
                    number = row.Cells["numberName"].Value.ToString(),
                    business = row.Cells["businessName"].Value.ToString(),
                    custom = row.Cells["customName"].Value.ToString(),
                }).ToList() : dataGridContacts.SelectedRows.Cast<DataGridViewRow>().Select(row => new ModelContacts()
                {
                    name = row.Cells["nameName"].Value.ToString(),
                    number = row.Cells["numberName"].Value.ToString(),
                    business = row.Cells["businessName"].Value.ToString(),
                    custom = row.Cells["customName"].Value.ToString(),
                }).ToList()))
                {
                    if (exports.ShowDialog() == DialogResult.OK)
                    {
                        ConstantsCtr.CustomMessageBox("Aviso", "Contatos exportados com sucesso!", MessageBoxImage.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// Copies only the name and number from each chosen row into a new Contact with Progresso
        /// 0, and adds it to the SenderControl's sending frame. With count zero nothing is added
        /// and no message appears.
        /// </summary>
        public void transferAction(string type)
        {
            int count = type.Equals("all") ? dataGridContacts.Rows.Count : dataGridContacts.SelectedRows.Count;
            if (count > 0)
            {
                foreach (ModelContacts contact in type.Equals("all") ? dataGridContacts.Rows.Cast<DataGridViewRow>().Select(row => new ModelContacts()
                {
                    name = row.Cells["nameName"].Value.ToString(),
                    number = row.Cells["numberName"].Value.ToString()
                }).ToList() : dataGridContacts.SelectedRows.Cast<DataGridViewRow>().Select(row => new ModelContacts()
                {
                    name = row.Cells["nameName"].Value.ToString(),
                    number = row.Cells["numberName"].Value.ToString()
                }).ToList())
                {
                    // Adiciona nos contatos de envio
                    sender.senderControlFrame.addContactSender(new Contact
                    {
                        Nome = contact.name,
                        Número = contact.number,
                        Progresso = 0
                    });
                }

                ConstantsCtr.CustomMessageBox("Aviso", "Contatos transferidos com sucesso!", MessageBoxImage.Asterisk);
            }
        }

        private async void all_options_Click(object sender, EventArgs e)
        {
            await actionSelectedOptions("all");
        }

        /// <summary>
        /// Runs only when both wpconnection and stateconnection are true on the owner's browser
        /// session. Otherwise it shows a warning. Exceptions anywhere in the flow are logged.
        /// </summary>
        private async void btnImportContacts_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.sender.getChromeWhatsApp().wpconnection && this.sender.getChromeWhatsApp().stateconnection)
                {
                    // UI updates go through Invoke because the code after the awaits below touches
                    // controls.
                    Invoke((MethodInvoker)delegate
                    {
                        this.sender.leadsControlFrame.loadStatus("Carregando...");
                        this.sender.leadsControlFrame.loadFontContacts();
                        this.sender.leadsControlFrame.loadConfigs();
                    });

                    // Polls every 2 seconds until getContacts returns a non-null list. There is no
                    // attempt limit, so this waits as long as the page gives no answer.
                    while (await Contacts.getContacts(this.sender.getChromeWhatsApp().WebViewBrowser) == null)
                    {
                        // Espera uma resposta
                        await Task.Delay(2000);
                        Console.WriteLine("Aguardando Resposta!");
                    }
                    // The list is fetched once more after polling, and this second result is the
                    // one merged.
                    var listContactsItem = await Contacts.getContacts(this.sender.getChromeWhatsApp().WebViewBrowser);
                    // Passing false skips photo downloads, so new entries keep whatever foto the
                    // fetched objects already carry.
                    await addContactsNotExists(listContactsItem, false);
                    Console.WriteLine("Finalizou!");
                    Console.WriteLine("Quantidade de contatos: " + this.sender.contactSender.Count.ToString());
                    Invoke((MethodInvoker)delegate
                    {
                        this.sender.leadsControlFrame.loadStatus("Carregado");
                        this.sender.leadsControlFrame.loadFontContacts();
                        this.sender.leadsControlFrame.loadConfigs();
                    });
                }
                else
                {
                    ConstantsCtr.CustomMessageBox("Aviso", "É necessário que o WhatsApp esteja ativo para esta opção!", MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
            
        }

        // Adiciona os contatos que não existem na lista
        private async Task addContactsNotExists(List<ModelContacts> list, Boolean custom)
        {
            foreach (ModelContacts contact in list)
            {
                if(sender.modelSenderContacts.Count > 0 ? sender.modelSenderContacts.Find((contactsearch) => contactsearch.number == contact.number) == null : true)
                {
                    if (custom)
                    {
                        // When custom is true, the photo is downloaded only for URLs starting with
                        // "http" and scaled to 40×40. Otherwise the bundled default is used at the
                        // same size.
                        if (!string.IsNullOrEmpty(contact.url) && contact.url.StartsWith("http"))
                        {
                            Console.WriteLine("Imagem:" + contact.url);
                            var image = await Utils.getProfileImage(contact.url);
                            contact.foto = Utils.ResizeImage(image, 40, 40);
                        }
                        else
                        {
                            contact.foto = Utils.ResizeImage(Properties.Resources.profilezp, 40, 40);
                        }
                    }
                    this.sender.modelSenderContacts.Add(contact);
                }
                
            }
        }

        private void cbOptionsContacts_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Opens the group import dialog on the current browser, and merges its contacts only when
        /// it returns OK. This path refreshes the status and grid but not the filter combos.
        /// </summary>
        private async void btnImportContactsGroups_Click(object sender, EventArgs e)
        {

            if (this.sender.getChromeWhatsApp().wpconnection && this.sender.getChromeWhatsApp().stateconnection)
            {
                using (ImportContactsGroups importContactsGroup = new ImportContactsGroups(this.sender.getChromeWhatsApp().WebViewBrowser))
                {
                    if (importContactsGroup.ShowDialog() == DialogResult.OK)
                    {
                        await addContactsNotExists(importContactsGroup.contacts, false);
                        Invoke((MethodInvoker)delegate
                        {
                            this.sender.leadsControlFrame.loadStatus("Carregado");
                            this.sender.leadsControlFrame.loadFontContacts();
                        });
                        
                    }
                }
            }
            else
            {
                ConstantsCtr.CustomMessageBox("Aviso", "É necessário que o WhatsApp esteja ativo para esta opção!", MessageBoxImage.Asterisk);
            }

        }

        /// <summary>
        /// Same flow as the contact import, but it polls and merges the session's chats through
        /// Contacts.getChats.
        /// </summary>
        private async void btnImportChatsWhats_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.sender.getChromeWhatsApp().wpconnection && this.sender.getChromeWhatsApp().stateconnection)
                {
                    Invoke((MethodInvoker)delegate
                    {
                        this.sender.leadsControlFrame.loadStatus("Carregando...");
                        this.sender.leadsControlFrame.loadFontContacts();
                        this.sender.leadsControlFrame.loadConfigs();
                    });

                    // Polls every 2 seconds until a non-null chat list arrives, again with no
                    // attempt limit.
                    while (await Contacts.getChats(this.sender.getChromeWhatsApp().WebViewBrowser) == null)
                    {
                        // Espera uma resposta
                        await Task.Delay(2000);
                        Console.WriteLine("Aguardando Resposta!");
                    }

                    var listChatsItens = await Contacts.getChats(this.sender.getChromeWhatsApp().WebViewBrowser);

                    await addContactsNotExists(listChatsItens, false);

                    Console.WriteLine("Finalizou!");
                    Console.WriteLine("Quantidade de contatos: " + this.sender.contactSender.Count.ToString());
                    Invoke((MethodInvoker)delegate
                    {
                        this.sender.leadsControlFrame.loadStatus("Carregado");
                        this.sender.leadsControlFrame.loadFontContacts();
                        this.sender.leadsControlFrame.loadConfigs();
                    });
                }
                else
                {
                    ConstantsCtr.CustomMessageBox("Aviso", "É necessário que o WhatsApp esteja ativo para esta opção!", MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        private void cbCustomContacts_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the components container if one exists, then lets the base control release the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event handler. Column Names ("photoName", "nameName",
        /// "numberName", "customName", "businessName") are the keys for loadTranslate and
        /// Cells[...], and their order fixes the indexes 0 to 4 used by position elsewhere.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBusiness = new System.Windows.Forms.GroupBox();
            this.comboGridBusiness = new System.Windows.Forms.ComboBox();
            this.groupStatus = new System.Windows.Forms.GroupBox();
            this.statusTextContactsSender = new System.Windows.Forms.Label();
            this.groupOptionContacts = new System.Windows.Forms.GroupBox();
            this.cbOptionsContacts = new System.Windows.Forms.ComboBox();
            this.all_options = new System.Windows.Forms.Button();
            this.selected_options = new System.Windows.Forms.Button();
            this.groupCustom = new System.Windows.Forms.GroupBox();
            this.cbCustomContacts = new System.Windows.Forms.ComboBox();
            this.groupSearch = new System.Windows.Forms.GroupBox();
            this.txtSearchContacts = new multibotzap.Grafics.CustomRichTextBoxPrimary();
            this.comboSelectGrid = new System.Windows.Forms.ComboBox();
            this.dataGridContacts = new System.Windows.Forms.DataGridView();
            this.photoName = new System.Windows.Forms.DataGridViewImageColumn();
            this.nameName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numberName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.businessName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.numberInfo = new System.Windows.Forms.Label();
            this.nameInfo = new System.Windows.Forms.Label();
            this.photoInfo = new zalnoto.Grafics.PictureRoundImage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.valueInfoContacts = new System.Windows.Forms.Label();
            this.contactsInfoSender = new System.Windows.Forms.Label();
            this.btnImportContactsWhats = new System.Windows.Forms.Button();
            this.btnImportContactsGroups = new System.Windows.Forms.Button();
            this.btnImportChatsWhats = new System.Windows.Forms.Button();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.panel1.SuspendLayout();
            this.groupBusiness.SuspendLayout();
            this.groupStatus.SuspendLayout();
            this.groupOptionContacts.SuspendLayout();
            this.groupCustom.SuspendLayout();
            this.groupSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridContacts)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.photoInfo)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(30, 33, 40);
            this.panel1.Controls.Add(this.groupBusiness);
            this.panel1.Controls.Add(this.groupStatus);
            this.panel1.Controls.Add(this.groupOptionContacts);
            this.panel1.Controls.Add(this.groupCustom);
            this.panel1.Controls.Add(this.groupSearch);
            this.panel1.Controls.Add(this.dataGridContacts);
            this.panel1.Location = new System.Drawing.Point(230, 15);
            this.panel1.Margin = new System.Windows.Forms.Padding(10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(775, 502);
            this.panel1.TabIndex = 0;
            // 
            // groupBusiness
            // 
            this.groupBusiness.Controls.Add(this.comboGridBusiness);
            this.groupBusiness.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBusiness.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.groupBusiness.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            this.groupBusiness.Location = new System.Drawing.Point(404, 5);
            this.groupBusiness.Name = "groupBusiness";
            this.groupBusiness.Size = new System.Drawing.Size(168, 74);
            this.groupBusiness.TabIndex = 28;
            this.groupBusiness.TabStop = false;
            this.groupBusiness.Text = "Empresa";
            // 
            // comboGridBusiness
            // 
            this.comboGridBusiness.BackColor = System.Drawing.Color.FromArgb(45, 52, 64);
            this.comboGridBusiness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboGridBusiness.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboGridBusiness.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.comboGridBusiness.ForeColor = System.Drawing.Color.White;
            this.comboGridBusiness.FormattingEnabled = true;
            this.comboGridBusiness.Location = new System.Drawing.Point(6, 39);
            this.comboGridBusiness.Name = "comboGridBusiness";
            this.comboGridBusiness.Size = new System.Drawing.Size(152, 25);
            this.comboGridBusiness.TabIndex = 20;
            // 
            // groupStatus
            // 
            this.groupStatus.Controls.Add(this.statusTextContactsSender);
            this.groupStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupStatus.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.groupStatus.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            this.groupStatus.Location = new System.Drawing.Point(550, 436);
            this.groupStatus.Name = "groupStatus";
            this.groupStatus.Size = new System.Drawing.Size(214, 56);
            this.groupStatus.TabIndex = 27;
            this.groupStatus.TabStop = false;
            this.groupStatus.Text = "Status";
            // 
            // statusTextContactsSender
            // 
            this.statusTextContactsSender.BackColor = System.Drawing.Color.FromArgb(239, 68, 68);
            this.statusTextContactsSender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusTextContactsSender.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.statusTextContactsSender.ForeColor = System.Drawing.Color.White;
            this.statusTextContactsSender.Location = new System.Drawing.Point(3, 21);
            this.statusTextContactsSender.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.statusTextContactsSender.Name = "statusTextContactsSender";
            this.statusTextContactsSender.Size = new System.Drawing.Size(208, 32);
            this.statusTextContactsSender.TabIndex = 22;
            this.statusTextContactsSender.Text = "● Nada carregado";
            this.statusTextContactsSender.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupOptionContacts
            // 
            this.groupOptionContacts.Controls.Add(this.cbOptionsContacts);
            this.groupOptionContacts.Controls.Add(this.all_options);
            this.groupOptionContacts.Controls.Add(this.selected_options);
            this.groupOptionContacts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupOptionContacts.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.groupOptionContacts.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            this.groupOptionContacts.Location = new System.Drawing.Point(10, 436);
            this.groupOptionContacts.Name = "groupOptionContacts";
            this.groupOptionContacts.Size = new System.Drawing.Size(534, 56);
            this.groupOptionContacts.TabIndex = 26;
            this.groupOptionContacts.TabStop = false;
            this.groupOptionContacts.Text = "Opções de contatos";
            // 
            // cbOptionsContacts
            // 
            this.cbOptionsContacts.BackColor = System.Drawing.Color.FromArgb(45, 52, 64);
            this.cbOptionsContacts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOptionsContacts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbOptionsContacts.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.cbOptionsContacts.ForeColor = System.Drawing.Color.White;
            this.cbOptionsContacts.FormattingEnabled = true;
            this.cbOptionsContacts.Items.AddRange(new object[] {
            "Remover",
            "Transferir para envios",
            "Exportar em csv"});
            this.cbOptionsContacts.Location = new System.Drawing.Point(15, 21);
            this.cbOptionsContacts.Name = "cbOptionsContacts";
            this.cbOptionsContacts.Size = new System.Drawing.Size(185, 25);
            this.cbOptionsContacts.TabIndex = 25;
            this.cbOptionsContacts.SelectedIndexChanged += new System.EventHandler(this.cbOptionsContacts_SelectedIndexChanged);
            // 
            // all_options
            // 
            this.all_options.BackColor = System.Drawing.Color.FromArgb(16, 185, 129);
            this.all_options.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.all_options.Cursor = System.Windows.Forms.Cursors.Hand;
            this.all_options.FlatAppearance.BorderSize = 0;
            this.all_options.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.all_options.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.all_options.ForeColor = System.Drawing.Color.White;
            this.all_options.Location = new System.Drawing.Point(371, 18);
            this.all_options.Margin = new System.Windows.Forms.Padding(0);
            this.all_options.Name = "all_options";
            this.all_options.Size = new System.Drawing.Size(148, 32);
            this.all_options.TabIndex = 23;
            this.all_options.Text = "Aplicar a Todos";
            this.all_options.UseVisualStyleBackColor = false;
            this.all_options.Click += new System.EventHandler(this.all_options_Click);
            // 
            // selected_options
            // 
            this.selected_options.BackColor = System.Drawing.Color.FromArgb(59, 130, 246);
            this.selected_options.Cursor = System.Windows.Forms.Cursors.Hand;
            this.selected_options.FlatAppearance.BorderSize = 0;
            this.selected_options.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selected_options.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.selected_options.ForeColor = System.Drawing.Color.White;
            this.selected_options.Location = new System.Drawing.Point(213, 18);
            this.selected_options.Margin = new System.Windows.Forms.Padding(8);
            this.selected_options.Name = "selected_options";
            this.selected_options.Size = new System.Drawing.Size(148, 32);
            this.selected_options.TabIndex = 24;
            this.selected_options.Text = "Selecionados";
            this.selected_options.UseVisualStyleBackColor = false;
            this.selected_options.Click += new System.EventHandler(this.selected_options_Click);
            // 
            // groupCustom
            // 
            this.groupCustom.Controls.Add(this.cbCustomContacts);
            this.groupCustom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupCustom.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.groupCustom.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            this.groupCustom.Location = new System.Drawing.Point(578, 5);
            this.groupCustom.Name = "groupCustom";
            this.groupCustom.Size = new System.Drawing.Size(186, 74);
            this.groupCustom.TabIndex = 22;
            this.groupCustom.TabStop = false;
            this.groupCustom.Text = "Custom";
            // 
            // cbCustomContacts
            // 
            this.cbCustomContacts.BackColor = System.Drawing.Color.FromArgb(45, 52, 64);
            this.cbCustomContacts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCustomContacts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCustomContacts.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.cbCustomContacts.ForeColor = System.Drawing.Color.White;
            this.cbCustomContacts.FormattingEnabled = true;
            this.cbCustomContacts.Location = new System.Drawing.Point(5, 39);
            this.cbCustomContacts.Margin = new System.Windows.Forms.Padding(8);
            this.cbCustomContacts.Name = "cbCustomContacts";
            this.cbCustomContacts.Size = new System.Drawing.Size(170, 25);
            this.cbCustomContacts.TabIndex = 20;
            this.cbCustomContacts.SelectedIndexChanged += new System.EventHandler(this.cbCustomContacts_SelectedIndexChanged);
            // 
            // groupSearch
            // 
            this.groupSearch.Controls.Add(this.txtSearchContacts);
            this.groupSearch.Controls.Add(this.comboSelectGrid);
            this.groupSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupSearch.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.groupSearch.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            this.groupSearch.Location = new System.Drawing.Point(10, 5);
            this.groupSearch.Name = "groupSearch";
            this.groupSearch.Size = new System.Drawing.Size(388, 74);
            this.groupSearch.TabIndex = 21;
            this.groupSearch.TabStop = false;
            this.groupSearch.Text = "Pesquisar";
            // 
            // txtSearchContacts
            // 
            this.txtSearchContacts.BackColor = System.Drawing.Color.FromArgb(45, 52, 64);
            this.txtSearchContacts.BorderColor = System.Drawing.Color.FromArgb(45, 52, 64);
            this.txtSearchContacts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearchContacts.BorderWidth = 1;
            this.txtSearchContacts.DetectUrls = false;
            this.txtSearchContacts.FocusBorderColor = System.Drawing.Color.FromArgb(59, 130, 246);
            this.txtSearchContacts.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtSearchContacts.ForeColor = System.Drawing.Color.White;
            this.txtSearchContacts.Location = new System.Drawing.Point(6, 24);
            this.txtSearchContacts.MinimumSize = new System.Drawing.Size(100, 40);
            this.txtSearchContacts.Name = "txtSearchContacts";
            this.txtSearchContacts.PlaceholderColor = System.Drawing.Color.FromArgb(148, 163, 184);
            this.txtSearchContacts.PlaceholderText = "Digite para pesquisar contatos...";
            this.txtSearchContacts.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtSearchContacts.Size = new System.Drawing.Size(234, 40);
            this.txtSearchContacts.TabIndex = 1;
            this.txtSearchContacts.Text = "";
            this.txtSearchContacts.TextChanged += new System.EventHandler(this.txtSearchContacts_TextChanged);
            // 
            // comboSelectGrid
            // 
            this.comboSelectGrid.BackColor = System.Drawing.Color.FromArgb(45, 52, 64);
            this.comboSelectGrid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSelectGrid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboSelectGrid.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.comboSelectGrid.ForeColor = System.Drawing.Color.White;
            this.comboSelectGrid.FormattingEnabled = true;
            this.comboSelectGrid.Location = new System.Drawing.Point(246, 39);
            this.comboSelectGrid.Name = "comboSelectGrid";
            this.comboSelectGrid.Size = new System.Drawing.Size(132, 25);
            this.comboSelectGrid.TabIndex = 19;
            // 
            // dataGridContacts
            // 
            this.dataGridContacts.AllowUserToAddRows = false;
            this.dataGridContacts.AllowUserToDeleteRows = false;
            this.dataGridContacts.AllowUserToResizeColumns = false;
            this.dataGridContacts.AllowUserToResizeRows = false;
            this.dataGridContacts.BackgroundColor = System.Drawing.Color.FromArgb(24, 27, 33);
            this.dataGridContacts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridContacts.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(30, 33, 40);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(30, 33, 40);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridContacts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridContacts.ColumnHeadersHeight = 45;
            this.dataGridContacts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridContacts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.photoName,
            this.nameName,
            this.numberName,
            this.customName,
            this.businessName});
            this.dataGridContacts.EnableHeadersVisualStyles = false;
            this.dataGridContacts.GridColor = System.Drawing.Color.FromArgb(45, 52, 64);
            this.dataGridContacts.Location = new System.Drawing.Point(10, 83);
            this.dataGridContacts.Margin = new System.Windows.Forms.Padding(20);
            this.dataGridContacts.Name = "dataGridContacts";
            this.dataGridContacts.ReadOnly = true;
            this.dataGridContacts.RowHeadersVisible = false;
            this.dataGridContacts.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(24, 27, 33);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(203, 213, 225);
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(59, 130, 246, 30);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(96, 165, 250);
            this.dataGridContacts.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridContacts.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridContacts.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(24, 27, 33);
            this.dataGridContacts.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.dataGridContacts.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(203, 213, 225);
            this.dataGridContacts.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.dataGridContacts.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(59, 130, 246, 30);
            this.dataGridContacts.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(96, 165, 250);
            this.dataGridContacts.RowTemplate.Height = 55;
            this.dataGridContacts.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridContacts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridContacts.Size = new System.Drawing.Size(754, 343);
            this.dataGridContacts.TabIndex = 0;
            this.dataGridContacts.SelectionChanged += new System.EventHandler(this.dataGridContacts_SelectionChanged);
            // 
            // photoName
            // 
            this.photoName.HeaderText = "Foto";
            this.photoName.Name = "photoName";
            this.photoName.ReadOnly = true;
            this.photoName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.photoName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.photoName.Width = 80;
            // 
            // nameName
            // 
            this.nameName.HeaderText = "Nome";
            this.nameName.Name = "nameName";
            this.nameName.ReadOnly = true;
            this.nameName.Width = 180;
            // 
            // numberName
            // 
            this.numberName.HeaderText = "Número";
            this.numberName.Name = "numberName";
            this.numberName.ReadOnly = true;
            this.numberName.Width = 160;
            // 
            // customName
            // 
            this.customName.HeaderText = "Custom";
            this.customName.Name = "customName";
            this.customName.ReadOnly = true;
            this.customName.Width = 150;
            // 
            // businessName
            // 
            this.businessName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.businessName.HeaderText = "Empresa";
            this.businessName.Name = "businessName";
            this.businessName.ReadOnly = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(30, 33, 40);
            this.panel2.Controls.Add(this.numberInfo);
            this.panel2.Controls.Add(this.nameInfo);
            this.panel2.Controls.Add(this.photoInfo);
            this.panel2.Location = new System.Drawing.Point(12, 76);
            this.panel2.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(206, 210);
            this.panel2.TabIndex = 2;
            // 
            // numberInfo
            // 
            this.numberInfo.AutoEllipsis = true;
            this.numberInfo.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.numberInfo.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            this.numberInfo.Location = new System.Drawing.Point(10, 175);
            this.numberInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.numberInfo.Name = "numberInfo";
            this.numberInfo.Size = new System.Drawing.Size(186, 22);
            this.numberInfo.TabIndex = 23;
            this.numberInfo.Text = "Número: Não selecionado";
            this.numberInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nameInfo
            // 
            this.nameInfo.AutoEllipsis = true;
            this.nameInfo.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.nameInfo.ForeColor = System.Drawing.Color.White;
            this.nameInfo.Location = new System.Drawing.Point(10, 145);
            this.nameInfo.Margin = new System.Windows.Forms.Padding(6);
            this.nameInfo.Name = "nameInfo";
            this.nameInfo.Size = new System.Drawing.Size(186, 26);
            this.nameInfo.TabIndex = 22;
            this.nameInfo.Text = "Selecione um contato";
            this.nameInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // photoInfo
            // 
            this.photoInfo.BackColor = System.Drawing.Color.FromArgb(45, 52, 64);
            this.photoInfo.Location = new System.Drawing.Point(53, 22);
            this.photoInfo.Margin = new System.Windows.Forms.Padding(50, 3, 50, 3);
            this.photoInfo.Name = "photoInfo";
            this.photoInfo.Size = new System.Drawing.Size(100, 100);
            this.photoInfo.TabIndex = 1;
            this.photoInfo.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(30, 33, 40);
            this.panel3.Controls.Add(this.valueInfoContacts);
            this.panel3.Controls.Add(this.contactsInfoSender);
            this.panel3.Location = new System.Drawing.Point(12, 15);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(206, 53);
            this.panel3.TabIndex = 4;
            // 
            // valueInfoContacts
            // 
            this.valueInfoContacts.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold);
            this.valueInfoContacts.ForeColor = System.Drawing.Color.FromArgb(96, 165, 250);
            this.valueInfoContacts.Location = new System.Drawing.Point(90, 13);
            this.valueInfoContacts.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.valueInfoContacts.Name = "valueInfoContacts";
            this.valueInfoContacts.Size = new System.Drawing.Size(106, 28);
            this.valueInfoContacts.TabIndex = 24;
            this.valueInfoContacts.Text = "0";
            this.valueInfoContacts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // contactsInfoSender
            // 
            this.contactsInfoSender.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.contactsInfoSender.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            this.contactsInfoSender.Location = new System.Drawing.Point(10, 13);
            this.contactsInfoSender.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.contactsInfoSender.Name = "contactsInfoSender";
            this.contactsInfoSender.Size = new System.Drawing.Size(78, 28);
            this.contactsInfoSender.TabIndex = 21;
            this.contactsInfoSender.Text = "Contatos:";
            this.contactsInfoSender.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnImportContactsWhats
            // 
            this.btnImportContactsWhats.BackColor = System.Drawing.Color.FromArgb(16, 185, 129);
            this.btnImportContactsWhats.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportContactsWhats.FlatAppearance.BorderSize = 0;
            this.btnImportContactsWhats.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportContactsWhats.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.btnImportContactsWhats.ForeColor = System.Drawing.Color.White;
            this.btnImportContactsWhats.Image = multibotzap.Properties.Resources.whats;
            this.btnImportContactsWhats.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnImportContactsWhats.Location = new System.Drawing.Point(12, 294);
            this.btnImportContactsWhats.Name = "btnImportContactsWhats";
            this.btnImportContactsWhats.Padding = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.btnImportContactsWhats.Size = new System.Drawing.Size(206, 87);
            this.btnImportContactsWhats.TabIndex = 23;
            this.btnImportContactsWhats.Text = "Importar contatos do WhatsApp";
            this.btnImportContactsWhats.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnImportContactsWhats.UseVisualStyleBackColor = false;
            this.btnImportContactsWhats.Click += new System.EventHandler(this.btnImportContacts_Click);
            // 
            // btnImportContactsGroups
            // 
            this.btnImportContactsGroups.BackColor = System.Drawing.Color.FromArgb(16, 185, 129);
            this.btnImportContactsGroups.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportContactsGroups.FlatAppearance.BorderSize = 0;
            this.btnImportContactsGroups.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportContactsGroups.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnImportContactsGroups.ForeColor = System.Drawing.Color.White;
            this.btnImportContactsGroups.Image = multibotzap.Properties.Resources.groupzp;
            this.btnImportContactsGroups.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnImportContactsGroups.Location = new System.Drawing.Point(11, 455);
            this.btnImportContactsGroups.Name = "btnImportContactsGroups";
            this.btnImportContactsGroups.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.btnImportContactsGroups.Size = new System.Drawing.Size(206, 62);
            this.btnImportContactsGroups.TabIndex = 24;
            this.btnImportContactsGroups.Text = "Importar contatos de Grupos";
            this.btnImportContactsGroups.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnImportContactsGroups.UseVisualStyleBackColor = false;
            this.btnImportContactsGroups.Click += new System.EventHandler(this.btnImportContactsGroups_Click);
            // 
            // btnImportChatsWhats
            // 
            this.btnImportChatsWhats.BackColor = System.Drawing.Color.FromArgb(16, 185, 129);
            this.btnImportChatsWhats.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportChatsWhats.FlatAppearance.BorderSize = 0;
            this.btnImportChatsWhats.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportChatsWhats.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.btnImportChatsWhats.ForeColor = System.Drawing.Color.White;
            this.btnImportChatsWhats.Image = multibotzap.Properties.Resources.whats;
            this.btnImportChatsWhats.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnImportChatsWhats.Location = new System.Drawing.Point(12, 387);
            this.btnImportChatsWhats.Name = "btnImportChatsWhats";
            this.btnImportChatsWhats.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.btnImportChatsWhats.Size = new System.Drawing.Size(206, 62);
            this.btnImportChatsWhats.TabIndex = 25;
            this.btnImportChatsWhats.Text = "Importar chats do WhatsApp";
            this.btnImportChatsWhats.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnImportChatsWhats.UseVisualStyleBackColor = false;
            this.btnImportChatsWhats.Click += new System.EventHandler(this.btnImportChatsWhats_Click);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "Foto";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // LDControlFrame
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(17, 17, 27);
            this.Controls.Add(this.btnImportChatsWhats);
            this.Controls.Add(this.btnImportContactsGroups);
            this.Controls.Add(this.btnImportContactsWhats);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "LDControlFrame";
            this.Size = new System.Drawing.Size(1020, 532);
            this.Load += new System.EventHandler(this.LDControlFrame_Load);
            this.panel1.ResumeLayout(false);
            this.groupBusiness.ResumeLayout(false);
            this.groupStatus.ResumeLayout(false);
            this.groupOptionContacts.ResumeLayout(false);
            this.groupCustom.ResumeLayout(false);
            this.groupSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridContacts)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.photoInfo)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
