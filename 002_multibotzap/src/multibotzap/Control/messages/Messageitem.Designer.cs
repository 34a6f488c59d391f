namespace multibotzap.Control.messages
{
	partial class Messageitem
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Panel mainContainer;
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.Panel contentPanel;
		private System.Windows.Forms.Panel variablesPanel;
		private System.Windows.Forms.Panel optionsPanel;
		private System.Windows.Forms.Panel textContainer;
		private System.Windows.Forms.Panel titlePanel;
		private System.Windows.Forms.Panel actionsPanel;
		private System.Windows.Forms.Panel messageIcon;
		private System.Windows.Forms.Label respostalbl;
		private System.Windows.Forms.Label labelVariables;
		private Grafics.CustomPersonalizeTextPanel personalizeText;
		private System.Windows.Forms.PictureBox closeflow;
		private System.Windows.Forms.CheckBox checkSimulatorWrite;
		private System.Windows.Forms.CheckBox checkSpinning;
		private System.Windows.Forms.CheckBox checkLinkPreview;
		public System.Windows.Forms.ComboBox cbVariable;
		private Grafics.CustomRichTextBoxPrimary respostaTextEdit;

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
			this.mainContainer = new System.Windows.Forms.Panel();
			this.contentPanel = new System.Windows.Forms.Panel();
			this.textContainer = new System.Windows.Forms.Panel();
			this.respostaTextEdit = new multibotzap.Grafics.CustomRichTextBoxPrimary();
			this.optionsPanel = new System.Windows.Forms.Panel();
			this.checkLinkPreview = new System.Windows.Forms.CheckBox();
			this.checkSpinning = new System.Windows.Forms.CheckBox();
			this.checkSimulatorWrite = new System.Windows.Forms.CheckBox();
			this.variablesPanel = new System.Windows.Forms.Panel();
			this.cbVariable = new System.Windows.Forms.ComboBox();
			this.labelVariables = new System.Windows.Forms.Label();
			this.headerPanel = new System.Windows.Forms.Panel();
			this.actionsPanel = new System.Windows.Forms.Panel();
			this.closeflow = new System.Windows.Forms.PictureBox();
			this.personalizeText = new multibotzap.Grafics.CustomPersonalizeTextPanel();
			this.titlePanel = new System.Windows.Forms.Panel();
			this.messageIcon = new System.Windows.Forms.Panel();
			this.respostalbl = new System.Windows.Forms.Label();

			this.mainContainer.SuspendLayout();
			this.contentPanel.SuspendLayout();
			this.textContainer.SuspendLayout();
			this.optionsPanel.SuspendLayout();
			this.variablesPanel.SuspendLayout();
			this.headerPanel.SuspendLayout();
			this.actionsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.closeflow)).BeginInit();
			this.titlePanel.SuspendLayout();
			this.SuspendLayout();

			// 
			// mainContainer
			// 
			this.mainContainer.BackColor = System.Drawing.Color.FromArgb(32, 36, 48);
			this.mainContainer.Controls.Add(this.contentPanel);
			this.mainContainer.Controls.Add(this.headerPanel);
			this.mainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainContainer.Location = new System.Drawing.Point(0, 0);
			this.mainContainer.Margin = new System.Windows.Forms.Padding(0);
			this.mainContainer.Name = "mainContainer";
			this.mainContainer.Padding = new System.Windows.Forms.Padding(1);
			this.mainContainer.Size = new System.Drawing.Size(420, 230);
			this.mainContainer.TabIndex = 6;

			// 
			// contentPanel
			// 
			this.contentPanel.BackColor = System.Drawing.Color.FromArgb(28, 32, 42);
			this.contentPanel.Controls.Add(this.textContainer);
			this.contentPanel.Controls.Add(this.optionsPanel);
			this.contentPanel.Controls.Add(this.variablesPanel);
			this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contentPanel.Location = new System.Drawing.Point(1, 41);
			this.contentPanel.Name = "contentPanel";
			this.contentPanel.Padding = new System.Windows.Forms.Padding(12);
			this.contentPanel.Size = new System.Drawing.Size(418, 188);
			this.contentPanel.TabIndex = 1;

			// 
			// textContainer
			// 
			this.textContainer.BackColor = System.Drawing.Color.FromArgb(22, 26, 36);
			this.textContainer.Controls.Add(this.respostaTextEdit);
			this.textContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textContainer.Location = new System.Drawing.Point(12, 12);
			this.textContainer.Name = "textContainer";
			this.textContainer.Padding = new System.Windows.Forms.Padding(1);
			this.textContainer.Size = new System.Drawing.Size(394, 109);
			this.textContainer.TabIndex = 2;

			// 
			// respostaTextEdit
			// 
			this.respostaTextEdit.BackColor = System.Drawing.Color.FromArgb(24, 28, 38);
			this.respostaTextEdit.BorderColor = System.Drawing.Color.FromArgb(45, 50, 65);
			this.respostaTextEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.respostaTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.respostaTextEdit.FocusBorderColor = System.Drawing.Color.FromArgb(59, 130, 246);
			this.respostaTextEdit.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.respostaTextEdit.ForeColor = System.Drawing.Color.FromArgb(220, 225, 235);
			this.respostaTextEdit.Location = new System.Drawing.Point(1, 1);
			this.respostaTextEdit.Name = "respostaTextEdit";
			this.respostaTextEdit.PlaceholderColor = System.Drawing.Color.FromArgb(108, 117, 135);
			this.respostaTextEdit.PlaceholderText = "Digite a mensagem do robô...";
			this.respostaTextEdit.Size = new System.Drawing.Size(392, 107);
			this.respostaTextEdit.TabIndex = 4;
			this.respostaTextEdit.Text = "";

			// 
			// optionsPanel
			// 
			this.optionsPanel.BackColor = System.Drawing.Color.Transparent;
			this.optionsPanel.Controls.Add(this.checkLinkPreview);
			this.optionsPanel.Controls.Add(this.checkSpinning);
			this.optionsPanel.Controls.Add(this.checkSimulatorWrite);
			this.optionsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.optionsPanel.Location = new System.Drawing.Point(12, 121);
			this.optionsPanel.Name = "optionsPanel";
			this.optionsPanel.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.optionsPanel.Size = new System.Drawing.Size(394, 32);
			this.optionsPanel.TabIndex = 1;

			// 
			// checkLinkPreview
			// 
			this.checkLinkPreview.AutoSize = true;
			this.checkLinkPreview.Cursor = System.Windows.Forms.Cursors.Hand;
			this.checkLinkPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkLinkPreview.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkLinkPreview.ForeColor = System.Drawing.Color.FromArgb(185, 195, 210);
			this.checkLinkPreview.Location = new System.Drawing.Point(286, 8);
			this.checkLinkPreview.Name = "checkLinkPreview";
			this.checkLinkPreview.Size = new System.Drawing.Size(90, 19);
			this.checkLinkPreview.TabIndex = 41;
			this.checkLinkPreview.Text = "Link Preview";
			this.checkLinkPreview.UseVisualStyleBackColor = true;
			this.checkLinkPreview.MouseEnter += new System.EventHandler(this.OnCheckMouseEnter);
			this.checkLinkPreview.MouseLeave += new System.EventHandler(this.OnCheckMouseLeave);

			// 
			// checkSpinning
			// 
			this.checkSpinning.AutoSize = true;
			this.checkSpinning.Cursor = System.Windows.Forms.Cursors.Hand;
			this.checkSpinning.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkSpinning.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkSpinning.ForeColor = System.Drawing.Color.FromArgb(185, 195, 210);
			this.checkSpinning.Location = new System.Drawing.Point(151, 8);
			this.checkSpinning.Name = "checkSpinning";
			this.checkSpinning.Size = new System.Drawing.Size(110, 19);
			this.checkSpinning.TabIndex = 37;
			this.checkSpinning.Text = "Modo (Spintax)";
			this.checkSpinning.UseVisualStyleBackColor = true;
			this.checkSpinning.CheckedChanged += new System.EventHandler(this.checkSpinning_CheckedChanged);
			this.checkSpinning.MouseEnter += new System.EventHandler(this.OnCheckMouseEnter);
			this.checkSpinning.MouseLeave += new System.EventHandler(this.OnCheckMouseLeave);

			// 
			// checkSimulatorWrite
			// 
			this.checkSimulatorWrite.AutoSize = true;
			this.checkSimulatorWrite.Cursor = System.Windows.Forms.Cursors.Hand;
			this.checkSimulatorWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkSimulatorWrite.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkSimulatorWrite.ForeColor = System.Drawing.Color.FromArgb(185, 195, 210);
			this.checkSimulatorWrite.Location = new System.Drawing.Point(3, 8);
			this.checkSimulatorWrite.Name = "checkSimulatorWrite";
			this.checkSimulatorWrite.Size = new System.Drawing.Size(136, 19);
			this.checkSimulatorWrite.TabIndex = 15;
			this.checkSimulatorWrite.Text = "Simular (Escrevendo)";
			this.checkSimulatorWrite.UseVisualStyleBackColor = true;
			this.checkSimulatorWrite.CheckedChanged += new System.EventHandler(this.checkSimulatorWrite_CheckedChanged);
			this.checkSimulatorWrite.MouseEnter += new System.EventHandler(this.OnCheckMouseEnter);
			this.checkSimulatorWrite.MouseLeave += new System.EventHandler(this.OnCheckMouseLeave);

			// 
			// variablesPanel
			// 
			this.variablesPanel.BackColor = System.Drawing.Color.FromArgb(24, 28, 38);
			this.variablesPanel.Controls.Add(this.cbVariable);
			this.variablesPanel.Controls.Add(this.labelVariables);
			this.variablesPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.variablesPanel.Location = new System.Drawing.Point(12, 153);
			this.variablesPanel.Name = "variablesPanel";
			this.variablesPanel.Size = new System.Drawing.Size(394, 23);
			this.variablesPanel.TabIndex = 0;

			// 
			// cbVariable
			// 
			this.cbVariable.BackColor = System.Drawing.Color.FromArgb(32, 36, 48);
			this.cbVariable.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cbVariable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbVariable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbVariable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbVariable.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbVariable.ForeColor = System.Drawing.Color.FromArgb(220, 225, 235);
			this.cbVariable.FormattingEnabled = true;
			this.cbVariable.Location = new System.Drawing.Point(70, 0);
			this.cbVariable.Name = "cbVariable";
			this.cbVariable.Size = new System.Drawing.Size(324, 23);
			this.cbVariable.TabIndex = 11;
			this.cbVariable.SelectedIndexChanged += new System.EventHandler(this.cbMessageSelectVariable_SelectedIndexChanged);

			// 
			// labelVariables
			// 
			this.labelVariables.BackColor = System.Drawing.Color.FromArgb(32, 36, 48);
			this.labelVariables.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelVariables.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelVariables.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
			this.labelVariables.Location = new System.Drawing.Point(0, 0);
			this.labelVariables.Name = "labelVariables";
			this.labelVariables.Size = new System.Drawing.Size(70, 23);
			this.labelVariables.TabIndex = 12;
			this.labelVariables.Text = "Variáveis:";
			this.labelVariables.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.Color.FromArgb(59, 130, 246);
			this.headerPanel.Controls.Add(this.actionsPanel);
			this.headerPanel.Controls.Add(this.titlePanel);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(1, 1);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(418, 40);
			this.headerPanel.TabIndex = 0;

			// 
			// actionsPanel
			// 
			this.actionsPanel.BackColor = System.Drawing.Color.Transparent;
			this.actionsPanel.Controls.Add(this.closeflow);
			this.actionsPanel.Controls.Add(this.personalizeText);
			this.actionsPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.actionsPanel.Location = new System.Drawing.Point(218, 0);
			this.actionsPanel.Name = "actionsPanel";
			this.actionsPanel.Padding = new System.Windows.Forms.Padding(0, 5, 10, 5);
			this.actionsPanel.Size = new System.Drawing.Size(200, 40);
			this.actionsPanel.TabIndex = 1;

			// 
			// closeflow (Trash Icon)
			// 
			this.closeflow.BackColor = System.Drawing.Color.Transparent;
			this.closeflow.BackgroundImage = multibotzap.Properties.Resources.trash;
			this.closeflow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.closeflow.Cursor = System.Windows.Forms.Cursors.Hand;
			this.closeflow.Dock = System.Windows.Forms.DockStyle.Right;
			this.closeflow.Location = new System.Drawing.Point(165, 5);
			this.closeflow.Margin = new System.Windows.Forms.Padding(5);
			this.closeflow.Name = "closeflow";
			this.closeflow.Size = new System.Drawing.Size(25, 30);
			this.closeflow.TabIndex = 31;
			this.closeflow.TabStop = false;
			this.closeflow.Click += new System.EventHandler(this.closeflow_Click);
			this.closeflow.MouseEnter += new System.EventHandler(this.OnDeleteMouseEnter);
			this.closeflow.MouseLeave += new System.EventHandler(this.OnDeleteMouseLeave);

			// 
			// personalizeText
			// 
			this.personalizeText.AutoSize = true;
			this.personalizeText.BackColor = System.Drawing.Color.Transparent;
			this.personalizeText.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.personalizeText.ForeColor = System.Drawing.Color.White;
			this.personalizeText.Location = new System.Drawing.Point(5, 5);
			this.personalizeText.Name = "personalizeText";
			this.personalizeText.Size = new System.Drawing.Size(154, 30);
			this.personalizeText.TabIndex = 35;
			this.personalizeText.CustomizeText += new System.EventHandler<string>(this.personalizeText_CustomizeText);

			// 
			// titlePanel
			// 
			this.titlePanel.BackColor = System.Drawing.Color.Transparent;
			this.titlePanel.Controls.Add(this.messageIcon);
			this.titlePanel.Controls.Add(this.respostalbl);
			this.titlePanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.titlePanel.Location = new System.Drawing.Point(0, 0);
			this.titlePanel.Name = "titlePanel";
			this.titlePanel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.titlePanel.Size = new System.Drawing.Size(150, 40);
			this.titlePanel.TabIndex = 0;

			// 
			// messageIcon
			// 
			this.messageIcon.BackColor = System.Drawing.Color.FromArgb(255, 255, 255, 20);
			this.messageIcon.Location = new System.Drawing.Point(12, 10);
			this.messageIcon.Name = "messageIcon";
			this.messageIcon.Size = new System.Drawing.Size(20, 20);
			this.messageIcon.TabIndex = 7;

			// 
			// respostalbl
			// 
			this.respostalbl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.respostalbl.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.respostalbl.ForeColor = System.Drawing.Color.White;
			this.respostalbl.Location = new System.Drawing.Point(10, 0);
			this.respostalbl.Name = "respostalbl";
			this.respostalbl.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
			this.respostalbl.Size = new System.Drawing.Size(140, 40);
			this.respostalbl.TabIndex = 6;
			this.respostalbl.Text = "Mensagem";
			this.respostalbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// 
			// Messageitem
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(18, 22, 32);
			this.Controls.Add(this.mainContainer);
			this.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 10);
			this.Name = "Messageitem";
			this.Size = new System.Drawing.Size(420, 230);
			this.Load += new System.EventHandler(this.Messageitem_Load);

			this.mainContainer.ResumeLayout(false);
			this.contentPanel.ResumeLayout(false);
			this.textContainer.ResumeLayout(false);
			this.optionsPanel.ResumeLayout(false);
			this.optionsPanel.PerformLayout();
			this.variablesPanel.ResumeLayout(false);
			this.headerPanel.ResumeLayout(false);
			this.actionsPanel.ResumeLayout(false);
			this.actionsPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.closeflow)).EndInit();
			this.titlePanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
