/*
 * A borderless dialog that loads the groups reachable through the given WebView2, lets the user
 * pick one and lists its participants in a read-only grid, optionally leaving out admins. The Load
 * handler fills the groups field and the combo box. Selecting a group rebuilds the grid from that
 * field. Save turns each grid row into a ModelContacts tagged with the typed custom name, appends
 * it to contacts and sets DialogResult to OK so the caller can read the list. Export writes the
 * same rows to a text file, so both actions use whichever group was shown last.
 */
using Microsoft.Web.WebView2.WinForms;
using multibotzap.Classes;
using multibotzap.Grafics;
using multibotzap.Model;
using multibotzap.WhatsApp;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using zalnoto.Constants;
using zalnoto.WhatsApp;
using static zalnoto.Enums.WhatsApp;
using MessageBoxImage = System.Windows.MessageBoxImage;

namespace multibotzap.View
{
    public partial class ImportContactsGroups : Form
    {
        public string nameClass = nameof(ImportContactsGroups);
        public WebView2 WebViewBrowser;
        /// <summary>
        /// Nothing in this form clears this list, so each successful save appends the current grid
        /// rows again after anything already in it.
        /// </summary>
        public List<ModelContacts> contacts { get; set; } = new List<ModelContacts>();
        /// <summary>
        /// Stays null until the Load handler's await completes, and is then replaced by whatever
        /// Groups.getGroups returned.
        /// </summary>
        public List<ModelWbGroups> groups;
        public ImportContactsGroups(WebView2 WebViewBrowser)
        {
            InitializeComponent();
            this.WebViewBrowser = WebViewBrowser;
        }

        private void cbSelectGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The lookup is by displayed name, so when two groups share a name the first one in
            // the list is used.
            var group = groups.Find(item => item.name == cbSelectGroups.Text);

            // The grid is rebuilt from scratch, so switching groups never mixes participants from
            // two groups.
            listContactsGroup.Rows.Clear();

            foreach (var item in group.participants)
            {
                // With the box checked, only participants that are neither admin nor super admin
                // are added; unchecked adds everyone. The filter runs only on selection, so
                // toggling the box alone leaves the grid as it is.
                if (adminCheck.Checked ? !item.isSuperAdmin && !item.isAdmin : true)
                    listContactsGroup.Rows.Add(
                        String.IsNullOrEmpty(item.name) ? "N/A" : item.name,
                         Filter.ValidateNumber(false,item.number)
                    );
            }
        }

        private void adminCheck_CheckedChanged(object sender, EventArgs e)
        {

        }

        private async void saveContacts_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid sets Cancel and adds nothing; the custom name is demanded only
                // when there are rows to save.
                if (listContactsGroup.Rows.Count > 0)
                {
                    if (string.IsNullOrEmpty(titleNameCustom.Text))
                    {
                        ConstantsCtr.CustomMessageBox("Aviso", "Campo ( Custom ) não pode ficar vazio. Por favor, preencha-o antes de prosseguir.", MessageBoxImage.Information);
                        return;
                    }

                    foreach (DataGridViewRow row in listContactsGroup.Rows)
                    {
                        // Both cells are always filled by the selection handler, which writes
                        // "N/A" for blank names, so ToString has a value to read.
                        var contactName = row.Cells[0].Value.ToString(); 
                        var contactNumber = row.Cells[1].Value.ToString();

                        // Every contact gets the same custom tag, type "Contact" and a 40×40 copy
                        // of the default profile picture.
                        ModelContacts m = new ModelContacts
                        {
                            name = contactName,
                            business = "",
                            type = "Contact",
                            custom = titleNameCustom.Text,
                            url = "",
                            foto = Utils.ResizeImage(Properties.Resources.profilezp, 40, 40),
                            number = contactNumber,
                        };

                        contacts.Add(m);
                    }

                    await Task.CompletedTask;
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }

        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private async void ImportContactsGroups_Load(object sender, EventArgs e)
        {
            try
            {
                TextBoxCt.SetPadding(titleNameCustom, new Padding(5, 5, 5, 5));

                var groups = await Groups.getGroups(WebViewBrowser);

                await Task.CompletedTask;

                this.groups = groups;

                cbSelectGroups.Items.Clear();


                // A null or empty result leaves the combo box empty, so no selection (and no grid)
                // can happen.
                if (this.groups != null && this.groups.Count > 0)
                {
                    foreach (var group in this.groups)
                    {
                        // Groups without a name are not offered, since selection finds groups by
                        // their name.
                        if (group?.name != null)
                        {
                            cbSelectGroups.Items.Add(group.name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        private void ImportContactsGroups_Paint(object sender, PaintEventArgs e)
        {
            // The form has no border style, so a 3-pixel black border at alpha 50 of 255 is
            // painted on all four sides to outline it.
            int borderThickness = 3;
            Color borderColor = Color.FromArgb(50, Color.Black); // Cor da borda com opacidade

            ControlPaint.DrawBorder(e.Graphics,
                new Rectangle(0, 0, this.Width, this.Height),
                borderColor, borderThickness,  ButtonBorderStyle.Solid,
                borderColor, borderThickness, ButtonBorderStyle.Solid,
                borderColor, borderThickness, ButtonBorderStyle.Solid,
                borderColor, borderThickness, ButtonBorderStyle.Solid);
        }

        private void exportCSV_Click(object sender, EventArgs e)
        {
            if (listContactsGroup.Rows.Count <= 0)
            {
                ConstantsCtr.CustomMessageBox("Aviso", "Não há dados para exportar!", MessageBoxImage.Error);
                return;
            }

            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "CSV Files (*.csv)|*.csv|Text Files (*.txt)|*.txt";

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string extension = Path.GetExtension(saveFileDialog.FileName);

                    // Chama o método de exportação com base na extensão
                    switch (extension)
                    {
                        // Every extension, including none, takes the same path, so .txt and .csv
                        // files get identical content.
                        case ".txt":
                        case ".csv":
                        default:
                            string pathString = Path.GetFullPath(saveFileDialog.FileName); // Pega o caminho completo do arquivo
                            Console.WriteLine("Caminho a salvar: " + pathString);
                            exportCSVToFile(pathString, listContactsGroup.Rows);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Each row becomes one "name,number" line with no quoting or header; a row with name "Ana"
        /// and number "123" gives "Ana,123". WriteAllText replaces any existing file at the path.
        /// </summary>
        public void exportCSVToFile(string filePath, DataGridViewRowCollection rows)
        {
            // Cria um StringBuilder para construir o conteúdo do arquivo CSV/TXT
            System.Text.StringBuilder csvContent = new System.Text.StringBuilder();

            foreach (DataGridViewRow row in rows)
            {
                string contactName = row.Cells[0].Value.ToString();
                string contactNumber = row.Cells[1].Value.ToString();

                string rowLine = string.Format("{0},{1}", contactName, contactNumber);
                csvContent.AppendLine(rowLine);
            }

            System.IO.File.WriteAllText(filePath, csvContent.ToString());
        }
    }
}
