using System.Drawing;
using System.Windows.Forms;

namespace multibotzap.Control.menu.cards
{
    public class NotificationCard : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        private static class UI
        {
            public static readonly Color CardBg = Color.FromArgb(28, 28, 32);
            public static readonly Color CardHeader = Color.FromArgb(32, 32, 36);
            public static readonly Color Text = Color.White;
            public static readonly Color Subtle = Color.FromArgb(200, 200, 200);
        }

        public CheckBox CheckNotifyNewUser { get; private set; }
        public CheckBox CheckNewUpdate { get; private set; }

        public NotificationCard()
        {
            InitializeComponent();
            SetupCard();
        }

        private void SetupCard()
        {
            this.BackColor = UI.CardBg;
            this.Size = new Size(530, 110);

            Panel header = new Panel
            {
                BackColor = UI.CardHeader,
                Dock = DockStyle.Top,
                Height = 40
            };

            PictureBox icon = new PictureBox
            {
                BackColor = Color.Transparent,
                Image = multibotzap.Properties.Resources.notification_x,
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
                Text = "Notificações"
            };

            header.Controls.Add(icon);
            header.Controls.Add(header_lbl);
            this.Controls.Add(header);

            CheckNotifyNewUser = new CheckBox
            {
                Font = new Font("Segoe UI", 9f),
                ForeColor = UI.Subtle,
                Location = new Point(20, 52),
                AutoSize = true,
                Text = "Notificar sobre novo usuário"
            };

            CheckNewUpdate = new CheckBox
            {
                Font = new Font("Segoe UI", 9f),
                ForeColor = UI.Subtle,
                Location = new Point(20, 78),
                AutoSize = true,
                Text = "Notificar sobre nova atualização"
            };

            this.Controls.Add(CheckNotifyNewUser);
            this.Controls.Add(CheckNewUpdate);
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
            this.Name = "NotificationCard";
            this.ResumeLayout(false);
        }
    }
}
