namespace Penguin.AppCode
{
    /// <summary>
    /// Resource keys of the swap-point transfer screen's labels, tooltips and messages.
    /// The texts are not in the source tree, so each key's value is its own name.
    /// </summary>
    public class MessageIds
    {
        public const string ERR_CAPTION = "ERR_CAPTION";
        public const string ERR_MSG001 = "ERR_MSG001";
        public const string ERR_MSG002 = "ERR_MSG002";
        public const string ERR_ONLY_ONE_VIEW_OPEN = "ERR_ONLY_ONE_VIEW_OPEN";
        public const string Error_ChkPosFormShownGctbx = "Error_ChkPosFormShownGctbx";
        public const string Error_Exception = "Error_Exception";
        public const string ID_CURRENCYPAIR = "ID_CURRENCYPAIR";
        public const string ID_NEWORDER_LOT = "ID_NEWORDER_LOT";
        public const string ID_NEWORDER_RATENUM = "ID_NEWORDER_RATENUM";
        public const string ID_NEWORDER_SB = "ID_NEWORDER_SB";
        public const string ID_ORDER_CONFIRM = "ID_ORDER_CONFIRM";
        public const string ID_POSITIONID = "ID_POSITIONID";
        public const string ID_POSITION_CLOSEPROFITLOSS = "ID_POSITION_CLOSEPROFITLOSS";
        public const string ID_POSITION_SENDDATE = "ID_POSITION_SENDDATE";
        public const string ID_SWAPPOINTTRANSFER_ALLCLEAR = "ID_SWAPPOINTTRANSFER_ALLCLEAR";
        public const string ID_SWAPPOINTTRANSFER_ALLSELECT = "ID_SWAPPOINTTRANSFER_ALLSELECT";
        public const string ID_SWAPPOINTTRANSFER_CANCEL = "ID_SWAPPOINTTRANSFER_CANCEL";
        public const string ID_SWAPPOINTTRANSFER_INQ = "ID_SWAPPOINTTRANSFER_INQ";
        public const string ID_SWAPPOINTTRANSFER_NUMBER = "ID_SWAPPOINTTRANSFER_NUMBER";
        public const string ID_SWAPPOINTTRANSFER_NUMBER2 = "ID_SWAPPOINTTRANSFER_NUMBER2";
        public const string ID_SWAPPOINTTRANSFER_ORDERCONFIRMEDIT = "ID_SWAPPOINTTRANSFER_ORDERCONFIRMEDIT";
        public const string ID_SWAPPOINTTRANSFER_TITLE = "ID_SWAPPOINTTRANSFER_TITLE";
        public const string LBL_ORDERDIALOG_ORDER = "LBL_ORDERDIALOG_ORDER";
        public const string TT_ID_CANCEL = "TT_ID_CANCEL";
        public const string TT_ID_NEWORDER_ORDERCONFIRMEDIT = "TT_ID_NEWORDER_ORDERCONFIRMEDIT";
        public const string TT_ID_ORDER_CONFIRM = "TT_ID_ORDER_CONFIRM";
        public const string TT_ID_ORDER_QUESTION = "TT_ID_ORDER_QUESTION";
        public const string TT_ID_SWAPPOINTTRANSFER_CLEARALL = "TT_ID_SWAPPOINTTRANSFER_CLEARALL";
        public const string TT_ID_SWAPPOINTTRANSFER_SELECTALL = "TT_ID_SWAPPOINTTRANSFER_SELECTALL";
    }
}
