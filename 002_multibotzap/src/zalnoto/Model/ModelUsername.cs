namespace zalnoto.Model
{
    public class ModelUsername
    {
        public string status { get; set; }
    }
}
