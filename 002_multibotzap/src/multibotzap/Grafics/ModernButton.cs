/*
 * Draws a Windows Forms button entirely by itself. Each paint stacks a soft shadow, an optional
 * hover glow, a rounded background, a border, a click ripple, and then the icon and/or text. Mouse
 * and keyboard handlers set hover and pressed flags and start three timers. These step progress
 * values between 0 and 1, and OnPaint reads them to blend colors and size the effects. A preset
 * style writes every state color at once, and the individual color properties can override it
 * afterwards. All drawing shares one cached rounded path, which is cleared on resize or when the
 * corner radius changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace multibotzap.Grafics
{
    /// <summary>
    /// ToolboxBitmap shows the standard Button image in the designer toolbox, and DefaultEvent
    /// makes a designer double-click create a Click handler.
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.Button))]
    [DefaultEvent("Click")]
    public class ModernButton : System.Windows.Forms.Button
    {

        /// <summary>
        /// Palette whose values seed the field defaults below. ApplyButtonStyle writes literal
        /// colors, several of which repeat these values, so editing the palette alone does not
        /// change the presets.
        /// </summary>
        public static class UITheme
        {
            public static readonly Color CardBg = Color.FromArgb(28, 28, 32);
            public static readonly Color CardHeader = Color.FromArgb(32, 32, 36);
            public static readonly Color InputBg = Color.FromArgb(38, 38, 42);
            public static readonly Color InputInner = Color.FromArgb(48, 48, 52);
            public static readonly Color Accent = Color.FromArgb(255, 102, 0);
            public static readonly Color AccentHover = Color.FromArgb(255, 122, 30);
            public static readonly Color AccentPressed = Color.FromArgb(230, 90, 0);
            public static readonly Color Text = Color.White;
            public static readonly Color Subtle = Color.FromArgb(200, 200, 200);
            public static readonly Color Link = Color.FromArgb(100, 150, 255);
            public static readonly Color Disabled = Color.FromArgb(100, 100, 105);
        }

        /// <summary>
        /// Per-state colors read by GetCurrentBackColor and GetCurrentForeColor. The constructor's
        /// ApplyButtonStyle call overwrites these initial values, including both disabled colors.
        /// </summary>
        private Color _idleBackColor = UITheme.Accent;
        private Color _hoverBackColor = UITheme.AccentHover;
        private Color _pressedBackColor = UITheme.AccentPressed;
        private Color _disabledBackColor = UITheme.InputInner;
        private Color _idleForeColor = UITheme.Text;
        private Color _hoverForeColor = UITheme.Text;
        private Color _pressedForeColor = UITheme.Text;
        private Color _disabledForeColor = UITheme.Disabled;
        private Color _borderColor = Color.Transparent;
        private Color _glowColor = UITheme.Accent;


        /// <summary>
        /// Field defaults are assigned directly, so they skip the clamping done by the property
        /// setters.
        /// </summary>
        private int _cornerRadius = 8;
        private int _borderThickness = 0;
        private bool _useGradient = false;
        private bool _showGlow = false;
        private Padding _contentPadding = new Padding(15, 8, 15, 8);

        /// <summary>
        /// Icon layout state. The icon is always drawn as an _iconSize square, whatever the image's
        /// own size.
        /// </summary>
        private Image _icon;
        private int _iconSize = 20;
        private int _iconSpacing = 10;
        private IconAlignment _iconAlignment = IconAlignment.Left;
        private bool _iconOnly = false;


        /// <summary>
        /// Animation state. The three progress values run from 0 to 1. At 0.15 per 16 ms tick,
        /// hover and elevation need 7 ticks to go from 0 to 1 (0.15 × 7 = 1.05, clamped). The
        /// ripple at 0.12 per tick ends on the 9th tick (1.08).
        /// </summary>
        private bool _animateOnHover = true;
        private bool _isHovered = false;
        private bool _isPressed = false;
        private float _rippleProgress = 0f;
        private float _hoverProgress = 0f;
        private float _elevationProgress = 0f;
        private Timer _rippleTimer;
        private Timer _hoverAnimationTimer;
        private Timer _elevationTimer;
        private const float ANIMATION_STEP = 0.15f;
        private const int ANIMATION_INTERVAL = 16;
        private const float RIPPLE_SPEED = 0.12f;

        private bool _showRipple = true;
        private bool _showShadow = true;
        private int _shadowDepth = 4;
        private int _glowIntensity = 30;
        private int _elevationOnHover = 2;
        /// <summary>
        /// Ripple center in client coordinates. Mouse clicks set it to the click point; keyboard
        /// activation and PerformClickWithAnimation set it to the control's center.
        /// </summary>
        private Point _rippleLocation = Point.Empty;


        /// <summary>
        /// Single-entry cache: one path and the rectangle it was built for. Any call with a
        /// different rectangle replaces it.
        /// </summary>
        private GraphicsPath _cachedPath;
        private Rectangle _cachedBounds;


        /// <summary>
        /// Active preset. It is written directly (bypassing the Style setter) by ApplyCustomTheme.
        /// </summary>
        private ButtonStyle _buttonStyle = ButtonStyle.Primary;

        public ModernButton()
        {
            // UserPaint hands all drawing to OnPaint. SupportsTransparentBackColor must be set
            // before BackColor is made Transparent, or WinForms rejects the value. Double
            // buffering with AllPaintingInWmPaint keeps the frequent timer-driven repaints from
            // flickering.
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.ResizeRedraw |
                     ControlStyles.Selectable |
                     ControlStyles.SupportsTransparentBackColor |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer, true);

            // Not opaque, so the parent's background is painted behind the rounded corners and
            // translucent colors.
            SetStyle(ControlStyles.Opaque, false);

            BackColor = Color.Transparent;



            // Flat style with a zero-width, fully transparent border keeps the base Button from
            // adding a frame of its own.
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            Font = new Font("Segoe UI Semibold", 8f, FontStyle.Bold);
            Cursor = Cursors.Hand;
            Size = new Size(120, 38);

            // Timers must exist before any mouse or key handler runs. ApplyButtonStyle then loads
            // the Primary preset. The Style setter skips unchanged values, so this call is the
            // only thing that applies the initial preset.
            InitializeTimers();
            ApplyButtonStyle();
            TabStop = true;
        }

        /// <summary>
        /// All three timers share the same interval. They are started by input handlers and stopped
        /// by their own tick handlers once the progress reaches its end value.
        /// </summary>
        private void InitializeTimers()
        {
            _rippleTimer = new Timer { Interval = ANIMATION_INTERVAL };
            _rippleTimer.Tick += OnRippleTick;

            _hoverAnimationTimer = new Timer { Interval = ANIMATION_INTERVAL };
            _hoverAnimationTimer.Tick += OnHoverAnimationTick;

            _elevationTimer = new Timer { Interval = ANIMATION_INTERVAL };
            _elevationTimer.Tick += OnElevationTick;
        }

        /// <summary>
        /// Each color setter below only stores the value and repaints. Assigning Style later
        /// overwrites them, so custom colors must be set after Style.
        /// </summary>
        [Category("Aparência Moderna - Cores")]
        [Description("Cor de fundo quando o botão está em repouso")]
        public Color IdleBackColor
        {
            get => _idleBackColor;
            set { _idleBackColor = value; Invalidate(); }
        }

        [Category("Aparência Moderna - Cores")]
        [Description("Cor de fundo quando o mouse está sobre o botão")]
        public Color HoverBackColor
        {
            get => _hoverBackColor;
            set { _hoverBackColor = value; Invalidate(); }
        }

        [Category("Aparência Moderna - Cores")]
        [Description("Cor de fundo quando o botão está pressionado")]
        public Color PressedBackColor
        {
            get => _pressedBackColor;
            set { _pressedBackColor = value; Invalidate(); }
        }

        [Category("Aparência Moderna - Cores")]
        [Description("Cor de fundo quando o botão está desabilitado")]
        public Color DisabledBackColor
        {
            get => _disabledBackColor;
            set { _disabledBackColor = value; Invalidate(); }
        }

        [Category("Aparência Moderna - Cores")]
        [Description("Cor do texto quando o botão está em repouso")]
        public Color IdleForeColor
        {
            get => _idleForeColor;
            set { _idleForeColor = value; Invalidate(); }
        }

        [Category("Aparência Moderna - Cores")]
        [Description("Cor do texto quando o mouse está sobre o botão")]
        public Color HoverForeColor
        {
            get => _hoverForeColor;
            set { _hoverForeColor = value; Invalidate(); }
        }

        [Category("Aparência Moderna - Cores")]
        [Description("Cor do texto quando o botão está pressionado")]
        public Color PressedForeColor
        {
            get => _pressedForeColor;
            set { _pressedForeColor = value; Invalidate(); }
        }

        [Category("Aparência Moderna - Cores")]
        [Description("Cor do texto quando o botão está desabilitado")]
        public Color DisabledForeColor
        {
            get => _disabledForeColor;
            set { _disabledForeColor = value; Invalidate(); }
        }

        [Category("Aparência Moderna - Cores")]
        [Description("Cor da borda do botão")]
        public Color BorderColor
        {
            get => _borderColor;
            set { _borderColor = value; Invalidate(); }
        }

        [Category("Aparência Moderna - Cores")]
        [Description("Cor do brilho ao redor do botão")]
        public Color GlowColor
        {
            get => _glowColor;
            set { _glowColor = value; Invalidate(); }
        }

        [Category("Aparência Moderna - Layout")]
        [Description("Estilo pré-definido do botão")]
        public ButtonStyle Style
        {
            get => _buttonStyle;
            set
            {
                // The equality check means re-assigning the current style keeps any custom colors.
                // Only a real change reloads the preset.
                if (_buttonStyle != value)
                {
                    _buttonStyle = value;
                    ApplyButtonStyle();
                    Invalidate();
                }
            }
        }

        [Category("Aparência Moderna - Layout")]
        [Description("Raio dos cantos arredondados (0 = retangular)")]
        public int CornerRadius
        {
            get => _cornerRadius;
            set
            {
                // Clamped against the size at the moment of assignment. For a 120×38 button the
                // limit is 38 / 2 = 19, so 25 becomes 19 and −3 becomes 0. A later resize does not
                // re-clamp.
                _cornerRadius = Math.Max(0,
                    Math.Min(value, Math.Min(Width, Height) / 2));
                // The path cache is keyed only by rectangle, so it must be cleared here or the old
                // radius would keep being returned.
                InvalidateCache();
                Invalidate();
            }
        }

        [Category("Aparência Moderna - Layout")]
        [Description("Espessura da borda em pixels")]
        public int BorderThickness
        {
            get => _borderThickness;
            set
            {
                // Limited to 0–10 pixels. DrawBorder uses an inset pen, so the whole thickness
                // lies inside the button.
                _borderThickness = Math.Max(0, Math.Min(value, 10));
                Invalidate();
            }
        }

        [Category("Aparência Moderna - Layout")]
        [Description("Espaçamento interno do conteúdo")]
        public Padding ContentPadding
        {
            // DrawContent subtracts this from the bounds. The default of 15/8 turns a 120×38
            // button into a 90×22 content area. Large padding can make that area's size negative.
            get => _contentPadding;
            set { _contentPadding = value; Invalidate(); }
        }

        [Category("Aparência Moderna - Efeitos")]
        [Description("Usar gradiente no fundo do botão")]
        [DefaultValue(false)]
        public bool UseGradient
        {
            get => _useGradient;
            set { _useGradient = value; Invalidate(); }
        }

        [Category("Aparência Moderna - Efeitos")]
        [Description("Mostrar brilho ao redor do botão quando ativo")]
        [DefaultValue(false)]
        public bool ShowGlow
        {
            get => _showGlow;
            set { _showGlow = value; Invalidate(); }
        }

        [Category("Aparência Moderna - Efeitos")]
        [Description("Intensidade do brilho (0-100)")]
        [DefaultValue(30)]
        public int GlowIntensity
        {
            get => _glowIntensity;
            // Stored in 0–100 and scaled by 2.55 to an alpha in DrawGlow, so 100 gives 255 and the
            // default 30 gives 76 at full hover.
            set { _glowIntensity = Math.Max(0, Math.Min(100, value)); Invalidate(); }
        }

        [Category("Aparência Moderna - Efeitos")]
        [Description("Animar transição suave ao passar o mouse")]
        [DefaultValue(true)]
        public bool AnimateOnHover
        {
            get => _animateOnHover;
            // No repaint here. The flag is read at the next mouse enter or leave, and when
            // choosing the current color.
            set { _animateOnHover = value; }
        }

        [Category("Aparência Moderna - Efeitos")]
        [Description("Mostrar efeito ripple (ondulação) ao clicar")]
        [DefaultValue(true)]
        public bool ShowRipple
        {
            get => _showRipple;
            // Read on the next mouse down or key up and during paint. A ripple already running
            // keeps its timer.
            set { _showRipple = value; }
        }

        [Category("Aparência Moderna - Efeitos")]
        [Description("Mostrar sombra projetada")]
        [DefaultValue(true)]
        public bool ShowShadow
        {
            get => _showShadow;
            set { _showShadow = value; Invalidate(); }
        }

        [Category("Aparência Moderna - Efeitos")]
        [Description("Profundidade da sombra em pixels")]
        [DefaultValue(4)]
        public int ShadowDepth
        {
            get => _shadowDepth;
            set
            {
                // Limited to 0–20 pixels. Besides ShowShadow, it widens the parent area that hover
                // and elevation changes invalidate.
                _shadowDepth = Math.Max(0, Math.Min(value, 20));
                Invalidate();
            }
        }

        [Category("Aparência Moderna - Efeitos")]
        [Description("Elevação adicional ao passar o mouse (pixels)")]
        [DefaultValue(2)]
        public int ElevationOnHover
        {
            get => _elevationOnHover;
            set
            {
                // Limited to 0–10 pixels. A value of 0 stops OnMouseEnter and OnMouseLeave from
                // starting the elevation timer.
                _elevationOnHover = Math.Max(0, Math.Min(value, 10));
                Invalidate();
            }
        }

        [Category("Aparência Moderna - Ícone")]
        [Description("Imagem do ícone do botão")]
        [DefaultValue(null)]
        public Image Icon
        {
            get => _icon;
            set { _icon = value; Invalidate(); }
        }

        [Category("Aparência Moderna - Ícone")]
        [Description("Alinhamento do ícone em relação ao texto")]
        [DefaultValue(IconAlignment.Left)]
        public IconAlignment IconAlign
        {
            get => _iconAlignment;
            set { _iconAlignment = value; Invalidate(); }
        }

        [Category("Aparência Moderna - Ícone")]
        [Description("Tamanho do ícone em pixels")]
        [DefaultValue(20)]
        public int IconSize
        {
            get => _iconSize;
            // Limited to 8–64 pixels. It is the side length of the square every icon is stretched
            // into.
            set { _iconSize = Math.Max(8, Math.Min(value, 64)); Invalidate(); }
        }

        [Category("Aparência Moderna - Ícone")]
        [Description("Espaçamento entre ícone e texto em pixels")]
        [DefaultValue(10)]
        public int IconSpacing
        {
            get => _iconSpacing;
            // Limited to 0–50 pixels. It is used horizontally for Left/Right alignment and
            // vertically for Top/Bottom.
            set { _iconSpacing = Math.Max(0, Math.Min(value, 50)); Invalidate(); }
        }

        [Category("Aparência Moderna - Ícone")]
        [Description("Mostrar apenas o ícone, ocultando o texto")]
        [DefaultValue(false)]
        public bool IconOnly
        {
            // Has an effect only when Icon is non-null. Without an icon, the text is drawn
            // regardless.
            get => _iconOnly;
            set { _iconOnly = value; Invalidate(); }
        }

        #region Style Methods

        /// <summary>
        /// Overwrites the state colors for the chosen preset by writing fields directly, so no
        /// clamping or repaint happens here. Any setting a case does not touch keeps its previous
        /// value. Outline sets border thickness 2 and Flat sets 1, but other cases leave it alone.
        /// Only Link turns the ripple off and replaces the Font, and no case turns them back.
        /// </summary>
        private void ApplyButtonStyle()
        {
            switch (_buttonStyle)
            {
                case ButtonStyle.Primary:
                    SetColorScheme(Color.FromArgb(255, 102, 0),
                                  Color.FromArgb(255, 122, 30),
                                  Color.FromArgb(230, 90, 0),
                                  Color.White,
                                  Color.Transparent);
                    _showShadow = true;
                    break;

                case ButtonStyle.Secondary:
                    SetColorScheme(Color.FromArgb(48, 48, 52),
                                  Color.FromArgb(58, 58, 62),
                                  Color.FromArgb(38, 38, 42),
                                  Color.White,
                                  Color.Transparent);
                    _showShadow = true;
                    break;

                case ButtonStyle.Success:
                    SetColorScheme(Color.FromArgb(40, 167, 69),
                                  Color.FromArgb(33, 136, 56),
                                  Color.FromArgb(27, 110, 46),
                                  Color.White,
                                  Color.Transparent);
                    _showShadow = true;
                    break;

                case ButtonStyle.Danger:
                    SetColorScheme(Color.FromArgb(220, 53, 69),
                                  Color.FromArgb(200, 35, 51),
                                  Color.FromArgb(176, 27, 41),
                                  Color.White,
                                  Color.Transparent);
                    _showShadow = true;
                    break;

                case ButtonStyle.Warning:
                    SetColorScheme(Color.FromArgb(255, 193, 7),
                                  Color.FromArgb(228, 173, 6),
                                  Color.FromArgb(202, 153, 5),
                                  Color.FromArgb(33, 37, 41),
                                  Color.Transparent);
                    _showShadow = true;
                    break;

                case ButtonStyle.Info:
                    SetColorScheme(Color.FromArgb(23, 162, 184),
                                  Color.FromArgb(19, 132, 150),
                                  Color.FromArgb(16, 108, 122),
                                  Color.White,
                                  Color.Transparent);
                    _showShadow = true;
                    break;

                case ButtonStyle.Outline:
                    // Idle background is fully transparent, so DrawBackground draws nothing at
                    // rest. The orange fill appears only as hover progress blends toward
                    // _hoverBackColor.
                    _idleBackColor = Color.Transparent;
                    _hoverBackColor = Color.FromArgb(255, 102, 0);
                    _pressedBackColor = Color.FromArgb(230, 90, 0);
                    _idleForeColor = Color.FromArgb(255, 102, 0);
                    _hoverForeColor = Color.White;
                    _pressedForeColor = Color.White;
                    _borderColor = Color.FromArgb(255, 102, 0);
                    _borderThickness = 2;
                    _showShadow = false;
                    break;

                case ButtonStyle.Ghost:
                    _idleBackColor = Color.Transparent;
                    // Ghost hover and pressed colors keep the accent hue with alpha 40 and 60, so
                    // the parent shows through.
                    _hoverBackColor = Color.FromArgb(40, 255, 102, 0);
                    _pressedBackColor = Color.FromArgb(60, 255, 102, 0);
                    _idleForeColor = Color.FromArgb(200, 200, 200);
                    _hoverForeColor = Color.FromArgb(255, 102, 0);
                    _pressedForeColor = Color.FromArgb(255, 102, 0);
                    _borderColor = Color.Transparent;
                    _showShadow = false;
                    break;

                case ButtonStyle.Flat:
                    SetColorScheme(Color.FromArgb(32, 32, 36),
                                  Color.FromArgb(42, 42, 46),
                                  Color.FromArgb(28, 28, 32),
                                  Color.White,
                                  Color.FromArgb(48, 48, 52));
                    _borderThickness = 1;
                    _showShadow = false;
                    break;

                case ButtonStyle.Link:
                    // All back colors are transparent, so Link never fills a background. Only the
                    // text color changes between states.
                    _idleBackColor = Color.Transparent;
                    _hoverBackColor = Color.Transparent;
                    _pressedBackColor = Color.Transparent;
                    _idleForeColor = Color.FromArgb(100, 150, 255);
                    _hoverForeColor = Color.FromArgb(255, 122, 30);
                    _pressedForeColor = Color.FromArgb(255, 102, 0);
                    _borderColor = Color.Transparent;
                    _showShadow = false;
                    _showRipple = false;
                    Font = new Font("Segoe UI", 9f, FontStyle.Underline);
                    break;
            }

            // Applied after every preset, so any DisabledBackColor or DisabledForeColor set
            // earlier is replaced whenever the style changes.
            _disabledBackColor = Color.FromArgb(48, 48, 52);
            _disabledForeColor = Color.FromArgb(100, 100, 105);
        }

        /// <summary>
        /// Uses one text color for idle, hover and pressed. It leaves border thickness, the
        /// disabled colors and the effect flags unchanged.
        /// </summary>
        private void SetColorScheme(Color idle, Color hover, Color pressed,
                                   Color foreColor, Color border)
        {
            _idleBackColor = idle;
            _hoverBackColor = hover;
            _pressedBackColor = pressed;
            _idleForeColor = foreColor;
            _hoverForeColor = foreColor;
            _pressedForeColor = foreColor;
            _borderColor = border;
        }

        #endregion

        #region Mouse Event Handlers

        /// <summary>
        /// With animation on, the hover timer counts _hoverProgress up. The elevation timer runs
        /// only if a shadow is shown and there is elevation to animate. With animation off, both
        /// progresses jump straight to 1.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _isHovered = true;

            if (_animateOnHover)
            {
                _hoverAnimationTimer.Start();
                if (_showShadow && _elevationOnHover > 0)
                {
                    _elevationTimer.Start();
                }
            }
            else
            {
                _hoverProgress = 1f;
                _elevationProgress = 1f;
                Invalidate();
            }


            // Invalidates the parent around the button, expanded by shadow depth plus elevation on
            // each side, in the parent's coordinates. Example: at (10,20), 120×38, depth 4,
            // elevation 2, the area is (4,14,132,50). Passing false leaves child controls, this
            // one included, un-invalidated.
            if (Parent != null)
            {
                Parent.Invalidate(new Rectangle(
                    Left - _shadowDepth - _elevationOnHover,
                    Top - _shadowDepth - _elevationOnHover,
                    Width + (_shadowDepth + _elevationOnHover) * 2,
                    Height + (_shadowDepth + _elevationOnHover) * 2
                ), false);
            }
        }

        /// <summary>
        /// Starts the same timers as OnMouseEnter. The tick handlers read _isHovered, so a
        /// half-finished hover reverses smoothly from wherever it was.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _isHovered = false;

            if (_animateOnHover)
            {
                _hoverAnimationTimer.Start();
                if (_showShadow && _elevationOnHover > 0)
                {
                    _elevationTimer.Start();
                }
            }
            else
            {
                _hoverProgress = 0f;
                _elevationProgress = 0f;
                Invalidate();
            }


            if (Parent != null)
            {
                Parent.Invalidate(new Rectangle(
                    Left - _shadowDepth - _elevationOnHover,
                    Top - _shadowDepth - _elevationOnHover,
                    Width + (_shadowDepth + _elevationOnHover) * 2,
                    Height + (_shadowDepth + _elevationOnHover) * 2
                ), false);
            }
        }

        /// <summary>
        /// _isPressed is set for any mouse button, but only the left button starts a ripple. A new
        /// ripple restarts from 0 at the click point even if one is still running.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _isPressed = true;

            if (_showRipple && e.Button == MouseButtons.Left)
            {
                _rippleLocation = e.Location;
                _rippleProgress = 0f;
                _rippleTimer.Start();
            }

            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Cleared on any button release, without checking which button pressed it.
            _isPressed = false;
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // The hand cursor only while the button is usable. Invalidation repaints with the
            // disabled colors and the grayscale icon.
            Cursor = Enabled ? Cursors.Hand : Cursors.Default;
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Drops the cached path so the next paint rebuilds it for the new size.
            InvalidateCache();
        }

        #endregion

        #region Animation Ticks

        /// <summary>
        /// Moves _hoverProgress toward 1 while hovered and toward 0 otherwise, stopping the timer
        /// at either end. Example: leaving at 0.45 takes 3 ticks (0.30, 0.15, 0) to reach idle.
        /// </summary>
        private void OnHoverAnimationTick(object sender, EventArgs e)
        {
            if (_isHovered)
            {
                _hoverProgress = Math.Min(1f, _hoverProgress + ANIMATION_STEP);
                if (_hoverProgress >= 1f)
                {
                    _hoverAnimationTimer.Stop();
                }
            }
            else
            {
                _hoverProgress = Math.Max(0f, _hoverProgress - ANIMATION_STEP);
                if (_hoverProgress <= 0f)
                {
                    _hoverAnimationTimer.Stop();
                }
            }
            Invalidate();
        }

        /// <summary>
        /// Same stepping as the hover tick, applied to _elevationProgress. Unlike the hover tick,
        /// it does not invalidate the button itself; it only marks the surrounding parent area.
        /// </summary>
        private void OnElevationTick(object sender, EventArgs e)
        {
            if (_isHovered)
            {
                _elevationProgress = Math.Min(1f, _elevationProgress + ANIMATION_STEP);
                if (_elevationProgress >= 1f)
                {
                    _elevationTimer.Stop();
                }
            }
            else
            {
                _elevationProgress = Math.Max(0f, _elevationProgress - ANIMATION_STEP);
                if (_elevationProgress <= 0f)
                {
                    _elevationTimer.Stop();
                }
            }


            if (Parent != null)
            {
                Parent.Invalidate(new Rectangle(
                    Left - _shadowDepth - _elevationOnHover,
                    Top - _shadowDepth - _elevationOnHover,
                    Width + (_shadowDepth + _elevationOnHover) * 2,
                    Height + (_shadowDepth + _elevationOnHover) * 2
                ), false);
            }
        }

        /// <summary>
        /// Advances 0.12 per tick. After 9 ticks (1.08) it stops and resets to 0. OnPaint draws a
        /// ripple only while progress is above 0, so the reset is what removes it.
        /// </summary>
        private void OnRippleTick(object sender, EventArgs e)
        {
            _rippleProgress += RIPPLE_SPEED;
            if (_rippleProgress >= 1f)
            {
                _rippleTimer.Stop();
                _rippleProgress = 0f;
            }
            Invalidate();
        }

        #endregion

        #region Painting

        /// <summary>
        /// Paints back to front: shadow, glow, background, border, ripple, content. Each layer
        /// overdraws the previous one. elevation is elevation progress times ElevationOnHover,
        /// truncated, so 0.5 × 2 gives 1. It is 0 when there is no shadow or the button is
        /// disabled.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            ConfigureGraphics(g);


            int elevation = _showShadow && Enabled ?
                (int)(_elevationProgress * _elevationOnHover) : 0;
            Rectangle mainRect = new Rectangle(0, 0, Width, Height);


            if (_showShadow && Enabled)
            {
                DrawShadow(g, mainRect, elevation);
            }


            // The glow needs a non-zero hover progress, so it appears only while hovering or
            // fading out.
            if (_showGlow && Enabled && _hoverProgress > 0f)
            {
                DrawGlow(g, mainRect);
            }


            DrawBackground(g, mainRect);


            // The border is skipped when it has zero thickness or is exactly Color.Transparent,
            // the value most presets use.
            if (_borderThickness > 0 && _borderColor != Color.Transparent)
            {
                DrawBorder(g, mainRect);
            }


            if (_showRipple && _rippleProgress > 0f)
            {
                DrawRipple(g, mainRect);
            }


            DrawContent(g, mainRect);
        }

        /// <summary>
        /// Antialiasing and high-quality modes are needed for the curved edges and gradient
        /// brushes. ClearType grid fitting applies to the text drawn in DrawContent.
        /// </summary>
        private void ConfigureGraphics(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            g.CompositingQuality = CompositingQuality.HighQuality;
        }

        /// <summary>
        /// The shadow path is the bounds shifted 2 px right and down and shrunk by 2, so 120×38
        /// becomes (2,2,118,36). The brush fades from a black center to transparent at the edge.
        /// Center alpha rises from 30 at rest to 45 at full elevation.
        /// </summary>
        private void DrawShadow(Graphics g, Rectangle rect, int elevation)
        {
            var shadowOffset = new Rectangle(rect.X + 2, rect.Y + 2,
                                            rect.Width - 2, rect.Height - 2);

            using (var shadowPath = GetRoundedRectanglePath(shadowOffset, _cornerRadius))
            using (var shadowBrush = new PathGradientBrush(shadowPath))
            {
                int shadowAlpha = 30 + (int)(15 * _elevationProgress);
                shadowBrush.CenterColor = Color.FromArgb(shadowAlpha, 0, 0, 0);
                shadowBrush.SurroundColors = new[] { Color.FromArgb(0, 0, 0, 0) };
                // Focus scales of 0.9 hold the center color over most of the shape, so the fade
                // happens in a thin band at the edge.
                shadowBrush.FocusScales = new PointF(0.9f, 0.9f);
                g.FillPath(shadowBrush, shadowPath);
            }
        }

        /// <summary>
        /// The glow grows up to 6 px outward as hover progresses, with the corner radius grown by
        /// half that (8 becomes 11). The inflated rectangle extends past the client area, so only
        /// the part inside the control is painted.
        /// </summary>
        private void DrawGlow(Graphics g, Rectangle rect)
        {
            int glowSize = (int)(6 * _hoverProgress);
            Rectangle glowRect = rect;
            glowRect.Inflate(glowSize, glowSize);

            using (var glowPath = GetRoundedRectanglePath(glowRect, _cornerRadius + glowSize / 2))
            using (var glowBrush = new PathGradientBrush(glowPath))
            {
                // Example: intensity 30 at full hover gives (int)(30 × 2.55 × 1) = 76. At half
                // hover it gives 38.
                int glowAlpha = (int)(_glowIntensity * 2.55f * _hoverProgress);
                glowBrush.CenterColor = Color.FromArgb(glowAlpha, _glowColor);
                glowBrush.SurroundColors = new[] { Color.FromArgb(0, _glowColor) };
                glowBrush.FocusScales = new PointF(0.7f, 0.7f);
                g.FillPath(glowBrush, glowPath);
            }
        }

        /// <summary>
        /// Picks the color for the current state. A fully transparent color returns early, so idle
        /// Outline, Ghost and Link leave the parent backdrop showing.
        /// </summary>
        private void DrawBackground(Graphics g, Rectangle rect)
        {
            Color currentBack = GetCurrentBackColor();

            if (currentBack.A == 0)
                return;

            using (var path = GetRoundedRectanglePath(rect, _cornerRadius))
            {
                if (_useGradient && currentBack.A > 0)
                {
                    // The gradient runs from 10% lighter at the top to 5% darker at the bottom.
                    // For accent (255,102,0) that is (255,117,25) down to (242,96,0).
                    Color lightColor = LightenColor(currentBack, 0.1f);
                    Color darkColor = DarkenColor(currentBack, 0.05f);

                    using (var gradientBrush = new LinearGradientBrush(
                        rect, lightColor, darkColor, LinearGradientMode.Vertical))
                    {
                        g.FillPath(gradientBrush, path);
                    }
                }
                else
                {
                    using (var solidBrush = new SolidBrush(currentBack))
                    {
                        g.FillPath(solidBrush, path);
                    }
                }
            }
        }

        /// <summary>
        /// For Outline with animation on, the border color follows the hover blend toward
        /// _hoverBackColor. Other styles use the fixed border color.
        /// </summary>
        private void DrawBorder(Graphics g, Rectangle rect)
        {
            using (var path = GetRoundedRectanglePath(rect, _cornerRadius))
            using (var pen = new Pen(
                _animateOnHover && _buttonStyle == ButtonStyle.Outline ?
                InterpolateColor(_borderColor, _hoverBackColor, _hoverProgress) :
                _borderColor,
                _borderThickness))
            {

                // Inset alignment keeps the whole stroke inside the path, so a thick border is not
                // clipped at the control's edge.
                pen.Alignment = PenAlignment.Inset;
                g.DrawPath(pen, path);
            }
        }

        private void DrawRipple(Graphics g, Rectangle rect)
        {
            using (var path = GetRoundedRectanglePath(rect, _cornerRadius))
            {

                // Clipping to the rounded path keeps the ripple out of the transparent corners.
                g.SetClip(path);

                // The ripple's full size is twice the diagonal, so it covers the button from any
                // click point. Example: 120×38 gives √15844 ≈ 125.9, times 2 is 251. Progress 0.48
                // gives a 120 px circle at alpha 41.
                int maxRadius = (int)(Math.Sqrt(rect.Width * rect.Width +
                                               rect.Height * rect.Height) * 2);
                int currentRadius = (int)(maxRadius * _rippleProgress);
                int rippleAlpha = (int)(80 * (1f - _rippleProgress));

                using (var ripplePath = new GraphicsPath())
                {
                    // currentRadius is used as the ellipse's width and height, centered on
                    // _rippleLocation.
                    var rippleRect = new Rectangle(
                        _rippleLocation.X - currentRadius / 2,
                        _rippleLocation.Y - currentRadius / 2,
                        currentRadius,
                        currentRadius);

                    ripplePath.AddEllipse(rippleRect);

                    using (var rippleBrush = new PathGradientBrush(ripplePath))
                    {
                        rippleBrush.CenterColor = Color.FromArgb(rippleAlpha, Color.White);
                        rippleBrush.SurroundColors = new[] { Color.FromArgb(0, Color.White) };
                        rippleBrush.FocusScales = new PointF(0.5f, 0.5f);
                        g.FillPath(rippleBrush, ripplePath);
                    }
                }

                // Restores an unlimited clip so the content drawn next is not confined to the
                // path.
                g.ResetClip();
            }
        }

        /// <summary>
        /// Lays out inside the bounds minus ContentPadding. Branch order: an icon with IconOnly
        /// draws just the icon; an icon with text draws both; an icon alone draws the icon; text
        /// alone draws the text. With neither, nothing is drawn.
        /// </summary>
        private void DrawContent(Graphics g, Rectangle rect)
        {
            Color currentFore = GetCurrentForeColor();

            Rectangle contentRect = new Rectangle(
                rect.X + _contentPadding.Left,
                rect.Y + _contentPadding.Top,
                rect.Width - _contentPadding.Horizontal,
                rect.Height - _contentPadding.Vertical
            );


            if (_icon != null && _iconOnly)
            {
                DrawIconOnly(g, contentRect);
            }

            else if (_icon != null && !string.IsNullOrEmpty(Text))
            {
                DrawIconAndText(g, contentRect, currentFore);
            }

            else if (_icon != null)
            {
                DrawIconOnly(g, contentRect);
            }

            else if (!string.IsNullOrEmpty(Text))
            {
                DrawTextOnly(g, contentRect, currentFore);
            }
        }

        /// <summary>
        /// Centers an IconSize square in rect. Example: rect (15,8,90,22) with size 20 gives
        /// (50,9). Integer halving can shift it by one pixel. When disabled, the icon goes through
        /// the grayscale path.
        /// </summary>
        private void DrawIconOnly(Graphics g, Rectangle rect)
        {
            if (_icon == null) return;

            int x = rect.X + (rect.Width - _iconSize) / 2;
            int y = rect.Y + (rect.Height - _iconSize) / 2;
            var iconRect = new Rectangle(x, y, _iconSize, _iconSize);

            if (Enabled)
            {
                g.DrawImage(_icon, iconRect);
            }
            else
            {

                DrawDisabledImage(g, _icon, iconRect);
            }
        }

        /// <summary>
        /// Centered on both axes on a single line. Text wider than rect is cut with an ellipsis
        /// instead of wrapping.
        /// </summary>
        private void DrawTextOnly(Graphics g, Rectangle rect, Color foreColor)
        {
            using (var brush = new SolidBrush(foreColor))
            using (var format = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
                Trimming = StringTrimming.EllipsisCharacter,
                FormatFlags = StringFormatFlags.NoWrap
            })
            {
                g.DrawString(Text, Font, brush, rect, format);
            }
        }

        /// <summary>
        /// Measures the text, then centers the icon and text together as one block. Example for
        /// Left: rect (15,8,90,22), icon 20, spacing 10, text 40×15 gives a total width of 70 and
        /// startX = 25. The icon goes at (25,9) and the text at (55,12).
        /// </summary>
        private void DrawIconAndText(Graphics g, Rectangle rect, Color foreColor)
        {
            var textSize = g.MeasureString(Text, Font);
            // Both totals are computed for every alignment. Width is used by Left/Right and height
            // by Top/Bottom.
            int totalWidth = _iconSize + _iconSpacing + (int)textSize.Width;
            int totalHeight = _iconSize + _iconSpacing + (int)textSize.Height;

            Point iconLocation = Point.Empty;
            Point textLocation = Point.Empty;
            StringFormat textFormat = new StringFormat();

            switch (_iconAlignment)
            {
                case IconAlignment.Left:
                    int startX = rect.X + (rect.Width - totalWidth) / 2;
                    int centerY = rect.Y + rect.Height / 2;
                    iconLocation = new Point(startX, centerY - _iconSize / 2);
                    textLocation = new Point(startX + _iconSize + _iconSpacing,
                                            centerY - (int)textSize.Height / 2);
                    textFormat.Alignment = StringAlignment.Near;
                    textFormat.LineAlignment = StringAlignment.Near;
                    break;

                case IconAlignment.Right:
                    startX = rect.X + (rect.Width - totalWidth) / 2;
                    centerY = rect.Y + rect.Height / 2;
                    textLocation = new Point(startX,
                                            centerY - (int)textSize.Height / 2);
                    iconLocation = new Point(startX + (int)textSize.Width + _iconSpacing,
                                            centerY - _iconSize / 2);
                    textFormat.Alignment = StringAlignment.Near;
                    textFormat.LineAlignment = StringAlignment.Near;
                    break;

                case IconAlignment.Top:
                    int startY = rect.Y + (rect.Height - totalHeight) / 2;
                    int centerX = rect.X + rect.Width / 2;
                    iconLocation = new Point(centerX - _iconSize / 2, startY);
                    // For Top and Bottom, the text x is the center line, and the Center alignment
                    // in the StringFormat centers the string around that point.
                    textLocation = new Point(centerX,
                                            startY + _iconSize + _iconSpacing);
                    textFormat.Alignment = StringAlignment.Center;
                    textFormat.LineAlignment = StringAlignment.Near;
                    break;

                case IconAlignment.Bottom:
                    startY = rect.Y + (rect.Height - totalHeight) / 2;
                    centerX = rect.X + rect.Width / 2;
                    textLocation = new Point(centerX, startY);
                    iconLocation = new Point(centerX - _iconSize / 2,
                                            startY + (int)textSize.Height + _iconSpacing);
                    textFormat.Alignment = StringAlignment.Center;
                    textFormat.LineAlignment = StringAlignment.Near;
                    break;

                // Center only positions the icon. Later code skips the text for this alignment,
                // and the StringFormat keeps its defaults.
                case IconAlignment.Center:
                    centerX = rect.X + rect.Width / 2;
                    centerY = rect.Y + rect.Height / 2;
                    iconLocation = new Point(centerX - _iconSize / 2,
                                            centerY - _iconSize / 2);
                    break;
            }


            var iconRect = new Rectangle(iconLocation.X, iconLocation.Y,
                                        _iconSize, _iconSize);
            if (Enabled)
            {
                g.DrawImage(_icon, iconRect);
            }
            else
            {
                DrawDisabledImage(g, _icon, iconRect);
            }


            // Text is drawn at a point, not in a rectangle, so it is neither trimmed nor wrapped
            // to the content area.
            if (_iconAlignment != IconAlignment.Center)
            {
                using (var brush = new SolidBrush(foreColor))
                {
                    g.DrawString(Text, Font, brush,
                        textLocation.X, textLocation.Y, textFormat);
                }
            }

            textFormat.Dispose();
        }

        /// <summary>
        /// Draws the icon in grayscale at half opacity. The first three matrix rows give each
        /// output channel 0.3R + 0.59G + 0.11B, and the fourth halves alpha. Example: opaque red
        /// (255,0,0) becomes gray 76 at alpha 127.
        /// </summary>
        private void DrawDisabledImage(Graphics g, Image image, Rectangle rect)
        {
            using (var ia = new System.Drawing.Imaging.ImageAttributes())
            {

                var colorMatrix = new System.Drawing.Imaging.ColorMatrix(new float[][]
                {
                    new float[] {0.3f, 0.3f, 0.3f, 0, 0},
                    new float[] {0.59f, 0.59f, 0.59f, 0, 0},
                    new float[] {0.11f, 0.11f, 0.11f, 0, 0},
                    new float[] {0, 0, 0, 0.5f, 0},
                    new float[] {0, 0, 0, 0, 1}
                });

                ia.SetColorMatrix(colorMatrix);
                // The source rectangle covers the whole image in pixels, which the ImageAttributes
                // overload requires. The image is scaled into rect.
                g.DrawImage(image, rect,
                    0, 0, image.Width, image.Height,
                    GraphicsUnit.Pixel, ia);
            }
        }

        #endregion

        #region Color and Path Helpers

        /// <summary>
        /// Priority is disabled, then pressed, then the animated hover blend, then plain hover,
        /// then idle. While the hover fades out, progress stays above 0, so the blend keeps easing
        /// back to idle. Example for Primary at progress 0.5: (255,102,0) to (255,122,30) gives
        /// (255,112,15).
        /// </summary>
        private Color GetCurrentBackColor()
        {
            if (!Enabled)
                return _disabledBackColor;

            if (_isPressed)
                return _pressedBackColor;

            if (_animateOnHover && _hoverProgress > 0f)
                return InterpolateColor(_idleBackColor, _hoverBackColor, _hoverProgress);

            if (_isHovered)
                return _hoverBackColor;

            return _idleBackColor;
        }

        /// <summary>
        /// Same priority and blending as the background, applied to the text colors.
        /// </summary>
        private Color GetCurrentForeColor()
        {
            if (!Enabled)
                return _disabledForeColor;

            if (_isPressed)
                return _pressedForeColor;

            if (_animateOnHover && _hoverProgress > 0f)
                return InterpolateColor(_idleForeColor, _hoverForeColor, _hoverProgress);

            if (_isHovered)
                return _hoverForeColor;

            return _idleForeColor;
        }

        /// <summary>
        /// Returns a new path every time, which the caller owns and disposes; a cache hit hands out
        /// a clone. A hit depends only on rect, not radius, so a radius change must clear the cache
        /// first, as CornerRadius does. Radius 0 or less yields a plain rectangle and is never
        /// cached.
        /// </summary>
        private GraphicsPath GetRoundedRectanglePath(Rectangle rect, int radius)
        {

            if (_cachedPath != null && _cachedBounds == rect)
            {
                return (GraphicsPath)_cachedPath.Clone();
            }

            var path = new GraphicsPath();

            if (radius <= 0)
            {
                path.AddRectangle(rect);
                return path;
            }

            // Each corner arc sits in a square of side 2 × radius. Radius 8 gives 16 × 16 boxes in
            // the four corners.
            int diameter = radius * 2;
            var arc = new Rectangle(rect.Location, new Size(diameter, diameter));

            // Arcs go clockwise from the top-left, each sweeping 90°. CloseFigure then joins the
            // last arc back to the first with the left edge.
            path.AddArc(arc, 180, 90);

            arc.X = rect.Right - diameter;
            path.AddArc(arc, 270, 90);

            arc.Y = rect.Bottom - diameter;
            path.AddArc(arc, 0, 90);

            arc.X = rect.Left;
            path.AddArc(arc, 90, 90);

            path.CloseFigure();


            // The previous entry is disposed before replacement. Because a clone is stored, the
            // path returned to the caller can be disposed freely.
            _cachedPath?.Dispose();
            _cachedPath = (GraphicsPath)path.Clone();
            _cachedBounds = rect;

            return path;
        }

        /// <summary>
        /// Clears the single cached entry so the next GetRoundedRectanglePath call rebuilds from
        /// scratch.
        /// </summary>
        private void InvalidateCache()
        {
            _cachedPath?.Dispose();
            _cachedPath = null;
            _cachedBounds = Rectangle.Empty;
        }

        /// <summary>
        /// Linear per-channel blend, alpha included, with the ratio clamped to 0–1. The results are
        /// truncated toward zero.
        /// </summary>
        private Color InterpolateColor(Color color1, Color color2, float ratio)
        {
            ratio = Math.Max(0f, Math.Min(1f, ratio));

            return Color.FromArgb(
                (int)(color1.A + (color2.A - color1.A) * ratio),
                (int)(color1.R + (color2.R - color1.R) * ratio),
                (int)(color1.G + (color2.G - color1.G) * ratio),
                (int)(color1.B + (color2.B - color1.B) * ratio)
            );
        }

        /// <summary>
        /// Moves each color channel toward 255 by the given fraction, keeping alpha. Example: G =
        /// 102 at 0.1 gives 102 + 153 × 0.1 = 117.
        /// </summary>
        private Color LightenColor(Color color, float amount)
        {
            amount = Math.Max(0f, Math.Min(1f, amount));
            return Color.FromArgb(
                color.A,
                Math.Min(255, (int)(color.R + (255 - color.R) * amount)),
                Math.Min(255, (int)(color.G + (255 - color.G) * amount)),
                Math.Min(255, (int)(color.B + (255 - color.B) * amount))
            );
        }

        /// <summary>
        /// Scales each color channel toward 0, keeping alpha. Example: R = 255 at 0.05 gives 242.
        /// </summary>
        private Color DarkenColor(Color color, float amount)
        {
            amount = Math.Max(0f, Math.Min(1f, amount));
            return Color.FromArgb(
                color.A,
                Math.Max(0, (int)(color.R * (1f - amount))),
                Math.Max(0, (int)(color.G * (1f - amount))),
                Math.Max(0, (int)(color.B * (1f - amount)))
            );
        }

        #endregion

        #region Keyboard Navigation

        /// <summary>
        /// Space and Enter show the pressed look while the key is held. IsInputKey makes sure these
        /// keys reach this handler.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter)
            {
                _isPressed = true;
                Invalidate();
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            // On release, the pressed look clears and any ripple starts from the center, because a
            // key has no pointer location.
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter)
            {
                _isPressed = false;
                Invalidate();


                if (_showRipple)
                {
                    _rippleLocation = new Point(Width / 2, Height / 2);
                    _rippleProgress = 0f;
                    _rippleTimer.Start();
                }

                // Enter is claimed as an input key, so the click is raised here.
                if (e.KeyCode == Keys.Enter)
                {
                    PerformClick();
                }
            }
        }

        /// <summary>
        /// Claiming Space and Enter routes them to OnKeyDown and OnKeyUp instead of dialog-key
        /// handling. keyData includes modifiers, so Shift+Enter does not match and goes to the base
        /// method.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if (keyData == Keys.Space || keyData == Keys.Enter)
                return true;
            return base.IsInputKey(keyData);
        }

        #endregion

        #region Dispose Pattern

        /// <summary>
        /// The timers are stopped before they are disposed, so no Tick can arrive on a disposed
        /// control. The cached path is released together with them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _rippleTimer?.Stop();
                _rippleTimer?.Dispose();

                _hoverAnimationTimer?.Stop();
                _hoverAnimationTimer?.Dispose();

                _elevationTimer?.Stop();
                _elevationTimer?.Dispose();

                _cachedPath?.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Does nothing when disabled. Otherwise it starts a ripple from the center and raises
        /// Click, as if the button were pressed.
        /// </summary>
        public void PerformClickWithAnimation()
        {
            if (!Enabled) return;

            _rippleLocation = new Point(Width / 2, Height / 2);
            _rippleProgress = 0f;
            _rippleTimer.Start();

            PerformClick();
        }

        /// <summary>
        /// Stops all timers and zeroes every progress and flag, so the next paint shows the plain
        /// idle state even if the pointer is still over the button.
        /// </summary>
        public void ResetAnimations()
        {
            _rippleTimer.Stop();
            _hoverAnimationTimer.Stop();
            _elevationTimer.Stop();

            _rippleProgress = 0f;
            _hoverProgress = 0f;
            _elevationProgress = 0f;

            _isHovered = false;
            _isPressed = false;

            Invalidate();
        }

        /// <summary>
        /// Sets the colors directly and marks the style as Primary without loading that preset. A
        /// later Style = Primary is then ignored by the equality check, while any other style
        /// overwrites these colors. Border, shadow and the disabled colors are untouched.
        /// </summary>
        public void ApplyCustomTheme(Color idle, Color hover, Color pressed, Color foreColor)
        {
            _buttonStyle = ButtonStyle.Primary;
            _idleBackColor = idle;
            _hoverBackColor = hover;
            _pressedBackColor = pressed;
            _idleForeColor = foreColor;
            _hoverForeColor = foreColor;
            _pressedForeColor = foreColor;

            Invalidate();
        }

        #endregion

        #region Factory Methods

        /// <summary>
        /// Object initializers assign in order, so Size is set before CornerRadius and the clamp
        /// uses 72×28 (limit 14). Style = Primary matches the default and does nothing.
        /// </summary>
        public static ModernButton CreateSaveButton(string text = "SALVAR")
        {
            return new ModernButton
            {
                Text = text,
                Style = ButtonStyle.Primary,
                Size = new Size(72, 28),
                Font = new Font("Segoe UI Semibold", 8f, FontStyle.Bold),
                CornerRadius = 4,
                UseGradient = false,
                ShowShadow = false,
                ShowRipple = true
            };
        }

        /// <summary>
        /// Assigning Secondary runs ApplyButtonStyle, which already turns the shadow on. The
        /// ShowShadow line afterwards repeats that.
        /// </summary>
        public static ModernButton CreateSecondaryButton(string text)
        {
            return new ModernButton
            {
                Text = text,
                Style = ButtonStyle.Secondary,
                Size = new Size(100, 32),
                Font = new Font("Segoe UI", 9f, FontStyle.Regular),
                CornerRadius = 4,
                UseGradient = false,
                ShowShadow = true
            };
        }

        /// <summary>
        /// A wide button with a vertical gradient and the hover glow. Its radius of 6 is within the
        /// 19 allowed by its 38 px height.
        /// </summary>
        public static ModernButton CreateLargeActionButton(string text)
        {
            return new ModernButton
            {
                Text = text,
                Style = ButtonStyle.Primary,
                Size = new Size(260, 38),
                Font = new Font("Segoe UI Semibold", 9.5f, FontStyle.Bold),
                CornerRadius = 6,
                UseGradient = true,
                ShowShadow = true,
                ShowGlow = true
            };
        }

        #endregion

        #region Enums

        /// <summary>
        /// Preset names handled by ApplyButtonStyle. Every member has a case there.
        /// </summary>
        public enum ButtonStyle
        {
            Primary,
            Secondary,
            Success,
            Danger,
            Warning,
            Info,
            Outline,
            Ghost,
            Flat,
            Link
        }

        /// <summary>
        /// Where the icon sits relative to the text in DrawIconAndText. Center draws the icon
        /// alone.
        /// </summary>
        public enum IconAlignment
        {
            Left,
            Right,
            Top,
            Bottom,
            Center
        }

        #endregion
    }
}
