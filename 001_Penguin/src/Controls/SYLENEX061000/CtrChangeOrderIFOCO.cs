using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.Controls.HRSFX061000;

namespace Penguin.Controls.SYLENEX061000
{
    /// <summary>
    /// Edit panel for an IF-OCO order being changed (order method IFO). As with its siblings,
    /// the IF leg (leg code IFO, 13) is edited by CtrlChangeOrderCommon, like the IF part of
    /// CtrChangeOrderIFDONE; the two settling legs (DONE_OCO1 14, DONE_OCO2 15) are edited by the
    /// OCO change panel CtrlChangeOrderOCO, which here reads those leg codes. Their lot follows
    /// the IF leg's, as the DONE leg's does in CtrChangeOrderIFDONE.
    /// </summary>
    public class CtrChangeOrderIFOCO : ControlBase
    {
        private readonly Penguin.Forms.HRSFX061000 _parentForm;
        private readonly FlowLayoutPanel flPanelContainer;
        private CtrlChangeOrderCommon m_CtrlCommon;
        private readonly CtrlChangeOrderOCO m_OcoControl;
        private OrderParas m_IfOrderParas;

        public CtrChangeOrderIFOCO(Penguin.Forms.HRSFX061000 parentForm)
        {
            _parentForm = parentForm;
            SuspendLayout();
            flPanelContainer = new FlowLayoutPanel();
            flPanelContainer.AutoSize = true;
            flPanelContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flPanelContainer.FlowDirection = FlowDirection.TopDown;
            flPanelContainer.WrapContents = false;
            flPanelContainer.Margin = new Padding(0);
            flPanelContainer.Location = new Point(0, 0);
            flPanelContainer.Name = "flPanelContainer";

            SetDataForIf();
            m_OcoControl = new CtrlChangeOrderOCO(parentForm, (int)Common.OrderSubID.DONE_OCO1, (int)Common.OrderSubID.DONE_OCO2);
            m_OcoControl.Margin = new Padding(0);
            flPanelContainer.Controls.Add(m_OcoControl);

            AutoScaleMode = AutoScaleMode.None;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Margin = new Padding(0);
            Name = "CtrChangeOrderIFOCO";
            Controls.Add(flPanelContainer);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>The IF leg's editor (null when the order has no IF leg).</summary>
        public CtrlChangeOrderCommon ControlCommon
        {
            get { return m_CtrlCommon; }
        }

        /// <summary>The editor of the two OCO legs.</summary>
        public CtrlChangeOrderOCO OcoControl
        {
            get { return m_OcoControl; }
        }

        private void SetDataForIf()
        {
            if (_parentForm.ChangeOrderParas == null || _parentForm.ChangeOrderParas.ListOrderParas == null)
            {
                return;
            }
            int indexIf = _parentForm.ChangeOrderParas.ListOrderParas.FindIndex(p => p.orderMethod == OrderMethod.IF);
            if (indexIf == -1)
            {
                return;
            }
            m_IfOrderParas = _parentForm.ChangeOrderParas.ListOrderParas[indexIf];
            m_CtrlCommon = new CtrlChangeOrderCommon((int)OrderParams.OrderMethod.IF_OCO, m_IfOrderParas, _parentForm);
            m_CtrlCommon.Margin = new Padding(0);
            flPanelContainer.Controls.Add(m_CtrlCommon);
        }

        /// <summary>Both parts must be valid; the IF leg's messages come first.</summary>
        public bool ValidateInputtedInfor()
        {
            if (m_CtrlCommon != null && !m_CtrlCommon.ValidateInputtedInfor())
            {
                return false;
            }
            return m_OcoControl.ValidateInputtedInfor();
        }

        /// <summary>
        /// Writes the edited values into the IF and OCO legs of changeOrderParas; the OCO legs
        /// take the IF leg's lot. True when any leg changed.
        /// </summary>
        public bool SaveChangeData(ChangeOrderParas changeOrderParas)
        {
            bool changed = false;
            string lotNumber = null;
            int indexIf = changeOrderParas.ListOrderParas.FindIndex(p => p.orderMethod == OrderMethod.IF);
            if (indexIf >= 0 && m_CtrlCommon != null)
            {
                OrderParas ifParas = changeOrderParas.ListOrderParas[indexIf];
                changed = m_CtrlCommon.SaveChangeData(ifParas);
                lotNumber = ifParas.lotNumber;
            }
            changed |= m_OcoControl.SaveChangeData(changeOrderParas);
            if (lotNumber != null)
            {
                foreach (OrderParas leg in changeOrderParas.ListOrderParas)
                {
                    if (leg.orderMethod == OrderMethod.OCO1 || leg.orderMethod == OrderMethod.OCO2)
                    {
                        leg.lotNumber = lotNumber;
                    }
                }
            }
            return changed;
        }

        public void CalculateRateOrRatePip()
        {
            if (m_CtrlCommon != null)
            {
                m_CtrlCommon.CalculateRateOrRatePip();
            }
            m_OcoControl.CalculateRateOrRatePip();
        }

        /// <summary>The OCO legs' rates follow the current rate (RateAndRateDiff).</summary>
        public void CalculateRateByPipOco1()
        {
            m_OcoControl.CalculateRateOrRatePip();
        }

        public void CalculateRateByPipOco2()
        {
            m_OcoControl.CalculateRateOrRatePip();
        }

        /// <summary>
        /// The OCO legs of this panel show no expected profit or loss (their rate editors are
        /// RateAndRateDiff, as in the OCO change panel), so there is nothing to recalculate.
        /// </summary>
        public void CaculateExpectedProfitLoss()
        {
        }

        public void ShowHideProfitLoss(int use)
        {
        }

        /// <summary>The lot is taken from the IF leg when the change is saved.</summary>
        public void UpdateLotNumber(decimal lotNumber)
        {
        }

        /// <summary>The sides of the OCO legs are shown by the OCO panel (its theme redraws them).</summary>
        public void SetSellBuyImageOCO1()
        {
            m_OcoControl.SetThemes();
        }

        public void SetSellBuyImageOCO2()
        {
            m_OcoControl.SetThemes();
        }

        public void InitInputSetting()
        {
            if (m_CtrlCommon != null)
            {
                m_CtrlCommon.InitInputSetting();
            }
            m_OcoControl.InitInputSetting();
        }

        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            if (m_CtrlCommon != null)
            {
                m_CtrlCommon.Tooltip(enable);
            }
            m_OcoControl.Tooltip(enable);
        }

        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            if (m_CtrlCommon != null)
            {
                m_CtrlCommon.ApplyLanguage(info);
            }
            m_OcoControl.ApplyLanguage(info);
        }

        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);
            if (m_CtrlCommon != null)
            {
                m_CtrlCommon.ApplyTheme(theme);
            }
            m_OcoControl.ApplyTheme(theme);
            BackColor = flPanelContainer.BackColor = ThemeManager.GetInstance().BackgroundColor;
        }
    }
}
