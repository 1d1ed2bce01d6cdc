/*
 * Holds fourteen string values for a history search, grouped as seven pairs of a value and its
 * _Code counterpart: duration, date from, date to, currency, deal type, sell/buy type, transfer
 * type and subject. The properties are plain get/set accessors with no validation, so the object
 * only carries what callers put in.
 */
using System.Windows.Forms;

namespace Penguin.AppCode.Data
{
    /// <summary>
    /// This is parameters for request data from api.
    /// Match with SearchHistoryParas in the Core Library
    /// </summary>
    public class SearchHistoryParas
    {
        #region Variables

        /// <summary>
        /// Every field starts as an empty string, so criteria a caller never sets come out as ""
        /// rather than null.
        /// </summary>
        private string strDuration = string.Empty;
        private string strDuration_Code = string.Empty;
        private string strDateTimeFrom = string.Empty;
        private string strDateTimeTo = string.Empty;
        private string strCurrency = string.Empty;
        private string strCurrency_Code = string.Empty;
        private string strDealType = string.Empty;
        private string strDealType_Code = string.Empty;
        private string strSellBuyType = string.Empty;
        private string strSellBuyType_Code = string.Empty;
        private string strTransferType = string.Empty;
        private string strTransferType_Code = string.Empty;
        private string strSubject = string.Empty;
        private string strSubject_Code = string.Empty;

        #endregion


        #region Property

        /// <summary>
        /// The setters store values as given, null included. Dates are kept as text, so nothing
        /// checks their format or that DateTimeFrom comes before DateTimeTo.
        /// </summary>
        public string Duration
        {
            get { return strDuration; }
            set { strDuration = value; }
        }
        public string Duration_Code
        {
            get { return strDuration_Code; }
            set { strDuration_Code = value; }
        }
        public string DateTimeFrom
        {
            get { return strDateTimeFrom; }
            set { strDateTimeFrom = value; }
        }
        public string DateTimeTo
        {
            get { return strDateTimeTo; }
            set { strDateTimeTo = value; }
        }
        public string Currency
        {
            get { return strCurrency; }
            set { strCurrency = value; }
        }
        public string Currency_Code
        {
            get { return strCurrency_Code; }
            set { strCurrency_Code = value; }
        }
        public string DealType
        {
            get { return strDealType; }
            set { strDealType = value; }
        }
        public string DealType_Code
        {
            get { return strDealType_Code; }
            set { strDealType_Code = value; }
        }
        public string SellBuyType
        {
            get { return strSellBuyType; }
            set { strSellBuyType = value; }
        }
        public string SellBuyType_Code
        {
            get { return strSellBuyType_Code; }
            set { strSellBuyType_Code = value; }
        }
        public string TransferType
        {
            get { return strTransferType; }
            set { strTransferType = value; }
        }
        public string TransferType_Code
        {
            get { return strTransferType_Code; }
            set { strTransferType_Code = value; }
        }
        public string Subject
        {
            get { return strSubject; }
            set { strSubject = value; }
        }
        public string Subject_Code
        {
            get { return strSubject_Code; }
            set { strSubject_Code = value; }
        }


        #endregion

        /// <summary>
        /// Calls Object.ToString, which returns the type name,
        /// "Penguin.AppCode.Data.SearchHistoryParas", and none of the field values.
        /// </summary>
        public override string ToString()
        {
            return base.ToString();
        }
    }
}
