#region Using...
using System.Windows.Forms;
#endregion

namespace Components.Misc.DataGridScrollable
{
    /// <summary>
    /// Classe destinée à glisser une dataGrid. La fonctionnalité n'est pas opérationnelle.
    /// </summary>
    public class DataGridScrollable : DataGrid
    {
        /// <summary>
        /// Défile jusqu'à la ligne _Row.
        /// </summary>
        /// <param name="_Row">Ligne N où doit se positionner la dataGrid.</param>
        public void ScrollToRow(int _Row)
        {
            // Does nothing without a data source. Otherwise it raises a LargeIncrement vertical
            // scroll with _Row as the new scroll value.
            if (this.DataSource != null)
                this.GridVScrolled(this, new ScrollEventArgs(ScrollEventType.LargeIncrement, _Row));
        }
    }
}
