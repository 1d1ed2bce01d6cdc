namespace Penguin.AppCode
{
    /// <summary>
    /// Resource keys of the quick order display setting dialog (HRSFX067003); as with
    /// MasterMessages, each key's value is its own name.
    /// </summary>
    public class RcId
    {
        public const string BTN016 = "BTN016";
        public const string BTN017 = "BTN017";
        public const string FRM003 = "FRM003";
        public const string PGTXT_001 = "PGTXT_001";
        public const string PGTXT_002 = "PGTXT_002";
        public const string PGTXT_004 = "PGTXT_004";
        public const string PGTXT_005 = "PGTXT_005";
        public const string PGTXT_006 = "PGTXT_006";
        public const string PGTXT_007 = "PGTXT_007";
        public const string PGTXT_008 = "PGTXT_008";
        public const string id_27202 = "id_27202";
        public const string id_27203 = "id_27203";
    }
}
