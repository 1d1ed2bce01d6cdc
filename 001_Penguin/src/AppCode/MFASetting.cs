namespace Penguin.AppCode
{
    /// <summary>
    /// Password types of the multi-factor settings (mfaSettingDto.passwordType).
    /// </summary>
    public static class MFASetting
    {
        /// <summary>The trading password.</summary>
        public const string PSWD_TYPE_TORIHIKI = "1";

        /// <summary>The withdrawal password.</summary>
        public const string PSWD_TYPE_WITHDRAWAL = "2";
    }
}
