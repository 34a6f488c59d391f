/*
 * Pairs a GPT flow setting with a list of variable strings.
 */
using System.Collections.Generic;

namespace multibotzap.Model
{
    public class ModelFlowItemsChatGpt
    {
        public ModelGpt setOrGetItemGpt {  get; set; }
        public List<string> VariablesList { get; set; }
    }
}
