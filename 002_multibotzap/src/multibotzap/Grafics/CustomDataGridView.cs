namespace multibotzap.Grafics
{
    /// <summary>
    /// The contact grid of the send screens: a ModernDataGridView that can be emptied before a new
    /// list is loaded into it.
    /// </summary>
    public class CustomDataGridView : ModernDataGridView
    {
        /// <summary>
        /// Removes every row, so the list imported next replaces the one shown.
        /// </summary>
        public void Reset()
        {
            ClearRows();
        }
    }
}
