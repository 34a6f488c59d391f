/*
 * Sends one HTTP request whose method, address and JSON body are fixed at construction, and
 * returns the response body as text; every instance shares one static HttpClient.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using zalnoto.Constants;

namespace multibotzap.UtilsBot
{
    /// <summary>
    /// Requisição do passo WebHook: método (type, "POST" quando vazio), endereço e corpo JSON.
    /// </summary>
    public class Webhook
    {
        private static readonly string nameClass = "Webhook";
        private static readonly HttpClient cliente = new HttpClient();
        private readonly string type;
        private readonly string server;
        private readonly string data;

        public Webhook(string type, string server, string data)
        {
            this.type = type;
            this.server = server;
            this.data = data;
        }

        /// <summary>
        /// Corpo da resposta, ou null quando a requisição falha.
        /// </summary>
        public async Task<string> RequestServerAsync()
        {
            try
            {
                // A blank type means POST; otherwise it is trimmed and upper-cased, so " get "
                // becomes GET.
                var metodo = new HttpMethod(string.IsNullOrWhiteSpace(type) ? "POST" : type.Trim().ToUpperInvariant());
                using (var requisicao = new HttpRequestMessage(metodo, server))
                {
                    // A GET request never gets a body, and neither does empty data; any other
                    // method sends data as UTF-8 JSON.
                    if (metodo != HttpMethod.Get && !string.IsNullOrEmpty(data))
                    {
                        requisicao.Content = new StringContent(data, Encoding.UTF8, "application/json");
                    }
                    using (var resposta = await cliente.SendAsync(requisicao))
                    {
                        // The body is returned whatever the status code.
                        return await resposta.Content.ReadAsStringAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as an invalid method name or a network error, is reported
                // and becomes null.
                ConstantsCtr.ErrorMessage(nameClass, ex);
                return null;
            }
        }
    }
}
