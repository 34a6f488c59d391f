/*
 * Sends one user question to the OpenAI chat completions endpoint and returns the first choice's
 * text. The API key comes from saved settings; without one a fixed Portuguese notice is returned
 * and no request is made. The blocking HttpWebRequest work runs inside Task.Run so callers can
 * await it off the calling thread. HTTP 429 yields a quota notice, other errors are logged through
 * ConstantsCtr.ErrorMessage, and in those cases nothing is thrown out.
 */
using multibotzap.Model;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using zalnoto.Constants;

namespace multibotzap.UtilsBot
{
    public class BotGPT
    {
        private static readonly string nameClass = "BotGPT";
        private static readonly string url = "https://api.openai.com/v1/chat/completions";

        /// <summary>
        /// Result is the reply text (empty if the first choice has no message), the no-key or quota
        /// notice, or string.Empty on other failures or an empty choices list.
        /// </summary>
        public static async Task<string> Response(string perg)
        {
            string apiKey = ConstantsConfig.saveSettings.Settings.KeyChatGpt;
            if (string.IsNullOrEmpty(apiKey))
            {
                return "Desculpe, mas o robo não esta configurado com chave!";
            }

            return await Task.Run(async () =>
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.ContentType = "application/json";
                    request.Headers["Authorization"] = "Bearer " + apiKey;
                    request.Method = "POST";

                    // The body must be written and the writer disposed before GetResponse, since
                    // disposing flushes and closes the request stream.
                    using (StreamWriter streamWriter = new StreamWriter(request.GetRequestStream()))
                    {
                        // One system prompt plus the question; n = 1 requests a single choice,
                        // matching the read of choices[0] only.
                        var requestData = new
                        {
                            model = "gpt-3.5-turbo",
                            messages = new[]
                            {
                              new { role = "system", content = "You are a helpful assistant." },
                              new { role = "user", content = perg }
                            },
                            temperature = 0.9,
                            max_tokens = 3000,
                            n = 1,
                            frequency_penalty = 0.0,
                            presence_penalty = 0.6
                        };

                        streamWriter.Write(JsonConvert.SerializeObject(requestData));
                    }

                    using (StreamReader streamReader = new StreamReader(((HttpWebResponse)request.GetResponse()).GetResponseStream()))
                    {
                        ModelChatGptResponse responseObj = JsonConvert.DeserializeObject<ModelChatGptResponse>(streamReader.ReadToEnd());

                        if (responseObj?.choices != null && responseObj.choices.Count > 0)
                        {
                            string responseString = responseObj.choices[0].message?.content ?? string.Empty;
                            Console.WriteLine("Response GPT: " + responseString);
                            return responseString;
                        }
                    }
                }
                catch (WebException ex)
                {
                    // A response without a status, as on a timeout, compares unequal here and
                    // falls through to logging.
                    if ((ex.Response as HttpWebResponse)?.StatusCode == (HttpStatusCode)429)
                    {
                        return "Cota de API excedida. Por favor, tente novamente mais tarde.";
                    }
                    ConstantsCtr.ErrorMessage(nameClass, ex);
                }
                catch (Exception ex)
                {
                    ConstantsCtr.ErrorMessage(nameClass, ex);
                }

                return string.Empty;
            });
        }
    }
}
