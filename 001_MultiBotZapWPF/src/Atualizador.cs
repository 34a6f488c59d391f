/*
 * Checks a JSON catalog on the update site for a newer version of this program and installs it if
 * the user agrees. Procurar is the entry point: it reads the catalog on a worker thread through
 * LerSite, compares the result with Atual, asks the user, and then hands off to BaixarEInstalar.
 * That method downloads the installer to the temp folder with a progress window and checks the
 * file. It then starts the installer and ends this process. Every message to the user goes through
 * Aviso.Show.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Newtonsoft.Json.Linq;

namespace MultiBotZap.WPF
{
    /// <summary>
    /// Atualiza o programa pelo catálogo do site — baixa o instalador da versão nova e roda em
    /// silêncio. Seus robôs, respostas rápidas e contatos ficam intactos.
    /// </summary>
    internal static class Atualizador
    {
        private const string Produto = "multibotzap";
        private const string Nome = "MultiBotZap";
        private const string Site = "https://updates.example";
        private static readonly string Padrao = Site + "/downloads/MultiBotZap-Setup.exe";

        /// <summary>
        /// Set while a check is running, so a second call to Procurar returns at once instead of
        /// opening a second prompt or download; it is cleared in the finally block whatever the
        /// outcome.
        /// </summary>
        private static bool ocupado;

        /// <summary>Versão instalada (X.Y.Z), lida do assembly do próprio programa.</summary>
        public static Version Atual
        {
            get
            {
                // When there is no entry assembly, the version falls back to 0.0, so any published
                // version counts as newer.
                var v = System.Reflection.Assembly.GetEntryAssembly()?.GetName().Version ?? new Version(0, 0);
                // A two-part version such as 2.5 has Build -1, and .NET orders 2.5 below 2.5.0.
                // Clamping to 0 gives 2.5.0, which matches the shape LerSite returns, so equal
                // versions compare as equal.
                return new Version(v.Major, v.Minor, Math.Max(0, v.Build));
            }
        }

        /// <summary>
        /// Consulta o site e, se houver versão nova, pergunta e atualiza. Com silencioso=true
        /// não incomoda se der erro, nem se não houver nada para mostrar; com false diz
        /// "você já está com a última" ou avisa da falha.
        /// </summary>
        public static async Task Procurar(Window? dono, bool silencioso)
        {
            if (ocupado) return;
            ocupado = true;
            try
            {
                Version? nova; string? url;
                // LerSite does blocking network I/O, so it runs on the thread pool and the UI
                // thread stays free while it waits.
                try { (nova, url) = await Task.Run(() => LerSite()); }
                catch
                {
                    if (!silencioso) Aviso.Show(dono, "Não consegui verificar se há versão nova agora. Confira a internet e tente de novo.",
                        Nome, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                // A null version means the catalog had no usable entry for this product, which is
                // treated the same as already being up to date.
                if (nova == null || nova <= Atual)
                {
                    if (!silencioso) Aviso.Show(dono, $"Você já está com a versão mais nova ({Atual}).",
                        Nome, MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                var resp = Aviso.Show(dono,
                    $"Saiu a versão {nova} do {Nome} (você está com a {Atual}).\n\n" +
                    $"Atualizar agora? O programa fecha, instala a versão nova e abre de novo sozinho. " +
                    $"Seus robôs, respostas e contatos continuam.",
                    Nome, MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (resp != MessageBoxResult.Yes) return;

                // When nova is non-null, LerSite always returns a non-null url, so the
                // null-forgiving operators hold here.
                await BaixarEInstalar(dono, nova!, url!);
            }
            finally { ocupado = false; }
        }

        private static (Version? ver, string? url) LerSite()
        {
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
            using var wc = new WebClient();
            wc.Headers[HttpRequestHeader.CacheControl] = "no-cache";
            wc.Encoding = System.Text.Encoding.UTF8;
            // The tick count in the query string makes each request a different URL, so caches
            // between here and the site can't serve an old catalog.
            var cat = JObject.Parse(wc.DownloadString(Site + "/version_software.json?t=" + DateTime.UtcNow.Ticks));
            var fato = cat[Produto];
            var vs = (string?)fato?["version"];
            // Strips an optional leading v or V, so "v1.4" parses as 1.4 and is returned as 1.4.0.
            if (string.IsNullOrWhiteSpace(vs) || !Version.TryParse(vs.Trim().TrimStart('v', 'V'), out var v))
                return (null, null);
            var url = (string?)fato?["url"];
            // A missing url, or one outside the update site, is replaced by the fixed default
            // installer address.
            if (string.IsNullOrWhiteSpace(url) || !url.StartsWith(Site + "/", StringComparison.OrdinalIgnoreCase))
                url = Padrao;
            return (new Version(v.Major, v.Minor, Math.Max(0, v.Build)), url);
        }

        private static async Task BaixarEInstalar(Window? dono, Version nova, string url)
        {
            // janelinha de progresso
            var barra = new ProgressBar { Height = 10, Maximum = 100, Margin = new Thickness(0, 14, 0, 0),
                                          Foreground = new SolidColorBrush(Color.FromRgb(255, 102, 0)) };
            var texto = new TextBlock { Text = $"Baixando a versão {nova}…", FontSize = 14, TextWrapping = TextWrapping.Wrap };
            var janela = new Window
            {
                Title = $"{Nome} — atualizando", Width = 400, SizeToContent = SizeToContent.Height,
                ResizeMode = ResizeMode.NoResize, WindowStartupLocation = dono != null ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen,
                Owner = dono, ShowInTaskbar = false, Background = System.Windows.Media.Brushes.White,
                Content = new StackPanel { Margin = new Thickness(22), Children = { texto, barra } }
            };
            bool podeFechar = false;
            // The window can't be closed by the user during the download; only code that first
            // sets podeFechar can close it.
            janela.Closing += (s, e) => { if (!podeFechar) e.Cancel = true; };
            janela.Show();

            // The file name includes the version, so downloads of different versions don't
            // overwrite each other in the temp folder.
            string destino = Path.Combine(Path.GetTempPath(), $"{Nome}-Setup-{nova}.exe");
            try
            {
                using (var wc = new WebClient())
                {
                    wc.DownloadProgressChanged += (s, e) => { barra.Value = e.ProgressPercentage; };
                    // Adds a v= parameter with the version, using & when the URL already has a
                    // query string and ? when it does not.
                    await wc.DownloadFileTaskAsync(new Uri(url + (url.Contains("?") ? "&" : "?") + "v=" + nova), destino);
                }
                // confere se é mesmo um instalador (EXE com a marca "MZ")
                var fi = new FileInfo(destino);
                var cab = new byte[2];
                using (var fs = File.OpenRead(destino)) fs.Read(cab, 0, 2);
                // A file under 1,000,000 bytes, or one without the executable header, is rejected.
                // The exception sends it to the catch block, which deletes it.
                if (fi.Length < 1_000_000 || cab[0] != 0x4D || cab[1] != 0x5A)
                    throw new InvalidDataException("arquivo inválido");

                texto.Text = "Instalando… o programa vai fechar e abrir de novo.";
                barra.IsIndeterminate = true;
                // The short pause lets the user read the "installing" message before the program
                // closes.
                await Task.Delay(800);

                Process.Start(new ProcessStartInfo(destino,
                    "/SILENT /SUPPRESSMSGBOXES /NORESTART /CLOSEAPPLICATIONS /FORCECLOSEAPPLICATIONS")
                { UseShellExecute = true });

                podeFechar = true;
                janela.Close();
                Application.Current.Shutdown();
                // Shutdown alone may not end the process at once, so the process exits here and
                // the installer can replace the program's files.
                Environment.Exit(0);
            }
            catch
            {
                podeFechar = true; janela.Close();
                // Deletes any partial or rejected download; an error while deleting is ignored, so
                // the warning below is still shown.
                try { File.Delete(destino); } catch { }
                Aviso.Show(dono, "Não consegui baixar a atualização. Tente de novo mais tarde, ou baixe pelo site: " + Padrao,
                    Nome, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }
    }
}
