// Stand-in for WPF's PresentationFramework, only for running under Mono (which has none); compilation
// always uses the real reference assembly. It holds what 002 touches at run time: the message box,
// shown as a WinForms message box, and an empty TabControl.
using Forms = System.Windows.Forms;

namespace System.Windows
{
    public enum MessageBoxButton { OK = 0, OKCancel = 1, YesNoCancel = 3, YesNo = 4 }

    public enum MessageBoxImage
    {
        None = 0, Hand = 16, Stop = 16, Error = 16, Question = 32,
        Exclamation = 48, Warning = 48, Asterisk = 64, Information = 64
    }

    public enum MessageBoxResult { None = 0, OK = 1, Cancel = 2, Yes = 6, No = 7 }

    public sealed class MessageBox
    {
        private MessageBox() { }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            // Same numbers on both sides: WPF buttons, icons and results match the WinForms ones.
            return (MessageBoxResult)Forms.MessageBox.Show(messageBoxText, caption, (Forms.MessageBoxButtons)button, (Forms.MessageBoxIcon)icon);
        }
    }
}

namespace System.Windows.Controls
{
    public class TabControl
    {
    }
}
