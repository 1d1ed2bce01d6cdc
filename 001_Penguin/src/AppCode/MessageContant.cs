namespace Penguin.AppCode
{
    /// <summary>
    /// Resource keys of the IFDONE change-order messages.
    /// The texts are not in the source tree, so each key's value is its own name.
    /// </summary>
    public class MessageContant
    {
        public const string RateNotInput = "RateNotInput";
        public const string RetryOrderTitle = "RetryOrderTitle";
        public const string TrailMustNotBeZero = "TrailMustNotBeZero";
        public const string ifDongLimitSpecSmallerDone = "ifDongLimitSpecSmallerDone";
        public const string ifDongStopLossSpecGreaterDone = "ifDongStopLossSpecGreaterDone";
    }
}
