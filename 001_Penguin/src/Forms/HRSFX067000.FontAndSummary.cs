/*
 * Rescales the order form's fonts and a few control sizes from two ratios, choosing a regular or a
 * bold font set based on the isFontBold field. ResizeFontForControls reads that field, sets fonts
 * for the panel bars, labels, buttons and up-downs, then sizes several buttons from their
 * MinimumSize and passes a ratio on to the streaming control and the two doten buttons.
 * UpdateFontBold changes the field, rebuilds the possible-lot column widths and raises
 * size-changed handling. ChangeSummaryType stores the summary type, shows or hides the header
 * label and calls InitPanel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.Controls;
using FontParams = Penguin.AppCode.ThemeManager;
namespace Penguin.Forms
{


    public partial class HRSFX067000 : OrderForm, Penguin.AppCode.Interface.IQuickOrder
    {

        #region Position

        /// <summary>
        /// normalControlRation scales most controls. SpecialControlRatio scales the panel bars that
        /// are not right-aligned, every panel bar once the normal ratio is above 1.5, and the
        /// streaming control above 1.1.
        /// </summary>
        private void ResizeFontForControls(float normalControlRation, float SpecialControlRatio)
        {
            // Points taken off right-aligned panel bars, multiplied by the ratio in use. It is
            // only nonzero when bold, so the customBold terms in the regular branch add nothing.
            float customBold = 0;

            if (isFontBold)
            {
                customBold = -0.8f;
            }

            if (!isFontBold)
            {
                // Fallback font for totalLabel. Each panel bar below replaces it, so totalLabel
                // ends up with the font of the last MyPanelBar in tlGrid, and keeps this one only
                // if there is none.
                Font tempFont = new Font(FontParams.GetInstance().FxNormal.FontFamily, FontParams.GetInstance().FxNormal.SizeInPoints * normalControlRation);

                if (normalControlRation <= 1.5)
                {
                    foreach (Control panelbar in tlGrid.Controls)
                    {
                        if (panelbar is MyPanelBar && panelbar.Controls.Count > 0)
                        {
                            // The first child of every MyPanelBar must be a Label, or this cast
                            // throws. Bars with no children are skipped by the Count check before
                            // the cast.
                            if (((Label)((MyPanelBar)panelbar).Controls[0]).TextAlign == ContentAlignment.MiddleRight)
                            {
                                panelbar.Font = tempFont = new Font(FontParams.GetInstance().FxNormal.FontFamily, FontParams.GetInstance().FxNormal.SizeInPoints * normalControlRation + customBold * normalControlRation);
                            }
                            else
                            {
                                panelbar.Font = tempFont = new Font(FontParams.GetInstance().FxNormal.FontFamily, FontParams.GetInstance().FxNormal.SizeInPoints * SpecialControlRatio);
                            }
                        }
                    }
                }
                else
                {
                    foreach (Control panelbar in tlGrid.Controls)
                    {
                        if (panelbar is MyPanelBar && panelbar.Controls.Count > 0)
                        {
                            if (((Label)((MyPanelBar)panelbar).Controls[0]).TextAlign == ContentAlignment.MiddleRight)
                            {
                                // Above 1.5, right-aligned bars switch to SpecialControlRatio.
                                // With customBold zero here they get the same size as the other
                                // bars.
                                panelbar.Font = tempFont = new Font(FontParams.GetInstance().FxNormal.FontFamily, FontParams.GetInstance().FxNormal.SizeInPoints * SpecialControlRatio + customBold * SpecialControlRatio);
                            }
                            else
                            {
                                panelbar.Font = tempFont = new Font(FontParams.GetInstance().FxNormal.FontFamily, FontParams.GetInstance().FxNormal.SizeInPoints * SpecialControlRatio);
                            }
                        }
                    }
                }

                // This Font instance is the same object as the last panel bar's font, not a copy.
                totalLabel.Font = tempFont;
                currencyPairComboBox.Font = new System.Drawing.Font(FontParams.GetInstance().FxNormal.FontFamily, FontParams.GetInstance().FxNormal.SizeInPoints * normalControlRation);

                if (normalControlRation <= 1.2)
                {
                    // At or below 1.2 the ratio is cut by 0.05. Above it, one point comes off the
                    // base size. With a 9-point base, 1.2 gives 9 × 1.15 = 10.35 and 1.3 gives 8 ×
                    // 1.3 = 10.4, so the size still rises across the boundary.
                    radBidAskStop.Font = new System.Drawing.Font(FontParams.GetInstance().FxNormal.FontFamily, FontParams.GetInstance().FxNormal.SizeInPoints * (normalControlRation - 0.05f));
                }
                else
                {
                    radBidAskStop.Font = new System.Drawing.Font(FontParams.GetInstance().FxNormal.FontFamily, (FontParams.GetInstance().FxNormal.SizeInPoints - 1f) * normalControlRation);
                }

                // The chained assignment gives all these controls one shared Font instance. Some
                // names appear more than once in the chain, which only repeats the same
                // assignment.
                lot1Button.Font = closeButton.Font = limitNumbericUpDown.Font = cbCPLinkWithImage.Font = btnPossibleLot.Font = btnBuyDoten.Font = btnSellDoten.Font = stoplossNumbericUpDown.Font = lotNumberNUpDown.Font = trailNumbericUpDown.Font = limitClearButton.Font = allowedSlipNUpDown.Font = contextMenuStripLot.Font = nudAcceptSpread.Font = slipClearButton.Font = stop_trailClearButton.Font = chxShowConfirmDoten.Font = limitCheckBox.Font = limitClearButton.Font = stop_trailClearButton.Font = isShowPipAreaCheckBox.Font = limitCheckBox.Font = stopLossRadButton.Font = confirmCurrencyDisplayedCheckBox.Font = trailRadButton.Font = stop_trailCheckBox.Font = lot2Button.Font = slipClearButton.Font = acceptSpreadClearButton.Font = new System.Drawing.Font(FontParams.GetInstance().FxNormal.FontFamily, FontParams.GetInstance().FxNormal.SizeInPoints * normalControlRation);
                // Labels and settle-order buttons use the FxBig theme font, scaled by the same
                // normal ratio.
                lbCrossOrder.Font = lblPossibleLotTitle.Font = lbLotNumber.Font = lbPermissible.Font = btnAllSettleOrder.Font = btnBuySettleOrder.Font = btnSellSettleOrder.Font = lblAcceptSpread.Font = evaluatedProfitLossLabel.Font = new System.Drawing.Font(FontParams.GetInstance().FxBig.FontFamily, FontParams.GetInstance().FxBig.SizeInPoints * normalControlRation);
                lotUnitLabel.Font = new System.Drawing.Font(FontParams.GetInstance().FxSmall.FontFamily, FontParams.GetInstance().FxSmall.SizeInPoints * normalControlRation);
                // Uses the FxSmall family with the FxXSmall point size. The bold branch also takes
                // 0.05 off the ratio here.
                lblPossibleLotExplain.Font = new System.Drawing.Font(FontParams.GetInstance().FxSmall.FontFamily, FontParams.GetInstance().FxXSmall.SizeInPoints * normalControlRation);
                crossOrderYesRadButton.Font = new System.Drawing.Font(FontParams.GetInstance().FxNormal.FontFamily, FontParams.GetInstance().FxNormal.SizeInPoints * normalControlRation);
                crossOrderNoneRadButton.Font = new System.Drawing.Font(FontParams.GetInstance().FxNormal.FontFamily, FontParams.GetInstance().FxNormal.SizeInPoints * normalControlRation);
            }
            else
            {

                // As in the regular branch, the non-right-aligned bars under 1.5 use
                // SpecialControlRatio.
                Font tempFont = new Font(FontParams.GetInstance().FxNormal.FontFamily, FontParams.GetInstance().FxNormal.SizeInPoints * normalControlRation, FontStyle.Bold);

                // Same split as the regular branch, but every font is bold, and customBold (-0.8)
                // shrinks right-aligned bars. With a 9-point base at 1.2: 10.8 - 0.96 = 9.84
                // points.
                if (normalControlRation <= 1.5)
                {
                    foreach (Control panelbar in tlGrid.Controls)
                    {
                        if (panelbar is MyPanelBar && panelbar.Controls.Count > 0)
                        {
                            if (((Label)((MyPanelBar)panelbar).Controls[0]).TextAlign == ContentAlignment.MiddleRight)
                            {
                                panelbar.Font = tempFont = new Font(FontParams.GetInstance().FxNormal.FontFamily, FontParams.GetInstance().FxNormal.SizeInPoints * normalControlRation + customBold * normalControlRation, FontStyle.Bold);
                            }
                            else
                            {
                                panelbar.Font = tempFont = new Font(FontParams.GetInstance().FxNormal.FontFamily, FontParams.GetInstance().FxNormal.SizeInPoints * SpecialControlRatio, FontStyle.Bold);
                            }
                        }
                    }
                }
                else
                {
                    foreach (Control panelbar in tlGrid.Controls)
                    {
                        if (panelbar is MyPanelBar && panelbar.Controls.Count > 0)
                        {
                            if (((Label)((MyPanelBar)panelbar).Controls[0]).TextAlign == ContentAlignment.MiddleRight)
                            {
                                panelbar.Font = tempFont = new Font(FontParams.GetInstance().FxNormal.FontFamily, FontParams.GetInstance().FxNormal.SizeInPoints * SpecialControlRatio + customBold * SpecialControlRatio, FontStyle.Bold);
                            }
                            else
                            {
                                panelbar.Font = tempFont = new Font(FontParams.GetInstance().FxNormal.FontFamily, FontParams.GetInstance().FxNormal.SizeInPoints * SpecialControlRatio, FontStyle.Bold);
                            }
                        }
                    }
                }

                // As in the regular branch, totalLabel shares the font of the last panel bar
                // handled.
                totalLabel.Font = tempFont;
                currencyPairComboBox.Font = new System.Drawing.Font(FontParams.GetInstance().FxNormal.FontFamily, FontParams.GetInstance().FxNormal.SizeInPoints * normalControlRation, FontStyle.Bold);

                if (normalControlRation <= 1.2)
                {
                    radBidAskStop.Font = new System.Drawing.Font(FontParams.GetInstance().FxNormal.FontFamily, FontParams.GetInstance().FxNormal.SizeInPoints * (normalControlRation - 0.05f), FontStyle.Bold);
                }
                else
                {
                    radBidAskStop.Font = new System.Drawing.Font(FontParams.GetInstance().FxNormal.FontFamily, (FontParams.GetInstance().FxNormal.SizeInPoints - 1f) * normalControlRation, FontStyle.Bold);
                }

                lot1Button.Font = closeButton.Font = limitNumbericUpDown.Font = cbCPLinkWithImage.Font = btnPossibleLot.Font = btnBuyDoten.Font = btnSellDoten.Font = stoplossNumbericUpDown.Font = lotNumberNUpDown.Font = trailNumbericUpDown.Font = limitClearButton.Font = allowedSlipNUpDown.Font = contextMenuStripLot.Font = nudAcceptSpread.Font = slipClearButton.Font = stop_trailClearButton.Font = chxShowConfirmDoten.Font = limitCheckBox.Font = limitClearButton.Font = stop_trailClearButton.Font = isShowPipAreaCheckBox.Font = limitCheckBox.Font = stopLossRadButton.Font = confirmCurrencyDisplayedCheckBox.Font = trailRadButton.Font = stop_trailCheckBox.Font = lot2Button.Font = slipClearButton.Font = acceptSpreadClearButton.Font = new System.Drawing.Font(FontParams.GetInstance().FxNormal.FontFamily, FontParams.GetInstance().FxNormal.SizeInPoints * normalControlRation, FontStyle.Bold);
                lbCrossOrder.Font = lblPossibleLotTitle.Font = lbLotNumber.Font = lbPermissible.Font = btnAllSettleOrder.Font = btnBuySettleOrder.Font = btnSellSettleOrder.Font = lblAcceptSpread.Font = evaluatedProfitLossLabel.Font = new System.Drawing.Font(FontParams.GetInstance().FxBig.FontFamily, FontParams.GetInstance().FxBig.SizeInPoints * normalControlRation, FontStyle.Bold);
                lotUnitLabel.Font = new System.Drawing.Font(FontParams.GetInstance().FxSmall.FontFamily, FontParams.GetInstance().FxSmall.SizeInPoints * normalControlRation, FontStyle.Bold);
                lblPossibleLotExplain.Font = new System.Drawing.Font(FontParams.GetInstance().FxSmall.FontFamily, FontParams.GetInstance().FxXSmall.SizeInPoints * (normalControlRation - 0.05f), FontStyle.Bold);
                crossOrderYesRadButton.Font = new System.Drawing.Font(FontParams.GetInstance().FxNormal.FontFamily, FontParams.GetInstance().FxNormal.SizeInPoints * normalControlRation, FontStyle.Bold);
                crossOrderNoneRadButton.Font = new System.Drawing.Font(FontParams.GetInstance().FxNormal.FontFamily, FontParams.GetInstance().FxNormal.SizeInPoints * normalControlRation, FontStyle.Bold);

            }
            // Sizes are set after the fonts. The heights copy lotNumberNUpDown.Height + 2, so they
            // follow the up-down's height as it is at this point. Widths scale MinimumSize, for
            // example a width of 40 at ratio 1.25 becomes (int)50.
            lot2Button.Size = lot1Button.Size = new Size((int)(lot1Button.MinimumSize.Width * normalControlRation), lotNumberNUpDown.Height + 2);
            btnPossibleLot.Size = new Size((int)(btnPossibleLot.MinimumSize.Width * normalControlRation), lotNumberNUpDown.Height + 2);
            // Width and height both scale from MinimumSize, and the int cast truncates any
            // fraction.
            btnLotChooser.Size = new Size((int)(btnLotChooser.MinimumSize.Width * normalControlRation), (int)(btnLotChooser.MinimumSize.Height * normalControlRation));
            tableLayoutPanel4.Size = new Size((int)(tableLayoutPanel4.MinimumSize.Width * normalControlRation), (int)(tableLayoutPanel4.MinimumSize.Height * normalControlRation));
            // Both clear buttons get one Size value, built from slipClearButton's minimum width
            // and allowedSlipNUpDown's height.
            slipClearButton.Size = acceptSpreadClearButton.Size = new Size((int)(slipClearButton.MinimumSize.Width * normalControlRation), allowedSlipNUpDown.Height + 2);

            // Up to 1.1 the streaming control gets the normal ratio itself. Above that it gets
            // SpecialControlRatio plus 0.05 for each 0.1 band, up to +0.3 at 1.7, then +0.4.
            // Example: normal 1.35 and special 1.1 give 1.1 + 0.15 = 1.25.
            if (normalControlRation <= 1.1)
            {
                ctr_Streaming.UpdateFontRatio(normalControlRation);
            }
            else if (normalControlRation <= 1.2)
            {
                ctr_Streaming.UpdateFontRatio(SpecialControlRatio+0.05f);
            }
            else if (normalControlRation <= 1.3)
            {
                ctr_Streaming.UpdateFontRatio(SpecialControlRatio + 0.1f);
            }
            else if (normalControlRation <= 1.4)
            {
                ctr_Streaming.UpdateFontRatio(SpecialControlRatio + 0.15f);
            }
            else if (normalControlRation <= 1.5)
            {
                ctr_Streaming.UpdateFontRatio(SpecialControlRatio + 0.2f);
            }
            else if (normalControlRation <= 1.6)
            {
                ctr_Streaming.UpdateFontRatio(SpecialControlRatio + 0.25f);
            }
            else if (normalControlRation <= 1.7)
            {
                ctr_Streaming.UpdateFontRatio(SpecialControlRatio + 0.3f);
            }
            else
            {
                ctr_Streaming.UpdateFontRatio(SpecialControlRatio + 0.4f);
            }

            // The doten buttons get the raw normal ratio and the bold flag, for their own font
            // handling.
            btnBuyDoten.UpdateFontRatio(normalControlRation, isFontBold);
            btnSellDoten.UpdateFontRatio(normalControlRation, isFontBold);
        }

        /// <summary>
        /// Does nothing when the flag is unchanged. The field has to be set before the next call,
        /// because UpdateRatioPossibleLotArea reads the field and not its argument.
        /// </summary>
        public void UpdateFontBold(bool _isFontBold)
        {
            if (isFontBold != _isFontBold)
            {
                isFontBold = _isFontBold;

                UpdateRatioPossibleLotArea(isFontBold);
                // Raises the form's size-changed handling with an empty EventArgs, so layout work
                // tied to resizing runs again under the new bold setting.
                OnSizeChanged(new EventArgs());
            }
        }
        /// <summary>
        /// The column decision comes from the isFontBold field, and the isBold argument is not
        /// read.
        /// </summary>
        private void UpdateRatioPossibleLotArea(bool isBold)
        {
            if (isFontBold)
            {
                // Clearing first leaves exactly three column styles. Bold widens the first two
                // columns by 3 and 2 percent (totals 97.06 against 92.06), and the third stays at
                // 42.53.
                tlPossibleLot.ColumnStyles.Clear();
                tlPossibleLot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35f));
                tlPossibleLot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.52941f));
                tlPossibleLot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 42.52941f));
            }
            else
            {
                tlPossibleLot.ColumnStyles.Clear();
                tlPossibleLot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32f));
                tlPossibleLot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17.52941f));
                tlPossibleLot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 42.52941f));
            }
        }
        /// <summary>
        /// Repeating the current value does nothing, so InitPanel only runs on a real change.
        /// </summary>
        public void ChangeSummaryType(int _summaryType)
        {

            if (summaryType != _summaryType)
            {
                summaryType = _summaryType;

                // Type 0 hides the without-lock header. Any other value, negative ones included,
                // shows it.
                if (summaryType == 0)
                {
                    lbSummaryWithoutLockHeader.Visible = false;
                }
                else
                {    
                    lbSummaryWithoutLockHeader.Visible = true;
                }

                // InitPanel runs after summaryType and the header's visibility are updated, so it
                // sees the new state.
                InitPanel();
            }

        }
        #endregion

    }

}
