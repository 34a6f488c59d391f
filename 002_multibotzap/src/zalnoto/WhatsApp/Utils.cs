using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using zalnoto.BrowsersConfigs;
using zalnoto.Constants;

namespace zalnoto.WhatsApp
{
    public static class Utils
    {
        public static string nameClass = "Utils";
        private static readonly HttpClient cliente = new HttpClient();

        public static Image ResizeImage(Image img, int width, int height)
        {
            var destino = new Bitmap(width, height);
            using (var g = Graphics.FromImage(destino))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.DrawImage(img, 0, 0, width, height);
            }
            return destino;
        }

        /// <summary>
        /// Baixa a foto de perfil. Sem endereço (null, vazio, "False") ou em falha, devolve a foto padrão.
        /// </summary>
        public static async Task<Image> getProfileImage(string url)
        {
            try
            {
                if (!string.IsNullOrEmpty(url) && url.StartsWith("http"))
                {
                    using (var ms = new MemoryStream(await cliente.GetByteArrayAsync(url)))
                    using (var img = Image.FromStream(ms))
                        return new Bitmap(img);
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
            return multibotzap.Properties.Resources.profilezp;
        }

        /// <summary>
        /// Última mensagem enviada pelo robô na conversa com o número, como texto JSON (ex.: "\"Olá\""), ou null.
        /// </summary>
        public static async Task<string> getLastMessage(WebView2 browser, string number)
        {
            return await InjectJavaScript.injectScript("await window.MBZ.ultimaMensagem(" + JsonConvert.SerializeObject(Filter.ValidateNumber(false, number)) + ")", browser);
        }

        /// <summary>
        /// Um texto JSON de string ("\"[...]\"", como vem de um valor codificado duas vezes) vira o texto de dentro;
        /// qualquer outro texto volta como veio. Sem resposta (null: nenhum WebHook respondeu ainda) dá "null",
        /// o JSON que não preenche variável nenhuma.
        /// </summary>
        /// <summary>
        /// The text as it stands inside a JSON string: quotes, backslashes and line breaks escaped.
        /// </summary>
        public static string JsonTexto(string s)
        {
            var j = JsonConvert.ToString(s ?? "");
            return j.Substring(1, j.Length - 2);
        }

        public static string CleanResponseJson(string json)
        {
            if (json == null) return "null";
            var t = json.Trim();
            if (t.Length >= 2 && t[0] == '"' && t[t.Length - 1] == '"')
            {
                try { return JsonConvert.DeserializeObject<string>(t); } catch { }
            }
            return json;
        }
    }
}
