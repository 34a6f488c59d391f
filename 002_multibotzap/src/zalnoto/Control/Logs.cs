/*
 * Shows the activity log. addLogs accepts a line from any thread, moves it to the control's
 * thread, appends a LogEntry, scrolls to it, updates the count label and raises the static
 * Registrado event. LimparTudo, which the clear button also calls, empties the list and resets the
 * count without raising anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using multibotzap.Constants;
using zalnoto.Constants;

namespace zalnoto.Control
{
    /// <summary>
    /// Tela de registros: uma linha (LogEntry) por ação do robô ou do envio, o botão de limpar e a
    /// quantidade de ações.
    /// </summary>
    public class Logs : UserControl
    {
        public enum LogType { Info, Success, Warning, Error }

        /// <summary>
        /// Recebe cada registro com o texto e o nome do tipo ("Info", "Success", "Warning", "Error").
        /// </summary>
        public static event Action<string, string> Registrado;

        public string nameClass = "Logs";

        public Logs()
        {
            InitializeComponent();
            // Created now, on the screen's thread, so lines from workers are handed to it even
            // before the screen is first shown. Main has no window yet, so under Mono this one
            // stays outside it: it is made again, inside Main, each time the screen is shown.
            CreateHandle();
            VisibleChanged += (s, e) => { if (Visible) RecreateHandle(); };
            loadTranslate();
        }

        /// <summary>
        /// Pode ser chamado de qualquer thread: fora da thread da tela, a linha é passada para ela.
        /// </summary>
        public void addLogs(string message, LogType type = LogType.Info)
        {
            if (InvokeRequired)
            {
                // BeginInvoke relies on the handle the constructor created and returns at once, so
                // a worker never waits on the screen thread.
                BeginInvoke((MethodInvoker)(() => addLogs(message, type)));
                return;
            }
            try
            {
                listLogs.Items.Add(new LogEntry(message, type));
                // Setting TopIndex to the last index scrolls the newest line into view; with 40
                // lines that is index 39.
                listLogs.TopIndex = listLogs.Items.Count - 1;
                valueActionsLbl.Text = listLogs.Items.Count.ToString();
                // Raised after the list and the count have changed, on the screen thread. An
                // exception in a handler is caught below and logged, not rethrown.
                Registrado?.Invoke(message, type.ToString());
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        public void LimparTudo()
        {
            listLogs.Items.Clear();
            valueActionsLbl.Text = "0";
        }

        public void loadTranslate()
        {
            // The controls' Name values serve as translation keys, so renaming a control in the
            // designer changes which text is looked up.
            btnClearLogs.Text = ConstantsTranslate.Translate(btnClearLogs.Name);
            quantActionsLbl.Text = ConstantsTranslate.Translate(quantActionsLbl.Name);
        }

        private void btnClearLogs_Click(object sender, EventArgs e)
        {
            LimparTudo();
        }

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Button btnClearLogs;
        private System.Windows.Forms.Label quantActionsLbl;
        private System.Windows.Forms.Label valueActionsLbl;
        private System.Windows.Forms.ListBox listLogs;

        private void InitializeComponent()
        {
            this.panelTop = new System.Windows.Forms.Panel();
            this.btnClearLogs = new System.Windows.Forms.Button();
            this.quantActionsLbl = new System.Windows.Forms.Label();
            this.valueActionsLbl = new System.Windows.Forms.Label();
            this.listLogs = new System.Windows.Forms.ListBox();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.valueActionsLbl);
            this.panelTop.Controls.Add(this.quantActionsLbl);
            this.panelTop.Controls.Add(this.btnClearLogs);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1099, 48);
            // 
            // btnClearLogs
            // 
            this.btnClearLogs.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.btnClearLogs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearLogs.FlatAppearance.BorderSize = 0;
            this.btnClearLogs.ForeColor = System.Drawing.Color.White;
            this.btnClearLogs.Location = new System.Drawing.Point(12, 9);
            this.btnClearLogs.Name = "btnClearLogs";
            this.btnClearLogs.Size = new System.Drawing.Size(140, 30);
            this.btnClearLogs.Text = "Limpar Logs";
            this.btnClearLogs.UseVisualStyleBackColor = false;
            this.btnClearLogs.Click += new System.EventHandler(this.btnClearLogs_Click);
            // 
            // quantActionsLbl
            // 
            this.quantActionsLbl.AutoSize = true;
            this.quantActionsLbl.ForeColor = System.Drawing.Color.White;
            this.quantActionsLbl.Location = new System.Drawing.Point(170, 16);
            this.quantActionsLbl.Name = "quantActionsLbl";
            this.quantActionsLbl.Text = "Quantidade de ações:";
            // 
            // valueActionsLbl
            // 
            this.valueActionsLbl.AutoSize = true;
            this.valueActionsLbl.ForeColor = System.Drawing.Color.White;
            this.valueActionsLbl.Location = new System.Drawing.Point(320, 16);
            this.valueActionsLbl.Name = "valueActionsLbl";
            this.valueActionsLbl.Text = "0";
            // 
            // listLogs
            // 
            this.listLogs.BackColor = System.Drawing.Color.FromArgb(18, 22, 32);
            this.listLogs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listLogs.ForeColor = System.Drawing.Color.White;
            this.listLogs.HorizontalScrollbar = true;
            this.listLogs.IntegralHeight = false;
            this.listLogs.Name = "listLogs";
            // 
            // Logs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(64, 74, 101);
            this.Controls.Add(this.listLogs);
            this.Controls.Add(this.panelTop);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Logs";
            this.Size = new System.Drawing.Size(1099, 614);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
