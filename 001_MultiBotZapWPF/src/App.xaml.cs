/*
 * Starts the application: copies old data files once, sets TLS 1.2, hooks logging for unhandled
 * errors and for exits, routes the shared message box delegate to the UI thread, and opens the
 * opening window. It also fills the ConstantsFrames delegates, so other code can ask to show the
 * main window, request a license or quit without holding these windows. TrocarParaPrincipal builds
 * the main window off-screen, centers and activates it after its first render, and only then
 * closes the opening window. If building or showing fails, the error is logged and the process
 * exits with code 1.
 */
using System;
using System.Threading.Tasks;
using System.Windows;

using zalnoto.Constants;
using zalnoto.View;

namespace MultiBotZap.WPF;

public partial class App : Application
{
    /// <summary>
    /// Copia, uma única vez, os dados do MultiBotZap antigo para a
    /// pasta nova. Quem reinstala no mesmo computador continua com
    /// tudo no lugar; num computador novo a pasta antiga não existe
    /// e nada acontece. Seguro repetir: se a pasta nova já existe,
    /// não mexe em nada.
    /// </summary>
    static void CopiarDadosAntigos()
    {
        try
        {
            var pasta = Environment.GetFolderPath(
                Environment.SpecialFolder.Personal);

            var origem = System.IO.Path.Combine(
                pasta, "MultiBotzap");

            var destino = System.IO.Path.Combine(
                pasta, "MultiBotzap-classico");

            // The new folder doubles as the "already copied" marker, so every later start returns
            // here.
            if (System.IO.Directory.Exists(destino))
                return;

            // Without the old folder nothing is created.
            if (!System.IO.Directory.Exists(origem))
                return;

            System.IO.Directory.CreateDirectory(destino);

            // só os arquivos de dados (.json e .db), sem sobrescrever

            foreach (
                var arquivo in
                System.IO.Directory.GetFiles(origem))
            {
                var nome = System.IO.Path.GetFileName(arquivo)
                    .ToLowerInvariant();

                // The name is lower-cased first, so "Dados.JSON" counts too; only the top level of
                // the folder is read.
                if (nome.EndsWith(".json") || nome.EndsWith(".db"))
                {
                    System.IO.File.Copy(
                        arquivo,
                        System.IO.Path.Combine(destino, System.IO.Path.GetFileName(arquivo)),
                        /*sobrescrever*/ false);
                }
            }
        }
        catch (Exception erro)
        {
            // falhar aqui não pode impedir de abrir o programa
            Registrar(erro);
        }
    }

    protected override void OnStartup(
        System.Windows.StartupEventArgs e)
    {
        base.OnStartup(e);

        CopiarDadosAntigos();

        // This is an assignment, not a bitwise OR, so TLS 1.2 becomes the only protocol enabled
        // for ServicePointManager connections.
        System.Net.ServicePointManager.SecurityProtocol =
            System.Net.SecurityProtocolType.Tls12;

        // Abertura rápida: mostra já uma tela de "estamos verificando"
        // e só então valida a licença (que pode levar segundos).
        // Se a licença não estiver ativa, o cliente cola lá mesmo.

        AppDomain.CurrentDomain.UnhandledException +=
            (s, a) => Registrar(a.ExceptionObject as Exception);

        // Only logs; the exception is not marked handled, so WPF's default handling goes on.
        DispatcherUnhandledException +=
            (s, a) => Registrar(a.Exception);

        Passos.Ligar();

        // Exit and ProcessExit both write to saida.log, leaving a trace of how the program ended.
        Exit += (s, a) =>
            Saida("Application.Exit código " + a.ApplicationExitCode);

        AppDomain.CurrentDomain.ProcessExit +=
            (s, a) => Saida("ProcessExit");

        TaskScheduler.UnobservedTaskException +=
            (s, a) =>
            {
                Registrar(a.Exception);

                // Marking it observed stops a faulted task that nobody awaited from escalating
                // once it is logged.
                a.SetObserved();
            };

        System.Windows.Forms.Application.EnableVisualStyles();

        Retema.Ligar();

        // Message boxes can be requested from any thread; off the UI thread the call is marshalled
        // with Dispatcher.Invoke and waits for the user's answer.
        ConstantsCtr.Mostrar = (string texto, string titulo, MessageBoxButton botoes, MessageBoxImage icone) =>
        {
            if (!Current.Dispatcher.CheckAccess())
                return Current.Dispatcher.Invoke(() => AvisoAntigo(texto, titulo, botoes, icone));

            return AvisoAntigo(texto, titulo, botoes, icone);
        };

        System.Windows.Forms.Integration.WindowsFormsHost
            .EnableWindowsFormsInterop();

        var abertura = new Abertura();

        // Closing the opening window before the switch began shuts the application down;
        // afterwards AbriuPrincipal is true and closing it does nothing more.
        abertura.Closed += (s, a) =>
        {
            if (!abertura.AbriuPrincipal)
                Current.Shutdown();
        };

        ConstantsFrames.ShowMain = () => TrocarParaPrincipal(abertura);

        ConstantsFrames.PedirLicenca =
            () => abertura.MostrarLicenca();

        ConstantsFrames.Sair = () => Current.Shutdown();

        // The splash is only created here; Abertura hides it after a successful activation.
        ConstantsFrames.splash = new Splash();

        abertura.Show();
    }

    static void TrocarParaPrincipal(Abertura abertura)
    {
        MainWindow janela;

        // Set first, so every Close of the opening window below, on success or failure, no longer
        // shuts the application down.
        abertura.AbriuPrincipal = true;

        try
        {
            janela = new MainWindow();
        }
        catch (Exception erro)
        {
            Registrar(erro);

            abertura.Close();

            FalhaAoAbrir();

            return;
        }

        janela.WindowStartupLocation =
            WindowStartupLocation.Manual;

        // Showing at -32000 without activation lets the first layout and render happen out of
        // sight and without taking focus.
        janela.Left = -32000;
        janela.Top = -32000;

        janela.ShowActivated = false;

        var mostrou = false;

        janela.ContentRendered += async (s, a) =>
        {
            // ContentRendered can fire again, and the flag makes the reveal run once.
            if (mostrou)
                return;

            mostrou = true;

            await Task.Delay(400);

            var area = SystemParameters.WorkArea;

            // Centers in the work area, clamped at its edge: a 1200-wide window in a 1920-wide
            // area at Left 0 gets Left 360, while a window wider than the area gets area.Left.
            janela.Left = area.Left + Math.Max(
                0, (area.Width - janela.ActualWidth) / 2);

            janela.Top = area.Top + Math.Max(
                0, (area.Height - janela.ActualHeight) / 2);

            janela.Activate();

            // Closing only now avoids a moment with no window on screen.
            abertura.Close();
        };

        try
        {
            janela.Show();
        }
        catch (Exception erro)
        {
            Registrar(erro);

            abertura.Close();

            FalhaAoAbrir();
        }
    }

    /// <summary>
    /// Shows the failure box, then ends the process at once with exit code 1.
    /// </summary>
    static void FalhaAoAbrir()
    {
        Aviso.Show(
            "O MultiBotZap não conseguiu abrir a tela principal."
            + " Feche e abra de novo; se continuar, envie o "
            + "arquivo erro.log (na pasta do programa) para o suporte.",
            "MultiBotZap",
            MessageBoxButton.OK,
            MessageBoxImage.Hand);

        Environment.Exit(1);
    }

    static MessageBoxResult AvisoAntigo(
        string texto,
        string titulo,
        MessageBoxButton botoes,
        MessageBoxImage icone)
    {
        // The owner is the first window that is both active and visible, else the main window if
        // visible, else none.
        Window dono = null;

        foreach (Window w in Current.Windows)
            if (w.IsActive && w.IsVisible)
            {
                dono = w;
                break;
            }

        if (dono == null &&
            Current.MainWindow != null &&
            Current.MainWindow.IsVisible)
        {
            dono = Current.MainWindow;
        }

        return Aviso.Show(dono, texto, titulo, botoes, icone);
    }

    /// <summary>
    /// Appends a sortable timestamp, the reason and the current stack trace to saida.log in the
    /// program folder; write failures are ignored.
    /// </summary>
    internal static void Saida(string motivo)
    {
        try
        {
            System.IO.File.AppendAllText(
                System.IO.Path.Combine(
                    AppDomain.CurrentDomain.BaseDirectory,
                    "saida.log"),

                DateTime.Now.ToString("s") + " " + motivo +
                Environment.NewLine +
                Environment.StackTrace +
                Environment.NewLine + Environment.NewLine);
        }
        catch { }
    }

    internal static void Registrar(Exception erro)
    {
        // erro.log sits beside the executable. A null erro, which the UnhandledException handler
        // passes when the thrown object is not an Exception, still writes a timestamp line,
        // because concatenation turns null into an empty string.
        var caminho = System.IO.Path.Combine(
            AppDomain.CurrentDomain.BaseDirectory,
            "erro.log");

        // A program folder the user cannot write to must not turn a logged error into a new one.
        try
        {
            System.IO.File.AppendAllText(
                caminho,
                DateTime.Now.ToString("s") + " " +
                erro + Environment.NewLine);
        }
        catch { }
    }
}
