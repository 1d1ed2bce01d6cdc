// Stand-in for the shell's drag-image helper object (the DragDropHelper coclass of shell32, which
// the drag code casts to IDropTargetHelper and IDragSourceHelper). Mono has no shell COM objects,
// so this class implements both interfaces itself and draws nothing: the drag image is cosmetic,
// and the drag and drop itself is done by DoDragDrop and the DragEnter/DragOver/DragDrop events.
using System;

namespace Penguin.Controls.DragDropLib
{
    /// <summary>
    /// Drag-image helper. Every call is accepted and does nothing, so a drag runs without a
    /// picture under the cursor.
    /// </summary>
    public class DragDropHelper : IDropTargetHelper, IDragSourceHelper
    {
        public void DragEnter(IntPtr hwndTarget, System.Runtime.InteropServices.ComTypes.IDataObject dataObject, ref Win32Point pt, int effect)
        {
        }

        public void DragLeave()
        {
        }

        public void DragOver(ref Win32Point pt, int effect)
        {
        }

        public void Drop(System.Runtime.InteropServices.ComTypes.IDataObject dataObject, ref Win32Point pt, int effect)
        {
        }

        public void Show(bool show)
        {
        }

        public void InitializeFromBitmap(ref ShDragImage dragImage, System.Runtime.InteropServices.ComTypes.IDataObject dataObject)
        {
        }

        public void InitializeFromWindow(IntPtr hwnd, ref Win32Point pt, System.Runtime.InteropServices.ComTypes.IDataObject dataObject)
        {
        }
    }
}
