/*
 * Two JSON response shapes: ModelChatGpt, whose choices hold plain text, and ModelChatGptResponse,
 * whose choices each wrap a message with role and content, the shape BotGPT reads.
 */
using System.Collections.Generic;

namespace multibotzap.Model
{
    public class ModelChatGpt
    {
        public List<Choices> choices { get; set; }
    }

    public class Choices
    {
        public string text { get; set; }
    }

    public class ModelChatGptResponse
    {
        public List<ChatChoice> choices { get; set; }
    }

    public class ChatChoice
    {
        public ChatMessage message { get; set; }
    }

    public class ChatMessage
    {
        public string role { get; set; }
        public string content { get; set; }
    }

}
