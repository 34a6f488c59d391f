/*
 * Request config defaulting to "POST", with server and data starting as empty strings.
 */
namespace multibotzap.Model
{
    public class ModelWbConfig
    {
        public string Type { get; set; } = "POST";
        public string Server { get; set; } = string.Empty;
        public string Data { get; set; } = string.Empty;
    }
}
