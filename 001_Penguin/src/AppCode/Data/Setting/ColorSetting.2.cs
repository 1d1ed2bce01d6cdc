using System;
using System.Windows.Forms;

namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// Raised when a colour setting changes; subscribers repaint from the new value.
    /// </summary>
    public delegate void ColorSettingChangedHandler(object _sender, EventArgs _event);
}
