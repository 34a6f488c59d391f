using System.Drawing;
using System.Windows.Forms;
namespace zalnoto.Control
{
    partial class LicenseControl
    {
        private System.ComponentModel.IContainer components = null;
        
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel cardPanel;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Panel iconPanel;
        private System.Windows.Forms.Panel inputPanel;
        
        private System.Windows.Forms.PictureBox lockIcon;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.TextBox keyText;
        private System.Windows.Forms.Button btnPassPaste;
        private System.Windows.Forms.Button activebtn;
        private System.Windows.Forms.PictureBox closelic;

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
            this.mainPanel = new System.Windows.Forms.Panel();
            this.cardPanel = new System.Windows.Forms.Panel();
            this.inputPanel = new System.Windows.Forms.Panel();
            this.keyText = new System.Windows.Forms.TextBox();
            this.btnPassPaste = new System.Windows.Forms.Button();
            this.activebtn = new System.Windows.Forms.Button();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.titleLabel = new System.Windows.Forms.Label();
            this.iconPanel = new System.Windows.Forms.Panel();
            this.lockIcon = new System.Windows.Forms.PictureBox();
            this.closelic = new System.Windows.Forms.PictureBox();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.mainPanel.SuspendLayout();
            this.cardPanel.SuspendLayout();
            this.inputPanel.SuspendLayout();
            this.iconPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lockIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closelic)).BeginInit();
            this.headerPanel.SuspendLayout();
            this.SuspendLayout();
            
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.FromArgb(18, 18, 20);
            this.mainPanel.Controls.Add(this.cardPanel);
            this.mainPanel.Controls.Add(this.headerPanel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Padding = new System.Windows.Forms.Padding(20);
            this.mainPanel.Size = new System.Drawing.Size(582, 335);
            this.mainPanel.TabIndex = 0;
            
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.Transparent;
            this.headerPanel.Controls.Add(this.closelic);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(20, 20);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(542, 35);
            this.headerPanel.TabIndex = 1;
            
            // 
            // closelic
            // 
            this.closelic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closelic.BackColor = System.Drawing.Color.FromArgb(28, 28, 32);
            this.closelic.BackgroundImage = global::multibotzap.Properties.Resources.closeflow;
            this.closelic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.closelic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closelic.Location = new System.Drawing.Point(507, 0);
            this.closelic.Name = "closelic";
            this.closelic.Size = new System.Drawing.Size(35, 35);
            this.closelic.TabIndex = 10;
            this.closelic.TabStop = false;
            this.closelic.Click += new System.EventHandler(this.closelic_Click);
            this.closelic.MouseEnter += (s, e) => { this.closelic.BackColor = System.Drawing.Color.FromArgb(255, 102, 0); };
            this.closelic.MouseLeave += (s, e) => { this.closelic.BackColor = System.Drawing.Color.FromArgb(28, 28, 32); };
            
            // 
            // cardPanel
            // 
            this.cardPanel.BackColor = System.Drawing.Color.FromArgb(28, 28, 32);
            this.cardPanel.Controls.Add(this.iconPanel);
            this.cardPanel.Controls.Add(this.titleLabel);
            this.cardPanel.Controls.Add(this.descriptionLabel);
            this.cardPanel.Controls.Add(this.inputPanel);
            this.cardPanel.Controls.Add(this.activebtn);
            this.cardPanel.Location = new System.Drawing.Point(20, 65);
            this.cardPanel.Name = "cardPanel";
            this.cardPanel.Size = new System.Drawing.Size(542, 250);
            this.cardPanel.TabIndex = 0;
            this.cardPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.CardPanel_Paint);
            
            // 
            // iconPanel
            // 
            this.iconPanel.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.iconPanel.Controls.Add(this.lockIcon);
            this.iconPanel.Location = new System.Drawing.Point(241, 20);
            this.iconPanel.Name = "iconPanel";
            this.iconPanel.Size = new System.Drawing.Size(60, 60);
            this.iconPanel.TabIndex = 0;
            this.iconPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.IconPanel_Paint);
            
            // 
            // lockIcon
            // 
            this.lockIcon.BackColor = System.Drawing.Color.Transparent;
            this.lockIcon.Image = global::multibotzap.Properties.Resources.lock_icon;
            this.lockIcon.Location = new System.Drawing.Point(15, 15);
            this.lockIcon.Name = "lockIcon";
            this.lockIcon.Size = new System.Drawing.Size(30, 30);
            this.lockIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.lockIcon.TabIndex = 0;
            this.lockIcon.TabStop = false;
            
            // 
            // titleLabel
            // 
            this.titleLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 18F, System.Drawing.FontStyle.Bold);
            this.titleLabel.ForeColor = System.Drawing.Color.White;
            this.titleLabel.Location = new System.Drawing.Point(30, 90);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(482, 35);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.Text = "Ativação de Licença";
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.descriptionLabel.ForeColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.descriptionLabel.Location = new System.Drawing.Point(30, 125);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(482, 20);
            this.descriptionLabel.TabIndex = 2;
            this.descriptionLabel.Text = "Insira sua chave de licença para ativar o produto";
            this.descriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            
            // 
            // inputPanel
            // 
            this.inputPanel.BackColor = System.Drawing.Color.FromArgb(38, 38, 42);
            this.inputPanel.Controls.Add(this.keyText);
            this.inputPanel.Controls.Add(this.btnPassPaste);
            this.inputPanel.Location = new System.Drawing.Point(71, 155);
            this.inputPanel.Name = "inputPanel";
            this.inputPanel.Size = new System.Drawing.Size(400, 40);
            this.inputPanel.TabIndex = 3;
            this.inputPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.InputPanel_Paint);
            
            // 
            // keyText
            // 
            this.keyText.BackColor = System.Drawing.Color.FromArgb(38, 38, 42);
            this.keyText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.keyText.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.keyText.ForeColor = System.Drawing.Color.White;
            this.keyText.Location = new System.Drawing.Point(15, 10);
            this.keyText.Name = "keyText";
            this.keyText.Size = new System.Drawing.Size(307, 20);
            this.keyText.TabIndex = 0;
            this.keyText.Text = "";
            
            // 
            // btnPassPaste
            // 
            this.btnPassPaste.BackColor = System.Drawing.Color.FromArgb(48, 48, 52);
            this.btnPassPaste.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPassPaste.FlatAppearance.BorderSize = 0;
            this.btnPassPaste.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPassPaste.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnPassPaste.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.btnPassPaste.Image = global::multibotzap.Properties.Resources.copy_;
            this.btnPassPaste.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPassPaste.Location = new System.Drawing.Point(327, 5);
            this.btnPassPaste.Name = "btnPassPaste";
            this.btnPassPaste.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnPassPaste.Size = new System.Drawing.Size(68, 30);
            this.btnPassPaste.TabIndex = 1;
            this.btnPassPaste.Text = "Colar";
            this.btnPassPaste.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPassPaste.UseVisualStyleBackColor = false;
            this.btnPassPaste.Click += new System.EventHandler(this.btnPassPaste_Click);
            this.btnPassPaste.MouseEnter += (s, e) => { this.btnPassPaste.BackColor = System.Drawing.Color.FromArgb(58, 58, 62); };
            this.btnPassPaste.MouseLeave += (s, e) => { this.btnPassPaste.BackColor = System.Drawing.Color.FromArgb(48, 48, 52); };
            
            // 
            // activebtn
            // 
            this.activebtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.activebtn.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.activebtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.activebtn.FlatAppearance.BorderSize = 0;
            this.activebtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.activebtn.Font = new System.Drawing.Font("Segoe UI Semibold", 10.5F, System.Drawing.FontStyle.Bold);
            this.activebtn.ForeColor = System.Drawing.Color.White;
            this.activebtn.Location = new System.Drawing.Point(196, 205);
            this.activebtn.Name = "activebtn";
            this.activebtn.Size = new System.Drawing.Size(150, 40);
            this.activebtn.TabIndex = 4;
            this.activebtn.Text = "ATIVAR LICENÇA";
            this.activebtn.UseVisualStyleBackColor = false;
            this.activebtn.Click += new System.EventHandler(this.activebtn_Click);
            this.activebtn.Paint += new System.Windows.Forms.PaintEventHandler(this.ActiveBtn_Paint);
            this.activebtn.MouseEnter += (s, e) => { this.activebtn.BackColor = System.Drawing.Color.FromArgb(255, 122, 30); };
            this.activebtn.MouseLeave += (s, e) => { this.activebtn.BackColor = System.Drawing.Color.FromArgb(255, 102, 0); };
            
            // 
            // LicenseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(18, 18, 20);
            this.Controls.Add(this.mainPanel);
            this.Name = "LicenseControl";
            this.Size = new System.Drawing.Size(582, 335);
            this.Load += new System.EventHandler(this.LicenseControl_Load);
            this.mainPanel.ResumeLayout(false);
            this.cardPanel.ResumeLayout(false);
            this.inputPanel.ResumeLayout(false);
            this.inputPanel.PerformLayout();
            this.iconPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lockIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closelic)).EndInit();
            this.headerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
