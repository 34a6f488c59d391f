namespace multibotzap.Control
{
    partial class TemplateControl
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
            this.mainPanel = new System.Windows.Forms.Panel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.flowMessages = new System.Windows.Forms.FlowLayoutPanel();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.actionsPanel = new System.Windows.Forms.Panel();
            this.removeTemplate = new System.Windows.Forms.PictureBox();
            this.separatorLine2 = new System.Windows.Forms.Panel();
            this.btnaddmedia = new System.Windows.Forms.PictureBox();
            this.btnaddmessage = new System.Windows.Forms.PictureBox();
            this.separatorLine1 = new System.Windows.Forms.Panel();
            this.btnaddhours = new System.Windows.Forms.PictureBox();
            this.btnaddchatgpt = new System.Windows.Forms.PictureBox();
            this.btnaddwebhook = new System.Windows.Forms.PictureBox();
            this.btnaddbutton = new System.Windows.Forms.PictureBox();
            this.titlePanel = new System.Windows.Forms.Panel();
            this.templateTitle = new multibotzap.Grafics.CustomRichTextBoxPrimary();
            this.labelTitle = new System.Windows.Forms.Label();
            this.mainPanel.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.actionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.removeTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddmedia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddmessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddhours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddchatgpt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddwebhook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddbutton)).BeginInit();
            this.titlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.FromArgb(20, 25, 35);
            this.mainPanel.Controls.Add(this.contentPanel);
            this.mainPanel.Controls.Add(this.headerPanel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Padding = new System.Windows.Forms.Padding(1);
            this.mainPanel.Size = new System.Drawing.Size(970, 300);
            this.mainPanel.TabIndex = 31;
            // 
            // contentPanel
            // 
            this.contentPanel.BackColor = System.Drawing.Color.FromArgb(28, 32, 42);
            this.contentPanel.Controls.Add(this.flowMessages);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(1, 71);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Padding = new System.Windows.Forms.Padding(15, 10, 15, 15);
            this.contentPanel.Size = new System.Drawing.Size(968, 228);
            this.contentPanel.TabIndex = 1;
            // 
            // flowMessages
            // 
            this.flowMessages.AutoScroll = true;
            this.flowMessages.BackColor = System.Drawing.Color.FromArgb(22, 26, 36);
            this.flowMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowMessages.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowMessages.Location = new System.Drawing.Point(15, 10);
            this.flowMessages.Name = "flowMessages";
            this.flowMessages.Padding = new System.Windows.Forms.Padding(10);
            this.flowMessages.Size = new System.Drawing.Size(938, 203);
            this.flowMessages.TabIndex = 32;
            this.flowMessages.WrapContents = false;
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.FromArgb(32, 36, 48);
            this.headerPanel.Controls.Add(this.actionsPanel);
            this.headerPanel.Controls.Add(this.titlePanel);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(1, 1);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(968, 70);
            this.headerPanel.TabIndex = 0;
            // 
            // actionsPanel
            // 
            this.actionsPanel.Controls.Add(this.removeTemplate);
            this.actionsPanel.Controls.Add(this.separatorLine2);
            this.actionsPanel.Controls.Add(this.btnaddmedia);
            this.actionsPanel.Controls.Add(this.btnaddmessage);
            this.actionsPanel.Controls.Add(this.separatorLine1);
            this.actionsPanel.Controls.Add(this.btnaddhours);
            this.actionsPanel.Controls.Add(this.btnaddchatgpt);
            this.actionsPanel.Controls.Add(this.btnaddwebhook);
            this.actionsPanel.Controls.Add(this.btnaddbutton);
            this.actionsPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.actionsPanel.Location = new System.Drawing.Point(450, 0);
            this.actionsPanel.Name = "actionsPanel";
            this.actionsPanel.Padding = new System.Windows.Forms.Padding(0, 15, 15, 15);
            this.actionsPanel.Size = new System.Drawing.Size(518, 70);
            this.actionsPanel.TabIndex = 1;
            // 
            // removeTemplate
            // 
            this.removeTemplate.BackColor = System.Drawing.Color.Transparent;
            this.removeTemplate.BackgroundImage = multibotzap.Properties.Resources.trashzp1;
            this.removeTemplate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.removeTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.removeTemplate.Location = new System.Drawing.Point(458, 17);
            this.removeTemplate.Name = "removeTemplate";
            this.removeTemplate.Size = new System.Drawing.Size(36, 36);
            this.removeTemplate.TabIndex = 44;
            this.removeTemplate.TabStop = false;
            this.removeTemplate.Click += new System.EventHandler(this.removeTemplate_Click);
            this.removeTemplate.MouseEnter += new System.EventHandler(this.OnButtonMouseEnter);
            this.removeTemplate.MouseLeave += new System.EventHandler(this.OnButtonMouseLeave);
            // 
            // separatorLine2
            // 
            this.separatorLine2.BackColor = System.Drawing.Color.FromArgb(45, 50, 65);
            this.separatorLine2.Location = new System.Drawing.Point(436, 20);
            this.separatorLine2.Name = "separatorLine2";
            this.separatorLine2.Size = new System.Drawing.Size(1, 30);
            this.separatorLine2.TabIndex = 43;
            // 
            // btnaddmedia
            // 
            this.btnaddmedia.BackgroundImage = multibotzap.Properties.Resources.video_message;
            this.btnaddmedia.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnaddmedia.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnaddmedia.Location = new System.Drawing.Point(386, 17);
            this.btnaddmedia.Name = "btnaddmedia";
            this.btnaddmedia.Size = new System.Drawing.Size(36, 36);
            this.btnaddmedia.TabIndex = 42;
            this.btnaddmedia.TabStop = false;
            this.btnaddmedia.Click += new System.EventHandler(this.btnaddmedia_Click);
            this.btnaddmedia.MouseEnter += new System.EventHandler(this.OnButtonMouseEnter);
            this.btnaddmedia.MouseLeave += new System.EventHandler(this.OnButtonMouseLeave);
            // 
            // btnaddmessage
            // 
            this.btnaddmessage.BackgroundImage = multibotzap.Properties.Resources.texto_message;
            this.btnaddmessage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnaddmessage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnaddmessage.Location = new System.Drawing.Point(338, 17);
            this.btnaddmessage.Name = "btnaddmessage";
            this.btnaddmessage.Size = new System.Drawing.Size(36, 36);
            this.btnaddmessage.TabIndex = 41;
            this.btnaddmessage.TabStop = false;
            this.btnaddmessage.Click += new System.EventHandler(this.btnaddmessage_Click);
            this.btnaddmessage.MouseEnter += new System.EventHandler(this.OnButtonMouseEnter);
            this.btnaddmessage.MouseLeave += new System.EventHandler(this.OnButtonMouseLeave);
            // 
            // separatorLine1
            // 
            this.separatorLine1.BackColor = System.Drawing.Color.FromArgb(45, 50, 65);
            this.separatorLine1.Location = new System.Drawing.Point(316, 20);
            this.separatorLine1.Name = "separatorLine1";
            this.separatorLine1.Size = new System.Drawing.Size(1, 30);
            this.separatorLine1.TabIndex = 40;
            // 
            // btnaddhours
            // 
            this.btnaddhours.BackgroundImage = multibotzap.Properties.Resources.zpdelay1;
            this.btnaddhours.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnaddhours.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnaddhours.Location = new System.Drawing.Point(266, 17);
            this.btnaddhours.Name = "btnaddhours";
            this.btnaddhours.Size = new System.Drawing.Size(36, 36);
            this.btnaddhours.TabIndex = 39;
            this.btnaddhours.TabStop = false;
            this.btnaddhours.Click += new System.EventHandler(this.btnaddhours_Click);
            this.btnaddhours.MouseEnter += new System.EventHandler(this.OnButtonMouseEnter);
            this.btnaddhours.MouseLeave += new System.EventHandler(this.OnButtonMouseLeave);
            // 
            // btnaddchatgpt
            // 
            this.btnaddchatgpt.BackgroundImage = multibotzap.Properties.Resources.chatgpt_round;
            this.btnaddchatgpt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnaddchatgpt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnaddchatgpt.Location = new System.Drawing.Point(218, 17);
            this.btnaddchatgpt.Name = "btnaddchatgpt";
            this.btnaddchatgpt.Size = new System.Drawing.Size(36, 36);
            this.btnaddchatgpt.TabIndex = 38;
            this.btnaddchatgpt.TabStop = false;
            this.btnaddchatgpt.Click += new System.EventHandler(this.btnaddchatgpt_Click);
            this.btnaddchatgpt.MouseEnter += new System.EventHandler(this.OnButtonMouseEnter);
            this.btnaddchatgpt.MouseLeave += new System.EventHandler(this.OnButtonMouseLeave);
            // 
            // btnaddwebhook
            // 
            this.btnaddwebhook.BackgroundImage = multibotzap.Properties.Resources.btnapiwb;
            this.btnaddwebhook.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnaddwebhook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnaddwebhook.Location = new System.Drawing.Point(170, 17);
            this.btnaddwebhook.Name = "btnaddwebhook";
            this.btnaddwebhook.Size = new System.Drawing.Size(36, 36);
            this.btnaddwebhook.TabIndex = 37;
            this.btnaddwebhook.TabStop = false;
            this.btnaddwebhook.Click += new System.EventHandler(this.btnaddwebhook_Click);
            this.btnaddwebhook.MouseEnter += new System.EventHandler(this.OnButtonMouseEnter);
            this.btnaddwebhook.MouseLeave += new System.EventHandler(this.OnButtonMouseLeave);
            // 
            // btnaddbutton
            // 
            this.btnaddbutton.BackgroundImage = multibotzap.Properties.Resources.button_message;
            this.btnaddbutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnaddbutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnaddbutton.Location = new System.Drawing.Point(122, 17);
            this.btnaddbutton.Name = "btnaddbutton";
            this.btnaddbutton.Size = new System.Drawing.Size(36, 36);
            this.btnaddbutton.TabIndex = 36;
            this.btnaddbutton.TabStop = false;
            this.btnaddbutton.Visible = false;
            this.btnaddbutton.MouseEnter += new System.EventHandler(this.OnButtonMouseEnter);
            this.btnaddbutton.MouseLeave += new System.EventHandler(this.OnButtonMouseLeave);
            // 
            // titlePanel
            // 
            this.titlePanel.Controls.Add(this.templateTitle);
            this.titlePanel.Controls.Add(this.labelTitle);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.titlePanel.Location = new System.Drawing.Point(0, 0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Padding = new System.Windows.Forms.Padding(20, 15, 10, 15);
            this.titlePanel.Size = new System.Drawing.Size(444, 70);
            this.titlePanel.TabIndex = 0;
            // 
            // templateTitle
            // 
            this.templateTitle.BackColor = System.Drawing.Color.FromArgb(24, 28, 38);
            this.templateTitle.BorderColor = System.Drawing.Color.FromArgb(45, 50, 65);
            this.templateTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.templateTitle.DetectUrls = false;
            this.templateTitle.Enabled = false;
            this.templateTitle.FocusBorderColor = System.Drawing.Color.FromArgb(59, 130, 246);
            this.templateTitle.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.templateTitle.ForeColor = System.Drawing.Color.FromArgb(220, 225, 235);
            this.templateTitle.Location = new System.Drawing.Point(97, 15);
            this.templateTitle.Margin = new System.Windows.Forms.Padding(0);
            this.templateTitle.MinimumSize = new System.Drawing.Size(100, 40);
            this.templateTitle.Name = "templateTitle";
            this.templateTitle.PlaceholderColor = System.Drawing.Color.FromArgb(108, 117, 135);
            this.templateTitle.PlaceholderText = "Digite o título do template...";
            this.templateTitle.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.templateTitle.Size = new System.Drawing.Size(330, 40);
            this.templateTitle.TabIndex = 39;
            this.templateTitle.Text = "";
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(185, 195, 210);
            this.labelTitle.Location = new System.Drawing.Point(25, 25);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(52, 20);
            this.labelTitle.TabIndex = 38;
            this.labelTitle.Text = "Título:";
            // 
            // TemplateControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(18, 22, 32);
            this.Controls.Add(this.mainPanel);
            this.Name = "TemplateControl";
            this.Size = new System.Drawing.Size(970, 300);
            this.mainPanel.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.headerPanel.ResumeLayout(false);
            this.actionsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.removeTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddmedia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddmessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddhours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddchatgpt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddwebhook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddbutton)).EndInit();
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel contentPanel;
        public System.Windows.Forms.FlowLayoutPanel flowMessages;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Panel actionsPanel;
        private System.Windows.Forms.PictureBox removeTemplate;
        private System.Windows.Forms.Panel separatorLine2;
        private System.Windows.Forms.PictureBox btnaddmedia;
        private System.Windows.Forms.PictureBox btnaddmessage;
        private System.Windows.Forms.Panel separatorLine1;
        private System.Windows.Forms.PictureBox btnaddhours;
        private System.Windows.Forms.PictureBox btnaddchatgpt;
        private System.Windows.Forms.PictureBox btnaddwebhook;
        private System.Windows.Forms.PictureBox btnaddbutton;
        private System.Windows.Forms.Panel titlePanel;
        private multibotzap.Grafics.CustomRichTextBoxPrimary templateTitle;
        private System.Windows.Forms.Label labelTitle;
    }
}
