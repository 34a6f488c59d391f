/*
 * Last-message setting: active flag, text and a contains-text flag.
 */
namespace multibotzap.Model
{
    public class ModelLastMessage
    {
        public bool active { get; set; }
        public string message { get; set; }
        public bool containsTextMessage { get; set; }
    }
}
