namespace multibotzap.Control
{
    public class Contact
    {
        public string Nome { get; set; }
        public string Número { get; set; }
        public int Progresso { get; set; }
    }
}
