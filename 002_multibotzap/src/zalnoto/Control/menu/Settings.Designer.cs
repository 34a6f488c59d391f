namespace zalnoto.Control.menu
{
    partial class Settings
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel mainContainer;
        private multibotzap.Control.menu.cards.MessageCard messageCard1;
        private multibotzap.Control.menu.cards.NotificationCard notificationCard1;
        private multibotzap.Control.menu.cards.ExperimentalCard experimentalCard1;
        private multibotzap.Control.menu.cards.GptCard gptCard1;
        private multibotzap.Control.menu.cards.WebhookCard webhookCard1;
        private multibotzap.Control.menu.cards.UpdateCard updateCard1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.mainContainer = new System.Windows.Forms.Panel();
            this.updateCard1 = new multibotzap.Control.menu.cards.UpdateCard();
            this.webhookCard1 = new multibotzap.Control.menu.cards.WebhookCard();
            this.gptCard1 = new multibotzap.Control.menu.cards.GptCard();
            this.experimentalCard1 = new multibotzap.Control.menu.cards.ExperimentalCard();
            this.notificationCard1 = new multibotzap.Control.menu.cards.NotificationCard();
            this.messageCard1 = new multibotzap.Control.menu.cards.MessageCard();
            this.mainContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainContainer
            // 
            this.mainContainer.AutoScroll = true;
            this.mainContainer.BackColor = System.Drawing.Color.FromArgb(18, 18, 20);
            this.mainContainer.Controls.Add(this.updateCard1);
            this.mainContainer.Controls.Add(this.webhookCard1);
            this.mainContainer.Controls.Add(this.gptCard1);
            this.mainContainer.Controls.Add(this.experimentalCard1);
            this.mainContainer.Controls.Add(this.notificationCard1);
            this.mainContainer.Controls.Add(this.messageCard1);
            this.mainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainContainer.Location = new System.Drawing.Point(0, 0);
            this.mainContainer.Name = "mainContainer";
            this.mainContainer.Padding = new System.Windows.Forms.Padding(20, 16, 20, 16);
            this.mainContainer.Size = new System.Drawing.Size(1099, 614);
            this.mainContainer.TabIndex = 0;
            // 
            // updateCard1
            // 
            this.updateCard1.BackColor = System.Drawing.Color.FromArgb(28, 28, 32);
            this.updateCard1.Location = new System.Drawing.Point(559, 287);
            this.updateCard1.Name = "updateCard1";
            this.updateCard1.Size = new System.Drawing.Size(530, 200);
            this.updateCard1.TabIndex = 5;
            // 
            // webhookCard1
            // 
            this.webhookCard1.BackColor = System.Drawing.Color.FromArgb(28, 28, 32);
            this.webhookCard1.Location = new System.Drawing.Point(559, 153);
            this.webhookCard1.Name = "webhookCard1";
            this.webhookCard1.Size = new System.Drawing.Size(530, 128);
            this.webhookCard1.TabIndex = 4;
            // 
            // gptCard1
            // 
            this.gptCard1.BackColor = System.Drawing.Color.FromArgb(28, 28, 32);
            this.gptCard1.Location = new System.Drawing.Point(559, 19);
            this.gptCard1.Name = "gptCard1";
            this.gptCard1.Size = new System.Drawing.Size(530, 128);
            this.gptCard1.TabIndex = 3;
            // 
            // experimentalCard1
            // 
            this.experimentalCard1.BackColor = System.Drawing.Color.FromArgb(28, 28, 32);
            this.experimentalCard1.Location = new System.Drawing.Point(23, 421);
            this.experimentalCard1.Name = "experimentalCard1";
            this.experimentalCard1.Size = new System.Drawing.Size(530, 110);
            this.experimentalCard1.TabIndex = 2;
            // 
            // notificationCard1
            // 
            this.notificationCard1.BackColor = System.Drawing.Color.FromArgb(28, 28, 32);
            this.notificationCard1.Location = new System.Drawing.Point(23, 305);
            this.notificationCard1.Name = "notificationCard1";
            this.notificationCard1.Size = new System.Drawing.Size(530, 110);
            this.notificationCard1.TabIndex = 1;
            // 
            // messageCard1
            // 
            this.messageCard1.BackColor = System.Drawing.Color.FromArgb(28, 28, 32);
            this.messageCard1.Location = new System.Drawing.Point(23, 19);
            this.messageCard1.Name = "messageCard1";
            this.messageCard1.Size = new System.Drawing.Size(530, 280);
            this.messageCard1.TabIndex = 0;
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(18, 18, 20);
            this.Controls.Add(this.mainContainer);
            this.Name = "Settings";
            this.Size = new System.Drawing.Size(1099, 614);
            this.Load += new System.EventHandler(this.Settings_Load);
            this.mainContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
