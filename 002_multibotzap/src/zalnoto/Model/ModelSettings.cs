/*
 * Program settings: delays for custom, default and welcome replies, a ChatGPT key (empty gives the
 * no-key answer), a webhook server, two checks and a send type.
 */
namespace zalnoto.Model
{
    public class ModelSettings
    {
        public TypeMessage Custom { get; set; }
        public TypeMessage Default { get; set; }
        public TypeMessage Welcome { get; set; }
        public string KeyChatGpt { get; set; }
        public string ServerApiWebHook { get; set; }
        public bool isCheckNewUser { get; set; }
        public bool isCheckNewUpdate { get; set; }
        public int TypeSendMessage { get; set; }
    }
}
