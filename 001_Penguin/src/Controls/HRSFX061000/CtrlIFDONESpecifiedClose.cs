/*
 * Edits the stored order entry whose orderMethod is 10 in the parent form's ChangeOrderParas,
 * showing its execution condition and expiration as radio buttons and either a rate editor
 * (conditions 2, 3 and 17) or a trail-width box (condition 9). The Load handler fills the two
 * radio arrays and runs Init once. Init reads the decimal places, dealing price and server date
 * from the parent, then SetDataForControls pushes the stored values into the inputs. The parent
 * later calls ValidateInputtedInfor and SaveChangeData, which copies the inputs back and reports
 * whether anything differed. A panel mouse handler and a one-second timer show tooltips for
 * disabled child controls and hide them after three ticks.
 */
namespace Penguin.Controls.HRSFX061000
{
	using Penguin;
	using Penguin.AppCode;
	using Penguin.AppCode.Data;
	using Penguin.Controls;
	using Penguin.Controls.Components;
	using Penguin.Controls.CustomControl;
	using Penguin.Controls.HRSFX060000;
	using Penguin.Data;
	using Penguin.Forms;
	using Penguin.Languages;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.Resources;
	using System.Runtime.CompilerServices;
	using System.Security.Cryptography;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using System.Linq;
	
	/// <summary>
	/// Holds the editing state for one stored entry between Load and SaveChangeData. The
	/// constructor registers it as dtpExpiration's delegate through IPDateTimePickerDelegate.
	/// </summary>
	public class CtrlIFDONESpecifiedClose : ControlBase, Penguin.Controls.Components.IPDateTimePickerDelegate
	{
		
		/// <summary>
		/// Expiration codes in radio order. expirationInputs[i] gets usedExpirations[i] as its Tag
		/// and label, so expire1RadButton carries 3, expire2 carries 1, expire3 carries 8 and
		/// expire4 carries 6.
		/// </summary>
		private readonly int[] usedExpirations;
		
		/// <summary>
		/// Condition codes in radio order. Once Load fills conditionInputs, Limit is tagged 2,
		/// StopLoss 3, Trail 9 and BidAskStop 17, which matches the texts ApplyLanguage takes from
		/// Common.dicOrderType.
		/// </summary>
		private readonly int[] usedExeConditions;
		
		/// <summary>
		/// Inner edit box of nudTrailWidth, taken as child index 1 in the constructor. Its
		/// TextChanged handler filters typed trail widths.
		/// </summary>
		private global::System.Windows.Forms.TextBox txtTempTrailWidth;
		
		/// <summary>
		/// Last trail-width text that passed the regex. A rejected edit is restored to this value.
		/// </summary>
		private string strTempTrailWidth;
		
		/// <summary>
		/// Regex pattern built by SetDecimalPlacesForCombobox from the currency pair's decimal
		/// places.
		/// </summary>
		private string strExpTrailWidth;
		
		/// <summary>
		/// Caret position captured on KeyDown, so a rejected edit can put the caret back where it
		/// was.
		/// </summary>
		private int startIndex;
		
		/// <summary>
		/// The stored entry being edited, found in SetDataForControls. ValidateInputtedInfor reads
		/// its executionCondition, not the checked radio.
		/// </summary>
		private OrderParas m_DoneParas;
		
		/// <summary>
		/// Dealing price from the parent's position panel. UpdateCalculate uses it unless the
		/// parent calculates by the current rate.
		/// </summary>
		private decimal m_dealingPrice;
		
		private int m_decimalPlaces;

        /// <summary>
        /// Maps the parent's SellBuyType of 2 to 1 and any other value to 2.
        /// CaculateExpectedProfitLoss treats 1 as the buy side.
        /// </summary>
        public int DoneSellBuyType
        {
            get
            {
                if (_parentForm.SellBuyType != 2)
                {
                    return 2;
                }
                else
                {
                    return 1;
                }
            }
        }

        /// <summary>
        /// Parses the rate editor's specified rate. An empty or unparsable text yields 0, which
        /// ValidateInputtedInfor rejects for conditions 2, 3 and 17.
        /// </summary>
        public decimal RateValue
        {
            get
            {
                decimal rate = 0;
                decimal.TryParse(ctrlRatePLAndRateDiff.GetInfo().SpecRate, out rate);
                return rate;
            }
        }

		
		/// <summary>
		/// Control whose tooltip is currently shown, so the hide paths know what to hide. Null
		/// means nothing is showing, which lets panelCommon_MouseMove show a new one.
		/// </summary>
		private global::System.Windows.Forms.Control _currentToolTipControl;
		
		/// <summary>
		/// Last value passed to Tooltip. It decides whether ActiveToolTipOnControls re-arms the
		/// tooltip or switches it off.
		/// </summary>
		private bool _enableToolTip;
		
		private string symbolText;
		
		/// <summary>
		/// Set while the auto-hide timer runs for a disabled-control tooltip.
		/// </summary>
		public bool _isTimer;
		
		/// <summary>
		/// Ticks counted since the tooltip appeared. timer1_Tick hides the tooltip when this
		/// reaches 3.
		/// </summary>
		public int _second;
		
		public decimal TrailWidthValue
		{
			get
			{
				return this.nudTrailWidth.Value;
			}
		}
		
		/// <summary>
		/// Returns the Tag of the first checked condition radio. With no radio checked it returns
		/// -1, and with a Tag that does not parse it returns 0, because TryParse zeroes its out
		/// value. InitDataForCbbExeCondition gives all four slots a non-null Tag.
		/// </summary>
		public int ExeCondition
		{
			get
			{
				int value = -1;
				for (int i = 0; (i < conditionInputs.Length); i = (i + 1))
				{
					if (conditionInputs[i].Checked)
					{
						int.TryParse(conditionInputs[i].Tag.ToString(), out value);
						break;
					}
				}
				
				return value;
			}
			// value.Equals(Tag) compares the int with the boxed int Tag, so only an int Tag of
			// equal value matches. An unknown code falls back to checking the first radio, Limit,
			// tagged 2.
			set
			{
				for (int i = 0; (i < conditionInputs.Length); i = (i + 1))
				{
					if (value.Equals(conditionInputs[i].Tag))
					{
						conditionInputs[i].Checked = true;
						return;
					}
				}
				if ((this.conditionInputs.Length != 0))
				{
					conditionInputs[0].Checked = true;
				}
			}
		}
		
		/// <summary>
		/// Same lookup as ExeCondition over the expiration radios: -1 when none is checked.
		/// </summary>
		public int Expiration
		{
			get
			{
				int value = -1;
				for (int i = 0; (i < expirationInputs.Length); i = (i + 1))
				{
					if (expirationInputs[i].Checked)
					{
						int.TryParse(expirationInputs[i].Tag.ToString(), out value);
						break;
					}
				}
				
				return value;
			}
			// Unlike ExeCondition, an unmatched value checks nothing, so the previous radio stays
			// checked. The fallback value of 0 in InitDataForCbbExpiration is not in
			// usedExpirations, so it takes this path.
			set
			{
				for (int i = 0; (i < expirationInputs.Length); i = (i + 1))
				{
					if (value.Equals(expirationInputs[i].Tag))
					{
						expirationInputs[i].Checked = true;
						return;
					}
				}
			}
		}
		
		/// <summary>
		/// Set when the stored condition is 17. Init then shows the BidAskStop radio even when the
		/// operation setting would hide it.
		/// </summary>
		private bool isShowBidAskStop;
		
		/// <summary>
		/// Lets the Load handler fill the radio arrays and run Init only once.
		/// </summary>
		private bool m_IsLoadComplete;
		
		/// <summary>
		/// Filled in the Load handler rather than the constructor. ExeCondition and Expiration must
		/// not be read before Load.
		/// </summary>
		private global::System.Windows.Forms.RadioButton[] conditionInputs;
		
		private global::System.Windows.Forms.RadioButton[] expirationInputs;
		
		/// <summary>
		/// Last expiration date, taken from the stored entry or from the picker. The expiration
		/// radio handlers restore the picker from it, or clear the picker when it has no value.
		/// </summary>
		private global::System.Nullable<global::System.DateTime> ExpireDate;

		private Penguin.Forms.HRSFX061000 _parentForm;
		
		private global::System.ComponentModel.IContainer components;
		
		
		private global::System.Windows.Forms.FlowLayoutPanel flPanelContainer;
		
		private global::System.Windows.Forms.ToolTip toolTipIfDone;
		
		private global::System.Windows.Forms.Timer timer1;
		
		private global::System.Windows.Forms.Label labelTitle;
		
		private global::System.Windows.Forms.Label lblExeConditionTitle;
		
		private global::System.Windows.Forms.FlowLayoutPanel conditionFlowPanel;
		
		private PCRadioButton conditionLimitRadButton;
		
		private PCRadioButton conditionStopLossRadButton;
		
		private PCRadioButton conditionTrailRadButton;
		
		private PCRadioButton conditionBidAskStopRadButton;
		
		private global::Penguin.Controls.Components.PCButton btnTrailValue_1;
		
		private global::Penguin.Controls.Components.PCButton btnTrailValue_3;
		
		private global::Penguin.Controls.Components.PCNumericUpDown nudTrailWidth;
		
		private global::System.Windows.Forms.Label lblTrailWidthTitle;
		
		private global::Penguin.Controls.Components.PCButton btnTrailValue_2;
		
		private global::System.Windows.Forms.Label lblExpirationTitle;
		
		private global::System.Windows.Forms.FlowLayoutPanel expirationFlowPanel;
		
		private global::System.Windows.Forms.TextBox txtExpireMinute;
		
		private global::Penguin.Controls.Components.PDateTimePicker dtpExpiration;
		
		private global::System.Windows.Forms.TextBox txtExpireHour;
		
		private global::System.Windows.Forms.Label lblExpireMinute;
		
		private global::System.Windows.Forms.Label lblExpireHour;
		
		private PCRadioButton expire1RadButton;
		
		private PCRadioButton expire2RadButton;
		
		private PCRadioButton expire3RadButton;
		
		private PCRadioButton expire4RadButton;
		
		private Penguin.Controls.SYLENEX060000.RatePLAndRateDiff ctrlRatePLAndRateDiff;
		
		private CustomPanel panelCommon;
		
		private CustomPanel panelLimit_Stop;
		
		private CustomPanel panelTrailWidth;
		
		private CustomPanel panel_Expiration;
		
		private CustomPanel paneldtpExpiration;
		
		private CustomPanel pnlExpireTime;
		
		private Penguin.Controls.Components.PCCircleButton btnTrailValue_Extend;
		
		private global::System.Windows.Forms.ContextMenuStrip ctmnsTrailList;
		
		/// <summary>
		/// Cleared when the timer hides a tooltip and set again when the pointer leaves the child
		/// or the panel. A disabled control's tooltip therefore appears once per visit.
		/// </summary>
		public bool _isShowed;
		
		/// <summary>
		/// True after btnTrailValue_Extend opened the trail menu. ctmnsTrailList_Closed reads it to
		/// reset m_IsAutoClose.
		/// </summary>
		private bool m_IsMenuShowed;
		
		private bool m_IsAutoClose;
		
		/// <summary>
		/// Only stores state and builds controls. The radio arrays get four empty slots that the
		/// Load handler fills, and data loading waits for Init.
		/// </summary>
		public CtrlIFDONESpecifiedClose(Penguin.Forms.HRSFX061000 parentForm)
		{
			this.usedExpirations = new int[] {
					3,
					1,
					8,
					6};
			this.usedExeConditions = new int[] {
					2,
					3,
					9,
					17};
			this.conditionInputs = new System.Windows.Forms.RadioButton[4];
			this.expirationInputs = new System.Windows.Forms.RadioButton[4];
			this._parentForm = parentForm;
			this.InitializeComponent();
			// Needs InitializeComponent to have run first. The cast assumes the numeric box's edit
			// field is its second child.
			this.txtTempTrailWidth = ((global::System.Windows.Forms.TextBox)(this.nudTrailWidth.Controls[1]));
			this.dtpExpiration.Delegate = this;
			this.btnTrailValue_Extend.Image = global::Penguin.Properties.Resources.lot_tri;
			this.btnTrailValue_Extend.ImageDisabled = global::Penguin.Properties.Resources.lot_tri;
		}
		
		/// <summary>
		/// Loads in a fixed order: picker date range, pair settings from the parent,
		/// SetDecimalPlacesForCombobox, then SetDataForControls. The trail box therefore already
		/// has its range and precision when the stored trail value is assigned. A date parse
		/// failure logs, shows an error and stops before any data is loaded. A missing
		/// currencyPairBox or postionPanelCtrl also stops early.
		/// </summary>
		private void Init()
		{
			string serverDatetime = Login.LoginInstance().ServerDatetime;
			try
			{
				if (!string.IsNullOrEmpty(serverDatetime))
				{
					// Expiration dates run from the server's current date to 100 days later: a
					// server day D allows D through D+100.
					this.dtpExpiration.MinDate = DateTexts.ParseDateTime(serverDatetime).Date;
					this.dtpExpiration.MaxDate = DateTexts.ParseDateTime(serverDatetime).Date.AddDays(100);
				}
			}
			catch (Exception ex)
			{
				CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
				CommonUtility.ShowErrorCodeMessage(null, this.Name, "cannot convert current datetime from servert", this._parentForm);

				return;
			}
			if (((this._parentForm.currencyPairBox == null) 
						|| (this._parentForm.postionPanelCtrl == null)))
			{
				return;
			}
			this.m_decimalPlaces = this._parentForm.currencyPairBox.GetDecimalPlaces();
			this.m_dealingPrice = this._parentForm.postionPanelCtrl.DealingPrice;
			this.symbolText = this._parentForm.currencyPairBox.GetMarketCondtion().SymbolText;
			this.SetDecimalPlacesForCombobox();
			// Wired here rather than in the designer, so the filter only runs once
			// strExpTrailWidth has been built.
			this.txtTempTrailWidth.TextChanged += new System.EventHandler(this.txtTempTrailWidth_TextChanged);
			this.SetDataForControls();
			// The picker's tooltip text comes from the OrderToolTip resources in the parent's
			// culture.
			ResourceManager resource = new ResourceManager(typeof(OrderToolTip));
			CultureInfo culture = this._parentForm.Culture;
			this.toolTipIfDone.SetToolTip(this.dtpExpiration, resource.GetString("ttpDoneExpiration", culture));

			this.dtpExpiration.MouseEnter += new System.EventHandler(this.dtpExpiration_MouseEnter);
			
			this._isTimer = false;
			
			this._second = 0;
			
			this._isShowed = true;
			
			// One-second ticks. timer1_Tick hides the disabled-control tooltip on the third tick.
			this.timer1.Interval = 1000;
			this.m_IsLoadComplete = true;
			this.SetThemes();
			// Seeds the rate editor with the stored rate, the parent's bid or ask rate for the
			// stored side and condition, the decimal places, whether a rate was stored, the
			// dealing price, the lot count, the pair code and the condition. decimal.Parse throws
			// if the parent returns a non-numeric rate.
			this.ctrlRatePLAndRateDiff.Initialization(m_DoneParas.specifiedRate, decimal.Parse(_parentForm.GetBidAskRate(m_DoneParas.sellBuyType, m_DoneParas.executionCondition)),
                this._parentForm.currencyPairBox.GetDecimalPlaces(), !string.IsNullOrEmpty(m_DoneParas.specifiedRate),
                _parentForm.postionPanelCtrl.DealingPrice, _parentForm.LotNumberValue, m_DoneParas.currencyPairCode, m_DoneParas.executionCondition);
							
			this.UpdateCalculate();
			// Breaks the flow after the Trail radio, so BidAskStop wraps to a second row.
			this.conditionFlowPanel.SetFlowBreak(this.conditionTrailRadButton, true);
			// BidAskStop shows when the stored condition is 17 or OperationSetting.BidAskStop is
			// 1.
			if ((this.isShowBidAskStop || (Penguin.AppCode.Data.Setting.OperationSetting.Instance().BidAskStop == 1)))
			{
				this.conditionBidAskStopRadButton.Visible = true;
			}
			else
			{
				this.conditionBidAskStopRadButton.Visible = false;
			}
		}
		
		/// <summary>
		/// When tooltips are enabled, turning Active off and back on re-arms the tooltip so it can
		/// show for the control just entered. Otherwise it stays off.
		/// </summary>
		private void ActiveToolTipOnControls()
		{
			if (this._enableToolTip)
			{
				this.toolTipIfDone.Active = false;
				this.toolTipIfDone.Active = true;
				
			}
			else
			{
				this.toolTipIfDone.Active = false;
			}
		}
		
		private void dtpExpiration_MouseEnter(object sender, EventArgs e)
		{
			this.ActiveToolTipOnControls();
		}
		
		private void cbbExpiration_MouseEnter(object sender, EventArgs e)
		{
			this.ActiveToolTipOnControls();
		}
		
		private void cbbExeCondition_MouseEnter(object sender, EventArgs e)
		{
			this.ActiveToolTipOnControls();
		}
		
		/// <summary>
		/// Clears text that Common.IsNumber rejects and replaces any hour above 23 with "00": "25"
		/// becomes "00", while "23" stays. Assigning Text raises this handler again with the
		/// corrected value.
		/// </summary>
		private void txtHour_TextChanged(object sender, EventArgs e)
		{
			if ((!Common.IsNumber(((TextBox)(sender)).Text) == true))
			{
				((TextBox)(sender)).Text = "";
			}
			else
			{
				if ((!string.IsNullOrEmpty(((TextBox)(sender)).Text) && int.Parse(((TextBox)(sender)).Text) > 23))
				{
					((TextBox)(sender)).Text = "00";
				}
			}
		}
		
		/// <summary>
		/// Blocks typed characters other than digits and control keys such as Backspace. Pasted
		/// text still goes through the TextChanged check.
		/// </summary>
		private void txtHour_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)))
			{
				e.Handled = true;
			}
		}
		
		/// <summary>
		/// Same rule as the hour box with a limit of 59: "60" becomes "00".
		/// </summary>
		private void txtMinute_TextChanged(object sender, EventArgs e)
		{
			if ((Common.IsNumber(((TextBox)(sender)).Text) == false))
			{
				((TextBox)(sender)).Text = "";
			}
			else
			{
				if ((!string.IsNullOrEmpty(((TextBox)(sender)).Text) && int.Parse(((TextBox)(sender)).Text) > 59))
				{
					((TextBox)(sender)).Text = "00";
				}
			}
		}
		
		private void txtMinute_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)))
			{
				e.Handled = true;
			}
		}
		
		/// <summary>
		/// Derives the trail-width rules from the pair's decimal places. With 3 decimal places the
		/// integer part may have up to 7 - 3 = 4 digits and the fraction 1 to 3, giving
		/// ^-?((\d{0,4}){0,1}((\.\d{1,3})?)){0,1}$. Maximum becomes 9999999999 / 1000 = 9999999.999
		/// and Increment becomes 0.001.
		/// </summary>
		public void SetDecimalPlacesForCombobox()
		{
			int precision = (7 - this.m_decimalPlaces);
			this.strExpTrailWidth = "^-?((\\d{0,c}){0,1}((\\.\\d{1,d})?)){0,1}$".Replace("{0,c}", "{0," + precision.ToString() + "}").Replace("{1,d}", "{1," + this.m_decimalPlaces.ToString() + "}");
			
			decimal decimalPlaceMul = (decimal)Math.Pow(10, this.m_decimalPlaces);
			this.nudTrailWidth.Maximum = ((decimal)(9999999999) / decimalPlaceMul);
			this.nudTrailWidth.Minimum = decimal.Zero;
			this.nudTrailWidth.Increment = (decimal.One / decimalPlaceMul);
			this.nudTrailWidth.DecimalPlaces = this.m_decimalPlaces;
			this.nudTrailWidth.DecimalPlaceFormat = this.m_decimalPlaces;
		}
		
		/// <summary>
		/// Returns without touching the inputs when the parent has no order list or no entry with
		/// orderMethod 10, which leaves m_DoneParas unset. Otherwise the condition radios are set
		/// before ShowHideCotrolByExeCondition, which reads ExeCondition to pick the panel.
		/// </summary>
		private void SetDataForControls()
		{
			if (((this._parentForm.ChangeOrderParas == null) 
						|| (this._parentForm.ChangeOrderParas.ListOrderParas == null 
							|| this._parentForm.ChangeOrderParas.ListOrderParas.Count == 0)))
			{
				return;
			}
			int doneIndex = this._parentForm.ChangeOrderParas.ListOrderParas.FindIndex(delegate (OrderParas orderParas)
			{
				return orderParas.orderMethod == 10;
			});
			if ((doneIndex == -1))
			{
				return;
			}
			this.m_DoneParas = this._parentForm.ChangeOrderParas.ListOrderParas[doneIndex];
			this.InitDataForCbbExeCondition();
			this.ShowHideCotrolByExeCondition();
			this.InitDataForCbbExpiration();
			if (this.Expiration != -1)
			{
				// For expireGTD the stored text is parsed as yyyy/MM/dd. It is also kept in
				// ExpireDate so switching radios can restore it.
				if (this.Expiration == Common.expireGTD)
				{
					DateTime expirationDate = DateTime.Now;
					expirationDate = DateTexts.ParseExact(m_DoneParas.expirationText, "yyyy/MM/dd");
					this.dtpExpiration.SelectedDayValue = expirationDate;
					this.ExpireDate = new DateTime?(expirationDate.Date);
				}
				else
				{
					if (this.Expiration == Common.expireGTT)
					{
						DateTime expirationDate = DateTime.Now;
						if (!string.IsNullOrEmpty(m_DoneParas.expirationText))
						{
							// The stored text for expireGTT is the date, a space, then hour:minute.
							// For example, "09:30" fills the hour box with "09" and the minute box
							// with "30".
							expirationDate = DateTexts.ParseExact(m_DoneParas.expirationText.Split(' ')[0], "yyyy/MM/dd");
							string time = m_DoneParas.expirationText.Split(' ')[1];
							this.txtExpireHour.Text = time.Split(':')[0];
							this.txtExpireMinute.Text = time.Split(':')[1];
							this.dtpExpiration.SelectedDayValue = expirationDate.Date;
							this.ExpireDate = new DateTime?(expirationDate.Date);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Hides all four radios, then labels, tags and shows one radio per entry of
		/// usedExeConditions. The loop indexes conditionInputs by that list, so both must stay four
		/// long. Any exception, such as a code missing from Common.dicOrderType, is swallowed and
		/// leaves the remaining radios as they were.
		/// </summary>
		private void InitDataForCbbExeCondition()
		{
			try
			{
				for (int i = 0; (i < conditionInputs.Length); i++)
				{
					conditionInputs[i].Visible = false;
				}
				
				for (int i = 0; (i < usedExeConditions.Length); i++)
				{
					conditionInputs[i].Text = Common.dicOrderType[usedExeConditions[i]];
					conditionInputs[i].Tag = usedExeConditions[i];
					conditionInputs[i].Visible = true;
				}
				
				// Goes through the ExeCondition setter, which falls back to the first radio for a
				// code no radio carries.
				this.ExeCondition = m_DoneParas.executionCondition;
				if (m_DoneParas.executionCondition == 17)
				{
					this.isShowBidAskStop = true;
				}
			}
			catch (Exception)
			{
			}
		}
		
		/// <summary>
		/// Labels and tags the expiration radios in usedExpirations order, then checks the stored
		/// expirationType if Common.dicExpiration knows it. Exceptions are swallowed here too.
		/// </summary>
		private void InitDataForCbbExpiration()
		{
			try
			{
				for (int i = 0; (i < usedExpirations.Length); i++)
				{
					this.expirationInputs[i].Tag = this.usedExpirations[i];
					this.expirationInputs[i].Text = Common.dicExpiration[this.usedExpirations[i]];
				}
				
				if (Common.dicExpiration.ContainsKey(m_DoneParas.expirationType))
				{
					this.Expiration = m_DoneParas.expirationType;
				}
				else
				{
					this.Expiration = 0;
				}
			}
			catch (Exception)
			{
				
			}
		}
		
		/// <summary>
		/// Conditions 2, 3 and 17 show the rate editor and push the stored specified rate into it.
		/// Condition 9 shows the trail box with the stored trail, and unparsable text gives 0. Any
		/// other value, including -1 for no selection, leaves both panels as they are.
		/// </summary>
		private void ShowHideCotrolByExeCondition()
		{
			switch (this.ExeCondition)
			{
				case 2:
				case 3:
				case 17:
					this.panelLimit_Stop.Visible = true; 
					this.panelTrailWidth.Visible = false;
					this.ctrlRatePLAndRateDiff.UpdateRate(m_DoneParas.specifiedRate);
					break;
                case 9:
					this.panelLimit_Stop.Visible = false;
                    this.panelTrailWidth.Visible = true;
					decimal trail = 0;
					decimal.TryParse(this.m_DoneParas.trail, out trail);
					this.nudTrailWidth.Value = trail;
					break;
				default:
					break;
			}
		}
		
		/// <summary>
		/// expireGTD shows the date with the time boxes disabled and greyed. expireGTT shows the date
		/// with editable time. Every other combination hides the picker row.
		/// </summary>
		private void ShowHideControlByExpiration()
		{
			// -1 means no expiration radio is checked, so the panel state is left alone.
			if ((this.Expiration == -1))
			{
				return;
			}
			if ((this.Expiration == Common.expireGTD))
			{
				if (((ExeCondition == 2) 
							|| ((ExeCondition == 3) 
							|| ((ExeCondition == 17) || (ExeCondition == 9)))))
				{
					this.paneldtpExpiration.Visible = true;
					this.pnlExpireTime.Enabled = false;
					this.txtExpireHour.BackColor = this.txtExpireMinute.BackColor = Color.FromArgb(205, 205, 205);
					this.dtpExpiration.setEnableWeekend(false);
					return;
				}
			}
			if ((this.Expiration == Common.expireGTT))
			{
				if (((ExeCondition == 2) 
							|| ((ExeCondition == 3) 
							|| ((ExeCondition == 17) || (ExeCondition == 9)))))
				{
					this.paneldtpExpiration.Visible = true;
					this.pnlExpireTime.Enabled = true;
					this.txtExpireHour.BackColor = this.txtExpireMinute.BackColor = Color.White;
					this.dtpExpiration.setEnableWeekend(true);
					return;
				}
			}
			// Reached for any other expiration, or for expireGTD or expireGTT combined with a
			// condition outside 2, 3, 9 and 17.
			this.paneldtpExpiration.Visible = false;
			this.pnlExpireTime.Enabled = false;
			this.txtExpireHour.BackColor = this.txtExpireMinute.BackColor = Color.FromArgb(205, 205, 205);
		}
		
		public void UpdateClosingLot(decimal _lotNumber)
		{
			this.ctrlRatePLAndRateDiff.UpdateClosingLot(_lotNumber);
		}
		
		/// <summary>
		/// Starts from the stored dealing price, but uses the parent's current BidAskRate when
		/// CalculateByCurrentRate is 0. The stored side and condition pick the loss rate. The rate
		/// editor then gets the parent's current side, the chosen price and the lot count. Both
		/// rate texts go through decimal.Parse, so an empty rate throws.
		/// </summary>
		public void UpdateCalculate()
		{
            decimal dealingPrice = m_dealingPrice;
            if (_parentForm.CalculateByCurrentRate == 0)
            {
                dealingPrice = decimal.Parse(_parentForm.BidAskRate);
            }
            decimal rateLoss = decimal.Parse(_parentForm.GetBidAskRate(m_DoneParas.sellBuyType, m_DoneParas.executionCondition));
            this.ctrlRatePLAndRateDiff.CalculateRateOrRateDiff(rateLoss,
                this._parentForm.SellBuyType, dealingPrice, this._parentForm.LotNumberValue);
		}
		
		/// <summary>
		/// Runs its checks in a fixed order, and the first failure shows a localised message and
		/// returns false. It checks a missing or non-positive rate for conditions 2, 3 and 17, then
		/// a missing or non-positive trail width for 9. For conditions 2, 3 and 17 it also checks
		/// for a missing picker date under expireGTD or expireGTT, and for empty time boxes under
		/// expireGTT.
		/// </summary>
		public bool ValidateInputtedInfor()
		{			
			ResourceManager resource = new ResourceManager(typeof(OrderMessages));
			CultureInfo culture = this._parentForm.Culture;
			string title = resource.GetString("error", culture);
			string msg = "";
			if (RateValue <= 0 || string.IsNullOrEmpty(ctrlRatePLAndRateDiff.GetInfo().SpecRate))
			{
				if (this.m_DoneParas.executionCondition == 3 || this.m_DoneParas.executionCondition == 17 || m_DoneParas.executionCondition == 2)
				{
					msg = string.Format(resource.GetString("msgCheckRatePLAndRateDiff", culture), Environment.NewLine);
					CommonUtility.ShowMessage(title, null, msg, _parentForm);

					return false;
				}
			}
			// An empty edit box fails this check whatever Value holds.
			if (TrailWidthValue <= 0 || string.IsNullOrEmpty(((TextBox)nudTrailWidth.Controls[1]).Text))
			{
				if (this.m_DoneParas.executionCondition == 9)
				{
					msg = resource.GetString("msgCheckTrailWidth", culture);
					CommonUtility.ShowMessage(title, null, msg, _parentForm);

					return false;
				}
			}
			if (this.Expiration == Common.expireGTD)
			{
				if (this.m_DoneParas.executionCondition == 3 || this.m_DoneParas.executionCondition == 17 || m_DoneParas.executionCondition == 2)
				{
					if ((dtpExpiration.SelectedDayText == null))
					{
						msg = resource.GetString("msgCheckExpirationDate", culture);
						CommonUtility.ShowMessage(title, null, msg, _parentForm);

						return false;
					}
				}
			}
			if ((this.Expiration == Common.expireGTT))
			{
				if (this.m_DoneParas.executionCondition == 3 || this.m_DoneParas.executionCondition == 17 || m_DoneParas.executionCondition == 2)
				{
					if ((dtpExpiration.SelectedDayText == null))
					{
						msg = resource.GetString("msgCheckExpirationDate", culture);
						CommonUtility.ShowMessage(title, null, msg, _parentForm);

						return false;
					}
					// expireGTT also needs both time boxes filled. Their ranges are enforced only by
					// the hour and minute handlers.
					if (((string.IsNullOrEmpty(this.txtExpireHour.Text) 
								|| string.IsNullOrEmpty(this.txtExpireMinute.Text))))
					{
						msg = resource.GetString("msgCheckClosingTime", culture);
						CommonUtility.ShowMessage(title, null, msg, _parentForm);

						return false;
					}
				}
			}
			return true;
		}
		
		/// <summary>
		/// Works on the orderMethod-10 entry of the list passed in, not on m_DoneParas, and returns
		/// false when there is none. The rate or trail for the entry's condition is always copied
		/// into doneParas. isChanged only records whether the compared value differed.
		/// </summary>
		public bool SaveChangeData(ChangeOrderParas changeOrderParas)
		{
			bool isChanged = false;
			string rateFormat = "0";
			rateFormat = this._parentForm.FormatDecimalPlaces;
			int doneIndex = changeOrderParas.ListOrderParas.FindIndex(delegate (OrderParas orderParas)
			{
				return orderParas.orderMethod == 10;
			});
			if ((doneIndex >= 0))
			{
				OrderParas doneParas = changeOrderParas.ListOrderParas[doneIndex];
				if ((doneParas.executionCondition == 2) 
						|| (doneParas.executionCondition == 3) 
						|| (doneParas.executionCondition == 17))
				{
					if ((doneParas.specifiedRate != this.ctrlRatePLAndRateDiff.GetInfo().SpecRate))
					{
						isChanged = true;
					}
					doneParas.specifiedRate = this.ctrlRatePLAndRateDiff.GetInfo().SpecRate;
				}
				else
				{
					if (doneParas.executionCondition == 9)
					{
						if ((doneParas.trail != TrailWidthValue.ToString()))
						{
							isChanged = true;
						}
						// The trail is written with the parent's FormatDecimalPlaces format
						// string.
						doneParas.trail = TrailWidthValue.ToString(rateFormat);
					}
				}
				// A changed expiration type always counts as a change and rebuilds the text.
				// expireGTD gets yyyy/MM/dd. expireGTT gets the date, a space, the hour box, a
				// colon and the minute box, so "09" and "30" end in " 09:30". Other types keep
				// their old text.
				if ((this.Expiration != -1))
				{
					if ((doneParas.expirationType != this.Expiration))
					{
						doneParas.expirationType = this.Expiration;
						isChanged = true;
						if ((doneParas.expirationType == Common.expireGTD))
						{
							doneParas.expirationText = this.dtpExpiration.SelectedDayValue.Date.ToString("yyyy/MM/dd", DateTexts.Culture);
						}
						else
						{
							if (doneParas.expirationType == Common.expireGTT)
							{
								doneParas.expirationText = this.dtpExpiration.SelectedDayValue.Date.ToString("yyyy/MM/dd", DateTexts.Culture) + " " + this.txtExpireHour.Text + ":" + this.txtExpireMinute.Text;
							}
						}
					}
					else
					{
						// The type is unchanged, so only a different picker date or time counts as
						// a change.
						if (doneParas.expirationType == Common.expireGTD)
						{
							if (doneParas.expirationText.Split('/')[0].Length == 2)
							{
								if ((doneParas.expirationText != this.dtpExpiration.SelectedDayValue.Date.ToString("yyyy/MM/dd", DateTexts.Culture)))
								{
									isChanged = true;
								}
							}
							else if (doneParas.expirationText.Split('/')[0].Length == 4)
							{
								if ((doneParas.expirationText != this.dtpExpiration.SelectedDayValue.Date.ToString("yyyy/MM/dd", DateTexts.Culture)))
								{
									isChanged = true;
								}
							}
							// For expireGTD the stored date is always rewritten in yyyy/MM/dd,
							// whatever its previous form.
							doneParas.expirationText = this.dtpExpiration.SelectedDayValue.Date.ToString("yyyy/MM/dd", DateTexts.Culture);
						}
						else
						{
							if (doneParas.expirationType == Common.expireGTT)
							{
								// The comparison is on exact text, so an hour box of "9" differs
								// from a stored "09".
								string strExpireDatetime = this.dtpExpiration.SelectedDayValue.Date.ToString("yyyy/MM/dd", DateTexts.Culture) + " " + this.txtExpireHour.Text + ":" + this.txtExpireMinute.Text;
								if (!doneParas.expirationText.Equals(strExpireDatetime))
								{
									isChanged = true;
									doneParas.expirationText = this.dtpExpiration.SelectedDayValue.Date.ToString("yyyy/MM/dd", DateTexts.Culture) + " " + this.txtExpireHour.Text + ":" + this.txtExpireMinute.Text;
								}
							}
						}
					}
				}
			}
			return isChanged;
		}
		
		/// <summary>
		/// Applies the background colour, text colour and label font from AppSettings. Init calls
		/// it once loading is complete.
		/// </summary>
		public void SetThemes()
		{
			this.BackColor = AppSettings.Instance().BackgroundColor;
			this.labelTitle.ForeColor = this.expire1RadButton.ForeColor = this.expire2RadButton.ForeColor = this.expire3RadButton.ForeColor = this.expire4RadButton.ForeColor = this.conditionLimitRadButton.ForeColor = this.conditionStopLossRadButton.ForeColor = this.conditionTrailRadButton.ForeColor = this.conditionBidAskStopRadButton.ForeColor = this.lblExeConditionTitle.ForeColor = AppSettings.Instance().DarkTextColor;
			this.lblTrailWidthTitle.ForeColor = AppSettings.Instance().DarkTextColor;
			this.lblExpirationTitle.ForeColor = AppSettings.Instance().DarkTextColor;
			this.lblExpireHour.ForeColor = AppSettings.Instance().DarkTextColor;
			this.lblExpireMinute.ForeColor = AppSettings.Instance().DarkTextColor;
			this.labelTitle.Font = this.conditionLimitRadButton.Font = this.conditionStopLossRadButton.Font = this.conditionTrailRadButton.Font = this.conditionBidAskStopRadButton.Font = this.lblExeConditionTitle.Font = AppSettings.Instance().LabelFont;
			this.lblTrailWidthTitle.Font = AppSettings.Instance().LabelFont;
			this.lblExpirationTitle.Font = AppSettings.Instance().LabelFont;
			this.lblExpireHour.Font = AppSettings.Instance().LabelFont;
			this.lblExpireMinute.Font = AppSettings.Instance().LabelFont;
			nudTrailWidth.Font = AppSettings.Instance().LabelFont;
			dtpExpiration.Font = AppSettings.Instance().LabelFont;
			labelTitle.Font = AppSettings.Instance().LabelFont;
		}
		
		/// <summary>
		/// Stores the flag for ActiveToolTipOnControls and switches the tooltip at once.
		/// </summary>
		public override void Tooltip(bool enable)
		{
			base.Tooltip(enable);
			this._enableToolTip = enable;
			this.toolTipIfDone.Active = enable;
		}
		
		/// <summary>
		/// Shows the picker's own tooltip text just below it for 5000 ms. The picker is recorded so
		/// HideToolTipOnDatePicker and the panel handlers can hide it.
		/// </summary>
		public void ShowToolTipOnDatePicker(PDateTimePicker datePicker)
		{
			Control control = datePicker;
			string content = this.toolTipIfDone.GetToolTip(control);
			int xPos = System.Windows.Forms.Cursor.Current.HotSpot.X;
			int yPos = (datePicker.Height + 2);
			this.toolTipIfDone.Show(content, control, xPos, yPos, 5000);
			this._currentToolTipControl = control;
		}
		
		public void HideToolTipOnDatePicker(PDateTimePicker datePicker)
		{
			if ((this._currentToolTipControl != null))
			{
				this.toolTipIfDone.Hide(this._currentToolTipControl);
			}
			this._currentToolTipControl = null;
		}
		
		/// <summary>
		/// Loads the titles from the Order resources in the given culture. The BidAskStop label
		/// depends on the parent's SellBuyType, where 2 selects lblBidAskStopBuy. It ends with
		/// InitInputSetting, which uses the parent's Culture rather than info.
		/// </summary>
		public override void ApplyLanguage(CultureInfo info)
		{
			base.ApplyLanguage(info);
            this.ctrlRatePLAndRateDiff.ApplyLanguage(info);
			ResourceManager resource = new ResourceManager(typeof(Order));
			this.labelTitle.Text = resource.GetString("lblTitleIfDone", info);
			this.lblExeConditionTitle.Text = resource.GetString("lblTitleExeCondition", info);
			this.lblTrailWidthTitle.Text = resource.GetString("lblIfDoneTrailWidth", info);
			this.lblExpirationTitle.Text = resource.GetString("lblIfDoneExpiration", info);
			this.lblExpireHour.Text = resource.GetString("lblIfDoneExpireHour", info);
			this.lblExpireMinute.Text = resource.GetString("lblIfDoneExpireMinute", info);
			this.conditionLimitRadButton.Text = Common.dicOrderType[2];
			this.conditionStopLossRadButton.Text = Common.dicOrderType[3];
			this.conditionTrailRadButton.Text = Common.dicOrderType[9];
			this.btnTrailValue_1.Text = resource.GetString("lblTrailMax", info);
			if ((this._parentForm.SellBuyType == 2))
			{
				this.conditionBidAskStopRadButton.Text = resource.GetString("lblBidAskStopBuy", info);
			}
			else
			{
				this.conditionBidAskStopRadButton.Text = resource.GetString("lblBidAskStopSell", info);
			}
			this.dtpExpiration.ApplyLanguage(info);
			InitInputSetting();
		}
		
		public override void ApplyTheme(int theme)
		{
			base.ApplyTheme(theme);
			this.dtpExpiration.ApplyTheme(theme);
		}
		
		/// <summary>
		/// Fills the radio arrays in display order. Their index positions pair them with
		/// usedExeConditions and usedExpirations. They must be filled before Init, whose
		/// SetDataForControls reads them. The rate editor's load events are added only after Init
		/// has initialised it.
		/// </summary>
		private void CtrlIFDONESpecifiedClose_Load(object sender, EventArgs e)
		{
			if ((this.m_IsLoadComplete == false))
			{
				int cnt = 0;
				conditionInputs[cnt++] = conditionLimitRadButton;
				conditionInputs[cnt++] = conditionStopLossRadButton;
				conditionInputs[cnt++] = conditionTrailRadButton;
				conditionInputs[cnt++] = conditionBidAskStopRadButton;
				
				cnt = 0;
				expirationInputs[cnt++] = expire1RadButton;
				expirationInputs[cnt++] = expire2RadButton;
				expirationInputs[cnt++] = expire3RadButton;
				expirationInputs[cnt++] = expire4RadButton;
				this.Init();
				this.ctrlRatePLAndRateDiff.AddEventOnLoaded();
			}
		}
		
		/// <summary>
		/// Same picker restore step as expirationInput_CheckedChanged.
		/// </summary>
		private void cbbExpiration_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ShowHideControlByExpiration();
			if ((!this.ExpireDate.HasValue))
			{
				this.dtpExpiration.SelectedDayText = null;
				this.dtpExpiration.ResetEmptyTime();
			}
			else
			{
				this.dtpExpiration.SelectedDayValue = this.ExpireDate.Value.Date;
			}
		}
		
		public void ShowHideProfitLoss(int use)
		{
			this.ctrlRatePLAndRateDiff.ShowExpectedProfit(use);
		}
		
		/// <summary>
		/// Captured before the key changes the text, so txtTempTrailWidth_TextChanged can restore
		/// the caret after rejecting the edit.
		/// </summary>
		private void nudTrailWidth_KeyDown(object sender, KeyEventArgs e)
		{
			this.startIndex = txtTempTrailWidth.SelectionStart;
		}
		
		/// <summary>
		/// Acts only while the numeric box has focus and the text differs from the last accepted
		/// value, so its own restore assignment is ignored. With 3 decimal places, "12.345" is
		/// accepted. Typing "12.3456" after it fails the regex and reverts to "12.345".
		/// </summary>
		private void txtTempTrailWidth_TextChanged(object sender, EventArgs e)
		{
			if ((this.txtTempTrailWidth.Text != this.strTempTrailWidth 
						&& this.nudTrailWidth.Focused))
			{
				string content = ((TextBox)(sender)).Text;
				Regex regexWidth = new Regex(this.strExpTrailWidth);
				if ((regexWidth.IsMatch(content) == false))
				{
					this.txtTempTrailWidth.Text = this.strTempTrailWidth;
					this.txtTempTrailWidth.SelectionStart = this.startIndex;
				}
				else
				{
					this.strTempTrailWidth = this.txtTempTrailWidth.Text;
					if ((this.txtTempTrailWidth.Text == string.Empty))
					{
						this.txtTempTrailWidth.Text = string.Empty;
					}
				}
			}
		}
		
		/// <summary>
		/// Keeps ExpireDate in step with the picker.
		/// </summary>
		private void dtpExpiration_ValueChanged(object sender, EventArgs e)
		{
			this.ExpireDate = new System.Nullable<global::System.DateTime>(this.dtpExpiration.SelectedDayValue);
		}
		
		/// <summary>
		/// Disabled child controls raise no mouse events of their own, so the panel tracks the
		/// pointer instead. It shows the child's tooltip when that child is disabled, nothing is
		/// showing and _isShowed allows it, then starts the hide timer. Moving off every child
		/// hides the tooltip, stops the timer and allows the next one.
		/// </summary>
		private void panelCommon_MouseMove(object sender, MouseEventArgs e)
		{
			if ((this.panelCommon.GetChildAtPoint(e.Location) != null))
			{
				Control control = null;
				control = this.panelCommon.GetChildAtPoint(e.Location);
				if ((control != null))
				{
					if ((!control.Enabled && (this._currentToolTipControl == null) 
								&& this._isShowed))
					{
						string toolTip = this.toolTipIfDone.GetToolTip(control);
						int xPos = System.Windows.Forms.Cursor.Current.HotSpot.X;
						int yPos = System.Windows.Forms.Cursor.Current.HotSpot.Y;
						this.toolTipIfDone.Show(toolTip, control, xPos, (yPos + 20));
						this._currentToolTipControl = control;
						this._isTimer = true;
						this.timer1.Start();
					}
				}
				else
				{
					if ((this._currentToolTipControl != null))
					{
						this.toolTipIfDone.Hide(this._currentToolTipControl);
						this._isTimer = false;
						this._isShowed = true;
						this.timer1.Stop();
					}
					this._currentToolTipControl = null;
				}
			}
			else
			{
				if ((this._currentToolTipControl != null))
				{
					this.toolTipIfDone.Hide(this._currentToolTipControl);
					this._isTimer = false;
					this._isShowed = true;
					this.timer1.Stop();
				}
				this._currentToolTipControl = null;
			}
		}
		
		/// <summary>
		/// Leaving the panel hides any tooltip and resets _isShowed, so the next visit can show
		/// again.
		/// </summary>
		private void panelCommon_MouseLeave(object sender, EventArgs e)
		{
			if ((this._currentToolTipControl != null))
			{
				this.toolTipIfDone.Hide(this._currentToolTipControl);
				this._isTimer = false;
				this.timer1.Stop();
			}
			this._currentToolTipControl = null;
			this._isShowed = true;
		}
		
		/// <summary>
		/// The third one-second tick hides the tooltip, resets the count and clears _isShowed, so
		/// it stays hidden until the pointer leaves.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			this._second++;
			if ((this._second == 3))
			{
				this.toolTipIfDone.Hide(this._currentToolTipControl);
				this._second = 0;
				this._isTimer = false;
				this.timer1.Stop();
				this._isShowed = false;
			}
		}
		
		/// <summary>
		/// Parses the clicked item's text as an integer n and adds n × 10^-DecimalPlaceFormat,
		/// clamped to Maximum. With 3 decimal places, an item "20" adds 0.020. The menu is closed
		/// only on success, and non-integer text sets the value to 0.
		/// </summary>
		private void ctmnsTrailList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			int value = 0;
			if (CommonUtility.TryParseInt(e.ClickedItem.Text, ref value))
			{
				decimal pow = (decimal)Math.Pow(10, -nudTrailWidth.DecimalPlaceFormat);
				if (nudTrailWidth.Maximum < nudTrailWidth.Value + value * pow)
					nudTrailWidth.Value = nudTrailWidth.Maximum;
				else
					nudTrailWidth.Value += value * pow;
				ctmnsTrailList.Close();
				ctmnsTrailList.Visible = false;
			}
			else
				nudTrailWidth.Value = 0;
		}
		
		/// <summary>
		/// When m_IsAutoClose is false, opens the trail menu 15 pixels right of the click point and
		/// marks it as shown. The cast means the handler expects a mouse click.
		/// </summary>
		private void btnTrailValueExtend_Click(object sender, EventArgs e)
		{
			if (!m_IsAutoClose)
			{
				ctmnsTrailList.Show(btnTrailValue_Extend,
					((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
				m_IsMenuShowed = true;
			}
			else
			{
				m_IsAutoClose = true;
				m_IsMenuShowed = false;
			}
		}
		
		/// <summary>
		/// Uses the same step rule as the menu: button "10" with 2 decimal places adds 0.10. A
		/// button whose text is not an integer resets both the edit box text and Value to 0.
		/// </summary>
		private void btnTrailValue_Click(object sender, EventArgs e)
		{
			int value = 0;
			if (CommonUtility.TryParseInt(((PCButton)sender).Text, ref value))
			{
				decimal pow = (decimal)Math.Pow(10, -nudTrailWidth.DecimalPlaceFormat);
				if (nudTrailWidth.Maximum < nudTrailWidth.Value + value * pow)
					nudTrailWidth.Value = nudTrailWidth.Maximum;
				else
					nudTrailWidth.Value += value * pow;
			}
			else
			{
				txtTempTrailWidth.Text = "0";
				nudTrailWidth.Value = 0;
			}
		}
		
		/// <summary>
		/// When CLick to show, this event call after close event of menu => Reset m_IsAutoClose
		/// </summary>
		private void ctmnsTrailList_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			if (m_IsMenuShowed)
				m_IsAutoClose = false;
		}
		
		/// <summary>
		/// Hands the three trail buttons, the extend button and the menu to
		/// CommonUtility.SetupTrailButtons with the parent's culture. The rate editor's own setup
		/// runs only when it is non-null.
		/// </summary>
		public void InitInputSetting()
		{
			CommonUtility.SetupTrailButtons(btnTrailValue_1, btnTrailValue_2, btnTrailValue_3, btnTrailValue_Extend, ctmnsTrailList, _parentForm.Culture);
			if (ctrlRatePLAndRateDiff != null)
			{
				ctrlRatePLAndRateDiff.InitInputSetting();
			}
		}
		
		/// <summary>
		/// CheckedChanged fires both for the radio losing the check and for the one gaining it.
		/// Ignoring the unchecked one runs the update once per switch. The picker is then restored
		/// from ExpireDate or cleared.
		/// </summary>
		private void expirationInput_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton expirationRadioButton = (RadioButton)sender;
			if (expirationRadioButton == null || !expirationRadioButton.Checked)
			{
				return;
			}
			this.ShowHideControlByExpiration();
			if ((!this.ExpireDate.HasValue))
			{
				this.dtpExpiration.SelectedDayText = null;
				this.dtpExpiration.ResetEmptyTime();
			}
			else
			{
				this.dtpExpiration.SelectedDayValue = this.ExpireDate.Value.Date;
			}
		}
		
		/// <summary>
		/// Uses the same unchecked filter. It shows the panel for the newly checked condition and
		/// recalculates.
		/// </summary>
		private void conditionInput_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton conditionRadioButton = (RadioButton)sender;
			if (conditionRadioButton == null || !conditionRadioButton.Checked)
			{
				return;
			}
			this.ShowHideCotrolByExeCondition();
			UpdateCalculate();
		}
		
		/// <summary>
		/// Skips the trail condition. The open rate is RateValue, and the loss rate is the editor's
		/// specified rate, or RateValue when that is empty. The difference is negated on the buy
		/// side, where DoneSellBuyType is 1. Both rates go with the lot count, decimal places, side
		/// and symbol to Common.CalculateExpProfitLossByRate.
		/// </summary>
		public void CaculateExpectedProfitLoss()
		{
			if (this.conditionTrailRadButton.Checked)
			{
				return;
			}
			decimal expProfitLoss = decimal.Zero;
			bool isBuyType = (DoneSellBuyType == 1);
			int decimalPlaces = this._parentForm.currencyPairBox.GetDecimalPlaces();
			string symbolText = this._parentForm.currencyPairBox.GetMarketCondtion().SymbolText;
			decimal rateOpen = RateValue;
			decimal rateLoss = string.IsNullOrEmpty(ctrlRatePLAndRateDiff.GetInfo().SpecRate) ? RateValue : decimal.Parse(ctrlRatePLAndRateDiff.GetInfo().SpecRate);
			if (ExeCondition == 1)
				rateOpen = isBuyType ? decimal.Parse(_parentForm.GetBidRate()) : decimal.Parse(_parentForm.GetAskRate());
			
			expProfitLoss = rateLoss - rateOpen;
			if (isBuyType)
			{
				expProfitLoss = -expProfitLoss;
			}
			Common.CalculateExpProfitLossByRate(rateLoss, rateOpen, _parentForm.LotNumberValue, decimalPlaces, DoneSellBuyType, symbolText);
		}
		
		/// <summary>
		/// Draws a one-pixel border in DemoBorderColor. Width and height shrink by one so the right
		/// and bottom edges fall inside the client area: a 218×19 panel draws a 217×18 rectangle.
		/// </summary>
		private void panel3_Paint(object sender, PaintEventArgs e)
		{
			Panel p;
			p = (Panel)sender;
			if (p != null)
			{
				Rectangle rc = p.ClientRectangle;
				rc.Width = rc.Width - 1;
				rc.Height = rc.Height - 1;
				e.Graphics.DrawRectangle(new Pen(Penguin.Forms.HRSFX061000.DemoBorderColor), rc);
			}
		}
		
		private void flPanelContainer_Paint(object sender, PaintEventArgs e)
		{
			FormHelper.DrawTopLine(flPanelContainer, e, 1);
		}
		
		private void ControlBorder_Paint(object sender, PaintEventArgs e)
		{
			FormHelper.DrawControlBorder(sender, e);
		}
		
		/// <summary>
		/// The designer container owns toolTipIfDone and timer1, so disposing it releases both.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds the layout, with flPanelContainer stacking the common, rate, trail, expiration
		/// and picker panels top-down. The nudTrailWidth range and the dtpExpiration date bounds
		/// set here are replaced at run time by SetDecimalPlacesForCombobox and Init. The condition
		/// radios are created disabled, while the expiration radios stay enabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Penguin.Controls.HRSFX061000.CtrlIFDONESpecifiedClose));
			this.panelLimit_Stop = new Penguin.Controls.CustomControl.CustomPanel();
			this.ctrlRatePLAndRateDiff = new Penguin.Controls.SYLENEX060000.RatePLAndRateDiff();
			this.panelCommon = new Penguin.Controls.CustomControl.CustomPanel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.lblExeConditionTitle = new System.Windows.Forms.Label();
			this.conditionFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.conditionLimitRadButton = new PCRadioButton();
			this.conditionStopLossRadButton = new PCRadioButton();
			this.conditionTrailRadButton = new PCRadioButton();
			this.conditionBidAskStopRadButton = new PCRadioButton();
			this.flPanelContainer = new System.Windows.Forms.FlowLayoutPanel();
			this.panelTrailWidth = new Penguin.Controls.CustomControl.CustomPanel();
			this.btnTrailValue_1 = new Penguin.Controls.Components.PCButton();
			this.btnTrailValue_3 = new Penguin.Controls.Components.PCButton();
			this.nudTrailWidth = new Penguin.Controls.Components.PCNumericUpDown();
			this.btnTrailValue_2 = new Penguin.Controls.Components.PCButton();
			this.lblTrailWidthTitle = new System.Windows.Forms.Label();
			this.panel_Expiration = new Penguin.Controls.CustomControl.CustomPanel();
			this.expirationFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.expire1RadButton = new PCRadioButton();
			this.expire2RadButton = new PCRadioButton();
			this.expire3RadButton = new PCRadioButton();
			this.expire4RadButton = new PCRadioButton();
			this.lblExpirationTitle = new System.Windows.Forms.Label();
			this.paneldtpExpiration = new Penguin.Controls.CustomControl.CustomPanel();
			this.lblExpireMinute = new System.Windows.Forms.Label();
			this.lblExpireHour = new System.Windows.Forms.Label();
			this.pnlExpireTime = new Penguin.Controls.CustomControl.CustomPanel();
			this.txtExpireMinute = new System.Windows.Forms.TextBox();
			this.txtExpireHour = new System.Windows.Forms.TextBox();
			this.dtpExpiration = new Penguin.Controls.Components.PDateTimePicker();
			this.toolTipIfDone = new System.Windows.Forms.ToolTip(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.btnTrailValue_Extend = new Penguin.Controls.Components.PCCircleButton();
			this.ctmnsTrailList = new System.Windows.Forms.ContextMenuStrip();
			this.panelLimit_Stop.SuspendLayout();
			this.panelCommon.SuspendLayout();
			this.conditionFlowPanel.SuspendLayout();
			this.flPanelContainer.SuspendLayout();
			this.panelTrailWidth.SuspendLayout();
			this.panel_Expiration.SuspendLayout();
			this.expirationFlowPanel.SuspendLayout();
			this.paneldtpExpiration.SuspendLayout();
			this.pnlExpireTime.SuspendLayout();
			this.SuspendLayout();
			// 
			// ctmnsTrailList
			// 
			this.ctmnsTrailList.Name = "ctmnsTrailList";
			this.ctmnsTrailList.Size = new System.Drawing.Size(61, 4);
			this.ctmnsTrailList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmnsTrailList_ItemClicked);
			this.ctmnsTrailList.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ctmnsTrailList_Closed);
			// 
			// panelLimit_Stop
			// 
			this.panelLimit_Stop.Controls.Add(this.ctrlRatePLAndRateDiff);
			this.panelLimit_Stop.Location = new System.Drawing.Point(0, 50);
			this.panelLimit_Stop.Margin = new System.Windows.Forms.Padding(0);
			this.panelLimit_Stop.Name = "panelLimit_Stop";
			this.panelLimit_Stop.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.panelLimit_Stop.Size = new System.Drawing.Size(380, 74);
			this.panelLimit_Stop.TabIndex = 38;
			// 
			// ctrlRatePLAndRateDiff
			// 
			this.ctrlRatePLAndRateDiff.AutoSize = true;
			this.ctrlRatePLAndRateDiff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ctrlRatePLAndRateDiff.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.ctrlRatePLAndRateDiff.Location = new System.Drawing.Point(0, 0);
			this.ctrlRatePLAndRateDiff.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlRatePLAndRateDiff.Name = "ctrlRatePLAndRateDiff";
			this.ctrlRatePLAndRateDiff.PreventUpdate = false;
			this.ctrlRatePLAndRateDiff.Size = new System.Drawing.Size(337, 74);
			this.ctrlRatePLAndRateDiff.TabIndex = 0;
			// 
			// panelCommon
			// 
			this.panelCommon.AutoSize = true;
			this.panelCommon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelCommon.Controls.Add(this.labelTitle);
			this.panelCommon.Controls.Add(this.lblExeConditionTitle);
			this.panelCommon.Controls.Add(this.conditionFlowPanel);
			this.panelCommon.Location = new System.Drawing.Point(0, 3);
			this.panelCommon.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.panelCommon.Name = "panelCommon";
			this.panelCommon.Size = new System.Drawing.Size(348, 47);
			this.panelCommon.TabIndex = 0;
			this.panelCommon.MouseLeave += new System.EventHandler(this.panelCommon_MouseLeave);
			this.panelCommon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelCommon_MouseMove);
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.Location = new System.Drawing.Point(3, 3);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Padding = new System.Windows.Forms.Padding(3);
			this.labelTitle.Size = new System.Drawing.Size(71, 23);
			this.labelTitle.TabIndex = 70;
			this.labelTitle.Text = "labelTitle";
			// 
			// lblExeConditionTitle
			// 
			this.lblExeConditionTitle.AutoSize = true;
			this.lblExeConditionTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblExeConditionTitle.Location = new System.Drawing.Point(3, 24);
			this.lblExeConditionTitle.Name = "lblExeConditionTitle";
			this.lblExeConditionTitle.Padding = new System.Windows.Forms.Padding(3);
			this.lblExeConditionTitle.Size = new System.Drawing.Size(96, 23);
			this.lblExeConditionTitle.TabIndex = 59;
			this.lblExeConditionTitle.Text = "Exe.Condition";
			// 
			// conditionFlowPanel
			// 
			this.conditionFlowPanel.AutoSize = true;
			this.conditionFlowPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.conditionFlowPanel.Controls.Add(this.conditionLimitRadButton);
			this.conditionFlowPanel.Controls.Add(this.conditionStopLossRadButton);
			this.conditionFlowPanel.Controls.Add(this.conditionTrailRadButton);
			this.conditionFlowPanel.Controls.Add(this.conditionBidAskStopRadButton);
			this.conditionFlowPanel.Location = new System.Drawing.Point(77, 24);
			this.conditionFlowPanel.Margin = new System.Windows.Forms.Padding(2);
			this.conditionFlowPanel.Name = "conditionFlowPanel";
			this.conditionFlowPanel.Size = new System.Drawing.Size(269, 19);
			this.conditionFlowPanel.TabIndex = 104;
			this.conditionFlowPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
			// 
			// conditionLimitRadButton
			// 
			this.conditionLimitRadButton.AutoSize = true;
			this.conditionLimitRadButton.DisableForeColor = System.Drawing.Color.Empty;
			this.conditionLimitRadButton.Enabled = false;
			this.conditionLimitRadButton.Location = new System.Drawing.Point(3, 1);
			this.conditionLimitRadButton.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
			this.conditionLimitRadButton.Name = "conditionLimitRadButton";
			this.conditionLimitRadButton.Size = new System.Drawing.Size(48, 17);
			this.conditionLimitRadButton.TabIndex = 6;
			this.conditionLimitRadButton.Text = "Limit";
            this.conditionLimitRadButton.UseVisualStyleBackColor = true;
            this.conditionLimitRadButton.CheckedChanged += new System.EventHandler(this.conditionInput_CheckedChanged);
			// 
			// conditionStopLossRadButton
			// 
			this.conditionStopLossRadButton.AutoSize = true;
			this.conditionStopLossRadButton.DisableForeColor = System.Drawing.Color.Empty;
			this.conditionStopLossRadButton.Enabled = false;
			this.conditionStopLossRadButton.Location = new System.Drawing.Point(53, 1);
			this.conditionStopLossRadButton.Margin = new System.Windows.Forms.Padding(1);
			this.conditionStopLossRadButton.Name = "conditionStopLossRadButton";
			this.conditionStopLossRadButton.Size = new System.Drawing.Size(76, 17);
			this.conditionStopLossRadButton.TabIndex = 7;
			this.conditionStopLossRadButton.Text = "Stop loss";
            this.conditionStopLossRadButton.UseVisualStyleBackColor = true;
			// 
			// conditionTrailRadButton
			// 
			this.conditionTrailRadButton.AutoSize = true;
			this.conditionTrailRadButton.DisableForeColor = System.Drawing.Color.Empty;
			this.conditionTrailRadButton.Enabled = false;
			this.conditionTrailRadButton.Location = new System.Drawing.Point(131, 1);
			this.conditionTrailRadButton.Margin = new System.Windows.Forms.Padding(1);
			this.conditionTrailRadButton.Name = "conditionTrailRadButton";
			this.conditionTrailRadButton.Size = new System.Drawing.Size(46, 17);
			this.conditionTrailRadButton.TabIndex = 8;
			this.conditionTrailRadButton.Text = "Trail";
            this.conditionTrailRadButton.UseVisualStyleBackColor = true;
			// 
			// conditionBidAskStopRadButton
			// 
			this.conditionBidAskStopRadButton.AutoSize = true;
			this.conditionBidAskStopRadButton.DisableForeColor = System.Drawing.Color.Empty;
			this.conditionBidAskStopRadButton.Enabled = false;
			this.conditionBidAskStopRadButton.Location = new System.Drawing.Point(179, 1);
			this.conditionBidAskStopRadButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.conditionBidAskStopRadButton.Name = "conditionBidAskStopRadButton";
			this.conditionBidAskStopRadButton.Size = new System.Drawing.Size(89, 17);
			this.conditionBidAskStopRadButton.TabIndex = 8;
			this.conditionBidAskStopRadButton.Text = "BidAsk START";
            this.conditionBidAskStopRadButton.UseVisualStyleBackColor = true;
			// 
			// flPanelContainer
			// 
			this.flPanelContainer.AutoSize = true;
			this.flPanelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flPanelContainer.Controls.Add(this.panelCommon);
			this.flPanelContainer.Controls.Add(this.panelLimit_Stop);
			this.flPanelContainer.Controls.Add(this.panelTrailWidth);
			this.flPanelContainer.Controls.Add(this.panel_Expiration);
			this.flPanelContainer.Controls.Add(this.paneldtpExpiration);
			this.flPanelContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flPanelContainer.Location = new System.Drawing.Point(0, 0);
			this.flPanelContainer.Margin = new System.Windows.Forms.Padding(0);
			this.flPanelContainer.Name = "flPanelContainer";
			this.flPanelContainer.Size = new System.Drawing.Size(348, 194);
			this.flPanelContainer.TabIndex = 59;
			this.flPanelContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.flPanelContainer_Paint);
			// 
			// panelTrailWidth
			// 
			this.panelTrailWidth.Controls.Add(this.btnTrailValue_1);
			this.panelTrailWidth.Controls.Add(this.btnTrailValue_3);
			this.panelTrailWidth.Controls.Add(this.nudTrailWidth);
			this.panelTrailWidth.Controls.Add(this.btnTrailValue_2);
			this.panelTrailWidth.Controls.Add(this.lblTrailWidthTitle);
			this.panelTrailWidth.Controls.Add(this.btnTrailValue_Extend);
			this.panelTrailWidth.Location = new System.Drawing.Point(0, 124);
			this.panelTrailWidth.Margin = new System.Windows.Forms.Padding(0);
			this.panelTrailWidth.Name = "panelTrailWidth";
			this.panelTrailWidth.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.panelTrailWidth.Size = new System.Drawing.Size(344, 24);
			this.panelTrailWidth.TabIndex = 50;
			// 
			// btnTrailValue_1
			// 
			this.btnTrailValue_1.BackColor = System.Drawing.Color.Transparent;
			this.btnTrailValue_1.Location = new System.Drawing.Point(187, 2);
			this.btnTrailValue_1.Name = "btnTrailValue_1";
			this.btnTrailValue_1.ReadOnly = false;
			this.btnTrailValue_1.Size = new System.Drawing.Size(44, 20);
			this.btnTrailValue_1.TabIndex = 35;
			this.btnTrailValue_1.Text = "Max";
            this.btnTrailValue_1.UseVisualStyleBackColor = true;
			this.btnTrailValue_1.Click += new System.EventHandler(this.btnTrailValue_Click);
			// 
			// btnTrailValue_3
			// 
			this.btnTrailValue_3.BackColor = System.Drawing.Color.Transparent;
			this.btnTrailValue_3.Location = new System.Drawing.Point(275, 2);
			this.btnTrailValue_3.Name = "btnTrailValue_3";
			this.btnTrailValue_3.ReadOnly = false;
			this.btnTrailValue_3.Size = new System.Drawing.Size(44, 20);
			this.btnTrailValue_3.TabIndex = 37;
			this.btnTrailValue_3.Text = "10";
            this.btnTrailValue_3.UseVisualStyleBackColor = true;
			this.btnTrailValue_3.Click += new System.EventHandler(this.btnTrailValue_Click);
			// 
			// btnTrailValue_Extend
			// 
			this.btnTrailValue_Extend.BackColor = System.Drawing.Color.Transparent;
			this.btnTrailValue_Extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnTrailValue_Extend.Location = new System.Drawing.Point(320, 4);
			this.btnTrailValue_Extend.Name = "btnTrailValue_Extend";
			this.btnTrailValue_Extend.ReadOnly = false;
			this.btnTrailValue_Extend.Size = new System.Drawing.Size(14, 15);
			this.btnTrailValue_Extend.TabIndex = 112;
			this.btnTrailValue_Extend.TabStop = false;
			this.btnTrailValue_Extend.Text = null;
            this.btnTrailValue_Extend.UseVisualStyleBackColor = false;
            this.btnTrailValue_Extend.Click += new System.EventHandler(this.btnTrailValueExtend_Click);
			// 
			// nudTrailWidth
			// 
			this.nudTrailWidth.DecimalPlaceFormat = 0;
			this.nudTrailWidth.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.nudTrailWidth.Location = new System.Drawing.Point(83, 2);
			this.nudTrailWidth.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.nudTrailWidth.Name = "nudTrailWidth";
			this.nudTrailWidth.NeedToResetValueWhenTextEmpty = true;
			this.nudTrailWidth.Size = new System.Drawing.Size(100, 22);
			this.nudTrailWidth.TabIndex = 38;
			this.nudTrailWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudTrailWidth.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.nudTrailWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudTrailWidth_KeyDown);
			// 
			// btnTrailValue_2
			// 
			this.btnTrailValue_2.BackColor = System.Drawing.Color.Transparent;
			this.btnTrailValue_2.Location = new System.Drawing.Point(231, 2);
			this.btnTrailValue_2.Name = "btnTrailValue_2";
			this.btnTrailValue_2.ReadOnly = false;
			this.btnTrailValue_2.Size = new System.Drawing.Size(44, 20);
			this.btnTrailValue_2.TabIndex = 36;
			this.btnTrailValue_2.Text = "20";
            this.btnTrailValue_2.UseVisualStyleBackColor = true;
			this.btnTrailValue_2.Click += new System.EventHandler(this.btnTrailValue_Click);
			// 
			// lblTrailWidthTitle
			// 
			this.lblTrailWidthTitle.AutoSize = true;
			this.lblTrailWidthTitle.Location = new System.Drawing.Point(3, 3);
			this.lblTrailWidthTitle.Name = "lblTrailWidthTitle";
			this.lblTrailWidthTitle.Padding = new System.Windows.Forms.Padding(3);
			this.lblTrailWidthTitle.Size = new System.Drawing.Size(105, 23);
			this.lblTrailWidthTitle.TabIndex = 35;
			this.lblTrailWidthTitle.Text = "Trail Width";
			this.lblTrailWidthTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
			// 
			// panel_Expiration
			// 
			this.panel_Expiration.Controls.Add(this.expirationFlowPanel);
			this.panel_Expiration.Controls.Add(this.lblExpirationTitle);
			this.panel_Expiration.Location = new System.Drawing.Point(0, 148);
			this.panel_Expiration.Margin = new System.Windows.Forms.Padding(0);
			this.panel_Expiration.Name = "panel_Expiration";
			this.panel_Expiration.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.panel_Expiration.Size = new System.Drawing.Size(344, 22);
			this.panel_Expiration.TabIndex = 51;
			// 
			// expirationFlowPanel
			// 
			this.expirationFlowPanel.AutoSize = true;
			this.expirationFlowPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.expirationFlowPanel.Controls.Add(this.expire1RadButton);
			this.expirationFlowPanel.Controls.Add(this.expire2RadButton);
			this.expirationFlowPanel.Controls.Add(this.expire3RadButton);
			this.expirationFlowPanel.Controls.Add(this.expire4RadButton);
			this.expirationFlowPanel.Location = new System.Drawing.Point(50, 2);
			this.expirationFlowPanel.Name = "expirationFlowPanel";
			this.expirationFlowPanel.Size = new System.Drawing.Size(218, 19);
			this.expirationFlowPanel.TabIndex = 105;
			this.expirationFlowPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
			// 
			// expire1RadButton
			// 
			this.expire1RadButton.AutoSize = true;
			this.expire1RadButton.DisableForeColor = System.Drawing.Color.Empty;
			this.expire1RadButton.Location = new System.Drawing.Point(3, 1);
			this.expire1RadButton.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
			this.expire1RadButton.Name = "expire1RadButton";
			this.expire1RadButton.Size = new System.Drawing.Size(52, 17);
			this.expire1RadButton.TabIndex = 6;
			this.expire1RadButton.Text = "Today";
            this.expire1RadButton.UseVisualStyleBackColor = true;
            this.expire1RadButton.CheckedChanged += new System.EventHandler(this.expirationInput_CheckedChanged);
			// 
			// expire2RadButton
			// 
			this.expire2RadButton.AutoSize = true;
			this.expire2RadButton.DisableForeColor = System.Drawing.Color.Empty;
			this.expire2RadButton.Location = new System.Drawing.Point(57, 1);
			this.expire2RadButton.Margin = new System.Windows.Forms.Padding(1);
			this.expire2RadButton.Name = "expire2RadButton";
			this.expire2RadButton.Size = new System.Drawing.Size(52, 17);
			this.expire2RadButton.TabIndex = 7;
			this.expire2RadButton.Text = "None";
            this.expire2RadButton.UseVisualStyleBackColor = true;
            this.expire2RadButton.CheckedChanged += new System.EventHandler(this.expirationInput_CheckedChanged);
			// 
			// expire3RadButton
			// 
			this.expire3RadButton.AutoSize = true;
			this.expire3RadButton.DisableForeColor = System.Drawing.Color.Empty;
			this.expire3RadButton.Location = new System.Drawing.Point(111, 1);
			this.expire3RadButton.Margin = new System.Windows.Forms.Padding(1);
			this.expire3RadButton.Name = "expire3RadButton";
			this.expire3RadButton.Size = new System.Drawing.Size(52, 17);
			this.expire3RadButton.TabIndex = 8;
			this.expire3RadButton.Text = "Date";
            this.expire3RadButton.UseVisualStyleBackColor = true;
            this.expire3RadButton.CheckedChanged += new System.EventHandler(this.expirationInput_CheckedChanged);
			// 
			// expire4RadButton
			// 
			this.expire4RadButton.AutoSize = true;
			this.expire4RadButton.DisableForeColor = System.Drawing.Color.Empty;
			this.expire4RadButton.Location = new System.Drawing.Point(165, 1);
			this.expire4RadButton.Margin = new System.Windows.Forms.Padding(1);
			this.expire4RadButton.Name = "expire4RadButton";
			this.expire4RadButton.Size = new System.Drawing.Size(52, 17);
			this.expire4RadButton.TabIndex = 9;
			this.expire4RadButton.Text = "Time";
            this.expire4RadButton.UseVisualStyleBackColor = true;
            this.expire4RadButton.CheckedChanged += new System.EventHandler(this.expirationInput_CheckedChanged);
			// 
			// lblExpirationTitle
			// 
			this.lblExpirationTitle.AutoSize = true;
			this.lblExpirationTitle.Location = new System.Drawing.Point(3, 2);
			this.lblExpirationTitle.Name = "lblExpirationTitle";
			this.lblExpirationTitle.Padding = new System.Windows.Forms.Padding(3);
			this.lblExpirationTitle.Size = new System.Drawing.Size(76, 23);
			this.lblExpirationTitle.TabIndex = 35;
			this.lblExpirationTitle.Text = "効力期間";
			this.lblExpirationTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
			// 
			// paneldtpExpiration
			// 
			this.paneldtpExpiration.Controls.Add(this.lblExpireMinute);
			this.paneldtpExpiration.Controls.Add(this.lblExpireHour);
			this.paneldtpExpiration.Controls.Add(this.pnlExpireTime);
			this.paneldtpExpiration.Controls.Add(this.dtpExpiration);
			this.paneldtpExpiration.Location = new System.Drawing.Point(0, 170);
			this.paneldtpExpiration.Margin = new System.Windows.Forms.Padding(0);
			this.paneldtpExpiration.Name = "paneldtpExpiration";
			this.paneldtpExpiration.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.paneldtpExpiration.Size = new System.Drawing.Size(344, 24);
			this.paneldtpExpiration.TabIndex = 52;
			// 
			// lblExpireMinute
			// 
			this.lblExpireMinute.AutoSize = true;
			this.lblExpireMinute.Location = new System.Drawing.Point(243, 5);
			this.lblExpireMinute.Name = "lblExpireMinute";
			this.lblExpireMinute.Size = new System.Drawing.Size(50, 17);
			this.lblExpireMinute.TabIndex = 45;
			this.lblExpireMinute.Text = "Minutes";
			// 
			// lblExpireHour
			// 
			this.lblExpireHour.Location = new System.Drawing.Point(186, 5);
			this.lblExpireHour.Name = "lblExpireHour";
			this.lblExpireHour.Size = new System.Drawing.Size(22, 13);
			this.lblExpireHour.TabIndex = 44;
			this.lblExpireHour.Text = "Hour";
			// 
			// pnlExpireTime
			// 
			this.pnlExpireTime.Controls.Add(this.txtExpireMinute);
			this.pnlExpireTime.Controls.Add(this.txtExpireHour);
			this.pnlExpireTime.Location = new System.Drawing.Point(155, 0);
			this.pnlExpireTime.Name = "pnlExpireTime";
			this.pnlExpireTime.Size = new System.Drawing.Size(139, 21);
			this.pnlExpireTime.TabIndex = 60;
			// 
			// txtExpireMinute
			// 
			this.txtExpireMinute.Location = new System.Drawing.Point(54, 1);
			this.txtExpireMinute.MaxLength = 2;
			this.txtExpireMinute.Name = "txtExpireMinute";
			this.txtExpireMinute.Size = new System.Drawing.Size(30, 22);
			this.txtExpireMinute.TabIndex = 10;
			this.txtExpireMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtExpireMinute.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
			this.txtExpireMinute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
			// 
			// txtExpireHour
			// 
			this.txtExpireHour.Location = new System.Drawing.Point(0, 1);
			this.txtExpireHour.MaxLength = 2;
			this.txtExpireHour.Name = "txtExpireHour";
			this.txtExpireHour.Size = new System.Drawing.Size(30, 22);
			this.txtExpireHour.TabIndex = 9;
			this.txtExpireHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtExpireHour.TextChanged += new System.EventHandler(this.txtHour_TextChanged);
			this.txtExpireHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHour_KeyPress);
			// 
			// dtpExpiration
			// 
			this.dtpExpiration.BackColor = System.Drawing.Color.White;
			this.dtpExpiration.Enable = true;
			this.dtpExpiration.EnableHolidays = false;
			this.dtpExpiration.Holidays = ((System.Collections.Generic.List<System.DateTime>)(resources.GetObject("dtpExpiration.Holidays")));
			this.dtpExpiration.HolidaysColor = System.Drawing.Color.Red;
			this.dtpExpiration.IsManualGetDate = false;
			this.dtpExpiration.Location = new System.Drawing.Point(49, 0);
			this.dtpExpiration.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
			this.dtpExpiration.MaximumSize = new System.Drawing.Size(1000, 20);
			this.dtpExpiration.MinDate = new System.DateTime(0L);
			this.dtpExpiration.MinimumSize = new System.Drawing.Size(0, 20);
			this.dtpExpiration.Name = "dtpExpiration";
			this.dtpExpiration.SelectedDayText = null;
			this.dtpExpiration.SelectedDayValue = new System.DateTime(0L);
			this.dtpExpiration.Size = new System.Drawing.Size(100, 20);
			this.dtpExpiration.TabIndex = 7;
			// 
			// toolTipIfDone
			// 
			this.toolTipIfDone.ShowAlways = true;
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// CtrlIFDONESpecifiedClose
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.flPanelContainer);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "CtrlIFDONESpecifiedClose";
			this.Size = new System.Drawing.Size(348, 194);
			this.Load += new System.EventHandler(this.CtrlIFDONESpecifiedClose_Load);
			this.panelLimit_Stop.ResumeLayout(false);
			this.panelLimit_Stop.PerformLayout();
			this.panelCommon.ResumeLayout(false);
			this.panelCommon.PerformLayout();
			this.conditionFlowPanel.ResumeLayout(false);
			this.conditionFlowPanel.PerformLayout();
			this.flPanelContainer.ResumeLayout(false);
			this.flPanelContainer.PerformLayout();
			this.panelTrailWidth.ResumeLayout(false);
			this.panelTrailWidth.PerformLayout();
			this.panel_Expiration.ResumeLayout(false);
			this.panel_Expiration.PerformLayout();
			this.expirationFlowPanel.ResumeLayout(false);
			this.expirationFlowPanel.PerformLayout();
			this.paneldtpExpiration.ResumeLayout(false);
			this.paneldtpExpiration.PerformLayout();
			this.pnlExpireTime.ResumeLayout(false);
			this.pnlExpireTime.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
