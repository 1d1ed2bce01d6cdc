/*
 * Builds and localizes the quick-order window's position summary grid and settlement controls, and
 * handles position pushes and the three bulk-settle buttons. setupControlsEN applies theme
 * colours, fonts and localized texts, then calls InitGridLayout, which fills tlGrid with fifteen
 * panels and keeps references to the eight value labels. Position pushes are marshalled onto the
 * UI thread before reaching UpdatePanelPositionPush, while rate pushes go straight to
 * UpdatePanelRatePush. The settle buttons share the _isRunDeleteOrder flag to block re-entry, read
 * lot counts back from the lot labels' text into iSellBuyLot, optionally confirm through a dialog,
 * and then call MakeAllCloseOrder or MakeDotenOrder.
 */
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Data;
using Penguin.AppCode.Interface;
using Penguin.Controls;
using Penguin.Controls.Components;

using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Forms
{
  public partial class HRSFX067002 : OrderForm, Penguin.AppCode.Interface.IQuickOrder
  {
    /// <summary>
    /// Adds fifteen panels to tlGrid in sequence, so each control's cell follows its add order:
    /// three header cells first, then four rows of sell value, caption and buy value. Each call
    /// adds another fifteen, so it is meant to run once, from setupControlsEN.
    /// </summary>
    private void InitGridLayout()
    {
      // Both locals are reused for every cell; once a panel is added to tlGrid, the grid holds it,
      // so reassigning the local loses nothing.
      MyPanelBar panel; Label label;

      // The grid is treated as three columns by five rows, and integer division truncates. For
      // example, 302 by 101 pixels gives cells of 100 by 20, with the leftover pixels unassigned.
      int cellWidth = tlGrid.Width / 3;
      int cellHeight = tlGrid.Height / 5;


      // The caption labels are throwaway locals because their text never changes; only the value
      // labels are kept in fields so later updates can reach them.
      label = new Label();
      label.Dock = DockStyle.Fill;
      label.TextAlign = ContentAlignment.MiddleCenter;
      label.BackColor = Color.Transparent;
      label.ForeColor = ThemeStore.GetInstance().TextColor;
      label.Text = rmForm67000.GetString(js.bta(141636), _culInfo);
      // In MyPanelBar the first argument is true for header cells and false for value cells, and
      // header cells use HeaderBackColor. Dock Fill is set afterwards, so the cell size, not the
      // Size passed here, decides the final bounds.
      panel = new MyPanelBar(true, false, new Size(cellWidth, cellHeight), ThemeStore.GetInstance().HeaderBackColor, new Point(0, 0));
      panel.Margin = new Padding(0);
      panel.Dock = DockStyle.Fill;
      panel.Controls.Add(label);
      tlGrid.Controls.Add(panel);

      // This middle header is created hidden, but its panel is still added, so the cell keeps its
      // place and the following controls do not shift left.
      this.lbSummaryWithoutLockHeader = new Label();
      this.lbSummaryWithoutLockHeader.Name = js.bta(141622);
      lbSummaryWithoutLockHeader.Dock = DockStyle.Fill;
      lbSummaryWithoutLockHeader.TextAlign = ContentAlignment.MiddleCenter;
      lbSummaryWithoutLockHeader.BackColor = System.Drawing.Color.Transparent;
      lbSummaryWithoutLockHeader.ForeColor = ThemeStore.GetInstance().TextColor;
      lbSummaryWithoutLockHeader.Text = rmForm67000.GetString(js.bta(141622), _culInfo);
      panel = new MyPanelBar(true, false, new Size(cellWidth, cellHeight), ThemeStore.GetInstance().HeaderBackColor, new Point(0, 0));
      // Hiding the label leaves its panel visible, so the cell shows the header background with no
      // text.
      lbSummaryWithoutLockHeader.Visible = false;
      panel.Margin = new Padding(0);
      panel.Dock = DockStyle.Fill;
      panel.Controls.Add(lbSummaryWithoutLockHeader);
      tlGrid.Controls.Add(panel);

      label = new Label();
      label.Dock = DockStyle.Fill;
      label.TextAlign = ContentAlignment.MiddleCenter;
      label.BackColor = Color.Transparent;
      label.ForeColor = ThemeStore.GetInstance().TextColor;
      label.Text = rmForm67000.GetString(js.bta(142796), _culInfo);
      panel = new MyPanelBar(true, false, new Size(cellWidth, cellHeight), ThemeStore.GetInstance().HeaderBackColor, new Point(0, 0));
      panel.Margin = new Padding(0);
      panel.Dock = DockStyle.Fill;
      panel.Controls.Add(label);
      tlGrid.Controls.Add(panel);


      // The sell lot value sits in the first column of row one. The settle click handlers parse
      // its Text back into a number, so whatever writes here must keep it parseable.
      this.lbSellLot = new Label();
      this.lbSellLot.Name = js.bta(142782);
      lbSellLot.Dock = DockStyle.Fill;
      // Value labels are right-aligned and captions centred; lot and average values use
      // commonTextColor, while pip and profit values use the theme TextColor.
      lbSellLot.TextAlign = ContentAlignment.MiddleRight;
      lbSellLot.ForeColor = commonTextColor;
      lbSellLot.BackColor = Color.Transparent;
      // Value rows alternate background: rows one and three use RowBackColor, and rows two and
      // four use AlternatingRowBackColor.
      panel = new MyPanelBar(false, false, new Size(cellWidth, cellHeight), ThemeStore.GetInstance().RowBackColor, new Point(0, 0));
      panel.Dock = DockStyle.Fill;
      panel.Margin = new Padding(0);
      panel.Controls.Add(this.lbSellLot);
      tlGrid.Controls.Add(panel);

      label = new Label();
      label.Dock = DockStyle.Fill;
      label.TextAlign = ContentAlignment.MiddleCenter;
      label.ForeColor = ThemeStore.GetInstance().TextColor;
      label.BackColor = Color.Transparent;
      label.Text = rmForm67000.GetString(js.bta(142760), _culInfo);
      // Middle-column caption panels in rows one to four are given one extra pixel of height, and
      // buy-column panels one pixel less width. With Dock Fill these only matter if MyPanelBar
      // uses the constructor size.
      panel = new MyPanelBar(true, false, new Size(cellWidth, cellHeight + 1), ThemeStore.GetInstance().HeaderBackColor, new Point(0, 0));
      panel.Margin = new Padding(0);
      panel.Dock = DockStyle.Fill;
      panel.Controls.Add(label);
      tlGrid.Controls.Add(panel);

      // The buy lot value is parsed by the buy and all-settle handlers, just like lbSellLot.
      this.lbBuyLot = new Label();
      this.lbBuyLot.Dock = DockStyle.Fill;
      this.lbBuyLot.Name = js.bta(142745);
      this.lbBuyLot.TextAlign = ContentAlignment.MiddleRight;
      this.lbBuyLot.ForeColor = commonTextColor;
      this.lbBuyLot.BackColor = Color.Transparent;
      panel = new MyPanelBar(false, false, new Size(cellWidth - 1, cellHeight), ThemeStore.GetInstance().RowBackColor, new Point(0, 0));
      panel.Dock = DockStyle.Fill;
      panel.Margin = new Padding(0);
      panel.Controls.Add(this.lbBuyLot);
      tlGrid.Controls.Add(panel);

      // Average values go in row two; they have no Name, unlike the lot labels.
      this.lbSellAverage = new Label();
      this.lbSellAverage.Dock = DockStyle.Fill;
      this.lbSellAverage.TextAlign = ContentAlignment.MiddleRight;
      this.lbSellAverage.ForeColor = commonTextColor;
      this.lbSellAverage.BackColor = Color.Transparent;
      panel = new MyPanelBar(false, false, new Size(cellWidth, cellHeight), ThemeStore.GetInstance().AlternatingRowBackColor, new Point(0, 0));
      panel.Margin = new Padding(0);
      panel.Dock = DockStyle.Fill;
      panel.Controls.Add(this.lbSellAverage);
      tlGrid.Controls.Add(panel);

      label = new Label();
      label.Dock = DockStyle.Fill;
      label.TextAlign = ContentAlignment.MiddleCenter;
      label.ForeColor = ThemeStore.GetInstance().TextColor;
      label.BackColor = Color.Transparent;
      label.Text = rmForm67000.GetString(js.bta(142722), _culInfo);
      panel = new MyPanelBar(true, false, new Size(cellWidth, cellHeight + 1), ThemeStore.GetInstance().HeaderBackColor, new Point(0, 0));
      panel.Margin = new Padding(0);
      panel.Dock = DockStyle.Fill;
      panel.Controls.Add(label);
      tlGrid.Controls.Add(panel);

      this.lbBuyAverage = new Label();
      this.lbBuyAverage.Dock = DockStyle.Fill;
      this.lbBuyAverage.TextAlign = ContentAlignment.MiddleRight;
      this.lbBuyAverage.ForeColor = commonTextColor;
      this.lbBuyAverage.BackColor = Color.Transparent;
      panel = new MyPanelBar(false, false, new Size(cellWidth - 1, cellHeight), ThemeStore.GetInstance().AlternatingRowBackColor, new Point(0, 0));
      panel.Margin = new Padding(0);
      panel.Dock = DockStyle.Fill;
      panel.Controls.Add(this.lbBuyAverage);
      tlGrid.Controls.Add(panel);

      // Pip values go in row three. It is the only row whose caption text depends on a separate
      // resource key.
      this.lbSellPip = new Label();
      this.lbSellPip.Dock = DockStyle.Fill;
      this.lbSellPip.TextAlign = ContentAlignment.MiddleRight;
      this.lbSellPip.ForeColor = ThemeStore.GetInstance().TextColor;
      this.lbSellPip.BackColor = Color.Transparent;
      panel = new MyPanelBar(false, false, new Size(cellWidth, cellHeight), ThemeStore.GetInstance().RowBackColor, new Point(0, 0));
      panel.Dock = DockStyle.Fill;
      panel.Margin = new Padding(0);
      panel.Controls.Add(this.lbSellPip);
      tlGrid.Controls.Add(panel);

      label = new Label();
      label.Dock = DockStyle.Fill;
      label.TextAlign = ContentAlignment.MiddleCenter;
      label.ForeColor = ThemeStore.GetInstance().TextColor;
      label.BackColor = Color.Transparent;
      label.Text = rmForm67000.GetString(js.bta(142418), _culInfo);
      panel = new MyPanelBar(true, false, new Size(cellWidth, cellHeight + 1), ThemeStore.GetInstance().HeaderBackColor, new Point(0, 0));
      panel.Dock = DockStyle.Fill;
      panel.Margin = new Padding(0);
      panel.Controls.Add(label);
      tlGrid.Controls.Add(panel);

      this.lbBuyPip = new Label();
      this.lbBuyPip.Dock = DockStyle.Fill;
      this.lbBuyPip.TextAlign = ContentAlignment.MiddleRight;
      this.lbBuyPip.ForeColor = ThemeStore.GetInstance().TextColor;
      this.lbBuyPip.BackColor = Color.Transparent;
      panel = new MyPanelBar(false, false, new Size(cellWidth - 1, cellHeight), ThemeStore.GetInstance().RowBackColor, new Point(0, 0));
      panel.Dock = DockStyle.Fill;
      panel.Margin = new Padding(0);
      panel.Controls.Add(this.lbBuyPip);
      tlGrid.Controls.Add(panel);

      // Profit or loss values go in the last row, completing the fifteen cells.
      this.lbSellProfitOrLoss = new Label();
      this.lbSellProfitOrLoss.Dock = DockStyle.Fill;
      this.lbSellProfitOrLoss.TextAlign = ContentAlignment.MiddleRight;
      this.lbSellProfitOrLoss.ForeColor = ThemeStore.GetInstance().TextColor;
      this.lbSellProfitOrLoss.BackColor = Color.Transparent;
      panel = new MyPanelBar(false, false, new Size(cellWidth, cellHeight), ThemeStore.GetInstance().AlternatingRowBackColor, new Point(0, 0));
      panel.Margin = new Padding(0);
      panel.Dock = DockStyle.Fill;
      panel.Controls.Add(this.lbSellProfitOrLoss);
      tlGrid.Controls.Add(panel);

      label = new Label();
      label.Dock = DockStyle.Fill;
      label.TextAlign = ContentAlignment.MiddleCenter;
      label.ForeColor = ThemeStore.GetInstance().TextColor;
      label.BackColor = Color.Transparent;
      label.Text = rmForm67000.GetString(js.bta(142409), _culInfo);
      panel = new MyPanelBar(true, false, new Size(cellWidth, cellHeight + 1), ThemeStore.GetInstance().HeaderBackColor, new Point(0, 0));
      panel.Margin = new Padding(0);
      panel.Dock = DockStyle.Fill;
      panel.Controls.Add(label);
      tlGrid.Controls.Add(panel);

      this.lbBuyProfitOrLoss = new Label();
      this.lbBuyProfitOrLoss.Dock = DockStyle.Fill;
      this.lbBuyProfitOrLoss.TextAlign = ContentAlignment.MiddleRight;
      this.lbBuyProfitOrLoss.ForeColor = ThemeStore.GetInstance().TextColor;
      this.lbBuyProfitOrLoss.BackColor = Color.Transparent;
      panel = new MyPanelBar(false, false, new Size(cellWidth - 1, cellHeight), ThemeStore.GetInstance().AlternatingRowBackColor, new Point(0, 0));
      panel.Margin = new Padding(0);
      panel.Dock = DockStyle.Fill;
      panel.Controls.Add(this.lbBuyProfitOrLoss);
      tlGrid.Controls.Add(panel);

      // All eight value labels start with the same resource text, so the grid shows a uniform
      // placeholder until position data writes real values.
      this.lbBuyAverage.Text = js.bta(3224);
      this.lbBuyLot.Text = js.bta(3224);
      this.lbBuyPip.Text = js.bta(3224);
      this.lbBuyProfitOrLoss.Text = js.bta(3224);
      this.lbSellAverage.Text = js.bta(3224);
      this.lbSellLot.Text = js.bta(3224);
      this.lbSellPip.Text = js.bta(3224);
      this.lbSellProfitOrLoss.Text = js.bta(3224);

    }
    /// <summary>
    /// Runs the base setup first, so the settings below override anything the base applied to
    /// shared OrderForm controls.
    /// </summary>
    protected override void setupControlsEN()
    {
      // Calling the base first matters, because the texts, colours and fonts assigned after it
      // would otherwise be overwritten.
      base.setupControlsEN();
      //タイトル
      this.Text = rmForm67000.GetString(js.bta(144358), _culInfo);
      //スタイル設定
      this.BackColor = ThemeStore.GetInstance().BackColor;
      //イベントハンドラ登録
      this.contextMenuStripLot.Closed += new ToolStripDropDownClosedEventHandler(this.contextMenuStripLot_Closed);
      //ツールチップ表示時間
      this.toolTip1.AutoPopDelay = 5000;
      // AutoPopDelay is in milliseconds, so tooltips stay up for five seconds. The settle buttons
      // and the pip checkbox get localized hints from rmForm67000.
      this.toolTip1.SetToolTip(this.btnAllSettleOrder, this.rmForm67000.GetString(js.bta(144321), _culInfo));
      this.toolTip1.SetToolTip(this.btnBuySettleOrder, this.rmForm67000.GetString(js.bta(144275), _culInfo));
      this.toolTip1.SetToolTip(this.btnSellSettleOrder, this.rmForm67000.GetString(js.bta(143970), _culInfo));
      this.toolTip1.SetToolTip(this.isShowPipAreaCheckBox, this.rmForm67000.GetString(js.bta(143923), _culInfo));

      //表示Level設定：数値の入力遅延対策
      ((System.Windows.Forms.TextBox)this.lotNumberNUpDown.Controls[1]).MaxLength = 9;
      ((System.Windows.Forms.TextBox)this.allowedSlipNUpDown.Controls[1]).MaxLength = 9;
      ((System.Windows.Forms.TextBox)this.nudAcceptSpread.Controls[1]).MaxLength = 9;
      ((System.Windows.Forms.TextBox)this.limitNumbericUpDown.Controls[1]).MaxLength = 9;
      ((System.Windows.Forms.TextBox)this.trailNumbericUpDown.Controls[1]).MaxLength = 9;
      ((System.Windows.Forms.TextBox)this.stoplossNumbericUpDown.Controls[1]).MaxLength = 9;

      // A chained assignment gives all ten labels and radio buttons on the next line the same
      // theme TextColor.
      this.btnLotChooser.Image = Penguin.Properties.Resources.lot_tri;
      evaluatedProfitLossLabel.ForeColor = this.lblPossibleLotExplain.ForeColor = this.lblPossibleLotTitle.ForeColor = this.radBidAskStop.ForeColor = this.lbLotNumber.ForeColor = lbCrossOrder.ForeColor = this.lbPermissible.ForeColor = this.lblAcceptSpread.ForeColor = lotUnitLabel.ForeColor = totalLabel.ForeColor = ThemeStore.GetInstance().TextColor;



      {
        // totalFont and labelFont both end up as the same ThemeStore font object, so every label
        // in this block shares one Font instance.
        System.Drawing.Font labelFont;
        System.Drawing.Font totalFont;
        this.evaluatedProfitLossLabel.Font = totalFont = this.totalLabel.Font = ThemeStore.GetInstance().bzs;
        this.lotUnitLabel.Font = labelFont = totalFont;
        this.lblAcceptSpread.Font = labelFont; this.lbPermissible.Font = labelFont; this.lbLotNumber.Font = labelFont; this.btnPossibleLot.Font = labelFont; this.lblPossibleLotTitle.Font = labelFont; this.lblPossibleLotExplain.Font = labelFont; lbCrossOrder.Font = labelFont;
      }
      // This overrides the font assigned to lotUnitLabel just above, so the order matters: moving
      // it earlier would let the shared font win.
      this.lotUnitLabel.Font = ThemeStore.GetInstance().FontXSmall;


      //OrderFormからのコントロールのプロパティ設定
      //StreamingControl
      this.ctr_Streaming.ApplyLanguage(_culInfo);

      // Controls inherited from OrderForm get their colours and texts here, mostly from rmOrder
      // rather than the form-specific rmForm67000.
      this.limitCheckBox.ForeColor = ThemeStore.GetInstance().TextColor;

      this.limitCheckBox.Text = this.rmOrder.GetString(js.bta(143915), _culInfo);

      this.btnBuyDoten.Text = this.rmOrder.GetString(js.bta(143901), _culInfo);
      this.btnSellDoten.Text = this.rmOrder.GetString(js.bta(143881), _culInfo);
      this.lblAcceptSpread.Text = this.rmOrder.GetString(js.bta(144118), _culInfo);
      this.chxShowConfirmDoten.Text = this.rmOrder.GetString(js.bta(144099), _culInfo);
      this.toolTip1.SetToolTip(this.btnBuyDoten, this.rmOrder.GetString(js.bta(144093), _culInfo));
      this.toolTip1.SetToolTip(this.btnSellDoten, this.rmOrder.GetString(js.bta(144049), _culInfo));
      this.toolTip1.SetToolTip(this.chxShowConfirmDoten, this.rmOrder.GetString(js.bta(144018), _culInfo));

      this.crossOrderNoneRadButton.ForeColor = this.crossOrderYesRadButton.ForeColor = this.stopLossRadButton.ForeColor = this.trailRadButton.ForeColor = ThemeStore.GetInstance().TextColor;
      this.confirmCurrencyDisplayedCheckBox.ForeColor = this.isShowPipAreaCheckBox.ForeColor = this.stop_trailCheckBox.ForeColor = chxShowConfirmDoten.ForeColor = ThemeStore.GetInstance().TextColor;


      // This checkbox decides whether each settle handler shows a confirmation dialog. A stored
      // value of 1 checks it, and any other value leaves it unchecked.
      this.confirmCurrencyDisplayedCheckBox.Checked = Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().ShowConfirmAllCloseOrderScreen == 1;

      // Texts are looked up with _culInfo, so the whole form follows the culture held in that
      // field.
      this.lbCrossOrder.Text = rmOrder.GetString(js.bta(143739), _culInfo);
      this.lbLotNumber.Text = rmOrder.GetString(js.bta(143629), _culInfo);
      this.lbPermissible.Text = rmForm67000.GetString(js.bta(143868), _culInfo);
      evaluatedProfitLossLabel.Text = rmForm67000.GetString(js.bta(143818), _culInfo);
      stopLossRadButton.Text = rmForm67000.GetString(js.bta(143772), _culInfo);
      this.trailRadButton.Text = rmForm67000.GetString(js.bta(143461), _culInfo);


      // A chained assignment gives all four clear buttons the same localized text.
      this.limitClearButton.Text =
        this.stop_trailClearButton.Text =
        this.slipClearButton.Text =
        this.acceptSpreadClearButton.Text = rmForm67000.GetString(js.bta(143414), _culInfo);
      this.confirmCurrencyDisplayedCheckBox.Text = rmForm67000.GetString(js.bta(143384), _culInfo);
      this.isShowPipAreaCheckBox.Text = rmForm67000.GetString(js.bta(143573), _culInfo);
      this.stop_trailCheckBox.Text = rmOrder.GetString(js.bta(143542), _culInfo);
      // The sell and buy settle buttons take their text colour from the theme's sell and buy
      // colours, unlike the neutral TextColor used elsewhere.
      this.btnAllSettleOrder.Text = this.rmForm67000.GetString(js.bta(144637), _culInfo);
      this.btnSellSettleOrder.Text = this.rmForm67000.GetString(js.bta(144594), _culInfo);
      this.btnSellSettleOrder.ForeColor = ThemeStore.GetInstance().SellTextColor;
      this.btnBuySettleOrder.Text = this.rmForm67000.GetString(js.bta(144570), _culInfo);
      this.btnBuySettleOrder.ForeColor = ThemeStore.GetInstance().BuyTextColor;
      this.closeButton.Text = this.rmForm67000.GetString(js.bta(144533), _culInfo);
      // The radio button shows two resource strings on separate lines, joined by
      // Environment.NewLine.
      this.radBidAskStop.Text = rmOrder.GetString(js.bta(144522), _culInfo) + Environment.NewLine + rmOrder.GetString(js.bta(142190), _culInfo);
      // The number formatter is built from the effective decimal digit count of m_CurrencyPair, so
      // m_CurrencyPair must already be set when this method runs.
      this.m_FormaParser = xutil.doCreateParserFormatDoubleToString(xutil.getDecimalEffectiveDigit(m_CurrencyPair, false));

      // The grid is built after the theme and texts are set and before the summary bars are
      // styled, so it picks up the current theme colours.
      InitGridLayout();



      // The label is transparent so that the panel bar's HeaderBackColor shows through behind the
      // text.
      this.evaluatedProfitLossLabel.BackColor = System.Drawing.Color.Transparent;
      this.evaluatedProfitLossPanelBar.Enable3D = true;
      this.evaluatedProfitLossPanelBar.BackColor = ThemeStore.GetInstance().HeaderBackColor;

      //line3
      this.totalLabel.BackColor = System.Drawing.Color.Transparent;
      // The total bar uses RowBackColor rather than the header colour, so it matches a data row.
      this.totalPanelBar.Enable3D = true;
      this.totalPanelBar.BackColor = ThemeStore.GetInstance().RowBackColor;

      // Stop loss is the default mode: its input is visible, the trail input hidden, and the
      // stop-loss radio checked. The three lines must agree or the wrong input shows.
      this.stoplossNumbericUpDown.Visible = true;
      this.trailNumbericUpDown.Visible = false;
      this.stopLossRadButton.Checked = true;

      // string.Format inserts the configured PossibleLotRatio into the localized template, so the
      // template's placeholders must match a single argument.
      this.lblPossibleLotExplain.Text = string.Format(this.rmOrder.GetString(js.bta(142159), _culInfo), Penguin.AppCode.Data.Setting.OperationSetting.Instance().PossibleLotRatio);
      this.lblPossibleLotTitle.Text = this.rmOrder.GetString(js.bta(142097), _culInfo);


    }


    /// <summary>
    /// Unlike the position handler below, this does not use BeginInvoke, so UpdatePanelRatePush
    /// runs on whatever thread raises the event.
    /// </summary>
    private void PushPositionThread_UpdatePositionRate(object sender, PositionUpdateManager.PositionListRefreshEventArgs e)
    {
      // The every-second revaluation of all positions; the panel keeps its own pair's.
      UpdatePanelRatePush(e.Positions);
    }

    //イベントハンドラ定義
    private void SettingsSavingEventHandler(Object _sender, EventArgs _event)
    {
      // When settings are saved, the handler writes a console trace and then reapplies colours:
      // InitColorSetting runs before updateColorSetting.
      System.Console.WriteLine(js.bta(140641));
      InitColorSetting();
      updateColorSetting();//設定を更新
    }

    /// <summary>
    /// BeginInvoke queues the work without waiting. It requires the form's window handle to exist,
    /// so pushes that arrive before the handle is created or after it is destroyed cannot be
    /// marshalled.
    /// </summary>
    private void PushPositionThread_UpdatePosition(object sender, PositionUpdateManager.PositionListEventArgs e)
    {
      // The push carries every position that changed (removed/updated/added) and is marshalled
      // onto the UI thread; UpdatePanelPositionPush keeps only this window's pair.
      this.BeginInvoke(new MethodInvoker(delegate ()
      {
        // Any null list becomes an empty array, so UpdatePanelPositionPush always receives three
        // non-null arrays.
        UpdatePanelPositionPush(e.Removed ?? new Penguin.Data.PositionSearch[0], e.Updated ?? new Penguin.Data.PositionSearch[0], e.Added ?? new Penguin.Data.PositionSearch[0]);
      }));
    }


    /// <summary>
    /// 全売
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnSellSettleOrder_Click(object sender, EventArgs e)
    {
      // The _isRunDeleteOrder flag blocks a second click while one is in progress. This handler
      // clears it only when the dialog is cancelled; on the other paths it stays set after the
      // method returns.
      if (_isRunDeleteOrder != true)
      {
        _isRunDeleteOrder = true;

        // The dialog is created and disposed on both branches, but it is shown only when the
        // confirm checkbox is checked.
        Dialogs.HRSFX031003 f = new Dialogs.HRSFX031003();
        f.Font = AppCode.ThemeStore.GetInstance().BaseFont;
        if (confirmCurrencyDisplayedCheckBox.Checked)
        {
          f.Text = rmForm67000.GetString(js.bta(140567), _culInfo);
          f.TextContent = rmForm67000.GetString(js.bta(140799), _culInfo).Replace(js.bta(140439), Environment.NewLine);
          f.TextButtonOK = rmForm67000.GetString(js.bta(154103), _culInfo);
          f.TextButtonCancel = rmForm67000.GetString(js.bta(154065), _culInfo);

          f.FocusButton(false);//OKにフォーカス当てる
          f.StartPosition = FormStartPosition.Manual;
          // The dialog is centred on this form, then MakeValidFormLocation adjusts it before it
          // opens modally over the topmost form.
          f.Location = CommonUtility.GetCenterLocation(this, f.Bounds);
          HRSFX002000.MakeValidFormLocation(f); //家主が大きすぎて、戸建てが見えなくならないように家主の位置を調整する
          f.ShowDialog(CommonUtility.GetTopMostForm(this));
          if (f.DialogResult == DialogResult.OK)
          {
            if (m_isShowComplete)
            {
              ExportLogInformation(js.bta(154063));
            }
            //現在表示中のロット数を取る
            this.iSellBuyLot = 0;
            // Int32.Parse throws if the label, after the replace, is not a plain integer. For
            // example, text reduced to 12 gives iSellBuyLot = 12, and an empty label leaves it at
            // 0.
            if (lbSellLot.Text != "")
            {
              this.iSellBuyLot = System.Int32.Parse(this.lbSellLot.Text.Replace(js.bta(154020), ""));
            }
            // Settling the sell column submits with the BUY side. SetOrderSubID 1 closes
            // everything, 2 places a doten order, and any other value places nothing.
            m_Side = ((int)EOrderType.BUY).ToString();

            //クイック注文設定取得
            if (Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().SetOrderSubID == 1)
            {
              //全決済
              MakeAllCloseOrder(((int)EOrderType.BUY).ToString());
            }
            else if (Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().SetOrderSubID == 2)
            {
              //ドテン
              MakeDotenOrder(((int)EOrderType.BUY).ToString(), 1);
            }
          }
          else
          {
            _isRunDeleteOrder = false;
          }
        }
        else
        {
          // Without confirmation, the same steps as the OK branch run immediately.
          if (m_isShowComplete)
          {
            ExportLogInformation(js.bta(154063));
          }
          //現在表示中のロット数を取る
          this.iSellBuyLot = 0;
          if (lbSellLot.Text != "")
          {
            this.iSellBuyLot = System.Int32.Parse(this.lbSellLot.Text.Replace(js.bta(154020), ""));
          }
          m_Side = ((int)EOrderType.BUY).ToString();

          //クイック注文設定取得
          if (Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().SetOrderSubID == 1)
          {
            //全決済
            MakeAllCloseOrder(((int)EOrderType.BUY).ToString());
          }
          else if (Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().SetOrderSubID == 2)
          {
            //ドテン
            MakeDotenOrder(((int)EOrderType.BUY).ToString(), 1);
          }

        }
        f.Dispose();
      }
    }

    /// <summary>
    /// 全買
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnBuySettleOrder_Click(object sender, EventArgs e)
    {
      // This mirrors the sell handler, but reads lbBuyLot and submits with the SELL side. The same
      // re-entry flag means any settle button blocks the others.
      if (_isRunDeleteOrder != true)
      {
        _isRunDeleteOrder = true;
        Dialogs.HRSFX031003 f = new Dialogs.HRSFX031003();
        f.Font = AppCode.ThemeStore.GetInstance().BaseFont;
        if (confirmCurrencyDisplayedCheckBox.Checked)
        {
          f.Text = rmForm67000.GetString(js.bta(153708), _culInfo);
          f.TextContent = rmForm67000.GetString(js.bta(153666), _culInfo).Replace(js.bta(153641), Environment.NewLine);
          f.TextButtonOK = rmForm67000.GetString(js.bta(153846), _culInfo);
          f.TextButtonCancel = rmForm67000.GetString(js.bta(155599), _culInfo);

          f.FocusButton(false);//OKにフォーカス当てる
          f.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
          f.Location = CommonUtility.GetCenterLocation(this, f.Bounds);
          HRSFX002000.MakeValidFormLocation(f); //家主が大きすぎて、戸建てが見えなくならないように家主の位置を調整する
          f.ShowDialog(CommonUtility.GetTopMostForm(this));
          if (f.DialogResult == DialogResult.OK)
          {
            //現在表示中のロット数を取る
            if (m_isShowComplete)
            {
              ExportLogInformation(js.bta(155295));
            }
            // The else branch below sets 0 again; that is harmless, since the value is already 0
            // here.
            this.iSellBuyLot = 0;
            if (lbBuyLot.Text != "")
            {
              this.iSellBuyLot = System.Int32.Parse(this.lbBuyLot.Text.Replace(js.bta(154995), ""));
            }
            else
            {
              this.iSellBuyLot = 0;
            }
            // m_Side is stored before the order call, so MakeAllCloseOrder and MakeDotenOrder can
            // read it.
            m_Side = ((int)EOrderType.SELL).ToString();

            //クイック注文設定取得
            if (Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().SetOrderSubID == 1)
            {
              //全決済
              MakeAllCloseOrder(((int)EOrderType.SELL).ToString());
            }
            else if (Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().SetOrderSubID == 2)
            {
              //ドテン
              MakeDotenOrder(((int)EOrderType.SELL).ToString(), 1);
            }
          }
          else
          {
            _isRunDeleteOrder = false;
          }
        }
        else
        {
          // Without confirmation, logging, parsing and order placement run at once.
          if (m_isShowComplete)
          {
            ExportLogInformation(js.bta(155295));
          }
          //現在表示中のロット数を取る
          this.iSellBuyLot = 0;
          if (lbBuyLot.Text != "")
          {
            this.iSellBuyLot = System.Int32.Parse(this.lbBuyLot.Text.Replace(js.bta(154995), ""));
          }
          else
          {
            this.iSellBuyLot = 0;
          }
          m_Side = ((int)EOrderType.SELL).ToString();

          //クイック注文設定取得
          if (Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().SetOrderSubID == 1)
          {
            //全決済
            MakeAllCloseOrder(((int)EOrderType.SELL).ToString());
          }
          else if (Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().SetOrderSubID == 2)
          {
            //ドテン
            MakeDotenOrder(((int)EOrderType.SELL).ToString(), 1);
          }

        }

        f.Dispose();
      }
    }

    /// <summary>
    /// すべて約定
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnAllSettleOrder_Click(object sender, EventArgs e)
    {
      // Closing both sides uses the larger of the two displayed lot counts. For example, sell 3
      // and buy 5 give iSellBuyLot = 5; when they are equal, the buy value is used.
      if (_isRunDeleteOrder != true)
      {
        _isRunDeleteOrder = true;
        Dialogs.HRSFX031003 f = new Dialogs.HRSFX031003();
        f.Font = AppCode.ThemeStore.GetInstance().BaseFont;
        if (confirmCurrencyDisplayedCheckBox.Checked)
        {
          f.Text = rmForm67000.GetString(js.bta(155071), _culInfo);
          f.TextContent = rmForm67000.GetString(js.bta(155020), _culInfo).Replace(js.bta(150320), Environment.NewLine);
          f.TextButtonOK = rmForm67000.GetString(js.bta(150325), _culInfo);
          f.TextButtonCancel = rmForm67000.GetString(js.bta(151482), _culInfo);

          f.FocusButton(false);//OKにフォーカス当てる
          f.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
          f.Location = CommonUtility.GetCenterLocation(this, f.Bounds);
          HRSFX002000.MakeValidFormLocation(f); //家主が大きすぎて、戸建てが見えなくならないように家主の位置を調整する
          f.ShowDialog(CommonUtility.GetTopMostForm(this));
          if (f.DialogResult == DialogResult.OK)
          {
            //現在表示中のロット数を取る
            if (m_isShowComplete)
            {
              ExportLogInformation(js.bta(151437));
            }
            // Each count defaults to 0 when its label is empty, so one empty side still yields the
            // other side's lot.
            int iBuy = 0; int iSell = 0;
            if (lbSellLot.Text != "")
            {
              iSell = System.Int32.Parse(this.lbSellLot.Text.Replace(js.bta(151133), ""));
            }
            if (lbBuyLot.Text != "")
            {
              iBuy = System.Int32.Parse(this.lbBuyLot.Text.Replace(js.bta(151133), ""));
            }
            if (iSell > iBuy)
            { this.iSellBuyLot = iSell; }
            else
            { this.iSellBuyLot = iBuy; }
            // An empty side string is passed, and m_Side is not updated here, so it keeps whatever
            // an earlier settle click set.
            MakeAllCloseOrder(string.Empty);
          }
          else
          {
            _isRunDeleteOrder = false;
          }
        }
        else
        {
          if (m_isShowComplete)
          {
            ExportLogInformation(js.bta(151437));
          }
          //現在表示中のロット数を取る
          int iBuy = 0; int iSell = 0;
          if (lbSellLot.Text != "")
          {
            iSell = System.Int32.Parse(this.lbSellLot.Text.Replace(js.bta(151133), ""));
          }
          if (lbBuyLot.Text != "")
          {
            iBuy = System.Int32.Parse(this.lbBuyLot.Text.Replace(js.bta(151133), ""));
          }
          if (iSell > iBuy)
          { this.iSellBuyLot = iSell; }
          else
          { this.iSellBuyLot = iBuy; }

          MakeAllCloseOrder(string.Empty);
        }

        // The dialog is disposed even when it was never shown, and the re-entry flag is not
        // cleared here.
        f.Dispose();
      }
    }
  }
}
