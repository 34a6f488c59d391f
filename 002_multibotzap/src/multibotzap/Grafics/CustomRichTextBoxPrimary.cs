/*
 * Turns a borderless RichTextBox into a dark text field with a rounded border that changes colour
 * on focus, plus a placeholder shown while the field is empty. Native painting runs first. WndProc
 * then draws the placeholder and the border straight onto the window after each paint message, so
 * the custom drawing lies over the text layer. Left and right padding go to the native control as
 * EM_SETMARGINS once the handle exists, while top and bottom padding only shape the placeholder
 * area. The appearance setters clamp or check their value and call Invalidate, which leads back to
 * a paint message and a redraw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace multibotzap.Grafics
{
    public class CustomRichTextBoxPrimary : RichTextBox
    {
        /// <summary>
        /// Window message and edit-control constants; EC_LEFTMARGIN and EC_RIGHTMARGIN are OR-ed
        /// into wParam so that one message sets both margins.
        /// </summary>
        private const int WM_PAINT = 0x000F;
        private const int WM_NCPAINT = 0x0085;
        private const int EM_SETMARGINS = 0x00D3;
        private const int EC_LEFTMARGIN = 0x0001;
        private const int EC_RIGHTMARGIN = 0x0002;

        /// <summary>
        /// Plain user32 SendMessage, used only to send EM_SETMARGINS with an int lParam that packs
        /// both margins.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        private string _placeholderText = "Insira o texto aqui";
        private Color _placeholderColor = Color.FromArgb(148, 163, 184);
        private Color _borderColor = Color.FromArgb(30, 33, 40);
        private Color _focusBorderColor = Color.FromArgb(59, 130, 246);
        private int _borderRadius = 6;
        private int _borderWidth = 2;
        private int _paddingLeft = 12;
        private int _paddingTop = 10;
        private int _paddingRight = 12;
        private int _paddingBottom = 10;
        /// <summary>
        /// Set and cleared by OnGotFocus and OnLostFocus; it picks the border colour and hides the
        /// placeholder while the box has focus.
        /// </summary>
        private bool _isFocused = false;
        /// <summary>
        /// Set on the first handle creation, so OnHandleCreated applies the margins only once.
        /// </summary>
        private bool _isInitialized = false;

        public CustomRichTextBoxPrimary()
        {
            // Configurações básicas
            BorderStyle = BorderStyle.None;
            // Same as the default _borderColor, so the unfocused border blends into the background
            // and only the focus colour shows a visible frame.
            BackColor = Color.FromArgb(30, 33, 40);
            ForeColor = Color.FromArgb(203, 213, 225);

            // Reduzir barras de rolagem quando possível
            ScrollBars = RichTextBoxScrollBars.None;
            Multiline = true;
            WordWrap = true;
            DetectUrls = false;

            // Configurar fonte
            try
            {
                // If creating the named font throws, the catch falls back to the generic
                // sans-serif family at the same size.
                Font = new Font("Segoe UI", 9.5f, FontStyle.Regular);
            }
            catch
            {
                Font = new Font(FontFamily.GenericSansSerif, 9.5f);
            }

            // Tamanho mínimo
            MinimumSize = new Size(100, 40);
            if (Height < 40) Height = 45;
        }

        #region Propriedades

        [Category("Custom Appearance")]
        [Description("Texto exibido quando o campo está vazio")]
        [DefaultValue("Insira o texto aqui")]
        public string PlaceholderText
        {
            get { return _placeholderText; }
            set
            {
                if (_placeholderText != value)
                {
                    // Null is stored as the empty string, so the getter never returns null and
                    // DrawString always gets a string.
                    _placeholderText = value ?? string.Empty;
                    Invalidate();
                }
            }
        }

        [Category("Custom Appearance")]
        [Description("Cor do texto placeholder")]
        public Color PlaceholderColor
        {
            get { return _placeholderColor; }
            set
            {
                if (_placeholderColor != value)
                {
                    _placeholderColor = value;
                    Invalidate();
                }
            }
        }

        [Category("Custom Appearance")]
        [Description("Cor da borda")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                if (_borderColor != value)
                {
                    _borderColor = value;
                    Invalidate();
                }
            }
        }

        [Category("Custom Appearance")]
        [Description("Cor da borda quando focado")]
        public Color FocusBorderColor
        {
            get { return _focusBorderColor; }
            set
            {
                if (_focusBorderColor != value)
                {
                    _focusBorderColor = value;
                    Invalidate();
                }
            }
        }

        [Category("Custom Appearance")]
        [Description("Raio dos cantos arredondados")]
        [DefaultValue(6)]
        public int BorderRadius
        {
            get { return _borderRadius; }
            set
            {
                // Clamped to 0..50: 80 becomes 50 and -4 becomes 0, and 0 makes DrawBorder draw
                // square corners.
                int newValue = Math.Max(0, Math.Min(50, value));
                if (_borderRadius != newValue)
                {
                    _borderRadius = newValue;
                    Invalidate();
                }
            }
        }

        [Category("Custom Appearance")]
        [Description("Largura da borda em pixels")]
        [DefaultValue(2)]
        public int BorderWidth
        {
            get { return _borderWidth; }
            set
            {
                // Clamped to 0..10; a width of 0 makes DrawBorder return without drawing any
                // border.
                int newValue = Math.Max(0, Math.Min(10, value));
                if (_borderWidth != newValue)
                {
                    _borderWidth = newValue;
                    Invalidate();
                }
            }
        }

        [Category("Custom Layout")]
        [Description("Padding interno esquerdo")]
        [DefaultValue(12)]
        public int PaddingLeft
        {
            get { return _paddingLeft; }
            set
            {
                // Left and right padding are applied natively through UpdateMargins, which indents
                // the typed text; negative values are raised to 0.
                _paddingLeft = Math.Max(0, value);
                UpdateMargins();
            }
        }

        [Category("Custom Layout")]
        [Description("Padding interno superior")]
        [DefaultValue(10)]
        public int PaddingTop
        {
            get { return _paddingTop; }
            set
            {
                // Top padding is never sent to the native control; it only offsets the placeholder
                // rectangle, so a repaint is enough.
                _paddingTop = Math.Max(0, value);
                Invalidate();
            }
        }

        [Category("Custom Layout")]
        [Description("Padding interno direito")]
        [DefaultValue(12)]
        public int PaddingRight
        {
            get { return _paddingRight; }
            set
            {
                _paddingRight = Math.Max(0, value);
                UpdateMargins();
            }
        }

        [Category("Custom Layout")]
        [Description("Padding interno inferior")]
        [DefaultValue(10)]
        public int PaddingBottom
        {
            get { return _paddingBottom; }
            set
            {
                _paddingBottom = Math.Max(0, value);
                Invalidate();
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            // Any assigned value is replaced by None, which keeps the native border off so that
            // DrawBorder supplies the frame.
            set { base.BorderStyle = BorderStyle.None; } // Força sem borda nativa
        }

        #endregion

        #region Métodos Override

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // EM_SETMARGINS needs a window handle, and UpdateMargins returns early without one, so
            // padding set before the handle existed is applied here.
            if (!_isInitialized)
            {
                _isInitialized = true;
                UpdateMargins();
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            _isFocused = true;
            // Repaints so the border switches colour and the placeholder hides or reappears with
            // the focus.
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            _isFocused = false;
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Repaints so the placeholder appears or disappears as the text becomes empty or not.
            Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            // The base call comes first so the native control paints its text before
            // PaintCustomElements draws over it; in the other order the native paint would cover
            // the custom drawing.
            base.WndProc(ref m);

            if (m.Msg == WM_PAINT || m.Msg == WM_NCPAINT)
            {
                if (IsHandleCreated)
                {
                    PaintCustomElements();
                }
            }
        }

        #endregion

        #region Métodos de Desenho

        private void UpdateMargins()
        {
            // Skipped when there is no handle yet (OnHandleCreated applies it later) and in the
            // designer.
            if (!IsHandleCreated || DesignMode) return;

            // lParam carries the left margin in the low word and the right margin in the high
            // word: with the defaults 12 and 12 it is 12 | (12 << 16) = 786444. The 0xFFFF masks
            // keep each value to 16 bits.
            try
            {
                // Define margens internas
                SendMessage(Handle, EM_SETMARGINS, EC_LEFTMARGIN | EC_RIGHTMARGIN,
                    (_paddingLeft & 0xFFFF) | ((_paddingRight & 0xFFFF) << 16));
            }
            catch
            {
                // Ignora erros em design mode ou se handle não for válido
            }
        }

        private void PaintCustomElements()
        {
            // Draws onto the window through Graphics.FromHwnd after the native paint, with the
            // placeholder first and the border last so placeholder text never covers the frame. A
            // zero-sized client area returns early.
            if (!IsHandleCreated || ClientRectangle.Width <= 0 || ClientRectangle.Height <= 0)
                return;

            try
            {
                using (Graphics g = Graphics.FromHwnd(Handle))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;

                    // Desenha placeholder primeiro
                    DrawPlaceholder(g);

                    // Depois desenha borda (para ficar por cima se necessário)
                    DrawBorder(g);
                }
            }
            catch
            {
                // Ignora erros de desenho
            }
        }

        private void DrawPlaceholder(Graphics g)
        {
            // The placeholder shows only while Text is empty and the box is unfocused; in the
            // designer it also shows while focused.
            if (!string.IsNullOrEmpty(Text) || (_isFocused && !DesignMode))
                return;

            try
            {
                using (SolidBrush placeholderBrush = new SolidBrush(_placeholderColor))
                {
                    // Posição do placeholder considerando padding
                    float x = _paddingLeft;
                    float y = _paddingTop;

                    // Área disponível para texto
                    RectangleF textRect = new RectangleF(
                        x, y,
                        Math.Max(0, ClientRectangle.Width - _paddingLeft - _paddingRight),
                        Math.Max(0, ClientRectangle.Height - _paddingTop - _paddingBottom)
                    );

                    // On a 200x45 client area with the default padding the text area is 12,10 with
                    // size 176x25. NoWrap with EllipsisCharacter keeps the placeholder on one line
                    // and cuts text that is too long with an ellipsis.
                    using (StringFormat format = new StringFormat
                    {
                        Alignment = StringAlignment.Near,
                        LineAlignment = StringAlignment.Near,
                        Trimming = StringTrimming.EllipsisCharacter,
                        FormatFlags = StringFormatFlags.NoWrap
                    })
                    {
                        // A text area clamped to zero by large padding skips drawing.
                        if (textRect.Width > 0 && textRect.Height > 0)
                        {
                            g.DrawString(_placeholderText, Font, placeholderBrush, textRect, format);
                        }
                    }
                }
            }
            catch
            {
                // Ignora erros de desenho do placeholder
            }
        }

        private void DrawBorder(Graphics g)
        {
            if (_borderWidth <= 0 || ClientRectangle.Width <= 0 || ClientRectangle.Height <= 0)
                return;

            try
            {
                using (Pen pen = new Pen(
                    _isFocused && !DesignMode ? _focusBorderColor : _borderColor,
                    _borderWidth))
                {
                    // Inset keeps the stroke inside the rectangle. Together with the half-width
                    // offset below, a 2-pixel border on a 200x45 client area uses the rectangle
                    // 1,1,198,43.
                    pen.Alignment = PenAlignment.Inset;

                    // Ajusta o retângulo para a borda ser desenhada corretamente
                    float halfWidth = _borderWidth / 2f;
                    float width = Math.Max(0, ClientRectangle.Width - _borderWidth);
                    float height = Math.Max(0, ClientRectangle.Height - _borderWidth);

                    // Returns when the control is no wider or taller than the border itself.
                    if (width <= 0 || height <= 0) return;

                    RectangleF borderRect = new RectangleF(halfWidth, halfWidth, width, height);

                    // A radius of 0 draws square corners on the same rectangle with DrawRectangle.
                    if (_borderRadius > 0)
                    {
                        using (GraphicsPath path = GetRoundedRectPath(borderRect, _borderRadius))
                        {
                            g.DrawPath(pen, path);
                        }
                    }
                    else
                    {
                        g.DrawRectangle(pen, halfWidth, halfWidth, width, height);
                    }
                }
            }
            catch
            {
                // Ignora erros de desenho da borda
            }
        }

        private GraphicsPath GetRoundedRectPath(RectangleF rect, float radius)
        {
            GraphicsPath path = new GraphicsPath();

            // Evita problemas com raio muito grande
            if (rect.Width <= 0 || rect.Height <= 0)
                return path;

            // The diameter is capped by the shorter side so the corner arcs cannot overlap. Radius
            // 6 on a 198x43 rectangle gives 12, but radius 50 gives 43, leaving fully round ends.
            float diameter = Math.Min(radius * 2, Math.Min(rect.Width, rect.Height));
            if (diameter <= 0)
            {
                // Only a non-positive radius gets here, and it yields a square path.
                path.AddRectangle(rect);
                return path;
            }

            // One arc box moves from corner to corner, and each AddArc adds a 90-degree sweep
            // clockwise from the left edge. GraphicsPath joins consecutive arcs in one figure with
            // straight lines, which form the top, right and bottom sides.
            RectangleF arc = new RectangleF(rect.X, rect.Y, diameter, diameter);

            // Canto superior esquerdo
            path.AddArc(arc, 180, 90);

            // Canto superior direito
            arc.X = rect.Right - diameter;
            path.AddArc(arc, 270, 90);

            // Canto inferior direito
            arc.Y = rect.Bottom - diameter;
            path.AddArc(arc, 0, 90);

            // Canto inferior esquerdo
            arc.X = rect.Left;
            path.AddArc(arc, 90, 90);

            // Closing the figure adds the left side, from the last arc back to the first.
            path.CloseFigure();
            return path;
        }

        #endregion

        #region Disposição

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #endregion
    }
}
