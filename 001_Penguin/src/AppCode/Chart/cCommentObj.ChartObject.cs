/*
 * Places a user comment at the candle whose time span contains the comment's date and draws it
 * either as a text balloon (CommentType 0) or as one of five icons. UpDate finds and caches that
 * candle's index, hides the comment when the candle is off screen or the pair differs, and
 * otherwise sets m_Pos from the candle's slot and low price. UpdateStatus separately sets
 * visibility from a date range and the pair. OnDraw paints relative to m_Pos and stores m_Rect,
 * which the mouse handlers and IsInRegion test. A press held for 100 ms sets IsMouseDown, which
 * switches the balloon to highlight colours.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Penguin.AppCode.SettingTemplate;
using Penguin.Forms;
using Penguin.Properties;
using FontSetting = Penguin.AppCode.ThemeManager;

namespace Penguin.AppCode.Chart
{
    using SYLENEX002000 = Penguin.Forms.HRSFX002000;
    using SYLENEX032004 = Penguin.Forms.HRSFX032004;

    public partial class cCommentObj : cChartObject
    {
        /// <summary>
        /// Anchor written by UpDate; OnDraw positions the balloon or icon relative to it.
        /// </summary>
        public PointF m_Pos = PointF.Empty;
        public bool m_IsTooltipVisible = false;
        public float XDelta = 0;
        /// <summary>
        /// Bounds of what OnDraw last painted; Empty before the first draw, so no hit test succeeds
        /// until then.
        /// </summary>
        public RectangleF m_Rect = RectangleF.Empty;
        /// <summary>マウスダウン中かどうけ返却</summary>
        public bool IsMouseDown { get { return isMouseDown; } }

        /// <summary>
        /// Index of the candle that contains Setting.DateComment, or null when none matched, in
        /// which case every UpDate searches again.
        /// </summary>
        private int? cachedIndex = null;
        private Timer tmMouseDown = null;
        private bool isMouseDown = false;
        // <summary>
        // 未使用時は、nullを設定
        // </summary>
        private CommentSetting m_Setting;

        public cCommentObj()
        {
            m_bIsActive = true;
            m_bIsVisible = true;
        }

        public CommentSetting Setting
        {
            get { return m_Setting; }
            set { m_Setting = value; }
        }

        /// <summary>
        /// 二分探索でキャンドルのインデックスを見つける
        /// </summary>
        private int? FindCandleIndex(cChartCalc chart)
        {
            // The comparisons send earlier dates to higher indexes, so the list is treated as
            // newest at index 0. A candle matches when m_Date <= DateComment < m_DateEnd. Example:
            // hourly candles from 10:00 at index 0 down to 06:00 at index 4, comment at 07:30: mid
            // 2 (08:00–09:00) is later, so left becomes 3, and mid 3 (07:00–08:00) matches. The
            // result is null for an empty list or when no candle spans the date.
            if (chart.m_arrChartCalcData.Count > 0)
            {
                int left = 0;
                int right = chart.m_arrChartCalcData.Count - 1;

                while (left <= right)
                {
                    int mid = (left + right) / 2;
                    cChartCalcData current = (cChartCalcData)chart.m_arrChartCalcData[mid];

                    if (current != null)
                    {
                        DateTime currentDate = current.m_Date;
                        DateTime currentDateEnd = current.m_DateEnd;

                        if (Setting.DateComment >= currentDate && Setting.DateComment < currentDateEnd)
                        {
                            return mid;
                        }
                        else if (Setting.DateComment < currentDate)
                        {
                            left = mid + 1;
                        }
                        else if (Setting.DateComment >= currentDateEnd)
                        {
                            right = mid - 1;
                        }
                        else
                        {
                            left++;
                        }
                    }
                    else
                    {
                        // A null entry only advances left by one, so the loop still ends.
                        left++;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// キャッシュを更新する必要があるかどうかを判定
        /// </summary>
        private bool ShouldUpdateCandleIndex(cChartCalc chart)
        {
            // A new search is needed when there is no cached index, the list has shrunk below it,
            // the entry is null, or the candle there no longer spans the date, as happens when
            // entries shift position.
            if (!cachedIndex.HasValue || cachedIndex.Value >= chart.m_arrChartCalcData.Count)
                return true;

            cChartCalcData currentCandle = (cChartCalcData)chart.m_arrChartCalcData[cachedIndex.Value];
            if (currentCandle != null)
            {
                DateTime currentDate = currentCandle.m_Date;
                DateTime currentDateEnd = currentCandle.m_DateEnd;
                return Setting.DateComment < currentDate || Setting.DateComment >= currentDateEnd;
            }
            return true;
        }

        public override void UpDate(int _iChartMode,
                                    cChartCalc _Basic,
                                    double _AllWidth,
                                    double _AllHeight,
                                    double _Width,
                                    double _Height,
                                    double _X,
                                    double _Y,
                                    double _Min,
                                    double _Max,
                                    int _iStart,
                                    int _iNum,
                                    int _iMouseStatus,
                                    string _currencyPair)
        {
            try
            {

                // Without candle data, visibility and m_Pos keep their previous values.
                if (_Basic == null)
                    return;

                // キャッシュされたインデックスがない場合や無効な場合は二分探索で見つける
                if (ShouldUpdateCandleIndex(_Basic))
                {
                    cachedIndex = this.FindCandleIndex(_Basic);
                }

                if (cachedIndex.HasValue)
                {
                    // 表示範囲外チェック
                    int iEnd = _iStart + _iNum - 1;
                    // Visible indexes run from _iStart to _iStart + _iNum - 1, e.g. 10 to 69 for
                    // _iStart 10 and _iNum 60.
                    if (cachedIndex < _iStart || cachedIndex > iEnd)
                    {
                        this.m_bIsVisible = false;
                        return;
                    }

                    // 横幅計算
                    double width = _Width / _iNum;
                    // With slots of _Width / _iNum, fewer candles than slots shrink the drawn
                    // width. Example: _Width 600 and _iNum 60 give slots of 10; with 40 candles
                    // _Width becomes 400.
                    if ((width * _Basic.m_arrChartCalcData.Count) < _Width)
                    {
                        _Width = width * _Basic.m_arrChartCalcData.Count;
                    }

                    // X座標計算
                    double x = _Width - ((cachedIndex.Value - _iStart) * width);

                    // キャンドルデータ取得
                    cChartCalcData obj = (cChartCalcData)_Basic.m_arrChartCalcData[cachedIndex.Value];
                    if (obj != null)
                    {
                        double dayLow = obj.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX];

                        // Visibility is reset to hidden and restored only when the pair matches
                        // exactly and the candle's low lies within [_Min, _Max].
                        this.m_bIsVisible = false;

                        if (this.Setting.RateType.Equals(_currencyPair))
                        {
                            // Y座標計算が範囲外の場合は非表示
                            if (dayLow > _Max ||
                               dayLow < _Min ||
                               !this.Setting.RateType.Replace(StringResource.Get("Currency.USDJPY"), "").Equals(_currencyPair.Replace(StringResource.Get("Currency.USDJPY"), "")))
                            {
                                m_bIsVisible = false;
                            }
                            else
                            {
                                double calculatedY = _Y + xutil.MapValueToY(_Min, _Max, _Height, dayLow, true);
                                m_bIsVisible = true;
                                m_Pos = new System.Drawing.PointF((float)(x + 5 - (width / 2)),
                                                 (float)calculatedY);
                            }
                        }
                    }
                }
                else
                {
                    m_bIsVisible = false;
                }
            }
            catch (Exception)
            {
            }
        }

        public override void UpdateStatus(int _iChartMode,
                                          DateTime _ViewFrom,
                                          DateTime _ViewTo,
                                          DateTime _From,
                                          DateTime _To,
                                          double _ViewMin,
                                          double _ViewMax,
                                          double _AtOpen,
                                          double _AtHi,
                                          double _AtLow,
                                          double _AtClo,
                                          string _currencyPair)
        {
            // Visible when DateComment is in [_From, _To) and the pair matches. UpDate also writes
            // m_bIsVisible, so whichever runs last decides.
            if (DateTime.Compare(this.Setting.DateComment, _From) >= 0 &&
                DateTime.Compare(this.Setting.DateComment, _To) < 0 &&
                this.Setting.RateType.Equals(_currencyPair))
            {
                m_bIsVisible = true;
            }
            else
            {
                m_bIsVisible = false;
            }
        }

        /*
         *  描画する
         */
        public override void OnDraw(int _iChartMode,
                                    Graphics _Gd,
                                    double _AllWidth,
                                    double _AllHeight,
                                    double _Width,
                                    double _Height,
                                    double _X,
                                    double _Y,
                                    double _Min,
                                    double _Max,
                                    int _iStart,
                                    int _iNum)
        {
            if (this.m_bIsActive && this.m_bIsVisible)
            {
                if (this.Setting.CommentType == 0)
                {
                    var font = new Font(FontSetting.GetInstance().ChartFont.Name, this.Setting.FontSize);
                    var _p = m_Pos;
                    var sz = _Gd.MeasureString(this.Setting.CommentText, font,
                        new PointF(0, 0), new StringFormat(StringFormatFlags.MeasureTrailingSpaces));
                    var emptemp = _Gd.MeasureString(StringResource.Get("Text.Hmm..."), font);
                    // The box is never smaller than the measured "Text.Hmm..." resource text, so
                    // an empty or short comment still gets a box. Trailing spaces count in the
                    // width.
                    if (string.IsNullOrEmpty(this.Setting.CommentText) || sz.Width < emptemp.Width || sz.Height < emptemp.Height)
                    {
                        if (sz.Width < emptemp.Width)
                        {
                            sz.Width = emptemp.Width;
                        }
                        if (sz.Height < emptemp.Height)
                        {
                            sz.Height = emptemp.Height;
                        }
                    }
                    // The box gets 6 px more height and 2 px more width and starts 20 px below
                    // m_Pos. The text starts 24 px below and 3 px right of m_Pos, which is 4 px
                    // inside the box top.
                    sz.Height += 6;
                    sz.Width += 2;
                    _p.Y += 20;

                    var rectText = new RectangleF(_p, sz);
                    m_Rect = rectText;
                    if (this.IsMouseDown)
                    {
                        xutil.DrawRoundedRectangle(_Gd, rectText, m_Pos, 5,
                            new Pen(new SolidBrush(Color.LightYellow), 1.5f), Color.LightGoldenrodYellow);
                    }
                    else
                    {
                        xutil.DrawRoundedRectangle(_Gd, rectText, m_Pos, 5,
                            new Pen(new SolidBrush(Color.Black)), Color.White);
                    }

                    PointF comment_p = m_Pos;
                    comment_p.Y += 24;
                    comment_p.X += 3;

                    _Gd.DrawString(this.Setting.CommentText,
                        font,
                        new SolidBrush(this.Setting.FontColor),
                        comment_p);
                }
                else
                {
                    //	アイコン描画
                    Image imgIcon = null;
                    // CommentType must be 0 to 5. Any other value leaves imgIcon null, so the
                    // Width access below throws NullReferenceException.
                    switch (this.Setting.CommentType)
                    {
                        case 1:
                            imgIcon = Resources.chart_icon_smile;
                            break;
                        case 2:
                            imgIcon = Resources.chart_icon_cry;
                            break;
                        case 3:
                            imgIcon = Resources.chart_icon_heart;
                            break;
                        case 4:
                            imgIcon = Resources.chart_icon_star;
                            break;
                        case 5:
                            imgIcon = Resources.chart_icon_sun;
                            break;
                    }
                    // マウスポインタの位置判定用の矩形
                    m_Rect = new RectangleF(new PointF(m_Pos.X - imgIcon.Width / 2, m_Pos.Y), imgIcon.Size);
                    _Gd.DrawImage(imgIcon, (m_Pos.X - imgIcon.Width / 2), m_Pos.Y, imgIcon.Width, imgIcon.Height);
                }
            }
        }

        /*
         *  マウスダブルクリック
         */

        /// <summary>
        /// マウスがダブルクリックされた場合の処理。trueを返せば、chartStdはreturnします。
        /// </summary>
        public override bool OnMouseDoubleClick(MouseEventArgs e, int _iChartMode)
        {
            // The dialog receives this setting, is centred on m_frm and adjusted by
            // MakeValidFormLocation, then shown modally under the topmost form and disposed.
            if (this.m_Rect.Contains(new RectangleF(e.X, e.Y, 1, 1)))
            {
                SYLENEX032004 frm = new SYLENEX032004();

                frm.SelectedComment = Setting;
                if (m_frm != null)
                    m_frm.RegEventCommentAlert(frm);

                frm.StartPosition = FormStartPosition.Manual;
                frm.Location = Penguin.AppCode.CommonUtility.GetCenterLocation(m_frm, frm.Bounds);

                SYLENEX002000.MakeValidFormLocation(frm);

                frm.ShowDialog(Penguin.AppCode.CommonUtility.GetTopMostForm(m_frm));
                frm.Dispose();
                return true;
            }
            return false;
        }

        public override void OnMouseDown(MouseEventArgs e, int _iChartMode)
        {
            base.OnMouseDown(e, _iChartMode);

            if (this.m_Rect.Contains(new RectangleF(e.X, e.Y, 1, 1)))
            {
                // This is a Windows Forms timer, so Tick runs on the UI thread.
                this.tmMouseDown = new Timer();
                this.tmMouseDown.Interval = 100;
                this.tmMouseDown.Tick += TmMouseDown_Tick;
                this.tmMouseDown.Enabled = true;
            }

        }

        /// <summary>ボタン押下直後はドラッグ移動させない為タイマー作成</summary>
        private void TmMouseDown_Tick(object sender, EventArgs e)
        {
            // The timer fires once and is disposed on its first tick. IsMouseDown is set only if
            // the left button is still down then, so a click shorter than 100 ms never sets it.
            if (this.tmMouseDown != null)
            {
                this.tmMouseDown.Tick -= TmMouseDown_Tick;
                this.tmMouseDown.Dispose();
                this.tmMouseDown = null;
            }

            if (Control.MouseButtons == MouseButtons.Left)
            {
                this.isMouseDown = true;
            }
        }

        public override void OnMouseUp(MouseEventArgs e, int _iChartMode)
        {
            base.OnMouseUp(e, _iChartMode);

            // A release before the tick cancels the pending timer, and every release clears
            // IsMouseDown.
            if (this.tmMouseDown != null)
            {
                this.tmMouseDown.Tick -= TmMouseDown_Tick;
                this.tmMouseDown.Dispose();
                this.tmMouseDown = null;
            }
            this.isMouseDown = false;
        }

        public override bool IsInRegion(PointF p)
        {
            // The whole 1×1 box must lie inside m_Rect, so a point less than one pixel from the
            // right or bottom edge does not count.
            return this.m_Rect.Contains(new RectangleF(p.X, p.Y, 1, 1));
        }
    }
}
