/*
 * Draws a Heikin-Ashi candle chart and its header line onto a GDI+ surface, on top of the base
 * chart calculation class. DrawOn first recomputes the value range for the visible entries and
 * reads colours and fill toggles from m_Setting. It then draws the grid through DrawGridTime,
 * draws one candle per slot, and finally calls drawHeaderText. drawHeaderText shows open, high,
 * low and close for the entry at m_ValidID, except while the cross line is shown, when it keeps
 * the m_StdValue fields as they stand. OnMouseMove hit-tests a fixed rectangle at the header's
 * left edge and sets isOnHeaderMouseMove. Both header methods read their display settings from
 * m_arrSetting[30] cast to cChartDetailSetting.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Resources;
using Penguin.AppCode.Chart;
using Penguin.Languages;
using FontManager = Penguin.AppCode.ThemeManager;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// 技術チャート戦略チャート計算クラス
    /// </summary>
    public class HeikinTechCalc : cHeikinAshinChartCalc
    {
        #region コンストラクタ
        /// <summary>
        /// 基本のコンストラクタです。
        /// </summary>
        /// <param name="_arrOrgData">オリジナルデーター</param>
        /// <param name="_Setting">チャートの設定情報</param>
        /// <param name="_arrSetting">チャートの設定情報</param>
        /// <param name="_strCurrencyPairIndex">通貨ペア</param>
        /// <param name="_strInterval">期間区分 "S5"</param>
        public HeikinTechCalc(ArrayList _arrOrgData, cChartSetting _Setting, cChartSetting[] _arrSetting, string _strCurrencyPairIndex, string _strInterval) : base(_arrOrgData, _Setting, _arrSetting, _strCurrencyPairIndex, _strInterval)
        {

        }
        #endregion コンストラクタ

        /// <summary>
        /// チャートを図面に描画する。
        /// </summary>
        /// <param name="_Gd">図面</param>
        /// <param name="_AllWidth">全体の幅</param>
        /// <param name="_AllHeight">全体の高さ</param>
        /// <param name="_Width">描画幅</param>
        /// <param name="_Height">描画高さ</param>
        /// <param name="_X">描画位置Ｘ</param>
        /// <param name="_Y">描画位置Ｙ</param>
        /// <param name="_Max">最大値</param>
        /// <param name="_Min">最小値</param>
        /// <param name="_iStart">開始位置</param>
        /// <param name="_iNum">データー数</param>
        /// <param name="_DecimalEffectiveDigit">有効桁数</param>
        public override void DrawOn(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum, int _DecimalEffectiveDigit)
        {
            // This branch handles a window of _iNum entries that lies wholly inside
            // m_arrChartCalcData; the else branch handles a window that runs past the last entry.
            // E.g. with Count 100, start 90 and num 10, 100 <= 100 selects this branch.
            if (_iStart + _iNum <= m_arrChartCalcData.Count)
            {
                // The passed _Min and _Max are replaced by the range of the visible entries, so
                // the vertical scale fits the candles drawn here; ary1 keeps that range for the
                // value-to-y mapping below.
                double[] ary1 = GetValueMinMax(_iStart, _iNum + _iStart -1);
                _Min = ary1[0];
                _Max = ary1[1];

                m_bIsTechChart = true;

                // These defaults apply only when no setting is attached: red for one candle
                // direction, blue for the other, yellow for unchanged.
                Color clrUp1 = Color.FromArgb(255, Color.Red);
                Color clrUp2 = Color.FromArgb(255, Color.Red);
                Color clrDown1 = Color.FromArgb(255, Color.Blue);
                Color clrDown2 = Color.FromArgb(255, Color.Blue);
                Color clrNoChg = Color.FromArgb(255, Color.Yellow);
                bool bShowBarUp = true;
                bool bShowBarDown = true;

                // Colours are read by position in a fixed order: up outline, up fill, down
                // outline, down fill, unchanged. The index restarts at 0 for the toggle list,
                // whose first two entries switch the up fill and the down fill. A shorter list
                // throws here.
                if (m_Setting != null)
                {
                    ArrayList arrToggle = m_Setting.m_arrToggles;
                    ArrayList arrColor = m_Setting.m_arrColors;

                    int index = 0;
                    clrUp1 = (Color)arrColor[index++];
                    clrUp2 = (Color)arrColor[index++];

                    // In print mode only the up fill becomes transparent, so those bodies print as
                    // outlines while the down fill keeps its colour.
                    if (IsPrintMode)
                    {
                        clrUp2 = Color.Transparent;
                    }
                    clrDown1 = (Color)arrColor[index++];
                    clrDown2 = (Color)arrColor[index++];
                    clrNoChg = (Color)arrColor[index++];
                    index = 0;
                    bShowBarUp = (bool)arrToggle[index++];
                    bShowBarDown = (bool)arrToggle[index++];
                }

                Pen penUp1 = new Pen(clrUp1);
                Brush brsUp2 = new SolidBrush(clrUp2);
                Pen penDown1 = new Pen(clrDown1);
                Brush brsDown2 = new SolidBrush(clrDown2);
                Pen penNoChg = new Pen(clrNoChg);

                int iFirstIndex = _iStart;
                int iLastIndex = _iStart + _iNum - 1;

                // 最初の位置から 最後の位置まで計算する。
                if (iFirstIndex < 0)
                {
                    // Clamping shortens the loop only at its right end, because drawing starts at
                    // the last index on the left edge.
                    iFirstIndex = 0;
                }
                if (iLastIndex >= m_arrChartCalcData.Count)
                {
                    iLastIndex = m_arrChartCalcData.Count - 1;
                }

                // The grid is drawn with the recomputed range, and the decimal digit count is
                // passed for both digit arguments.
                DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, _Min, _Max, _iStart, _iNum, m_arrSetting, _DecimalEffectiveDigit, _DecimalEffectiveDigit);

                // Every slot gets the same share of _Width; e.g. a width of 600 over 60 entries
                // gives 10 px per slot.
                double dBWidth = _Width / _iNum;
                double dNewx = _X;

                // The walk goes from the highest index down, so the highest index sits at _X and
                // each lower index is one slot further right.
                for (int i = iLastIndex; i >= iFirstIndex; --i)
                {
                    cChartHeikinAshinCalcData cHeikinData = (cChartHeikinAshinCalcData)m_arrChartCalcData[i];

                    // Both slot edges are rounded before subtracting, so neighbouring slots do not
                    // overlap; the -2 and the +1 shift leave a one-pixel gap on each side. E.g.
                    // dNewx 10.4 with slot width 7.5 gives iDrawX 10 and a right edge of
                    // round(17.9) = 18, so the width is 18 - 10 - 2 = 6 and the body starts at x
                    // 11.
                    int iDrawX = (int)Math.Round(dNewx);
                    int iDrawWidth = (int)Math.Round(dNewx + dBWidth) - iDrawX - 2;

                    iDrawX += 1;
                    // A very narrow slot still gets a body one pixel wide.
                    iDrawWidth = iDrawWidth > 0 ? iDrawWidth : 1;

                    // A null entry draws nothing, but dNewx still advances below, so its slot
                    // stays empty and later candles keep their positions.
                    if (cHeikinData != null)
                    {
                        // Open, high, low and close are each mapped into _Height with the visible
                        // range and offset by _Y. The comparisons below work on these screen y
                        // values, not on prices.
                        double fopen = _Y + xutil.MapValueToY(ary1[0], ary1[1], _Height, cHeikinData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX], true);
                        double fhight = _Y + xutil.MapValueToY(ary1[0], ary1[1], _Height, cHeikinData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX], true);
                        double flow = _Y + xutil.MapValueToY(ary1[0], ary1[1], _Height, cHeikinData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX], true);
                        double fclose = _Y + xutil.MapValueToY(ary1[0], ary1[1], _Height, cHeikinData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX], true);

                        // Open has the smaller y here, so the down pen and brush are used, and the
                        // body runs from fopen to fclose with a positive height of fclose - fopen.
                        if (fopen < fclose)
                        {
                            // A wick is drawn only when the high lies beyond the body edge on
                            // screen, at the body's centre x. iDrawWidth / 2 is integer division,
                            // so a 7 px body puts the wick 3 px in.
                            if (fopen > fhight)
                            {
                                _Gd.DrawLine(penDown1, (float)(iDrawX + iDrawWidth / 2), (float)fopen,
                                    (float)(iDrawX + iDrawWidth / 2), (float)fhight);
                            }
                            // The lower wick runs from the close to the low, and only when the low
                            // lies beyond that edge.
                            if (fclose < flow)
                            {
                                _Gd.DrawLine(penDown1, (float)(iDrawX + iDrawWidth / 2), (float)fclose,
                                    (float)(iDrawX + iDrawWidth / 2), (float)flow);
                            }

                            // Only the fill follows the down toggle; the outline on the next step
                            // is always drawn, so a hidden fill leaves a hollow body.
                            if (bShowBarDown == true)
                            {
                                _Gd.FillRectangle(brsDown2, (float)(iDrawX), (float)fopen,
                                        (float)(iDrawWidth), (float)(fclose - fopen));
                            }

                            _Gd.DrawRectangles(penDown1, new RectangleF[] { new RectangleF((float)(iDrawX), (float)fopen,
                                            (float)(iDrawWidth), (float)(fclose - fopen)) });

                        }
                        else if (fopen > fclose)
                        {
                            // This is the mirror case with the up colours: the body starts at
                            // fclose, the smaller y, and the wicks run from the open to the low
                            // and from the close to the high.
                            if (fopen < flow)
                            {
                                _Gd.DrawLine(penUp1, (float)(iDrawX + iDrawWidth / 2), (float)fopen,
                                    (float)(iDrawX + iDrawWidth / 2), (float)flow);
                            }
                            if (fclose > fhight)
                            {
                                _Gd.DrawLine(penUp1, (float)(iDrawX + iDrawWidth / 2), (float)fclose,
                                    (float)(iDrawX + iDrawWidth / 2), (float)fhight);
                            }

                            // The up toggle controls only the fill here; the outline below is
                            // always drawn.
                            if (bShowBarUp == true)
                            {
                                _Gd.FillRectangle(brsUp2, (float)(iDrawX), (float)fclose,
                                        (float)(iDrawWidth), (float)(fopen - fclose));
                            }

                            _Gd.DrawRectangles(penUp1, new RectangleF[] { new RectangleF((float)(iDrawX), (float)fclose,
                                        (float)(iDrawWidth), (float)(fopen - fclose)) });

                        }
                        else
                        {
                            // When open and close are equal, the unchanged pen draws a horizontal
                            // line from iDrawX across the full slot width dBWidth rather than the
                            // inset body width, then vertical lines from it to the low and the
                            // high.
                            _Gd.DrawLine(penNoChg, (float)iDrawX, (float)fopen,
                                (float)(iDrawX + dBWidth), (float)fopen);
                            _Gd.DrawLine(penNoChg, (float)(iDrawX + iDrawWidth / 2), (float)fopen,
                                (float)(iDrawX + iDrawWidth / 2), (float)flow);
                            _Gd.DrawLine(penNoChg, (float)(iDrawX + iDrawWidth / 2), (float)fopen,
                                (float)(iDrawX + iDrawWidth / 2), (float)fhight);
                        }
                    }

                    // The slot advances for every index, null entries included.
                    dNewx += dBWidth;
                }

                // The header is drawn last, so it is painted on top of anything already drawn in
                // its area. It receives _AllWidth - 2 and _Y, and its own colours come from
                // m_arrSetting rather than from arguments.
                drawHeaderText(_Gd, null, null, _AllWidth - 2, _Y, _DecimalEffectiveDigit);
            }
            else
            {

                // Here the range is requested from _iStart with an end derived from Count instead
                // of _iNum.
                double[] ary1 = GetValueMinMax(_iStart, m_arrChartCalcData.Count + _iStart - 1);
                _Min = ary1[0];
                _Max = ary1[1];

                m_bIsTechChart = true;

                Color clrUp1 = Color.FromArgb(255, Color.Red);
                Color clrUp2 = Color.FromArgb(255, Color.Red);
                Color clrDown1 = Color.FromArgb(255, Color.Blue);
                Color clrDown2 = Color.FromArgb(255, Color.Blue);
                Color clrNoChg = Color.FromArgb(255, Color.Yellow);
                bool bShowBarUp = true;
                bool bShowBarDown = true;

                if (m_Setting != null)
                {
                    ArrayList arrToggle = m_Setting.m_arrToggles;
                    ArrayList arrColor = m_Setting.m_arrColors;

                    int index = 0;
                    clrUp1 = (Color)arrColor[index++];
                    clrUp2 = (Color)arrColor[index++];

                    if (IsPrintMode)
                    {
                        clrUp2 = Color.Transparent;
                    }
                    clrDown1 = (Color)arrColor[index++];
                    clrDown2 = (Color)arrColor[index++];
                    clrNoChg = (Color)arrColor[index++];
                    index = 0;
                    bShowBarUp = (bool)arrToggle[index++];
                    bShowBarDown = (bool)arrToggle[index++];
                }

                Pen penUp1 = new Pen(clrUp1);
                Brush brsUp2 = new SolidBrush(clrUp2);
                Pen penDown1 = new Pen(clrDown1);
                Brush brsDown2 = new SolidBrush(clrDown2);
                // In this branch unchanged candles use a brush, because they are drawn as a filled
                // bar one pixel high.
                Brush brsNoChg = new SolidBrush(clrNoChg);

                int iFirstIndex = _iStart;
                // The loop stops at the final entry, so fewer than _iNum candles are drawn. The
                // slot width is still _Width / _iNum, so the candles fill from the left and the
                // remaining right-hand slots stay empty. E.g. Count 100, start 95 and num 10 draw
                // indices 99 down to 95 and leave five slots empty.
                int iLastIndex = m_arrChartCalcData.Count - 1;

                // 最初の位置から 最後の位置まで計算する。
                if (iFirstIndex < 0)
                {
                    iFirstIndex = 0;
                }
                if (iLastIndex >= m_arrChartCalcData.Count)
                {
                    iLastIndex = m_arrChartCalcData.Count - 1;
                }

                // Unlike the first branch, the last digit argument of the grid is a fixed 3.
                DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, _Min, _Max, _iStart, _iNum, m_arrSetting, _DecimalEffectiveDigit, 3);

                double dBWidth = _Width / _iNum;
                double dNewx = _X;

                for (int i = iLastIndex; i >= iFirstIndex; --i)
                {
                    cChartHeikinAshinCalcData cHeikinData = (cChartHeikinAshinCalcData)m_arrChartCalcData[i];

                    int iDrawX = (int)Math.Round(dNewx);
                    int iDrawWidth = (int)Math.Round(dNewx + dBWidth) - iDrawX - 2;

                    iDrawX += 1;
                    iDrawWidth = iDrawWidth > 0 ? iDrawWidth : 1;

                    if (cHeikinData != null)
                    {
                        double fopen = _Y + xutil.MapValueToY(ary1[0], ary1[1], _Height, cHeikinData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX], true);
                        double fhight = _Y + xutil.MapValueToY(ary1[0], ary1[1], _Height, cHeikinData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX], true);
                        double flow = _Y + xutil.MapValueToY(ary1[0], ary1[1], _Height, cHeikinData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX], true);
                        double fclose = _Y + xutil.MapValueToY(ary1[0], ary1[1], _Height, cHeikinData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX], true);

                        if (fopen < fclose)
                        {
                            if (fopen > fhight)
                            {
                                _Gd.DrawLine(penDown1, (float)(iDrawX + iDrawWidth / 2), (float)fopen,
                                    (float)(iDrawX + iDrawWidth / 2), (float)fhight);
                            }
                            if (fclose < flow)
                            {
                                _Gd.DrawLine(penDown1, (float)(iDrawX + iDrawWidth / 2), (float)fclose,
                                    (float)(iDrawX + iDrawWidth / 2), (float)flow);
                            }

                            if (bShowBarDown == true)
                            {
                                _Gd.FillRectangle(brsDown2, (float)(iDrawX), (float)fopen,
                                        (float)(iDrawWidth), (float)(fclose - fopen));
                            }

                            _Gd.DrawRectangles(penDown1, new RectangleF[] { new RectangleF((float)(iDrawX), (float)fopen,
                                            (float)(iDrawWidth), (float)(fclose - fopen)) });

                        }
                        else if (fopen > fclose)
                        {
                            if (fopen < flow)
                            {
                                _Gd.DrawLine(penUp1, (float)(iDrawX + iDrawWidth / 2), (float)fopen,
                                    (float)(iDrawX + iDrawWidth / 2), (float)flow);
                            }
                            if (fclose > fhight)
                            {
                                _Gd.DrawLine(penUp1, (float)(iDrawX + iDrawWidth / 2), (float)fclose,
                                    (float)(iDrawX + iDrawWidth / 2), (float)fhight);
                            }

                            if (bShowBarUp == true)
                            {
                                _Gd.FillRectangle(brsUp2, (float)(iDrawX), (float)fclose,
                                        (float)(iDrawWidth), (float)(fopen - fclose));
                            }
                            _Gd.DrawRectangles(penUp1, new RectangleF[] { new RectangleF((float)(iDrawX), (float)fclose,
                                        (float)(iDrawWidth), (float)(fopen - fclose)) });
                        }
                        else
                        {
                            // An unchanged candle is a filled bar as wide as the body and one
                            // pixel high, and its wicks to the low and the high use the down pen.
                            _Gd.FillRectangle(brsNoChg, (float)iDrawX, (float)fopen,
                                     (float)iDrawWidth, (float)(1));
                            _Gd.DrawLine(penDown1, (float)(iDrawX + iDrawWidth / 2), (float)fopen,
                                (float)(dNewx + iDrawWidth / 2), (float)flow);
                            _Gd.DrawLine(penDown1, (float)(iDrawX + iDrawWidth / 2), (float)fopen,
                                (float)(dNewx + iDrawWidth / 2), (float)fhight);
                        }
                    }

                    dNewx += dBWidth;

                }
                drawHeaderText(_Gd, null, null, _AllWidth - 2, _Y, _DecimalEffectiveDigit);
            }
        }
        /// <summary>
        /// マウスカーソルをMove。
        /// </summary>
        /// <param name="x">Xの値</param>
        /// <param name="y">Yの値</param>
        public override void OnMouseMove(float x, float y)
        {
            // 座標値を設ける
            base.OnMouseMove(x, y);
            // The flag is cleared on every move, so it stays set only while the cursor is inside
            // the rectangle tested below.
            isOnHeaderMouseMove = false;

            // フォントを設ける
            Font fontText;

            if (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize == (float)17)
            {
                fontText = new Font(FontManager.GetInstance().DefaultFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1f) * (4f / 3f), FontStyle.Bold, GraphicsUnit.Pixel);
            }
            else
            {
                fontText = new Font(FontManager.GetInstance().DefaultFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1f) * (4f / 3f), GraphicsUnit.Pixel);
            }

            ResourceManager msg = new ResourceManager(typeof(Penguin.Languages.HRSFX032000CSV));
            string[] strData = new string[]
                {
                   msg.GetString("表示設定", m_CultureInfo) + "(Y)"
                };
            // The hit area has a fixed size of 48.41797 by 15 rather than a measured text size. It
            // sits at x 0, one pixel below the header's y, where drawHeaderText starts its text.
            SizeF size = new SizeF(48.41797f, 15f);
            Rectangle rectSetting = new Rectangle(0, (int)m_HeaderTextPointF.Y + 1, (int)size.Width, (int)size.Height);
            // The cursor point is truncated to integers before the containment test.
            if (rectSetting.Contains(new Point((int)pMousePoint.X, (int)pMousePoint.Y)))
            {
                isOnHeaderMouseMove = true;
            }
        }
        /// <summary>
        /// チャートの説明を図面に描画する。
        /// </summary>
        /// <param name="_Gd">図面</param>
        /// <param name="_setting">設定情報</param>
        /// <param name="_arrayPoints">バーグラフの値</param>
        /// <param name="_AllWidth">全体の幅</param>
        /// <param name="_Y">Y 開始Y位置</param>
        /// <param name="_DecimalEffectiveDigit">有効桁数</param>
        public override void drawHeaderText(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints, double _AllWidth, double _Y, int _DecimalEffectiveDigit)
        {
            // A _Y of at least 10 leaves room for the full header. Smaller values paint only a
            // background strip 4.5 px high at the top.
            if (_Y >= 10)
            {
                // The background starts at x 1 on the header's y, is _AllWidth - 0.5 wide and is
                // Top4ValueAreaHeight - 1 high.
                _Gd.FillRectangle(new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalDetailBackgroundColor), 1, m_HeaderTextPointF.Y, (float)(_AllWidth - 0.5), Top4ValueAreaHeight - 1);

                // While the cross line is shown, the m_StdValue fields keep whatever was set
                // elsewhere. Otherwise they take open, high, low and close of the entry at
                // m_ValidID. The Count check keeps an empty list from being indexed.
                if (m_bIsShowCrossLine == false && m_arrChartCalcData.Count > 0)
                {
                    m_StdValue1 = ((cChartHeikinAshinCalcData)m_arrChartCalcData[m_ValidID]).m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX];
                    m_StdValue2 = ((cChartHeikinAshinCalcData)m_arrChartCalcData[m_ValidID]).m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX];
                    m_StdValue3 = ((cChartHeikinAshinCalcData)m_arrChartCalcData[m_ValidID]).m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX];
                    m_StdValue4 = ((cChartHeikinAshinCalcData)m_arrChartCalcData[m_ValidID]).m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX];
                }

                ResourceManager msg = new ResourceManager(typeof(Penguin.Languages.HRSFX032000CSV));

                // Values are formatted with one decimal more than the effective digit count; e.g.
                // 3 digits builds a format for 4.
                string strFormat = xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit + 1);

                string strTitle = msg.GetString("ローソク足(", m_CultureInfo) + "平均足)";
                // The four values are inserted into this composed text by string.Format, so any
                // placeholders come from the resource strings. The values are passed as arguments
                // 0 to 3 in the order open, high, low, close.
                string text = strTitle + msg.GetString("終", m_CultureInfo) + "=" + msg.GetString("安値", m_CultureInfo) + "=" + msg.GetString("高値", m_CultureInfo) + "=" + msg.GetString("値", m_CultureInfo) + "=";
                string value = "";
                // Only the first value is tested for NaN, and when it is NaN all four positions
                // show "---".
                if (!double.IsNaN(m_StdValue1))
                {
                    value = string.Format(text, new object[]
                                        {
                       string.Format(strFormat, m_StdValue1),
                       string.Format(strFormat, m_StdValue2), string.Format(strFormat, m_StdValue3), string.Format(strFormat, m_StdValue4)
                                        });
                }
                else
                {
                    value = string.Format(text, new object[]
                                        {
                       "---", "---", "---", "---"
                                        });
                }

                Font fontText;
                // A text size of exactly 17 makes the font bold. Every size is reduced by one and
                // scaled by 4/3 into pixels, e.g. 17 gives 16 × 4/3 ≈ 21.33 px and 13 gives 16 px.
                if (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize == (float)17)
                {
                    fontText = new Font(FontManager.GetInstance().DefaultFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1f) * (4f / 3f), FontStyle.Bold, GraphicsUnit.Pixel);
                }
                else
                {
                    fontText = new Font(FontManager.GetInstance().DefaultFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1f) * (4f / 3f), GraphicsUnit.Pixel);
                }

                // The text is drawn at x 0 on the header's y, the same spot that OnMouseMove
                // tests.
                _Gd.DrawString(value, fontText, new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextColor), 0, m_HeaderTextPointF.Y);

                // Only the title is measured, so the underline below spans the title and not the
                // values.
                SizeF size = _Gd.MeasureString(strTitle, fontText);

                // The underline sits 2 px above the bottom of the measured title and ends 5 px
                // short of its width.
                _Gd.DrawLine(new Pen(new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextColor)), 0, (int)m_HeaderTextPointF.Y + size.Height - 2, size.Width - 5, (int)m_HeaderTextPointF.Y + size.Height - 2);
            }
            else
            {
                // Without room for a header, only this thin band at the top of the surface gets
                // the header background colour.
                _Gd.FillRectangle(new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalDetailBackgroundColor), 1, 0, (float)(_AllWidth - 0.5), 4.5f);
            }
        }
    }
}
