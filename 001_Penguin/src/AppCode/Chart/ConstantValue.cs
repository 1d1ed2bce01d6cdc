namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Column names and text-size items of the size drop-downs of the chart design grid
    /// (GridviewColorPickerChartSetting): each item shows and holds the size as text.
    /// </summary>
    public static class ConstantValue
    {
        public const string CONST_TEXT = "Text";
        public const string CONST_VALUE = "Value";

        public const string CONST_FONT_SIZE_EIGHT_POINT_FIVE = "8.5";
        public const string CONST_SIZE_TEN = "10";
        public const string CONST_SIZE_ELEVEN = "11";
        public const string CONST_SIZE_ELEVEN_POINT_FIVE = "11.5";
        public const string CONST_SIZE_TWELVE = "12";
        public const string CONST_SIZE_TWELVE_POINT_TWENTY_FIVE = "12.25";
        public const string CONST_SIZE_THIRTEEN = "13";
        public const string CONST_SIZE_FOURTEEN = "14";
        public const string CONST_SIZE_FIFTEEN = "15";
        public const string CONST_SIZE_FIFTEEN_POINT_FIVE = "15.5";
        public const string CONST_SIZE_SIXTEEN = "16";
        public const string CONST_SIZE_EIGHTEEN = "18";
        public const string CONST_SIZE_EIGHTEEN_POINT_FIVE = "18.5";
        public const string CONST_SIZE_TWENTY = "20";
        public const string CONST_SIZE_TWENTY_ONE = "21";
        public const string CONST_SIZE_TWENTY_TWO = "22";
        public const string CONST_SIZE_TWENTY_FOUR = "24";
    }
}
