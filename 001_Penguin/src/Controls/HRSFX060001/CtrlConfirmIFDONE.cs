/*
 * Shows a confirmation view of a two-part order read from the parent dialog's OpenOrderData. An
 * embedded CtrlConfirmCommon renders the first part, and labels plus a sell/buy picture in
 * panelDone render the second. The constructor builds the layout and applies theme colours and
 * fonts, while the order parts are looked up only when the Load event runs Init. ApplyLanguage
 * sets localized titles from the Order resources and passes the culture on to the embedded control
 * when one exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.CustomControl;
using Penguin.Dialogs;
using Penguin.Languages;
using OrderData = Penguin.AppCode.Data.OrderData;

namespace Penguin.Controls.HRSFX060001
{
	public class CtrlConfirmIFDONE : ControlBase
	{
		/// <summary>
		/// Set by Init to the order whose OrderSubID is 4; while it stays null, no
		/// CtrlConfirmCommon is created.
		/// </summary>
		private OrderData m_IfData;

		/// <summary>
		/// Set by Init to the order whose OrderSubID is 10; ShowDoneData reads its fields directly,
		/// so it must be non-null before that call.
		/// </summary>
		private OrderData m_DoneData;

		private CtrlConfirmCommon m_CtrlCommon;

		private Penguin.Dialogs.HRSFX060001 _parentForm;

		private IContainer components;

		private FlowLayoutPanel flPanelContainer;

		private Panel panelIfContainer;

		private Panel panelDone;

		private Label lblDoneRateTitle;

		private Label lblDoneSellBuyTitle;

		private Label lblDoneExeConditionTitle;

		private Label lblDoneExpirationTitle;

		private Label lblDoneDispExpiration;

		private ToolTip toolTipIFDONE;

		private Label lblDoneDispRateOrTrail;

		private Label lblDoneDispExeCondition;

		private Label lblDoneTrailTitle;

		private Label IfTitleLabel;

		private Label DoneTitleLabel;

		private PictureBox sellBuyDonePicture;

		/// <summary>
		/// Resource key that ApplyLanguage reads for the rate title; ShowDoneData swaps in another
		/// key depending on whether the second order has a Rate.
		/// </summary>
		private string lblDoneRateTitleText = "235799";

		public CtrlConfirmIFDONE(Penguin.Dialogs.HRSFX060001 parentForm)
		{
			this._parentForm = parentForm;
			// InitializeComponent has to run first, because SetThemes writes to the labels and the
			// panel it creates.
			this.InitializeComponent();
			this.SetThemes();
		}

		private void Init()
		{
			this.panelIfContainer.AutoSize = true;
			this.panelIfContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			List<OrderData> lstOrderData = this._parentForm.OpenOrderData.LstOrderData;
			if (lstOrderData != null)
			{
				// FindIndex returns -1 when no item matches, and on duplicates the first match
				// wins.
				int num = lstOrderData.FindIndex((OrderData item) => item.OrderSubID == 4);
				if (num >= 0)
				{
					this.m_IfData = lstOrderData[num];
				}
				int num2 = lstOrderData.FindIndex((OrderData item) => item.OrderSubID == 10);
				if (num2 >= 0)
				{
					this.m_DoneData = lstOrderData[num2];
				}
			}
			if (this.m_IfData != null)
			{
				this.m_CtrlCommon = new CtrlConfirmCommon(this.m_IfData, this._parentForm.Culture);
				this.panelIfContainer.Controls.Add(this.m_CtrlCommon);
			}
			if (this.m_DoneData != null)
			{
				this.ShowDoneData();
			}
		}

		private void SetThemes()
		{
			base.BackColor = ThemeStore.GetInstance().BackColor;
			// The chained assignment gives the IF title and the whole second panel the same bold
			// font, which the panel's children inherit unless they set their own.
			this.IfTitleLabel.Font = (this.panelDone.Font = ThemeManager.GetInstance().BoldFont);
			this.IfTitleLabel.ForeColor = (this.panelDone.ForeColor = ThemeStore.GetInstance().TextColor);
		}

		public override void ApplyLanguage(CultureInfo info)
		{
			base.ApplyLanguage(info);
			// m_CtrlCommon exists only after Init has run on Load and found the first order, so a
			// call made earlier does not reach it.
			if (this.m_CtrlCommon != null)
			{
				this.m_CtrlCommon.ApplyLanguage(info);
			}
			ResourceManager resourceManager = new ResourceManager(typeof(Order));
			this.IfTitleLabel.Text = resourceManager.GetString("235804", info);
			this.DoneTitleLabel.Text = resourceManager.GetString("235780", info);
			this.lblDoneSellBuyTitle.Text = resourceManager.GetString("236029", info);
			this.lblDoneExeConditionTitle.Text = resourceManager.GetString("236005", info);
			this.lblDoneRateTitle.Text = resourceManager.GetString(this.lblDoneRateTitleText, info);
			this.lblDoneTrailTitle.Text = resourceManager.GetString("235969", info);
			// This check sets the final rate title, replacing the text just taken from
			// lblDoneRateTitleText.
			if (this.m_DoneData == null || string.IsNullOrEmpty(this.m_DoneData.PipSpread))
			{
				this.lblDoneRateTitle.Text = resourceManager.GetString("235975", info);
			}
			else
			{
				this.lblDoneRateTitle.Text = resourceManager.GetString("235980", info);
			}
			this.lblDoneExpirationTitle.Text = resourceManager.GetString("235941", info);
		}

		public void ShowDoneData()
		{
			// A SellBuyType of 2 shows the sell image, and any other value shows the buy image.
			this.sellBuyDonePicture.Image = ((this.m_DoneData.SellBuyType == 2) ? ColorSetting.getSellImageDefault() : ColorSetting.getBuyImageDefault());
			// If ExeCondition is not a key in dicOrderType, the condition label keeps its current
			// text, which is ":" from the designer.
			if (Common.dicOrderType.ContainsKey(this.m_DoneData.ExeCondition))
			{
				if (this.m_DoneData.ExeCondition != 17)
				{
					this.lblDoneDispExeCondition.Text = Common.dicOrderType[this.m_DoneData.ExeCondition];
				}
				else
				{
					ResourceManager resourceManager = new ResourceManager(typeof(Order));
					if (this.m_DoneData.SellBuyType == 2)
					{
						this.lblDoneDispExeCondition.Text = resourceManager.GetString("235918", this._parentForm.Culture);
					}
					else
					{
						this.lblDoneDispExeCondition.Text = resourceManager.GetString("235626", this._parentForm.Culture);
					}
				}
			}
			// For conditions 2, 3 and 17, the value shown comes from the second check below: Rate
			// when it is non-empty, otherwise PipSpread. For example, Rate "" with PipSpread "5"
			// displays "5". Other conditions apart from 9 leave visibility and value text
			// unchanged.
			if (this.m_DoneData.ExeCondition == 2 || this.m_DoneData.ExeCondition == 3 || this.m_DoneData.ExeCondition == 17)
			{
				this.lblDoneRateTitle.Visible = true;
				this.lblDoneTrailTitle.Visible = false;
				if (!string.IsNullOrEmpty(this.m_DoneData.PipSpread))
				{
					this.lblDoneDispRateOrTrail.Text = this.m_DoneData.PipSpread;
				}
				else
				{
					this.lblDoneDispRateOrTrail.Text = this.m_DoneData.Rate;
				}
				if (!string.IsNullOrEmpty(this.m_DoneData.Rate))
				{
					this.lblDoneRateTitleText = "235553";
					this.lblDoneDispRateOrTrail.Text = this.m_DoneData.Rate;
				}
				else
				{
					this.lblDoneRateTitleText = "237217";
					this.lblDoneDispRateOrTrail.Text = this.m_DoneData.PipSpread;
				}
			}
			else if (this.m_DoneData.ExeCondition == 9)
			{
				this.lblDoneRateTitle.Visible = false;
				this.lblDoneTrailTitle.Visible = true;
				this.lblDoneDispRateOrTrail.Text = this.m_DoneData.Trail;
			}
			// dicExpiration is indexed directly, so an ExpirationType that is not a key throws
			// KeyNotFoundException.
			this.lblDoneDispExpiration.Text = Common.dicExpiration[this.m_DoneData.ExpirationType];
		}

		private void IFDONE_Load(object sender, EventArgs e)
		{
			// Runs on the Load event wired in InitializeComponent.
			this.Init();
		}

		protected override void Dispose(bool disposing)
		{
			// components owns the tooltip.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The rate and trail titles share location (6,74), and ShowDoneData decides which of them
		/// is visible.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.flPanelContainer = new FlowLayoutPanel();
			this.IfTitleLabel = new Label();
			this.panelIfContainer = new CustomPanel();
			this.panelDone = new CustomPanel();
			this.sellBuyDonePicture = new PictureBox();
			this.DoneTitleLabel = new Label();
			this.lblDoneTrailTitle = new Label();
			this.lblDoneDispRateOrTrail = new Label();
			this.lblDoneDispExeCondition = new Label();
			this.lblDoneDispExpiration = new Label();
			this.lblDoneExpirationTitle = new Label();
			this.lblDoneRateTitle = new Label();
			this.lblDoneSellBuyTitle = new Label();
			this.lblDoneExeConditionTitle = new Label();
			this.toolTipIFDONE = new ToolTip(this.components);
			this.flPanelContainer.SuspendLayout();
			this.panelDone.SuspendLayout();
			base.SuspendLayout();
			this.flPanelContainer.AutoSize = true;
			this.flPanelContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.flPanelContainer.Controls.Add(this.IfTitleLabel);
			this.flPanelContainer.Controls.Add(this.panelIfContainer);
			this.flPanelContainer.Controls.Add(this.panelDone);
			this.flPanelContainer.FlowDirection = FlowDirection.TopDown;
			this.flPanelContainer.Location = new Point(0, 0);
			this.flPanelContainer.Margin = new Padding(0);
			this.flPanelContainer.Name = "flPanelContainer";
			this.flPanelContainer.Size = new Size(180, 168);
			this.flPanelContainer.TabIndex = 0;
			this.IfTitleLabel.AutoSize = true;
			this.IfTitleLabel.Location = new Point(6, 7);
			this.IfTitleLabel.Margin = new Padding(6, 7, 3, 7);
			this.IfTitleLabel.Name = "IfTitleLabel";
			this.IfTitleLabel.Size = new Size(16, 13);
			this.IfTitleLabel.TabIndex = 61;
			this.IfTitleLabel.Text = "IF";
			this.panelIfContainer.Location = new Point(0, 27);
			this.panelIfContainer.Margin = new Padding(0);
			this.panelIfContainer.Name = "panelIfContainer";
			this.panelIfContainer.Size = new Size(180, 22);
			this.panelIfContainer.TabIndex = 1;
			this.panelDone.Controls.Add(this.sellBuyDonePicture);
			this.panelDone.Controls.Add(this.DoneTitleLabel);
			this.panelDone.Controls.Add(this.lblDoneTrailTitle);
			this.panelDone.Controls.Add(this.lblDoneDispRateOrTrail);
			this.panelDone.Controls.Add(this.lblDoneDispExeCondition);
			this.panelDone.Controls.Add(this.lblDoneDispExpiration);
			this.panelDone.Controls.Add(this.lblDoneExpirationTitle);
			this.panelDone.Controls.Add(this.lblDoneRateTitle);
			this.panelDone.Controls.Add(this.lblDoneSellBuyTitle);
			this.panelDone.Controls.Add(this.lblDoneExeConditionTitle);
			this.panelDone.Location = new Point(0, 49);
			this.panelDone.Margin = new Padding(0);
			this.panelDone.Name = "panelDone";
			this.panelDone.Size = new Size(180, 119);
			this.panelDone.TabIndex = 2;
			this.sellBuyDonePicture.Location = new Point(90, 27);
			this.sellBuyDonePicture.Name = "sellBuyDonePicture";
			this.sellBuyDonePicture.Size = new Size(22, 22);
			this.sellBuyDonePicture.TabIndex = 71;
			this.sellBuyDonePicture.TabStop = false;
			this.DoneTitleLabel.AutoSize = true;
			this.DoneTitleLabel.Location = new Point(6, 7);
			this.DoneTitleLabel.Margin = new Padding(6, 7, 3, 7);
			this.DoneTitleLabel.Name = "DoneTitleLabel";
			this.DoneTitleLabel.Size = new Size(38, 13);
			this.DoneTitleLabel.TabIndex = 70;
			this.DoneTitleLabel.Text = "DONE";
			this.lblDoneTrailTitle.AutoSize = true;
			this.lblDoneTrailTitle.Location = new Point(6, 74);
			this.lblDoneTrailTitle.Name = "lblDoneTrailTitle";
			this.lblDoneTrailTitle.Size = new Size(27, 13);
			this.lblDoneTrailTitle.TabIndex = 69;
			this.lblDoneTrailTitle.Text = "TRL" + Environment.NewLine + "(Pips)";
			this.lblDoneDispRateOrTrail.AutoSize = true;
			this.lblDoneDispRateOrTrail.Location = new Point(85, 74);
			this.lblDoneDispRateOrTrail.Name = "lblDoneDispRateOrTrail";
			this.lblDoneDispRateOrTrail.Size = new Size(35, 13);
			this.lblDoneDispRateOrTrail.TabIndex = 68;
			this.lblDoneDispRateOrTrail.Text = ":";
			this.lblDoneDispExeCondition.AutoSize = true;
			this.lblDoneDispExeCondition.Location = new Point(85, 52);
			this.lblDoneDispExeCondition.Name = "lblDoneDispExeCondition";
			this.lblDoneDispExeCondition.Size = new Size(35, 13);
			this.lblDoneDispExeCondition.TabIndex = 67;
			this.lblDoneDispExeCondition.Text = ":";
			this.lblDoneDispExpiration.AutoSize = true;
			this.lblDoneDispExpiration.Location = new Point(85, 96);
			this.lblDoneDispExpiration.Name = "lblDoneDispExpiration";
			this.lblDoneDispExpiration.Size = new Size(29, 13);
			this.lblDoneDispExpiration.TabIndex = 66;
			this.lblDoneDispExpiration.Text = "GTC";
			this.lblDoneExpirationTitle.AutoSize = true;
			this.lblDoneExpirationTitle.Location = new Point(6, 96);
			this.lblDoneExpirationTitle.Name = "lblDoneExpirationTitle";
			this.lblDoneExpirationTitle.Size = new Size(53, 13);
			this.lblDoneExpirationTitle.TabIndex = 65;
			this.lblDoneExpirationTitle.Text = "Expiration";
			this.lblDoneRateTitle.AutoSize = true;
			this.lblDoneRateTitle.Location = new Point(6, 74);
			this.lblDoneRateTitle.Name = "lblDoneRateTitle";
			this.lblDoneRateTitle.Size = new Size(30, 13);
			this.lblDoneRateTitle.TabIndex = 64;
			this.lblDoneRateTitle.Text = "RATE";
			this.lblDoneSellBuyTitle.AutoSize = true;
			this.lblDoneSellBuyTitle.Location = new Point(6, 30);
			this.lblDoneSellBuyTitle.Name = "lblDoneSellBuyTitle";
			this.lblDoneSellBuyTitle.Size = new Size(42, 13);
			this.lblDoneSellBuyTitle.TabIndex = 58;
			this.lblDoneSellBuyTitle.Text = "BUY/SELL";
			this.lblDoneExeConditionTitle.AutoSize = true;
			this.lblDoneExeConditionTitle.Location = new Point(6, 52);
			this.lblDoneExeConditionTitle.Name = "lblDoneExeConditionTitle";
			this.lblDoneExeConditionTitle.Size = new Size(51, 13);
			this.lblDoneExeConditionTitle.TabIndex = 59;
			this.lblDoneExeConditionTitle.Text = "Condition";
			this.toolTipIFDONE.ShowAlways = true;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Inherit;
			base.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.BackColor = Color.SteelBlue;
			base.Controls.Add(this.flPanelContainer);
			base.DoubleBuffered = true;
			base.Margin = new Padding(0);
			base.Name = "CtrlConfirmIFDONE";
			base.Padding = new Padding(6, 0, 0, 0);
			base.Size = new Size(180, 168);
			base.Load += this.IFDONE_Load;
			this.flPanelContainer.ResumeLayout(false);
			this.flPanelContainer.PerformLayout();
			this.panelDone.ResumeLayout(false);
			this.panelDone.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
