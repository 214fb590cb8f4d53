using System.Windows.Forms;

namespace Components.Misc
{
    /// <summary>
    /// Column layout shared by the search grids, which show only some of their result's columns.
    /// </summary>
    public static class GridColumns
    {
        /// <summary>
        /// Mono shares the fill width among the hidden columns too: only the shown ones fill.
        /// </summary>
        public static void FillShownColumns(DataGridView _Grid)
        {
            foreach (DataGridViewColumn column in _Grid.Columns)
                column.AutoSizeMode = column.Visible ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.None;
        }
    }
}
