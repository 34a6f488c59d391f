/*
 * Tracks sleep, resume, lock, screen power and screensaver state, logs the changes and tells
 * listeners when work should pause. Ligar subscribes to system power and session events, hooks the
 * window's message loop for power-setting notices, and polls the screensaver every 5 seconds. Each
 * source updates one flag and calls Avaliar. Avaliar starts a pause at once on suspension, raising
 * Mudou(true), and ends it only 15 seconds after resume. ManterAcordado separately asks Windows to
 * keep the system from sleeping.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using Microsoft.Win32;

namespace MultiBotZap.WPF
{
    // O PC dormindo mata o envio/atendimento sozinho: o envio e o robô escutam
    // aqui. Com a suspensão eles esperam; 15 segundos depois da volta, recomeçam.
    // Tela apagada, conta bloqueada e protetor de tela só ficam anotados no log,
    // na hora da mudança, não todo minuto.
    internal static class VigiaRepouso
    {
        /// <summary>
        /// suspenso, telaApagada, bloqueado and protetor are raw inputs, and dormindo is the
        /// derived pause state. Only suspenso drives dormindo.
        /// </summary>
        private static bool suspenso, telaApagada, bloqueado, protetor, dormindo;
        private static DispatcherTimer volta;
        private static DispatcherTimer olhaProtetor;
        private static bool telaAvisada;
        private static void Registrar(string t)
        {
            // Appends one line with a sortable timestamp to saida.log next to the executable.
            // Write errors are dropped, so logging never interrupts the caller.
            try { System.IO.File.AppendAllText(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "saida.log"), DateTime.Now.ToString("s") + " " + t + Environment.NewLine); } catch { }
        }

        /// <summary>
        /// Raised with true when the pause begins and false when it ends, once per transition.
        /// </summary>
        public static event Action<bool> Mudou;
        private static Guid TelaGuid = new Guid("6FE69556-704A-47A0-8F24-C28D936FDA47");
        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr RegisterPowerSettingNotification(IntPtr hRecipient, ref Guid PowerSettingGuid, int Flags);
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool SystemParametersInfo(int uiAction, int uiParam, ref bool pvParam, int fWinIni);

        public static void Ligar(Window janela)
        {
            SystemEvents.PowerModeChanged += (s, e) => { if (e.Mode == PowerModes.Suspend) suspenso = true; else if (e.Mode == PowerModes.Resume) suspenso = false; Avaliar(); };
            // Console disconnect counts as locked and console connect as unlocked. Other reasons
            // leave the flag unchanged but still re-run Avaliar.
            SystemEvents.SessionSwitch += (s, e) => { if (e.Reason == SessionSwitchReason.SessionLock || e.Reason == SessionSwitchReason.ConsoleDisconnect) bloqueado = true; else if (e.Reason == SessionSwitchReason.SessionUnlock || e.Reason == SessionSwitchReason.ConsoleConnect) bloqueado = false; Avaliar(); };
            try
            {
                // This needs the window's handle to exist. Any failure here leaves only the events
                // and the polling active.
                var h = new WindowInteropHelper(janela).Handle;
                RegisterPowerSettingNotification(h, ref TelaGuid, 0);
                HwndSource.FromHwnd(h)?.AddHook(Gancho);
            }
            catch { }
            olhaProtetor = new DispatcherTimer { Interval = TimeSpan.FromSeconds(5) };
            // Avaliar runs only when the screensaver answer changes, and a failed call reads as
            // off.
            olhaProtetor.Tick += (s, e) => { bool p = false; try { SystemParametersInfo(0x0072, 0, ref p, 0); } catch { } if (p != protetor) { protetor = p; Avaliar(); } };
            olhaProtetor.Start();
        }

        private static IntPtr Gancho(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // The message is never marked handled, so normal processing continues after this
            // check.
            if (msg == 0x0218 && wParam.ToInt64() == 0x8013 && lParam != IntPtr.Zero)
            {
                // POWERBROADCAST_SETTING: PowerSettingGuid(16) DataLength(4) Data
                try
                {
                    // The GUID sits at offset 0 and the data starts at offset 20, after 16 + 4
                    // bytes. A value of 0 marks the screen as off.
                    if ((Guid)Marshal.PtrToStructure(lParam, typeof(Guid)) == TelaGuid) { telaApagada = Marshal.ReadInt32(lParam, 20) == 0; Avaliar(); }
                }
                catch { }
            }
            return IntPtr.Zero;
        }

        private static void Avaliar()
        {
            // tela apagada OU conta bloqueada OU protetor ligado só vai para o log,
            // uma vez a cada mudança; quem faz esperar é a suspensão
            bool telaPreta = telaApagada || bloqueado || protetor;
            // telaAvisada remembers the last logged state, so each transition writes one line.
            if (telaPreta != telaAvisada) { telaAvisada = telaPreta; Registrar(telaPreta ? "tela apagada/bloqueada/protetor: o envio e o robô continuam" : "tela de volta"); }
            if (suspenso)
            {
                // Stopping a pending countdown keeps a new sleep soon after wake from ending the
                // pause.
                volta?.Stop();
                if (!dormindo)
                {
                    Registrar("PC suspenso: envio/robô esperando");
                    dormindo = true;
                    zalnoto.Constants.Repouso.Dormindo = true;
                    Mudou?.Invoke(true);
                }
                return;
            }
            if (!dormindo) return;
            // The countdown timer is built once and reused.
            if (volta == null)
            {
                volta = new DispatcherTimer { Interval = TimeSpan.FromSeconds(15) };
                volta.Tick += (s, e) =>
                {
                    volta.Stop();
                    // The tick rechecks suspenso, so a sleep that began during the 15 seconds
                    // keeps the pause.
                    if (!suspenso) { Registrar("voltou do repouso: continuando"); dormindo = false; zalnoto.Constants.Repouso.Dormindo = false; Mudou?.Invoke(false); }
                };
            }
            volta.Stop();
            // Stop then Start restarts the full 15 seconds on every call while paused and awake,
            // including screen or lock changes. For example, a resume at 0 s and an unlock at 10 s
            // end the pause at 25 s.
            volta.Start();
        }

        // Com envio agendado ou em andamento o PC tem de seguir acordado.
        // ES_CONTINUOUS|ES_SYSTEM_REQUIRED — a tela escurece à vontade, o PC não.
        private const uint ES_CONTINUOUS = 0x80000000, ES_SYSTEM_REQUIRED = 0x00000001;
        [DllImport("kernel32.dll")] private static extern uint SetThreadExecutionState(uint esFlags);
        private static bool acordado;
        public static void ManterAcordado(bool sim)
        {
            // Repeated calls with the same value return here, so the log gets one line per change.
            if (sim == acordado) return;
            acordado = sim;
            // Passing ES_CONTINUOUS alone clears the earlier requirement. The setting belongs to
            // the calling thread.
            try { SetThreadExecutionState(sim ? ES_CONTINUOUS | ES_SYSTEM_REQUIRED : ES_CONTINUOUS); } catch { }
            Registrar(sim ? "envio agendado/em andamento: o PC não vai suspender sozinho" : "sem envio: o PC pode suspender normalmente");
        }
    }
}
