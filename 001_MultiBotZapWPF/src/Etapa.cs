/*
 * Holds one piece of content shown as a chat bubble preview, and serves as a bindable view model
 * for it. It keeps the raw content (kind, file, text, caption, thumbnail, waveform) plus computed
 * properties that a view binds to for the bubble and the audio player. Setters of stored values
 * raise PropertyChanged for themselves and for each computed property that reads them, through
 * Avisar and the Derivadas list. Display values are recomputed on every read. Normalisation
 * happens only in the Duracao, Legenda and Progresso setters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Media;

namespace MultiBotZap.WPF
{
    public class Etapa : INotifyPropertyChanged
    {
        private string texto;
        private string legenda;
        private int numero;
        private bool editandoAgora;
        private bool tocando;
        private double progresso;
        private string tempoAudio;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged once per given name, in the order given; with no subscribers
        /// nothing happens.
        /// </summary>
        private void Avisar(params string[] nomes)
        {
            foreach (var nome in nomes) PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nome));
        }
        /// <summary>
        /// Tipo, Visual, Arquivo, Miniatura and Ondas are plain auto-properties, so assigning them
        /// raises no PropertyChanged.
        /// </summary>
        public string Tipo { get; set; }
        public string Visual { get; set; }       // texto | foto | video | audio | documento
        public string Arquivo { get; set; }
        public ImageSource Miniatura { get; set; }
        public string Duracao
        {
            get => duracao;
            set
            {
                // Null is stored as an empty string. TempoAudio is notified too because it falls
                // back to this value.
                duracao = value ?? "";
                Avisar(nameof(Duracao), nameof(TempoAudio));
            }
        }
        public List<double> Ondas { get; set; }
        public string Texto
        {
            get => texto;
            set
            {
                texto = value;
                Avisar(nameof(Texto));
                // Derivadas lists the computed properties that read Texto or Legenda, so they
                // refresh together with it.
                Avisar(Derivadas);
            }
        }
        // Em branco vira null.
        public string Legenda
        {
            get => legenda;
            set
            {
                // Non-blank text is stored trimmed, so '  Oi  ' becomes 'Oi'. VerHoraSobre,
                // VerRodape and TextoBotaoLegenda test for this null.
                legenda = string.IsNullOrWhiteSpace(value) ? null : value.Trim();
                Avisar(nameof(Legenda));
                Avisar(Derivadas);
            }
        }
        public int Numero
        {
            get => numero;
            set
            {
                numero = value;
                Avisar(nameof(Numero));
            }
        }
        public bool Editando
        {
            get => editandoAgora;
            set
            {
                editandoAgora = value;
                Avisar(nameof(Editando));
            }
        }

        public string NomeArquivo => Arquivo != null ? Path.GetFileName(Arquivo) : "";
        public string Extensao
        {
            get
            {
                // Gives the upper-cased extension without the dot, or empty when Arquivo is null
                // or has no extension. Longer extensions are cut to four letters, so
                // 'report.jsonl' gives 'JSON'.
                string ext = Path.GetExtension(Arquivo ?? "").TrimStart('.').ToUpperInvariant();
                return ext.Length > 4 ? ext.Substring(0, 4) : ext;
            }
        }
        public string Tamanho
        {
            get
            {
                try
                {
                    // FileInfo throws for a null or invalid path, and Length throws for a missing
                    // file; in either case the catch returns just the extension.
                    long bytes = new FileInfo(Arquivo).Length;
                    // Under 1,048,576 bytes the size shows whole KB with a floor of 1, so 500
                    // bytes gives '1 KB'. From there on it shows MB with one decimal: 3,145,728
                    // bytes gives '3.0 MB', with the separator following the current culture.
                    string parte = bytes < 1048576
                        ? string.Format("{0} KB", Math.Max(1, bytes / 1024))
                        : string.Format("{0:0.0} MB", bytes / 1048576.0);
                    return Extensao + " · " + parte;
                }
                catch { return Extensao; }
            }
        }
        public Brush CorDocumento
        {
            get
            {
                string ext = Extensao;
                // StartsWith lets DOC/DOCX, XLS/XLSX and PPT/PPTX share one colour each. Anything
                // unmatched, including an empty extension, gets the last colour.
                string cor = ext == "PDF" ? "#E5484D"
                           : (ext.StartsWith("DOC") || ext == "TXT" || ext == "RTF") ? "#2F7BEA"
                           : (ext.StartsWith("XLS") || ext == "CSV") ? "#1E9E5A"
                           : ext.StartsWith("PPT") ? "#E8692E"
                           : (ext == "ZIP" || ext == "RAR" || ext == "7Z") ? "#7A869A"
                           : "#8C6CE8";
                var b = new BrushConverter().ConvertFromString(cor) as SolidColorBrush;
                b.Freeze();
                return b;
            }
        }

        public double LarguraImagem
        {
            get
            {
                if (Miniatura == null) return 300;
                double la = Miniatura.Width, al = Miniatura.Height;
                // Landscape or square thumbnails take the full 300 width. Portrait ones scale 260
                // by the aspect ratio with a floor of 200, so a 300×600 image gives 130, raised to
                // 200.
                return al <= la ? 300 : Math.Max(200, Math.Round(260 * la / al));
            }
        }
        public double AlturaImagem
        {
            get
            {
                if (Miniatura == null) return 170;
                double la = Miniatura.Width, al = Miniatura.Height;
                // Height follows the chosen width and the aspect ratio, clamped to 120..260. A
                // 640×480 thumbnail gives 300 × 480 / 640 = 225, while the 300×600 case gives 400,
                // capped at 260.
                return Math.Min(260, Math.Max(120, Math.Round(LarguraImagem * al / la)));
            }
        }

        private bool Imagem => Visual == "foto" || Visual == "video";

        public string TextoBalao
        {
            get
            {
                // Only Visual 'texto' shows Texto; any other Visual shows the caption. The
                // [[Nome]] placeholder is replaced with a fixed name, and null stays null so that
                // VerTextoBalao hides the text.
                string t = Visual == "texto" ? Texto : Legenda;
                return t == null ? null : t.Replace("[[Nome]]", "Ana");
            }
        }

        private static Visibility Visivel(bool b) => b ? Visibility.Visible : Visibility.Collapsed;

        // O balão tem quatro formatos (texto, mídia, áudio e documento) e só um aparece por vez.
        public Visibility VerTexto => Visivel(Visual == "texto");
        public Visibility VerImagem => Visivel(Imagem);   // foto e vídeo usam o mesmo quadro
        /// <summary>
        /// A video turns on both VerImagem and VerVideo.
        /// </summary>
        public Visibility VerVideo => Visivel(Visual == "video");
        public Visibility VerAudio => Visivel(Visual == "audio");
        public Visibility VerDocumento => Visivel(Visual == "documento");

        public Visibility VerTextoBalao => Visivel(!string.IsNullOrEmpty(TextoBalao));

        /// <summary>
        /// Media without a caption shows the time over the image; with a caption the time moves to
        /// the footer. Audio bubbles get neither.
        /// </summary>
        public Visibility VerHoraSobre => Visivel(Imagem && Legenda == null);
        public Visibility VerRodape => Visivel(Visual == "texto" || Visual == "documento" || (Imagem && Legenda != null));

        public string TextoBotaoLegenda => Legenda == null ? "Legenda" : "Editar legenda";
        // Legenda existe para acompanhar mídia ou documento.
        public Visibility PodeLegenda => Visivel(Tipo == "foto" || Tipo == "video" || Tipo == "documento");

        public bool Tocando
        {
            get => tocando;
            set
            {
                tocando = value;
                Avisar(nameof(Tocando), nameof(IconeTocar), nameof(DicaTocar), nameof(CorMicrofone));
            }
        }

        // Quanto da onda já foi tocado, de 0 a 1.
        public double Progresso
        {
            get => progresso;
            set
            {
                // Clamped so 1.4 becomes 1 and -0.2 becomes 0. The played width, dot margin and
                // microphone colour are notified with it.
                progresso = Math.Max(0, Math.Min(1, value));
                Avisar(nameof(Progresso), nameof(LarguraTocada), nameof(MargemBolinha), nameof(CorMicrofone));
            }
        }

        public string TempoAudio
        {
            // Falls back to the total Duracao while no running time is set; assigning null or an
            // empty string returns to it.
            get => string.IsNullOrEmpty(tempoAudio) ? Duracao : tempoAudio;
            set
            {
                tempoAudio = value;
                Avisar(nameof(TempoAudio));
            }
        }
        public string IconeTocar => Tocando ? "\uE769" : "\uE768";   // Pause / Play
        public string DicaTocar => Tocando ? "Pausar" : "Ouvir o áudio";
        /// <summary>
        /// Frozen brushes are immutable, so one static instance serves every Etapa.
        /// </summary>
        static readonly Brush Azul = Congelar("#53BDEB");
        static readonly Brush Cinza = Congelar("#8696A0");

        private static Brush Congelar(string cor)
        {
            var b = new BrushConverter().ConvertFromString(cor) as SolidColorBrush;
            b.Freeze();
            return b;
        }

        /// <summary>
        /// Grey only before playback starts, meaning not playing and progress at 0. Once paused
        /// midway it stays blue.
        /// </summary>
        public Brush CorMicrofone => (!Tocando && Progresso <= 0) ? Cinza : Azul;

        // A onda tem o comprimento dela já em pixel: a largura da parte tocada e a posição da bolinha vêm dela.
        public double LarguraOnda => Math.Max(1, (Ondas?.Count ?? 36) * 5 - 2);
        public double LarguraTocada => Progresso * LarguraOnda;
        /// <summary>
        /// Progress 0.5 gives 0.5 × (178 − 7) = 85.5, which rounds to even as 86. At progress 1 the
        /// offset stops at 171.
        /// </summary>
        public Thickness MargemBolinha => new Thickness(Math.Round(Progresso * (LarguraOnda - 7)), 0, 0, 0);

        public static string Tempo(TimeSpan t)
        {
            // Durations of an hour or more show h:mm:ss; shorter ones show total minutes and
            // seconds. For example, 75 s gives '1:15' and 3725 s gives '1:02:05'. Fractions of a
            // second are dropped.
            return t.TotalHours >= 1
                ? string.Format("{0}:{1:00}:{2:00}", (int)t.TotalHours, t.Minutes, t.Seconds)
                : string.Format("{0}:{1:00}", (int)t.TotalMinutes, t.Seconds);
        }

        private string duracao = "";
        /// <summary>
        /// Fixed at construction, so the bubble shows when the object was created, not the current
        /// time.
        /// </summary>
        public string Hora { get; } = DateTime.Now.ToString("HH:mm");

        /// <summary>
        /// Must name every computed property that reads Texto or Legenda; a property left out would
        /// not refresh in bindings.
        /// </summary>
        private static readonly string[] Derivadas =
            { "TextoBotaoLegenda", "TextoBalao", "VerTextoBalao", "VerHoraSobre", "VerRodape" };
    }
}
