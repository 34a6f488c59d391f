// Modelos de envio: guardam um pacote de mensagens (textos e arquivos) para usar de novo.
//
// Fica tudo em um JSON só, na pasta de dados do programa, e os arquivos anexados são copiados
// para dentro dela. Na primeira vez, os modelos que o programa antigo salvou são aproveitados.
//
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MultiBotZap.WPF
{
    /// <summary>
    /// Guarda dos envios: modelos-envio.json na pasta de dados do programa.
    /// Os arquivos anexados vão em subpastas dentro de \modelos (cópias próprias — se o original
    /// do computador sumir, o modelo continua funcionando).
    /// </summary>
    public static class ModelosEnvio
    {
        static string Pasta => zalnoto.Constants.ConstantsConfig.documents;
        static string Arquivo => Path.Combine(Pasta, "modelos-envio.json");
        static string PastaArquivos => Path.Combine(Pasta, "modelos");
        static bool leituraFalhou;

        public static List<ModeloEnvio> Carregar()
        {
            try
            {
                leituraFalhou = false;
                // Any read or parse error returns an empty list. Saving stays blocked until a
                // later load reads the file.
                if (File.Exists(Arquivo))
                    return JsonConvert.DeserializeObject<List<ModeloEnvio>>(File.ReadAllText(Arquivo))
                           ?? new List<ModeloEnvio>();

                // Primeira vez: aproveita os modelos que o programa antigo já salvou.
                var herdados = DoProgramaAntigo();
                // The import is written only when something was found. With no older templates it
                // runs again on every load until a template is saved.
                if (herdados.Count > 0)
                    Gravar(herdados);

                return herdados;
            }
            catch { leituraFalhou = File.Exists(Arquivo); return new List<ModeloEnvio>(); }
        }

        public static void Gravar(List<ModeloEnvio> lista)
        {
            if (leituraFalhou)
                throw new IOException("Os modelos salvos não puderam ser lidos. Feche e abra a janela de novo.");
            Directory.CreateDirectory(Pasta);
            // Grava via arquivo temporário e troca em seguida: se o programa fechar na hora
            // de salvar, o guarda antigo (que já funcionava) não é perdido pela metade.
            string tmp = Arquivo + ".tmp";
            File.WriteAllText(tmp, JsonConvert.SerializeObject(lista, Formatting.Indented));
            // File.Replace needs an existing destination, so the first save moves the temp file
            // into place instead.
            if (File.Exists(Arquivo))
                File.Replace(tmp, Arquivo, null);
            else
                File.Move(tmp, Arquivo);
        }

        /// <summary>Cria um modelo novo a partir do que a pessoa montou, copiando os arquivos
        /// dela para dentro do pacote (ela pode mudar ou apagar as fotos depois, o modelo não).</summary>
        public static ModeloEnvio Novo(string nome, IEnumerable<ItemModelo> itens)
        {
            var m = new ModeloEnvio { Nome = nome.Trim() };
            // Each template gets its own folder, named by a 14-digit local timestamp, a dash and
            // six hex characters. The folder is created only if an item has a file that exists.
            string pasta = Path.Combine(PastaArquivos, DateTime.Now.ToString("yyyyMMddHHmmss") + "-" + Guid.NewGuid().ToString("N").Substring(0, 6));

            foreach (var item in itens)
            {
                var copia = new ItemModelo
                {
                    Tipo = item.Tipo,
                    Texto = item.Texto,
                    Legenda = item.Legenda,
                    Arquivo = item.Arquivo
                };

                // Items whose file is missing keep the path as given, without a copy.
                if (!string.IsNullOrEmpty(item.Arquivo) && File.Exists(item.Arquivo))
                {
                    Directory.CreateDirectory(pasta);
                    string destino = Path.Combine(pasta, Path.GetFileName(item.Arquivo));
                    int n = 2;
                    while (File.Exists(destino))                     // mesmo nome de arquivo, outra foto
                    {
                        // A second "foto.jpg" becomes "foto (2).jpg", then "foto (3).jpg", and so
                        // on.
                        destino = Path.Combine(pasta, Path.GetFileNameWithoutExtension(item.Arquivo) + $" ({n})" + Path.GetExtension(item.Arquivo));
                        n++;
                    }
                    File.Copy(item.Arquivo, destino);
                    copia.Arquivo = destino;
                }
                m.Itens.Add(copia);
            }
            return m;
        }

        /// <summary>Apaga da pasta só os arquivos deste modelo (nunca o que ela tiver de outro).</summary>
        public static void ApagarArquivos(ModeloEnvio m)
        {
            foreach (var pasta in m.Itens.Where(i => !string.IsNullOrEmpty(i.Arquivo))
                                        .Select(i => Path.GetDirectoryName(i.Arquivo)).Distinct())
            {
                try
                {
                    // Only folders under the templates folder are removed. Imported older
                    // templates keep their files at the original paths, so those files are never
                    // deleted here.
                    if (pasta != null && pasta.StartsWith(PastaArquivos, StringComparison.OrdinalIgnoreCase)
                        && Directory.Exists(pasta))
                        Directory.Delete(pasta, true);
                }
                catch { }
            }
        }

        static List<ModeloEnvio> DoProgramaAntigo()
        {
            var lista = new List<ModeloEnvio>();
            string docs = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var pastas = new[] { Pasta, Path.Combine(docs, zalnoto.Constants.ConstantsConfig.nameFolder) };

            // Distinct keeps the same settings file from being read twice when both folders are
            // the same.
            foreach (string pasta in pastas.Distinct())
            {
                string json = Path.Combine(pasta, "settings-templates.json");
                if (!File.Exists(json)) continue;
                // A parse error skips the rest of that file only. Templates already taken from it
                // stay in the list.
                try
                {
                    var root = JObject.Parse(File.ReadAllText(json));
                    foreach (JToken t in root["listTemplates"] as JArray ?? new JArray())
                    {
                        // All templates from one file get that file's write time as their creation
                        // time.
                        var m = new ModeloEnvio { Nome = (string)t["Id"] ?? "Modelo", Criado = File.GetLastWriteTime(json) };

                        foreach (JToken flow in t["flowTemplates"] as JArray ?? new JArray())
                        {
                            string nome = (string)flow["Name"];
                            string vo = (string)flow["ValueObject"];
                            if (string.IsNullOrEmpty(vo)) continue;
                            var o = JObject.Parse(vo);

                            if (nome == "Messageitem")
                            {
                                string resp = (string)o["Resposta"];
                                if (!string.IsNullOrWhiteSpace(resp))
                                    m.Itens.Add(new ItemModelo { Tipo = "texto", Texto = resp.Trim() });
                            }
                            else if (nome == "Mediaitem")
                            {
                                var midia = o["modelMidias"];
                                if (midia == null) continue;
                                // The extracted path is preferred; the other path is used only if
                                // that file does not exist.
                                string arq = new[] { (string)midia["pathextracted"], (string)midia["arquivo"] }
                                             .FirstOrDefault(a => !string.IsNullOrEmpty(a) && File.Exists(a));
                                if (arq != null)
                                    m.Itens.Add(new ItemModelo { Tipo = TipoDe(arq), Arquivo = arq });
                            }
                        }
                        // Templates without usable items are dropped. On a repeated name the first
                        // one found wins.
                        if (m.Itens.Count > 0 && !lista.Any(x => x.Nome == m.Nome))
                            lista.Add(m);
                    }
                }
                catch { }
            }
            return lista;
        }

        public static string TipoDe(string caminho)
        {
            // The extension is compared in lower case. A missing or unknown extension gives
            // "documento".
            string ext = (Path.GetExtension(caminho) ?? "").ToLowerInvariant();
            if (new[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".webp" }.Contains(ext)) return "foto";
            if (new[] { ".mp4", ".mov", ".avi", ".mkv", ".3gp", ".webm" }.Contains(ext)) return "video";
            if (new[] { ".mp3", ".ogg", ".opus", ".wav", ".m4a", ".aac" }.Contains(ext)) return "audio";
            return "documento";
        }
    }

    /// <summary>Os modelos salvos: escolher um deixa tudo montado no Enviar.</summary>
    public partial class JanelaModelos : Window
    {
        readonly List<ItemModelo> atual;
        List<ModeloEnvio> modelos;

        /// <summary>O modelo escolhido (null se a pessoa só olhou e fechou).</summary>
        public ModeloEnvio Escolhido { get; private set; }

        public JanelaModelos(List<ItemModelo> mensagemAtual)
        {
            InitializeComponent();
            // With nothing set up, the name box and the save button stay disabled, and only the
            // list can be used.
            atual = mensagemAtual ?? new List<ItemModelo>();

            DicaSalvar.Text = atual.Count == 0
                ? "Monte a mensagem no Enviar primeiro; depois volte aqui para salvar."
                : $"{atual.Count} mensage{(atual.Count == 1 ? "m" : "ns")} montada{(atual.Count == 1 ? "" : "s")} agora. Dê um nome para achar depois.";
            Nome.IsEnabled = atual.Count > 0;

            modelos = ModelosEnvio.Carregar();
            Mostrar();
            // Focus is set after loading, because focusing before the window is shown does not
            // stick.
            Loaded += (s, e) => { if (atual.Count > 0) Nome.Focus(); };
        }

        void Mostrar()
        {
            Lista.ItemsSource = null;
            // List<T> does not notify the view of changes, so the list is rebuilt after each
            // change, newest first.
            Lista.ItemsSource = modelos.OrderByDescending(m => m.Criado).ToList();
            Vazio.Visibility = modelos.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
            TituloLista.Text = modelos.Count == 0 ? "Seus modelos" : $"Seus modelos ({modelos.Count})";
        }

        void Nome_TextChanged(object sender, TextChangedEventArgs e)
        {
            BotaoSalvar.IsEnabled = atual.Count > 0 && Nome.Text.Trim().Length > 0;
        }

        void Nome_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter saves under the same rule as the button.
            if (e.Key == Key.Return && BotaoSalvar.IsEnabled)
                Salvar_Click(sender, e);
        }

        void Salvar_Click(object sender, RoutedEventArgs e)
        {
            string nome = Nome.Text.Trim();
            if (nome.Length == 0 || atual.Count == 0) return;

            // Names match without regard to case, so "Promo" and "promo" count as the same
            // template.
            var ja = modelos.FirstOrDefault(m => string.Equals(m.Nome, nome, StringComparison.CurrentCultureIgnoreCase));
            if (ja != null && Aviso.Show(this,
                    $"Já existe um modelo \"{ja.Nome}\". Trocar pelo que está montado agora?",
                    Title, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                return;

            try
            {
                // The new copies are made before the old template is removed. If copying throws,
                // the old template and its files stay as they were.
                var m = ModelosEnvio.Novo(nome, atual);
                if (ja != null)
                {
                    modelos.Remove(ja);
                    ModelosEnvio.ApagarArquivos(ja);   // só os arquivos dele, nunca os do Enviar
                }
                modelos.Add(m);
                ModelosEnvio.Gravar(modelos);
                Nome.Clear();
                Situacao.Text = $"Modelo \"{m.Nome}\" salvo.";
                Mostrar();
            }
            catch (Exception ex)
            {
                Aviso.Show(this, "Não consegui salvar o modelo: " + ex.Message,
                    Title, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        void Usar_Click(object sender, RoutedEventArgs e)
        {
            var m = (sender as FrameworkElement)?.DataContext as ModeloEnvio;
            if (m == null) return;
            Escolhido = m;
            // Setting DialogResult closes the window. This only works when it was opened with
            // ShowDialog.
            DialogResult = true;
        }

        void Excluir_Click(object sender, RoutedEventArgs e)
        {
            var m = (sender as FrameworkElement)?.DataContext as ModeloEnvio;
            if (m == null) return;
            if (Aviso.Show(this, $"Apagar o modelo \"{m.Nome}\"?",
                    Title, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                return;
            modelos.Remove(m);
            ModelosEnvio.ApagarArquivos(m);
            try { ModelosEnvio.Gravar(modelos); Situacao.Text = $"Modelo \"{m.Nome}\" apagado."; }
            catch (Exception ex) { Situacao.Text = "Não consegui gravar: " + ex.Message; }
            Mostrar();
        }

        void Arrastar(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws if the left button is no longer pressed.
            try { DragMove(); } catch { /* janela sem borda */ }
        }
    }
}
