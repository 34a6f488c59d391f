/*
 * Reply-hours window: an active flag with start and finish hour strings.
 */
namespace multibotzap.Model
{
    public class ModelHoursResponse
    {
        public bool IsActive { get; set; }
        public string InitializeHour { get; set; }
        public string FinishHour { get; set; }
    }
}
