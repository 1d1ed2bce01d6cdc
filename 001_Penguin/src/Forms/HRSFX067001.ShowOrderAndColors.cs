/*
 * Runs part of the speed order form: it reports the outcome of a sent order, keeps the position
 * and rate panels fed from push events, re-applies theme colors, and sets localized texts and
 * layout. ShowOrder and ShowSuccessMessage share the inputData request state and the
 * _isRunDeleteOrder flag, and both finish by setting ctr_Streaming.IsDraw to false.
 * InitColorSetting fills the four text-color fields that updateColorSetting then applies, so the
 * two must run in that order. Push and settings handlers attached to static publishers are
 * detached in OnClosed. OnClosing writes the window size into the long-template user setting.
 */
using System;
using System.Windows.Forms;

using Penguin.AppCode;
using Penguin.Controls;
using Penguin.Controls.HRSFX067000;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Data.Order;
using Penguin.AppCode.Data;
using Penguin.AppCode.Interface;
using System.Resources;
using System.Drawing;
using System.Collections.Generic;

using System.ComponentModel;
using System.Data;
using Penguin.Controls.Components;
using QuickOrderDesign = Penguin.AppCode.ThemeManager;

namespace Penguin.Forms
{
    /// -----------------------------------------------------------------------------
    /// <summary>
    /// FOREXスピード注文画面（ＨＲＳＦＸ０６７００１）
    /// </summary>
    /// -----------------------------------------------------------------------------
    public partial class HRSFX067001 : OrderForm, IQuickOrder
    {
        /// <summary>
        /// クイック注文のレート方式を設定
        /// </summary>
        private void SetQuickOrderRateMethod()
        {
            // A value of 0 checks the first sub-item under item 1 of the display-style context
            // menu, and any other value checks the second. Each branch also unchecks the other
            // sub-item, so one of the two is left checked.
            if (_displayRateMethod == 0)
            {
                ((ToolStripMenuItem)(((ToolStripMenuItem)(mdidlg.DisplayStyleContextMenu.Items[1])).DropDownItems[0])).Checked = true;
                ((ToolStripMenuItem)(((ToolStripMenuItem)(mdidlg.DisplayStyleContextMenu.Items[1])).DropDownItems[1])).Checked = false;
            }
            else
            {
                ((ToolStripMenuItem)(((ToolStripMenuItem)(mdidlg.DisplayStyleContextMenu.Items[1])).DropDownItems[1])).Checked = true;
                ((ToolStripMenuItem)(((ToolStripMenuItem)(mdidlg.DisplayStyleContextMenu.Items[1])).DropDownItems[0])).Checked = false;
            }
        }
        
        /// <summary>ポジション受信</summary>
        private void PushPositionThread_UpdatePositionRate(object sender, PositionUpdateManager.PositionListRefreshEventArgs e)
        {
            // The every-second revaluation of all positions (raised on the UI thread) goes
            // straight to UpdatePanelRatePush, which keeps this window's pair.
            UpdatePanelRatePush(e.Positions);
        }
        /// <summary>
        /// 色設定変更
        /// </summary>
        /// <param name="_sender"></param>
        /// <param name="_event"></param>
        private void SettingsSavingEventHandler(object _sender, EventArgs _event)
        {
            // Writes only to the console. The reload on the next line must come before
            // updateColorSetting, because that method reads the color fields InitColorSetting
            // sets.
            Console.WriteLine("スピード注文画面１　変更色：");
            InitColorSetting();
            updateColorSetting();
        }

        /// <summary>
        /// 電文を送信します。
        /// ※チャートで使用
        /// </summary>
        public void ShowOrder(OrderOutcome report)
        {
            // The rejection check and the follow-up handling run only while a request is still
            // pending. With no inputData or no RequestData, control drops to the plain result
            // dialog further down.
            if (this.inputData != null && this.inputData.RequestData != null)
            {
                //処理区分保持
                int wkKikouscd = this.inputData.ProcessType;

                //通信エラーフラグを消去
                if (this.inputData.ErrorInfo != null)
                {
                    // Clears the previous communication errors so they are not carried into the
                    // handling of this result.
                    this.inputData.ErrorInfo.Clear();
                }
                //入力データ初期化
                this.inputData.RequestData = null;

                // Defaults to treating the request as executed, so an unreported outcome takes the
                // success path. A reported outcome with ExecutedCount 0 gives false (rejected),
                // and ExecutedCount 2 gives true.
                bool execflg = true;
                // 注文、訂正のときはリジェクトエラーをチェックする
                // 送信する売り買いの何れか一方がリジェクトになった場合
                if (report.Reported)
                {
                    // The ORD push reported on the watched orders in time: the request counts as
                    // rejected when none of them was executed.
                    execflg = report.ExecutedCount > 0;
                }
                
                //リジェクトエラーチェック
                if (execflg)
                {
                        // Within the executed path, an OFF_LINE process type builds a second order
                        // from the stored doten price, sequence number and calc time, and sends
                        // it. Other process types only clear the running flag and may show the
                        // acceptance message.
                        if (wkKikouscd == (int)GlobalVar.BussinessTime.OFF_LINE)
                        {
                            //注文の場合
                            List<OrderData> tmpServerRequest;
                            // m_Side is text and is compared with the SELL code turned into a
                            // string. Any other value, including null, builds a BUY order.
                            if (m_Side == ((int)GlobalVar.BuySell.SELL).ToString())
                            {
                                tmpServerRequest = GetOrderData((int)GlobalVar.BuySell.SELL, iSellBuyLot, CommonUtility.FormatTextBySymbol(m_PriceForDotenOrder, this.ctr_Streaming.GetMarketCondtion().SymbolText), m_SeqNumberForDotenOrder, m_CalcTimeForDotenOrder);
                            }
                            else
                            {
                                tmpServerRequest = GetOrderData((int)GlobalVar.BuySell.BUY, iSellBuyLot, CommonUtility.FormatTextBySymbol(m_PriceForDotenOrder, this.ctr_Streaming.GetMarketCondtion().SymbolText), m_SeqNumberForDotenOrder, m_CalcTimeForDotenOrder);
                            }
                            // When GetOrderData returns null, no order is sent and no message is
                            // shown on this path.
                            if (tmpServerRequest != null)
                            {
                                SendOrder(tmpServerRequest);
                            }
                        }
                        else
                        {
                            //新規取消の場合
                            //即時注文が実行中であるフラグをオフ
                            _isRunDeleteOrder = false;

                            //ユーザー設定、注文受付確認メッセージを表示するチェックした場合
                            if (OperationSetting.Instance().ShowDealAcceptanceMsg == (int)GlobalVar.ShowDealAcceptanceMsg.SHOW)
                            {
                                //この画面破棄された場合、表示されていない
                                if (!this.IsDisposed)
                                {
                                    //注文受付確認メッセージを表示
                                    Penguin.AppCode.CommonUtility.ShowMessage(rmForm67000.GetString("FSCR10008W", _culInfo)
                                        , rmForm67000.GetString("FS067000_9", _culInfo)
                                        , rmForm67000.GetString("FSCR10008IF", _culInfo).Replace("{0}", Environment.NewLine)
                                        , this);
                                }
                            }
                        }
                }
                else
                {
                    //取消場合
                    if (wkKikouscd == (int)GlobalVar.BussinessTime.OFF_LINE)
                    {
                        //リジェクトエラーの場合、メッセージを表示する
                        //正しくない予約現在レートが入力された時、担当者に問い合わせてください。
                        if (OperationSetting.Instance().ShowDealAcceptanceMsg == (int)GlobalVar.ShowDealAcceptanceMsg.SHOW)
                        {
                            // The message is owned by this form, so it is shown only while the
                            // form is not disposed.
                            if (!this.IsDisposed)
                            {
                            // An OFF_LINE rejection uses the FSCR10013IF body, with the new-line
                            // inserted through String.Format.
                            CommonUtility.ShowMessage(rmForm67000.GetString("FSCR10008W", _culInfo)
                                       , rmForm67000.GetString("FS067000_9", _culInfo)
                                       , String.Format(rmForm67000.GetString("FSCR10013IF", _culInfo), Environment.NewLine)
                                       , this);
                            }
                        }
                    }
                    else
                    {
                        //メッセージを表示する
                    	//予約券種ギャップ幅チェックエラー（スピード注文画面用）
                        if (OperationSetting.Instance().ShowDealAcceptanceMsg == (int)GlobalVar.ShowDealAcceptanceMsg.SHOW)
                        {
                            if (!this.IsDisposed)
                            {
                            // A rejection for any other process type uses the FSCR10017IF body
                            // instead. Both bodies share the same title and caption keys.
                            CommonUtility.ShowMessage(rmForm67000.GetString("FSCR10008W", _culInfo)
                                       , rmForm67000.GetString("FS067000_9", _culInfo)
                                       , String.Format(rmForm67000.GetString("FSCR10017IF", _culInfo), Environment.NewLine)
                                       , this);
                            }
                        }
                    }
                    //即時注文が実行中であるフラグをオフ
                    _isRunDeleteOrder = false;
                }
            }
            else
            {
                //リジェクトエラーはない場合
                if (OperationSetting.Instance().ShowDealAcceptanceMsg == (int)GlobalVar.ShowDealAcceptanceMsg.SHOW)
                {
                    // With no pending request, the dialog is built straight from the report, and
                    // only when the acceptance-message setting is SHOW.
                    if (!this.IsDisposed)
                    {
                    CommonUtility.ShowOrderResult(report, _culInfo, this);
                }
                }
                //即時注文が実行中であるフラグをオフ
                _isRunDeleteOrder = false;
            }

            // Runs on every path through the method, so streaming redraw stops after any result.
            if (ctr_Streaming != null)
            {
                ctr_Streaming.IsDraw = false;
            }
        }

        /// <summary>
        /// [FO067000]	0.5.2.28 ShowSuccessMessage()
        /// </summary>
        private void ShowSuccessMessage()
        {
            // Each inner branch sets inputData to null, so a second call for the same request
            // takes the outer else branch and uses the generic OrderMessages texts.
            if (this.inputData != null)
            {
                //処理区分保持
                int wkKikouscd = this.inputData.ProcessType;

                // With a pending request, the FSCR10035 message depends on the acceptance-message
                // setting. Without one, the next branch shows it without reading that setting.
                if (this.inputData.RequestData != null)
                {
                    this.inputData = null;

                    //注文正常終了応答電文を受信した場合、注文受付確認メッセージを表示する
                    if (OperationSetting.Instance().ShowDealAcceptanceMsg == (int)GlobalVar.ShowDealAcceptanceMsg.SHOW)
                    {
                        // Both branches show the same three FSCR10035 texts. Only the non-OFF_LINE
                        // branch checks IsDisposed before showing them.
                        if (wkKikouscd != (int)GlobalVar.BussinessTime.OFF_LINE)
                        {
                            if (!this.IsDisposed)
                            {
                                CommonUtility.ShowMessage(rmForm67000.GetString("FSCR10035W", _culInfo)
                                    , rmForm67000.GetString("FS067000_18", _culInfo)
                                , String.Format(rmForm67000.GetString("FSCR10035IF", _culInfo), Environment.NewLine)
                                    , this);
                            }
                        }
                        else
                        {
                            // The OFF_LINE process type shows the message without the IsDisposed
                            // check used in the branch above.
                            CommonUtility.ShowMessage(rmForm67000.GetString("FSCR10035W", _culInfo)
                                , rmForm67000.GetString("FS067000_18", _culInfo)
                            , String.Format(rmForm67000.GetString("FSCR10035IF", _culInfo), Environment.NewLine)
                                , this);
                        }
                    }

                }
                else
                {
                    this.inputData = null;

                    //注文正常終了応答電文を受信した場合、注文受付確認メッセージを表示する
                    CommonUtility.ShowMessage(rmForm67000.GetString("FSCR10035W", _culInfo)
                        , rmForm67000.GetString("FS067000_18", _culInfo)
                    , String.Format(rmForm67000.GetString("FSCR10035IF", _culInfo), Environment.NewLine)
                        , this);
                }
            }
            else
            {
                //注文正常終了応答電文を受信した場合、注文受付確認メッセージを表示する
                if (OperationSetting.Instance().ShowDealAcceptanceMsg == (int)GlobalVar.ShowDealAcceptanceMsg.SHOW)
                {
                    // A new ResourceManager over OrderMessages is built on each call. It supplies
                    // the title and body, and the caption is passed as null.
                    ResourceManager res = new ResourceManager(typeof(Penguin.Languages.OrderMessages));
                    //メッセージ変更
                    if (!this.IsDisposed)
                    {
                    CommonUtility.ShowMessage(res.GetString("FQCIFO00002W", _culInfo)
                        , null
                        , res.GetString("FQCIFO00002IF", _culInfo)
                        , this);
                }
                }
            }

            //即時注文が実行中であるフラグをオフ
            _isRunDeleteOrder = false;

            //取引中の画面は、更新停止
            if (ctr_Streaming != null)
            {
                ctr_Streaming.IsDraw = false;
            }
        }
        /// <summary>
        /// 色設定データを初期化
        /// </summary>
        private void InitColorSetting()
        {
            //損益数字色
            minusValueTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSMinusValueTextColor;
            // The theme colors are read when the method is called, so calling it again after a
            // theme save picks up the new values.
            zeroValueTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSZeroValueTextColor;
            plusValueTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;
            commonTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSCommonTextColor;
        }
        /// <summary>
        /// 色設定を画面にはめる
        /// </summary>
        private void updateColorSetting()
        {
            // One try block covers every label. The first exception is logged and skips all labels
            // after it, which keep their old colors.
            try
            {
                if (this.ctr_Streaming != null)
                {
                    // The streaming control resets its own colors. Invalidate(true) repaints it
                    // and its child controls.
                    this.ctr_Streaming.initDefaultColors();
                    this.ctr_Streaming.Invalidate(true);
                }
                if (lbSellLot != null)
                {
                    // Lot and average labels always use the common color, whatever their value.
                    lbSellLot.ForeColor = commonTextColor;
                }
                if (lbBuyLot != null)
                {
                    lbBuyLot.ForeColor = commonTextColor;
                }
                if (lbSellAverage != null)
                {
                    lbSellAverage.ForeColor = commonTextColor;
                }
                if (lbBuyAverage != null)
                {
                    lbBuyAverage.ForeColor = commonTextColor;
                }
                #region bug fix
                if (lbSellPip != null && (!string.IsNullOrEmpty(lbSellPip.Text)))
                {
                    // The pip text is parsed as a decimal with the current culture, and its sign
                    // picks the color. For example, "-0.3" takes the minus color, "0" the zero
                    // color and "2.1" the plus color.
                    decimal pip = decimal.Parse(lbSellPip.Text);
                    if (pip < 0)
                    {
                        lbSellPip.ForeColor = minusValueTextColor;
                    }
                    else if (pip == 0)
                    {
                        lbSellPip.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        lbSellPip.ForeColor = plusValueTextColor;
                    }
                }
                if (lbSellProfitOrLoss != null && (!string.IsNullOrEmpty(lbSellProfitOrLoss.Text)))
                {
                    // Profit or loss is parsed as an int. "-500" takes the minus color, while text
                    // with a decimal point or a thousands separator such as "1,200" throws and
                    // ends the method in the catch block.
                    int pl = int.Parse(lbSellProfitOrLoss.Text);
                    if (pl < 0)
                    {
                        lbSellProfitOrLoss.ForeColor = minusValueTextColor;
                    }
                    else if (pl == 0)
                    {
                        lbSellProfitOrLoss.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        lbSellProfitOrLoss.ForeColor = plusValueTextColor;
                    }
                }
                if (lbBuyPip != null && (!string.IsNullOrEmpty(lbBuyPip.Text)))
                {
                    // Mirrors the sell pip rule for the buy side.
                    decimal pip = decimal.Parse(lbBuyPip.Text);
                    if (pip < 0)
                    {
                        lbBuyPip.ForeColor = minusValueTextColor;
                    }
                    else if (pip == 0)
                    {
                        lbBuyPip.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        lbBuyPip.ForeColor = plusValueTextColor;
                    }
                }
                if (lbBuyProfitOrLoss != null && (!string.IsNullOrEmpty(lbBuyProfitOrLoss.Text)))
                {
                    // Mirrors the sell profit rule for the buy side, with the same int parsing
                    // limits.
                    int pl = int.Parse(lbBuyProfitOrLoss.Text);
                    if (pl < 0)
                    {
                        lbBuyProfitOrLoss.ForeColor = minusValueTextColor;
                    }
                    else if (pl == 0)
                    {
                        lbBuyProfitOrLoss.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        lbBuyProfitOrLoss.ForeColor = plusValueTextColor;
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                // The failure is only written to the console and is not rethrown.
                Console.WriteLine("色設定失敗、原因は：" + e.Message);
                
            }
        }
        /// <summary>ポジション受信</summary>
        private void PushPositionThread_UpdatePosition(object sender, PositionUpdateManager.PositionListEventArgs e)
        {
            // BeginInvoke queues the panel update onto the form's UI thread without waiting. Null
            // Removed, Updated or Added lists are replaced with empty arrays, so
            // UpdatePanelPositionPush always receives three arrays.
            this.BeginInvoke(new MethodInvoker(delegate()
            {
                this.UpdatePanelPositionPush(e.Removed ?? new Penguin.Data.PositionSearch[0], e.Updated ?? new Penguin.Data.PositionSearch[0], e.Added ?? new Penguin.Data.PositionSearch[0]);
            }));
        }
        /// <summary>レート受信</summary>
        private void Raw_UpdateRateAndPosition(object sender, PositionUpdateManager.PositionListRefreshEventArgs e)
        {
            // Passes the refreshed position list to the same rate-panel update as
            // PushPositionThread_UpdatePositionRate.
            UpdatePanelRatePush(e.Positions);
        }

        /// <summary>ツールチップの表示／非表示を切り替えます。</summary>
        /// <param name="enable">非表示にする場合はfalse、表示する場合はtrue</param>
        public override void Tooltip(bool enable)
        {
            // The base class handles its own tooltips first, then this form's ttMain is switched
            // to match.
            base.Tooltip(enable);
            ttMain.Active = enable;
        }
        protected override void OnClosed(EventArgs e)
        {
            // Each removal uses a new delegate for the same method on this instance. Delegate
            // equality compares target and method, so each one takes off the handler attached
            // earlier.
            base.OnClosed(e);

            // These publishers are static or singletons, so any handler left attached would keep
            // the closed form reachable and still call into it.
            PositionUpdateManager.PositionListChanged -= new PositionUpdateManager.PositionListChangedHandler(PushPositionThread_UpdatePosition);
            PositionUpdateManager.PositionListRefreshed -= new PositionUpdateManager.PositionListRefreshedHandler(PushPositionThread_UpdatePositionRate);
            AccountInfoWorker.AccountMarginUpdated -= PushMarginThread_UpdateMargin;
            EventCentral.GetInstance().NotifyLinkHandler -= new CallBackHandle(SYLENEX067001_NotifyLinkHandler);
            // The color-settings handler is taken off so that SettingsSavingEventHandler no longer
            // runs for this closed form.
            ColorSetting.RemoveEventDesignSettingSaved(new ColorSettingChangedHandler(this.SettingsSavingEventHandler));
            // The form is disposed once the handlers are detached.
            base.Dispose();
        }
        /// <summary>
        /// 画面が閉じる前の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // The base handler runs first. The size is then written whether or not the close is
            // cancelled.
            base.OnClosing(e);
            //キープサイズ
            if (QuickOrderSetting.Instance().IsQuickOrderKeepSize)
            {
                //画面サイズを保持
                QuickOrderLongUserTemplateSetting.Instance().Width = this.szNormalSize.Width;
                // Stores szNormalSize rather than the form's current Size.
                QuickOrderLongUserTemplateSetting.Instance().Height = this.szNormalSize.Height;
            }
            else
            {
                //面サイズを保持しない場合
                QuickOrderLongUserTemplateSetting.Instance().Width = 0;
                // Zero width and height are written when the keep-size setting is off.
                QuickOrderLongUserTemplateSetting.Instance().Height = 0;
            }
        }

        /// <summary>
        /// 配列のIndex間の合計求める
        /// </summary>
        /// <param name="arr">配列</param>
        /// <param name="iStart">開始</param>
        /// <param name="iEnd">終了</param>
        /// <returns></returns>
        private int SumSegment(int[] arr, int iStart, int iEnd)
        {
            // Sums arr[iStart] through arr[iEnd], both ends included. A null or empty array gives
            // 0.
            if (arr == null || arr.Length == 0)
            {
                return 0;
            }
            if (iEnd >= arr.Length)
            {
                // An end past the array is clamped to the last index. For example, {1,2,3,4} with
                // iStart 1 and iEnd 10 becomes 1..3 and gives 2+3+4 = 9.
                iEnd = arr.Length - 1;
            }
            if (iStart > iEnd)
            {
                // A start above the end collapses to the single element at iEnd. For example,
                // iStart 5 and iEnd 2 on {1,2,3,4} gives arr[2] = 3.
                iStart = iEnd;
            }
            int iSum = 0;
            for (int i = iStart; i <= iEnd; i++)
            {
                iSum = iSum + arr[i];
            }
            return iSum;
        }

        /// <summary>
        /// 言語設定
        /// </summary>
        protected override void setupControlsEN()
        {
            // The base class sets up its controls before this form overrides texts and colors, so
            // the assignments below are the ones that remain.
            base.setupControlsEN();

            //フォーム名
            this.Text = this.rmForm67000.GetString("FS067000_36", _culInfo);            

            //スピード注文背景色取得
            this.BackColor = QuickOrderDesign.Instance().BackColor;

            //ツールチップ
            this.ttMain.AutoPopDelay = 5000;

            // The three settle buttons get resource-based tooltips. AutoPopDelay 5000 keeps each
            // tooltip up for five seconds.
            this.ttMain.SetToolTip(this.btnAllSettleOrder, rmForm67000.GetString("FS067000_71", _culInfo)); //全決済ボタン
            this.ttMain.SetToolTip(this.btnBuySettleOrder, rmForm67000.GetString("FS067000_72", _culInfo)); //買決済ボタン
            this.ttMain.SetToolTip(this.btnSellSettleOrder, rmForm67000.GetString("FS067000_73", _culInfo)); //売決済ボタン

            // Formats PossibleLotRatio into the resource text. The same text is also set on the
            // label itself further down.
            this.ttMain.SetToolTip(this.lblPossibleLotExplain, string.Format(rmOrder.GetString("FTI1_OMOeOrderQuantityBaloonContent", _culInfo), Penguin.AppCode.Data.Setting.OperationSetting.Instance().PossibleLotRatio));
            
            //テキストボックス長さ
            ((TextBox)cbLotNumber.Controls[1]).MaxLength = 9;
            
            ((TextBox)cbAllowedSlip.Controls[1]).MaxLength = 9;

            ((TextBox)nudAcceptSpread.Controls[1]).MaxLength = 9;

            ((TextBox)numSettlementLimit.Controls[1]).MaxLength = 9;

            ((TextBox)numSettlementTrail.Controls[1]).MaxLength = 9;

            ((TextBox)numSettlementToplost.Controls[1]).MaxLength = 9;

            //クロス約定
            lbCrossOrder.Text = this.rmOrder.GetString("FQCIFO01046", _culInfo);
            // The label colors and fonts come from the ThemeManager instance, aliased here as
            // QuickOrderDesign.
            lbCrossOrder.ForeColor = QuickOrderDesign.Instance().LabelTextColor;
            lbCrossOrder.Font = QuickOrderDesign.Instance().LabelFont;
            this.lblPossibleLotTitle.ForeColor = QuickOrderDesign.Instance().LabelTextColor;
            this.lblPossibleLotExplain.ForeColor = QuickOrderDesign.Instance().LabelTextColor;

            // The yes/no captions come from a ResourceManager over OrderData that is created new
            // for each lookup.
            this.radioButtonCrossOrderYes.Text = new ResourceManager(typeof(Penguin.Languages.OrderData)).GetString("FQCIFO01640", _culInfo);
            this.radioButtonCrossOrderYes.ForeColor = QuickOrderDesign.Instance().LabelTextColor;
            this.radioButtonCrossOrderYes.BackColor = Color.Transparent;
            this.radioButtonCrossOrderNo.Text = new ResourceManager(typeof(Penguin.Languages.OrderData)).GetString("FQCIFO01645", _culInfo);
            this.radioButtonCrossOrderNo.ForeColor = QuickOrderDesign.Instance().LabelTextColor;
            this.radioButtonCrossOrderNo.BackColor = Color.Transparent;

            //数量
            lbLotNumber.Text = this.rmOrder.GetString("FQCIFO01043", _culInfo);
            lbLotNumber.ForeColor = QuickOrderDesign.Instance().LabelTextColor;
            lbLotNumber.Font = QuickOrderDesign.Instance().LabelFont;

            lotUnitLabel.ForeColor = QuickOrderDesign.Instance().LabelTextColor;
            lotUnitLabel.Font = QuickOrderDesign.Instance().SmallFont;

            // 注文許容スリップ(pips)
            lbPermissible.Text = this.rmForm67000.GetString("FS067000_49", _culInfo);
            lbPermissible.ForeColor = QuickOrderDesign.Instance().LabelTextColor;
            lbPermissible.Font = QuickOrderDesign.Instance().LabelFont;

            // ASK/BID
            radBidAskStop.Font = QuickOrderDesign.Instance().LabelFont;

            // 注文許容スプレッド
            lblAcceptSpread.Text = rmOrder.GetString("FQCIFO01041", _culInfo);
            lblAcceptSpread.ForeColor = QuickOrderDesign.Instance().LabelTextColor; ;
            lblAcceptSpread.Font = QuickOrderDesign.Instance().LabelFont;

            this.lblPossibleLotTitle.Font = QuickOrderDesign.Instance().LabelFont;
            this.lblPossibleLotExplain.Font = QuickOrderDesign.Instance().LabelFont;

            // ドテン注文
            this.btnBuyDoten.Text = rmOrder.GetString("FTI1_OMBDotennchuBTNTitle1", _culInfo);
            this.btnSellDoten.Text = rmOrder.GetString("FTI1_OMBDotennchuBTNTitle2", _culInfo);
            this.ttMain.SetToolTip(this.btnBuyDoten, rmOrder.GetString("FTI1_OMBDotennchuBTNComment1", _culInfo));
            this.ttMain.SetToolTip(this.btnSellDoten, rmOrder.GetString("FTI1_OMBDotennchuBTNComment2", _culInfo));

            // The streaming control applies the same culture to its own texts.
            ctr_Streaming.ApplyLanguage(_culInfo);

            this.cbSettlementLimit.ForeColor = QuickOrderDesign.Instance().LabelTextColor;
            // The limit checkbox and the stop/trail radio buttons get theme label colors and
            // localized captions.
            this.cbSettlementLimit.Text = rmOrder.GetString("FTI1_OMBLimitGetBTN", _culInfo);

            this.cbSettlementToplostTrail.ForeColor = QuickOrderDesign.Instance().LabelTextColor;
            this.cbSettlementToplostTrail.Text = rmForm67000.GetString("FSCR10701LL", _culInfo);

            this.radioButtonSettlementTopLost.ForeColor = QuickOrderDesign.Instance().LabelTextColor;
            this.radioButtonSettlementTopLost.Text = rmForm67000.GetString("FSCR10649LL", _culInfo);

            this.radioButtonSettlementTrail.ForeColor = QuickOrderDesign.Instance().LabelTextColor;
            this.radioButtonSettlementTrail.Text = rmForm67000.GetString("FSCR10802LL", _culInfo);

            //全決済注文確認画面を表示するか
            this.isConfirmCurrencyDisplayed = QuickOrderSetting.Instance().ShowConfirmAllCloseOrderScreen == 1;

            //全決済ボタン
            this.btnAllSettleOrder.Text = rmForm67000.GetString("FSCR10660LL", _culInfo);   //全決済  
            //売決済ボタン
            this.btnSellSettleOrder.Text = rmForm67000.GetString("FSCR10649LL", _culInfo);
            // The sell and buy settle buttons take the theme's sell and buy text colors, while the
            // all-settle button keeps its existing color.
            this.btnSellSettleOrder.ForeColor = QuickOrderDesign.Instance().SellTextColor;
            //買決済ボタン
            this.btnBuySettleOrder.Text = rmForm67000.GetString("FSCR10648LL", _culInfo);
            this.btnBuySettleOrder.ForeColor = QuickOrderDesign.Instance().BuyTextColor;

            //ASK/BID表示色
            this.radBidAskStop.ForeColor = QuickOrderDesign.Instance().LabelTextColor;
            //==="BID" + "/" + "ASK"
            this.radBidAskStop.Text = this.rmOrder.GetString("FQCIFO00452", _culInfo)
                                    + this.rmOrder.GetString("FQCIFO00490", _culInfo)
                                    + this.rmOrder.GetString("FQCIFO00491", _culInfo);

            //可能数量条件の説明
            lblPossibleLotExplain.Text = string.Format(rmOrder.GetString("FTI1_OMOeOrderQuantityBaloonContent", _culInfo), Penguin.AppCode.Data.Setting.OperationSetting.Instance().PossibleLotRatio);
            //可能数量
            lblPossibleLotTitle.Text = rmOrder.GetString("FQCIFO01646", _culInfo);

            // Builds the number formatter from the count of decimal digits the utility reports for
            // m_CurrencyPair, for use in rate text.
            this.m_FormaParser = xutil.doCreateParserFormatDoubleToString(xutil.getDecimalEffectiveDigit(this.m_CurrencyPair,false));

            // The grid layout is rebuilt after the texts and fonts above are set.
            InitGridLayout();

            //损益初始化
            this.lbBuyAverage.Text = "";
            // Empty texts make updateColorSetting skip these labels, so nothing is parsed until a
            // position update fills them.
            this.lbBuyLot.Text = "";
            this.lbBuyPip.Text = "";
            this.lbBuyProfitOrLoss.Text = "";
            this.lbSellAverage.Text = "";
            this.lbSellLot.Text = "";
            this.lbSellPip.Text = "";
            this.lbSellProfitOrLoss.Text = "";
            this.lblTotalProfitOrLoss.Text = "";
        }
    }
}
