using System.Windows.Forms;

namespace multibotzap.Grafics
{
    /// <summary>
    /// Column whose cells are DataGridViewProgressCell, drawing the int value as a progress bar.
    /// </summary>
    public class DataGridViewProgressColumn : DataGridViewImageColumn
    {
        public DataGridViewProgressColumn()
        {
            CellTemplate = new DataGridViewProgressCell();
            // An empty cell shows nothing instead of the image column's "missing image" icon.
            DefaultCellStyle.NullValue = null;
        }
    }
}
