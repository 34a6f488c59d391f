/*
 * GPT step setting: instruction text plus two boolean check flags.
 */
namespace multibotzap.Model
{
    public class ModelGpt
    {
        public string InstructionText { get; set; }
        public bool checkTextIntruction { get; set; }
        public bool checkTextDirect { get; set; }
    }
}
