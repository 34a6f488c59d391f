/*
 * Plain hours, minutes and seconds triple that Delayitem.HoursValues reads and writes.
 */
namespace multibotzap.Control.messages
{
    public class ModelHours
    {
        public int Hours { get; set; }
        public int Minutes { get; set; }
        public int Seconds { get; set; }
    }
}
