/*
 * Declares a delegate called with a single boolean checked state.
 */
namespace Penguin.Controls
{
    public delegate void CheckBoxClickedHandler(bool state);
}
