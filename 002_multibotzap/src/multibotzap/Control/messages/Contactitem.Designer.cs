namespace multibotzap.Control.messages
{
	partial class Contactitem
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox closeflow;
		private System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.ComboBox cbActionContactSelect;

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
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.closeflow = new System.Windows.Forms.PictureBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cbActionContactSelect = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.closeflow)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = multibotzap.Properties.Resources.profileitem_;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBox1.Location = new System.Drawing.Point(43, 55);
			this.pictureBox1.Margin = new System.Windows.Forms.Padding(43, 3, 43, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(84, 65);
			this.pictureBox1.TabIndex = 34;
			this.pictureBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(2, 0);
			this.label1.Margin = new System.Windows.Forms.Padding(49, 0, 49, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(168, 28);
			this.label1.TabIndex = 35;
			this.label1.Text = "Contato";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// closeflow
			// 
			this.closeflow.BackgroundImage = multibotzap.Properties.Resources.trash;
			this.closeflow.Location = new System.Drawing.Point(144, 5);
			this.closeflow.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.closeflow.Name = "closeflow";
			this.closeflow.Size = new System.Drawing.Size(21, 24);
			this.closeflow.TabIndex = 36;
			this.closeflow.TabStop = false;
			this.closeflow.Click += new System.EventHandler(this.closeflow_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cbActionContactSelect);
			this.groupBox1.ForeColor = System.Drawing.Color.White;
			this.groupBox1.Location = new System.Drawing.Point(6, 149);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(159, 54);
			this.groupBox1.TabIndex = 60;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Resposta do robô";
			// 
			// cbActionContactSelect
			// 
			this.cbActionContactSelect.BackColor = System.Drawing.Color.White;
			this.cbActionContactSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbActionContactSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbActionContactSelect.FormattingEnabled = true;
			this.cbActionContactSelect.Items.AddRange(new object[] {
            "ATIVAR",
            "DESATIVAR"});
			this.cbActionContactSelect.Location = new System.Drawing.Point(5, 18);
			this.cbActionContactSelect.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.cbActionContactSelect.Name = "cbActionContactSelect";
			this.cbActionContactSelect.Size = new System.Drawing.Size(149, 23);
			this.cbActionContactSelect.TabIndex = 43;
			// 
			// Contactitem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.closeflow);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "Contactitem";
			this.Size = new System.Drawing.Size(170, 209);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.closeflow)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
