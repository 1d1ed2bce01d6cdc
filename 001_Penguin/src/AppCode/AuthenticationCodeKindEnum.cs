namespace Penguin.AppCode
{
    /// <summary>
    /// Values of the log-in's authentication code type and of the user's flags.
    /// </summary>
    public static class AuthenticationCodeKindEnum
    {
        /// <summary>
        /// authenticationCodeType of a user who logs in with an authenticator app (time-based code).
        /// </summary>
        public const string GoogleAuthenticatorValue = "2";

        /// <summary>
        /// authenticationCodeType sent with a time-based code.
        /// </summary>
        public const string GoogleAuthenticatorName = "TIMER_BASED";

        /// <summary>
        /// A flag that is on (e.g. serverSavedSettingFlg).
        /// </summary>
        public const string ValidCode = "1";
    }
}
