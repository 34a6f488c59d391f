/*
 * Builds a white panel, docked to fill its parent, with a 70-pixel menu strip on its left that
 * holds two clickable images, and swaps which of two caller-supplied UserControls fills the rest
 * of the panel. The host hands over the two pages through SetControl1 and SetControl2 before any
 * image is clicked. A click goes from PictureBox_Click to ShowControl, which hides the page shown
 * before and docks the chosen one. activeControl tracks the page shown, so only one is visible at
 * a time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using multibotzap.Properties;

namespace multibotzap.Grafics
{
    public class CustomPanelMenu : Panel
    {
        private Panel menuContainer;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private UserControl control1;
        private UserControl control2;
        /// <summary>
        /// Null until the first image click, so ShowControl only hides a previous page once one has
        /// been shown.
        /// </summary>
        private UserControl activeControl;

        public CustomPanelMenu()
        {
            InitializeUI();
        }

        private void InitializeUI()
        {
            // Configuração do painel principal
            this.BackColor = Color.White;
            this.Dock = DockStyle.Fill;

            // Configuração do container do menu
            menuContainer = new Panel
            {
                Dock = DockStyle.Left,
                Width = 70
            };

            // Configuração dos PictureBox
            pictureBox1 = CreatePictureBox(Properties.Resources.senderzap1);
            pictureBox2 = CreatePictureBox(Properties.Resources.senderzap1);


            // Adicionar controles ao container do menu
            menuContainer.Controls.Add(pictureBox1);
            menuContainer.Controls.Add(pictureBox2);


            // Adicionar o menuContainer ao painel principal
            this.Controls.Add(menuContainer);
        }

        private PictureBox CreatePictureBox(Image image)
        {
            PictureBox pictureBox = new PictureBox
            {
                Dock = DockStyle.Top,
                Image = image,
                SizeMode = PictureBoxSizeMode.Zoom,
                Cursor = Cursors.Hand
            };

            pictureBox.Click += PictureBox_Click;
            return pictureBox;
        }

        private void PictureBox_Click(object sender, EventArgs e)
        {
            PictureBox clickedBox = (PictureBox)sender;

            // The sender is compared by reference with the two stored boxes to pick the page.
            if (clickedBox == pictureBox1)
                ShowControl(control1);
            else if (clickedBox == pictureBox2)
                ShowControl(control2);
        }

        /// <summary>
        /// Expects a non-null control because it is used directly, so the matching SetControl
        /// method must have run before the click.
        /// </summary>
        private void ShowControl(UserControl control)
        {
            if (activeControl != null)
                activeControl.Visible = false;

            activeControl = control;
            activeControl.Visible = true;
            activeControl.Dock = DockStyle.Fill;

            // Adicionar o novo controle ao painel principal, se ainda não estiver lá
            this.Controls.Add(activeControl);
            // BringToFront moves the page to the front of the z-order, so it is docked after
            // menuContainer and fills the area to the right of the 70-pixel strip instead of lying
            // under it.
            activeControl.BringToFront();
        }

        public void SetControl1(UserControl control)
        {
            control1 = control;
            // Pages start hidden, so nothing covers the panel until the matching image is clicked.
            control1.Visible = false;
        }

        public void SetControl2(UserControl control)
        {
            control2 = control;
            control2.Visible = false;
        }
    }
}
