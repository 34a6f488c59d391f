/*
 * Plain data row for a message list: string ids, name, contact and message text, a message count
 * and a group flag.
 */
namespace multibotzap.Model
{
    public class ModelBotListMessages
    {
        public string id {get; set;}
        public string idBrowser {get; set;}
        public string name { get; set; }
        public string contact { get; set; }
        public string message { get; set; }
        public int quant_msg { get; set; }
        public bool isgroup { get; set; }
    }
}
