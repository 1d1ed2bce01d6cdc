namespace Penguin.AppCode
{
    /// <summary>
    /// The close screens' access to the current theme (getValueColor: colours and fonts by their
    /// uti_ names) and to the input patterns they check quantities with.
    /// </summary>
    public static class UTIL
    {
        public static ThemeManager getValueColor()
        {
            return ThemeManager.GetInstance();
        }
    }

    public static class strConst
    {
        /// <summary>
        /// Placeholder in CONST_EXPRESSIONREGULAR_VARIABLELENGTH for the largest number of digits.
        /// </summary>
        public const string CONST_EXPRESSIONREGULAR_FIXVALUE_PATTERN = "{MAXDIGIT}";

        /// <summary>
        /// A whole number of up to {MAXDIGIT} digits (empty while typing).
        /// </summary>
        public const string CONST_EXPRESSIONREGULAR_VARIABLELENGTH = "^[0-9]{0," + CONST_EXPRESSIONREGULAR_FIXVALUE_PATTERN + "}$";
    }
}
