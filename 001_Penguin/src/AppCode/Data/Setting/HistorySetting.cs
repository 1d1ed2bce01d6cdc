using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// Saved state of one history window (dealt, order or receipt/transfer history), keyed by
    /// WorkspaceID: column layout, title, search conditions and sort state.
    /// </summary>
    public class HistorySetting
    {
        private int _workspaceId;
        private int _totalColumn;
        private List<GridViewColumnSetting> _columnList = new List<GridViewColumnSetting>();
        private string _title;
        private SearchHistoryParas _searchHistory;
        private SortOrder _sortOrder = SortOrder.None;
        /// <summary>
        /// -1 means no column is sorted.
        /// </summary>
        private int _indexSortedColumn = -1;

        #region Property

        public int WorkspaceID
        {
            get { return _workspaceId; }
            set { _workspaceId = value; }
        }

        public int TotalColumn
        {
            get { return _totalColumn; }
            set { _totalColumn = value; }
        }

        [XmlArrayItem("Column", typeof(GridViewColumnSetting))]
        [XmlArray("ColumnList")]
        public List<GridViewColumnSetting> ColumnList
        {
            get { return _columnList; }
            set { _columnList = value; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public SearchHistoryParas SearchHistory
        {
            get { return _searchHistory; }
            set { _searchHistory = value; }
        }

        public SortOrder SortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; }
        }

        public int IndexSortedColumn
        {
            get { return _indexSortedColumn; }
            set { _indexSortedColumn = value; }
        }

        #endregion
    }
}
