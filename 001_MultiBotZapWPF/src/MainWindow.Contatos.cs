/*
 * Manages the current robot's contact list. Contacts, chats and group members read from WhatsApp
 * are merged into the robot's sender contacts, skipping repeated numbers, and the grid is reloaded
 * only when something was added. The rows returned by Escolhidos can be passed to the message
 * composer, exported as a semicolon-separated CSV, or removed from the list. Search text and
 * selection changes refresh the displayed contacts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using Microsoft.Win32;
using multibotzap.Control;
using multibotzap.Model;
using multibotzap.WhatsApp;

namespace MultiBotZap.WPF
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Returns how many contacts were actually added, or 0 when there is no robot tool or no
        /// list.
        /// </summary>
        int Juntar(IEnumerable<ModelContacts> lista)
        {
            var s = Ferramentas(RoboAtual); if (s == null || lista == null) return 0;
            var jaTem = new HashSet<string>(s.modelSenderContacts.Where(x => x != null).Select(x => x.number));
            int novos = 0;
            foreach (var c in lista)
            {
                if (c == null || string.IsNullOrEmpty(c.number)) continue;
                // Seeding the set with existing numbers and adding each new one also drops repeats
                // inside the incoming list: with {A} already stored and input [A, B, B, null],
                // only B is added and 1 is returned.
                if (!jaTem.Add(c.number)) continue;
                s.modelSenderContacts.Add(c);
                novos++;
            }
            // The grid is reloaded only when at least one contact was added.
            if (novos > 0) s.leadsControlFrame.Recarregar();
            return novos;
        }

        async void PegarContatos_Click(object sender, RoutedEventArgs e)
        {
            // The delegate hands Carregar the count of new contacts merged from the fetched list.
            await Carregar("seus contatos", async (web) => Juntar(await Contacts.getContacts(web)));
        }

        async void PegarConversas_Click(object sender, RoutedEventArgs e)
        {
            await Carregar("as conversas", async (web) => Juntar(await Contacts.getChats(web)));
        }

        void PegarDeGrupos_Click(object sender, RoutedEventArgs e)
        {
            // Ignored while a contact load is running or when PrecisaWhats reports false.
            if (carregandoContatos || !PrecisaWhats()) return;
            var web = WhatsDoRobo(out _);
            if (web == null) return;
            var win = new JanelaGrupos(web, false) { Owner = this };
            // Contacts are merged only when the dialog returns true.
            if (win.ShowDialog() != true) return;
            int novos = Juntar(win.Contatos);
            AtualizarContatos(true);
            // The admin and hidden-number notes are appended only when their counts are above
            // zero.
            StatusContatos.Text =
                $"{win.Contatos.Count} contato(s) em {win.GruposLidos} grupo(s) · {novos} novo(s) na lista"
                + (win.AdminsFora > 0 ? $" · {win.AdminsFora} admin(s) de fora" : "")
                + (win.SemTelefone > 0 ? $" · {win.SemTelefone} sem número visível (o WhatsApp esconde o número de quem não está nos seus contatos)" : "");
        }

        /// <summary>
        /// The refresh is skipped while ListaPessoas is still null.
        /// </summary>
        void BuscaContatos_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        { if (ListaPessoas != null) AtualizarContatos(true); }

        void ListaContatos_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
            => AtualizarContatos(false);

        void UsarContatos_Click(object sender, RoutedEventArgs e)
        {
            var lista = Escolhidos().Where(c => !string.IsNullOrWhiteSpace(c.Numero)).ToList();
            if (lista.Count == 0) { Aviso.Show(this, "A lista está vazia. Traga os contatos primeiro.", Title); return; }
            // A name is stored for every number Extrair finds in the entry, but not when the name
            // is only digits, spaces and +().- characters. For example, "+55 (11) 9999-0000" is
            // not kept as a name. A later entry with the same number overwrites the earlier name.
            foreach (var c in lista)
                foreach (var n in Extrair(c.Numero))
                    if (!string.IsNullOrWhiteSpace(c.Nome) && !Regex.IsMatch(c.Nome, @"^[\d +().-]+$"))
                        nomes[n] = c.Nome.Trim();
            // Numbers are passed one per line.
            AdicionarNumeros(string.Join(Environment.NewLine, lista.Select(c => c.Numero)));
            MenuEnviar.IsChecked = true;
            Mensagem.Focus();
        }

        void ExportarContatos_Click(object sender, RoutedEventArgs e)
        {
            var lista = Escolhidos();
            if (lista.Count == 0) { Aviso.Show(this, "A lista está vazia.", Title); return; }
            var d = new SaveFileDialog { Filter = "Planilha (*.csv)|*.csv", FileName = "contatos-" + DateTime.Now.ToString("yyyy-MM-dd") };
            if (d.ShowDialog(this) != true) return;
            var linhas = new List<string> { "Nome;Número;Empresa;Etiqueta" };
            linhas.AddRange(lista.Select(i => string.Join(";", CampoCsv(i.Nome), CampoCsv(i.Numero), i.Empresa ? "Sim" : "Não", CampoCsv(i.Etiqueta))));
            // UTF8Encoding(true) writes a byte order mark, so spreadsheet programs read accented
            // text such as "Número" as UTF-8.
            try { File.WriteAllLines(d.FileName, linhas, new UTF8Encoding(true)); Aviso.Show(this, $"{lista.Count} contato(s) salvos na planilha.", Title); }
            catch (Exception ex) { Aviso.Show(this, "Não consegui salvar a planilha (ela está aberta em outro programa?): " + ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Exclamation); }
        }

        // Bort med de markerade (eller alla om inget är markerat) — skriver om rutnätet.
        void TirarContatos_Click(object sender, RoutedEventArgs e)
        {
            var s = Ferramentas(RoboAtual); var lista = Escolhidos();
            if (s == null || lista.Count == 0) return;
            // The confirmation wording changes when nothing is selected.
            bool todos = ListaPessoas.SelectedItems.Count == 0;
            if (Aviso.Show(this, todos ? $"Tirar TODOS os {lista.Count} contatos da lista? (Nada é apagado no WhatsApp.)" : $"Tirar {lista.Count} contato(s) da lista? (Nada é apagado no WhatsApp.)",
                           Title, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes) return;
            var tirar = new HashSet<string>(lista.Select(i => i.Numero));
            // Removal matches by number, so every stored entry with a listed number goes. Null
            // entries are kept.
            s.modelSenderContacts.RemoveAll(x => x != null && tirar.Contains(x.number));
            s.leadsControlFrame.Recarregar();
            AtualizarContatos(true);
        }
    }
}
