/*
 * Media flow step: a ModelMidias item, a recording flag and an integer MediaIndice.
 */
using zalnoto.Model;

namespace multibotzap.Model
{
    public class ModelFlowItemsMedia
    {
        public ModelMidias modelMidias { get; set; }
        public bool Recording { get; set; }
        public int MediaIndice { get; set; }
    }
}
