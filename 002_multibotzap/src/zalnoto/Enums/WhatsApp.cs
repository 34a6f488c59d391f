namespace zalnoto.Enums
{
    /// <summary>
    /// Only named by a "using static"; it has no members.
    /// </summary>
    public static class WhatsApp
    {
    }
}
