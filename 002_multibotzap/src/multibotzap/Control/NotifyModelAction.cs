namespace multibotzap.Control
{
    public class NotifyModelAction
    {
        public string Username { get; set; }
        public string Type { get; set; }
        public int Progresso { get; set; }
    }
}
