/*
 * A status plus a list of venues, each carrying only an untyped external id.
 */
using System.Collections.Generic;

namespace zalnoto.Model
{
    public class ModelLocation
    {
        public List<Venue> venues { get; set; }
        public string status { get; set; }
    }

    public class Venue
    {
        public object external_id { get; set; }
    }
}
