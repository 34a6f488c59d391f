namespace multibotzap.View
{
    partial class ImportContacts
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button saveInformations;
        private multibotzap.Grafics.CustomRichTextBoxPrimary numbersText;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView lstNumbers;
        private System.Windows.Forms.ColumnHeader nameName;
        private System.Windows.Forms.ColumnHeader nameNumbers;
        private System.Windows.Forms.CheckBox chCountry;
        private System.Windows.Forms.TextBox codeCountry;
        private System.Windows.Forms.Label countLeads;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportContacts));
            this.saveInformations = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lstNumbers = new System.Windows.Forms.ListView();
            this.nameName = new System.Windows.Forms.ColumnHeader();
            this.nameNumbers = new System.Windows.Forms.ColumnHeader();
            this.chCountry = new System.Windows.Forms.CheckBox();
            this.codeCountry = new System.Windows.Forms.TextBox();
            this.countLeads = new System.Windows.Forms.Label();
            this.numbersText = new multibotzap.Grafics.CustomRichTextBoxPrimary();
            this.SuspendLayout();
            // 
            // saveInformations
            // 
            this.saveInformations.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.saveInformations.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.saveInformations.FlatAppearance.BorderSize = 0;
            this.saveInformations.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveInformations.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold);
            this.saveInformations.ForeColor = System.Drawing.Color.White;
            this.saveInformations.Image = multibotzap.Properties.Resources.savezp1;
            this.saveInformations.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveInformations.Location = new System.Drawing.Point(484, 471);
            this.saveInformations.Name = "saveInformations";
            this.saveInformations.Padding = new System.Windows.Forms.Padding(4);
            this.saveInformations.Size = new System.Drawing.Size(116, 44);
            this.saveInformations.TabIndex = 14;
            this.saveInformations.Text = "SALVAR";
            this.saveInformations.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.saveInformations.UseVisualStyleBackColor = false;
            this.saveInformations.Click += new System.EventHandler(this.saveInformations_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(22, 20, 45);
            this.label3.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(205, 9);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(395, 23);
            this.label3.TabIndex = 21;
            this.label3.Text = "Leads";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(22, 20, 45);
            this.label1.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(8, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(187, 23);
            this.label1.TabIndex = 22;
            this.label1.Text = "Dados Manuais";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lstNumbers
            // 
            this.lstNumbers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameName,
            this.nameNumbers});
            this.lstNumbers.GridLines = true;
            this.lstNumbers.HideSelection = false;
            this.lstNumbers.Location = new System.Drawing.Point(205, 71);
            this.lstNumbers.Name = "lstNumbers";
            this.lstNumbers.Size = new System.Drawing.Size(395, 353);
            this.lstNumbers.TabIndex = 23;
            this.lstNumbers.UseCompatibleStateImageBehavior = false;
            this.lstNumbers.View = System.Windows.Forms.View.Details;
            // 
            // nameName
            // 
            this.nameName.Text = "Nome";
            this.nameName.Width = 181;
            // 
            // nameNumbers
            // 
            this.nameNumbers.Text = "Numbers";
            this.nameNumbers.Width = 181;
            // 
            // chCountry
            // 
            this.chCountry.ForeColor = System.Drawing.Color.White;
            this.chCountry.Location = new System.Drawing.Point(205, 39);
            this.chCountry.Name = "chCountry";
            this.chCountry.Size = new System.Drawing.Size(142, 26);
            this.chCountry.TabIndex = 24;
            this.chCountry.Text = "Adicionar codigo do pais";
            this.chCountry.UseVisualStyleBackColor = true;
            // 
            // codeCountry
            // 
            this.codeCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.codeCountry.Location = new System.Drawing.Point(353, 39);
            this.codeCountry.Name = "codeCountry";
            this.codeCountry.Size = new System.Drawing.Size(33, 26);
            this.codeCountry.TabIndex = 25;
            this.codeCountry.Text = "55";
            this.codeCountry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // countLeads
            // 
            this.countLeads.BackColor = System.Drawing.Color.FromArgb(22, 20, 45);
            this.countLeads.ForeColor = System.Drawing.Color.White;
            this.countLeads.Location = new System.Drawing.Point(205, 427);
            this.countLeads.Margin = new System.Windows.Forms.Padding(0);
            this.countLeads.Name = "countLeads";
            this.countLeads.Size = new System.Drawing.Size(395, 31);
            this.countLeads.TabIndex = 26;
            this.countLeads.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numbersText
            // 
            this.numbersText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numbersText.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numbersText.Location = new System.Drawing.Point(8, 39);
            this.numbersText.Name = "numbersText";
            this.numbersText.PlaceholderText = "Insira os dados";
            this.numbersText.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.numbersText.Size = new System.Drawing.Size(187, 385);
            this.numbersText.TabIndex = 18;
            this.numbersText.Text = "";
            this.numbersText.TextChanged += new System.EventHandler(this.numbersText_TextChanged);
            // 
            // ImportContacts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(64, 74, 101);
            this.ClientSize = new System.Drawing.Size(610, 527);
            this.Controls.Add(this.countLeads);
            this.Controls.Add(this.codeCountry);
            this.Controls.Add(this.chCountry);
            this.Controls.Add(this.lstNumbers);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numbersText);
            this.Controls.Add(this.saveInformations);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ImportContacts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Importar Contatos";
            this.Load += new System.EventHandler(this.ImportContacts_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
