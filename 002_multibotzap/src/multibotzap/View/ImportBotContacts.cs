/*
 * Reads one of three sources chosen by radio button: a CSV/TXT file through readFile, or the
 * groups or contacts fetched through the browser. Each entry becomes a BotContacts with the reply
 * state picked on the form. An empty result shows a notice and keeps the form open.
 */
using multibotzap.Constants;
using multibotzap.Control;
using multibotzap.Model;
using multibotzap.WhatsApp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using zalnoto.Constants;
using zalnoto.Control;
using zalnoto.WhatsApp;
using MessageBoxImage = System.Windows.MessageBoxImage;

namespace multibotzap.View
{
    /// <summary>
    /// Picks contacts for a bot's reply list from a CSV/TXT file, the WhatsApp groups or the
    /// WhatsApp contacts. On OK, modelBotContacts holds them with Type "Contato"/"Grupo" and
    /// Response "Ativado"/"Desativado"; the caller merges them by Number.
    /// </summary>
    public partial class ImportBotContacts : Form
    {
        public string nameClass = nameof(ImportBotContacts);
        private readonly BrowserControl browser;
        private readonly int id;

        /// <summary>
        /// Null until an import yields at least one entry; read it only after the dialog returns
        /// OK.
        /// </summary>
        public ModelBotContacts modelBotContacts { get; set; }

        /// <summary>
        /// The owner is the list this import is merged into; the browser is the bot's WhatsApp tab.
        /// </summary>
        public ImportBotContacts(BotContactOptions owner, BrowserControl browser, int id)
        {
            InitializeComponent();
            this.browser = browser;
            this.id = id;
            loadTranslate();
        }

        /// <summary>
        /// Each text is looked up by the control's Name, so the designer names double as
        /// translation keys.
        /// </summary>
        public void loadTranslate()
        {
            lblOptionsImportTitle.Text = ConstantsTranslate.Translate(lblOptionsImportTitle.Name);
            rbImportCsvFile.Text = ConstantsTranslate.Translate(rbImportCsvFile.Name);
            rbImportBotGroups.Text = ConstantsTranslate.Translate(rbImportBotGroups.Name);
            rbImportBotContacts.Text = ConstantsTranslate.Translate(rbImportBotContacts.Name);
            rbResponseOn.Text = ConstantsTranslate.Translate(rbResponseOn.Name);
            rbResponseOff.Text = ConstantsTranslate.Translate(rbResponseOff.Name);
            btnImportSelection.Text = ConstantsTranslate.Translate(btnImportSelection.Name);
        }

        private async void btnImportSelection_Click(object sender, EventArgs e)
        {
            try
            {
                // Read once before the source, so every entry gets it, except file lines that
                // carry their own.
                string response = rbResponseOn.Checked ? "Ativado" : "Desativado";
                List<BotContacts> list;

                if (rbImportCsvFile.Checked)
                {
                    using (OpenFileDialog openFileDialog = new OpenFileDialog())
                    {
                        openFileDialog.Filter = "CSV Files (*.csv)|*.csv|Text Files (*.txt)|*.txt";
                        // Cancelling returns quietly with the form still open.
                        if (openFileDialog.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        list = readFile(openFileDialog.FileName, response);
                    }
                }
                else if (rbImportBotGroups.Checked)
                {
                    // A null reply from the browser counts as no groups and ends at the notice
                    // below.
                    var groups = await Groups.getGroupsInModel(browser.WebViewBrowser) ?? new List<ModelGroups>();
                    list = groups.Select(group => new BotContacts
                    {
                        Name = group.name,
                        Number = Filter.ValidateNumber(false, group.number),
                        Type = "Grupo",
                        Response = response
                    }).ToList();
                }
                else
                {
                    var contacts = await Contacts.getContacts(browser.WebViewBrowser) ?? new List<ModelContacts>();
                    list = contacts.Select(contact => new BotContacts
                    {
                        Name = contact.name,
                        Number = contact.number,
                        Type = "Contato",
                        Response = response
                    }).ToList();
                }

                // Also reached when every file line was skipped.
                if (list.Count == 0)
                {
                    ConstantsCtr.CustomMessageBox("Aviso", "Nenhum contato encontrado para importar!", MessageBoxImage.Information);
                    return;
                }

                modelBotContacts = new ModelBotContacts { BotId = id, botContacts = list };
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any exception, from the dialog, the browser or the file, is reported and the
                // form stays open.
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        /// <summary>
        /// Reads "number", "name,number" (or ';') lines, and the "null,Name,Number,Type,Response"
        /// lines that BotContactOptions exports, whose Response is kept. Lines whose number has
        /// fewer than 10 digits, such as the header, are skipped. Numbers longer than 14 digits
        /// are groups.
        /// </summary>
        private List<BotContacts> readFile(string path, string response)
        {
            var list = new List<BotContacts>();
            foreach (string line in File.ReadAllLines(path))
            {
                // For example, "X;N" splits into two values, with the name first and the number
                // last; an exported line gives five or more values, which are read by position.
                string[] values = line.Split(',', ';');
                bool exported = values.Length >= 5;
                string number = Filter.ValidateNumber(false, (exported ? values[2] : values[values.Length - 1]).Trim());
                // For example, a cleaned number of 9 characters is dropped and one of 10 is kept.
                if (number.Length < 10)
                {
                    continue;
                }

                // Only the exact words Ativado or Desativado, after trimming, override the form's
                // choice; anything else falls back to it.
                string state = exported ? values[4].Trim() : "";
                // A cleaned number of 13 characters is typed Contato, and one of 15 is typed
                // Grupo.
                list.Add(new BotContacts
                {
                    Name = (exported ? values[1] : values.Length > 1 ? values[0] : "").Trim(),
                    Number = number,
                    Type = number.Length > 14 ? "Grupo" : "Contato",
                    Response = state == "Ativado" || state == "Desativado" ? state : response
                });
            }
            // Entries keep file order, and repeated numbers are all kept.
            return list;
        }

        /// <summary>
        /// Closing without a DialogResult makes the modal caller see Cancel.
        /// </summary>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
