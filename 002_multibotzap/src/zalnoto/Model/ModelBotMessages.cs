/*
 * One chatbot rule: the owning robot, its trigger, the ordered flow steps it runs, whether it
 * reaches contacts or groups, and its hours window.
 */
using System.Collections.Generic;
using multibotzap.Model;

namespace zalnoto.Model
{
    public class ModelBotMessages
    {
        public int BotId { get; set; }
        public Message Messages { get; set; }
        public bool TipoContemTexto { get; set; }
        public int TipoResposta { get; set; }
        public List<ModelFlowMessages> FlowMessages { get; set; }
        public ModelSends TypeSends { get; set; }
        public ModelHoursResponse HoursResponse { get; set; }
    }
}
