using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace multibotzap.Grafics
{
    /// <summary>
    /// Thin progress bar with round ends: the track in BackColor and the filled part in
    /// ProgressColor.
    /// </summary>
    public class RoundedProgressBar : ProgressBar
    {
        private Color _progressColor = Color.FromArgb(255, 102, 0);

        public RoundedProgressBar()
        {
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer, true);
        }

        [Category("Aparência Moderna")]
        [Description("Cor da parte preenchida")]
        public Color ProgressColor
        {
            get => _progressColor;
            set { _progressColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The corners outside the rounded track show the parent's colour.
            g.Clear(Parent?.BackColor ?? BackColor);

            Rectangle track = new Rectangle(0, 0, Width - 1, Height - 1);
            int radius = track.Height / 2;
            using (SolidBrush trackBrush = new SolidBrush(BackColor))
            {
                g.FillRoundedRectangle(trackBrush, track, radius);
            }

            if (Value > Minimum && Maximum > Minimum)
            {
                int width = (int)((long)track.Width * (Value - Minimum) / (Maximum - Minimum));
                // At least the height, so the round ends still fit on a small value.
                width = Math.Max(track.Height, width);
                using (SolidBrush fillBrush = new SolidBrush(_progressColor))
                {
                    g.FillRoundedRectangle(fillBrush, new Rectangle(0, 0, width, track.Height), radius);
                }
            }
        }
    }
}
