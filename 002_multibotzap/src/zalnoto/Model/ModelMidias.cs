/*
 * A media entry: id, file name, format, the file path read when sending, and types such as
 * "image".
 */
using System.Collections.Generic;

namespace zalnoto.Model
{
    public class ModelMidias
    {
        public int id { get; set; }
        public string arquivo { get; set; }
        public string formato { get; set; }
        public string pathextracted { get; set; }
        public List<string> listtype { get; set; }
    }
}
