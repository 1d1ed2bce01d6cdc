/*
 * Builds and draws a tick chart. Calc copies each tick record into a calc record that spans one
 * second, and it must run before DrawOn, which reads that list. DrawOn draws the bid close and ask
 * close as two lines and can fill the band between them. It can also add position info, the
 * current price line and current-rate icons. DrawGrid draws the base grid and then adds time
 * labels.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using Penguin.AppCode.Chart.BasicChart;

namespace Penguin.AppCode.Chart
{
	public class cDTickChartCalc : cChartCalc
	{
		public cDTickChartCalc(ArrayList _arrOrgData, cChartSetting _Setting, cChartSetting[] _arrSetting, string _strCurrencyPairIndex, string _strInterval) : base(_arrOrgData, _Setting, _arrSetting, _strCurrencyPairIndex, _strInterval)
		{
			this.m_DataType = 0;
		}

		public override bool Calc()
		{
			// Each call rebuilds the list from scratch, so the calc indexes always match the
			// positions in the source list.
			this.m_arrChartCalcData = new ArrayList();
			int count = this.m_arrOrgData.Count;
			for (int i = 0; i < count; i++)
			{
				cTickChartData tickData = (cTickChartData)this.m_arrOrgData[i];
				cChartDTickCalcData calcData = new cChartDTickCalcData();
				// Copies all twelve values one to one, so each source record must hold at least
				// twelve.
				for (int j = 0; j < 12; j++)
				{
					calcData.m_arrValue[j] = tickData.m_arrValue[j];
				}
				calcData.m_Date = tickData.m_Date;
				// Each tick gets a one-second span, so a tick at 10:00:00 ends at 10:00:01.
				calcData.m_DateEnd = tickData.m_Date.AddSeconds(1.0);
				calcData.m_iIndex = i;
				this.m_arrChartCalcData.Add(calcData);
			}
			this.m_ValidCount = count;
			// After Calc, index 0 is the record that DrawOn uses for the current-rate icons.
			this.m_ValidID = 0;
			return true;
		}

		public override void DrawGrid(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum, int _DecimalEffectiveDigit, bool _IsPrint)
		{
			base.DrawGrid(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, _Min, _Max, _iStart, _iNum, _DecimalEffectiveDigit, _IsPrint);
			// Time labels are drawn after the base grid, so they sit on top of it.
			this.DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, _Min, _Max, _iStart, _iNum, this.m_arrSetting, _DecimalEffectiveDigit, _DecimalEffectiveDigit);
		}

		public override void DrawOn(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum, int _DecimalEffectiveDigit)
		{
			// These defaults are used only when no settings array is present.
			Color color = Color.FromArgb(byte.MaxValue, Color.Red);
			Color color2 = Color.FromArgb(byte.MaxValue, Color.Red);
			Color color3 = Color.FromArgb(byte.MaxValue, Color.Blue);
			Color color4 = Color.FromArgb(byte.MaxValue, Color.Blue);
			Color color5 = Color.FromArgb(byte.MaxValue, Color.Yellow);
			Color color6 = Color.FromArgb(byte.MaxValue, Color.Yellow);
			Color color7 = Color.FromArgb(byte.MaxValue, Color.Orange);
			Color color8 = Color.FromArgb(byte.MaxValue, Color.Orange);
			Color color9 = Color.FromArgb(byte.MaxValue, Color.Green);
			Color color10 = Color.FromArgb(63, Color.Aqua);
			Color color11 = Color.FromArgb(byte.MaxValue, Color.Orange);
			Color color12 = Color.FromArgb(byte.MaxValue, Color.Green);
			Color color13 = Color.FromArgb(byte.MaxValue, Color.Orange);
			bool flag = true;
			DashStyle dashStyle = DashStyle.Solid;
			DashStyle dashStyle2 = DashStyle.Solid;
			DashStyle dashStyle3 = DashStyle.Solid;
			int num = 1;
			int num2 = 1;
			int num3 = 1;
			int num4 = 1;
			if (this.m_arrSetting != null && this.m_arrSetting[0] != null)
			{
				int num5 = 0;
				// Colours are read by position from the second setting's colour list, so the order
				// of these reads must match the order in which that list is stored.
				color = (Color)this.m_arrSetting[1].m_arrColors[num5++];
				color2 = (Color)this.m_arrSetting[1].m_arrColors[num5++];
				// The fill colours are forced fully opaque, whatever alpha the setting held.
				color2 = Color.FromArgb((int)byte.MaxValue, color2);
				color3 = (Color)this.m_arrSetting[1].m_arrColors[num5++];
				color4 = (Color)this.m_arrSetting[1].m_arrColors[num5++];
				color4 = Color.FromArgb((int)byte.MaxValue, color4);
				color5 = (Color)this.m_arrSetting[1].m_arrColors[num5++];
				color7 = (Color)this.m_arrSetting[1].m_arrColors[num5++];
				color8 = (Color)this.m_arrSetting[1].m_arrColors[num5++];
				color9 = (Color)this.m_arrSetting[1].m_arrColors[num5++];
				color10 = (Color)this.m_arrSetting[1].m_arrColors[num5++];
				// The band fill always uses alpha 63 out of 255, about a quarter opacity, so the
				// lines stay visible through it.
				color10 = Color.FromArgb(63, color10);
				color11 = (Color)this.m_arrSetting[1].m_arrColors[num5++];
				color12 = (Color)this.m_arrSetting[1].m_arrColors[num5++];
				color13 = (Color)this.m_arrSetting[1].m_arrColors[num5++];
				num5 = 0;
				bool flag2 = (bool)this.m_arrSetting[1].m_arrToggles[num5++];
				bool flag3 = (bool)this.m_arrSetting[1].m_arrToggles[num5++];
				// The third toggle decides whether the band between the bid and ask lines is
				// filled.
				flag = (bool)this.m_arrSetting[1].m_arrToggles[num5++];
				num5 = 0;
				dashStyle = this.MapLineStyle((int)this.m_arrSetting[1].m_arrLineStyle[num5++]);
				dashStyle2 = this.MapLineStyle((int)this.m_arrSetting[1].m_arrLineStyle[num5++]);
				dashStyle3 = this.MapLineStyle((int)this.m_arrSetting[1].m_arrLineStyle[num5++]);
				DashStyle dashStyle4 = this.MapLineStyle((int)this.m_arrSetting[1].m_arrLineStyle[num5++]);
				num5 = 0;
				// Pen width comes from the line-style value by integer division: values 0 to 2
				// give width 1, 3 to 5 give 2, and 6 gives 3.
				num = ((int)this.m_arrSetting[1].m_arrLineStyle[num5++] + 3) / 3;
				num2 = ((int)this.m_arrSetting[1].m_arrLineStyle[num5++] + 3) / 3;
				num3 = ((int)this.m_arrSetting[1].m_arrLineStyle[num5++] + 3) / 3;
				num4 = ((int)this.m_arrSetting[1].m_arrLineStyle[num5++] + 3) / 3;
			}
			Pen pen = new Pen(color);
			SolidBrush solidBrush = new SolidBrush(color2);
			Pen pen2 = new Pen(color3);
			SolidBrush solidBrush2 = new SolidBrush(color4);
			Pen pen3 = new Pen(color5);
			SolidBrush brush = new SolidBrush(color5);
			Pen pen4 = new Pen(color7);
			Pen pen5 = new Pen(color8);
			Pen pen6 = new Pen(color9);
			Brush brush2 = new SolidBrush(color10);
			pen4.Width = (float)num;
			pen5.Width = (float)num2;
			pen6.Width = (float)num3;
			pen4.DashStyle = dashStyle;
			pen5.DashStyle = dashStyle2;
			pen6.DashStyle = dashStyle3;
			SolidBrush solidBrush3 = new SolidBrush(color11);
			SolidBrush brush3 = new SolidBrush(color12);
			Pen pen7 = new Pen(color13);
			int fixPointNum = this.GetFixPointNum();
			Font defaultFont = SystemFonts.DefaultFont;
			cChartSetting cChartSetting = this.m_Setting;
			int num6 = _iStart;
			int num7 = _iStart + _iNum - 1;
			// Clamps the requested range to existing records, so a start of -2 becomes 0 and an
			// end past the list becomes its last index.
			if (num6 < 0)
			{
				num6 = 0;
			}
			if (num7 >= this.m_arrChartCalcData.Count)
			{
				num7 = this.m_arrChartCalcData.Count - 1;
			}
			double[] values = new double[]
			{
				_Min,
				_Max
			};
			if (this.m_arrOtherChartSetting.IsPositionInfoDisplay)
			{
				this.drawPositionInforLine(_Gd, _AllWidth, _AllHeight, _Width, _Height, values, _X, _Y, this.m_arrSetting, false, _DecimalEffectiveDigit);
			}
			this.drawCurrentPriceLine(_Gd, _AllWidth, _AllHeight, _Width, _Height, values, _X, _Y, this.m_arrSetting, this.m_TradeType, _DecimalEffectiveDigit);
			xutil.GetUnit(values[0], values[1]);
			// The slot width uses the requested count before it is recomputed, so bars keep their
			// spacing when fewer records exist. For example, a width of 600 with 100 requested
			// slots gives 6 px per slot.
			double num8 = _Width / (double)_iNum;
			// This count is measured from the clamped start, so it matches the slots the loop
			// fills.
			_iNum = num7 - num6 + 1;
			// Each point sits in the centre of its slot, half a slot from the left edge.
			double num9 = _X + num8 / 2.0;
			PointF[] array = new PointF[_iNum];
			PointF[] array2 = new PointF[_iNum];
			int num10 = 0;
			// The highest index is placed in the leftmost slot, and each step moves one slot to
			// the right.
			for (int i = num7; i >= num6; i--)
			{
				cChartDTickCalcData cChartDTickCalcData = (cChartDTickCalcData)this.m_arrChartCalcData[i];
				if (cChartDTickCalcData != null)
				{
					// The last argument passed to MapValueToY is true, and the result is offset by
					// the plot's top edge.
					double num11 = _Y + xutil.MapValueToY(values[0], values[1], _Height, cChartDTickCalcData.m_arrValue[cTickChartData.TICK_CHARTVALUE_BIDOCLOSE_INDEX], true);
					array[num10].X = (float)num9;
					array[num10].Y = (float)num11;
					double num12 = _Y + xutil.MapValueToY(values[0], values[1], _Height, cChartDTickCalcData.m_arrValue[cTickChartData.TICK_CHARTVALUE_ASKCLOSE_INDEX], true);
					array2[num10].X = (float)num9;
					array2[num10].Y = (float)num12;
					// Runs for each drawn record, with that record's slot centre and the slot
					// width.
					this.CalculatePositionMagnet(num9, num8, _Y, values, _Height, cChartDTickCalcData);
				}
				else
				{
					// A null record leaves NaN points, which mark a gap for both the line and fill
					// steps.
					array[num10].X = float.NaN;
					array[num10].Y = float.NaN;
					array2[num10].X = float.NaN;
					array2[num10].Y = float.NaN;
				}
				num10++;
				num9 += num8;
			}
			// The bid line uses the second configured pen and the ask line uses the third.
			this.drawLineWithoutNaNValue(_Gd, pen5, array);
			this.drawLineWithoutNaNValue(_Gd, pen6, array2);
			if (this.m_arrOtherChartSetting.IsPositionInfoDisplay)
			{
				this.drawPositionInforLine(_Gd, _AllWidth, _AllHeight, _Width, _Height, values, _X, _Y, this.m_arrSetting, false, _DecimalEffectiveDigit);
			}
			// The polygon runs along the bid points left to right, then back along the ask points
			// right to left, which closes the band. With three points the order is bid0, bid1,
			// bid2, ask2, ask1, ask0.
			PointF[] array3 = new PointF[2 * _iNum];
			for (int i = 0; i < _iNum; i++)
			{
				array3[i] = array[i];
				array3[_iNum + i] = array2[_iNum - i - 1];
			}
			array3 = this.RemoveNaNInFillListPoint(array3);
			// The band is filled only when its toggle is on and at least two points remain after
			// the NaN points are removed.
			if (flag && array3.Length >= 2)
			{
				_Gd.FillPolygon(brush2, array3);
			}
			// Icons are drawn only for current-rate type 3, using the text size and colour from
			// the detail setting at index 30.
			if (this.m_arrOtherChartSetting.IsCurrentRateDisplay && this.m_arrOtherChartSetting.CurrentRateType == 3)
			{
				int num13 = 0;
				cChartDetailSetting cChartDetailSetting = (cChartDetailSetting)(object)this.m_arrSetting[30];
				Font textFont = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, cChartDetailSetting.CurrentRateTextSize, GraphicsUnit.Pixel);
				Color currentRateTextColor = cChartDetailSetting.CurrentRateTextColor;
				cChartDTickCalcData cChartDTickCalcData2 = (cChartDTickCalcData)this.m_arrChartCalcData[this.m_ValidID];
				// The loop runs at most twice over the same record, and it draws only when the
				// trade type is 4.
				while (cChartDTickCalcData2 != null && num13 < 2)
				{
					if (this.m_TradeType == 4)
					{
						ChartUtils.DrawAskIcon(cChartDTickCalcData2, _Gd, _AllWidth, values, _Width, _Height, _X, _Y, textFont.Size, _DecimalEffectiveDigit, (float)num8, color, currentRateTextColor);
						ChartUtils.DrawBidIcon(cChartDTickCalcData2, _Gd, _AllWidth, values, _Width, _Height, _X, _Y, textFont.Size, _DecimalEffectiveDigit, (float)num8, color3, currentRateTextColor);
					}
					num13++;
				}
			}
		}
	}
}
