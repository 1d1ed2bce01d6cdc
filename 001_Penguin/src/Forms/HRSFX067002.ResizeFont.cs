/*
 * Rescales the fonts and some sizes of the order form's controls from two ratios, with regular or
 * bold style chosen by the form's isFontBold flag. Each font is built fresh from the family and
 * point size of a Global.storageFontMS preset (bold, boldMedium or boldSmall) multiplied by a
 * ratio. The controls' current fonts are never read, so calling this again does not compound the
 * scaling. Caption panels in tlGrid are sized first, and the last caption font produced is reused
 * for totalLabel. Fonts are set before button sizes because several button heights are read from
 * up-down controls after their fonts change. Last, the streaming control and the two Doten buttons
 * are given ratios so they can rescale themselves.
 */
using Penguin.AppCode;
using Penguin.AppCode.Interface;
using Penguin.Controls;
using Penguin.Controls.Components;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Forms
{
    public partial class HRSFX067002 : OrderForm, IQuickOrder
    {
        #region ReSize Font Controls

        /// <summary>
        /// normalControlRation scales most controls. SpecialControlRatio scales the caption panels
        /// in the cases below and is the base for the streaming control's ratio above 1.1. Neither
        /// ratio is range-checked: a ratio of zero or less gives a non-positive em size, and the
        /// Font constructor rejects that with an ArgumentException, so callers must pass positive
        /// values.
        /// </summary>
        private void ResizeFontForControls(float normalControlRation, float SpecialControlRatio)
        {
            {
                // Extra points per unit of ratio for right-aligned captions. It stays 0 in this
                // method, so those captions get exactly the preset size times the ratio. For
                // example, a 10-point preset at ratio 1.2 gives 12 points.
                Single fontAdjustSmall = 0;
                // Holds the most recent caption font. After the panel loop it goes to totalLabel,
                // so totalLabel matches the last qualifying panel in tlGrid's control order. If no
                // panel qualifies, it keeps the plain scaled font built just below.
                Font baseFont2;

                // Both branches size the same controls with the same formulas. The bold branch
                // differs only in passing FontStyle.Bold to every Font it builds.
                if (isFontBold == false)
                {
                    // Only the preset's family and point size are copied. The two-argument Font
                    // constructor uses FontStyle.Regular, so fonts in this branch are regular even
                    // though the preset is named bold.
                    baseFont2 =
                        new Font(Global.storageFontMS.bold.FontFamily,
                            Global.storageFontMS.bold.SizeInPoints * normalControlRation);
                    // At ratios up to 1.5 the two caption alignments scale differently:
                    // right-aligned captions follow normalControlRation, and all other captions
                    // use SpecialControlRatio. With a 10-point preset at ratio 1.5, right-aligned
                    // captions become 15 points, while the others become 10 × SpecialControlRatio.
                    if (normalControlRation <= 1.5)
                    {
                        // Only direct children of tlGrid are visited, so panels nested deeper
                        // inside other containers keep their current fonts.
                        foreach (Control ctrl in tlGrid.Controls)
                        {
                            // Controls of any type other than MyPanelBar are skipped and keep
                            // their fonts.
                            if (ctrl is MyPanelBar)
                            {
                                // Empty panels are skipped. This check also keeps Controls[0]
                                // below from going out of range.
                                if (ctrl.Controls.Count > 0)
                                {
                                    // The panel's first child must be a Label, or the cast throws
                                    // InvalidCastException. That label's alignment alone decides
                                    // which ratio the whole panel gets.
                                    if (((Label) ((MyPanelBar) ctrl).Controls[0]).TextAlign == ContentAlignment.MiddleRight)
                                    {
                                        // The font is set on the panel rather than on the label.
                                        // It is also kept in baseFont2 so totalLabel can reuse it.
                                        ctrl.Font = baseFont2 =
                                            new Font(Global.storageFontMS.bold.FontFamily,
                                                Global.storageFontMS.bold.SizeInPoints * normalControlRation +
                                                fontAdjustSmall * normalControlRation);
                                    }
                                    else
                                    {
                                        // Captions that are not right-aligned ignore
                                        // normalControlRation at these ratios and follow
                                        // SpecialControlRatio only.
                                        ctrl.Font = baseFont2 =
                                            new Font(Global.storageFontMS.bold.FontFamily,
                                                Global.storageFontMS.bold.SizeInPoints * SpecialControlRatio);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Above 1.5 the panel walk is the same, but every caption scales by
                        // SpecialControlRatio.
                        foreach (Control ctrl in tlGrid.Controls)
                        {
                            if (ctrl is MyPanelBar)
                            {
                                if (ctrl.Controls.Count > 0)
                                {
                                    // The Label cast rule holds here too: each visited non-empty
                                    // panel must have a Label as its first child.
                                    if (((Label) ((MyPanelBar) ctrl).Controls[0]).TextAlign == ContentAlignment.MiddleRight)
                                    {
                                        // Because fontAdjustSmall is 0, this size equals the one
                                        // in the else branch below. Above 1.5, alignment therefore
                                        // makes no difference to a caption's size.
                                        ctrl.Font = baseFont2 =
                                            new Font(Global.storageFontMS.bold.FontFamily,
                                                Global.storageFontMS.bold.SizeInPoints * SpecialControlRatio +
                                                fontAdjustSmall * SpecialControlRatio);
                                    }
                                    else
                                    {
                                        // Same size as the right-aligned case above, so every
                                        // qualifying panel gets an equal-sized font at these
                                        // ratios.
                                        ctrl.Font = baseFont2 =
                                            new Font(Global.storageFontMS.bold.FontFamily,
                                                Global.storageFontMS.bold.SizeInPoints * SpecialControlRatio);
                                    }
                                }
                            }
                        }
                    }


                    // total
                    totalLabel.Font = baseFont2;

                    // currencyPairComboBox
                    currencyPairComboBox.Font =
                        new Font(Global.storageFontMS.bold.FontFamily,
                            Global.storageFontMS.bold.SizeInPoints * normalControlRation);

                    // radBidAskStop is kept slightly smaller than its neighbours. Up to 1.2 the
                    // ratio is reduced by 0.05. Above 1.2, one point is taken off the preset
                    // before scaling. With a 10-point preset, ratio 1.2 gives 10 × 1.15 = 11.5 and
                    // ratio 1.3 gives 9 × 1.3 = 11.7, so the size still grows across the switch.
                    if (normalControlRation <= 1.2)
                    {
                        // At ratio 1.0 this gives 95% of the preset size, for example 9.5 points
                        // from a 10-point preset.
                        this.radBidAskStop.Font =
                            new Font(Global.storageFontMS.bold.FontFamily,
                                (Global.storageFontMS.bold.SizeInPoints * (normalControlRation - 0.05f)));
                    }
                    else
                    {
                        // The subtraction happens before the multiplication, so the reduction
                        // grows with the ratio: at 2.0 a 10-point preset gives 18 points instead
                        // of 20.
                        this.radBidAskStop.Font =
                            new Font(Global.storageFontMS.bold.FontFamily,
                                (Global.storageFontMS.bold.SizeInPoints - 1) * normalControlRation);
                    }

                    // One Font instance is created and assigned to every control in this chain, so
                    // they all share it. Disposing it through any one of them would affect the
                    // rest.
                    lot1Button.Font =
                    btnPossibleLot.Font =
                    btnSellDoten.Font =
                    btnBuyDoten.Font =
                    closeButton.Font =
                    this.limitNumbericUpDown.Font =
                    cbCPLinkWithImage.Font =
                    this.stoplossNumbericUpDown.Font =
                    this.lotNumberNUpDown.Font =
                    this.trailNumbericUpDown.Font =
                    this.limitClearButton.Font =
                    this.allowedSlipNUpDown.Font =
                    this.contextMenuStripLot.Font =
                    this.nudAcceptSpread.Font =
                    stop_trailClearButton.Font =
                    this.chxShowConfirmDoten.Font =
                    this.limitCheckBox.Font =
                    this.limitClearButton.Font =
                    stop_trailClearButton.Font =
                    this.isShowPipAreaCheckBox.Font =
                    this.limitCheckBox.Font =
                    this.stopLossRadButton.Font =
                    this.confirmCurrencyDisplayedCheckBox.Font =
                    this.trailRadButton.Font =
                    this.stop_trailCheckBox.Font =
                    lot2Button.Font =
                    lot3Button.Font =
                    lot4Button.Font =
                    acceptSpreadSubButton.Font =
                    acceptSpreadAddButton.Font =
                    acceptSpreadClearButton.Font =
                    limitAddButton.Font =
                    limitSubButton.Font =
                    trailAddButton.Font =
                    trailSubButton.Font =
                    slipAddButton.Font =
                    slipSubButton.Font =
                    slipClearButton.Font =
                        new Font(Global.storageFontMS.bold.FontFamily,
                            Global.storageFontMS.bold.SizeInPoints * normalControlRation);

                    // These labels and settle buttons take the boldMedium preset's family and
                    // size, again as one shared Font instance.
                    this.lbCrossOrder.Font =
                    this.lblPossibleLotTitle.Font =
                    this.lblPossibleLotExplain.Font =
                    this.lbLotNumber.Font =
                    this.lbPermissible.Font =
                    this.btnAllSettleOrder.Font =
                    this.btnBuySettleOrder.Font =
                    this.btnSellSettleOrder.Font =
                    this.lblAcceptSpread.Font =
                        new Font(Global.storageFontMS.boldMedium.FontFamily,
                            Global.storageFontMS.boldMedium.SizeInPoints * normalControlRation);

                    // evaluatedProfitLossLabel
                    evaluatedProfitLossLabel.Font =
                        new Font(Global.storageFontMS.boldMedium.FontFamily,
                            Global.storageFontMS.boldMedium.SizeInPoints * normalControlRation);

                    // lotUnitLabel
                    lotUnitLabel.Font =
                        new Font(Global.storageFontMS.boldSmall.FontFamily,
                            Global.storageFontMS.boldSmall.SizeInPoints * normalControlRation);

                    // crossOrderYesRadButton
                    crossOrderYesRadButton.Font =
                        new Font(Global.storageFontMS.bold.FontFamily,
                            Global.storageFontMS.bold.SizeInPoints * normalControlRation);

                    // crossOrderNoneRadButton
                    crossOrderNoneRadButton.Font =
                        new Font(Global.storageFontMS.bold.FontFamily,
                            Global.storageFontMS.bold.SizeInPoints * normalControlRation);
                }
                else
                {
                    #region Font Bold 

                    // Bold counterpart of baseFont2. It starts as the scaled bold font, is
                    // replaced by each caption font in the loop, and is then given to totalLabel.
                    Font baseFontBold;
                    baseFontBold =
                        new Font(Global.storageFontMS.bold.FontFamily, Global.storageFontMS.bold.SizeInPoints * normalControlRation,
                            FontStyle.Bold);
                    // As in the regular branch, non-right-aligned panels at ratios up to 1.5 use
                    // SpecialControlRatio here. So caption sizes match between bold and regular
                    // for the same ratios.
                    if (normalControlRation <= 1.5)
                    {
                        // Same direct-children walk over tlGrid as in the regular branch, with the
                        // same Label-first-child requirement.
                        foreach (Control ctrl in tlGrid.Controls)
                        {
                            if (ctrl is MyPanelBar)
                            {
                                if (ctrl.Controls.Count > 0)
                                {
                                    if (((Label) ((MyPanelBar) ctrl).Controls[0]).TextAlign == ContentAlignment.MiddleRight)
                                    {
                                        // Right-aligned captions at ratios up to 1.5 follow
                                        // normalControlRation, just as in the regular branch.
                                        ctrl.Font = baseFontBold =
                                            new Font(Global.storageFontMS.bold.FontFamily,
                                                Global.storageFontMS.bold.SizeInPoints * normalControlRation +
                                                fontAdjustSmall * normalControlRation,
                                                FontStyle.Bold);
                                    }
                                    else
                                    {
                                        // Non-right-aligned captions use SpecialControlRatio at
                                        // these ratios.
                                        ctrl.Font = baseFontBold =
                                            new Font(Global.storageFontMS.bold.FontFamily,
                                                Global.storageFontMS.bold.SizeInPoints * SpecialControlRatio,
                                                FontStyle.Bold);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Above 1.5 every qualifying caption scales by SpecialControlRatio,
                        // matching the regular branch.
                        foreach (Control ctrl in tlGrid.Controls)
                        {
                            if (ctrl is MyPanelBar)
                            {
                                if (ctrl.Controls.Count > 0)
                                {
                                    if (((Label) ((MyPanelBar) ctrl).Controls[0]).TextAlign == ContentAlignment.MiddleRight)
                                    {
                                        // fontAdjustSmall is still 0, so this yields the same size
                                        // as the case below.
                                        ctrl.Font = baseFontBold =
                                            new Font(Global.storageFontMS.bold.FontFamily,
                                                Global.storageFontMS.bold.SizeInPoints * SpecialControlRatio +
                                                fontAdjustSmall * SpecialControlRatio,
                                                FontStyle.Bold);
                                    }
                                    else
                                    {
                                        // Kept in baseFontBold as well, so totalLabel ends with
                                        // the last panel's bold font.
                                        ctrl.Font = baseFontBold =
                                            new Font(Global.storageFontMS.bold.FontFamily,
                                                Global.storageFontMS.bold.SizeInPoints * SpecialControlRatio,
                                                FontStyle.Bold);
                                    }
                                }
                            }
                        }
                    }

                    // total
                    totalLabel.Font = baseFontBold;

                    // currencyPairComboBox
                    currencyPairComboBox.Font =
                        new Font(Global.storageFontMS.bold.FontFamily,
                            Global.storageFontMS.bold.SizeInPoints * normalControlRation, FontStyle.Bold);

                    // Same 1.2 split as in the regular branch, so radBidAskStop has the same point
                    // size in both styles.
                    if (normalControlRation <= 1.2)
                    {
                        this.radBidAskStop.Font =
                            new Font(Global.storageFontMS.bold.FontFamily,
                                (Global.storageFontMS.bold.SizeInPoints * (normalControlRation - 0.05f)),
                                FontStyle.Bold);
                    }
                    else
                    {
                        // One point is taken off the preset before multiplying, as in the regular
                        // branch.
                        this.radBidAskStop.Font =
                            new Font(Global.storageFontMS.bold.FontFamily,
                                (Global.storageFontMS.bold.SizeInPoints - 1) * normalControlRation, FontStyle.Bold);
                    }

                    // A single shared bold Font for the whole chain, built from the bold preset at
                    // normalControlRation.
                    this.lot1Button.Font =
                        this.btnPossibleLot.Font =
                            this.btnSellDoten.Font =
                                this.btnBuyDoten.Font =
                                    this.closeButton.Font =
                                        this.limitNumbericUpDown.Font =
                                            this.cbCPLinkWithImage.Font =
                                                this.stoplossNumbericUpDown.Font =
                                                    this.lotNumberNUpDown.Font =
                                                        this.trailNumbericUpDown.Font =
                                                            this.limitClearButton.Font =
                                                                this.allowedSlipNUpDown.Font =
                                                                    this.contextMenuStripLot.Font =
                                                                        this.nudAcceptSpread.Font =
                                                                            this.stop_trailClearButton.Font =
                                                                                this.chxShowConfirmDoten.Font =
                                                                                    this.limitCheckBox.Font =
                                                                                        this.limitClearButton.Font =
                                                                                            this.stop_trailClearButton
                                                                                                .Font =
                                                                                                this.isShowPipAreaCheckBox
                                                                                                    .Font =
                                                                                                    this.limitCheckBox
                                                                                                        .Font =
                                                                                                        this.stopLossRadButton
                                                                                                            .Font =
                                                                                                            this.confirmCurrencyDisplayedCheckBox
                                                                                                                .Font =
                                                                                                                this
                                                                                                                    .trailRadButton
                                                                                                                    .Font =
                                                                                                                    this
                                                                                                                        .stop_trailCheckBox
                                                                                                                        .Font =
                                                                                                                        this
                                                                                                                            .lot2Button
                                                                                                                            .Font =
                                                                                                                            this
                                                                                                                                .lot3Button
                                                                                                                                .Font =
                                                                                                                                this
                                                                                                                                    .lot4Button
                                                                                                                                    .Font =
                                                                                                                                    this
                                                                                                                                        .acceptSpreadSubButton
                                                                                                                                        .Font =
                                                                                                                                        this
                                                                                                                                            .acceptSpreadAddButton
                                                                                                                                            .Font =
                                                                                                                                            this
                                                                                                                                                .acceptSpreadClearButton
                                                                                                                                                .Font =
                                                                                                                                                this
                                                                                                                                                    .limitAddButton
                                                                                                                                                    .Font =
                                                                                                                                                    this
                                                                                                                                                        .limitSubButton
                                                                                                                                                        .Font =
                                                                                                                                                        this
                                                                                                                                                            .trailAddButton
                                                                                                                                                            .Font
                                                                                                                                                            =
                                                                                                                                                            this
                                                                                                                                                                .trailSubButton
                                                                                                                                                                .Font
                                                                                                                                                                =
                                                                                                                                                                this
                                                                                                                                                                    .slipAddButton
                                                                                                                                                                    .Font
                                                                                                                                                                    =
                                                                                                                                                                    this
                                                                                                                                                                        .slipSubButton
                                                                                                                                                                        .Font
                                                                                                                                                                        =
                                                                                                                                                                        this
                                                                                                                                                                            .slipClearButton
                                                                                                                                                                            .Font
                                                                                                                                                                            =
                                                                                                                                                                            new
                                                                                                                                                                                Font
                                                                                                                                                                                (
                                                                                                                                                                                Global
                                                                                                                                                                                    .storageFontMS
                                                                                                                                                                                    .bold
                                                                                                                                                                                    .FontFamily,
                                                                                                                                                                                Global
                                                                                                                                                                                    .storageFontMS
                                                                                                                                                                                    .bold
                                                                                                                                                                                    .SizeInPoints *
                                                                                                                                                                                normalControlRation,
                                                                                                                                                                                FontStyle
                                                                                                                                                                                    .Bold);

                    // A shared bold Font built from the boldMedium preset, for the cross-order,
                    // possible-lot, lot-number and permissible labels, the settle buttons and
                    // lblAcceptSpread.
                    this.lbCrossOrder.Font = this.lblPossibleLotTitle.Font = this.lblPossibleLotExplain.Font = this.lbLotNumber.Font = this.lbPermissible.Font = this.btnAllSettleOrder.Font = this.btnBuySettleOrder.Font = this.btnSellSettleOrder.Font = this.lblAcceptSpread.Font = new Font(Global.storageFontMS.boldMedium.FontFamily, Global.storageFontMS.boldMedium.SizeInPoints * normalControlRation, FontStyle.Bold);

                    // evaluatedProfitLossLabel
                    evaluatedProfitLossLabel.Font =
                        new Font(Global.storageFontMS.boldMedium.FontFamily,
                            Global.storageFontMS.boldMedium.SizeInPoints * normalControlRation, FontStyle.Bold);

                    // lotUnitLabel
                    lotUnitLabel.Font =
                        new Font(Global.storageFontMS.boldSmall.FontFamily,
                            Global.storageFontMS.boldSmall.SizeInPoints * normalControlRation, FontStyle.Bold);

                    // crossOrderYesRadButton
                    crossOrderYesRadButton.Font =
                        new Font(Global.storageFontMS.bold.FontFamily,
                            Global.storageFontMS.bold.SizeInPoints * normalControlRation, FontStyle.Bold);

                    // crossOrderNoneRadButton
                    crossOrderNoneRadButton.Font =
                        new Font(Global.storageFontMS.bold.FontFamily,
                            Global.storageFontMS.bold.SizeInPoints * normalControlRation, FontStyle.Bold);

                    #endregion
                }

                // reset size
                this.lot1Button.Size = this.lot2Button.Size = this.lot3Button.Size = this.acceptSpreadAddButton.Size = this.acceptSpreadSubButton.Size = this.slipSubButton.Size = this.slipAddButton.Size = this.lot4Button.Size =
                    new Size((Int32) (lot1Button.MinimumSize.Width * normalControlRation), this.lotNumberNUpDown.Height + 2);
                // Like the lot and spread/slip buttons just above, btnPossibleLot takes its height
                // from lotNumberNUpDown plus 2 pixels, read after that up-down's font was set, so
                // the buttons line up with it. Widths scale the control's MinimumSize width, and
                // the int cast truncates them: 40 × 1.33 = 53.2 becomes 53.
                this.btnPossibleLot.Size = new Size((Int32) (btnPossibleLot.MinimumSize.Width * normalControlRation),
                    this.lotNumberNUpDown.Height + 2);
                // btnLotChooser scales both sides from its MinimumSize instead of following an
                // up-down's height. Because WinForms raises a Size smaller than MinimumSize back
                // up to the minimum, ratios below 1 leave these controls at their minimum size.
                this.btnLotChooser.Size = new Size((Int32) (this.btnLotChooser.MinimumSize.Width * normalControlRation),
                    (Int32) (this.btnLotChooser.MinimumSize.Height * normalControlRation));

                // The two clear buttons share a width scaled from slipClearButton's MinimumSize.
                // Their height comes from allowedSlipNUpDown, also read after its font change
                // above.
                this.acceptSpreadClearButton.Size = this.slipClearButton.Size =
                    new Size((Int32) (slipClearButton.MinimumSize.Width * normalControlRation),
                        this.allowedSlipNUpDown.Height + 2);

                // resize UC of streaming
                if (normalControlRation <= 1.1)
                {
                    // The streaming control gets its own ratio. Up to 1.1 it is
                    // normalControlRation itself. Above that it is SpecialControlRatio plus 0.05
                    // for each 0.1 band, reaching +0.3 by 1.7. For example, 1.25 fails the 1.1 and
                    // 1.2 tests and stops at the 1.3 test, which passes SpecialControlRatio + 0.1.
                    this.ctr_Streaming.UpdateFontRatio(normalControlRation);
                }
                else if (normalControlRation <= 1.2)
                {
                    // Band limits are inclusive, so exactly 1.2 lands here. The comparisons
                    // promote the float to double, however: 1.2f is about 1.2000000477, slightly
                    // above 1.2, so it falls into the next band.
                    this.ctr_Streaming.UpdateFontRatio(SpecialControlRatio + 0.05f);
                }
                else if (normalControlRation <= 1.3)
                {
                    this.ctr_Streaming.UpdateFontRatio(SpecialControlRatio + 0.1f);
                }
                else if (normalControlRation <= 1.4)
                {
                    this.ctr_Streaming.UpdateFontRatio(SpecialControlRatio + 0.15f);
                }
                else if (normalControlRation <= 1.5)
                {
                    this.ctr_Streaming.UpdateFontRatio(SpecialControlRatio + 0.2f);
                }
                else if (normalControlRation <= 1.6)
                {
                    this.ctr_Streaming.UpdateFontRatio(SpecialControlRatio + 0.25f);
                }
                else if (normalControlRation <= 1.7)
                {
                    this.ctr_Streaming.UpdateFontRatio(SpecialControlRatio + 0.3f);
                }
                else
                {
                    // Above 1.7 the offset jumps to 0.4 instead of continuing in steps of 0.05, so
                    // 1.8 and 3.0 both get SpecialControlRatio + 0.4.
                    this.ctr_Streaming.UpdateFontRatio(SpecialControlRatio + 0.4f);
                }

                // The Doten buttons receive the raw ratio and the bold flag so they can rebuild
                // their own fonts. These calls come after the shared font set on them above, so
                // anything they apply internally takes effect last.
                this.btnBuyDoten.UpdateFontRatio(normalControlRation, isFontBold);
                this.btnSellDoten.UpdateFontRatio(normalControlRation, isFontBold);
            }
        }
        #endregion
    }
}
