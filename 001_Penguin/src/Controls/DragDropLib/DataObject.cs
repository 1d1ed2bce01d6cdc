namespace Penguin.Controls.DragDropLib
{
    /// <summary>
    /// Data object handed to IDragSourceHelper.InitializeFromBitmap, which stores the drag image
    /// in it. The Windows Forms data object already holds data by format and implements the COM
    /// IDataObject interface that the helper takes.
    /// </summary>
    public class DataObject : System.Windows.Forms.DataObject
    {
    }
}
