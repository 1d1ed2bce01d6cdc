using System.Collections.Generic;

namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// Saved state of the smart order list (HRSFX068000): whether the confirmation dialog is
    /// shown, the columns in their order (the first TotalColumn are visible) and the rows that
    /// have a currency pair. Kept in PenguinApplicationSetting.ListOrderSetting and saved by
    /// XmlSerializer (public parameterless constructor, public get/set).
    /// </summary>
    public class ListOrderSetting
    {
        private List<GridViewColumnSetting> _columnList = new List<GridViewColumnSetting>();
        private List<GridViewRowSetting> _rowList = new List<GridViewRowSetting>();

        public ListOrderSetting()
        {
            IsShowDialog = true;
        }

        /// <summary>true: an order of the list is confirmed in a dialog before it is sent.</summary>
        public bool IsShowDialog { get; set; }

        /// <summary>How many of ColumnList are shown (in that order).</summary>
        public int TotalColumn { get; set; }

        public List<GridViewColumnSetting> ColumnList
        {
            get { return _columnList; }
            set { _columnList = value ?? new List<GridViewColumnSetting>(); }
        }

        public List<GridViewRowSetting> RowList
        {
            get { return _rowList; }
            set { _rowList = value ?? new List<GridViewRowSetting>(); }
        }
    }
}
