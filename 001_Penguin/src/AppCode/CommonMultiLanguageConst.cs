namespace Penguin.AppCode
{
    /// <summary>
    /// Resource keys of the order list's status, type, method and price texts.
    /// The texts are not in the source tree, so each key's value is its own name.
    /// </summary>
    public class CommonMultiLanguageConst
    {
        public const string STR_CONDITIONAL_ACCEPT_REPITE_CONDITION_2 = "STR_CONDITIONAL_ACCEPT_REPITE_CONDITION_2";
        public const string STR_EXPIRATION_TIME_1 = "STR_EXPIRATION_TIME_1";
        public const string STR_EXPIRATION_TIME_2 = "STR_EXPIRATION_TIME_2";
        public const string STR_ONE_DAY_1 = "STR_ONE_DAY_1";
        public const string STR_ORDER_DIV_1 = "STR_ORDER_DIV_1";
        public const string STR_ORDER_DIV_2 = "STR_ORDER_DIV_2";
        public const string STR_ORDER_METHOD_1 = "STR_ORDER_METHOD_1";
        public const string STR_ORDER_METHOD_3 = "STR_ORDER_METHOD_3";
        public const string STR_ORDER_METHOD_4 = "STR_ORDER_METHOD_4";
        public const string STR_ORDER_METHOD_5 = "STR_ORDER_METHOD_5";
        public const string STR_ORDER_METHOD_6 = "STR_ORDER_METHOD_6";
        public const string STR_ORDER_METHOD_7 = "STR_ORDER_METHOD_7";
        public const string STR_ORDER_METHOD_8 = "STR_ORDER_METHOD_8";
        public const string STR_ORDER_METHOD_9 = "STR_ORDER_METHOD_9";
        public const string STR_ORDER_STATUS_1 = "STR_ORDER_STATUS_1";
        public const string STR_ORDER_STATUS_2 = "STR_ORDER_STATUS_2";
        public const string STR_ORDER_STATUS_3 = "STR_ORDER_STATUS_3";
        public const string STR_ORDER_STATUS_4 = "STR_ORDER_STATUS_4";
        public const string STR_ORDER_STATUS_5 = "STR_ORDER_STATUS_5";
        public const string STR_ORDER_STATUS_6 = "STR_ORDER_STATUS_6";
        public const string STR_ORDER_STATUS_7 = "STR_ORDER_STATUS_7";
        public const string STR_ORDER_STATUS_8 = "STR_ORDER_STATUS_8";
        public const string STR_ORDER_STATUS_9 = "STR_ORDER_STATUS_9";
        public const string STR_ORDER_STATUS_10 = "STR_ORDER_STATUS_10";
        public const string STR_ORDER_STATUS_11 = "STR_ORDER_STATUS_11";
        public const string STR_ORDER_STATUS_12 = "STR_ORDER_STATUS_12";
        public const string STR_ORDER_STATUS_13 = "STR_ORDER_STATUS_13";
        public const string STR_ORDER_TYPE_1 = "STR_ORDER_TYPE_1";
        public const string STR_ORDER_TYPE_2 = "STR_ORDER_TYPE_2";
        public const string STR_ORDER_TYPE_3 = "STR_ORDER_TYPE_3";
        public const string STR_ORDER_TYPE_4 = "STR_ORDER_TYPE_4";
        public const string STR_PRICE_1 = "STR_PRICE_1";
        public const string STR_PRICE_2 = "STR_PRICE_2";
        public const string STR_PRICE_3 = "STR_PRICE_3";
        public const string STR_PRICE_4 = "STR_PRICE_4";
        public const string STR_PRICE_5 = "STR_PRICE_5";
        public const string STR_PRICE_6 = "STR_PRICE_6";
        public const string STR_PRICE_7 = "STR_PRICE_7";
        public const string STR_PRICE_8 = "STR_PRICE_8";
        public const string STR_PRICE_9 = "STR_PRICE_9";
        public const string STR_PRICE_10 = "STR_PRICE_10";
        public const string STR_PRICE_11 = "STR_PRICE_11";
        public const string STR_PRICE_12 = "STR_PRICE_12";
        public const string STR_PRICE_13 = "STR_PRICE_13";
        public const string STR_PRICE_14 = "STR_PRICE_14";
    }
}
