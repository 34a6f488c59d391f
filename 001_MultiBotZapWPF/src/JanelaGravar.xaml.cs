/*
 * Records a voice note from the microphone through the Windows MCI commands in winmm.dll, or lets
 * the user pick an audio file instead. One device alias is opened, set to 16-bit mono 16 kHz,
 * recorded, stopped and saved as a timestamped wav under the user's AppData folder. A timer shows
 * the elapsed time and stops the recording at the limit. The aberto flag makes sure the device is
 * closed once, including when the window closes. The caller reads the chosen path from Arquivo
 * after a true DialogResult.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Input;
using Microsoft.Win32;

namespace MultiBotZap.WPF
{
    /// <summary>
    /// Grava a sua voz com o microfone e prepara o áudio para enviar como nota de voz.
    /// A gravação sai em wav 16 kHz mono.
    /// </summary>
    public partial class JanelaGravar : Window
    {
        // Usa os recursos de mídia do próprio Windows (winmm.dll)
        [DllImport("winmm.dll", CharSet = CharSet.Unicode)]
        private static extern int mciSendString(string comando, StringBuilder retorno, int tamanho, IntPtr janela);

        /// <summary>
        /// Turns an MCI error code into readable text for Mci to return.
        /// </summary>
        [DllImport("winmm.dll", CharSet = CharSet.Unicode)]
        private static extern bool mciGetErrorString(int erro, StringBuilder texto, int tamanho);

        /// <summary>
        /// Every MCI command uses this alias, so only one recording device can be open at a time.
        /// </summary>
        private const string Apelido = "mbzgravar";
        private const int MaxSegundos = 300;      // 5 minutos de gravação

        /// <summary>
        /// Checked five times a second, so the clock on screen and the time-limit stop are never
        /// more than about 200 ms late.
        /// </summary>
        private readonly DispatcherTimer relogio = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(200) };
        private DateTime inicio;
        private bool gravando, aberto;
        private string arquivo;
        private System.Media.SoundPlayer player;

        public string Arquivo => arquivo;

        public JanelaGravar()
        {
            InitializeComponent();

            relogio.Tick += (s, e) =>
            {
                // Example: 125 seconds shows as "2:05"; the recording stops once 300 seconds have
                // passed.
                var t = DateTime.Now - inicio;
                Tempo.Text = $"{(int)t.TotalMinutes}:{t.Seconds:00}";
                if (t.TotalSeconds >= MaxSegundos) Parar();   // não grava sem fim
            };

            // Se a janela sumir de qualquer jeito, nunca trava o microfone do Windows
            Closed += (s, e) => { relogio.Stop(); player?.Stop(); Fechar(); };
        }

        private static string Mci(string comando)
        {
            // Returns null on success and the error text otherwise, so callers only need to test
            // for null.
            int r = mciSendString(comando, null, 0, IntPtr.Zero);
            if (r == 0) return null;
            var texto = new StringBuilder(256);
            mciGetErrorString(r, texto, texto.Capacity);
            return texto.ToString();
        }

        private void Fechar()
        {
            // Without this flag, sending close to an alias that is not open would only produce an
            // MCI error.
            if (!aberto) return;
            Mci($"close {Apelido}");
            aberto = false;
        }

        private void Arrastar(object sender, MouseButtonEventArgs e)
        {
            try { DragMove(); } catch { }
        }

        // ------------------------------------------------------------------
        // Gravar
        // ------------------------------------------------------------------
        private void Gravar_Click(object sender, RoutedEventArgs e)
        {
            if (gravando)
            {
                Parar();
                return;
            }
            Comecar();
        }

        private void Comecar()
        {
            player?.Stop();
            // Any earlier device is closed first, because opening the same alias twice fails.
            Fechar();

            var erro = Mci($"open new type waveaudio alias {Apelido}");
            if (erro == null)
            {
                // 32000 bytes per second is 16000 samples × 2 bytes × 1 channel, and alignment 2
                // is the size of one 16-bit mono sample.
                aberto = true;
                // Voz de telefone: é o que o WhatsApp entende melhor e pesa pouco
                Mci($"set {Apelido} bitspersample 16 channels 1 samplespersec 16000 bytespersec 32000 alignment 2");
                erro = Mci($"record {Apelido}");
            }

            if (erro != null)
            {
                // If open worked but record failed, the device is released here so the next
                // attempt can open it again.
                Fechar();
                Situacao.Text = "Não consegui usar o microfone. Confira se ele está ligado e liberado " +
                                "em Configurações do Windows > Privacidade > Microfone.";
                return;
            }

            gravando = true;
            inicio = DateTime.Now;
            relogio.Start();

            IconeGravar.Text = "\uE71A";
            Situacao.Text = "Gravando… clique para parar";
            BotaoOuvir.IsEnabled = BotaoUsar.IsEnabled = false;
        }

        private void Parar()
        {
            // Both the timer limit and the button can call Parar, so the flag makes the second
            // call do nothing.
            if (!gravando) return;
            gravando = false;
            relogio.Stop();
            Mci($"stop {Apelido}");

            // Salva num lugar que esta instalação consegue usar
            string pasta = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "MultiBotzap-classico", "gravacoes");
            Directory.CreateDirectory(pasta);
            // The timestamped name keeps each recording in its own file instead of overwriting the
            // previous one.
            string caminho = Path.Combine(pasta, $"voz-{DateTime.Now:yyyyMMdd-HHmmss}.wav");

            var erro = Mci($"save {Apelido} \"{caminho}\"");
            Fechar();

            IconeGravar.Text = "\uE720";

            // At 32000 bytes per second, a file under 2000 bytes holds less than about 0.06 s of
            // sound, so it is treated as a failed recording.
            if (erro != null || !File.Exists(caminho) || new FileInfo(caminho).Length < 2000)
            {
                Situacao.Text = "A gravação não deu certo. Tente de novo.";
                return;
            }

            arquivo = caminho;
            Situacao.Text = "Pronto! Ouça antes de usar, ou clique no microfone para gravar de novo.";
            BotaoOuvir.IsEnabled = BotaoUsar.IsEnabled = true;
        }

        private void Ouvir_Click(object sender, RoutedEventArgs e)
        {
            // SoundPlayer plays wav files, and the listen button is only enabled after Parar has
            // saved a wav recording.
            if (arquivo == null) return;
            try
            {
                player?.Stop();
                player = new System.Media.SoundPlayer(arquivo);
                player.Play();
            }
            catch
            {
                Situacao.Text = "Não consegui tocar o áudio aqui, mas ele foi gravado.";
            }
        }

        // "Já tenho um áudio" — abre o seletor do Windows
        private void Escolher_Click(object sender, RoutedEventArgs e)
        {
            // A running recording is stopped and saved first, then replaced by the chosen file if
            // the user confirms.
            if (gravando) Parar();
            player?.Stop();

            var dlg = new OpenFileDialog
            {
                Title = "Escolha o áudio",
                Filter = "Áudios|*.mp3;*.ogg;*.opus;*.wav;*.m4a;*.aac",
            };
            // Cancelling keeps the window open with its current recording.
            if (dlg.ShowDialog(this) != true) return;

            arquivo = dlg.FileName;
            DialogResult = true;
        }

        private void Usar_Click(object sender, RoutedEventArgs e)
        {
            // The window closes only when there is a file to return; a recording that failed to
            // save keeps it open.
            if (gravando) Parar();
            if (arquivo != null) DialogResult = true;
        }
    }
}
