using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using zalnoto.Constants;
using zalnoto.Control;

namespace multibotzap.Classes
{
    public static class UtilsCreate
    {
        public static string nameClass = "UtilsCreate";
        private static readonly Random sorteio = new Random();
        private static readonly ToolTip dica = new ToolTip();

        /// <summary>
        /// Fecha os navegadores (WebView2) abertos pelo programa, o que encerra os processos deles. Só os do
        /// programa: os de outros aplicativos ficam.
        /// </summary>
        public static void CloseSoftware()
        {
            try
            {
                if (ConstantsBrowser.tabPages == null) return;
                foreach (TabPage tab in ConstantsBrowser.tabPages)
                    foreach (var browser in tab.Controls.OfType<BrowserControl>())
                        browser.WebViewBrowser?.Dispose();
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        /// <summary>
        /// Lê o arquivo de versão no site: {"multibotzap":{"version":"9.2"}}.
        /// </summary>
        public static string getCheckUpdate()
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
                return client.DownloadString(ConstantsConfig.website + "/download/multibotzap/version.json");
        }

        /// <summary>
        /// Troca cada grupo {a|b|c} por uma das opções, sorteada; grupos dentro de grupos primeiro.
        /// </summary>
        public static string GenerateSpintax(string text)
        {
            var grupo = new Regex(@"\{([^{}]*\|[^{}]*)\}");
            while (text != null && grupo.IsMatch(text))
            {
                text = grupo.Replace(text, m =>
                {
                    var opcoes = m.Groups[1].Value.Split('|');
                    lock (sorteio) return opcoes[sorteio.Next(opcoes.Length)];
                });
            }
            return text;
        }

        /// <summary>
        /// Conteúdo do arquivo em base64, ou null quando não dá para ler.
        /// </summary>
        public static async Task<string> ConvertFileToBase64Async(string path)
        {
            try
            {
                return await Task.Run(() => Convert.ToBase64String(File.ReadAllBytes(path)));
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
                return null;
            }
        }

        public static string RemoveNewLines(string text)
        {
            return Regex.Replace(text ?? "", @"\r\n|\r|\n", " ");
        }

        public static void ShowTooltip(System.Windows.Forms.Control control, string text, int duration)
        {
            dica.Show(text, control, duration);
        }

        public static TResult Let<T, TResult>(T value, Func<T, TResult> f)
        {
            return f(value);
        }
    }
}
