/*
 * Template with a string Id and its ordered list of flow messages.
 */
using System.Collections.Generic;

namespace multibotzap.Model
{
    public class ModelTemplates
    {
        public string Id { get; set; }
        public List<ModelFlowMessages> flowTemplates { get; set; }
    }
}
