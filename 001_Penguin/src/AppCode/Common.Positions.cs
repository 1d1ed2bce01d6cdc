namespace Penguin.AppCode
{
    /// <summary>
    /// Codes and text keys of the close screens (bulk close HRSFX064000 and its confirmation
    /// HRSFX064001).
    /// </summary>
    public partial class Common
    {
        /// <summary>
        /// Close methods of the bulk close, with the values of OrderMethod (the close methods the
        /// order settings offer).
        /// </summary>
        public enum eCloseOrderMethod
        {
            Normal = OrderMethod.Normal,
            OCO = OrderMethod.OCO,
            Streaming = OrderMethod.Streamming
        }

        #region text keys of the OCO close confirmation (Languages.Order)
        public const string KEY_ORDERWINID_0000000094 = "KEY_ORDERWINID_0000000094";
        public const string KEY_ORDERWINID_0000000138 = "KEY_ORDERWINID_0000000138";
        public const string KEY_ORDERWINID_0000000155 = "KEY_ORDERWINID_0000000155";
        public const string KEY_ORDERWINID_0000000158 = "KEY_ORDERWINID_0000000158";
        public const string KEY_ORDERWINID_0000000162 = "KEY_ORDERWINID_0000000162";
        public const string KEY_ORDERWINID_0000000171 = "KEY_ORDERWINID_0000000171";
        public const string KEY_ORDERWINID_0000000173 = "KEY_ORDERWINID_0000000173";
        public const string KEY_ORDERWINID_0000000175 = "KEY_ORDERWINID_0000000175";
        public const string KEY_ORDERWINID_0000000176 = "KEY_ORDERWINID_0000000176";
        public const string KEY_ORDERWINID_0000000331 = "KEY_ORDERWINID_0000000331";
        #endregion

        /// <summary>
        /// The message of an error code, as CommonUtility.ShowErrorCodeMessage shows it.
        /// </summary>
        public static void ShowError(System.Globalization.CultureInfo culture, string source, string errorCode, Penguin.Forms.MasterForm masterForm)
        {
            CommonUtility.ShowErrorCodeMessage(culture, source, errorCode, masterForm);
        }

        /// <summary>
        /// The message of a server reply that was not a success.
        /// </summary>
        public static void ShowAlertMessage(System.Globalization.CultureInfo culture, Penguin.Core.HTTP.PIXAPIResponse response, Penguin.Forms.MasterForm masterForm)
        {
            CommonUtility.ShowResponseNotice(culture, response, masterForm);
        }
    }
}
