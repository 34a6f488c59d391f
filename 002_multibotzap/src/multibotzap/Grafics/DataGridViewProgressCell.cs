/*
 * Shows integer progress values in a DataGridView as a small drawn bar. For each int value,
 * GetFormattedValue paints a new 80x24 bitmap that the image cell then displays, and any other
 * value goes to the base formatting. The value picks a colour band, the bar length and a status
 * mark. The rounded shapes come from GraphicsExtensions, whose two public methods share one path
 * helper and fall back to square rectangles when the radius is zero or less.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace multibotzap.Grafics
{
    public class DataGridViewProgressCell : DataGridViewImageCell
    {
        public DataGridViewProgressCell()
        {
            // Declares int as the cell's value type, which matches the pattern test in
            // GetFormattedValue.
            ValueType = typeof(int);
        }

        protected override object GetFormattedValue(object value,
            int rowIndex, ref DataGridViewCellStyle cellStyle,
            System.ComponentModel.TypeConverter valueTypeConverter,
            System.ComponentModel.TypeConverter formattedValueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            // Only boxed ints are drawn; null, strings and other numeric types go to the base
            // image formatting. A new Bitmap is created on every call.
            if (value is int progressValue)
            {
                Bitmap bmp = new Bitmap(80, 24);

                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // Configurações de qualidade para melhor renderização
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.Clear(Color.Transparent);

                    // Cores ultra-premium com gradientes
                    Color processingColor, glowColor;

                    // Bands are checked from the top down: 100 or more, 70 to 99, 40 to 69, 1 to
                    // 39, and 0 or below each get their own colour. The glow is the same colour at
                    // alpha 40.
                    if (progressValue >= 100)
                    {
                        processingColor = Color.FromArgb(34, 197, 94); // Verde sucesso
                        glowColor = Color.FromArgb(40, 34, 197, 94);
                    }
                    else if (progressValue >= 70)
                    {
                        processingColor = Color.FromArgb(59, 130, 246); // Azul premium
                        glowColor = Color.FromArgb(40, 59, 130, 246);
                    }
                    else if (progressValue >= 40)
                    {
                        processingColor = Color.FromArgb(251, 191, 36); // Dourado
                        glowColor = Color.FromArgb(40, 251, 191, 36);
                    }
                    else if (progressValue > 0)
                    {
                        processingColor = Color.FromArgb(255, 102, 0); // Laranja premium
                        glowColor = Color.FromArgb(40, 255, 102, 0);
                    }
                    else
                    {
                        processingColor = Color.FromArgb(71, 85, 105); // Cinza slate
                        glowColor = Color.FromArgb(40, 71, 85, 105);
                    }

                    // Barra de progresso com corners arredondados
                    Rectangle progressRect = new Rectangle(10, 8, 60, 8);

                    // Fundo da barra com padding interno
                    using (SolidBrush bgBrush = new SolidBrush(
                        Color.FromArgb(32, 36, 48)))
                    {
                        // The 60x8 track starts at x 10, y 8. With radius 4 the path helper uses a
                        // diameter of 8, equal to the height, so both ends are full half circles.
                        g.FillRoundedRectangle(bgBrush, progressRect, 4);
                    }

                    // Barra de progresso preenchida
                    if (progressValue > 0)
                    {
                        // The width is the same share of 60 pixels, truncated, then clamped to
                        // 8..60. A value of 50 gives 30, 5 gives 3, which is raised to 8 (the
                        // corner diameter, so both end arcs fit), and 150 gives 90, which is cut
                        // to 60.
                        int progressWidth = (int)(60 * (progressValue / 100.0));
                        progressWidth = Math.Max(8, Math.Min(progressWidth, 60));

                        Rectangle progressFillRect = new Rectangle(
                            10, 8, progressWidth, 8);

                        // Glow externo
                        using (Pen glowPen = new Pen(glowColor, 2f))
                        {
                            // The glow outline is one pixel larger than the fill on each side, for
                            // example 9,7,62,10 for a full 60-pixel fill, and it is drawn before
                            // the fill.
                            g.DrawRoundedRectangle(glowPen,
                                new Rectangle(progressFillRect.X - 1,
                                    progressFillRect.Y - 1,
                                    progressFillRect.Width + 2,
                                    progressFillRect.Height + 2), 4);
                        }

                        // Preenchimento principal
                        using (SolidBrush fillBrush = new SolidBrush(processingColor))
                        {
                            g.FillRoundedRectangle(fillBrush, progressFillRect, 4);
                        }

                        // Brilho interno (highlight)
                        using (LinearGradientBrush highlightBrush = new LinearGradientBrush(
                            new Rectangle(progressFillRect.X, progressFillRect.Y,
                                progressFillRect.Width, progressFillRect.Height / 2),
                            Color.FromArgb(80, 255, 255, 255),
                            Color.FromArgb(0, 255, 255, 255),
                            LinearGradientMode.Vertical))
                        {
                            // Covers the top half of the fill, 4 of its 8 pixels, fading downward
                            // from white at alpha 80 to fully transparent.
                            Rectangle highlightRect = new Rectangle(
                                progressFillRect.X, progressFillRect.Y,
                                progressFillRect.Width, progressFillRect.Height / 2);
                            g.FillRoundedRectangle(highlightBrush, highlightRect, 3);
                        }
                    }

                    // Círculo indicador premium no status
                    if (progressValue >= 100)
                    {
                        // Círculo com check
                        using (SolidBrush circleBrush = new SolidBrush(processingColor))
                        {
                            // At 100 or more, a 10-pixel circle spanning x 68..78 marks
                            // completion, and the check is drawn over it as two white strokes.
                            g.FillEllipse(circleBrush, 68, 6, 10, 10);
                        }

                        // Marca de check
                        using (Pen checkPen = new Pen(Color.White, 1.5f))
                        {
                            g.DrawLine(checkPen, 70, 11, 72, 13);
                            g.DrawLine(checkPen, 72, 13, 76, 9);
                        }
                    }
                    else if (progressValue > 0)
                    {
                        // Dot pulsante
                        using (SolidBrush dotBrush = new SolidBrush(processingColor))
                        {
                            // From 1 to 99, a 5-pixel dot sits just right of the track; at 0 or
                            // below no mark is drawn and only the empty track shows.
                            g.FillEllipse(dotBrush, 71, 9, 5, 5);
                        }
                    }
                }

                return bmp;
            }

            return base.GetFormattedValue(value, rowIndex, ref cellStyle,
                valueTypeConverter, formattedValueTypeConverter, context);
        }
    }

    // Extensões para desenhar retângulos arredondados
    public static class GraphicsExtensions
    {
        public static void FillRoundedRectangle(this Graphics g, Brush brush, Rectangle bounds, int cornerRadius)
        {
            // A radius of 0 or below falls back to a plain FillRectangle, so the path helper is
            // only reached with a positive radius.
            if (cornerRadius <= 0)
            {
                g.FillRectangle(brush, bounds);
                return;
            }

            using (GraphicsPath path = CreateRoundedRectanglePath(bounds, cornerRadius))
            {
                g.FillPath(brush, path);
            }
        }

        public static void DrawRoundedRectangle(this Graphics g, Pen pen, Rectangle bounds, int cornerRadius)
        {
            // Same fallback as the fill, using DrawRectangle for the outline.
            if (cornerRadius <= 0)
            {
                g.DrawRectangle(pen, bounds);
                return;
            }

            using (GraphicsPath path = CreateRoundedRectanglePath(bounds, cornerRadius))
            {
                g.DrawPath(pen, path);
            }
        }

        private static GraphicsPath CreateRoundedRectanglePath(Rectangle bounds, int radius)
        {
            // The diameter is twice the radius and is not capped to the bounds. For bounds
            // 10,8,60,8 and radius 4 the arc box is 8x8; it moves to x 62 (Right 70 minus 8) for
            // the right corners and to y 8 (Bottom 16 minus 8) for the bottom ones.
            int diameter = radius * 2;
            Size size = new Size(diameter, diameter);
            Rectangle arc = new Rectangle(bounds.Location, size);
            GraphicsPath path = new GraphicsPath();

            if (radius == 0)
            {
                path.AddRectangle(bounds);
                return path;
            }

            // Canto superior esquerdo
            path.AddArc(arc, 180, 90);

            // Canto superior direito
            arc.X = bounds.Right - diameter;
            path.AddArc(arc, 270, 90);

            // Canto inferior direito
            arc.Y = bounds.Bottom - diameter;
            path.AddArc(arc, 0, 90);

            // Canto inferior esquerdo
            arc.X = bounds.Left;
            path.AddArc(arc, 90, 90);

            // Closing the figure draws the final left side back to the first arc.
            path.CloseFigure();
            return path;
        }
    }
}
