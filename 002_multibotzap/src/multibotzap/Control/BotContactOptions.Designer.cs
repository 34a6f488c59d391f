namespace multibotzap.Control
{
    partial class BotContactOptions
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BotContactOptions));
            this.dataGridContacts = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.numberInfoBot = new System.Windows.Forms.Label();
            this.nameInfoBot = new System.Windows.Forms.Label();
            this.photoInfo = new zalnoto.Grafics.PictureRoundImage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbResponseOff = new System.Windows.Forms.RadioButton();
            this.rbResponseOn = new System.Windows.Forms.RadioButton();
            this.lblOptionsResponseTitle = new System.Windows.Forms.Label();
            this.btnResponseAll = new System.Windows.Forms.Button();
            this.btnResponseSelected = new System.Windows.Forms.Button();
            this.saveBotContacts = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblOptionsImportTitle = new System.Windows.Forms.Label();
            this.btnImportSelection = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rbExportTxt = new System.Windows.Forms.RadioButton();
            this.rbExportCsv = new System.Windows.Forms.RadioButton();
            this.lblOptionsExportTitle = new System.Windows.Forms.Label();
            this.btnExportSelection = new System.Windows.Forms.Button();
            this.statusTextBotContacts = new System.Windows.Forms.Label();
            this.groupBotStatus = new System.Windows.Forms.GroupBox();
            this.btnRmSelected = new System.Windows.Forms.Button();
            this.btnRmAll = new System.Windows.Forms.Button();
            this.lblRemoveTitle = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBotSearch = new System.Windows.Forms.GroupBox();
            this.txtSearchBotContacts = new multibotzap.Grafics.CustomRichTextBoxPrimary();
            this.comboSelectGrid = new System.Windows.Forms.ComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.valueInfoGroups = new System.Windows.Forms.Label();
            this.groupsInfoBotTitle = new System.Windows.Forms.Label();
            this.valueInfoContacts = new System.Windows.Forms.Label();
            this.contactsInfoBotTitle = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.valueInfoDeactive = new System.Windows.Forms.Label();
            this.deactiveInfoBotTitle = new System.Windows.Forms.Label();
            this.valueInfoActive = new System.Windows.Forms.Label();
            this.activeInfoBotTitle = new System.Windows.Forms.Label();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridContacts)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.photoInfo)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBotStatus.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBotSearch.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridContacts
            // 
            this.dataGridContacts.AllowUserToAddRows = false;
            this.dataGridContacts.AllowUserToDeleteRows = false;
            this.dataGridContacts.AllowUserToResizeColumns = false;
            this.dataGridContacts.AllowUserToResizeRows = false;
            this.dataGridContacts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridContacts.BackgroundColor = System.Drawing.Color.White;
            this.dataGridContacts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridContacts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridContacts.ColumnHeadersHeight = 28;
            this.dataGridContacts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridContacts.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dataGridContacts.Location = new System.Drawing.Point(223, 81);
            this.dataGridContacts.Margin = new System.Windows.Forms.Padding(5);
            this.dataGridContacts.Name = "dataGridContacts";
            this.dataGridContacts.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridContacts.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridContacts.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridContacts.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridContacts.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridContacts.RowTemplate.Height = 50;
            this.dataGridContacts.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridContacts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridContacts.Size = new System.Drawing.Size(746, 418);
            this.dataGridContacts.TabIndex = 5;
            this.dataGridContacts.SelectionChanged += new System.EventHandler(this.dataGridContacts_SelectionChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(77)))));
            this.panel1.Controls.Add(this.numberInfoBot);
            this.panel1.Controls.Add(this.nameInfoBot);
            this.panel1.Controls.Add(this.photoInfo);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(205, 146);
            this.panel1.TabIndex = 26;
            // 
            // numberInfoBot
            // 
            this.numberInfoBot.AutoEllipsis = true;
            this.numberInfoBot.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.numberInfoBot.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.numberInfoBot.Location = new System.Drawing.Point(6, 123);
            this.numberInfoBot.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.numberInfoBot.Name = "numberInfoBot";
            this.numberInfoBot.Size = new System.Drawing.Size(193, 20);
            this.numberInfoBot.TabIndex = 24;
            this.numberInfoBot.Text = "Numero";
            this.numberInfoBot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nameInfoBot
            // 
            this.nameInfoBot.AutoEllipsis = true;
            this.nameInfoBot.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.nameInfoBot.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.nameInfoBot.Location = new System.Drawing.Point(6, 97);
            this.nameInfoBot.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.nameInfoBot.Name = "nameInfoBot";
            this.nameInfoBot.Size = new System.Drawing.Size(193, 20);
            this.nameInfoBot.TabIndex = 23;
            this.nameInfoBot.Text = "Nome";
            this.nameInfoBot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // photoInfo
            // 
            this.photoInfo.BackColor = System.Drawing.Color.White;
            this.photoInfo.Location = new System.Drawing.Point(63, 11);
            this.photoInfo.Margin = new System.Windows.Forms.Padding(63, 3, 63, 3);
            this.photoInfo.Name = "photoInfo";
            this.photoInfo.Size = new System.Drawing.Size(80, 80);
            this.photoInfo.TabIndex = 2;
            this.photoInfo.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(77)))));
            this.panel2.Controls.Add(this.rbResponseOff);
            this.panel2.Controls.Add(this.rbResponseOn);
            this.panel2.Controls.Add(this.lblOptionsResponseTitle);
            this.panel2.Controls.Add(this.btnResponseAll);
            this.panel2.Controls.Add(this.btnResponseSelected);
            this.panel2.Location = new System.Drawing.Point(12, 163);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5);
            this.panel2.Size = new System.Drawing.Size(205, 134);
            this.panel2.TabIndex = 27;
            // 
            // rbResponseOff
            // 
            this.rbResponseOff.AutoSize = true;
            this.rbResponseOff.ForeColor = System.Drawing.Color.White;
            this.rbResponseOff.Location = new System.Drawing.Point(85, 33);
            this.rbResponseOff.Name = "rbResponseOff";
            this.rbResponseOff.Size = new System.Drawing.Size(94, 17);
            this.rbResponseOff.TabIndex = 34;
            this.rbResponseOff.Text = "DESATIVADO";
            this.rbResponseOff.UseVisualStyleBackColor = true;
            // 
            // rbResponseOn
            // 
            this.rbResponseOn.AutoSize = true;
            this.rbResponseOn.Checked = true;
            this.rbResponseOn.ForeColor = System.Drawing.Color.White;
            this.rbResponseOn.Location = new System.Drawing.Point(9, 33);
            this.rbResponseOn.Name = "rbResponseOn";
            this.rbResponseOn.Size = new System.Drawing.Size(72, 17);
            this.rbResponseOn.TabIndex = 33;
            this.rbResponseOn.TabStop = true;
            this.rbResponseOn.Text = "ATIVADO";
            this.rbResponseOn.UseVisualStyleBackColor = true;
            // 
            // lblOptionsResponseTitle
            // 
            this.lblOptionsResponseTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptionsResponseTitle.ForeColor = System.Drawing.Color.White;
            this.lblOptionsResponseTitle.Location = new System.Drawing.Point(0, 2);
            this.lblOptionsResponseTitle.Name = "lblOptionsResponseTitle";
            this.lblOptionsResponseTitle.Size = new System.Drawing.Size(205, 28);
            this.lblOptionsResponseTitle.TabIndex = 29;
            this.lblOptionsResponseTitle.Text = "Opções para resposta";
            this.lblOptionsResponseTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnResponseAll
            // 
            this.btnResponseAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btnResponseAll.FlatAppearance.BorderSize = 0;
            this.btnResponseAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResponseAll.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResponseAll.ForeColor = System.Drawing.Color.White;
            this.btnResponseAll.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnResponseAll.Location = new System.Drawing.Point(9, 96);
            this.btnResponseAll.Name = "btnResponseAll";
            this.btnResponseAll.Size = new System.Drawing.Size(188, 30);
            this.btnResponseAll.TabIndex = 26;
            this.btnResponseAll.Text = "TODOS";
            this.btnResponseAll.UseVisualStyleBackColor = false;
            this.btnResponseAll.Click += new System.EventHandler(this.btnResponseAll_Click);
            // 
            // btnResponseSelected
            // 
            this.btnResponseSelected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btnResponseSelected.FlatAppearance.BorderSize = 0;
            this.btnResponseSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResponseSelected.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResponseSelected.ForeColor = System.Drawing.Color.White;
            this.btnResponseSelected.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnResponseSelected.Location = new System.Drawing.Point(9, 56);
            this.btnResponseSelected.Name = "btnResponseSelected";
            this.btnResponseSelected.Size = new System.Drawing.Size(188, 30);
            this.btnResponseSelected.TabIndex = 25;
            this.btnResponseSelected.Text = "SELECIONADOS";
            this.btnResponseSelected.UseVisualStyleBackColor = false;
            this.btnResponseSelected.Click += new System.EventHandler(this.btnResponseSelected_Click);
            // 
            // saveBotContacts
            // 
            this.saveBotContacts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.saveBotContacts.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.saveBotContacts.FlatAppearance.BorderSize = 0;
            this.saveBotContacts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveBotContacts.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold);
            this.saveBotContacts.ForeColor = System.Drawing.Color.White;
            this.saveBotContacts.Image = global::multibotzap.Properties.Resources.savezp1;
            this.saveBotContacts.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveBotContacts.Location = new System.Drawing.Point(853, 527);
            this.saveBotContacts.Margin = new System.Windows.Forms.Padding(5);
            this.saveBotContacts.Name = "saveBotContacts";
            this.saveBotContacts.Padding = new System.Windows.Forms.Padding(4);
            this.saveBotContacts.Size = new System.Drawing.Size(116, 44);
            this.saveBotContacts.TabIndex = 28;
            this.saveBotContacts.Text = "SALVAR";
            this.saveBotContacts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.saveBotContacts.UseVisualStyleBackColor = false;
            this.saveBotContacts.Click += new System.EventHandler(this.saveBotMensagens_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(77)))));
            this.panel3.Controls.Add(this.lblOptionsImportTitle);
            this.panel3.Controls.Add(this.btnImportSelection);
            this.panel3.Location = new System.Drawing.Point(12, 302);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(5);
            this.panel3.Size = new System.Drawing.Size(205, 76);
            this.panel3.TabIndex = 29;
            // 
            // lblOptionsImportTitle
            // 
            this.lblOptionsImportTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptionsImportTitle.ForeColor = System.Drawing.Color.White;
            this.lblOptionsImportTitle.Location = new System.Drawing.Point(2, 5);
            this.lblOptionsImportTitle.Name = "lblOptionsImportTitle";
            this.lblOptionsImportTitle.Size = new System.Drawing.Size(203, 28);
            this.lblOptionsImportTitle.TabIndex = 29;
            this.lblOptionsImportTitle.Text = "Opções de Importação";
            this.lblOptionsImportTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnImportSelection
            // 
            this.btnImportSelection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btnImportSelection.FlatAppearance.BorderSize = 0;
            this.btnImportSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportSelection.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportSelection.ForeColor = System.Drawing.Color.White;
            this.btnImportSelection.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnImportSelection.Location = new System.Drawing.Point(8, 36);
            this.btnImportSelection.Name = "btnImportSelection";
            this.btnImportSelection.Size = new System.Drawing.Size(189, 30);
            this.btnImportSelection.TabIndex = 25;
            this.btnImportSelection.Text = "IMPORTAR";
            this.btnImportSelection.UseVisualStyleBackColor = false;
            this.btnImportSelection.Click += new System.EventHandler(this.btnImportSelection_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(77)))));
            this.panel4.Controls.Add(this.rbExportTxt);
            this.panel4.Controls.Add(this.rbExportCsv);
            this.panel4.Controls.Add(this.lblOptionsExportTitle);
            this.panel4.Controls.Add(this.btnExportSelection);
            this.panel4.Location = new System.Drawing.Point(508, 507);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(5);
            this.panel4.Size = new System.Drawing.Size(240, 70);
            this.panel4.TabIndex = 30;
            // 
            // rbExportTxt
            // 
            this.rbExportTxt.AutoSize = true;
            this.rbExportTxt.ForeColor = System.Drawing.Color.White;
            this.rbExportTxt.Location = new System.Drawing.Point(60, 39);
            this.rbExportTxt.Name = "rbExportTxt";
            this.rbExportTxt.Size = new System.Drawing.Size(46, 17);
            this.rbExportTxt.TabIndex = 31;
            this.rbExportTxt.Text = "TXT";
            this.rbExportTxt.UseVisualStyleBackColor = true;
            // 
            // rbExportCsv
            // 
            this.rbExportCsv.AutoSize = true;
            this.rbExportCsv.Checked = true;
            this.rbExportCsv.ForeColor = System.Drawing.Color.White;
            this.rbExportCsv.Location = new System.Drawing.Point(8, 39);
            this.rbExportCsv.Name = "rbExportCsv";
            this.rbExportCsv.Size = new System.Drawing.Size(46, 17);
            this.rbExportCsv.TabIndex = 30;
            this.rbExportCsv.TabStop = true;
            this.rbExportCsv.Text = "CSV";
            this.rbExportCsv.UseVisualStyleBackColor = true;
            // 
            // lblOptionsExportTitle
            // 
            this.lblOptionsExportTitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblOptionsExportTitle.ForeColor = System.Drawing.Color.White;
            this.lblOptionsExportTitle.Location = new System.Drawing.Point(0, 0);
            this.lblOptionsExportTitle.Name = "lblOptionsExportTitle";
            this.lblOptionsExportTitle.Size = new System.Drawing.Size(240, 28);
            this.lblOptionsExportTitle.TabIndex = 29;
            this.lblOptionsExportTitle.Text = "Opções de Exportação";
            this.lblOptionsExportTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnExportSelection
            // 
            this.btnExportSelection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btnExportSelection.FlatAppearance.BorderSize = 0;
            this.btnExportSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportSelection.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportSelection.ForeColor = System.Drawing.Color.White;
            this.btnExportSelection.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnExportSelection.Location = new System.Drawing.Point(112, 31);
            this.btnExportSelection.Name = "btnExportSelection";
            this.btnExportSelection.Size = new System.Drawing.Size(120, 30);
            this.btnExportSelection.TabIndex = 25;
            this.btnExportSelection.Text = "EXPORTAR";
            this.btnExportSelection.UseVisualStyleBackColor = false;
            this.btnExportSelection.Click += new System.EventHandler(this.btnExportSelection_Click);
            // 
            // statusTextBotContacts
            // 
            this.statusTextBotContacts.BackColor = System.Drawing.Color.Red;
            this.statusTextBotContacts.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusTextBotContacts.ForeColor = System.Drawing.Color.White;
            this.statusTextBotContacts.Location = new System.Drawing.Point(6, 16);
            this.statusTextBotContacts.Name = "statusTextBotContacts";
            this.statusTextBotContacts.Size = new System.Drawing.Size(193, 28);
            this.statusTextBotContacts.TabIndex = 31;
            this.statusTextBotContacts.Text = "Nada carregado";
            this.statusTextBotContacts.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBotStatus
            // 
            this.groupBotStatus.Controls.Add(this.statusTextBotContacts);
            this.groupBotStatus.ForeColor = System.Drawing.Color.White;
            this.groupBotStatus.Location = new System.Drawing.Point(12, 527);
            this.groupBotStatus.Name = "groupBotStatus";
            this.groupBotStatus.Size = new System.Drawing.Size(205, 50);
            this.groupBotStatus.TabIndex = 33;
            this.groupBotStatus.TabStop = false;
            this.groupBotStatus.Text = "Status";
            // 
            // btnRmSelected
            // 
            this.btnRmSelected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btnRmSelected.FlatAppearance.BorderSize = 0;
            this.btnRmSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRmSelected.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRmSelected.ForeColor = System.Drawing.Color.White;
            this.btnRmSelected.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRmSelected.Location = new System.Drawing.Point(8, 31);
            this.btnRmSelected.Name = "btnRmSelected";
            this.btnRmSelected.Size = new System.Drawing.Size(134, 30);
            this.btnRmSelected.TabIndex = 34;
            this.btnRmSelected.Text = "SELECIONADOS";
            this.btnRmSelected.UseVisualStyleBackColor = false;
            this.btnRmSelected.Click += new System.EventHandler(this.btnRmSelected_Click);
            // 
            // btnRmAll
            // 
            this.btnRmAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btnRmAll.FlatAppearance.BorderSize = 0;
            this.btnRmAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRmAll.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRmAll.ForeColor = System.Drawing.Color.White;
            this.btnRmAll.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRmAll.Location = new System.Drawing.Point(148, 31);
            this.btnRmAll.Name = "btnRmAll";
            this.btnRmAll.Size = new System.Drawing.Size(123, 30);
            this.btnRmAll.TabIndex = 35;
            this.btnRmAll.Text = "TODOS";
            this.btnRmAll.UseVisualStyleBackColor = false;
            this.btnRmAll.Click += new System.EventHandler(this.btnRmAll_Click);
            // 
            // lblRemoveTitle
            // 
            this.lblRemoveTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(77)))));
            this.lblRemoveTitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblRemoveTitle.ForeColor = System.Drawing.Color.White;
            this.lblRemoveTitle.Location = new System.Drawing.Point(8, 5);
            this.lblRemoveTitle.Name = "lblRemoveTitle";
            this.lblRemoveTitle.Size = new System.Drawing.Size(263, 17);
            this.lblRemoveTitle.TabIndex = 36;
            this.lblRemoveTitle.Text = "Opções para remover";
            this.lblRemoveTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(77)))));
            this.panel6.Controls.Add(this.lblRemoveTitle);
            this.panel6.Controls.Add(this.btnRmSelected);
            this.panel6.Controls.Add(this.btnRmAll);
            this.panel6.Location = new System.Drawing.Point(223, 507);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(5);
            this.panel6.Size = new System.Drawing.Size(279, 70);
            this.panel6.TabIndex = 38;
            // 
            // groupBotSearch
            // 
            this.groupBotSearch.Controls.Add(this.txtSearchBotContacts);
            this.groupBotSearch.Controls.Add(this.comboSelectGrid);
            this.groupBotSearch.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBotSearch.ForeColor = System.Drawing.Color.White;
            this.groupBotSearch.Location = new System.Drawing.Point(223, 3);
            this.groupBotSearch.Name = "groupBotSearch";
            this.groupBotSearch.Size = new System.Drawing.Size(388, 70);
            this.groupBotSearch.TabIndex = 39;
            this.groupBotSearch.TabStop = false;
            this.groupBotSearch.Text = "Pesquisar";
            // 
            // txtSearchBotContacts
            // 
            this.txtSearchBotContacts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearchBotContacts.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtSearchBotContacts.Location = new System.Drawing.Point(8, 24);
            this.txtSearchBotContacts.Margin = new System.Windows.Forms.Padding(1);
            this.txtSearchBotContacts.Name = "txtSearchBotContacts";
            this.txtSearchBotContacts.PlaceholderText = "Pesquisar contatos";
            this.txtSearchBotContacts.Size = new System.Drawing.Size(234, 28);
            this.txtSearchBotContacts.TabIndex = 1;
            this.txtSearchBotContacts.Text = "";
            this.txtSearchBotContacts.TextChanged += new System.EventHandler(this.txtSearchContacts_TextChanged);
            // 
            // comboSelectGrid
            // 
            this.comboSelectGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.comboSelectGrid.BackColor = System.Drawing.Color.LightGray;
            this.comboSelectGrid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSelectGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.comboSelectGrid.ForeColor = System.Drawing.Color.Black;
            this.comboSelectGrid.FormattingEnabled = true;
            this.comboSelectGrid.Location = new System.Drawing.Point(246, 24);
            this.comboSelectGrid.Name = "comboSelectGrid";
            this.comboSelectGrid.Size = new System.Drawing.Size(136, 26);
            this.comboSelectGrid.TabIndex = 19;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(74)))), ((int)(((byte)(101)))));
            this.panel5.Controls.Add(this.valueInfoGroups);
            this.panel5.Controls.Add(this.groupsInfoBotTitle);
            this.panel5.Controls.Add(this.valueInfoContacts);
            this.panel5.Controls.Add(this.contactsInfoBotTitle);
            this.panel5.Location = new System.Drawing.Point(617, 12);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(172, 61);
            this.panel5.TabIndex = 40;
            // 
            // valueInfoGroups
            // 
            this.valueInfoGroups.AutoSize = true;
            this.valueInfoGroups.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.valueInfoGroups.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.valueInfoGroups.Location = new System.Drawing.Point(105, 33);
            this.valueInfoGroups.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.valueInfoGroups.Name = "valueInfoGroups";
            this.valueInfoGroups.Size = new System.Drawing.Size(15, 17);
            this.valueInfoGroups.TabIndex = 26;
            this.valueInfoGroups.Text = "0";
            // 
            // groupsInfoBotTitle
            // 
            this.groupsInfoBotTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.groupsInfoBotTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupsInfoBotTitle.Location = new System.Drawing.Point(4, 33);
            this.groupsInfoBotTitle.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.groupsInfoBotTitle.Name = "groupsInfoBotTitle";
            this.groupsInfoBotTitle.Size = new System.Drawing.Size(99, 17);
            this.groupsInfoBotTitle.TabIndex = 25;
            this.groupsInfoBotTitle.Text = "Grupos :";
            // 
            // valueInfoContacts
            // 
            this.valueInfoContacts.AutoSize = true;
            this.valueInfoContacts.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.valueInfoContacts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.valueInfoContacts.Location = new System.Drawing.Point(105, 11);
            this.valueInfoContacts.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.valueInfoContacts.Name = "valueInfoContacts";
            this.valueInfoContacts.Size = new System.Drawing.Size(15, 17);
            this.valueInfoContacts.TabIndex = 24;
            this.valueInfoContacts.Text = "0";
            // 
            // contactsInfoBotTitle
            // 
            this.contactsInfoBotTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.contactsInfoBotTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.contactsInfoBotTitle.Location = new System.Drawing.Point(4, 11);
            this.contactsInfoBotTitle.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.contactsInfoBotTitle.Name = "contactsInfoBotTitle";
            this.contactsInfoBotTitle.Size = new System.Drawing.Size(99, 17);
            this.contactsInfoBotTitle.TabIndex = 21;
            this.contactsInfoBotTitle.Text = "Contatos :";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(74)))), ((int)(((byte)(101)))));
            this.panel7.Controls.Add(this.valueInfoDeactive);
            this.panel7.Controls.Add(this.deactiveInfoBotTitle);
            this.panel7.Controls.Add(this.valueInfoActive);
            this.panel7.Controls.Add(this.activeInfoBotTitle);
            this.panel7.Location = new System.Drawing.Point(798, 12);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(172, 61);
            this.panel7.TabIndex = 41;
            // 
            // valueInfoDeactive
            // 
            this.valueInfoDeactive.AutoSize = true;
            this.valueInfoDeactive.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.valueInfoDeactive.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.valueInfoDeactive.Location = new System.Drawing.Point(105, 33);
            this.valueInfoDeactive.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.valueInfoDeactive.Name = "valueInfoDeactive";
            this.valueInfoDeactive.Size = new System.Drawing.Size(15, 17);
            this.valueInfoDeactive.TabIndex = 26;
            this.valueInfoDeactive.Text = "0";
            // 
            // deactiveInfoBotTitle
            // 
            this.deactiveInfoBotTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.deactiveInfoBotTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.deactiveInfoBotTitle.Location = new System.Drawing.Point(4, 33);
            this.deactiveInfoBotTitle.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.deactiveInfoBotTitle.Name = "deactiveInfoBotTitle";
            this.deactiveInfoBotTitle.Size = new System.Drawing.Size(99, 17);
            this.deactiveInfoBotTitle.TabIndex = 25;
            this.deactiveInfoBotTitle.Text = "Desativado:";
            // 
            // valueInfoActive
            // 
            this.valueInfoActive.AutoSize = true;
            this.valueInfoActive.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.valueInfoActive.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.valueInfoActive.Location = new System.Drawing.Point(105, 11);
            this.valueInfoActive.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.valueInfoActive.Name = "valueInfoActive";
            this.valueInfoActive.Size = new System.Drawing.Size(15, 17);
            this.valueInfoActive.TabIndex = 24;
            this.valueInfoActive.Text = "0";
            // 
            // activeInfoBotTitle
            // 
            this.activeInfoBotTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.activeInfoBotTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.activeInfoBotTitle.Location = new System.Drawing.Point(4, 11);
            this.activeInfoBotTitle.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.activeInfoBotTitle.Name = "activeInfoBotTitle";
            this.activeInfoBotTitle.Size = new System.Drawing.Size(99, 17);
            this.activeInfoBotTitle.TabIndex = 21;
            this.activeInfoBotTitle.Text = "Ativado :";
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "Foto";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // BotContactOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(20)))), ((int)(((byte)(45)))));
            this.ClientSize = new System.Drawing.Size(984, 583);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.groupBotSearch);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.groupBotStatus);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.saveBotContacts);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dataGridContacts);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BotContactOptions";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Opções De Contato";
            this.Load += new System.EventHandler(this.BotContactOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridContacts)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.photoInfo)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBotStatus.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBotSearch.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
