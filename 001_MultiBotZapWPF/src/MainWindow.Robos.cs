/*
 * Runs the robots screen, the settings screen and the contacts screen of the main window.
 * AtualizarRobo builds the robot list from ConstantsBot.botView and keeps roboEscolhido selected.
 * It also fills the detail panel, and on a full refresh it rebuilds the reply summaries, which
 * ResumoResposta and RespostaQueTermina derive from ConstantsConfig.saveSettings.listaMessages.
 * The button handlers act on RoboDaTela and then call AtualizarRobo so the panel shows the result.
 * The flags carregando, lendoCfg and carregandoContatos keep programmatic control changes, or a
 * load already under way, from setting off saves, refreshes or a second load.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using Newtonsoft.Json;
using multibotzap.Constants;
using multibotzap.Model;
using multibotzap.Control;
using zalnoto.Control;
using zalnoto.Constants;
using zalnoto.Model;

namespace MultiBotZap.WPF
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// With tudo false this only refreshes the list, header, switch and photo. With tudo true
        /// it always repaints the photo and also re-reads the reply list, which parses JSON for
        /// every flow item.
        /// </summary>
        private void AtualizarRobo(bool tudo)
        {
            // Each robot's status falls into one of three states: active gives "ligado" in green,
            // connected but inactive gives "desligado" in amber, and anything else gives
            // "Desconectado" in grey. A null botView gives an empty list.
            List<ItemConexao> itens = (ConstantsBot.botView ?? new List<BotView>()).Select(r => new ItemConexao
            {
                Id = r.Id,
                Titulo = Rotulo(r),
                Situacao = r.StatusActive ? "Robô ligado" : Conectado(r) ? "Robô desligado" : "Desconectado",
                Cor = new System.Windows.Media.SolidColorBrush(r.StatusActive ? System.Windows.Media.Color.FromRgb(34, 197, 94) : Conectado(r) ? System.Windows.Media.Color.FromRgb(245, 158, 11) : System.Windows.Media.Color.FromRgb(187, 194, 207)),
            }).ToList();

            List<ItemConexao> ja = ListaRespRobos.ItemsSource as List<ItemConexao>;
            // Items are compared pair by pair on Id, Situacao and Titulo. Cor is left out because
            // it follows from the same status. For example, with the same count, one robot going
            // from "Robô desligado" to "Robô ligado" sets mudou. When nothing changed, the list
            // and its selection are left alone on each refresh.
            bool mudou = ja == null || ja.Count != itens.Count ||
                         ja.Zip(itens, (a, b) => a.Id != b.Id || a.Situacao != b.Situacao || a.Titulo != b.Titulo).Any(v => v);
            if (mudou)
            {
                // Without this flag, setting ItemsSource and SelectedItem would raise
                // SelectionChanged, which calls AtualizarRobo(true) again in the middle of this
                // call.
                carregando = true;
                ListaRespRobos.ItemsSource = itens;
                // Keeps the previous choice when that robot is still listed, otherwise falls back
                // to the first one. The selection is null when the list is empty.
                ListaRespRobos.SelectedItem = itens.FirstOrDefault(i => i.Id == roboEscolhido) ?? itens.FirstOrDefault();
                carregando = false;
            }

            BotView robo = RoboDaTela;
            PainelRobo.Visibility = robo != null ? Visibility.Visible : Visibility.Collapsed;
            SemRobo.Visibility = robo == null ? Visibility.Visible : Visibility.Collapsed;
            // With no robot to show, only the empty placeholder is visible, and nothing below
            // runs.
            if (robo == null)
            {
                return;
            }

            // Stored so the next rebuild of the list reselects this same robot.
            roboEscolhido = robo.Id;
            bool online = Conectado(robo);
            TituloRobo.Text = Rotulo(robo);
            string numero = robo.NumeroWhats;
            // The header shows the number when Telefone returns non-empty text, and a generic
            // "connected" line otherwise.
            SubRobo.Text = online
                ? (Telefone(numero).Length > 0 ? $"WhatsApp {Telefone(numero)}" : "WhatsApp conectado")
                : "WhatsApp não conectado — conecte na aba WhatsApp";
            TextoSeloRobo.Text = online ? "Conectado" : "Desconectado";
            TextoSeloRobo.Foreground = new SolidColorBrush(online ? System.Windows.Media.Color.FromRgb(19, 138, 67) : System.Windows.Media.Color.FromRgb(185, 28, 28));
            SeloRobo.Background = new SolidColorBrush(online ? System.Windows.Media.Color.FromRgb(230, 248, 236) : System.Windows.Media.Color.FromRgb(254, 226, 226));

            // ChaveRobo_Click compares the switch against StatusActive, so the switch must mirror
            // it here.
            ChaveRobo.IsChecked = robo.StatusActive;
            DicaChave.Text = robo.StatusActive
                ? "Ligado: o robô está respondendo sozinho às mensagens deste número."
                : online ? "Desligado. Ligue para o robô responder sozinho às mensagens deste número."
                         : "Conecte o WhatsApp deste número para poder ligar.";

            // An offline robot gets a null photo, so the picture is cleared when the robot
            // disconnects.
            System.Drawing.Image foto = online ? robo.Foto : null;
            // Repinta a foto quando ela trocou de objeto ou quando o robô da tela mudou.
            if (tudo || !ReferenceEquals(foto, fotoMostrada) || roboDaFoto != robo.Id)
            {
                // ParaWpf returns null for a missing image or one that fails to convert, which
                // leaves the picture empty.
                FotoRobo.ImageSource = ParaWpf(foto);
                fotoMostrada = foto;
                roboDaFoto = robo.Id;
            }

            if (!tudo)
                return;

            // Only the replies whose BotId matches the robot shown are listed, each turned into a
            // trigger/answer summary.
            List<ItemResposta> respostas = (ConstantsConfig.saveSettings?.listaMessages ?? new List<ModelBotMessages>())
                .Where(m => m.BotId == robo.Id).Select(ResumoResposta).ToList();
            ListaRespostas.ItemsSource = respostas;
            TituloRespostas.Text = respostas.Count == 0 ? "Respostas" : $"Respostas ({respostas.Count})";
            SemRespostas.Visibility = respostas.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>O que a resposta responde, o que ela manda e o que ela guarda — em texto, para o cliente ver.</summary>
        private static ItemResposta ResumoResposta(ModelBotMessages m)
        {
            // The trigger text is chosen in order. Type 1 plus first-contact-only gives "Primeiro
            // contato". Other type 1 replies give "Logo depois de …" when there is preceding text,
            // else "Qualquer outra mensagem". Type 2 gives the welcome label. Empty text gives
            // "Qualquer mensagem". Anything else gives the quoted text, prefixed by "Contém" when
            // containsTextMessage is set.
            string gatilho;
            ModelPerguntaMessage p = m.Messages?.PerguntaMessage;
            // The stored text can hold the two-character sequences backslash-r and backslash-n.
            // The first is dropped and the second becomes a space, so "Oi\nTudo" shows as "Oi
            // Tudo".
            string texto = (p?.message ?? m.Messages?.Pergunta ?? "").Replace("\\r", "").Replace("\\n", " ").Trim();
            ModelLastMessage depois = m.Messages?.LastMessage;
            // The "after" text is used only when LastMessage is active and non-blank and the
            // trigger is not type 2. Both escaped and real line breaks are flattened to spaces.
            string depoisTxt = depois is { active: true } && !string.IsNullOrWhiteSpace(depois.message) && p?.TypePergunta != 2
                ? depois.message.Replace("\\r", "").Replace("\\n", " ").Replace("\r", " ").Replace("\n", " ").Trim()
                : "";
            // Mesma regra dos fluxos: primeiro contato só vale na primeira vez da pessoa — o resumo confessa isso.
            bool soPrimeira = BotFilter.SoPrimeiroContato(m) && p?.TypePergunta != 2;
            // A reply limited to first contact never shows a preceding message.
            if (soPrimeira)
            {
                depoisTxt = "";
            }
            // Longer text is cut to 28 characters, trailing spaces trimmed, and an ellipsis added.
            // A 40-character message therefore shows its first 28 characters followed by "…".
            const int LIMITE = 28;
            if (depoisTxt.Length > LIMITE)
            {
                depoisTxt = depoisTxt.Substring(0, LIMITE).TrimEnd() + "…";
            }
            if (depoisTxt.Length > 0)
            {
                // Aponta a resposta que essa puxa (um robô pode ter várias) — 
                // sem isso "logo depois de “Olá”" não diz qual.
                string anterior = RespostaQueTermina(m);
                // The label of the other reply that ends with this text is preferred. When none is
                // found, the quoted, truncated text is used.
                depoisTxt = anterior != null ? anterior : "“" + depoisTxt + "”";
            }
            // Boas-vindas (1º contato) é outro tipo de resposta — não confundir com "qualquer mensagem".
            gatilho = p?.TypePergunta == 1 && soPrimeira ? "Primeiro contato"
                : p?.TypePergunta == 1 ? (depoisTxt.Length > 0 ? "Logo depois de " + depoisTxt : "Qualquer outra mensagem")
                : p?.TypePergunta == 2 ? "Boas-vindas (1º contato)"
                : texto.Length == 0 ? "Qualquer mensagem"
                : (p?.containsTextMessage == true ? "Contém “" : "“") + texto + "”";

            List<string> respostas = new List<string>();
            List<string> guarda = new List<string>();
            // Flow items are read in order. Only Messageitem text and Storageitem variables are
            // read from their JSON, media, AI and webhook steps add fixed labels, and other names
            // are skipped.
            foreach (ModelFlowMessages item in m.FlowMessages ?? new List<ModelFlowMessages>())
            {
                // A JSON failure on one item skips only that item, so the rest of the summary is
                // still built.
                try
                {
                    switch (item.Name)
                    {
                        case "Messageitem":
                            string msg = JsonConvert.DeserializeObject<multibotzap.Model.ModelFlowItemsMessage>(item.ValueObject)?.Resposta;
                            if (string.IsNullOrWhiteSpace(msg) == false) respostas.Add(msg.Trim());
                            break;
                        case "Mediaitem": respostas.Add("📎 arquivo"); break;
                        case "Chatgptitem": respostas.Add("🤖 resposta com IA"); break;
                        case "Apiwbitem": respostas.Add("🌐 webhook"); break;
                        case "Storageitem":
                            string variavel = JsonConvert.DeserializeObject<ModelStorageLayout>(item.ValueObject)?.Variable;
                            if (string.IsNullOrWhiteSpace(variavel) == false)
                                guarda.Add(variavel.Trim());
                            break;
                    }
                }
                catch
                {
                    // Item que o programa não deixa ler — não some da lista.
                }
            }
            // Only the first reply text is shown, and the remaining count is appended. Three
            // messages show as "first  +2".
            string o_que = respostas.Count == 0 ? "(sem mensagem)" : respostas[0].Replace("\\n", " ").Replace("\r", " ").Replace("\n", " ");
            if (respostas.Count > 1)
            {
                o_que += $"  +{respostas.Count - 1}";
            }

            if (guarda.Count > 0)
            {
                // A single variable named "nome", in any case, reads as "guarda o nome". Otherwise
                // all variables are listed, so ["nome","cidade"] becomes "guarda nome, cidade".
                string g = guarda.Count == 1 && guarda[0].Equals("nome", StringComparison.OrdinalIgnoreCase)
                    ? "guarda o nome" : "guarda " + string.Join(", ", guarda);
                o_que = "💾 " + g + "  ·  " + o_que;
            }
            return new ItemResposta { Gatilho = gatilho, Resposta = o_que };
        }

        /// <summary>A resposta que essa "logo depois" puxa: a do próprio robô que manda o mesmo texto como última.</summary>
        private static string RespostaQueTermina(ModelBotMessages m)
        {
            try
            {
                string depois = UmaLinha(m.Messages?.LastMessage?.message);
                // Scans the other replies of the same robot. The first one whose last non-empty
                // Messageitem text equals this reply's LastMessage text names the link.
                foreach (ModelBotMessages outra in ConstantsConfig.saveSettings?.listaMessages ?? new List<ModelBotMessages>())
                {
                    if (ReferenceEquals(outra, m) || outra.BotId != m.BotId)
                        continue;
                    // LastOrDefault over the non-empty texts returns null when the reply has no
                    // usable message, and that reply is skipped.
                    string ultima = (outra.FlowMessages ?? new List<ModelFlowMessages>()).Where(f => f.Name == "Messageitem")
                        .Select(f =>
                        {
                            try { return UmaLinha(JsonConvert.DeserializeObject<multibotzap.Model.ModelFlowItemsMessage>(f.ValueObject)?.Resposta); }
                            catch { return ""; }
                        }).LastOrDefault(t => t.Length > 0);
                    if (ultima == null || ultima != depois)
                        continue;
                    ModelPerguntaMessage gatilho = outra.Messages?.PerguntaMessage;
                    // Welcome and type-1 triggers get fixed labels. Other triggers quote their
                    // text, cut at 24 characters.
                    if (gatilho?.TypePergunta == 2) return "boas-vindas";
                    if (gatilho?.TypePergunta == 1) return "qualquer outra mensagem";
                    string g = UmaLinha(gatilho?.message ?? outra.Messages?.Pergunta);
                    // Empty trigger text returns null, so the caller falls back to quoting the
                    // "after" text itself.
                    return g.Length == 0 ? null : "“" + (g.Length > 24 ? g.Substring(0, 24) + "…" : g) + "”";
                }
            }
            catch { }
            // Reached when no reply matches or anything throws, and the caller then uses its own
            // fallback.
            return null;
        }

        // A foto do robô, em memória, para o XAML pintar.
        private static System.Windows.Media.ImageSource ParaWpf(System.Drawing.Image img)
        {
            if (img == null)
            {
                return null;
            }
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    // The System.Drawing image is re-encoded as PNG in memory so WPF's decoder can
                    // read it.
                    img.Save(ms, ImageFormat.Png);
                    ms.Position = 0;
                    BitmapImage bmp = new BitmapImage();
                    bmp.BeginInit();
                    // OnLoad reads the whole stream during EndInit, so the bitmap stays valid
                    // after the using block disposes the MemoryStream.
                    bmp.CacheOption = BitmapCacheOption.OnLoad;
                    bmp.StreamSource = ms;
                    bmp.EndInit();
                    // Freezing makes the bitmap read-only, which lets it be used from any thread
                    // and avoids change tracking.
                    bmp.Freeze();
                    return bmp;
                }
            }
            catch
            {
                // Any failure to encode or decode means no photo rather than an error.
                return null;
            }
        }

        private void ListaRespRobos_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Ignores changes made while the list is being refilled, and a selection that is not
            // an ItemConexao, such as null after the list is cleared.
            if (carregando || ListaRespRobos.SelectedItem is not ItemConexao item)
                return;
            roboEscolhido = item.Id;
            AtualizarRobo(true);
        }

        private void ChaveRobo_Click(object sender, RoutedEventArgs e)
        {
            BotView robo = RoboDaTela;
            if (robo == null)
                return;
            // Click fires after IsChecked has already changed. When the switch already matches
            // StatusActive there is nothing to toggle.
            if ((ChaveRobo.IsChecked == true) == robo.StatusActive)
                return;
            robo.AlternarRobo();
            // A partial refresh is enough, because toggling does not change the replies.
            AtualizarRobo(false);
        }

        private void EditarRespostas_Click(object sender, RoutedEventArgs e)
        {
            BotView robo = RoboDaTela;
            if (robo == null) return;
            // ShowDialog blocks until the editor closes, and the full refresh then picks up any
            // edited replies.
            new EditorRespostas(robo.Id) { Owner = this }.ShowDialog();
            AtualizarRobo(true);
        }

        private void ContatosRobo_Click(object sender, RoutedEventArgs e)
        {
            BotView robo = RoboDaTela;
            if (robo == null) return;
            new JanelaContatosRobo(robo.Id) { Owner = this }.ShowDialog();
        }

        private void ImportarRobo_Click(object sender, RoutedEventArgs e)
        {
            BotView robo = RoboDaTela;
            if (robo == null) return;
            OpenFileDialog abrir = new OpenFileDialog { Title = "Importar respostas do robô", Filter = "Respostas do robô (*.zip, *.mtzap)|*.zip;*.mtzap" };
            if (abrir.ShowDialog(this) != true)
            {
                return;
            }
            // Confirmation is asked only when the robot already has replies, because importing
            // replaces all of them.
            int ja = robo.QuantasRespostas();
            if (ja > 0 && Aviso.Show(this, $"{Rotulo(robo)} já tem {ja} resposta(s). Importar troca todas pelas do arquivo. Continuar?", Title, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
            {
                return;
            }
            try
            {
                // ImportarRespostas returns the imported count. Any exception it throws is shown
                // with its message in the catch below.
                int n = robo.ImportarRespostas(abrir.FileName);
                AtualizarRobo(true);
                if (Aviso.Show(this, $"{n} resposta(s) importada(s). Quer conferir agora?", Title, MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                {
                    // The existing handler is reused to open the reply editor on the same robot.
                    EditarRespostas_Click(sender, e);
                }
            }
            catch (Exception erro)
            {
                Aviso.Show(this, "Não consegui importar este arquivo: " + erro.Message, Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        private void ExportarRobo_Click(object sender, RoutedEventArgs e)
        {
            BotView robo = RoboDaTela;
            if (robo == null) return;
            if (robo.QuantasRespostas() == 0)
            {
                Aviso.Show(this, "Este robô ainda não tem respostas para exportar.", Title);
                return;
            }
            // Splitting on the characters not allowed in file names and joining the parts removes
            // them, so "Loja: Centro" becomes "Loja Centro".
            string nome = string.Concat(Rotulo(robo).Split(Path.GetInvalidFileNameChars())).Trim();
            // The two filters offer .zip or .mtzap, and the chosen path is all that
            // ExportarRespostas receives.
            SaveFileDialog salvar = new SaveFileDialog { Title = "Exportar respostas do robô", Filter = "Com as fotos, áudios e arquivos (*.zip)|*.zip|Só as respostas (*.mtzap)|*.mtzap", FileName = "respostas " + nome };
            if (salvar.ShowDialog(this) != true)
            {
                return;
            }
            try
            {
                int n = robo.ExportarRespostas(salvar.FileName);
                Aviso.Show(this, $"{n} resposta(s) salvas em {Path.GetFileName(salvar.FileName)}. Para usar em outro computador, abra o MultiBotZap lá e use Importar.", Title);
            }
            catch (Exception erro)
            {
                Aviso.Show(this, "Não consegui exportar: " + erro.Message, Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        private void RemoverRobo_Click(object sender, RoutedEventArgs e)
        {
            BotView robo = RoboDaTela;
            if (robo == null)
            {
                return;
            }
            if (Aviso.Show(this, "Remover " + Rotulo(robo) + "? O WhatsApp dele será desconectado e as respostas apagadas.", Title, MessageBoxButton.YesNo, MessageBoxImage.Exclamation) != MessageBoxResult.Yes)
            {
                return;
            }
            robo.Remover();
            roboEscolhido = null; // a lista reordena: prende em nada para pegar o primeiro
            // Clearing ItemsSource makes the next AtualizarRobo find no previous list and rebuild
            // it. The SelectionChanged raised here returns early because no item is selected.
            ListaRespRobos.ItemsSource = null;
            CarregarRobos();
            AtualizarRobo(true);
        }

        private void MostrarConfig()
        {
            // Setting the control values raises their change events, and this flag stops Cfg_Mudou
            // from saving while they are being filled.
            lendoCfg = true;
            ModelSettings c = Ajustes();
            CfgComumMsg.Value = c.Custom.MessageDelay;
            CfgComumMidia.Value = c.Custom.MediaDelay;
            CfgPadraoMsg.Value = c.Default.MessageDelay;
            CfgPadraoMidia.Value = c.Default.MediaDelay;
            CfgBoasMsg.Value = c.Welcome.MessageDelay;
            CfgBoasMidia.Value = c.Welcome.MediaDelay;
            CfgNovoUsuario.IsChecked = c.isCheckNewUser;
            // "Ao conectar, abrir" foi tirado da tela: o app abre sempre dentro dele.
            if (c.TypeSendMessage != 0)
            {
                // The setting is forced to 0 and saved only when it differs, so opening the screen
                // normally writes nothing.
                c.TypeSendMessage = 0;
                ConstantsConfig.saveSettings.Save();
            }
            CfgVersao.Text = "Versão " + Atualizador.Atual;
            lendoCfg = false;
        }

        /// <summary>
        /// Adapts the numeric controls' event signature to the shared handler.
        /// </summary>
        private void Cfg_Mudou(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Cfg_Mudou(sender, (RoutedEventArgs)e);
        }

        /// <summary>
        /// Adapts selection events to the shared handler.
        /// </summary>
        private void Cfg_Mudou(object sender, SelectionChangedEventArgs e)
        {
            Cfg_Mudou(sender, (RoutedEventArgs)e);
        }

        private void Cfg_Mudou(object sender, RoutedEventArgs e)
        {
            // Skips saving while MostrarConfig fills the controls, before TelaConfig exists, or
            // when the settings screen is hidden.
            if (lendoCfg || TelaConfig == null || TelaConfig.Visibility != Visibility.Visible)
                return;
            ModelSettings c = Ajustes();
            // The values are cast to int, which truncates any fractional part.
            c.Custom.MessageDelay = (int)CfgComumMsg.Value;
            c.Custom.MediaDelay = (int)CfgComumMidia.Value;
            c.Default.MessageDelay = (int)CfgPadraoMsg.Value;
            c.Default.MediaDelay = (int)CfgPadraoMidia.Value;
            c.Welcome.MessageDelay = (int)CfgBoasMsg.Value;
            c.Welcome.MediaDelay = (int)CfgBoasMidia.Value;
            c.isCheckNewUser = CfgNovoUsuario.IsChecked == true;
            // Every single change is written out at once, with no separate save step.
            ConstantsConfig.saveSettings.Save();
        }

        private ModelSettings Ajustes()
        {
            // A missing Settings object and its three delay groups are created and kept in
            // saveSettings, so callers can assign fields without null checks.
            ModelSettings c = ConstantsConfig.saveSettings.Settings ?? (ConstantsConfig.saveSettings.Settings = new ModelSettings());
            c.Custom ??= new TypeMessage();
            c.Default ??= new TypeMessage();
            c.Welcome ??= new TypeMessage();
            return c;
        }

        private async void CfgAtualizar_Click(object sender, RoutedEventArgs e)
        {
            await Atualizador.Procurar(this, false);
        }

        private void CfgSite_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(new ProcessStartInfo("https://fabricante.example/multibotzap/") { UseShellExecute = true });
        }

        private void CfgOpiniao_Click(object sender, RoutedEventArgs e)
        {
            Version atual = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            // The assembly version is sent with three parts and escaped for the query string. A
            // null version sends an empty value.
            string url = "https://fabricante.example/feedback/?ferramenta=multibotzap&origem=app&versao=" + Uri.EscapeDataString(atual == null ? "" : atual.ToString(3));
            // Failing to open the browser is ignored.
            try
            {
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
            }
            catch
            {
            }
        }

        /// <summary>A letra do grupo da tela: o primeiro caractere do nome, em maiúscula, se for letra ou número — o resto (nome vazio, 
        /// símbolo, ícone) junta no "#".</summary>
        private static string Primeira(string nome)
        {
            // A null or blank name falls into the "#" group.
            string s = (nome ?? "").Trim();
            if (s.Length == 0)
            {
                return "#";
            }
            // GetNextTextElement takes a whole grapheme, so an emoji or a combined character is
            // longer than one char and goes to "#". For example, "ana" gives "A" and "😀x" gives
            // "#".
            string letra = System.Globalization.StringInfo.GetNextTextElement(s);
            return letra.Length == 1 && char.IsLetterOrDigit(letra[0]) ? letra.ToUpperInvariant() : "#";
        }

        /// <summary>O robô inteiro para a tela: as ferramentas do dele (grupos, pessoas, envios).</summary>
        private SenderControl Ferramentas(BotView robo)
        {
            // Finds the tab for the robot's Id and takes the first SenderControl on it, then calls
            // GarantirFerramentas before returning it. The result is null when there is no robot
            // or no such control.
            SenderControl ferr = robo == null ? null : NaAba(ConstantsSender.tabPages, robo.Id)?.Controls.OfType<SenderControl>().FirstOrDefault();
            ferr?.GarantirFerramentas();
            return ferr;
        }

        // ---- Contatos e grupos ----

        /// <summary>Mostra a lista de contatos do robô escolhido de novo, do zero.</summary>
        private void MostrarContatos()
        {
            // -1 never equals a real count, so AtualizarContatos always repaints.
            contagemPessoas = -1;
            // The status text is kept while a load is running so its "Buscando…" message stays
            // visible.
            if (!carregandoContatos)
            {
                StatusContatos.Text = "";
            }
            AtualizarContatos(true);
        }

        private void AtualizarContatos(bool forcar)
        {
            SenderControl ferr = Ferramentas(RoboAtual);
            string de = RoboAtual == null ? "" : " de " + Rotulo(RoboAtual);
            DicaContatos.Text = "Junte quem vai receber suas mensagens. Traga os contatos" + de + " do WhatsApp, marque quem quiser e envie ou salve numa planilha.";

            int total = ferr?.modelSenderContacts.Count ?? 0;
            // Repinta só quando o total mudou, ou foi pedido (digitar na busca, voltar para a tela).
            if (forcar || total != contagemPessoas)
            {
                contagemPessoas = total;
                string busca = (BuscaContatos.Text ?? "").Trim();
                // A digits-only copy of the search lets formatted input match numbers. "(11) 98"
                // becomes "1198", which is then looked for inside each number's digits.
                string dig = Regex.Replace(busca, @"\D", "");
                // A contact matches on name or label, case-insensitively, or on its number digits.
                // An empty search shows everyone.
                ListaPessoas.ItemsSource = (ferr?.modelSenderContacts ?? new List<ModelContacts>()).Where(o =>
                        busca.Length == 0
                        || o.name.IndexOf(busca, StringComparison.OrdinalIgnoreCase) >= 0
                        || o.custom.IndexOf(busca, StringComparison.OrdinalIgnoreCase) >= 0
                        || (dig.Length > 0 && Regex.Replace(o.number ?? "", @"\D", "").Contains(dig)))
                    .Select(o => new ItemContato
                    {
                        Nome = string.IsNullOrWhiteSpace(o.name) ? Bonito(o.number ?? "") : o.name,
                        Numero = o.number,
                        Empresa = o.business == "Sim",
                        Etiqueta = o.custom,
                    }).ToList();
            }
            // This counts what passed the filter, not the whole contact list.
            int aparecem = (ListaPessoas.ItemsSource as List<ItemContato>)?.Count ?? 0;

            ContatosVazio.Visibility = aparecem == 0 ? Visibility.Visible : Visibility.Collapsed;
            // Tells an empty list apart from a search that matched nothing.
            TextoContatosVazio.Text = total == 0 ? "Nenhum contato ainda" : "Nada encontrado";
            DicaContatosVazio.Text = total == 0
                ? (Conectado(RoboAtual) ? "Escolha acima de onde trazer os contatos." : "Conecte o WhatsApp deste número primeiro (tela WhatsApp).")
                : "Tente outra busca.";

            int marcados = ListaPessoas.SelectedItems.Count;
            ContagemLista.Text = marcados > 0 ? $"{marcados} de {aparecem} marcado(s)" : $"{aparecem} contato(s)";
            // Select-all shows as checked only when every visible contact is selected, and is
            // disabled when none are shown.
            MarcarTodos.IsChecked = aparecem > 0 && marcados == aparecem;
            MarcarTodos.IsEnabled = aparecem > 0;
            TextoUsarContatos.Text = marcados > 0 ? $"Enviar mensagem para {marcados}" : $"Enviar mensagem para todos ({aparecem})";
            TextoTirar.Text = marcados > 0 ? $"Tirar {marcados} da lista" : "Tirar da lista";
            BotaoExportarContatos.IsEnabled = BotaoTirarContatos.IsEnabled = BotaoUsarContatos.IsEnabled = aparecem > 0;
        }

        private void MarcarTodos_Click(object sender, RoutedEventArgs e)
        {
            if (MarcarTodos.IsChecked == true)
            {
                ListaPessoas.SelectAll();
            }
            else
            {
                ListaPessoas.UnselectAll();
            }
            // A non-forced refresh keeps the list and its selection and only updates the counters
            // and labels.
            AtualizarContatos(false);
        }

        /// <summary>Os marcados; sem marcar ninguém, todos.</summary>
        private List<ItemContato> Escolhidos()
        {
            List<ItemContato> marcados = ListaPessoas.SelectedItems.Cast<ItemContato>().ToList();
            // With nothing selected, everyone currently shown after the search is used, not every
            // contact.
            return marcados.Count > 0 ? marcados : (ListaPessoas.ItemsSource as List<ItemContato>) ?? new List<ItemContato>();
        }

        /// <summary>Trazer contatos/grupos só faz sentido com WhatsApp conectado.</summary>
        private bool PrecisaWhats()
        {
            if (RoboAtual == null)
            {
                Aviso.Show(this, "Crie um número primeiro.", Title);
                return false;
            }
            if (Conectado(RoboAtual))
            {
                return true;
            }
            Aviso.Show(this, "Conecte o WhatsApp deste número primeiro. Vou abrir a tela WhatsApp.", Title);
            // Opens the WhatsApp connection screen and returns false, so the caller stops.
            Conectar_Click(this, new RoutedEventArgs());
            return false;
        }

        /// <summary>O WhatsApp do robô escolhido, se já abriu.</summary>
        private Microsoft.Web.WebView2.WinForms.WebView2 WhatsDoRobo(out SenderControl ferr)
        {
            ferr = Ferramentas(RoboAtual);
            // The browser is null until the SenderControl and its WhatsApp view exist, and the
            // user is told to wait.
            Microsoft.Web.WebView2.WinForms.WebView2 caixa = ferr?.getChromeWhatsApp()?.WebViewBrowser;
            if (ferr == null || caixa == null)
            {
                Aviso.Show(this, "O WhatsApp deste número ainda não abriu. Espere uns segundos e tente de novo.", Title);
            }
            return caixa;
        }

        /// <summary>Roda a busca no WhatsApp do robô escolhido e mostra quantos novos entraram na lista.</summary>
        private async Task Carregar(string oQue, Func<Microsoft.Web.WebView2.WinForms.WebView2, Task<int>> acao)
        {
            // carregandoContatos stops a second load from starting while one is running.
            if (carregandoContatos || !PrecisaWhats())
            {
                return;
            }
            Microsoft.Web.WebView2.WinForms.WebView2 caixa = WhatsDoRobo(out SenderControl ferr);
            if (caixa == null)
            {
                return;
            }
            carregandoContatos = true;
            // The contact buttons are disabled during the load and turned back on in finally, even
            // when the load fails.
            BotoesPessoas.IsEnabled = false;
            StatusContatos.Text = "Buscando " + oQue + "…";
            try
            {
                // acao returns how many new contacts it added. The list is then repainted with
                // forcar, so it refreshes even if the total did not change.
                int novos = await acao(caixa);
                AtualizarContatos(true);
                StatusContatos.Text = novos > 0 ? $"{novos} novo(s) na lista" : "Nada novo para trazer";
            }
            catch (Exception erro)
            {
                StatusContatos.Text = "";
                Aviso.Show(this, "Não consegui ler a lista do WhatsApp: " + erro.Message, Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
            finally
            {
                carregandoContatos = false;
                BotoesPessoas.IsEnabled = true;
            }
        }
    }
}
