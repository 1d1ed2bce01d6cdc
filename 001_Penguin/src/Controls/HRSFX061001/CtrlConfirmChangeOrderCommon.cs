/*
 * Fills and themes a read-only summary panel for one order, driven by an OrderParas record. When
 * the control loads, Init runs SetDataForControls and SetThemes: the first chooses which stacked
 * sub-panels are visible from the order's executionCondition and formats dates, times, rates and
 * expiry into their labels, and the second applies ThemeStore colours and fonts. ApplyLanguage
 * fills the title labels from the Order resources and picks the buy/sell picture and condition
 * caption. All of these read the same m_OrderParas, so it must be set before the control loads or
 * its language is applied.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.CustomControl;
using Penguin.Languages;

namespace Penguin.Controls.HRSFX061001
{
	public partial class CtrlConfirmChangeOrderCommon : ControlBase
	{
		/// <summary>
		/// Order data that every display step reads; it is assigned in the constructors before
		/// InitializeComponent so it is ready when Load fires.
		/// </summary>
		private OrderParas m_OrderParas;

		private int m_OrderMethod;

		/// <summary>
		/// Supplies an empty OrderParas, so SetDataForControls still runs its switch, with default
		/// field values.
		/// </summary>
		public CtrlConfirmChangeOrderCommon(int orderMethod)
		{
			m_OrderMethod = orderMethod;
			m_OrderParas = new OrderParas();
			InitializeComponent();
		}

		/// <summary>
		/// If orderParas is null, SetDataForControls skips filling the labels.
		/// </summary>
		public CtrlConfirmChangeOrderCommon(int orderMethod, OrderParas orderParas)
		{
			m_OrderParas = orderParas;
			m_OrderMethod = orderMethod;
			InitializeComponent();
		}

		/// <summary>
		/// Runs from Load, so the labels are filled and themed only once the control is first
		/// shown; the data step comes before the theme step.
		/// </summary>
		private void Init()
		{
			base.AutoSize = true;
			base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			flPanelContainer.AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			SetDataForControls();
			SetThemes();
		}

		/// <summary>
		/// Public so a caller can refresh the labels after the order data changes.
		/// </summary>
		public void SetDataForControls()
		{
			if (m_OrderParas != null)
			{
				ShowHideControlsByExeCondition();
			}
		}

		private void ShowHideControlsByExeCondition()
		{
			// Holds the current time as a fallback; the branches below overwrite it with each
			// parsed date before formatting.
			DateTime now = DateTime.Now;
			// These two panels are hidden first, so only the branches that need them make them
			// visible.
			pnlTriggerPrice.Visible = false;
			pnRepeatTime.Visible = false;
			// Conditions not listed here leave the other panels as the designer set them, all
			// visible.
			switch (m_OrderParas.executionCondition)
			{
			// Condition 1 shows only the common row with side and condition.
			case 1:
				panelLimt_StopLoss.Visible = false;
				panel_SpecTime.Visible = false;
				panel_Expiration.Visible = false;
				pnlExpireTime.Visible = false;
				break;
			// Condition 10 shows a specified time; a non-empty repeatEndDate switches to the
			// repeat panel showing start date, time and end date instead.
			case 10:
				panelLimt_StopLoss.Visible = false;
				panel_SpecTime.Visible = true;
				panel_Expiration.Visible = false;
				pnlExpireTime.Visible = false;
				if (!string.IsNullOrEmpty(m_OrderParas.specifyingTime))
				{
					now = DateTexts.ParseExact(m_OrderParas.specifyingTime, js.bta(209121));
					lblDispDate.Text = string.Format(Common.DATE_FORMAT, now.Year, now.Month, now.Day);
					lblDispHourMinute.Text = string.Format(Common.HOUR_MINUTE_FORMAT, now.Hour, now.Minute);
				}
				// The start date and time still come from specifyingTime; only the end date is
				// parsed from repeatEndDate, with its own format.
				if (!string.IsNullOrEmpty(m_OrderParas.repeatEndDate))
				{
					panel_SpecTime.Visible = false;
					pnRepeatTime.Visible = true;
					now = DateTexts.ParseExact(m_OrderParas.specifyingTime, js.bta(209121));
					lblRepeatStart.Text = string.Format(Common.DATE_FORMAT, now.Year, now.Month, now.Day);
					lblRepeatTime.Text = string.Format(Common.HOUR_MINUTE_FORMAT, now.Hour, now.Minute);
					now = DateTexts.ParseExact(m_OrderParas.repeatEndDate, js.bta(209111));
					lblRepeatEnd.Text = string.Format(Common.DATE_FORMAT, now.Year, now.Month, now.Day);
					break;
				}
				// Reached only without a repeat end date; the single specified-time panel is shown
				// again and its labels are refilled from specifyingTime.
				panel_SpecTime.Visible = true;
				pnRepeatTime.Visible = false;
				now = DateTexts.ParseExact(m_OrderParas.specifyingTime, js.bta(209121));
				lblDispDate.Text = string.Format(Common.DATE_FORMAT, now.Year, now.Month, now.Day);
				lblDispHourMinute.Text = string.Format(Common.HOUR_MINUTE_FORMAT, now.Hour, now.Minute);
				break;
			// Rate-based conditions share the rate and expiration rows; 14, 15 and 16 also add the
			// trigger price row.
			case 2:
			case 3:
			case 9:
			case 14:
			case 15:
			case 16:
			case 17:
				{
					if (m_OrderParas.executionCondition == 14 || m_OrderParas.executionCondition == 15 || m_OrderParas.executionCondition == 16)
					{
						pnlTriggerPrice.Visible = true;
						lblTriggerPriceValue.Text = m_OrderParas.activePrice.ToString();
					}
					panelLimt_StopLoss.Visible = true;
					panel_SpecTime.Visible = false;
					panel_Expiration.Visible = true;
					pnlExpireTime.Visible = false;
					// Conditions 9 and 16 show the trail value in the rate label; the others show
					// specifiedRate, matching the title chosen in ApplyLanguage.
					if (m_OrderParas.executionCondition == 9 || m_OrderParas.executionCondition == 16)
					{
						lblDispSpecRate.Text = m_OrderParas.trail;
					}
					else
					{
						lblDispSpecRate.Text = m_OrderParas.specifiedRate;
					}
					// Stays empty when expirationType has no entry in dicExpiration, so the
					// expiration label is cleared.
					string empty = string.Empty;
					if (Common.dicExpiration.ContainsKey(m_OrderParas.expirationType))
					{
						empty = Common.dicExpiration[m_OrderParas.expirationType];
						switch (m_OrderParas.expirationType)
						{
						// Type 8 replaces the dictionary text with a formatted date when
						// expirationText is present.
						case 8:
							if (!string.IsNullOrEmpty(m_OrderParas.expirationText))
							{
								// The date format is chosen by the length of the text before the
								// first '/': two characters and four characters each use their own
								// format; with neither length, now keeps the current time from the
								// start of the method.
								if (m_OrderParas.expirationText.Split(new char[1] { '/' })[0].Length == 2)
								{
									now = DateTexts.ParseExact(m_OrderParas.expirationText, js.bta(209111));
								}
								else if (m_OrderParas.expirationText.Split(new char[1] { '/' })[0].Length == 4)
								{
									now = DateTexts.ParseExact(m_OrderParas.expirationText, js.bta(209092));
								}
								empty = string.Format(Common.DATE_FORMAT, now.Year, now.Month, now.Day);
							}
							break;
						// Type 6 also shows the expire-time row, with the date and the hour and
						// minute taken from expirationText.
						case 6:
							pnlExpireTime.Visible = true;
							if (!string.IsNullOrEmpty(m_OrderParas.expirationText))
							{
								string[] array;
								string text;
								string[] array2;
								// Text before the first space is parsed as the date; the part
								// after it is split at ':' into hour and minute, so '09:30' gives
								// hour 9 and minute 30 in HOUR_MINUTE_FORMAT.
								array = m_OrderParas.expirationText.Split(new char[1] { ' ' });
								text = array[0];
								string text2 = array[1];
								array2 = text2.Split(new char[1] { ':' });
								now = DateTexts.ParseExact(text, js.bta(209111));
								empty = string.Format(Common.DATE_FORMAT, now.Year, now.Month, now.Day);
								lblExpireTime.Text = string.Format(Common.HOUR_MINUTE_FORMAT, int.Parse(array2[0]), int.Parse(array2[1]));
							}
							break;
						}
					}
					// Written even when empty, so no earlier expiration text is left behind.
					lblDispExpiration.Text = empty;
					break;
				}
			// Conditions 11 and 12 show both the rate and the specified time, without an
			// expiration.
			case 11:
			case 12:
				panelLimt_StopLoss.Visible = true;
				panel_SpecTime.Visible = true;
				panel_Expiration.Visible = false;
				pnlExpireTime.Visible = false;
				lblDispSpecRate.Text = m_OrderParas.specifiedRate;
				if (!string.IsNullOrEmpty(m_OrderParas.specifyingTime))
				{
					now = DateTexts.ParseExact(m_OrderParas.specifyingTime, js.bta(209121));
					lblDispDate.Text = string.Format(Common.DATE_FORMAT, now.Year, now.Month, now.Day);
					lblDispHourMinute.Text = string.Format(Common.HOUR_MINUTE_FORMAT, now.Hour, now.Minute);
				}
				break;
			}
		}

		/// <summary>
		/// Defers Init until the control is loaded, after InitializeComponent has built every
		/// label.
		/// </summary>
		private void CtrlConfirmChangeOrderCommon_Load(object sender, EventArgs e)
		{
			Init();
		}

		/// <summary>
		/// Reads ThemeStore on each assignment, so it picks up the current theme whenever it is
		/// called; titles and values get TextColor and BaseFont, and panels get BackColor.
		/// </summary>
		public void SetThemes()
		{
			BackColor = ThemeStore.GetInstance().BackColor;
			lblExeConditionTitle.ForeColor = ThemeStore.GetInstance().TextColor;
			lblSellBuyTitle.ForeColor = ThemeStore.GetInstance().TextColor;
			flPanelContainer.BackColor = ThemeStore.GetInstance().BackColor;
			panelCommon.BackColor = ThemeStore.GetInstance().BackColor;
			panelLimt_StopLoss.BackColor = ThemeStore.GetInstance().BackColor;
			lblDispSpecRate.ForeColor = ThemeStore.GetInstance().TextColor;
			lblSpecRateTitle.ForeColor = ThemeStore.GetInstance().TextColor;
			panel_SpecTime.BackColor = ThemeStore.GetInstance().BackColor;
			lblSpecTimeTitle.ForeColor = ThemeStore.GetInstance().TextColor;
			panel_Expiration.BackColor = ThemeStore.GetInstance().BackColor;
			lblExpirationTitle.ForeColor = ThemeStore.GetInstance().TextColor;
			panelContainer.BackColor = ThemeStore.GetInstance().BackColor;
			lblDispExeCondition.ForeColor = ThemeStore.GetInstance().TextColor;
			lblDispHourMinute.ForeColor = ThemeStore.GetInstance().TextColor;
			lblDispDate.ForeColor = ThemeStore.GetInstance().TextColor;
			lblDispExpiration.ForeColor = ThemeStore.GetInstance().TextColor;
			lblExpireTime.ForeColor = ThemeStore.GetInstance().TextColor;
			lblTriggerPriceTitle.ForeColor = ThemeStore.GetInstance().TextColor;
			lblTriggerPriceValue.ForeColor = ThemeStore.GetInstance().TextColor;
			lblRepeatTimeTitle.ForeColor = ThemeStore.GetInstance().TextColor;
			lblRepeatStartTitle.ForeColor = ThemeStore.GetInstance().TextColor;
			lblRepeatEndTitle.ForeColor = ThemeStore.GetInstance().TextColor;
			lblRepeatTime.ForeColor = ThemeStore.GetInstance().TextColor;
			lblRepeatStart.ForeColor = ThemeStore.GetInstance().TextColor;
			lblRepeatEnd.ForeColor = ThemeStore.GetInstance().TextColor;
			lblExeConditionTitle.Font = ThemeStore.GetInstance().BaseFont;
			lblSellBuyTitle.Font = ThemeStore.GetInstance().BaseFont;
			lblDispSpecRate.Font = ThemeStore.GetInstance().BaseFont;
			lblSpecRateTitle.Font = ThemeStore.GetInstance().BaseFont;
			lblSpecTimeTitle.Font = ThemeStore.GetInstance().BaseFont;
			lblExpirationTitle.Font = ThemeStore.GetInstance().BaseFont;
			lblDispExeCondition.Font = ThemeStore.GetInstance().BaseFont;
			lblDispHourMinute.Font = ThemeStore.GetInstance().BaseFont;
			lblDispDate.Font = ThemeStore.GetInstance().BaseFont;
			lblDispExpiration.Font = ThemeStore.GetInstance().BaseFont;
			lblExpireTime.Font = ThemeStore.GetInstance().BaseFont;
			lblTriggerPriceTitle.Font = ThemeStore.GetInstance().BaseFont;
			lblTriggerPriceValue.Font = ThemeStore.GetInstance().BaseFont;
			lblRepeatTimeTitle.Font = ThemeStore.GetInstance().BaseFont;
			lblRepeatStartTitle.Font = ThemeStore.GetInstance().BaseFont;
			lblRepeatEndTitle.Font = ThemeStore.GetInstance().BaseFont;
			lblRepeatTime.Font = ThemeStore.GetInstance().BaseFont;
			lblRepeatStart.Font = ThemeStore.GetInstance().BaseFont;
			lblRepeatEnd.Font = ThemeStore.GetInstance().BaseFont;
		}

		/// <summary>
		/// Depends on m_OrderParas for the rate title, side picture and condition caption, so it
		/// must run after a constructor has set it.
		/// </summary>
		public override void ApplyLanguage(System.Globalization.CultureInfo info)
		{
			base.ApplyLanguage(info);
			ResourceManager resourceManager = new ResourceManager(typeof(Order));
			lblSellBuyTitle.Text = resourceManager.GetString(js.bta(210891), info);
			lblExeConditionTitle.Text = resourceManager.GetString(js.bta(210849), info);
			// Same test as the rate branch in ShowHideControlsByExeCondition, so the title and the
			// value (trail or specifiedRate) stay paired.
			if (m_OrderParas.executionCondition == 9 || m_OrderParas.executionCondition == 16)
			{
				lblSpecRateTitle.Text = resourceManager.GetString(js.bta(210862), info);
			}
			else
			{
				lblSpecRateTitle.Text = resourceManager.GetString(js.bta(210836), info);
			}
			lblSpecTimeTitle.Text = resourceManager.GetString(js.bta(210823), info);
			lblExpirationTitle.Text = resourceManager.GetString(js.bta(210514), info);
			lblTriggerPriceTitle.Text = resourceManager.GetString(js.bta(210525), info);
			// sellBuyType 2 gets the sell image; any other value gets the buy image.
			sellBuyPicture.Image = ((m_OrderParas.sellBuyType == 2) ? ColorSetting.getSellImageDefault() : ColorSetting.getBuyImageDefault());
			string empty = string.Empty;
			// An executionCondition missing from dicOrderType leaves the condition label empty.
			if (Common.dicOrderType.ContainsKey(m_OrderParas.executionCondition))
			{
				// Condition 17 takes its caption from the language resources, picked by side,
				// rather than from dicOrderType.
				if (m_OrderParas.executionCondition != 17)
				{
					empty = Common.dicOrderType[m_OrderParas.executionCondition];
				}
				else if (m_OrderParas.sellBuyType == 2)
				{
					empty = resourceManager.GetString(js.bta(210481), info);
				}
				else
				{
					empty = resourceManager.GetString(js.bta(210467), info);
				}
			}
			lblDispExeCondition.Text = empty;
			lblRepeatTimeTitle.Text = resourceManager.GetString(js.bta(210823), info);
			lblRepeatStartTitle.Text = resourceManager.GetString(js.bta(207866), info);
			lblRepeatEndTitle.Text = resourceManager.GetString(js.bta(207835), info);
		}

		private void panel_Expiration_Paint(object sender, PaintEventArgs e)
		{
		}
	}
}
