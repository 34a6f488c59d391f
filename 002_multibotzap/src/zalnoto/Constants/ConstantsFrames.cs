/*
 * Keeps static references to the program's frames and controls, plus optional actions that let the
 * host override how the main window opens and how the program exits. AbrirMain and Encerrar run
 * the matching action when it is set, and otherwise show main or end the application.
 */
using System;
using System.Windows.Forms;
using zalnoto.Control;
using zalnoto.Control.menu;
using zalnoto.View;
using multibotzap.Control.menu;

namespace zalnoto.Constants
{
    public static class ConstantsFrames
    {
        public static Browsers browsersFrame { get; set; }
        public static SplashControl splashControl { get; set; }
        public static Logs logsFrame { get; set; }
        public static Splash splash { get; set; }
        public static LicenseControl licenseControl { get; set; }
        public static Bots botsFrame { get; set; }
        public static Settings settingsFrame { get; set; }
        public static Sender senderFrame { get; set; }
        public static Main main { get; set; }
        public static Action ShowMain { get; set; }
        public static Action Sair { get; set; }
        public static Action PedirLicenca { get; set; }

        public static void AbrirMain()
        {
            // Without ShowMain, main must already be assigned before this is called.
            if (ShowMain != null) { ShowMain(); return; }
            main.Show();
        }

        public static void Encerrar()
        {
            if (Sair != null) { Sair(); return; }
            Application.Exit();
        }
    }
}
