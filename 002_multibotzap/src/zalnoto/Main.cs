/*
 * Main window of the application, built as a borderless WinForms shell with a left sidebar menu, a
 * top title bar, a bottom status strip and a content panel where other frames are shown. The
 * constructor builds the controls, restyles them from MTTheme, then loads the language and
 * version. Each sidebar button restyles the menu through resetButtons and asks ConstantsViews to
 * show one frame held in ConstantsFrames. Changing the language combo rewrites
 * ConstantsTranslate.language and tells every frame that already exists to reload its text. The
 * window is dragged by its title bar or background through the mouse handlers.
 */
using Microsoft.Web.WebView2.WinForms;
using multibotzap.Classes;
using multibotzap.Constants;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Web;
using System.Web.Script.Serialization;
using System.Windows;
using System.Windows.Forms;
using WindowsInput;
using WindowsInput.Native;
using zalnoto.Constants;
using Point = System.Drawing.Point;



namespace zalnoto
{
    public class Main : Form
    {
        // Define a localização do mouse ao clicar no formulário
        private Point downPoint;
        /// <summary>
        /// Thin accent bar that resetButtons moves beside the selected menu button; it stays null
        /// until ApplyModernStyle creates it.
        /// </summary>
        private Panel _activeIndicator;
        /// <summary>
        /// Button last passed to resetButtons; the hover handlers leave this one alone so its
        /// selected styling survives the mouse passing over it.
        /// </summary>
        private Button selectedMenuButton;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel sidebarPanel;
        private System.Windows.Forms.Panel logoPanel;
        private System.Windows.Forms.Panel menuPanel;
        private System.Windows.Forms.Panel panelBar;
        private System.Windows.Forms.Panel statusPanel;
        private System.Windows.Forms.PictureBox appLogo;
        public System.Windows.Forms.Panel contentPanel;
        public System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.PictureBox closeButton;
        public System.Windows.Forms.Button botbtnmenu;
        private System.Windows.Forms.PictureBox minimizeButton;
        private System.Windows.Forms.Button logbtnmenu;
        private System.Windows.Forms.Label appTitle;
        public System.Windows.Forms.Button browserbtnmenu;
        private System.Windows.Forms.Button settingsbtnmenu;
        private System.Windows.Forms.NotifyIcon notifyMain;
        private System.Windows.Forms.Label version;
        public System.Windows.Forms.Button senderbtnmenu;
        private System.Windows.Forms.ComboBox comboTradutor;
        private System.Windows.Forms.Panel controlButtons;

        /// <summary>
        /// Order matters: the controls must exist before ApplyModernStyle restyles them, and
        /// loadConfig sets the combo index, which raises SelectedIndexChanged and applies the
        /// translation.
        /// </summary>
        public Main()
        {
            this.InitializeComponent();
            this.ApplyModernStyle();
            this.loadConfig();
        }

        /// <summary>
        /// Runs after InitializeComponent, so the MTTheme colors and fonts here replace the ones
        /// set in the designer.
        /// </summary>
        private void ApplyModernStyle()
        {
            this.sidebarPanel.BackColor = MTTheme.Sidebar;
            this.logoPanel.BackColor    = MTTheme.Sidebar;
            this.menuPanel.BackColor    = MTTheme.Sidebar;

            this.panelBar.BackColor = MTTheme.TitleBar;
            this.appTitle.Font       = MTTheme.FontSubtitle;
            this.appTitle.ForeColor  = MTTheme.TextPrimary;

            this.comboTradutor.BackColor  = MTTheme.BgElevated;
            this.comboTradutor.ForeColor  = MTTheme.TextSecondary;
            this.comboTradutor.FlatStyle  = FlatStyle.Flat;
            this.comboTradutor.Font       = MTTheme.FontCaption;

            this.contentPanel.BackColor = MTTheme.BgBase;
            this.statusPanel.BackColor  = MTTheme.BgSurface;
            this.statusLabel.Font       = MTTheme.FontCaption;
            this.statusLabel.ForeColor  = MTTheme.TextMuted;
            this.version.Font           = MTTheme.FontCaption;
            this.version.ForeColor      = MTTheme.TextMuted;

            this.BackColor = MTTheme.BgBase;

            // Barra indicadora lateral
            _activeIndicator = new Panel { Width = 3, Height = 50, BackColor = MTTheme.Accent, Visible = false };
            // The bar sits at x 0 over the full-width buttons, so it is brought to the front or
            // the buttons would hide it.
            this.menuPanel.Controls.Add(_activeIndicator);
            _activeIndicator.BringToFront();

            foreach (var btn in new[] { senderbtnmenu, botbtnmenu, browserbtnmenu, logbtnmenu, settingsbtnmenu })
            {
                MTTheme.StyleSidebarButton(btn, false);
                btn.MouseEnter += MenuButton_MouseEnter;
                btn.MouseLeave += MenuButton_MouseLeave;
            }
        }

        public void loadConfig()
        {
            try
            {
                comboTradutor.Items.AddRange(new object[]{"Inglês", "Português", "Espanhol"});
                // Maps the stored code to the combo order: "en" to 0, "pt" to 1, and any other
                // value to 2 (Spanish).
                comboTradutor.SelectedIndex = ConstantsTranslate.language.Equals("pt") ? 1 : ConstantsTranslate.language.Equals("en") ? 0 : 2;
                version.Text = ConstantsConfig.versionproduct;
            }
            catch (Exception e7)
            {
                ConstantsCtr.ErrorMessage(nameClass, e7);
            }
        }

        

        /// <summary>
        /// Highlights the bots button and shows the bots frame; the other menu handlers below
        /// follow the same pattern for their own frames.
        /// </summary>
        private void botbtnmenu_Click
           (object sender, EventArgs e)
        {
            resetButtons(botbtnmenu);
            ConstantsViews.ShowVisibleFrame(ConstantsFrames.botsFrame);
        }

        private void browserbtnmenu_Click(object sender, EventArgs e)
        {
            resetButtons(browserbtnmenu);
            ConstantsViews.ShowVisibleFrame(ConstantsFrames.browsersFrame);
        }


        private void closeMain_Click(object sender, EventArgs e)
        {
            try
            {
                // The window only closes when the user confirms; any exception during shutdown is
                // reported under nameClass instead of propagating.
                if (ConstantsCtr.CustomMessageBoxConfirm("Aviso", "Deseja encerrar a aplicação?", MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    UtilsCreate.CloseSoftware();
                    ConstantsFrames.Encerrar();
                }
            }
            catch (Exception e7)
            {
                ConstantsCtr.ErrorMessage(nameClass, e7);
            }
        }

        /// <summary>
        /// Styles the given button as selected and all other menu buttons as normal, then centres
        /// the 50-pixel indicator on it. For botbtnmenu at Top 90 and Height 90, the indicator goes
        /// to y = 90 + (90 - 50) / 2 = 110.
        /// </summary>
        public void resetButtons(Button btn)
        {
            var allButtons = new[] { botbtnmenu, browserbtnmenu, logbtnmenu, settingsbtnmenu, senderbtnmenu};
            selectedMenuButton = btn;
            foreach (var b in allButtons)
                MTTheme.StyleSidebarButton(b, ReferenceEquals(b, btn));
            // Mover indicador para esse botão
            if (_activeIndicator != null)
            {
                _activeIndicator.Visible = true;
                _activeIndicator.Height  = 50;
                // Coordinates are relative to menuPanel, which contains both the buttons and the
                // indicator.
                _activeIndicator.Location = new Point(0, btn.Top + (btn.Height - 50) / 2);
            }
        }

        // Método para mover o formulário
        private void Main_MouseMove(object sender, MouseEventArgs e)
        {
            // Verifica se o ponto inicial foi capturado
            if (downPoint == Point.Empty)
            {
                // Point.Empty means no left button is held, so the move is ignored.
                return;
            }
            // Move o formulário para a nova posição
            this.Location = new Point(
                (this.Left + e.X) - downPoint.X,
                (this.Top + e.Y) - downPoint.Y
            );
        }

        // Método para finalizar o arraste da janela
        private void Main_MouseUp(object sender, MouseEventArgs e)
        {
            // Only releasing the left button ends a drag.
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }
            downPoint = Point.Empty; // Reseta o ponto inicial
        }

        // Método para capturar a posição do mouse ao clicar no formulário
        private void Main_MouseDown(object sender, MouseEventArgs e)
        {
            // e.X and e.Y are relative to the control that raised the event, so MouseMove gets
            // coordinates on the same basis and the offset stays consistent. Pressing at (100, 20)
            // and moving to (110, 25) shifts the window by 10 right and 5 down.
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }
            downPoint = new System.Drawing.Point(e.X, e.Y); // Captura o ponto onde o mouse foi clicado
        }

        /// <summary>
        /// InitializeComponent sets FormBorderStyle to None, so the title bar gets the same drag
        /// handlers as the form surface.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            if (this.FormBorderStyle == System.Windows.Forms.FormBorderStyle.None)
            {
                this.panelBar.MouseDown += new System.Windows.Forms.MouseEventHandler(Main_MouseDown);
                this.panelBar.MouseMove += new System.Windows.Forms.MouseEventHandler(Main_MouseMove);
                this.panelBar.MouseUp += new System.Windows.Forms.MouseEventHandler(Main_MouseUp);
            }
        }

        /// <summary>
        /// Tag passed to ConstantsCtr.ErrorMessage to identify where errors came from.
        /// </summary>
        private readonly string nameClass = "Main";



        private void diminuiMain_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void logbtnmenu_Click(object sender, EventArgs e)
        {
            resetButtons(logbtnmenu);
            ConstantsViews.ShowVisibleFrame(ConstantsFrames.logsFrame);
        }

        private void settingsbtnmenu_Click(object sender, EventArgs e)
        {
            resetButtons(settingsbtnmenu);
            ConstantsViews.ShowVisibleFrame(ConstantsFrames.settingsFrame);
        }

        public void showBalloonNotify(String title, String message, ToolTipIcon icon)
        {
            notifyMain.Visible = true;
            // Displays the tip for 20000 ms; the icon is made visible first because a hidden tray
            // icon shows no balloon.
            notifyMain.ShowBalloonTip(20000, title, message, icon);
        }

        private void comboTradutor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reverses the mapping used in loadConfig: 0 gives "en", 1 gives "pt", anything else
            // "es".
            ConstantsTranslate.language = comboTradutor.SelectedIndex == 0 ? "en" : (comboTradutor.SelectedIndex == 1 ? "pt" : "es");
            // Frames are checked for null because they may not have been created yet; those are
            // translated when they are built.
            if (ConstantsFrames.botsFrame != null)
            {
                ConstantsFrames.botsFrame.loadConfigs();
            }
            if (ConstantsFrames.settingsFrame != null)
            {
                ConstantsFrames.settingsFrame.loadTranslate();
            }
            if (ConstantsFrames.logsFrame != null)
            {
                ConstantsFrames.logsFrame.loadTranslate();
            }
            if (ConstantsFrames.senderFrame != null)
            {
                ConstantsFrames.senderFrame.loadConfigs();
            }
            loadTranslate();
        }

        /// <summary>
        /// Looks up each menu button's text by its control Name, so renaming a button also changes
        /// its translation key.
        /// </summary>
        public void loadTranslate()
        {
            browserbtnmenu.Text = ConstantsTranslate.Translate(browserbtnmenu.Name);
            botbtnmenu.Text = ConstantsTranslate.Translate(botbtnmenu.Name);
            logbtnmenu.Text = ConstantsTranslate.Translate(logbtnmenu.Name);
            settingsbtnmenu.Text = ConstantsTranslate.Translate(settingsbtnmenu.Name);
            senderbtnmenu.Text = ConstantsTranslate.Translate(senderbtnmenu.Name);
        }

        /// <summary>
        /// Only restyles the menu to mark the browser button; it does not call ShowVisibleFrame.
        /// </summary>
        public void setNavButton()
        {
            resetButtons(browserbtnmenu);
        }

        private void senderbtnmenu_Click(object sender, EventArgs e)
        {
            resetButtons(senderbtnmenu);
            ConstantsViews.ShowVisibleFrame(ConstantsFrames.senderFrame);
        }

        private void Main_Resize(object sender, EventArgs e)
        {
        }

        private void MenuButton_MouseEnter(object sender, EventArgs e)
        {
            // The selected button keeps its theme color; other buttons switch to the accent color
            // while hovered.
            if (sender is Button hoveredBtn && !ReferenceEquals(hoveredBtn, selectedMenuButton))
                hoveredBtn.ForeColor = MTTheme.Accent;
        }

        private void MenuButton_MouseLeave(object sender, EventArgs e)
        {
            if (sender is Button leftBtn && !ReferenceEquals(leftBtn, selectedMenuButton))
                leftBtn.ForeColor = MTTheme.TextSecondary;
        }

        /// <summary>
        /// Disposes the components container, which owns notifyMain, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Controls are added to the form in the order content, status, title bar,
        /// sidebar; WinForms docks the last-added control first, so the sidebar takes the full
        /// 704-pixel height on the left, the title and status bars span the remaining 1099-pixel
        /// width, and contentPanel fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.sidebarPanel = new System.Windows.Forms.Panel();
            this.menuPanel = new System.Windows.Forms.Panel();
            this.senderbtnmenu = new System.Windows.Forms.Button();
            this.botbtnmenu = new System.Windows.Forms.Button();
            this.browserbtnmenu = new System.Windows.Forms.Button();
            this.logbtnmenu = new System.Windows.Forms.Button();
            this.settingsbtnmenu = new System.Windows.Forms.Button();
            this.logoPanel = new System.Windows.Forms.Panel();
            this.appLogo = new System.Windows.Forms.PictureBox();
            this.version = new System.Windows.Forms.Label();
            this.panelBar = new System.Windows.Forms.Panel();
            this.appTitle = new System.Windows.Forms.Label();
            this.comboTradutor = new System.Windows.Forms.ComboBox();
            this.controlButtons = new System.Windows.Forms.Panel();
            this.minimizeButton = new System.Windows.Forms.PictureBox();
            this.closeButton = new System.Windows.Forms.PictureBox();
            this.statusPanel = new System.Windows.Forms.Panel();
            this.statusLabel = new System.Windows.Forms.Label();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.notifyMain = new System.Windows.Forms.NotifyIcon(this.components);
            this.sidebarPanel.SuspendLayout();
            this.menuPanel.SuspendLayout();
            this.logoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.appLogo)).BeginInit();
            this.panelBar.SuspendLayout();
            this.controlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            this.statusPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // sidebarPanel
            // 
            this.sidebarPanel.BackColor = System.Drawing.Color.FromArgb(35, 42, 60);
            this.sidebarPanel.Controls.Add(this.menuPanel);
            this.sidebarPanel.Controls.Add(this.logoPanel);
            this.sidebarPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.sidebarPanel.Location = new System.Drawing.Point(0, 0);
            this.sidebarPanel.Name = "sidebarPanel";
            this.sidebarPanel.Size = new System.Drawing.Size(90, 704);
            this.sidebarPanel.TabIndex = 0;
            // 
            // menuPanel
            // 
            this.menuPanel.Controls.Add(this.senderbtnmenu);
            this.menuPanel.Controls.Add(this.botbtnmenu);
            this.menuPanel.Controls.Add(this.browserbtnmenu);
            this.menuPanel.Controls.Add(this.logbtnmenu);
            this.menuPanel.Controls.Add(this.settingsbtnmenu);
            this.menuPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuPanel.Location = new System.Drawing.Point(0, 110);
            this.menuPanel.Name = "menuPanel";
            this.menuPanel.Size = new System.Drawing.Size(90, 594);
            this.menuPanel.TabIndex = 1;
            // 
            // senderbtnmenu
            // 
            this.senderbtnmenu.BackColor = System.Drawing.Color.Transparent;
            this.senderbtnmenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.senderbtnmenu.FlatAppearance.BorderSize = 0;
            this.senderbtnmenu.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(42, 49, 70);
            this.senderbtnmenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.senderbtnmenu.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.senderbtnmenu.ForeColor = System.Drawing.Color.White;
            this.senderbtnmenu.Image = multibotzap.Properties.Resources.senderzap1;
            this.senderbtnmenu.Location = new System.Drawing.Point(0, 0);
            this.senderbtnmenu.Margin = new System.Windows.Forms.Padding(0);
            this.senderbtnmenu.Name = "senderbtnmenu";
            this.senderbtnmenu.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.senderbtnmenu.Size = new System.Drawing.Size(90, 90);
            this.senderbtnmenu.TabIndex = 15;
            this.senderbtnmenu.Text = "Envios";
            this.senderbtnmenu.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.senderbtnmenu.UseVisualStyleBackColor = false;
            this.senderbtnmenu.Click += new System.EventHandler(this.senderbtnmenu_Click);
            // 
            // botbtnmenu
            // 
            this.botbtnmenu.BackColor = System.Drawing.Color.Transparent;
            this.botbtnmenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.botbtnmenu.FlatAppearance.BorderSize = 0;
            this.botbtnmenu.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(42, 49, 70);
            this.botbtnmenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.botbtnmenu.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.botbtnmenu.ForeColor = System.Drawing.Color.White;
            this.botbtnmenu.Image = multibotzap.Properties.Resources.botzap1;
            this.botbtnmenu.Location = new System.Drawing.Point(0, 90);
            this.botbtnmenu.Margin = new System.Windows.Forms.Padding(0);
            this.botbtnmenu.Name = "botbtnmenu";
            this.botbtnmenu.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.botbtnmenu.Size = new System.Drawing.Size(90, 90);
            this.botbtnmenu.TabIndex = 7;
            this.botbtnmenu.Text = "Robôs";
            this.botbtnmenu.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.botbtnmenu.UseVisualStyleBackColor = false;
            this.botbtnmenu.Click += new System.EventHandler(this.botbtnmenu_Click);
            // 
            // browserbtnmenu
            // 
            this.browserbtnmenu.BackColor = System.Drawing.Color.Transparent;
            this.browserbtnmenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.browserbtnmenu.FlatAppearance.BorderSize = 0;
            this.browserbtnmenu.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(42, 49, 70);
            this.browserbtnmenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.browserbtnmenu.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.browserbtnmenu.ForeColor = System.Drawing.Color.White;
            this.browserbtnmenu.Image = multibotzap.Properties.Resources.browserzap1;
            this.browserbtnmenu.Location = new System.Drawing.Point(0, 180);
            this.browserbtnmenu.Margin = new System.Windows.Forms.Padding(0);
            this.browserbtnmenu.Name = "browserbtnmenu";
            this.browserbtnmenu.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.browserbtnmenu.Size = new System.Drawing.Size(90, 90);
            this.browserbtnmenu.TabIndex = 6;
            this.browserbtnmenu.Text = "Navegador";
            this.browserbtnmenu.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.browserbtnmenu.UseVisualStyleBackColor = false;
            this.browserbtnmenu.Click += new System.EventHandler(this.browserbtnmenu_Click);
            // 
            // logbtnmenu
            // 
            this.logbtnmenu.BackColor = System.Drawing.Color.Transparent;
            this.logbtnmenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.logbtnmenu.FlatAppearance.BorderSize = 0;
            this.logbtnmenu.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(42, 49, 70);
            this.logbtnmenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.logbtnmenu.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.logbtnmenu.ForeColor = System.Drawing.Color.White;
            this.logbtnmenu.Image = multibotzap.Properties.Resources.logzap1;
            this.logbtnmenu.Location = new System.Drawing.Point(0, 270);
            this.logbtnmenu.Margin = new System.Windows.Forms.Padding(0);
            this.logbtnmenu.Name = "logbtnmenu";
            this.logbtnmenu.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.logbtnmenu.Size = new System.Drawing.Size(90, 90);
            this.logbtnmenu.TabIndex = 9;
            this.logbtnmenu.Text = "Logs";
            this.logbtnmenu.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.logbtnmenu.UseVisualStyleBackColor = false;
            this.logbtnmenu.Click += new System.EventHandler(this.logbtnmenu_Click);
            // 
            // settingsbtnmenu
            // 
            this.settingsbtnmenu.BackColor = System.Drawing.Color.Transparent;
            this.settingsbtnmenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.settingsbtnmenu.FlatAppearance.BorderSize = 0;
            this.settingsbtnmenu.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(42, 49, 70);
            this.settingsbtnmenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.settingsbtnmenu.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.settingsbtnmenu.ForeColor = System.Drawing.Color.White;
            this.settingsbtnmenu.Image = multibotzap.Properties.Resources.settingszap1;
            this.settingsbtnmenu.Location = new System.Drawing.Point(0, 360);
            this.settingsbtnmenu.Margin = new System.Windows.Forms.Padding(0);
            this.settingsbtnmenu.Name = "settingsbtnmenu";
            this.settingsbtnmenu.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.settingsbtnmenu.Size = new System.Drawing.Size(90, 90);
            this.settingsbtnmenu.TabIndex = 13;
            this.settingsbtnmenu.Text = "Config";
            this.settingsbtnmenu.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.settingsbtnmenu.UseVisualStyleBackColor = false;
            this.settingsbtnmenu.Click += new System.EventHandler(this.settingsbtnmenu_Click);
            // 
            // logoPanel
            // 
            this.logoPanel.Controls.Add(this.appLogo);
            this.logoPanel.Controls.Add(this.version);
            this.logoPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.logoPanel.Location = new System.Drawing.Point(0, 0);
            this.logoPanel.Name = "logoPanel";
            this.logoPanel.Size = new System.Drawing.Size(90, 110);
            this.logoPanel.TabIndex = 0;
            // 
            // appLogo
            // 
            this.appLogo.BackgroundImage = multibotzap.Properties.Resources.multibotzap_ico;
            this.appLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.appLogo.Location = new System.Drawing.Point(10, 15);
            this.appLogo.Name = "appLogo";
            this.appLogo.Size = new System.Drawing.Size(70, 70);
            this.appLogo.TabIndex = 8;
            this.appLogo.TabStop = false;
            // 
            // version
            // 
            this.version.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.version.ForeColor = System.Drawing.Color.Silver;
            this.version.Location = new System.Drawing.Point(0, 90);
            this.version.Name = "version";
            this.version.Size = new System.Drawing.Size(90, 15);
            this.version.TabIndex = 14;
            this.version.Text = "version";
            this.version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelBar
            // 
            this.panelBar.BackColor = System.Drawing.Color.FromArgb(28, 33, 48);
            this.panelBar.Controls.Add(this.appTitle);
            this.panelBar.Controls.Add(this.comboTradutor);
            this.panelBar.Controls.Add(this.controlButtons);
            this.panelBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBar.Location = new System.Drawing.Point(90, 0);
            this.panelBar.Name = "panelBar";
            this.panelBar.Size = new System.Drawing.Size(1099, 50);
            this.panelBar.TabIndex = 1;
            // 
            // appTitle
            // 
            this.appTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.appTitle.ForeColor = System.Drawing.Color.White;
            this.appTitle.Location = new System.Drawing.Point(15, 0);
            this.appTitle.Name = "appTitle";
            this.appTitle.Size = new System.Drawing.Size(150, 50);
            this.appTitle.TabIndex = 12;
            this.appTitle.Text = "MULTIBOTZAP";
            this.appTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboTradutor
            // 
            this.comboTradutor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.comboTradutor.BackColor = System.Drawing.Color.FromArgb(42, 49, 66);
            this.comboTradutor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTradutor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboTradutor.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.comboTradutor.ForeColor = System.Drawing.Color.White;
            this.comboTradutor.FormattingEnabled = true;
            this.comboTradutor.Location = new System.Drawing.Point(903, 15);
            this.comboTradutor.Name = "comboTradutor";
            this.comboTradutor.Size = new System.Drawing.Size(120, 23);
            this.comboTradutor.TabIndex = 13;
            this.comboTradutor.SelectedIndexChanged += new System.EventHandler(this.comboTradutor_SelectedIndexChanged);
            // 
            // controlButtons
            // 
            this.controlButtons.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.controlButtons.Controls.Add(this.minimizeButton);
            this.controlButtons.Controls.Add(this.closeButton);
            this.controlButtons.Location = new System.Drawing.Point(1029, 0);
            this.controlButtons.Name = "controlButtons";
            this.controlButtons.Size = new System.Drawing.Size(70, 50);
            this.controlButtons.TabIndex = 14;
            // 
            // minimizeButton
            // 
            this.minimizeButton.BackgroundImage = multibotzap.Properties.Resources.diminuizp;
            this.minimizeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.minimizeButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.minimizeButton.Location = new System.Drawing.Point(10, 15);
            this.minimizeButton.Name = "minimizeButton";
            this.minimizeButton.Size = new System.Drawing.Size(20, 20);
            this.minimizeButton.TabIndex = 1;
            this.minimizeButton.TabStop = false;
            this.minimizeButton.Click += new System.EventHandler(this.diminuiMain_Click);
            // 
            // closeButton
            // 
            this.closeButton.BackgroundImage = multibotzap.Properties.Resources.closezp;
            this.closeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.closeButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closeButton.Location = new System.Drawing.Point(40, 15);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(20, 20);
            this.closeButton.TabIndex = 0;
            this.closeButton.TabStop = false;
            this.closeButton.Click += new System.EventHandler(this.closeMain_Click);
            // 
            // statusPanel
            // 
            this.statusPanel.BackColor = System.Drawing.Color.FromArgb(48, 57, 82);
            this.statusPanel.Controls.Add(this.statusLabel);
            this.statusPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusPanel.Location = new System.Drawing.Point(90, 664);
            this.statusPanel.Name = "statusPanel";
            this.statusPanel.Size = new System.Drawing.Size(1099, 40);
            this.statusPanel.TabIndex = 2;
            // 
            // statusLabel
            // 
            this.statusLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.statusLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.statusLabel.ForeColor = System.Drawing.Color.White;
            this.statusLabel.Location = new System.Drawing.Point(903, 10);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(180, 20);
            this.statusLabel.TabIndex = 0;
            this.statusLabel.Text = "Controller";
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // contentPanel
            // 
            this.contentPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(90, 50);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(1099, 614);
            this.contentPanel.TabIndex = 3;
            // 
            // notifyMain
            // 
            this.notifyMain.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyMain.Text = "MultiBotzap";
            this.notifyMain.Visible = true;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(45, 54, 76);
            this.ClientSize = new System.Drawing.Size(1189, 704);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.statusPanel);
            this.Controls.Add(this.panelBar);
            this.Controls.Add(this.sidebarPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Multibotzap";
            this.Load += new System.EventHandler(this.Main_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Main_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Main_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Main_MouseUp);
            this.Resize += new System.EventHandler(this.Main_Resize);
            this.sidebarPanel.ResumeLayout(false);
            this.menuPanel.ResumeLayout(false);
            this.logoPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.appLogo)).EndInit();
            this.panelBar.ResumeLayout(false);
            this.controlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.minimizeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            this.statusPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
