namespace multibotzap.Control.sender
{
    partial class TPControlFrame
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
            this.panelListTemplates = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.addNewTemplate = new System.Windows.Forms.PictureBox();
            this.saveTemplates = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.addNewTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // panelListTemplates
            // 
            this.panelListTemplates.AutoScroll = true;
            this.panelListTemplates.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelListTemplates.BackColor = System.Drawing.Color.FromArgb(45, 54, 77);
            this.panelListTemplates.Location = new System.Drawing.Point(10, 64);
            this.panelListTemplates.Margin = new System.Windows.Forms.Padding(10);
            this.panelListTemplates.Name = "panelListTemplates";
            this.panelListTemplates.Size = new System.Drawing.Size(1000, 378);
            this.panelListTemplates.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Poppins ExtraBold", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(683, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(284, 37);
            this.label1.TabIndex = 4;
            this.label1.Text = "Adicionar novo template";
            // 
            // addNewTemplate
            // 
            this.addNewTemplate.BackgroundImage = global::multibotzap.Properties.Resources.addbrowser;
            this.addNewTemplate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.addNewTemplate.Location = new System.Drawing.Point(977, 17);
            this.addNewTemplate.Margin = new System.Windows.Forms.Padding(7);
            this.addNewTemplate.Name = "addNewTemplate";
            this.addNewTemplate.Size = new System.Drawing.Size(33, 37);
            this.addNewTemplate.TabIndex = 5;
            this.addNewTemplate.TabStop = false;
            this.addNewTemplate.Click += new System.EventHandler(this.addNewTemplate_Click);
            // 
            // saveTemplates
            // 
            this.saveTemplates.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.saveTemplates.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.saveTemplates.FlatAppearance.BorderSize = 0;
            this.saveTemplates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveTemplates.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold);
            this.saveTemplates.ForeColor = System.Drawing.Color.White;
            this.saveTemplates.Image = global::multibotzap.Properties.Resources.savezp1;
            this.saveTemplates.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveTemplates.Location = new System.Drawing.Point(894, 468);
            this.saveTemplates.Name = "saveTemplates";
            this.saveTemplates.Padding = new System.Windows.Forms.Padding(4);
            this.saveTemplates.Size = new System.Drawing.Size(116, 44);
            this.saveTemplates.TabIndex = 10;
            this.saveTemplates.Text = "SALVAR";
            this.saveTemplates.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.saveTemplates.UseVisualStyleBackColor = false;
            this.saveTemplates.Click += new System.EventHandler(this.saveTemplates_Click);
            // 
            // TPControlFrame
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(22, 20, 45);
            this.Controls.Add(this.saveTemplates);
            this.Controls.Add(this.addNewTemplate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelListTemplates);
            this.Name = "TPControlFrame";
            this.Size = new System.Drawing.Size(1020, 532);
            ((System.ComponentModel.ISupportInitialize)(this.addNewTemplate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox addNewTemplate;
        private System.Windows.Forms.Button saveTemplates;
        public System.Windows.Forms.FlowLayoutPanel panelListTemplates;
    }
}
