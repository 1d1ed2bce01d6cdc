/*
 * Shows the confirmation of a changed OCO order as two side-by-side legs: the first leg is drawn
 * by a nested CtrlConfirmChangeOrderCommon placed inside panelOCO1Container, and the second leg is
 * drawn in this control's own labels and picture box. When the control loads, Init clears
 * placeholder texts, looks up both legs in the parent dialog's ChangeOrderParas list by
 * orderMethod 11 and 12, fills the display, then applies theme colours, fonts and widths.
 * ApplyLanguage sets all titles from the Order resources and passes the culture on to the nested
 * control; its rate title depends on whether the second leg has already been found.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Dynamic;

using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using System.Globalization;
using Penguin.Languages;
using ThemesSetting = Penguin.AppCode.ThemeManager;



namespace Penguin.Controls.HRSFX061001
{
    public partial class CtrlConfirmChangeOrderOCO : ControlBase
    {

        /// <summary>
        /// Both constructors create an instance, but SetDataForControls replaces it with one built
        /// with argument 2 and the first leg, and only that replacement is added to a panel;
        /// ApplyLanguage forwards to whichever instance is current.
        /// </summary>
        CtrlConfirmChangeOrderCommon m_CtrlCommon;
        /// <summary>
        /// The two legs found by orderMethod 11 and 12; each stays null when its leg is absent.
        /// </summary>
        Penguin.AppCode.Data.OrderParas m_OCO1Paras;
        Penguin.AppCode.Data.OrderParas m_OCO2Paras;
        private Penguin.Dialogs.HRSFX061001 _parentForm;

        /// <summary>
        /// Keeps the parent dialog because SetDataForControls reads its ChangeOrderParas and
        /// SetDataForOCO2 reads its Culture.
        /// </summary>
        public CtrlConfirmChangeOrderOCO(Penguin.Dialogs.HRSFX061001 parentForm)
        {
            _parentForm = parentForm;
            m_CtrlCommon = new CtrlConfirmChangeOrderCommon(3);
            InitializeComponent();
        }
        public CtrlConfirmChangeOrderOCO(OrderParas orderParas, Penguin.Dialogs.HRSFX061001 parentForm)
        {
            _parentForm = parentForm;
            m_CtrlCommon = new CtrlConfirmChangeOrderCommon(3, orderParas);
            InitializeComponent();
        }

        /// <summary>
        /// Runs from the Load handler. Blanking the rate and condition labels first means a missing
        /// second leg leaves them empty rather than showing the designer's sample text. The
        /// container auto-sizes so it grows to fit the nested control added to it.
        /// </summary>
        public void Init()
        {
            this.lblOCO2DispRate.Text = "";
            this.lblOCO2DispExeCondition.Text = "";

            this.panelOCO1Container.AutoSize = true;
            this.panelOCO1Container.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            SetDataForControls();

            SetThemes();
        }

        /// <summary>
        /// Each check returns early, so with no leg of orderMethod 11 the second leg is not shown
        /// either, even when one exists. FindIndex takes the first match, so any later duplicates
        /// are ignored.
        /// </summary>
        void SetDataForControls()
        {
            if (_parentForm.ChangeOrderParas == null
                || _parentForm.ChangeOrderParas.ListOrderParas == null
                || _parentForm.ChangeOrderParas.ListOrderParas.Count == 0)
            {
                return;
            }

            int nIndex = _parentForm.ChangeOrderParas.ListOrderParas.FindIndex(orderParas => { return orderParas.orderMethod == 11; });
            if (nIndex == -1)
            {
                return;
            }

            m_OCO1Paras = _parentForm.ChangeOrderParas.ListOrderParas[nIndex];
            // Replaces the control made in the constructor; this new instance, built from the
            // first leg, is what the panel displays.
            m_CtrlCommon = new CtrlConfirmChangeOrderCommon(2, m_OCO1Paras);
            this.panelOCO1Container.Controls.Add(m_CtrlCommon);

            int nIndexTwo = _parentForm.ChangeOrderParas.ListOrderParas.FindIndex(orderParas => { return orderParas.orderMethod == 12; });
            if (nIndexTwo == -1)
            {
                return;
            }

            m_OCO2Paras = _parentForm.ChangeOrderParas.ListOrderParas[nIndexTwo];
            SetDataForOCO2();
        }
        /// <summary>
        /// Needs m_OCO2Paras to be set, which only SetDataForControls does. A sellBuyType of 2
        /// shows the sell image and any other value shows the buy image.
        /// </summary>
        void SetDataForOCO2()
        {
            if (m_OCO2Paras.sellBuyType == 2)
            {
                this.pictureBoxSellBuyOCO2.Image = ColorSetting.getSellImageDefault();
            }
            else
            {
                this.pictureBoxSellBuyOCO2.Image = ColorSetting.getBuyImageDefault();
            }

            // If executionCondition is not a key of dicOrderType, information stays empty and the
            // condition label is blank.
            string information = string.Empty;

            if (Penguin.AppCode.Common.dicOrderType.ContainsKey(m_OCO2Paras.executionCondition))
            {
                if (m_OCO2Paras.executionCondition != 17)//「手動決済」は「成行」へ表示を変更
                {
                    information = Penguin.AppCode.Common.dicOrderType[m_OCO2Paras.executionCondition];
                }
                else
                {
                    // Condition 17 takes its text from the Order resources, picked by side and the
                    // parent form's culture, instead of from dicOrderType.
                    var rm = new System.Resources.ResourceManager(typeof(Order));
                    if (m_OCO2Paras.sellBuyType == 2)
                    {
                        information = rm.GetString("売マーケット", _parentForm.Culture);
                    }
                    else
                    {
                        information = rm.GetString("買マーケット", _parentForm.Culture);
                    }
                }
            }
           

            this.lblOCO2DispExeCondition.Text = information;

            //トレールの場合はpips数を表示する
            if (m_OCO2Paras.executionCondition != 9)
            {
                this.lblOCO2DispRate.Text = m_OCO2Paras.specifiedRate;
            }
            else
            {
                // Condition 9 shows the trail field instead of specifiedRate; ApplyLanguage makes
                // the same check when it picks the rate title, so the two checks must stay in
                // step.
                this.lblOCO2DispRate.Text = m_OCO2Paras.trail;
            }
        }

        /// <summary>
        /// Filling the labels at Load, not in a constructor, means the parent dialog's
        /// ChangeOrderParas is read only when the control is first shown.
        /// </summary>
        private void CtrlConfirmChangeOrderOCO_Load(object sender, EventArgs e)
        {
            Init();
        }

        /// <summary>
        /// Reads every value from the ThemeManager instance. The width changes are relative, so
        /// each call widens these panels and labels by another 10 pixels; two calls add 20.
        /// </summary>
        public void SetThemes()
        {
            this.BackColor = ThemesSetting.GetInstance().clrBackMainForm;
            this.flPanelMain.BackColor = ThemesSetting.GetInstance().clrBackMainForm;
            this.flPanelContainer1.BackColor = ThemesSetting.GetInstance().clrBackMainForm;
            this.panelOCO1Title.BackColor = ThemesSetting.GetInstance().clrBackMainForm;
            this.panelOCO1Container.BackColor = ThemesSetting.GetInstance().clrBackMainForm;
            this.flPanelContainer2.BackColor = ThemesSetting.GetInstance().clrBackMainForm;
            this.panel1.BackColor = ThemesSetting.GetInstance().clrBackMainForm;

            this.lblOCO2LotNumberTitle.ForeColor = ThemesSetting.GetInstance().clrTextDefaultBlack;
            this.lblOCO2ExeConditionTitle.ForeColor = ThemesSetting.GetInstance().clrTextDefaultBlack;
            this.lblOCO2SellBuyTitle.ForeColor = ThemesSetting.GetInstance().clrTextDefaultBlack;
            this.panel2.BackColor = ThemesSetting.GetInstance().clrBackMainForm;
            this.lblOCO2DispRate.ForeColor = ThemesSetting.GetInstance().clrTextDefaultBlack;
            this.lblOCO2RateTitle.ForeColor = ThemesSetting.GetInstance().clrTextDefaultBlack;
            this.panel4.BackColor = ThemesSetting.GetInstance().clrBackMainForm;
            this.lblOCO2ExpirationTitle.ForeColor = ThemesSetting.GetInstance().clrTextDefaultBlack;
            this.lblOCO2DispLotNumber.ForeColor = ThemesSetting.GetInstance().clrTextDefaultBlack;
            this.lblOCO2DispExpiration.ForeColor = ThemesSetting.GetInstance().clrTextDefaultBlack;
            this.lblOCO2DispExeCondition.ForeColor = ThemesSetting.GetInstance().clrTextDefaultBlack;
            this.labelTitleOCO1.ForeColor = this.labelTitleOCO2.ForeColor = ThemesSetting.GetInstance().clrTextDefaultBlack;

            this.lblOCO2LotNumberTitle.Font = ThemesSetting.GetInstance().fontDefaultSmall;
            this.lblOCO2ExeConditionTitle.Font = ThemesSetting.GetInstance().fontDefaultSmall;
            this.lblOCO2SellBuyTitle.Font = ThemesSetting.GetInstance().fontDefaultSmall;
            this.lblOCO2DispRate.Font = ThemesSetting.GetInstance().fontDefaultSmall;
            this.lblOCO2RateTitle.Font = ThemesSetting.GetInstance().fontDefaultSmall;
            this.lblOCO2ExpirationTitle.Font = ThemesSetting.GetInstance().fontDefaultSmall;
            this.lblOCO2DispLotNumber.Font = ThemesSetting.GetInstance().fontDefaultSmall;
            this.lblOCO2DispExpiration.Font = ThemesSetting.GetInstance().fontDefaultSmall;
            this.lblOCO2DispExeCondition.Font = ThemesSetting.GetInstance().fontDefaultSmall;
            this.labelTitleOCO1.Font = ThemesSetting.GetInstance().fontDefaultSmall;
            this.labelTitleOCO2.Font = ThemesSetting.GetInstance().fontDefaultSmall;

            this.panelOCO1Title.Width += 10;
            this.labelTitleOCO1.Width += 10;
            this.panelOCO1Container.Width += 10;
            this.panel1.Width += 10;
            this.labelTitleOCO2.Width += 10;
            this.panel2.Width += 10;
            this.panel4.Width += 10;
        }
        /// <summary>
        /// Runs the base step first, then the nested control, then this control's labels. The lot
        /// number and expiration values for the second leg always get the noAppliable text, which
        /// replaces the designer's samples. When m_OCO2Paras is still null, the rate title falls
        /// back to specifiedRate.
        /// </summary>
        public override void ApplyLanguage(System.Globalization.CultureInfo info)
        {
            base.ApplyLanguage(info);
            if (m_CtrlCommon != null)
            {
                m_CtrlCommon.ApplyLanguage(info);
            }
            var rm = new System.Resources.ResourceManager(typeof(Order));
            labelTitleOCO1.Text = rm.GetString("Form.Order.title.changeOCO1", info);
            labelTitleOCO2.Text = rm.GetString("Form.Order.title.changeOCO2", info);

            lblOCO2LotNumberTitle.Text = rm.GetString("Form.Order.title.orderSum", info);
            lblOCO2DispLotNumber.Text = rm.GetString("Form.Order.title.noAppliable", info);
            lblOCO2SellBuyTitle.Text = rm.GetString("Form.Order.title.orderType", info);
            lblOCO2ExeConditionTitle.Text = rm.GetString("Form.Order.title.executionCondition", info);
            if (m_OCO2Paras == null || m_OCO2Paras.executionCondition != 9)
            {
                lblOCO2RateTitle.Text = rm.GetString("Form.Order.title.specifiedRate", info);
            }
            else
            {
                lblOCO2RateTitle.Text = rm.GetString("Form.Order.title.trail", info);
            }
            lblOCO2ExpirationTitle.Text = rm.GetString("Form.Order.title.expiration", info);
            lblOCO2DispExpiration.Text = rm.GetString("Form.Order.title.noAppliable", info);
        }
    }
}
