namespace Penguin.AppCode
{
    /// <summary>
    /// Values shown by the streaming rate boxes.
    /// </summary>
    public static class CPublicConstants
    {
        /// <summary>
        /// Shown in place of a rate that has not arrived yet.
        /// </summary>
        public const string SPACE_VALUE = "---.--";
    }
}
