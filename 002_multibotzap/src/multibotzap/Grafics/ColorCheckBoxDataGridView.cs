/*
 * Grid that shows one row per entry: a drawn colored dot, an "Ativo" checkbox and a name. The
 * constructor adds the three columns in a fixed order. AddRow then builds a row whose cells follow
 * that same order, and it fills the image cell with a 16×16 circle painted by CreateColoredCircle.
 */
using System.Drawing;
using System.Windows.Forms;

namespace multibotzap.Grafics
{
    public class ColorCheckBoxDataGridView : DataGridView
    {
        public ColorCheckBoxDataGridView()
        {
            InitializeCustomDataGridView();
        }

        private void InitializeCustomDataGridView()
        {

            // Zoom layout scales the 16×16 dot to the cell size while keeping its aspect ratio.
            DataGridViewImageColumn imageColumn = new DataGridViewImageColumn
            {
                Name = "BallColumn",
                HeaderText = "",
                ImageLayout = DataGridViewImageCellLayout.Zoom
            };
            Columns.Add(imageColumn);

            DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn
            {
                Name = "CheckboxColumn",
                HeaderText = "Ativo",
                Width = 50
            };
            Columns.Add(checkBoxColumn);

            DataGridViewTextBoxColumn nameColumn = new DataGridViewTextBoxColumn
            {
                Name = "NameColumn",
                HeaderText = "Nome"
            };
            Columns.Add(nameColumn);
        }

        public void AddRow(Color ballColor, bool isActive, string name)
        {
            Rows.Add(CreateRow(ballColor, isActive, name));
        }

        /// <summary>
        /// Cells are added in column order (image, checkbox, text), so reordering the columns in
        /// the constructor means reordering these cells too.
        /// </summary>
        private DataGridViewRow CreateRow(Color ballColor, bool isActive, string name)
        {
            DataGridViewRow row = new DataGridViewRow();


            DataGridViewImageCell imageCell = new DataGridViewImageCell();
            imageCell.Value = CreateColoredCircle(ballColor);
            row.Cells.Add(imageCell);


            DataGridViewCheckBoxCell checkboxCell = new DataGridViewCheckBoxCell
            {
                Value = isActive
            };
            row.Cells.Add(checkboxCell);


            DataGridViewTextBoxCell nameCell = new DataGridViewTextBoxCell
            {
                Value = name
            };
            row.Cells.Add(nameCell);

            return row;
        }

        /// <summary>
        /// The returned bitmap becomes the cell's value and is not disposed here. Filling from 0,0
        /// with a 15×15 ellipse keeps the antialiased circle inside the 16-pixel canvas.
        /// </summary>
        private Bitmap CreateColoredCircle(Color color)
        {
            Bitmap ball = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(ball))
            {
                using (Brush brush = new SolidBrush(color))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g.FillEllipse(brush, 0, 0, 15, 15);
                }
            }
            return ball;
        }
    }
}
