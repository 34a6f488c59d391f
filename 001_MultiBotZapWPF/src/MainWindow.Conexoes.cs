/*
 * Drives the connections screen, the send-status panel and the session history of the main window.
 * The WinForms browser tab control is moved into a panel in HostConexao with its tab strip pushed
 * out of view, and the connection list, built from ConstantsBot.botView, picks which browser tab
 * is shown. AtualizarEstado and AtualizarResumo rebuild the checks, button texts and summary from
 * etapas, numeros and the screens that are sending. RegistrarHistorico sorts each log line into a
 * newest-first list that the filters, counters, export and clear all work over. The flags
 * carregando and trabalhando stop re-entry and repeated restyling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Data;
using System.Windows.Threading;
using System.Text.RegularExpressions;
using System.IO;
using Microsoft.Win32;
using Forms = System.Windows.Forms;
using multibotzap.Control.sender;
using zalnoto.Constants;
using zalnoto.Control;
using zalnoto.Grafics;

namespace MultiBotZap.WPF {
    public partial class MainWindow : Window {
        /// <summary>
        /// A choice the user made with the button wins; with none, the browser is expanded while
        /// the list has zero or one connections.
        /// </summary>
        bool Ampliado => ampliadoEscolhido ?? ListaConexoes.Items.Count <= 1;

        /// <summary>
        /// Only the first call builds the panel and moves the tab control into it, so the control
        /// is re-parented once; later calls only refit, refresh and select.
        /// </summary>
        void MostrarConexao() {
            var abas = ConstantsFrames.browsersFrame.tabsBrowsers;
            if (quadroAbas == null) {
                quadroAbas = new Forms.Panel { Dock = Forms.DockStyle.Fill, BackColor = System.Drawing.Color.White };
                // Do formulário antigo pra cá: as abas saem do pai original e
                // passam a viver dentro deste quadro.
                abas.Parent?.Controls.Remove(abas);
                abas.Dock = Forms.DockStyle.None;
                quadroAbas.Controls.Add(abas);
                // Bounds escritos à mão não passam pelo layout do Forms: o redimensio-
                // namento é o que acompanha a janela quando a lista aparece/some.
                quadroAbas.Resize += (s, e) => EncaixarAbas();
                HostConexao.Child = quadroAbas;
                Retema.Aplicar(quadroAbas);
            }
            EncaixarAbas();
            AtualizarConexoes();
            // Falls back to the first bot in botView; with no bots nothing is selected.
            var atual = RoboAtual ?? (ConstantsBot.botView ?? new List<BotView>()).FirstOrDefault();
            if (atual != null) SelecionarConexao(atual.Id);
        }

        /// <summary>A aba do navegador sobe e passa do topo do quadro: o cabeçalho das
        /// abas some, e o web ocupa toda a largura e a altura do quadro.</summary>
        void EncaixarAbas() {
            var abas = ConstantsFrames.browsersFrame.tabsBrowsers;
            // Example: a header 20 px tall gives sob = 26, so the control starts 26 px above the
            // panel and is 30 px taller, and is 4 px wider on each side, which clips the header
            // and borders.
            int sob = abas.ItemSize.Height + 6;
            abas.SetBounds(-4, -sob, quadroAbas.ClientSize.Width + 8,
                           quadroAbas.ClientSize.Height + sob + 4);
        }

        void Recarregar_Click(object sender, RoutedEventArgs e) {
            Navegador(RoboAtual)?.Recarregar();
        }

        void Ampliar_Click(object sender, RoutedEventArgs e) {
            // Once clicked, the stored choice replaces the rule based on the item count for the
            // rest of the session.
            ampliadoEscolhido = !Ampliado;
            AplicarAmpliar();
        }

        void AplicarAmpliar() {
            bool ampliado = Ampliado;
            // The gap column and the margin are zeroed in both states; only the list column
            // switches between 0 and 220.
            ColunaLista.Width = new GridLength(ampliado ? 0 : 220);
            ColunaVao.Width = new GridLength(0);
            PainelLista.Visibility = ampliado ? Visibility.Collapsed : Visibility.Visible;
            TelaConexao.Margin = new Thickness(0);
            IconeAmpliar.Text = ampliado ? "\uE73F" : "\uE740";
            BotaoAmpliar.ToolTip = ampliado ? "Mostrar a lista" : "Ampliar o navegador";
        }

        /// <summary>
        /// Rebuilds one item per bot from botView, green when connected and grey otherwise, then
        /// refreshes the header, badge and steps banner for the selected item.
        /// </summary>
        void AtualizarConexoes() {
            if (ListaConexoes == null) return;
            var robos = ConstantsBot.botView ?? new List<BotView>();
            // The selected id is read before ItemsSource may be replaced, so the same connection
            // can be selected again afterwards.
            int? selecionado = (ListaConexoes.SelectedItem as ItemConexao)?.Id;
            var itens = robos.Select(r => {
                bool on = Conectado(r);
                return new ItemConexao {
                    Id = r.Id, Titulo = Rotulo(r),
                    Situacao = on ? "Conectado" : "Desconectado",
                    Cor = new SolidColorBrush(on ? Color.FromRgb(34, 197, 94) : Color.FromRgb(187, 194, 207))
                };
            }).ToList();
            // Só mexe na lista quando os itens mudaram de verdade.
            var atuais = ListaConexoes.ItemsSource as List<ItemConexao>;
            // Items are compared in order by Id, Situacao and Titulo; Cor follows Situacao, so it
            // needs no check of its own.
            bool mudou = atuais == null || atuais.Count != itens.Count
                || atuais.Zip(itens, (a, b) => a.Id != b.Id || a.Situacao != b.Situacao || a.Titulo != b.Titulo).Any(v => v);
            if (mudou) {
                // While carregando is set, ListaConexoes_SelectionChanged returns at once, so
                // restoring the selection does not open tabs or call back into this method.
                carregando = true;
                ListaConexoes.ItemsSource = itens;
                // Keeps the earlier selection if that id still exists, else takes the first item;
                // with an empty list the selection becomes null.
                ListaConexoes.SelectedItem = itens.FirstOrDefault(i => i.Id == selecionado) ?? itens.FirstOrDefault();
                carregando = false;
            }
            SemNumero.Visibility = itens.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
            // Faixa de passos: aparece enquanto a conexão escolhida não está aberta.
            var atual = ListaConexoes.SelectedItem as ItemConexao;
            // Connection state is read back from the Situacao text, so it must match the
            // "Conectado" string set above.
            bool aberta = atual?.Situacao == "Conectado";
            TituloConexao.Text = atual == null ? "Conectar o WhatsApp" : atual.Titulo;
            FaixaPassos.Visibility = aberta ? Visibility.Collapsed : Visibility.Visible;
            AplicarAmpliar();   // ampliado por padrão enquanto houver uma só conexão
            var telaAtual = (ConstantsBot.botView ?? new List<BotView>()).FirstOrDefault(b => b.Id == atual?.Id);
            string numero = Telefone(telaAtual?.NumeroWhats);
            // The phone is shown only when Telefone yields non-empty text that differs from the
            // title; if the label already is the number, "sessão ativa" is shown.
            TextoSeloConexao.Text = atual == null ? "Nenhuma conta criada"
                : aberta ? (numero.Length > 0 && numero != atual.Titulo ? "Conectado · " + numero : "Conectado · sessão ativa")
                : "Desconectado · siga os passos abaixo";
            TextoSeloConexao.Foreground = aberta ? (Brush)FindResource("Apagado")
                : new SolidColorBrush(Color.FromRgb(185, 28, 28));
            SeloConexao.Background = new SolidColorBrush(aberta ? Color.FromRgb(34, 197, 94) : Color.FromRgb(239, 68, 68));
        }

        /// <summary>
        /// Refreshes first so the item for this id is in the list; if the id is missing the
        /// selection stays, but its tab is still opened below.
        /// </summary>
        void SelecionarConexao(int id) {
            AtualizarConexoes();
            if (ListaConexoes.ItemsSource is List<ItemConexao> itens) {
                var escolha = itens.FirstOrDefault(i => i.Id == id);
                if (escolha != null) ListaConexoes.SelectedItem = escolha;
            }
            MostrarAba(id);
        }

        void MostrarAba(int id) {
            var abas = ConstantsFrames.browsersFrame.tabsBrowsers;
            // Browser tabs are found by a Name equal to the connection id as text.
            var aba = abas.TabPages.Cast<Forms.TabPage>().FirstOrDefault(a => a.Name == id.ToString());
            if (aba == null) {                // aba nova: abre o navegador dela
                try {
                    // A failure here is only logged; the second lookup then finds nothing and the
                    // selected tab stays as it was.
                    ConstantsFrames.browsersFrame.addNewBrowserFunction($"Número {id}", id);
                }
                catch (Exception ex) { App.Registrar(ex); }
                aba = abas.TabPages.Cast<Forms.TabPage>().FirstOrDefault(a => a.Name == id.ToString());
            }
            if (aba != null) abas.SelectedTab = aba;
        }

        /// <summary>
        /// Skips changes raised while AtualizarConexoes rebuilds the list, and an empty selection.
        /// </summary>
        void ListaConexoes_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (carregando || !(ListaConexoes.SelectedItem is ItemConexao escolhido)) return;
            MostrarAba(escolhido.Id);
            // Keeps the robot combo in step by matching the BotView stored in each item's Tag.
            foreach (ComboBoxItem item in ListaRobos.Items)
                if ((item.Tag as BotView)?.Id == escolhido.Id) { ListaRobos.SelectedItem = item; break; }
            AtualizarConexoes();
        }

        /// <summary>
        /// Builds the counts, time estimate, send button text and summary sentence from numeros,
        /// etapas and the Ritmo, Agendar and Revezar controls.
        /// </summary>
        void AtualizarResumo() {
            if (TextoResumo == null) return; // chamado pelo seletor de ritmo antes de a tela existir
            int n = numeros.Count;
            int grupos = numeros.Count(EhGrupo);
            int pessoas = n - grupos;
            // "4 contatos e 1 grupo": o plural casa com o número.
            string Destinos() {
                if (pessoas > 0 && grupos > 0)
                    return $"{pessoas} contato{(pessoas == 1 ? "" : "s")} e {grupos} grupo{(grupos == 1 ? "" : "s")}";
                if (grupos <= 0) return $"{n} contato{(n == 1 ? "" : "s")}";
                return $"{grupos} grupo{(grupos == 1 ? "" : "s")}";
            }
            ContagemContatos.Text = n == 0 ? "" : Destinos();
            int segundos = (int)Ritmo.Value;
            // Example: 25 numbers at 10 s give 250 s, 4.17 minutes, shown as 5; a short list still
            // shows at least 1 min.
            int minutos = Math.Max(1, (int)Math.Ceiling(n * segundos / 60.0));
            Total.Text = n == 0 ? "" : $"≈ {minutos} min no total";

            // "Agendar" ligado troca o envio imediato por hora marcada: enquanto o
            // seletor não escolhe nada, o botão continua dizendo Enviar.
            DateTime? agenda = Agendar?.IsChecked == true ? QuandoAgendado() : null;
            TextoEnviar.Text = n == 0 ? "Enviar"
                : agenda.HasValue ? $"Agendar para {Destinos()}" : $"Enviar para {Destinos()}";
            int passos = etapas.Count;
            string oQueVaiMandar = passos <= 1 ? "a mensagem" : $"as {passos} mensagens, nesta ordem,";
            // With rotation, each number gets the list size divided by the connected count,
            // rounded up: 10 numbers over 3 give 4 each.
            int revezar = Revezar.IsChecked == true ? Math.Max(1, RobosConectados().Count) : 1;
            // The start day reads "hoje" or "amanhã" when it is today or tomorrow, else a dd/MM
            // date.
            TextoResumo.Text = n == 0 || passos == 0 ? "Escolha o que quer fazer, monte a mensagem e adicione os números."
                : $"Vai enviar {oQueVaiMandar} para {Destinos()}, um a cada {segundos} s" + (revezar > 1 ? $", revezando {revezar} números (≈{(n + revezar - 1) / revezar} cada)." : ".")
                + (agenda.HasValue ? $" Começa {(agenda.Value.Date == DateTime.Today ? "hoje" : agenda.Value.Date == DateTime.Today.AddDays(1) ? "amanhã" : agenda.Value.ToString("dd/MM"))} às {agenda:HH:mm}." : "");
            int conectados = RobosConectados().Count;
            TextoRevezar.Text = conectados > 1
                ? $"Divide a lista entre os {conectados} números conectados: cada um envia menos e corre menos risco."
                : "Conecte mais de um número (tela WhatsApp) para dividir a lista entre eles.";
        }

        static void Marcar(Icone icone, bool ok) {
            icone.Text = ok ? "\uE73E" : "\uE711";
            icone.Foreground = new SolidColorBrush(ok ? Color.FromRgb(22, 163, 74) : Color.FromRgb(187, 194, 207));
        }

        void MostrarTrabalhando(bool ligado) {
            // Returns when the state is unchanged, so repeated calls with the same value do not
            // restyle the panel.
            if (Girando == null || ligado == trabalhando) return; // na carga ainda não há os elementos
            trabalhando = ligado;
            // A barra de baixo acompanha o giro.
            Girando.Visibility = BarraTrabalho.Visibility = ligado ? Visibility.Visible : Visibility.Collapsed;
            PainelAgora.Background = ligado ? (Brush)new BrushConverter().ConvertFromString("#FFF4EC") : Brushes.Transparent;
            PainelAgora.Padding = ligado ? new Thickness(10, 8, 10, 9) : new Thickness(0);
            TextoAgora.Foreground = ligado ? (Brush)FindResource("Tinta") : (Brush)FindResource("Apagado");
            TextoAgora.FontWeight = ligado ? FontWeights.SemiBold : FontWeights.Normal;
        }

        void TrocarAgora(string texto) {
            // Same text returns early, so the fade plays only when the step really changes.
            if (TextoAgora.Text == texto) return; // mesma frase: nada a trocar
            TextoAgora.Text = texto;
            // Troca de passo em fade: a frase não pula como se tivesse travado.
            TextoAgora.BeginAnimation(OpacityProperty, new DoubleAnimation(0.25, 1, TimeSpan.FromMilliseconds(260)));
        }

        /// <summary>
        /// Refreshes the sending indicator, keep-awake, connection line, the three step checks and
        /// the send button from the current robot and the screens that are sending.
        /// </summary>
        void AtualizarEstado() {
            MostrarTrabalhando(TelasEnviando().Count > 0);
            VigiaRepouso.ManterAcordado(TelasEnviando().Count > 0); // impede o Windows de pôr o PC para dormir durante o envio

            if (AoVivo != null) AoVivo.Visibility = TelasEnviando().Count > 0 ? Visibility.Visible : Visibility.Collapsed;

            var robo = RoboAtual;
            bool ok = Conectado(robo);
            PontoConexao.Fill = new SolidColorBrush(ok ? Color.FromRgb(74, 222, 128) : Color.FromRgb(255, 143, 163));
            TextoConexao.Text = ok ? "WhatsApp conectado" : "WhatsApp desconectado";
            BotaoConectar.Content = ok ? "Abrir WhatsApp" : "Conectar";

            Marcar(Check1, ok);
            Marcar(Check2, etapas.Count > 0);
            Marcar(Check3, numeros.Count > 0);

            var telas = TelasEnviando();
            bool enviando = telas.Count > 0;
            if (enviando) {
                // While sending, the button offers to stop; when idle, AtualizarResumo rewrites it
                // with the send text.
                TextoEnviar.Text = telas.Count > 1 ? $"Parar envio ({telas.Count} números)" : "Parar envio";
                IconeEnviar.Text = "\uE71A";
            } else {
                IconeEnviar.Text = "\uE724";
                AtualizarResumo();
            }

            // Takes the start time of the first sending screen whose schedule lies in the future
            // and that has sent nothing yet.
            DateTime? agendadoPara = telas.Where(t => t.AgendadoPara > DateTime.Now && t.Enviados == 0).Select(t => t.AgendadoPara).FirstOrDefault();
            if (enviando && agendadoPara != null) TextoEnviar.Text = "Cancelar agendamento";
            // Order of texts: no robot, then a pending schedule, then sent and total summed over
            // all sending screens, then idle. Set directly, without TrocarAgora's fade.
            TextoAgora.Text = robo == null ? "Nenhum número ainda"
                : agendadoPara != null ? $"Agendado · começa {(((DateTime)agendadoPara).Date == DateTime.Today ? "hoje" : ((DateTime)agendadoPara).Date == DateTime.Today.AddDays(1) ? "amanhã" : ((DateTime)agendadoPara).ToString("dd/MM"))} às {agendadoPara:HH:mm}"
                : enviando ? $"Enviando · {telas.Sum(t => t.Enviados)} de {telas.Sum(t => t.TotalContatos)}"
                : ok ? "Agora: parado · pronto para enviar" : "Agora: parado · conecte o WhatsApp";

            AtualizarSaude();
        }

        // =================== Histórico completo ===================
        void RegistrarHistorico(string texto, string tipoClassico) {
            // Null or blank lines are dropped without a record.
            texto = (texto ?? "").Trim();
            if (texto.Length == 0) return;
            string robo = "";
            // A leading bracket tag ending in digits names the robot: "[Robô 3] = Mensagem
            // enviada" gives id 3 and text "Mensagem enviada"; digits too large for int give the
            // label "Número".
            var m = Regex.Match(texto, @"^\[[^\]]*?(\d+)\s*\]\s*=?\s*(.*)$", RegexOptions.Singleline);
            if (m.Success) { robo = int.TryParse(m.Groups[1].Value, out int id) ? Rotulo(id) : "Número"; texto = m.Groups[2].Value; }

            // O tipo vem do tipo clássico do registro ou, sem ele, das palavras do texto.
            string baixo = texto.ToLowerInvariant();
            // Checks run in order passo, erro, aviso, ok, so "erro: não enviada" is an error even
            // though it contains "enviad".
            string tipo = tipoClassico == "Passo" ? "passo"
                : (tipoClassico == "Error" || texto.Contains("❌") || baixo.Contains("erro") || baixo.Contains("falh") || baixo.Contains("fail")) ? "erro"
                : (tipoClassico == "Warning" || texto.Contains("⚠") || baixo.Contains("aviso") || baixo.Contains("aguard")) ? "aviso"
                : (tipoClassico == "Success" || texto.Contains("✅") || texto.Contains("✔")
                   || baixo.Contains("sucesso") || baixo.Contains("enviad") || baixo.Contains("realiz")
                   || baixo.Contains("curti") || baixo.Contains("seguiu") || baixo.Contains("comentou") || baixo.Contains("ativou")) ? "ok" : "info";
            // Os emojis e sinais no começo repetem a etiqueta colorida ao lado: saem daqui.
            texto = Regex.Replace(texto, @"^[^\p{L}\p{N}'""(]+", "").Trim();

            // Newest goes first; past 5000 items the oldest are removed from the end.
            historico.Insert(0, new ItemHistorico { Hora = DateTime.Now, Robo = robo, Texto = texto, Tipo = tipo });
            while (historico.Count > 5000) historico.RemoveAt(historico.Count - 1);
            AtualizarContadores();
        }

        /// <summary>
        /// The checked filters combine, so checking Ok and Passos together hides every item. The
        /// search ignores case and looks in the text and robot label.
        /// </summary>
        bool PassaNoFiltro(ItemHistorico i) {
            if (FiltroOk?.IsChecked == true && i.Tipo != "ok") return false;
            if (FiltroPassos?.IsChecked == true && i.Tipo != "passo") return false;
            if (FiltroErro?.IsChecked == true && i.Tipo != "erro" && i.Tipo != "aviso") return false;
            var busca = (BuscaHistorico?.Text ?? "").Trim();
            return busca.Length == 0 || (i.Texto + " " + i.Robo).IndexOf(busca, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        void FiltrarHistorico() {
            if (ListaHistorico == null) return;                 // ainda na carga da janela
            // Refreshing the default view runs its filtering again, so the empty-state check in
            // AtualizarContadores sees the current result.
            CollectionViewSource.GetDefaultView(historico).Refresh();
            AtualizarContadores();
        }

        void AtualizarContadores() {
            HistTotal.Text = historico.Count.ToString();
            HistPassos.Text = historico.Count(i => i.Tipo == "passo").ToString();
            HistOk.Text = historico.Count(i => i.Tipo == "ok").ToString();
            HistErro.Text = historico.Count(i => i.Tipo == "erro" || i.Tipo == "aviso").ToString();
            // Counts only items left visible in the view, which lets the empty message tell "no
            // history" from "nothing matches".
            bool algum = CollectionViewSource.GetDefaultView(historico).Cast<object>().Any();
            HistoricoVazio.Visibility = algum ? Visibility.Collapsed : Visibility.Visible;
            TextoVazio.Text = historico.Count == 0 ? "Nada por aqui ainda" : "Nada encontrado";
            DicaVazio.Text = historico.Count == 0 ? "Quando o robô começar, cada ação aparece aqui na hora." : "Tente outra busca ou outro filtro.";
        }

        void FiltroHistorico_Changed(object sender, RoutedEventArgs e) { FiltrarHistorico(); }
        void BuscaHistorico_TextChanged(object sender, TextChangedEventArgs e) { FiltrarHistorico(); }

        void ExportarHistorico_Click(object sender, RoutedEventArgs e) {
            if (historico.Count == 0) { Aviso.Show(this, "O histórico está vazio.", Title); return; }
            var dialogo = new SaveFileDialog {
                Filter = "Planilha (*.csv)|*.csv|Texto (*.txt)|*.txt",
                FileName = "historico-" + DateTime.Now.ToString("yyyy-MM-dd-HHmm")
            };
            if (dialogo.ShowDialog(this) != true) return;
            // Semicolon-separated with a header row; Reverse writes oldest first. "passo" entries
            // are labelled Info, and only the text is quoted, with inner quotes doubled.
            var linhas = new List<string> { "Data;Número;Resultado;Texto" };
            linhas.AddRange(historico.Reverse().Select(i => string.Join(";",
                i.Hora.ToString("dd/MM/yyyy HH:mm:ss"),
                i.Robo,
                i.Tipo == "ok" ? "Deu certo" : i.Tipo == "erro" ? "Erro" : i.Tipo == "aviso" ? "Aviso" : "Info",
                "\"" + i.Texto.Replace("\"", "\"\"") + "\"")));
            // The UTF-8 byte order mark lets spreadsheet programs read the accents correctly.
            File.WriteAllLines(dialogo.FileName, linhas, new System.Text.UTF8Encoding(true));
        }

        void LimparHistorico_Click(object sender, RoutedEventArgs e) {
            if (historico.Count == 0) return;
            if (Aviso.Show(this, "Apagar todo o histórico desta sessão?", Title, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes) return;
            historico.Clear();
            // Clears the log frame as well, so both views start empty.
            ConstantsFrames.logsFrame.LimparTudo();
            FiltrarHistorico();
        }

        // ------------ aba Robôs ------------
        /// <summary>Robô mostrado na tela Robôs: a escolha do usuário, ou o primeiro disponível.</summary>
        BotView RoboDaTela => ConstantsBot.botView?.FirstOrDefault(r => r.Id == roboEscolhido)
                              ?? ConstantsBot.botView?.FirstOrDefault();

        /// <summary>
        /// On the first visit the screen starts on the send robot; after that the user's choice is
        /// kept.
        /// </summary>
        void MostrarRobo() {
            if (!roboEscolhido.HasValue) roboEscolhido = RoboAtual?.Id; // começa pelo robô do envio
            AtualizarRobo(true);
        }
    }
}
