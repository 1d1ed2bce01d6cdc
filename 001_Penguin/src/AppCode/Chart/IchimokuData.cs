/*
 * Holds one bar of Ichimoku chart values in a fixed array of doubles and reports the range of its
 * indicator lines for scaling. Named static indices address the slots, and GetValueMinMax reads
 * five line values, using the chart setting's toggle list to choose which of them count toward the
 * minimum and maximum.
 */
using System.Collections;

namespace Penguin.AppCode.Chart
{
  class IchimokuData : cChartCalcData
  {
    public static int ICHIMOKUDATA_MAX_RANGE_VALUE = 17;

    /// <summary>
    /// Starts at -1 so the first stored field, bid open, lands at slot 0. The chain ends with the
    /// second preceding line at 16, which is why the array holds 17 slots, and the date-time has no
    /// slot in the array.
    /// </summary>
    public static int ICHIMOKUDATA_DATETIME_INDEX = -1;
    public static int ICHIMOKUDATA_BIDOPEN_INDEX = ICHIMOKUDATA_DATETIME_INDEX + 1;
    public static int ICHIMOKUDATA_BIDHIGHT_INDEX = ICHIMOKUDATA_BIDOPEN_INDEX + 1;
    public static int ICHIMOKUDATA_BIDLOW_INDEX = ICHIMOKUDATA_BIDHIGHT_INDEX + 1;
    public static int ICHIMOKUDATA_BIDCLOSE_INDEX = ICHIMOKUDATA_BIDLOW_INDEX + 1;
    public static int ICHIMOKUDATA_ASKOPEN_INDEX = ICHIMOKUDATA_BIDCLOSE_INDEX + 1;
    public static int ICHIMOKUDATA_ASKHIGHT_INDEX = ICHIMOKUDATA_ASKOPEN_INDEX + 1;
    public static int ICHIMOKUDATA_ASKLOW_INDEX = ICHIMOKUDATA_ASKHIGHT_INDEX + 1;
    public static int ICHIMOKUDATA_ASKCLOSE_INDEX = ICHIMOKUDATA_ASKLOW_INDEX + 1;
    public static int ICHIMOKUDATA_AVERAGE_OPEN_INDEX = ICHIMOKUDATA_ASKCLOSE_INDEX + 1;
    public static int ICHIMOKUDATA_AVERAGE_HIGHT_INDEX = ICHIMOKUDATA_AVERAGE_OPEN_INDEX + 1;
    public static int ICHIMOKUDATA_AVERAGE_LOW_INDEX = ICHIMOKUDATA_AVERAGE_HIGHT_INDEX + 1;
    public static int ICHIMOKUDATA_AVERAGE_CLOSE_INDEX = ICHIMOKUDATA_AVERAGE_LOW_INDEX + 1;
    public static int ICHIMOKUDATA_STANDARD_POINTS_INDEX = ICHIMOKUDATA_AVERAGE_CLOSE_INDEX + 1;
    public static int ICHIMOKUDATA_TURNING_POINTS_INDEX = ICHIMOKUDATA_STANDARD_POINTS_INDEX + 1;
    public static int ICHIMOKUDATA_DELAY_POINTS_INDEX = ICHIMOKUDATA_TURNING_POINTS_INDEX + 1;
    public static int ICHIMOKUDATA_1ST_PRECEDING_POINTS_INDEX = ICHIMOKUDATA_DELAY_POINTS_INDEX + 1;
    public static int ICHIMOKUDATA_2ND_PRECEDING_POINTS_INDEX = ICHIMOKUDATA_1ST_PRECEDING_POINTS_INDEX + 1;

    public IchimokuData()
    {
      m_arrValue = new double[ICHIMOKUDATA_MAX_RANGE_VALUE];
    }

    public override double[] GetValueMinMax(cChartSetting chartSettings)
    {
      // The order here must match the toggle list: toggle 0 is the standard line, 1 the turning
      // line, 2 and 3 the preceding lines, and 4 the delay line.
      double[] arrData = new double[]{m_arrValue[ICHIMOKUDATA_STANDARD_POINTS_INDEX],
                                 m_arrValue[ICHIMOKUDATA_TURNING_POINTS_INDEX],
                                 m_arrValue[ICHIMOKUDATA_1ST_PRECEDING_POINTS_INDEX],
                                 m_arrValue[ICHIMOKUDATA_2ND_PRECEDING_POINTS_INDEX],
                                 m_arrValue[ICHIMOKUDATA_DELAY_POINTS_INDEX]};
      double valueMin = double.NaN;
      double valueMax = double.NaN;
      for (int i = 0; i < arrData.Length; i++)
      {
        // The seed is the first value that is not NaN among the lines that are switched on.
        if ((bool)chartSettings.m_arrToggles[i] && !double.IsNaN(arrData[i]))
        {
          valueMin = arrData[i];
          valueMax = arrData[i];
          break;
        }
      }
      ArrayList arrToggle = chartSettings.m_arrToggles;
      // NaN entries drop out because any comparison with NaN is false. Example: with all toggles
      // on, values NaN, 5, 3, 7, NaN give seed 5, then min 3 and max 7; if no enabled value is a
      // number, both stay NaN.
      for (int i = 0; i < arrData.Length; i++)
      {
        bool bIsCalcTarget = false;
        if ((bool)arrToggle[i])//ここの参照を間違えないように
          bIsCalcTarget = true;
        if (bIsCalcTarget)
        {
          if (valueMin > arrData[i])
            valueMin = arrData[i];
          if (valueMax < arrData[i])
            valueMax = arrData[i];
        }
      }
      return new double[] { valueMin, valueMax };
    }
  }
}
