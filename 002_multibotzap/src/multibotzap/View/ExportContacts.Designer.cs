namespace multibotzap.View
{
    partial class ExportContacts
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
            this.exportbtn = new System.Windows.Forms.Button();
            this.customCheckExport = new System.Windows.Forms.CheckBox();
            this.businessCheckExport = new System.Windows.Forms.CheckBox();
            this.numberCheckExport = new System.Windows.Forms.CheckBox();
            this.nameCheckExport = new System.Windows.Forms.CheckBox();
            this.closeBtn = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // exportbtn
            // 
            this.exportbtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.exportbtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.exportbtn.FlatAppearance.BorderSize = 0;
            this.exportbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.exportbtn.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exportbtn.ForeColor = System.Drawing.Color.White;
            this.exportbtn.Location = new System.Drawing.Point(234, 171);
            this.exportbtn.Name = "exportbtn";
            this.exportbtn.Size = new System.Drawing.Size(101, 35);
            this.exportbtn.TabIndex = 15;
            this.exportbtn.Text = "Exportar";
            this.exportbtn.UseVisualStyleBackColor = false;
            this.exportbtn.Click += new System.EventHandler(this.exportbtn_Click);
            // 
            // customCheckExport
            // 
            this.customCheckExport.AutoSize = true;
            this.customCheckExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customCheckExport.ForeColor = System.Drawing.Color.White;
            this.customCheckExport.Location = new System.Drawing.Point(21, 124);
            this.customCheckExport.Name = "customCheckExport";
            this.customCheckExport.Size = new System.Drawing.Size(71, 20);
            this.customCheckExport.TabIndex = 14;
            this.customCheckExport.Text = "Custom";
            this.customCheckExport.UseVisualStyleBackColor = true;
            // 
            // businessCheckExport
            // 
            this.businessCheckExport.AutoSize = true;
            this.businessCheckExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.businessCheckExport.ForeColor = System.Drawing.Color.White;
            this.businessCheckExport.Location = new System.Drawing.Point(21, 98);
            this.businessCheckExport.Name = "businessCheckExport";
            this.businessCheckExport.Size = new System.Drawing.Size(104, 20);
            this.businessCheckExport.TabIndex = 13;
            this.businessCheckExport.Text = "Empresa";
            this.businessCheckExport.UseVisualStyleBackColor = true;
            // 
            // numberCheckExport
            // 
            this.numberCheckExport.AutoSize = true;
            this.numberCheckExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberCheckExport.ForeColor = System.Drawing.Color.White;
            this.numberCheckExport.Location = new System.Drawing.Point(21, 72);
            this.numberCheckExport.Name = "numberCheckExport";
            this.numberCheckExport.Size = new System.Drawing.Size(74, 20);
            this.numberCheckExport.TabIndex = 12;
            this.numberCheckExport.Text = "Número";
            this.numberCheckExport.UseVisualStyleBackColor = true;
            // 
            // nameCheckExport
            // 
            this.nameCheckExport.AutoSize = true;
            this.nameCheckExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameCheckExport.ForeColor = System.Drawing.Color.White;
            this.nameCheckExport.Location = new System.Drawing.Point(21, 46);
            this.nameCheckExport.Name = "nameCheckExport";
            this.nameCheckExport.Size = new System.Drawing.Size(63, 20);
            this.nameCheckExport.TabIndex = 11;
            this.nameCheckExport.Text = "Nome";
            this.nameCheckExport.UseVisualStyleBackColor = true;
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
            // ExportContacts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(74)))), ((int)(((byte)(101)))));
            this.ClientSize = new System.Drawing.Size(347, 218);
            this.Controls.Add(this.exportbtn);
            this.Controls.Add(this.customCheckExport);
            this.Controls.Add(this.businessCheckExport);
            this.Controls.Add(this.numberCheckExport);
            this.Controls.Add(this.nameCheckExport);
            this.Controls.Add(this.closeBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ExportContacts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ExportContacts";
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button exportbtn;
        private System.Windows.Forms.CheckBox customCheckExport;
        private System.Windows.Forms.CheckBox businessCheckExport;
        private System.Windows.Forms.CheckBox numberCheckExport;
        private System.Windows.Forms.CheckBox nameCheckExport;
        public System.Windows.Forms.PictureBox closeBtn;
    }
}
