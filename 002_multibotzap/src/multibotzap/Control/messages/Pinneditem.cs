/*
 * Holds a pin step whose combo chooses between adding (ADICIONAR) and removing (REMOVER). The
 * trash icon asks the MessagesLayout host, when there is one, to remove the item.
 */
using multibotzap.Control.sender;
using System;
using zalnoto.Control;

namespace multibotzap.Control.messages
{
    public partial class Pinneditem : System.Windows.Forms.UserControl
    {
        private readonly MessagesLayout layoutMessage;
        private readonly SDControlFrame senderControl;

        /// <summary>
        /// Items built for a MessagesLayout start with ADICIONAR selected.
        /// </summary>
        public Pinneditem(MessagesLayout messagesLayout)
        {
            InitializeComponent();
            layoutMessage = messagesLayout;
            PinnedAction = true;
        }

        public Pinneditem(SDControlFrame senderControl)
        {
            InitializeComponent();
            this.senderControl = senderControl;
        }

        /// <summary>
        /// True exactly when ADICIONAR is the selected entry; setting false selects REMOVER.
        /// </summary>
        public bool PinnedAction { get => cbActionPinSelect.SelectedItem.ToString() == "ADICIONAR"; set => cbActionPinSelect.SelectedItem = value ? "ADICIONAR" : "REMOVER"; }

        private void closeflow_Click(object sender, EventArgs e)
        {
            if (layoutMessage != null)
            {
                layoutMessage.removeFlow(this);
            }
            this.Invalidate();
        }
    }
}
