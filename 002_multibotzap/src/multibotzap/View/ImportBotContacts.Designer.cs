namespace multibotzap.View
{
    partial class ImportBotContacts
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lblOptionsImportTitle = new System.Windows.Forms.Label();
            this.panelSource = new System.Windows.Forms.Panel();
            this.rbImportCsvFile = new System.Windows.Forms.RadioButton();
            this.rbImportBotGroups = new System.Windows.Forms.RadioButton();
            this.rbImportBotContacts = new System.Windows.Forms.RadioButton();
            this.lblResponse = new System.Windows.Forms.Label();
            this.panelResponse = new System.Windows.Forms.Panel();
            this.rbResponseOn = new System.Windows.Forms.RadioButton();
            this.rbResponseOff = new System.Windows.Forms.RadioButton();
            this.btnImportSelection = new System.Windows.Forms.Button();
            this.closeBtn = new System.Windows.Forms.PictureBox();
            this.panelSource.SuspendLayout();
            this.panelResponse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOptionsImportTitle
            // 
            this.lblOptionsImportTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptionsImportTitle.ForeColor = System.Drawing.Color.White;
            this.lblOptionsImportTitle.Location = new System.Drawing.Point(18, 12);
            this.lblOptionsImportTitle.Name = "lblOptionsImportTitle";
            this.lblOptionsImportTitle.Size = new System.Drawing.Size(280, 25);
            this.lblOptionsImportTitle.TabIndex = 0;
            this.lblOptionsImportTitle.Text = "Opções de Importação";
            this.lblOptionsImportTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSource
            // 
            this.panelSource.Controls.Add(this.rbImportCsvFile);
            this.panelSource.Controls.Add(this.rbImportBotGroups);
            this.panelSource.Controls.Add(this.rbImportBotContacts);
            this.panelSource.Location = new System.Drawing.Point(21, 46);
            this.panelSource.Name = "panelSource";
            this.panelSource.Size = new System.Drawing.Size(314, 28);
            this.panelSource.TabIndex = 1;
            // 
            // rbImportCsvFile
            // 
            this.rbImportCsvFile.AutoSize = true;
            this.rbImportCsvFile.Checked = true;
            this.rbImportCsvFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbImportCsvFile.ForeColor = System.Drawing.Color.White;
            this.rbImportCsvFile.Location = new System.Drawing.Point(0, 4);
            this.rbImportCsvFile.Name = "rbImportCsvFile";
            this.rbImportCsvFile.TabIndex = 0;
            this.rbImportCsvFile.TabStop = true;
            this.rbImportCsvFile.Text = "CSV";
            this.rbImportCsvFile.UseVisualStyleBackColor = true;
            // 
            // rbImportBotGroups
            // 
            this.rbImportBotGroups.AutoSize = true;
            this.rbImportBotGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbImportBotGroups.ForeColor = System.Drawing.Color.White;
            this.rbImportBotGroups.Location = new System.Drawing.Point(90, 4);
            this.rbImportBotGroups.Name = "rbImportBotGroups";
            this.rbImportBotGroups.TabIndex = 1;
            this.rbImportBotGroups.Text = "GRUPOS";
            this.rbImportBotGroups.UseVisualStyleBackColor = true;
            // 
            // rbImportBotContacts
            // 
            this.rbImportBotContacts.AutoSize = true;
            this.rbImportBotContacts.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbImportBotContacts.ForeColor = System.Drawing.Color.White;
            this.rbImportBotContacts.Location = new System.Drawing.Point(190, 4);
            this.rbImportBotContacts.Name = "rbImportBotContacts";
            this.rbImportBotContacts.TabIndex = 2;
            this.rbImportBotContacts.Text = "CONTATOS";
            this.rbImportBotContacts.UseVisualStyleBackColor = true;
            // 
            // lblResponse
            // 
            this.lblResponse.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResponse.ForeColor = System.Drawing.Color.White;
            this.lblResponse.Location = new System.Drawing.Point(18, 84);
            this.lblResponse.Name = "lblResponse";
            this.lblResponse.Size = new System.Drawing.Size(280, 22);
            this.lblResponse.TabIndex = 2;
            this.lblResponse.Text = "Resposta do robô";
            this.lblResponse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelResponse
            // 
            this.panelResponse.Controls.Add(this.rbResponseOn);
            this.panelResponse.Controls.Add(this.rbResponseOff);
            this.panelResponse.Location = new System.Drawing.Point(21, 108);
            this.panelResponse.Name = "panelResponse";
            this.panelResponse.Size = new System.Drawing.Size(314, 28);
            this.panelResponse.TabIndex = 3;
            // 
            // rbResponseOn
            // 
            this.rbResponseOn.AutoSize = true;
            this.rbResponseOn.Checked = true;
            this.rbResponseOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbResponseOn.ForeColor = System.Drawing.Color.White;
            this.rbResponseOn.Location = new System.Drawing.Point(0, 4);
            this.rbResponseOn.Name = "rbResponseOn";
            this.rbResponseOn.TabIndex = 0;
            this.rbResponseOn.TabStop = true;
            this.rbResponseOn.Text = "ATIVADO";
            this.rbResponseOn.UseVisualStyleBackColor = true;
            // 
            // rbResponseOff
            // 
            this.rbResponseOff.AutoSize = true;
            this.rbResponseOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbResponseOff.ForeColor = System.Drawing.Color.White;
            this.rbResponseOff.Location = new System.Drawing.Point(120, 4);
            this.rbResponseOff.Name = "rbResponseOff";
            this.rbResponseOff.TabIndex = 1;
            this.rbResponseOff.Text = "DESATIVADO";
            this.rbResponseOff.UseVisualStyleBackColor = true;
            // 
            // btnImportSelection
            // 
            this.btnImportSelection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btnImportSelection.FlatAppearance.BorderSize = 0;
            this.btnImportSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportSelection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportSelection.ForeColor = System.Drawing.Color.White;
            this.btnImportSelection.Location = new System.Drawing.Point(234, 152);
            this.btnImportSelection.Name = "btnImportSelection";
            this.btnImportSelection.Size = new System.Drawing.Size(101, 35);
            this.btnImportSelection.TabIndex = 4;
            this.btnImportSelection.Text = "IMPORTAR";
            this.btnImportSelection.UseVisualStyleBackColor = false;
            this.btnImportSelection.Click += new System.EventHandler(this.btnImportSelection_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.BackgroundImage = global::multibotzap.Properties.Resources.closeflow;
            this.closeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.closeBtn.Location = new System.Drawing.Point(310, 12);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(25, 25);
            this.closeBtn.TabIndex = 10;
            this.closeBtn.TabStop = false;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // ImportBotContacts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(74)))), ((int)(((byte)(101)))));
            this.ClientSize = new System.Drawing.Size(347, 199);
            this.Controls.Add(this.btnImportSelection);
            this.Controls.Add(this.panelResponse);
            this.Controls.Add(this.lblResponse);
            this.Controls.Add(this.panelSource);
            this.Controls.Add(this.lblOptionsImportTitle);
            this.Controls.Add(this.closeBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ImportBotContacts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ImportBotContacts";
            this.panelSource.ResumeLayout(false);
            this.panelSource.PerformLayout();
            this.panelResponse.ResumeLayout(false);
            this.panelResponse.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblOptionsImportTitle;
        private System.Windows.Forms.Panel panelSource;
        private System.Windows.Forms.RadioButton rbImportCsvFile;
        private System.Windows.Forms.RadioButton rbImportBotGroups;
        private System.Windows.Forms.RadioButton rbImportBotContacts;
        private System.Windows.Forms.Label lblResponse;
        private System.Windows.Forms.Panel panelResponse;
        private System.Windows.Forms.RadioButton rbResponseOn;
        private System.Windows.Forms.RadioButton rbResponseOff;
        private System.Windows.Forms.Button btnImportSelection;
        public System.Windows.Forms.PictureBox closeBtn;
    }
}
