using System;
using System.Collections.Generic;
using System.Windows.Forms;
using multibotzap.Control.sender;
using multibotzap.Model;
using zalnoto.Constants;
using zalnoto.Control;

namespace multibotzap.Control
{
    /// <summary>
    /// Ferramentas de envio de um robô (envio, contatos, grupos e templates), uma por aba da tela
    /// Envios. As telas são criadas na primeira vez que a aba aparece, ou antes por
    /// GarantirFerramentas.
    /// </summary>
    public class SenderControl : UserControl
    {
        public string nameClass = "SenderControl";

        public int Id { get; set; }

        public SDControlFrame senderControlFrame { get; set; }
        public LDControlFrame leadsControlFrame { get; set; }
        public GPControlFrame groupsControlFrame { get; set; }
        public TPControlFrame templatesControlFrame { get; set; }

        public List<ModelContacts> modelSenderContacts { get; set; } = new List<ModelContacts>();
        public List<ModelGroups> modelSenderGroups { get; set; } = new List<ModelGroups>();

        /// <summary>
        /// Os contatos carregados para o envio (mesma lista de modelSenderContacts).
        /// </summary>
        public List<ModelContacts> contactSender
        {
            get { return modelSenderContacts; }
        }

        public SenderControl(int id)
        {
            Id = id;
            InitializeComponent();
        }

        /// <summary>
        /// Cria as quatro telas se ainda não existem. A de envio vem antes da de templates, que
        /// preenche o combo de templates dela.
        /// </summary>
        public void GarantirFerramentas()
        {
            if (senderControlFrame != null)
            {
                return;
            }
            senderControlFrame = new SDControlFrame(Id, this) { Dock = DockStyle.Fill };
            leadsControlFrame = new LDControlFrame(this) { Dock = DockStyle.Fill };
            groupsControlFrame = new GPControlFrame(this) { Dock = DockStyle.Fill };
            templatesControlFrame = new TPControlFrame(this) { Dock = DockStyle.Fill };
            tabSender.Controls.Add(senderControlFrame);
            tabLeads.Controls.Add(leadsControlFrame);
            tabGroups.Controls.Add(groupsControlFrame);
            tabTemplates.Controls.Add(templatesControlFrame);
        }

        /// <summary>
        /// O navegador (WhatsApp Web) do robô com o mesmo Id, ou null.
        /// </summary>
        public BrowserControl getChromeWhatsApp()
        {
            foreach (TabPage tabPage in ConstantsBrowser.tabPages)
            {
                foreach (var control in tabPage.Controls)
                {
                    if (control is BrowserControl browser && browser.Id == Id) return browser;
                }
            }
            return null;
        }

        private void SenderControl_Load(object sender, EventArgs e)
        {
            try
            {
                GarantirFerramentas();
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        private System.Windows.Forms.TabControl tabsFerramentas;
        private System.Windows.Forms.TabPage tabSender;
        private System.Windows.Forms.TabPage tabLeads;
        private System.Windows.Forms.TabPage tabGroups;
        private System.Windows.Forms.TabPage tabTemplates;

        private void InitializeComponent()
        {
            this.tabsFerramentas = new System.Windows.Forms.TabControl();
            this.tabSender = new System.Windows.Forms.TabPage();
            this.tabLeads = new System.Windows.Forms.TabPage();
            this.tabGroups = new System.Windows.Forms.TabPage();
            this.tabTemplates = new System.Windows.Forms.TabPage();
            this.tabsFerramentas.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabsFerramentas
            // 
            this.tabsFerramentas.Controls.Add(this.tabSender);
            this.tabsFerramentas.Controls.Add(this.tabLeads);
            this.tabsFerramentas.Controls.Add(this.tabGroups);
            this.tabsFerramentas.Controls.Add(this.tabTemplates);
            this.tabsFerramentas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabsFerramentas.Name = "tabsFerramentas";
            // 
            // tabSender
            // 
            this.tabSender.Name = "tabSender";
            this.tabSender.Text = "Envio";
            // 
            // tabLeads
            // 
            this.tabLeads.Name = "tabLeads";
            this.tabLeads.Text = "Contatos";
            // 
            // tabGroups
            // 
            this.tabGroups.Name = "tabGroups";
            this.tabGroups.Text = "Grupos";
            // 
            // tabTemplates
            // 
            this.tabTemplates.Name = "tabTemplates";
            this.tabTemplates.Text = "Templates";
            // 
            // SenderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tabsFerramentas);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SenderControl";
            this.Size = new System.Drawing.Size(1099, 566);
            this.Load += new System.EventHandler(this.SenderControl_Load);
            this.tabsFerramentas.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
