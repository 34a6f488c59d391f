namespace zalnoto.Control
{
    partial class BotEditor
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BotEditor));
            this.panelListMessages = new System.Windows.Forms.FlowLayoutPanel();
            this.addNewMessageBot = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.timerFormatFlow = new System.Windows.Forms.Timer(this.components);
            this.saveBotMensagens = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.addNewMessageBot)).BeginInit();
            this.SuspendLayout();
            // 
            // panelListMessages
            // 
            this.panelListMessages.AutoScroll = true;
            this.panelListMessages.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelListMessages.BackColor = System.Drawing.Color.Transparent;
            this.panelListMessages.Location = new System.Drawing.Point(12, 63);
            this.panelListMessages.Name = "panelListMessages";
            this.panelListMessages.Size = new System.Drawing.Size(960, 448);
            this.panelListMessages.TabIndex = 0;
            this.panelListMessages.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelListMessages_DragEnter);
            // 
            // addNewMessageBot
            // 
            this.addNewMessageBot.BackgroundImage = multibotzap.Properties.Resources.addbrowser;
            this.addNewMessageBot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.addNewMessageBot.Location = new System.Drawing.Point(939, 16);
            this.addNewMessageBot.Margin = new System.Windows.Forms.Padding(7);
            this.addNewMessageBot.Name = "addNewMessageBot";
            this.addNewMessageBot.Size = new System.Drawing.Size(33, 37);
            this.addNewMessageBot.TabIndex = 2;
            this.addNewMessageBot.TabStop = false;
            this.addNewMessageBot.Click += new System.EventHandler(this.addNewMessageBot_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Poppins ExtraBold", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(620, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(309, 37);
            this.label1.TabIndex = 3;
            this.label1.Text = "Adicionar nova mensagem";
            // 
            // timerFormatFlow
            // 
            this.timerFormatFlow.Tick += new System.EventHandler(this.timerFormatFlow_Tick);
            // 
            // saveBotMensagens
            // 
            this.saveBotMensagens.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.saveBotMensagens.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.saveBotMensagens.FlatAppearance.BorderSize = 0;
            this.saveBotMensagens.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveBotMensagens.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold);
            this.saveBotMensagens.ForeColor = System.Drawing.Color.White;
            this.saveBotMensagens.Image = multibotzap.Properties.Resources.savezp1;
            this.saveBotMensagens.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveBotMensagens.Location = new System.Drawing.Point(856, 517);
            this.saveBotMensagens.Name = "saveBotMensagens";
            this.saveBotMensagens.Padding = new System.Windows.Forms.Padding(4);
            this.saveBotMensagens.Size = new System.Drawing.Size(116, 44);
            this.saveBotMensagens.TabIndex = 9;
            this.saveBotMensagens.Text = "SALVAR";
            this.saveBotMensagens.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.saveBotMensagens.UseVisualStyleBackColor = false;
            this.saveBotMensagens.Click += new System.EventHandler(this.saveBotMensagens_Click);
            // 
            // BotEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(45, 54, 77);
            this.ClientSize = new System.Drawing.Size(984, 573);
            this.Controls.Add(this.saveBotMensagens);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.addNewMessageBot);
            this.Controls.Add(this.panelListMessages);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "BotEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mensagens";
            this.Load += new System.EventHandler(this.BotEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.addNewMessageBot)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel panelListMessages;
        private System.Windows.Forms.PictureBox addNewMessageBot;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timerFormatFlow;
        private System.Windows.Forms.Button saveBotMensagens;
    }
}
