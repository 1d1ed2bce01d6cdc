namespace Penguin.Controls
{
    /// <summary>
    /// The button cell of a list that the mouse went down on: its column and the position of the
    /// row. A click counts only when the mouse comes up on the same cell.
    /// </summary>
    public class ButtonCellMousedownInfor
    {
        public int CloumnIndex { get; set; }
        public string PositionID { get; set; }
    }
}
