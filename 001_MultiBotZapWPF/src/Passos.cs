/*
 * Once Ligar is called, replaces Console.Out with a writer that gathers characters into lines.
 * Each complete line is filtered, appended to passos.log beside the executable, and raised through
 * the static Passo event in translated form. A line passes only if it is 1 to 220 characters after
 * trimming, starts with an accepted prefix and contains nothing that looks sensitive. All of this,
 * including file writes and Passo handlers, runs inside the writer's lock on the thread that wrote
 * to the console.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace MultiBotZap.WPF
{
    // Repassa para a tela dos robôs as linhas escritas no console.
    internal sealed class Passos : TextWriter
    {
        public static event Action<string> Passo;

        private static string Arquivo => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "passos.log");

        public static void Ligar()
        {
            // From then on, every Console write in the process goes through the single shared
            // instance.
            Console.SetOut(instancia);
        }

        public override Encoding Encoding => Encoding.UTF8;

        public override void Write(char value)
        {
            lock (trava)
            {
                // A newline ends the line. '\r' is dropped so CRLF yields one line, and text
                // without a final newline stays buffered.
                if (value == '\n')
                {
                    Emitir(linha.ToString());
                    linha.Clear();
                    return;
                }
                if (value != '\r')
                {
                    linha.Append(value);
                }
            }
        }

        public override void Write(string value)
        {
            if (value == null) return;
            // Writes character by character so that strings and single characters share the same
            // line buffer.
            foreach (var c in value) Write(c);
        }

        public override void WriteLine(string value)
        {
            Write(value);
            Write('\n');
        }

        private void Emitir(string texto)
        {
            texto = (texto ?? "").Trim();
            if (texto.Length == 0 || texto.Length > 220) return;
            if (!Aceita.IsMatch(texto)) return;
            // Nunca repassa cabeçalho de log de rede, cookie, token nem dado do cliente.
            if (Sensivel.IsMatch(texto)) return;
            if (texto.StartsWith("⏱") || texto.StartsWith("📊") || texto.StartsWith("💡 ")) return;

            try
            {
                var info = new FileInfo(Arquivo);
                // Once the log passes 1,000,000 bytes it is deleted and restarts with this line.
                // Any failure while writing the log is ignored.
                if (info != null && info.Exists && info.Length > 1_000_000) File.Delete(Arquivo);
                File.AppendAllText(Arquivo, DateTime.Now.ToString("HH:mm:ss") + " " + texto + Environment.NewLine, Encoding.UTF8);
            }
            catch { }

            // Every line is logged, but a line identical to the previous one is not raised again.
            if (texto == ultima) return;
            ultima = texto;

            Passo?.Invoke(Traduzir(texto));
        }

        private static string Traduzir(string t)
        {
            if (t.StartsWith("Começou: "))
            {
                // 'Começou: X' becomes 'Trabalhando em X'. Other lines only have the known phrases
                // replaced wherever they occur.
                return "Trabalhando em " + t.Substring("Começou: ".Length).Trim();
            }
            t = t.Replace("Task cancelled by user", "Parado por você")
                 .Replace("Todas as tarefas foram concluídas!", "Terminou todas as tarefas")
                 .Replace("AI recommends stopping automation for safety", "Pausa de segurança recomendada")
                 .Replace("Block detected!", "O Instagram bloqueou uma ação.")
                 .Replace("Task postponed for safety. Will retry in 1 hour.", "Adiado por segurança: tenta de novo em 1 hora.")
                 .Replace("Software in hibernation mode!", "Em pausa (fora do horário)");
            return t;
        }

        private readonly StringBuilder linha = new StringBuilder();
        private string ultima = "";
        private readonly object trava = new object();

        /// <summary>
        /// The single instance behind all Console output; its line buffer and last-line memory are
        /// guarded by trava.
        /// </summary>
        private static readonly Passos instancia = new Passos();

        /// <summary>
        /// Anchored at the start, so a line must begin with one of these symbols or phrases, in any
        /// letter case.
        /// </summary>
        private static readonly Regex Aceita = new Regex(
            "^(✅|🔄|⚠\uFE0F|⚠|🛑|🚫|🎓|❌|👍|💬|👤|👥|📚|🔍|🔎|⏳|⏸|▶|📨|📩|📤|🤖|❤|💡 Dica|Começou:|Todas as tarefas|Task cancelled|Tarefa cancelada|Scheduled task|Software in hibernation|Execução cancelada)",
            RegexOptions.IgnoreCase);

        // Cabeçalho com credencial não pode sair.
        private static readonly Regex Sensivel = new Regex(
            @"(cookie|session|sessionid|csrf|token|ds_user|authorization|bearer|senha|password|=[A-Za-z0-9%_\-]{12,}|\{|\[\s*\{)",
            RegexOptions.IgnoreCase);
    }
}
