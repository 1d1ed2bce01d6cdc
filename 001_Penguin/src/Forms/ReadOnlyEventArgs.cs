/*
 * Carries the new ReadOnly value when the main form's flag changes.
 */
namespace Penguin.Forms
{
    public class ReadOnlyEventArgs : System.EventArgs
    {
        public bool ReadOnly { get; set; }

    }
}
