namespace multibotzap.Control.messages
{
    partial class Storageitem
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
            this.label1 = new System.Windows.Forms.Label();
            this.closeflow = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnUpdateStorage = new System.Windows.Forms.Button();
            this.lblTxtVariable = new System.Windows.Forms.Label();
            this.txtEditorStorage = new multibotzap.Grafics.CustomRichTextBoxPrimary();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.closeflow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(1, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(49, 0, 49, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(168, 28);
            this.label1.TabIndex = 8;
            this.label1.Text = "Armazenamento";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // closeflow
            // 
            this.closeflow.BackgroundImage = global::multibotzap.Properties.Resources.trash;
            this.closeflow.Location = new System.Drawing.Point(144, 5);
            this.closeflow.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.closeflow.Name = "closeflow";
            this.closeflow.Size = new System.Drawing.Size(21, 24);
            this.closeflow.TabIndex = 32;
            this.closeflow.TabStop = false;
            this.closeflow.Click += new System.EventHandler(this.closeflow_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::multibotzap.Properties.Resources.storagezp;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(43, 31);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(43, 3, 43, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(84, 41);
            this.pictureBox1.TabIndex = 33;
            this.pictureBox1.TabStop = false;
            // 
            // btnUpdateStorage
            // 
            this.btnUpdateStorage.BackColor = System.Drawing.Color.White;
            this.btnUpdateStorage.FlatAppearance.BorderSize = 0;
            this.btnUpdateStorage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateStorage.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnUpdateStorage.Location = new System.Drawing.Point(10, 109);
            this.btnUpdateStorage.Margin = new System.Windows.Forms.Padding(1);
            this.btnUpdateStorage.Name = "btnUpdateStorage";
            this.btnUpdateStorage.Size = new System.Drawing.Size(150, 23);
            this.btnUpdateStorage.TabIndex = 34;
            this.btnUpdateStorage.Text = "ATUALIZAR";
            this.btnUpdateStorage.UseVisualStyleBackColor = false;
            this.btnUpdateStorage.Click += new System.EventHandler(this.btnUpdateStorage_Click);
            // 
            // lblTxtVariable
            // 
            this.lblTxtVariable.BackColor = System.Drawing.Color.White;
            this.lblTxtVariable.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTxtVariable.ForeColor = System.Drawing.Color.Red;
            this.lblTxtVariable.Location = new System.Drawing.Point(10, 175);
            this.lblTxtVariable.Margin = new System.Windows.Forms.Padding(0);
            this.lblTxtVariable.Name = "lblTxtVariable";
            this.lblTxtVariable.Size = new System.Drawing.Size(150, 25);
            this.lblTxtVariable.TabIndex = 35;
            this.lblTxtVariable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtEditorStorage
            // 
            this.txtEditorStorage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEditorStorage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtEditorStorage.Location = new System.Drawing.Point(10, 78);
            this.txtEditorStorage.Name = "txtEditorStorage";
            this.txtEditorStorage.PlaceholderText = "Nome da variável";
            this.txtEditorStorage.Size = new System.Drawing.Size(150, 27);
            this.txtEditorStorage.TabIndex = 36;
            this.txtEditorStorage.Text = "";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(45, 54, 76);
            this.label2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(10, 147);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 28);
            this.label2.TabIndex = 37;
            this.label2.Text = "Variável Global";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Storageitem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtEditorStorage);
            this.Controls.Add(this.lblTxtVariable);
            this.Controls.Add(this.btnUpdateStorage);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.closeflow);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Name = "Storageitem";
            this.Size = new System.Drawing.Size(170, 209);
            this.Load += new System.EventHandler(this.Storageitem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.closeflow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox closeflow;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnUpdateStorage;
        private System.Windows.Forms.Label lblTxtVariable;
        private Grafics.CustomRichTextBoxPrimary txtEditorStorage;
        private System.Windows.Forms.Label label2;
    }
}
