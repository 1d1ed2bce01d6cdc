namespace Penguin.AppCode
{
    /// <summary>
    /// Values shared by the history, margin-status and closing screens: the order status and
    /// repeat flag of the order history, the input pattern of the spread boxes and the window font
    /// sizes (Workspace.FontSize).
    /// </summary>
    public static class CommonConstants
    {
        /// <summary>
        /// Window font sizes, smallest first.
        /// </summary>
        public enum FontSize
        {
            SMALL = 0,
            MEDIUM = 1,
            STANDARD = 2,
            LARGE = 3,
            OVER = 4,
        }

        /// <summary>Order status of a cancelled order (Common.OrderStatus.Delete).</summary>
        public const int ODQ00013_ORDERSTATUS_CANCELED = (int)Common.OrderStatus.Delete;

        /// <summary>Repeat flag of a repeated order.</summary>
        public const string ODQ00025_REPEATINTEVAL_YES = "1";

        /// <summary>Button text of the closing messages.</summary>
        public const string FX_TITLE = "OK";

        /// <summary>Place of the digit count in NumericWithArbitraryDigits.</summary>
        public const string rpDigit = "{digit}";

        /// <summary>An empty text or up to {digit} digits.</summary>
        public const string NumericWithArbitraryDigits = "^[0-9]{0,{digit}}$";
    }
}
