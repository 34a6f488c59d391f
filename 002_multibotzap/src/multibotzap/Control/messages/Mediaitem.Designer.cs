namespace multibotzap.Control.messages
{
    partial class Mediaitem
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
            this.panelMediaLayout = new System.Windows.Forms.Panel();
            this.closeflow = new System.Windows.Forms.PictureBox();
            this.prevImageMedia = new zalnoto.Grafics.PictureRoundImage();
            this.checkSimulatorRecord = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbmedia = new System.Windows.Forms.ComboBox();
            this.panelMediaLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closeflow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prevImageMedia)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMediaLayout
            // 
            this.panelMediaLayout.AllowDrop = true;
            this.panelMediaLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.panelMediaLayout.Controls.Add(this.closeflow);
            this.panelMediaLayout.Controls.Add(this.prevImageMedia);
            this.panelMediaLayout.Controls.Add(this.checkSimulatorRecord);
            this.panelMediaLayout.Controls.Add(this.label1);
            this.panelMediaLayout.Controls.Add(this.cbmedia);
            this.panelMediaLayout.Location = new System.Drawing.Point(0, 0);
            this.panelMediaLayout.Margin = new System.Windows.Forms.Padding(0);
            this.panelMediaLayout.Name = "panelMediaLayout";
            this.panelMediaLayout.Size = new System.Drawing.Size(156, 209);
            this.panelMediaLayout.TabIndex = 18;
            this.panelMediaLayout.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelMediaLayout_DragDrop);
            this.panelMediaLayout.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelMediaLayout_DragEnter);
            // 
            // closeflow
            // 
            this.closeflow.BackgroundImage = multibotzap.Properties.Resources.trash;
            this.closeflow.Location = new System.Drawing.Point(130, 5);
            this.closeflow.Margin = new System.Windows.Forms.Padding(5);
            this.closeflow.Name = "closeflow";
            this.closeflow.Size = new System.Drawing.Size(21, 24);
            this.closeflow.TabIndex = 31;
            this.closeflow.TabStop = false;
            this.closeflow.Click += new System.EventHandler(this.closeflow_Click);
            // 
            // prevImageMedia
            // 
            this.prevImageMedia.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.prevImageMedia.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.prevImageMedia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.prevImageMedia.Location = new System.Drawing.Point(34, 42);
            this.prevImageMedia.Margin = new System.Windows.Forms.Padding(32, 14, 32, 14);
            this.prevImageMedia.Name = "prevImageMedia";
            this.prevImageMedia.Size = new System.Drawing.Size(90, 90);
            this.prevImageMedia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.prevImageMedia.TabIndex = 0;
            this.prevImageMedia.TabStop = false;
            // 
            // checkSimulatorRecord
            // 
            this.checkSimulatorRecord.AutoSize = true;
            this.checkSimulatorRecord.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkSimulatorRecord.ForeColor = System.Drawing.Color.White;
            this.checkSimulatorRecord.Location = new System.Drawing.Point(9, 170);
            this.checkSimulatorRecord.Margin = new System.Windows.Forms.Padding(9, 5, 9, 5);
            this.checkSimulatorRecord.Name = "checkSimulatorRecord";
            this.checkSimulatorRecord.Size = new System.Drawing.Size(137, 17);
            this.checkSimulatorRecord.TabIndex = 16;
            this.checkSimulatorRecord.Text = "Simular (Gravando)";
            this.checkSimulatorRecord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkSimulatorRecord.UseVisualStyleBackColor = true;
            this.checkSimulatorRecord.Visible = false;
            this.checkSimulatorRecord.CheckedChanged += new System.EventHandler(this.checkSimulatorRecord_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(49, 0, 49, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(156, 28);
            this.label1.TabIndex = 7;
            this.label1.Text = "Midia";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbmedia
            // 
            this.cbmedia.BackColor = System.Drawing.Color.White;
            this.cbmedia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbmedia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbmedia.FormattingEnabled = true;
            this.cbmedia.Location = new System.Drawing.Point(32, 139);
            this.cbmedia.Name = "cbmedia";
            this.cbmedia.Size = new System.Drawing.Size(90, 23);
            this.cbmedia.TabIndex = 10;
            this.cbmedia.SelectedIndexChanged += new System.EventHandler(this.cbmedia_SelectedIndexChanged);
            // 
            // Mediaitem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelMediaLayout);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Name = "Mediaitem";
            this.Size = new System.Drawing.Size(156, 209);
            this.panelMediaLayout.ResumeLayout(false);
            this.panelMediaLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closeflow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prevImageMedia)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelMediaLayout;
        private zalnoto.Grafics.PictureRoundImage prevImageMedia;
        private System.Windows.Forms.CheckBox checkSimulatorRecord;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbmedia;
        private System.Windows.Forms.PictureBox closeflow;
    }
}
