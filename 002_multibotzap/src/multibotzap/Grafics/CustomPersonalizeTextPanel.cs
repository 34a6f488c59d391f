/*
 * Provides a 150x30 strip of five flat buttons that turn a click into a formatting marker and
 * raise it through the CustomizeText event. Inserting or wrapping text is left to whoever
 * subscribes. Each button is built by CreateButton at a fixed 30-pixel step, and all of them share
 * ButtonClickHandler, which tells them apart by their caption.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace multibotzap.Grafics
{
    public class CustomPersonalizeTextPanel : Panel
    {
        /// <summary>
        /// Carries the marker string chosen for the clicked button; the emoji button passes the
        /// emoji itself.
        /// </summary>
        public event EventHandler<string> CustomizeText;

        private Button boldButton;
        private Button italicButton;
        private Button underlineButton;
        private Button strikethroughButton;
        private Button emojiButton;

        public CustomPersonalizeTextPanel()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.BackColor = Color.Transparent;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.Size = new Size(150, 30);

            // Container para os botões
            Panel buttonContainer = new Panel
            {
                Size = new Size(this.Width, 30),
                Dock = DockStyle.Top,
                BackColor = Color.Transparent,
            };

            // Criação dos botões
            boldButton = CreateButton("B", 0, 0);
            italicButton = CreateButton("I", 30, 0);
            underlineButton = CreateButton("U", 60, 0);
            strikethroughButton = CreateButton("S", 90, 0);
            emojiButton = CreateButton("😀", 120, 0);

            // Adiciona os botões ao container
            buttonContainer.Controls.Add(emojiButton);
            buttonContainer.Controls.Add(boldButton);
            buttonContainer.Controls.Add(italicButton);
            buttonContainer.Controls.Add(underlineButton);
            buttonContainer.Controls.Add(strikethroughButton);

            // Adiciona o container ao painel principal
            this.Controls.Add(buttonContainer);
        }

        /// <summary>
        /// Buttons are 30x30 and placed absolutely by left and top, so the offsets 0 to 120 fill
        /// the 150-pixel container exactly.
        /// </summary>
        private Button CreateButton(string text, int left, int top)
        {
            Button button = new Button
            {
                Text = text,
                Width = 30,
                Height = 30,
                FlatStyle = FlatStyle.Flat,
                ForeColor = Color.FromArgb(45, 54, 77),
                Font = new Font("Segoe UI", 10F, FontStyle.Bold),
                Left = left,
                Top = top,
                BackColor = Color.Transparent,
            };

            button.FlatAppearance.BorderSize = 0;
            button.FlatAppearance.MouseOverBackColor = Color.FromArgb(64, 74, 101);
            button.FlatAppearance.CheckedBackColor = Color.FromArgb(255, 204, 0, 0);
            button.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 153, 0, 0);
            button.FlatAppearance.BorderSize = 0;

            button.Click += ButtonClickHandler;
            return button;
        }

        private void ButtonClickHandler(object sender, EventArgs e)
        {
            Button clickedButton = (Button)sender;
            // The switch keys on the caption, so a caption that matches no case leaves this empty
            // string, and the event is raised with it anyway.
            string customizeKey = "";

            // Determina a chave de personalização com base no botão clicado
            switch (clickedButton.Text)
            {
                case "B":
                    customizeKey = "*"; // Negrito
                    break;
                case "I":
                    customizeKey = "_"; // Itálico
                    break;
                case "U":
                    customizeKey = "__"; // Sublinhado
                    break;
                case "S":
                    customizeKey = "~"; // Tachado
                    break;
                case "😀":
                    customizeKey = "😀"; // Emoji
                    break;
            }

            // Dispara o evento de personalização
            CustomizeText?.Invoke(this, customizeKey);
        }
    }
}
