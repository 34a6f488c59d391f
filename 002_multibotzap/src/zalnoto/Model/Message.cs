/*
 * Groups what triggers one rule: its question text, the question settings and the condition on the
 * robot's previous message.
 */
using multibotzap.Model;

namespace zalnoto.Model
{
    public class Message
    {
        public string Pergunta { get; set; }
        public ModelPerguntaMessage PerguntaMessage { get; set; }
        public ModelLastMessage LastMessage { get; set; }
    }
}
