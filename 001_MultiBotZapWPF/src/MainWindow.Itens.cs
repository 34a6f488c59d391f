/*
 * Declares nested row types of the main window that turn plain fields into bindable display
 * values. A history entry gets its time text, glyph, sizes and colours from Tipo; a contact gets a
 * visibility flag and derived fields. Colours are rebuilt as frozen brushes on every read.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Microsoft.Win32;
using System.Net.Http;
using Newtonsoft.Json;
using multibotzap.Model;
using System.Windows.Automation;

namespace MultiBotZap.WPF
{
    public partial class MainWindow : Window
    {
        private partial class ItemHistorico
        {
            /// <summary>
            /// Entries from today show seconds; older ones show day and month with minutes instead.
            /// </summary>
            public string HoraTexto => Hora.Date == DateTime.Today
                ? Hora.ToString("HH:mm:ss")
                : Hora.ToString("dd/MM HH:mm");
            public string Robo { get; set; }
            public Visibility VerRobo => string.IsNullOrEmpty(Robo) ? Visibility.Collapsed : Visibility.Visible;
            /// <summary>
            /// Gives Robo plus a separator, or an empty string so the line starts directly with the
            /// text.
            /// </summary>
            public string RoboCurto => string.IsNullOrEmpty(Robo) ? "" : Robo + "  ·  ";
            public string Texto { get; set; }
            public string Tipo { get; set; }

            private bool Passo => Tipo == "passo";
            /// <summary>
            /// Picks a glyph by Tipo. 'passo' and any unknown Tipo fall through to the last glyph,
            /// though VerIcone hides the glyph for 'passo'.
            /// </summary>
            public string Icone => Tipo == "ok" ? "\uE73E" : Tipo == "erro" ? "\uE711"
                                 : Tipo == "aviso" ? "\uE7BA" : "\uE946";
            public Visibility VerIcone => Passo ? Visibility.Collapsed : Visibility.Visible;
            /// <summary>
            /// Steps use a small 10-unit dot with a 2-unit border and no icon; other kinds use a
            /// 22-unit dot without a border.
            /// </summary>
            public double TamanhoPonto => Passo ? 10 : 22;
            public Thickness BordaPonto => Passo ? new Thickness(2) : new Thickness(0);
            /// <summary>
            /// An unknown or empty Tipo falls through to the neutral slate colours.
            /// </summary>
            public Brush Cor => Pincel(
                Tipo == "ok" ? "#15803D" : Tipo == "erro" ? "#B91C1C" : Tipo == "aviso" ? "#B45309"
                : Passo ? "#FF6600" : "#475569");
            public Brush Fundo => Pincel(
                Tipo == "ok" ? "#DCFCE7" : Tipo == "erro" ? "#FEE2E2" : Tipo == "aviso" ? "#FEF3C7"
                : Passo ? "#FFFFFF" : "#EEF2F6");
            public double TamanhoTexto => Passo ? 12.5 : 14;
            /// <summary>
            /// Only 'ok' and 'erro' are bold.
            /// </summary>
            public FontWeight Peso => Tipo == "ok" || Tipo == "erro" ? FontWeights.SemiBold : FontWeights.Normal;
            public Brush CorTexto => Pincel(Passo ? "#5A6274" : "#1B2235");

            private static Brush Pincel(string hex)
            {
                // Each read creates a new brush and freezes it, after which it cannot be modified.
                var b = (Brush)new System.Windows.Media.BrushConverter().ConvertFromString(hex);
                b.Freeze();
                return b;
            }
        }
        private class ItemResposta
        {
            public string Gatilho { get; set; }
            public string Resposta { get; set; }
        }
        private class ItemContato
        {
            public string Nome { get; set; }
            public string Numero { get; set; }
            public bool Empresa { get; set; }
            public Visibility VerEmpresa => Empresa ? Visibility.Visible : Visibility.Collapsed;
            public string Etiqueta { get; set; }
            public string Inicial => Primeira(Nome);
            public string NumeroBonito => Bonito(Numero ?? "");
        }
    }
}
