namespace Penguin
{
    /// <summary>
    /// Values of the horizontal quick order (HRSFX067001): its number format, the default lot,
    /// the characters left out of its window id, and resource keys of its texts; the keys are
    /// those the standard quick order reads for the same texts.
    /// </summary>
    public class Command
    {
        public const string QuickOrder = "{0:N0}";
        public const string DefaultLotValue = "";
        public const string IdExcludedChar1 = "=";
        public const string IdExcludedChar2 = "+";
        public const string IdExcludedChar3 = "/";
        public const string QuickOrderTitle = "msg000006";
        public const string IconMode = "IconMode";
        public const string CreditLine = "_DisplayRateMethod";
        public static readonly string QuickOrderForecastBeBefited = js.bta(147082);
        public static readonly string lbCrossDeaing = js.bta(146773);
        public static readonly string oIsNotShowAgain = js.bta(146765);
        public static readonly string oHoldPositionWarningMessage = js.bta(146700);
    }

    /// <summary>
    /// Resource keys of the horizontal quick order's rate display menu and cross order warning.
    /// </summary>
    public class CommandChart
    {
        public const string BackGround = "_BackgroundMode";
        public const string IconForChart = "_IconMode";
        public static readonly string QuickOrderWarningTitle = js.bta(147125);
    }
}
