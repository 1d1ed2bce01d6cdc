namespace Penguin.AppCode
{
    /// <summary>
    /// Kinds of a margin transfer (bondTransferDto.cashFlowType): the real-time transfer the
    /// withdrawal screen sends by default, and the ordinary transfer.
    /// </summary>
    public enum CashFlowType
    {
        Receive = (int)Common.ReceiptTransferType.RealtimeTransferAmount,
        Pay = (int)Common.ReceiptTransferType.Transfer,
    }

    public static class CashFlowTypeExtensions
    {
        /// <summary>
        /// The code of the kind as the server sends it ("25", "4").
        /// </summary>
        public static string GetStringValue(this CashFlowType type)
        {
            return ((int)type).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
