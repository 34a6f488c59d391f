using multibotzap.Control.sender;
using System;
using zalnoto.Control;

namespace multibotzap.Control.messages
{
    /// <summary>
    /// Pause step: the sender waits the given hours, minutes and seconds before the next step.
    /// </summary>
    public partial class Delayitem : System.Windows.Forms.UserControl
    {
        private readonly SDControlFrame senderControl;
        private readonly TemplateControl templateControl;
        private readonly MessagesLayout layoutMessage;

        public Delayitem(SDControlFrame senderControl)
        {
            InitializeComponent();
            this.senderControl = senderControl;
        }

        public Delayitem(TemplateControl templateControl)
        {
            InitializeComponent();
            this.templateControl = templateControl;
        }

        public Delayitem(MessagesLayout messagesLayout)
        {
            InitializeComponent();
            layoutMessage = messagesLayout;
        }

        /// <summary>
        /// Each get builds a new ModelHours from the three inputs. A value outside an input's
        /// range (hours 0-23, minutes and seconds 0-59) makes the setter throw.
        /// </summary>
        public ModelHours HoursValues
        {
            get => new ModelHours
            {
                Hours = (int)numHours.Value,
                Minutes = (int)numMinutes.Value,
                Seconds = (int)numSeconds.Value
            };
            set
            {
                numHours.Value = value.Hours;
                numMinutes.Value = value.Minutes;
                numSeconds.Value = value.Seconds;
            }
        }

        private void closeflow_Click(object sender, EventArgs e)
        {
            if (senderControl != null)
            {
                senderControl.removeFlow(this);
            }
            else if (templateControl != null)
            {
                templateControl.removeFlow(this);
            }
            else
            {
                layoutMessage.removeFlow(this);
            }
            this.Invalidate();
        }
    }
}
