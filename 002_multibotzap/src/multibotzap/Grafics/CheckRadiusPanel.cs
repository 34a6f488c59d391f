/*
 * Shows three small colored radio buttons (red, yellow, green) in a bordered 150×30 strip and
 * turns a selection into a color name. All three share one CheckedChanged handler, which raises
 * CheckColorChanged with the checked button's BackColor name. CheckedColor reads that name back by
 * scanning the panel's Controls, and SetCheckedColor does the reverse, checking the button whose
 * color name matches. The buttons share one parent, which makes them mutually exclusive, so at
 * most one name is current at a time.
 */
using System;
using System.Windows.Forms;

namespace multibotzap.Grafics
{
    public class CheckRadiusPanel : Panel
    {
        private RadioButton redRadioButton;
        private RadioButton yellowRadioButton;
        private RadioButton blackRadioButton;

        /// <summary>
        /// Raised once per new selection, whether it comes from a click or from SetCheckedColor;
        /// the argument carries a known-color name such as "Red".
        /// </summary>
        public event EventHandler<ColorChangedEventArgs> CheckColorChanged;
        public CheckRadiusPanel()
        {
            InitializeCheckRadiusPanel();
        }

        private void InitializeCheckRadiusPanel()
        {
            Width = 150;
            Height = 30;
            BorderStyle = BorderStyle.FixedSingle;

            // Radio Button para a cor vermelha
            redRadioButton = new RadioButton();
            redRadioButton.Width = 20;
            redRadioButton.Height = 20;
            redRadioButton.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            redRadioButton.BackColor = System.Drawing.Color.Red;
            redRadioButton.FlatAppearance.BorderSize = 1;
            redRadioButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            redRadioButton.CheckedChanged += RadioButton_CheckedChanged;

            // Radio Button para a cor amarela
            yellowRadioButton = new RadioButton();
            yellowRadioButton.Width = 20;
            yellowRadioButton.Height = 20;
            yellowRadioButton.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            yellowRadioButton.BackColor = System.Drawing.Color.Yellow;
            yellowRadioButton.FlatAppearance.BorderSize = 1;
            yellowRadioButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            yellowRadioButton.CheckedChanged += RadioButton_CheckedChanged;

            // Radio Button para a cor verde
            blackRadioButton = new RadioButton();
            blackRadioButton.Width = 20;
            blackRadioButton.Height = 20;
            blackRadioButton.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            blackRadioButton.BackColor = System.Drawing.Color.Green;
            blackRadioButton.FlatAppearance.BorderSize = 1;
            blackRadioButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            blackRadioButton.CheckedChanged += RadioButton_CheckedChanged;



            // Being children of the same panel is what groups the three buttons so that only one
            // stays checked; this add order (red, yellow, green) is also the order CheckedColor
            // and SetCheckedColor scan in.
            Controls.Add(redRadioButton);
            Controls.Add(yellowRadioButton);
            Controls.Add(blackRadioButton);

            // Definir a posição dos Radio Buttons

            redRadioButton.Location = new System.Drawing.Point(5, 5);
            yellowRadioButton.Location = new System.Drawing.Point(35, 5);
            blackRadioButton.Location = new System.Drawing.Point(65, 5);
        }

        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Moving from red to yellow fires CheckedChanged on both buttons. Red's call fails the
            // Checked test because red is now unchecked, so only yellow raises the event, with
            // "Yellow".
            if (sender is RadioButton selectedRadioButton && selectedRadioButton.Checked)
            {
                // Obter a cor do Radio Button: a do próprio botão, como em CheckedColor
                string selectedColor = selectedRadioButton.BackColor.Name;

                // Disparar o evento com a cor selecionada
                OnCheckColorChanged(new ColorChangedEventArgs(selectedColor));



            }
        }


        /// <summary>
        /// With no subscribers the null-conditional call does nothing; an override that skips this
        /// base call keeps the event from reaching subscribers.
        /// </summary>
        protected virtual void OnCheckColorChanged(ColorChangedEventArgs e)
        {
            CheckColorChanged?.Invoke(this, e);

        }

        // Property para obter a cor selecionada
        public string CheckedColor
        {
            get
            {
                foreach (var control in Controls)
                {
                    if (control is RadioButton radioButton && radioButton.Checked)
                    {
                        return radioButton.BackColor.Name;
                    }
                }

                // None of the buttons is checked at construction, so this returns null until a
                // first selection is made.
                return null;
            }
        }

        // Método para definir a cor selecionada programaticamente
        public void SetCheckedColor(string colorName)
        {
            foreach (var control in Controls)
            {
                if (control is RadioButton radioButton)
                {
                    // Equals is case-sensitive, so "red" matches nothing; with no match or a null
                    // name the current selection stays as it was. Checking a button that is not
                    // yet checked goes through the shared handler and raises CheckColorChanged.
                    if (radioButton.BackColor.Name.Equals(colorName))
                    {
                        radioButton.Checked = true;
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Immutable payload for CheckColorChanged: the color name is set once in the constructor and
    /// has no setter.
    /// </summary>
    public class ColorChangedEventArgs : EventArgs
    {
        public string SelectedColor { get; }

        public ColorChangedEventArgs(string selectedColor)
        {
            SelectedColor = selectedColor;
        }
    }
}
