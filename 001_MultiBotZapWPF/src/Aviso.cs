/*
 * Replaces the standard Windows message box with a styled modal card that takes the same
 * MessageBoxButton and MessageBoxImage arguments and returns a MessageBoxResult. All the short
 * overloads pass through to the five-argument Show. It picks a color scheme from the icon or
 * buttons and builds the window in code, placing it as a dimmed overlay over the owner window or
 * centered on screen. A nested helper adds the buttons and records which one was clicked.
 * CorRecurso and Pincel turn theme resources and hex strings into frozen brushes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace MultiBotZap.WPF
{
    /// <summary>
    /// Caixas de diálogo do programa no mesmo estilo da janela de login: um cartão branco
    /// arredondado com ícone, em vez do aviso padrão do Windows. Troca a API de MessageBox
    /// por esta — mesmos nomes e botões, mesmo resultado devolvido.
    /// </summary>
    internal static class Aviso
    {
        public static MessageBoxResult Show(string texto)
            => Show(null, texto, null, MessageBoxButton.OK, MessageBoxImage.None);

        public static MessageBoxResult Show(string texto, string titulo)
            => Show(null, texto, titulo, MessageBoxButton.OK, MessageBoxImage.None);

        public static MessageBoxResult Show(string texto, string titulo, MessageBoxButton botoes, MessageBoxImage icone)
            => Show(null, texto, titulo, botoes, icone);

        public static MessageBoxResult Show(Window? dono, string texto)
            => Show(dono, texto, null, MessageBoxButton.OK, MessageBoxImage.None);

        public static MessageBoxResult Show(Window? dono, string texto, string titulo)
            => Show(dono, texto, titulo, MessageBoxButton.OK, MessageBoxImage.None);

        public static MessageBoxResult Show(Window? dono, string texto, string titulo, MessageBoxButton botoes)
            => Show(dono, texto, titulo, botoes, MessageBoxImage.None);

        public static MessageBoxResult Show(Window? dono, string texto, string titulo, MessageBoxButton botoes, MessageBoxImage icone)
        {
            // chamado de fora da interface (motor em segundo plano): leva para lá e espera
            if (System.Windows.Application.Current?.Dispatcher is { } d && !d.CheckAccess())
                return d.Invoke(() => Show(dono, texto, titulo, botoes, icone));

            // With no owner given, the first window that is both active and visible becomes the
            // owner; if none is found, the dialog shows on its own and stays topmost.
            if (dono == null)
                foreach (Window w in System.Windows.Application.Current.Windows)
                    if (w.IsActive && w.IsVisible) { dono = w; break; }

            // The icon decides the style when it is one of the four known kinds. With no icon, a
            // set of buttons that offers a choice makes it a question; anything else is
            // information. For example, Show("x") uses OK with no icon, so it is info, with the
            // blue scheme and the label "Aviso".
            string tipo = icone == MessageBoxImage.Question ? "pergunta"
                        : icone == MessageBoxImage.Warning ? "aviso"
                        : icone == MessageBoxImage.Error ? "erro"
                        : icone == MessageBoxImage.Information ? "info"
                        : (botoes == MessageBoxButton.YesNo || botoes == MessageBoxButton.YesNoCancel || botoes == MessageBoxButton.OKCancel)
                            ? "pergunta" : "info";
            string cor, fundo, glifo, rotuloPadrao;
            switch (tipo)
            {
                case "pergunta":
                    // confirmação = cor da marca (do tema, com reserva laranja)
                    string red = CorRecurso("RoxoEscuro", "#C2410C"), redS = CorRecurso("RoxoClaro", "#FFF1E6");
                    rotuloPadrao = "Confirmar"; glifo = "\uE897"; fundo = redS; cor = red; break;
                case "aviso":
                    cor = "#B45309"; fundo = "#FEF3C7"; glifo = "\uE7BA"; rotuloPadrao = "Atenção"; break;
                case "erro":
                    cor = "#B91C1C"; fundo = "#FEE2E2"; glifo = "\uE711"; rotuloPadrao = "Algo deu errado"; break;
                default:
                    cor = "#1D4ED8"; fundo = "#DBEAFE"; glifo = "\uE946"; rotuloPadrao = "Aviso"; break;
            }

            string tituloPrograma = System.Windows.Application.Current?.MainWindow?.Title ?? "";
            // Titles that only repeat the program name are replaced by the type label. The updater
            // passes "MultiBotZap" with a Warning icon, so the card shows "Atenção" instead.
            if (string.IsNullOrWhiteSpace(titulo) || titulo == tituloPrograma || titulo.StartsWith("MultiBot"))
                titulo = rotuloPadrao;

            // This is the answer returned when the dialog closes without a button click, for
            // example when Esc sets DialogResult to false or ShowDialog throws. Only the OK-only
            // case defaults to OK; YesNo sets it to No below.
            var resultado = botoes == MessageBoxButton.OK ? MessageBoxResult.OK : MessageBoxResult.Cancel;

            var j = new Window
            {
                WindowStyle = WindowStyle.None, AllowsTransparency = true,
                Background = System.Windows.Media.Brushes.Transparent,
                ShowInTaskbar = false, ResizeMode = ResizeMode.NoResize,
                Topmost = dono == null,           // sem dono: fica por cima de tudo
                FontFamily = (System.Windows.Application.Current.TryFindResource("Inter") as FontFamily) ?? new FontFamily("Segoe UI"),
                Title = titulo,
                UseLayoutRounding = true,
                SnapsToDevicePixels = true
            };
            TextOptions.SetTextFormattingMode(j, TextFormattingMode.Display);
            // A hidden or minimized owner can't be covered, so in that case the dialog falls back
            // to a centered fixed-size window.
            if (dono != null && dono.IsVisible && dono.WindowState != WindowState.Minimized)
            {
                j.Owner = dono;
                j.WindowStartupLocation = WindowStartupLocation.Manual;
                // cobre exatamente a janela dona com uma faixa acinzentada
                Rect rect = dono.WindowState == WindowState.Maximized ? SystemParameters.WorkArea
                    : new Rect(dono.Left, dono.Top, dono.ActualWidth, dono.ActualHeight);
                j.Left = rect.Left; j.Top = rect.Top;
                j.Width = rect.Width; j.Height = rect.Height;
            }
            else
            {
                j.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                j.Width = 560; j.Height = 360;
            }

            // A translucent full-window layer that dims the owner behind the card; it starts
            // invisible and fades in on Loaded.
            var sombra = new Border
            {
                Background = Pincel("#66101420"),
                Opacity = 0
            };

            var cartao = new Border
            {
                Width = 440, Background = System.Windows.Media.Brushes.White,
                CornerRadius = new CornerRadius(18),
                Padding = new Thickness(24, 22, 24, 20),
                BorderBrush = Pincel("#E5E7EB"), BorderThickness = new Thickness(1)
            };
            // Holds a shadowed white border behind the card; it starts transparent at 94% scale
            // and grows to full size on Loaded.
            var camada = new Grid
            {
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                Opacity = 0, RenderTransformOrigin = new Point(0.5, 0.5),
                RenderTransform = new ScaleTransform(0.94, 0.94)
            };
            camada.Children.Add(new Border
            {
                Background = System.Windows.Media.Brushes.White, CornerRadius = new CornerRadius(18),
                Effect = new DropShadowEffect { BlurRadius = 30, ShadowDepth = 8, Opacity = 0.25,
                                                Color = System.Windows.Media.Color.FromRgb(16, 20, 32) }
            });
            camada.Children.Add(cartao);

            var painel = new StackPanel();
            var cab = new DockPanel { Margin = new Thickness(0, 0, 0, 10) };
            var disco = new Border
            {
                Width = 44, Height = 44, CornerRadius = new CornerRadius(22),
                Background = Pincel(fundo), Margin = new Thickness(0, 0, 14, 0)
            };
            disco.Child = new Icone
            {
                Text = glifo, FontSize = 18, Foreground = Pincel(cor),
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };
            DockPanel.SetDock(disco, Dock.Left);
            cab.Children.Add(disco);
            cab.Children.Add(new TextBlock
            {
                Text = titulo, FontSize = 17, FontWeight = FontWeights.SemiBold,
                Foreground = Pincel("#1B2235"), VerticalAlignment = VerticalAlignment.Center,
                TextWrapping = TextWrapping.Wrap
            });
            painel.Children.Add(cab);

            // A null text is shown as an empty line instead of failing.
            painel.Children.Add(new TextBlock
            {
                Text = texto ?? "",
                FontSize = 14, LineHeight = 21,
                Foreground = Pincel("#3B4252"),
                TextWrapping = TextWrapping.Wrap,
                Margin = new Thickness(58, 0, 0, 0)      // alinha abaixo do título, depois do ícone
            });

            var linha = new StackPanel
            {
                Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 20, 0, 0)
            };
            // Buttons are added left to right in a right-aligned row, so the main button added
            // last sits at the far right.
            switch (botoes)
            {
                case MessageBoxButton.YesNo:
                    Botao("Não", MessageBoxResult.No, false);
                    Botao("Sim", MessageBoxResult.Yes, true);
                    resultado = MessageBoxResult.No;
                    break;
                case MessageBoxButton.YesNoCancel:
                    Botao("Cancelar", MessageBoxResult.Cancel, false);
                    // Only Cancelar should answer Esc in this set, so Não has its IsCancel flag
                    // removed after the helper set it.
                    Botao("Não", MessageBoxResult.No, false).IsCancel = false;
                    Botao("Sim", MessageBoxResult.Yes, true);
                    break;
                case MessageBoxButton.OKCancel:
                    Botao("Cancelar", MessageBoxResult.Cancel, false);
                    Botao("OK", MessageBoxResult.OK, true);
                    break;
                default:
                    var unico = Botao("Entendi", MessageBoxResult.OK, true);
                    // The single button is both default and cancel, so Enter and Esc both count as
                    // confirming it.
                    unico.IsCancel = true;
                    break;
            }
            painel.Children.Add(linha);
            cartao.Child = painel;

            var raiz = new Grid();
            raiz.Children.Add(sombra);
            raiz.Children.Add(camada);
            j.Content = raiz;

            // Esc = cancelar/não (como no diálogo nativo)
            j.KeyDown += (s, e) => { if (e.Key == Key.Escape) j.DialogResult = false; };
            // entrada suave do cartão + escurecimento da janela de trás
            j.Loaded += (s, e) =>
            {
                // All three animations share the 180 ms duration, so the dimming and the card's
                // fade and scale finish together.
                var tdur = TimeSpan.FromMilliseconds(180);
                var ease = new CubicEase { EasingMode = EasingMode.EaseOut };
                sombra.BeginAnimation(UIElement.OpacityProperty, new DoubleAnimation(0, 1, tdur));
                camada.BeginAnimation(UIElement.OpacityProperty, new DoubleAnimation(0, 1, tdur));
                var st = (ScaleTransform)camada.RenderTransform;
                st.BeginAnimation(ScaleTransform.ScaleXProperty, new DoubleAnimation(0.94, 1, tdur) { EasingFunction = ease });
                st.BeginAnimation(ScaleTransform.ScaleYProperty, new DoubleAnimation(0.94, 1, tdur) { EasingFunction = ease });
            };

            // A local function, so it can set the captured resultado and close the dialog window
            // j. The main button takes Enter through IsDefault; the others take Esc through
            // IsCancel.
            Button Botao(string rotulo, MessageBoxResult r, bool principal)
            {
                var b = new Button
                {
                    Content = rotulo, Height = 40, Padding = new Thickness(20, 0, 20, 0),
                    Margin = new Thickness(10, 0, 0, 0), FontSize = 14, Cursor = System.Windows.Input.Cursors.Hand
                };
                // The shared button style from the theme is applied only if the application
                // defines it; otherwise the button keeps WPF's default look.
                if (System.Windows.Application.Current.TryFindResource("BotaoBase") is Style estilo) b.Style = estilo;
                if (principal)
                {
                    b.Background = System.Windows.Application.Current.TryFindResource("Iniciar") as System.Windows.Media.Brush ?? Pincel("#FF6600");
                    b.Foreground = System.Windows.Media.Brushes.White;
                    b.IsDefault = true;
                }
                else
                {
                    b.Background = Pincel("#F5F6F9");
                    b.BorderBrush = Pincel("#DFE3EA"); b.BorderThickness = new Thickness(1);
                    b.Foreground = Pincel("#1B2235");
                    b.IsCancel = true;
                }
                // The result is stored before DialogResult is set, because setting DialogResult
                // closes the window and lets ShowDialog return.
                b.Click += (s, e) => { resultado = r; j.DialogResult = true; };
                linha.Children.Add(b);
                return b;
            }

            try
            {
                // Any exception from ShowDialog is swallowed, and the default result from above is
                // returned.
                j.ShowDialog();
            }
            catch { }
            return resultado;
        }

        /// <summary>Cor de um recurso do tema (Application.Resources), como hex, com um reserva.</summary>
        private static string CorRecurso(string chave, string padrao)
        {
            // The color string has the form "#AARRGGBB", which Pincel can parse again through
            // BrushConverter.
            if (System.Windows.Application.Current?.TryFindResource(chave) is System.Windows.Media.SolidColorBrush b)
                return b.Color.ToString();   // "#AARRGGBB"
            return padrao;
        }

        private static System.Windows.Media.SolidColorBrush Pincel(string hex)
        {
            var p = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFromString(hex);
            // A frozen brush can't be changed afterwards and can be shared across threads.
            p.Freeze();
            return p;
        }
    }
}
