/*
 * Runs the license activation screen: the user types or pastes a key, and the activate button
 * sends it with a fixed product code to the validator and waits for the answer on the UI thread.
 * On success it shows the returned message, tries to download the license file into a shared
 * static, adopts any product version the validator reported, then swaps the splash for the main
 * window. On failure it shows a warning and leaves the screen open for another try. Four Paint
 * handlers clip the card, input box, icon tile and button to rounded rectangles.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using zalnoto.Constants;
using LicenseValidate;
using LicenseValidate.Model;

using multibotzap.Properties;


namespace zalnoto.Control
{
    public partial class LicenseControl : UserControl
    {
        public LicenseControl()
        {
            InitializeComponent();
        }

        private void activebtn_Click(object sender, EventArgs e)
        {
            activebtn.Text = "Ativando...";
            activebtn.Enabled = false;
            ModelLicenseActivate modelLicense = new ModelLicenseActivate()
            {
                usuario = "",
                product_code = "multibotzap",
                chave = keyText.Text
            };
            // Task.Run followed by GetResult blocks the UI thread until activation ends; running
            // the async call on the thread pool keeps its continuations off the UI context, which
            // a direct wait could deadlock on.
            var result = System.Threading.Tasks.Task.Run(() => LicenseValidator.ActivateAsync(modelLicense)).GetAwaiter().GetResult();

            activebtn.Enabled = true;
            activebtn.Text = "ATIVAR LICENÇA";
            // The result is keyed by a bool, and a true key marks success; its value is the
            // message shown to the user below.
            if (result.ContainsKey(true))
            {
                // The authentication value read here is packed with the product code into the
                // check model that the download step needs.
                var autentication = LicenseValidator.getValueLic(new ModelLicenseCheck()
                {
                    product_code = "multibotzap"
                });
                var model = new ModelLicenseCheck()
                {
                    product_code = "multibotzap",
                    autentication = autentication
                };
                result.TryGetValue(true, out var value);
                ConstantsCtr.CustomMessageBox("Aviso!", value, System.Windows.MessageBoxImage.Information);
                // Any failure in the download is swallowed, so documentlicencing keeps its earlier
                // value and the main window still opens.
                try
                {
                    ConstantsBrowser.documentlicencing = System.Threading.Tasks.Task.Run(() => LicenseValidator.DownloadLicenseFileAsync(model)).GetAwaiter().GetResult();
                }
                catch { }
                // An empty or null version from the validator leaves the configured version
                // unchanged.
                if (!string.IsNullOrEmpty(LicenseValidator.LastProductVersion))
                {
                    // Atualiza a variável global de versão do produto com a versão real retornada pela API
                    ConstantsConfig.versionproduct = LicenseValidator.LastProductVersion;
                }
                // The splash is hidden and main made visible before AbrirMain runs.
                ConstantsFrames.splash.Hide();
                ConstantsFrames.main.Visible = true;
                ConstantsFrames.AbrirMain();

                return;
            }
            else
            {
                // The button was already restored above, so the user can correct the key and
                // retry.
                ConstantsCtr.CustomMessageBox("Aviso!", "licença invalida, não foi possivel fazer a ativação.", System.Windows.MessageBoxImage.Warning);
            }
        }
        private void LicenseControl_Load(object sender, EventArgs e)
        {
        }

        private void closelic_Click(object sender, EventArgs e)
        {
            // Closing this screen ends the whole application, not just the control.
            Application.Exit();
        }

        /// <summary>
        /// The region is rebuilt from the current size on every paint. AddArc takes the bounding
        /// square, so radius 15 gives corners of 7.5 px; the arcs run top-left (180°), top-right
        /// (270°), bottom-right (0°), bottom-left (90°), and CloseAllFigures joins them with
        /// straight edges.
        /// </summary>
        private void CardPanel_Paint(object sender, PaintEventArgs e)
        {
            var path = new GraphicsPath();
            int radius = 15;
            
            path.AddArc(0, 0, radius, radius, 180, 90);
            path.AddArc(cardPanel.Width - radius, 0, radius, radius, 270, 90);
            path.AddArc(cardPanel.Width - radius, cardPanel.Height - radius, radius, radius, 0, 90);
            path.AddArc(0, cardPanel.Height - radius, radius, radius, 90, 90);
            path.CloseAllFigures();
            
            cardPanel.Region = new Region(path);
        }

        /// <summary>
        /// Same rounding as the card, with an 8 px square giving 4 px corners.
        /// </summary>
        private void InputPanel_Paint(object sender, PaintEventArgs e)
        {
            var path = new GraphicsPath();
            int radius = 8;
            
            path.AddArc(0, 0, radius, radius, 180, 90);
            path.AddArc(inputPanel.Width - radius, 0, radius, radius, 270, 90);
            path.AddArc(inputPanel.Width - radius, inputPanel.Height - radius, radius, radius, 0, 90);
            path.AddArc(0, inputPanel.Height - radius, radius, radius, 90, 90);
            path.CloseAllFigures();
            
            inputPanel.Region = new Region(path);
        }

        /// <summary>
        /// A 12 px square gives 6 px corners on the 60×60 tile.
        /// </summary>
        private void IconPanel_Paint(object sender, PaintEventArgs e)
        {
            var path = new GraphicsPath();
            int radius = 12;
            
            path.AddArc(0, 0, radius, radius, 180, 90);
            path.AddArc(iconPanel.Width - radius, 0, radius, radius, 270, 90);
            path.AddArc(iconPanel.Width - radius, iconPanel.Height - radius, radius, radius, 0, 90);
            path.AddArc(0, iconPanel.Height - radius, radius, radius, 90, 90);
            path.CloseAllFigures();
            
            iconPanel.Region = new Region(path);
        }

        /// <summary>
        /// Setting Region clips the button's click area as well as its drawing.
        /// </summary>
        private void ActiveBtn_Paint(object sender, PaintEventArgs e)
        {
            var path = new GraphicsPath();
            int radius = 8;
            
            path.AddArc(0, 0, radius, radius, 180, 90);
            path.AddArc(activebtn.Width - radius, 0, radius, radius, 270, 90);
            path.AddArc(activebtn.Width - radius, activebtn.Height - radius, radius, radius, 0, 90);
            path.AddArc(0, activebtn.Height - radius, radius, radius, 90, 90);
            path.CloseAllFigures();
            
            activebtn.Region = new Region(path);
        }

        private void btnPassPaste_Click(object sender, EventArgs e)
        {
            // Only text on the clipboard replaces the key; anything else leaves it unchanged.
            if (Clipboard.ContainsText())
            {
                keyText.Text = Clipboard.GetText();
            }
        }
    }
}
