/*
 * Builds a settings card entirely in code. The card has a header with an icon and title, and a tab
 * control with three tabs: "Comum", "Padrão" and "Boas Vindas". Each tab holds its own group with
 * a media delay slider and a message delay slider, each running from 0 to 20 seconds. The six
 * sliders are exposed as properties so other code can read and set them, and every slider updates
 * its own label through ValueChanged. InitializeComponent only sets DPI scaling. SetupCard, called
 * after it, creates everything visible.
 */
using System.Drawing;
using System.Windows.Forms;
using zalnoto.Grafics;
using multibotzap.Properties;

namespace multibotzap.Control.menu.cards
{
    public class MessageCard : UserControl
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// A colour palette shared by every control built in this class.
        /// </summary>
        private static class UI
        {
            public static readonly Color CardBg = Color.FromArgb(28, 28, 32), CardHeader = Color.FromArgb(32, 32, 36),
                Accent = Color.FromArgb(255, 102, 0), Text = Color.White, Subtle = Color.FromArgb(200, 200, 200);
        }
        /// <summary>
        /// Assigned once in SetupCard. The private setters stop outside code from replacing these
        /// controls, though it can still change their values.
        /// </summary>
        public ModernTabControl TabControl { get; private set; }
        /// <summary>
        /// The "Custom" pair comes from the "Comum" tab.
        /// </summary>
        public TrackBar TimeDelayMediaCustom { get; private set; }
        public TrackBar TimeDelayMessageCustom { get; private set; }
        /// <summary>
        /// The "Padrao" pair comes from the "Padrão" tab.
        /// </summary>
        public TrackBar TimeDelayMediaPadrao { get; private set; }
        public TrackBar TimeDelayMessagePadrao { get; private set; }
        /// <summary>
        /// The "Welcome" pair comes from the "Boas Vindas" tab.
        /// </summary>
        public TrackBar TimeDelayMediaWelcome { get; private set; }
        public TrackBar TimeDelayMessageWelcome { get; private set; }
        /// <summary>
        /// InitializeComponent sets the scaling mode before SetupCard adds the child controls and
        /// sets the 530x280 size.
        /// </summary>
        public MessageCard()
        {
            InitializeComponent();
            SetupCard();
        }

        /// <summary>
        /// Layout arithmetic: the header is docked to the top and is 40 px tall. The tab control
        /// starts at y=46, and 46+228 = 274 leaves 6 px at the bottom. It starts at x=6, and 6+518
        /// = 524 leaves 6 px on the right.
        /// </summary>
        private void SetupCard()
        {
            BackColor = UI.CardBg;
            Size = new Size(530, 280);
            var header = new Panel { BackColor = UI.CardHeader, Dock = DockStyle.Top, Height = 40 };
            var icon = new PictureBox { BackColor = Color.Transparent, Image = Resources.message_squarex, Size = new Size(18, 18), Location = new Point(12, 11), SizeMode = PictureBoxSizeMode.Zoom };
            var title = new Label { AutoSize = true, Font = new Font("Segoe UI Semibold", 9.5f, FontStyle.Bold), ForeColor = UI.Text, Location = new Point(36, 12), Text = "Configurações de Mensagens" };
            header.Controls.Add(icon);
            header.Controls.Add(title);
            Controls.Add(header);

            TabControl = new ModernTabControl
            {
                AccentColor = UI.Accent,
                Location = new Point(6, 46),
                Size = new Size(518, 228),
                Font = new Font("Segoe UI", 8.5f),
                TabWidth = 130
            };

            var tabComum = new TabPage("Comum")
            {
                BackColor = UI.CardBg,
                Padding = new Padding(10, 12, 10, 10)
            };
            // Each call builds a fresh group and pair of sliders, so the three tabs never share
            // controls.
            var (gbComum, tbComVideo, tbComMsg) = BuildDelayGroup();
            TimeDelayMediaCustom = tbComVideo;
            TimeDelayMessageCustom = tbComMsg;
            tabComum.Controls.Add(gbComum);

            var tabPadrao = new TabPage("Padrão")
            {
                BackColor = UI.CardBg,
                Padding = new Padding(10, 12, 10, 10)
            };
            var (gbPadrao, tbPadVideo, tbPadMsg) = BuildDelayGroup();
            TimeDelayMediaPadrao = tbPadVideo;
            TimeDelayMessagePadrao = tbPadMsg;
            tabPadrao.Controls.Add(gbPadrao);

            var tabWelcome = new TabPage("Boas Vindas")
            {
                BackColor = UI.CardBg,
                Padding = new Padding(10, 12, 10, 10)
            };
            var (gbWelcome, tbWelVideo, tbWelMsg) = BuildDelayGroup();
            TimeDelayMediaWelcome = tbWelVideo;
            TimeDelayMessageWelcome = tbWelMsg;
            tabWelcome.Controls.Add(gbWelcome);

            TabControl.Controls.Add(tabComum);
            TabControl.Controls.Add(tabPadrao);
            TabControl.Controls.Add(tabWelcome);
            Controls.Add(TabControl);
        }

        /// <summary>
        /// Returns the two sliders with their group so the caller can keep references. The labels
        /// are reachable only through the ValueChanged lambdas that update them.
        /// </summary>
        private (GroupBox gb, TrackBar video, TrackBar msg) BuildDelayGroup()
        {
            var gb = new GroupBox
            {
                Dock = DockStyle.Fill,
                Font = new Font("Segoe UI", 8.5f),
                ForeColor = UI.Subtle,
                Text = "Delay de resposta (segundos)"
            };

            var lblMedia = new Label
            {
                Font = new Font("Segoe UI Semibold", 8.5f, FontStyle.Bold),
                ForeColor = UI.Text,
                Location = new Point(12, 24),
                Size = new Size(470, 16),
                Text = "Mídia: 0s"
            };
            // Minimum keeps its default of 0, so the range is 0–20. The starting Value of 0
            // matches the initial label text "Mídia: 0s".
            var tbMedia = new TrackBar
            {
                Location = new Point(12, 42),
                Maximum = 20,
                Size = new Size(470, 45),
                TickStyle = TickStyle.BottomRight
            };
            // ValueChanged fires when the user moves the slider and when Value is set from code
            // (Settings.loadConfigs), so the label shows the loaded value too.
            tbMedia.ValueChanged += (s, e) => lblMedia.Text = $"Mídia: {tbMedia.Value}s";

            var lblMsg = new Label
            {
                Font = new Font("Segoe UI Semibold", 8.5f, FontStyle.Bold),
                ForeColor = UI.Text,
                Location = new Point(12, 88),
                Size = new Size(470, 16),
                Text = "Mensagem: 0s"
            };
            // Same 0–20 range and starting value as the media slider. The label text "Mensagem:
            // 0s" matches the starting Value of 0.
            var tbMsg = new TrackBar
            {
                Location = new Point(12, 106),
                Maximum = 20,
                Size = new Size(470, 45),
                TickStyle = TickStyle.BottomRight
            };
            tbMsg.ValueChanged += (s, e) => lblMsg.Text = $"Mensagem: {tbMsg.Value}s";

            gb.Controls.Add(lblMedia);
            gb.Controls.Add(tbMedia);
            gb.Controls.Add(lblMsg);
            gb.Controls.Add(tbMsg);

            return (gb, tbMedia, tbMsg);
        }

        /// <summary>
        /// components is never assigned in this class, so only base.Dispose does any work here; it
        /// disposes the child controls added to Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Only sets DPI auto-scaling and the control's name. No child controls are created here.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // MessageCard
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Name = "MessageCard";
            ResumeLayout(false);
        }

        #endregion
    }
}
