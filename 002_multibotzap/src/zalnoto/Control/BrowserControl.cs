/*
 * Hosts one WhatsApp Web session in an embedded WebView2 whose profile folder under the app data
 * directory is named by the id passed to the constructor. After each successful navigation a
 * one-second timer polls the page with injected JavaScript for the logged-out landing screen, the
 * logged-in profile image and a complete document. Once the page is both logged in and complete,
 * the timer stops and a background worker injects a licensing script shared through
 * ConstantsBrowser, then two embedded scripts. It then starts the in-page bot with the id and
 * copies the profile data into the matching bot view. A static semaphore lets only one instance
 * download the licensing script at a time.
 */
using Microsoft.Web.WebView2.Core;
using System;
using System.Windows.Forms;
using zalnoto.BrowsersConfigs;
using zalnoto.Constants;
using zalnoto.Model;
using zalnoto.UtilsBot;
using zalnoto.WhatsApp;
using System.Threading.Tasks;

namespace zalnoto.Control
{
    public class BrowserControl : UserControl
    {
        //properties
        private int _id;
        /// <summary>
        /// Set from outside; when its State is "autoremove", the timer removes ModelState.tabpage
        /// from the shared tab collection as soon as the page shows logged out.
        /// </summary>
        private ModelBrowserState _modelstate;
        public string nameClass = "BrowserControl";
        public int idbrowser;

        //build
        public BrowserControl(string cache)
        {
            InitializeComponent();
            btnReloadBrowser.Visible = false;

            // The cache string must parse as an int, or the constructor throws FormatException;
            // the same string then names the profile folder.
            idbrowser = int.Parse(cache);
            // The returned task is not awaited, so the constructor returns at createBrowser's
            // first await and environment creation goes on after it.
            createBrowser(cache);
        }

        public Microsoft.Web.WebView2.WinForms.WebView2 WebViewBrowser { get; set; }
        /// <summary>
        /// Set by the timer to the ConstantsBot.botView entry whose Id equals idbrowser;
        /// setProfileInfo does nothing while it is null.
        /// </summary>
        public BotView botViewAtive { get; set; }                
        /// <summary>
        /// Result of the last poll for the profile image, where true means the session is logged
        /// in.
        /// </summary>
        public bool wpconnection { get; set; }
        /// <summary>
        /// Result of the last poll of document.readyState.
        /// </summary>
        public bool stateconnection { get; set; }

        public async Task createBrowser(string cache)
        {            
            WebViewBrowser = new Microsoft.Web.WebView2.WinForms.WebView2();
            WebViewBrowser.Dock = DockStyle.Fill;
            panelBrowser.Controls.Add(WebViewBrowser);
            // Each id gets its own user data folder, so cookies and login are not shared between
            // tabs; for example cache "3" uses appData\Browsers\3.
            string userDataFolder = ConstantsConfig.appData + "\\Browsers\\" + cache;
            var options = new CoreWebView2EnvironmentOptions(null, null, null, false, null)
            {
                AdditionalBrowserArguments = "--disable-extensions"
            };
            // A null browser folder makes CreateAsync use the installed WebView2 runtime.
            var environment = await CoreWebView2Environment.CreateAsync(null, userDataFolder, options);
            await WebViewBrowser.EnsureCoreWebView2Async(environment);
            // Handlers are attached before Navigate so the first page load reaches
            // NavigationCompleted.
            WebViewBrowser.CoreWebView2.NavigationCompleted += WebViewBrowser_NavigationCompleted;
            WebViewBrowser.CoreWebView2.PermissionRequested += CoreWebView2_PermissionRequested;
            WebViewBrowser.CoreWebView2InitializationCompleted += WebViewBrowser_CoreWebView2InitializationCompleted;
            WebViewBrowser.CoreWebView2.Navigate("https://web.whatsapp.com");
            // Page scripts reach this object through
            // chrome.webview.hostObjects.JavaScriptConnectSharp.
            WebViewBrowser.CoreWebView2.AddHostObjectToScript("JavaScriptConnectSharp", new JavaScriptConnectSharp());
        }

        void CoreWebView2_PermissionRequested(object sender, CoreWebView2PermissionRequestedEventArgs e)
        {
            // Grants every permission the page asks for, such as microphone or notifications,
            // without prompting.
            e.State = CoreWebView2PermissionState.Allow;
        }

        private void WebViewBrowser_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Each call adds another button over the browser that opens the DevTools window.
        /// </summary>
        public void devTools()
        {
            Button btnAdd = new Button();
            btnAdd.Text = "Show Dev Tools";
            btnAdd.Click += btn_Click;
            WebViewBrowser.Controls.Add(btnAdd);
        }
        private void btn_Click(object sender, EventArgs e)
        {
            WebViewBrowser.CoreWebView2.OpenDevToolsWindow();
        }

        /// <summary>
        /// Runs on every navigation, including reloads, and only starts the polling timer; a failed
        /// navigation leaves the timer as it was.
        /// </summary>
        private async void WebViewBrowser_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            //if browser loaded completed, we loader script in page
            if (e.IsSuccess)
            {
                try {
                    // A timer stopped after the worker started is turned back on by any later
                    // successful navigation, so a reload repeats the whole injection.
                    if (timerVerifyConn.Enabled == false)
                    {
                        timerVerifyConn.Enabled = true;
                    }
                }
                catch (Exception ex)
                {
                    ConstantsCtr.ErrorMessage(nameClass, ex);
                }
            }
        }
        //properties

        public int Id
        {
            get => _id;
            set => _id = value;
        }

        public ModelBrowserState ModelState {
            get => _modelstate;
            set => _modelstate = value;
        }

        /// <summary>
        /// CreateDirectory does nothing if the folder already exists.
        /// </summary>
        public void verifyDirAppData()
        {
            System.IO.Directory.CreateDirectory(ConstantsConfig.appData);
        }

        private async Task<bool> ClearCache()
        {
            return false;
        }

        //methods
        private async void timerVerifyConn_Tick(object sender, EventArgs e)
        {
            // Runs on the UI thread once per second; being async void, a new tick can start while
            // the previous one still awaits its scripts, and any exception goes to
            // ConstantsCtr.ErrorMessage.
            try
            {
                if(WebViewBrowser != null)
                {
                    //verificando se está deslogado
                    if (System.Convert.ToBoolean(await InjectJavaScript.injectScript("document.querySelector('.landing-window') != null", WebViewBrowser, false)))
                    {
                        //remove autoremove
                        if (ModelState != null && ModelState.State == "autoremove")
                        {
                            // Invoke needs a window handle; without one the tab stays, but the
                            // timer still stops.
                            if (this.IsHandleCreated)
                            {
                                this.Invoke((MethodInvoker)delegate ()
                                {
                                    ConstantsBrowser.tabPages.Remove(ModelState.tabpage);
                                });
                            }
                            timerVerifyConn.Stop();
                        }
                        await ClearCache();

                        //stop execution background
                        if (this.backgroundBrowser.IsBusy)
                        {
                            this.backgroundBrowser.CancelAsync();
                        }
                    }
                    //verifica se está logado
                    wpconnection = Convert.ToBoolean((await InjectJavaScript.injectScript("document.querySelector('img[src*=\"cdn.whatsapp.net\"]') != undefined", WebViewBrowser, false)) ?? false);
                    // Each matching view first gets the placeholder image resized to 55x55 with
                    // empty number and name on every tick, and the last match becomes
                    // botViewAtive.
                    foreach (var v in ConstantsBot.botView)
                    {
                        if (v.Id == idbrowser)
                        {
                            botViewAtive = v;
                            botViewAtive.updateDataUser(Utils.ResizeImage(global::multibotzap.Properties.Resources.profilezp, 55, 55), "", "");
                            v.updateState(wpconnection);
                        }
                    }
                    Console.WriteLine(wpconnection ? "Conectado com Whatsapp!" : "Aguardando a conexão com Whatsapp!");

                    //verifica o estado da página
                    stateconnection = Convert.ToBoolean(await InjectJavaScript.injectScript("document.readyState === \"complete\"", WebViewBrowser, false));
                    Console.WriteLine(stateconnection ? "Estado da conexão ok" : "Aguardando estado da conexao!");
                    //se tudo certo, começa a execução
                    if (wpconnection && stateconnection && !backgroundBrowser.IsBusy)
                    {
                        // RunWorkerAsync throws if the worker is busy, hence the IsBusy check
                        // above. The timer is stopped here, on its own thread, so ticks stop
                        // trying to start the worker again.
                        timerVerifyConn.Enabled = false;
                        // DoWork is async void, so the worker reports done at its first await
                        // while the injection keeps running.
                        backgroundBrowser.RunWorkerAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        /// <summary>
        /// Reads an embedded resource as UTF-8 text by its manifest name; a name that matches no
        /// resource gives a null stream, and the StreamReader constructor then throws
        /// ArgumentNullException.
        /// </summary>
        private static string Complemento(string nome)
        {
            var assembly = typeof(BrowserControl).Assembly;
            using (var stream = assembly.GetManifestResourceStream(nome))
            using (var reader = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8))
                return reader.ReadToEnd();
        }

        // Garante que só uma instância baixa o script enquanto as demais esperam
        private static readonly System.Threading.SemaphoreSlim baixandoScript = new System.Threading.SemaphoreSlim(1, 1);

        private async void backgroundBrowser_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Waits 3 s so the page can settle before any script is injected.
            try
            {
                //sleep
                await Task.Delay(3000);

                // espera runs from 0 to 119, a one-second wait each pass, for another instance to
                // fill the shared script. At espera 3, about 3 s in, a stored license ends the
                // wait early so this instance downloads the script itself instead of waiting two
                // minutes.
                for (int espera = 0; espera < 120 && string.IsNullOrEmpty(ConstantsBrowser.documentlicencing); espera++)
                {
                    if (espera == 3 && TemLicenca()) break;
                    await Task.Delay(1000);
                }
                // Fallback: busca o recurso direto
                if (string.IsNullOrEmpty(ConstantsBrowser.documentlicencing))
                    ConstantsBrowser.documentlicencing = await BaixarScriptLicenca();
                var licencingScript = ConstantsBrowser.documentlicencing;
                if (!string.IsNullOrEmpty(licencingScript))
                    await InjectJavaScript.injectScript(licencingScript, WebViewBrowser, false);
                else
                    ConstantsFrames.logsFrame?.addLogs("⚠️ Não consegui baixar os recursos do WhatsApp (internet ou servidor fora do ar). Confira a internet e feche e abra o programa.", Logs.LogType.Warning);

                //complemento
                await InjectJavaScript.injectScript(Complemento("complemento-classico-zap.js"), WebViewBrowser, false);
                // Both embedded scripts are injected even when the licensing script is missing.
                await InjectJavaScript.injectScript(Complemento("complemento-listas-robo-zap.js"), WebViewBrowser, false);

                // The pause comes before botInitialize, which the injected scripts are expected to
                // define.
                await System.Threading.Tasks.Task.Delay(1000);
                //ativando chatbot
                await ativeBot();
                // setProfileInfo is async void, so DoWork ends before the profile data arrives.
                setProfileInfo();
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        private static bool TemLicenca()
        {
            // Any exception from reading the license counts as having no license.
            try { return !string.IsNullOrEmpty(LicenseValidate.LicenseValidator.getValueLic(new LicenseValidate.Model.ModelLicenseCheck() { product_code = "multibotzap" })); }
            catch { return false; }
        }

        private static async System.Threading.Tasks.Task<string> BaixarScriptLicenca()
        {
            // A caller that waited here returns at the top of the loop if the script was stored in
            // the meantime.
            await baixandoScript.WaitAsync();
            try
            {
                // tentativas com espera
                int[] esperas = { 0, 3, 8, 15, 30, 60 };
                foreach (var segundos in esperas)
                {
                    if (!string.IsNullOrEmpty(ConstantsBrowser.documentlicencing)) return ConstantsBrowser.documentlicencing;
                    if (segundos > 0) await System.Threading.Tasks.Task.Delay(segundos * 1000);
                    try
                    {
                        // The request carries the machine identifier and the stored license value
                        // for product multibotzap.
                        var dados = new LicenseValidate.Model.ModelLicenseCheck() { usuario = "", product_code = "multibotzap", hmac = LicenseValidate.LicenseUtils.GetUniqueMachineIdentifier(), autentication = LicenseValidate.LicenseValidator.getValueLic(new LicenseValidate.Model.ModelLicenseCheck() { product_code = "multibotzap" }) };
                        var conteudo = await LicenseValidate.LicenseValidator.DownloadLicenseFileAsync(dados);
                        // An empty or null reply counts as a failure and moves on to the next
                        // wait.
                        if (!string.IsNullOrEmpty(conteudo)) return conteudo;
                    }
                    catch (Exception ex) { ConstantsCtr.ErrorMessage("BrowserControl", ex); }
                }
                // Reached only after all six attempts fail; the caller then logs a warning.
                return null;
            }
            finally { baixandoScript.Release(); }
        }

        //active bot
        public async Task ativeBot()
        {
            // The id becomes a literal argument, for example botInitialize(2);.
            await InjectJavaScript.injectScript(string.Format("botInitialize({0});", idbrowser), WebViewBrowser, false);
        }
        // set profile info
        public async void setProfileInfo()
        {
            if(botViewAtive != null)
            {

                string photo = await Profile.getImageProfile(WebViewBrowser);
                ModelDataUser data = await Profile.getProfileData(WebViewBrowser);
                System.Drawing.Image phtoFixed = await zalnoto.WhatsApp.Utils.getProfileImage(photo);
                botViewAtive.updateDataUser(zalnoto.WhatsApp.Utils.ResizeImage(phtoFixed, 55, 55), data.Number, data.Name);
                // Convert.ToBoolean turns a null result into false, so an unreadable bot_action
                // also starts the bot; a true value means it already runs and is left alone.
                var value = await InjectJavaScript.injectScript("config_script.bot_action", WebViewBrowser, false);
                //the start
                if (botViewAtive.StatusActive.Equals(true))
                {
                    if (Convert.ToBoolean(value).Equals(false))
                    {
                        await botViewAtive.actionStartBot();
                    }
                }
            }
        }

        private void btnReloadBrowser_Click(object sender, EventArgs e)
        {
            // The button is hidden by the constructor, so this only runs if something shows it
            // again.
            WebViewBrowser.CoreWebView2.Reload();
        }

        public void Recarregar()
        {
            // Null-safe and silent on errors; a reload raises NavigationCompleted, which turns the
            // polling back on.
            try { WebViewBrowser?.CoreWebView2?.Reload(); } catch { }
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelBrowser;
        private System.Windows.Forms.Timer timerVerifyConn;
        private System.ComponentModel.BackgroundWorker backgroundBrowser;
        private System.Windows.Forms.Button btnReloadBrowser;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer ticks every 1000 ms and the worker's DoWork is wired to
        /// backgroundBrowser_DoWork.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelBrowser = new System.Windows.Forms.Panel();
            this.timerVerifyConn = new System.Windows.Forms.Timer(this.components);
            this.backgroundBrowser = new System.ComponentModel.BackgroundWorker();
            this.btnReloadBrowser = new System.Windows.Forms.Button();
            this.panelBrowser.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBrowser
            // 
            this.panelBrowser.Controls.Add(this.btnReloadBrowser);
            this.panelBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBrowser.Location = new System.Drawing.Point(0, 0);
            this.panelBrowser.Margin = new System.Windows.Forms.Padding(7);
            this.panelBrowser.Name = "panelBrowser";
            this.panelBrowser.Size = new System.Drawing.Size(943, 550);
            this.panelBrowser.TabIndex = 0;
            // 
            // timerVerifyConn
            // 
            this.timerVerifyConn.Interval = 1000;
            this.timerVerifyConn.Tick += new System.EventHandler(this.timerVerifyConn_Tick);
            // 
            // backgroundBrowser
            // 
            this.backgroundBrowser.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundBrowser_DoWork);
            // 
            // btnReloadBrowser
            // 
            this.btnReloadBrowser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(74)))), ((int)(((byte)(101)))));
            this.btnReloadBrowser.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btnReloadBrowser.FlatAppearance.BorderSize = 2;
            this.btnReloadBrowser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReloadBrowser.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReloadBrowser.ForeColor = System.Drawing.Color.White;
            this.btnReloadBrowser.Image = global::multibotzap.Properties.Resources.reload_zpx;
            this.btnReloadBrowser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReloadBrowser.Location = new System.Drawing.Point(20, 495);
            this.btnReloadBrowser.Margin = new System.Windows.Forms.Padding(20);
            this.btnReloadBrowser.Name = "btnReloadBrowser";
            this.btnReloadBrowser.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnReloadBrowser.Size = new System.Drawing.Size(128, 35);
            this.btnReloadBrowser.TabIndex = 1;
            this.btnReloadBrowser.Text = "RECARREGAR";
            this.btnReloadBrowser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReloadBrowser.UseVisualStyleBackColor = false;
            this.btnReloadBrowser.Click += new System.EventHandler(this.btnReloadBrowser_Click);
            // 
            // BrowserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelBrowser);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "BrowserControl";
            this.Size = new System.Drawing.Size(943, 550);
            this.panelBrowser.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
