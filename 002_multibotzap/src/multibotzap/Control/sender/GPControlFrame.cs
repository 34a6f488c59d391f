/*
 * Shows the WhatsApp groups held in the sender's shared group list in a grid, and lets the user
 * import, search, remove, export or transfer them. An import polls the browser until a group list
 * comes back, merges in groups whose number is not already stored, and then refills the grid from
 * that list. Search rebuilds the grid from the same list, and an empty search box restores the
 * full view. The static inicializeContacts flag is raised while the grid is being refilled, so the
 * selection handler does not load a photo for rows in flux. Remove, export and transfer all act on
 * the rows currently in the grid, either every row or only the selected ones.
 */
using multibotzap.Model;
using multibotzap.Classes;
using multibotzap.Constants;
using multibotzap.Grafics;
using multibotzap.WhatsApp;
using multibotzap.View;
using zalnoto.Grafics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;

namespace multibotzap.Control.sender
{

    public partial class GPControlFrame : UserControl
    {
        public int contContacts = 0;
        public static bool inicializeContacts = false;
        /// <summary>
        /// Passed as the source label to ErrorMessage whenever a handler catches an exception.
        /// </summary>
        public string nameClass = "LDControlFrame";
        public SenderControl sender;
        public List<string> listaComboCustomContacts = new List<string>();

        public GPControlFrame(SenderControl senderControl)
        {
            // Translation runs after InitializeComponent because it looks up columns and controls
            // that only exist once the designer code has built them.
            InitializeComponent();
            this.sender = senderControl;
            loadTranslate();
        }

        private void loadConfigs()
        {
            // Called from the Load handler and again around each import, so both helpers must be
            // safe to repeat.
            loadcomboSelectGrid();
            loadInfoState();
        }

        private void loadInfoState()
        {
            // The counter shows grid rows, not the size of the model list, so after a search it
            // shows the number of matches.
            valueInfoContacts.Text = dataGridContacts.Rows.Count.ToString();
            cbOptionsContacts.SelectedIndex = cbOptionsContacts.Items.Count > 0 ? 0 : -1;

            // Adiciona padding ao campo de busca
            multibotzap.Classes.TextBoxCt.SetPadding(txtSearchContacts, new Padding(4, 4, 4, 4));
        }

        private void loadcomboSelectGrid()
        {
            // Clearing DataSource first lets the new list replace the binding cleanly on repeated
            // calls. The two strings must match the literals that searchDatagrid compares against.
            comboSelectGrid.DataSource = null;
            var comboBoxGroupsCustom = new List<string> { "Nome", "Numero" };
            comboSelectGrid.DataSource = comboBoxGroupsCustom;
            comboSelectGrid.SelectedIndex = comboSelectGrid.Items.Count > 0 ? 0 : -1;
        }

        private void setColorGrid()
        {
            // Column 4 is the administrators column. A cell whose text is exactly "Sim" is painted
            // green, and any other value, including null, is painted red.
            foreach (DataGridViewRow row in dataGridContacts.Rows)
            {
                if (Convert.ToString(row.Cells[4].Value) == "Sim")
                {
                    row.Cells[4].Style.BackColor = Color.Green;
                    row.Cells[4].Style.ForeColor = Color.White;
                }
                else
                {
                    row.Cells[4].Style.BackColor = Color.Red;
                    row.Cells[4].Style.ForeColor = Color.White;
                }
            }
        }

        public void CarregarGrupos()
        {
            // Runs the same import path as the import button, so callers get the connection check
            // and the polling too.
            btnImportContacts_Click(this, EventArgs.Empty);
        }

        public void Recarregar()
        {
            // An empty model list only clears the grid. loadFontContacts does nothing when the
            // list is empty, so this branch is what empties the view.
            if (sender.modelSenderGroups.Count == 0)
            {
                dataGridContacts.Rows.Clear();
                return;
            }
            loadFontContacts();
        }

        public void loadFontContacts()
        {
            Console.WriteLine("Iniciou Background ...");
            try
            {
                if (this.sender.modelSenderGroups.Count > 0)
                {
                    // Raising the shared flag makes dataGridContacts_SelectionChanged ignore the
                    // selection events that Rows.Clear and Rows.Add raise while the grid is
                    // rebuilt.
                    inicializeContacts = true;
                    dataGridContacts.Rows.Clear();

                    foreach (var item in sender.modelSenderGroups)
                    {
                        // Only entries whose type is exactly "Group" become rows. Other types stay
                        // in the list but are never shown.
                        if (item.type.Equals("Group"))
                        {
                            Console.WriteLine("Carregando contato Contacts: " + item.number);
                            // The argument order must follow the designer's column order: photo,
                            // name, number, participants, admins. setColorGrid and the selection
                            // handler read cells by those indexes.
                            dataGridContacts.Rows.Add(item.foto, item.name, item.number, item.participants, item.admins);
                        }
                    }

                    setColorGrid();
                    valueInfoContacts.Text = dataGridContacts.Rows.Count.ToString();
                    inicializeContacts = false;
                    // Selecting the first row after the flag is lowered makes the selection
                    // handler load that group's photo and fill the info panel.
                    dataGridContacts.Rows[0].Selected = true;

                    sender.modelSenderGroups.Sort();
                }
            }
            catch (Exception ex)
            {
                zalnoto.Constants.ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        public void loadStatus(string status)
        {
            // "Carregando..." gives orange, "Carregado" gives green, and any other text gives
            // white.
            statusTextGroups.BackColor = status == "Carregando..."
                ? Color.DarkOrange
                :
                status == "Carregado"
                ? Color.Green
                :
                Color.White;
            // Split() with no arguments splits on whitespace. The label is overwritten once per
            // word, so it ends up showing only the last word, for example "Carregado" for the
            // input "Carregado".
            string[] list = status.Split();
            foreach (var item in list)
            {
                Task.Delay(40);
                statusTextGroups.Text = item;
            }
        }

        private async void dataGridContacts_SelectionChanged(object sender, EventArgs e)
        {
            // The flag check skips the bursts of events raised while loadFontContacts or a search
            // is repopulating the grid.
            if (dataGridContacts.SelectedRows.Count > 0 && inicializeContacts == false)
            {
                DataGridViewRow selectedRow = dataGridContacts.SelectedRows[0];
                string name = selectedRow.Cells[1].Value.ToString();
                string number = selectedRow.Cells[2].Value.ToString();

                if (this.sender.getChromeWhatsApp()?.WebViewBrowser != null)
                {
                    // An ID longer than 14 characters is treated as a group when the photo is
                    // requested, so an 18-character ID counts as a group and a 13-character one
                    // does not.
                    bool isGroup = number.Length > 14;
                    var url = await zalnoto.WhatsApp.Profile.getImage(this.sender.getChromeWhatsApp()?.WebViewBrowser, number, isGroup, 0, false);
                    // The lookup can return an empty string or the literal text "False"; either
                    // one falls back to the bundled default picture.
                    if (!string.IsNullOrEmpty(url) && url != "False")
                    {
                        Image photo = await zalnoto.WhatsApp.Utils.getProfileImage(url);
                        photoInfo.Image = zalnoto.WhatsApp.Utils.ResizeImage(photo, 101, 101);
                    }
                    else
                    {
                        photoInfo.Image = zalnoto.WhatsApp.Utils.ResizeImage(Properties.Resources.profilezp, 101, 101);
                    }
                }

                // The name and ID labels are updated even when no browser is available, in which
                // case the previous photo stays in place.
                nameInfo.Text = name;
                numberInfo.Text = number;
            }
        }

        public void loadTranslate()
        {
            // Columns are found by the Name strings set in the designer, so renaming a column
            // there breaks these lookups. Other controls use their own Name as the translation
            // key.
            dataGridContacts.Columns["photoName"].HeaderText = ConstantsTranslate.Translate("photoName");
            dataGridContacts.Columns["nameName"].HeaderText = ConstantsTranslate.Translate("nameName");
            dataGridContacts.Columns["numberName"].HeaderText = ConstantsTranslate.Translate("numberName");
            dataGridContacts.Columns["participantName"].HeaderText = ConstantsTranslate.Translate("participantName");
            dataGridContacts.Columns["nameAdmins"].HeaderText = ConstantsTranslate.Translate("nameAdmins");
            groupStatus.Text = ConstantsTranslate.Translate(groupStatus.Name);
            groupOptionContacts.Text = ConstantsTranslate.Translate(groupOptionContacts.Name);
            all_options.Text = ConstantsTranslate.Translate(all_options.Name);
            selected_options.Text = ConstantsTranslate.Translate(selected_options.Name);
            groupSearch.Text = ConstantsTranslate.Translate(groupSearch.Name);
            statusTextGroups.Text = ConstantsTranslate.Translate(statusTextGroups.Name);
            numberInfo.Text = ConstantsTranslate.Translate(numberInfo.Name);
            nameInfo.Text = ConstantsTranslate.Translate(nameInfo.Name);
            groupsInfo.Text = ConstantsTranslate.Translate(groupsInfo.Name);
            btnImportGroups.Text = ConstantsTranslate.Translate(btnImportGroups.Name);
        }

        private void txtSearchContacts_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke rebuilds the grid from the model list. No delay is applied between
            // keystrokes.
            searchDatagrid(txtSearchContacts.Text, dataGridContacts);
        }

        private void searchDatagrid(string search, DataGridView dataGridView)
        {
            // An empty box reloads every group through loadFontContacts instead of filtering.
            if (string.IsNullOrEmpty(search))
            {
                loadFontContacts();
                return;
            }
            // The grid's Name chooses the branch, so only the "dataGridContacts" grid is ever
            // filtered. Any other grid passes through untouched, apart from the flag reset at the
            // end.
            string type = dataGridView.Name == "dataGridContacts" ? "c" : "g";
            if (type == "c")
            {
                if (sender.modelSenderGroups.Count > 0)
                {
                    // The search field comes from the combo text, "Nome" or "Numero". The match is
                    // a case-insensitive substring test, so "fam" finds "Família". Entries with a
                    // null value in the chosen field are skipped.
                    string selected = comboSelectGrid.GetItemText(comboSelectGrid.SelectedItem);
                    var filteredData = sender.modelSenderGroups
                        .Where(group => group.type.Equals("Group") &&
                                        ((selected == "Nome" && group.name != null && (group.name.StartsWith(search, StringComparison.OrdinalIgnoreCase) || group.name.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0)) ||
                                         (selected == "Numero" && group.number != null && (group.number.StartsWith(search, StringComparison.OrdinalIgnoreCase) || group.number.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0))))
                        .Select(group => new
                        {
                            group.foto,
                            group.name,
                            group.number,
                            group.participants,
                            group.admins
                        });

                    // The grid is rebuilt from the filtered sequence, which is evaluated lazily
                    // during this loop. Row order follows the model list.
                    dataGridView.Rows.Clear();
                    foreach (var item in filteredData)
                    {
                        dataGridView.Rows.Add(item.foto, item.name, item.number, item.participants, item.admins);
                    }

                    setColorGrid();
                }
            }
            inicializeContacts = false;
        }

        private void LDControlFrame_Load(object sender, EventArgs e)
        {
            // Double buffering is switched on before the configuration loads, to reduce flicker
            // while the grid is repainted.
            DoubleBuffered = true;
            loadConfigs();
        }

        private async void selected_options_Click(object sender, EventArgs e)
        {
            await actionSelectedOptions("selected");
        }

        public async Task actionSelectedOptions(string type)
        {
            try
            {
                // The switch compares the combo's display text with the exact strings added in the
                // designer. If nothing is selected, SelectedItem is null, and the resulting
                // exception is reported by the catch below.
                switch (cbOptionsContacts.SelectedItem.ToString())
                {
                    case "Exportar em CSV":
                        exportAction(type);
                        break;

                    case "Remover":
                        // The count comes from the grid, which after a search holds only the
                        // matches, and "all" removes just those rows from the model list.
                        int rowsCount = type.Equals("all") ? dataGridContacts.Rows.Count : dataGridContacts.SelectedRows.Count;
                        string message = $"Tem certeza que deseja excluir {rowsCount}";

                        if (zalnoto.Constants.ConstantsCtr.CustomMessageBoxConfirm("Aviso", $"{message} Contato(s)?", System.Windows.MessageBoxImage.Question) == System.Windows.MessageBoxResult.Yes)
                        {
                            if (type.Equals("all"))
                            {
                                if (dataGridContacts.Rows.Count > 0)
                                {
                                    // Numbers are collected into a set so that each model entry is
                                    // removed with one lookup. Every model entry sharing a shown
                                    // number is removed, including duplicates.
                                    var numbers = new HashSet<string>(dataGridContacts.Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells[2].Value)));
                                    this.sender.modelSenderGroups.RemoveAll(group => numbers.Contains(group.number));
                                    dataGridContacts.Rows.Clear();
                                }
                            }
                            else
                            {
                                if (dataGridContacts.SelectedRows.Count > 0)
                                {
                                    foreach (DataGridViewRow row in dataGridContacts.SelectedRows)
                                    {
                                        string number = Convert.ToString(row.Cells[2].Value);
                                        // Each selected row removes all model entries with its
                                        // number, not just one.
                                        this.sender.modelSenderGroups.RemoveAll(group => group.number == number);
                                    }
                                }
                            }

                            // The grid is refilled from the list that now has fewer entries, so
                            // surviving rows come back in model order and any active search filter
                            // is dropped.
                            Invoke((MethodInvoker)delegate
                            {
                                loadFontContacts();
                            });
                        }
                        break;

                    case "Transferir para envios":
                        transferAction(type);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {

                zalnoto.Constants.ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        public void exportAction(string type)
        {
            // "all" takes every row currently in the grid, which after a search means only the
            // matches. Any other value takes the selected rows.
            int rowsCount = type.Equals("all") ? dataGridContacts.Rows.Count : dataGridContacts.SelectedRows.Count;

            if (rowsCount > 0)
            {
                // The rows are copied into new ModelGroups before the dialog opens, with cells
                // read by column name. The photo is not copied, and a null cell value would throw.
                // The using block disposes the dialog after it closes.
                using (var observableGroups = new ExportGroups(
                    (type.Equals("all") ?
                        dataGridContacts.Rows.Cast<DataGridViewRow>() :
                        dataGridContacts.SelectedRows.Cast<DataGridViewRow>()
                    ).Select(row => new ModelGroups
                    {
                        name = row.Cells["nameName"].Value.ToString(),
                        number = row.Cells["numberName"].Value.ToString(),
                        participants = row.Cells["participantName"].Value.ToString(),
                        admins = row.Cells["nameAdmins"].Value.ToString()
                    }).ToList()
                ))
                {
                    // The success message appears only when the dialog returns OK. Cancelling
                    // shows nothing.
                    if (observableGroups.ShowDialog() == DialogResult.OK)
                    {
                        zalnoto.Constants.ConstantsCtr.CustomMessageBox("Aviso", "Contatos exportados com sucesso!", System.Windows.MessageBoxImage.Information);
                    }
                }
            }
        }

        public void transferAction(string type)
        {
            int rowsCount = type.Equals("all") ? dataGridContacts.Rows.Count : dataGridContacts.SelectedRows.Count;

            if (rowsCount > 0)
            {
                // Only name and ID are carried over. Each row becomes a Contact with Progresso 0
                // and is handed to the sender frame one at a time.
                foreach (var item in (type.Equals("all") ?
                    dataGridContacts.Rows.Cast<DataGridViewRow>() :
                    dataGridContacts.SelectedRows.Cast<DataGridViewRow>()
                ).Select(row => new ModelContacts
                {
                    name = row.Cells["nameName"].Value.ToString(),
                    number = row.Cells["numberName"].Value.ToString()
                }).ToList())
                {
                    sender.senderControlFrame.addContactSender(new Contact() { Nome = item.name, Número = item.number, Progresso = 0 });
                }
                // A single confirmation is shown after all rows have been added, and nothing is
                // shown when there were no rows.
                zalnoto.Constants.ConstantsCtr.CustomMessageBox("Aviso", "Contatos transferidos com sucesso!", System.Windows.MessageBoxImage.Information);
            }


        }

        private async void all_options_Click(object sender, EventArgs e)
        {
            await actionSelectedOptions("all");
        }

        private async void btnImportContacts_Click(object sender, EventArgs e)
        {

            try
            {
                // Verifica se o WA está logado
                if (this.sender.getChromeWhatsApp().wpconnection && this.sender.getChromeWhatsApp().stateconnection)
                {
                    // UI updates go through Invoke because this handler continues after awaits,
                    // and they target groupsControlFrame on the shared sender control.
                    this.Invoke((MethodInvoker)(() =>
                    {
                        this.sender.groupsControlFrame.loadStatus("Carregando...");
                        this.sender.groupsControlFrame.loadFontContacts();
                        this.sender.groupsControlFrame.loadConfigs();
                    }));

                    // Polls every 2 seconds until the call returns a non-null list, then calls it
                    // once more to get the list actually used. The loop has no limit, so it keeps
                    // waiting for as long as the result stays null.
                    while (await Groups.getGroupsInModel(this.sender.getChromeWhatsApp().WebViewBrowser) == null)
                    {
                        await Task.Delay(2000);
                        Console.WriteLine("Aguardando Resposta!");
                    }

                    var listGroups = await Groups.getGroupsInModel(this.sender.getChromeWhatsApp().WebViewBrowser);

                    // Passing false adds the groups without fetching photos, so new entries keep
                    // whatever foto value they already had.
                    await addContactsNotExists(listGroups, false);

                    Console.WriteLine("Finalizou!");
                    Console.WriteLine("Quantidade de grupos: " + this.sender.contactSender.Count.ToString());

                    // After the merge, the status turns green and the grid is refilled from the
                    // updated list.
                    this.Invoke((MethodInvoker)(() =>
                    {
                        this.sender.groupsControlFrame.loadStatus("Carregado");
                        this.sender.groupsControlFrame.loadFontContacts();
                        this.sender.groupsControlFrame.loadConfigs();
                    }));

                    return;

                }
                zalnoto.Constants.ConstantsCtr.CustomMessageBox("Aviso", "É necessário que o WhatsApp esteja ativo para esta opção!", System.Windows.MessageBoxImage.Information);
            }
            catch (Exception err)
            {


                zalnoto.Constants.ConstantsCtr.ErrorMessage(nameClass, err);
            }

        }

        private async Task addContactsNotExists(List<ModelGroups> list, bool custom)
        {
            foreach (var group in list)
            {
                // Duplicates are detected by number alone through a linear scan, so a group
                // already present keeps its stored data and the incoming copy is dropped.
                if (this.sender.modelSenderGroups.FirstOrDefault(contactsearch => contactsearch.number == group.number) == null)
                {
                    if (custom)
                    {
                        // In custom mode, only URLs starting with "http" are downloaded and shrunk
                        // to 40×40. Anything else gets the default profile image at the same size.
                        if (!string.IsNullOrEmpty(group.url) && group.url.StartsWith("http"))
                        {
                            Console.WriteLine("Imagem:" + group.url);
                            var foto = await zalnoto.WhatsApp.Utils.getProfileImage(group.url);
                            group.foto = zalnoto.WhatsApp.Utils.ResizeImage(foto, 40, 40);
                        }
                        else
                        {
                            group.foto = zalnoto.WhatsApp.Utils.ResizeImage(Properties.Resources.profilezp, 40, 40);
                        }
                    }
                    this.sender.modelSenderGroups.Add(group);
                }
            }
        }

        private void cbOptionsContacts_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private async void btnImportContactsGroups_Click(object sender, EventArgs e)
        {
        }
    }
}
