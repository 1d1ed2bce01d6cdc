/*
 * Declares a handler for tab page changes, receiving the sender and TabPageChangeEventArgs.
 */
namespace Penguin.Controls
{
    public delegate void SelectedTabPageChangeEventHandler(object sender, TabPageChangeEventArgs e);
}
