using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace multibotzap.Grafics
{
    /// <summary>
    /// PictureBox that draws its Image as a round photo, as tall as the control and centred in it,
    /// with an orange ring.
    /// </summary>
    public class ModernPicture : PictureBox
    {
        protected override void OnPaint(PaintEventArgs pe)
        {
            if (Image == null)
            {
                base.OnPaint(pe);
                return;
            }

            Graphics g = pe.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            int diameter = Math.Min(Width, Height) - 4;
            Rectangle circle = new Rectangle((Width - diameter) / 2, (Height - diameter) / 2, diameter, diameter);

            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(circle);
                g.SetClip(path);
                g.DrawImage(Image, circle);
                g.ResetClip();
            }

            using (Pen ringPen = new Pen(Color.FromArgb(255, 102, 0), 2f))
            {
                g.DrawEllipse(ringPen, circle);
            }
        }
    }
}
