using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace zalnoto.Grafics
{
    /// <summary>
    /// PictureBox cut to the ellipse that fills its bounds, so a square box shows a round photo
    /// (or a round dot of its BackColor when it holds no image).
    /// </summary>
    public class PictureRoundImage : PictureBox
    {
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(0, 0, Width, Height);
                // Region copies the path, so the path can be disposed here.
                Region = new Region(path);
            }
        }
    }
}
