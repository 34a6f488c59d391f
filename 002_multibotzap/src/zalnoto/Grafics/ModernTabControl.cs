/*
 * Paints a dark tab control entirely by itself. The constructor turns on user painting with double
 * buffering and fixed-size tabs. The properties store colours and sizes and request a repaint, and
 * OnPaint draws the strip, then each tab with its spacing trimmed, the accent bar under the
 * selected tab and a centred caption. Only TabWidth and TabHeight reach the base control, through
 * ItemSize, so they move the rectangles GetTabRect returns; the other sizes only change drawing
 * inside those rectangles. ContentPadding shrinks the page area through DisplayRectangle.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using multibotzap.Grafics;

namespace zalnoto.Grafics
{
    /// <summary>
    /// TabControl painted by hand: a flat strip in TabBackgroundColor, rounded tabs in TabColor
    /// (SelectedTabColor for the open one) and an accent bar under the selected tab. The tabs are
    /// painted in OnPaint, so the DrawItem event is not raised.
    /// </summary>
    public class ModernTabControl : TabControl
    {
        private Color _accentColor = Color.FromArgb(255, 102, 0);
        private Color _selectedTabColor = Color.FromArgb(38, 38, 42);
        private Color _selectedTabTextColor = Color.White;
        private Color _tabBackgroundColor = Color.FromArgb(18, 18, 20);
        private Color _tabColor = Color.FromArgb(28, 28, 32);
        private Color _tabTextColor = Color.FromArgb(150, 150, 150);
        /// <summary>
        /// Sizes are in pixels and are used exactly as set, with no bounds applied.
        /// </summary>
        private int _accentHeight = 3;
        private int _contentPadding = 0;
        private int _tabCornerRadius = 6;
        private int _tabHeight = 30;
        private int _tabPaddingSize = 20;
        private int _tabSpacing = 2;
        private int _tabWidth = 120;

        public ModernTabControl()
        {
            // UserPaint with AllPaintingInWmPaint sends all drawing, background included, through
            // OnPaint. OptimizedDoubleBuffer draws into an off-screen buffer first, and
            // ResizeRedraw repaints the whole control on every resize, because the strip fills the
            // full client area.
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw, true);
            // With Fixed size mode every tab takes exactly ItemSize, so GetTabRect gives evenly
            // placed rectangles whatever the caption length.
            DrawMode = TabDrawMode.OwnerDrawFixed;
            SizeMode = TabSizeMode.Fixed;
            ItemSize = new Size(_tabWidth, _tabHeight);
        }

        #region Propriedades

        [Category("Aparência Moderna")]
        [Description("Cor da barra sob a aba selecionada")]
        public Color AccentColor
        {
            get => _accentColor;
            set { _accentColor = value; Invalidate(); }
        }

        [Category("Aparência Moderna")]
        [Description("Altura da barra sob a aba selecionada")]
        public int AccentHeight
        {
            // A value of 0 or less makes OnPaint skip the bar entirely.
            get => _accentHeight;
            set { _accentHeight = value; Invalidate(); }
        }

        [Category("Layout")]
        [Description("Espaço entre a borda e o conteúdo das páginas")]
        public int ContentPadding
        {
            get => _contentPadding;
            // The pages take their bounds from DisplayRectangle when the layout runs again.
            set { _contentPadding = value; PerformLayout(); Invalidate(); }
        }

        [Category("Aparência Moderna")]
        [Description("Cor de fundo da aba selecionada")]
        public Color SelectedTabColor
        {
            get => _selectedTabColor;
            set { _selectedTabColor = value; Invalidate(); }
        }

        [Category("Aparência Moderna")]
        [Description("Cor do texto da aba selecionada")]
        public Color SelectedTabTextColor
        {
            get => _selectedTabTextColor;
            set { _selectedTabTextColor = value; Invalidate(); }
        }

        [Category("Aparência Moderna")]
        [Description("Cor de fundo da faixa das abas")]
        public Color TabBackgroundColor
        {
            get => _tabBackgroundColor;
            set { _tabBackgroundColor = value; Invalidate(); }
        }

        [Category("Aparência Moderna")]
        [Description("Cor de fundo das abas")]
        public Color TabColor
        {
            get => _tabColor;
            set { _tabColor = value; Invalidate(); }
        }

        [Category("Aparência Moderna")]
        [Description("Raio dos cantos arredondados das abas")]
        public int TabCornerRadius
        {
            get => _tabCornerRadius;
            set { _tabCornerRadius = value; Invalidate(); }
        }

        [Category("Layout")]
        [Description("Altura das abas")]
        public int TabHeight
        {
            get => _tabHeight;
            // These two setters change ItemSize instead of calling Invalidate, so the base control
            // places the tabs and pages at the new size.
            set { _tabHeight = value; ItemSize = new Size(_tabWidth, _tabHeight); }
        }

        [Category("Layout")]
        [Description("Espaço entre a borda da aba e o texto")]
        public int TabPaddingSize
        {
            get => _tabPaddingSize;
            // The padding is taken from both sides of the text area. On a 120-pixel tab with
            // spacing 2 and padding 20, the caption gets 118 − 40 = 78 pixels before it is cut
            // with an ellipsis.
            set { _tabPaddingSize = value; Invalidate(); }
        }

        [Category("Layout")]
        [Description("Espaço entre as abas")]
        public int TabSpacing
        {
            get => _tabSpacing;
            set { _tabSpacing = value; Invalidate(); }
        }

        [Category("Aparência Moderna")]
        [Description("Cor do texto das abas")]
        public Color TabTextColor
        {
            get => _tabTextColor;
            set { _tabTextColor = value; Invalidate(); }
        }

        [Category("Layout")]
        [Description("Largura das abas")]
        public int TabWidth
        {
            get => _tabWidth;
            set { _tabWidth = value; ItemSize = new Size(_tabWidth, _tabHeight); }
        }

        #endregion

        /// <summary>
        /// The page area of the base control, shrunk by ContentPadding on every side.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                // The base area lies below the tab row. A ContentPadding of 5 turns a 400 × 300
                // area into 390 × 290, placed 5 pixels in from each edge.
                Rectangle rect = base.DisplayRectangle;
                rect.Inflate(-_contentPadding, -_contentPadding);
                return rect;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Antialiasing matters for the rounded corners; TextRenderer draws through GDI and
            // does not use this setting.
            g.SmoothingMode = SmoothingMode.AntiAlias;

            using (SolidBrush backBrush = new SolidBrush(_tabBackgroundColor))
            {
                // The whole client area is filled with the strip colour first, so the gaps between
                // tabs and the space after the last tab show it.
                g.FillRectangle(backBrush, ClientRectangle);
            }

            // With no pages, TabCount is 0 and only the background is drawn.
            for (int i = 0; i < TabCount; i++)
            {
                bool selected = i == SelectedIndex;
                // The spacing is taken from the right side of each tab.
                Rectangle tabRect = GetTabRect(i);
                // For a tab at X = 0 with width 120 and spacing 2, the fill covers pixels 0 to
                // 117, and the last 2 pixels before the next tab show the strip colour.
                tabRect.Width -= _tabSpacing;

                using (SolidBrush tabBrush = new SolidBrush(selected ? _selectedTabColor : _tabColor))
                {
                    g.FillRoundedRectangle(tabBrush, tabRect, _tabCornerRadius);
                }

                if (selected && _accentHeight > 0)
                {
                    using (SolidBrush accentBrush = new SolidBrush(_accentColor))
                    {
                        // The bar sits inside the filled tab at its bottom edge: with height 30
                        // and accent 3 it covers rows 27 to 29 of the tab, which squares off the
                        // rounded corners on that edge.
                        g.FillRectangle(accentBrush, tabRect.X, tabRect.Bottom - _accentHeight,
                            tabRect.Width, _accentHeight);
                    }
                }

                // If the padding is more than half the tab width, the inflated rectangle has no
                // positive width and no caption is drawn.
                Rectangle textRect = Rectangle.Inflate(tabRect, -_tabPaddingSize, 0);
                TextRenderer.DrawText(g, TabPages[i].Text, Font, textRect,
                    selected ? _selectedTabTextColor : _tabTextColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter |
                    TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            }
        }
    }
}
