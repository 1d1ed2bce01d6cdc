using System.Collections.Generic;
using System.Xml.Serialization;

namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// Saved state of one trade condition window, keyed by WorkSpaceIndex: the width of each
    /// column, matched by column name.
    /// </summary>
    public class TradeConditionSetting
    {
        private int _workSpaceIndex;
        private List<GridViewColumnSetting> _columnList = new List<GridViewColumnSetting>();

        #region Property

        public int WorkSpaceIndex
        {
            get { return _workSpaceIndex; }
            set { _workSpaceIndex = value; }
        }

        [XmlArrayItem("Column", typeof(GridViewColumnSetting))]
        [XmlArray("ColumnList")]
        public List<GridViewColumnSetting> ColumnList
        {
            get { return _columnList; }
            set { _columnList = value; }
        }

        #endregion
    }
}
