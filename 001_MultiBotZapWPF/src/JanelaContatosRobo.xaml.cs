/*
 * Shows and edits, for one robot, the list of phone numbers and groups that the robot does or does
 * not answer. The constructor reads that robot's entry from the shared contact settings, drops
 * duplicate numbers and turns each entry into a bindable Pessoa row. Adding, removing, searching
 * and toggling only change the in-memory list, and Filtrar rebuilds what is shown after each
 * change. Nothing is written until Salvar_Click replaces the robot's entry in the shared list,
 * hands it to the bot engine and saves the settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using zalnoto.Constants;

namespace MultiBotZap.WPF
{
    /// <summary>
    /// Lista de quem o bot responde, feita para quem não sabe o que é DDD nem JID.
    /// Cada número pode ser ligado ou desligado com um interruptor.
    /// Quem entra como "Não responde" no MultiBotzap Antigo também não responde aqui,
    /// e quem chega por aqui entra na mesma lista do aplicativo antigo.
    /// </summary>
    public partial class JanelaContatosRobo : Window
    {
        /// <summary>
        /// One row in the list; the window's bindings read Titulo, Sub, Icone, Situacao and
        /// CorSituacao, which are all computed from Nome, Numero, Tipo and Responde.
        /// </summary>
        public class Pessoa : INotifyPropertyChanged
        {
            /// <summary>
            /// Static brushes shared by every row; they are frozen in Congelar because WPF only
            /// lets a Freezable be shared across elements and threads once it is frozen.
            /// </summary>
            private static readonly Brush Verde = Congelar("#138A43");
            private static readonly Brush Vermelho = Congelar("#B91C1C");

            public event PropertyChangedEventHandler PropertyChanged;

            public string Nome { get; set; }
            public string Numero { get; set; }
            public string Tipo { get; set; } = "Contato";

            private bool responde;
            public bool Responde
            {
                get { return responde; }
                // Situacao and CorSituacao are computed from Responde and have no setters of their
                // own, so the setter must also announce them or the text and colour on screen keep
                // their old state.
                set
                {
                    responde = value;
                    Avisar("Responde");
                    Avisar("Situacao");
                    Avisar("CorSituacao");
                }
            }

            /// <summary>O nome em letras grandes, ou o número formatado quando não há nome.</summary>
            public string Titulo
            {
                get
                {
                    // A name made only of digits, spaces and + ( ) . - counts as no name, so a
                    // contact saved as "+55 41 9876-5432" is shown through Bonito rather than as
                    // typed.
                    bool semNome = string.IsNullOrWhiteSpace(Nome)
                        || Regex.IsMatch(Nome, @"^[\d +().-]+$");

                    if (!semNome) return Nome.Trim();
                    return Tipo == "Grupo" ? "Grupo" : Bonito(Numero);
                }
            }

            /// <summary>
            /// Second line of the row: "Grupo" for groups, otherwise the formatted number, which
            /// matches Titulo when there is no real name.
            /// </summary>
            public string Sub => Tipo == "Grupo" ? "Grupo" : Bonito(Numero);

            public string Icone => Tipo == "Grupo" ? "\uE902" : "\uE77B";

            public string Situacao => Responde ? "responde" : "não responde";

            public Brush CorSituacao => Responde ? Verde : Vermelho;

            private static Brush Congelar(string c)
            {
                // Turns a hex text such as "#138A43" into a brush.
                var b = (SolidColorBrush)new BrushConverter().ConvertFromString(c);
                b.Freeze();
                return b;
            }

            private void Avisar(string n) =>
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(n));
        }

        private readonly int roboId;
        private readonly List<Pessoa> pessoas = new List<Pessoa>();

        public JanelaContatosRobo(int roboId)
        {
            InitializeComponent();
            this.roboId = roboId;
            Titulo.Text = "Quem o robô responde · " + MainWindow.Rotulo(roboId);

            // Lê o que já está salvo para este robô
            var bot = (ConstantsConfig.saveSettingsContacts.listaContacts
                       ?? new List<multibotzap.Model.ModelBotContacts>())
                .Find(x => x.BotId == roboId);

            // A missing robot entry or a null contact list gives an empty loop, which shows the
            // "robot answers everyone" state.
            foreach (var c in bot?.botContacts ?? new List<multibotzap.Model.BotContacts>())
            {
                if (c == null || string.IsNullOrWhiteSpace(c.Number)) continue;
                // The first entry for a number wins; later copies are skipped, so Salvar_Click
                // writes each number once.
                if (pessoas.Any(p => p.Numero == c.Number)) continue;   // sem duplicar

                pessoas.Add(new Pessoa
                {
                    Nome = c.Name,
                    Numero = c.Number,
                    Tipo = c.Type == "Grupo" ? "Grupo" : "Contato",
                    Responde = c.Response == "Ativado",
                });
            }

            Filtrar();
        }

        // ------------------------------------------------------------------
        // Números
        // ------------------------------------------------------------------
        private static string Bonito(string d)
        {
            // Example: "5541987654321" has 13 digits, so num = "987654321" and the result is "+55
            // 41 98765-4321"; the 12-digit "554133334444" gives "+55 41 3333-4444". Other
            // all-digit text just gets a leading "+", and text with other characters comes back
            // unchanged.
            d ??= "";
            // 55 41 98765-4321
            if (d.StartsWith("55") && (d.Length == 12 || d.Length == 13))
            {
                string num = d.Substring(4);
                return "+55 " + d.Substring(2, 2) + " " + num.Substring(0, num.Length - 4) + "-" + num.Substring(num.Length - 4);
            }
            return d.Length > 0 && d.All(char.IsDigit) ? "+" + d : d;
        }

        // ------------------------------------------------------------------
        // Lista
        // ------------------------------------------------------------------
        private void Filtrar()
        {
            string busca = (Busca.Text ?? "").Trim();
            // dig keeps only the digits of the search, so "(41) 9876" also matches a stored number
            // that contains "419876".
            string dig = Regex.Replace(busca, @"\D", "");

            var mostrar = pessoas
                .Where(p => busca.Length == 0
                            || p.Titulo.IndexOf(busca, StringComparison.CurrentCultureIgnoreCase) >= 0
                            || (dig.Length > 0 && p.Numero.Contains(dig)))
                .OrderBy(p => p.Responde)
                .ThenBy(p => p.Titulo, StringComparer.CurrentCultureIgnoreCase)
                .ToList();

            Lista.ItemsSource = mostrar;

            bool vazio = mostrar.Count == 0;
            Vazio.Visibility = vazio ? Visibility.Visible : Visibility.Collapsed;
            // An empty filtered list has two causes: no numbers at all, or a search with no match;
            // the messages tell them apart by the full list's size.
            TextoVazio.Text = pessoas.Count == 0
                ? "O robô responde todo mundo"
                : "Ninguém com esse nome ou número";
            DicaVazio.Text = pessoas.Count == 0
                ? "Para ele não responder alguém, digite o número acima."
                : "Tente outra busca.";

            Contar();
        }

        private void Contar()
        {
            // Counts the whole list, not only the rows the search leaves visible.
            int desligados = pessoas.Count(p => !p.Responde);
            Contagem.Text = pessoas.Count == 0
                ? "Ninguém na lista: o robô responde todos."
                : $"{pessoas.Count} na lista · o robô não responde {desligados}";
        }

        // ------------------------------------------------------------------
        // Adicionar
        // ------------------------------------------------------------------
        private void Adicionar_Click(object sender, RoutedEventArgs e)
        {
            // Leading zeros are dropped, so "0 11 98765-4321" becomes "11987654321" (11 digits),
            // which the next step turns into "5511987654321".
            string d = Regex.Replace(Numero.Text ?? "", @"\D", "").TrimStart('0');

            // Aceita sem o 55: 11 98765-4321
            if (d.Length == 10 || d.Length == 11) d = "55" + d;

            // After the prefix step only 12 or 13 digits are accepted, meaning country code 55, a
            // two-digit area code and an 8- or 9-digit number.
            if (d.Length < 12 || d.Length > 13)
            {
                Aviso.Show(this,
                    "Digite o número com DDD, ex.: 11 98765-4321.", Title);
                Numero.Focus();
                return;
            }

            // Se já existe, não duplica: só deixa de responder.
            var já = pessoas.FirstOrDefault(p => p.Numero == d);
            if (já != null)
            {
                // A number typed again is not added twice; it is switched back to not answered.
                já.Responde = false;
            }
            else
            {
                pessoas.Add(new Pessoa { Numero = d, Responde = false });
            }

            Numero.Clear();
            // The search is cleared so the number just added is not hidden by an old filter.
            Busca.Clear();
            Filtrar();
            Numero.Focus();
        }

        private void Numero_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Marking the key as handled keeps Enter from being processed again after the add.
                e.Handled = true;
                Adicionar_Click(sender, e);
            }
        }

        private void Busca_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The constructor already calls Filtrar; this guard skips text changes that arrive
            // before the window has loaded.
            if (IsLoaded) Filtrar();
        }

        private void Chave_Click(object sender, RoutedEventArgs e)
        {
            // The switch changes Responde through its binding, so only the counter needs updating
            // here; the row order stays as it is until the next Filtrar.
            Contar();
        }

        private void Tirar_Click(object sender, RoutedEventArgs e)
        {
            // Each row's remove button inherits that row's Pessoa as its DataContext.
            if ((sender as FrameworkElement)?.DataContext is Pessoa p)
            {
                pessoas.Remove(p);
                Filtrar();
            }
        }

        // ------------------------------------------------------------------
        // Salvar
        // ------------------------------------------------------------------
        private void Salvar_Click(object sender, RoutedEventArgs e)
        {
            // Onde fica na lista geral de todos os robôs
            var lista = ConstantsConfig.saveSettingsContacts.listaContacts
                        ?? new List<multibotzap.Model.ModelBotContacts>();

            // Removing every entry for this robot before adding the new one leaves exactly one
            // entry for it; other robots' entries are kept.
            lista.RemoveAll(x => x.BotId == roboId);

            lista.Add(new multibotzap.Model.ModelBotContacts
            {
                BotId = roboId,
                botContacts = pessoas.Select(p => new multibotzap.Model.BotContacts
                {
                    Name = p.Nome ?? "",
                    Number = p.Numero,
                    // Como o versão antiga guarda o tipo
                    Type = p.Tipo == "Grupo" ? "Grupo" : "Contato",
                    // "Desativado" faz o motor pular este número
                    Response = p.Responde ? "Ativado" : "Desativado",
                    Photo = null,
                }).ToList()
            });

            ConstantsConfig.saveSettingsContacts.listaContacts = lista;
            // Also putting the list into ConstantsBot makes the running bot engine use it at once,
            // before any reload from disk.
            ConstantsBot.listaContacts = lista;   // conversa com o motor na hora
            ConstantsConfig.saveSettingsContacts.Save();
            DialogResult = true;
        }

        private void Arrastar(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws when the left mouse button is not down, and the empty catch ignores
            // that.
            try { DragMove(); } catch { }
        }
    }
}
