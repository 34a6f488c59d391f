using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace multibotzap.Grafics
{
    /// <summary>
    /// TrackBar drawn flat: a rounded channel filled in orange up to the thumb, the current value
    /// written above the thumb and Minimum / Maximum at the ends. Mouse and keys stay with the
    /// base TrackBar.
    /// </summary>
    public class NumberedTrackBar : TrackBar
    {
        // Horizontal inset of the channel, close to the one of the standard TrackBar so the drawn
        // thumb sits where the base control takes the mouse.
        private const int Inset = 13;

        public NumberedTrackBar()
        {
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnValueChanged(System.EventArgs e)
        {
            base.OnValueChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(BackColor);

            Color textColor = Color.FromArgb(200, 200, 200);
            int channelY = Height - 16;
            Rectangle channel = new Rectangle(Inset, channelY - 2, Width - 2 * Inset, 4);
            int range = Maximum - Minimum;
            int thumbX = channel.Left + (range > 0 ? channel.Width * (Value - Minimum) / range : 0);

            using (SolidBrush channelBrush = new SolidBrush(Color.FromArgb(48, 48, 52)))
            {
                g.FillRoundedRectangle(channelBrush, channel, 2);
            }
            using (SolidBrush fillBrush = new SolidBrush(Color.FromArgb(255, 102, 0)))
            {
                g.FillRoundedRectangle(fillBrush, new Rectangle(channel.Left, channel.Top, thumbX - channel.Left, channel.Height), 2);
                g.FillEllipse(fillBrush, thumbX - 7, channelY - 7, 14, 14);
            }
            using (SolidBrush thumbBrush = new SolidBrush(Color.White))
            {
                g.FillEllipse(thumbBrush, thumbX - 3, channelY - 3, 6, 6);
            }

            // Minimum at the left end, Maximum at the right end, the value above the thumb.
            using (Font font = new Font("Segoe UI", 8f))
            {
                TextRenderer.DrawText(g, Minimum.ToString(), font, new Point(0, 2), textColor);
                Size maxSize = TextRenderer.MeasureText(Maximum.ToString(), font);
                TextRenderer.DrawText(g, Maximum.ToString(), font, new Point(Width - maxSize.Width, 2), textColor);
                Size valueSize = TextRenderer.MeasureText(Value.ToString(), font);
                TextRenderer.DrawText(g, Value.ToString(), font, new Point(thumbX - valueSize.Width / 2, 2), Color.White);
            }
        }
    }
}
