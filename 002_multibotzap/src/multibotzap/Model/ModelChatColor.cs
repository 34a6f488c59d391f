/*
 * Chat colour setting: an on/off flag and a colour name defaulting to "White".
 */
namespace multibotzap.Model
{
    public class ModelChatColor
    {
        public bool Active { get; set; }
        public string Color { get; set; } = "White";
    }
}
