namespace zalnoto.Constants
{
    /// <summary>
    /// True enquanto o computador está suspenso (o vigia de repouso do shell WPF liga e desliga); o envio espera.
    /// </summary>
    public static class Repouso
    {
        public static bool Dormindo { get; set; }
    }
}
