/*
 * Parses pasted contact lines into a name/number list view and, on save, turns that list into CSV
 * text stored in finalPath before closing with DialogResult.OK. Every text change re-parses the
 * whole input, rebuilding the list and the total and duplicate counts. Saving writes out only what
 * the list currently shows. The country-code checkbox and code box have no handlers here, so
 * changing them only takes effect at the next text edit.
 */
using multibotzap.Classes;
using multibotzap.Grafics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace multibotzap.View
{
    public partial class ImportContacts : Form
    {
        /// <summary>
        /// Holds the generated CSV content itself rather than a file location, and is set only by
        /// the save handler.
        /// </summary>
        public string finalPath;
        public DataGridView GetdataGridContacts;
        public String nameClass = "ImportContacts";

        public ImportContacts()
        {
            InitializeComponent();
        }
        private void closeBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private async void importCsv_Click(object sender, EventArgs e)
        {
        }

        private void ImportManual_Click(object sender, EventArgs e)
        {
        }
        private void checkTypeManual_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void checkTypeCsv_CheckedChanged(object sender, EventArgs e)
        {
        }

        public bool validateConfig()
        {
            return true;
        }

        private void saveInformations_Click(object sender, EventArgs e)
        {
            if (validateConfig())
            {
                finalPath = GenerateCSVFromListView(lstNumbers);
                DialogResult = DialogResult.OK;
                this.Close();
            }

        }

        /// <summary>
        /// After CleanNumber the input is digits only, so this fails mainly on an empty string.
        /// </summary>
        public Boolean IsNumeric(String input)
        {
            double Number;
            return Double.TryParse(input, out Number);
        }

        private void numbersText_TextChanged(object sender, EventArgs e)
        {
            // Splitting on "\n" alone leaves a trailing "\r" from CRLF input, but CleanNumber
            // strips it from the number field.
            String[] DataNumbers = numbersText.Text.Split(new string[] { "\n" }, StringSplitOptions.None);
            List<String> newList = new List<String>();
            newList.Clear();
            lstNumbers.Items.Clear();
            String data;
            ListViewItem item;
            String[] itemString;
            int leadscount = 0;

            foreach (String line in DataNumbers)
            {
                item = new ListViewItem();
                // Semicolons and pipes are treated as commas, so "Ana;11 98765-4321" gives name
                // "Ana" and number "11987654321". Fields after the second are ignored.
                data = line.Replace(";", ",");
                data = data.Replace("|", ",");
                itemString = data.Split(',');

                if (itemString.Length > 1)
                {
                    // The length test runs on the raw field before cleaning, so "12-34" (length 5)
                    // is rejected while "(11) 9" passes and cleans to "119".
                    if (itemString[1].Length > 5 && IsNumeric(CleanNumber(itemString[1])))
                    {
                        item.Text = itemString[0];

                        if (chCountry.Checked){
                            item.SubItems.Add(codeCountry.Text + CleanNumber(itemString[1]));
                        }else
                        item.SubItems.Add(CleanNumber(itemString[1]));

                        // Duplicates are compared on the cleaned number without the country code,
                        // and they are still added to the list. Three copies of one number count
                        // as 2 duplicates.
                        if (newList.Contains(CleanNumber(itemString[1])))
                        {
                            leadscount++;
                        }
                        newList.Add(CleanNumber(itemString[1]));
                        lstNumbers.Items.Add(item);
                    }
                }
                else
                {
                    // A line with no separator is treated as a bare number. A blank line cleans to
                    // "" and fails IsNumeric, so it is skipped.
                    if (IsNumeric(CleanNumber(data)))
                    {
                        item.Text = "N/A";

                        if (chCountry.Checked)
                        {
                            item.SubItems.Add(codeCountry.Text + CleanNumber(data));
                        }
                        else
                            item.SubItems.Add(CleanNumber(data));
                        if (newList.Contains(CleanNumber(data)))
                        {
                            leadscount++;
                        }
                        newList.Add(CleanNumber(data));
                        lstNumbers.Items.Add(item);
                    }
                }
            }
            countLeads.Text = $"Dados totais: {lstNumbers.Items.Count} Dados duplicados: {leadscount}";
            lstNumbers.Visible = true;

        }
        public string CleanNumber(string Number)
        {
            Regex rgx = new Regex("[^\\d]");
            return rgx.Replace(Number, "");
        }
        private string GenerateCSVFromListView(ListView listView)
        {
            StringBuilder csvContent = new StringBuilder();

            // Iterate over ListViewItems and append to the CSV content
            foreach (ListViewItem item in listView.Items)
            {
                // Sub-item 0 is the item's Text, so each row becomes "name,number".
                for (int i = 0; i < item.SubItems.Count; i++)
                {
                    csvContent.Append(QuoteValue(item.SubItems[i].Text));

                    if (i < item.SubItems.Count - 1)
                    {
                        csvContent.Append(",");
                    }
                }

                csvContent.AppendLine();
            }

            return (csvContent.ToString());
        }
        private string QuoteValue(string value)
        {
            // Add double quotes around the value and escape existing double quotes
            if (value.Contains(",") || value.Contains("\"") || value.Contains(Environment.NewLine))
            {
                value = value.Replace("\"", "\"\"");
                value = "\"" + value + "\"";
            }

            return value;
        }

        private void ImportContacts_Load(object sender, EventArgs e)
        {
            Classes.TextBoxCt.SetPadding(numbersText, new Padding(4, 4, 4, 4));
        }
    }
}
