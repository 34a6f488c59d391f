/*
 * Groups a bot's contacts under its integer BotId; each BotContacts entry carries a System.Drawing
 * photo plus name, number, type and response strings.
 */
using System.Collections.Generic;
using System.Drawing;

namespace multibotzap.Model
{
    public class ModelBotContacts
    {
        public int BotId { get; set; }
        public List<BotContacts> botContacts { get; set; }
    }

    public class BotContacts
    {
        public Image Photo { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
        public string Type { get; set; }
        public string Response { get; set; }
    }
}
