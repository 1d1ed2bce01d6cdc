using System.Reflection;
using System.Windows.Forms;

namespace Penguin.Controls
{
    /// <summary>
    /// Helpers for controls whose needed members are not public.
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// Turns double buffering of a control on or off, so that a control that repaints often
        /// does not flicker. DoubleBuffered is a protected property on Control, so it is set
        /// through reflection.
        /// </summary>
        public static void DoubleBuffered(this Control control, bool enabled)
        {
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, enabled, null);
        }
    }
}
