using System.ComponentModel;
using System.Windows.Controls;

namespace JALREVEX.Common.CustomControls {
    /// <summary>
    /// Handler of CustomListView.ListViewPageChanged.
    /// </summary>
    public delegate void ListViewPageChangedEventHandler(object sender, ListViewPageChangedEventArgs e);

    /// <summary>
    /// Handler of CustomListView.ChunkCountChanged.
    /// </summary>
    public delegate void ChunkCountChangedEventHandler(object sender, ChunkSelectionChangedEventArgs e);

    /// <summary>
    /// GridView column that names the property its list is sorted by, and the direction.
    /// </summary>
    public class SortableGridViewColumn : GridViewColumn {
        /// <summary>
        /// Property path the rows are sorted by, e.g. "Customer.Name".
        /// </summary>
        public string SortPropertyName { get; set; }

        /// <summary>
        /// Sort direction; CustomListView reads Descending as true.
        /// </summary>
        public ListSortDirection SortDirection { get; set; }
    }

    /// <summary>
    /// Whether a schedule grid cell part is being selected or cleared.
    /// </summary>
    public enum DataGridCellPartSelection {
        Select,
        DeSelect
    }
}
