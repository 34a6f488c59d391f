/*
 * Exports a list of groups to a file the user picks, with check boxes deciding which of four
 * columns carry data. The constructor keeps the caller's list and relabels the controls through a
 * translation lookup keyed by each control's designer Name. Clicking export asks for a path,
 * writes one comma-separated line per group, and sets DialogResult to OK.
 */
using multibotzap.Constants;
using multibotzap.Model;
using multibotzap.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace multibotzap.View
{
    public partial class ExportGroups : Form
    {
        /// <summary>
        /// Holds the same list reference the caller passed in; it is only read when the export
        /// button is clicked.
        /// </summary>
        public List<ModelGroups> listdtgridGroups;
        public ExportGroups(List<ModelGroups> listdatagrid)
        {
            InitializeComponent();
            listdtgridGroups = listdatagrid;
            // Runs after InitializeComponent because the controls must already exist; each
            // control's Name is the translation key.
            loadTranslate();
        }
        public void loadTranslate()
        {
            exportbtn.Text = ConstantsTranslate.Translate(exportbtn.Name);
            numberCheckExport.Text = ConstantsTranslate.Translate(numberCheckExport.Name);
            nameCheckExport.Text = ConstantsTranslate.Translate(nameCheckExport.Name);
            participantsCheckExport.Text = ConstantsTranslate.Translate(participantsCheckExport.Name);
            adminsCheckExport.Text = ConstantsTranslate.Translate(adminsCheckExport.Name);
        }

        private void exportbtn_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "CSV Files (*.csv)|*.csv|Text Files (*.txt)|*.txt";
                // If the dialog is cancelled, nothing is written and DialogResult is left
                // unchanged.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    var filePath = System.IO.Path.GetFullPath(saveFileDialog.FileName);

                    Console.WriteLine("Caminho a salvar: " + filePath);
                    exportCSV(filePath, listdtgridGroups);
                    // Setting DialogResult ends a modal ShowDialog call with OK.
                    DialogResult = DialogResult.OK;
                }
            }
        }

        public void exportCSV(string filePath, List<ModelGroups> modelDtGdGroups)
        {
            var csv = new System.Text.StringBuilder();
            foreach (ModelGroups modelDtGdGroupstmp in modelDtGdGroups)
            {
                // Unchecked columns still emit an empty field, so every line has four fields and
                // columns keep their position; with only Name checked, a group named Team gives
                // "Team,,,". No header row is written.
                string linha = $"{csvField(nameCheckExport.Checked == true ? modelDtGdGroupstmp.name : "")},{csvField(numberCheckExport.Checked == true ? modelDtGdGroupstmp.number : "")},{csvField(participantsCheckExport.Checked == true ? modelDtGdGroupstmp.participants : "")},{csvField(adminsCheckExport.Checked == true ? modelDtGdGroupstmp.admins : "")}";
                csv.AppendLine(linha);
            }
            // Replaces any existing file; picking the .txt filter changes only the extension, not
            // the comma-separated format.
            System.IO.File.WriteAllText(filePath, csv.ToString());
        }

        private static string csvField(object value)
        {
            string text = value == null ? "" : value.ToString();
            // Quotes a value only if it contains a comma, quote, CR or LF and doubles any inner
            // quotes, e.g. Team "X" becomes "Team ""X""".
            if (text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
                return text;
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
