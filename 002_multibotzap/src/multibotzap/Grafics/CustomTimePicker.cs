/*
 * Shows a time in a read-only text box next to a button that opens a modal dialog with a
 * spin-style DateTimePicker. Confirming with OK writes the chosen time into the box and raises
 * TimeSelected. The box text is the only storage: SelectedTime formats into it and parses back out
 * of it, so the value keeps hours and minutes only.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace multibotzap.Grafics
{
    public class CustomTimePicker : System.Windows.Forms.Control
    {
        private TextBox textBox;
        private Button button;

        public event EventHandler TimeSelected;

        /// <summary>
        /// Setting 14:30:45 stores "14:30", and reading it back gives 14:30:00 on the current date,
        /// since DateTime.Parse fills in today for text that has only a time. The getter needs the
        /// box to hold a parsable time, so a value must be set before it is read.
        /// </summary>
        public DateTime SelectedTime
        {
            get => DateTime.Parse(textBox.Text);
            set => textBox.Text = value.ToString("HH:mm");
        }

        public CustomTimePicker()
        {
            InitializeUI();
        }

        /// <summary>
        /// Places the 150-pixel text box at x 0 and the 30-pixel button at x 150, so together they
        /// span 180 of the control's 200 pixels.
        /// </summary>
        private void InitializeUI()
        {
            // Define o tamanho do controle principal
            this.Size = new Size(200, 30);

            // Caixa de texto para exibir a hora
            textBox = new TextBox
            {
                ReadOnly = true,
                Size = new Size(150, 30),
                BorderStyle = BorderStyle.FixedSingle,
                BackColor = SystemColors.Window,
                Font = new Font("Segoe UI", 10F)
            };

            // Botão ao lado direito
            button = new Button
            {
                Location = new Point(textBox.Width, 0),
                Size = new Size(30, 30),
                FlatStyle = FlatStyle.Flat,
                BackColor = SystemColors.Control,
                FlatAppearance = { BorderSize = 0 },
                Font = new Font("Segoe UI", 10F),
                Text = "⌚",
                TextAlign = ContentAlignment.MiddleCenter
            };

            button.Click += Button_Click;

            // Adiciona controles ao CustomTimePicker
            Controls.Add(textBox);
            Controls.Add(button);
        }

        private void Button_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog and its child controls once ShowDialog returns.
            using (Form pickerForm = new Form())
            {
                pickerForm.StartPosition = FormStartPosition.CenterParent;
                pickerForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                pickerForm.MinimizeBox = false;
                pickerForm.MaximizeBox = false;
                pickerForm.ClientSize = new Size(250, 200);
                pickerForm.Text = "Selecione uma hora";

                DateTimePicker timePicker = new DateTimePicker
                {
                    Dock = DockStyle.Fill,
                    Format = DateTimePickerFormat.Time,
                    ShowUpDown = true
                };

                Button okButton = new Button
                {
                    Text = "OK",
                    Dock = DockStyle.Bottom,
                    DialogResult = DialogResult.OK
                };

                pickerForm.Controls.Add(timePicker);
                pickerForm.Controls.Add(okButton);

                // Only the OK button returns DialogResult.OK, so closing the window any other way
                // leaves the time unchanged and raises nothing. The value is stored before the
                // event fires, so handlers can read it through SelectedTime.
                if (pickerForm.ShowDialog() == DialogResult.OK)
                {
                    SelectedTime = timePicker.Value;
                    TimeSelected?.Invoke(this, EventArgs.Empty);
                }
            }
        }
    }
}
