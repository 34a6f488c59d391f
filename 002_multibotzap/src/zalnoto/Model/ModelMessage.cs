/*
 * Pairs an id with a list of MessagesLayout controls.
 */
using System.Collections.Generic;
using zalnoto.Control;

namespace zalnoto.Model
{
    public class ModelMessage
    {
        public int Id { get; set; }
        public List<MessagesLayout> Messages { get; set; }
    }
}
