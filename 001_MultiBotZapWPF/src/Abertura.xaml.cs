/*
 * Runs the opening window: it shows a version label and a loading bar while the license is checked
 * elsewhere, and, when asked through MostrarLicenca, swaps to a key entry panel. Ativar_Click
 * cleans the typed key, asks the license validator to activate it, downloads the license file into
 * ConstantsBrowser.documentlicencing, shows a confirmation seal, then hides the splash and opens
 * the main window. Ocupado locks the form and runs a busy bar for the length of that call. Avisar
 * shows failures as Portuguese text produced by Traduzir, with a red border and a shake on the key
 * field.
 */
using System;
using System.Windows;
using System.Windows.Input;

using zalnoto.Constants;

namespace MultiBotZap.WPF;

public partial class Abertura : Window
{
    /// <summary>
    /// Marks that the switch to the main window has begun; App sets it before building the main
    /// window, and its Closed handler quits the application only while this is still false, so
    /// closing this window by itself ends the program.
    /// </summary>
    public bool AbriuPrincipal { get; set; }

    public Abertura()
    {
        InitializeComponent();

        Versao.Text = "versão " + Atualizador.Atual;

        Loaded += (s, e) =>
        {
            // Runs once when the window loads: the bar grows from 0 to 330 units wide over 2.2
            // seconds with ease-in-out, purely as a visual and not tied to any real progress.
            Barra.BeginAnimation(
                WidthProperty,
                new System.Windows.Media.Animation.DoubleAnimation(
                    0,
                    330,
                    TimeSpan.FromSeconds(2.2))
                {
                    EasingFunction =
                        new System.Windows.Media.Animation
                               .CubicEase()
                        {
                            EasingMode =
                                System.Windows.Media.Animation
                                       .EasingMode.EaseInOut
                        }
                });
        };
    }

    /// <summary>
    /// Swaps the "verifying" panel for the key panel; App exposes this through
    /// ConstantsFrames.PedirLicenca.
    /// </summary>
    public void MostrarLicenca()
    {
        PainelVerificando.Visibility = Visibility.Collapsed;

        PainelLicenca.Visibility = Visibility.Visible;

        // The key panel needs at least 420 units of height, and moving Top up by half the growth
        // keeps the window's center in place: height 380 becomes 420 and Top moves up by 20.
        if (Height < 420)
        {
            Top -= (420 - Height) / 2;
            Height = 420;
        }

        Chave.Focus();
    }

    async void Ativar_Click(
        object sender,
        RoutedEventArgs e)
    {
        // Removes every whitespace run and upper-cases the rest, so " ab12 cd34\n" becomes
        // "AB12CD34" before it is sent.
        var chave = System.Text.RegularExpressions.Regex.Replace(
            Chave.Text ?? "",
            @"\s+",
            "")
            .ToUpperInvariant();

        // Writing the cleaned key back fires Chave_TextChanged, which hides any warning still on
        // screen; the write is skipped when nothing changed.
        if (Chave.Text != chave)
            Chave.Text = chave;

        // An empty key, including one made only of spaces, never reaches the server.
        if (chave.Length == 0)
        {
            Avisar(
                "Cole a chave antes de ativar.");

            return;
        }

        // Locks the form before the first await so a second click or Enter cannot start another
        // activation; the finally block unlocks it on every path.
        Ocupado(true);

        try
        {
            // The reply is read by bool keys: a true entry means the key was accepted, and a false
            // entry carries the server's message, used in the else branch.
            var resposta =
                await LicenseValidate.LicenseValidator
                .ActivateAsync(
                    new LicenseValidate.Model.
                    ModelLicenseActivate
                    {
                        usuario = "",

                        product_code = "multibotzap",

                        chave = chave
                    });

            if (resposta.ContainsKey(true))
            {
                // On success the license file is downloaded at once, authenticated with the value
                // getValueLic returns for the same product code, and kept in
                // ConstantsBrowser.documentlicencing.
                ConstantsBrowser.documentlicencing =
                    await LicenseValidate
                    .LicenseValidator
                    .DownloadLicenseFileAsync(
                        new LicenseValidate.Model.
                        ModelLicenseCheck
                        {
                            product_code =
                                "multibotzap",

                            autentication =
                                LicenseValidate
                                .LicenseValidator
                                .getValueLic(
                                    new LicenseValidate.Model.
                                    ModelLicenseCheck
                                    {
                                        product_code =
                                            "multibotzap"
                                    })
                        });

                // The product version is replaced only when the validator reported one, so an
                // empty value leaves ConstantsConfig.versionproduct as it was.
                if (!string.IsNullOrEmpty(
                        LicenseValidate
                        .LicenseValidator
                        .LastProductVersion))
                {
                    ConstantsConfig.versionproduct =
                        LicenseValidate
                        .LicenseValidator
                        .LastProductVersion;
                }

                // The seal is shown and held for its delay before the splash is hidden and the
                // main window is requested.
                await MostrarAtivada();

                ConstantsFrames.splash.Hide();

                ConstantsFrames.AbrirMain();
            }
            else
            {
                // Without a server message a generic hint is shown; either text still goes through
                // Traduzir inside Avisar.
                Avisar(
                    resposta.ContainsKey(false)
                    ? resposta[false]
                    : "Não foi possível ativar. Confira a chave.");
            }
        }
        catch (Exception ex)
        {
            // Any exception from activation or download lands here, and its message is appended in
            // parentheses so support can read it.
            Avisar(
                "Não consegui falar com o servidor. Confira "
                + "sua internet e tente de novo. (" +
                ex.Message + ")");
        }
        finally
        {
            Ocupado(false);
        }
    }

    /// <summary>
    /// True disables the button and key box, relabels the button, hides the previous warning and
    /// starts the busy bar; false undoes all of that except the warning, which Avisar may have just
    /// shown.
    /// </summary>
    void Ocupado(bool sim)
    {
        BotaoAtivar.IsEnabled = !sim;

        Chave.IsEnabled = !sim;

        BotaoAtivar.Content =
            sim ? "Ativando…" : "Ativar";

        if (sim)
            CaixaAviso.Visibility = Visibility.Collapsed;

        BarraAtivando.Visibility =
            sim
            ? Visibility.Visible
            : Visibility.Collapsed;

        if (sim)
        {
            // The runner slides from -90 to 370 every 1.1 seconds and repeats until stopped.
            CorredorX.BeginAnimation(
                System.Windows.Media
                .TranslateTransform.XProperty,

                new System.Windows.Media.Animation
                .DoubleAnimation(
                    -90,
                    370,
                    TimeSpan.FromSeconds(1.1))
                {
                    RepeatBehavior =
                        System.Windows.Media.Animation
                        .RepeatBehavior.Forever
                });
        }
        else
        {
            // Passing null removes the animation, so the runner stops and the property returns to
            // its base value.
            CorredorX.BeginAnimation(
                System.Windows.Media
                .TranslateTransform.XProperty,
                null);
        }
    }

    /// <summary>
    /// Fills the seal text from the last license the validator kept, swaps to the confirmation
    /// panel, pops the check mark and waits 1.7 seconds before returning.
    /// </summary>
    async System.Threading.Tasks.Task
        MostrarAtivada()
    {
        var lic =
            LicenseValidate.LicenseValidator
            .UltimaLicenca;

        // When no license was kept, the plan text stays as the layout set it and only the panels
        // change.
        if (lic != null)
        {
            // The type is matched by substring after lower-casing: "trial" or "teste" gives a test
            // license, "free" or "grat" a free one, and anything else, including a missing type,
            // reads as lifetime.
            var tipo =
                (lic.type ?? "").ToLowerInvariant();

            var texto =
                tipo.Contains("trial") ||
                tipo.Contains("teste")
                ? "Licença de teste"
                : tipo.Contains("free") ||
                  tipo.Contains("grat")
                ? "Licença grátis"
                : "Licença vitalícia";

            // With an expiry date the label gains " até " and the local date as dd/MM/yyyy, and
            // the lifetime wording is shortened to "Licença".
            if (lic.expires_at != null)
            {
                texto =
                    (texto == "Licença vitalícia"
                    ? "Licença"
                    : texto)
                    + " até " +
                    lic.expires_at.Value
                    .ToLocalTime()
                    .ToString("dd/MM/yyyy");
            }

            TextoPlano.Text =
                texto +
                " · este computador está liberado";
        }

        PainelLicenca.Visibility =
            Visibility.Collapsed;

        PainelAtivada.Visibility =
            Visibility.Visible;

        // One animation drives both scale axes, so the check grows evenly from 0 to full size in
        // 420 ms and overshoots slightly before settling.
        var anim =
            new System.Windows.Media.Animation
            .DoubleAnimation(
                0,
                1,
                TimeSpan.FromMilliseconds(420))
            {
                EasingFunction =
                    new System.Windows.Media.Animation
                    .BackEase()
                    {
                        EasingMode =
                            System.Windows.Media.Animation
                            .EasingMode.EaseOut,

                        Amplitude = 0.5
                    }
            };

        EscalaCheck.BeginAnimation(
            System.Windows.Media.ScaleTransform
            .ScaleXProperty,
            anim);

        EscalaCheck.BeginAnimation(
            System.Windows.Media.ScaleTransform
            .ScaleYProperty,
            anim);

        // um instante pro selo ser lido antes da próxima tela

        await System.Threading.Tasks.Task.Delay(1700);
    }

    void Chave_TextChanged(
        object sender,
        System.Windows.Controls.TextChangedEventArgs e)
    {
        // o cliente já está mexendo: some o aviso na hora

        if (CaixaAviso.Visibility ==
            Visibility.Visible)
        {
            // Clearing the local border brush lets the style's border return after Avisar painted
            // it red.
            CaixaAviso.Visibility =
                Visibility.Collapsed;

            Chave.ClearValue(
                System.Windows.Controls.Control
                .BorderBrushProperty);
        }
    }

    /// <summary>
    /// Shows the translated message, paints the key border red, shakes the field, then focuses and
    /// selects the key so a new paste replaces it.
    /// </summary>
    void Avisar(string texto)
    {
        Aviso.Text = Traduzir(texto);

        CaixaAviso.Visibility =
            Visibility.Visible;

        Chave.BorderBrush =
            new System.Windows.Media
            .SolidColorBrush(
                System.Windows.Media.Color.FromRgb(
                    239, 68, 68));

        // sacudida curta no campo da chave

        var anim =
            new System.Windows.Media.Animation
            .DoubleAnimationUsingKeyFrames
            {
                Duration =
                    TimeSpan.FromMilliseconds(360)
            };

        // Keyframes every 60 ms swing -8, 8, -6, 6, -3 units and return to 0 at 360 ms, so the
        // field ends where it started.
        foreach (
            var (ms, x) in new[]
            {
                (0, 0.0),
                (60, -8.0),
                (120, 8.0),
                (180, -6.0),
                (240, 6.0),
                (300, -3.0),
                (360, 0.0)
            })
        {
            anim.KeyFrames.Add(
                new System.Windows.Media.Animation.
                LinearDoubleKeyFrame(
                    x,
                    System.Windows.Media.Animation
                    .KeyTime.FromTimeSpan(
                        TimeSpan.FromMilliseconds(ms))));
        }

        Tremor.BeginAnimation(
            System.Windows.Media
            .TranslateTransform.XProperty,
            anim);

        Chave.Focus();
        Chave.SelectAll();
    }

    /// <summary>
    /// O servidor responde em inglês, mas quem instala é cliente
    /// leigo. Troca as respostas conhecidas pelo que o cliente
    /// entende e faz o que fazer — sem culpar ninguém.
    /// </summary>
    static string Traduzir(string t)
    {
        // Null becomes an empty string, and surrounding spaces are trimmed before matching.
        var r = (t ?? "").Trim();

        // Keys match ignoring case, so "license not found" also hits; both product messages map to
        // the same text.
        var traduzidas =
            new System.Collections.Generic.Dictionary
                <string, string>(System.StringComparer.OrdinalIgnoreCase)
            {
                ["License not found"] =
                    "Chave não encontrada. Confira se "
                    + "copiou a chave inteira, do jeito que aparece "
                    + "na sua conta do site.",

                ["Invalid license key format"] =
                    "Essa chave não está no formato certo. "
                    + "Copie de novo da sua conta do site.",

                ["Invalid product for this license"] =
                    "Essa chave é de outro programa. "
                    + "Pegue a chave deste programa na sua conta do site.",

                ["License has expired"] =
                    "Essa licença venceu. Renove na sua conta do site.",

                ["Device is blocked"] =
                    "Este computador foi bloqueado para essa licença. "
                    + "Fale com o suporte.",

                ["Client account is inactive"] =
                    "Sua conta está desativada. Fale com o suporte.",

                ["Product is not available"] =
                    "Este programa está indisponível no momento. "
                    + "Tente mais tarde.",

                ["Product not found"] =
                    "Este programa está indisponível no momento. "
                    + "Tente mais tarde.",

                ["Device not activated"] =
                    "Este computador ainda não foi ativado. "
                    + "Cole a chave e clique em Ativar.",

                ["This device is not activated for this license"] =
                    "Este computador ainda não foi ativado com essa chave.",

                ["Internal server error"] =
                    "O servidor teve um problema. Tente de novo em alguns minutos.",

                ["Request expired"] =
                    "O relógio do computador parece errado. "
                    + "Acerte a data e a hora e tente de novo."
            };

        if (traduzidas.TryGetValue(r, out var pronta))
            return pronta;

        // "License is " has 11 characters, so Substring(11) keeps only the status: "License is
        // suspended" shows "suspended" inside the parentheses.
        if (r.StartsWith("License is ",
            StringComparison.OrdinalIgnoreCase))
        {
            return "Essa licença não está ativa ("
                + r.Substring(11)
                + "). Fale com o suporte.";
        }

        // Any message mentioning "maximum" or "limit" anywhere is treated as the device limit,
        // whatever else it says.
        if (r.IndexOf("maximum",
            StringComparison.OrdinalIgnoreCase) >= 0 ||
            r.IndexOf("limit",
            StringComparison.OrdinalIgnoreCase) >= 0)
        {
            return "Essa chave já está em uso no número máximo "
                + "de computadores. Desative em outro computador "
                + "ou fale com o suporte.";
        }

        // Messages not recognised above are shown as they came, only trimmed.
        return r;
    }

    void Chave_KeyDown(
        object sender,
        System.Windows.Input.KeyEventArgs e)
    {
        // Enter in the key box runs the same handler as the button.
        if (e.Key == System.Windows.Input.Key.Return)
            Ativar_Click(sender, e);
    }

    void PegarChave_Click(
        object sender,
        RoutedEventArgs e)
    {
        // UseShellExecute lets the shell open the address in the default browser.
        System.Diagnostics.Process.Start(
            new System.Diagnostics.ProcessStartInfo
            {
                FileName =
                    "https://loja.example/conta/",

                UseShellExecute = true
            });
    }

    void Arrastar(
        object sender,
        System.Windows.Input.MouseButtonEventArgs e)
    {
       // DragMove works only while the mouse button is held, hence the check.
       if (e.ButtonState == MouseButtonState.Pressed)
            DragMove();
    }

    void Fechar_Click(
        object sender,
        RoutedEventArgs e)
    {
        // Closing here before the switch to the main window ends the application through App's
        // Closed handler.
        Close();
    }
}
