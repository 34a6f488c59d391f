using System.Drawing;
using System.Windows.Forms;

namespace multibotzap.View
{
    partial class ImportContactsGroups
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            label1 = new Label();
            listContactsGroup = new DataGridView();
            nameName = new DataGridViewTextBoxColumn();
            nameNumber = new DataGridViewTextBoxColumn();
            cbSelectGroups = new ComboBox();
            label2 = new Label();
            label3 = new Label();
            titleNameCustom = new Grafics.CustomRichTextBoxPrimary();
            saveContacts = new Button();
            adminCheck = new CheckBox();
            closeBtn = new PictureBox();
            exportCSV = new Button();
            ((System.ComponentModel.ISupportInitialize)listContactsGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)closeBtn).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.BackColor = Color.FromArgb(22, 20, 45);
            label1.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold, GraphicsUnit.Point);
            label1.ForeColor = Color.White;
            label1.Location = new Point(12, 35);
            label1.Margin = new Padding(0);
            label1.Name = "label1";
            label1.Size = new Size(311, 23);
            label1.TabIndex = 1;
            label1.Text = "Nome ( Custom )";
            // 
            // listContactsGroup
            // 
            listContactsGroup.AllowUserToAddRows = false;
            listContactsGroup.AllowUserToDeleteRows = false;
            listContactsGroup.BackgroundColor = Color.WhiteSmoke;
            listContactsGroup.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            listContactsGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            listContactsGroup.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            listContactsGroup.Columns.AddRange(new DataGridViewColumn[] { nameName, nameNumber });
            listContactsGroup.EnableHeadersVisualStyles = false;
            listContactsGroup.GridColor = Color.FromArgb(64, 64, 64);
            listContactsGroup.Location = new Point(12, 216);
            listContactsGroup.Name = "listContactsGroup";
            listContactsGroup.ReadOnly = true;
            listContactsGroup.RowHeadersVisible = false;
            listContactsGroup.Size = new Size(311, 289);
            listContactsGroup.TabIndex = 2;
            // 
            // nameName
            // 
            nameName.HeaderText = "Nome";
            nameName.Name = "nameName";
            nameName.ReadOnly = true;
            nameName.Width = 160;
            // 
            // nameNumber
            // 
            nameNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            nameNumber.FillWeight = 150F;
            nameNumber.HeaderText = "Numeros";
            nameNumber.Name = "nameNumber";
            nameNumber.ReadOnly = true;
            // 
            // cbSelectGroups
            // 
            cbSelectGroups.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSelectGroups.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            cbSelectGroups.FormattingEnabled = true;
            cbSelectGroups.Location = new Point(12, 152);
            cbSelectGroups.Name = "cbSelectGroups";
            cbSelectGroups.Size = new Size(311, 25);
            cbSelectGroups.TabIndex = 3;
            cbSelectGroups.SelectedIndexChanged += cbSelectGroups_SelectedIndexChanged;
            // 
            // label2
            // 
            label2.BackColor = Color.FromArgb(22, 20, 45);
            label2.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold, GraphicsUnit.Point);
            label2.ForeColor = Color.White;
            label2.Location = new Point(12, 126);
            label2.Margin = new Padding(0);
            label2.Name = "label2";
            label2.Size = new Size(311, 23);
            label2.TabIndex = 4;
            label2.Text = "Grupos";
            // 
            // label3
            // 
            label3.BackColor = Color.FromArgb(22, 20, 45);
            label3.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold, GraphicsUnit.Point);
            label3.ForeColor = Color.White;
            label3.Location = new Point(12, 190);
            label3.Margin = new Padding(0);
            label3.Name = "label3";
            label3.Size = new Size(311, 23);
            label3.TabIndex = 5;
            label3.Text = "Contatos";
            // 
            // titleNameCustom
            // 
            titleNameCustom.BorderStyle = BorderStyle.None;
            titleNameCustom.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            titleNameCustom.ForeColor = Color.Gray;
            titleNameCustom.Location = new Point(12, 61);
            titleNameCustom.Name = "titleNameCustom";
            titleNameCustom.PlaceholderText = "Digite o nome";
            titleNameCustom.Size = new Size(311, 30);
            titleNameCustom.TabIndex = 6;
            titleNameCustom.Text = "";
            // 
            // saveContacts
            // 
            saveContacts.BackColor = Color.FromArgb(255, 102, 0);
            saveContacts.BackgroundImageLayout = ImageLayout.None;
            saveContacts.FlatAppearance.BorderSize = 0;
            saveContacts.FlatStyle = FlatStyle.Flat;
            saveContacts.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point);
            saveContacts.ForeColor = Color.White;
            saveContacts.Location = new Point(185, 511);
            saveContacts.Name = "saveContacts";
            saveContacts.Size = new Size(138, 40);
            saveContacts.TabIndex = 10;
            saveContacts.Text = "Salvar";
            saveContacts.UseVisualStyleBackColor = false;
            saveContacts.Click += saveContacts_Click;
            // 
            // adminCheck
            // 
            adminCheck.Checked = true;
            adminCheck.CheckState = CheckState.Checked;
            adminCheck.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            adminCheck.ForeColor = Color.White;
            adminCheck.Location = new Point(12, 102);
            adminCheck.Name = "adminCheck";
            adminCheck.Size = new Size(264, 21);
            adminCheck.TabIndex = 11;
            adminCheck.Text = "Remover (admins)";
            adminCheck.UseVisualStyleBackColor = true;
            adminCheck.CheckedChanged += adminCheck_CheckedChanged;
            // 
            // closeBtn
            // 
            closeBtn.BackgroundImage = Properties.Resources.closeflow;
            closeBtn.BackgroundImageLayout = ImageLayout.Zoom;
            closeBtn.Location = new Point(303, 12);
            closeBtn.Name = "closeBtn";
            closeBtn.Size = new Size(20, 20);
            closeBtn.TabIndex = 12;
            closeBtn.TabStop = false;
            closeBtn.Click += closeBtn_Click;
            // 
            // exportCSV
            // 
            exportCSV.BackColor = Color.FromArgb(255, 102, 0);
            exportCSV.BackgroundImageLayout = ImageLayout.None;
            exportCSV.FlatAppearance.BorderSize = 0;
            exportCSV.FlatStyle = FlatStyle.Flat;
            exportCSV.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point);
            exportCSV.ForeColor = Color.White;
            exportCSV.Location = new Point(12, 511);
            exportCSV.Name = "exportCSV";
            exportCSV.Size = new Size(138, 40);
            exportCSV.TabIndex = 13;
            exportCSV.Text = "Exportar";
            exportCSV.UseVisualStyleBackColor = false;
            exportCSV.Click += exportCSV_Click;
            // 
            // ImportContactsGroups
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(64, 74, 101);
            ClientSize = new Size(335, 563);
            Controls.Add(exportCSV);
            Controls.Add(closeBtn);
            Controls.Add(adminCheck);
            Controls.Add(saveContacts);
            Controls.Add(titleNameCustom);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(cbSelectGroups);
            Controls.Add(listContactsGroup);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "ImportContactsGroups";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ImportContactsGroups";
            Load += ImportContactsGroups_Load;
            Paint += ImportContactsGroups_Paint;
            ((System.ComponentModel.ISupportInitialize)listContactsGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)closeBtn).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private Label label1;
        private DataGridView listContactsGroup;
        private ComboBox cbSelectGroups;
        private Label label2;
        private Label label3;
        private Grafics.CustomRichTextBoxPrimary titleNameCustom;
        private Button saveContacts;
        private CheckBox adminCheck;
        public PictureBox closeBtn;
        private Button exportCSV;
        private DataGridViewTextBoxColumn nameName;
        private DataGridViewTextBoxColumn nameNumber;
    }
}
