/*
 * Draws a price marker for the latest bid or ask close on a chart: a small left-pointing triangle
 * beside the item's X position with the formatted price to its right, but only when that price
 * lies inside the visible min/max range and the arrow fits inside _Width. Both methods map both
 * closes to Y pixels. When the two prices sit within one text height of each other, the bid and
 * ask methods shift their labels in opposite directions so the labels stack instead of
 * overlapping. DrawAskIcon mirrors DrawBidIcon with the roles of bid and ask swapped.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using ChartFontSettings = Penguin.AppCode.ThemeManager;
namespace Penguin.AppCode.Chart.BasicChart
{
    /// <summary>
    /// チャートのユーティリティクラス
    /// </summary>
    public class ChartUtils
    {
        public static void DrawBidIcon( cChartCalcData data_item
                                            , Graphics _Gd
                                            , double _AllWidth
                                            , double[] arrMinMax
                                            , double _Width  
                                            , double _Height                            
                                            , double _X
                                            , double _Y
                                            , float mTextSize 
                                            , int _DecimalEffectiveDigit
                                            , float candlew
                                            , Color ArrowColor
                                            , Color textColor)
        {
            // The text size less 2 is scaled by about 4/3 and used as a pixel size. For example,
            // mTextSize 11 gives a font of 12 pixels.
            Font font = new Font(ChartFontSettings.GetInstance().ChartFont.FontFamily, (mTextSize - 2) * 1.3333334f, GraphicsUnit.Pixel);
            string scrl_bid = string.Format(xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit), data_item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_BIDCLOSE_INDEX]);
            SizeF siz_scrl_bid = _Gd.MeasureString(scrl_bid, font);
            // Both closes are mapped to Y pixels in the same way, because the label position
            // depends on how far apart the bid and ask lines are. _Y shifts them into the plot
            // area.
            double blypos = _Y + xutil.MapValueToY(arrMinMax[0], arrMinMax[1], _Height, data_item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_BIDCLOSE_INDEX], true);
            double alypos = _Y + xutil.MapValueToY(arrMinMax[0], arrMinMax[1], _Height, data_item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_ASKCLOSE_INDEX], true);
            double sub = blypos - alypos;
            float offset = 0;
            // adjust is the top of a text box centred on the bid line, and adjust2 is 7 pixels
            // lower, where the arrow tip goes. adjust3 is the same as adjust2 but measured from
            // the ask line.
            float adjust = (float)blypos - siz_scrl_bid.Height / 2;
            float adjust2 = (float)blypos - siz_scrl_bid.Height / 2 + 7;
            float adjust3 = (float)alypos - siz_scrl_bid.Height / 2 + 7;
            // The label offset has three cases. Take a text height h of 14 with bid at y=100. If
            // ask is at y=120 (more than h away), offset = 100-7 = 93, which centres the label on
            // the tip. If ask is at y=95, offset = ask+1 = 96, so the label sits just below the
            // ask label. If ask is at y=105, offset = 100-13 = 87, so the label sits above the ask
            // label, which starts at 101.
            if (sub > siz_scrl_bid.Height || sub < -siz_scrl_bid.Height)
            {
                offset = adjust2 - (siz_scrl_bid.Height / 2);
            }
            else if (sub > 0)
            {
                offset = adjust3 + (siz_scrl_bid.Height / 2) - 6;
            }
            else
            {
                offset = adjust2 - (siz_scrl_bid.Height / 2) - 6;
            }
            // xpos already includes _X and is compared directly with _Width as the right limit. A
            // top point X of exactly 0 is treated as not yet laid out, so nothing is drawn.
            double xpos = _X + data_item.mPointTop.X;
            if (data_item.mPointTop.X == 0)
                return;
            float candlew2 = candlew;
            // For tick and line items the half-width is subtracted, so the tip sits candlew/2 left
            // of xpos. For other items it sits candlew/2 to the right.
            if (data_item is cChartTickCalcData || data_item is cChartLineCalcData)
            {
                candlew2 = -candlew;
            }
            StringFormat drawFormat = new StringFormat();
            // The range test is inclusive at both ends. A price outside min/max draws neither the
            // arrow nor the text.
            if (data_item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_BIDCLOSE_INDEX] >= arrMinMax[0] &&
               data_item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_BIDCLOSE_INDEX] <= arrMinMax[1])
            {
                drawFormat.Alignment = StringAlignment.Center;
                drawFormat.LineAlignment = StringAlignment.Center;
                // The whole arrow is skipped unless its 14-pixel width ends before _Width.
                if ((float)xpos + candlew2 / 2 + 14 < _Width)
                {
                    // The tip is at adjust2. The base runs from adjust to adjust+14 at x+14, so
                    // the tip meets the base's midpoint and the triangle points left toward the
                    // candle.
                    PointF[] pts = {
                                        new PointF((float)xpos+candlew2/2,adjust2)
                                        ,new PointF((float)xpos+14 + candlew2 / 2,adjust)
                                        ,new PointF((float)xpos+14 + candlew2 / 2,adjust+14)
                                    };
                    _Gd.SmoothingMode = SmoothingMode.HighSpeed;
                    // The fill uses alpha 200 while the outline is fully opaque, so the edge stays
                    // crisp over the candle.
                    _Gd.FillPolygon(new SolidBrush(Color.FromArgb(200, ArrowColor)), pts);
                    _Gd.DrawPolygon(new Pen(new SolidBrush(Color.FromArgb(255, ArrowColor))), pts);

                    // The text box starts 2 pixels right of the arrow base and uses the measured
                    // width when the whole string fits.
                    if ((float)xpos+16+candlew2/2 + siz_scrl_bid.Width < _Width)
                    {
                        RectangleF drawRect = new RectangleF(
                                    (float)xpos+16+candlew2/2,
                                    offset,
                                    siz_scrl_bid.Width,
                                    (float)siz_scrl_bid.Height);
                        _Gd.DrawString(scrl_bid, font, new SolidBrush(textColor), drawRect, drawFormat);
                    }
                    else 
                    {
                        // Otherwise the box is narrowed to the space left before _Width. Because
                        // the alignment is centred, the text is centred in, and clipped by, that
                        // narrower box.
                        float wd = (float)_Width - ((float)xpos+16+candlew2/2);
                        RectangleF drawRect = new RectangleF(
                                    (float)xpos+16+candlew2/2,
                                    offset,
                                    wd,
                                    (float)siz_scrl_bid.Height);
                        _Gd.DrawString(scrl_bid, font, new SolidBrush(textColor), drawRect, drawFormat);
                    }
                }
            }
        }

        public static void DrawAskIcon( cChartCalcData data_item
                                            , Graphics _Gd
                                            , double _AllWidth
                                            , double[] arrMinMax
                                            , double _Width  
                                            , double _Height                            
                                            , double _X
                                            , double _Y
                                            , float mTextSize 
                                            , int _DecimalEffectiveDigit
                                            , float candlew
                                            , Color ArrowColor
                                            , Color textColor)
        {
            Font font = new Font(ChartFontSettings.GetInstance().ChartFont.FontFamily, (mTextSize - 2) * 1.3333334f, GraphicsUnit.Pixel);
            // The label here is the ask close, even though the local names are shared with
            // DrawBidIcon.
            string scrl_bid = string.Format(xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit), data_item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_ASKCLOSE_INDEX]);
            SizeF siz_scrl_bid = _Gd.MeasureString(scrl_bid, font);

            double blypos = _Y + xutil.MapValueToY(arrMinMax[0], arrMinMax[1], _Height, data_item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_BIDCLOSE_INDEX], true);
            double alypos = _Y + xutil.MapValueToY(arrMinMax[0], arrMinMax[1], _Height, data_item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_ASKCLOSE_INDEX], true);
            // sub is ask minus bid, the reverse of DrawBidIcon, so for the same pair of prices the
            // two methods fall into opposite branches below and their labels do not overlap.
            double sub = alypos - blypos;
            float offset = 0;
            // These offsets are measured from the ask line. adjust3 uses the bid line for the case
            // where the ask label must sit just below the bid label.
            float adjust = (float)alypos - siz_scrl_bid.Height / 2;
            float adjust2 = (float)alypos - siz_scrl_bid.Height / 2 + 7;
            float adjust3 = (float)blypos - siz_scrl_bid.Height / 2 + 7;
            if (sub > siz_scrl_bid.Height || sub < -siz_scrl_bid.Height)
            {
                offset = adjust2 - (siz_scrl_bid.Height / 2);
            }
            else if (sub > 0)
            {
                offset = adjust3 + (siz_scrl_bid.Height / 2) - 6;
            }
            else
            {
                offset = adjust2 - (siz_scrl_bid.Height / 2) - 6;
            }
            double xpos = _X + data_item.mPointTop.X;
            // As in DrawBidIcon, an item whose top point X is 0 is skipped.
            if (data_item.mPointTop.X == 0)
                return;
            float candlew2 = candlew;
            if (data_item is cChartTickCalcData || data_item is cChartLineCalcData)
            {
                candlew2 = -candlew;
            }
            StringFormat drawFormat = new StringFormat();
            // Visibility here depends on the ask close alone. The bid marker may still be hidden
            // or shown independently.
            if (data_item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_ASKCLOSE_INDEX] >= arrMinMax[0] &&
               data_item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_ASKCLOSE_INDEX] <= arrMinMax[1])
            {
                drawFormat.Alignment = StringAlignment.Center;
                drawFormat.LineAlignment = StringAlignment.Center;
                if ((float)xpos + candlew2 / 2 + 14 < _Width)
                {
                    PointF[] pts = {
                                        new PointF((float)xpos+candlew2/2,adjust2)
                                        ,new PointF((float)xpos+14 + candlew2 / 2,adjust)
                                        ,new PointF((float)xpos+14 + candlew2 / 2,adjust+14)
                                    };
                    _Gd.SmoothingMode = SmoothingMode.HighSpeed;
                    _Gd.FillPolygon(new SolidBrush(Color.FromArgb(200, ArrowColor)), pts);
                    _Gd.DrawPolygon(new Pen(new SolidBrush(Color.FromArgb(255, ArrowColor))), pts);

                    // The same fit-or-clip rule as for the bid label applies to the ask text.
                    if ((float)xpos + 16 + candlew2 / 2 + siz_scrl_bid.Width < _Width)
                    {
                        RectangleF drawRect = new RectangleF(
                                    (float)xpos + 16 + candlew2 / 2,
                                    offset,
                                    siz_scrl_bid.Width,
                                    (float)siz_scrl_bid.Height);
                        _Gd.DrawString(scrl_bid, font, new SolidBrush(textColor), drawRect, drawFormat);
                    }
                    else
                    {
                        float wd = (float)_Width - ((float)xpos + 16 + candlew2 / 2);
                        RectangleF drawRect = new RectangleF(
                                    (float)xpos + 16 + candlew2 / 2,
                                    offset,
                                    wd,
                                    (float)siz_scrl_bid.Height);
                        _Gd.DrawString(scrl_bid, font, new SolidBrush(textColor), drawRect, drawFormat);
                    }
                }
            }
        }
    }

}
