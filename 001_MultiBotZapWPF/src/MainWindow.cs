/*
 * Manages the send screen: a daily volume health panel, a guided tour drawn over the screen, the
 * recipient list, the sending pace, the licence label and the start or stop of a send. Pasted,
 * typed or file text goes through Extrair and AdicionarNumeros into the shared numeros list and
 * nomes map, and AtualizarNumeros redraws the list. Chave reduces numbers to a comparison key so
 * stop-and-resume and skip-chatted filtering match numbers written two ways. On send, the list is
 * split round-robin across the chosen bots, each share is counted with RegistrarSaude, and all
 * shares run concurrently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace MultiBotZap.WPF;

public partial class MainWindow
{
        private void AtualizarSaude()
        {
            // Returns early while TextoSaude is not yet set, so calls that arrive before the named
            // elements exist do nothing.
            if (TextoSaude == null)
                return;
            var robo = RoboAtual;
            if (robo == null)
            {
                TextoSaude.Text = "Crie um número para acompanhar.";
                DicaSaude.Text = "";
                BarraSaude.Width = 0;
                return;
            }
            var saude = SaudeDe(robo.Id);
            // The flag is raised only around the index change, so code reading carregandoSaude can
            // tell the change came from here and not from the user.
            carregandoSaude = true;
            IdadeNumero.SelectedIndex = saude.Novo ? 0 : 1;
            carregandoSaude = false;
            var limite = Sugerido(saude);
            // Math.Max(1, …) keeps the divisor at least 1 when rotation is on but no bot is
            // connected.
            var conectados = Revezar.IsChecked == true ? Math.Max(1, RobosConectados().Count) : 1;
            // Integer ceiling of this bot's share: 25 numbers over 3 connected bots gives (25 + 2)
            // / 3 = 9; with rotation off the whole list counts.
            var desta = (numeros.Count + conectados - 1) / conectados;
            var total = saude.Hoje + desta;
            var largura = ((FrameworkElement)BarraSaude.Parent).ActualWidth;
            // The ratio is clamped to 0..1, so a total above the limit just fills the bar; for
            // example, 150 sent against a limit of 100 gives full width.
            BarraSaude.Width = Math.Max(0, Math.Min(1.0, (double)total / limite)) * Math.Max(0, largura);


            string nivel, corTexto, corFundo, corBarra;
            // With a limit of 100, a total up to 70 is "Tranquilo", 71 to 100 is "No limite", and
            // 101 or more is "Arriscado".
            if (total <= limite * 0.7)
            { nivel = "Tranquilo"; corTexto = "#138A43"; corFundo = "#E6F8EC"; corBarra = "#22C55E"; }
            else if (total <= limite)
            { nivel = "No limite"; corTexto = "#B45309"; corFundo = "#FEF3C7"; corBarra = "#F59E0B"; }
            else
            { nivel = "Arriscado"; corTexto = "#B91C1C"; corFundo = "#FEE2E2"; corBarra = "#EF4444"; }
            TextoSeloSaude.Text = nivel;
            // BrushConverter parses the hex strings above into brushes.
            TextoSeloSaude.Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFromString(corTexto);
            SeloSaude.Background = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFromString(corFundo);
            BarraSaude.Background = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFromString(corBarra);

            TextoSaude.Text = $"Hoje: {saude.Hoje} enviados" + (desta > 0 ? $" + {desta} nesta lista" : "") + $" · sugerido até {limite}/dia";
            // Hints are chosen in order: over the limit first, then a new number, otherwise the
            // general advice.
            DicaSaude.Text = total > limite ? "Passa do sugerido para hoje. Envie o resto amanhã, ligue \"Revezar entre números\" ou envie só para quem já conversa com você."
                : saude.Novo ? "Número novo: use alguns dias normalmente (converse, salve contatos) antes de enviar para quem não te conhece. Comece pelos clientes."
                : "Envie primeiro para quem já conversa com você e deixe a pessoa responder SAIR. Denúncias derrubam o número mais que a quantidade.";
        }

        /// <summary>
        /// The file's existence marks the tour as seen; its content is only the closing timestamp.
        /// </summary>
        static string ArquivoGuia => System.IO.Path.Combine(zalnoto.Constants.ConstantsConfig.appData, "guia-enviar-visto");

        (FrameworkElement alvo, string titulo, string texto)[] PassosGuia => new[]
        {
            (CartaoObjetivo, "Comece pelo que você quer", "Escolha um objetivo (Promoção, Lembrete…) e a mensagem já vem pronta, só completar. Ou clique em \"Montar com IA\" e diga com suas palavras."),
            (CartaoMensagem, "Confira a mensagem", "Cada balão é uma mensagem, enviada nesta ordem. Clique num balão para editar. Foto, vídeo, áudio e documento entram pelos botões redondos, e a foto pode ter legenda."),
            (CartaoPara, "Escolha quem recebe", "Cole os números (pode colar uma lista inteira), importe uma planilha ou pegue dos seus contatos e grupos. Se a planilha tiver o nome, a mensagem sai com o nome da pessoa."),
            (CartaoRitmo, "Ritmo seguro", "Quanto mais tempo entre um contato e outro, menor o risco de bloqueio. Com vários números conectados, ligue \"Revezar\" para dividir a lista."),
            (CartaoSaude, "Saúde do número", "Mostra quanto este número já enviou hoje e o sugerido. Fique no verde: envie primeiro para quem já te conhece."),
            (BotaoEnviar, "Pronto!", "Aperte Enviar. Você acompanha em \"Agora\" e no Histórico, e pode parar quando quiser.")
        };

        private void ComoUsar_Click(object sender, RoutedEventArgs e)
        {
            passoGuia = 0;
            MenuEnviar.IsChecked = true;
            // Deferred to Loaded priority so the send screen selected just above has been laid out
            // before target positions are measured.
            Dispatcher.BeginInvoke(new Action(MostrarPassoGuia), System.Windows.Threading.DispatcherPriority.Loaded);
        }

        private void GuiaPular_Click(object sender, RoutedEventArgs e) => FecharGuia();

        private void GuiaProximo_Click(object sender, RoutedEventArgs e)
        {
            passoGuia++;
            // Stepping past the last step closes the tour and writes the marker file.
            if (passoGuia >= PassosGuia.Length) { FecharGuia(); return; }
            MostrarPassoGuia();
        }

        private void FecharGuia()
        {
            Guia.Visibility = Visibility.Collapsed;
            // Write errors are swallowed; the marker is then missing, so AbrirGuiaNaPrimeiraVez
            // shows the tour again next time.
            try { System.IO.Directory.CreateDirectory(zalnoto.Constants.ConstantsConfig.appData); System.IO.File.WriteAllText(ArquivoGuia, DateTime.Now.ToString("s")); } catch { }
        }

        private void AbrirGuiaNaPrimeiraVez()
        {
            // Shows the tour only when the marker is absent and the send screen is visible.
            if (System.IO.File.Exists(ArquivoGuia)) return;
            if (TelaEnviar.Visibility != Visibility.Visible) return;
            passoGuia = 0;
            MostrarPassoGuia();
        }

        /// <summary>
        /// Parameterless overload so it fits the Action passed to Dispatcher.BeginInvoke; it also
        /// scrolls the target into view.
        /// </summary>
        private void MostrarPassoGuia()
        {
            MostrarPassoGuia(true);
        }

        private void RolouTela(object sender, ScrollChangedEventArgs e)
        {
            // Repositions without BringIntoView, so the overlay follows the target instead of
            // scrolling back against the user; it runs only when scrolling or viewport height
            // actually changed.
            if (Guia != null && Guia.Visibility == Visibility.Visible && (e.VerticalChange != 0 || e.ViewportHeightChange != 0))
                MostrarPassoGuia(false);
        }

        private void MostrarPassoGuia(bool trazer)
        {
            var passo = PassosGuia[passoGuia];
            if (trazer) passo.alvo.BringIntoView();
            // Forces layout so the scroll from BringIntoView is reflected in the bounds measured
            // next.
            UpdateLayout();

            var palco = (FrameworkElement)Guia.Parent;
            // Target bounds in the overlay parent's coordinates, grown by 6 px on each side to
            // leave a margin around the highlight.
            var area = passo.alvo.TransformToAncestor(palco).TransformBounds(new Rect(0, 0, passo.alvo.ActualWidth, passo.alvo.ActualHeight));
            area.Inflate(6, 6);

            var tudo = new System.Windows.Media.RectangleGeometry(new Rect(0, 0, palco.ActualWidth, palco.ActualHeight));
            var buraco = new System.Windows.Media.RectangleGeometry(area, 18, 18);
            // The shade covers the whole stage minus a rounded hole (radius 18) over the target,
            // so only the target shows through.
            GuiaSombra.Data = new System.Windows.Media.CombinedGeometry(System.Windows.Media.GeometryCombineMode.Exclude, tudo, buraco);

            GuiaPasso.Text = $"PASSO {passoGuia + 1} DE {PassosGuia.Length}";
            GuiaTitulo.Text = passo.titulo;
            GuiaTexto.Text = passo.texto;
            GuiaProximo.Content = passoGuia == PassosGuia.Length - 1 ? "Começar" : "Próximo";
            Guia.Visibility = Visibility.Visible;
            // Measures the balloon with its new text so ActualWidth and ActualHeight are current
            // for placement.
            GuiaBalao.UpdateLayout();

            double esq, topo;
            // The balloon goes right of the target if it fits with a 16 px gap, else left, else
            // below. Example: stage 1000 wide, target 300..700, balloon 320: right needs 1036,
            // left gives -36, so it goes below.
            if (area.Right + 16 + GuiaBalao.ActualWidth < palco.ActualWidth)
            { esq = area.Right + 16; topo = area.Top; }
            else if (area.Left - 16 - GuiaBalao.ActualWidth > 0)
            { esq = area.Left - 16 - GuiaBalao.ActualWidth; topo = area.Top; }
            else
            { esq = Math.Max(12, area.Left); topo = area.Bottom + 12; }
            // Keeps the balloon at least 12 px from the top and bottom edges of the stage.
            topo = Math.Max(12, Math.Min(topo, palco.ActualHeight - GuiaBalao.ActualHeight - 12));
            Canvas.SetLeft(GuiaBalao, esq);
            Canvas.SetTop(GuiaBalao, topo);
        }

        static IEnumerable<string> Extrair(string texto)
        {
            // The pattern needs a digit, at least eight digits or separators, then a digit, so a
            // match is at least 10 characters; null text yields nothing.
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(texto ?? "", @"\+?\d[\d ().-]{8,}\d"))
            {
                // "011 98765-4321" becomes "11987654321": separators go, then leading zeros.
                var d = System.Text.RegularExpressions.Regex.Replace(m.Value, @"\D", "").TrimStart('0');
                if (d.Length == 10 || d.Length == 11) d = "55" + d; // sem código de país, assume Brasil
                // Anything not 12–13 digits after the country prefix is dropped, e.g. 9-digit or
                // 14-digit strings.
                if (d.Length >= 12 && d.Length <= 13) yield return d;
            }
        }

        /// <summary>
        /// Example: "5511987654321" gives "+55 11 98765-4321"; "551187654321" gives "+55 11
        /// 8765-4321"; other numbers only get a leading "+".
        /// </summary>
        static string Bonito(string d) => d.StartsWith("55") && (d.Length == 12 || d.Length == 13)
            ? $"+55 {d.Substring(2, 2)} {d.Substring(4, d.Length - 8)}-{d.Substring(d.Length - 4)}"
            : "+" + d;

        /// <summary>
        /// Returns a new list, so filtering contatos during send leaves numeros unchanged.
        /// </summary>
        List<string> Contatos() => numeros.ToList();

        // O WhatsApp manda o mesmo número ora com 12 dígitos (sem o 9), ora com 13.
        // Comparar por DDD + últimos 8 evita achar que é diferente.
        static string Chave(string n)
        {
            // Drops any "@" suffix and keeps only digits. Example: "5511987654321" and
            // "551187654321" both give "1187654321"; non-55 numbers stay as plain digits.
            var d = new string((n ?? "").Split('@')[0].Where(char.IsDigit).ToArray());
            if (d.Length == 10 || d.Length == 11) d = "55" + d;
            if (d.StartsWith("55") && (d.Length == 12 || d.Length == 13))
                return d.Substring(2, 2) + d.Substring(d.Length - 8);
            return d;
        }

        // Se a linha tiver texto além do número, guarda como nome do contato (de graça pro {nome}).
        static string NomeDaLinha(string linha, string trechoNumero)
        {
            // Every occurrence of the matched number text is removed before the rest is read as a
            // name.
            var resto = linha.Replace(trechoNumero, " ");
            resto = System.Text.RegularExpressions.Regex.Replace(resto, @"[;,\t""|]+", " ");
            resto = System.Text.RegularExpressions.Regex.Replace(resto, @"\s+", " ").Trim();
            // Returns null when no letter remains, so lines holding only numbers or punctuation
            // give no name.
            if (!System.Text.RegularExpressions.Regex.IsMatch(resto, @"\p{L}")) return null;
            // Strips a leading or trailing yes/no/true/false column. Example: "Loja Centro;11
            // 98765-4321;sim" gives "Loja Centro"; the result is cut to 40 characters.
            resto = System.Text.RegularExpressions.Regex.Replace(resto, @"^(sim|não|nao|true|false)\b|\b(sim|não|nao|true|false)$", "",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase).Trim();
            return resto.Length == 0 ? null : (resto.Length > 40 ? resto.Substring(0, 40) : resto);
        }

        int AdicionarNumeros(string texto)
        {
            var antes = numeros.Count;
            // Works line by line so a name is taken from the same line as its number; "\r" left
            // from Windows line endings is collapsed as whitespace by NomeDaLinha.
            foreach (var linha in (texto ?? "").Split('\n'))
                foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(linha, @"\+?\d[\d ().-]{8,}\d"))
                    foreach (var d in Extrair(m.Value))
                    {
                        // Duplicates are detected on the normalized digit string, and list order
                        // follows first appearance.
                        if (!numeros.Contains(d)) numeros.Add(d);
                        var nome = NomeDaLinha(linha, m.Value);
                        // The first name found for a number is kept; later lines do not overwrite
                        // it.
                        if (nome != null && !nomes.ContainsKey(d)) nomes[d] = nome;
                    }
            AtualizarNumeros();
            // Counts only numbers new to the list; names added for numbers already present do not
            // count.
            return numeros.Count - antes;
        }

        private void AtualizarNumeros()
        {
            // Only the first 40 entries are shown. Groups display as "Grupo · name or id"; phones
            // as "name · formatted" or just formatted.
            ListaNumeros.ItemsSource = numeros.Take(40).Select(n => new NumeroItem { Numero = n, Bonito = EhGrupo(n) ? "Grupo · " + (nomes.TryGetValue(n, out var g) ? g : n) : nomes.TryGetValue(n, out var nome) ? nome + " · " + Bonito(n) : Bonito(n) }).ToList();
            MaisNumeros.Text = numeros.Count > 40 ? $"e mais {numeros.Count - 40} número(s)" : "";
            MaisNumeros.Visibility = numeros.Count > 40 ? Visibility.Visible : Visibility.Collapsed;
            ResumoContatos.Visibility = numeros.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            BotaoLimpar.Visibility = numeros.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            // The counter stops at "999+" above 999 entries.
            MaisAvatar.Text = numeros.Count > 999 ? "999+" : numeros.Count.ToString();
            AtualizarResumo();
            AtualizarEstado();
        }

        private void AdicionarNumeros_Click(object sender, RoutedEventArgs e) => AdicionarDoCampo();

        private void AdicionarDoCampo()
        {
            var texto = Numeros.Text ?? "";
            if (texto.Trim().Length == 0) { Numeros.Focus(); return; }
            // Checked before adding, so the field is cleared only when it held a valid number
            // (even a duplicate) and is kept for correction otherwise.
            var achou = Extrair(texto).Any();
            AdicionarNumeros(texto);
            if (achou) Numeros.Clear();
            else Aviso.Show(this, "Não achei número válido. Use DDD + número, ex.: 11 98765-4321.", Title);
        }

        private void Numeros_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                // Marked handled so Enter only adds the numbers and is not also processed by the
                // text box.
                e.Handled = true;
                AdicionarDoCampo();
            }
        }

        private void Numeros_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            // Vários números colados de uma vez vão direto para a lista.
            if (e.SourceDataObject.GetData(DataFormats.UnicodeText) is not string texto) return;
            // With fewer than two numbers the paste proceeds normally into the field; with two or
            // more, it is cancelled and all numbers go straight to the list.
            if (Extrair(texto).Count() < 2) return;
            e.CancelCommand();
            AdicionarNumeros(texto);
        }

        private void TirarNumero_Click(object sender, RoutedEventArgs e)
        {
            // The DataContext is the NumeroItem built in AtualizarNumeros; its name entry in nomes
            // is left in place.
            if ((sender as FrameworkElement)?.DataContext is NumeroItem n)
            {
                numeros.Remove(n.Numero);
                AtualizarNumeros();
            }
        }

        private void LimparNumeros_Click(object sender, RoutedEventArgs e)
        {
            // Confirmation is asked only when the list has more than 5 entries.
            if (numeros.Count > 5 && Aviso.Show(this, $"Tirar os {numeros.Count} números da lista?", Title, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes) return;
            numeros.Clear();
            AtualizarNumeros();
        }

        private void IrContatos_Click(object sender, RoutedEventArgs e) => MenuContatos.IsChecked = true;

        /// <summary>
        /// With dashes removed, ids of 15 or more characters count as groups; normalized phone
        /// numbers have at most 13 digits, so they never match.
        /// </summary>
        static bool EhGrupo(string n) => (n ?? "").Replace("-", "").Length >= 15;

        private void EnviarGrupos_Click(object sender, RoutedEventArgs e)
        {
            if (RoboAtual == null) { Aviso.Show(this, "Crie um número primeiro.", Title); return; }
            // When not connected, it opens the connection screen instead of the picker.
            if (!Conectado(RoboAtual)) { Aviso.Show(this, "Conecte o WhatsApp deste número primeiro. Vou abrir a tela WhatsApp.", Title); Conectar_Click(sender, e); return; }
            var navegador = Ferramentas(RoboAtual)?.getChromeWhatsApp()?.WebViewBrowser;
            if (navegador == null) { Aviso.Show(this, "O WhatsApp deste número ainda não abriu. Espere uns segundos e tente de novo.", Title); return; }
            var janela = new JanelaGrupos(navegador, paraEnviar: true) { Owner = this };
            if (janela.ShowDialog() != true) return;
            int add = 0;
            foreach (var g in janela.Escolhidos)
            {
                // Only the part before "@" is kept, and non-group ids from the picker are skipped.
                var id = (g.Id ?? "").Split('@')[0];
                if (!EhGrupo(id)) continue;
                // Unlike phone names, a group name always overwrites the stored one.
                nomes[id] = g.Nome; // o nome do grupo aparece bonito na lista
                if (!numeros.Contains(id)) { numeros.Add(id); add++; }
            }
            AtualizarNumeros();
            if (add > 0) Aviso.Show(this, $"{add} grupo(s) na lista. A mensagem vai ser enviada dentro de cada um.", Title);
        }

        private void Csv_Click(object sender, RoutedEventArgs e)
        {
            var d = new Microsoft.Win32.OpenFileDialog { Filter = "Planilha ou texto|*.csv;*.txt|Todos|*.*" };
            if (d.ShowDialog(this) != true) return;
            // The whole file goes through the same parsing as pasted text, so a name column on the
            // same line becomes the contact name.
            var add = AdicionarNumeros(System.IO.File.ReadAllText(d.FileName));
            Aviso.Show(this, add == 0 ? "Nenhum número novo nesta planilha." : $"{add} número(s) adicionados.", Title);
        }

        private void Ritmo_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Returns early while Segundos is not yet set.
            if (Segundos == null) return;
            // The slider value is truncated to whole seconds; 14.9 counts as 14 and so as fast.
            var s = (int)Ritmo.Value;
            Segundos.Text = $"{s} s";
            // Abaixo de 15 s o ritmo conta como rápido.
            bool seguro = s >= 15;
            TextoSelo.Text = seguro ? "Seguro" : "Rápido";
            TextoSelo.Foreground = new System.Windows.Media.SolidColorBrush(seguro ? System.Windows.Media.Color.FromRgb(0x13, 0x8a, 0x43) : System.Windows.Media.Color.FromRgb(0xb4, 0x53, 0x09));
            SeloRitmo.Background = new System.Windows.Media.SolidColorBrush(seguro ? System.Windows.Media.Color.FromRgb(0xe6, 0xf8, 0xec) : System.Windows.Media.Color.FromRgb(0xfe, 0xf3, 0xc7));
            AtualizarResumo();
        }

        private void Mudou(object sender, RoutedEventArgs e) => AtualizarResumo();

        List<multibotzap.Control.sender.SDControlFrame> TelasEnviando()
        {
            var lista = new List<multibotzap.Control.sender.SDControlFrame>();
            // A null bot list is treated as empty.
            foreach (var robo in zalnoto.Constants.ConstantsBot.botView ?? new List<zalnoto.Control.BotView>())
            {
                var f = TelaDeEnvio(robo);
                if (f != null && f.Enviando) lista.Add(f);
            }
            return lista;
        }

        List<zalnoto.Control.BotView> RobosConectados()
        {
            var lista = new List<zalnoto.Control.BotView>();
            foreach (var robo in zalnoto.Constants.ConstantsBot.botView ?? new List<zalnoto.Control.BotView>())
                if (Conectado(robo) && TelaDeEnvio(robo) != null) lista.Add(robo);
            return lista;
        }

        void MostrarLicenca()
        {
            var lic = LicenseValidate.LicenseValidator.UltimaLicenca;
            // With no stored licence the label shows a generic active text.
            if (lic == null) { TextoLicenca.Text = "Licença ativa"; return; }
            var tipo = (lic.type ?? "").ToLowerInvariant();
            // The type is matched by substring, case-insensitive, so values containing "free" or
            // "grat" count as free and "trial" or "teste" as trial.
            string nome = tipo.Contains("free") || tipo.Contains("grat") ? "Licença grátis"
                        : tipo.Contains("trial") || tipo.Contains("teste") ? "Licença de teste" : "Licença";
            if (lic.expires_at.HasValue)
            {
                // Rounded up: 0.2 days left gives 1 ("falta 1 dia"); an already passed time gives
                // 0 or less ("vence hoje"); more than 7 days shows the date.
                var dias = (int)Math.Ceiling((lic.expires_at.Value.ToLocalTime() - DateTime.Now).TotalDays);
                TextoLicenca.Text = dias <= 0 ? nome + " vence hoje"
                    : dias <= 7 ? (dias == 1 ? nome + " · falta 1 dia" : $"{nome} · faltam {dias} dias")
                    : $"{nome} · até {lic.expires_at.Value.ToLocalTime():dd/MM/yyyy}";
            }
            else TextoLicenca.Text = nome == "Licença" ? "Licença vitalícia" : nome;
        }

        async void Enviar_Click(object sender, RoutedEventArgs e)
        {
            // Ignora um segundo clique enquanto o envio está sendo preparado.
            if (preparandoEnvio) return;
            // Audio playback is stopped before the send is prepared.
            PararAudio();
            preparandoEnvio = true;
            // finally clears the flag even when sending throws; EnviarOuParar also clears it
            // earlier, once the sends have started.
            try { await EnviarOuParar(sender, e); }
            finally { preparandoEnvio = false; }
        }

        async System.Threading.Tasks.Task EnviarOuParar(object sender, RoutedEventArgs e)
        {
            // Botão "Parar envio"
            var andando = TelasEnviando();
            // The same button stops: if any frame is sending, this branch runs instead of a new
            // send.
            if (andando.Count > 0)
            {
                // Quem já recebeu antes de parar pode sair da lista.
                var jaForam = new HashSet<string>(andando.SelectMany(t => t.NumerosEnviados()).Select(Chave));
                foreach (var t in andando) await t.SendMessageProgressAsync();
                AtualizarEstado();
                var ficaram = numeros.Count(n => !jaForam.Contains(Chave(n)));
                // The trim offer appears only when some numbers were sent and some remain.
                // Example: 10 listed, 4 sent: "4 de 10", keeping 6.
                if (jaForam.Count > 0 && ficaram > 0 && Aviso.Show(this,
                        $"Envio parado: {numeros.Count - ficaram} de {numeros.Count} já receberam.\n\nDeixar na lista só os {ficaram} que faltam? Assim, quando enviar de novo, continua de onde parou.",
                        Title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    numeros.RemoveAll(n => jaForam.Contains(Chave(n)));
                    AtualizarNumeros();
                }
                return;
            }

            var robo = RoboAtual;
            var tela = TelaDeEnvio(robo);
            if (robo == null || tela == null) { Aviso.Show(this, "Crie um número primeiro (+ Novo número)."); return; }
            if (!Conectado(robo)) { Aviso.Show(this, "Conecte o WhatsApp deste número primeiro. Vou abrir a tela do WhatsApp."); Conectar_Click(sender, e); return; }
            // Text typed in the box but not yet added becomes a step, unless a step is being
            // edited.
            if (editando == null && !string.IsNullOrWhiteSpace(Mensagem.Text)) AdicionarTexto();
            if (etapas.Count == 0) { Aviso.Show(this, "Adicione pelo menos uma mensagem no passo 1."); return; }
            // A step still holding the "[escreva" placeholder in its text or caption blocks the
            // send.
            var incompleta = etapas.FirstOrDefault(x => (x.Texto ?? x.Legenda ?? "").Contains("[escreva"));
            if (incompleta != null) { Aviso.Show(this, $"A mensagem {incompleta.Numero} ainda tem um trecho [entre colchetes] para você completar. Clique no balão para editar."); return; }
            var contatos = Contatos();
            if (contatos.Count == 0) { Aviso.Show(this, "Adicione pelo menos um número válido no passo 2."); return; }

            if (PularConversados.IsChecked == true)
            {
                // As conversas vêm do WhatsApp aberto deste número.
                var navegador = Ferramentas(robo)?.getChromeWhatsApp()?.WebViewBrowser;
                if (navegador == null) { Aviso.Show(this, "O WhatsApp deste número ainda não abriu. Espere uns segundos e tente de novo."); return; }
                var conversas = await multibotzap.WhatsApp.Contacts.getChats(navegador);
                // Chats are keyed through Chave so they match list numbers written with or without
                // the extra digit.
                var jaConversaram = new HashSet<string>((conversas ?? new List<multibotzap.Model.ModelContacts>()).Select(c => Chave(c.number)));
                // Groups are never skipped by this filter.
                var novos = contatos.Where(n => EhGrupo(n) || !jaConversaram.Contains(Chave(n))).ToList();
                int pulados = contatos.Count - novos.Count;
                if (novos.Count == 0) { Aviso.Show(this, "Todos os números da lista já conversaram com você. Desligue \"Pular quem já conversou com você\" para enviar mesmo assim."); return; }
                if (pulados > 0 && Aviso.Show(this, $"{pulados} de {contatos.Count} já conversaram com você e vão ficar de fora.\n\nEnviar para os outros {novos.Count}?", Title, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes) return;
                contatos = novos;
            }

            DateTime? quando = QuandoAgendado();
            // A time that does not parse is reported before a time in the past.
            if (Agendar.IsChecked == true && LerHora(HoraAgendar.Text) == null) { Aviso.Show(this, "Digite a hora do agendamento assim: 16:30 (passo 3)."); return; }
            if (Agendar.IsChecked == true && (quando == null || quando <= DateTime.Now)) { Aviso.Show(this, "O horário do agendamento já passou. Escolha outro dia ou hora no passo 3 (ou desligue \"Agendar envio\")."); return; }

            // Com "Revezar", usa todos os números conectados.
            var robos = Revezar.IsChecked == true ? RobosConectados() : new List<zalnoto.Control.BotView>();
            // With rotation on, the current bot is put first if it was not among the connected
            // ones.
            if (!robos.Any(r => r.Id == robo.Id)) robos.Insert(0, robo);  // o número atual sempre envia
            if (Revezar.IsChecked != true) robos = new List<zalnoto.Control.BotView> { robo };

            // Divide a lista entre os números, um contato para cada por vez.
            var partes = robos.Select(_ => new List<string>()).ToList();
            // Round-robin split: 5 contacts over 2 bots gives bot 0 contacts 0, 2, 4 and bot 1
            // contacts 1, 3.
            for (int i = 0; i < contatos.Count; i++) partes[i % robos.Count].Add(contatos[i]);
            // The steps are built once and the same set is given to every bot.
            var etapasEnvio = ParaEnvio();

            var tarefas = new List<System.Threading.Tasks.Task>();
            for (int i = 0; i < robos.Count; i++)
            {
                // Bots with an empty share (more bots than contacts) get no send.
                if (partes[i].Count == 0) continue;
                var t = TelaDeEnvio(robos[i]);
                t.PrepararEnvio(partes[i].Select(n => new multibotzap.Control.Contact { Nome = nomes.TryGetValue(n, out var nm) ? nm : "", Número = n, Progresso = 0 }), etapasEnvio, (int)Ritmo.Value);
                t.Agendar(quando);
                // The share is added to the bot's daily count as the send starts, before any
                // message is delivered.
                RegistrarSaude(robos[i].Id, partes[i].Count);
                // Sends are started together and awaited together below.
                tarefas.Add(t.SendMessageProgressAsync());
            }
            AtualizarEstado();
            // Clears the flag before waiting, so the button can be clicked again to stop while
            // messages go out.
            preparandoEnvio = false;
            try { await System.Threading.Tasks.Task.WhenAll(tarefas); }
            catch (Exception ex) { App.Registrar(ex); }
            AtualizarEstado();
        }

        private void Conectar_Click(object sender, RoutedEventArgs e)
        {
            var robo = RoboAtual;
            MenuWhats.IsChecked = true;
            // Opens the connection screen and, if a bot is selected, selects its connection.
            if (robo != null) SelecionarConexao(robo.Id);
        }
}
