/*
 * Defines a method that computes a container size from a given control size.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Penguin.Controls.SYLENEX067000.CustomComboBox
{
    public interface IDropDownContainer
    {
        Size CalculateContainerSize(Size controlSize);
    }
}
