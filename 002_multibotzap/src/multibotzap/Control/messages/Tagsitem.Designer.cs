namespace multibotzap.Control.messages
{
    partial class Tagsitem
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
            this.cbActionTagSelect = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.closeflow = new System.Windows.Forms.PictureBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.picImageTag = new zalnoto.Grafics.PictureRoundImage();
            this.txtEditorStorage = new multibotzap.Grafics.CustomRichTextBoxPrimary();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.closeflow)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImageTag)).BeginInit();
            this.SuspendLayout();
            // 
            // cbActionTagSelect
            // 
            this.cbActionTagSelect.BackColor = System.Drawing.Color.White;
            this.cbActionTagSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbActionTagSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cbActionTagSelect.FormattingEnabled = true;
            this.cbActionTagSelect.Items.AddRange(new object[] {
            "ADICIONAR",
            "REMOVER"});
            this.cbActionTagSelect.Location = new System.Drawing.Point(6, 18);
            this.cbActionTagSelect.Margin = new System.Windows.Forms.Padding(2);
            this.cbActionTagSelect.Name = "cbActionTagSelect";
            this.cbActionTagSelect.Size = new System.Drawing.Size(135, 23);
            this.cbActionTagSelect.TabIndex = 43;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(49, 0, 49, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(158, 28);
            this.label1.TabIndex = 54;
            this.label1.Text = "Tag";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // closeflow
            // 
            this.closeflow.BackgroundImage = global::multibotzap.Properties.Resources.trash;
            this.closeflow.Location = new System.Drawing.Point(132, 5);
            this.closeflow.Margin = new System.Windows.Forms.Padding(5);
            this.closeflow.Name = "closeflow";
            this.closeflow.Size = new System.Drawing.Size(21, 24);
            this.closeflow.TabIndex = 55;
            this.closeflow.TabStop = false;
            this.closeflow.Click += new System.EventHandler(this.closeflow_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Ativo";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.HeaderText = "Ativo";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Width = 50;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Nome";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbActionTagSelect);
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(6, 149);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(146, 54);
            this.groupBox1.TabIndex = 59;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ações para Etiqueta";
            // 
            // picImageTag
            // 
            this.picImageTag.BackColor = System.Drawing.Color.Transparent;
            this.picImageTag.BackgroundImage = global::multibotzap.Properties.Resources.tagitem;
            this.picImageTag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picImageTag.Location = new System.Drawing.Point(47, 43);
            this.picImageTag.Name = "picImageTag";
            this.picImageTag.Size = new System.Drawing.Size(64, 64);
            this.picImageTag.TabIndex = 62;
            this.picImageTag.TabStop = false;
            this.picImageTag.Click += new System.EventHandler(this.picImageTag_Click_1);
            // 
            // txtEditorStorage
            // 
            this.txtEditorStorage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEditorStorage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtEditorStorage.Location = new System.Drawing.Point(6, 113);
            this.txtEditorStorage.Name = "txtEditorStorage";
            this.txtEditorStorage.PlaceholderText = "Nome da etiqueta";
            this.txtEditorStorage.Size = new System.Drawing.Size(146, 27);
            this.txtEditorStorage.TabIndex = 61;
            this.txtEditorStorage.Text = "";
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.Width = 30;
            // 
            // Tagsitem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.Controls.Add(this.picImageTag);
            this.Controls.Add(this.txtEditorStorage);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.closeflow);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Name = "Tagsitem";
            this.Size = new System.Drawing.Size(158, 209);
            this.Load += new System.EventHandler(this.Tagsitem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.closeflow)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImageTag)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.ComboBox cbActionTagSelect;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox closeflow;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.GroupBox groupBox1;
        private Grafics.CustomRichTextBoxPrimary txtEditorStorage;
        private zalnoto.Grafics.PictureRoundImage picImageTag;
    }
}
