/*
 * Plain container of grid-view settings tied to a workspace ID: a column count, two check flags, a
 * condition value and the per-column settings. It has no logic, so nothing ties TotalColumn to the
 * number of entries in ColumnList.
 */
using System.Collections.Generic;

namespace Penguin.AppCode.Data.Setting
{
    public class AutoDealingSetting
    {
        private int _workspaceId;
        private int _totalColumn;
        private bool _isCheckSummary;
        private bool _isCheckSummerTime;
        private int _conditionValue;
        /// <summary>
        /// Starts as an empty list, so ColumnList is not null unless a caller assigns null; the
        /// getter returns the list itself, so callers that add to it change this setting.
        /// </summary>
        private List<GridViewColumnSetting> _columnList = new List<GridViewColumnSetting>();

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

        public bool IsCheckSummary
        {
            get { return _isCheckSummary; }
            set { _isCheckSummary = value; }
        }

        public bool IsCheckSummerTime
        {
            get { return _isCheckSummerTime; }
            set { _isCheckSummerTime = value; }
        }

        public int ConditionValue
        {
            get { return _conditionValue; }
            set { _conditionValue = value; }
        }

        public List<GridViewColumnSetting> ColumnList
        {
            get { return _columnList; }
            set { _columnList = value; }
        }

        #endregion
    }
}
