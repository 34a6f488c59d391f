/*
 * Serves as the main window: it hosts an older WinForms screen inside the WPF layout, switches
 * between screens from the side menu, and lists the robots (BotView) in a combo box. It also
 * builds the outgoing message as an ordered list of steps from typed text, chosen or dropped
 * files, recorded audio and saved templates. A one-second timer refreshes robot labels, the
 * overall state and whichever screen is visible. Log and progress events from elsewhere are
 * marshalled onto the UI thread into a filterable history. The carregando flag stays set while the
 * robot combo is rebuilt or re-selected, so those programmatic changes don't run AtualizarEstado.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Threading;
using LicenseValidate;
using Microsoft.Win32;
using multibotzap.Control.sender;
using Newtonsoft.Json;
using zalnoto.Constants;
using zalnoto.Control;

namespace MultiBotZap.WPF
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Drives the periodic refresh in the constructor; one tick per second keeps the robot
        /// labels and connection state current without any explicit notification.
        /// </summary>
        private readonly DispatcherTimer relogio = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
        /// <summary>
        /// Ordered message steps shown in ListaEtapas; the order here is the order the steps are
        /// listed, and every add, remove or clear raises EtapasMudaram.
        /// </summary>
        private readonly ObservableCollection<Etapa> etapas = new ObservableCollection<Etapa>();
        private readonly List<string> numeros = new List<string>();
        private readonly Dictionary<string, string> nomes = new Dictionary<string, string>();
        private readonly ObservableCollection<ItemHistorico> historico = new ObservableCollection<ItemHistorico>();

        private Etapa editando;
        private bool editandoLegenda;
        private bool carregando;

        private readonly DispatcherTimer relogioAudio = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(50) };
        private System.Windows.Media.MediaPlayer tocador;
        private Etapa tocandoAgora;
        private double? pularPara;

        /// <summary>
        /// Fixed instruction text that asks for a JSON-only reply holding 1 to 4 messages, a
        /// per-contact delay of 15 to 40 seconds and a tip; code that reads the reply must expect
        /// exactly that shape.
        /// </summary>
        private const string SistemaIa =
            "Você monta mensagens de WhatsApp em português do Brasil para uma pequena " +
            "empresa enviar aos próprios contatos.\n" +
            "Responda SOMENTE com um JSON, sem texto fora dele, no formato:\n" +
            "{\"mensagens\": [\"texto 1\", \"texto 2\"], \"segundos_entre_contatos\": 25, \"dica\": \"uma frase curta\"}\n" +
            "Regras: 1 a 4 mensagens curtas e naturais (cada uma vira um balão, enviadas nessa ordem); " +
            "use [[Nome]] onde entra o nome do contato; se faltar uma informação que só o dono sabe " +
            "(preço, data, link), escreva [escreva …] para ele completar; termine com um convite para " +
            "responder e, se for divulgação, 'Se não quiser mais receber, responda SAIR.'; nada de " +
            "promessas enganosas, nada de spam; segundos_entre_contatos entre 15 e 40 (mais alto = mais seguro).";

        private bool montandoAgenda;

        private Dictionary<int, Saude> saude;
        private bool carregandoSaude;

        private int passoGuia;

        private bool preparandoEnvio;

        private System.Windows.Forms.Panel quadroAbas;
        private bool? ampliadoEscolhido;

        private bool trabalhando;
        private int? roboEscolhido;
        private System.Drawing.Image fotoMostrada;
        /// <summary>
        /// Starts at -1, which matches no robot id, so the first comparison always counts as a
        /// change.
        /// </summary>
        private int roboDaFoto = -1;
        private bool lendoCfg;
        private bool carregandoContatos;
        /// <summary>
        /// Starts at -1 so that a real count of 0 still registers as a change.
        /// </summary>
        private int contagemPessoas = -1;

        public MainWindow()
        {
            InitializeComponent();
            // Binding the collection itself (not a copy) means later Add/Clear calls on etapas
            // show up in the list directly.
            ListaEtapas.ItemsSource = etapas;
            etapas.CollectionChanged += (s, e) => EtapasMudaram();
            ListaHistorico.ItemsSource = historico;
            // The filter sits on the default view, which is what ListaHistorico displays because
            // its ItemsSource is the collection; the predicate is evaluated again only when that
            // view is refreshed.
            CollectionViewSource.GetDefaultView(historico).Filter = o => PassaNoFiltro((ItemHistorico)o);
            // These events can be raised off the UI thread, so each entry is queued with
            // BeginInvoke rather than written to the ObservableCollection directly.
            zalnoto.Control.Logs.Registrado += (texto, tipo) =>
                Dispatcher.BeginInvoke(new Action(() => RegistrarHistorico(texto, tipo)));
            MultiBotZap.WPF.Passos.Passo += texto =>
                Dispatcher.BeginInvoke(new Action(() => RegistrarHistorico(texto, "Passo")));
            MaxHeight = SystemParameters.WorkArea.Height + 12;
            // The classic screen is hosted before the robots are loaded, and Ritmo_ValueChanged is
            // called with null sender and args to run its handler once at startup, so that handler
            // must tolerate nulls.
            HospedarTelaClassica();
            CarregarRobos();
            Ritmo_ValueChanged(null, null);
            // Only the screen that is currently visible is refreshed on each tick, which keeps
            // hidden screens from doing per-second work.
            relogio.Tick += (s, e) =>
            {
                AtualizarNomesRobos();
                AtualizarEstado();
                if (TelaConexao.Visibility == Visibility.Visible)
                    AtualizarConexoes();
                if (TelaContatos.Visibility == Visibility.Visible)
                    AtualizarContatos(false);
                if (TelaRobo.Visibility == Visibility.Visible)
                    AtualizarRobo(false);
            };
            relogio.Start();
            AtualizarEstado();
            // ApplicationIdle priority delays the first-run guide until layout and rendering have
            // finished, so it can measure the controls it points at.
            ContentRendered += (s, e) =>
                Dispatcher.BeginInvoke(new Action(AbrirGuiaNaPrimeiraVez), DispatcherPriority.ApplicationIdle);
            SizeChanged += (s, e) =>
            {
                if (Guia.Visibility == Visibility.Visible)
                    MostrarPassoGuia();
            };
            // The update check waits 8 seconds after first render and then polls every 3 seconds
            // while the guide is open, so the check never interrupts the guide.
            ContentRendered += async (s, e) =>
            {
                await Task.Delay(8000);
                while (Guia.Visibility == Visibility.Visible)
                    await Task.Delay(3000);
                await Atualizador.Procurar(this, true);
            };
            Closing += (s, e) => App.Saida("MainWindow.Closing");
            // SourceInitialized is the first point at which the window has a native handle, which
            // is why VigiaRepouso is attached here and not in the constructor.
            SourceInitialized += (s, e) => VigiaRepouso.Ligar(this);
            MostrarLicenca();
            VigiaRepouso.Mudou += dormindo =>
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    RegistrarHistorico(dormindo ? "PC suspenso: o robô está aguardando" : "PC voltou: continuando de onde parou", "Passo");
                    // The status line is changed only when at least one send screen is sending;
                    // the history entry is written in every case.
                    if (TelasEnviando().Count > 0)
                        TrocarAgora(dormindo ? "PC em repouso: o envio continua quando você voltar…" : "PC voltou: continuando o envio");
                }));
            // Closed runs after Closing has gone through: the timer stops first so no tick touches
            // controls during shutdown, then audio stops and the frames are shut down.
            Closed += (s, e) =>
            {
                relogio.Stop();
                PararAudio();
                ConstantsFrames.Encerrar();
            };
        }

        private void Minimizar_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        private void Maximizar_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized;
        }

        private void Fechar_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void HospedarTelaClassica()
        {
            // The WinForms form becomes a borderless child control, and its contentPanel is moved
            // out of its current parent into a new fill-docked panel that becomes the
            // WindowsFormsHost child.
            var principal = ConstantsFrames.main;
            principal.TopLevel = false;
            principal.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            var conteudo = principal.contentPanel;
            conteudo.Parent?.Controls.Remove(conteudo);
            conteudo.Dock = System.Windows.Forms.DockStyle.Fill;
            var quadro = new System.Windows.Forms.Panel
            {
                Dock = System.Windows.Forms.DockStyle.Fill,
                BackColor = System.Drawing.Color.FromArgb(244, 245, 248)
            };
            quadro.Controls.Add(conteudo);
            quadro.Controls.Add(principal);
            Host.Child = quadro;
            // Retema.Aplicar runs on the hosting panel, so its styling reaches both the moved
            // content panel and the form.
            Retema.Aplicar(quadro);
            // Show followed by Hide makes the form go through its first show (creating its handle
            // and raising Load) without leaving it visible.
            principal.Show();
            principal.Hide();
        }

        private void Menu_Checked(object sender, RoutedEventArgs e)
        {
            // The handler can fire while InitializeComponent is still running, before the named
            // screens are assigned; returning early then avoids null references.
            if (TelaEnviar == null)
                return;
            // Leaving the send screen stops any step preview that is playing and closes the guide,
            // which only applies to the send screen.
            if (sender != MenuEnviar)
                PararAudio();
            if (sender != MenuEnviar && Guia.Visibility == Visibility.Visible)
                Guia.Visibility = Visibility.Collapsed;

            bool enviar = sender == MenuEnviar;
            bool whats = sender == MenuWhats;
            bool hist = sender == MenuHistorico;
            bool contatos = sender == MenuContatos;
            TelaContatos.Visibility = contatos ? Visibility.Visible : Visibility.Collapsed;
            bool config = sender == MenuConfig;
            TelaConfig.Visibility = config ? Visibility.Visible : Visibility.Collapsed;
            bool robo = sender == MenuRobo;
            TelaRobo.Visibility = robo ? Visibility.Visible : Visibility.Collapsed;
            TelaEnviar.Visibility = enviar ? Visibility.Visible : Visibility.Collapsed;
            TelaConexao.Visibility = whats ? Visibility.Visible : Visibility.Collapsed;
            TelaHistorico.Visibility = hist ? Visibility.Visible : Visibility.Collapsed;
            // Exactly one screen is visible: the classic screen appears only when the checked item
            // is none of the six known menu entries.
            TelaClassica.Visibility = enviar | whats | hist | robo | config | contatos ? Visibility.Collapsed : Visibility.Visible;

            if (enviar) { CarregarRobos(); return; }
            if (whats) { MostrarConexao(); return; }
            if (hist) { FiltrarHistorico(); return; }
            if (contatos) { MostrarContatos(); return; }
            if (config) { MostrarConfig(); return; }
            if (robo) { MostrarRobo(); return; }
        }

        /// <summary>
        /// Null when nothing is selected or the selected item carries no BotView in its Tag.
        /// </summary>
        private BotView RoboAtual => (ListaRobos.SelectedItem as ComboBoxItem)?.Tag as BotView;

        private void CarregarRobos()
        {
            // The current selection is remembered by Id rather than by index, so it survives the
            // combo being rebuilt from a list whose order may have changed.
            int? atual = RoboAtual?.Id;
            var robos = ConstantsBot.botView ?? new List<BotView>();
            // Clearing and refilling the combo would otherwise raise SelectionChanged and run
            // AtualizarEstado for each intermediate state.
            carregando = true;
            ListaRobos.Items.Clear();
            foreach (var robo in robos)
                ListaRobos.Items.Add(new ComboBoxItem { Content = Rotulo(robo), Tag = robo });
            carregando = false;
            // Example: if the robot with Id 7 now sits at position 2, index 2 is selected; if it
            // is gone, or there was no selection (the Id comparison against null fails), FindIndex
            // gives -1 and Math.Max turns that into 0; an empty list gives -1. This selection runs
            // after carregando is cleared, so it does trigger AtualizarEstado.
            int indice = robos.FindIndex(r => r.Id == atual);
            ListaRobos.SelectedIndex = robos.Count == 0 ? -1 : Math.Max(0, indice);
            AtualizarResumo();
        }

        private void AtualizarNomesRobos()
        {
            foreach (ComboBoxItem item in ListaRobos.Items)
            {
                string rotulo = Rotulo(item.Tag as BotView);
                // Labels that have not changed are skipped, so a normal tick touches nothing.
                if (Equals(item.Content as string, rotulo))
                    continue;
                item.Content = rotulo;
                // Setting SelectedIndex to -1 and back re-applies the selection so the closed
                // combo shows the new label; carregando keeps this toggle from running
                // AtualizarEstado.
                if (item.IsSelected)
                {
                    carregando = true;
                    int indice = ListaRobos.SelectedIndex;
                    ListaRobos.SelectedIndex = -1;
                    ListaRobos.SelectedIndex = indice;
                    carregando = false;
                }
            }
        }

        private void NovoRobo_Click(object sender, RoutedEventArgs e)
        {
            ConstantsFrames.botsFrame.addNewBotFunction();
            CarregarRobos();
            // The last entry is treated as the robot just added.
            ListaRobos.SelectedIndex = ListaRobos.Items.Count - 1;
        }

        private void ListaRobos_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!carregando)
                AtualizarEstado();
        }

        private static System.Windows.Forms.Control NaAba(System.Windows.Forms.TabControl.TabPageCollection abas, int id)
        {
            if (abas == null)
                return null;
            // Tab pages are matched by a Name equal to the robot id as text; null when the
            // collection is null or no page matches.
            return abas.Cast<System.Windows.Forms.TabPage>().FirstOrDefault(p => p.Name == id.ToString());
        }

        /// <summary>
        /// Returns the first BrowserControl on the robot's tab, or null when the robot, its tab or
        /// the control is missing.
        /// </summary>
        private BrowserControl Navegador(BotView robo)
        {
            if (robo == null)
                return null;
            var aba = NaAba(ConstantsBrowser.tabPages, robo.Id);
            if (aba == null)
                return null;
            return aba.Controls.OfType<BrowserControl>().FirstOrDefault();
        }

        private SDControlFrame TelaDeEnvio(BotView robo)
        {
            return Ferramentas(robo)?.senderControlFrame;
        }

        /// <summary>
        /// Label precedence: trimmed WhatsApp name, then the formatted phone number, then "Número
        /// N" from the robot's 1-based position in ConstantsBot.botView, and plain "Número" when
        /// the robot is not in that list.
        /// </summary>
        internal static string Rotulo(BotView r)
        {
            if (r == null)
                return "";
            string nome = (r.NomeWhats ?? "").Trim();
            if (nome.Length > 0)
                return nome;
            string telefone = Telefone(r.NumeroWhats);
            if (telefone.Length > 0)
                return telefone;
            int posicao = (ConstantsBot.botView ?? new List<BotView>()).IndexOf(r);
            if (posicao < 0)
                return "Número";
            return string.Format("Número {0}", posicao + 1);
        }

        internal static string Rotulo(int id)
        {
            var robo = (ConstantsBot.botView ?? new List<BotView>()).FirstOrDefault(b => b.Id == id);
            return robo != null ? Rotulo(robo) : "Número";
        }

        /// <summary>
        /// Only digits are kept. A Brazilian number with 12 or 13 digits is split after the country
        /// and area codes: "5511912345678" becomes resto "912345678" and "+55 11 91234-5678", and
        /// "551112345678" becomes "+55 11 1234-5678". Fewer than 8 digits gives "", and anything
        /// else gives "+" followed by the digits.
        /// </summary>
        internal static string Telefone(string numero)
        {
            string digitos = new string((numero ?? "").Where(char.IsDigit).ToArray());
            if (digitos.StartsWith("55") && (digitos.Length == 12 || digitos.Length == 13))
            {
                string resto = digitos.Substring(4);
                return "+55 " + digitos.Substring(2, 2) + " " + resto.Substring(0, resto.Length - 4) + "-" + resto.Substring(resto.Length - 4);
            }
            if (digitos.Length < 8)
                return "";
            return "+" + digitos;
        }

        private bool Conectado(BotView robo)
        {
            var navegador = Navegador(robo);
            // Both flags on the browser control must be true for a robot to count as connected.
            return navegador != null && navegador.wpconnection && navegador.stateconnection;
        }

        private void Texto_Click(object sender, RoutedEventArgs e)
        {
            Mensagem.Focus();
        }

        private void Foto_Click(object sender, RoutedEventArgs e)
        {
            Escolher("Fotos|*.jpg;*.jpeg;*.png;*.gif;*.bmp;*.webp");
        }

        private void Video_Click(object sender, RoutedEventArgs e)
        {
            Escolher("Vídeos|*.mp4;*.mov;*.avi;*.mkv;*.3gp;*.webm");
        }

        private void Audio_Click(object sender, RoutedEventArgs e)
        {
            // Two candidate placements, both centred horizontally on the button: above it with 8
            // px overlap, then below it with 8 px overlap. WPF uses the first one that fits on
            // screen.
            MenuAudio.CustomPopupPlacementCallback = (cartao, alvo, desloc) => new[]
            {
                new CustomPopupPlacement(new Point(Math.Round((alvo.Width - cartao.Width) / 2), Math.Round(-cartao.Height + 8)), PopupPrimaryAxis.Horizontal),
                new CustomPopupPlacement(new Point(Math.Round((alvo.Width - cartao.Width) / 2), Math.Round(alvo.Height - 8)), PopupPrimaryAxis.Horizontal)
            };
            MenuAudio.IsOpen = true;
        }

        private void AudioGravar_Click(object sender, RoutedEventArgs e)
        {
            MenuAudio.IsOpen = false;
            var janela = new JanelaGravar { Owner = this };
            // A step is added only when the dialog returns true and actually produced a file.
            if (janela.ShowDialog() == true && janela.Arquivo != null)
                AdicionarArquivo(janela.Arquivo);
        }

        private void AudioArquivo_Click(object sender, RoutedEventArgs e)
        {
            MenuAudio.IsOpen = false;
            Escolher("Áudios|*.mp3;*.ogg;*.opus;*.wav;*.m4a;*.aac");
        }

        private void Modelos_Click(object sender, RoutedEventArgs e)
        {
            // The current steps are passed to the dialog as plain ItemModelo copies, without
            // thumbnails or durations.
            var atuais = etapas.Select(x => new ItemModelo { Tipo = x.Tipo, Texto = x.Texto, Arquivo = x.Arquivo, Legenda = x.Legenda }).ToList();
            var janela = new JanelaModelos(atuais) { Owner = this };
            if (janela.ShowDialog() != true || janela.Escolhido == null)
                return;
            ModeloEnvio modelo = janela.Escolhido;
            // Confirmation is asked only when steps already exist, because choosing a template
            // replaces them rather than appending to them.
            if (etapas.Count > 0 &&
                Aviso.Show(this, "Trocar a mensagem que está montada pelo modelo \"" + modelo.Nome + "\"?", Title, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                return;
            // Audio is stopped before clearing, because the step being played may be removed.
            PararAudio();
            etapas.Clear();
            int faltando = 0;
            foreach (var item in modelo.Itens)
            {
                if (item.Tipo == "texto")
                {
                    // Blank text items are dropped without being counted as missing.
                    if (!string.IsNullOrWhiteSpace(item.Texto))
                        etapas.Add(new Etapa { Tipo = "texto", Visual = "texto", Texto = item.Texto });
                }
                else if (string.IsNullOrEmpty(item.Arquivo) || !File.Exists(item.Arquivo))
                {
                    faltando++;
                }
                else
                {
                    // AdicionarArquivo can add nothing (for example if the file disappears between
                    // the two checks), so the caption is applied only when the count grew.
                    // Example: a template with three file items where one was deleted yields two
                    // steps and the message "1 arquivo(s)".
                    int antes = etapas.Count;
                    AdicionarArquivo(item.Arquivo);
                    if (etapas.Count > antes && !string.IsNullOrWhiteSpace(item.Legenda))
                        etapas[etapas.Count - 1].Legenda = item.Legenda;
                }
            }
            if (faltando > 0)
                Aviso.Show(this, string.Format("{0} arquivo(s) deste modelo não estão mais no computador e ficaram de fora.", faltando), Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }

        private void Documento_Click(object sender, RoutedEventArgs e)
        {
            Escolher("Documentos|*.pdf;*.doc;*.docx;*.xls;*.xlsx;*.ppt;*.pptx;*.txt;*.csv;*.zip;*.rar|Todos os arquivos|*.*");
        }

        private void Escolher(string filtro)
        {
            var dialogo = new OpenFileDialog { Filter = filtro, Multiselect = true, Title = "Escolha o arquivo" };
            if (dialogo.ShowDialog(this) != true)
                return;
            // With Multiselect on, every chosen file becomes its own step, in the order the dialog
            // returns them.
            foreach (string arquivo in dialogo.FileNames)
                AdicionarArquivo(arquivo);
        }

        private static string TipoDoArquivo(string caminho)
        {
            // The extension is lower-cased first, so "FOTO.JPG" matches ".jpg"; anything not found
            // in the photo, video or audio sets is treated as a document.
            string ext = (Path.GetExtension(caminho) ?? "").ToLowerInvariant();
            if (ExtFoto.Contains(ext))
                return "foto";
            if (ExtVideo.Contains(ext))
                return "video";
            if (ExtAudio.Contains(ext))
                return "audio";
            return "documento";
        }

        private void AdicionarArquivo(string caminho)
        {
            // Missing paths are ignored silently; directories are ignored too, because File.Exists
            // is false for them.
            if (!File.Exists(caminho))
                return;
            var etapa = new Etapa { Tipo = TipoDoArquivo(caminho), Arquivo = caminho };
            // Visual starts as the real type. A photo with no thumbnail is drawn as a document,
            // but its Tipo stays "foto".
            etapa.Visual = etapa.Tipo;
            if (etapa.Tipo == "foto" || etapa.Tipo == "video")
            {
                etapa.Miniatura = Midia.Miniatura(caminho, etapa.Tipo == "foto");
                if (etapa.Miniatura == null && etapa.Tipo == "foto")
                    etapa.Visual = "documento";
            }
            if (etapa.Tipo == "video" || etapa.Tipo == "audio")
                etapa.Duracao = Midia.Duracao(caminho);
            // The waveform is taken with Midia.Onda, passing 36, only for audio steps.
            if (etapa.Tipo == "audio")
                etapa.Ondas = Midia.Onda(caminho, 36);
            etapas.Add(etapa);
        }

        private void Conversa_DragOver(object sender, DragEventArgs e)
        {
            // Only file drops are accepted, as a copy; marking the event handled stops the default
            // drag handling from overriding the effect.
            e.Effects = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
            e.Handled = true;
        }

        private void Conversa_Drop(object sender, DragEventArgs e)
        {
            // Each dropped path goes through AdicionarArquivo, so dropped folders or vanished
            // files are skipped and the type is chosen from the extension.
            if (e.Data.GetData(DataFormats.FileDrop) is string[] arquivos)
            {
                foreach (string arquivo in arquivos)
                    AdicionarArquivo(arquivo);
            }
        }
    }
}
