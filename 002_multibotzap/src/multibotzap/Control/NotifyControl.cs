/*
 * Imports usernames from a CSV or TXT file into a three-column grid and steps through the rows on
 * a WinForms timer, raising each row's progress cell in steps of 10 and mirroring it on the
 * progress bar. The start button's translated caption acts as the run state:
 * SendMessageProgressAsync reads it to decide between start, resume and stop, while the pause
 * button and the scheduled wait share the programation_mode string. The selected tab picks the
 * mode: Automatico works through row indices queued by the RowsAdded handler, Normal walks rows in
 * order, and Programado first waits for the chosen date and time. Before a timer is created, the
 * browser found at load is polled until it reports a connection.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using multibotzap.Constants;
using multibotzap.Control.notify;
using multibotzap.Grafics;
using multibotzap.Properties;
using zalnoto.Constants;

namespace multibotzap.Control
{
    public partial class NotifyControl : UserControl
    {
        /// <summary>
        /// Holds the string passed to the constructor; getChromeInstagram matches browsers against
        /// the int Id property, not this field.
        /// </summary>
        public string id = string.Empty;
        /// <summary>
        /// Row indices queued by dataGridNotifyReceiver_RowsAdded while the Automatico tab is
        /// selected; btnRmSelectedNotify_Click renumbers them so they keep pointing at the same
        /// rows.
        /// </summary>
        public List<int> notify_news = new List<int>();
        private Timer timer, timerNotifyVerify;
        /// <summary>
        /// progress runs 0..100 in steps of 10 and is shared by whichever row is current;
        /// delayInSeconds actually holds the per-tick interval in milliseconds; rowIndex is the row
        /// TimerTick is working on.
        /// </summary>
        private int progress = 0, delayInSeconds, rowIndex = 0;
        public string nameClass = "NotifyControl";
        /// <summary>
        /// Takes "send", "stop" or "pause"; the wait loops in verifyTimerProgrammation read it to
        /// end or hold the scheduled wait.
        /// </summary>
        public string programation_mode = "send";
        /// <summary>
        /// Stays null when no matching browser exists at load, in which case actionOptionsSender
        /// skips the connection wait.
        /// </summary>
        private BrowserControlIG browser = null;
        //variable global to translate in language
        public string variable_stop = "variable_stop";
        /// <summary>
        /// SendMessageProgressAsync compares the button caption with the translated text of these
        /// keys, so changing a key or its translation changes which branch a click takes.
        /// </summary>
        public string variable_send = "variable_send";
        public string variable_next = "variable_next";
        public NotifyControl(string id)
        {
            InitializeComponent();
            this.id = id;
        }

        private int _id;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The getter returns a new list of the panel's UserControl children; the setter only
        /// appends, so existing items are kept.
        /// </summary>
        public List<UserControl> FlowMessages
        {
            get { return this.flowMessages.Controls.OfType<UserControl>().ToList(); }
            set
            {
                foreach (var control in value)
                {
                    this.flowMessages.Controls.Add(control);
                }
            }
        }

        public void removeFlow(UserControl message)
        {
            try
            {
                this.flowMessages.Controls.Remove(message);
            }
            catch (Exception nEx)
            {
                ConstantsCtr.ErrorMessage(nameClass, nEx);
            }
        }

        /// <summary>
        /// The new item receives this control, and scrolling brings the newly appended item into
        /// view.
        /// </summary>
        private void btnaddmessage_Click(object sender, EventArgs e)
        {
            NotifyMessageitem control = new NotifyMessageitem(this);
            this.flowMessages.Controls.Add(control);
            this.flowMessages.ScrollControlIntoView(control);
        }

        private void btnSendMessage_Click(object sender, EventArgs e)
        {
            SendMessageProgressAsync();
        }

        /// <summary>
        /// Called with true on resume (caption becomes the stop text) and with false after pausing
        /// (caption becomes the next text, so the next click resumes).
        /// </summary>
        public void resetpause(Boolean reset)
        {
            btnPauseMessage.Visible = reset;
            btnSendMessage.Text = reset ? ConstantsTranslate.Translate(this.variable_stop) : ConstantsTranslate.Translate(this.variable_next);
            btnSendMessage.Image =  reset ? Resources.stopzp1 : Resources.playsp;
        }

        /// <summary>
        /// With false the grid and message list are locked and the pause button is shown for a run;
        /// with true the idle state with the send caption returns.
        /// </summary>
        public void ModeSender(Boolean mode)
        {
            dataGridNotifyReceiver.Enabled = mode;
            flowMessages.Enabled = mode;
            btnSendMessage.Text = !mode ? ConstantsTranslate.Translate(this.variable_stop) : ConstantsTranslate.Translate(this.variable_send);
            btnSendMessage.Image =  !mode ? Resources.stopzp1 : Resources.playsp;
            btnPauseMessage.Visible = !mode;
        }

        /// <summary>
        /// The branch depends on the caption: the send text starts a run, the next text restarts
        /// the paused timer, and any other caption (the stop text) disables the timer and resets.
        /// </summary>
        public async Task SendMessageProgressAsync()
        {
            if (btnSendMessage.Text == ConstantsTranslate.Translate(this.variable_send))
            {
                programation_mode = "send";
                ModeSender(false);
                await ActionChecksAsync("enviar");
            }
            else
            {
                if (btnSendMessage.Text == ConstantsTranslate.Translate(this.variable_next))
                {
                    if (timer != null && !timer.Enabled) timer.Start();
                    programation_mode = "send";
                    resetpause(true);
                }
                else
                {
                    if (timer != null) timer.Enabled = false;
                    programation_mode = "stop";
                    ResetMessageAsync();
                }

            }
        }

        /// <summary>
        /// Zeroing progress and rowIndex makes the next run start again from the first row at 0%.
        /// </summary>
        public void ResetMessageAsync()
        {
            ModeSender(true);
            progress = 0;
            rowIndex = 0;
            this.Invalidate();
        }

        /// <summary>
        /// Only the three named tabs map to a mode; any other tab name starts nothing.
        /// </summary>
        private async Task ActionChecksAsync(string servico)
        {
            var selectedTab = tabControlSender.SelectedTab;
            switch (selectedTab.Name)
            {
                    case "tabAutoNotify":
                        await actionOptionsSender(browser, "AUTOMATION"); break;
                    case "tabProgramNotify":
                        await actionOptionsSender(browser, "PROGRAMATION"); break;
                    case "tabNormalNotify":
                        await actionOptionsSender(browser, "NORMAL"); break;
            }
        }

        /// <summary>
        /// When a browser is present, the method polls every 500 ms until both connection flags are
        /// true, so it can wait indefinitely. Each call builds a new Timer whose handler is chosen
        /// by getTimer.
        /// </summary>
        public async Task actionOptionsSender(BrowserControlIG browser, string type)
        {
            if (browser != null) while (!browser.wpconnection || !browser.stateconnection) await Task.Delay(500);
            int delay = numericDelay.Value;
            rowIndex = 0;
            // The trackbar value is seconds per row, split over ten steps: for example 6 gives
            // 6*1000/10 = 600 ms per tick, and the 1–40 range gives 100–4000 ms.
            delayInSeconds = delay * 1000 / 10;
            int totalRows = dataGridNotifyReceiver.Rows.Count;
            if (!type.Equals("AUTOMATION"))
            {
                if (totalRows == 0)
                {
                    if (timer != null) timer.Enabled = false;
                    ResetMessageAsync();
                    ConstantsCtr.Caixa("Não há notificações para enviar!", "Mensagem", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (type.Equals("PROGRAMATION")) await verifyTimerProgrammation();
                // A stop pressed during the scheduled wait ends here: the mode returns to "send"
                // and no timer is created.
                if (programation_mode == "stop")
                {
                    programation_mode = "send";
                    return;
                }
            }
            timer = new Timer();
            timer.Interval = delayInSeconds;
            timer.Tick += getTimer(type);
            timer.Enabled = true;
        }

        /// <summary>
        /// Builds the target from the date part of one picker and the time of the other, then polls
        /// once a second. For example, date 10 and time 14:30:00 wait until 14:30:00 on that day
        /// unless stopped, then wait further while paused.
        /// </summary>
        private async Task verifyTimerProgrammation()
        {
            dateTimeHour.Format = DateTimePickerFormat.Time;
            DateTime dtData = dateTimeDate.Value.Date;
            DateTime dtHora = dateTimeHour.Value;
            DateTime dataHoraSelecionada = new DateTime(dtData.Year, dtData.Month, dtData.Day, dtHora.Hour, dtHora.Minute, dtHora.Second);
            while (DateTime.Now < dataHoraSelecionada && programation_mode != "stop") await Task.Delay(1000);
            while (programation_mode == "pause") await Task.Delay(1000);
        }

        /// <summary>
        /// Any type other than "AUTOMATION" uses the sequential TimerTick.
        /// </summary>
        public EventHandler getTimer(string type) => (type == "AUTOMATION") ? TimerTickAutomation : TimerTick;

        /// <summary>
        /// Column 0 is the username, column 1 the type and column 2 the progress; an empty progress
        /// cell reads as 0, while non-numeric text makes Convert.ToInt32 throw.
        /// </summary>
        private NotifyModelAction GetNotifyFromRow(int rowIndex)
        {
            var notify = new NotifyModelAction
            {
                Username = dataGridNotifyReceiver.Rows[rowIndex].Cells[0].Value?.ToString(),
                Type = dataGridNotifyReceiver.Rows[rowIndex].Cells[1].Value?.ToString(),
                Progresso = Convert.ToInt32(dataGridNotifyReceiver.Rows[rowIndex].Cells[2].Value ?? 0)
            };
            return notify;
        }

        /// <summary>
        /// Returns the first queued index whose row is below 100%, scanning in queue order, or -1
        /// when the queue is empty or every queued row is complete.
        /// </summary>
        public int getNewNotify()
        {
            if (notify_news.Count>0)
            {
                foreach(int index in notify_news)
                {
                    NotifyModelAction notify = GetNotifyFromRow(index);
                    if (notify.Progresso != 100) return index;
                }
            }
            return -1;
        }
        /// <summary>
        /// Compares the column 0 text exactly, so case and spacing must match.
        /// </summary>
        public bool UsernameExists(string username)
        {
            return dataGridNotifyReceiver.Rows
                .Cast<DataGridViewRow>()
                .Any(row => row.Cells[0].Value?.ToString() == username);
        }
        private async void TimerTickNotify(object sender, EventArgs e)
        {
            await Task.CompletedTask;
        }

        /// <summary>
        /// Each tick writes the shared progress to the first pending queued row. At 100 the send
        /// step runs, then progress becomes 110 and wraps to 0; the row now reads 100, so the next
        /// tick's getNewNotify moves on to the following queued row.
        /// </summary>
        private void TimerTickAutomation(object sender, EventArgs e)
        {
            try
            {
                int newNotify = getNewNotify();//Add new notify
                if (newNotify > -1)
                {
                    var notify = GetNotifyFromRow(newNotify);
                    if (notify.Progresso <= 100 && progress <= 100)
                    {
                        dataGridNotifyReceiver.Rows[newNotify].Cells[2].Value = progress;
                        sendProgress.Value = progress;
                        if (progress == 100)
                        {
                            SimulateSendingAction(notify);
                        }
                        progress += 10;
                        if (progress > 100) progress = 0;
                    }
                }
            }
            catch (Exception nEx)
            {
                ConstantsCtr.ErrorMessage(nameClass, nEx);
            }
        }

        /// <summary>
        /// Searches only the direct children of each registered tab page and returns the first
        /// browser whose Id equals this control's Id, or null.
        /// </summary>
        public BrowserControlIG getChromeInstagram()
        {
            foreach(TabPage tabPage in ConstantsBrowserIG.tabPages)
            {
                foreach (var control in tabPage.Controls)
                {
                    if (control is BrowserControlIG browserzap && browserzap.Id == this.Id) return browserzap;
                }
            }
            return null;
        }

        /// <summary>
        /// Stops the shared timer, waits 100 ms without blocking the UI thread and restarts it, so
        /// ticks do not overlap the send step.
        /// </summary>
        private async void SimulateSendingAction(NotifyModelAction notify)
        {
            timer.Stop();
            await System.Threading.Tasks.Task.Delay(100);
            timer.Start();
        }

        /// <summary>
        /// Each row takes ticks at 0, 10, … 100, eleven in all, before rowIndex advances; passing
        /// the last row resets the state and disables the timer.
        /// </summary>
        private void TimerTick(object sender, EventArgs e)
        {
            try
            {
                if (rowIndex >= dataGridNotifyReceiver.Rows.Count)
                {
                    ResetMessageAsync();
                    timer.Enabled = false;
                    return;
                }
                if (progress <= 100)
                {
                    // Reads the stored progress as text; a null cell throws here and the error is
                    // handled by the catch below.
                    int latest_progress = int.Parse(dataGridNotifyReceiver.Rows[rowIndex].Cells[2].Value.ToString());//rowIndex: Row that its not sent
                    // With "continue where it stopped" checked, a row already at 100 keeps its
                    // value and is skipped on this same tick without sending again.
                    bool skipProgression = checkSendInteraction.Checked ? latest_progress == 100 : false;
                    dataGridNotifyReceiver.Rows[rowIndex].Cells[2].Value = skipProgression ? latest_progress : progress; //if notify is sent, skip
                    sendProgress.Value = skipProgression ? latest_progress : progress;
                    this.Invalidate();
                    if (progress == 100)
                    {
                        NotifyModelAction notify = GetNotifyFromRow(rowIndex);
                        SimulateSendingAction(notify);
                    }
                    
                    progress += 10;
                    if (progress > 100 | skipProgression)
                    {
                        rowIndex++;
                        progress = 0;
                    }
                }
                else
                {
                    timer.Stop();
                }
            }
            catch (Exception nEx)
            {
                ConstantsCtr.ErrorMessage(nameClass, nEx);
            }
        }

        /// <summary>
        /// Setting "pause" also holds verifyTimerProgrammation in its second loop; the caption
        /// switches to the next text so the following click resumes.
        /// </summary>
        private void btnPauseMessage_Click(object sender, EventArgs e)
        {
            if (timer != null && timer.Enabled) timer.Stop();
            programation_mode = "pause";
            resetpause(false);
        }

        private void btnOpenCsv_Click(object sender, EventArgs e)
        {
            OpenCsvFile();
        }

        /// <summary>
        /// Both filter choices are parsed identically, by the comma split in
        /// AddCsvDataToDataGridView.
        /// </summary>
        private void OpenCsvFile()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Arquivos CSV (*.csv)|*.csv|Arquivos TXT (*.txt)|*.txt";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                AddCsvDataToDataGridView("csv",openFileDialog.FileName, dataGridNotifyReceiver);
        }

        /// <summary>
        /// Reads line by line; a read error is shown in a message box, and rows added before the
        /// error stay in the grid.
        /// </summary>
        public void AddCsvDataToDataGridView(string type, string filePath, CustomDataGridView dataGridView)
        {
            if (!File.Exists(filePath))
            {
                ConstantsCtr.Caixa("O arquivo CSV não existe.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                var notify_list = new List<NotifyModelAction>();
                using (StreamReader reader = new StreamReader(filePath))
                {
                    while (!reader.EndOfStream)
                    {
                        var values = reader.ReadLine().Split(',');
                        processDataCsv(values, notify_list, dataGridView);
                    }
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.Caixa($"Ocorreu um erro ao adicionar os dados do CSV: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Only the first comma field is used, trimmed, with type "N/A" and progress 0. Duplicate
        /// removal checks only notify_list, which is local to one import, so names already in the
        /// grid from earlier imports are added again.
        /// </summary>
        public void processDataCsv(string[] values, List<NotifyModelAction> notify_list, DataGridView dataGridView)
        { 
            if (values.Length >= 1)
            {
                var notify = new NotifyModelAction { Username = values[0].Trim(), Type = "N/A", Progresso = 0 };
                if (checkRemoveRepeteNotify.Checked)
                {
                    if (!notify_list.Any(item => item.Username == notify.Username))
                    {
                        notify_list.Add(notify);
                        // Each Rows.Add raises RowsAdded, which queues the row in Automatico mode.
                        dataGridView.Rows.Add(notify.Username, "N/A", notify.Progresso);
                    }
                }
                else
                {
                    notify_list.Add(notify);
                    dataGridView.Rows.Add(notify.Username, "N/A", notify.Progresso);
                }
            }
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Only e.RowIndex, the first row of the batch, is queued; processDataCsv adds one row per
        /// call, so each imported row gets queued.
        /// </summary>
        private async void dataGridNotifyReceiver_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                if (tabControlSender.SelectedTab == tabAutoNotify && e.RowCount>0)
                {
                    await Task.Run(() =>
                    {
                        notify_news.Add(e.RowIndex);
                    });
                }
            }
            catch (Exception nEx)
            {
                ConstantsCtr.ErrorMessage(nameClass, nEx);
            }
        }
        /// <summary>
        /// The lookup happens once, so a browser created after load is not picked up here.
        /// </summary>
        private void NotifyControl_Load(object sender, EventArgs e)
        {
            browser = getChromeInstagram();
        }
        /// <summary>
        /// The image is chosen from the state before the toggle. Stopping disposes the timer and
        /// nulls it, so the next click creates a fresh one with a single 10-second Tick
        /// subscription.
        /// </summary>
        private void btnAutoVerifyNotification_Click(object sender, EventArgs e)
        {
            if (sender is PictureBox btnVerifyMessage)
            {
                btnVerifyMessage.BackgroundImage =  (timerNotifyVerify != null && timerNotifyVerify.Enabled) ? Resources.pausezpx1 : Resources.play_x;
                if (timerNotifyVerify == null)
                {
                    timerNotifyVerify = new Timer();
                    timerNotifyVerify.Interval = 10000;
                    timerNotifyVerify.Tick += TimerTickNotify;
                }
                if (!timerNotifyVerify.Enabled)
                {
                    timerNotifyVerify.Enabled = true;
                    return;
                }
                else
                {
                    timerNotifyVerify.Stop();
                    timerNotifyVerify.Dispose();
                    timerNotifyVerify = null;
                }
            }
        }

        /// <summary>
        /// After each removal, queued indices above the removed row shift down by one; for example,
        /// a queue of [2,5] with row 3 removed becomes [2,4].
        /// </summary>
        private void btnRmSelectedNotify_Click(object sender, EventArgs e)
        {
            if (this.dataGridNotifyReceiver.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow item in this.dataGridNotifyReceiver.SelectedRows)
                {
                    if (!item.IsNewRow)
                    {
                        int removedIndex = item.Index;
                        this.dataGridNotifyReceiver.Rows.Remove(item);
                        notify_news.RemoveAll(index => index == removedIndex);
                        for (int i = 0; i < notify_news.Count; i++) if (notify_news[i] > removedIndex) notify_news[i]--;
                    }
                }
            }
        }

        /// <summary>
        /// Clearing the queue along with the rows leaves no indices pointing at rows that no longer
        /// exist.
        /// </summary>
        private void btnRmAllNotify_Click(object sender, EventArgs e)
        {
            notify_news.Clear();
            this.dataGridNotifyReceiver.Rows.Clear();
        }
    }
}
