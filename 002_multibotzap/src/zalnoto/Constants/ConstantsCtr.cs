/*
 * Provides shared UI helpers: localized titles for the main sections, an error logger that writes
 * to the console and to a size-capped text file, and message box wrappers. Every dialog call goes
 * through Exibir, which uses the replaceable Mostrar delegate when one is set and the WPF
 * MessageBox otherwise. Caixa adapts Windows Forms button and icon values to that path and maps
 * the answer back.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using multibotzap.Constants;
using MessageBox = System.Windows.MessageBox;

namespace zalnoto.Constants
{
    public static class ConstantsCtr
    {
        /// <summary>
        /// Optional replacement dialog taking text, title, buttons and icon; when it is null or
        /// throws, Exibir falls back to the standard message box.
        /// </summary>
        public static Func<string, string, MessageBoxButton, MessageBoxImage, MessageBoxResult> Mostrar;

        /// <summary>
        /// Picks a section title from three tables keyed by the same four names. "en" selects the
        /// English table, "es" the Spanish one, and any other language the default table; an
        /// unknown name gives an empty string. For example, "Logs" with "es" gives "Registros".
        /// </summary>
        public static string GetTitle(string controleName)
        {
            Console.WriteLine("Title Name: " + controleName);
            string tituloBotoes = controleName == "Browsers" ? "Navegadores" :
                              controleName == "Bots" ? "Robôs" :
                              controleName == "Logs" ? "Logs" :
                              controleName == "Settings" ? "Config" : "";

            string tituloBotoesENG = controleName == "Browsers" ? "Browsers" :
                                 controleName == "Bots" ? "Robots" :
                                 controleName == "Logs" ? "Logs" :
                                 controleName == "Settings" ? "Settings" : "";

            string tituloBotoesESP = controleName == "Browsers" ? "Navegadores" :
                                 controleName == "Bots" ? "Robots" :
                                 controleName == "Logs" ? "Registros" :
                                 controleName == "Settings" ? "Configuraciones" : "";


            return ConstantsTranslate.language.Equals("en") ? tituloBotoesENG :
                   ConstantsTranslate.language.Equals("es") ? tituloBotoesESP : tituloBotoes;
        }

        public static System.Collections.Generic.List<TabPage> TabPages { get; set; } = new System.Collections.Generic.List<TabPage>();

        /// <summary>
        /// Writes the error with its full stack trace to the console, then appends a shorter entry
        /// to Logs\error_log.txt under the documents folder. Any failure while logging is only
        /// reported on the console, so callers never get an exception from here.
        /// </summary>
        public static void ErrorMessage(String className, Exception err)
        {
            try
            {
                var timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                var stackTrace = err.StackTrace ?? "N/A";
                Console.WriteLine("\n[" + timestamp + "] Error in '" + className + "': " + err.Message + "\n" + stackTrace + "\n");

                var logDirectory = Path.Combine(ConstantsConfig.documents, "Logs");
                var logFilePath = Path.Combine(logDirectory, "error_log.txt");

                Directory.CreateDirectory(logDirectory);

                // Once the file passes 12 * 1024 * 1024 = 12,582,912 bytes it is emptied before
                // the new entry is appended, so the log restarts instead of growing without bound.
                if (File.Exists(logFilePath) && new FileInfo(logFilePath).Length > 12 * 1024 * 1024)
                {
                    ClearLogFile(logFilePath);
                }

                // Keeps only the text after the last backslash of the trace, which shortens paths
                // to their last segment. Split always returns at least one element, so a trace
                // with no backslash, such as "N/A", is kept whole.
                var stackTraceParts = stackTrace.Split(new[] { "\\" }, StringSplitOptions.None);
                var fileName = stackTraceParts.Length > 0 ? stackTraceParts[stackTraceParts.Length - 1] : stackTrace;

                using (var writer = new StreamWriter(logFilePath, true))
                {
                    writer.WriteLine("[" + timestamp + "] Classe: '" + className + "'");
                    writer.WriteLine("  Erro: " + err.Message);
                    writer.WriteLine("  Local: " + fileName);
                    writer.WriteLine();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Erro ao criar arquivo de log: " + ex.Message);
            }
        }

        /// <summary>
        /// Opening with append set to false truncates the file to zero length.
        /// </summary>
        private static void ClearLogFile(String filePath)
        {
            using (var writer = new StreamWriter(filePath, false))
            {
                writer.Write(string.Empty);
            }
        }

        public static MessageBoxResult Exibir(string texto, string titulo, MessageBoxButton botoes, MessageBoxImage icone)
        {
            // A blank title becomes the default program title; any other title is trimmed and
            // loses its trailing exclamation marks, so " Aviso!! " becomes "Aviso".
            var titulonew = string.IsNullOrWhiteSpace(titulo)
                ? "MultiBotZap"
                : titulo.Trim().TrimEnd('!');

            if (Mostrar != null)
            {
                // An exception from the custom dialog is swallowed and the standard box is shown
                // instead; on both paths, null text is passed as an empty string.
                try { return Mostrar(texto ?? "", titulonew, botoes, icone); }
                catch { }
            }
            
            return MessageBox.Show(texto ?? "", titulonew, botoes, icone);
        }

        public static MessageBoxResult CustomMessageBox(string titulo, string message, MessageBoxImage image)
        {
            return Exibir(message, titulo, MessageBoxButton.OK, image);
        }

        public static MessageBoxResult CustomMessageBoxConfirm(string titulo, string message, MessageBoxImage image)
        {
            return Exibir(message, titulo, MessageBoxButton.YesNo, image);
        }

        /// <summary>
        /// Buttons other than YesNo, YesNoCancel and OKCancel fall back to OK. Icons other than the
        /// four mapped ones fall back to none.
        /// </summary>
        public static DialogResult Caixa(string texto, string titulo = null,
            MessageBoxButtons botoes = MessageBoxButtons.OK, MessageBoxIcon icone = MessageBoxIcon.None)
        {
            MessageBoxButton btn = botoes == MessageBoxButtons.YesNo ? MessageBoxButton.YesNo :
                                   botoes == MessageBoxButtons.YesNoCancel ? MessageBoxButton.YesNoCancel :
                                   botoes == MessageBoxButtons.OKCancel ? MessageBoxButton.OKCancel :
                                   MessageBoxButton.OK;

            var img = icone == MessageBoxIcon.Information ? MessageBoxImage.Information :
                      icone == MessageBoxIcon.Warning ? MessageBoxImage.Warning :
                      icone == MessageBoxIcon.Error ? MessageBoxImage.Error :
                      icone == MessageBoxIcon.Question ? MessageBoxImage.Question :
                      MessageBoxImage.None;

            var result = Exibir(texto, titulo, btn, img);
            // Yes, No and Cancel map straight across; OK and every other result become
            // DialogResult.OK.
            return result == MessageBoxResult.Yes ? DialogResult.Yes :
                   result == MessageBoxResult.No ? DialogResult.No :
                   result == MessageBoxResult.Cancel ? DialogResult.Cancel :
                   DialogResult.OK;
        }
    }
}
