/*
 * Update dialog: the constructor fills the name and version labels, and the Atualizar button
 * downloads the installer from the configured website into the app data folder while the progress
 * bar tracks it. When the download ends without cancel or error and the file is non-empty, a batch
 * file is written that starts the installer and force-ends multibotzap.exe. That batch is launched
 * elevated through runas and the application exits.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using zalnoto.Constants;

namespace multibotzap.View
{
    public partial class UpdateSoftware : Form
    {
        public string nameClass = "UpdateSoftware";
        /// <summary>
        /// Full path of the downloaded installer file, not a folder: app data plus the installer
        /// name.
        /// </summary>
        private string userDownloadFolder = Path.Combine(ConstantsConfig.appData, ConstantsConfig.nameInstalator);

        public UpdateSoftware(string versionup)
        {
            InitializeComponent();
            nameProduct.Text = "Nome: " + ConstantsConfig.nameFolder;
            nameVersionUpdate.Text = "Versão de atualização: v" + versionup;
            nameVersionRecente.Text = "Versão atual: " + ConstantsConfig.versionproduct;
        }

        private void closeForm_Click(object sender, EventArgs e)
        {
            Close();
        }

        private async void updateAction_Click(object sender, EventArgs e)
        {
            try
            {
                // Creates the app data folder if absent so the download target path exists; any
                // earlier installer file there is removed.
                Directory.CreateDirectory(ConstantsConfig.appData);
                if (File.Exists(userDownloadFolder))
                {
                    File.Delete(userDownloadFolder);
                }

                await Task.Delay(1000);

                using (WebClient client = new WebClient())
                {
                    client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(wc_DownloadProgressChanged);
                    client.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadFileCallback);
                    // DownloadFileAsync returns at once; the progress and completion handlers run
                    // later as the transfer proceeds.
                    client.DownloadFileAsync(new Uri(ConstantsConfig.website + "/download/multibotzap/InstaladorMTA.exe"), userDownloadFolder);
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        /// <summary>
        /// Runs when the download finishes; cancel and error only log to the console and leave the
        /// app running.
        /// </summary>
        private void DownloadFileCallback(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                Console.WriteLine("File download cancelled.");
                return;
            }
            else if (e.Error != null)
            {
                Console.WriteLine(e.Error.ToString());
                return;
            }

            // A missing or zero-byte file stops here, so no empty installer is started.
            if (!File.Exists(userDownloadFolder) || new FileInfo(userDownloadFolder).Length == 0)
            {
                return;
            }

            using (StreamWriter writer = new StreamWriter(File.Open(Path.Combine(ConstantsConfig.appData, "update.bat"), FileMode.OpenOrCreate)))
            {
                writer.WriteLine("@echo off");
                writer.WriteLine("start \"\" \"" + userDownloadFolder, Path.GetFileName(Application.ExecutablePath) + "\" /B");
                // Runs after the installer is started, force-ending the running multibotzap.exe.
                writer.WriteLine("taskkill /IM \"multibotzap.exe\" /F");
            }

            Process process = new Process();
            process.StartInfo.FileName = Path.Combine(ConstantsConfig.appData, "update.bat");
            process.StartInfo.UseShellExecute = true;
            // With UseShellExecute, runas asks Windows for elevation; if the user declines, Start
            // throws and the empty catch keeps the app open.
            process.StartInfo.Verb = "runas";

            try
            {
                process.Start();
                Application.Exit();
            }
            catch
            {
            }
        }

        private void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // ProgressPercentage runs 0 to 100, matching the bar's default Minimum and Maximum,
            // which the designer leaves unchanged.
            progressUpdate.Value = e.ProgressPercentage;
        }
    }
}
