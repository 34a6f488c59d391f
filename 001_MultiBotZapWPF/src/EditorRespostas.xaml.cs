/*
 * Edits the automatic replies of one bot in a WPF window. On open, each stored ModelBotMessages
 * whose BotId matches the bot becomes a Regra, and its flow items become Etapa steps: caption
 * items and zero-second separator pauses are folded back into single steps. Mostrar fills the
 * controls from the selected rule (atual). Guardar and the change handlers copy edits back into
 * it, while the lendo flag keeps handlers quiet during programmatic filling. Rules can point to
 * another rule through DepoisDe, which is resolved from matching anchor text on load. On save,
 * Validar checks every rule, then Gravar removes this bot's entries from the shared settings list
 * and rebuilds them through Sequencia and Serializar.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Microsoft.Win32;
using multibotzap.Control.messages;
using multibotzap.Model;
using Newtonsoft.Json;
using zalnoto.Classes;
using zalnoto.Constants;
using zalnoto.Model;

namespace MultiBotZap.WPF
{
    /// <summary>
    /// Monta respostas do autoresponder SEM dar JSON para ninguém.
    ///
    /// Uma resposta = palavra-chave + lista de "etapas" que o robô faz em sequência
    /// (mensagens, fotos, áudios, pausas, ações na conversa...).
    ///
    /// Por baixo, cada resposta continua sendo o objeto ModelBotMessages de sempre e
    /// a lista de etapas usa o formato ModelFlowMessages.
    ///
    /// As respostas que já existem seguem funcionando e continuam aparecendo aqui.
    /// </summary>
    public partial class EditorRespostas : Window
    {
        // ------------------------------------------------------------ regra na tela

        /// <summary>Uma resposta, do jeito como aparece na lista da esquerda.</summary>
        private sealed class Regra : INotifyPropertyChanged
        {
            /// <summary>
            /// The stored object this rule was read from, or null for a rule created in this
            /// window. Gravar reuses it, so stored fields the editor never touches are written back
            /// unchanged.
            /// </summary>
            public ModelBotMessages Original;

            /// <summary>
            /// Keyword with real line breaks. It only matters when Tipo is 0; Gravar writes an
            /// empty keyword for the other types.
            /// </summary>
            public string Gatilho = "";
            public int Tipo;          // 0 palavra-chave · 1 qualquer outra mensagem · 2 primeira mensagem do contato
            /// <summary>
            /// True means the message only has to contain the keyword, false means an exact match;
            /// Rotulo shows "Contém" or "Exatamente" from it.
            /// </summary>
            public bool Contem = true;
            /// <summary>
            /// Where to reply: private chats and/or groups. Validar rejects a rule with both
            /// unchecked.
            /// </summary>
            public bool Contatos = true;
            public bool Grupos;

            /// <summary>
            /// Time window switch. Inicio and Fim stay as the typed text and are only normalised to
            /// HH:mm:ss by HoraOk when saving.
            /// </summary>
            public bool Horario;
            public string Inicio = "08:00";
            public string Fim = "18:00";

            /// <summary>
            /// Ordered steps of the reply. Mostrar binds the step list control to this same
            /// collection, so Move and Remove show up at once.
            /// </summary>
            public ObservableCollection<Etapa> Etapas = new ObservableCollection<Etapa>();

            // ------------------------------------------------------------ mais de uma resposta

            /// <summary>
            /// Por onde o robô "se acha": a última mensagem de texto (ou legenda) das
            /// etapas desta resposta. É essa mesma mensagem que depois pode ser escolhida
            /// como a âncora de uma resposta seguinte — assim uma resposta sabe em que ponto
            /// da conversa ela cabe, e o que a pessoa escreve ali não é confundido.
            /// </summary>
            public string Ancora
            {
                // Walks every step and keeps the last non-blank text, or the caption of a
                // non-audio file. Example: [texto "Oi", foto with caption "Veja", pausa] gives
                // "Veja". Returns "" when there is none; Validar and MontarDepois treat that as
                // "no anchor".
                get
                {
                    string ultima = null;
                    foreach (Etapa e in Etapas)
                    {
                        string t = e.EhTexto ? e.Texto : (e.EhArquivo && !e.EhAudio ? e.Legenda : null);
                        if (!string.IsNullOrWhiteSpace(t)) ultima = t;
                    }
                    return ultima?.Trim() ?? "";
                }
            }

            /// <summary>Jeito curto de se mencionar esta resposta (a palavra-chave entre aspas, "Qualquer outra mensagem" ou "Boas-vindas").</summary>
            public string Curto
            {
                get
                {
                    if (Tipo == 1) return "Qualquer outra mensagem";
                    if (Tipo == 2) return "Boas-vindas";
                    return "“" + (Gatilho ?? "").Trim() + "”";
                }
            }

            /// <summary>
            /// Welcome rules never have a "after" condition. DepoisTexto may hold the first-contact
            /// marker, which also makes this true, but Rotulo and Resumo test SoPrimeiro first.
            /// </summary>
            private bool TemDepois { get { return Tipo != 2 && (DepoisDe != null || DepoisTexto.Length > 0); } }

            /// <summary>
            /// The linked rule's short name, or the hand-written text cut to 24 characters plus an
            /// ellipsis.
            /// </summary>
            private string DepoisCurto { get { return DepoisDe != null ? DepoisDe.Curto : ("“" + Corta(DepoisTexto, 24) + "”"); } }

            /// <summary>
            /// True only when no rule is linked and DepoisTexto equals MarcaPrimeiro, ignoring case
            /// and surrounding spaces.
            /// </summary>
            private bool SoPrimeiro { get { return Tipo != 2 && DepoisDe == null && EhPrimeiro(DepoisTexto); } }

            // ------------------------------------------------------------ lista de regras

            public string Rotulo
            {
                // For type 1, the timing condition replaces the label. For keyword rules it is
                // appended. Example: Contem true and DepoisDe a rule with keyword "oi" gives
                // "Contém  ·  ↳ depois de “oi”".
                get
                {
                    if (Tipo == 2) return "Boas-vindas";
                    if (Tipo == 1) return SoPrimeiro ? "↳ No primeiro contato" : (TemDepois ? "↳ Logo depois de " + DepoisCurto : "Qualquer outra mensagem");
                    string baseR = (Contem ? "Contém" : "Exatamente");
                    return baseR + (SoPrimeiro ? "  ·  ↳ só no primeiro contato" : (TemDepois ? "  ·  ↳ depois de " + DepoisCurto : ""));
                }
            }

            public string Resumo
            {
                get
                {
                    if (Tipo == 1) return SoPrimeiro ? "Primeira mensagem do contato" : (TemDepois ? "O que a pessoa responder" : "Resposta padrão");
                    if (Tipo == 2) return "Primeira mensagem do contato";
                    return string.IsNullOrWhiteSpace(Gatilho) ? "(sem palavra-chave)" : "“" + Gatilho.Trim() + "”";
                }
            }

            public string ResumoResposta
            {
                get
                {
                    // Storage steps with a name become a "💾" prefix, and the first content step
                    // supplies the preview. Example: [guardar "nome", texto "Prazer"] gives "💾
                    // guarda o nome  ·  → Prazer". The step count is added only when there is no
                    // storage step and more than one step.
                    if (Etapas.Count == 0) return "Ainda sem resposta";
                    var guardados = Etapas.Where(x => x.Tipo == "guardar" && !string.IsNullOrWhiteSpace(x.Variavel)).Select(x => x.Variavel.Trim()).ToList();
                    string prefixo = guardados.Count == 0 ? ""
                                   : "💾 " + (guardados.Count == 1 && guardados[0].Equals("nome", StringComparison.OrdinalIgnoreCase) ? "guarda o nome" : "guarda " + string.Join(", ", guardados)) + "  ·  ";
                    // a primeira etapa que tem algo a mostrar (pode ser um áudio)
                    var conteudo = Etapas.Where(x => x.Tipo != "guardar").ToList();
                    // Prefers the first non-storage step whose summary is not blank, and falls
                    // back to the first non-storage step, so an empty text still shows as "Texto
                    // em branco".
                    Etapa primeira = conteudo.FirstOrDefault(x => !string.IsNullOrWhiteSpace(ResumoDaEtapa(x))) ?? conteudo.FirstOrDefault();
                    string txt = primeira == null ? "" : ResumoDaEtapa(primeira);
                    if (string.IsNullOrWhiteSpace(txt) && primeira != null) txt = "Texto em branco";
                    return prefixo + (txt.Length > 0 ? "→ " + txt : "")
                         + (guardados.Count == 0 && Etapas.Count > 1 ? string.Format("  ·  {0} etapas", Etapas.Count) : "");
                }
            }

            /// <summary>
            /// Text is flattened to one line, a file is shown by its name, and every other kind
            /// uses Etapa.Resumo.
            /// </summary>
            internal static string ResumoDaEtapa(Etapa x) { return x.EhTexto ? (x.Texto ?? "").Replace("\r", " ").Replace("\n", " ").Trim() : (x.EhArquivo ? "📎 " + x.NomeArquivo : x.Resumo); }

            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Regra's fields raise no notifications of their own, so this raises the change for
            /// the three list-facing properties. The 600 ms timer and the edit handlers call it.
            /// </summary>
            public void Avisar()
            {
                foreach (var n in new[] { "Rotulo", "Resumo", "ResumoResposta" })
                    if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(n));
            }

            /// <summary>
            /// Há resposta a dar antes da deste item? Pode ser o primeiro contato, ou
            /// qualquer outra resposta — desde que tenha uma mensagem de texto (a âncora).
            /// </summary>
            public Regra DepoisDe;
            /// <summary>
            /// Hand-written preceding message, or MarcaPrimeiro for the first contact, or "" for
            /// any moment. It is cleared when the constructor links the rule to another.
            /// </summary>
            public string DepoisTexto = "";

            // ------------------------------------------------------------ leitura do robô

            public static Regra De(ModelBotMessages m)
            {
                // PerguntaMessage is read first; when it is missing, the older Messages.Pergunta,
                // TipoResposta and TipoContemTexto fields are used instead.
                ModelPerguntaMessage pergunta = m.Messages?.PerguntaMessage;
                Regra r = new Regra { Original = m };

                int? tipo = pergunta?.TypePergunta;
                // Type comes from TypePergunta when it is 0..2, otherwise from TipoResposta.
                // Anything outside 0..2 becomes 0, a keyword rule.
                if (tipo.HasValue && tipo.Value >= 0 && tipo.Value <= 2) r.Tipo = tipo.Value;
                else r.Tipo = (m.TipoResposta < 0 || m.TipoResposta > 2) ? 0 : m.TipoResposta;

                // Ler turns the stored literal "\n" sequences back into real line breaks.
                r.Gatilho = Ler(pergunta?.message ?? m.Messages?.Pergunta ?? "");
                r.Contem = pergunta?.containsTextMessage ?? m.TipoContemTexto;
                // Without stored TypeSends, the rule replies in chats but not in groups.
                r.Contatos = m.TypeSends?.Contacts ?? true;
                r.Grupos = m.TypeSends?.Groups ?? false;
                r.Horario = m.HoursResponse?.IsActive ?? false;
                // Hora keeps the first five characters, e.g. "08:30:00" becomes "08:30".
                if (!string.IsNullOrEmpty(m.HoursResponse?.InitializeHour)) r.Inicio = Hora(m.HoursResponse.InitializeHour);
                if (!string.IsNullOrEmpty(m.HoursResponse?.FinishHour)) r.Fim = Hora(m.HoursResponse.FinishHour);

                // Undoes what Sequencia writes: separator pauses are dropped and caption texts are
                // merged into the file step that follows them.
                List<ModelFlowMessages> fluxo = m.FlowMessages ?? new List<ModelFlowMessages>();
                for (int i = 0; i < fluxo.Count; i++)
                {
                    ModelFlowMessages f = fluxo[i];
                    ModelFlowMessages proximo = i + 1 < fluxo.Count ? fluxo[i + 1] : null;

                    // pausa de 0 s entre um texto e um arquivo: só separa os dois
                    if (Etapa.Separador(f) && i > 0 && fluxo[i - 1].Name == "Messageitem" && proximo?.Name == "Mediaitem") continue;

                    // texto logo antes de um arquivo: é a legenda dele
                    if (f.Name == "Messageitem" && proximo?.Name == "Mediaitem")
                    {
                        Etapa arquivo = Etapa.De(proximo);
                        Etapa texto = Etapa.De(f);
                        if (arquivo.EhArquivo && !arquivo.EhAudio && texto.EhTexto)
                        {
                            arquivo.Legenda = texto.Texto;
                            arquivo.OriginalLegenda = texto.OriginalTexto;
                            r.Etapas.Add(arquivo);
                            // Consumes the media item that was just merged with its caption.
                            i++;
                            continue;
                        }
                    }

                    r.Etapas.Add(Etapa.De(f));
                }

                ModelLastMessage anterior = m.Messages?.LastMessage;
                // An active LastMessage becomes hand-written preceding text, except for welcome
                // rules. The constructor later tries to match it to another rule's anchor.
                if (anterior != null && anterior.active && !string.IsNullOrWhiteSpace(anterior.message) && r.Tipo != 2)
                    r.DepoisTexto = Ler(anterior.message).Trim();

                return r;
            }

            private static string Hora(string h) { return h.Length < 5 ? h : h.Substring(0, 5); }
        }

        // ------------------------------------------------------------ uma etapa

        /// <summary>
        /// Uma coisa que o robô faz: mensagem, imagem, vídeo, áudio, documento,
        /// pausa, mexer com o robô nesta pessoa, fixar, etiqueta do WhatsApp Business.
        /// </summary>
        private sealed class Etapa : INotifyPropertyChanged
        {
            /// <summary>O objeto original do robô, para as etapas mais avançadas não se perderem ao salvar.</summary>
            public ModelFlowMessages Original;
            /// <summary>
            /// Parsed text item kept so ItemTexto can carry over settings not shown here:
            /// Recording, LinkPreview, ActiveSpinning and VariablesList.
            /// </summary>
            public ModelFlowItemsMessage OriginalTexto;
            /// <summary>
            /// The same carry-over source, for the caption item written before a file.
            /// </summary>
            public ModelFlowItemsMessage OriginalLegenda;
            /// <summary>
            /// Media descriptor. The first listtype entry decides photo, video, audio or document.
            /// Serializar reads Midia.listtype for every "arquivo" step.
            /// </summary>
            public ModelMidias Midia;

            public event PropertyChangedEventHandler PropertyChanged;
            private void Mudou(string n) { if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(n)); }

            // ------------------------------------------------------------ o que se escolhe

            public string Tipo = "outro";   // texto · arquivo · pausa · contato · fixar · etiqueta · guardar · outro

            // ------------------------------------------------------------ o que cada tipo guarda

            public string Texto { get; set; }
            public bool Digitando { get; set; }

            /// <summary>
            /// Send the audio as a voice clip. It is read from whether the stored index points at
            /// "audio-ptt", and Serializar uses it to pick that index again.
            /// </summary>
            public bool ComoVoz { get; set; }
            public string Legenda { get; set; }

            /// <summary>
            /// Kept as text so the box can hold anything. Validar requires 1..3600, and Serializar
            /// parses it.
            /// </summary>
            public string Segundos { get; set; } = "5";

            private int acao;
            /// <summary>
            /// The meaning depends on Tipo. For contato, 0 turns the bot off for the person and 1
            /// turns it on. For fixar, 0 pins and 1 unpins. For etiqueta, 0 adds the label and 1
            /// removes it.
            /// </summary>
            public int Acao { get { return acao; } set { acao = value; Mudou("Acao"); } }

            public string Etiqueta { get; set; } = "";
            /// <summary>
            /// Carried over from a stored label and not editable here; a new label step keeps the
            /// default value.
            /// </summary>
            public System.Drawing.Color CorEtiqueta;

            private string variavel = "";
            public string Variavel
            {
                get { return variavel; }
                // Null becomes "", and DicaGuardar is notified too because its text depends on the
                // name.
                set { variavel = value ?? ""; Mudou("Variavel"); Mudou("DicaGuardar"); }
            }
            /// <summary>
            /// Id read from the stored storage item. It stays 0 for new steps, and Serializar then
            /// draws a random one.
            /// </summary>
            public int IdGuardar;

            // ------------------------------------------------------------ como aparece na lista

            public bool EhTexto { get { return Tipo == "texto"; } }
            public bool EhArquivo { get { return Tipo == "arquivo"; } }
            /// <summary>
            /// Voice clips are not a separate first type: "audio-ptt" sits later in listtype, so
            /// this tests only for "audio" at the front.
            /// </summary>
            public bool EhAudio
            {
                get { return EhArquivo && Midia?.listtype?.FirstOrDefault() == "audio"; }
            }

            /// <summary>
            /// Only filled for steps of kind "outro", as the name of the kept step.
            /// </summary>
            public string Descricao { get; set; }

            /// <summary>
            /// Heading per step kind. A file whose first listtype entry is not image, video or
            /// audio is labelled a document.
            /// </summary>
            public string Rotulo
            {
                get
                {
                    switch (Tipo)
                    {
                        case "texto": return "Mensagem";
                        case "arquivo":
                            string tipo = Midia?.listtype?.FirstOrDefault();
                            return tipo == "image" ? "Foto" : (tipo == "video" ? "Vídeo" : (tipo == "audio" ? "Áudio" : "Documento"));
                        case "pausa": return "Pausa";
                        case "contato": return "Robô para esta pessoa";
                        case "fixar": return "Fixar a conversa";
                        case "etiqueta": return "Etiqueta (WhatsApp Business)";
                        case "guardar": return "Guardar a resposta da pessoa";
                        default: return "Etapa avançada";
                    }
                }
            }

            public string Resumo
            {
                get
                {
                    switch (Tipo)
                    {
                        case "pausa": return "⏱ Esperar " + Segundos + " s";
                        case "contato": return Acao == 0 ? "🙋 Desligar o robô para a pessoa" : "🤖 Ligar o robô de novo";
                        case "fixar": return Acao == 0 ? "📌 Fixar a conversa" : "📌 Desafixar a conversa";
                        case "etiqueta": return "🏷️ " + (Acao == 0 ? "Colocar" : "Tirar") + " etiqueta " + Etiqueta;
                        case "guardar": return "💾 Guardar em [[" + Variavel + "]]";
                        default: return Descricao ?? "";
                    }
                }
            }

            // ------------------------------------------------------------ o que aparece em cada tipo

            private static Visibility Visivel(bool b) { return b ? Visibility.Visible : Visibility.Collapsed; }
            public Visibility VerTexto { get { return Visivel(EhTexto); } }
            public Visibility VerArquivo { get { return Visivel(EhArquivo); } }
            public Visibility VerLegenda { get { return Visivel(EhArquivo && !EhAudio); } }
            public Visibility VerVoz { get { return Visivel(EhAudio); } }
            public Visibility VerPausa { get { return Visivel(Tipo == "pausa"); } }
            public Visibility VerContato { get { return Visivel(Tipo == "contato"); } }
            public Visibility VerFixar { get { return Visivel(Tipo == "fixar"); } }
            public Visibility VerEtiqueta { get { return Visivel(Tipo == "etiqueta"); } }
            public Visibility VerGuardar { get { return Visivel(Tipo == "guardar"); } }
            public Visibility VerOutro { get { return Visivel(Tipo == "outro"); } }

            /// <summary>
            /// Hint under the storage step. The name "nome" gets its own wording, and an empty name
            /// falls back to showing [[nome]] as the example.
            /// </summary>
            public string DicaGuardar
            {
                get
                {
                    string v = (Variavel ?? "").Trim();
                    if (v.Equals("nome", StringComparison.OrdinalIgnoreCase))
                        return "O nome é guardado limpo (“meu nome é joão” vira “João”). Daí em diante, [[nome]] e [[Nome]] usam esse nome, nas respostas do robô e nos envios.";
                    return "Nas próximas mensagens, escreva [[" + (v.Length > 0 ? v : "nome") + "]] e o robô troca pelo que a pessoa respondeu. Vale também nos envios.";
                }
            }
            public string NomeArquivo { get { return Midia?.arquivo ?? ""; } }
            /// <summary>
            /// The stored path when the file still exists, otherwise a "not found" message with
            /// that path.
            /// </summary>
            public string Caminho { get { return File.Exists(Midia?.pathextracted ?? "") ? Midia.pathextracted : ("Arquivo não encontrado: " + Midia?.pathextracted); } }

            /// <summary>Ícone (fonte Segoe MDL2 Assets) do tipo de arquivo.</summary>
            public string Icone
            {
                // Chooses the glyph from the first listtype entry; any other kind uses the last,
                // general glyph.
                get
                {
                    string tipo = Midia?.listtype?.FirstOrDefault();
                    if (tipo == "audio") return "\uE8D6";
                    if (tipo == "video") return "\uE714";
                    if (tipo == "image") return "\uEB9F";
                    return "\uE8A5";
                }
            }

            /// <summary>Miniatura da foto escolhida; nada para os outros arquivos.</summary>
            public ImageSource Miniatura
            {
                // Only for existing image files. It decodes at 88 px wide, with OnLoad caching so
                // the pixels are read at EndInit, and Freeze makes the bitmap read-only. Any
                // failure gives no thumbnail.
                get
                {
                    try
                    {
                        if (Midia?.listtype?.FirstOrDefault() != "image" || !File.Exists(Midia.pathextracted)) return null;
                        BitmapImage img = new BitmapImage();
                        img.BeginInit();
                        img.UriSource = new Uri(Midia.pathextracted);
                        img.DecodePixelWidth = 88;
                        img.CacheOption = BitmapCacheOption.OnLoad;
                        img.EndInit();
                        img.Freeze();
                        return img;
                    }
                    catch { return null; }
                }
            }

            // ------------------------------------------------------------ leitura do robô

            /// <summary>Uma etapa que é só separador (pausa de 0 segundos).</summary>
            public static bool Separador(ModelFlowMessages f)
            {
                // A Delayitem whose total time is zero, or whose payload deserializes to null.
                // Unreadable JSON counts as a real pause.
                if (f?.Name != "Delayitem") return false;
                try
                {
                    ModelHours h = JsonConvert.DeserializeObject<ModelHours>(f.ValueObject);
                    return h == null || (h.Hours * 3600 + h.Minutes * 60 + h.Seconds) == 0;
                }
                catch { return false; }
            }

            /// <summary>
            /// Parses the payload according to Name. Unknown names, a failed parse, or media
            /// without modelMidias all end as kind "outro", with Original kept so Serializar
            /// returns it as it was.
            /// </summary>
            public static Etapa De(ModelFlowMessages f)
            {
                Etapa e = new Etapa { Original = f };
                try
                {
                    switch (f.Name)
                    {
                        case "Messageitem":
                            ModelFlowItemsMessage txt = JsonConvert.DeserializeObject<ModelFlowItemsMessage>(f.ValueObject);
                            e.Tipo = "texto";
                            e.OriginalTexto = txt;
                            e.Texto = Ler(txt?.Resposta ?? "");
                            e.Digitando = txt?.Simulator?.Writing ?? false;
                            return e;

                        case "Mediaitem":
                            ModelFlowItemsMedia media = JsonConvert.DeserializeObject<ModelFlowItemsMedia>(f.ValueObject);
                            // Breaking out of the switch sends the step to the "outro" fallback
                            // below.
                            if (media?.modelMidias == null) break;
                            e.Tipo = "arquivo";
                            e.Midia = media.modelMidias;
                            // MediaIndice picks the stored format; an index outside listtype
                            // yields "", so the step is not voice.
                            string formato = (media.modelMidias.listtype != null && media.MediaIndice >= 0 && media.MediaIndice < media.modelMidias.listtype.Count)
                                           ? media.modelMidias.listtype[media.MediaIndice] : "";
                            e.ComoVoz = formato == "audio-ptt";
                            return e;

                        case "Delayitem":
                            ModelHours h = JsonConvert.DeserializeObject<ModelHours>(f.ValueObject);
                            e.Tipo = "pausa";
                            // Stored hours, minutes and seconds become total seconds, e.g. 0 h 1
                            // min 30 s gives "90".
                            e.Segundos = ((h?.Hours ?? 0) * 3600 + (h?.Minutes ?? 0) * 60 + (h?.Seconds ?? 0)).ToString();
                            return e;

                        case "Pinneditem":
                            ModelFlowItemsPinned pin = JsonConvert.DeserializeObject<ModelFlowItemsPinned>(f.ValueObject);
                            e.Tipo = "fixar";
                            // A missing payload or PinnedAction true maps to 0, meaning pin.
                            e.Acao = (pin == null || pin.PinnedAction) ? 0 : 1;
                            return e;

                        case "Tagsitem":
                            ModelTagsLayout tag = JsonConvert.DeserializeObject<ModelTagsLayout>(f.ValueObject);
                            e.Tipo = "etiqueta";
                            e.Etiqueta = tag?.Name ?? "";
                            // Label Type 1 means removing the label; any other value means adding
                            // it.
                            e.Acao = (tag?.Type == 1) ? 1 : 0;
                            e.CorEtiqueta = tag?.Color ?? System.Drawing.Color.Empty;
                            return e;

                        case "Contactitem":
                            ModelFlowItemsContact ct = JsonConvert.DeserializeObject<ModelFlowItemsContact>(f.ValueObject);
                            e.Tipo = "contato";
                            // ContactAction true maps to 1, which Resumo shows as turning the bot
                            // back on.
                            e.Acao = (ct != null && ct.ContactAction) ? 1 : 0;
                            return e;

                        case "Storageitem":
                            ModelStorageLayout st = JsonConvert.DeserializeObject<ModelStorageLayout>(f.ValueObject);
                            e.Tipo = "guardar";
                            e.Variavel = st?.Variable ?? "";
                            e.IdGuardar = st?.Id ?? 0;
                            return e;
                    }
                }
                catch { }

                e.Tipo = "outro";
                e.Descricao = Descrever(f.Name) + " (mantida como estava)";
                return e;
            }

            private static string Descrever(string nome)
            {
                switch (nome)
                {
                    case "Chatgptitem": return "🤖 Responder com IA (ChatGPT)";
                    case "Apiwbitem": return "🌐 Consultar webhook";
                    case "Buttonitem": return "🔘 Botões de resposta";
                    default: return "⚙️ " + nome;
                }
            }

            // ------------------------------------------------------------ montar para o robô

            private static ModelFlowMessages Item(string nome, object valor)
            {
                // Each flow item carries its payload as a JSON string in ValueObject.
                return new ModelFlowMessages { Name = nome, ValueObject = JsonConvert.SerializeObject(valor) };
            }

            /// <summary>
            /// The text comes from the editor, and the hidden settings are copied from o, with
            /// defaults when o is null.
            /// </summary>
            public static ModelFlowMessages ItemTexto(string texto, bool digitando, ModelFlowItemsMessage o)
            {
                var msg = new ModelFlowItemsMessage { Resposta = texto ?? "" };
                var sim = new ModelSimulator { Writing = digitando };
                sim.Recording = o?.Simulator?.Recording ?? false;   // faz o WhatsApp mostrar "gravando áudio" em vez de "digitando"
                msg.Simulator = sim;
                msg.LinkPreview = o?.LinkPreview ?? false;
                msg.ActiveSpinning = o?.ActiveSpinning ?? false;
                msg.VariablesList = o?.VariablesList ?? new List<string>();
                return Item("Messageitem", msg);
            }

            public static ModelFlowMessages Pausa(int segundos)
            {
                // Splits total seconds, e.g. 3725 gives 1 h 2 min 5 s. A value of 0 gives the
                // all-zero pause that Separador recognises.
                return Item("Delayitem", new ModelHours { Hours = segundos / 3600, Minutes = (segundos % 3600) / 60, Seconds = segundos % 60 });
            }

            /// <summary>A etapa no formato do robô; as avançadas voltam como estavam.</summary>
            public ModelFlowMessages Serializar()
            {
                switch (Tipo)
                {
                    case "texto":
                        return ItemTexto(Texto, Digitando, OriginalTexto);

                    case "arquivo":
                        List<string> formatos = Midia.listtype ?? new List<string> { "file" };
                        // Uses the index of "audio-ptt" when voice is wanted and present;
                        // otherwise 0, the base format. Recording mirrors ComoVoz.
                        int indice = ComoVoz && formatos.Contains("audio-ptt") ? formatos.IndexOf("audio-ptt") : 0;
                        return Item("Mediaitem", new ModelFlowItemsMedia { modelMidias = Midia, MediaIndice = indice, Recording = ComoVoz });

                    case "pausa":
                        int segundos;
                        // A failed parse leaves 0, which would be a separator. Validar rejects
                        // such pauses before Gravar runs.
                        int.TryParse((Segundos ?? "").Trim(), out segundos);
                        return Pausa(segundos);

                    case "contato":
                        return Item("Contactitem", new ModelFlowItemsContact { ContactAction = Acao == 1 });

                    case "fixar":
                        return Item("Pinneditem", new ModelFlowItemsPinned { PinnedAction = Acao == 0 });

                    case "etiqueta":
                        return Item("Tagsitem", new ModelTagsLayout { Name = (Etiqueta ?? "").Trim(), Type = Acao == 1 ? 1 : 0, Color = CorEtiqueta });

                    case "guardar":
                        // Keeps the stored id. New storage steps get a random id from 100000 to
                        // 999999, the upper bound being exclusive in Random.Next.
                        return Item("Storageitem", new ModelStorageLayout { Id = IdGuardar != 0 ? IdGuardar : new Random().Next(100000, 999999), Variable = (Variavel ?? "").Trim() });

                    default:
                        // "Outro" steps go back exactly as they were read.
                        return Original;
                }
            }
        }

        // ------------------------------------------------------------ estado

        private readonly int roboId;
        /// <summary>
        /// Bound to the rule list. Its order is the order Gravar writes back.
        /// </summary>
        private readonly ObservableCollection<Regra> regras = new ObservableCollection<Regra>();

        /// <summary>
        /// Rule shown in the editor, and the one Guardar writes into; null when nothing is
        /// selected.
        /// </summary>
        private Regra atual;
        /// <summary>
        /// True while code fills controls or refreshes the list, so change handlers neither copy
        /// half-filled controls into atual nor re-enter the selection change.
        /// </summary>
        private bool lendo;

        /// <summary>
        /// Marca do início da conversa: a resposta vale só para a primeira mensagem
        /// que chega do contato. É guardada no campo de sempre (LastMessage.message).
        /// </summary>
        private static readonly string MarcaPrimeiro = "[[primeiro-contato]]";
        /// <summary>
        /// Case-insensitive and ignores surrounding spaces; null counts as not the marker.
        /// </summary>
        private static bool EhPrimeiro(string t) { return string.Equals((t ?? "").Trim(), MarcaPrimeiro, StringComparison.OrdinalIgnoreCase); }

        /// <summary>Uma opção da lista "Logo depois da resposta… / Logo depois de um texto meu…".</summary>
        public class OpcaoDepois
        {
            /// <summary>
            /// The linked Regra for "after response" options, null for the others. Escrever and
            /// Primeiro mark the remaining two options, and "any moment" has neither.
            /// </summary>
            internal object Regra;
            public string Rotulo { get; set; }
            public bool Escrever;
            public bool Primeiro;
            /// <summary>
            /// The combo box shows Rotulo through this.
            /// </summary>
            public override string ToString() { return Rotulo; }
        }

        public EditorRespostas(int roboId)
        {
            InitializeComponent();
            this.roboId = roboId;

            Titulo.Text = "Respostas automáticas · " + MainWindow.Rotulo(roboId);

            // A missing settings list is treated as empty.
            foreach (ModelBotMessages m in (ConstantsConfig.saveSettings.listaMessages ?? new List<ModelBotMessages>())
                                          .Where(m => m.BotId == roboId))
            {
                regras.Add(Regra.De(m));
            }
            Lista.ItemsSource = regras;

            // ao abrir, liga a "depois de uma das respostas deste robô" à resposta escolhida
            foreach (Regra r in regras.Where(x => x.DepoisTexto.Length > 0))
            {
                // Matches hand-written text to another rule's anchor, ignoring case and collapsing
                // whitespace, and the first match wins. Example: "Qual é  o seu nome?" matches a
                // rule whose last text is "qual é o seu nome?". Text with no match stays as
                // hand-written.
                Regra mesma = regras.FirstOrDefault(o => o != r && o.Ancora.Length > 0 && string.Equals(JuntarEspacos(o.Ancora), JuntarEspacos(r.DepoisTexto), StringComparison.OrdinalIgnoreCase));
                if (mesma != null) { r.DepoisDe = mesma; r.DepoisTexto = ""; }
            }

            // Setting the index raises Lista_SelectionChanged, which calls Mostrar; with no rules,
            // the empty panel is shown directly.
            if (regras.Count > 0) Lista.SelectedIndex = 0;
            else Mostrar(null);

            // os campos mostram o texto do rascunho, e a lista é atualizada num
            // temporizador — assim não recarrega a cada letra digitada
            var relogio = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(600) };
            // Only the rule on screen is refreshed each tick, and the timer is stopped when the
            // window closes.
            relogio.Tick += (s, e) => { if (atual != null) atual.Avisar(); };
            relogio.Start();
            Closed += (s, e) => relogio.Stop();
        }

        // ============================================================ montagem das respostas do robô

        /// <summary>Junta os espaços em branco, para comparar textos gravados sem depender deles.</summary>
        private static string JuntarEspacos(string t) { return Regex.Replace(t ?? "", @"\s+", " ").Trim(); }

        // ============================================================ texto que aparece nas telas

        /// <summary>
        /// O robô grava as quebras de linha como as duas letras "\n"; aqui elas
        /// voltam a ser quebras de verdade para aparecer na tela.
        /// O texto gravado não muda: continua guardando "\n".
        /// </summary>
        private static string Ler(string s) { return (s ?? "").Replace("\\r", "").Replace("\\n", Environment.NewLine); }

        private static string Corta(string t, int n = 50)
        {
            // Flattens line breaks, then cuts at n characters plus an ellipsis; e.g. 30 characters
            // with n = 24 keep 24.
            t = (t ?? "").Replace("\r", " ").Replace("\n", " ").Trim();
            return t.Length <= n ? t : t.Substring(0, n) + "…";
        }

        private void Mostrar(Regra r)
        {
            // atual is set before filling, so a handler that runs afterwards targets the new rule.
            atual = r;
            Editor.Visibility = r == null ? Visibility.Collapsed : Visibility.Visible;
            Vazio.Visibility = r == null ? Visibility.Visible : Visibility.Collapsed;
            if (r == null) return;

            // Checking a radio button fires Tipo_Checked. It is ignored while lendo is true, so
            // AtualizarTipo is called explicitly after lendo is cleared.
            lendo = true;
            (r.Tipo == 1 ? TipoPadrao : (r.Tipo == 2 ? TipoBoas : TipoPalavra)).IsChecked = true;
            Gatilho.Text = r.Gatilho;
            (r.Contem ? Contem : Exata).IsChecked = true;

            Contatos.IsChecked = r.Contatos;
            Grupos.IsChecked = r.Grupos;
            Horario.IsChecked = r.Horario;
            Inicio.Text = r.Inicio;
            Fim.Text = r.Fim;
            PainelHorario.IsEnabled = r.Horario;

            Etapas.ItemsSource = r.Etapas;
            MontarDepois(r);   // a lista muda de uma resposta para outra: cada uma tem as suas regras
            lendo = false;
            AtualizarTipo();
        }

        private void Guardar()
        {
            // Copies the controls into the rule on screen. It runs before switching rules, adding
            // rules, refreshing and validating, so nothing typed is lost.
            Regra r = atual;
            if (r == null) return;
            r.Tipo = TipoPadrao.IsChecked == true ? 1 : (TipoBoas.IsChecked == true ? 2 : 0);
            r.Gatilho = Gatilho.Text ?? "";
            r.Contem = Contem.IsChecked == true;
            r.Contatos = Contatos.IsChecked == true;
            r.Grupos = Grupos.IsChecked == true;
            r.Horario = Horario.IsChecked == true;
            r.Inicio = (Inicio.Text ?? "").Trim();
            r.Fim = (Fim.Text ?? "").Trim();

            // com a opção de escrever a mensagem anterior, guarda o texto digitado
            if (Depois.SelectedItem is OpcaoDepois d && d.Escrever) r.DepoisTexto = (DepoisTexto.Text ?? "").Trim();
            r.Avisar();
        }

        /// <summary>
        /// Preenche a lista "Em que momento da conversa": em qualquer momento, só no
        /// primeiro contato, logo depois de cada uma das outras respostas ou logo
        /// depois de uma mensagem escrita à mão.
        /// </summary>
        private void MontarDepois(Regra r)
        {
            // Rebuilt for each rule because the rule itself is left out. The order is: any moment,
            // first contact, one entry per other rule in list order, then the write option.
            OpcaoDepois primeiro = new OpcaoDepois { Primeiro = true, Rotulo = "Só no primeiro contato (a primeira mensagem da pessoa)" };
            List<OpcaoDepois> opcoes = new List<OpcaoDepois> { new OpcaoDepois { Rotulo = "Em qualquer momento" }, primeiro };
            foreach (Regra outra in regras.Where(o => o != r))
            {
                opcoes.Add(new OpcaoDepois
                {
                    Regra = outra,
                    Rotulo = "Logo depois da resposta: " + outra.Curto + (outra.Ancora.Length > 0 ? "  →  " + Corta(outra.Ancora, 50) : "  (sem mensagem de texto)")
                });
            }
            OpcaoDepois escrever = new OpcaoDepois { Escrever = true, Rotulo = "Logo depois de uma mensagem que eu escrever…" };
            opcoes.Add(escrever);
            Depois.ItemsSource = opcoes;

            // Without a link, the marker selects first contact, non-empty text selects the write
            // option, and anything else selects any moment. A linked rule missing from the options
            // falls back to any moment.
            if (r.DepoisDe == null)
                Depois.SelectedItem = EhPrimeiro(r.DepoisTexto) ? primeiro : (r.DepoisTexto.Length > 0 ? escrever : opcoes[0]);
            else
                Depois.SelectedItem = opcoes.FirstOrDefault(o => o.Regra == (object)r.DepoisDe) ?? opcoes[0];

            // The box only shows genuine hand-written text, never the marker.
            DepoisTexto.Text = r.DepoisDe == null && !EhPrimeiro(r.DepoisTexto) ? r.DepoisTexto : "";
            PainelDepoisTexto.Visibility = Depois.SelectedItem == escrever ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Panel visibility always follows the choice, but the rule changes only on a user choice.
        /// A rule option sets DepoisDe and clears the text, the write option takes the typed text,
        /// first contact stores the marker, and any moment clears both.
        /// </summary>
        private void Depois_Mudou(object sender, SelectionChangedEventArgs e)
        {
            if (!(Depois.SelectedItem is OpcaoDepois op)) return;
            PainelDepoisTexto.Visibility = op.Escrever ? Visibility.Visible : Visibility.Collapsed;
            if (lendo || atual == null) return;
            atual.DepoisDe = op.Regra as Regra;
            atual.DepoisTexto = op.Escrever ? (DepoisTexto.Text ?? "").Trim() : (op.Primeiro ? MarcaPrimeiro : "");
            if (op.Escrever) DepoisTexto.Focus();
            atual.Avisar();
        }

        private void DepoisTexto_Mudou(object sender, TextChangedEventArgs e)
        {
            // Typing updates the rule only while the write option is selected.
            if (lendo || atual == null || !(Depois.SelectedItem is OpcaoDepois d) || !d.Escrever) return;
            atual.DepoisTexto = (DepoisTexto.Text ?? "").Trim();
            atual.Avisar();
        }

        private void AtualizarTipo()
        {
            // Reads the radio buttons rather than atual.Tipo, so the panels follow a choice before
            // Guardar stores it. PainelFluxo is collapsed only for welcome rules.
            int t = TipoPadrao.IsChecked == true ? 1 : (TipoBoas.IsChecked == true ? 2 : 0);
            PainelGatilho.Visibility = t == 0 ? Visibility.Visible : Visibility.Collapsed;
            PainelFluxo.Visibility = t == 2 ? Visibility.Collapsed : Visibility.Visible;
            DicaTipo.Text = t == 1 ? "Usada quando nenhuma palavra-chave combinar com a mensagem."
                          : (t == 2 ? "Enviada uma vez: no privado, na primeira mensagem de um contato novo; em grupo, quando alguém entra. Escolha abaixo onde vale (pode ser só em grupos)."
                                    : "O robô responde quando a mensagem do contato tiver a palavra-chave (sem diferença de maiúsculas ou acentos).");
        }

        private void RefrescarLista()
        {
            // Saves first so the list labels show current values, then re-selects the same index
            // after the refresh.
            Guardar();
            int i = Lista.SelectedIndex;
            Lista.Items.Refresh();
            Lista.SelectedIndex = i;   // manter a opção marcada depois da mudança
        }

        private void Lista_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guardar runs while atual is still the rule being left, before Mostrar switches to
            // the new one.
            if (lendo) return;
            Guardar();
            lendo = true;          // o Refresh abaixo não deve disparar esta mesma troca de novo
            Lista.Items.Refresh();
            lendo = false;
            Mostrar(Lista.SelectedItem as Regra);
        }

        /// <summary>
        /// Changing the type changes the list label, so the list is refreshed along with the
        /// panels.
        /// </summary>
        private void Tipo_Checked(object sender, RoutedEventArgs e) { if (!lendo) { AtualizarTipo(); RefrescarLista(); } }
        private void Algo_Mudou(object sender, RoutedEventArgs e) { if (!lendo && atual != null) Guardar(); }
        /// <summary>
        /// Not tied to lendo: the time panel only follows the checkbox state.
        /// </summary>
        private void Horario_Mudou(object sender, RoutedEventArgs e) { PainelHorario.IsEnabled = Horario.IsChecked == true; }

        private void Nova_Click(object sender, RoutedEventArgs e)
        {
            Guardar();
            // A new rule has Tipo 0 (keyword) and starts with one empty text step; selecting it
            // calls Mostrar through the selection handler.
            Regra r = new Regra();
            r.Etapas.Add(new Etapa { Tipo = "texto", Texto = "" });
            regras.Add(r);
            Lista.SelectedItem = r;
            Gatilho.Focus();
        }

        /// <summary>
        /// Cria duas respostas prontas: a primeira pergunta o nome quando a pessoa
        /// diz "oi"; a segunda vale logo depois dela, guarda o nome e responde
        /// chamando a pessoa por ele.
        /// </summary>
        private void PerguntarNome_Click(object sender, RoutedEventArgs e)
        {
            Guardar();

            Regra porta = new Regra { Tipo = 0, Gatilho = "oi", Contem = true };
            porta.Etapas.Add(new Etapa { Tipo = "texto", Texto = "Olá! Para eu te atender melhor, qual é o seu nome?" });

            // Type 1 restricted by DepoisDe, so it answers whatever follows the first rule. On
            // save, its LastMessage gets the question text as anchor.
            Regra nome = new Regra { Tipo = 1, DepoisDe = porta };
            nome.Etapas.Add(new Etapa { Tipo = "guardar", Variavel = "nome" });
            nome.Etapas.Add(new Etapa { Tipo = "texto", Texto = "Prazer, [[nome]]! Como posso te ajudar?" });

            regras.Add(porta);
            regras.Add(nome);
            Lista.SelectedItem = porta;
            Gatilho.Focus();
            Gatilho.SelectAll();
        }

        private void Excluir_Click(object sender, RoutedEventArgs e)
        {
            if (atual == null) return;
            // Nothing changes unless the user confirms with Yes.
            if (Aviso.Show(this, "Excluir esta resposta?", this.Title, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes) return;
            int i = Lista.SelectedIndex;
            Regra saindo = regras[i];
            // quem dependia daqui passa a valer em qualquer momento
            foreach (Regra x in regras.Where(x => x.DepoisDe == saindo)) x.DepoisDe = null;
            // Cleared before RemoveAt so the resulting selection change makes Guardar return early
            // instead of writing into the rule being removed.
            atual = null;
            regras.RemoveAt(i);
            if (regras.Count == 0) Mostrar(null);
            else Lista.SelectedIndex = Math.Min(i, regras.Count - 1);
        }

        // ============================================================ etapas

        private Etapa EtapaDe(object sender) { return (sender as FrameworkElement)?.DataContext as Etapa; }

        private void Subir_Click(object sender, RoutedEventArgs e)
        {
            Etapa x = EtapaDe(sender);
            // A step not found gives -1, and then no move happens.
            int i = atual.Etapas.IndexOf(x);
            if (i > 0) atual.Etapas.Move(i, i - 1);
        }

        private void Descer_Click(object sender, RoutedEventArgs e)
        {
            Etapa x = EtapaDe(sender);
            int i = atual.Etapas.IndexOf(x);
            if (i >= 0 && i < atual.Etapas.Count - 1) atual.Etapas.Move(i, i + 1);
        }

        private void Tirar_Click(object sender, RoutedEventArgs e)
        {
            // The list is refreshed because the step summary in the rule label may change.
            atual.Etapas.Remove(EtapaDe(sender));
            RefrescarLista();
        }

        private void Adicionar(Etapa e)
        {
            if (atual == null) return;
            atual.Etapas.Add(e);
            RefrescarLista();
            // Scrolls the editor to the bottom, where the new step was added.
            Editor.ScrollToBottom();
        }

        // ------------------------------------------------------------ o que escolher

        private void MaisTexto_Click(object sender, RoutedEventArgs e) { Adicionar(new Etapa { Tipo = "texto", Texto = "" }); }

        private void MaisFoto_Click(object sender, RoutedEventArgs e) { EscolherArquivo("Fotos|*.jpg;*.jpeg;*.png;*.gif;*.bmp;*.webp"); }
        private void MaisVideo_Click(object sender, RoutedEventArgs e) { EscolherArquivo("Vídeos|*.mp4;*.mov;*.avi;*.mkv;*.3gp;*.webm"); }
        private void MaisDocumento_Click(object sender, RoutedEventArgs e) { EscolherArquivo("Documentos|*.pdf;*.doc;*.docx;*.xls;*.xlsx;*.ppt;*.pptx;*.txt;*.csv;*.zip;*.rar|Todos os arquivos|*.*"); }

        /// <summary>
        /// Áudio da biblioteca, ou gravado aqui. É salvo como clipe de voz (PTT, o
        /// que o WhatsApp faz ao apertar o microfone) para o celular da pessoa tocar
        /// direto, sem abrir documento nenhum.
        /// </summary>
        private void MaisAudio_Click(object sender, RoutedEventArgs e)
        {
            JanelaGravar j = new JanelaGravar { Owner = this };
            // Only a confirmed dialog that returned a file adds a step; the file then goes through
            // AdicionarArquivo like any other.
            if (j.ShowDialog() == true && j.Arquivo != null) AdicionarArquivo(j.Arquivo);
        }

        /// <summary>
        /// New pauses start at 5 seconds, inside the 1..3600 range Validar accepts.
        /// </summary>
        private void MaisPausa_Click(object sender, RoutedEventArgs e) { Adicionar(new Etapa { Tipo = "pausa", Segundos = "5" }); }

        private void MaisContato_Click(object sender, RoutedEventArgs e) { Adicionar(new Etapa { Tipo = "contato", Acao = 0 }); }
        private void MaisFixar_Click(object sender, RoutedEventArgs e) { Adicionar(new Etapa { Tipo = "fixar", Acao = 0 }); }
        private void MaisEtiqueta_Click(object sender, RoutedEventArgs e) { Adicionar(new Etapa { Tipo = "etiqueta", Acao = 0 }); }
        private void MaisGuardar_Click(object sender, RoutedEventArgs e) { Adicionar(new Etapa { Tipo = "guardar", Variavel = "" }); }

        private void EscolherArquivo(string filtro)
        {
            if (atual == null) return;
            var dlg = new OpenFileDialog { Title = "Escolha o arquivo", Filter = filtro };
            // Cancelling the dialog adds nothing.
            if (dlg.ShowDialog(this) != true) return;
            AdicionarArquivo(dlg.FileName);
        }

        /// <summary>
        /// Coloca um arquivo do seu computador como etapa da resposta. O formato
        /// (foto, vídeo, áudio, documento) vem do tipo do arquivo.
        /// </summary>
        private void AdicionarArquivo(string caminho)
        {
            if (atual == null || !File.Exists(caminho)) return;

            // The format list comes from the file's MIME type. For audio, "audio-ptt" is inserted
            // at index 1, so index 0 stays the base format and Serializar can select the voice
            // index.
            List<string> formatos = MidiaImage.getListTypes(MimeTypes.GetContentType(caminho));
            bool audio = formatos.FirstOrDefault() == "audio";
            if (audio && !formatos.Contains("audio-ptt")) formatos.Insert(1, "audio-ptt");

            ModelMidias midia = new ModelMidias
            {
                id = new Random().Next(9999, 99999),
                arquivo = Path.GetFileName(caminho),
                formato = Path.GetExtension(caminho),
                pathextracted = caminho,
                listtype = formatos
            };

            // como voz, o WhatsApp mostra a onda e a bolinha verde, em vez de documento
            Adicionar(new Etapa { Tipo = "arquivo", Midia = midia, ComoVoz = audio });
        }

        // ============================================================ gravar como o robô espera

        /// <summary>Grava as quebras de linha como as letras \n e \r, do jeito que o robô lê.</summary>
        private static string QuebrasComoLetras(string s) { return (s ?? "").Replace("\n", @"\n").Replace("\r", @"\r"); }

        private static bool HoraOk(string h, out string normal)
        {
            normal = null;
            // Accepts "8:05", "08:05", "8" or "08"; e.g. "8" gives "08:00:00". Any other input
            // returns false with normal null.
            if (!DateTime.TryParseExact((h ?? "").Trim(), new[] { "H:mm", "HH:mm", "H", "HH" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dt)) return false;
            normal = dt.ToString("HH:mm:ss");
            return true;
        }

        private bool Validar()
        {
            // Saves the screen first. Each rule is checked in order, and the first failing check
            // selects that rule and shows its message.
            Guardar();
            for (int i = 0; i < regras.Count; i++)
            {
                Regra r = regras[i];
                string erro = null;
                if (r.Tipo == 0 && string.IsNullOrWhiteSpace(r.Gatilho)) erro = "Escreva a palavra-chave.";
                else if (r.Etapas.Count == 0) erro = "Adicione pelo menos uma mensagem, arquivo ou ação para o robô fazer.";
                else if (!r.Contatos && !r.Grupos) erro = "Em “Onde responder”, marque Conversas com contatos, Grupos ou os dois.";
                else if (r.Etapas.Any(x => x.EhTexto && string.IsNullOrWhiteSpace(x.Texto))) erro = "Há uma mensagem vazia. Escreva o texto ou tire a etapa.";
                else if (r.Etapas.Any(x => x.Tipo == "pausa" && (!int.TryParse((x.Segundos ?? "").Trim(), out int s) || s < 1 || s > 3600))) erro = "A pausa precisa ser de 1 a 3600 segundos.";
                else if (r.Etapas.Any(x => x.Tipo == "etiqueta" && string.IsNullOrWhiteSpace(x.Etiqueta))) erro = "Escreva o nome da etiqueta (igual está no WhatsApp Business).";
                else if (r.Etapas.Any(x => x.Tipo == "guardar" && !Regex.IsMatch((x.Variavel ?? "").Trim(), @"^[A-Za-z0-9_]{1,30}$"))) erro = "Dê um nome para guardar a resposta: letras e números, sem espaço nem acento (ex.: nome, cidade, cpf2, 1telefone).";
                else if (r.Horario && (!HoraOk(r.Inicio, out string _) || !HoraOk(r.Fim, out string _x))) erro = "Confira o horário (use o formato 08:00).";
                else if (r.Tipo != 2 && r.DepoisDe != null && r.DepoisDe.Ancora.Length == 0) erro = "Em “Em que momento da conversa”, a resposta escolhida precisa ter uma mensagem de texto (é por ela que o robô sabe em que ponto a conversa está).";
                else if (r.Tipo != 2 && r.DepoisDe == null && Depois.SelectedItem is OpcaoDepois d && d.Escrever && r == atual && string.IsNullOrWhiteSpace(r.DepoisTexto)) erro = "Escreva a mensagem depois da qual esta resposta vale.";

                if (erro != null)
                {
                    Lista.SelectedIndex = i;
                    Aviso.Show(this, erro, this.Title, MessageBoxButton.OK, MessageBoxImage.Information);
                    return false;
                }
            }

            // Checked after all rules pass: at most one welcome rule per bot.
            if (regras.Count(r => r.Tipo == 2) > 1)
            {
                Aviso.Show(this, "Só pode haver uma resposta de boas-vindas. Mude o tipo de uma delas.", this.Title, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }

            return true;
        }

        private void Gravar()
        {
            // Creates the shared list when missing. Other bots' entries are kept, and this bot's
            // entries are replaced in editor order.
            List<ModelBotMessages> lista = ConstantsConfig.saveSettings.listaMessages ?? (ConstantsConfig.saveSettings.listaMessages = new List<ModelBotMessages>());

            lista.RemoveAll(m => m.BotId == roboId);

            foreach (Regra r in regras)
            {
                // Reusing Original keeps stored fields this editor does not edit.
                ModelBotMessages m = r.Original ?? new ModelBotMessages();
                m.BotId = roboId;
                if (m.Messages == null) m.Messages = new Message();

                m.Messages.PerguntaMessage = new ModelPerguntaMessage
                {
                    TypePergunta = r.Tipo,
                    message = (r.Tipo == 0) ? QuebrasComoLetras(r.Gatilho.Trim()) : "",
                    containsTextMessage = r.Contem
                };
                // The older fields get the same values, and De falls back to them when
                // PerguntaMessage is missing.
                m.TipoResposta = r.Tipo;
                m.TipoContemTexto = r.Contem;

                // A linked rule contributes its current anchor; otherwise the hand-written text or
                // the first-contact marker is used. Welcome rules store none.
                string depois = r.Tipo == 2 ? "" : (r.DepoisDe != null ? r.DepoisDe.Ancora : r.DepoisTexto);
                m.Messages.LastMessage = !string.IsNullOrWhiteSpace(depois)
                    ? new ModelLastMessage { active = true, message = QuebrasComoLetras(depois.Trim()), containsTextMessage = true }
                    : new ModelLastMessage { active = false, message = "", containsTextMessage = false };

                m.TypeSends = new ModelSends { Contacts = r.Contatos, Groups = r.Grupos };
                // Invalid or blank times leave null, which becomes 08:00:00 or 18:00:00. Validar
                // only checks the times when the window is on.
                HoraOk(r.Inicio, out string inicio);
                HoraOk(r.Fim, out string fim);
                m.HoursResponse = new ModelHoursResponse
                {
                    IsActive = r.Horario,
                    InitializeHour = inicio ?? "08:00:00",
                    FinishHour = fim ?? "18:00:00"
                };

                m.FlowMessages = Sequencia(r.Etapas.ToList());

                lista.Add(m);
            }

            // The bot's runtime list is pointed at the same list object before the settings are
            // saved.
            ConstantsBot.listaMessages = lista;
            ConstantsConfig.saveSettings.Save();
        }

        /// <summary>
        /// A legenda de uma etapa de arquivo é gravada num item de texto separado,
        /// logo antes do arquivo. Uma mensagem de texto que não é legenda ganha uma
        /// pausa de zero segundos antes do arquivo seguinte sem legenda, para não ser lida como
        /// legenda dele ao abrir de novo.
        /// </summary>
        private static List<ModelFlowMessages> Sequencia(List<Etapa> etapas)
        {
            // Example: [texto "Veja", foto without caption] is written as Messageitem, Delayitem 0
            // s, Mediaitem. [foto with caption "Preço"] is written as Messageitem "Preço",
            // Mediaitem. Rule.De reads both back as the original steps.
            List<ModelFlowMessages> fila = new List<ModelFlowMessages>();
            for (int i = 0; i < etapas.Count; i++)
            {
                Etapa e = etapas[i];
                Etapa depois = i + 1 < etapas.Count ? etapas[i + 1] : null;

                if (e.EhArquivo && !e.EhAudio && !string.IsNullOrWhiteSpace(e.Legenda))
                    fila.Add(Etapa.ItemTexto(e.Legenda.Trim(), false, e.OriginalLegenda));

                ModelFlowMessages f = e.Serializar();
                // "Outro" steps return Original, so a missing one is skipped rather than written
                // as null.
                if (f != null) fila.Add(f);

                // texto antes de um arquivo sem legenda: pausa de 0 s que separa os dois
                if (e.EhTexto && depois != null && depois.EhArquivo && (depois.EhAudio || string.IsNullOrWhiteSpace(depois.Legenda)))
                    fila.Add(Etapa.Pausa(0));
            }
            return fila;
        }

        private void Salvar_Click(object sender, RoutedEventArgs e)
        {
            if (!Validar()) return;
            Gravar();
            // Setting DialogResult closes the dialog and reports success to the caller, after
            // everything has been validated and written.
            this.DialogResult = true;
        }

        /// <summary>
        /// Closes without writing; edits made in this window are not kept in the settings.
        /// </summary>
        private void Cancelar_Click(object sender, RoutedEventArgs e) { this.DialogResult = false; }
    }
}
