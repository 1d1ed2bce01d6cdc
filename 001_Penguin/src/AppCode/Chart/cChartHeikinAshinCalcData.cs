/*
 * Holds twelve chart values, each set to the no-value marker at creation, and reports one bar's
 * price range as the lowest and highest of slots 8 through 11.
 */
namespace Penguin.AppCode.Chart
{
	internal class cChartHeikinAshinCalcData : cChartCalcData
	{
		public cChartHeikinAshinCalcData()
		{
			this.m_arrValue = new double[12];
			for (int i = 0; i < 12; i++)
			{
				this.m_arrValue[i] = cChartData.CHART_VALUE_NOTHING;
			}
		}

		public override double[] GetValueMinMax(cChartSetting chartSettings)
		{
			double num = double.MaxValue;
			double num2 = double.MinValue;
			// Only slots 8 to 11 count, and a no-value marker left in any of them takes part in
			// the comparison.
			for (int i = 8; i < 12; i++)
			{
				if (num > this.m_arrValue[i])
				{
					num = this.m_arrValue[i];
				}
				if (num2 < this.m_arrValue[i])
				{
					num2 = this.m_arrValue[i];
				}
			}
			return new double[]
			{
				num,
				num2
			};
		}
	}
}
