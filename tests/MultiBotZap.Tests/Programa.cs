using System;
using System.Collections.Generic;
using System.Windows;
using zalnoto.Constants;
using zalnoto.View;

namespace MultiBotZap.Tests
{
    /// <summary>
    /// The classic program, started once for the whole run as Program.Main starts it. The licence stand-in refuses,
    /// so the start ends on the activation card; job tests begin behind the licence, on the frames it built.
    /// </summary>
    public static class Programa
    {
        /// <summary>Text of every box ConstantsCtr.Exibir showed, in order.</summary>
        public static readonly List<string> Caixas = new List<string>();

        /// <summary>How the next boxes are answered (OK when unset).</summary>
        public static Func<string, MessageBoxResult> Resposta;

        private static bool iniciado;

        public static void Iniciar()
        {
            if (iniciado) return;
            iniciado = true;
            Ui.Run(async () =>
            {
                ConstantsCtr.Mostrar = (texto, titulo, botoes, icone) =>
                {
                    lock (Caixas) Caixas.Add(texto);
                    return Resposta?.Invoke(texto) ?? MessageBoxResult.OK;
                };
                ConstantsFrames.splash = new Splash();
                ConstantsFrames.splash.Show();
                await Ui.Until(() => ConstantsFrames.main != null && ConstantsFrames.licenseControl.Visible, 60);
            }, 90);
        }

        /// <summary>Texts of the boxes shown while the action ran.</summary>
        public static List<string> CaixasDurante(Action acao)
        {
            int antes;
            lock (Caixas) antes = Caixas.Count;
            acao();
            lock (Caixas) return Caixas.GetRange(antes, Caixas.Count - antes);
        }
    }
}
