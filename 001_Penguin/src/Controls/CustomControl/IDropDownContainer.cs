/*
 * Defines one method that maps a control's size to its container's size.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Penguin.Controls.CustomControl
{
    public interface IDropDownContainer
    {
        Size CalculateContainerSize(Size controlSize);
    }
}
