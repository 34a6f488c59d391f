using multibotzap.Grafics;

namespace multibotzap.Control.imports
{
    partial class flowImportContacs
    {
        private System.ComponentModel.IContainer components = null;
        public System.Collections.Generic.List<string> listInformation = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<string> listInformationCombo = new System.Collections.Generic.List<string>();
        private System.Windows.Forms.PictureBox closeflow;
        private System.Windows.Forms.ComboBox comboInformation;
        private System.Windows.Forms.DataGridView dataGridInformation;
        private System.Windows.Forms.DataGridViewTextBoxColumn informationName;
        public multibotzap.View.ImportContacts ImportContacts;
        public System.Windows.Forms.RichTextBox ImportManual;
        private CustomRichTextBoxPrimary variableName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button addVariable;
        private System.Windows.Forms.GroupBox groupBox1;
        public string typeImport;
        #region Component Designer generated code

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
            this.closeflow = new System.Windows.Forms.PictureBox();
            this.comboInformation = new System.Windows.Forms.ComboBox();
            this.dataGridInformation = new System.Windows.Forms.DataGridView();
            this.informationName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.addVariable = new System.Windows.Forms.Button();
            this.variableName = new multibotzap.Grafics.CustomRichTextBoxPrimary();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.closeflow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridInformation)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // closeflow
            // 
            this.closeflow.BackgroundImage = global::multibotzap.Properties.Resources.closeflows;
            this.closeflow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.closeflow.Location = new System.Drawing.Point(157, 5);
            this.closeflow.Margin = new System.Windows.Forms.Padding(5);
            this.closeflow.Name = "closeflow";
            this.closeflow.Size = new System.Drawing.Size(21, 24);
            this.closeflow.TabIndex = 31;
            this.closeflow.TabStop = false;
            this.closeflow.Click += new System.EventHandler(this.closeflow_Click);
            // 
            // comboInformation
            // 
            this.comboInformation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboInformation.FormattingEnabled = true;
            this.comboInformation.Location = new System.Drawing.Point(6, 18);
            this.comboInformation.Name = "comboInformation";
            this.comboInformation.Size = new System.Drawing.Size(165, 24);
            this.comboInformation.TabIndex = 32;
            this.comboInformation.SelectedIndexChanged += new System.EventHandler(this.comboInformation_SelectedIndexChanged);
            // 
            // dataGridInformation
            // 
            this.dataGridInformation.AllowUserToAddRows = false;
            this.dataGridInformation.AllowUserToDeleteRows = false;
            this.dataGridInformation.BackgroundColor = System.Drawing.Color.White;
            this.dataGridInformation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridInformation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridInformation.ColumnHeadersVisible = false;
            this.dataGridInformation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.informationName});
            this.dataGridInformation.Location = new System.Drawing.Point(3, 166);
            this.dataGridInformation.Name = "dataGridInformation";
            this.dataGridInformation.RowHeadersVisible = false;
            this.dataGridInformation.Size = new System.Drawing.Size(177, 270);
            this.dataGridInformation.TabIndex = 33;
            // 
            // informationName
            // 
            this.informationName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.informationName.HeaderText = "Information";
            this.informationName.Name = "informationName";
            this.informationName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(76)))));
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.addVariable);
            this.panel1.Controls.Add(this.closeflow);
            this.panel1.Controls.Add(this.variableName);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(183, 160);
            this.panel1.TabIndex = 37;
            // 
            // addVariable
            // 
            this.addVariable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.addVariable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.addVariable.FlatAppearance.BorderSize = 0;
            this.addVariable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addVariable.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addVariable.ForeColor = System.Drawing.Color.White;
            this.addVariable.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.addVariable.Location = new System.Drawing.Point(3, 68);
            this.addVariable.Name = "addVariable";
            this.addVariable.Padding = new System.Windows.Forms.Padding(4);
            this.addVariable.Size = new System.Drawing.Size(177, 35);
            this.addVariable.TabIndex = 37;
            this.addVariable.Text = "ADICIONAR VARIÁVEL";
            this.addVariable.UseVisualStyleBackColor = false;
            this.addVariable.Click += new System.EventHandler(this.addVariable_Click);
            // 
            // variableName
            // 
            this.variableName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.variableName.Location = new System.Drawing.Point(3, 37);
            this.variableName.Name = "variableName";
            this.variableName.PlaceholderText = "Nome da variavel";
            this.variableName.Size = new System.Drawing.Size(177, 25);
            this.variableName.TabIndex = 36;
            this.variableName.Text = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboInformation);
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(3, 109);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(177, 48);
            this.groupBox1.TabIndex = 38;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Variáveis";
            // 
            // flowImportContacs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dataGridInformation);
            this.Name = "flowImportContacs";
            this.Size = new System.Drawing.Size(183, 439);
            this.Load += new System.EventHandler(this.flowImportContacs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.closeflow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridInformation)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
