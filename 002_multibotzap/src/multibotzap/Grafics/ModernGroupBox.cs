/*
 * Paints a GroupBox entirely by hand as a rounded card instead of the stock frame. Each appearance
 * property stores its value in a backing field and calls Invalidate, so any change triggers a
 * repaint. OnPaint reads only those fields and draws its layers in a fixed order: shadow, body,
 * optional title band, optional accent bar, title text, then border. Each later layer covers the
 * earlier ones, so reordering the steps changes what stays visible.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace multibotzap.Grafics
{
    /// <summary>
    /// GroupBox drawn as a rounded card: optional shadow, body in ModernBackgroundColor with a
    /// border, and a title band of TitleHeight with an optional background and accent bar.
    /// </summary>
    public class ModernGroupBox : GroupBox
    {
        /// <summary>
        /// Nested enum, so inside this class BorderStyle means this type rather than
        /// System.Windows.Forms.BorderStyle; Solid is its only value.
        /// </summary>
        public enum BorderStyle
        {
            Solid
        }

        /// <summary>
        /// Left is the only value, and OnPaint always lays the title out from the left.
        /// </summary>
        public enum TitleAlignment
        {
            Left
        }

        private Color _accentColor = Color.FromArgb(255, 102, 0);
        private Color _borderColor = Color.FromArgb(45, 45, 50);
        private Color _backgroundColor = Color.FromArgb(28, 28, 32);
        private Color _titleBackColor = Color.FromArgb(32, 32, 36);
        private Color _titleColor = Color.FromArgb(220, 220, 220);
        /// <summary>
        /// Zero or less turns the border off, because OnPaint skips the pen when the width is not
        /// positive.
        /// </summary>
        private int _borderWidth = 1;
        private int _cornerRadius = 8;
        /// <summary>
        /// Height in pixels of the title band; the title text is centred vertically within it.
        /// </summary>
        private int _titleHeight = 40;
        private bool _showAccentBar = true;
        private bool _showShadow = true;
        private bool _showTitleBackground = false;
        private BorderStyle _borderStyle = BorderStyle.Solid;
        private TitleAlignment _titleAlign = TitleAlignment.Left;

        public ModernGroupBox()
        {
            // UserPaint makes OnPaint do all the drawing, AllPaintingInWmPaint and
            // OptimizedDoubleBuffer cut flicker, and ResizeRedraw repaints the whole card on every
            // resize rather than only the exposed strip.
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw |
                     ControlStyles.SupportsTransparentBackColor, true);
        }

        #region Propriedades

        [Category("Aparência Moderna")]
        [Description("Cor da barra ao lado do título")]
        public Color AccentColor
        {
            get => _accentColor;
            set { _accentColor = value; Invalidate(); }
        }

        [Category("Aparência Moderna")]
        [Description("Cor da borda")]
        public Color BorderColor
        {
            get => _borderColor;
            set { _borderColor = value; Invalidate(); }
        }

        [Category("Aparência Moderna")]
        [Description("Espessura da borda")]
        public int BorderWidth
        {
            get => _borderWidth;
            set { _borderWidth = value; Invalidate(); }
        }

        [Category("Aparência Moderna")]
        [Description("Raio dos cantos arredondados")]
        public int CornerRadius
        {
            get => _cornerRadius;
            set { _cornerRadius = value; Invalidate(); }
        }

        [Category("Aparência Moderna")]
        [Description("Cor de fundo do controle")]
        public Color ModernBackgroundColor
        {
            get => _backgroundColor;
            set { _backgroundColor = value; Invalidate(); }
        }

        [Category("Aparência Moderna")]
        [Description("Estilo da borda")]
        public BorderStyle ModernBorderStyle
        {
            get => _borderStyle;
            set { _borderStyle = value; Invalidate(); }
        }

        [Category("Aparência Moderna")]
        [Description("Mostrar a barra de destaque ao lado do título")]
        public bool ShowAccentBar
        {
            get => _showAccentBar;
            set { _showAccentBar = value; Invalidate(); }
        }

        [Category("Aparência Moderna")]
        [Description("Mostrar sombra")]
        public bool ShowShadow
        {
            get => _showShadow;
            set { _showShadow = value; Invalidate(); }
        }

        [Category("Aparência Moderna")]
        [Description("Mostrar o fundo da faixa do título")]
        public bool ShowTitleBackground
        {
            get => _showTitleBackground;
            set { _showTitleBackground = value; Invalidate(); }
        }

        [Category("Aparência Moderna")]
        [Description("Alinhamento do título")]
        public TitleAlignment TitleAlign
        {
            get => _titleAlign;
            set { _titleAlign = value; Invalidate(); }
        }

        [Category("Aparência Moderna")]
        [Description("Cor de fundo da faixa do título")]
        public Color TitleBackColor
        {
            get => _titleBackColor;
            set { _titleBackColor = value; Invalidate(); }
        }

        [Category("Aparência Moderna")]
        [Description("Cor do texto do título")]
        public Color TitleColor
        {
            get => _titleColor;
            set { _titleColor = value; Invalidate(); }
        }

        [Category("Layout")]
        [Description("Altura da faixa do título")]
        public int TitleHeight
        {
            get => _titleHeight;
            set { _titleHeight = value; Invalidate(); }
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // The shadow takes 2 px on the right and bottom, so the body is 2 px smaller.
            int shadow = _showShadow ? 2 : 0;
            // Width and Height are reduced by 1 so the right and bottom edges stay inside the
            // control. For a 200x100 control with a shadow, the body is 197x97, starting at 0,0.
            Rectangle body = new Rectangle(0, 0, Width - 1 - shadow, Height - 1 - shadow);

            if (_showShadow)
            {
                using (SolidBrush shadowBrush = new SolidBrush(Color.FromArgb(40, 0, 0, 0)))
                {
                    // The shadow is the body's shape moved 2 px down and right, so for 200x100 it
                    // covers 2,2 to 199,99. The body painted next hides all of it except that
                    // offset strip.
                    g.FillRoundedRectangle(shadowBrush, new Rectangle(shadow, shadow, body.Width, body.Height), _cornerRadius);
                }
            }

            using (SolidBrush bodyBrush = new SolidBrush(_backgroundColor))
            {
                g.FillRoundedRectangle(bodyBrush, body, _cornerRadius);
            }

            // The band starts at the body's top-left corner, is as wide as the body and is
            // TitleHeight tall, for example 197x40.
            Rectangle title = new Rectangle(body.X, body.Y, body.Width, _titleHeight);
            if (_showTitleBackground)
            {
                using (SolidBrush titleBrush = new SolidBrush(_titleBackColor))
                {
                    // Filled with the same corner radius as the body, so the band follows the
                    // card's rounded top.
                    g.FillRoundedRectangle(titleBrush, title, _cornerRadius);
                }
            }

            // Left margin of the title text; it grows by 10 when the accent bar is drawn.
            int textLeft = 15;
            if (_showAccentBar)
            {
                using (SolidBrush accentBrush = new SolidBrush(_accentColor))
                {
                    // A 3x16 bar at x 15, centred in the band: with TitleHeight 40 it starts at y
                    // (40 - 16) / 2 = 12. The text then starts at x 25 instead of 15.
                    g.FillRectangle(accentBrush, textLeft, title.Y + (title.Height - 16) / 2, 3, 16);
                }
                textLeft += 10;
            }

            // TitleAlignment.Left: the title starts at the left of the band.
            TextRenderer.DrawText(g, Text, Font,
                new Rectangle(textLeft, title.Y, title.Width - textLeft - 15, title.Height), _titleColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);

            // The border is drawn last so it lies on top of the fills and outlines exactly the
            // body rectangle, without the shadow strip.
            if (_borderStyle == BorderStyle.Solid && _borderWidth > 0)
            {
                using (Pen borderPen = new Pen(_borderColor, _borderWidth))
                {
                    g.DrawRoundedRectangle(borderPen, body, _cornerRadius);
                }
            }
        }
    }
}
