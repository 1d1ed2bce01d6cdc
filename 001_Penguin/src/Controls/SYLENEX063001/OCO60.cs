/*
 * Shows the two legs of an OCO order side by side as read-only caption/value label pairs: the
 * first leg with title, sell/buy image, rate, expiration and an optional expiry-time row, the
 * second with title, condition, optional rate and trail-margin rows, and expiration. Callers push
 * display strings through the properties, each of which stores the value and writes it to its
 * label. Colours and fonts are applied when the control loads, and caption text comes from
 * ApplyLanguage. The Show methods toggle optional rows; since each column is an auto-sizing
 * top-down flow panel, a hidden row collapses and the control shrinks.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using System;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using UISettings = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.SYLENEX063001
{
    public partial class OCO60 : ControlBase
    {
        #region "Members"
        /// <summary>
        /// Backing fields hold the last string given to each property, so getters return that value
        /// rather than reading the label back.
        /// </summary>
        private string m_TitleOCO1;
        private string m_TitleOCO2;
        private string m_SellBuyTypeOCO1;
        private string m_RateOCO1;
        private string m_ExpirationOCO1;
        private string m_ExpirationTime;

        private string m_ExeCondtionOCO2;
        private string m_RateOCO2;
        private string m_TrailMarginOCO2;


        #endregion


        #region "Public Properties"

        public string TitleOCO1
        {
            get => m_TitleOCO1;
            set
            {
                m_TitleOCO1 = value;
                lblTitleOCO1.Text = value;
            }
        }

        public string TitleOCO2
        {
            get => m_TitleOCO2;
            set
            {
                m_TitleOCO2 = value;
                lblTitleOCO2.Text = value;
            }
        }


        /// <summary>
        /// Assigns the image to both picture boxes, so setting this after PicturBoxSellBuyTypeOCO2
        /// also replaces the second leg's image.
        /// </summary>
        public Image PicturBoxSellBuyTypeOCO1
        {
            set => pictureBoxSellBuyOCO1.Image = pictureBoxSellBuyOCO2.Image = value;
        }

        public Image PicturBoxSellBuyTypeOCO2
        {
            set => pictureBoxSellBuyOCO2.Image = pictureBoxSellBuyOCO2.Image = value;
        }
        
        public string SellBuyTypeOCO1
        {
            get => m_SellBuyTypeOCO1;
            set
            {
                m_SellBuyTypeOCO1 = value;
                lblSellBuyTypeOCO1.Text = value;
            }
        }

        public string RateOCO1
        {
            get => m_RateOCO1;
            set
            {
                m_RateOCO1 = value;
                lblRateOCO1.Text = value;
            }
        }

        public string ExpirationOCO1
        {
            get => m_ExpirationOCO1;
            set
            {
                m_ExpirationOCO1 = value;
                lblExpirationOCO1.Text = value;
            }
        }

        public string ExpirationTime
        {
            get => m_ExpirationTime;
            set
            {
                m_ExpirationTime = value;
                lblExpireTime.Text = value;
            }
        }

        //===============================
        //OCO 2 Property
        //===============================

        public string ExeCondtionOCO2
        {
            get => m_ExeCondtionOCO2;
            set
            {
                m_ExeCondtionOCO2 = value;
                lblExeConditionOCO2.Text = value;
            }
        }

        public string RateOCO2
        {
            get => m_RateOCO2;
            set
            {
                m_RateOCO2 = value;
                lblRateOCO2.Text = value;
            }
        }



        public string TrailMarginOCO2
        {
            get => m_TrailMarginOCO2;
            set
            {
                m_TrailMarginOCO2 = value;
                lblTrailMarginOCO2.Text = value; 
            }
        }

        #endregion

        #region "Constructors"
        public OCO60()
        {
            InitializeComponent();

        }

        public OCO60(CloseOrderParas item)
        {
            InitializeComponent();

        }

        #endregion

        #region "Public Functions"

        /// <summary>
        /// Hiding this 25-pixel row lets the trail-margin and expiration rows below it move up
        /// inside the top-down flow panel.
        /// </summary>
        public void ShowPanelRateOCO2(bool status)
        {
            panelRateOCO2.Visible = status;
        }

        /// <summary>
        /// Hiding this 28-pixel row collapses its space the same way; the column's height follows
        /// because it grows and shrinks with its content.
        /// </summary>
        public void ShowPanelTrailMargin(bool status)
        {
            panelTrailMarginOCO2.Visible = status;
        }

        /// <summary>
        /// The designer creates this row hidden, so the expiry time stays invisible until a caller
        /// passes true here.
        /// </summary>
        public void ShowExpireTime(bool status)
        {
            pnlExpireTime.Visible = status;
        }
        #endregion

        /// <summary>
        /// Theme values are read on Load rather than in the constructor, so colours and fonts take
        /// the theme current when the control is first shown.
        /// </summary>
        private void OCO60_Load(object sender, EventArgs e)
        {
            Init();
        }

        #region "Private Functions"

        private void Init()
        {
            SetThemes();
        }

        /// <summary>
        /// Takes every colour and font from the shared theme singleton; panels get the main
        /// background and all labels share one text colour and one font, so a label added later
        /// must be listed here to match.
        /// </summary>
        private void SetThemes()
        {
            //OCO1 Themes
            BackColor = flpanelMain.BackColor = flPanelOCO1.BackColor = panel1OCO1.BackColor =  UISettings.SingletonObj.MainBackColor;
            lblExeConditionOCO1.ForeColor = lblTitleExpirationOCO1.ForeColor = lblTittleExeConditionOCO1.ForeColor = lblSellBuyTypeOCO1.ForeColor = 
            lblTittleSellBuyOCO1.ForeColor = lblTitleOCO1.ForeColor = lblTitleOCO2.ForeColor = UISettings.SingletonObj.ControlButtonTextColor; 

            //OCO2 Themes
            flPanelOCO2.BackColor = panel1OCO2.BackColor = panelRateOCO2.BackColor = panelTrailMarginOCO2.BackColor = panel1.BackColor = UISettings.SingletonObj.MainBackColor;
            lblTittleSellBuyOCO2.ForeColor = lblTitleExeConditionOCO2.ForeColor = lblSellBuyTypeOCO2.ForeColor =
             lblTittleTrailMarginOCO2.ForeColor = lblExpirationOCO2.ForeColor = lblTittleExpirationOCO2.ForeColor =
             lblRateOCO1.ForeColor = lblTittleRate.ForeColor = lblExpirationOCO1.ForeColor = lblExeConditionOCO2.
             ForeColor = lblRateOCO2.ForeColor = label2.ForeColor = lblTrailMarginOCO2.ForeColor = lblExpireTime.ForeColor = UISettings.SingletonObj.ControlButtonTextColor;


            lblExeConditionOCO1.Font = lblExeConditionOCO2.Font = lblExpirationOCO1.Font = lblExpirationOCO2.Font = lblRateOCO1.Font = lblRateOCO2.Font = lblSellBuyTypeOCO1.Font =
            lblSellBuyTypeOCO2.Font = lblTitleExeConditionOCO2.Font = lblTitleExpirationOCO1.Font = lblTitleExpirationOCO1.Font = lblTitleOCO1.Font = lblTitleOCO2.Font =
            lblTittleExeConditionOCO1.Font = lblTittleExpirationOCO2.Font = lblTittleRate.Font = lblTittleSellBuyOCO1.Font = lblTittleSellBuyOCO2.Font = lblTittleTrailMarginOCO2.Font = 
            lblTrailMarginOCO2.Font = lblExpireTime.Font =  UISettings.SingletonObj.NormalControlButtonFont;



        }

        /// <summary>
        /// The base implementation runs first, then the caption labels are filled from the Order
        /// resource set for the given culture.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);

            ResourceManager rm = new ResourceManager(typeof(Languages.Order));

            lblTittleSellBuyOCO1.Text = rm.GetString("OrderPane_ControlBar_ButtonTradeOn_CurrencyAndSellOrBuy", info);
            lblTittleExeConditionOCO1.Text = rm.GetString("OrderPane_ControlBar_ButtonTradeOn_TriggerCondition", info);
            // The first leg's condition value is set only here, from a resource string, because no
            // property writes this label.
            lblExeConditionOCO1.Text = rm.GetString("OrderPane_ControlBar_ButtonTradeOn_CurrentPrice", info);
            lblTittleRate.Text = rm.GetString("OrderPane_ControlBar_ButtonTradeOn_Price", info);
            lblTitleExpirationOCO1.Text = rm.GetString("OrderPane_ControlBar_ButtonTradeOn_ExpirationDate", info);


            lblTittleSellBuyOCO2.Text = rm.GetString("OrderPane_ControlBar_ButtonTradeOn_CurrencyAndSellOrBuy", info);
            // The second leg's sell/buy label is hidden by the designer but still receives its
            // text here.
            lblSellBuyTypeOCO2.Text = rm.GetString("OrderPane_ControlBar_ButtonTradeOn_Buy", info);
            lblTitleExeConditionOCO2.Text = rm.GetString("OrderPane_ControlBar_ButtonTradeOn_TriggerCondition", info);
            label2.Text = rm.GetString("OrderPane_ControlBar_ButtonTradeOn_Price", info);
            lblTittleTrailMarginOCO2.Text = rm.GetString("OrderPane_ControlBar_ButtonTradeOn_TrailMarginInTicks", info);
            lblTittleExpirationOCO2.Text = rm.GetString("OrderPane_ControlBar_ButtonTradeOn_ExpirationDate", info);
            // The second leg's expiration value has no property either, so this resource string is
            // the only text it ever gets.
            lblExpirationOCO2.Text = rm.GetString("Order_ClosePosition", info);

        }

        #endregion
    }
}
