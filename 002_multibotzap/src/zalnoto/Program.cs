/*
 * Starts the WinForms application with visual styles and runs the splash form, kept in
 * ConstantsFrames.splash, as the main form; the message loop ends when that form closes.
 */
using System;
using System.Windows.Forms;
using zalnoto.Constants;
using zalnoto.View;

namespace zalnoto
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            ConstantsFrames.splash = new Splash();
            Application.Run(ConstantsFrames.splash);
        }
    }
}
