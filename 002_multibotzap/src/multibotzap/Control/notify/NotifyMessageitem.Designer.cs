namespace multibotzap.Control.notify
{
    partial class NotifyMessageitem
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.respostalbl = new System.Windows.Forms.Label();
            this.closeflow = new System.Windows.Forms.PictureBox();
            this.btnEmogiMessage = new System.Windows.Forms.Button();
            this.btnNameMessage = new System.Windows.Forms.Button();
            this.messageDirectText = new multibotzap.Grafics.CustomRichTextBoxPrimary();
            ((System.ComponentModel.ISupportInitialize)(this.closeflow)).BeginInit();
            this.SuspendLayout();
            // 
            // respostalbl
            // 
            this.respostalbl.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.respostalbl.ForeColor = System.Drawing.Color.White;
            this.respostalbl.Location = new System.Drawing.Point(3, 0);
            this.respostalbl.Name = "respostalbl";
            this.respostalbl.Size = new System.Drawing.Size(91, 26);
            this.respostalbl.TabIndex = 37;
            this.respostalbl.Text = "Mensagem";
            this.respostalbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // closeflow
            // 
            this.closeflow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.closeflow.Image = global::multibotzap.Properties.Resources.trash;
            this.closeflow.Location = new System.Drawing.Point(330, 5);
            this.closeflow.Margin = new System.Windows.Forms.Padding(5);
            this.closeflow.Name = "closeflow";
            this.closeflow.Size = new System.Drawing.Size(21, 24);
            this.closeflow.TabIndex = 36;
            this.closeflow.TabStop = false;
            this.closeflow.Click += new System.EventHandler(this.closeflow_Click);
            // 
            // btnEmogiMessage
            // 
            this.btnEmogiMessage.BackColor = System.Drawing.Color.Transparent;
            this.btnEmogiMessage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(31, 33, 40);
            this.btnEmogiMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEmogiMessage.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnEmogiMessage.ForeColor = System.Drawing.Color.White;
            this.btnEmogiMessage.Location = new System.Drawing.Point(251, 3);
            this.btnEmogiMessage.Name = "btnEmogiMessage";
            this.btnEmogiMessage.Size = new System.Drawing.Size(33, 30);
            this.btnEmogiMessage.TabIndex = 39;
            this.btnEmogiMessage.Text = "😀";
            this.btnEmogiMessage.UseVisualStyleBackColor = false;
            this.btnEmogiMessage.Click += new System.EventHandler(this.btnEmogi_Click);
            // 
            // btnNameMessage
            // 
            this.btnNameMessage.BackColor = System.Drawing.Color.Transparent;
            this.btnNameMessage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(31, 33, 40);
            this.btnNameMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNameMessage.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnNameMessage.ForeColor = System.Drawing.Color.White;
            this.btnNameMessage.Location = new System.Drawing.Point(186, 3);
            this.btnNameMessage.Name = "btnNameMessage";
            this.btnNameMessage.Size = new System.Drawing.Size(59, 30);
            this.btnNameMessage.TabIndex = 40;
            this.btnNameMessage.Text = "Nome";
            this.btnNameMessage.UseVisualStyleBackColor = false;
            this.btnNameMessage.Click += new System.EventHandler(this.btnNameMessage_Click);
            // 
            // messageDirectText
            // 
            this.messageDirectText.BackColor = System.Drawing.Color.FromArgb(24, 28, 38);
            this.messageDirectText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.messageDirectText.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.messageDirectText.ForeColor = System.Drawing.Color.FromArgb(220, 225, 235);
            this.messageDirectText.Location = new System.Drawing.Point(6, 37);
            this.messageDirectText.Name = "messageDirectText";
            this.messageDirectText.PlaceholderText = "Escreva a mensagem";
            this.messageDirectText.Size = new System.Drawing.Size(345, 158);
            this.messageDirectText.TabIndex = 38;
            this.messageDirectText.Text = "";
            // 
            // NotifyMessageitem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(131, 70, 200);
            this.Controls.Add(this.btnNameMessage);
            this.Controls.Add(this.btnEmogiMessage);
            this.Controls.Add(this.messageDirectText);
            this.Controls.Add(this.respostalbl);
            this.Controls.Add(this.closeflow);
            this.Name = "NotifyMessageitem";
            this.Size = new System.Drawing.Size(356, 209);
            this.Load += new System.EventHandler(this.Messageitem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.closeflow)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.PictureBox closeflow;
        private System.Windows.Forms.Label respostalbl;
        private Grafics.CustomRichTextBoxPrimary messageDirectText;
        private System.Windows.Forms.Button btnEmogiMessage;
        private System.Windows.Forms.Button btnNameMessage;
    }
}
