namespace multibotzap.Control.menu
{
    partial class Sender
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
            this.tabsSenders = new zalnoto.Grafics.ModernTabControl();
            this.SuspendLayout();
            // 
            // tabsSenders
            // 
            this.tabsSenders.AccentColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.tabsSenders.AccentHeight = 3;
            this.tabsSenders.ContentPadding = 0;
            this.tabsSenders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabsSenders.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabsSenders.Font = new System.Drawing.Font("Poppins", 9.75F);
            this.tabsSenders.ItemSize = new System.Drawing.Size(160, 48);
            this.tabsSenders.Location = new System.Drawing.Point(0, 0);
            this.tabsSenders.Margin = new System.Windows.Forms.Padding(0);
            this.tabsSenders.Name = "tabsSenders";
            this.tabsSenders.Padding = new System.Drawing.Point(0, 0);
            this.tabsSenders.SelectedIndex = 0;
            this.tabsSenders.SelectedTabColor = System.Drawing.Color.FromArgb(38, 38, 42);
            this.tabsSenders.SelectedTabTextColor = System.Drawing.Color.White;
            this.tabsSenders.Size = new System.Drawing.Size(1099, 614);
            this.tabsSenders.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabsSenders.TabBackgroundColor = System.Drawing.Color.FromArgb(18, 18, 20);
            this.tabsSenders.TabColor = System.Drawing.Color.FromArgb(28, 28, 32);
            this.tabsSenders.TabCornerRadius = 6;
            this.tabsSenders.TabHeight = 48;
            this.tabsSenders.TabIndex = 3;
            this.tabsSenders.TabPaddingSize = 20;
            this.tabsSenders.TabSpacing = 2;
            this.tabsSenders.TabTextColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.tabsSenders.TabWidth = 160;
            this.tabsSenders.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabsSenders_DrawItem);
            this.tabsSenders.SelectedIndexChanged += new System.EventHandler(this.tabsSenders_SelectedIndexChanged);
            // 
            // Sender
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(64, 74, 101);
            this.Controls.Add(this.tabsSenders);
            this.Name = "Sender";
            this.Size = new System.Drawing.Size(1099, 614);
            this.ResumeLayout(false);

        }

        #endregion

        public zalnoto.Grafics.ModernTabControl tabsSenders;
    }
}
