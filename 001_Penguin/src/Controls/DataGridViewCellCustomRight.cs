using System.Windows.Forms;

namespace Penguin.Controls
{
    /// <summary>
    /// Check box cell of the lists' selection column (the smart order list, the position list).
    /// It keeps the list's theme (MasterForm._theme) it was made for, and its clones keep it, so
    /// the rows a grid adds from the template carry it too.
    /// </summary>
    public class DataGridViewCellCustomRight : DataGridViewCheckBoxCell
    {
        public DataGridViewCellCustomRight()
            : this(0)
        {
        }

        public DataGridViewCellCustomRight(int theme)
        {
            Theme = theme;
        }

        private bool enable = true;

        /// <summary>Theme index of the list (0 dark, 1 light).</summary>
        public int Theme { get; set; }

        /// <summary>
        /// false: the row can not be checked (a row without a pair); the cell is read-only while
        /// it is in a grid.
        /// </summary>
        public bool Enable
        {
            get { return enable; }
            set
            {
                enable = value;
                if (DataGridView != null && RowIndex >= 0)
                {
                    ReadOnly = !value;
                }
            }
        }

        public override object Clone()
        {
            DataGridViewCellCustomRight cell = (DataGridViewCellCustomRight)base.Clone();
            cell.Theme = Theme;
            cell.enable = enable;
            return cell;
        }
    }
}
