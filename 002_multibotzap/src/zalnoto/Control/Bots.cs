/*
 * Builds the robots screen from the saved settings: the constructor translates the labels, then
 * creates one card per stored bot. Each card is registered in the FlowLayoutPanel, in the shared
 * ConstantsBot.botView list, and in the browser and sender frames, which each get a tab titled
 * with the bot's Id. A new bot gets the next Id, is saved, and then goes through the same path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using multibotzap.Constants;
using zalnoto.Constants;
using zalnoto.Model;

namespace zalnoto.Control
{
    /// <summary>
    /// Tela dos robôs: um BotView por número salvo em settings.json, cada um com sua aba no
    /// navegador e sua aba de envios.
    /// </summary>
    public class Bots : UserControl
    {
        public string nameClass = "Bots";

        public Bots()
        {
            InitializeComponent();
            loadConfigs();
            loadBots();
        }

        /// <summary>
        /// Traduz a tela e os cartões dos robôs.
        /// </summary>
        public void loadConfigs()
        {
            btnAddBot.Text = ConstantsTranslate.Translate("addRobotsLbl");
            foreach (BotView bot in listLayoutsBots.Controls.OfType<BotView>())
            {
                bot.loadTranslate();
            }
        }

        /// <summary>
        /// Restaura os robôs salvos.
        /// </summary>
        private void loadBots()
        {
            // A fresh shared list is created before any card is added, because addBotView appends
            // to it.
            ConstantsBot.botView = new List<BotView>();
            // If one saved bot fails, the loop stops there: cards already added stay, and the bots
            // after it get none.
            try
            {
                foreach (ModelBots bot in ConstantsConfig.saveSettings.listaBots)
                {
                    addBotView(bot.Id);
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        /// <summary>
        /// Cria um robô com o próximo Id livre, salva e mostra.
        /// </summary>
        public void addNewBotFunction()
        {
            try
            {
                List<ModelBots> listaBots = ConstantsConfig.saveSettings.listaBots;
                // The Id is one past the maximum, not the count. With Ids 1, 2 and 3, removing 2
                // still gives 4 next, so a removed Id below the maximum is never handed out again.
                // An empty list starts at 1.
                int id = listaBots.Count > 0 ? listaBots.Max(item => item.Id) + 1 : 1;
                listaBots.Add(new ModelBots { Id = id });
                // The record is written before any view is built, so it is kept even if creating
                // its tabs throws.
                ConstantsConfig.saveSettings.Save();
                addBotView(id);
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        /// <summary>
        /// Cartão, aba do navegador e aba de envios do robô.
        /// </summary>
        private void addBotView(int id)
        {
            // For Id 3 the title is the translated nameTitleBot text followed by " - 3"; the
            // browser tab and the sender tab share it.
            string title = string.Format("{0} - {1}", ConstantsTranslate.Translate("nameTitleBot"), id);
            BotView botView = new BotView { Id = id };
            listLayoutsBots.Controls.Add(botView);
            ConstantsBot.botView.Add(botView);
            ConstantsFrames.browsersFrame.addNewBrowserFunction(title, id);
            ConstantsFrames.senderFrame.addNewSenderFunction(title, id);
        }

        /// <summary>
        /// Tira só o cartão; o BotView remove as abas e o registro salvo.
        /// </summary>
        public void removeBot(BotView bot)
        {
            listLayoutsBots.Controls.Remove(bot);
            // Only the card and the shared list entry are removed here; the saved settings and the
            // tabs are left to the BotView.
            ConstantsBot.botView.Remove(bot);
        }

        private void btnAddBot_Click(object sender, EventArgs e)
        {
            addNewBotFunction();
        }

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Button btnAddBot;
        public System.Windows.Forms.FlowLayoutPanel listLayoutsBots;

        private void InitializeComponent()
        {
            this.panelTop = new System.Windows.Forms.Panel();
            this.btnAddBot = new System.Windows.Forms.Button();
            this.listLayoutsBots = new System.Windows.Forms.FlowLayoutPanel();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.btnAddBot);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1099, 48);
            // 
            // btnAddBot
            // 
            this.btnAddBot.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.btnAddBot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddBot.FlatAppearance.BorderSize = 0;
            this.btnAddBot.ForeColor = System.Drawing.Color.White;
            this.btnAddBot.Location = new System.Drawing.Point(12, 9);
            this.btnAddBot.Name = "btnAddBot";
            this.btnAddBot.Size = new System.Drawing.Size(180, 30);
            this.btnAddBot.Text = "Adicionar novo robô";
            this.btnAddBot.UseVisualStyleBackColor = false;
            this.btnAddBot.Click += new System.EventHandler(this.btnAddBot_Click);
            // 
            // listLayoutsBots
            // 
            this.listLayoutsBots.AutoScroll = true;
            this.listLayoutsBots.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listLayoutsBots.Name = "listLayoutsBots";
            // 
            // Bots
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(64, 74, 101);
            this.Controls.Add(this.listLayoutsBots);
            this.Controls.Add(this.panelTop);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Bots";
            this.Size = new System.Drawing.Size(1099, 614);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
