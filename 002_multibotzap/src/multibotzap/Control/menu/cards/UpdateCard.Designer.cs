using System.Drawing;
using System.Windows.Forms;

namespace multibotzap.Control.menu.cards
{
    public class UpdateCard : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        private static class UI
        {
            public static readonly Color CardBg = Color.FromArgb(28, 28, 32);
            public static readonly Color CardHeader = Color.FromArgb(32, 32, 36);
            public static readonly Color Accent = Color.FromArgb(255, 102, 0);
            public static readonly Color AccentHover = Color.FromArgb(255, 122, 30);
            public static readonly Color Text = Color.White;
            public static readonly Color Subtle = Color.FromArgb(200, 200, 200);
        }

        public Button BtnVerifyVersion { get; private set; }
        public Label SetVersion { get; private set; }
        public LinkLabel Website { get; private set; }

        public UpdateCard()
        {
            InitializeComponent();
            SetupCard();
        }

        private void SetupCard()
        {
            this.BackColor = UI.CardBg;
            this.Size = new Size(530, 200);

            Panel header = new Panel
            {
                BackColor = UI.CardHeader,
                Dock = DockStyle.Top,
                Height = 40
            };

            PictureBox icon = new PictureBox
            {
                BackColor = Color.Transparent,
                Image = multibotzap.Properties.Resources.update_x,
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
                Text = "Atualização e Suporte"
            };

            header.Controls.Add(icon);
            header.Controls.Add(header_lbl);
            this.Controls.Add(header);

            Label site_label = new Label
            {
                Font = new Font("Segoe UI Semibold", 9f, FontStyle.Bold),
                ForeColor = UI.Text,
                Location = new Point(20, 54),
                Size = new Size(40, 18),
                Text = "Site:"
            };

            Website = new LinkLabel
            {
                ActiveLinkColor = UI.AccentHover,
                LinkColor = Color.FromArgb(100, 150, 255),
                Font = new Font("Segoe UI", 9f),
                AutoSize = true,
                Location = new Point(65, 54),
                Text = "http://vendor-site.example"
            };

            BtnVerifyVersion = new Button
            {
                BackColor = UI.Accent,
                Cursor = Cursors.Hand,
                FlatAppearance = { BorderSize = 0 },
                FlatStyle = FlatStyle.Flat,
                Font = new Font("Segoe UI Semibold", 9.5f, FontStyle.Bold),
                ForeColor = UI.Text,
                Location = new Point(135, 90),
                Size = new Size(260, 38),
                Text = "VERIFICAR ATUALIZAÇÕES"
            };
            BtnVerifyVersion.MouseEnter += (s, e) => BtnVerifyVersion.BackColor = UI.AccentHover;
            BtnVerifyVersion.MouseLeave += (s, e) => BtnVerifyVersion.BackColor = UI.Accent;

            Label cur_label = new Label
            {
                Font = new Font("Segoe UI", 9f),
                ForeColor = UI.Subtle,
                Location = new Point(12, 140),
                Size = new Size(506, 18),
                Text = "Versão atual do software",
                TextAlign = ContentAlignment.MiddleCenter
            };

            SetVersion = new Label
            {
                Font = new Font("Segoe UI Semibold", 12f, FontStyle.Bold),
                ForeColor = UI.Accent,
                Location = new Point(12, 160),
                Size = new Size(506, 20),
                Text = "v0.0",
                TextAlign = ContentAlignment.MiddleCenter
            };

            this.Controls.Add(site_label);
            this.Controls.Add(Website);
            this.Controls.Add(BtnVerifyVersion);
            this.Controls.Add(cur_label);
            this.Controls.Add(SetVersion);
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
            this.Name = "UpdateCard";
            this.ResumeLayout(false);
        }
    }
}
