namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Resource keys (HRSFX032002) of the span model setting's labels and line-type items.
    /// </summary>
    public static class CommonDefine
    {
        public const string LBL_HRS_012001 = "LBL_HRS_012001";
        public const string LBL_HRS_012012 = "LBL_HRS_012012";
        public const string LBL_HRS_012014 = "LBL_HRS_012014";
        public const string LBL_HRS_012015 = "LBL_HRS_012015";
        public const string LBL_HRS_012016 = "LBL_HRS_012016";
        public const string LBL_HRS_012017 = "LBL_HRS_012017";
        public const string LBL_HRS_012018 = "LBL_HRS_012018";
        public const string LBL_HRS_015011 = "LBL_HRS_015011";
        public const string LBL_HRS_015012 = "LBL_HRS_015012";
        public const string LBL_HRS_015013 = "LBL_HRS_015013";
        public const string LBL_HRS_040001 = "LBL_HRS_040001";
        public const string LBL_HRS_040002 = "LBL_HRS_040002";
        public const string LBL_HRS_040003 = "LBL_HRS_040003";
    }
}
