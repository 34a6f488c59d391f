using System;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Newtonsoft.Json.Linq;

namespace MultiBotZap.WPF
{
    /// <summary>
    /// Janelinha em que a pessoa descreve a tarefa em português e a IA da NVIDIA devolve o jeito
    /// de fazer no programa. A chave da NVIDIA ela cola uma vez e fica guardada.
    /// </summary>
    public partial class JanelaIa : Window
    {
        private readonly string sistema;
        /// <summary>
        /// A new source is created for each request. Closing the window cancels the request still
        /// pending.
        /// </summary>
        private CancellationTokenSource cancelar;

        /// <summary>Resposta da IA, já arrumada. Null ==> usuário desistiu ou algo falhou.</summary>
        public JObject Resultado { get; private set; }

        public JanelaIa(string sistema, string subtitulo, params string[] exemplos)
        {
            InitializeComponent();
            this.sistema = sistema;
            if (!string.IsNullOrEmpty(subtitulo)) Subtitulo.Text = subtitulo;

            // Cada exemplo vira um botãozinho que preenche o pedido
            foreach (var ex in exemplos)
            {
                var b = new Button
                {
                    Style = (Style)FindResource("BotaoTexto"),
                    Content = ex,
                    FontSize = 12,
                    Margin = new Thickness(0, 0, 10, 4),
                    Padding = new Thickness(0, 2, 0, 2)
                };
                // Each button's handler captures its own ex, so it fills in its own example.
                b.Click += (s, e) => { Pedido.Text = ex; Pedido.Focus(); Pedido.CaretIndex = Pedido.Text.Length; };
                Exemplos.Children.Add(b);
            }

            // Sem chave guardada ainda => mostra a parte que pede a chave primeiro
            MostrarChave(!IaNvidia.TemChave);

            Loaded += (s, e) => Pedido.Focus();
            Closed += (s, e) => cancelar?.Cancel();
        }

        private void MostrarChave(bool mostrar)
        {
            CaixaChave.Visibility = mostrar ? Visibility.Visible : Visibility.Collapsed;
            BotaoTrocarChave.Visibility = mostrar ? Visibility.Collapsed : Visibility.Visible;
        }

        private void PegarChave_Click(object sender, RoutedEventArgs e)
        {
            // UseShellExecute is needed to open the link in the default browser. Failures to open
            // it are ignored.
            try { Process.Start(new ProcessStartInfo("https://build.nvidia.com/settings/api-keys") { UseShellExecute = true }); }
            catch { }
        }

        private void TrocarChave_Click(object sender, RoutedEventArgs e) => MostrarChave(true);

        private async void Montar_Click(object sender, RoutedEventArgs e)
        {
            Erro.Visibility = Visibility.Collapsed;

            // 1) chave: se o campo de chave está aparecendo, guarda o que foi digitado
            if (CaixaChave.Visibility == Visibility.Visible)
            {
                var k = (Chave.Password ?? "").Trim();
                // Only the "nvapi-" prefix is checked. The key is stored before any request, so it
                // stays stored even if the request fails.
                if (!k.StartsWith("nvapi-"))
                {
                    MostrarErro("Cole sua chave da NVIDIA (começa com nvapi-). Clique em \"Pegar minha chave\" se ainda não tem.");
                    return;
                }
                IaNvidia.Chave = k;
            }

            // 2) confere o pedido e bate no modelo
            if ((Pedido.Text ?? "").Trim().Length < 6)
            {
                MostrarErro("Escreva em poucas palavras o que você quer.");
                Pedido.Focus();
                return;
            }

            BotaoMontar.IsEnabled = false;
            TextoMontar.Text = "Montando…";
            Cursor = Cursors.Wait;
            cancelar = new CancellationTokenSource();
            try
            {
                Resultado = await IaNvidia.PedirJson(sistema, Pedido.Text.Trim(), cancelar.Token);
                // Resultado is set only on success, and setting DialogResult closes the window.
                DialogResult = true;
            }
            catch (Exception ex)
            {
                // IsLoaded guards against touching the window after it has closed, for example
                // after the user closes it mid-request and the cancelled request throws.
                if (IsLoaded) MostrarErro(ex.Message);
            }
            finally
            {
                if (IsLoaded)
                {
                    BotaoMontar.IsEnabled = true;
                    TextoMontar.Text = "Montar";
                    Cursor = null;
                }
            }
        }

        private void Arrastar(object sender, MouseButtonEventArgs e)
        {
            // Assim dá pra mover a janelinha pelo título (não quando o clique é numa caixa de texto)
            if (e.OriginalSource is TextBox || e.OriginalSource is PasswordBox) return;
            try { DragMove(); } catch { }
        }

        private void MostrarErro(string texto)
        {
            Erro.Text = texto;
            Erro.Visibility = Visibility.Visible;
        }
    }
}
