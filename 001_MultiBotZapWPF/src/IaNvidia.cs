/*
 * Keeps an API key encrypted for the current Windows user in a file under the app data folder, and
 * uses it to ask a chat-completions endpoint for a JSON object. PedirJson tries each entry of
 * Modelos in order. A 401 or 403 stops it at once. A non-success status, a timeout, a connection
 * error or content with no parsable object moves it on to the next model. Only when every model
 * has failed does it throw, giving the last recorded reason. ExtrairJson removes think blocks and
 * parses the span from the first '{' to the last '}'.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using zalnoto.Constants;

namespace MultiBotZap.WPF
{
    /// <summary>
    /// A ponte do criador com a IA da NVIDIA: pede o JSON da árvore ao modelo e devolve o objeto encontrado na resposta.
    /// </summary>
    internal static class IaNvidia
    {
        const string Url = "https://integrate.api.nvidia.com/v1/chat/completions";
        public const string SiteChave = "https://build.nvidia.com/settings/api-keys";

        // cheap + fast first; the bigger one as a second opinion if the first one stumbles
        static readonly string[] Modelos = { "nvidia/nemotron-3-nano-30b-a3b", "nvidia/nemotron-3-super-120b-a12b" };

        /// <summary>
        /// Single file read and written by Chave; the folder is created by the setter.
        /// </summary>
        static string Arquivo { get { return Path.Combine(ConstantsConfig.appData, "ia.chave"); } }

        public static string Chave
        {
            get
            {
                try
                {
                    // DPAPI ties the bytes to the current user. A missing or undecryptable file
                    // lands in the catch and yields "", so callers only need the prefix check.
                    return Encoding.UTF8.GetString(ProtectedData.Unprotect(File.ReadAllBytes(Arquivo), null, DataProtectionScope.CurrentUser));
                }
                catch { return ""; }
            }
            set
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Arquivo));
                // A blank value clears the saved key by deleting the file. Delete errors are
                // swallowed, so clearing an absent key is harmless.
                if (string.IsNullOrWhiteSpace(value))
                {
                    try { File.Delete(Arquivo); } catch { }
                    return;
                }
                // The value is trimmed before encrypting, so surrounding whitespace from a paste
                // cannot break the "nvapi-" prefix check.
                File.WriteAllBytes(Arquivo, ProtectedData.Protect(Encoding.UTF8.GetBytes(value.Trim()), null, DataProtectionScope.CurrentUser));
            }
        }

        /// <summary>
        /// Only the prefix is checked; no request is made to confirm the key works.
        /// </summary>
        public static bool TemChave { get { return Chave.StartsWith("nvapi-", StringComparison.Ordinal); } }

        // pede o JSON da árvore e valida. Gira entre os modelos antes de desistir.
        public static async Task<JObject> PedirJson(string sistema, string pedido, System.Threading.CancellationToken ct)
        {
            // The OR adds TLS 1.2 to the process-wide protocol set without removing the ones
            // already enabled.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
            var chave = Chave;
            if (!chave.StartsWith("nvapi-"))
                throw new Exception("Cole sua chave da NVIDIA (começa com nvapi-).");

            string ultimo = "";
            // One client serves every model attempt, with a 90-second timeout for each request.
            using (var http = new HttpClient { Timeout = TimeSpan.FromSeconds(90) })
            {
                foreach (var modelo in Modelos)
                {
                    var corpo = new JObject
                    {
                        ["model"] = modelo,
                        ["messages"] = new JArray
                        {
                            new JObject { ["role"] = "system", ["content"] = sistema },
                            new JObject { ["role"] = "user", ["content"] = pedido }
                        },
                        ["temperature"] = 0.4,
                        ["top_p"] = 0.95,
                        ["max_tokens"] = 1800,
                        // os bem novos pensam "em voz alta" antes da resposta; o corte corta o JSON no meio. Aqui a gente não quer isso.
                        ["chat_template_kwargs"] = new JObject { ["enable_thinking"] = false }
                    };
                    var req = new HttpRequestMessage(HttpMethod.Post, Url)
                    {
                        Content = new StringContent(corpo.ToString(), Encoding.UTF8, "application/json")
                    };
                    req.Headers.TryAddWithoutValidation("Authorization", "Bearer " + chave);
                    req.Headers.TryAddWithoutValidation("Accept", "application/json");

                    try
                    {
                        // If the caller cancels, the filtered catch below does not match, so the
                        // cancellation propagates instead of moving on to the next model.
                        using (var resp = await http.SendAsync(req, ct))
                        {
                            var txt = await resp.Content.ReadAsStringAsync();
                            if (resp.StatusCode == HttpStatusCode.Unauthorized || resp.StatusCode == HttpStatusCode.Forbidden)
                                throw new Exception("A NVIDIA recusou a chave. Confira se copiou a chave inteira (nvapi-…).");
                            // Any failure status other than 401 or 403 records the code and lets
                            // the loop try the next model.
                            if (!resp.IsSuccessStatusCode) { ultimo = $"NVIDIA respondeu {(int)resp.StatusCode}"; continue; }

                            var j = JObject.Parse(txt);
                            // Missing content becomes "", so ExtrairJson returns null instead of
                            // throwing.
                            var conteudo = (string)j.SelectToken("choices[0].message.content") ?? "";
                            var arvore = ExtrairJson(conteudo);
                            if (arvore != null) return arvore;
                            ultimo = "a resposta da IA veio sem o formato esperado";
                        }
                    }
                    catch (TaskCanceledException) when (!ct.IsCancellationRequested) { ultimo = "a IA demorou demais"; }
                    catch (HttpRequestException) { ultimo = "sem conexão com a NVIDIA"; }
                }
            }
            // ultimo holds only the most recent failure reason, not one for every model.
            throw new Exception("Não deu para montar com IA agora (" + ultimo + "). Tente de novo em instantes ou monte pela tela normal.");
        }

        static JObject ExtrairJson(string texto)
        {
            // modelos na moda de "pensar" mandam o raciocínio junto; a gente pula até o JSON, depois do pensamento.
            texto = Regex.Replace(texto ?? "", @"<think>[\s\S]*?</think>", "");
            // Example: for `ok {"a":1}`, a=3 and b=9, so Substring(3, 7) gives `{"a":1}`.
            int a = texto.IndexOf('{'), b = texto.LastIndexOf('}');
            // b <= a covers text with no closing brace, or where the last '}' comes before the
            // first '{'.
            if (a < 0 || b <= a) return null;
            // If the span is not one valid object, the parse fails and null makes PedirJson try
            // the next model.
            try { return JObject.Parse(texto.Substring(a, b - a + 1)); }
            catch { return null; }
        }
    }
}
