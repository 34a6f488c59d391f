/*
 * Writes the contact list passed in at construction to a .csv or .txt file, one line per contact,
 * with only the ticked columns filled. The export button runs the save dialog, then exportCSV,
 * then closes the form with OK.
 */
using multibotzap.Constants;
using multibotzap.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace multibotzap.View
{
    /// <summary>
    /// Contact twin of ExportGroups: writes the chosen columns of each contact to a CSV/TXT file.
    /// </summary>
    public partial class ExportContacts : Form
    {
        public List<ModelContacts> listdtgridContacts;
        public ExportContacts(List<ModelContacts> listdatagrid)
        {
            InitializeComponent();
            listdtgridContacts = listdatagrid;
            loadTranslate();
        }
        /// <summary>
        /// Each text is looked up by the control's Name, so renaming a control in the designer
        /// changes which translation it gets.
        /// </summary>
        public void loadTranslate()
        {
            exportbtn.Text = ConstantsTranslate.Translate(exportbtn.Name);
            numberCheckExport.Text = ConstantsTranslate.Translate(numberCheckExport.Name);
            nameCheckExport.Text = ConstantsTranslate.Translate(nameCheckExport.Name);
            businessCheckExport.Text = ConstantsTranslate.Translate(businessCheckExport.Name);
            customCheckExport.Text = ConstantsTranslate.Translate(customCheckExport.Name);
        }

        private void exportbtn_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "CSV Files (*.csv)|*.csv|Text Files (*.txt)|*.txt";
                // Cancelling the dialog writes nothing and leaves the form open.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    var filePath = System.IO.Path.GetFullPath(saveFileDialog.FileName);

                    Console.WriteLine("Caminho a salvar: " + filePath);
                    exportCSV(filePath, listdtgridContacts);
                    // When the form was shown with ShowDialog, setting DialogResult closes it and
                    // reports OK to the caller.
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Builds the whole text in memory and writes it in one call, replacing any file already at
        /// filePath; an empty list gives an empty file.
        /// </summary>
        public void exportCSV(string filePath, List<ModelContacts> modelDtGdContacts)
        {
            var csv = new System.Text.StringBuilder();
            foreach (ModelContacts contact in modelDtGdContacts)
            {
                // Unchecked columns stay as empty fields, so every line has four fields.
                string linha = $"{(nameCheckExport.Checked ? contact.name : "")},{(numberCheckExport.Checked ? contact.number : "")},{(businessCheckExport.Checked ? contact.business : "")},{(customCheckExport.Checked ? contact.custom : "")}";
                // For example, with only Number ticked, a contact with number N gives the line
                // ",N,,".
                csv.AppendLine(linha);
            }
            System.IO.File.WriteAllText(filePath, csv.ToString());
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
