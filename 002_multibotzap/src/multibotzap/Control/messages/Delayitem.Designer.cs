namespace multibotzap.Control.messages
{
	partial class Delayitem
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox closeflow;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblHours;
		private System.Windows.Forms.Label lblMinutes;
		private System.Windows.Forms.Label lblSeconds;
		public System.Windows.Forms.NumericUpDown numHours;
		public System.Windows.Forms.NumericUpDown numMinutes;
		public System.Windows.Forms.NumericUpDown numSeconds;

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
			this.lblHours = new System.Windows.Forms.Label();
			this.lblMinutes = new System.Windows.Forms.Label();
			this.lblSeconds = new System.Windows.Forms.Label();
			this.numHours = new System.Windows.Forms.NumericUpDown();
			this.numMinutes = new System.Windows.Forms.NumericUpDown();
			this.numSeconds = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.closeflow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numHours)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinutes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSeconds)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = multibotzap.Properties.Resources.zpdelay1;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBox1.Location = new System.Drawing.Point(43, 31);
			this.pictureBox1.Margin = new System.Windows.Forms.Padding(43, 3, 43, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(84, 60);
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
			this.label1.Text = "Delay";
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
			this.groupBox1.Controls.Add(this.lblHours);
			this.groupBox1.Controls.Add(this.numHours);
			this.groupBox1.Controls.Add(this.lblMinutes);
			this.groupBox1.Controls.Add(this.numMinutes);
			this.groupBox1.Controls.Add(this.lblSeconds);
			this.groupBox1.Controls.Add(this.numSeconds);
			this.groupBox1.ForeColor = System.Drawing.Color.White;
			this.groupBox1.Location = new System.Drawing.Point(6, 97);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(159, 106);
			this.groupBox1.TabIndex = 60;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Tempo de espera";
			// 
			// lblHours
			// 
			this.lblHours.Location = new System.Drawing.Point(6, 20);
			this.lblHours.Name = "lblHours";
			this.lblHours.Size = new System.Drawing.Size(70, 23);
			this.lblHours.TabIndex = 0;
			this.lblHours.Text = "Horas";
			this.lblHours.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numHours
			// 
			this.numHours.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.numHours.Location = new System.Drawing.Point(80, 20);
			this.numHours.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
			this.numHours.Name = "numHours";
			this.numHours.Size = new System.Drawing.Size(70, 21);
			this.numHours.TabIndex = 1;
			// 
			// lblMinutes
			// 
			this.lblMinutes.Location = new System.Drawing.Point(6, 48);
			this.lblMinutes.Name = "lblMinutes";
			this.lblMinutes.Size = new System.Drawing.Size(70, 23);
			this.lblMinutes.TabIndex = 2;
			this.lblMinutes.Text = "Minutos";
			this.lblMinutes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numMinutes
			// 
			this.numMinutes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.numMinutes.Location = new System.Drawing.Point(80, 48);
			this.numMinutes.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.numMinutes.Name = "numMinutes";
			this.numMinutes.Size = new System.Drawing.Size(70, 21);
			this.numMinutes.TabIndex = 3;
			// 
			// lblSeconds
			// 
			this.lblSeconds.Location = new System.Drawing.Point(6, 76);
			this.lblSeconds.Name = "lblSeconds";
			this.lblSeconds.Size = new System.Drawing.Size(70, 23);
			this.lblSeconds.TabIndex = 4;
			this.lblSeconds.Text = "Segundos";
			this.lblSeconds.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numSeconds
			// 
			this.numSeconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.numSeconds.Location = new System.Drawing.Point(80, 76);
			this.numSeconds.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.numSeconds.Name = "numSeconds";
			this.numSeconds.Size = new System.Drawing.Size(70, 21);
			this.numSeconds.TabIndex = 5;
			// 
			// Delayitem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.closeflow);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "Delayitem";
			this.Size = new System.Drawing.Size(170, 209);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.closeflow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numHours)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinutes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSeconds)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
