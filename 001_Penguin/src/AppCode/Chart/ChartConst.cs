namespace Penguin.AppCode.Chart
{
    #region  CONSTANT
    public static class ChartConst
    {
        //define constants
        public static int NUMBER_DISPLAY_CANDLE = 10;
        // this is set sleep depending on data counter
        public static int SLEEP_STEP = 5;

        /// <summary>
        /// Shared mutable flag; every chart reads and writes the same value.
        /// </summary>
        public static bool IS_CHART_MOVING = false;

        public static int MAX_CHART_CANDLE = 1000;
    }
    #endregion
}
