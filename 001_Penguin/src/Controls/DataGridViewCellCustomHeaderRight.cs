using System.Windows.Forms;

namespace Penguin.Controls
{
    /// <summary>
    /// Plain header cell of a list column that has lost the select-all check box to a button
    /// column (see DataGridViewCellCustomHeaderLeft).
    /// </summary>
    public class DataGridViewCellCustomHeaderRight : DataGridViewColumnHeaderCell
    {
    }
}
