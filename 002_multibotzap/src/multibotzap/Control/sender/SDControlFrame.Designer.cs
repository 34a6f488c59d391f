namespace multibotzap.Control.sender
{
    partial class SDControlFrame
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelControl = new System.Windows.Forms.Panel();
            this.rightPanel = new System.Windows.Forms.Panel();
            this.controlsContainer = new System.Windows.Forms.Panel();
            this.optionsPanel = new System.Windows.Forms.Panel();
            this.sendTypesPanel = new System.Windows.Forms.Panel();
            this.tabControlSender = new zalnoto.Grafics.ModernTabControl();
            this.tabNormalSender = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblNormalSendType = new System.Windows.Forms.Label();
            this.logProgrammationDate = new System.Windows.Forms.Label();
            this.tabAutoSender = new System.Windows.Forms.TabPage();
            this.lblAutoSendType = new System.Windows.Forms.Label();
            this.tabProgramSender = new System.Windows.Forms.TabPage();
            this.dateTimeDate = new System.Windows.Forms.DateTimePicker();
            this.dateTimeHour = new System.Windows.Forms.DateTimePicker();
            this.sendTypesHeader = new System.Windows.Forms.Panel();
            this.lblSendTypesTitle = new System.Windows.Forms.Label();
            this.filterPanel = new System.Windows.Forms.Panel();
            this.checkSendRepiter = new System.Windows.Forms.CheckBox();
            this.checkNewUser = new System.Windows.Forms.CheckBox();
            this.checkSendInteraction = new System.Windows.Forms.CheckBox();
            this.checkModeSync = new System.Windows.Forms.CheckBox();
            this.filterHeader = new System.Windows.Forms.Panel();
            this.lblFilterTitle = new System.Windows.Forms.Label();
            this.sendControlsPanel = new System.Windows.Forms.Panel();
            this.delayPanel = new System.Windows.Forms.Panel();
            this.numericDelay = new multibotzap.Grafics.NumberedTrackBar();
            this.lblDelaySecondsSend = new System.Windows.Forms.Label();
            this.btnPauseMessage = new multibotzap.Grafics.ModernButton();
            this.btnSendMessage = new multibotzap.Grafics.ModernButton();
            this.messagesContainer = new System.Windows.Forms.Panel();
            this.flowMessages = new System.Windows.Forms.FlowLayoutPanel();
            this.sendProgress = new multibotzap.Grafics.RoundedProgressBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolbarPanel = new System.Windows.Forms.Panel();
            this.btnaddmedia = new System.Windows.Forms.PictureBox();
            this.btnaddmessage = new System.Windows.Forms.PictureBox();
            this.btnaddhours = new System.Windows.Forms.PictureBox();
            this.btnaddchatgpt = new System.Windows.Forms.PictureBox();
            this.btnaddwebhook = new System.Windows.Forms.PictureBox();
            this.btnaddbutton = new System.Windows.Forms.PictureBox();
            this.lblTitleTemplates = new System.Windows.Forms.Label();
            this.cbTemplates = new System.Windows.Forms.ComboBox();
            this.leftPanel = new System.Windows.Forms.Panel();
            this.dataGridContactsSender = new multibotzap.Grafics.CustomDataGridView();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewProgressColumn4 = new multibotzap.Grafics.DataGridViewProgressColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewProgressColumn3 = new multibotzap.Grafics.DataGridViewProgressColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewProgressColumn2 = new multibotzap.Grafics.DataGridViewProgressColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewProgressColumn1 = new multibotzap.Grafics.DataGridViewProgressColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewProgressColumn5 = new multibotzap.Grafics.DataGridViewProgressColumn();
            this.panelGridController = new System.Windows.Forms.Panel();
            this.checkRemoveRepeteLeads = new System.Windows.Forms.CheckBox();
            this.removeActionsPanel = new System.Windows.Forms.Panel();
            this.btnRmAllContacts = new System.Windows.Forms.Button();
            this.btnRmSelectedContacts = new System.Windows.Forms.Button();
            this.removeHeader = new System.Windows.Forms.Panel();
            this.lblRemoveTitle = new System.Windows.Forms.Label();
            this.importActionsPanel = new System.Windows.Forms.Panel();
            this.btnImportContacts = new System.Windows.Forms.Button();
            this.btnImportContactsCsv = new System.Windows.Forms.Button();
            this.importHeader = new System.Windows.Forms.Panel();
            this.lblImportTitle = new System.Windows.Forms.Label();
            this.exportActionsPanel = new System.Windows.Forms.Panel();
            this.btnExportarContacts = new System.Windows.Forms.Button();
            this.exportHeader = new System.Windows.Forms.Panel();
            this.lblExportTitle = new System.Windows.Forms.Label();
            this.panelControl.SuspendLayout();
            this.rightPanel.SuspendLayout();
            this.controlsContainer.SuspendLayout();
            this.optionsPanel.SuspendLayout();
            this.sendTypesPanel.SuspendLayout();
            this.tabControlSender.SuspendLayout();
            this.tabNormalSender.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabAutoSender.SuspendLayout();
            this.tabProgramSender.SuspendLayout();
            this.sendTypesHeader.SuspendLayout();
            this.filterPanel.SuspendLayout();
            this.filterHeader.SuspendLayout();
            this.sendControlsPanel.SuspendLayout();
            this.delayPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericDelay)).BeginInit();
            this.messagesContainer.SuspendLayout();
            this.panel2.SuspendLayout();
            this.toolbarPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddmedia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddmessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddhours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddchatgpt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddwebhook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddbutton)).BeginInit();
            this.leftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridContactsSender)).BeginInit();
            this.panelGridController.SuspendLayout();
            this.removeActionsPanel.SuspendLayout();
            this.removeHeader.SuspendLayout();
            this.importActionsPanel.SuspendLayout();
            this.importHeader.SuspendLayout();
            this.exportActionsPanel.SuspendLayout();
            this.exportHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.BackColor = System.Drawing.Color.FromArgb(18, 22, 32);
            this.panelControl.Controls.Add(this.rightPanel);
            this.panelControl.Controls.Add(this.leftPanel);
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl.Location = new System.Drawing.Point(0, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Padding = new System.Windows.Forms.Padding(8);
            this.panelControl.Size = new System.Drawing.Size(1023, 532);
            this.panelControl.TabIndex = 0;
            // 
            // rightPanel
            // 
            this.rightPanel.BackColor = System.Drawing.Color.Transparent;
            this.rightPanel.Controls.Add(this.controlsContainer);
            this.rightPanel.Controls.Add(this.messagesContainer);
            this.rightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightPanel.Location = new System.Drawing.Point(328, 8);
            this.rightPanel.Name = "rightPanel";
            this.rightPanel.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.rightPanel.Size = new System.Drawing.Size(687, 516);
            this.rightPanel.TabIndex = 1;
            // 
            // controlsContainer
            // 
            this.controlsContainer.BackColor = System.Drawing.Color.Transparent;
            this.controlsContainer.Controls.Add(this.optionsPanel);
            this.controlsContainer.Controls.Add(this.sendControlsPanel);
            this.controlsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlsContainer.Location = new System.Drawing.Point(8, 310);
            this.controlsContainer.Name = "controlsContainer";
            this.controlsContainer.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.controlsContainer.Size = new System.Drawing.Size(679, 206);
            this.controlsContainer.TabIndex = 1;
            // 
            // optionsPanel
            // 
            this.optionsPanel.BackColor = System.Drawing.Color.Transparent;
            this.optionsPanel.Controls.Add(this.sendTypesPanel);
            this.optionsPanel.Controls.Add(this.filterPanel);
            this.optionsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.optionsPanel.Location = new System.Drawing.Point(0, 8);
            this.optionsPanel.Name = "optionsPanel";
            this.optionsPanel.Size = new System.Drawing.Size(679, 120);
            this.optionsPanel.TabIndex = 0;
            // 
            // sendTypesPanel
            // 
            this.sendTypesPanel.BackColor = System.Drawing.Color.FromArgb(20, 25, 35);
            this.sendTypesPanel.Controls.Add(this.tabControlSender);
            this.sendTypesPanel.Controls.Add(this.sendTypesHeader);
            this.sendTypesPanel.Location = new System.Drawing.Point(0, 0);
            this.sendTypesPanel.Name = "sendTypesPanel";
            this.sendTypesPanel.Padding = new System.Windows.Forms.Padding(1);
            this.sendTypesPanel.Size = new System.Drawing.Size(375, 115);
            this.sendTypesPanel.TabIndex = 0;
            // 
            // tabControlSender
            // 
            this.tabControlSender.AccentColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.tabControlSender.AccentHeight = 3;
            this.tabControlSender.ContentPadding = 10;
            this.tabControlSender.Controls.Add(this.tabNormalSender);
            this.tabControlSender.Controls.Add(this.tabAutoSender);
            this.tabControlSender.Controls.Add(this.tabProgramSender);
            this.tabControlSender.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabControlSender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlSender.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControlSender.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tabControlSender.ItemSize = new System.Drawing.Size(123, 30);
            this.tabControlSender.Location = new System.Drawing.Point(1, 36);
            this.tabControlSender.Name = "tabControlSender";
            this.tabControlSender.SelectedIndex = 0;
            this.tabControlSender.SelectedTabColor = System.Drawing.Color.FromArgb(38, 38, 42);
            this.tabControlSender.SelectedTabTextColor = System.Drawing.Color.White;
            this.tabControlSender.Size = new System.Drawing.Size(373, 78);
            this.tabControlSender.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlSender.TabBackgroundColor = System.Drawing.Color.FromArgb(18, 18, 20);
            this.tabControlSender.TabColor = System.Drawing.Color.FromArgb(28, 28, 32);
            this.tabControlSender.TabCornerRadius = 6;
            this.tabControlSender.TabHeight = 30;
            this.tabControlSender.TabIndex = 1;
            this.tabControlSender.TabPaddingSize = 20;
            this.tabControlSender.TabSpacing = 2;
            this.tabControlSender.TabTextColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.tabControlSender.TabWidth = 123;
            // 
            // tabNormalSender
            // 
            this.tabNormalSender.BackColor = System.Drawing.Color.FromArgb(38, 38, 42);
            this.tabNormalSender.Controls.Add(this.panel6);
            this.tabNormalSender.Location = new System.Drawing.Point(-1, 32);
            this.tabNormalSender.Name = "tabNormalSender";
            this.tabNormalSender.Padding = new System.Windows.Forms.Padding(10);
            this.tabNormalSender.Size = new System.Drawing.Size(375, 47);
            this.tabNormalSender.TabIndex = 0;
            this.tabNormalSender.Text = "Normal";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(22, 26, 36);
            this.panel6.Controls.Add(this.lblNormalSendType);
            this.panel6.Controls.Add(this.logProgrammationDate);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(10, 10);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(355, 27);
            this.panel6.TabIndex = 0;
            // 
            // lblNormalSendType
            // 
            this.lblNormalSendType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNormalSendType.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblNormalSendType.ForeColor = System.Drawing.Color.FromArgb(200, 210, 225);
            this.lblNormalSendType.Location = new System.Drawing.Point(0, 0);
            this.lblNormalSendType.Name = "lblNormalSendType";
            this.lblNormalSendType.Size = new System.Drawing.Size(355, 27);
            this.lblNormalSendType.TabIndex = 0;
            this.lblNormalSendType.Text = "Ao clicar no botão \"Enviar\", o número é enviado imediatamente.";
            this.lblNormalSendType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // logProgrammationDate
            // 
            this.logProgrammationDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logProgrammationDate.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.logProgrammationDate.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.logProgrammationDate.Location = new System.Drawing.Point(0, 0);
            this.logProgrammationDate.Name = "logProgrammationDate";
            this.logProgrammationDate.Size = new System.Drawing.Size(355, 27);
            this.logProgrammationDate.TabIndex = 1;
            this.logProgrammationDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.logProgrammationDate.Visible = false;
            // 
            // tabAutoSender
            // 
            this.tabAutoSender.BackColor = System.Drawing.Color.FromArgb(38, 38, 42);
            this.tabAutoSender.Controls.Add(this.lblAutoSendType);
            this.tabAutoSender.Location = new System.Drawing.Point(-1, 32);
            this.tabAutoSender.Name = "tabAutoSender";
            this.tabAutoSender.Padding = new System.Windows.Forms.Padding(10);
            this.tabAutoSender.Size = new System.Drawing.Size(375, 47);
            this.tabAutoSender.TabIndex = 1;
            this.tabAutoSender.Text = "Automático";
            // 
            // lblAutoSendType
            // 
            this.lblAutoSendType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAutoSendType.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblAutoSendType.ForeColor = System.Drawing.Color.FromArgb(200, 210, 225);
            this.lblAutoSendType.Location = new System.Drawing.Point(10, 10);
            this.lblAutoSendType.Name = "lblAutoSendType";
            this.lblAutoSendType.Size = new System.Drawing.Size(355, 27);
            this.lblAutoSendType.TabIndex = 0;
            this.lblAutoSendType.Text = "Verifica se existe um novo número adicionado e efetua o envio";
            this.lblAutoSendType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabProgramSender
            // 
            this.tabProgramSender.BackColor = System.Drawing.Color.FromArgb(38, 38, 42);
            this.tabProgramSender.Controls.Add(this.dateTimeDate);
            this.tabProgramSender.Controls.Add(this.dateTimeHour);
            this.tabProgramSender.Location = new System.Drawing.Point(-1, 32);
            this.tabProgramSender.Name = "tabProgramSender";
            this.tabProgramSender.Padding = new System.Windows.Forms.Padding(10);
            this.tabProgramSender.Size = new System.Drawing.Size(375, 47);
            this.tabProgramSender.TabIndex = 2;
            this.tabProgramSender.Text = "Programado";
            // 
            // dateTimeDate
            // 
            this.dateTimeDate.CalendarFont = new System.Drawing.Font("Segoe UI", 9F);
            this.dateTimeDate.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dateTimeDate.Location = new System.Drawing.Point(13, 18);
            this.dateTimeDate.Name = "dateTimeDate";
            this.dateTimeDate.Size = new System.Drawing.Size(250, 23);
            this.dateTimeDate.TabIndex = 0;
            // 
            // dateTimeHour
            // 
            this.dateTimeHour.CalendarFont = new System.Drawing.Font("Segoe UI", 9F);
            this.dateTimeHour.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dateTimeHour.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimeHour.Location = new System.Drawing.Point(269, 18);
            this.dateTimeHour.Name = "dateTimeHour";
            this.dateTimeHour.ShowUpDown = true;
            this.dateTimeHour.Size = new System.Drawing.Size(75, 23);
            this.dateTimeHour.TabIndex = 1;
            this.dateTimeHour.Value = new System.DateTime(2023, 5, 22, 13, 7, 0, 0);
            // 
            // sendTypesHeader
            // 
            this.sendTypesHeader.BackColor = System.Drawing.Color.FromArgb(32, 36, 48);
            this.sendTypesHeader.Controls.Add(this.lblSendTypesTitle);
            this.sendTypesHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.sendTypesHeader.Location = new System.Drawing.Point(1, 1);
            this.sendTypesHeader.Name = "sendTypesHeader";
            this.sendTypesHeader.Padding = new System.Windows.Forms.Padding(15, 8, 15, 8);
            this.sendTypesHeader.Size = new System.Drawing.Size(373, 35);
            this.sendTypesHeader.TabIndex = 0;
            // 
            // lblSendTypesTitle
            // 
            this.lblSendTypesTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSendTypesTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblSendTypesTitle.ForeColor = System.Drawing.Color.FromArgb(185, 195, 210);
            this.lblSendTypesTitle.Location = new System.Drawing.Point(15, 8);
            this.lblSendTypesTitle.Name = "lblSendTypesTitle";
            this.lblSendTypesTitle.Size = new System.Drawing.Size(343, 19);
            this.lblSendTypesTitle.TabIndex = 0;
            this.lblSendTypesTitle.Text = "Tipos de envio";
            this.lblSendTypesTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // filterPanel
            // 
            this.filterPanel.BackColor = System.Drawing.Color.FromArgb(20, 25, 35);
            this.filterPanel.Controls.Add(this.checkSendRepiter);
            this.filterPanel.Controls.Add(this.checkNewUser);
            this.filterPanel.Controls.Add(this.checkSendInteraction);
            this.filterPanel.Controls.Add(this.checkModeSync);
            this.filterPanel.Controls.Add(this.filterHeader);
            this.filterPanel.Location = new System.Drawing.Point(381, 0);
            this.filterPanel.Name = "filterPanel";
            this.filterPanel.Padding = new System.Windows.Forms.Padding(1);
            this.filterPanel.Size = new System.Drawing.Size(298, 115);
            this.filterPanel.TabIndex = 1;
            // 
            // checkSendRepiter
            // 
            this.checkSendRepiter.AutoSize = true;
            this.checkSendRepiter.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkSendRepiter.ForeColor = System.Drawing.Color.FromArgb(200, 210, 225);
            this.checkSendRepiter.Location = new System.Drawing.Point(15, 40);
            this.checkSendRepiter.Name = "checkSendRepiter";
            this.checkSendRepiter.Size = new System.Drawing.Size(196, 19);
            this.checkSendRepiter.TabIndex = 0;
            this.checkSendRepiter.Text = "Não envie para leads duplicados";
            this.checkSendRepiter.UseVisualStyleBackColor = true;
            // 
            // checkNewUser
            // 
            this.checkNewUser.AutoSize = true;
            this.checkNewUser.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkNewUser.ForeColor = System.Drawing.Color.FromArgb(200, 210, 225);
            this.checkNewUser.Location = new System.Drawing.Point(15, 60);
            this.checkNewUser.Name = "checkNewUser";
            this.checkNewUser.Size = new System.Drawing.Size(210, 19);
            this.checkNewUser.TabIndex = 1;
            this.checkNewUser.Text = "Não envie para quem eu já interagi";
            this.checkNewUser.UseVisualStyleBackColor = true;
            this.checkNewUser.CheckedChanged += new System.EventHandler(this.checkNewUser_CheckedChanged);
            // 
            // checkSendInteraction
            // 
            this.checkSendInteraction.AutoSize = true;
            this.checkSendInteraction.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkSendInteraction.ForeColor = System.Drawing.Color.FromArgb(200, 210, 225);
            this.checkSendInteraction.Location = new System.Drawing.Point(15, 80);
            this.checkSendInteraction.Name = "checkSendInteraction";
            this.checkSendInteraction.Size = new System.Drawing.Size(196, 19);
            this.checkSendInteraction.TabIndex = 2;
            this.checkSendInteraction.Text = "Sempre continue de onde parou";
            this.checkSendInteraction.UseVisualStyleBackColor = true;
            // 
            // checkModeSync
            // 
            this.checkModeSync.AutoSize = true;
            this.checkModeSync.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkModeSync.ForeColor = System.Drawing.Color.FromArgb(200, 210, 225);
            this.checkModeSync.Location = new System.Drawing.Point(15, 100);
            this.checkModeSync.Name = "checkModeSync";
            this.checkModeSync.Size = new System.Drawing.Size(156, 19);
            this.checkModeSync.TabIndex = 3;
            this.checkModeSync.Text = "Modo de Envio Síncrono";
            this.checkModeSync.UseVisualStyleBackColor = true;
            // 
            // filterHeader
            // 
            this.filterHeader.BackColor = System.Drawing.Color.FromArgb(32, 36, 48);
            this.filterHeader.Controls.Add(this.lblFilterTitle);
            this.filterHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.filterHeader.Location = new System.Drawing.Point(1, 1);
            this.filterHeader.Name = "filterHeader";
            this.filterHeader.Padding = new System.Windows.Forms.Padding(15, 8, 15, 8);
            this.filterHeader.Size = new System.Drawing.Size(296, 35);
            this.filterHeader.TabIndex = 4;
            // 
            // lblFilterTitle
            // 
            this.lblFilterTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFilterTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblFilterTitle.ForeColor = System.Drawing.Color.FromArgb(185, 195, 210);
            this.lblFilterTitle.Location = new System.Drawing.Point(15, 8);
            this.lblFilterTitle.Name = "lblFilterTitle";
            this.lblFilterTitle.Size = new System.Drawing.Size(266, 19);
            this.lblFilterTitle.TabIndex = 0;
            this.lblFilterTitle.Text = "Instruções para envio";
            this.lblFilterTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sendControlsPanel
            // 
            this.sendControlsPanel.BackColor = System.Drawing.Color.Transparent;
            this.sendControlsPanel.Controls.Add(this.delayPanel);
            this.sendControlsPanel.Controls.Add(this.btnPauseMessage);
            this.sendControlsPanel.Controls.Add(this.btnSendMessage);
            this.sendControlsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sendControlsPanel.Location = new System.Drawing.Point(0, 128);
            this.sendControlsPanel.Name = "sendControlsPanel";
            this.sendControlsPanel.Size = new System.Drawing.Size(679, 78);
            this.sendControlsPanel.TabIndex = 1;
            // 
            // delayPanel
            // 
            this.delayPanel.BackColor = System.Drawing.Color.FromArgb(28, 32, 42);
            this.delayPanel.Controls.Add(this.numericDelay);
            this.delayPanel.Controls.Add(this.lblDelaySecondsSend);
            this.delayPanel.Location = new System.Drawing.Point(0, 0);
            this.delayPanel.Name = "delayPanel";
            this.delayPanel.Size = new System.Drawing.Size(381, 78);
            this.delayPanel.TabIndex = 0;
            // 
            // numericDelay
            // 
            this.numericDelay.BackColor = System.Drawing.Color.FromArgb(22, 26, 36);
            this.numericDelay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericDelay.Location = new System.Drawing.Point(0, 32);
            this.numericDelay.Maximum = 40;
            this.numericDelay.Minimum = 1;
            this.numericDelay.Name = "numericDelay";
            this.numericDelay.Size = new System.Drawing.Size(381, 46);
            this.numericDelay.TabIndex = 1;
            this.numericDelay.Value = 6;
            // 
            // lblDelaySecondsSend
            // 
            this.lblDelaySecondsSend.BackColor = System.Drawing.Color.FromArgb(22, 26, 36);
            this.lblDelaySecondsSend.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDelaySecondsSend.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblDelaySecondsSend.ForeColor = System.Drawing.Color.FromArgb(200, 210, 225);
            this.lblDelaySecondsSend.Location = new System.Drawing.Point(0, 0);
            this.lblDelaySecondsSend.Name = "lblDelaySecondsSend";
            this.lblDelaySecondsSend.Padding = new System.Windows.Forms.Padding(10, 8, 10, 8);
            this.lblDelaySecondsSend.Size = new System.Drawing.Size(381, 32);
            this.lblDelaySecondsSend.TabIndex = 0;
            this.lblDelaySecondsSend.Text = "Delay de envio em (segundos)";
            this.lblDelaySecondsSend.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPauseMessage
            // 
            this.btnPauseMessage.BackColor = System.Drawing.Color.Transparent;
            this.btnPauseMessage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPauseMessage.BorderColor = System.Drawing.Color.Transparent;
            this.btnPauseMessage.BorderThickness = 0;
            this.btnPauseMessage.ContentPadding = new System.Windows.Forms.Padding(5);
            this.btnPauseMessage.CornerRadius = 12;
            this.btnPauseMessage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPauseMessage.DisabledBackColor = System.Drawing.Color.FromArgb(60, 60, 65);
            this.btnPauseMessage.DisabledForeColor = System.Drawing.Color.FromArgb(120, 120, 125);
            this.btnPauseMessage.FlatAppearance.BorderSize = 0;
            this.btnPauseMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPauseMessage.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnPauseMessage.ForeColor = System.Drawing.Color.White;
            this.btnPauseMessage.GlowColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.btnPauseMessage.HoverBackColor = System.Drawing.Color.FromArgb(255, 120, 30);
            this.btnPauseMessage.HoverForeColor = System.Drawing.Color.White;
            this.btnPauseMessage.Icon = global::multibotzap.Properties.Resources.pausespp;
            this.btnPauseMessage.IconAlign = multibotzap.Grafics.ModernButton.IconAlignment.Top;
            this.btnPauseMessage.IdleBackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.btnPauseMessage.IdleForeColor = System.Drawing.Color.White;
            this.btnPauseMessage.Location = new System.Drawing.Point(387, 6);
            this.btnPauseMessage.Name = "btnPauseMessage";
            this.btnPauseMessage.PressedBackColor = System.Drawing.Color.FromArgb(230, 90, 0);
            this.btnPauseMessage.PressedForeColor = System.Drawing.Color.White;
            this.btnPauseMessage.Size = new System.Drawing.Size(90, 69);
            this.btnPauseMessage.Style = multibotzap.Grafics.ModernButton.ButtonStyle.Primary;
            this.btnPauseMessage.TabIndex = 1;
            this.btnPauseMessage.Text = "PAUSAR";
            this.btnPauseMessage.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPauseMessage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPauseMessage.UseVisualStyleBackColor = false;
            this.btnPauseMessage.Visible = false;
            this.btnPauseMessage.Click += new System.EventHandler(this.btnPauseMessage_Click);
            this.btnPauseMessage.MouseEnter += new System.EventHandler(this.OnButtonEnter);
            this.btnPauseMessage.MouseLeave += new System.EventHandler(this.OnButtonLeave);
            // 
            // btnSendMessage
            // 
            this.btnSendMessage.AutoSize = true;
            this.btnSendMessage.BackColor = System.Drawing.Color.Transparent;
            this.btnSendMessage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSendMessage.BorderColor = System.Drawing.Color.Transparent;
            this.btnSendMessage.BorderThickness = 0;
            this.btnSendMessage.ContentPadding = new System.Windows.Forms.Padding(5);
            this.btnSendMessage.CornerRadius = 12;
            this.btnSendMessage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendMessage.DisabledBackColor = System.Drawing.Color.FromArgb(60, 60, 65);
            this.btnSendMessage.DisabledForeColor = System.Drawing.Color.FromArgb(120, 120, 125);
            this.btnSendMessage.FlatAppearance.BorderSize = 0;
            this.btnSendMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendMessage.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.btnSendMessage.GlowColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.btnSendMessage.GlowIntensity = 40;
            this.btnSendMessage.HoverBackColor = System.Drawing.Color.FromArgb(255, 120, 30);
            this.btnSendMessage.HoverForeColor = System.Drawing.Color.White;
            this.btnSendMessage.Icon = global::multibotzap.Properties.Resources.senderzap1;
            this.btnSendMessage.IconSize = 28;
            this.btnSendMessage.IconSpacing = 12;
            this.btnSendMessage.IdleBackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.btnSendMessage.IdleForeColor = System.Drawing.Color.White;
            this.btnSendMessage.Location = new System.Drawing.Point(483, 5);
            this.btnSendMessage.Name = "btnSendMessage";
            this.btnSendMessage.PressedBackColor = System.Drawing.Color.FromArgb(230, 90, 0);
            this.btnSendMessage.PressedForeColor = System.Drawing.Color.White;
            this.btnSendMessage.ShadowDepth = 6;
            this.btnSendMessage.ShowGlow = true;
            this.btnSendMessage.Size = new System.Drawing.Size(193, 70);
            this.btnSendMessage.Style = multibotzap.Grafics.ModernButton.ButtonStyle.Primary;
            this.btnSendMessage.TabIndex = 2;
            this.btnSendMessage.Text = "ENVIAR";
            this.btnSendMessage.UseGradient = true;
            this.btnSendMessage.UseVisualStyleBackColor = false;
            this.btnSendMessage.Click += new System.EventHandler(this.btnSendMessage_Click);
            this.btnSendMessage.MouseEnter += new System.EventHandler(this.OnButtonEnter);
            this.btnSendMessage.MouseLeave += new System.EventHandler(this.OnButtonLeave);
            // 
            // messagesContainer
            // 
            this.messagesContainer.BackColor = System.Drawing.Color.FromArgb(28, 32, 42);
            this.messagesContainer.Controls.Add(this.flowMessages);
            this.messagesContainer.Controls.Add(this.sendProgress);
            this.messagesContainer.Controls.Add(this.panel2);
            this.messagesContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.messagesContainer.Location = new System.Drawing.Point(8, 0);
            this.messagesContainer.Name = "messagesContainer";
            this.messagesContainer.Padding = new System.Windows.Forms.Padding(8);
            this.messagesContainer.Size = new System.Drawing.Size(679, 310);
            this.messagesContainer.TabIndex = 0;
            // 
            // flowMessages
            // 
            this.flowMessages.AutoScroll = true;
            this.flowMessages.BackColor = System.Drawing.Color.FromArgb(22, 26, 36);
            this.flowMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowMessages.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowMessages.Location = new System.Drawing.Point(8, 60);
            this.flowMessages.Name = "flowMessages";
            this.flowMessages.Padding = new System.Windows.Forms.Padding(5);
            this.flowMessages.Size = new System.Drawing.Size(663, 229);
            this.flowMessages.TabIndex = 1;
            this.flowMessages.WrapContents = false;
            // 
            // sendProgress
            // 
            this.sendProgress.BackColor = System.Drawing.Color.FromArgb(32, 36, 48);
            this.sendProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sendProgress.ForeColor = System.Drawing.Color.Transparent;
            this.sendProgress.Location = new System.Drawing.Point(8, 289);
            this.sendProgress.Name = "sendProgress";
            this.sendProgress.ProgressColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.sendProgress.Size = new System.Drawing.Size(663, 13);
            this.sendProgress.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(22, 26, 36);
            this.panel2.Controls.Add(this.toolbarPanel);
            this.panel2.Controls.Add(this.lblTitleTemplates);
            this.panel2.Controls.Add(this.cbTemplates);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(8, 8);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10, 8, 10, 8);
            this.panel2.Size = new System.Drawing.Size(663, 52);
            this.panel2.TabIndex = 0;
            // 
            // toolbarPanel
            // 
            this.toolbarPanel.Controls.Add(this.btnaddmedia);
            this.toolbarPanel.Controls.Add(this.btnaddmessage);
            this.toolbarPanel.Controls.Add(this.btnaddhours);
            this.toolbarPanel.Controls.Add(this.btnaddchatgpt);
            this.toolbarPanel.Controls.Add(this.btnaddwebhook);
            this.toolbarPanel.Controls.Add(this.btnaddbutton);
            this.toolbarPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolbarPanel.Location = new System.Drawing.Point(383, 8);
            this.toolbarPanel.Name = "toolbarPanel";
            this.toolbarPanel.Size = new System.Drawing.Size(270, 36);
            this.toolbarPanel.TabIndex = 2;
            // 
            // btnaddmedia
            // 
            this.btnaddmedia.BackColor = System.Drawing.Color.FromArgb(32, 36, 48);
            this.btnaddmedia.BackgroundImage = global::multibotzap.Properties.Resources.video_message;
            this.btnaddmedia.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnaddmedia.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnaddmedia.Location = new System.Drawing.Point(226, 0);
            this.btnaddmedia.Name = "btnaddmedia";
            this.btnaddmedia.Size = new System.Drawing.Size(38, 36);
            this.btnaddmedia.TabIndex = 0;
            this.btnaddmedia.TabStop = false;
            this.btnaddmedia.Click += new System.EventHandler(this.btnaddmedia_Click);
            this.btnaddmedia.MouseEnter += new System.EventHandler(this.OnToolButtonEnter);
            this.btnaddmedia.MouseLeave += new System.EventHandler(this.OnToolButtonLeave);
            this.btnaddmedia.MouseHover += new System.EventHandler(this.btnaddmedia_MouseHover);
            // 
            // btnaddmessage
            // 
            this.btnaddmessage.BackColor = System.Drawing.Color.FromArgb(32, 36, 48);
            this.btnaddmessage.BackgroundImage = global::multibotzap.Properties.Resources.texto_message;
            this.btnaddmessage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnaddmessage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnaddmessage.Location = new System.Drawing.Point(183, 0);
            this.btnaddmessage.Name = "btnaddmessage";
            this.btnaddmessage.Size = new System.Drawing.Size(38, 36);
            this.btnaddmessage.TabIndex = 1;
            this.btnaddmessage.TabStop = false;
            this.btnaddmessage.Click += new System.EventHandler(this.btnaddmessage_Click);
            this.btnaddmessage.MouseEnter += new System.EventHandler(this.OnToolButtonEnter);
            this.btnaddmessage.MouseLeave += new System.EventHandler(this.OnToolButtonLeave);
            this.btnaddmessage.MouseHover += new System.EventHandler(this.btnaddmessage_MouseHover);
            // 
            // btnaddhours
            // 
            this.btnaddhours.BackColor = System.Drawing.Color.FromArgb(32, 36, 48);
            this.btnaddhours.BackgroundImage = global::multibotzap.Properties.Resources.zpdelay1;
            this.btnaddhours.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnaddhours.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnaddhours.Location = new System.Drawing.Point(140, 0);
            this.btnaddhours.Name = "btnaddhours";
            this.btnaddhours.Size = new System.Drawing.Size(38, 36);
            this.btnaddhours.TabIndex = 2;
            this.btnaddhours.TabStop = false;
            this.btnaddhours.Click += new System.EventHandler(this.btnaddhours_Click);
            this.btnaddhours.MouseEnter += new System.EventHandler(this.OnToolButtonEnter);
            this.btnaddhours.MouseLeave += new System.EventHandler(this.OnToolButtonLeave);
            this.btnaddhours.MouseHover += new System.EventHandler(this.btnaddhours_MouseHover);
            // 
            // btnaddchatgpt
            // 
            this.btnaddchatgpt.BackColor = System.Drawing.Color.FromArgb(32, 36, 48);
            this.btnaddchatgpt.BackgroundImage = global::multibotzap.Properties.Resources.chatgpt_round;
            this.btnaddchatgpt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnaddchatgpt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnaddchatgpt.Location = new System.Drawing.Point(97, 0);
            this.btnaddchatgpt.Name = "btnaddchatgpt";
            this.btnaddchatgpt.Size = new System.Drawing.Size(38, 36);
            this.btnaddchatgpt.TabIndex = 3;
            this.btnaddchatgpt.TabStop = false;
            this.btnaddchatgpt.Click += new System.EventHandler(this.btnaddchatgpt_Click);
            this.btnaddchatgpt.MouseEnter += new System.EventHandler(this.OnToolButtonEnter);
            this.btnaddchatgpt.MouseLeave += new System.EventHandler(this.OnToolButtonLeave);
            // 
            // btnaddwebhook
            // 
            this.btnaddwebhook.BackColor = System.Drawing.Color.FromArgb(32, 36, 48);
            this.btnaddwebhook.BackgroundImage = global::multibotzap.Properties.Resources.btnapiwb;
            this.btnaddwebhook.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnaddwebhook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnaddwebhook.Location = new System.Drawing.Point(54, 0);
            this.btnaddwebhook.Name = "btnaddwebhook";
            this.btnaddwebhook.Size = new System.Drawing.Size(38, 36);
            this.btnaddwebhook.TabIndex = 4;
            this.btnaddwebhook.TabStop = false;
            this.btnaddwebhook.Click += new System.EventHandler(this.btnaddwebhook_Click);
            this.btnaddwebhook.MouseEnter += new System.EventHandler(this.OnToolButtonEnter);
            this.btnaddwebhook.MouseLeave += new System.EventHandler(this.OnToolButtonLeave);
            // 
            // btnaddbutton
            // 
            this.btnaddbutton.BackColor = System.Drawing.Color.FromArgb(32, 36, 48);
            this.btnaddbutton.BackgroundImage = global::multibotzap.Properties.Resources.button_message;
            this.btnaddbutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnaddbutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnaddbutton.Location = new System.Drawing.Point(11, 0);
            this.btnaddbutton.Name = "btnaddbutton";
            this.btnaddbutton.Size = new System.Drawing.Size(38, 36);
            this.btnaddbutton.TabIndex = 5;
            this.btnaddbutton.TabStop = false;
            this.btnaddbutton.Visible = false;
            this.btnaddbutton.Click += new System.EventHandler(this.btnaddbutton_Click);
            this.btnaddbutton.MouseEnter += new System.EventHandler(this.OnToolButtonEnter);
            this.btnaddbutton.MouseLeave += new System.EventHandler(this.OnToolButtonLeave);
            // 
            // lblTitleTemplates
            // 
            this.lblTitleTemplates.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblTitleTemplates.ForeColor = System.Drawing.Color.FromArgb(200, 210, 225);
            this.lblTitleTemplates.Location = new System.Drawing.Point(10, 14);
            this.lblTitleTemplates.Name = "lblTitleTemplates";
            this.lblTitleTemplates.Size = new System.Drawing.Size(80, 22);
            this.lblTitleTemplates.TabIndex = 0;
            this.lblTitleTemplates.Text = "Templates:";
            this.lblTitleTemplates.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbTemplates
            // 
            this.cbTemplates.BackColor = System.Drawing.Color.FromArgb(32, 36, 48);
            this.cbTemplates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTemplates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTemplates.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.cbTemplates.ForeColor = System.Drawing.Color.FromArgb(200, 210, 225);
            this.cbTemplates.FormattingEnabled = true;
            this.cbTemplates.Location = new System.Drawing.Point(96, 13);
            this.cbTemplates.Name = "cbTemplates";
            this.cbTemplates.Size = new System.Drawing.Size(220, 25);
            this.cbTemplates.TabIndex = 1;
            this.cbTemplates.SelectedIndexChanged += new System.EventHandler(this.cbTemplates_SelectedIndexChanged);
            // 
            // leftPanel
            // 
            this.leftPanel.BackColor = System.Drawing.Color.FromArgb(28, 32, 42);
            this.leftPanel.Controls.Add(this.dataGridContactsSender);
            this.leftPanel.Controls.Add(this.panelGridController);
            this.leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftPanel.Location = new System.Drawing.Point(8, 8);
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Padding = new System.Windows.Forms.Padding(8);
            this.leftPanel.Size = new System.Drawing.Size(320, 516);
            this.leftPanel.TabIndex = 0;
            // 
            // dataGridContactsSender
            // 
            this.dataGridContactsSender.AllowUserToAddRows = false;
            this.dataGridContactsSender.AllowUserToDeleteRows = false;
            this.dataGridContactsSender.AllowUserToResizeRows = false;
            this.dataGridContactsSender.AlternateCellBackColor = System.Drawing.Color.FromArgb(24, 24, 28);
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(24, 24, 28);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.dataGridContactsSender.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridContactsSender.BackgroundColor = System.Drawing.Color.FromArgb(18, 18, 20);
            this.dataGridContactsSender.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridContactsSender.CellBackColor = System.Drawing.Color.FromArgb(28, 28, 32);
            this.dataGridContactsSender.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dataGridContactsSender.CellTextColor = System.Drawing.Color.FromArgb(200, 200, 200);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(32, 32, 36);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(15, 8, 15, 8);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(32, 32, 36);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(220, 225, 235);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridContactsSender.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridContactsSender.ColumnHeadersHeight = 40;
            this.dataGridContactsSender.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridContactsSender.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewProgressColumn5});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(28, 28, 32);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(15, 8, 15, 8);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridContactsSender.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridContactsSender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridContactsSender.EnableHeadersVisualStyles = false;
            this.dataGridContactsSender.GridColor = System.Drawing.Color.FromArgb(20, 25, 35);
            this.dataGridContactsSender.HeaderBackColor = System.Drawing.Color.FromArgb(32, 32, 36);
            this.dataGridContactsSender.HeaderTextColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.dataGridContactsSender.HoverColor = System.Drawing.Color.FromArgb(35, 35, 40);
            this.dataGridContactsSender.Location = new System.Drawing.Point(8, 8);
            this.dataGridContactsSender.ModernBackgroundColor = System.Drawing.Color.FromArgb(18, 18, 20);
            this.dataGridContactsSender.ModernBorders = true;
            this.dataGridContactsSender.Name = "dataGridContactsSender";
            this.dataGridContactsSender.RowCornerRadius = 6;
            this.dataGridContactsSender.RowHeadersVisible = false;
            this.dataGridContactsSender.RowSpacing = 2;
            this.dataGridContactsSender.RowTemplate.Height = 48;
            this.dataGridContactsSender.SelectionColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.dataGridContactsSender.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridContactsSender.ShowRowHover = true;
            this.dataGridContactsSender.Size = new System.Drawing.Size(304, 342);
            this.dataGridContactsSender.TabIndex = 0;
            this.dataGridContactsSender.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridContactsSender_DataBindingComplete);
            this.dataGridContactsSender.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridContactsSender_RowsAdded);
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn7.DataPropertyName = "Nome";
            this.dataGridViewTextBoxColumn7.FillWeight = 45F;
            this.dataGridViewTextBoxColumn7.HeaderText = "Nome";
            this.dataGridViewTextBoxColumn7.MinimumWidth = 100;
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn8.DataPropertyName = "Número";
            this.dataGridViewTextBoxColumn8.FillWeight = 35F;
            this.dataGridViewTextBoxColumn8.HeaderText = "Número";
            this.dataGridViewTextBoxColumn8.MinimumWidth = 100;
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            // 
            // dataGridViewProgressColumn4
            // 
            this.dataGridViewProgressColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewProgressColumn4.DataPropertyName = "Progresso";
            this.dataGridViewProgressColumn4.FillWeight = 20F;
            this.dataGridViewProgressColumn4.HeaderText = "Status";
            this.dataGridViewProgressColumn4.MinimumWidth = 100;
            this.dataGridViewProgressColumn4.Name = "dataGridViewProgressColumn4";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Nome";
            this.dataGridViewTextBoxColumn5.FillWeight = 45F;
            this.dataGridViewTextBoxColumn5.HeaderText = "Nome";
            this.dataGridViewTextBoxColumn5.MinimumWidth = 100;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn6.DataPropertyName = "Número";
            this.dataGridViewTextBoxColumn6.FillWeight = 35F;
            this.dataGridViewTextBoxColumn6.HeaderText = "Número";
            this.dataGridViewTextBoxColumn6.MinimumWidth = 100;
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewProgressColumn3
            // 
            this.dataGridViewProgressColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewProgressColumn3.DataPropertyName = "Progresso";
            this.dataGridViewProgressColumn3.FillWeight = 20F;
            this.dataGridViewProgressColumn3.HeaderText = "Status";
            this.dataGridViewProgressColumn3.MinimumWidth = 100;
            this.dataGridViewProgressColumn3.Name = "dataGridViewProgressColumn3";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Nome";
            this.dataGridViewTextBoxColumn3.FillWeight = 45F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Nome";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 100;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Número";
            this.dataGridViewTextBoxColumn4.FillWeight = 35F;
            this.dataGridViewTextBoxColumn4.HeaderText = "Número";
            this.dataGridViewTextBoxColumn4.MinimumWidth = 100;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewProgressColumn2
            // 
            this.dataGridViewProgressColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewProgressColumn2.DataPropertyName = "Progresso";
            this.dataGridViewProgressColumn2.FillWeight = 20F;
            this.dataGridViewProgressColumn2.HeaderText = "Status";
            this.dataGridViewProgressColumn2.MinimumWidth = 100;
            this.dataGridViewProgressColumn2.Name = "dataGridViewProgressColumn2";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Nome";
            this.dataGridViewTextBoxColumn1.FillWeight = 45F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Nome";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 100;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Número";
            this.dataGridViewTextBoxColumn2.FillWeight = 35F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Número";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 100;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewProgressColumn1
            // 
            this.dataGridViewProgressColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewProgressColumn1.DataPropertyName = "Progresso";
            this.dataGridViewProgressColumn1.FillWeight = 20F;
            this.dataGridViewProgressColumn1.HeaderText = "Status";
            this.dataGridViewProgressColumn1.MinimumWidth = 100;
            this.dataGridViewProgressColumn1.Name = "dataGridViewProgressColumn1";
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn9.DataPropertyName = "Nome";
            this.dataGridViewTextBoxColumn9.FillWeight = 45F;
            this.dataGridViewTextBoxColumn9.HeaderText = "Nome";
            this.dataGridViewTextBoxColumn9.MinimumWidth = 100;
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn10.DataPropertyName = "Número";
            this.dataGridViewTextBoxColumn10.FillWeight = 35F;
            this.dataGridViewTextBoxColumn10.HeaderText = "Número";
            this.dataGridViewTextBoxColumn10.MinimumWidth = 100;
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            // 
            // dataGridViewProgressColumn5
            // 
            this.dataGridViewProgressColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewProgressColumn5.DataPropertyName = "Progresso";
            this.dataGridViewProgressColumn5.FillWeight = 20F;
            this.dataGridViewProgressColumn5.HeaderText = "Status";
            this.dataGridViewProgressColumn5.MinimumWidth = 100;
            this.dataGridViewProgressColumn5.Name = "dataGridViewProgressColumn5";
            // 
            // panelGridController
            // 
            this.panelGridController.BackColor = System.Drawing.Color.FromArgb(22, 26, 36);
            this.panelGridController.Controls.Add(this.checkRemoveRepeteLeads);
            this.panelGridController.Controls.Add(this.removeActionsPanel);
            this.panelGridController.Controls.Add(this.importActionsPanel);
            this.panelGridController.Controls.Add(this.exportActionsPanel);
            this.panelGridController.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelGridController.Location = new System.Drawing.Point(8, 350);
            this.panelGridController.Name = "panelGridController";
            this.panelGridController.Padding = new System.Windows.Forms.Padding(10);
            this.panelGridController.Size = new System.Drawing.Size(304, 158);
            this.panelGridController.TabIndex = 1;
            // 
            // checkRemoveRepeteLeads
            // 
            this.checkRemoveRepeteLeads.AutoSize = true;
            this.checkRemoveRepeteLeads.Checked = true;
            this.checkRemoveRepeteLeads.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkRemoveRepeteLeads.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkRemoveRepeteLeads.ForeColor = System.Drawing.Color.FromArgb(200, 210, 225);
            this.checkRemoveRepeteLeads.Location = new System.Drawing.Point(13, 13);
            this.checkRemoveRepeteLeads.Name = "checkRemoveRepeteLeads";
            this.checkRemoveRepeteLeads.Size = new System.Drawing.Size(216, 19);
            this.checkRemoveRepeteLeads.TabIndex = 0;
            this.checkRemoveRepeteLeads.Text = "Sempre remover repetições de leads";
            this.checkRemoveRepeteLeads.UseVisualStyleBackColor = true;
            // 
            // removeActionsPanel
            // 
            this.removeActionsPanel.BackColor = System.Drawing.Color.FromArgb(20, 25, 35);
            this.removeActionsPanel.Controls.Add(this.btnRmAllContacts);
            this.removeActionsPanel.Controls.Add(this.btnRmSelectedContacts);
            this.removeActionsPanel.Controls.Add(this.removeHeader);
            this.removeActionsPanel.Location = new System.Drawing.Point(176, 38);
            this.removeActionsPanel.Name = "removeActionsPanel";
            this.removeActionsPanel.Padding = new System.Windows.Forms.Padding(1);
            this.removeActionsPanel.Size = new System.Drawing.Size(118, 111);
            this.removeActionsPanel.TabIndex = 3;
            // 
            // btnRmAllContacts
            // 
            this.btnRmAllContacts.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.btnRmAllContacts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRmAllContacts.FlatAppearance.BorderSize = 0;
            this.btnRmAllContacts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRmAllContacts.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnRmAllContacts.ForeColor = System.Drawing.Color.White;
            this.btnRmAllContacts.Location = new System.Drawing.Point(11, 38);
            this.btnRmAllContacts.Name = "btnRmAllContacts";
            this.btnRmAllContacts.Size = new System.Drawing.Size(96, 30);
            this.btnRmAllContacts.TabIndex = 0;
            this.btnRmAllContacts.Text = "Todos";
            this.btnRmAllContacts.UseVisualStyleBackColor = false;
            this.btnRmAllContacts.Click += new System.EventHandler(this.btnRmAllContacts_Click);
            this.btnRmAllContacts.MouseEnter += new System.EventHandler(this.OnButtonEnter);
            this.btnRmAllContacts.MouseLeave += new System.EventHandler(this.OnButtonLeave);
            // 
            // btnRmSelectedContacts
            // 
            this.btnRmSelectedContacts.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.btnRmSelectedContacts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRmSelectedContacts.FlatAppearance.BorderSize = 0;
            this.btnRmSelectedContacts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRmSelectedContacts.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnRmSelectedContacts.ForeColor = System.Drawing.Color.White;
            this.btnRmSelectedContacts.Location = new System.Drawing.Point(11, 73);
            this.btnRmSelectedContacts.Name = "btnRmSelectedContacts";
            this.btnRmSelectedContacts.Size = new System.Drawing.Size(96, 30);
            this.btnRmSelectedContacts.TabIndex = 1;
            this.btnRmSelectedContacts.Text = "Selecionados";
            this.btnRmSelectedContacts.UseVisualStyleBackColor = false;
            this.btnRmSelectedContacts.Click += new System.EventHandler(this.btnRmSelectedContacts_Click);
            this.btnRmSelectedContacts.MouseEnter += new System.EventHandler(this.OnButtonEnter);
            this.btnRmSelectedContacts.MouseLeave += new System.EventHandler(this.OnButtonLeave);
            // 
            // removeHeader
            // 
            this.removeHeader.BackColor = System.Drawing.Color.FromArgb(32, 36, 48);
            this.removeHeader.Controls.Add(this.lblRemoveTitle);
            this.removeHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.removeHeader.Location = new System.Drawing.Point(1, 1);
            this.removeHeader.Name = "removeHeader";
            this.removeHeader.Padding = new System.Windows.Forms.Padding(10, 6, 10, 6);
            this.removeHeader.Size = new System.Drawing.Size(116, 30);
            this.removeHeader.TabIndex = 2;
            // 
            // lblRemoveTitle
            // 
            this.lblRemoveTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRemoveTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblRemoveTitle.ForeColor = System.Drawing.Color.FromArgb(185, 195, 210);
            this.lblRemoveTitle.Location = new System.Drawing.Point(10, 6);
            this.lblRemoveTitle.Name = "lblRemoveTitle";
            this.lblRemoveTitle.Size = new System.Drawing.Size(96, 18);
            this.lblRemoveTitle.TabIndex = 0;
            this.lblRemoveTitle.Text = "REMOVER";
            this.lblRemoveTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // importActionsPanel
            // 
            this.importActionsPanel.BackColor = System.Drawing.Color.FromArgb(20, 25, 35);
            this.importActionsPanel.Controls.Add(this.btnImportContacts);
            this.importActionsPanel.Controls.Add(this.btnImportContactsCsv);
            this.importActionsPanel.Controls.Add(this.importHeader);
            this.importActionsPanel.Location = new System.Drawing.Point(10, 38);
            this.importActionsPanel.Name = "importActionsPanel";
            this.importActionsPanel.Padding = new System.Windows.Forms.Padding(1);
            this.importActionsPanel.Size = new System.Drawing.Size(160, 55);
            this.importActionsPanel.TabIndex = 1;
            // 
            // btnImportContacts
            // 
            this.btnImportContacts.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.btnImportContacts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportContacts.FlatAppearance.BorderSize = 0;
            this.btnImportContacts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportContacts.Font = new System.Drawing.Font("Segoe UI", 8.5F, System.Drawing.FontStyle.Bold);
            this.btnImportContacts.ForeColor = System.Drawing.Color.White;
            this.btnImportContacts.Location = new System.Drawing.Point(11, 31);
            this.btnImportContacts.Name = "btnImportContacts";
            this.btnImportContacts.Size = new System.Drawing.Size(70, 20);
            this.btnImportContacts.TabIndex = 0;
            this.btnImportContacts.Text = "MANUAL";
            this.btnImportContacts.UseVisualStyleBackColor = false;
            this.btnImportContacts.Click += new System.EventHandler(this.btnImportContacts_Click);
            this.btnImportContacts.MouseEnter += new System.EventHandler(this.OnButtonEnter);
            this.btnImportContacts.MouseLeave += new System.EventHandler(this.OnButtonLeave);
            // 
            // btnImportContactsCsv
            // 
            this.btnImportContactsCsv.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.btnImportContactsCsv.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportContactsCsv.FlatAppearance.BorderSize = 0;
            this.btnImportContactsCsv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportContactsCsv.Font = new System.Drawing.Font("Segoe UI", 8.5F, System.Drawing.FontStyle.Bold);
            this.btnImportContactsCsv.ForeColor = System.Drawing.Color.White;
            this.btnImportContactsCsv.Location = new System.Drawing.Point(86, 31);
            this.btnImportContactsCsv.Name = "btnImportContactsCsv";
            this.btnImportContactsCsv.Size = new System.Drawing.Size(63, 20);
            this.btnImportContactsCsv.TabIndex = 1;
            this.btnImportContactsCsv.Text = "CSV";
            this.btnImportContactsCsv.UseVisualStyleBackColor = false;
            this.btnImportContactsCsv.Click += new System.EventHandler(this.btnImportContactsCsv_Click);
            this.btnImportContactsCsv.MouseEnter += new System.EventHandler(this.OnButtonEnter);
            this.btnImportContactsCsv.MouseLeave += new System.EventHandler(this.OnButtonLeave);
            // 
            // importHeader
            // 
            this.importHeader.BackColor = System.Drawing.Color.FromArgb(32, 36, 48);
            this.importHeader.Controls.Add(this.lblImportTitle);
            this.importHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.importHeader.Location = new System.Drawing.Point(1, 1);
            this.importHeader.Name = "importHeader";
            this.importHeader.Padding = new System.Windows.Forms.Padding(10, 6, 10, 6);
            this.importHeader.Size = new System.Drawing.Size(158, 26);
            this.importHeader.TabIndex = 2;
            // 
            // lblImportTitle
            // 
            this.lblImportTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblImportTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblImportTitle.ForeColor = System.Drawing.Color.FromArgb(185, 195, 210);
            this.lblImportTitle.Location = new System.Drawing.Point(10, 6);
            this.lblImportTitle.Name = "lblImportTitle";
            this.lblImportTitle.Size = new System.Drawing.Size(138, 14);
            this.lblImportTitle.TabIndex = 0;
            this.lblImportTitle.Text = "IMPORTAR";
            this.lblImportTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // exportActionsPanel
            // 
            this.exportActionsPanel.BackColor = System.Drawing.Color.FromArgb(20, 25, 35);
            this.exportActionsPanel.Controls.Add(this.btnExportarContacts);
            this.exportActionsPanel.Controls.Add(this.exportHeader);
            this.exportActionsPanel.Location = new System.Drawing.Point(10, 99);
            this.exportActionsPanel.Name = "exportActionsPanel";
            this.exportActionsPanel.Padding = new System.Windows.Forms.Padding(1);
            this.exportActionsPanel.Size = new System.Drawing.Size(160, 50);
            this.exportActionsPanel.TabIndex = 2;
            // 
            // btnExportarContacts
            // 
            this.btnExportarContacts.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.btnExportarContacts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportarContacts.FlatAppearance.BorderSize = 0;
            this.btnExportarContacts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportarContacts.Font = new System.Drawing.Font("Segoe UI", 8.5F, System.Drawing.FontStyle.Bold);
            this.btnExportarContacts.ForeColor = System.Drawing.Color.White;
            this.btnExportarContacts.Location = new System.Drawing.Point(11, 31);
            this.btnExportarContacts.Name = "btnExportarContacts";
            this.btnExportarContacts.Size = new System.Drawing.Size(138, 15);
            this.btnExportarContacts.TabIndex = 0;
            this.btnExportarContacts.Text = "CSV";
            this.btnExportarContacts.UseVisualStyleBackColor = false;
            this.btnExportarContacts.Click += new System.EventHandler(this.btnExportarContacts_Click);
            this.btnExportarContacts.MouseEnter += new System.EventHandler(this.OnButtonEnter);
            this.btnExportarContacts.MouseLeave += new System.EventHandler(this.OnButtonLeave);
            // 
            // exportHeader
            // 
            this.exportHeader.BackColor = System.Drawing.Color.FromArgb(32, 36, 48);
            this.exportHeader.Controls.Add(this.lblExportTitle);
            this.exportHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.exportHeader.Location = new System.Drawing.Point(1, 1);
            this.exportHeader.Name = "exportHeader";
            this.exportHeader.Padding = new System.Windows.Forms.Padding(10, 6, 10, 6);
            this.exportHeader.Size = new System.Drawing.Size(158, 26);
            this.exportHeader.TabIndex = 1;
            // 
            // lblExportTitle
            // 
            this.lblExportTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExportTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblExportTitle.ForeColor = System.Drawing.Color.FromArgb(185, 195, 210);
            this.lblExportTitle.Location = new System.Drawing.Point(10, 6);
            this.lblExportTitle.Name = "lblExportTitle";
            this.lblExportTitle.Size = new System.Drawing.Size(138, 14);
            this.lblExportTitle.TabIndex = 0;
            this.lblExportTitle.Text = "EXPORTAR";
            this.lblExportTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SDControlFrame
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(18, 22, 32);
            this.Controls.Add(this.panelControl);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "SDControlFrame";
            this.Size = new System.Drawing.Size(1023, 532);
            this.Load += new System.EventHandler(this.SDControlFrame_Load);
            this.panelControl.ResumeLayout(false);
            this.rightPanel.ResumeLayout(false);
            this.controlsContainer.ResumeLayout(false);
            this.optionsPanel.ResumeLayout(false);
            this.sendTypesPanel.ResumeLayout(false);
            this.tabControlSender.ResumeLayout(false);
            this.tabNormalSender.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.tabAutoSender.ResumeLayout(false);
            this.tabProgramSender.ResumeLayout(false);
            this.sendTypesHeader.ResumeLayout(false);
            this.filterPanel.ResumeLayout(false);
            this.filterPanel.PerformLayout();
            this.filterHeader.ResumeLayout(false);
            this.sendControlsPanel.ResumeLayout(false);
            this.sendControlsPanel.PerformLayout();
            this.delayPanel.ResumeLayout(false);
            this.delayPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericDelay)).EndInit();
            this.messagesContainer.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.toolbarPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnaddmedia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddmessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddhours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddchatgpt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddwebhook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddbutton)).EndInit();
            this.leftPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridContactsSender)).EndInit();
            this.panelGridController.ResumeLayout(false);
            this.panelGridController.PerformLayout();
            this.removeActionsPanel.ResumeLayout(false);
            this.removeHeader.ResumeLayout(false);
            this.importActionsPanel.ResumeLayout(false);
            this.importHeader.ResumeLayout(false);
            this.exportActionsPanel.ResumeLayout(false);
            this.exportHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void OnToolButtonEnter(object sender, System.EventArgs e)
        {
            if (sender is System.Windows.Forms.PictureBox pic)
            {
                pic.BackColor = System.Drawing.Color.FromArgb(45, 50, 65);
            }
        }
        
        private void OnToolButtonLeave(object sender, System.EventArgs e)
        {
            if (sender is System.Windows.Forms.PictureBox pic)
            {
                pic.BackColor = System.Drawing.Color.FromArgb(32, 36, 48);
            }
        }

        private void OnButtonEnter(object sender, System.EventArgs e)
        {
            if (sender is System.Windows.Forms.Button btn)
            {
                btn.BackColor = System.Drawing.Color.FromArgb(255, 122, 30);
            }
        }
        
        private void OnButtonLeave(object sender, System.EventArgs e)
        {
            if (sender is System.Windows.Forms.Button btn)
            {
                btn.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            }
        }

        #endregion

        #region Campos

        // Painel principal
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Panel leftPanel;
        private System.Windows.Forms.Panel rightPanel;

        // Grid de contatos
        private Grafics.CustomDataGridView dataGridContactsSender;
        private System.Windows.Forms.Panel panelGridController;

        // Ações de exportação
        private System.Windows.Forms.Panel exportActionsPanel;
        private System.Windows.Forms.Button btnExportarContacts;
        private System.Windows.Forms.Panel exportHeader;
        private System.Windows.Forms.Label lblExportTitle;

        // Ações de importação
        private System.Windows.Forms.Panel importActionsPanel;
        private System.Windows.Forms.Button btnImportContacts;
        private System.Windows.Forms.Button btnImportContactsCsv;
        private System.Windows.Forms.Panel importHeader;
        private System.Windows.Forms.Label lblImportTitle;

        // Ações de remoção
        private System.Windows.Forms.Panel removeActionsPanel;
        private System.Windows.Forms.Button btnRmAllContacts;
        private System.Windows.Forms.Button btnRmSelectedContacts;
        private System.Windows.Forms.Panel removeHeader;
        private System.Windows.Forms.Label lblRemoveTitle;

        // Configurações de envio no grid
        private System.Windows.Forms.CheckBox checkRemoveRepeteLeads;

        // Área de mensagens
        private System.Windows.Forms.Panel messagesContainer;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblTitleTemplates;
        public System.Windows.Forms.ComboBox cbTemplates;

        // Toolbar de mensagens
        private System.Windows.Forms.Panel toolbarPanel;
        private System.Windows.Forms.PictureBox btnaddwebhook;
        private System.Windows.Forms.PictureBox btnaddchatgpt;
        private System.Windows.Forms.PictureBox btnaddhours;
        private System.Windows.Forms.PictureBox btnaddbutton;
        private System.Windows.Forms.PictureBox btnaddmessage;
        private System.Windows.Forms.PictureBox btnaddmedia;
        public System.Windows.Forms.FlowLayoutPanel flowMessages;
        private Grafics.RoundedProgressBar sendProgress;

        // Controles de envio
        private System.Windows.Forms.Panel controlsContainer;
        private System.Windows.Forms.Panel optionsPanel;
        private System.Windows.Forms.Panel sendTypesPanel;

        // Tabs de tipo de envio
        private zalnoto.Grafics.ModernTabControl tabControlSender;
        private System.Windows.Forms.TabPage tabNormalSender;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblNormalSendType;
        private System.Windows.Forms.Label logProgrammationDate;
        private System.Windows.Forms.TabPage tabAutoSender;
        private System.Windows.Forms.Label lblAutoSendType;
        private System.Windows.Forms.TabPage tabProgramSender;
        private System.Windows.Forms.DateTimePicker dateTimeHour;
        private System.Windows.Forms.DateTimePicker dateTimeDate;

        // Header dos tipos de envio
        private System.Windows.Forms.Panel sendTypesHeader;
        private System.Windows.Forms.Label lblSendTypesTitle;

        // Painel de filtros
        private System.Windows.Forms.Panel filterPanel;
        private System.Windows.Forms.CheckBox checkModeSync;
        private System.Windows.Forms.CheckBox checkSendInteraction;
        private System.Windows.Forms.CheckBox checkNewUser;
        private System.Windows.Forms.CheckBox checkSendRepiter;

        // Header dos filtros
        private System.Windows.Forms.Panel filterHeader;
        private System.Windows.Forms.Label lblFilterTitle;

        // Painel de controle de envio
        private System.Windows.Forms.Panel sendControlsPanel;

        // Delay
        private System.Windows.Forms.Panel delayPanel;
        private Grafics.NumberedTrackBar numericDelay;
        private System.Windows.Forms.Label lblDelaySecondsSend;

        // Botões principais
        private Grafics.ModernButton btnPauseMessage;
        private Grafics.ModernButton btnSendMessage;

        // Colunas do DataGridView
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private Grafics.DataGridViewProgressColumn dataGridViewProgressColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private Grafics.DataGridViewProgressColumn dataGridViewProgressColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private Grafics.DataGridViewProgressColumn dataGridViewProgressColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private Grafics.DataGridViewProgressColumn dataGridViewProgressColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private Grafics.DataGridViewProgressColumn dataGridViewProgressColumn5;
        #endregion
    }
}
