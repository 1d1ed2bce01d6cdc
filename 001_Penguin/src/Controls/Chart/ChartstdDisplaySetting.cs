/*
 * A settings panel edits one cChartstdDisplaySetting object through ten rows: sell and buy
 * positions, new order, new order trigger, close order, close order trigger, trigger rate, buy and
 * sell position info, and alert. Each row has a Line checkbox, a line-style drop-down and a line
 * color swatch, and eight rows also have an Icon checkbox and an icon color swatch. ApplyLanguage
 * fills the captions and the six line-style entries of every drop-down, and ApplyTheme applies the
 * theme colors. loadDataFromObject copies the object's values into the controls, and
 * saveDataToObject copies them back. ApplyLanguage must run before loadDataFromObject, because the
 * drop-downs have no items until it has run.
 */
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.Languages;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using HRAFX = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.Chart
{
    /// <summary>
    /// Chức năng ChartstdDisplaySetting
    /// </summary>
    public partial class ChartstdDisplaySetting : VirtualChartControl
    {
        /// <summary>
        /// Backing field for VisibleSettingCommon. It starts false and no method in this class
        /// changes it.
        /// </summary>
        private bool visibleSettingCommon = false;
        /// <summary>
        /// Source of every caption and line-style name on the panel. Each lookup passes the culture
        /// that ApplyLanguage receives, so the text follows that culture rather than the thread's
        /// current culture.
        /// </summary>
        ResourceManager rm = new ResourceManager(typeof(HRSFX032002));

        /// <summary>
        /// Constructor của ChartstdDisplaySetting
        /// </summary>
        public ChartstdDisplaySetting()
        {
            // Creates and positions all controls. Labels keep their placeholder text and every
            // drop-down stays empty until ApplyLanguage replaces and fills them.
            InitializeComponent();
        }

        /// <summary>
        /// 言語切替を行う
        /// </summary>
        /// <param name="info">現在の言語情報</param>
        public override void ApplyLanguage(System.Globalization.CultureInfo info)
        {
            // Base handling runs first, then this panel's captions are overwritten with strings
            // for the given culture.
            base.ApplyLanguage(info);
            // Sets the group box caption. Each label below gets its own resource key, while the
            // checkboxes share two keys.
            this.gbChartDisplaySetting.Text = rm.GetString("lblChartDisplaySetting", info);
            this.lblPositionSell.Text = rm.GetString("lblChartDisplayPositionSell", info);
            this.lblPositionBuy.Text = rm.GetString("lblChartDisplayPositionBuy", info);
            this.lblNewOrder.Text = rm.GetString("lblChartDisplayNewOrder", info);
            this.lblNewOrderTrigger.Text = rm.GetString("lblChartDisplayNewOrderTrigger", info);
            this.lblCloseOrder.Text = rm.GetString("lblChartDisplayCloseOrder", info);
            this.lblCloseOrderTrigger.Text = rm.GetString("lblChartDisplayCloseOrderTrigger", info);
            this.lblTriggerRate.Text = rm.GetString("lblChartDisplayTriggerRate", info);
            this.lblBuyPositionInfo.Text = rm.GetString("lblChartDisplayBuyPositionInfo", info);
            this.lblSellPositionInfo.Text = rm.GetString("lblChartDisplaySellPositionInfo", info);
            this.lblAlert.Text = rm.GetString("lblChartDisplayAlert", info);
            // The eight Icon checkboxes share one string. In the chained assignment GetString runs
            // once and its result is copied into each Text from right to left.
            this.chkPositionIconSell.Text = this.chkPositionIconBuy.Text = this.chkNewOrderIcon.Text = this.chkNewOrderTriggerIcon.Text =
            this.chkCloseOrderIcon.Text = this.chkCloseOrderTriggerIcon.Text = this.chkTriggerRateIcon.Text = this.chkAlertIcon.Text = rm.GetString("lblChartDisplayCheckBoxIcon", info);
            // The ten Line checkboxes share one string, including the buy and sell position info
            // rows, which have no Icon checkbox.
            this.chkPositionLineSell.Text = this.chkPositionLineBuy.Text = this.chkNewOrderLine.Text = this.chkNewOrderTriggerLine.Text =
            this.chkCloseOrderLine.Text = this.chkCloseOrderTriggerLine.Text
            = this.chkBuyPositionInfoLine.Text = this.chkSellPositionInfoLine.Text = this.chkTriggerRateLine.Text = this.chkAlertLine.Text = rm.GetString("lblChartDisplayCheckBoxLine", info);
            // Reads the selection before Clear, because Clear resets SelectedIndex to -1. For
            // example, with DashDot (index 2) selected, a language switch stores 2, rebuilds the
            // list in the new language and reselects index 2. An empty list means this is the
            // first call, so the default is used instead.
            int idxPosSell = this.cbPosLineTypeSell.Items.Count > 0 ? this.cbPosLineTypeSell.SelectedIndex : 0;
            this.cbPosLineTypeSell.Items.Clear();
            // The entries are added in a fixed order: Solid, Dash, DashDot, DashDotDot, Dot,
            // ScreenDot. The stored Line* values are these indexes (0 to 5), so reordering the
            // list would change the style that saved settings select.
            this.cbPosLineTypeSell.Items.AddRange(new object[] { rm.GetString("lblChartDisplayStyleSolid", info), rm.GetString("lblChartDisplayStyleDash", info), rm.GetString("lblChartDisplayStyleDashDot", info), rm.GetString("lblChartDisplayStyleDashDotDot", info), rm.GetString("lblChartDisplayStyleDot", info), rm.GetString("lblChartDisplayStyleScreenDot", info) });
            // On the first call, this default is shown until loadDataFromObject overwrites it;
            // later calls keep the current selection. Position rows and
            // position info rows start at 0 (Solid). Order, trigger and alert rows start at 1
            // (Dash).
            this.cbPosLineTypeSell.SelectedIndex = idxPosSell;
            int idxPosBuy = this.cbPosLineTypeBuy.Items.Count > 0 ? this.cbPosLineTypeBuy.SelectedIndex : 0;
            this.cbPosLineTypeBuy.Items.Clear();
            this.cbPosLineTypeBuy.Items.AddRange(new object[] { rm.GetString("lblChartDisplayStyleSolid", info), rm.GetString("lblChartDisplayStyleDash", info), rm.GetString("lblChartDisplayStyleDashDot", info), rm.GetString("lblChartDisplayStyleDashDotDot", info), rm.GetString("lblChartDisplayStyleDot", info), rm.GetString("lblChartDisplayStyleScreenDot", info) });
            this.cbPosLineTypeBuy.SelectedIndex = idxPosBuy;
            // The same capture, rebuild and reselect pattern repeats for each remaining drop-down,
            // with each list built in the same six-entry order.
            int idxNewOrder = this.cbNewOrderLineType.Items.Count > 0 ? this.cbNewOrderLineType.SelectedIndex : 1;
            this.cbNewOrderLineType.Items.Clear();
            this.cbNewOrderLineType.Items.AddRange(new object[] { rm.GetString("lblChartDisplayStyleSolid", info), rm.GetString("lblChartDisplayStyleDash", info), rm.GetString("lblChartDisplayStyleDashDot", info), rm.GetString("lblChartDisplayStyleDashDotDot", info), rm.GetString("lblChartDisplayStyleDot", info), rm.GetString("lblChartDisplayStyleScreenDot", info) });
            this.cbNewOrderLineType.SelectedIndex = idxNewOrder;
            int idxNewOrderTrigger = this.cbNewOrderTriggerLineType.Items.Count > 0 ? this.cbNewOrderTriggerLineType.SelectedIndex : 1;
            this.cbNewOrderTriggerLineType.Items.Clear();
            this.cbNewOrderTriggerLineType.Items.AddRange(new object[] { rm.GetString("lblChartDisplayStyleSolid", info), rm.GetString("lblChartDisplayStyleDash", info), rm.GetString("lblChartDisplayStyleDashDot", info), rm.GetString("lblChartDisplayStyleDashDotDot", info), rm.GetString("lblChartDisplayStyleDot", info), rm.GetString("lblChartDisplayStyleScreenDot", info) });
            this.cbNewOrderTriggerLineType.SelectedIndex = idxNewOrderTrigger;
            int idxCloseOrder = this.cbCloseOrderLineType.Items.Count > 0 ? this.cbCloseOrderLineType.SelectedIndex : 1;
            this.cbCloseOrderLineType.Items.Clear();
            this.cbCloseOrderLineType.Items.AddRange(new object[] { rm.GetString("lblChartDisplayStyleSolid", info), rm.GetString("lblChartDisplayStyleDash", info), rm.GetString("lblChartDisplayStyleDashDot", info), rm.GetString("lblChartDisplayStyleDashDotDot", info), rm.GetString("lblChartDisplayStyleDot", info), rm.GetString("lblChartDisplayStyleScreenDot", info) });
            this.cbCloseOrderLineType.SelectedIndex = idxCloseOrder;
            int idxCloseOrderTrigger = this.cbCloseOrderTriggerLineType.Items.Count > 0 ? this.cbCloseOrderTriggerLineType.SelectedIndex : 1;
            this.cbCloseOrderTriggerLineType.Items.Clear();
            this.cbCloseOrderTriggerLineType.Items.AddRange(new object[] { rm.GetString("lblChartDisplayStyleSolid", info), rm.GetString("lblChartDisplayStyleDash", info), rm.GetString("lblChartDisplayStyleDashDot", info), rm.GetString("lblChartDisplayStyleDashDotDot", info), rm.GetString("lblChartDisplayStyleDot", info), rm.GetString("lblChartDisplayStyleScreenDot", info) });
            this.cbCloseOrderTriggerLineType.SelectedIndex = idxCloseOrderTrigger;
            int idxTriggerRate = this.cbTriggerRateLineType.Items.Count > 0 ? this.cbTriggerRateLineType.SelectedIndex : 1;
            this.cbTriggerRateLineType.Items.Clear();
            this.cbTriggerRateLineType.Items.AddRange(new object[] { rm.GetString("lblChartDisplayStyleSolid", info), rm.GetString("lblChartDisplayStyleDash", info), rm.GetString("lblChartDisplayStyleDashDot", info), rm.GetString("lblChartDisplayStyleDashDotDot", info), rm.GetString("lblChartDisplayStyleDot", info), rm.GetString("lblChartDisplayStyleScreenDot", info) });
            this.cbTriggerRateLineType.SelectedIndex = idxTriggerRate;
            // The buy position info row uses the same default as the position rows, while the
            // trigger rate row above it uses the order default.
            int idxBuyPosInfo = this.cbBuyPositionInforLineType.Items.Count > 0 ? this.cbBuyPositionInforLineType.SelectedIndex : 0;
            this.cbBuyPositionInforLineType.Items.Clear();
            this.cbBuyPositionInforLineType.Items.AddRange(new object[] { rm.GetString("lblChartDisplayStyleSolid", info), rm.GetString("lblChartDisplayStyleDash", info), rm.GetString("lblChartDisplayStyleDashDot", info), rm.GetString("lblChartDisplayStyleDashDotDot", info), rm.GetString("lblChartDisplayStyleDot", info), rm.GetString("lblChartDisplayStyleScreenDot", info) });
            this.cbBuyPositionInforLineType.SelectedIndex = idxBuyPosInfo;
            int idxSellPosInfo = this.cbSellPositionInforLineType.Items.Count > 0 ? this.cbSellPositionInforLineType.SelectedIndex : 0;
            this.cbSellPositionInforLineType.Items.Clear();
            this.cbSellPositionInforLineType.Items.AddRange(new object[] { rm.GetString("lblChartDisplayStyleSolid", info), rm.GetString("lblChartDisplayStyleDash", info), rm.GetString("lblChartDisplayStyleDashDot", info), rm.GetString("lblChartDisplayStyleDashDotDot", info), rm.GetString("lblChartDisplayStyleDot", info), rm.GetString("lblChartDisplayStyleScreenDot", info) });
            this.cbSellPositionInforLineType.SelectedIndex = idxSellPosInfo;
            // The alert drop-down is rebuilt last, but its default matches the order and trigger
            // rows.
            int idxAlert = this.cbAlertLineType.Items.Count > 0 ? this.cbAlertLineType.SelectedIndex : 1;
            this.cbAlertLineType.Items.Clear();
            this.cbAlertLineType.Items.AddRange(new object[] { rm.GetString("lblChartDisplayStyleSolid", info), rm.GetString("lblChartDisplayStyleDash", info), rm.GetString("lblChartDisplayStyleDashDot", info), rm.GetString("lblChartDisplayStyleDashDotDot", info), rm.GetString("lblChartDisplayStyleDot", info), rm.GetString("lblChartDisplayStyleScreenDot", info) });
            this.cbAlertLineType.SelectedIndex = idxAlert;

            // Fonts are set here rather than in ApplyTheme, so they are re-read from
            // HRAFX.Instance().FontSetting on each language switch.
            this.lblPositionSell.Font = HRAFX.Instance().FontSetting;
            // All ten labels and all eighteen checkboxes receive FontSetting. The drop-downs and
            // the group box caption are not given a font here.
            this.lblPositionBuy.Font = HRAFX.Instance().FontSetting;
            this.lblNewOrder.Font = HRAFX.Instance().FontSetting;
            this.lblNewOrderTrigger.Font = HRAFX.Instance().FontSetting;
            this.lblCloseOrder.Font = HRAFX.Instance().FontSetting;
            this.lblCloseOrderTrigger.Font = HRAFX.Instance().FontSetting;
            this.lblTriggerRate.Font = HRAFX.Instance().FontSetting;
            this.lblBuyPositionInfo.Font = HRAFX.Instance().FontSetting;
            this.lblSellPositionInfo.Font = HRAFX.Instance().FontSetting;
            this.lblAlert.Font = HRAFX.Instance().FontSetting;
            this.chkPositionIconSell.Font = HRAFX.Instance().FontSetting;
            this.chkPositionIconBuy.Font = HRAFX.Instance().FontSetting;
            this.chkPositionLineSell.Font = HRAFX.Instance().FontSetting;
            this.chkPositionLineBuy.Font = HRAFX.Instance().FontSetting;
            this.chkNewOrderIcon.Font = HRAFX.Instance().FontSetting;
            this.chkNewOrderLine.Font = HRAFX.Instance().FontSetting;
            this.chkNewOrderTriggerIcon.Font = HRAFX.Instance().FontSetting;
            this.chkNewOrderTriggerLine.Font = HRAFX.Instance().FontSetting;
            this.chkCloseOrderIcon.Font = HRAFX.Instance().FontSetting;
            this.chkCloseOrderLine.Font = HRAFX.Instance().FontSetting;
            this.chkCloseOrderTriggerIcon.Font = HRAFX.Instance().FontSetting;
            this.chkCloseOrderTriggerLine.Font = HRAFX.Instance().FontSetting;
            this.chkTriggerRateIcon.Font = HRAFX.Instance().FontSetting;
            this.chkTriggerRateLine.Font = HRAFX.Instance().FontSetting;
            this.chkBuyPositionInfoLine.Font = HRAFX.Instance().FontSetting;
            this.chkSellPositionInfoLine.Font = HRAFX.Instance().FontSetting;
            this.chkAlertLine.Font = HRAFX.Instance().FontSetting;
            this.chkAlertIcon.Font = HRAFX.Instance().FontSetting;



        }

        /// <summary>
        /// 102 : HOME/F3/チャート/環境設定/表示/共通を適用する
        /// </summary>
        /// <param name="theme">テーマモード</param>
        public override void ApplyTheme(int theme)
        {
            // Base theme handling runs first, then this panel's own colors are read from the theme
            // singleton.
            base.ApplyTheme(theme);

            // Sets the panel background, then the group box border and caption through
            // CustomGroupBox's BorderColor and TextColor rather than ForeColor.
            this.BackColor = HRAFX.Instance().ColorWndInside;
            this.gbChartDisplaySetting.BorderColor = HRAFX.Instance().ColorFrameBar;
            this.gbChartDisplaySetting.TextColor = HRAFX.Instance().ColorFont;
            // All ten labels and eighteen checkboxes get the theme font color. The drop-downs keep
            // the Black ForeColor set in the designer, and the color swatches are not touched
            // here; their colors come only from loadDataFromObject.
            this.lblPositionSell.ForeColor = HRAFX.Instance().ColorFont;
            this.lblPositionBuy.ForeColor = HRAFX.Instance().ColorFont;
            this.lblNewOrder.ForeColor = HRAFX.Instance().ColorFont;
            this.lblNewOrderTrigger.ForeColor = HRAFX.Instance().ColorFont;
            this.lblCloseOrder.ForeColor = HRAFX.Instance().ColorFont;
            this.lblCloseOrderTrigger.ForeColor = HRAFX.Instance().ColorFont;
            this.lblTriggerRate.ForeColor = HRAFX.Instance().ColorFont;
            this.lblBuyPositionInfo.ForeColor = HRAFX.Instance().ColorFont;
            this.lblSellPositionInfo.ForeColor = HRAFX.Instance().ColorFont;
            this.lblAlert.ForeColor = HRAFX.Instance().ColorFont;
            this.chkPositionIconSell.ForeColor = HRAFX.Instance().ColorFont;
            this.chkPositionLineSell.ForeColor = HRAFX.Instance().ColorFont;
            this.chkPositionIconBuy.ForeColor = HRAFX.Instance().ColorFont;
            this.chkPositionLineBuy.ForeColor = HRAFX.Instance().ColorFont;
            this.chkNewOrderIcon.ForeColor = HRAFX.Instance().ColorFont;
            this.chkNewOrderLine.ForeColor = HRAFX.Instance().ColorFont;
            this.chkNewOrderTriggerIcon.ForeColor = HRAFX.Instance().ColorFont;
            this.chkNewOrderTriggerLine.ForeColor = HRAFX.Instance().ColorFont;
            this.chkCloseOrderIcon.ForeColor = HRAFX.Instance().ColorFont;
            this.chkCloseOrderLine.ForeColor = HRAFX.Instance().ColorFont;
            this.chkCloseOrderTriggerIcon.ForeColor = HRAFX.Instance().ColorFont;
            this.chkCloseOrderTriggerLine.ForeColor = HRAFX.Instance().ColorFont;
            this.chkTriggerRateIcon.ForeColor = HRAFX.Instance().ColorFont;
            this.chkTriggerRateLine.ForeColor = HRAFX.Instance().ColorFont;
            this.chkBuyPositionInfoLine.ForeColor = HRAFX.Instance().ColorFont;
            this.chkSellPositionInfoLine.ForeColor = HRAFX.Instance().ColorFont;
            this.chkAlertLine.ForeColor = HRAFX.Instance().ColorFont;
            this.chkAlertIcon.ForeColor = HRAFX.Instance().ColorFont;

        }


        /// <summary>
        /// オブジェクトの設定情報をコントロールに反映する
        /// </summary>
        /// <param name="objDisplaySetting"></param>
        public void loadDataFromObject(cChartstdDisplaySetting objDisplaySetting)
        {
            // The checkbox states come first, in row order. The two position info rows have only a
            // Line flag, and the alert flags are set at the end of the method.
            this.chkPositionIconSell.Checked = objDisplaySetting.IsCheckPositionIconSell;
            this.chkPositionLineSell.Checked = objDisplaySetting.IsCheckPositionLineSell;
            this.chkPositionIconBuy.Checked = objDisplaySetting.IsCheckPositionIconBuy;
            this.chkPositionLineBuy.Checked = objDisplaySetting.IsCheckPositionLineBuy;
            this.chkNewOrderIcon.Checked = objDisplaySetting.IsCheckNewOrderIcon;
            this.chkNewOrderLine.Checked = objDisplaySetting.IsCheckNewOrderLine;
            this.chkNewOrderTriggerIcon.Checked = objDisplaySetting.IsCheckNewOrderTriggerIcon;
            this.chkNewOrderTriggerLine.Checked = objDisplaySetting.IsCheckNewOrderTriggerLine;
            this.chkCloseOrderIcon.Checked = objDisplaySetting.IsCheckCloseOrderIcon;
            this.chkCloseOrderLine.Checked = objDisplaySetting.IsCheckCloseOrderLine;
            this.chkCloseOrderTriggerIcon.Checked = objDisplaySetting.IsCheckCloseOrderTriggerIcon;
            this.chkCloseOrderTriggerLine.Checked = objDisplaySetting.IsCheckCloseOrderTriggerLine;
            this.chkTriggerRateIcon.Checked = objDisplaySetting.IsCheckTriggerRateIcon;
            this.chkTriggerRateLine.Checked = objDisplaySetting.IsCheckTriggerRateLine;
            this.chkBuyPositionInfoLine.Checked = objDisplaySetting.IsCheckBuyPositionInforLine;
            this.chkSellPositionInfoLine.Checked = objDisplaySetting.IsCheckSellPositionInforLine;

            // The swatches take the stored colors directly. The position info rows use a single
            // swatch each, which holds their line color.
            this.pnlPosIconColorSell.SelectedColor = objDisplaySetting.ColorPositionIconSell;
            this.pnlPosLineColorSell.SelectedColor = objDisplaySetting.ColorPositionLineSell;
            this.pnlPosIconColorBuy.SelectedColor = objDisplaySetting.ColorPositionIconBuy;
            this.pnlPosLineColorBuy.SelectedColor = objDisplaySetting.ColorPositionLineBuy;
            this.pnlNewOrderIconColor.SelectedColor = objDisplaySetting.ColorNewOrderIcon;
            this.pnlNewOrderLineColor.SelectedColor = objDisplaySetting.ColorNewOrderLine;
            this.pnlNewOrderTriggerIconColor.SelectedColor = objDisplaySetting.ColorNewOrderTriggerIcon;
            this.pnlNewOrderTriggerLineColor.SelectedColor = objDisplaySetting.ColorNewOrderTriggerLine;
            this.pnlCloseOrderIconColor.SelectedColor = objDisplaySetting.ColorCloseOrderIcon;
            this.pnlCloseOrderLineColor.SelectedColor = objDisplaySetting.ColorCloseOrderLine;
            this.pnlCloseOrderTriggerIconColor.SelectedColor = objDisplaySetting.ColorCloseOrderTriggerIcon;
            this.pnlCloseOrderTriggerLineColor.SelectedColor = objDisplaySetting.ColorCloseOrderTriggerLine;
            this.pnlTriggerRateIconColor.SelectedColor = objDisplaySetting.ColorTriggerRateIcon;
            this.pnlTriggerRateLineColor.SelectedColor = objDisplaySetting.ColorTriggerRateLine;
            this.pnlBuyPositionInforColor.SelectedColor = objDisplaySetting.ColorBuyPositionInforLine;
            this.pnlSellPositionInforColor.SelectedColor = objDisplaySetting.ColorSellPositionInforLine;

            // Each stored value becomes the drop-down's selected index. A value of -1 clears the
            // selection, and a value outside -1 to 5 raises ArgumentOutOfRangeException. For
            // example, LineNewOrder = 4 selects Dot. Any index of 0 or above also throws if
            // ApplyLanguage has not yet filled the list.
            this.cbPosLineTypeSell.SelectedIndex = objDisplaySetting.LinePositionSell;
            this.cbPosLineTypeBuy.SelectedIndex = objDisplaySetting.LinePositionBuy;
            this.cbNewOrderLineType.SelectedIndex = objDisplaySetting.LineNewOrder;
            this.cbNewOrderTriggerLineType.SelectedIndex = objDisplaySetting.LineNewOrderTrigger;
            this.cbCloseOrderLineType.SelectedIndex = objDisplaySetting.LineCloseOrder;
            this.cbCloseOrderTriggerLineType.SelectedIndex = objDisplaySetting.LineCloseOrderTrigger;
            this.cbTriggerRateLineType.SelectedIndex = objDisplaySetting.LineTriggerRate;
            this.cbBuyPositionInforLineType.SelectedIndex = objDisplaySetting.LineBuyPositionInfor;
            this.cbSellPositionInforLineType.SelectedIndex = objDisplaySetting.LineSellPositionInfor;
            // The alert drop-down is set with the other line styles, while its colors and
            // checkboxes follow in a separate block.
            this.cbAlertLineType.SelectedIndex = objDisplaySetting.LineAlert;

            // Alert values are applied last. They are independent of the other rows, so this order
            // has no effect on the result.
            this.pnlAlertIconColor.SelectedColor = objDisplaySetting.ColorAlertIcon;
            this.pnlAlertLineColor.SelectedColor = objDisplaySetting.ColorAlertLine;
            this.chkAlertIcon.Checked = objDisplaySetting.IsCheckAlertIcon;
            this.chkAlertLine.Checked = objDisplaySetting.IsCheckAlertLine;

        }

        /// <summary>
        /// 共通で使うかどうか。
        /// </summary>
        public bool VisibleSettingCommon
        {
            // Plain get and set over visibleSettingCommon, with no validation and no side effects
            // on the controls.
            get { return visibleSettingCommon; }
            set { visibleSettingCommon = value; }
        }

        /// <summary>
        /// オブジェクトに設定情報を再設定する
        /// </summary>
        /// <param name="CharttdDisplaySetting"></param>
        public void saveDataToObject(cChartstdDisplaySetting CharttdDisplaySetting)
        {
            // This mirrors loadDataFromObject field for field, so a load followed by a save with
            // no user changes writes the same flags, colors and indexes back, except IsNewVersion
            // at the end.
            CharttdDisplaySetting.IsCheckPositionIconSell = this.chkPositionIconSell.Checked;
            CharttdDisplaySetting.IsCheckPositionLineSell = this.chkPositionLineSell.Checked;
            CharttdDisplaySetting.IsCheckPositionIconBuy = this.chkPositionIconBuy.Checked;
            CharttdDisplaySetting.IsCheckPositionLineBuy = this.chkPositionLineBuy.Checked;
            CharttdDisplaySetting.IsCheckNewOrderIcon = this.chkNewOrderIcon.Checked;
            CharttdDisplaySetting.IsCheckNewOrderLine = this.chkNewOrderLine.Checked;
            CharttdDisplaySetting.IsCheckNewOrderTriggerIcon = this.chkNewOrderTriggerIcon.Checked;
            CharttdDisplaySetting.IsCheckNewOrderTriggerLine = this.chkNewOrderTriggerLine.Checked;
            CharttdDisplaySetting.IsCheckCloseOrderIcon = this.chkCloseOrderIcon.Checked;
            CharttdDisplaySetting.IsCheckCloseOrderLine = this.chkCloseOrderLine.Checked;
            CharttdDisplaySetting.IsCheckCloseOrderTriggerIcon = this.chkCloseOrderTriggerIcon.Checked;
            CharttdDisplaySetting.IsCheckCloseOrderTriggerLine = this.chkCloseOrderTriggerLine.Checked;
            CharttdDisplaySetting.IsCheckTriggerRateIcon = this.chkTriggerRateIcon.Checked;
            CharttdDisplaySetting.IsCheckTriggerRateLine = this.chkTriggerRateLine.Checked;
            CharttdDisplaySetting.IsCheckBuyPositionInforLine = this.chkBuyPositionInfoLine.Checked;
            CharttdDisplaySetting.IsCheckSellPositionInforLine = this.chkSellPositionInfoLine.Checked;

            // Each swatch's current SelectedColor is written back as the row's stored color. The
            // position info rows contribute one color each.
            CharttdDisplaySetting.ColorPositionIconSell = this.pnlPosIconColorSell.SelectedColor;
            CharttdDisplaySetting.ColorPositionLineSell = this.pnlPosLineColorSell.SelectedColor;
            CharttdDisplaySetting.ColorPositionIconBuy = this.pnlPosIconColorBuy.SelectedColor;
            CharttdDisplaySetting.ColorPositionLineBuy = this.pnlPosLineColorBuy.SelectedColor;
            CharttdDisplaySetting.ColorNewOrderIcon = this.pnlNewOrderIconColor.SelectedColor;
            CharttdDisplaySetting.ColorNewOrderLine = this.pnlNewOrderLineColor.SelectedColor;
            CharttdDisplaySetting.ColorNewOrderTriggerIcon = this.pnlNewOrderTriggerIconColor.SelectedColor;
            CharttdDisplaySetting.ColorNewOrderTriggerLine = this.pnlNewOrderTriggerLineColor.SelectedColor;
            CharttdDisplaySetting.ColorCloseOrderIcon = this.pnlCloseOrderIconColor.SelectedColor;
            CharttdDisplaySetting.ColorCloseOrderLine = this.pnlCloseOrderLineColor.SelectedColor;
            CharttdDisplaySetting.ColorCloseOrderTriggerIcon = this.pnlCloseOrderTriggerIconColor.SelectedColor;
            CharttdDisplaySetting.ColorCloseOrderTriggerLine = this.pnlCloseOrderTriggerLineColor.SelectedColor;
            CharttdDisplaySetting.ColorTriggerRateIcon = this.pnlTriggerRateIconColor.SelectedColor;
            CharttdDisplaySetting.ColorTriggerRateLine = this.pnlTriggerRateLineColor.SelectedColor;
            CharttdDisplaySetting.ColorBuyPositionInforLine = this.pnlBuyPositionInforColor.SelectedColor;
            CharttdDisplaySetting.ColorSellPositionInforLine = this.pnlSellPositionInforColor.SelectedColor;

            // The selected indexes are written unchanged, so the stored numbers follow the
            // six-entry order built in ApplyLanguage. A drop-down with no selection writes -1,
            // which loadDataFromObject accepts when it reads the value back.
            CharttdDisplaySetting.LinePositionSell = this.cbPosLineTypeSell.SelectedIndex;
            CharttdDisplaySetting.LinePositionBuy = this.cbPosLineTypeBuy.SelectedIndex;
            CharttdDisplaySetting.LineNewOrder = this.cbNewOrderLineType.SelectedIndex;
            CharttdDisplaySetting.LineNewOrderTrigger = this.cbNewOrderTriggerLineType.SelectedIndex;
            CharttdDisplaySetting.LineCloseOrder = this.cbCloseOrderLineType.SelectedIndex;
            CharttdDisplaySetting.LineCloseOrderTrigger = this.cbCloseOrderTriggerLineType.SelectedIndex;
            CharttdDisplaySetting.LineTriggerRate = this.cbTriggerRateLineType.SelectedIndex;
            CharttdDisplaySetting.LineBuyPositionInfor = cbBuyPositionInforLineType.SelectedIndex;
            CharttdDisplaySetting.LineSellPositionInfor = cbSellPositionInforLineType.SelectedIndex;

            // The alert values are saved in their own block, matching the way loadDataFromObject
            // handles them.
            CharttdDisplaySetting.IsCheckAlertIcon = this.chkAlertIcon.Checked;
            CharttdDisplaySetting.IsCheckAlertLine = this.chkAlertLine.Checked;
            CharttdDisplaySetting.LineAlert = this.cbAlertLineType.SelectedIndex;
            CharttdDisplaySetting.ColorAlertIcon = this.pnlAlertIconColor.SelectedColor;
            CharttdDisplaySetting.ColorAlertLine = this.pnlAlertLineColor.SelectedColor;
            // Every save sets IsNewVersion to false, whatever state the controls are in.
            CharttdDisplaySetting.IsNewVersion = false;
        }

        /// <summary>
        /// Load Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChartstdSettingCommon_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// 破棄します。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose() and the container
            // exists. The base call then releases the control itself and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
