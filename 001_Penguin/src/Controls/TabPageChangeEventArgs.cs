using System;

namespace Penguin.Controls
{
    /// <summary>
    /// Arguments of SelectedTabPageChangeEventHandler.
    /// </summary>
    public class TabPageChangeEventArgs : EventArgs
    {
    }
}
