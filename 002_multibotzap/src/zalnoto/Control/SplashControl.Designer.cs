using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using LicenseValidate;
using LicenseValidate.Model;
using multibotzap.Properties;
using System.Threading.Tasks;
using System.Diagnostics;

namespace zalnoto.Control
{
    public class SplashControl : UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel mainPanel;
        private Panel panelContent;
        private Panel panelLogoContainer;
        private PictureBox pictureBoxLogo;
        private Panel panelLogoGlow;
        private Label labelTitle;
        private Label labelSubtitle;
        private Label labelLoadingText;
        private Label labelPercentage;
        private Label labelVersion;
        private Panel panelProgressContainer;
        private Panel panelProgressBg;
        private Panel panelProgressBar;
        private Panel panelProgressGlow;
        private Panel panelTopLine;
        private Panel panelBottomLine;
        private System.Windows.Forms.Timer timerSplash;
        private System.Windows.Forms.Timer animationTimer;
        public bool timerFinish;

        #region Propriedades
        /// <summary>
        /// Timer para controlar o splash
        /// </summary>
        public int timer = 10;
        public string nameClass = "SplashControl";
        #endregion

        private int animationStep = 0;
        private float logoRotation = 0;

        /// <summary>
        /// Construtor do SplashClass
        /// </summary>
        public SplashControl()
        {
            InitializeComponent();

            // Ativar double buffering no container principal
            this.SetStyle(ControlStyles.UserPaint |
                         ControlStyles.ResizeRedraw |
                         ControlStyles.AllPaintingInWmPaint |
                         ControlStyles.DoubleBuffer, true);

            closeBackgroundSoftware();
            InitializeAnimations();
            timerSplash.Enabled = true;
            timerSplash.Start();
            animationTimer.Start();
        }

        private void InitializeAnimations()
        {
            // Animação inicial do logo e textos
            pictureBoxLogo.Visible = false;
            FadeIn(pictureBoxLogo, 50);

            labelTitle.Visible = false;
            System.Windows.Forms.Timer delayTimer = new System.Windows.Forms.Timer();
            delayTimer.Interval = 300;
            delayTimer.Tick += (s, e) =>
            {
                FadeIn(labelTitle, 30);
                delayTimer.Stop();
                delayTimer.Dispose();
            };
            delayTimer.Start();

            labelSubtitle.Visible = false;
            System.Windows.Forms.Timer subtitleTimer = new System.Windows.Forms.Timer();
            subtitleTimer.Interval = 600;
            subtitleTimer.Tick += (s, e) =>
            {
                FadeIn(labelSubtitle, 30);
                subtitleTimer.Stop();
                subtitleTimer.Dispose();
            };
            subtitleTimer.Start();
        }

        private void FadeIn(System.Windows.Forms.Control control, int duration)
        {
            control.Visible = true;
            int steps = duration / 10;
            float increment = 1f / steps;
            float opacity = 0;

            System.Windows.Forms.Timer fadeTimer = new System.Windows.Forms.Timer();
            fadeTimer.Interval = 10;
            fadeTimer.Tick += (s, e) =>
            {
                opacity += increment;
                if (opacity >= 1)
                {
                    opacity = 1;
                    fadeTimer.Stop();
                    fadeTimer.Dispose();
                }
                control.Refresh();
            };
            fadeTimer.Start();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Desenhar efeitos de partículas animadas
            DrawAnimatedParticles(g);
        }

        private void DrawAnimatedParticles(Graphics g)
        {
            Random rnd = new Random(42); // Seed fixo para consistência
            int particles = 20;

            for (int i = 0; i < particles; i++)
            {
                float x = (float)(rnd.NextDouble() * this.Width);
                float y = (float)(rnd.NextDouble() * this.Height);
                float size = (float)(rnd.NextDouble() * 3 + 1);

                // Movimento suave dos pontos
                x += (float)Math.Sin(animationStep * 0.02 + i) * 20;
                y += (float)Math.Cos(animationStep * 0.02 + i) * 10;

                using (Brush particleBrush = new SolidBrush(Color.FromArgb(30, 255, 102, 0)))
                {
                    g.FillEllipse(particleBrush, x % this.Width, y % this.Height, size, size);
                }
            }
        }

        public void loadverifyLicense()
        {
            try
            {
                loadMain();

                string processorId = LicenseUtils.GetUniqueMachineIdentifier();

                //Licenciamento
                ModelLicenseCheck modelLicense = new ModelLicenseCheck
                {
                    usuario = "",
                    product_code = "multibotzap",
                    hmac = processorId,
                    autentication = LicenseValidator.getValueLic(new ModelLicenseCheck
                    {
                        product_code = "multibotzap"
                    })
                };

                var resultado = Task.Run(() => LicenseValidator.CheckAsync(modelLicense)).GetAwaiter().GetResult();
                if (resultado.ContainsKey(true))
                {
                    try
                    {
                        Constants.ConstantsBrowser.documentlicencing = Task.Run(() => LicenseValidator.DownloadLicenseFileAsync(modelLicense)).GetAwaiter().GetResult();
                    }
                    catch (Exception ex)
                    {
                        Constants.ConstantsCtr.ErrorMessage(nameClass, ex);
                    }

                    if (!string.IsNullOrEmpty(LicenseValidator.LastProductVersion))
                    {
                        Constants.ConstantsConfig.versionproduct = LicenseValidator.LastProductVersion;
                    }
                    
                    Constants.ConstantsFrames.splash.Hide();
                    Constants.ConstantsFrames.AbrirMain();
                }
                else
                {
                    if (Constants.ConstantsFrames.PedirLicenca != null)
                    {
                        Constants.ConstantsFrames.PedirLicenca();
                    }
                    else
                    {
                        Constants.ConstantsCtr.CustomMessageBox("Aviso!", resultado[false], System.Windows.MessageBoxImage.Hand);
                        Constants.ConstantsViews.ShowVisibleFrameSplash(Constants.ConstantsFrames.licenseControl, Constants.ConstantsFrames.splash);

                    }
                }
            }
            catch (Exception ex)
            {
                Constants.ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        /// <summary>
        /// Carregar todos o componentes
        /// </summary>
        public void loadFrames()
        {
            Constants.ConstantsFrames.main = new Main();

            Constants.ConstantsFrames.browsersFrame = new Browsers();
            Constants.ConstantsFrames.browsersFrame.Show();

            Constants.ConstantsFrames.senderFrame = new multibotzap.Control.menu.Sender();

            Constants.ConstantsFrames.botsFrame = new Bots();

            Constants.ConstantsFrames.logsFrame = new Logs();

            Constants.ConstantsFrames.settingsFrame = new zalnoto.Control.menu.Settings();

            Constants.ConstantsViews.RenderView();
            Constants.ConstantsViews.ShowVisibleFrame(Constants.ConstantsFrames.botsFrame);
            Constants.ConstantsFrames.main.resetButtons(Constants.ConstantsFrames.main.botbtnmenu);
        }

        /// <summary>
        /// Fecha todos os processos rodando em background pelo o software.
        /// </summary>
        private void closeBackgroundSoftware()
        {
            try
            {
                Process process = new Process();
                ProcessStartInfo startInFo = new ProcessStartInfo();

                //Oculta a tela do CMD
                startInFo.WindowStyle = ProcessWindowStyle.Hidden;
                startInFo.FileName = "cmd.exe";
                startInFo.Arguments = "/C taskkill /F /IM CefSharp.BrowserSubprocess.exe";
                process.StartInfo = startInFo;

                //Inicia o processo
                process.Start();
            }
            catch (Exception ex)
            {
                Constants.ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        public void loadMain()
        {
            loadFrames();

            Constants.ConstantsFrames.main.Visible = false;
            Constants.ConstantsFrames.main.Hide();
        }



        private void timerSplash_Tick(object sender, EventArgs e)
        {
            // Atualizar progresso
            int targetWidth = panelProgressBg.Width * (10 - timer) / 10;
            int currentWidth = panelProgressBar.Width;
            int step = (targetWidth - currentWidth);

            // Animação suave
            if (Math.Abs(step) > 5)
            {
                panelProgressBar.Width += step / 3;
            }
            else
            {
                panelProgressBar.Width = targetWidth;
            }

            // Atualizar textos dinâmicos
            UpdateLoadingText();

            // Atualizar porcentagem
            int percentage = (10 - timer) * 100 / 10;
            labelPercentage.Text = $"{percentage}%";

            // Verificar licença
            if (timer == 1 && !timerFinish)
            {
                timerFinish = true;
                loadverifyLicense();
            }

            if (timer == 0)
            {
                timerSplash.Enabled = false;
                timerSplash.Stop();
                animationTimer.Stop();
            }

            timer--;
        }

        private void UpdateLoadingText()
        {
            string[] loadingTexts = new string[]
            {
                "Iniciando sistema...",
                "Verificando componentes...",
                "Carregando módulos...",
                "Preparando interface...",
                "Conectando serviços...",
                "Validando licença...",
                "Configurando ambiente...",
                "Otimizando recursos...",
                "Finalizando inicialização...",
                "Quase pronto..."
            };

            int index = 10 - timer;
            if (index >= 0 && index < loadingTexts.Length)
            {
                labelLoadingText.Text = loadingTexts[index];
            }
        }

        private void animationTimer_Tick(object sender, EventArgs e)
        {
            animationStep++;
            logoRotation += 0.5f;

            // Invalidar para redesenhar efeitos
            if (animationStep % 2 == 0)
            {
                this.Invalidate();
            }

            // Efeito de pulsação no logo
            double pulse = 1 + Math.Sin(animationStep * 0.05) * 0.02;
            int newSize = (int)(155 * pulse);
            int centerOffset = (155 - newSize) / 2;

            if (pictureBoxLogo != null && !pictureBoxLogo.IsDisposed)
            {
                pictureBoxLogo.Size = new Size(newSize, (int)(87 * pulse));
                pictureBoxLogo.Location = new Point(23 + centerOffset, 19 + centerOffset / 2);
            }
        }

        private void panelLogoGlow_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Criar gradiente radial para o glow
            Rectangle glowRect = panelLogoGlow.ClientRectangle;
            glowRect.Inflate(-20, -20);

            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(glowRect);

                using (PathGradientBrush brush = new PathGradientBrush(path))
                {
                    brush.CenterColor = Color.FromArgb(30, 255, 102, 0);
                    brush.SurroundColors = new Color[] { Color.Transparent };

                    e.Graphics.FillEllipse(brush, glowRect);
                }
            }
        }

        private void panelProgressBg_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Desenhar borda arredondada personalizada
            Rectangle rect = panelProgressBg.ClientRectangle;
            using (GraphicsPath path = new GraphicsPath())
            {
                int cornerRadius = 4;
                path.AddArc(rect.X, rect.Y, cornerRadius, cornerRadius, 180, 90);
                path.AddArc(rect.Right - cornerRadius, rect.Y, cornerRadius, cornerRadius, 270, 90);
                path.AddArc(rect.Right - cornerRadius, rect.Bottom - cornerRadius, cornerRadius, cornerRadius, 0, 90);
                path.AddArc(rect.X, rect.Bottom - cornerRadius, cornerRadius, cornerRadius, 90, 90);
                path.CloseFigure();

                // Preencher com cor de fundo
                e.Graphics.FillPath(new SolidBrush(Color.FromArgb(30, 30, 35)), path);
            }
        }

        private void panelProgressGlow_Paint(object sender, PaintEventArgs e)
        {
            if (panelProgressBar.Width > 0)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                // Desenhar efeito de brilho sob a barra
                Rectangle glowRect = new Rectangle(0, -2, panelProgressBar.Width, 12);
                using (LinearGradientBrush brush = new LinearGradientBrush(glowRect,
                    Color.FromArgb(100, 255, 102, 0), Color.FromArgb(0, 255, 102, 0),
                    LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(brush, glowRect);
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelTopLine = new System.Windows.Forms.Panel();
            this.panelBottomLine = new System.Windows.Forms.Panel();
            this.panelLogoContainer = new System.Windows.Forms.Panel();
            this.panelLogoGlow = new System.Windows.Forms.Panel();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelSubtitle = new System.Windows.Forms.Label();
            this.panelProgressContainer = new System.Windows.Forms.Panel();
            this.panelProgressBg = new System.Windows.Forms.Panel();
            this.panelProgressBar = new System.Windows.Forms.Panel();
            this.panelProgressGlow = new System.Windows.Forms.Panel();
            this.labelLoadingText = new System.Windows.Forms.Label();
            this.labelPercentage = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.timerSplash = new System.Windows.Forms.Timer(this.components);
            this.animationTimer = new System.Windows.Forms.Timer(this.components);
            this.mainPanel.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.panelLogoContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.panelProgressContainer.SuspendLayout();
            this.panelProgressBg.SuspendLayout();
            this.panelProgressBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.FromArgb(18, 18, 20);
            this.mainPanel.Controls.Add(this.panelContent);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(582, 335);
            this.mainPanel.TabIndex = 0;
            // 
            // panelContent
            // 
            this.panelContent.BackColor = System.Drawing.Color.Transparent;
            this.panelContent.Controls.Add(this.panelTopLine);
            this.panelContent.Controls.Add(this.panelBottomLine);
            this.panelContent.Controls.Add(this.panelLogoContainer);
            this.panelContent.Controls.Add(this.labelTitle);
            this.panelContent.Controls.Add(this.labelSubtitle);
            this.panelContent.Controls.Add(this.panelProgressContainer);
            this.panelContent.Controls.Add(this.labelLoadingText);
            this.panelContent.Controls.Add(this.labelPercentage);
            this.panelContent.Controls.Add(this.labelVersion);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(582, 335);
            this.panelContent.TabIndex = 2;
            // 
            // panelTopLine
            // 
            this.panelTopLine.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.panelTopLine.Location = new System.Drawing.Point(0, 0);
            this.panelTopLine.Name = "panelTopLine";
            this.panelTopLine.Size = new System.Drawing.Size(582, 2);
            this.panelTopLine.TabIndex = 10;
            // 
            // panelBottomLine
            // 
            this.panelBottomLine.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.panelBottomLine.Location = new System.Drawing.Point(0, 333);
            this.panelBottomLine.Name = "panelBottomLine";
            this.panelBottomLine.Size = new System.Drawing.Size(582, 2);
            this.panelBottomLine.TabIndex = 11;
            // 
            // panelLogoContainer
            // 
            this.panelLogoContainer.BackColor = System.Drawing.Color.Transparent;
            this.panelLogoContainer.Controls.Add(this.panelLogoGlow);
            this.panelLogoContainer.Controls.Add(this.pictureBoxLogo);
            this.panelLogoContainer.Location = new System.Drawing.Point(191, 50);
            this.panelLogoContainer.Name = "panelLogoContainer";
            this.panelLogoContainer.Size = new System.Drawing.Size(200, 120);
            this.panelLogoContainer.TabIndex = 3;
            // 
            // panelLogoGlow
            // 
            this.panelLogoGlow.BackColor = System.Drawing.Color.Transparent;
            this.panelLogoGlow.BackgroundImage = Resources.multibotzap_ico;
            this.panelLogoGlow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelLogoGlow.Location = new System.Drawing.Point(15, 15);
            this.panelLogoGlow.Name = "panelLogoGlow";
            this.panelLogoGlow.Size = new System.Drawing.Size(170, 90);
            this.panelLogoGlow.TabIndex = 4;
            this.panelLogoGlow.Paint += new PaintEventHandler(this.panelLogoGlow_Paint);
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxLogo.BackgroundImage = Resources.multibotzap_ico;
            this.pictureBoxLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxLogo.Location = new System.Drawing.Point(23, 19);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(155, 87);
            this.pictureBoxLogo.TabIndex = 3;
            this.pictureBoxLogo.TabStop = false;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Segoe UI", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(183, 170);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(226, 41);
            this.labelTitle.TabIndex = 4;
            this.labelTitle.Text = "MULTIBOTZAP";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSubtitle
            // 
            this.labelSubtitle.AutoSize = true;
            this.labelSubtitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSubtitle.ForeColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.labelSubtitle.Location = new System.Drawing.Point(205, 211);
            this.labelSubtitle.Name = "labelSubtitle";
            this.labelSubtitle.Size = new System.Drawing.Size(170, 15);
            this.labelSubtitle.TabIndex = 5;
            this.labelSubtitle.Text = "Sistema Profissional WhatsApp";
            this.labelSubtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelProgressContainer
            // 
            this.panelProgressContainer.BackColor = System.Drawing.Color.Transparent;
            this.panelProgressContainer.Controls.Add(this.panelProgressBg);
            this.panelProgressContainer.Location = new System.Drawing.Point(91, 250);
            this.panelProgressContainer.Name = "panelProgressContainer";
            this.panelProgressContainer.Size = new System.Drawing.Size(400, 8);
            this.panelProgressContainer.TabIndex = 6;
            // 
            // panelProgressBg
            // 
            this.panelProgressBg.BackColor = System.Drawing.Color.FromArgb(30, 30, 35);
            this.panelProgressBg.Controls.Add(this.panelProgressBar);
            this.panelProgressBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelProgressBg.Location = new System.Drawing.Point(0, 0);
            this.panelProgressBg.Name = "panelProgressBg";
            this.panelProgressBg.Size = new System.Drawing.Size(400, 8);
            this.panelProgressBg.TabIndex = 0;
            this.panelProgressBg.Paint += new PaintEventHandler(this.panelProgressBg_Paint);
            // 
            // panelProgressBar
            // 
            this.panelProgressBar.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.panelProgressBar.Controls.Add(this.panelProgressGlow);
            this.panelProgressBar.Location = new System.Drawing.Point(0, 0);
            this.panelProgressBar.Name = "panelProgressBar";
            this.panelProgressBar.Size = new System.Drawing.Size(0, 8);
            this.panelProgressBar.TabIndex = 1;
            // 
            // panelProgressGlow
            // 
            this.panelProgressGlow.BackColor = System.Drawing.Color.Transparent;
            this.panelProgressGlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelProgressGlow.Location = new System.Drawing.Point(0, 0);
            this.panelProgressGlow.Name = "panelProgressGlow";
            this.panelProgressGlow.Size = new System.Drawing.Size(0, 8);
            this.panelProgressGlow.TabIndex = 2;
            this.panelProgressGlow.Paint += new PaintEventHandler(this.panelProgressGlow_Paint);
            // 
            // labelLoadingText
            // 
            this.labelLoadingText.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLoadingText.ForeColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.labelLoadingText.Location = new System.Drawing.Point(191, 265);
            this.labelLoadingText.Name = "labelLoadingText";
            this.labelLoadingText.Size = new System.Drawing.Size(200, 15);
            this.labelLoadingText.TabIndex = 7;
            this.labelLoadingText.Text = "Iniciando sistema...";
            this.labelLoadingText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPercentage
            // 
            this.labelPercentage.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPercentage.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.labelPercentage.Location = new System.Drawing.Point(491, 250);
            this.labelPercentage.Name = "labelPercentage";
            this.labelPercentage.Size = new System.Drawing.Size(40, 15);
            this.labelPercentage.TabIndex = 8;
            this.labelPercentage.Text = "0%";
            this.labelPercentage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Font = new System.Drawing.Font("Segoe UI", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVersion.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.labelVersion.Location = new System.Drawing.Point(259, 310);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(55, 12);
            this.labelVersion.TabIndex = 9;
            this.labelVersion.Text = "";
            this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timerSplash
            // 
            this.timerSplash.Tick += new System.EventHandler(this.timerSplash_Tick);
            // 
            // animationTimer
            // 
            this.animationTimer.Interval = 50;
            this.animationTimer.Tick += new System.EventHandler(this.animationTimer_Tick);
            // 
            // SplashControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(18, 18, 20);
            this.Controls.Add(this.mainPanel);
            this.DoubleBuffered = true;
            this.Name = "SplashControl";
            this.Size = new System.Drawing.Size(582, 335);
            this.mainPanel.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            this.panelLogoContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.panelProgressContainer.ResumeLayout(false);
            this.panelProgressBg.ResumeLayout(false);
            this.panelProgressBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
