/*
 * Settings page that shows and edits the shared saved settings: message and media delays for three
 * message kinds, notification flags, a GPT key, a webhook server, a send mode and the version
 * check. The constructor builds the designer controls, finds the cards by name and hooks their
 * events, fills them from ConstantsConfig.saveSettings, then applies translated labels. That order
 * matters because the later steps use the card fields set in InitializeCards. Each handler writes
 * one value straight into the shared settings object and saves the whole object right away.
 */
using multibotzap.Control.menu.cards;
using multibotzap.Classes;
using multibotzap.Constants;
using multibotzap.Model;
using multibotzap.View;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using zalnoto.Constants;
using zalnoto.Model;

namespace zalnoto.Control.menu
{
    public partial class Settings : UserControl
    {
        /// <summary>
        /// Cards resolved by name in InitializeCards. Any of them may stay null, which is why every
        /// use checks first.
        /// </summary>
        private MessageCard messageCard;
        private NotificationCard notificationCard;
        private GptCard gptCard;
        private WebhookCard webhookCard;
        private ExperimentalCard experimentalCard;
        private UpdateCard updateCard;

        /// <summary>
        /// Class name passed to ErrorMessage so that logged errors show where they came from.
        /// </summary>
        public string nameClass = "Settings";

        public Settings()
        {
            InitializeComponent();
            InitializeCards();
            loadConfigs();
            loadTranslate();
        }

        private void InitializeCards()
        {
            // Find with true searches nested controls, so cards inside mainContainer are found. A
            // missing name or a control of another type leaves the field null.
            messageCard = Controls.Find("messageCard1", true).FirstOrDefault() as MessageCard;
            notificationCard = Controls.Find("notificationCard1", true).FirstOrDefault() as NotificationCard;
            gptCard = Controls.Find("gptCard1", true).FirstOrDefault() as GptCard;
            webhookCard = Controls.Find("webhookCard1", true).FirstOrDefault() as WebhookCard;
            experimentalCard = Controls.Find("experimentalCard1", true).FirstOrDefault() as ExperimentalCard;
            updateCard = Controls.Find("updateCard1", true).FirstOrDefault() as UpdateCard;

            // Events are hooked only for cards that were found, so a missing card drops its
            // settings from the page without any error.
            if (messageCard != null)
            {
                messageCard.TimeDelayMediaCustom.Scroll += timeDelayMediaCustom_Scroll;
                messageCard.TimeDelayMessageCustom.Scroll += timeDelayMessageCustom_Scroll;
                messageCard.TimeDelayMediaPadrao.Scroll += timeDelayMediaPadrao_Scroll;
                messageCard.TimeDelayMessagePadrao.Scroll += timeDelayMessagePadrao_Scroll;
                messageCard.TimeDelayMediaWelcome.Scroll += timeDelayMediaWelcome_Scroll;
                messageCard.TimeDelayMessageWelcome.Scroll += timeDelayMessageWelcome_Scroll;
            }

            if (notificationCard != null)
            {
                notificationCard.CheckNotifyNewUser.CheckedChanged += checkNotifyNewUser_CheckedChanged;
                notificationCard.CheckNewUpdate.CheckedChanged += checkNewUpdate_CheckedChanged;
            }

            if (gptCard != null)
            {
                gptCard.SaveKeyGpt.Click += saveKeyGpt_Click;
            }

            if (webhookCard != null)
            {
                webhookCard.BtnSaveServerApi.Click += btnSaveServerApi_Click;
            }

            if (experimentalCard != null)
            {
                experimentalCard.CbTypeSendMessage.SelectedIndexChanged += cbTypeSendMessage_SelectedIndexChanged;
                experimentalCard.BtnSaveTypeSendMessage.Click += btnSaveTypeSendMessage_Click;
            }

            if (updateCard != null)
            {
                updateCard.BtnVerifyVersion.Click += btnVerifyVersion_Click;
                updateCard.Website.LinkClicked += website_LinkClicked;
            }
        }

        #region Private events

        private void Settings_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Gives the GPT key box 5 pixels of padding on each side through TextBoxCt, when the card
        /// exists.
        /// </summary>
        public void setPaddingText()
        {
            if (gptCard != null)
            {
                TextBoxCt.SetPadding(gptCard.TextGptKey, new Padding(5, 5, 5, 5));
            }
        }

        /// <summary>
        /// Returns early when the message card is missing, which also leaves the notification, GPT
        /// and update labels untranslated.
        /// </summary>
        public void loadTranslate()
        {
            if (messageCard == null)
            {
                return;
            }

            // Assumes the message card's tab control has at least three pages; with fewer, this
            // indexing throws.
            messageCard.TabControl.TabPages[0].Text = ConstantsTranslate.Translate("tabPageComum");
            messageCard.TabControl.TabPages[1].Text = ConstantsTranslate.Translate("tabPageDefault");
            messageCard.TabControl.TabPages[2].Text = ConstantsTranslate.Translate("tabPageWelcome");

            if (notificationCard != null)
            {
                notificationCard.CheckNotifyNewUser.Text = ConstantsTranslate.Translate("checkNotifyNewUser");
                notificationCard.CheckNewUpdate.Text = ConstantsTranslate.Translate("checkNewUpdate");
            }

            if (gptCard != null)
            {
                gptCard.SaveKeyGpt.Text = ConstantsTranslate.Translate("saveKeyGpt");
            }

            if (updateCard != null)
            {
                updateCard.BtnVerifyVersion.Text = ConstantsTranslate.Translate("btnVerifyVersion");
            }
        }

        public void loadConfigs()
        {
            try
            {
                // A missing block becomes one with zero delays. The results are stored back so
                // that the delay handlers can later write into Custom, Default and Welcome without
                // null checks.
                var tempSettingsCustom = ConstantsConfig.saveSettings.Settings?.Custom ?? new TypeMessage { MediaDelay = 0, MessageDelay = 0 };
                var tempSettingsDefault = ConstantsConfig.saveSettings.Settings?.Default ?? new TypeMessage { MediaDelay = 0, MessageDelay = 0 };
                var tempSettingsWelcome = ConstantsConfig.saveSettings.Settings?.Welcome ?? new TypeMessage { MediaDelay = 0, MessageDelay = 0 };

                ConstantsConfig.saveSettings.Settings.Custom = tempSettingsCustom;
                ConstantsConfig.saveSettings.Settings.Default = tempSettingsDefault;
                ConstantsConfig.saveSettings.Settings.Welcome = tempSettingsWelcome;

                if (messageCard != null)
                {
                    messageCard.TimeDelayMessageCustom.Value = tempSettingsCustom.MessageDelay;
                    messageCard.TimeDelayMediaCustom.Value = tempSettingsCustom.MediaDelay;
                    messageCard.TimeDelayMessagePadrao.Value = tempSettingsDefault.MessageDelay;
                    messageCard.TimeDelayMediaPadrao.Value = tempSettingsDefault.MediaDelay;
                    messageCard.TimeDelayMessageWelcome.Value = tempSettingsWelcome.MessageDelay;
                    messageCard.TimeDelayMediaWelcome.Value = tempSettingsWelcome.MediaDelay;
                }

                if (gptCard != null)
                {
                    gptCard.TextGptKey.Text = ConstantsConfig.saveSettings.Settings.KeyChatGpt;
                }

                if (webhookCard != null)
                {
                    webhookCard.TextServerApi.Text = ConstantsConfig.saveSettings.Settings.ServerApiWebHook;
                }

                if (notificationCard != null)
                {
                    notificationCard.CheckNotifyNewUser.Checked = ConstantsConfig.saveSettings.Settings.isCheckNewUser;
                    notificationCard.CheckNewUpdate.Checked = ConstantsConfig.saveSettings.Settings.isCheckNewUpdate;
                }

                if (experimentalCard != null)
                {
                    // The stored send mode is used directly as the list index, the same number
                    // btnSaveTypeSendMessage_Click saves.
                    experimentalCard.CbTypeSendMessage.SelectedIndex = ConstantsConfig.saveSettings.Settings.TypeSendMessage;
                }

                if (updateCard != null)
                {
                    setVersion(ConstantsConfig.versionproduct);
                }
            }
            catch (Exception err)
            {
                // Any failure while filling the cards is logged under this class name, and the
                // page keeps whatever values were set before the failure.
                ConstantsCtr.ErrorMessage(nameClass, err);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Each delay handler copies the control's current value into its block (Custom, Default or
        /// Welcome) and saves at once, so every scroll step triggers a save.
        /// </summary>
        private void timeDelayMessageCustom_Scroll(object sender, EventArgs e)
        {
            if (messageCard != null)
            {
                ConstantsConfig.saveSettings.Settings.Custom.MessageDelay = messageCard.TimeDelayMessageCustom.Value;
                saveConfig();
            }
        }

        /// <summary>
        /// Persists the whole shared settings object through its Save method; every handler here
        /// calls this right after changing one field.
        /// </summary>
        public void saveConfig()
        {
            ConstantsConfig.saveSettings.Save();
        }

        private void timeDelayMediaCustom_Scroll(object sender, EventArgs e)
        {
            if (messageCard != null)
            {
                ConstantsConfig.saveSettings.Settings.Custom.MediaDelay = messageCard.TimeDelayMediaCustom.Value;
                saveConfig();
            }
        }

        private void timeDelayMediaPadrao_Scroll(object sender, EventArgs e)
        {
            if (messageCard != null)
            {
                ConstantsConfig.saveSettings.Settings.Default.MediaDelay = messageCard.TimeDelayMediaPadrao.Value;
                saveConfig();
            }
        }

        private void timeDelayMessagePadrao_Scroll(object sender, EventArgs e)
        {
            if (messageCard != null)
            {
                ConstantsConfig.saveSettings.Settings.Default.MessageDelay = messageCard.TimeDelayMessagePadrao.Value;
                saveConfig();
            }
        }

        private void timeDelayMediaWelcome_Scroll(object sender, EventArgs e)
        {
            if (messageCard != null)
            {
                ConstantsConfig.saveSettings.Settings.Welcome.MediaDelay = messageCard.TimeDelayMediaWelcome.Value;
                saveConfig();
            }
        }

        private void timeDelayMessageWelcome_Scroll(object sender, EventArgs e)
        {
            if (messageCard != null)
            {
                ConstantsConfig.saveSettings.Settings.Welcome.MessageDelay = messageCard.TimeDelayMessageWelcome.Value;
                saveConfig();
            }
        }

        /// <summary>
        /// Mirrors the box's state into the new-user flag and saves immediately;
        /// checkNewUpdate_CheckedChanged does the same for the update flag.
        /// </summary>
        private void checkNotifyNewUser_CheckedChanged(object sender, EventArgs e)
        {
            if (notificationCard != null)
            {
                ConstantsConfig.saveSettings.Settings.isCheckNewUser = notificationCard.CheckNotifyNewUser.Checked;
                saveConfig();
            }
        }

        private void checkNewUpdate_CheckedChanged(object sender, EventArgs e)
        {
            if (notificationCard != null)
            {
                ConstantsConfig.saveSettings.Settings.isCheckNewUpdate = notificationCard.CheckNewUpdate.Checked;
                saveConfig();
            }
        }

        /// <summary>
        /// Shows the given text as the version label; loadConfigs passes
        /// ConstantsConfig.versionproduct, for example "v9.1".
        /// </summary>
        private void setVersion(string version)
        {
            if (updateCard != null)
            {
                updateCard.SetVersion.Text = version;
            }
        }

        private void btnVerifyVersion_Click(object sender, EventArgs e)
        {
            verify_update();
        }

        /// <summary>
        /// Fetches the update information, reads the server's version and compares it with the
        /// local version_number through Versao. A newer server version opens the update dialog
        /// modally and disposes it on close; otherwise an up-to-date notice is shown. Any error,
        /// such as a failed request or unexpected JSON, is only written to the console.
        /// </summary>
        public void verify_update()
        {
            try
            {
                var modelVersion = JsonConvert.DeserializeObject<ModelVersion>(UtilsCreate.getCheckUpdate());
                var versionserver = modelVersion.multibotzap.version;

                if (Versao(versionserver) > Versao(ConstantsConfig.version_number))
                {
                    using (var frmUpdater = new UpdateSoftware(versionserver))
                    {
                        frmUpdater.ShowDialog();
                    }
                }
                else
                {
                    ConstantsCtr.CustomMessageBox("Aviso", "Você já possui a versão mais recente do software!", MessageBoxImage.Information);
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Normalizes a version string for comparison: it removes whitespace and a leading v or V,
        /// sets a missing build to 0 and drops the revision. For example, "v9.1" parses with build
        /// -1 and becomes 9.1.0, so a server "9.1.2" compares greater and "9.1.0" compares equal.
        /// </summary>
        private static Version Versao(string t)
        {
            var v = new Version(t.Trim().TrimStart('v', 'V'));
            return new Version(v.Major, v.Minor, Math.Max(0, v.Build));
        }

        /// <summary>
        /// An empty key is ignored with no save and no message; any other text is stored exactly as
        /// typed, then saved and confirmed.
        /// </summary>
        private void saveKeyGpt_Click(object sender, EventArgs e)
        {
            if (gptCard != null && !string.IsNullOrEmpty(gptCard.TextGptKey.Text))
            {
                ConstantsConfig.saveSettings.Settings.KeyChatGpt = gptCard.TextGptKey.Text;
                saveConfig();

                ConstantsCtr.CustomMessageBox("Aviso", "Api do chat GPT ativada com sucesso!", MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// Hands a fixed address to the shell, which opens it in the default handler.
        /// </summary>
        private void website_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://vendor-marketing.example/");
        }

        /// <summary>
        /// Same rule as the GPT key: empty text is ignored, and anything else is stored as typed,
        /// saved and confirmed.
        /// </summary>
        private void btnSaveServerApi_Click(object sender, EventArgs e)
        {
            if (webhookCard != null && !string.IsNullOrEmpty(webhookCard.TextServerApi.Text))
            {
                ConstantsConfig.saveSettings.Settings.ServerApiWebHook = webhookCard.TextServerApi.Text;
                saveConfig();

                ConstantsCtr.CustomMessageBox("Aviso", "Servidor webhook ativado com sucesso!", MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// Choosing an entry does nothing by itself; the choice is saved only by
        /// btnSaveTypeSendMessage_Click.
        /// </summary>
        private void cbTypeSendMessage_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btnSaveTypeSendMessage_Click(object sender, EventArgs e)
        {
            if (experimentalCard != null)
            {
                // Stores the list's current index as the send mode; loadConfigs later restores it
                // as SelectedIndex.
                ConstantsConfig.saveSettings.Settings.TypeSendMessage = experimentalCard.CbTypeSendMessage.SelectedIndex;
                saveConfig();

                ConstantsCtr.CustomMessageBox("Aviso", "Opção salva com sucesso!", MessageBoxImage.Information);
            }
        }

        #endregion
    }
}
