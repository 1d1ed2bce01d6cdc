using System.Drawing;

namespace Penguin.AppCode
{
    /// <summary>
    /// Values shared by the screens: the fonts of the large quick-order window, the list and
    /// label colours of the current theme (GetConfig), and the column names and sort strings of
    /// the position list's tables.
    /// </summary>
    public static class Global
    {
        #region Fonts and theme
        /// <summary>
        /// Bold fonts of the current theme in three sizes, which the large quick-order window
        /// scales with its size.
        /// </summary>
        public static readonly StorageFont storageFontMS = new StorageFont();

        public sealed class StorageFont
        {
            public Font bold
            {
                get { return new Font(ThemeManager.GetInstance().FontNormal, FontStyle.Bold); }
            }

            public Font boldMedium
            {
                get { return new Font(ThemeManager.GetInstance().FontMedium, FontStyle.Bold); }
            }

            public Font boldSmall
            {
                get { return new Font(ThemeManager.GetInstance().FontSmallest, FontStyle.Bold); }
            }
        }

        private static readonly ThemeConfig _config = new ThemeConfig();

        public static ThemeConfig GetConfig()
        {
            return _config;
        }

        public sealed class ThemeConfig
        {
            public Font SubtitleFont
            {
                get { return ThemeManager.GetInstance().BoldFont; }
            }

            public Color ListBoxSelectedBackColor
            {
                get { return ThemeManager.GetInstance().ListSelectedBackColor; }
            }
        }
        #endregion

        #region Position list columns
        public const string PositionId = "PositionId";
        public const string SymbolCode = "SymbolCode";
        public const string SymbolText = "SymbolText";
        public const string OrderType = "SideKBN";
        public const string ExitPossibleQty = "ExitPossibleQty";
        public const string SettleIntentionType = "SettleIntentionType";
        public const string PSafeQuotTime = "PSafeQuotTime";
        public const string strUpdateSeqNo = "ProcedureTypeText";
        public const string CloseOrderMsg = "CloseOrderMsg";
        public const string PassChecked = "PassChecked";
        public const string Reorder = "Reorder";

        /// <summary>
        /// Suffix of the numeric copy of a column, which sorts by value rather than by text.
        /// </summary>
        public const string numCorrectDigit = "Num";
        #endregion

        #region Position list sort strings
        public const string strAdESCCloseOrder = CloseOrderMsg + " ASC";
        public const string strDeOrderByCO = CloseOrderMsg + " DESC";
        public const string strAdESCDotenTime = "ReorderClickTime ASC";
        public const string strAdESCPassChecked = PassChecked + " ASC";
        public const string strDeReorder = PassChecked + " DESC";
        public const string strAdESCReorder = Reorder + " ASC";
        public const string strDeReOrderBy = Reorder + " DESC";

        /// <summary>
        /// The order the rows were added in.
        /// </summary>
        public const string strClearSort = "SortIndex ASC";
        #endregion
    }
}
