namespace Penguin.AppCode.Consts
{
    /// <summary>
    /// Code values of the order data as text, the same values the order list screen (HRSFX022000)
    /// compares with, and the separators used when texts are joined.
    /// </summary>
    public static class ValueConst
    {
        public const string COLON = ":";
        public const string SPACE = " ";
        /// <summary>
        /// The slash inside a pair text; removing it gives the pair code ("USD/JPY" to "USDJPY").
        /// </summary>
        public const string FXSYMBOL = "/";

        public const string EXECUTION_CONDITION_1_VALUE = "1";
        public const string EXECUTION_CONDITION_2_VALUE = "2";
        public const string EXECUTION_CONDITION_3_VALUE = "3";
        public const string EXECUTION_CONDITION_4_VALUE = "9";
        public const string EXECUTION_CONDITION_5_VALUE = "10";
        public const string EXECUTION_CONDITION_6_VALUE = "11";
        public const string EXECUTION_CONDITION_7_VALUE = "12";
        public const string EXECUTION_CONDITION_8_VALUE = "13";
        public const string EXECUTION_CONDITION_9_VALUE = "14";
        public const string EXECUTION_CONDITION_10_VALUE = "15";
        public const string EXECUTION_CONDITION_11_VALUE = "16";
        public const string EXECUTION_CONDITION_12_VALUE = "17";
        public const string EXECUTION_CONDITION_13_VALUE = "18";

        public const string ORDER_METHOD_1_VALUE = "1";
        public const string ORDER_METHOD_2_VALUE = "2";
        public const string ORDER_METHOD_3_VALUE = "4";
        public const string ORDER_METHOD_4_VALUE = "10";
        public const string ORDER_METHOD_5_VALUE = "11";
        public const string ORDER_METHOD_6_VALUE = "12";
        public const string ORDER_METHOD_7_VALUE = "13";
        public const string ORDER_METHOD_8_VALUE = "14";
        public const string ORDER_METHOD_9_VALUE = "15";
        public const string ORDER_METHOD_10_VALUE = "7";
        public const string ORDER_METHOD_11_VALUE = "8";

        public const string ORDER_STATUS_1_VALUE = "1";
        public const string ORDER_STATUS_2_VALUE = "3";
        public const string ORDER_STATUS_3_VALUE = "17";
        public const string ORDER_STATUS_4_VALUE = "18";
        public const string ORDER_STATUS_5_VALUE = "19";
        public const string ORDER_STATUS_6_VALUE = "20";
        public const string ORDER_STATUS_7_VALUE = "10";
        public const string ORDER_STATUS_8_VALUE = "9";
        public const string ORDER_STATUS_9_VALUE = "8";
        public const string ORDER_STATUS_10_VALUE = "23";
        public const string ORDER_STATUS_11_VALUE = "24";
        public const string ORDER_STATUS_12_VALUE = "25";
        public const string ORDER_STATUS_13_VALUE = "26";

        public const string ORDER_TYPE_1_VALUE = "1";
        public const string ORDER_TYPE_2_VALUE = "2";
        public const string ORDER_TYPE_3_VALUE = "3";
        public const string ORDER_TYPE_4_VALUE = "4";

        public const string CROSS_ORDER_1_VALUE = "1";
        public const string CROSS_ORDER_2_VALUE = "2";

        public const string EXPIRATION_1_VALUE = "1";
        public const string EXPIRATION_2_VALUE = "3";
        public const string EXPIRATION_3_VALUE = "6";
        public const string EXPIRATION_4_VALUE = "8";

        public const string SELLBUY_TYPE_1_VALUE = "1";
        public const string SELLBUY_TYPE_2_VALUE = "2";
    }
}
