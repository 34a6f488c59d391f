using System.Drawing;
using System.Windows.Forms;

namespace multibotzap.Control.menu.cards
{
    public class ExperimentalCard : UserControl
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
            public static readonly Color Subtle = Color.FromArgb(200, 200, 200);
        }

        // Campos públicos
        public ComboBox CbTypeSendMessage { get; private set; }
        public Button BtnSaveTypeSendMessage { get; private set; }

        public ExperimentalCard()
        {
            InitializeComponent();
            SetupCard();
        }

        private void SetupCard()
        {
            this.BackColor = UI.CardBg;
            this.Size = new Size(530, 110);

            // Header
            Panel header = new Panel
            {
                BackColor = UI.CardHeader,
                Dock = DockStyle.Top,
                Height = 40
            };

            PictureBox icon = new PictureBox
            {
                BackColor = Color.Transparent,
                Image = multibotzap.Properties.Resources.experiment_one,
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
                Text = "Experimental"
            };

            header.Controls.Add(icon);
            header.Controls.Add(header_lbl);
            this.Controls.Add(header);

            // Container
            Panel container = new Panel
            {
                BackColor = UI.InputBg,
                Location = new Point(12, 52),
                Size = new Size(506, 46)
            };

            Label lbl_label = new Label
            {
                Font = new Font("Segoe UI", 9f),
                ForeColor = UI.Subtle,
                Location = new Point(12, 14),
                AutoSize = true,
                Text = "Envio usando:"
            };

            // ComboBox
            CbTypeSendMessage = new ComboBox
            {
                BackColor = UI.InputInner,
                ForeColor = UI.Text,
                DropDownStyle = ComboBoxStyle.DropDownList,
                FlatStyle = FlatStyle.Flat,
                Font = new Font("Segoe UI", 9f),
                Location = new Point(108, 11),
                Size = new Size(140, 23)
            };
            CbTypeSendMessage.Items.AddRange(new object[] { "phone-number", "id-number" });

            // Botão SALVAR
            BtnSaveTypeSendMessage = new Button
            {
                BackColor = UI.Accent,
                Cursor = Cursors.Hand,
                FlatAppearance = { BorderSize = 0 },
                FlatStyle = FlatStyle.Flat,
                Font = new Font("Segoe UI Semibold", 8f, FontStyle.Bold),
                ForeColor = UI.Text,
                Location = new Point(260, 10),
                Size = new Size(70, 26),
                Text = "SALVAR"
            };
            BtnSaveTypeSendMessage.MouseEnter += (s, e) => BtnSaveTypeSendMessage.BackColor = UI.AccentHover;
            BtnSaveTypeSendMessage.MouseLeave += (s, e) => BtnSaveTypeSendMessage.BackColor = UI.Accent;

            container.Controls.Add(lbl_label);
            container.Controls.Add(CbTypeSendMessage);
            container.Controls.Add(BtnSaveTypeSendMessage);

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
            this.Name = "ExperimentalCard";
            this.ResumeLayout(false);
        }
    }
}
