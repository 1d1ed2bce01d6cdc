namespace Penguin.AppCode
{
    /// <summary>
    /// Result codes of the cash-flow history request (HRSFX050003).
    /// </summary>
    public static class CONSTANT
    {
        /// <summary>The search succeeded.</summary>
        public const string FX_HTTP_SUCCESSFUL = "200";

        /// <summary>The operator's company does not match the customer's (120).</summary>
        public const string FX_HTTP_SESSIONCHECK = "120";

        /// <summary>The session is no longer valid (ERR800).</summary>
        public const string FX_HTTP_SESSIONERROR = "ERR800";
    }
}
