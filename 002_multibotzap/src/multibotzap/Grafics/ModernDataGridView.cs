/*
 * Dark-themed DataGridView that paints its column headers and data cells itself in OnCellPainting,
 * while cells with a column index of -1 (the top-left corner and row headers) go to the base
 * painter. Colors and sizes live in private fields. The public properties either push those fields
 * into the grid's built-in cell styles through ApplyStyles, or only invalidate so the next paint
 * reads the field directly. Mouse handlers track a single hovered row index that the painter turns
 * into a hover background and a left accent line. Thin wrappers give bounds-checked access to rows
 * and cells, and a static helper fills the rounded selection indicator.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace multibotzap.Grafics
{
    public class ModernDataGridView : DataGridView
    {
        /// <summary>
        /// Palette read by ApplyStyles and by the custom painter; _borderColor has no property and
        /// is read only for the header's bottom line, and _gridColor is applied only in the
        /// constructor.
        /// </summary>
        private Color _backgroundColor = Color.FromArgb(18, 18, 20);
        private Color _cellBackColor = Color.FromArgb(28, 28, 32);
        private Color _alternateBackColor = Color.FromArgb(24, 24, 28);
        private Color _headerBackColor = Color.FromArgb(32, 32, 36);
        private Color _gridColor = Color.FromArgb(45, 45, 50);
        private Color _textColor = Color.FromArgb(200, 200, 200);
        private Color _headerTextColor = Color.FromArgb(220, 220, 220);
        private Color _selectionColor = Color.FromArgb(255, 102, 0);
        private Color _hoverColor = Color.FromArgb(35, 35, 40);
        private Color _borderColor = Color.FromArgb(45, 45, 50);

        /// <summary>
        /// -1 means no row is hovered; the cell mouse handlers set and clear it, and the
        /// control-level MouseLeave handler resets it.
        /// </summary>
        private int _hoveredRowIndex = -1;
        /// <summary>
        /// A radius of 0 or less switches off rounding in both the painter and CreateCellPath.
        /// </summary>
        private int _cornerRadius = 6;
        /// <summary>
        /// Subtracted from each cell's painted height without changing the real row height; with 48
        /// px rows and spacing 2, the band is 46 px tall and starts 1 px down.
        /// </summary>
        private int _rowSpacing = 2;
        /// <summary>
        /// Mirrored into ColumnHeadersHeight and RowTemplate.Height by the constructor and by the
        /// matching properties.
        /// </summary>
        private int _headerHeight = 40;
        private int _rowHeight = 48;
        private bool _showRowHover = true;
        private bool _modernBorders = true;
        private bool _showSelectionIndicator = true;

        public ModernDataGridView()
        {
            // Turning off header visual styles lets ColumnHeadersDefaultCellStyle colors take
            // effect, and double buffering avoids flicker because every cell repaints its full
            // background.
            this.BorderStyle = BorderStyle.None;
            EnableHeadersVisualStyles = false;
            CellBorderStyle = DataGridViewCellBorderStyle.None;
            DoubleBuffered = true;

            // Configurações padrão
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            // Columns are never generated from a data source, so callers must add columns before
            // AddRow or binding.
            AutoGenerateColumns = false;
            RowHeadersVisible = false;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            ColumnHeadersHeight = _headerHeight;
            // RowTemplate affects only rows created afterwards; rows already present keep their
            // height.
            RowTemplate.Height = _rowHeight;

            // Estilo base
            DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            BackgroundColor = _backgroundColor;
            GridColor = _gridColor;

            // Runs after the field defaults are set, so the built-in styles start out matching the
            // palette used by the painter.
            ApplyStyles();

            // Eventos
            CellMouseEnter += OnCellMouseEnter;
            CellMouseLeave += OnCellMouseLeave;
            // CellMouseLeave is not enough on its own when the pointer leaves the whole control,
            // so this clears the hover and repaints everything.
            MouseLeave += (s, e) => { _hoveredRowIndex = -1; Invalidate(); };
        }

        #region Propriedades

        [Category("Aparência Moderna")]
        [Description("Cor de fundo do controle")]
        public Color ModernBackgroundColor
        {
            get => _backgroundColor;
            // Also sets the base BackgroundColor, which shows below the last row and in the gaps
            // left by RowSpacing.
            set { _backgroundColor = value; BackgroundColor = value; Invalidate(); }
        }

        [Category("Aparência Moderna")]
        [Description("Cor de fundo das células")]
        public Color CellBackColor
        {
            get => _cellBackColor;
            // Style-backed properties rerun ApplyStyles, which rebuilds every style value, fonts
            // included, and then invalidates.
            set { _cellBackColor = value; ApplyStyles(); }
        }

        [Category("Aparência Moderna")]
        [Description("Cor de fundo das linhas alternadas")]
        public Color AlternateCellBackColor
        {
            get => _alternateBackColor;
            set { _alternateBackColor = value; ApplyStyles(); }
        }

        [Category("Aparência Moderna")]
        [Description("Cor de fundo do cabeçalho")]
        public Color HeaderBackColor
        {
            get => _headerBackColor;
            set { _headerBackColor = value; ApplyStyles(); }
        }

        [Category("Aparência Moderna")]
        [Description("Cor do texto das células")]
        public Color CellTextColor
        {
            get => _textColor;
            set { _textColor = value; ApplyStyles(); }
        }

        [Category("Aparência Moderna")]
        [Description("Cor do texto do cabeçalho")]
        public Color HeaderTextColor
        {
            get => _headerTextColor;
            set { _headerTextColor = value; ApplyStyles(); }
        }

        [Category("Aparência Moderna")]
        [Description("Cor de seleção")]
        public Color SelectionColor
        {
            get => _selectionColor;
            set { _selectionColor = value; ApplyStyles(); }
        }

        [Category("Aparência Moderna")]
        [Description("Cor de hover")]
        public Color HoverColor
        {
            get => _hoverColor;
            // Read only while painting, so invalidating is enough and no style needs updating.
            set { _hoverColor = value; Invalidate(); }
        }

        [Category("Aparência Moderna")]
        [Description("Raio dos cantos arredondados das linhas")]
        public int RowCornerRadius
        {
            get => _cornerRadius;
            set { _cornerRadius = value; Invalidate(); }
        }

        [Category("Layout")]
        [Description("Espaçamento entre as linhas")]
        public int RowSpacing
        {
            get => _rowSpacing;
            // Larger spacing thins the colored band rather than growing rows; spacing 10 on a 48
            // px row paints 38 px starting 5 px down.
            set { _rowSpacing = value; Invalidate(); }
        }

        [Category("Layout")]
        [Description("Altura do cabeçalho")]
        public int HeaderHeight
        {
            get => _headerHeight;
            // ColumnHeadersHeightSizeMode is DisableResizing, so this explicit height is kept as
            // given.
            set { _headerHeight = value; ColumnHeadersHeight = value; Invalidate(); }
        }

        [Category("Layout")]
        [Description("Altura das linhas")]
        public int RowHeight
        {
            get => _rowHeight;
            set { _rowHeight = value; RowTemplate.Height = value; Invalidate(); }
        }

        [Category("Comportamento")]
        [Description("Mostrar efeito hover nas linhas")]
        public bool ShowRowHover
        {
            get => _showRowHover;
            // No repaint here; when off, the cell handlers stop updating _hoveredRowIndex, but the
            // control's MouseLeave handler still resets it.
            set { _showRowHover = value; }
        }

        [Category("Aparência Moderna")]
        [Description("Usar bordas modernas arredondadas")]
        public bool ModernBorders
        {
            get => _modernBorders;
            set { _modernBorders = value; Invalidate(); }
        }

        [Category("Aparência Moderna")]
        [Description("Mostrar indicador de seleção (barra lateral)")]
        public bool ShowSelectionIndicator
        {
            get => _showSelectionIndicator;
            set { _showSelectionIndicator = value; Invalidate(); }
        }

        #endregion

        #region Estilos

        /// <summary>
        /// Copies the fields into the grid's header, default and alternating styles; the custom
        /// painter reads the fields directly, so these styles mainly serve base painting and
        /// PaintContent for image cells.
        /// </summary>
        private void ApplyStyles()
        {
            // Cabeçalho
            ColumnHeadersDefaultCellStyle.BackColor = _headerBackColor;
            ColumnHeadersDefaultCellStyle.ForeColor = _headerTextColor;
            // Header selection color equals the header background, so headers do not change color
            // when selected.
            ColumnHeadersDefaultCellStyle.SelectionBackColor = _headerBackColor;
            ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 9.5f, FontStyle.Bold);
            // The 15 px side padding matches the 15 px text inset used by OnCellPainting.
            ColumnHeadersDefaultCellStyle.Padding = new Padding(15, 8, 15, 8);
            ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // Células
            DefaultCellStyle.BackColor = _cellBackColor;
            DefaultCellStyle.ForeColor = _textColor;
            DefaultCellStyle.SelectionBackColor = _selectionColor;
            DefaultCellStyle.SelectionForeColor = Color.White;
            DefaultCellStyle.Font = new Font("Segoe UI", 9.5f);
            DefaultCellStyle.Padding = new Padding(15, 8, 15, 8);

            // Linhas alternadas
            AlternatingRowsDefaultCellStyle.BackColor = _alternateBackColor;
            AlternatingRowsDefaultCellStyle.SelectionBackColor = _selectionColor;

            Invalidate();
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Values fill the columns by position, and the return value is the new row's index.
        /// </summary>
        public int AddRow(params object[] values)
        {
            return Rows.Add(values);
        }

        public void ClearRows()
        {
            Rows.Clear();
        }

        public int GetRowCount()
        {
            return Rows.Count;
        }

        /// <summary>
        /// Out-of-range indexes are ignored silently; only the touched row is repainted.
        /// </summary>
        public void UpdateCell(int rowIndex, int columnIndex, object value)
        {
            if (rowIndex >= 0 && rowIndex < Rows.Count && 
                columnIndex >= 0 && columnIndex < Columns.Count)
            {
                Rows[rowIndex].Cells[columnIndex].Value = value;
                InvalidateRow(rowIndex);
            }
        }

        public void UpdateCell(int rowIndex, string columnName, object value)
        {
            // Columns.Contains with a string matches the column's Name, not its header text.
            if (rowIndex >= 0 && rowIndex < Rows.Count && Columns.Contains(columnName))
            {
                Rows[rowIndex].Cells[columnName].Value = value;
                InvalidateRow(rowIndex);
            }
        }

        /// <summary>
        /// Returns null both for out-of-range indexes and for a cell whose value is null, so
        /// callers cannot tell the two apart from the result.
        /// </summary>
        public object GetCellValue(int rowIndex, int columnIndex)
        {
            if (rowIndex >= 0 && rowIndex < Rows.Count && 
                columnIndex >= 0 && columnIndex < Columns.Count)
            {
                return Rows[rowIndex].Cells[columnIndex].Value;
            }
            return null;
        }

        public object GetCellValue(int rowIndex, string columnName)
        {
            if (rowIndex >= 0 && rowIndex < Rows.Count && Columns.Contains(columnName))
            {
                return Rows[rowIndex].Cells[columnName].Value;
            }
            return null;
        }

        /// <summary>
        /// An invalid index is ignored instead of throwing.
        /// </summary>
        public void RemoveRow(int rowIndex)
        {
            if (rowIndex >= 0 && rowIndex < Rows.Count)
            {
                Rows.RemoveAt(rowIndex);
            }
        }

        public void RemoveSelectedRows()
        {
            foreach (DataGridViewRow row in SelectedRows)
            {
                // The placeholder new row cannot be removed from the collection; with
                // AllowUserToAddRows false it is normally absent anyway.
                if (!row.IsNewRow)
                {
                    Rows.Remove(row);
                }
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Header cells report RowIndex -1 and are skipped. Only the entered row is repainted; the
        /// previously hovered row is repainted by OnCellMouseLeave.
        /// </summary>
        private void OnCellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (_showRowHover && e.RowIndex >= 0)
            {
                _hoveredRowIndex = e.RowIndex;
                InvalidateRow(e.RowIndex);
            }
        }

        /// <summary>
        /// The old index is kept before clearing so that row can be repainted without its hover
        /// color; moving between cells of one row clears and then sets the hover again.
        /// </summary>
        private void OnCellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (_showRowHover && e.RowIndex >= 0)
            {
                int oldHover = _hoveredRowIndex;
                _hoveredRowIndex = -1;
                if (oldHover >= 0)
                {
                    InvalidateRow(oldHover);
                }
            }
        }

        #endregion

        #region Renderização

        /// <summary>
        /// Three cases: header cells (row -1, column 0 or more), data cells (both 0 or more), and
        /// everything else passed to the base painter. Setting Handled in the first two stops the
        /// default drawing from painting over the custom output.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                // Cabeçalho
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                
                using (SolidBrush headerBrush = new SolidBrush(_headerBackColor))
                {
                    e.Graphics.FillRectangle(headerBrush, e.CellBounds);
                }

                // Borda inferior do cabeçalho
                using (Pen borderPen = new Pen(_borderColor, 2f))
                {
                    // A 2 px pen centered on Bottom - 1 draws a divider along the bottom edge of
                    // each header cell.
                    e.Graphics.DrawLine(borderPen, 
                        e.CellBounds.Left, e.CellBounds.Bottom - 1,
                        e.CellBounds.Right, e.CellBounds.Bottom - 1);
                }

                // Texto do cabeçalho
                Rectangle textBounds = new Rectangle(
                    e.CellBounds.X + 15,
                    e.CellBounds.Y,
                    e.CellBounds.Width - 30,
                    e.CellBounds.Height);

                TextRenderer.DrawText(e.Graphics,
                    e.FormattedValue?.ToString(),
                    ColumnHeadersDefaultCellStyle.Font,
                    textBounds,
                    _headerTextColor,
                    TextFormatFlags.VerticalCenter);

                e.Handled = true;
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // Células
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                // Selection is taken per row, matching FullRowSelect, so every cell of a selected
                // row paints as selected.
                bool isSelected = Rows[e.RowIndex].Selected;
                // Hover is ignored on a selected row so the selection color always wins.
                bool isHovered = _hoveredRowIndex == e.RowIndex && !isSelected;
                // Odd indexes use the alternate color: row 0 normal, row 1 alternate, row 2
                // normal.
                bool isAlternate = e.RowIndex % 2 == 1;

                // Determinar cor de fundo
                Color backColor = isAlternate ? _alternateBackColor : _cellBackColor;
                if (isSelected)
                {
                    backColor = _selectionColor;
                }
                else if (isHovered)
                {
                    backColor = _hoverColor;
                }

                // Área da célula
                Rectangle cellBounds = e.CellBounds;
                if (_rowSpacing > 0)
                {
                    // Integer division splits the gap; spacing 3 moves the top down 1 px and
                    // removes 3 px of height, leaving 1 px above and 2 px below.
                    cellBounds.Y += _rowSpacing / 2;
                    cellBounds.Height -= _rowSpacing;
                }

                // Desenhar fundo com bordas arredondadas
                if (_modernBorders && _cornerRadius > 0)
                {
                    // Only the outer columns get rounded ends, so a row reads as one rounded band
                    // across all its cells; a single column is both first and last.
                    bool isFirstColumn = e.ColumnIndex == 0;
                    bool isLastColumn = e.ColumnIndex == Columns.Count - 1;

                    if (isFirstColumn || isLastColumn)
                    {
                        // Primeira e última coluna têm cantos arredondados
                        using (GraphicsPath path = CreateCellPath(cellBounds, isFirstColumn, isLastColumn))
                        using (SolidBrush brush = new SolidBrush(backColor))
                        {
                            // The path and brush are created and disposed for each painted cell.
                            e.Graphics.FillPath(brush, path);
                        }
                    }
                    else
                    {
                        // Colunas do meio retangulares
                        using (SolidBrush brush = new SolidBrush(backColor))
                        {
                            e.Graphics.FillRectangle(brush, cellBounds);
                        }
                    }
                }
                else
                {
                    // Sem bordas arredondadas
                    using (SolidBrush brush = new SolidBrush(backColor))
                    {
                        e.Graphics.FillRectangle(brush, cellBounds);
                    }
                }

                // Efeito hover (borda esquerda colorida) - só na primeira coluna
                if (isHovered && e.ColumnIndex == 0)
                {
                    // The accent is the selection color at alpha 100, a 2 px vertical line set 2
                    // px inside the left edge.
                    using (Pen hoverPen = new Pen(Color.FromArgb(100, _selectionColor), 2f))
                    {
                        e.Graphics.DrawLine(hoverPen,
                            cellBounds.Left + 2, cellBounds.Top + 2,
                            cellBounds.Left + 2, cellBounds.Bottom - 2);
                    }
                }

                // Indicador de seleção (barra lateral) - só na primeira coluna quando selecionado
                if (isSelected && e.ColumnIndex == 0 && _showSelectionIndicator)
                {
                    // A 3 px wide bar centered vertically at half the height; a painted height of
                    // 46 gives top + 11 and height 23.
                    Rectangle indicator = new Rectangle(
                        cellBounds.Left + 2,
                        cellBounds.Top + cellBounds.Height / 4,
                        3,
                        cellBounds.Height / 2);

                    using (SolidBrush indicatorBrush = new SolidBrush(Color.White))
                    {
                        UniversalGraphicsExtensions.FillRoundedRectangle(e.Graphics, indicatorBrush, indicator, 2);
                    }
                }

                // Conteúdo da célula
                if (e.Value != null)
                {
                    // Selected rows use white text to match SelectionForeColor in ApplyStyles.
                    Color textColor = isSelected ? Color.White : _textColor;

                    Rectangle textBounds = new Rectangle(
                        cellBounds.X + 15,
                        cellBounds.Y,
                        cellBounds.Width - 30,
                        cellBounds.Height);

                    if (e.FormattedValue is Image)
                    {
                        // Se for imagem, deixar o DataGridView renderizar
                        e.PaintContent(cellBounds);
                    }
                    else
                    {
                        // Text always uses DefaultCellStyle.Font and left alignment, so
                        // column-level font or alignment settings do not apply here; EndEllipsis
                        // truncates long values with an ellipsis.
                        TextRenderer.DrawText(e.Graphics,
                            e.FormattedValue?.ToString(),
                            DefaultCellStyle.Font,
                            textBounds,
                            textColor,
                            TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
                    }
                }

                e.Handled = true;
            }
            else
            {
                // Reached for the top-left corner cell and row header cells.
                base.OnCellPainting(e);
            }
        }

        /// <summary>
        /// Builds a clockwise outline for one cell with rounded corners on the left, right or both
        /// ends. GraphicsPath joins the end of each segment to the start of the next, and
        /// CloseFigure adds the final edge. With radius 6, each corner arc sits in a 12 px square.
        /// </summary>
        private GraphicsPath CreateCellPath(Rectangle bounds, bool isFirst, bool isLast)
        {
            GraphicsPath path = new GraphicsPath();

            if (_cornerRadius <= 0)
            {
                // With no radius the plain bounds are used.
                path.AddRectangle(bounds);
                return path;
            }

            int diameter = _cornerRadius * 2;

            if (isFirst && isLast)
            {
                // Única coluna - todos os cantos arredondados
                path.AddArc(bounds.Left, bounds.Top, diameter, diameter, 180, 90);
                path.AddArc(bounds.Right - diameter, bounds.Top, diameter, diameter, 270, 90);
                path.AddArc(bounds.Right - diameter, bounds.Bottom - diameter, diameter, diameter, 0, 90);
                path.AddArc(bounds.Left, bounds.Bottom - diameter, diameter, diameter, 90, 90);
            }
            else if (isFirst)
            {
                // Primeira coluna - cantos esquerdos arredondados
                path.AddArc(bounds.Left, bounds.Top, diameter, diameter, 180, 90);
                // After the top-left arc, the top edge runs to the right edge and down it; the
                // bottom edge is the implicit join to the bottom-left arc, and CloseFigure adds
                // the left edge.
                path.AddLine(bounds.Left + _cornerRadius, bounds.Top, bounds.Right, bounds.Top);
                path.AddLine(bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
                path.AddArc(bounds.Left, bounds.Bottom - diameter, diameter, diameter, 90, 90);
            }
            else if (isLast)
            {
                // Última coluna - cantos direitos arredondados
                path.AddLine(bounds.Left, bounds.Top, bounds.Right - _cornerRadius, bounds.Top);
                path.AddArc(bounds.Right - diameter, bounds.Top, diameter, diameter, 270, 90);
                path.AddArc(bounds.Right - diameter, bounds.Bottom - diameter, diameter, diameter, 0, 90);
                path.AddLine(bounds.Left, bounds.Bottom, bounds.Left, bounds.Top);
            }
            else
            {
                // Colunas do meio - retangulares
                path.AddRectangle(bounds);
            }

            path.CloseFigure();
            return path;
        }

        #endregion
    }

    /// <summary>
    /// Shared drawing helpers that fill or stroke a rectangle with all four corners rounded,
    /// falling back to a plain rectangle when the radius is 0 or less.
    /// </summary>
    internal static class UniversalGraphicsExtensions
    {
        internal static void FillRoundedRectangle(Graphics g, Brush brush, Rectangle bounds, int cornerRadius)
        {
            if (cornerRadius <= 0)
            {
                g.FillRectangle(brush, bounds);
                return;
            }

            using (GraphicsPath path = CreateRoundedRectanglePath(bounds, cornerRadius))
            {
                g.FillPath(brush, path);
            }
        }

        internal static void DrawRoundedRectangle(Graphics g, Pen pen, Rectangle bounds, int cornerRadius)
        {
            if (cornerRadius <= 0)
            {
                g.DrawRectangle(pen, bounds);
                return;
            }

            using (GraphicsPath path = CreateRoundedRectanglePath(bounds, cornerRadius))
            {
                g.DrawPath(pen, path);
            }
        }

        /// <summary>
        /// Moves one arc square around the four corners clockwise. For bounds (10, 20, 100, 40) and
        /// radius 5, the square is 10 px and sits at (10, 20), then X = 100, then Y = 50, then X =
        /// 10.
        /// </summary>
        private static GraphicsPath CreateRoundedRectanglePath(Rectangle bounds, int radius)
        {
            int diameter = radius * 2;
            Size size = new Size(diameter, diameter);
            Rectangle arc = new Rectangle(bounds.Location, size);
            GraphicsPath path = new GraphicsPath();

            if (radius == 0)
            {
                path.AddRectangle(bounds);
                return path;
            }

            // Canto superior esquerdo
            path.AddArc(arc, 180, 90);

            // Canto superior direito
            arc.X = bounds.Right - diameter;
            path.AddArc(arc, 270, 90);

            // Canto inferior direito
            arc.Y = bounds.Bottom - diameter;
            path.AddArc(arc, 0, 90);

            // Canto inferior esquerdo
            arc.X = bounds.Left;
            path.AddArc(arc, 90, 90);

            // Closing the figure draws the left edge from the last arc back to the first.
            path.CloseFigure();
            return path;
        }
    }
}
