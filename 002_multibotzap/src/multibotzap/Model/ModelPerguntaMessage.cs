/*
 * Question setting: integer TypePergunta, message text and a contains-text flag.
 */
namespace multibotzap.Model
{
    public class ModelPerguntaMessage
    {
        public int TypePergunta { get; set; }
        public string message { get; set; }
        public bool containsTextMessage { get; set; }
    }
}
