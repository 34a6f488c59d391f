/*
 * Settings for flow steps: contact and pin flags, a message step with reply text, typing
 * simulator, spinning and link-preview switches and variables, and a named value pair.
 */
using System.Collections.Generic;

namespace multibotzap.Model
{
    public class ModelFlowItemsContact
    {
        public bool ContactAction { get; set; }
    }

    public class ModelFlowItemsPinned
    {
        public bool PinnedAction { get; set; }
    }

    public class ModelFlowItemsMessage
    {
        public string Resposta { get; set; }
        public ModelSimulator Simulator { get; set; }
        public bool ActiveSpinning { get; set; }
        public bool LinkPreview { get; set; }
        public List<string> VariablesList { get; set; }
    }

    public class ModelFlowMessages
    {
        public string ValueObject { get; set; }
        public string Name { get; set; }
    }
}
