/*
 * Shows the WhatsApp groups read through the WebView2 as a searchable, checkable list. The user
 * can either pick groups as send targets or pull participant contacts out of the checked groups.
 * Carregar fills grupos once, Filtrar builds the visible subset from the search text, and
 * Atualizar recomputes the select-all box, the counter and the action button from the checked
 * flags. Trazer_Click either copies the checked groups into Escolhidos or reads each group's
 * participants in turn, adding each number once to Contatos and updating the counters, then closes
 * with DialogResult true. Closing the window during that reading sets a flag that the loop checks
 * before each group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using Microsoft.Web.WebView2.WinForms;
using multibotzap.Model;
using multibotzap.WhatsApp;
using zalnoto.WhatsApp;

namespace MultiBotZap.WPF
{
    public partial class JanelaGrupos : Window
    {
        /// <summary>
        /// List row item. Only Marcado raises PropertyChanged, so later changes to the other
        /// properties are not announced to the binding.
        /// </summary>
        public class Grupo : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;
            public string Nome { get; set; }
            public string Id { get; set; }
            public int Participantes { get; set; }
            /// <summary>
            /// Gives empty text when the count is zero, which is also what an unparseable
            /// participant count becomes in Carregar.
            /// </summary>
            public string Detalhe => Participantes > 0 ? $"{Participantes} participantes" : "";

            private bool marcado;
            public bool Marcado
            {
                get => marcado;
                set { if (marcado == value) return; marcado = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Marcado")); }
            }
        }

        private readonly WebView2 web;
        private List<Grupo> grupos = new List<Grupo>();
        /// <summary>
        /// Starts true so that Filtrar does not show the empty message before the first load ends.
        /// </summary>
        private bool carregando = true;
        /// <summary>
        /// True only while Trazer_Click reads participants; during that time Closing sets
        /// cancelado, which stops the loop before the next group.
        /// </summary>
        private bool ocupado;
        private bool cancelado;
        private readonly bool paraEnviar;

        public int GruposLidos { get; private set; }
        /// <summary>
        /// Counts admins with a number of at least 10 characters that were left out because the
        /// option was checked.
        /// </summary>
        public int AdminsFora { get; private set; }
        public int SemTelefone { get; private set; }

        /// <summary>Contatos tirados dos grupos.</summary>
        public List<ModelContacts> Contatos { get; } = new List<ModelContacts>();

        /// <summary>Grupos escolhidos quando esta janela serve para escolher onde enviar a mensagem.</summary>
        public List<Grupo> Escolhidos { get; } = new List<Grupo>();

        /// <summary>
        /// When paraEnviar is true, the window picks send targets: it shows a different title and
        /// text and hides the admin option.
        /// </summary>
        public JanelaGrupos(WebView2 web, bool paraEnviar = false)
        {
            InitializeComponent();
            this.web = web;
            this.paraEnviar = paraEnviar;
            if (paraEnviar)
            {
                Title = TituloJanela.Text = "Enviar para grupos";
                Subtitulo.Text = "Marque os grupos que vão receber a mensagem. Ela é enviada dentro de cada grupo.";
                SemAdmins.Visibility = Visibility.Collapsed;
            }

            // Loading starts only after the window is loaded, so the named controls exist when
            // Carregar uses them.
            Loaded += async (s, e) => await Carregar();
            Closing += (s, e) =>
            {
                // se ainda está lendo um grupo, avisa para parar no próximo
                if (ocupado) cancelado = true;
            };
        }

        private async Task Carregar()
        {
            carregando = true;
            Carregando.Visibility = Visibility.Visible;
            Vazio.Visibility = Visibility.Collapsed;
            try
            {
                // A null result is treated as an empty list so the query below never receives
                // null.
                var lidos = await multibotzap.WhatsApp.Groups.getGroupsInModel(web) ?? new List<ModelGroups>();
                // Drops entries without an id, keeps the first entry for each id and sorts by name
                // ignoring case. For example, two entries with the same number keep the first
                // entry's name.
                grupos = lidos.Where(g => g != null && !string.IsNullOrWhiteSpace(g.number))
                              .GroupBy(g => g.number).Select(x => x.First())
                              .Select(g => new Grupo
                              {
                                  Nome = string.IsNullOrWhiteSpace(g.name) ? "(grupo sem nome)" : g.name.Trim(),
                                  Id = g.number,
                                  Participantes = int.TryParse(g.participants, out var n) ? n : 0
                              })
                              .OrderBy(g => g.Nome, StringComparer.CurrentCultureIgnoreCase).ToList();
                // Every checkbox change reaches Atualizar through this handler, so the counts stay
                // current even when the flag is set from code.
                foreach (var g in grupos) g.PropertyChanged += (s, e) => Atualizar();
            }
            catch (Exception ex)
            {
                // On failure, grupos keeps its previous value (empty on the first load) and the
                // message stays in the status line.
                Situacao.Text = "Não consegui ler os grupos do WhatsApp: " + ex.Message;
            }
            finally
            {
                carregando = false;
                Carregando.Visibility = Visibility.Collapsed;
            }
            // Runs after finally, so carregando is already false and the empty-state panel can
            // appear.
            Filtrar();
            Busca.Focus();
        }

        /// <summary>
        /// Reads back the list that Filtrar assigned; while ItemsSource is still null, an empty
        /// list is used instead.
        /// </summary>
        private List<Grupo> Visiveis => Lista.ItemsSource as List<Grupo> ?? new List<Grupo>();

        private void Filtrar()
        {
            var termo = (Busca.Text ?? "").Trim();
            // An empty search shows every group; otherwise it keeps groups whose name contains the
            // term, ignoring case.
            var visiveis = grupos.Where(g => termo.Length == 0 || g.Nome.IndexOf(termo, StringComparison.CurrentCultureIgnoreCase) >= 0).ToList();
            Lista.ItemsSource = visiveis;
            Vazio.Visibility = visiveis.Count == 0 && !carregando ? Visibility.Visible : Visibility.Collapsed;
            // The wording tells "no groups at all" apart from "no group matches the search".
            TextoVazio.Text = grupos.Count == 0 ? "Nenhum grupo encontrado" : "Nenhum grupo com esse nome";
            DicaVazio.Text = grupos.Count == 0 ? "Este número não participa de nenhum grupo." : "Tente outra busca.";
            Atualizar();
        }

        private void Atualizar()
        {
            // Counts checked groups across the whole list, so groups hidden by the search still
            // count toward the button.
            var marcados = grupos.Count(g => g.Marcado);
            var visiveis = Visiveis;
            // Select-all shows as checked only when at least one group is visible and all visible
            // groups are checked.
            Todos.IsChecked = visiveis.Count > 0 && visiveis.All(g => g.Marcado);
            Todos.IsEnabled = visiveis.Count > 0 && !ocupado;
            Contagem.Text = grupos.Count == 0 ? "" : $"{grupos.Count} grupo(s)" + (marcados > 0 ? $" · {marcados} marcado(s)" : "");
            BotaoTrazer.IsEnabled = marcados > 0 && !ocupado;
            // For example, 1 checked group gives "Trazer contatos de 1 grupo" and 3 give "Trazer
            // contatos de 3 grupos".
            BotaoTrazer.Content = paraEnviar
                ? (marcados == 0 ? "Usar os grupos marcados" : $"Usar {marcados} grupo{(marcados == 1 ? "" : "s")}")
                : (marcados == 0 ? "Trazer contatos" : $"Trazer contatos de {marcados} grupo{(marcados == 1 ? "" : "s")}");
        }

        /// <summary>
        /// The IsLoaded check skips TextChanged events that fire before the window is loaded.
        /// </summary>
        private void Busca_TextChanged(object sender, TextChangedEventArgs e) { if (IsLoaded) Filtrar(); }
        private void Item_Click(object sender, RoutedEventArgs e) => Atualizar();
        private void Todos_Click(object sender, RoutedEventArgs e)
        {
            // Uses the box's state after the click and changes only visible groups, leaving
            // checked groups hidden by the search as they are.
            var marcar = Todos.IsChecked == true;
            foreach (var g in Visiveis) g.Marcado = marcar;
            Atualizar();
        }

        private async void Trazer_Click(object sender, RoutedEventArgs e)
        {
            var escolhidos = grupos.Where(g => g.Marcado).ToList();
            if (escolhidos.Count == 0) return;

            if (paraEnviar)
            {
                // In target-picking mode the window closes at once without reading any
                // participants.
                Escolhidos.AddRange(escolhidos);
                DialogResult = true;
                return;
            }

            ocupado = true;
            // Locks the list, the search and the admin option so the selection cannot change
            // during the reading.
            Lista.IsEnabled = false; Busca.IsEnabled = false; SemAdmins.IsEnabled = false;
            Atualizar();

            var semAdmins = SemAdmins.IsChecked == true;
            // Shared across all chosen groups, so a number that appears in several groups is added
            // once.
            var vistos = new HashSet<string>();
            var terminou = false;
            try
            {
                for (var i = 0; i < escolhidos.Count; i++)
                {
                    // Returning here still runs finally, which leaves the controls disabled
                    // because the window is closing.
                    if (cancelado) return;
                    var g = escolhidos[i];
                    Situacao.Text = $"Lendo {i + 1} de {escolhidos.Count}: {g.Nome}…";

                    var dados = await multibotzap.WhatsApp.Groups.getParticipantsGroups(web, g.Id);
                    // Participants without a visible phone are only counted, never added.
                    SemTelefone += dados?.escondidos ?? 0;

                    foreach (var p in dados?.participants ?? new List<ModelParticipant>())
                    {
                        // Numbers shorter than 10 characters after ValidateNumber are skipped
                        // below.
                        var numero = Filter.ValidateNumber(false, p.id ?? "");
                        if (semAdmins && (p.isAdmin || p.isSuperAdmin))
                        {
                            // Admins are skipped before the duplicate check, so their numbers
                            // never enter vistos, and the same admin is counted once for each
                            // group it appears in.
                            if (numero.Length >= 10) AdminsFora++;
                            continue;
                        }
                        if (numero.Length < 10 || !vistos.Add(numero)) continue;

                        Contatos.Add(new ModelContacts
                        {
                            name = p.name ?? "", number = numero, business = "Não",
                            type = "Contact", custom = "Default", url = "", foto = Contacts.FotoPadrao
                        });
                    }
                    // Counts only groups read to the end; after an exception, the counters keep
                    // what earlier groups added.
                    GruposLidos++;
                }
                terminou = true;
            }
            catch (Exception ex)
            {
                Situacao.Text = "Não consegui ler um dos grupos: " + ex.Message;
            }
            finally
            {
                ocupado = false;
                // The window closes with success only when every group was read. On an error the
                // controls are enabled again; on cancel nothing is touched because the window is
                // closing.
                if (terminou && !cancelado)
                {
                    DialogResult = true;
                }
                else if (!cancelado)
                {
                    Lista.IsEnabled = true; Busca.IsEnabled = true; SemAdmins.IsEnabled = true;
                    Atualizar();
                }
            }
        }

        /// <summary>
        /// DragMove throws when the left mouse button is not pressed, and the empty catch ignores
        /// that.
        /// </summary>
        private void Arrastar(object sender, MouseButtonEventArgs e) { try { DragMove(); } catch { } }
    }

}
