namespace Penguin.AppCode
{
    /// <summary>
    /// The kind of customer signed in. Type 3 has no batch close, so the setting dialog leaves out
    /// its page. The log-in reply of the trading server names no customer type, so it stays 0.
    /// </summary>
    public static class CustomerInfo
    {
        public static int CustomerType { get; set; }
    }
}
