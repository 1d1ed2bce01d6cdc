/*
 * Declares sequential-layout structs and two COM interfaces for the Windows shell drag-image
 * helpers. Win32Point and Win32Size mirror the native POINT and SIZE layouts. ShDragImage nests
 * them with a bitmap handle and a color key. The interfaces take these structs by reference,
 * alongside a COM IDataObject. Because the interfaces derive from IUnknown through ComImport,
 * calls bind by vtable slot, so each interface's method order must stay as declared.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Penguin.Controls.DragDropLib
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct Win32Point
    {
        public int x;
        public int y;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct Win32Size
    {
        public int cx;
        public int cy;
    }

    /// <summary>
    /// Field order and types must match the native layout, because this struct is marshaled by
    /// reference into InitializeFromBitmap.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct ShDragImage
    {
        public Win32Size sizeDragImage;
        public Win32Point ptOffset;
        public IntPtr hbmpDragImage;
        public Int32 crColorKey;
    }

    [ComImport(), ComVisible(true), Guid("4657278B-411B-11D2-839A-00C04FD918D0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDropTargetHelper
    {
        /// <summary>
        /// Points are passed by ref so the native side receives a pointer to a Win32Point rather
        /// than a copy of its fields.
        /// </summary>
        void DragEnter([In] IntPtr hwndTarget, [In, MarshalAs(UnmanagedType.Interface)] System.Runtime.InteropServices.ComTypes.IDataObject dataObject, [In] ref Win32Point pt, [In] Int32 effect);

        void DragLeave();

        void DragOver([In] ref Win32Point pt, [In] Int32 effect);

        void Drop([In, MarshalAs(UnmanagedType.Interface)] System.Runtime.InteropServices.ComTypes.IDataObject dataObject, [In] ref Win32Point pt, [In] Int32 effect);

        void Show([In] Boolean show);
    }

    [ComImport, ComVisible(true), Guid("DE5BF786-477A-11D2-839D-00C04FD918D0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDragSourceHelper
    {
        void InitializeFromBitmap([In, MarshalAs(UnmanagedType.Struct)] ref ShDragImage dragImage, [In, MarshalAs(UnmanagedType.Interface)] System.Runtime.InteropServices.ComTypes.IDataObject dataObject);

        void InitializeFromWindow([In] IntPtr hwnd, [In] ref Win32Point pt, [In, MarshalAs(UnmanagedType.Interface)] System.Runtime.InteropServices.ComTypes.IDataObject dataObject);

    }
}
