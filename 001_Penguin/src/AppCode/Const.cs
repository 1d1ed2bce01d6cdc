namespace Penguin.AppCode
{
    /// <summary>
    /// Constants of the transfer screens (HRSFX041000 and its input, confirm and cancel dialogs):
    /// the request paths under the trading server, the result codes they compare, the paging of the
    /// cash-flow list and the keys of their resource sets (Languages.HRSFX041000/042000/042001),
    /// and the few display formats that the quick-order and order-confirm screens share.
    /// </summary>
    public static class Const
    {
        #region Server

        /// <summary>
        /// Base of the transfer requests: the trading server of App.config.
        /// </summary>
        public static string hrsApiURL => ProgramConstants.TradingServerUrl;

        /// <summary>Cash-flow history search (CashFlowHistorySearchService).</summary>
        public const string HRSFX051020_URI = "HRSFX051020/CashFlowHistorySearchService";
        /// <summary>Cancel of a transfer request (CancelPaymentRequestService).</summary>
        public const string HRSFX051030_URI = "HRSFX051030/CancelPaymentRequestService";
        /// <summary>Transferable amount and limits (GetBondTransfer).</summary>
        public const string HRSFX050020_URI = "HRSFX050020/GetBondTransfer";
        /// <summary>Check of the amount (ConfirmBondTransfer).</summary>
        public const string HRSFX050020_URI_Confirm = "HRSFX050020/ConfirmBondTransfer";
        /// <summary>Execution of the transfer (ExecuteBondTransfer).</summary>
        public const string HRSFX050020_URI_1 = "HRSFX050020/ExecuteBondTransfer";
        /// <summary>Mail with the one-time code (MFAPinCodeMailRequest).</summary>
        public const string HRSFX050020_URI_2 = "HRSFX050020/MFAPinCodeMailRequest";

        /// <summary>Success of the search and of the confirm request.</summary>
        public const string APIRESULT_OK = "200";
        /// <summary>The system is under maintenance.</summary>
        public const string APIRESULT_UPSYSTEM = "UPSYSTEM";
        /// <summary>Success of GetBondTransfer.</summary>
        public const string HRSFX050020_errCode_Success = "DBWPF6074";
        /// <summary>Success of ExecuteBondTransfer.</summary>
        public const string HRSFX050020_OK = "200";
        /// <summary>The code mail was sent.</summary>
        public const string HRSFX050020_WAL001 = "WAL001";
        /// <summary>The cancel was accepted.</summary>
        public const string HRSFX050020_errCode_HPS012 = "HPS012";
        /// <summary>The request can no longer be cancelled.</summary>
        public const string HRSFX050020_errCode_HPS013 = "HPS013";
        /// <summary>Error shown in the error dialog.</summary>
        public const string HRSFX050020_errCode_HPS002 = "HPS002";
        /// <summary>Transfer not possible now.</summary>
        public const string HRSFX050020_errCode_WFA026 = "WFA026";
        /// <summary>Marker of the codes that take the first error title.</summary>
        public const string HRSFX050020_errCode_plus = "+";
        /// <summary>The amount is refused; the amount dialog opens again.</summary>
        public const string HRSFX050020_WTK010 = "WTK010";
        /// <summary>No PIN is registered.</summary>
        public const string HRSFX050020_HPS009 = "HPS009";
        /// <summary>The PIN is wrong; the confirm screen opens again.</summary>
        public const string HRSFX050020_HPS008 = "HPS008";
        /// <summary>Error after which the amount dialog is not opened again.</summary>
        public const string HRSFX050020_HPS021 = "HPS021";
        /// <summary>The one-time code is wrong; the confirm screen opens again.</summary>
        public const string HRSFX050020_multiAuth1 = "WFA001";
        /// <summary>The code mail could not be sent.</summary>
        public const string HRSFX050020_multiAuthSendMailError = "WFA002";
        /// <summary>Password type of a withdrawal.</summary>
        public const string HRSFX050020_mfaPasswordType = "2";

        /// <summary>Paging and sort of the cash-flow search.</summary>
        public const string HRSFX051020_pageIndex = "1";
        public const string HRSFX051020_pageRowSize = "1000";
        public const string HRSFX051020_sortname = "cashFlowAcceptDateTime";
        public const string HRSFX051020_sortorder = "desc";

        #endregion

        #region Texts

        /// <summary>Name of the hidden column that holds the cash-flow type.</summary>
        public const string HRSFX051020_cashFlowType = "cashFlowType";
        /// <summary>Shown where there is no value.</summary>
        public const string HRSFX051020_N_A = "N/A";
        public const string HRSFX051020_current_separator = " ";
        public const string HRSFX051020_selection_separator = " ";
        public const string HRSFX051020_dateFormatD = "yyyy/MM/dd HH:mm:ss";

        // keys of Languages.HRSFX041000
        public const string HRSFX051020_text = "HRSFX051020_text";
        public const string HRSFX051020_button1 = "HRSFX051020_button1";
        public const string HRSFX051020_button2 = "HRSFX051020_button2";
        public const string HRSFX051020_button3 = "HRSFX051020_button3";
        public const string HRSFX051020_button4 = "HRSFX051020_button4";
        public const string HRSFX051020_tooltip1 = "HRSFX051020_tooltip1";
        public const string HRSFX051020_tooltip2 = "HRSFX051020_tooltip2";
        public const string HRSFX051020_tooltip3 = "HRSFX051020_tooltip3";
        public const string HRSFX051020_tooltip4 = "HRSFX051020_tooltip4";
        public const string HRSFX051020_accept_id = "HRSFX051020_accept_id";
        public const string HRSFX051020_type_id = "HRSFX051020_type_id";
        public const string HRSFX051020_request_dateTime_id = "HRSFX051020_request_dateTime_id";
        public const string HRSFX051020_transfer_request_amout_id = "HRSFX051020_transfer_request_amout_id";
        public const string HRSFX051020_status_id = "HRSFX051020_status_id";
        public const string HRSFX051020_searching_id = "HRSFX051020_searching_id";
        public const string HRSFX051020_item = "HRSFX051020_item";
        public const string HRSFX051020_about = "HRSFX051020_about";
        public const string HRSFX051020_current_info = "HRSFX051020_current_info";
        public const string HRSFX051020_status_code_1 = "HRSFX051020_status_code_1";
        public const string HRSFX051020_status_code_4 = "HRSFX051020_status_code_4";
        public const string HRSFX051020_status_code_5 = "HRSFX051020_status_code_5";
        public const string HRSFX051020_status_code_8 = "HRSFX051020_status_code_8";
        public const string HRSFX051020_type_code_1 = "HRSFX051020_type_code_1";
        public const string HRSFX051020_type_code_2 = "HRSFX051020_type_code_2";
        public const string HRSFX051020_type_code_3 = "HRSFX051020_type_code_3";
        public const string HRSFX051020_type_code_4 = "HRSFX051020_type_code_4";
        public const string HRSFX051020_type_code_5 = "HRSFX051020_type_code_5";
        public const string HRSFX051020_type_code_6 = "HRSFX051020_type_code_6";

        // keys of Languages.HRSFX042000
        public const string HRSFX050020_HRSFX042000_title = "HRSFX050020_HRSFX042000_title";
        public const string HRSFX050020_HRSFX042000_text1 = "HRSFX050020_HRSFX042000_text1";
        public const string HRSFX050020_HRSFX031003_text = "HRSFX050020_HRSFX031003_text";
        public const string HRSFX050020_HRSFX031003_button1 = "HRSFX050020_HRSFX031003_button1";
        public const string HRSFX050020_HRSFX031003_button2 = "HRSFX050020_HRSFX031003_button2";
        public const string HRSFX050020_mfaPinCodeRequest_title_2 = "HRSFX050020_mfaPinCodeRequest_title_2";
        public const string HRSFX050020_mfaPinCodeRequest_text_2 = "HRSFX050020_mfaPinCodeRequest_text_2";
        public const string HRSFX050020_mfaPinCodeRequest_text_en = "HRSFX050020_mfaPinCodeRequest_text_en";
        public const string HRSFX050020_mfaPinCodeRequest_text_eng = "HRSFX050020_mfaPinCodeRequest_text_eng";
        public const string HRSFX050020_mfaPinCodeRequest_text_mail_eng = "HRSFX050020_mfaPinCodeRequest_text_mail_eng";
        public const string HRSFX050020_mfaPinCodeRequest_text_cp_en = "HRSFX050020_mfaPinCodeRequest_text_cp_en";

        // keys of Languages.HRSFX042001
        public const string HRSFX050020_HRSFX042001_title = "HRSFX050020_HRSFX042001_title";
        public const string HRSFX050020_HRSFX042001_text = "HRSFX050020_HRSFX042001_text";
        public const string HRSFX050020_errCode_title_1 = "HRSFX050020_errCode_title_1";
        public const string HRSFX050020_errCode_title_2 = "HRSFX050020_errCode_title_2";

        #endregion

        #region Formats shared with the order screens

        /// <summary>Side of a buy.</summary>
        public const string SIDE_BUY = "1";
        /// <summary>Format of a lot count.</summary>
        public const string AMOUNT_PARSE = "#,0.##";
        /// <summary>Shown for a value that can't be computed.</summary>
        public const string HYPHEN = "-";
        /// <summary>Shown for a side without lots after a push.</summary>
        public const string HYPHEN_FREE = "-";
        /// <summary>Expiry date whose first part has two digits.</summary>
        public const string strExpirateDateFormat1 = "MM/dd/yyyy";
        /// <summary>Expiry date whose first part is the year.</summary>
        public const string strExpirateDateFormat2 = "yyyy/MM/dd";
        /// <summary>Specified execution time.</summary>
        public const string strSpecifyDateFormat = "yyyy/MM/dd HH:mm:ss";

        #endregion
    }
}
