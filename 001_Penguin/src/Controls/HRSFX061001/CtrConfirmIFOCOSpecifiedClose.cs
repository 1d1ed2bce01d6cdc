/*
 * Shows a read-only confirmation of the two legs of an IF-OCO specified close order. Nothing is
 * filled in when the control is built: the Load handler calls Init, which finds the two legs in
 * the parent dialog's ChangeOrderParas, writes them into the labels, and then applies the current
 * theme's colors and fonts. ApplyLanguage writes only the fixed captions, while the value labels
 * are written from the parent dialog's Culture. The sell/buy icon is set while the first leg is
 * written, and that one icon is used for both legs.
 */
using System;
using System.Windows.Forms;
using Penguin.AppCode.Data;
using Penguin.Dialogs;
using Penguin.Languages;
using System.Resources;
using System.Globalization;

namespace Penguin.Controls.HRSFX061001
{
    public partial class CtrConfirmIFOCOSpecifiedClose : ControlBase
    {
        //OCO1つ目の注文条件
        private AppCode.Data.OrderParas m_OCO1Paras;
        //OCO2つ目の注文条件
        private AppCode.Data.OrderParas m_OCO2Paras;

        /// <summary>
        /// Holds the dialog this control reads from: ChangeOrderParas for the order data and
        /// Culture for the limit/stop texts. It is read only at Load time.
        /// </summary>
        private Penguin.Dialogs.HRSFX061001 _parentForm;

        /// <summary>
        /// OCO指定決済用の注文確認画面コンストラクタ
        /// </summary>
        public CtrConfirmIFOCOSpecifiedClose(Penguin.Dialogs.HRSFX061001 parentForm)
        {
            // Set before InitializeComponent, which wires the Load handler that later reads it.
            this._parentForm = parentForm;
            InitializeComponent();
        }

        /// <summary>
        /// 画面を初期化
        /// </summary>
        private void Init()
        {
            // Data goes in first and themes second. SetThemes changes only colors and fonts, so it
            // also styles the labels that SetDataForOCO2 may have just hidden or shown.
            SetDataForControls();
            SetThemes();
        }

        /// <summary>
        /// 画面に情報を設定する
        /// </summary>
        private void SetDataForControls()
        {
            // A null or empty order list returns early, and every label keeps its design-time
            // text.
            if (this._parentForm.ChangeOrderParas == null ||
                this._parentForm.ChangeOrderParas.ListOrderParas == null ||
                this._parentForm.ChangeOrderParas.ListOrderParas.Count == 0)
            {
                return;
            }
            // The first leg is the first entry whose orderMethod is 14 or 11. FindIndex returns -1
            // when none matches.
            int index = this._parentForm.ChangeOrderParas.ListOrderParas.FindIndex(orderParas => orderParas.orderMethod == 14 || orderParas.orderMethod == 11);
            if (index == -1)
            {
                // Without a first leg the second leg is never looked up, so neither leg is filled
                // in.
                return;
            }
            m_OCO1Paras = this._parentForm.ChangeOrderParas.ListOrderParas[index];
            SetDataForOCO1();

            // The second leg is searched on its own and only after the first. If only the first is
            // found, the second leg's labels keep their design-time text, but its icon already
            // shows the first leg's side.
            index = this._parentForm.ChangeOrderParas.ListOrderParas.FindIndex(orderParas => orderParas.orderMethod == 15 || orderParas.orderMethod == 12);
            if (index == -1)
            {
                return;
            }
            m_OCO2Paras = this._parentForm.ChangeOrderParas.ListOrderParas[index];
            SetDataForOCO2();
        }

        /// <summary>
        /// OCO1つ目の情報を画面に設定
        /// </summary>
        private void SetDataForOCO1()
        {
            var now = DateTime.Now;
            // A sellBuyType of 2 gives the sell image, and any other value gives the buy image.
            // Both picture boxes get it.
            if (m_OCO1Paras.sellBuyType == 2)
            {
                pictureBoxSellBuyOCO1.Image = pictureBoxSellBuyOCO2.Image = AppCode.Data.Setting.ColorSetting.getSellImageDefault();
            }
            else
            {
                pictureBoxSellBuyOCO1.Image = pictureBoxSellBuyOCO2.Image = AppCode.Data.Setting.ColorSetting.getBuyImageDefault();
            }
            var executionCondition = string.Empty;
            // An executionCondition missing from dicOrderType leaves the label empty. Condition 17
            // takes a side-specific limit text from the Order resources instead of the dictionary.
            if (AppCode.Common.dicOrderType.ContainsKey(m_OCO1Paras.executionCondition))
            {
                if (m_OCO1Paras.executionCondition != 17)
                {
                    executionCondition = AppCode.Common.dicOrderType[m_OCO1Paras.executionCondition];
                }
                else
                {
                    // A new ResourceManager over the Order resources is built on each call. It is
                    // read with the parent dialog's Culture, not the culture passed to
                    // ApplyLanguage.
                    ResourceManager _rm = new ResourceManager(typeof(Order));
                    //リミットストップの場合
                    //売注文の場合
                    if (m_OCO1Paras.sellBuyType == 2)
                    {
                        executionCondition = _rm.GetString("HRSFX06101_LIMITSTOPIFDONE_SELL_LIMIT", this._parentForm.Culture);
                    }
                    else
                    {

                        //買注文の場合
                        executionCondition = _rm.GetString("HRSFX06101_LIMITSTOPIFDONE_BUY_LIMIT", this._parentForm.Culture);
                    }
                }
            }
            lblOCO1DispExeCondition.Text = executionCondition;

            //OCO注文価格
            lblOCO1DispRate.Text = m_OCO1Paras.specifiedRate;

            //有効期限
            string dispExpirationType = string.Empty;
            // An expirationType missing from dicExpiration leaves the expiration empty. Types 8
            // and 6 replace the dictionary text only when expirationText is non-empty.
            if (AppCode.Common.dicExpiration.ContainsKey(m_OCO1Paras.expirationType))
            {
                dispExpirationType = AppCode.Common.dicExpiration[m_OCO1Paras.expirationType];
                if (m_OCO1Paras.expirationType == 8)
                {
                    // This value is always overwritten by TryParse's out argument. If parsing
                    // fails it becomes DateTime.MinValue, and that date is what gets formatted.
                    var dayOrder = DateTime.Now;
                    if (!string.IsNullOrEmpty(m_OCO1Paras.expirationText))
                    {
                        DateTime.TryParse(m_OCO1Paras.expirationText, out dayOrder);
                        dispExpirationType = string.Format(AppCode.Common.DATE_FORMAT, dayOrder.Year, dayOrder.Month, dayOrder.Day);
                    }
                }
                else if (m_OCO1Paras.expirationType == 6)
                {
                    // The time row is shown for type 6 even when expirationText is empty. In that
                    // case lblExpireTime keeps its design-time text.
                    pnlExpireTime.Visible = true;
                    if (!string.IsNullOrEmpty(m_OCO1Paras.expirationText))
                    {
                        // expirationText must hold a date and a time separated by a space, or
                        // indexing [1] throws. The date is parsed with Common.DateFormat. For a
                        // time of "09:05", the hour 9 and the minute 5 are parsed as ints and
                        // passed to HOUR_MINUTE_FORMAT.
                        string[] dateAndTime = m_OCO1Paras.expirationText.Split(' ');
                        string date = dateAndTime[0];
                        string time = dateAndTime[1];
                        // Reuses the local now, which set the current date at the top of the
                        // method and is not otherwise read.
                        now = AppCode.DateTexts.ParseExact(date, AppCode.Common.DateFormat);
                        dispExpirationType = string.Format(AppCode.Common.DATE_FORMAT, now.Year, now.Month, now.Day);
                        lblExpireTime.Text = string.Format(AppCode.Common.HOUR_MINUTE_FORMAT, int.Parse(time.Split(':')[0]), int.Parse(time.Split(':')[1]));
                    }
                }
            }
            // For types other than 8 and 6, this is the plain dictionary text.
            lblOCO1DispExpirationType.Text = dispExpirationType;
        }

        /// <summary>
        /// OCO2つ目の情報を画面に設定
        /// </summary>
        private void SetDataForOCO2()
        {
            // Same lookup as the first leg, except that condition 17 uses the stop resource keys
            // instead of the limit keys.
            var executionCondition = string.Empty;
            if (AppCode.Common.dicOrderType.ContainsKey(m_OCO2Paras.executionCondition))
            {
                if (m_OCO2Paras.executionCondition != 17)
                {
                    executionCondition = AppCode.Common.dicOrderType[m_OCO2Paras.executionCondition];
                }
                else
                {
                    ResourceManager _rm = new ResourceManager(typeof(Order));
                    //リミットストップの場合
                    //売注文の場合
                    if (m_OCO2Paras.sellBuyType == 2)
                    {
                        executionCondition = _rm.GetString("HRSFX06101_LIMITSTOPIFDONE_SELL_STOP", this._parentForm.Culture);
                    }
                    else
                    {
                        //買注文の場合
                        executionCondition = _rm.GetString("HRSFX06101_LIMITSTOPIFDONE_BUY_STOP", this._parentForm.Culture);
                    }
                }
            }
            lblOCO2DispExeCondition.Text = executionCondition;

            // Conditions 3 and 17 show the specified rate under the price title. Every other
            // condition shows the trail value under the range title. The two titles sit at almost
            // the same spot, so exactly one is made visible.
            if (m_OCO2Paras.executionCondition == 3 ||
                m_OCO2Paras.executionCondition == 17)
            {
                lblOCO2RateTitle.Visible = true;
                lblOCO2TrailTitle.Visible = false;
                lblOCO2DispRateOrTrail.Text = m_OCO2Paras.specifiedRate;
            }
            else
            {
                lblOCO2RateTitle.Visible = false;
                lblOCO2TrailTitle.Visible = true;
                lblOCO2DispRateOrTrail.Text = m_OCO2Paras.trail;
            }
        }

        /// <summary>
        /// Wired in InitializeComponent. The parent's order data is read when the control loads,
        /// not when it is constructed.
        /// </summary>
        private void CtrConfirmIFOCOSpecifiedClose_Load(object sender, EventArgs e)
        {
            Init();
        }

        /// <summary>
        /// テーマを設定
        /// </summary>
        public void SetThemes()
        {
            // GetCurrentTheme is called for each assignment. The chained assignments below give
            // every listed label the same TextColor and TextFont.
            this.BackColor = AppCode.ThemeManager.GetCurrentTheme().BackgroundColor;
            flPanelMain.BackColor = AppCode.ThemeManager.GetCurrentTheme().BackgroundColor;
            labelTitleOCO2.ForeColor = labelTitleOCO1.ForeColor = lblOCO1SellBuyTitle.ForeColor = 
                lblOCO1ExeConditionTitle.ForeColor = lblOCO1DispExeCondition.ForeColor = lblOCO1RateTitle.ForeColor = 
                lblOCO1DispRate.ForeColor = lblOCO1ExpirationTitle.ForeColor = lblOCO1DispExpirationType.ForeColor =
                   lblOCO2SellBuyTitle.ForeColor = lblOCO2ExeConditionTitle.ForeColor = lblOCO2DispExeCondition.ForeColor =
                   lblOCO2RateTitle.ForeColor = lblOCO2TrailTitle.ForeColor = lblOCO2DispRateOrTrail.ForeColor =
                   lblOCO2ExpirationTitle.ForeColor = lblOCO2DispExpiration.ForeColor = lblOCO2DispExpiration.ForeColor = 
                   lblExpireTime.ForeColor = AppCode.ThemeManager.GetCurrentTheme().TextColor;

            lblOCO1SellBuyTitle.Font = lblOCO1ExeConditionTitle.Font = lblOCO1DispExeCondition.Font = lblOCO1RateTitle.Font =
                lblOCO1DispRate.Font = lblOCO1ExpirationTitle.Font = lblOCO1DispExpirationType.Font =
                lblOCO2SellBuyTitle.Font = lblOCO2ExeConditionTitle.Font = lblOCO2DispExeCondition.Font =
                   lblOCO2RateTitle.Font = lblOCO2TrailTitle.Font = lblOCO2DispRateOrTrail.Font =
                   lblOCO2ExpirationTitle.Font = lblOCO2DispExpiration.Font = lblExpireTime.Font = 
                   labelTitleOCO1.Font = labelTitleOCO2.Font = AppCode.ThemeManager.GetCurrentTheme().TextFont;
        }

        /// <summary>
        /// 表示言語を適応する
        /// </summary>
        /// <param name="info"></param>
        public override void ApplyLanguage(CultureInfo info)
        {
            // Sets only captions. The value labels written at Load are not touched here.
            base.ApplyLanguage(info);

            ResourceManager rm = new ResourceManager(typeof(Order));

            labelTitleOCO1.Text = rm.GetString("HRSFX06101_HEADER_TITLE_OCO1", info);
            lblOCO1SellBuyTitle.Text = rm.GetString("HRSFX05201_BUY_SELL_SECT", info);
            lblOCO1ExeConditionTitle.Text = rm.GetString("HRSFX05201_ORD_COND", info);
            lblOCO1RateTitle.Text = rm.GetString("HRSFX06101_OCO_RATE", info);
            lblOCO1ExpirationTitle.Text = rm.GetString("HRSFX05201_EXPIRATION", info);
            labelTitleOCO2.Text = rm.GetString("HRSFX06101_HEADER_TITLE_OCO2", info);
            lblOCO2SellBuyTitle.Text = rm.GetString("HRSFX05201_BUY_SELL_SECT", info);
            lblOCO2ExeConditionTitle.Text = rm.GetString("HRSFX05201_ORD_COND", info);
            lblOCO2RateTitle.Text = rm.GetString("HRSFX06101_OCO_RATE", info);
            lblOCO2TrailTitle.Text = rm.GetString("HRSFX06101_OCORANGE", info);
            lblOCO2ExpirationTitle.Text = rm.GetString("HRSFX05201_EXPIRATION", info);
            // lblOCO2DispExpiration is written only here and never by SetDataForOCO2. The second
            // leg's expiration therefore always shows this resource text, whatever its order data
            // holds.
            lblOCO2DispExpiration.Text = rm.GetString("HRSFX06101_EXPIRATION_TODAY", info);
        }
    }
}
