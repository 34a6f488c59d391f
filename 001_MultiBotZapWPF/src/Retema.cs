/*
 * Walks WinForms control trees and recolours them to a fixed light palette with one accent colour.
 * Ligar starts a 400 ms timer that hands each visible open form not yet seen to Aplicar. Aplicar
 * marks the control in the shared feitos set, paints it through Pintar, hooks ControlAdded so
 * later children get painted, and recurses into the current children. Pintar classifies the
 * control's existing colours with the Luz, Laranja, Escuro and Cinza tests and picks one branch by
 * control type. The feitos set stops a control from being painted or hooked twice, and forgets it
 * when it is disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MultiBotZap.WPF
{
    // Parte do programa ainda é de formulário; isto deixa o tema da casa
    // nele sem mexer em tela nenhuma: vai de cima para baixo dando a cada
    // superfície o fundo, a letra, o controle e o destaque da paleta — e bota o
    // que nasce depois também em tema.
    public static class Retema
    {
        /// <summary>
        /// Accent colour, public and writable, so Pintar uses whatever value it holds at paint
        /// time. Its hue is 24 with saturation 1 and brightness 0.5, so Laranja accepts it.
        /// </summary>
        public static System.Drawing.Color Marca = System.Drawing.Color.FromArgb(0xFF, 0x66, 0x00);
        private static readonly System.Drawing.Color Fundo = System.Drawing.Color.FromArgb(0xF4, 0xF5, 0xF8);
        private static readonly System.Drawing.Color Cartao = System.Drawing.Color.White;
        private static readonly System.Drawing.Color Campo = System.Drawing.Color.FromArgb(0xF5, 0xF6, 0xF9);
        private static readonly System.Drawing.Color Tinta = System.Drawing.Color.FromArgb(0x1B, 0x22, 0x35);
        private static readonly System.Drawing.Color Apagado = System.Drawing.Color.FromArgb(0x5A, 0x62, 0x74);
        /// <summary>
        /// Controls already handled; this guards against repainting and against adding a second
        /// ControlAdded handler to the same control.
        /// </summary>
        private static readonly HashSet<Control> feitos = new HashSet<Control>();
        private static Timer relogio;

        public static void Ligar()
        {
            // Only one timer is ever created; later calls return here.
            if (relogio != null) return;
            relogio = new Timer { Interval = 400 };
            // OpenForms is copied before Aplicar runs. Forms already in feitos are skipped, so
            // each form is taken once until it is disposed.
            relogio.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().ToList()) if (f.Visible && !feitos.Contains(f)) Aplicar(f); };
            relogio.Start();
        }

        public static void Aplicar(Control raiz)
        {
            if (raiz == null || feitos.Contains(raiz)) return;
            // The control is marked before painting, so a child added during Pintar or the
            // recursion cannot loop back into it. The Disposed handler drops it again.
            feitos.Add(raiz);
            raiz.Disposed += (s, e) => feitos.Remove(raiz);
            // A failure while painting one control is swallowed, so the rest of the tree still
            // gets themed.
            try { Pintar(raiz); } catch { }
            raiz.ControlAdded += (s, e) => { try { Aplicar(e.Control); } catch { } };
            // The children are copied first because painting may add controls to the collection
            // being walked.
            foreach (Control c in raiz.Controls.Cast<Control>().ToList()) Aplicar(c);
        }

        /// <summary>
        /// Perceived brightness from 0 to 1. For Tinta (27,34,53) it gives about 0.13, so Tinta
        /// itself counts as Escuro.
        /// </summary>
        private static double Luz(System.Drawing.Color c) { return (0.299 * c.R + 0.587 * c.G + 0.114 * c.B) / 255.0; }
        /// <summary>
        /// Orange means a visible colour with hue 10 to 40, saturation above 0.6 and HSL brightness
        /// above 0.35.
        /// </summary>
        private static bool Laranja(System.Drawing.Color c) { float h = c.GetHue(); return c.A > 0 && h >= 10 && h <= 40 && c.GetSaturation() > 0.6 && c.GetBrightness() > 0.35; }
        private static bool Escuro(System.Drawing.Color c) { return c.A > 0 && Luz(c) < 0.35 && !Laranja(c); }
        /// <summary>
        /// Grey means luminance from 0.35 up to 0.72 with saturation under 0.12. DimGray
        /// (105,105,105) scores about 0.41 with saturation 0, so it qualifies. Fully transparent
        /// colours fail all three tests.
        /// </summary>
        private static bool Cinza(System.Drawing.Color c) { return c.A > 0 && Luz(c) >= 0.35 && Luz(c) < 0.72 && c.GetSaturation() < 0.12; }

        // o ícone do botão é um retângulo inteiro; só mexe se a figura for em
        // tinta clara
        private static bool IconeClaro(System.Drawing.Image img)
        {
            try
            {
                var bmp = img as System.Drawing.Bitmap; if (bmp == null || bmp.Width == 0) return false;
                double soma = 0; int n = 0;
                // Samples a grid whose step is a twelfth of each side, at least one pixel, so a
                // 24-pixel-wide image is read at every second column. Only pixels with alpha over
                // 128 count, and the icon is light when their average luminance exceeds 0.85.
                for (int x = 0; x < bmp.Width; x += Math.Max(1, bmp.Width / 12))
                    for (int y = 0; y < bmp.Height; y += Math.Max(1, bmp.Height / 12)) { var c = bmp.GetPixel(x, y); if (c.A > 128) { soma += Luz(c); n++; } }
                return n > 0 && soma / n > 0.85;
            }
            catch { return false; }
        }

        private static void Pintar(Control c)
        {
            // Grey backgrounds count as dark for everything except buttons, so a grey button keeps
            // its colour unless it is truly dark.
            bool fundoEscuro = Escuro(c.BackColor) || (!(c is ButtonBase) && Cinza(c.BackColor));
            var f = c as Form;
            // A form changes background only when it is dark, but it always gets the ink colour,
            // and no other branch runs for it.
            if (f != null) { if (fundoEscuro) f.BackColor = Fundo; f.ForeColor = Tinta; return; }
            if (c is TextBoxBase || c is ComboBox || c is NumericUpDown || c is DateTimePicker)
            {
                // Input fields are also lightened when their luminance is under 0.6, even if
                // Escuro does not flag them.
                if (fundoEscuro || Luz(c.BackColor) < 0.6) c.BackColor = Campo;
                c.ForeColor = Tinta;
                if (c is TextBox tb && tb.BorderStyle == BorderStyle.None) tb.BorderStyle = BorderStyle.FixedSingle;
                if (c is ComboBox cb && cb.FlatStyle == FlatStyle.Flat) cb.FlatStyle = FlatStyle.Standard;
                return;
            }
            var g = c as DataGridView;
            if (g != null)
            {
                // Grids get the full palette whatever their current colours are. Turning off
                // header visual styles is what lets the header colours show.
                g.BackgroundColor = Cartao; g.GridColor = System.Drawing.Color.FromArgb(0xE4, 0xE7, 0xEE); g.BorderStyle = BorderStyle.None;
                g.EnableHeadersVisualStyles = false;
                g.ColumnHeadersDefaultCellStyle.BackColor = Campo; g.ColumnHeadersDefaultCellStyle.ForeColor = Apagado; g.ColumnHeadersDefaultCellStyle.SelectionBackColor = Campo;
                g.DefaultCellStyle.BackColor = Cartao; g.DefaultCellStyle.ForeColor = Tinta;
                g.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(0xFF, 0xF1, 0xE6); g.DefaultCellStyle.SelectionForeColor = Tinta;
                g.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(0xFA, 0xFB, 0xFB);
                g.RowHeadersDefaultCellStyle.BackColor = Campo;
                return;
            }
            var b = c as ButtonBase;
            // Check boxes and radio buttons fall through to the generic handling at the end.
            if (b != null && !(b is CheckBox) && !(b is RadioButton))
            {
                if (Laranja(b.BackColor) || fundoEscuro)
                {
                    // An orange button becomes the accent with white text. A dark or grey one
                    // takes the field colour with dark text.
                    b.BackColor = Laranja(b.BackColor) ? Marca : Campo;
                    b.ForeColor = (Laranja(b.BackColor) || b.BackColor == Marca) ? System.Drawing.Color.White : Tinta;
                    // On flat buttons the border follows the new colour, and hover uses the same
                    // background.
                    if (b.FlatStyle == FlatStyle.Flat) { b.FlatAppearance.BorderColor = b.BackColor == Marca ? Marca : System.Drawing.Color.FromArgb(0xD5, 0xDA, 0xE3); b.FlatAppearance.MouseOverBackColor = b.BackColor; }
                }
                else if (Luz(b.ForeColor) > 0.75 && Luz(b.BackColor) > 0.6) b.ForeColor = Tinta;
                return;
            }
            var pb = c as PictureBox;
            if (pb != null)
            {
                // figura sobre fundo escuro, transparente ou em tinta clara ganha a
                // tarja da marca; a de fundo laranja também vira a marca
                if ((pb.Image != null || pb.BackgroundImage != null) && (fundoEscuro || pb.BackColor.A == 0 || IconeClaro(pb.Image ?? pb.BackgroundImage))) { pb.BackColor = Marca; return; }
                // A picture with none of those conditions only changes when its background is
                // orange.
                if (Laranja(pb.BackColor)) pb.BackColor = Marca;
                return;
            }
            // For the remaining controls, an orange background becomes the accent with white text
            // and nothing else is checked.
            if (Laranja(c.BackColor)) { c.BackColor = Marca; c.ForeColor = System.Drawing.Color.White; return; }
            // A dark panel placed directly on a form takes the page background, and a nested one
            // takes card white. The text checks below still run.
            if (fundoEscuro) c.BackColor = c.Parent is Form ? Fundo : Cartao;
            if (Laranja(c.ForeColor)) { c.ForeColor = Marca; return; }
            // Light text on a light background is darkened, and a Transparent background is judged
            // as white. Labels under 9 points get the muted colour, and everything else gets the
            // main ink.
            if (Luz(c.ForeColor) > 0.6 && Luz(c.BackColor == System.Drawing.Color.Transparent ? Cartao : c.BackColor) > 0.6) c.ForeColor = (c is Label && c.Font.Size < 9) ? Apagado : Tinta;
        }
    }
}
