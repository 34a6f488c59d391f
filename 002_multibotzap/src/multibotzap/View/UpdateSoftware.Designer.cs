namespace multibotzap.View
{
    public partial class UpdateSoftware
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar progressUpdate;
        private System.Windows.Forms.Label nameProduct;
        private System.Windows.Forms.Label nameVersionUpdate;
        private System.Windows.Forms.Button updateAction;
        private System.Windows.Forms.PictureBox closeForm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label nameVersionRecente;

        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent ()
        {
            this.progressUpdate = new System.Windows.Forms.ProgressBar();
            this.nameProduct = new System.Windows.Forms.Label();
            this.nameVersionUpdate = new System.Windows.Forms.Label();
            this.updateAction = new System.Windows.Forms.Button();
            this.closeForm = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nameVersionRecente = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.closeForm)).BeginInit();
            this.SuspendLayout();

            // 
            // progressUpdate
            // 
            this.progressUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.progressUpdate.Location = new System.Drawing.Point(12, 145);
            this.progressUpdate.Name = "progressUpdate";
            this.progressUpdate.Size = new System.Drawing.Size(419, 12);
            this.progressUpdate.TabIndex = 0;
            // 
            // nameProduct
            // 
            this.nameProduct.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameProduct.ForeColor = System.Drawing.Color.White;
            this.nameProduct.Location = new System.Drawing.Point(8, 60);
            this.nameProduct.Margin = new System.Windows.Forms.Padding(5);
            this.nameProduct.Name = "nameProduct";
            this.nameProduct.Size = new System.Drawing.Size(215, 19);
            this.nameProduct.TabIndex = 13;
            this.nameProduct.Text = "Nome:";
            // 
            // nameVersionUpdate
            // 
            this.nameVersionUpdate.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameVersionUpdate.ForeColor = System.Drawing.Color.White;
            this.nameVersionUpdate.Location = new System.Drawing.Point(8, 118);
            this.nameVersionUpdate.Margin = new System.Windows.Forms.Padding(5);
            this.nameVersionUpdate.Name = "nameVersionUpdate";
            this.nameVersionUpdate.Size = new System.Drawing.Size(215, 19);
            this.nameVersionUpdate.TabIndex = 14;
            this.nameVersionUpdate.Text = "Versão de atualização:";
            // 
            // updateAction
            // 
            this.updateAction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.updateAction.FlatAppearance.BorderSize = 0;
            this.updateAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.updateAction.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updateAction.ForeColor = System.Drawing.Color.White;
            this.updateAction.Location = new System.Drawing.Point(320, 164);
            this.updateAction.Margin = new System.Windows.Forms.Padding(4);
            this.updateAction.Name = "updateAction";
            this.updateAction.Size = new System.Drawing.Size(111, 35);
            this.updateAction.TabIndex = 15;
            this.updateAction.Text = "Atualizar";
            this.updateAction.UseVisualStyleBackColor = false;
            this.updateAction.Click += new System.EventHandler(this.updateAction_Click);
            // 
            // closeForm
            // 
            this.closeForm.BackgroundImage = global::multibotzap.Properties.Resources.closeflow;
            this.closeForm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.closeForm.Location = new System.Drawing.Point(407, 12);
            this.closeForm.Name = "closeForm";
            this.closeForm.Size = new System.Drawing.Size(24, 24);
            this.closeForm.TabIndex = 16;
            this.closeForm.TabStop = false;
            this.closeForm.Click += new System.EventHandler(this.closeForm_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(48, 12);
            this.label1.Margin = new System.Windows.Forms.Padding(5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(351, 19);
            this.label1.TabIndex = 17;
            this.label1.Text = "Atualização de software";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nameVersionRecente
            // 
            this.nameVersionRecente.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameVersionRecente.ForeColor = System.Drawing.Color.White;
            this.nameVersionRecente.Location = new System.Drawing.Point(8, 89);
            this.nameVersionRecente.Margin = new System.Windows.Forms.Padding(5);
            this.nameVersionRecente.Name = "nameVersionRecente";
            this.nameVersionRecente.Size = new System.Drawing.Size(215, 19);
            this.nameVersionRecente.TabIndex = 18;
            this.nameVersionRecente.Text = "Versão atual:";

            // 
            // UpdateSoftware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(74)))), ((int)(((byte)(101)))));
            this.ClientSize = new System.Drawing.Size(443, 204);
            this.Controls.Add(this.nameVersionRecente);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.closeForm);
            this.Controls.Add(this.updateAction);
            this.Controls.Add(this.nameVersionUpdate);
            this.Controls.Add(this.nameProduct);
            this.Controls.Add(this.progressUpdate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "UpdateSoftware";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UpdateSoftware";
            ((System.ComponentModel.ISupportInitialize)(this.closeForm)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
