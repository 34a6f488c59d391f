namespace zalnoto.View
{
    partial class Splash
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Splash));
            this.panelController = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelController
            // 
            this.panelController.AutoSize = true;
            this.panelController.BackColor = System.Drawing.Color.Transparent;
            this.panelController.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelController.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelController.Location = new System.Drawing.Point(0, 0);
            this.panelController.Name = "panelController";
            this.panelController.Size = new System.Drawing.Size(582, 335);
            this.panelController.TabIndex = 0;
            // 
            // Splash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(18, 18, 20);
            this.BackgroundImage = null;
            this.ClientSize = new System.Drawing.Size(582, 335);
            this.Controls.Add(this.panelController);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Splash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Multibotzap";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Panel panelController;
    }
}
