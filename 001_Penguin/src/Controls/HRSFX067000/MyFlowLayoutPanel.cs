using System.Windows.Forms;

namespace Penguin.Controls.HRSFX067000
{
    /// <summary>
    /// Flow panel of the currency pair drop-down (MyDropDownControl), which lays its items out in
    /// NumberOfColumn columns and keeps the item last chosen in SelectedControl.
    /// </summary>
    public class MyFlowLayoutPanel : FlowLayoutPanel
    {
        public int NumberOfColumn { get; set; }

        public Control SelectedControl { get; set; }
    }
}
