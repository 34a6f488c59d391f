using System;
using zalnoto.Control;

namespace multibotzap.Control.messages
{
    /// <summary>
    /// Chatbot step that turns the bot's reply for the current contact on or off. BotFilter writes
    /// "Ativado" for true and "Desativado" for false into the bot's contact list.
    /// </summary>
    public partial class Contactitem : System.Windows.Forms.UserControl
    {
        private readonly MessagesLayout layoutMessage;

        public Contactitem(MessagesLayout messagesLayout)
        {
            InitializeComponent();
            layoutMessage = messagesLayout;
            ContactAction = true;
        }

        /// <summary>
        /// Index 0 is "ATIVAR" (true), index 1 is "DESATIVAR" (false).
        /// </summary>
        public bool ContactAction { get => cbActionContactSelect.SelectedIndex == 0; set => cbActionContactSelect.SelectedIndex = value ? 0 : 1; }

        private void closeflow_Click(object sender, EventArgs e)
        {
            layoutMessage.removeFlow(this);
            this.Invalidate();
        }
    }
}
