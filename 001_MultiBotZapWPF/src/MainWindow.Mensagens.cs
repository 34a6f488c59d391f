/*
 * Handles the message-composing part of the window: typing and inserting text, emoji and a name
 * placeholder, editing the text or caption of steps in the ordered etapas collection, previewing
 * audio steps, scheduling a start time, and tracking per-number message counts. The fields
 * editando and editandoLegenda hold the editing state. AdicionarTexto reads them to decide whether
 * Enter appends a new step or saves into the step being edited, and FimEdicao resets them. Audio
 * preview shares tocador, tocandoAgora, pularPara and relogioAudio between TocarOuPausar, the
 * MediaOpened handler, the timer tick and PararAudio. ParaEnvio turns the steps, in order, into
 * key/value pairs for sending.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using zalnoto;
using zalnoto.Control;
using zalnoto.Constants;
using MultiBotZap.WPF;

namespace MultiBotZap.WPF
{
    public partial class MainWindow : Window
    {
        // -------- compor mensagens --------
        private void Mensagem_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter without Shift submits and is marked handled so the text box does not act on
            // it; Shift+Enter is left to the text box.
            if (e.Key == Key.Return && (Keyboard.Modifiers & ModifierKeys.Shift) == 0)
            {
                e.Handled = true;
                AdicionarTexto();
                return;
            }
            // Escape is consumed only while a step is being edited; otherwise it passes through
            // untouched.
            if (e.Key == Key.Escape && editando != null)
            {
                e.Handled = true;
                FimEdicao();
            }
        }

        private void Emoji_Click(object sender, RoutedEventArgs e)
        {
            // Emoji buttons are built once, on the first open, and reused on later clicks.
            if (PainelEmoji.Children.Count == 0)
            {
                foreach (var em in Emojis)
                {
                    // The style is looked up from the panel's parent so that resources defined on
                    // the popup content resolve.
                    var b = new Button { Content = em, Style = (Style)((FrameworkElement)PainelEmoji.Parent).FindResource("BotaoEmojiItem"), ToolTip = null };
                    AutomationProperties.SetName(b, em);
                    // Each iteration captures its own em, so every button inserts its own emoji.
                    b.Click += (s, a) => InserirEmoji(em);
                    PainelEmoji.Children.Add(b);
                }
            }
            // Two candidate placements, above and then below the target, both right-aligned with a
            // 14 px overhang; WPF tries them in order. Example: a target 40 wide and a popup 300
            // by 200 give (-246, -192) for the first.
            MenuEmoji.CustomPopupPlacementCallback = (popup, alvo, deslocamento) => new[]
            {
                new CustomPopupPlacement(new Point(Math.Round(alvo.Width - popup.Width + 14), Math.Round(-popup.Height + 8)), PopupPrimaryAxis.Horizontal),
                new CustomPopupPlacement(new Point(Math.Round(alvo.Width - popup.Width + 14), Math.Round(alvo.Height - 8)), PopupPrimaryAxis.Horizontal)
            };
            MenuEmoji.IsOpen = true;
        }

        private void InserirEmoji(string em)
        {
            var texto = Mensagem.Text ?? "";
            // The caret is clamped into [0, length] so Insert cannot go out of range.
            int pos = Math.Max(0, Math.Min(Mensagem.CaretIndex, texto.Length));
            // When text is selected, the emoji replaces the selection and is placed at its start.
            if (Mensagem.SelectionLength > 0)
            {
                texto = texto.Remove(Mensagem.SelectionStart, Mensagem.SelectionLength);
                pos = Mensagem.SelectionStart;
            }
            Mensagem.Text = texto.Insert(pos, em);
            Mensagem.CaretIndex = pos + em.Length;
            Mensagem.Focus();
        }

        private void AdicionarTexto_Click(object sender, RoutedEventArgs e)
        {
            AdicionarTexto();
        }

        private void AdicionarTexto()
        {
            // Trimming makes whitespace-only input count as empty.
            var texto = (Mensagem.Text ?? "").Trim();
            // Saving an empty caption removes it; with Legenda null, ParaEnvio emits no caption
            // pair for that step.
            if (texto.Length == 0 && editando != null && editandoLegenda)
            {
                editando.Legenda = null;
                FimEdicao();
                return;
            }
            // Otherwise empty input does nothing, so a text step is never emptied and no blank
            // step is added.
            if (texto.Length == 0) { Mensagem.Focus(); return; }
            if (editando != null && editandoLegenda)
            {
                editando.Legenda = texto;
                FimEdicao();
            }
            else if (editando != null)
            {
                editando.Texto = texto;
                FimEdicao();
            }
            else
            {
                // Numero is not set here; EtapasMudaram numbers steps by their position.
                etapas.Add(new Etapa { Tipo = "texto", Visual = "texto", Texto = texto });
                Mensagem.Clear();
            }
            Mensagem.Focus();
        }

        private void FimEdicao()
        {
            // The flag on the edited step is cleared before the reference is dropped, so its
            // visual state resets.
            if (editando != null) editando.Editando = false;
            editando = null;
            editandoLegenda = false;
            AvisoEditando.Visibility = Visibility.Collapsed;
            // Restores the add-mode glyph and tooltip that the two edit handlers swap for save
            // mode.
            IconeAdicionar.Text = "\uE724";
            BotaoAdicionarTexto.ToolTip = "Adicionar (Enter)";
            // Clearing here means cancelling with Escape also discards what was typed.
            Mensagem.Clear();
        }

        private static Etapa EtapaDe(object sender)
        {
            // Item-template controls inherit the step as DataContext; returns null when the sender
            // is not a FrameworkElement or its context is not an Etapa.
            return (sender as FrameworkElement)?.DataContext as Etapa;
        }

        private void EtapaSubir_Click(object sender, RoutedEventArgs e)
        {
            var et = EtapaDe(sender);
            // IndexOf gives -1 for a null or absent step, so i > 0 guards both the top item and
            // the not-found case.
            int i = etapas.IndexOf(et);
            if (i > 0) etapas.Move(i, i - 1);
        }

        private void EtapaDescer_Click(object sender, RoutedEventArgs e)
        {
            var et = EtapaDe(sender);
            int i = etapas.IndexOf(et);
            // The last item and a not-found step are both left in place.
            if (i >= 0 && i < etapas.Count - 1) etapas.Move(i, i + 1);
        }

        private void EtapaEditar_Click(object sender, RoutedEventArgs e)
        {
            var et = EtapaDe(sender);
            if (et == null) return;
            // Only one step is edited at a time: the previous step's flag is cleared first.
            if (editando != null) editando.Editando = false;
            editando = et;
            editandoLegenda = false;
            et.Editando = true;
            Mensagem.Text = et.Texto;
            TextoEditando.Text = string.Format("Editando a mensagem {0}", et.Numero);
            AvisoEditando.Visibility = Visibility.Visible;
            IconeAdicionar.Text = "\uE73E";
            BotaoAdicionarTexto.ToolTip = "Salvar (Enter)";
            Mensagem.Focus();
            Mensagem.CaretIndex = Mensagem.Text.Length;
        }

        private void Balao_Click(object sender, MouseButtonEventArgs e)
        {
            var et = EtapaDe(sender);
            if (et == null) return;
            // A text bubble opens text editing; a media bubble opens caption editing only when
            // captions are allowed for it; anything else is ignored.
            if (et.Tipo == "texto") { EtapaEditar_Click(sender, e); return; }
            if (et.PodeLegenda == Visibility.Visible) EtapaLegenda_Click(sender, e);
        }

        private void EtapaLegenda_Click(object sender, RoutedEventArgs e)
        {
            var et = EtapaDe(sender);
            if (et == null || et.PodeLegenda != Visibility.Visible) return;
            if (editando != null) editando.Editando = false;
            editando = et;
            editandoLegenda = true;
            et.Editando = true;
            Mensagem.Text = et.Legenda ?? "";
            // Any type other than foto or video is described as a document.
            var doque = et.Tipo == "foto" ? "da foto" : et.Tipo == "video" ? "do vídeo" : "do documento";
            TextoEditando.Text = string.Format("Legenda {0} {1}", doque, et.Numero);
            AvisoEditando.Visibility = Visibility.Visible;
            IconeAdicionar.Text = "\uE73E";
            BotaoAdicionarTexto.ToolTip = "Salvar legenda (Enter)";
            Mensagem.Focus();
            Mensagem.CaretIndex = Mensagem.Text.Length;
        }

        // Tocador de áudio da conversa: um MediaPlayer só, tocando o áudio de um Etapa de cada vez.
        private MediaPlayer Tocador()
        {
            // The player is created once, so the handlers below, including those on the timer and
            // on the collection, are attached exactly once.
            if (tocador != null) return tocador;
            tocador = new MediaPlayer();
            tocador.MediaOpened += (s, e) =>
            {
                // tocandoAgora is read when the event fires, not when the handler is created.
                var et = tocandoAgora;
                if (et == null) return;
                if (tocador.NaturalDuration.HasTimeSpan)
                {
                    // The duration text is filled in only if the step does not have one yet.
                    if (string.IsNullOrEmpty(et.Duracao)) et.Duracao = Etapa.Tempo(tocador.NaturalDuration.TimeSpan);
                    // pularPara is a fraction of the length, applied here because the duration is
                    // unknown until the media opens. Example: 0.5 of an 80 s clip seeks to 40 000
                    // ms.
                    if (pularPara.HasValue) tocador.Position = TimeSpan.FromMilliseconds(pularPara.Value * tocador.NaturalDuration.TimeSpan.TotalMilliseconds);
                }
                // Cleared so a later open of the same or another file does not seek again.
                pularPara = null;
            };
            tocador.MediaEnded += (s, e) => { PararAudio(); };
            // The step is taken before PararAudio clears tocandoAgora so the message can still
            // show its extension.
            tocador.MediaFailed += (s, e) => { var et = tocandoAgora; PararAudio(); Aviso.Show(this, "Este áudio (" + et?.Extensao + ") não toca aqui na prévia, mas vai normalmente no envio, como mensagem de voz.", Title); };
            relogioAudio.Tick += (s, e) => { AndarAudio(); };
            // Removing the playing step from the list stops playback.
            etapas.CollectionChanged += (s, e) => { if (tocandoAgora != null && !etapas.Contains(tocandoAgora)) PararAudio(); };
            return tocador;
        }

        private void TocarAudio_Click(object sender, RoutedEventArgs e)
        {
            TocarOuPausar((sender as FrameworkElement)?.DataContext as Etapa);
        }

        private void TocarOuPausar(Etapa et, double? ponto = null)
        {
            // A null step or a step without a file is ignored.
            if (et?.Arquivo == null) return;
            var player = Tocador();
            // The same step is sought, paused or resumed without reopening the file.
            if (tocandoAgora == et)
            {
                if (ponto.HasValue)
                {
                    if (player.NaturalDuration.HasTimeSpan) player.Position = TimeSpan.FromMilliseconds(ponto.Value * player.NaturalDuration.TimeSpan.TotalMilliseconds);
                    // The progress bar moves to the clicked point at once.
                    et.Progresso = ponto.Value;
                    // A click with a position always ends with the audio playing: a paused step
                    // resumes from the new point.
                    if (!et.Tocando) { player.Play(); et.Tocando = true; relogioAudio.Start(); }
                }
                else if (et.Tocando) { player.Pause(); et.Tocando = false; relogioAudio.Stop(); }
                else { player.Play(); et.Tocando = true; relogioAudio.Start(); }
                return;
            }
            // A different step stops the current one first, which also resets that step's
            // progress.
            PararAudio();
            // The file check comes after stopping, so the previous audio stops even when this file
            // is missing.
            if (!File.Exists(et.Arquivo)) { Aviso.Show(this, "Não achei mais este arquivo de áudio no computador. Tire a mensagem e adicione o áudio de novo.", Title); return; }
            tocandoAgora = et;
            // The seek is deferred to MediaOpened, where the duration becomes known.
            pularPara = ponto;
            if (ponto.HasValue) et.Progresso = ponto.Value;
            player.Open(new Uri(et.Arquivo));
            player.Play();
            et.Tocando = true;
            relogioAudio.Start();
        }

        private void AndarAudio()
        {
            var et = tocandoAgora;
            // Timer ticks do nothing until a duration is known.
            if (et == null || tocador == null || !tocador.NaturalDuration.HasTimeSpan) return;
            double total = tocador.NaturalDuration.TimeSpan.TotalMilliseconds;
            // Guards the division below against a zero length.
            if (total <= 0) return;
            var posicao = tocador.Position;
            // Example: 30 s into a 120 s clip gives a progress of 0.25.
            et.Progresso = posicao.TotalMilliseconds / total;
            et.TempoAudio = Etapa.Tempo(posicao);
        }

        private void PararAudio()
        {
            relogioAudio.Stop();
            if (tocador != null)
            {
                // Errors from Stop or Close are swallowed so the state below is always reset.
                try { tocador.Stop(); tocador.Close(); }
                catch { }
            }
            var et = tocandoAgora;
            tocandoAgora = null;
            pularPara = null;
            if (et != null)
            {
                // The stopped step shows as not playing, at the start, with no elapsed time.
                et.Tocando = false;
                et.Progresso = 0;
                et.TempoAudio = null;
            }
        }

        // Clique em qualquer ponto da onda pausa (se estava tocando) e toca no ponto clicado.
        private void OndaAudio_Down(object sender, MouseButtonEventArgs e)
        {
            // Handled na borda impede o clique de também selecionar a mensagem na lista.
            e.Handled = true;
            var et = (sender as FrameworkElement)?.DataContext as Etapa;
            if (et == null) return;
            // The x position is shifted left by 6, divided by the wave width and clamped to [0,
            // 1]. Example: a click at x = 56 on a width of 200 gives 0.25.
            double x = e.GetPosition((IInputElement)sender).X - 6;
            TocarOuPausar(et, Math.Max(0, Math.Min(1, x / et.LarguraOnda)));
        }

        private void OndaAudio_Up(object sender, MouseButtonEventArgs e)
        {
            // Mouse-up is handled as well, so the release does not reach the list either.
            e.Handled = true;
        }

        private void EtapaAbrir_Click(object sender, RoutedEventArgs e)
        {
            Etapa et = EtapaDe(sender);
            if (et?.Arquivo == null) return;
            if (!File.Exists(et.Arquivo)) { Aviso.Show(this, "Não achei mais este arquivo no computador. Tire a mensagem e adicione de novo.", Title); return; }
            // With UseShellExecute the shell opens the file with its associated program instead of
            // trying to run it as an executable.
            try { Process.Start(new ProcessStartInfo(et.Arquivo) { UseShellExecute = true }); }
            catch (Exception ex) { Aviso.Show(this, "O Windows não tem um programa para abrir este arquivo: " + ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Warning); }
        }

        private void EtapaTirar_Click(object sender, RoutedEventArgs e)
        {
            var et = EtapaDe(sender);
            if (et == null) return;
            // Editing ends before removal so editando never points at a step that is no longer in
            // the list.
            if (editando == et) FimEdicao();
            etapas.Remove(et);
        }

        private void EtapasMudaram()
        {
            // Numero is the 1-based position, recomputed for every step after any change.
            for (int i = 0; i < etapas.Count; i++) etapas[i].Numero = i + 1;
            ConversaVazia.Visibility = etapas.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
            // The suffix picks the singular or plural: 1 gives "1 mensagem", 3 gives "3
            // mensagens".
            ContagemEtapas.Text = etapas.Count == 0 ? "Enviadas nesta ordem" : string.Format("{0} mensage{1} · nesta ordem", etapas.Count, etapas.Count == 1 ? "m" : "ns");
            AtualizarResumo();
            AtualizarEstado();
        }

        /// <summary>
        /// Order is preserved. A media step's caption comes right before its file, and audio is
        /// sent under the key "voz". Example: [text "Oi", photo captioned "Veja"] gives (texto,
        /// Oi), (legenda, Veja), (foto, path).
        /// </summary>
        private List<KeyValuePair<string, string>> ParaEnvio()
        {
            var lista = new List<KeyValuePair<string, string>>();
            foreach (var et in etapas)
            {
                if (et.Tipo == "texto")
                {
                    lista.Add(new KeyValuePair<string, string>("texto", et.Texto));
                }
                else
                {
                    if (et.Legenda != null) lista.Add(new KeyValuePair<string, string>("legenda", et.Legenda));
                    lista.Add(new KeyValuePair<string, string>(et.Tipo == "audio" ? "voz" : et.Tipo, et.Arquivo));
                }
            }
            return lista;
        }

        private void Objetivo_Click(object sender, RoutedEventArgs e)
        {
            var chave = (sender as FrameworkElement)?.Tag as string;
            (string[], int) modelo;
            // A missing Tag or an unknown key is ignored; each template holds its texts and a pace
            // value.
            if (chave == null || !Modelos.TryGetValue(chave, out modelo)) return;
            // Confirmation is asked only when there are steps that would be replaced.
            if (etapas.Count > 0 && Aviso.Show(this, "Trocar a mensagem atual pelo modelo escolhido?", Title, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes) return;
            AplicarTextos(modelo.Item1, modelo.Item2);
        }

        private void AplicarTextos(IEnumerable<string> textos, int ritmo)
        {
            // Editing ends before the clear so that no reference to a removed step remains.
            if (editando != null) FimEdicao();
            etapas.Clear();
            // Blank template lines are skipped and the rest are trimmed.
            foreach (var t in textos.Where(t => !string.IsNullOrWhiteSpace(t)))
                etapas.Add(new Etapa { Tipo = "texto", Visual = "texto", Texto = t.Trim() });
            // A pace of zero or less leaves the slider as it is; otherwise the value is clamped to
            // the slider's range.
            if (ritmo > 0) Ritmo.Value = Math.Max(Ritmo.Minimum, Math.Min(Ritmo.Maximum, ritmo));
            // The first step containing "[escreva" opens for editing. A throwaway FrameworkElement
            // carries it as DataContext because EtapaDe reads it from there.
            var completar = etapas.FirstOrDefault(x => x.Texto.Contains("[escreva"));
            if (completar != null) EtapaEditar_Click(new FrameworkElement { DataContext = completar }, new RoutedEventArgs());
        }

        private void InserirNome_Click(object sender, RoutedEventArgs e)
        {
            int pos = Mensagem.CaretIndex;
            // Inserts at the caret without replacing any selection.
            Mensagem.Text = (Mensagem.Text ?? "").Insert(pos, "[[Nome]]");
            Mensagem.Focus();
            // 8 is the length of "[[Nome]]", so the caret lands just after the placeholder.
            Mensagem.CaretIndex = pos + 8;
        }

        private void MontarIa_Click(object sender, RoutedEventArgs e)
        {
            var janela = new JanelaIa(SistemaIa, "Diga o que você quer avisar ou vender. A IA escreve as mensagens e você confere antes de enviar.", new[] { "Promoção de sexta: 20% em tudo", "Lembrar consulta de amanhã às 14h", "Convidar clientes para a inauguração" }) { Owner = this };
            // The result is read only when the dialog returns true and produced a result object.
            if (!janela.ShowDialog().GetValueOrDefault() || janela.Resultado == null) return;
            var lista = janela.Resultado["mensagens"] as JArray;
            // Blank entries are dropped and at most six messages are kept.
            var textos = lista?.Select(x => (string)x).Where(x => !string.IsNullOrWhiteSpace(x)).Take(6).ToList();
            if (textos == null || textos.Count == 0) { Aviso.Show(this, "A IA não devolveu mensagens. Tente descrever de outro jeito.", Title); return; }
            if (etapas.Count > 0 && Aviso.Show(this, "Trocar a mensagem atual pela que a IA montou?", Title, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes) return;
            // The seconds value defaults to 25 when absent and is clamped to 15–40 before being
            // used as the pace.
            int segundos = ((int?)janela.Resultado["segundos_entre_contatos"]).GetValueOrDefault(25);
            AplicarTextos(textos, Math.Max(15, Math.Min(40, segundos)));
            var dica = (string)janela.Resultado["dica"];
            if (!string.IsNullOrWhiteSpace(dica)) TextoAgora.Text = "Dica da IA: " + dica.Trim();
        }

        // -------- agendar --------
        private void Agendar_Mudou(object sender, RoutedEventArgs e)
        {
            // montandoAgenda stops this from running while MontarDias rebuilds the day list;
            // PainelAgendar is null before the layout exists.
            if (montandoAgenda || PainelAgendar == null) return;
            bool ligado = Agendar.IsChecked.GetValueOrDefault();
            if (ligado) MontarDias();
            PainelAgendar.Visibility = ligado ? Visibility.Visible : Visibility.Collapsed;
            var quando = QuandoAgendado();
            string texto;
            // Checks run in order: scheduling off, unreadable hour, no day, time already past, and
            // otherwise the start summary.
            if (!ligado) texto = "Escolha o dia e digite a hora: o envio começa sozinho (deixe o programa aberto).";
            else if (!LerHora(HoraAgendar.Text).HasValue) texto = "Digite a hora assim: 16:30 (ou 16h30).";
            else if (!quando.HasValue) texto = "Escolha o dia e a hora.";
            else if (quando.Value <= DateTime.Now) texto = "Esse horário já passou: escolha outro.";
            else texto = string.Format("Começa {0} às {1:HH:mm}. Deixe o programa aberto: o PC não vai suspender enquanto espera.", NomeDoDia(quando.Value.Date).ToLower(), quando.Value);
            TextoAgendar.Text = texto;
            AtualizarResumo();
        }

        private static string NomeDoDia(DateTime dia)
        {
            var cultura = new CultureInfo("pt-BR");
            // Today and tomorrow get fixed names; any other day gets its pt-BR weekday name in
            // title case.
            switch ((dia.Date - DateTime.Today).Days)
            {
                case 0: return "Hoje";
                case 1: return "Amanhã";
            }
            return cultura.TextInfo.ToTitleCase(dia.ToString("dddd", cultura));
        }

        private void MontarDias()
        {
            var hoje = DateTime.Today;
            // The list is rebuilt only on the first build or when its first item is no longer
            // today.
            if (DiaAgendar.Items.Count > 0)
            {
                var primeiro = DiaAgendar.Items[0] as ComboBoxItem;
                if (primeiro != null && (DateTime)primeiro.Tag == hoje) return;
            }
            bool primeiraVez = DiaAgendar.Items.Count == 0;
            // The selected date is kept so it can be reselected after the rebuild.
            var antes = (DiaAgendar.SelectedItem as ComboBoxItem)?.Tag as DateTime?;
            montandoAgenda = true;
            DiaAgendar.Items.Clear();
            // Offers 14 days starting today.
            for (int i = 0; i < 14; i++)
            {
                var dia = hoje.AddDays(i);
                DiaAgendar.Items.Add(new ComboBoxItem { Content = string.Format("{0}, {1:dd/MM}", NomeDoDia(dia), dia), Tag = dia });
            }
            if (primeiraVez)
            {
                // Rounds up to the next full hour: at 14:37 this gives 15:00, and at 23:20 it
                // gives midnight, which selects tomorrow.
                var proxima = DateTime.Now.AddMinutes(60 - DateTime.Now.Minute);
                DiaAgendar.SelectedIndex = proxima.Date > hoje ? 1 : 0;
                HoraAgendar.Text = string.Format("{0:HH}:00", proxima);
            }
            else
            {
                // The previous date keeps its place by day offset, capped at 13; a date now in the
                // past, or none, falls back to today.
                DiaAgendar.SelectedIndex = antes.HasValue && antes.Value >= hoje ? Math.Min(13, (antes.Value - hoje).Days) : 0;
            }
            montandoAgenda = false;
        }

        private void DiaAgendar_Abriu(object sender, EventArgs e)
        {
            MontarDias();
        }

        internal static int? LerHora(string texto)
        {
            // Normalizes the input: "h" and "." become ":" and spaces go, so "16h30" becomes
            // "16:30" and "16h" becomes "16:".
            var t = (texto ?? "").Trim().ToLowerInvariant().Replace("h", ":").Replace(".", ":").Replace(" ", "");
            int hora;
            int minuto = 0;
            if (t.Contains(":"))
            {
                var partes = t.Split(':');
                // There must be exactly one colon and a numeric hour; the minute may be empty,
                // meaning 0, or numeric with at most two characters.
                if (partes.Length != 2 || !int.TryParse(partes[0], out hora) || (partes[1] != "" && !int.TryParse(partes[1], out minuto)) || partes[1].Length > 2) return null;
            }
            else
            {
                // Without a colon, 1–4 digits are accepted: 1–2 digits are the hour alone, and 3–4
                // digits take the last two as minutes, so "930" is 9:30.
                if (t.Length == 0 || t.Length > 4 || !t.All(char.IsDigit)) return null;
                if (t.Length <= 2) hora = int.Parse(t);
                else
                {
                    hora = int.Parse(t.Substring(0, t.Length - 2));
                    minuto = int.Parse(t.Substring(t.Length - 2));
                }
            }
            // Returns minutes since midnight, so "16:30" gives 990; "24:00" or a minute of 60
            // gives null.
            if (hora < 0 || hora > 23 || minuto < 0 || minuto > 59) return null;
            return hora * 60 + minuto;
        }

        private void HoraAgendar_Mudou(object sender, TextChangedEventArgs e)
        {
            Agendar_Mudou(sender, e);
        }

        private void HoraAgendar_Saiu(object sender, RoutedEventArgs e)
        {
            var minutos = LerHora(HoraAgendar.Text);
            // On leaving the box the text is rewritten in canonical form: "9h5" gives 545, shown
            // as "09:05".
            if (minutos.HasValue) HoraAgendar.Text = string.Format("{0:00}:{1:00}", minutos.Value / 60, minutos.Value % 60);
        }

        private void HoraAgendar_Tecla(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Up && e.Key != Key.Down) return;
            // Unreadable text starts from the top of the current hour.
            int minutos = LerHora(HoraAgendar.Text) ?? DateTime.Now.Hour * 60;
            // Steps by 5 minutes and wraps around the day. The extra +1440 is needed because C# %
            // keeps the sign: 00:00 minus 5 gives -5, then 1435, which is 23:55.
            minutos = ((minutos + (e.Key == Key.Up ? 5 : -5)) % 1440 + 1440) % 1440;
            HoraAgendar.Text = string.Format("{0:00}:{1:00}", minutos / 60, minutos % 60);
            HoraAgendar.CaretIndex = HoraAgendar.Text.Length;
            e.Handled = true;
        }

        private void HoraLista_Click(object sender, RoutedEventArgs e)
        {
            var menu = new ContextMenu { PlacementTarget = HoraAgendar, Placement = PlacementMode.Bottom, MaxHeight = 320 };
            // 48 entries at 30-minute steps, from 00:00 to 23:30.
            for (int m = 0; m < 1440; m += 30)
            {
                var texto = string.Format("{0:00}:{1:00}", m / 60, m % 60);
                var item = new MenuItem { Header = texto };
                // texto is declared inside the loop, so each item sets its own time.
                item.Click += (s, a) => { HoraAgendar.Text = texto; };
                menu.Items.Add(item);
            }
            menu.IsOpen = true;
        }

        private DateTime? QuandoAgendado()
        {
            if (!Agendar.IsChecked.GetValueOrDefault()) return null;
            var dia = DiaAgendar.SelectedItem as ComboBoxItem;
            if (dia == null) return null;
            var minutos = LerHora(HoraAgendar.Text);
            if (!minutos.HasValue) return null;
            // The day's Tag is a midnight DateTime, so adding the minutes gives the start. The
            // result is null when scheduling is off, no day is selected or the hour is unreadable.
            return ((DateTime)dia.Tag).AddMinutes(minutos.Value);
        }

        // -------- revezar números pela ordem dos contatos --------
        private void Revezar_Click(object sender, RoutedEventArgs e)
        {
            // Switching on needs at least two connected numbers; otherwise the check is undone.
            if (Revezar.IsChecked.GetValueOrDefault() && RobosConectados().Count < 2)
            {
                Revezar.IsChecked = false;
                Aviso.Show(this, "Para revezar, conecte pelo menos 2 números (+ Novo número e depois a tela WhatsApp).", Title);
            }
            AtualizarResumo();
        }

        // Registro guardado em AppData: idade e mensagens de hoje de cada número.

        private static string ArquivoSaude => System.IO.Path.Combine(ConstantsConfig.appData, "saude-numeros.txt");
        /// <summary>
        /// The file loads on the first call. Each line is "id|novo|dia|hoje" and malformed lines
        /// are skipped. A read error leaves whatever was parsed so far, possibly an empty
        /// dictionary.
        /// </summary>
        private Saude SaudeDe(int id)
        {
            if (saude == null)
            {
                saude = new Dictionary<int, Saude>();
                try
                {
                    foreach (var n in File.ReadAllLines(ArquivoSaude))
                    {
                        var p = n.Split('|');
                        int id2;
                        int h;
                        if (p.Length == 4 && int.TryParse(p[0], out id2)) saude[id2] = new Saude { Novo = p[1] == "1", Dia = p[2], Hoje = int.TryParse(p[3], out h) ? h : 0 };
                    }
                }
                catch { }
            }
            Saude s;
            // An unknown id gets a fresh entry.
            if (!saude.TryGetValue(id, out s)) saude[id] = s = new Saude();
            var hoje = DateTime.Today.ToString("yyyy-MM-dd");
            // The count resets when the stored day is not today, so Hoje only counts today's
            // messages. The reset is kept in memory until SalvarSaude runs.
            if (s.Dia != hoje) { s.Dia = hoje; s.Hoje = 0; }
            return s;
        }
        private void SalvarSaude()
        {
            try
            {
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(ArquivoSaude));
                // Rewrites the whole file in the same format the loader parses; write errors are
                // ignored.
                File.WriteAllLines(ArquivoSaude, saude.Select(kv => kv.Key + "|" + (kv.Value.Novo ? "1" : "0") + "|" + kv.Value.Dia + "|" + kv.Value.Hoje));
            }
            catch { }
        }
        /// <summary>
        /// Adds to today's count and saves at once.
        /// </summary>
        private void RegistrarSaude(int id, int quantos) { SaudeDe(id).Hoje += quantos; SalvarSaude(); }

        private static int Sugerido(Saude s)
        {
            // Suggests 20 for a number marked as new and 50 otherwise.
            if (s.Novo) return 20;
            return 50;
        }

        private void IdadeNumero_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignored while carregandoSaude is set, with no current number, or with no selection;
            // the first entry marks the number as new.
            if (carregandoSaude || RoboAtual == null || IdadeNumero.SelectedIndex < 0) return;
            SaudeDe(RoboAtual.Id).Novo = IdadeNumero.SelectedIndex == 0;
            SalvarSaude();
            AtualizarSaude();
        }
    }
}
