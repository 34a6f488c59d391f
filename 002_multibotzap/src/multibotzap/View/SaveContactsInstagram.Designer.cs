namespace multibotzap.View
{
    partial class SaveContactsInstagram
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.PictureBox closeBtn;
        private multibotzap.Grafics.CustomRichTextBox customNameText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button saveCustomName;

        public SaveContactsInstagram()
        {
            InitializeComponent();
        }

        private void saveCustomName_Click(object sender, System.EventArgs e)
        {

        }


        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            closeBtn = new System.Windows.Forms.PictureBox();
            customNameText = new multibotzap.Grafics.CustomRichTextBox();
            label1 = new System.Windows.Forms.Label();
            saveCustomName = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)closeBtn).BeginInit();
            SuspendLayout();
            // 
            // closeBtn
            // 
            closeBtn.BackgroundImage = Properties.Resources.closeflow;
            closeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            closeBtn.Location = new System.Drawing.Point(337, 12);
            closeBtn.Name = "closeBtn";
            closeBtn.Size = new System.Drawing.Size(25, 25);
            closeBtn.TabIndex = 5;
            closeBtn.TabStop = false;
            // 
            // customNameText
            // 
            customNameText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            customNameText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f);
            customNameText.Location = new System.Drawing.Point(62, 81);
            customNameText.Name = "customNameText";
            customNameText.Size = new System.Drawing.Size(258, 28);
            customNameText.TabIndex = 6;
            customNameText.Text = "Instagram";
            // 
            // label1
            // 
            label1.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(59, 48);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(261, 30);
            label1.TabIndex = 7;
            label1.Text = "Nome do custom";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // saveCustomName
            // 
            saveCustomName.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            saveCustomName.FlatAppearance.BorderSize = 0;
            saveCustomName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            saveCustomName.Font = new System.Drawing.Font("Tahoma", 12F);
            saveCustomName.ForeColor = System.Drawing.Color.White;
            saveCustomName.Location = new System.Drawing.Point(257, 131);
            saveCustomName.Margin = new System.Windows.Forms.Padding(4);
            saveCustomName.Name = "saveCustomName";
            saveCustomName.Size = new System.Drawing.Size(104, 35);
            saveCustomName.TabIndex = 16;
            saveCustomName.Text = "Salvar";
            saveCustomName.UseVisualStyleBackColor = false;
            saveCustomName.Click += saveCustomName_Click;
            // 
            // SaveContactsInstagram
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(64, 74, 101);
            ClientSize = new System.Drawing.Size(374, 179);
            Controls.Add(saveCustomName);
            Controls.Add(label1);
            Controls.Add(customNameText);
            Controls.Add(closeBtn);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "SaveContactsInstagram";
            Text = "SaveContactsInstagram";
            ((System.ComponentModel.ISupportInitialize)closeBtn).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
