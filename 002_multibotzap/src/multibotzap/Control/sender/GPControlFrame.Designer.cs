namespace multibotzap.Control.sender
{
    partial class GPControlFrame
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupStatus = new System.Windows.Forms.GroupBox();
            this.statusTextGroups = new System.Windows.Forms.Label();
            this.groupOptionContacts = new System.Windows.Forms.GroupBox();
            this.cbOptionsContacts = new System.Windows.Forms.ComboBox();
            this.all_options = new System.Windows.Forms.Button();
            this.selected_options = new System.Windows.Forms.Button();
            this.groupSearch = new multibotzap.Grafics.ModernGroupBox();
            this.txtSearchContacts = new multibotzap.Grafics.CustomRichTextBoxPrimary();
            this.comboSelectGrid = new System.Windows.Forms.ComboBox();
            this.dataGridContacts = new multibotzap.Grafics.ModernDataGridView();
            this.photoName = new System.Windows.Forms.DataGridViewImageColumn();
            this.nameName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numberName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.participantName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameAdmins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.numberInfo = new System.Windows.Forms.Label();
            this.nameInfo = new System.Windows.Forms.Label();
            this.photoInfo = new zalnoto.Grafics.PictureRoundImage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.valueInfoContacts = new System.Windows.Forms.Label();
            this.groupsInfo = new System.Windows.Forms.Label();
            this.btnImportGroups = new System.Windows.Forms.Button();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.panel1.SuspendLayout();
            this.groupStatus.SuspendLayout();
            this.groupOptionContacts.SuspendLayout();
            this.groupSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridContacts)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.photoInfo)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(24, 27, 33);
            this.panel1.Controls.Add(this.groupStatus);
            this.panel1.Controls.Add(this.groupOptionContacts);
            this.panel1.Controls.Add(this.groupSearch);
            this.panel1.Controls.Add(this.dataGridContacts);
            this.panel1.Location = new System.Drawing.Point(250, 15);
            this.panel1.Margin = new System.Windows.Forms.Padding(12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(755, 502);
            this.panel1.TabIndex = 0;
            // 
            // groupStatus
            // 
            this.groupStatus.Controls.Add(this.statusTextGroups);
            this.groupStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupStatus.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.groupStatus.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            this.groupStatus.Location = new System.Drawing.Point(528, 436);
            this.groupStatus.Name = "groupStatus";
            this.groupStatus.Size = new System.Drawing.Size(214, 56);
            this.groupStatus.TabIndex = 27;
            this.groupStatus.TabStop = false;
            this.groupStatus.Text = "Status";
            // 
            // statusTextGroups
            // 
            this.statusTextGroups.BackColor = System.Drawing.Color.FromArgb(248, 113, 113);
            this.statusTextGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusTextGroups.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.statusTextGroups.ForeColor = System.Drawing.Color.White;
            this.statusTextGroups.Location = new System.Drawing.Point(3, 19);
            this.statusTextGroups.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.statusTextGroups.Name = "statusTextGroups";
            this.statusTextGroups.Size = new System.Drawing.Size(208, 34);
            this.statusTextGroups.TabIndex = 22;
            this.statusTextGroups.Text = "● Nada carregado";
            this.statusTextGroups.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupOptionContacts
            // 
            this.groupOptionContacts.Controls.Add(this.cbOptionsContacts);
            this.groupOptionContacts.Controls.Add(this.all_options);
            this.groupOptionContacts.Controls.Add(this.selected_options);
            this.groupOptionContacts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupOptionContacts.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.groupOptionContacts.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            this.groupOptionContacts.Location = new System.Drawing.Point(13, 436);
            this.groupOptionContacts.Name = "groupOptionContacts";
            this.groupOptionContacts.Size = new System.Drawing.Size(509, 56);
            this.groupOptionContacts.TabIndex = 26;
            this.groupOptionContacts.TabStop = false;
            this.groupOptionContacts.Text = "Opções de contatos";
            // 
            // cbOptionsContacts
            // 
            this.cbOptionsContacts.BackColor = System.Drawing.Color.FromArgb(30, 33, 40);
            this.cbOptionsContacts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOptionsContacts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbOptionsContacts.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbOptionsContacts.ForeColor = System.Drawing.Color.FromArgb(203, 213, 225);
            this.cbOptionsContacts.FormattingEnabled = true;
            this.cbOptionsContacts.Items.AddRange(new object[] {
            "Remover",
            "Transferir para envios",
            "Exportar em CSV"});
            this.cbOptionsContacts.Location = new System.Drawing.Point(15, 23);
            this.cbOptionsContacts.Name = "cbOptionsContacts";
            this.cbOptionsContacts.Size = new System.Drawing.Size(180, 23);
            this.cbOptionsContacts.TabIndex = 25;
            this.cbOptionsContacts.SelectedIndexChanged += new System.EventHandler(this.cbOptionsContacts_SelectedIndexChanged);
            // 
            // all_options
            // 
            this.all_options.BackColor = System.Drawing.Color.FromArgb(16, 185, 129);
            this.all_options.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.all_options.Cursor = System.Windows.Forms.Cursors.Hand;
            this.all_options.FlatAppearance.BorderSize = 0;
            this.all_options.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(13, 148, 103);
            this.all_options.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(20, 217, 151);
            this.all_options.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.all_options.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.all_options.ForeColor = System.Drawing.Color.White;
            this.all_options.Location = new System.Drawing.Point(350, 20);
            this.all_options.Margin = new System.Windows.Forms.Padding(0);
            this.all_options.Name = "all_options";
            this.all_options.Size = new System.Drawing.Size(144, 30);
            this.all_options.TabIndex = 23;
            this.all_options.Text = "✓ Aplicar a Todos";
            this.all_options.UseVisualStyleBackColor = false;
            this.all_options.Click += new System.EventHandler(this.all_options_Click);
            // 
            // selected_options
            // 
            this.selected_options.BackColor = System.Drawing.Color.FromArgb(59, 130, 246);
            this.selected_options.Cursor = System.Windows.Forms.Cursors.Hand;
            this.selected_options.FlatAppearance.BorderSize = 0;
            this.selected_options.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(37, 99, 235);
            this.selected_options.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(96, 165, 250);
            this.selected_options.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selected_options.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.selected_options.ForeColor = System.Drawing.Color.White;
            this.selected_options.Location = new System.Drawing.Point(201, 20);
            this.selected_options.Margin = new System.Windows.Forms.Padding(8);
            this.selected_options.Name = "selected_options";
            this.selected_options.Size = new System.Drawing.Size(144, 30);
            this.selected_options.TabIndex = 24;
            this.selected_options.Text = "→ Selecionados";
            this.selected_options.UseVisualStyleBackColor = false;
            this.selected_options.Click += new System.EventHandler(this.selected_options_Click);
            // 
            // groupSearch
            // 
            this.groupSearch.AccentColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.groupSearch.BackColor = System.Drawing.Color.Transparent;
            this.groupSearch.BorderColor = System.Drawing.Color.FromArgb(45, 45, 50);
            this.groupSearch.BorderWidth = 1;
            this.groupSearch.Controls.Add(this.txtSearchContacts);
            this.groupSearch.Controls.Add(this.comboSelectGrid);
            this.groupSearch.CornerRadius = 8;
            this.groupSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupSearch.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.groupSearch.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            this.groupSearch.Location = new System.Drawing.Point(13, 8);
            this.groupSearch.ModernBackgroundColor = System.Drawing.Color.FromArgb(28, 28, 32);
            this.groupSearch.ModernBorderStyle = multibotzap.Grafics.ModernGroupBox.BorderStyle.Solid;
            this.groupSearch.Name = "groupSearch";
            this.groupSearch.Padding = new System.Windows.Forms.Padding(15, 50, 15, 15);
            this.groupSearch.ShowAccentBar = true;
            this.groupSearch.ShowShadow = true;
            this.groupSearch.ShowTitleBackground = false;
            this.groupSearch.Size = new System.Drawing.Size(438, 74);
            this.groupSearch.TabIndex = 21;
            this.groupSearch.TabStop = false;
            this.groupSearch.Text = "Pesquisar";
            this.groupSearch.TitleAlign = multibotzap.Grafics.ModernGroupBox.TitleAlignment.Left;
            this.groupSearch.TitleBackColor = System.Drawing.Color.FromArgb(32, 32, 36);
            this.groupSearch.TitleColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.groupSearch.TitleHeight = 40;
            // 
            // txtSearchContacts
            // 
            this.txtSearchContacts.BackColor = System.Drawing.Color.FromArgb(30, 33, 40);
            this.txtSearchContacts.BorderColor = System.Drawing.Color.FromArgb(30, 33, 40);
            this.txtSearchContacts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearchContacts.DetectUrls = false;
            this.txtSearchContacts.FocusBorderColor = System.Drawing.Color.FromArgb(59, 130, 246);
            this.txtSearchContacts.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.txtSearchContacts.ForeColor = System.Drawing.Color.FromArgb(203, 213, 225);
            this.txtSearchContacts.Location = new System.Drawing.Point(6, 23);
            this.txtSearchContacts.MinimumSize = new System.Drawing.Size(100, 40);
            this.txtSearchContacts.Name = "txtSearchContacts";
            this.txtSearchContacts.PlaceholderColor = System.Drawing.Color.FromArgb(148, 163, 184);
            this.txtSearchContacts.PlaceholderText = "Digite para pesquisar grupos...";
            this.txtSearchContacts.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtSearchContacts.Size = new System.Drawing.Size(268, 40);
            this.txtSearchContacts.TabIndex = 1;
            this.txtSearchContacts.Text = "";
            this.txtSearchContacts.TextChanged += new System.EventHandler(this.txtSearchContacts_TextChanged);
            // 
            // comboSelectGrid
            // 
            this.comboSelectGrid.BackColor = System.Drawing.Color.FromArgb(30, 33, 40);
            this.comboSelectGrid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSelectGrid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboSelectGrid.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.comboSelectGrid.ForeColor = System.Drawing.Color.FromArgb(203, 213, 225);
            this.comboSelectGrid.FormattingEnabled = true;
            this.comboSelectGrid.Location = new System.Drawing.Point(280, 39);
            this.comboSelectGrid.Name = "comboSelectGrid";
            this.comboSelectGrid.Size = new System.Drawing.Size(140, 23);
            this.comboSelectGrid.TabIndex = 19;
            // 
            // dataGridContacts
            // 
            this.dataGridContacts.AllowUserToAddRows = false;
            this.dataGridContacts.AllowUserToDeleteRows = false;
            this.dataGridContacts.AllowUserToResizeColumns = false;
            this.dataGridContacts.AllowUserToResizeRows = false;
            this.dataGridContacts.AlternateCellBackColor = System.Drawing.Color.FromArgb(24, 24, 28);
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(24, 24, 28);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.dataGridContacts.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridContacts.BackgroundColor = System.Drawing.Color.FromArgb(17, 20, 26);
            this.dataGridContacts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridContacts.CellBackColor = System.Drawing.Color.FromArgb(28, 28, 32);
            this.dataGridContacts.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dataGridContacts.CellTextColor = System.Drawing.Color.FromArgb(200, 200, 200);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(24, 27, 33);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(24, 27, 33);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridContacts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridContacts.ColumnHeadersHeight = 50;
            this.dataGridContacts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridContacts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.photoName,
            this.nameName,
            this.numberName,
            this.participantName,
            this.nameAdmins});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(28, 28, 32);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(15, 8, 15, 8);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridContacts.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridContacts.EnableHeadersVisualStyles = false;
            this.dataGridContacts.GridColor = System.Drawing.Color.FromArgb(30, 33, 40);
            this.dataGridContacts.HeaderBackColor = System.Drawing.Color.FromArgb(32, 32, 36);
            this.dataGridContacts.HeaderHeight = 40;
            this.dataGridContacts.HeaderTextColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.dataGridContacts.HoverColor = System.Drawing.Color.FromArgb(35, 35, 40);
            this.dataGridContacts.Location = new System.Drawing.Point(13, 89);
            this.dataGridContacts.Margin = new System.Windows.Forms.Padding(20);
            this.dataGridContacts.ModernBackgroundColor = System.Drawing.Color.FromArgb(18, 18, 20);
            this.dataGridContacts.ModernBorders = true;
            this.dataGridContacts.Name = "dataGridContacts";
            this.dataGridContacts.ReadOnly = true;
            this.dataGridContacts.RowCornerRadius = 6;
            this.dataGridContacts.RowHeadersVisible = false;
            this.dataGridContacts.RowHeight = 48;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(17, 20, 26);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(203, 213, 225);
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(59, 130, 246, 40);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(96, 165, 250);
            this.dataGridContacts.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridContacts.RowSpacing = 2;
            this.dataGridContacts.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridContacts.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.dataGridContacts.RowTemplate.Height = 60;
            this.dataGridContacts.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridContacts.SelectionColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.dataGridContacts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridContacts.ShowRowHover = true;
            this.dataGridContacts.ShowSelectionIndicator = true;
            this.dataGridContacts.Size = new System.Drawing.Size(729, 337);
            this.dataGridContacts.TabIndex = 0;
            this.dataGridContacts.SelectionChanged += new System.EventHandler(this.dataGridContacts_SelectionChanged);
            // 
            // photoName
            // 
            this.photoName.HeaderText = "Foto";
            this.photoName.Name = "photoName";
            this.photoName.ReadOnly = true;
            this.photoName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.photoName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.photoName.Width = 80;
            // 
            // nameName
            // 
            this.nameName.HeaderText = "Nome do Grupo";
            this.nameName.Name = "nameName";
            this.nameName.ReadOnly = true;
            this.nameName.Width = 200;
            // 
            // numberName
            // 
            this.numberName.HeaderText = "ID do Grupo";
            this.numberName.Name = "numberName";
            this.numberName.ReadOnly = true;
            this.numberName.Width = 180;
            // 
            // participantName
            // 
            this.participantName.HeaderText = "Participantes";
            this.participantName.Name = "participantName";
            this.participantName.ReadOnly = true;
            this.participantName.Width = 120;
            // 
            // nameAdmins
            // 
            this.nameAdmins.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameAdmins.HeaderText = "Administradores";
            this.nameAdmins.Name = "nameAdmins";
            this.nameAdmins.ReadOnly = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(24, 27, 33);
            this.panel2.Controls.Add(this.numberInfo);
            this.panel2.Controls.Add(this.nameInfo);
            this.panel2.Controls.Add(this.photoInfo);
            this.panel2.Location = new System.Drawing.Point(12, 76);
            this.panel2.Margin = new System.Windows.Forms.Padding(5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(226, 210);
            this.panel2.TabIndex = 2;
            // 
            // numberInfo
            // 
            this.numberInfo.AutoEllipsis = true;
            this.numberInfo.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.numberInfo.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            this.numberInfo.Location = new System.Drawing.Point(14, 175);
            this.numberInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.numberInfo.Name = "numberInfo";
            this.numberInfo.Size = new System.Drawing.Size(198, 22);
            this.numberInfo.TabIndex = 23;
            this.numberInfo.Text = "ID: Não selecionado";
            this.numberInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nameInfo
            // 
            this.nameInfo.AutoEllipsis = true;
            this.nameInfo.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.nameInfo.ForeColor = System.Drawing.Color.White;
            this.nameInfo.Location = new System.Drawing.Point(14, 145);
            this.nameInfo.Margin = new System.Windows.Forms.Padding(6);
            this.nameInfo.Name = "nameInfo";
            this.nameInfo.Size = new System.Drawing.Size(198, 26);
            this.nameInfo.TabIndex = 22;
            this.nameInfo.Text = "Selecione um grupo";
            this.nameInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // photoInfo
            // 
            this.photoInfo.BackColor = System.Drawing.Color.FromArgb(30, 33, 40);
            this.photoInfo.Location = new System.Drawing.Point(63, 22);
            this.photoInfo.Margin = new System.Windows.Forms.Padding(50, 3, 50, 3);
            this.photoInfo.Name = "photoInfo";
            this.photoInfo.Size = new System.Drawing.Size(100, 100);
            this.photoInfo.TabIndex = 1;
            this.photoInfo.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(24, 27, 33);
            this.panel3.Controls.Add(this.valueInfoContacts);
            this.panel3.Controls.Add(this.groupsInfo);
            this.panel3.Location = new System.Drawing.Point(12, 15);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(226, 53);
            this.panel3.TabIndex = 4;
            // 
            // valueInfoContacts
            // 
            this.valueInfoContacts.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            this.valueInfoContacts.ForeColor = System.Drawing.Color.FromArgb(96, 165, 250);
            this.valueInfoContacts.Location = new System.Drawing.Point(85, 13);
            this.valueInfoContacts.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.valueInfoContacts.Name = "valueInfoContacts";
            this.valueInfoContacts.Size = new System.Drawing.Size(127, 28);
            this.valueInfoContacts.TabIndex = 24;
            this.valueInfoContacts.Text = "0";
            this.valueInfoContacts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupsInfo
            // 
            this.groupsInfo.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.groupsInfo.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            this.groupsInfo.Location = new System.Drawing.Point(14, 13);
            this.groupsInfo.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.groupsInfo.Name = "groupsInfo";
            this.groupsInfo.Size = new System.Drawing.Size(68, 28);
            this.groupsInfo.TabIndex = 21;
            this.groupsInfo.Text = "Grupos:";
            this.groupsInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnImportGroups
            // 
            this.btnImportGroups.BackColor = System.Drawing.Color.FromArgb(16, 185, 129);
            this.btnImportGroups.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportGroups.FlatAppearance.BorderSize = 0;
            this.btnImportGroups.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(13, 148, 103);
            this.btnImportGroups.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(20, 217, 151);
            this.btnImportGroups.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportGroups.Font = new System.Drawing.Font("Segoe UI Semibold", 10.5F, System.Drawing.FontStyle.Bold);
            this.btnImportGroups.ForeColor = System.Drawing.Color.White;
            this.btnImportGroups.Image = multibotzap.Properties.Resources.whats;
            this.btnImportGroups.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnImportGroups.Location = new System.Drawing.Point(12, 294);
            this.btnImportGroups.Name = "btnImportGroups";
            this.btnImportGroups.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.btnImportGroups.Size = new System.Drawing.Size(226, 85);
            this.btnImportGroups.TabIndex = 23;
            this.btnImportGroups.Text = "📥 Importar Grupos";
            this.btnImportGroups.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnImportGroups.UseVisualStyleBackColor = false;
            this.btnImportGroups.Click += new System.EventHandler(this.btnImportContacts_Click);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "Foto";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.Width = 80;
            // 
            // GPControlFrame
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(15, 17, 23);
            this.Controls.Add(this.btnImportGroups);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "GPControlFrame";
            this.Size = new System.Drawing.Size(1020, 532);
            this.Load += new System.EventHandler(this.LDControlFrame_Load);
            this.panel1.ResumeLayout(false);
            this.groupStatus.ResumeLayout(false);
            this.groupOptionContacts.ResumeLayout(false);
            this.groupSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridContacts)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.photoInfo)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private zalnoto.Grafics.PictureRoundImage photoInfo;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label numberInfo;
        private System.Windows.Forms.Label nameInfo;
        private multibotzap.Grafics.CustomRichTextBoxPrimary txtSearchContacts;
        private multibotzap.Grafics.ModernDataGridView dataGridContacts;
        public System.Windows.Forms.Label statusTextGroups;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label valueInfoContacts;
        private System.Windows.Forms.Label groupsInfo;
        private System.Windows.Forms.ComboBox comboSelectGrid;
        private multibotzap.Grafics.ModernGroupBox groupSearch;
        private System.Windows.Forms.GroupBox groupOptionContacts;
        private System.Windows.Forms.Button all_options;
        private System.Windows.Forms.Button selected_options;
        private System.Windows.Forms.ComboBox cbOptionsContacts;
        private System.Windows.Forms.Button btnImportGroups;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.GroupBox groupStatus;
        private System.Windows.Forms.DataGridViewImageColumn photoName;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameName;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberName;
        private System.Windows.Forms.DataGridViewTextBoxColumn participantName;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameAdmins;
    }
}
