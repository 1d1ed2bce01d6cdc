using System.Windows.Forms;

namespace Penguin.Controls.Datagridview
{
    /// <summary>
    /// Rate list column whose cells draw the latest ticks of the row's rate.
    /// </summary>
    public class TickRateColumn : DataGridViewColumn
    {
        public TickRateColumn()
            : base(new TickRateCell())
        {
        }
    }
}
