/*
 * A user control for choosing contact-import information, in one of two modes picked by the
 * constructor. In grid mode the control keeps the caller's list of strings and, on Load, writes
 * one grid row per string. In manual mode a borderless RichTextBox takes the grid's place. In both
 * modes Load then fills the combo box with two fixed entries and any names in
 * listInformationCombo. The user can add more names to the combo box through the text box and
 * button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using zalnoto.Constants;
using WindowsInput.Native;
using WindowsInput;
using System.Web;

namespace multibotzap.Control.imports
{
    public partial class flowImportContacs : UserControl
    {
        #region Constructor

        /// <summary>
        /// Lets callers read the rows that were added on Load.
        /// </summary>
        public DataGridView GetDataGrid => this.dataGridInformation;
        public string ComboInfomation
        {
            get { return this.comboInformation.Text; }
            set { this.comboInformation.Text = value; }
        }
        /// <summary>
        /// Grid mode: the list is stored here, but its rows are only added when Load runs.
        /// </summary>
        public flowImportContacs(List<string> listInformation, multibotzap.View.ImportContacts importContacts)
        {
            InitializeComponent();

            this.listInformation = listInformation;
            this.ImportContacts = importContacts;
        }

        /// <summary>
        /// Appends to the existing items without clearing them, so "Nome" and "Número" always come
        /// before the extra names.
        /// </summary>
        public async Task addInformtionCombo()
        {
            comboInformation.Items.Add("Nome");
            comboInformation.Items.Add("Número");
            foreach (var item in listInformationCombo)
            {
                comboInformation.Items.Add(item);
            }
        }

        /// <summary>
        /// Manual mode: listInformation keeps its empty initial list, so Load adds no grid rows.
        /// The text box copies the hidden grid's size and location to sit exactly where the grid
        /// was.
        /// </summary>
        public flowImportContacs(multibotzap.View.ImportContacts importContacts, string TypeImport)
        {
            InitializeComponent();

            this.ImportContacts = importContacts;
            this.typeImport = TypeImport;
            dataGridInformation.Visible = false;
            ImportManual = new RichTextBox
            {
                Height = dataGridInformation.Height,
                Width = dataGridInformation.Width,
                Location = dataGridInformation.Location,
                BorderStyle = BorderStyle.None,
               
            };
            this.Controls.Add(ImportManual);
        }

        /// <summary>
        /// Each string becomes a row in the single column. The grid does not allow user-added rows,
        /// so no blank entry row appears.
        /// </summary>
        public async Task addInformtion()
        {
            foreach (var item in listInformation)
            {
                dataGridInformation.Rows.Add(item);
            }
        }

        #endregion


        #region events

        private void comboInformation_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Grid rows are filled first, then the combo. Neither method contains an await, so both
        /// finish on the UI thread before the handler returns.
        /// </summary>
        private async void flowImportContacs_Load(object sender, EventArgs e)
        {
            await addInformtion();
            await addInformtionCombo();
        }

        private void closeflow_Click(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Adds the typed name to the combo and selects it. Empty text does nothing. The Contains
        /// check is an exact, case-sensitive string match, so typing "Nome", which Load already
        /// added, shows the warning, but "nome" is accepted.
        /// </summary>
        private void addVariable_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(variableName.Text))
            {
                if (!comboInformation.Items.Contains(variableName.Text))
                {
                    comboInformation.Items.Add(variableName.Text);
                    comboInformation.SelectedItem = variableName.Text;
                }
                else ConstantsCtr.CustomMessageBox("Aviso", "Já existe esta variável!", System.Windows.MessageBoxImage.Error);
            }
        }

    }
}
