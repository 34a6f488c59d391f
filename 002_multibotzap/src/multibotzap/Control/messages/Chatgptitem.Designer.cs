namespace multibotzap.Control.messages
{
    partial class Chatgptitem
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
            this.panelResposta = new System.Windows.Forms.Panel();
            this.checkGptResponseDirect = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbVariable = new System.Windows.Forms.ComboBox();
            this.checkGptInstruction = new System.Windows.Forms.CheckBox();
            this.closeflow = new System.Windows.Forms.PictureBox();
            this.respostalbl = new System.Windows.Forms.Label();
            this.instructionTextEdit = new multibotzap.Grafics.CustomRichTextBoxPrimary();
            this.panelResposta.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closeflow)).BeginInit();
            this.SuspendLayout();
            // 
            // panelResposta
            // 
            this.panelResposta.BackColor = System.Drawing.Color.Black;
            this.panelResposta.Controls.Add(this.checkGptResponseDirect);
            this.panelResposta.Controls.Add(this.panel1);
            this.panelResposta.Controls.Add(this.checkGptInstruction);
            this.panelResposta.Controls.Add(this.closeflow);
            this.panelResposta.Controls.Add(this.respostalbl);
            this.panelResposta.Controls.Add(this.instructionTextEdit);
            this.panelResposta.Location = new System.Drawing.Point(0, 0);
            this.panelResposta.Margin = new System.Windows.Forms.Padding(0);
            this.panelResposta.Name = "panelResposta";
            this.panelResposta.Padding = new System.Windows.Forms.Padding(3);
            this.panelResposta.Size = new System.Drawing.Size(356, 209);
            this.panelResposta.TabIndex = 6;
            // 
            // checkGptResponseDirect
            // 
            this.checkGptResponseDirect.AutoSize = true;
            this.checkGptResponseDirect.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkGptResponseDirect.ForeColor = System.Drawing.Color.White;
            this.checkGptResponseDirect.Location = new System.Drawing.Point(75, 149);
            this.checkGptResponseDirect.Name = "checkGptResponseDirect";
            this.checkGptResponseDirect.Size = new System.Drawing.Size(106, 17);
            this.checkGptResponseDirect.TabIndex = 17;
            this.checkGptResponseDirect.Text = "Resposta direta";
            this.checkGptResponseDirect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkGptResponseDirect.UseVisualStyleBackColor = true;
            this.checkGptResponseDirect.CheckedChanged += new System.EventHandler(this.checkGptResponseDirect_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(20)))), ((int)(((byte)(45)))));
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbVariable);
            this.panel1.Location = new System.Drawing.Point(0, 171);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(356, 37);
            this.panel1.TabIndex = 43;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 26);
            this.label1.TabIndex = 12;
            this.label1.Text = "VARIÁVEIS:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbVariable
            // 
            this.cbVariable.BackColor = System.Drawing.Color.White;
            this.cbVariable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVariable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbVariable.FormattingEnabled = true;
            this.cbVariable.Location = new System.Drawing.Point(90, 8);
            this.cbVariable.Name = "cbVariable";
            this.cbVariable.Size = new System.Drawing.Size(194, 23);
            this.cbVariable.TabIndex = 11;
            this.cbVariable.SelectedIndexChanged += new System.EventHandler(this.cbVariable_SelectedIndexChanged);
            // 
            // checkGptInstruction
            // 
            this.checkGptInstruction.AutoSize = true;
            this.checkGptInstruction.Checked = true;
            this.checkGptInstruction.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkGptInstruction.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkGptInstruction.ForeColor = System.Drawing.Color.White;
            this.checkGptInstruction.Location = new System.Drawing.Point(6, 149);
            this.checkGptInstruction.Name = "checkGptInstruction";
            this.checkGptInstruction.Size = new System.Drawing.Size(63, 17);
            this.checkGptInstruction.TabIndex = 16;
            this.checkGptInstruction.Text = "Instruir";
            this.checkGptInstruction.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkGptInstruction.UseVisualStyleBackColor = true;
            this.checkGptInstruction.CheckedChanged += new System.EventHandler(this.checkGptInstruction_CheckedChanged);
            // 
            // closeflow
            // 
            this.closeflow.BackgroundImage = multibotzap.Properties.Resources.trash;
            this.closeflow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.closeflow.Location = new System.Drawing.Point(330, 8);
            this.closeflow.Margin = new System.Windows.Forms.Padding(5);
            this.closeflow.Name = "closeflow";
            this.closeflow.Size = new System.Drawing.Size(21, 24);
            this.closeflow.TabIndex = 31;
            this.closeflow.TabStop = false;
            this.closeflow.Click += new System.EventHandler(this.closeflow_Click);
            // 
            // respostalbl
            // 
            this.respostalbl.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.respostalbl.ForeColor = System.Drawing.Color.White;
            this.respostalbl.Location = new System.Drawing.Point(6, 3);
            this.respostalbl.Name = "respostalbl";
            this.respostalbl.Size = new System.Drawing.Size(81, 26);
            this.respostalbl.TabIndex = 6;
            this.respostalbl.Text = "Chat GPT";
            this.respostalbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // instructionTextEdit
            // 
            this.instructionTextEdit.BackColor = System.Drawing.Color.White;
            this.instructionTextEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.instructionTextEdit.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.instructionTextEdit.Location = new System.Drawing.Point(6, 37);
            this.instructionTextEdit.Name = "instructionTextEdit";
            this.instructionTextEdit.PlaceholderText = "Instruções";
            this.instructionTextEdit.Size = new System.Drawing.Size(344, 106);
            this.instructionTextEdit.TabIndex = 4;
            this.instructionTextEdit.Text = "";
            // 
            // Chatgptitem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelResposta);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Name = "Chatgptitem";
            this.Size = new System.Drawing.Size(356, 209);
            this.Load += new System.EventHandler(this.Messageitem_Load);
            this.panelResposta.ResumeLayout(false);
            this.panelResposta.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.closeflow)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelResposta;
        private System.Windows.Forms.Label respostalbl;
        private System.Windows.Forms.PictureBox closeflow;
        private multibotzap.Grafics.CustomRichTextBoxPrimary instructionTextEdit;
        private System.Windows.Forms.CheckBox checkGptInstruction;
        private System.Windows.Forms.CheckBox checkGptResponseDirect;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbVariable;
    }
}
