namespace zalnoto.Control
{
    partial class MessagesLayout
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
            this.components = new System.ComponentModel.Container();
            this.panelPergunta = new System.Windows.Forms.Panel();
            this.checkBotLastMessage = new System.Windows.Forms.CheckBox();
            this.editlastmessagebtn = new System.Windows.Forms.PictureBox();
            this.editperguntabtn = new System.Windows.Forms.PictureBox();
            this.checkTypeLastMessage = new System.Windows.Forms.CheckBox();
            this.panelWebHook = new System.Windows.Forms.Panel();
            this.checkTypePergunta = new System.Windows.Forms.CheckBox();
            this.perguntalbl = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.timerMessage = new System.Windows.Forms.Timer(this.components);
            this.removeMessages = new System.Windows.Forms.PictureBox();
            this.cbSendContacts = new System.Windows.Forms.CheckBox();
            this.cbSendGroups = new System.Windows.Forms.CheckBox();
            this.flowMessages = new System.Windows.Forms.FlowLayoutPanel();
            this.btnaddmedia = new System.Windows.Forms.PictureBox();
            this.btnaddmessage = new System.Windows.Forms.PictureBox();
            this.btnaddbutton = new System.Windows.Forms.PictureBox();
            this.cbResposta = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnaddwebhook = new System.Windows.Forms.PictureBox();
            this.btnaddstorage = new System.Windows.Forms.PictureBox();
            this.btnaddtags = new System.Windows.Forms.PictureBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.checkActiveHour = new System.Windows.Forms.CheckBox();
            this.timeHourFinish = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTitleHourProgramation = new System.Windows.Forms.Label();
            this.timeHourInitialize = new System.Windows.Forms.DateTimePicker();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnaddchatgpt = new System.Windows.Forms.PictureBox();
            this.btnaddpinned = new System.Windows.Forms.PictureBox();
            this.btnaddcontact = new System.Windows.Forms.PictureBox();
            this.lastmessageTextEditor = new multibotzap.Grafics.CustomRichTextBoxPrimary();
            this.perguntaTextEditor = new multibotzap.Grafics.CustomRichTextBoxPrimary();
            this.checkRadiusChat = new multibotzap.Grafics.CheckRadiusPanel();
            this.panelPergunta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editlastmessagebtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editperguntabtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddmedia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddmessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddbutton)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddwebhook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddstorage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddtags)).BeginInit();
            this.panel12.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddchatgpt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddpinned)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddcontact)).BeginInit();
            this.SuspendLayout();
            // 
            // panelPergunta
            // 
            this.panelPergunta.BackColor = System.Drawing.Color.FromArgb(45, 54, 77);
            this.panelPergunta.Controls.Add(this.checkBotLastMessage);
            this.panelPergunta.Controls.Add(this.editlastmessagebtn);
            this.panelPergunta.Controls.Add(this.editperguntabtn);
            this.panelPergunta.Controls.Add(this.checkTypeLastMessage);
            this.panelPergunta.Controls.Add(this.lastmessageTextEditor);
            this.panelPergunta.Controls.Add(this.panelWebHook);
            this.panelPergunta.Controls.Add(this.perguntaTextEditor);
            this.panelPergunta.Controls.Add(this.checkTypePergunta);
            this.panelPergunta.Controls.Add(this.perguntalbl);
            this.panelPergunta.Location = new System.Drawing.Point(3, 3);
            this.panelPergunta.Name = "panelPergunta";
            this.panelPergunta.Padding = new System.Windows.Forms.Padding(3);
            this.panelPergunta.Size = new System.Drawing.Size(266, 304);
            this.panelPergunta.TabIndex = 6;
            // 
            // checkBotLastMessage
            // 
            this.checkBotLastMessage.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBotLastMessage.ForeColor = System.Drawing.Color.White;
            this.checkBotLastMessage.Location = new System.Drawing.Point(6, 153);
            this.checkBotLastMessage.Name = "checkBotLastMessage";
            this.checkBotLastMessage.Size = new System.Drawing.Size(223, 22);
            this.checkBotLastMessage.TabIndex = 13;
            this.checkBotLastMessage.Text = "ULTIMA MENSAGEM DO ROBÔ";
            this.checkBotLastMessage.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.checkBotLastMessage.UseVisualStyleBackColor = true;
            // 
            // editlastmessagebtn
            // 
            this.editlastmessagebtn.BackColor = System.Drawing.Color.Transparent;
            this.editlastmessagebtn.BackgroundImage = global::multibotzap.Properties.Resources.editorzp;
            this.editlastmessagebtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.editlastmessagebtn.Location = new System.Drawing.Point(235, 153);
            this.editlastmessagebtn.Name = "editlastmessagebtn";
            this.editlastmessagebtn.Size = new System.Drawing.Size(25, 25);
            this.editlastmessagebtn.TabIndex = 12;
            this.editlastmessagebtn.TabStop = false;
            this.editlastmessagebtn.Click += new System.EventHandler(this.editlastmessagebtn_Click);
            // 
            // editperguntabtn
            // 
            this.editperguntabtn.BackColor = System.Drawing.Color.Transparent;
            this.editperguntabtn.BackgroundImage = global::multibotzap.Properties.Resources.editorzp;
            this.editperguntabtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.editperguntabtn.Location = new System.Drawing.Point(235, 3);
            this.editperguntabtn.Name = "editperguntabtn";
            this.editperguntabtn.Size = new System.Drawing.Size(25, 25);
            this.editperguntabtn.TabIndex = 6;
            this.editperguntabtn.TabStop = false;
            this.editperguntabtn.Click += new System.EventHandler(this.editperguntabtn_Click);
            this.editperguntabtn.MouseHover += new System.EventHandler(this.editperguntabtn_MouseHover);
            // 
            // checkTypeLastMessage
            // 
            this.checkTypeLastMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkTypeLastMessage.ForeColor = System.Drawing.Color.White;
            this.checkTypeLastMessage.Location = new System.Drawing.Point(6, 279);
            this.checkTypeLastMessage.Name = "checkTypeLastMessage";
            this.checkTypeLastMessage.Size = new System.Drawing.Size(121, 19);
            this.checkTypeLastMessage.TabIndex = 10;
            this.checkTypeLastMessage.Text = "Contém no texto";
            this.checkTypeLastMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkTypeLastMessage.UseVisualStyleBackColor = true;
            // 
            // panelWebHook
            // 
            this.panelWebHook.BackColor = System.Drawing.Color.FromArgb(64, 74, 101);
            this.panelWebHook.Location = new System.Drawing.Point(0, 150);
            this.panelWebHook.Name = "panelWebHook";
            this.panelWebHook.Size = new System.Drawing.Size(266, 4);
            this.panelWebHook.TabIndex = 0;
            // 
            // checkTypePergunta
            // 
            this.checkTypePergunta.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkTypePergunta.ForeColor = System.Drawing.Color.White;
            this.checkTypePergunta.Location = new System.Drawing.Point(6, 125);
            this.checkTypePergunta.Name = "checkTypePergunta";
            this.checkTypePergunta.Size = new System.Drawing.Size(120, 19);
            this.checkTypePergunta.TabIndex = 7;
            this.checkTypePergunta.Text = "Contém no texto";
            this.checkTypePergunta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkTypePergunta.UseVisualStyleBackColor = true;
            this.checkTypePergunta.CheckedChanged += new System.EventHandler(this.checkTypePergunta_CheckedChanged);
            // 
            // perguntalbl
            // 
            this.perguntalbl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.perguntalbl.ForeColor = System.Drawing.Color.White;
            this.perguntalbl.Location = new System.Drawing.Point(3, 3);
            this.perguntalbl.Name = "perguntalbl";
            this.perguntalbl.Size = new System.Drawing.Size(223, 22);
            this.perguntalbl.TabIndex = 5;
            this.perguntalbl.Text = "PERGUNTA DO USUÁRIO";
            this.perguntalbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Gainsboro;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(942, 5);
            this.panel4.TabIndex = 9;
            // 
            // timerMessage
            // 
            this.timerMessage.Tick += new System.EventHandler(this.timerMessage_Tick);
            // 
            // removeMessages
            // 
            this.removeMessages.BackColor = System.Drawing.Color.Transparent;
            this.removeMessages.BackgroundImage = global::multibotzap.Properties.Resources.trashzp1;
            this.removeMessages.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.removeMessages.Location = new System.Drawing.Point(860, 290);
            this.removeMessages.Margin = new System.Windows.Forms.Padding(8, 5, 8, 5);
            this.removeMessages.Name = "removeMessages";
            this.removeMessages.Padding = new System.Windows.Forms.Padding(5);
            this.removeMessages.Size = new System.Drawing.Size(72, 74);
            this.removeMessages.TabIndex = 0;
            this.removeMessages.TabStop = false;
            this.removeMessages.Click += new System.EventHandler(this.removeMessages_Click);
            // 
            // cbSendContacts
            // 
            this.cbSendContacts.AutoSize = true;
            this.cbSendContacts.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSendContacts.ForeColor = System.Drawing.Color.White;
            this.cbSendContacts.Location = new System.Drawing.Point(8, 14);
            this.cbSendContacts.Name = "cbSendContacts";
            this.cbSendContacts.Size = new System.Drawing.Size(85, 20);
            this.cbSendContacts.TabIndex = 11;
            this.cbSendContacts.Text = "Contatos";
            this.cbSendContacts.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbSendContacts.UseVisualStyleBackColor = true;
            this.cbSendContacts.CheckedChanged += new System.EventHandler(this.cbSendContacts_CheckedChanged);
            // 
            // cbSendGroups
            // 
            this.cbSendGroups.AutoSize = true;
            this.cbSendGroups.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.cbSendGroups.ForeColor = System.Drawing.Color.White;
            this.cbSendGroups.Location = new System.Drawing.Point(99, 14);
            this.cbSendGroups.Name = "cbSendGroups";
            this.cbSendGroups.Size = new System.Drawing.Size(71, 20);
            this.cbSendGroups.TabIndex = 12;
            this.cbSendGroups.Text = "Grupos";
            this.cbSendGroups.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbSendGroups.UseVisualStyleBackColor = true;
            this.cbSendGroups.CheckedChanged += new System.EventHandler(this.cbSendGroups_CheckedChanged);
            // 
            // flowMessages
            // 
            this.flowMessages.AutoScroll = true;
            this.flowMessages.BackColor = System.Drawing.Color.FromArgb(45, 54, 77);
            this.flowMessages.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowMessages.Location = new System.Drawing.Point(282, 51);
            this.flowMessages.Margin = new System.Windows.Forms.Padding(0);
            this.flowMessages.Name = "flowMessages";
            this.flowMessages.Size = new System.Drawing.Size(650, 234);
            this.flowMessages.TabIndex = 23;
            // 
            // btnaddmedia
            // 
            this.btnaddmedia.BackgroundImage = global::multibotzap.Properties.Resources.video_message;
            this.btnaddmedia.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnaddmedia.Location = new System.Drawing.Point(896, 11);
            this.btnaddmedia.Name = "btnaddmedia";
            this.btnaddmedia.Size = new System.Drawing.Size(36, 36);
            this.btnaddmedia.TabIndex = 24;
            this.btnaddmedia.TabStop = false;
            this.btnaddmedia.Click += new System.EventHandler(this.btnaddmedia_Click);
            this.btnaddmedia.MouseHover += new System.EventHandler(this.btnaddmedia_MouseHover);
            // 
            // btnaddmessage
            // 
            this.btnaddmessage.BackgroundImage = global::multibotzap.Properties.Resources.texto_message;
            this.btnaddmessage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnaddmessage.Location = new System.Drawing.Point(854, 11);
            this.btnaddmessage.Name = "btnaddmessage";
            this.btnaddmessage.Size = new System.Drawing.Size(36, 36);
            this.btnaddmessage.TabIndex = 25;
            this.btnaddmessage.TabStop = false;
            this.btnaddmessage.Click += new System.EventHandler(this.btnaddmessage_Click);
            this.btnaddmessage.MouseHover += new System.EventHandler(this.btnaddmessage_MouseHover);
            // 
            // btnaddbutton
            // 
            this.btnaddbutton.BackgroundImage = global::multibotzap.Properties.Resources.button_message;
            this.btnaddbutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnaddbutton.Location = new System.Drawing.Point(560, 11);
            this.btnaddbutton.Name = "btnaddbutton";
            this.btnaddbutton.Size = new System.Drawing.Size(36, 36);
            this.btnaddbutton.TabIndex = 26;
            this.btnaddbutton.TabStop = false;
            this.btnaddbutton.Visible = false;
            this.btnaddbutton.Click += new System.EventHandler(this.btnaddbutton_Click);
            this.btnaddbutton.MouseHover += new System.EventHandler(this.btnaddbutton_MouseHover);
            // 
            // cbResposta
            // 
            this.cbResposta.BackColor = System.Drawing.Color.White;
            this.cbResposta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResposta.Font = new System.Drawing.Font("Candara Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbResposta.FormattingEnabled = true;
            this.cbResposta.Items.AddRange(new object[] {
            "Comum",
            "Padrão",
            "Boas Vindas"});
            this.cbResposta.Location = new System.Drawing.Point(67, 13);
            this.cbResposta.Name = "cbResposta";
            this.cbResposta.Size = new System.Drawing.Size(207, 27);
            this.cbResposta.TabIndex = 27;
            this.cbResposta.SelectedIndexChanged += new System.EventHandler(this.cbResposta_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(13, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 27);
            this.label5.TabIndex = 28;
            this.label5.Text = "Tipo:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelPergunta);
            this.panel1.Location = new System.Drawing.Point(5, 51);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(274, 307);
            this.panel1.TabIndex = 29;
            // 
            // btnaddwebhook
            // 
            this.btnaddwebhook.BackgroundImage = global::multibotzap.Properties.Resources.btnapiwb;
            this.btnaddwebhook.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnaddwebhook.Location = new System.Drawing.Point(812, 11);
            this.btnaddwebhook.Name = "btnaddwebhook";
            this.btnaddwebhook.Size = new System.Drawing.Size(36, 36);
            this.btnaddwebhook.TabIndex = 30;
            this.btnaddwebhook.TabStop = false;
            this.btnaddwebhook.Click += new System.EventHandler(this.btnaddwebhook_Click);
            this.btnaddwebhook.MouseHover += new System.EventHandler(this.btnaddwebhook_MouseHover);
            // 
            // btnaddstorage
            // 
            this.btnaddstorage.BackgroundImage = global::multibotzap.Properties.Resources.storagezp1;
            this.btnaddstorage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnaddstorage.Location = new System.Drawing.Point(770, 11);
            this.btnaddstorage.Name = "btnaddstorage";
            this.btnaddstorage.Size = new System.Drawing.Size(36, 36);
            this.btnaddstorage.TabIndex = 31;
            this.btnaddstorage.TabStop = false;
            this.btnaddstorage.Click += new System.EventHandler(this.btnaddstorage_Click);
            // 
            // btnaddtags
            // 
            this.btnaddtags.BackgroundImage = global::multibotzap.Properties.Resources.tagszp;
            this.btnaddtags.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnaddtags.Location = new System.Drawing.Point(728, 11);
            this.btnaddtags.Name = "btnaddtags";
            this.btnaddtags.Size = new System.Drawing.Size(36, 36);
            this.btnaddtags.TabIndex = 32;
            this.btnaddtags.TabStop = false;
            this.btnaddtags.Click += new System.EventHandler(this.btnaddtags_Click);
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.FromArgb(45, 54, 77);
            this.panel12.Controls.Add(this.checkActiveHour);
            this.panel12.Controls.Add(this.timeHourFinish);
            this.panel12.Controls.Add(this.label1);
            this.panel12.Controls.Add(this.lblTitleHourProgramation);
            this.panel12.Controls.Add(this.timeHourInitialize);
            this.panel12.Location = new System.Drawing.Point(282, 310);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(245, 48);
            this.panel12.TabIndex = 33;
            // 
            // checkActiveHour
            // 
            this.checkActiveHour.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.checkActiveHour.ForeColor = System.Drawing.Color.White;
            this.checkActiveHour.Location = new System.Drawing.Point(5, 3);
            this.checkActiveHour.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.checkActiveHour.Name = "checkActiveHour";
            this.checkActiveHour.Size = new System.Drawing.Size(77, 42);
            this.checkActiveHour.TabIndex = 23;
            this.checkActiveHour.Text = "Ativar";
            this.checkActiveHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkActiveHour.UseVisualStyleBackColor = true;
            // 
            // timeHourFinish
            // 
            this.timeHourFinish.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.timeHourFinish.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeHourFinish.Location = new System.Drawing.Point(168, 23);
            this.timeHourFinish.Margin = new System.Windows.Forms.Padding(0);
            this.timeHourFinish.Name = "timeHourFinish";
            this.timeHourFinish.ShowUpDown = true;
            this.timeHourFinish.Size = new System.Drawing.Size(68, 20);
            this.timeHourFinish.TabIndex = 22;
            this.timeHourFinish.Value = new System.DateTime(2023, 9, 5, 18, 0, 0, 0);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label1.Location = new System.Drawing.Point(168, 5);
            this.label1.Margin = new System.Windows.Forms.Padding(5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "TERMINO";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitleHourProgramation
            // 
            this.lblTitleHourProgramation.BackColor = System.Drawing.Color.White;
            this.lblTitleHourProgramation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitleHourProgramation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTitleHourProgramation.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleHourProgramation.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblTitleHourProgramation.Location = new System.Drawing.Point(90, 5);
            this.lblTitleHourProgramation.Margin = new System.Windows.Forms.Padding(5);
            this.lblTitleHourProgramation.Name = "lblTitleHourProgramation";
            this.lblTitleHourProgramation.Size = new System.Drawing.Size(68, 13);
            this.lblTitleHourProgramation.TabIndex = 20;
            this.lblTitleHourProgramation.Text = "INICIO";
            this.lblTitleHourProgramation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timeHourInitialize
            // 
            this.timeHourInitialize.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.timeHourInitialize.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeHourInitialize.Location = new System.Drawing.Point(90, 23);
            this.timeHourInitialize.Margin = new System.Windows.Forms.Padding(0);
            this.timeHourInitialize.Name = "timeHourInitialize";
            this.timeHourInitialize.ShowUpDown = true;
            this.timeHourInitialize.Size = new System.Drawing.Size(68, 20);
            this.timeHourInitialize.TabIndex = 15;
            this.timeHourInitialize.Value = new System.DateTime(2023, 9, 5, 8, 0, 0, 0);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(45, 54, 77);
            this.panel2.Controls.Add(this.cbSendContacts);
            this.panel2.Controls.Add(this.cbSendGroups);
            this.panel2.Location = new System.Drawing.Point(533, 310);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(190, 48);
            this.panel2.TabIndex = 34;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label2.Location = new System.Drawing.Point(282, 290);
            this.label2.Margin = new System.Windows.Forms.Padding(5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(245, 19);
            this.label2.TabIndex = 35;
            this.label2.Text = "RESPONDER DURANTE OS HORÁRIOS";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label4.Location = new System.Drawing.Point(533, 290);
            this.label4.Margin = new System.Windows.Forms.Padding(5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(190, 19);
            this.label4.TabIndex = 36;
            this.label4.Text = "RESPONDER PARA";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Gainsboro;
            this.panel3.Location = new System.Drawing.Point(0, 364);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(942, 5);
            this.panel3.TabIndex = 37;
            // 
            // btnaddchatgpt
            // 
            this.btnaddchatgpt.BackgroundImage = global::multibotzap.Properties.Resources.chatgpt_round;
            this.btnaddchatgpt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnaddchatgpt.Location = new System.Drawing.Point(686, 11);
            this.btnaddchatgpt.Name = "btnaddchatgpt";
            this.btnaddchatgpt.Size = new System.Drawing.Size(36, 36);
            this.btnaddchatgpt.TabIndex = 38;
            this.btnaddchatgpt.TabStop = false;
            this.btnaddchatgpt.Click += new System.EventHandler(this.btnaddchatgpt_Click);
            // 
            // btnaddpinned
            // 
            this.btnaddpinned.BackgroundImage = global::multibotzap.Properties.Resources.pinned_round;
            this.btnaddpinned.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnaddpinned.Location = new System.Drawing.Point(644, 11);
            this.btnaddpinned.Name = "btnaddpinned";
            this.btnaddpinned.Size = new System.Drawing.Size(36, 36);
            this.btnaddpinned.TabIndex = 39;
            this.btnaddpinned.TabStop = false;
            this.btnaddpinned.Click += new System.EventHandler(this.btnaddpinned_Click);
            // 
            // btnaddcontact
            // 
            this.btnaddcontact.BackgroundImage = global::multibotzap.Properties.Resources.profileitem_;
            this.btnaddcontact.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnaddcontact.Location = new System.Drawing.Point(602, 11);
            this.btnaddcontact.Name = "btnaddcontact";
            this.btnaddcontact.Size = new System.Drawing.Size(36, 36);
            this.btnaddcontact.TabIndex = 40;
            this.btnaddcontact.TabStop = false;
            this.btnaddcontact.Click += new System.EventHandler(this.btnaddcontact_Click);
            // 
            // lastmessageTextEditor
            // 
            this.lastmessageTextEditor.BackColor = System.Drawing.Color.White;
            this.lastmessageTextEditor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lastmessageTextEditor.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lastmessageTextEditor.Location = new System.Drawing.Point(5, 184);
            this.lastmessageTextEditor.Name = "lastmessageTextEditor";
            this.lastmessageTextEditor.PlaceholderText = "Ultima mensagem do robô";
            this.lastmessageTextEditor.Size = new System.Drawing.Size(253, 89);
            this.lastmessageTextEditor.TabIndex = 9;
            this.lastmessageTextEditor.Text = "";
            // 
            // perguntaTextEditor
            // 
            this.perguntaTextEditor.BackColor = System.Drawing.Color.White;
            this.perguntaTextEditor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.perguntaTextEditor.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.perguntaTextEditor.Location = new System.Drawing.Point(6, 30);
            this.perguntaTextEditor.Name = "perguntaTextEditor";
            this.perguntaTextEditor.PlaceholderText = "Pergunta do usuário";
            this.perguntaTextEditor.Size = new System.Drawing.Size(253, 89);
            this.perguntaTextEditor.TabIndex = 8;
            this.perguntaTextEditor.Text = "";
            // 
            // checkRadiusChat
            // 
            this.checkRadiusChat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.checkRadiusChat.Location = new System.Drawing.Point(0, 0);
            this.checkRadiusChat.Name = "checkRadiusChat";
            this.checkRadiusChat.Size = new System.Drawing.Size(150, 30);
            this.checkRadiusChat.TabIndex = 0;
            // 
            // MessagesLayout
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(64, 74, 101);
            this.Controls.Add(this.btnaddcontact);
            this.Controls.Add(this.btnaddpinned);
            this.Controls.Add(this.btnaddchatgpt);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel12);
            this.Controls.Add(this.btnaddtags);
            this.Controls.Add(this.btnaddstorage);
            this.Controls.Add(this.btnaddwebhook);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbResposta);
            this.Controls.Add(this.btnaddbutton);
            this.Controls.Add(this.flowMessages);
            this.Controls.Add(this.btnaddmessage);
            this.Controls.Add(this.btnaddmedia);
            this.Controls.Add(this.removeMessages);
            this.Controls.Add(this.panel4);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MessagesLayout";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(942, 369);
            this.Load += new System.EventHandler(this.MessagesLayout_Load);
            this.panelPergunta.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editlastmessagebtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editperguntabtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeMessages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddmedia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddmessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddbutton)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnaddwebhook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddstorage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddtags)).EndInit();
            this.panel12.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddchatgpt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddpinned)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnaddcontact)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelPergunta;
        private System.Windows.Forms.Label perguntalbl;
        private System.Windows.Forms.PictureBox editperguntabtn;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox removeMessages;
        private System.Windows.Forms.Timer timerMessage;
        private System.Windows.Forms.CheckBox checkTypePergunta;
        private System.Windows.Forms.CheckBox cbSendContacts;
        private System.Windows.Forms.CheckBox cbSendGroups;
        private System.Windows.Forms.PictureBox btnaddmedia;
        private System.Windows.Forms.PictureBox btnaddmessage;
        private System.Windows.Forms.PictureBox btnaddbutton;
        public System.Windows.Forms.ComboBox cbResposta;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.FlowLayoutPanel flowMessages;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelWebHook;
        private multibotzap.Grafics.CheckRadiusPanel checkRadiusChat;
        private multibotzap.Grafics.CustomRichTextBoxPrimary perguntaTextEditor;
        private System.Windows.Forms.PictureBox btnaddwebhook;
        private System.Windows.Forms.PictureBox btnaddstorage;
        private System.Windows.Forms.PictureBox btnaddtags;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label lblTitleHourProgramation;
        private System.Windows.Forms.DateTimePicker timeHourInitialize;
        private System.Windows.Forms.DateTimePicker timeHourFinish;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkActiveHour;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox btnaddchatgpt;
        private System.Windows.Forms.PictureBox btnaddpinned;
        private multibotzap.Grafics.CustomRichTextBoxPrimary lastmessageTextEditor;
        private System.Windows.Forms.CheckBox checkTypeLastMessage;
        private System.Windows.Forms.PictureBox editlastmessagebtn;
        private System.Windows.Forms.CheckBox checkBotLastMessage;
        private System.Windows.Forms.PictureBox btnaddcontact;
    }
}
