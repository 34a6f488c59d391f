using System.Drawing;
using System.Windows.Forms;

namespace multibotzap.Control.menu.cards
{
    public class WebhookCard : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        private static class UI
        {
            public static readonly Color CardBg = Color.FromArgb(28, 28, 32);
            public static readonly Color CardHeader = Color.FromArgb(32, 32, 36);
            public static readonly Color InputBg = Color.FromArgb(38, 38, 42);
            public static readonly Color InputInner = Color.FromArgb(48, 48, 52);
            public static readonly Color Accent = Color.FromArgb(255, 102, 0);
            public static readonly Color AccentHover = Color.FromArgb(255, 122, 30);
            public static readonly Color Text = Color.White;
        }

        public TextBox TextServerApi { get; private set; }
        public Button BtnSaveServerApi { get; private set; }

        public WebhookCard()
        {
            InitializeComponent();
            SetupCard();
        }

        private void SetupCard()
        {
            this.BackColor = UI.CardBg;
            this.Size = new Size(530, 128);

            Panel header = new Panel
            {
                BackColor = UI.CardHeader,
                Dock = DockStyle.Top,
                Height = 40
            };

            PictureBox icon = new PictureBox
            {
                BackColor = Color.Transparent,
                Image = multibotzap.Properties.Resources.webhook_x,
                Size = new Size(18, 18),
                Location = new Point(12, 11),
                SizeMode = PictureBoxSizeMode.Zoom
            };

            Label header_lbl = new Label
            {
                AutoSize = true,
                Font = new Font("Segoe UI Semibold", 9.5f, FontStyle.Bold),
                ForeColor = UI.Text,
                Location = new Point(36, 12),
                Text = "Configurações Webhook"
            };

            header.Controls.Add(icon);
            header.Controls.Add(header_lbl);
            this.Controls.Add(header);

            Panel container = new Panel
            {
                BackColor = UI.InputBg,
                Location = new Point(12, 50),
                Size = new Size(506, 68)
            };

            Label lbl_hint = new Label
            {
                Font = new Font("Segoe UI", 8f),
                ForeColor = Color.FromArgb(150, 150, 150),
                Location = new Point(12, 10),
                AutoSize = true,
                Text = "Digite a URL do webhook no campo abaixo"
            };

            TextServerApi = new TextBox
            {
                BackColor = UI.InputInner,
                BorderStyle = BorderStyle.None,
                Font = new Font("Segoe UI", 9.5f),
                ForeColor = UI.Text,
                Location = new Point(12, 32),
                Size = new Size(400, 17)
            };

            BtnSaveServerApi = new Button
            {
                BackColor = UI.Accent,
                Cursor = Cursors.Hand,
                FlatAppearance = { BorderSize = 0 },
                FlatStyle = FlatStyle.Flat,
                Font = new Font("Segoe UI Semibold", 8f, FontStyle.Bold),
                ForeColor = UI.Text,
                Location = new Point(420, 28),
                Size = new Size(72, 28),
                Text = "SALVAR"
            };
            BtnSaveServerApi.MouseEnter += (s, e) => BtnSaveServerApi.BackColor = UI.AccentHover;
            BtnSaveServerApi.MouseLeave += (s, e) => BtnSaveServerApi.BackColor = UI.Accent;

            container.Controls.Add(lbl_hint);
            container.Controls.Add(TextServerApi);
            container.Controls.Add(BtnSaveServerApi);

            this.Controls.Add(container);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Name = "WebhookCard";
            this.ResumeLayout(false);
        }
    }
}
