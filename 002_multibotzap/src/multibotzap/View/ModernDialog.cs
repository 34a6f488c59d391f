/*
 * Shows a borderless, dark-themed modal dialog with a title bar, a drawn status icon, a wrapped
 * message and a footer of buttons chosen by a DialogButtons value. Both constructors store their
 * settings in fields and then run InitializeDialog, SetupComponents and ApplyModernStyle in that
 * order. SetupComponents builds the panels and then calls UpdateIcon, UpdateButtons and
 * AdjustMessageHeight, which the property setters call again when values change. Every footer
 * button and the close button set DialogResult and close the form, and the static Show helpers
 * create, show and dispose a dialog in one call. The window is clipped to a rounded region that is
 * recomputed on each resize, and it is dragged by its header.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace multibotzap.View
{
    public class ModernDialog : Form
    {
        #region Campos de Nível de Classe
        /// <summary>
        /// Default title for the parameterless constructor; SetupComponents copies it into the
        /// title label.
        /// </summary>
        private string _dialogTitle = "Diálogo";
        private string _dialogMessage = "";
        /// <summary>
        /// Read only inside SetupComponents, which both constructors call, so setting it after
        /// construction does not add or remove the close button.
        /// </summary>
        private bool _showCloseButton = true;
        #endregion

        #region Campos e Controles

        private Panel _headerPanel;
        private Panel _contentPanel;
        private Panel _footerPanel;
        private Label _titleLabel;
        private Label _messageLabel;
        private PictureBox _iconPictureBox;
        private FlowLayoutPanel _buttonContainer;

        private DialogIcon _icon = DialogIcon.Information;
        private DialogButtons _buttonType = DialogButtons.OK;
        /// <summary>
        /// Drag state: _dragging is set on a left mouse press in the header and cleared on release.
        /// _dragCursor and _dragForm hold the screen cursor position and the form location captured
        /// at that press.
        /// </summary>
        private bool _dragging = false;
        private Point _dragCursor;
        private Point _dragForm;

        // Constantes para aparência
        private const int CORNER_RADIUS = 8;
        /// <summary>
        /// The header and footer heights also feed the total height summed in AdjustMessageHeight.
        /// </summary>
        private const int HEADER_HEIGHT = 50;
        private const int FOOTER_HEIGHT = 65;
        private const int PADDING = 20;

        #endregion

        #region Propriedades

        /// <summary>
        /// Setting it redraws the icon bitmap and moves the message label to make or remove room
        /// for the icon.
        /// </summary>
        public DialogIcon Icon
        {
            get { return _icon; }
            set
            {
                _icon = value;
                UpdateIcon();
            }
        }

        /// <summary>
        /// Setting it rebuilds the footer buttons and realigns their container to the right edge.
        /// </summary>
        public DialogButtons ButtonType
        {
            get { return _buttonType; }
            set
            {
                _buttonType = value;
                UpdateButtons();
            }
        }

        public string DialogTitle
        {
            get { return _dialogTitle; }
            set
            {
                _dialogTitle = value;
                if (_titleLabel != null)
                    _titleLabel.Text = value;
            }
        }

        /// <summary>
        /// Besides updating the label text, it recomputes the label height and may grow the form,
        /// but never shrinks it.
        /// </summary>
        public string DialogMessage
        {
            get { return _dialogMessage; }
            set
            {
                _dialogMessage = value;
                if (_messageLabel != null)
                {
                    _messageLabel.Text = value;
                    AdjustMessageHeight();
                }
            }
        }

        public bool ShowCloseButton
        {
            get { return _showCloseButton; }
            set { _showCloseButton = value; }
        }

        #endregion

        #region Construtores

        public ModernDialog()
        {
            InitializeDialog();
            SetupComponents();
            ApplyModernStyle();
        }

        /// <summary>
        /// The fields are assigned before the setup calls because SetupComponents reads them
        /// directly rather than through the properties.
        /// </summary>
        public ModernDialog(string title, string message,
                           DialogIcon icon = DialogIcon.Information,
                           DialogButtons buttons = DialogButtons.OK)
        {
            _dialogTitle = title;
            _dialogMessage = message;
            _icon = icon;
            _buttonType = buttons;

            InitializeDialog();
            SetupComponents();
            ApplyModernStyle();
        }

        #endregion

        #region Inicialização

        /// <summary>
        /// The form is borderless, so the client area equals the form size and the rounded Region
        /// computed here matches the 500 x 250 window.
        /// </summary>
        private void InitializeDialog()
        {
            // Configurações da janela
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            BackColor = UITheme.Background;
            Size = new Size(500, 250);
            MinimumSize = new Size(400, 200);
            ShowInTaskbar = false;
            TopMost = true;
            DoubleBuffered = true;

            // Aplica bordas arredondadas
            Region = CreateRoundedRegion(ClientRectangle, CORNER_RADIUS);
        }

        private void SetupComponents()
        {
            // Cabeçalho
            _headerPanel = new Panel
            {
                Dock = DockStyle.Top,
                Height = HEADER_HEIGHT,
                BackColor = UITheme.Surface,
                Padding = new Padding(PADDING, 0, PADDING, 0)
            };
            // The header panel and the title label both get the drag handlers because the label
            // fills the header and would otherwise receive the clicks.
            _headerPanel.MouseDown += Header_MouseDown;
            _headerPanel.MouseMove += Header_MouseMove;
            _headerPanel.MouseUp += Header_MouseUp;

            _titleLabel = new Label
            {
                Text = _dialogTitle,
                Font = new Font("Segoe UI Semibold", 11, FontStyle.Bold),
                ForeColor = UITheme.TextPrimary,
                AutoSize = false,
                TextAlign = ContentAlignment.MiddleLeft,
                Dock = DockStyle.Fill
            };
            _titleLabel.MouseDown += Header_MouseDown;
            _titleLabel.MouseMove += Header_MouseMove;
            _titleLabel.MouseUp += Header_MouseUp;

            if (_showCloseButton)
            {
                // The X position is taken from the header width at this point. The right anchor
                // then keeps the button's distance from the right edge as the header resizes.
                Button closeButton = new Button
                {
                    Text = "✕",
                    Size = new Size(40, 40),
                    Location = new Point(_headerPanel.Width - HEADER_HEIGHT, 5),
                    Anchor = AnchorStyles.Top | AnchorStyles.Right,
                    FlatStyle = FlatStyle.Flat,
                    BackColor = Color.Transparent,
                    ForeColor = UITheme.TextSecondary,
                    Font = new Font("Segoe UI", 12, FontStyle.Regular),
                    Cursor = Cursors.Hand
                };
                closeButton.FlatAppearance.BorderSize = 0;
                closeButton.FlatAppearance.MouseOverBackColor = UITheme.Danger;
                closeButton.FlatAppearance.MouseDownBackColor = Color.FromArgb(200, 50, 50);
                // Closing through the X returns Cancel, the same result as a Cancel footer button.
                closeButton.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
                _headerPanel.Controls.Add(closeButton);
            }

            // The title label is added after the close button, so the button stays above the
            // Fill-docked label in z-order.
            _headerPanel.Controls.Add(_titleLabel);

            // Conteúdo
            _contentPanel = new Panel
            {
                Dock = DockStyle.Fill,
                BackColor = UITheme.Background,
                Padding = new Padding(PADDING)
            };

            _iconPictureBox = new PictureBox
            {
                Size = new Size(48, 48),
                Location = new Point(PADDING, PADDING),
                SizeMode = PictureBoxSizeMode.Zoom,
                BackColor = Color.Transparent
            };

            // Its height is not set here; AdjustMessageHeight sizes it from the measured text.
            _messageLabel = new Label
            {
                Text = _dialogMessage,
                Font = new Font("Segoe UI", 9.5f, FontStyle.Regular),
                ForeColor = UITheme.TextSecondary,
                AutoSize = false,
                Location = new Point(_iconPictureBox.Right + 15, PADDING),
                Width = _contentPanel.Width - _iconPictureBox.Width - PADDING * 3 - 15
            };

            _contentPanel.Controls.Add(_iconPictureBox);
            _contentPanel.Controls.Add(_messageLabel);

            // Rodapé
            _footerPanel = new Panel
            {
                Dock = DockStyle.Bottom,
                Height = FOOTER_HEIGHT,
                BackColor = UITheme.Surface,
                Padding = new Padding(PADDING, 12, PADDING, 12)
            };

            _buttonContainer = new FlowLayoutPanel
            {
                Location = new Point(_footerPanel.Width - 320, 12),
                Width = 300,
                Height = 40,
                Anchor = AnchorStyles.Top | AnchorStyles.Right,
                FlowDirection = FlowDirection.LeftToRight,
                WrapContents = false,
                AutoSize = false,
                Padding = new Padding(0)
            };

            _footerPanel.Controls.Add(_buttonContainer);

            // Adiciona painéis
            Controls.Add(_contentPanel);
            // Docking is laid out from the last added control backwards. The header and footer
            // therefore take their strips first, and the Fill content panel, added first, gets the
            // space that remains.
            Controls.Add(_headerPanel);
            Controls.Add(_footerPanel);

            // These run only now, after every control exists. Until then the null checks in the
            // setters skip the layout work.
            UpdateIcon();
            UpdateButtons();
            AdjustMessageHeight();
        }

        private void UpdateIcon()
        {
            if (_iconPictureBox == null)
                return;

            // None hides the picture box and lets the message start at the left padding with the
            // full width.
            _iconPictureBox.Visible = _icon != DialogIcon.None;

            if (_icon == DialogIcon.None)
            {
                _messageLabel.Location = new Point(PADDING, PADDING);
                _messageLabel.Width = _contentPanel.Width - PADDING * 2;
            }
            else
            {
                _messageLabel.Location = new Point(_iconPictureBox.Right + 15, PADDING);
                _messageLabel.Width = _contentPanel.Width - _iconPictureBox.Width - PADDING * 3 - 15;

                // A new 48 x 48 bitmap is drawn on each call. It holds a translucent filled circle
                // (the status colour at alpha 40), a 2 px outline inset by 2 px, and a centred
                // glyph.
                Bitmap bmp = new Bitmap(48, 48);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    Color iconColor;
                    string iconText;

                    switch (_icon)
                    {
                        case DialogIcon.Success:
                            iconColor = UITheme.Success;
                            iconText = "✓";
                            break;
                        case DialogIcon.Warning:
                            iconColor = UITheme.Warning;
                            iconText = "!";
                            break;
                        case DialogIcon.Error:
                            iconColor = UITheme.Danger;
                            iconText = "✕";
                            break;
                        case DialogIcon.Question:
                            iconColor = UITheme.Info;
                            iconText = "?";
                            break;
                        // Information, and any value not listed, falls to the default blue "i".
                        default:
                            iconColor = UITheme.Info;
                            iconText = "i";
                            break;
                    }

                    using (SolidBrush circleBrush = new SolidBrush(Color.FromArgb(40, iconColor)))
                    {
                        g.FillEllipse(circleBrush, 0, 0, 48, 48);
                    }

                    using (Pen pen = new Pen(iconColor, 2))
                    {
                        g.DrawEllipse(pen, 2, 2, 44, 44);
                    }

                    using (Font font = new Font("Segoe UI", 20, FontStyle.Bold))
                    using (SolidBrush textBrush = new SolidBrush(iconColor))
                    {
                        StringFormat sf = new StringFormat
                        {
                            Alignment = StringAlignment.Center,
                            LineAlignment = StringAlignment.Center
                        };
                        g.DrawString(iconText, font, textBrush, new RectangleF(0, 0, 48, 48), sf);
                    }
                }

                _iconPictureBox.Image = bmp;
            }
        }

        private void UpdateButtons()
        {
            if (_buttonContainer == null)
                return;

            // Clearing first means repeated ButtonType changes replace the buttons instead of
            // adding to them.
            _buttonContainer.Controls.Clear();

            // Custom matches no case, so no buttons are added and the container width becomes
            // zero.
            switch (_buttonType)
            {
                case DialogButtons.OK:
                    AddButton("OK", DialogResult.OK, Grafics.ModernButton.ButtonStyle.Primary);
                    break;

                case DialogButtons.OKCancel:
                    AddButton("OK", DialogResult.OK, Grafics.ModernButton.ButtonStyle.Primary);
                    AddButton("Cancelar", DialogResult.Cancel, Grafics.ModernButton.ButtonStyle.Secondary);
                    break;

                case DialogButtons.YesNo:
                    AddButton("Sim", DialogResult.Yes, Grafics.ModernButton.ButtonStyle.Primary);
                    AddButton("Não", DialogResult.No, Grafics.ModernButton.ButtonStyle.Secondary);
                    break;

                case DialogButtons.YesNoCancel:
                    AddButton("Sim", DialogResult.Yes, Grafics.ModernButton.ButtonStyle.Primary);
                    AddButton("Não", DialogResult.No, Grafics.ModernButton.ButtonStyle.Secondary);
                    AddButton("Cancelar", DialogResult.Cancel, Grafics.ModernButton.ButtonStyle.Secondary);
                    break;
            }

            // Reposiciona container
            int totalWidth = _buttonContainer.Controls.Count * 105;
            _buttonContainer.Width = totalWidth;
            _buttonContainer.Location = new Point(_footerPanel.Width - totalWidth - PADDING, 12);
        }

        private void AddButton(string text, DialogResult result, Grafics.ModernButton.ButtonStyle style)
        {
            Grafics.ModernButton btn = new Grafics.ModernButton
            {
                Text = text,
                Size = new Size(100, 38),
                Style = style,
                Font = new Font("Segoe UI Semibold", 9, FontStyle.Bold),
                CornerRadius = 6,
                Margin = new Padding(0, 0, 5, 0),
                ShowShadow = false,
                UseGradient = false
            };
            // Assigning DialogResult before Close makes ShowDialog return that value.
            btn.Click += (s, e) => { DialogResult = result; Close(); };
            _buttonContainer.Controls.Add(btn);
        }

        /// <summary>
        /// Measures the message wrapped at the label's current width and adds 10 px of slack. It
        /// then sums the label, the top and bottom content padding, the header, the footer and one
        /// more padding. Example: a 37.2 px measurement becomes 38 + 10 = 48, and 48 + 40 + 50 + 65
        /// + 20 = 223, so a form starting at 250 stays at 250. A 120 px measurement gives 130 + 175
        /// = 305, and the form grows to 305.
        /// </summary>
        private void AdjustMessageHeight()
        {
            if (_messageLabel == null)
                return;

            using (Graphics g = CreateGraphics())
            {
                SizeF textSize = g.MeasureString(_messageLabel.Text, _messageLabel.Font, _messageLabel.Width);
                _messageLabel.Height = (int)Math.Ceiling(textSize.Height) + 10;
            }

            int totalHeight = _messageLabel.Height + PADDING * 2 + HEADER_HEIGHT + FOOTER_HEIGHT + PADDING;
            // 200 matches the MinimumSize height.
            int finalHeight = Math.Max(totalHeight, 200);

            // Height only grows here; a shorter message never shrinks a dialog that is already
            // taller.
            if (Height < finalHeight)
                Height = finalHeight;
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Positions are taken in screen coordinates, so moving the form during the drag does not
        /// skew the offset.
        /// </summary>
        private void Header_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _dragging = true;
                _dragCursor = Cursor.Position;
                _dragForm = Location;
            }
        }

        private void Header_MouseMove(object sender, MouseEventArgs e)
        {
            if (_dragging)
            {
                // The form follows the cursor's movement from the press point. A cursor moving
                // from (500, 300) to (530, 310) moves a form that started at (100, 100) to (130,
                // 110).
                Point dif = Point.Subtract(Cursor.Position, new Size(_dragCursor));
                Location = Point.Add(_dragForm, new Size(dif));
            }
        }

        private void Header_MouseUp(object sender, MouseEventArgs e)
        {
            _dragging = false;
        }

        #endregion

        #region Estilo

        private void ApplyModernStyle()
        {
            SetShadow();
        }

        /// <summary>
        /// Any exception from these native calls is swallowed, so the dialog still opens without
        /// the effect. The return codes of both calls are ignored.
        /// </summary>
        private void SetShadow()
        {
            try
            {
                MARGINS margins = new MARGINS
                {
                    Bottom = 0,
                    Left = 0,
                    Right = 0,
                    Top = 0
                };
                // Reading Handle creates the window handle if it does not exist yet, which matters
                // because this runs from the constructor.
                DwmExtendFrameIntoClientArea(Handle, ref margins);
                int attrValue = 2;
                DwmSetWindowAttribute(Handle, 20, ref attrValue, sizeof(int));
            }
            catch { }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The clipping region is rebuilt at the new client size; otherwise the old rounded
            // shape would keep clipping the resized form.
            Region = CreateRoundedRegion(ClientRectangle, CORNER_RADIUS);
        }

        /// <summary>
        /// Draws an anti-aliased 1 px border along the same rounded path that defines the region.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            using (Pen borderPen = new Pen(UITheme.Border, 1))
            using (GraphicsPath path = CreateRoundedRectanglePath(ClientRectangle, CORNER_RADIUS))
            {
                g.DrawPath(borderPen, path);
            }
        }

        /// <summary>
        /// The path is disposed after the Region has been built from it.
        /// </summary>
        private Region CreateRoundedRegion(Rectangle rect, int radius)
        {
            using (GraphicsPath path = CreateRoundedRectanglePath(rect, radius))
            {
                return new Region(path);
            }
        }

        /// <summary>
        /// A radius of zero or less yields a plain rectangle. Otherwise the rect, a copy, is shrunk
        /// by one pixel so the right and bottom edges fall inside the area a 1 px pen can draw.
        /// Four quarter arcs of a square twice the radius wide are then added clockwise from the
        /// top-left corner, and CloseFigure joins them with straight edges. With radius 8 the
        /// corner squares are 16 x 16.
        /// </summary>
        private GraphicsPath CreateRoundedRectanglePath(Rectangle rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();

            if (radius <= 0)
            {
                path.AddRectangle(rect);
                return path;
            }

            rect.Width -= 1;
            rect.Height -= 1;
            int diameter = radius * 2;
            Rectangle arc = new Rectangle(rect.Location, new Size(diameter, diameter));

            path.AddArc(arc, 180, 90);
            arc.X = rect.Right - diameter;
            path.AddArc(arc, 270, 90);
            arc.Y = rect.Bottom - diameter;
            path.AddArc(arc, 0, 90);
            arc.X = rect.Left;
            path.AddArc(arc, 90, 90);
            path.CloseFigure();

            return path;
        }

        #endregion

        #region Métodos Estáticos

        /// <summary>
        /// The using block disposes the dialog, including its icon bitmap, after ShowDialog
        /// returns. A null owner shows the dialog without an owner.
        /// </summary>
        public static DialogResult ShowInformation(string title, string message, IWin32Window owner = null)
        {
            using (var dialog = new ModernDialog(title, message, DialogIcon.Information, DialogButtons.OK))
            {
                return owner != null ? dialog.ShowDialog(owner) : dialog.ShowDialog();
            }
        }

        public static DialogResult ShowSuccess(string title, string message, IWin32Window owner = null)
        {
            using (var dialog = new ModernDialog(title, message, DialogIcon.Success, DialogButtons.OK))
            {
                return owner != null ? dialog.ShowDialog(owner) : dialog.ShowDialog();
            }
        }

        public static DialogResult ShowWarning(string title, string message, IWin32Window owner = null)
        {
            using (var dialog = new ModernDialog(title, message, DialogIcon.Warning, DialogButtons.OK))
            {
                return owner != null ? dialog.ShowDialog(owner) : dialog.ShowDialog();
            }
        }

        public static DialogResult ShowError(string title, string message, IWin32Window owner = null)
        {
            using (var dialog = new ModernDialog(title, message, DialogIcon.Error, DialogButtons.OK))
            {
                return owner != null ? dialog.ShowDialog(owner) : dialog.ShowDialog();
            }
        }

        /// <summary>
        /// ShowQuestion offers Yes/No, while ShowConfirmation uses the same question icon with
        /// OK/Cancel, so callers must compare against different DialogResult values.
        /// </summary>
        public static DialogResult ShowQuestion(string title, string message, IWin32Window owner = null)
        {
            using (var dialog = new ModernDialog(title, message, DialogIcon.Question, DialogButtons.YesNo))
            {
                return owner != null ? dialog.ShowDialog(owner) : dialog.ShowDialog();
            }
        }

        public static DialogResult ShowConfirmation(string title, string message, IWin32Window owner = null)
        {
            using (var dialog = new ModernDialog(title, message, DialogIcon.Question, DialogButtons.OKCancel))
            {
                return owner != null ? dialog.ShowDialog(owner) : dialog.ShowDialog();
            }
        }

        #endregion

        #region Classes Auxiliares

        /// <summary>
        /// Fixed colour palette. This dialog reads Background, Surface, the two main text colours,
        /// the four status colours and Border.
        /// </summary>
        public static class UITheme
        {
            public static readonly Color Background = Color.FromArgb(28, 28, 32);
            public static readonly Color Surface = Color.FromArgb(32, 32, 36);
            public static readonly Color Card = Color.FromArgb(38, 38, 42);
            public static readonly Color Input = Color.FromArgb(48, 48, 52);
            public static readonly Color Elevated = Color.FromArgb(54, 54, 58);

            public static readonly Color TextPrimary = Color.FromArgb(255, 255, 255);
            public static readonly Color TextSecondary = Color.FromArgb(200, 200, 200);
            public static readonly Color TextMuted = Color.FromArgb(150, 150, 150);
            public static readonly Color TextDisabled = Color.FromArgb(100, 100, 105);

            public static readonly Color Accent = Color.FromArgb(255, 102, 0);
            public static readonly Color AccentHover = Color.FromArgb(255, 122, 30);
            public static readonly Color AccentPressed = Color.FromArgb(230, 90, 0);

            public static readonly Color Success = Color.FromArgb(67, 181, 129);
            public static readonly Color Warning = Color.FromArgb(250, 166, 26);
            public static readonly Color Danger = Color.FromArgb(240, 71, 71);
            public static readonly Color Info = Color.FromArgb(88, 101, 242);

            public static readonly Color Border = Color.FromArgb(60, 60, 65);
            public static readonly Color Divider = Color.FromArgb(45, 45, 50);
            public static readonly Color Overlay = Color.FromArgb(0, 0, 0);
            public static readonly Color Shadow = Color.FromArgb(0, 0, 0);
        }

        public enum DialogButtons
        {
            OK,
            OKCancel,
            YesNo,
            YesNoCancel,
            Custom
        }

        /// <summary>
        /// None is the only value that hides the icon; every other value draws one.
        /// </summary>
        public enum DialogIcon
        {
            None,
            Information,
            Success,
            Warning,
            Error,
            Question
        }

        /// <summary>
        /// Native window-manager functions, called only by SetShadow.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dwmapi.dll")]
        private static extern int DwmExtendFrameIntoClientArea(IntPtr hwnd, ref MARGINS margins);

        [System.Runtime.InteropServices.DllImport("dwmapi.dll")]
        private static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref int attrValue, int attrSize);

        /// <summary>
        /// The field order Left, Right, Top, Bottom follows the default sequential layout that is
        /// passed by reference to the native call.
        /// </summary>
        private struct MARGINS
        {
            public int Left;
            public int Right;
            public int Top;
            public int Bottom;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the bitmap currently shown in the icon box; base.Dispose then disposes the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _iconPictureBox?.Image?.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
