#nullable disable
namespace multibotzap.Control
{
    partial class NotifyControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.FlowLayoutPanel flowMessages;
        private System.Windows.Forms.Button btnSendMessage;
        private System.Windows.Forms.Button btnPauseMessage;
        private System.Windows.Forms.CheckBox checkFollowYou;
        private System.Windows.Forms.CheckBox checkLikeComment;
        private Grafics.CustomDataGridView dataGridNotifyReceiver;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox btnaddmessage;
        private zalnoto.Grafics.ModernTabControl tabControlSender;
        private System.Windows.Forms.TabPage tabAutoNotify;
        private System.Windows.Forms.TabPage tabProgramNotify;
        private System.Windows.Forms.Label lblNormalSendType;
        private System.Windows.Forms.DateTimePicker dateTimeHour;
        private System.Windows.Forms.DateTimePicker dateTimeDate;
        private System.Windows.Forms.TabPage tabNormalNotify;
        private System.Windows.Forms.Label label1;
        private Grafics.NumberedTrackBar numericDelay;
        private Grafics.RoundedProgressBar sendProgress;
        private System.Windows.Forms.CheckBox checkSendInteraction;
        private System.Windows.Forms.Button btnOpenCsv;
        private System.Windows.Forms.CheckBox checkRemoveRepeteNotify;
        private System.Windows.Forms.GroupBox groupOptionsExport;
        private System.Windows.Forms.Label lblTitleOptionsControlActions;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnRmAllNotify;
        private System.Windows.Forms.Button btnRmSelectedNotify;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.PictureBox btnAutoVerifyNotification;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            panel2 = new System.Windows.Forms.Panel();
            sendProgress = new Grafics.RoundedProgressBar();
            btnaddmessage = new System.Windows.Forms.PictureBox();
            flowMessages = new System.Windows.Forms.FlowLayoutPanel();
            checkFollowYou = new System.Windows.Forms.CheckBox();
            checkLikeComment = new System.Windows.Forms.CheckBox();
            panel3 = new System.Windows.Forms.Panel();
            btnAutoVerifyNotification = new System.Windows.Forms.PictureBox();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            pictureBox2 = new System.Windows.Forms.PictureBox();
            lblTitleOptionsControlActions = new System.Windows.Forms.Label();
            checkSendInteraction = new System.Windows.Forms.CheckBox();
            btnOpenCsv = new System.Windows.Forms.Button();
            checkRemoveRepeteNotify = new System.Windows.Forms.CheckBox();
            groupOptionsExport = new System.Windows.Forms.GroupBox();
            btnPauseMessage = new System.Windows.Forms.Button();
            btnSendMessage = new System.Windows.Forms.Button();
            groupBox2 = new System.Windows.Forms.GroupBox();
            btnRmAllNotify = new System.Windows.Forms.Button();
            btnRmSelectedNotify = new System.Windows.Forms.Button();
            groupBox3 = new System.Windows.Forms.GroupBox();
            numericDelay = new Grafics.NumberedTrackBar();
            tabControlSender = new zalnoto.Grafics.ModernTabControl();
            tabAutoNotify = new System.Windows.Forms.TabPage();
            lblNormalSendType = new System.Windows.Forms.Label();
            tabProgramNotify = new System.Windows.Forms.TabPage();
            dateTimeHour = new System.Windows.Forms.DateTimePicker();
            dateTimeDate = new System.Windows.Forms.DateTimePicker();
            tabNormalNotify = new System.Windows.Forms.TabPage();
            label1 = new System.Windows.Forms.Label();
            dataGridNotifyReceiver = new Grafics.CustomDataGridView();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnaddmessage).BeginInit();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnAutoVerifyNotification).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            groupOptionsExport.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericDelay).BeginInit();
            tabControlSender.SuspendLayout();
            tabAutoNotify.SuspendLayout();
            tabProgramNotify.SuspendLayout();
            tabNormalNotify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridNotifyReceiver).BeginInit();
            SuspendLayout();
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.FromArgb(31, 33, 40);
            panel2.Controls.Add(sendProgress);
            panel2.Controls.Add(btnaddmessage);
            panel2.Controls.Add(flowMessages);
            panel2.Location = new System.Drawing.Point(346, 17);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(733, 310);
            panel2.TabIndex = 31;
            // 
            // sendProgress
            // 
            sendProgress.BackColor = System.Drawing.Color.White;
            sendProgress.Location = new System.Drawing.Point(8, 289);
            sendProgress.Name = "sendProgress";
            sendProgress.Size = new System.Drawing.Size(717, 13);
            sendProgress.TabIndex = 50;
            // 
            // btnaddmessage
            // 
            btnaddmessage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnaddmessage.Image = Properties.Resources.button_message;
            btnaddmessage.Location = new System.Drawing.Point(689, 8);
            btnaddmessage.Name = "btnaddmessage";
            btnaddmessage.Size = new System.Drawing.Size(36, 36);
            btnaddmessage.TabIndex = 35;
            btnaddmessage.TabStop = false;
            btnaddmessage.Click += btnaddmessage_Click;
            // 
            // flowMessages
            // 
            flowMessages.AutoScroll = true;
            flowMessages.BackColor = System.Drawing.Color.FromArgb(57, 59, 65);
            flowMessages.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flowMessages.Location = new System.Drawing.Point(8, 49);
            flowMessages.Name = "flowMessages";
            flowMessages.Size = new System.Drawing.Size(717, 232);
            flowMessages.TabIndex = 32;
            // 
            // checkFollowYou
            // 
            checkFollowYou.AutoSize = true;
            checkFollowYou.Checked = true;
            checkFollowYou.CheckState = System.Windows.Forms.CheckState.Checked;
            checkFollowYou.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            checkFollowYou.ForeColor = System.Drawing.Color.White;
            checkFollowYou.Location = new System.Drawing.Point(34, 63);
            checkFollowYou.Name = "checkFollowYou";
            checkFollowYou.Size = new System.Drawing.Size(114, 21);
            checkFollowYou.TabIndex = 1;
            checkFollowYou.Text = "Seguiu ( Você )";
            checkFollowYou.UseVisualStyleBackColor = true;
            checkFollowYou.CheckedChanged += checkBox2_CheckedChanged;
            // 
            // checkLikeComment
            // 
            checkLikeComment.AutoSize = true;
            checkLikeComment.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            checkLikeComment.ForeColor = System.Drawing.Color.White;
            checkLikeComment.Location = new System.Drawing.Point(34, 89);
            checkLikeComment.Name = "checkLikeComment";
            checkLikeComment.Size = new System.Drawing.Size(174, 21);
            checkLikeComment.TabIndex = 0;
            checkLikeComment.Text = "Curtiu ( Seu Comentário )";
            checkLikeComment.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.FromArgb(31, 33, 40);
            panel3.Controls.Add(btnAutoVerifyNotification);
            panel3.Controls.Add(pictureBox1);
            panel3.Controls.Add(checkLikeComment);
            panel3.Controls.Add(pictureBox2);
            panel3.Controls.Add(checkFollowYou);
            panel3.Controls.Add(lblTitleOptionsControlActions);
            panel3.Location = new System.Drawing.Point(346, 333);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(332, 123);
            panel3.TabIndex = 47;
            // 
            // btnAutoVerifyNotification
            // 
            btnAutoVerifyNotification.BackColor = System.Drawing.Color.Transparent;
            btnAutoVerifyNotification.BackgroundImage = Properties.Resources.pausezpx1;
            btnAutoVerifyNotification.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnAutoVerifyNotification.Location = new System.Drawing.Point(238, 8);
            btnAutoVerifyNotification.Name = "btnAutoVerifyNotification";
            btnAutoVerifyNotification.Size = new System.Drawing.Size(86, 42);
            btnAutoVerifyNotification.TabIndex = 56;
            btnAutoVerifyNotification.TabStop = false;
            btnAutoVerifyNotification.Click += btnAutoVerifyNotification_Click;
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new System.Drawing.Point(8, 89);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(20, 20);
            pictureBox1.TabIndex = 21;
            pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            pictureBox2.Location = new System.Drawing.Point(8, 63);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(20, 20);
            pictureBox2.TabIndex = 18;
            pictureBox2.TabStop = false;
            // 
            // lblTitleOptionsControlActions
            // 
            lblTitleOptionsControlActions.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            lblTitleOptionsControlActions.ForeColor = System.Drawing.Color.White;
            lblTitleOptionsControlActions.Location = new System.Drawing.Point(4, 4);
            lblTitleOptionsControlActions.Name = "lblTitleOptionsControlActions";
            lblTitleOptionsControlActions.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            lblTitleOptionsControlActions.Size = new System.Drawing.Size(324, 52);
            lblTitleOptionsControlActions.TabIndex = 5;
            lblTitleOptionsControlActions.Text = "Ativar novas notificações";
            lblTitleOptionsControlActions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkSendInteraction
            // 
            checkSendInteraction.AutoSize = true;
            checkSendInteraction.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            checkSendInteraction.ForeColor = System.Drawing.Color.White;
            checkSendInteraction.Location = new System.Drawing.Point(862, 435);
            checkSendInteraction.Name = "checkSendInteraction";
            checkSendInteraction.Size = new System.Drawing.Size(217, 21);
            checkSendInteraction.TabIndex = 50;
            checkSendInteraction.Text = "Sempre continue de onde parou";
            checkSendInteraction.UseVisualStyleBackColor = true;
            // 
            // btnOpenCsv
            // 
            btnOpenCsv.BackColor = System.Drawing.Color.FromArgb(131, 70, 200);
            btnOpenCsv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnOpenCsv.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btnOpenCsv.ForeColor = System.Drawing.Color.White;
            btnOpenCsv.Location = new System.Drawing.Point(6, 18);
            btnOpenCsv.Name = "btnOpenCsv";
            btnOpenCsv.Size = new System.Drawing.Size(146, 42);
            btnOpenCsv.TabIndex = 51;
            btnOpenCsv.Text = "ABRIR CSV";
            btnOpenCsv.UseVisualStyleBackColor = false;
            btnOpenCsv.Click += btnOpenCsv_Click;
            // 
            // checkRemoveRepeteNotify
            // 
            checkRemoveRepeteNotify.AutoSize = true;
            checkRemoveRepeteNotify.Checked = true;
            checkRemoveRepeteNotify.CheckState = System.Windows.Forms.CheckState.Checked;
            checkRemoveRepeteNotify.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            checkRemoveRepeteNotify.ForeColor = System.Drawing.Color.White;
            checkRemoveRepeteNotify.Location = new System.Drawing.Point(6, 64);
            checkRemoveRepeteNotify.Name = "checkRemoveRepeteNotify";
            checkRemoveRepeteNotify.Size = new System.Drawing.Size(144, 21);
            checkRemoveRepeteNotify.TabIndex = 52;
            checkRemoveRepeteNotify.Text = "Remover repetições";
            checkRemoveRepeteNotify.UseVisualStyleBackColor = true;
            // 
            // groupOptionsExport
            // 
            groupOptionsExport.Controls.Add(btnOpenCsv);
            groupOptionsExport.Controls.Add(checkRemoveRepeteNotify);
            groupOptionsExport.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            groupOptionsExport.ForeColor = System.Drawing.Color.White;
            groupOptionsExport.Location = new System.Drawing.Point(17, 436);
            groupOptionsExport.Name = "groupOptionsExport";
            groupOptionsExport.Size = new System.Drawing.Size(158, 95);
            groupOptionsExport.TabIndex = 53;
            groupOptionsExport.TabStop = false;
            groupOptionsExport.Text = "OPÇÕES DE IMPORTAÇÃO";
            // 
            // btnPauseMessage
            // 
            btnPauseMessage.BackColor = System.Drawing.Color.FromArgb(131, 70, 200);
            btnPauseMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnPauseMessage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnPauseMessage.ForeColor = System.Drawing.Color.White;
            btnPauseMessage.Image = Properties.Resources.pausezpx1;
            btnPauseMessage.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnPauseMessage.Location = new System.Drawing.Point(763, 460);
            btnPauseMessage.Name = "btnPauseMessage";
            btnPauseMessage.Size = new System.Drawing.Size(85, 71);
            btnPauseMessage.TabIndex = 43;
            btnPauseMessage.Text = "PAUSAR";
            btnPauseMessage.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnPauseMessage.UseVisualStyleBackColor = false;
            btnPauseMessage.Visible = false;
            btnPauseMessage.Click += btnPauseMessage_Click;
            // 
            // btnSendMessage
            // 
            btnSendMessage.BackColor = System.Drawing.Color.FromArgb(131, 70, 200);
            btnSendMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSendMessage.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            btnSendMessage.ForeColor = System.Drawing.Color.White;
            btnSendMessage.Image = Properties.Resources.playsp;
            btnSendMessage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSendMessage.Location = new System.Drawing.Point(858, 460);
            btnSendMessage.Name = "btnSendMessage";
            btnSendMessage.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            btnSendMessage.Size = new System.Drawing.Size(221, 71);
            btnSendMessage.TabIndex = 35;
            btnSendMessage.Text = "INICIAR";
            btnSendMessage.UseVisualStyleBackColor = false;
            btnSendMessage.Click += btnSendMessage_Click;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(btnRmAllNotify);
            groupBox2.Controls.Add(btnRmSelectedNotify);
            groupBox2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            groupBox2.ForeColor = System.Drawing.Color.White;
            groupBox2.Location = new System.Drawing.Point(181, 436);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(158, 95);
            groupBox2.TabIndex = 57;
            groupBox2.TabStop = false;
            groupBox2.Text = "REMOVER";
            // 
            // btnRmAllNotify
            // 
            btnRmAllNotify.BackColor = System.Drawing.Color.FromArgb(131, 70, 200);
            btnRmAllNotify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnRmAllNotify.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btnRmAllNotify.ForeColor = System.Drawing.Color.White;
            btnRmAllNotify.Location = new System.Drawing.Point(6, 56);
            btnRmAllNotify.Name = "btnRmAllNotify";
            btnRmAllNotify.Size = new System.Drawing.Size(146, 32);
            btnRmAllNotify.TabIndex = 52;
            btnRmAllNotify.Text = "Todos";
            btnRmAllNotify.UseVisualStyleBackColor = false;
            btnRmAllNotify.Click += btnRmAllNotify_Click;
            // 
            // btnRmSelectedNotify
            // 
            btnRmSelectedNotify.BackColor = System.Drawing.Color.FromArgb(131, 70, 200);
            btnRmSelectedNotify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnRmSelectedNotify.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btnRmSelectedNotify.ForeColor = System.Drawing.Color.White;
            btnRmSelectedNotify.Location = new System.Drawing.Point(6, 18);
            btnRmSelectedNotify.Name = "btnRmSelectedNotify";
            btnRmSelectedNotify.Size = new System.Drawing.Size(146, 32);
            btnRmSelectedNotify.TabIndex = 51;
            btnRmSelectedNotify.Text = "SELECIONADOS";
            btnRmSelectedNotify.UseVisualStyleBackColor = false;
            btnRmSelectedNotify.Click += btnRmSelectedNotify_Click;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(numericDelay);
            groupBox3.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            groupBox3.ForeColor = System.Drawing.Color.White;
            groupBox3.Location = new System.Drawing.Point(346, 462);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(386, 69);
            groupBox3.TabIndex = 58;
            groupBox3.TabStop = false;
            groupBox3.Text = "DELAY DE ENVIO EM (SEGUNDOS)";
            // 
            // numericDelay
            // 
            numericDelay.BackColor = System.Drawing.Color.DimGray;
            numericDelay.Location = new System.Drawing.Point(5, 18);
            numericDelay.Maximum = 40;
            numericDelay.Minimum = 1;
            numericDelay.Name = "numericDelay";
            numericDelay.Size = new System.Drawing.Size(378, 45);
            numericDelay.TabIndex = 49;
            numericDelay.Value = 6;
            // 
            // tabControlSender
            // 
            tabControlSender.Controls.Add(tabAutoNotify);
            tabControlSender.Controls.Add(tabProgramNotify);
            tabControlSender.Controls.Add(tabNormalNotify);
            tabControlSender.Font = new System.Drawing.Font("Segoe UI", 9F);
            tabControlSender.Location = new System.Drawing.Point(693, 333);
            tabControlSender.Name = "tabControlSender";
            tabControlSender.SelectedIndex = 0;
            tabControlSender.Size = new System.Drawing.Size(386, 70);
            tabControlSender.TabIndex = 48;
            // 
            // tabAutoNotify
            // 
            tabAutoNotify.BackColor = System.Drawing.Color.FromArgb(31, 33, 40);
            tabAutoNotify.Controls.Add(lblNormalSendType);
            tabAutoNotify.Location = new System.Drawing.Point(4, 22);
            tabAutoNotify.Name = "tabAutoNotify";
            tabAutoNotify.Padding = new System.Windows.Forms.Padding(3);
            tabAutoNotify.Size = new System.Drawing.Size(378, 44);
            tabAutoNotify.TabIndex = 0;
            tabAutoNotify.Text = "Automatico";
            // 
            // lblNormalSendType
            // 
            lblNormalSendType.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            lblNormalSendType.ForeColor = System.Drawing.Color.White;
            lblNormalSendType.Location = new System.Drawing.Point(8, 8);
            lblNormalSendType.Name = "lblNormalSendType";
            lblNormalSendType.Size = new System.Drawing.Size(376, 31);
            lblNormalSendType.TabIndex = 41;
            lblNormalSendType.Text = "Verifica se há novas notificações a serem enviadas.";
            lblNormalSendType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabProgramNotify
            // 
            tabProgramNotify.BackColor = System.Drawing.Color.FromArgb(31, 33, 40);
            tabProgramNotify.Controls.Add(dateTimeHour);
            tabProgramNotify.Controls.Add(dateTimeDate);
            tabProgramNotify.Location = new System.Drawing.Point(4, 22);
            tabProgramNotify.Name = "tabProgramNotify";
            tabProgramNotify.Padding = new System.Windows.Forms.Padding(3);
            tabProgramNotify.Size = new System.Drawing.Size(378, 44);
            tabProgramNotify.TabIndex = 1;
            tabProgramNotify.Text = "Programado";
            // 
            // dateTimeHour
            // 
            dateTimeHour.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            dateTimeHour.Location = new System.Drawing.Point(288, 13);
            dateTimeHour.Name = "dateTimeHour";
            dateTimeHour.ShowUpDown = true;
            dateTimeHour.Size = new System.Drawing.Size(73, 22);
            dateTimeHour.TabIndex = 41;
            // 
            // dateTimeDate
            // 
            dateTimeDate.Location = new System.Drawing.Point(16, 13);
            dateTimeDate.Name = "dateTimeDate";
            dateTimeDate.Size = new System.Drawing.Size(259, 22);
            dateTimeDate.TabIndex = 40;
            // 
            // tabNormalNotify
            // 
            tabNormalNotify.BackColor = System.Drawing.Color.FromArgb(31, 33, 40);
            tabNormalNotify.Controls.Add(label1);
            tabNormalNotify.Location = new System.Drawing.Point(4, 22);
            tabNormalNotify.Name = "tabNormalNotify";
            tabNormalNotify.Padding = new System.Windows.Forms.Padding(3);
            tabNormalNotify.Size = new System.Drawing.Size(378, 44);
            tabNormalNotify.TabIndex = 2;
            tabNormalNotify.Text = "Normal";
            // 
            // label1
            // 
            label1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(8, 8);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(376, 31);
            label1.TabIndex = 42;
            label1.Text = "Envia as notificações já existentes no campo de dados.";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dataGridNotifyReceiver
            // 
            dataGridNotifyReceiver.AllowUserToAddRows = false;
            dataGridNotifyReceiver.AllowUserToDeleteRows = false;
            dataGridNotifyReceiver.AllowUserToResizeRows = false;
            dataGridNotifyReceiver.AutoGenerateColumns = false;
            dataGridNotifyReceiver.BackgroundColor = System.Drawing.Color.FromArgb(57, 59, 65);
            dataGridNotifyReceiver.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridNotifyReceiver.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridNotifyReceiver.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridNotifyReceiver.DefaultCellStyle = dataGridViewCellStyle2;
            dataGridNotifyReceiver.Location = new System.Drawing.Point(17, 17);
            dataGridNotifyReceiver.Name = "dataGridNotifyReceiver";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridNotifyReceiver.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridNotifyReceiver.RowHeadersVisible = false;
            dataGridNotifyReceiver.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridNotifyReceiver.Size = new System.Drawing.Size(323, 413);
            dataGridNotifyReceiver.TabIndex = 45;
            dataGridNotifyReceiver.RowsAdded += dataGridNotifyReceiver_RowsAdded;
            // 
            // NotifyControl
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.DimGray;
            Controls.Add(checkSendInteraction);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(panel3);
            Controls.Add(groupOptionsExport);
            Controls.Add(tabControlSender);
            Controls.Add(dataGridNotifyReceiver);
            Controls.Add(btnPauseMessage);
            Controls.Add(btnSendMessage);
            Controls.Add(panel2);
            Name = "NotifyControl";
            Size = new System.Drawing.Size(1091, 573);
            Load += NotifyControl_Load;
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)btnaddmessage).EndInit();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)btnAutoVerifyNotification).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            groupOptionsExport.ResumeLayout(false);
            groupOptionsExport.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericDelay).EndInit();
            tabControlSender.ResumeLayout(false);
            tabAutoNotify.ResumeLayout(false);
            tabProgramNotify.ResumeLayout(false);
            tabNormalNotify.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridNotifyReceiver).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
