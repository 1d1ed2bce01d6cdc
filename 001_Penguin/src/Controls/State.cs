namespace Penguin.Controls
{
    /// <summary>
    /// Describes the state of a control
    /// </summary>
    public enum State
    {
        /// <summary>
        /// No state
        /// </summary>
        None,
        /// <summary>
        /// Mouse hover over state
        /// </summary>
        Hover,
        /// <summary>
        /// Mouse pressed state
        /// </summary>
        Pressed
    }
}
