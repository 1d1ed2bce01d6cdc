/*
 * Two WinForms user controls that build an order-confirmation view inside the parent dialog from
 * its OpenOrderData.LstOrderData. Neither constructor reads order data; it is read in the Load
 * handler, so the dialog's list must be filled before the control loads. CtrlConfirmNormal wraps
 * the first list entry in a CtrlConfirmCommon. CtrlConfirmOCO picks the entries with OrderSubID 11
 * and 12: the first goes into a CtrlConfirmCommon and the second fills the control's own labels.
 * ApplyLanguage passes the culture on to the hosted common control once it exists.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Controls.CustomControl;
using Penguin.Languages;
using OrderData = Penguin.AppCode.Data.OrderData;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using ThemeSettings = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.HRSFX060001
{
	/// <summary>
	/// The hosted common control is created only on Load, so ControlCommon is null before that and
	/// ApplyLanguage then updates only the base control.
	/// </summary>
	public class CtrlConfirmNormal : ControlBase
	{
		private CtrlConfirmCommon m_CtrlCommon;

		private OrderData m_NormalData;

		private Penguin.Dialogs.HRSFX060001 _parentForm;

		private IContainer components;

		private CustomPanel panelContainer;

		public CtrlConfirmCommon ControlCommon => m_CtrlCommon;

		public CtrlConfirmNormal(Penguin.Dialogs.HRSFX060001 parentForm)
		{
			_parentForm = parentForm;
			InitializeComponent();
		}

		private void Init()
		{
			base.AutoSize = true;
			base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			panelContainer.AutoSize = true;
			panelContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			ApplyThemes();
			// Element 0 is read without a check, so an empty list throws
			// ArgumentOutOfRangeException during Load and any further entries are ignored.
			m_NormalData = _parentForm.OpenOrderData.LstOrderData[0];
			m_CtrlCommon = new CtrlConfirmCommon(m_NormalData, _parentForm.Culture)
			{
				IsShowSellBuyIcon = false
			};
			panelContainer.Controls.Add(m_CtrlCommon);
		}

		private void Normal_Load(object sender, EventArgs e)
		{
			Init();
		}

		/// <summary>
		/// Runs from Init on Load, so the designer's SteelBlue stays visible until the control
		/// first loads.
		/// </summary>
		public void ApplyThemes()
		{
			BackColor = ThemeSettings.GetInstance().BackgroundColor;
		}

		public override void ApplyLanguage(CultureInfo info)
		{
			base.ApplyLanguage(info);
			if (ControlCommon != null)
			{
				ControlCommon.ApplyLanguage(info);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			panelContainer = new CustomPanel();
			SuspendLayout();
			panelContainer.AutoSize = true;
			panelContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			panelContainer.Location = new Point(0, 0);
			panelContainer.Margin = new Padding(0);
			panelContainer.Name = "panelContainer";
			panelContainer.Size = new Size(0, 0);
			panelContainer.TabIndex = 1;
			base.AutoScaleMode = AutoScaleMode.Inherit;
			base.AutoSize = true;
			base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			BackColor = Color.SteelBlue;
			Controls.Add(panelContainer);
			DoubleBuffered = true;
			Margin = new Padding(0);
			Name = "CtrlConfirmNormal";
			Size = new Size(0, 0);
			Load += new EventHandler(Normal_Load);
			ResumeLayout(false);
			PerformLayout();
		}
	}
	/// <summary>
	/// Shows a pair of orders side by side: the first through a hosted CtrlConfirmCommon and the
	/// second through labels set in ShowOCO2Data.
	/// </summary>
	public class CtrlConfirmOCO : ControlBase
	{
		private CtrlConfirmCommon m_CtrlCommon;

		private OrderData m_OCO1Data;

		private OrderData m_OCO2Data;

		private Penguin.Dialogs.HRSFX060001 _parentForm;

		private IContainer components;

		private FlowLayoutPanel flPanelMain;

		private FlowLayoutPanel flPanelContainer1;

		private Label OCO1TitleLabel;

		private Panel panelOCO1Container;

		private Panel OCO2panel;

		private Label OCO2TitleLabel;

		private Label lblOCO2DispExpiration;

		private Label lblOCO2RateTitle;

		private Label lblOCO2ExpirationTitle;

		private Label lblOCO2DispRate;

		private Label lblOCO2DispExeCondition;

		private Label lblOCO2ExeConditionTitle;

		private Label lblOCO2SellBuyTitle;

		private PictureBox sellBuyOCO2Picture;

		private ToolTip toolTipOCO;

		public CtrlConfirmOCO(Penguin.Dialogs.HRSFX060001 parentForm)
		{
			_parentForm = parentForm;
			InitializeComponent();
			// Theming runs in the constructor here, while CtrlConfirmNormal themes itself only on
			// Load.
			SetThemes();
		}

		public void Init()
		{
			panelOCO1Container.AutoSize = true;
			panelOCO1Container.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			List<OrderData> lstOrderData = _parentForm.OpenOrderData.LstOrderData;
			if (lstOrderData != null)
			{
				// FindIndex returns -1 when nothing matches, which leaves the field null. With
				// duplicate sub IDs only the first match is used.
				int num = lstOrderData.FindIndex((OrderData item) => item.OrderSubID == 11);
				if (num >= 0)
				{
					m_OCO1Data = lstOrderData[num];
				}
				int num2 = lstOrderData.FindIndex((OrderData item) => item.OrderSubID == 12);
				if (num2 >= 0)
				{
					m_OCO2Data = lstOrderData[num2];
				}
			}
			// Without an OCO1 entry, m_CtrlCommon stays null and panelOCO1Container stays empty.
			if (m_OCO1Data != null)
			{
				m_CtrlCommon = new CtrlConfirmCommon(m_OCO1Data, _parentForm.Culture);
				panelOCO1Container.Controls.Add(m_CtrlCommon);
			}
			if (m_OCO2Data != null)
			{
				ShowOCO2Data();
			}
		}

		/// <summary>
		/// Called only after Init has checked that m_OCO2Data is not null.
		/// </summary>
		private void ShowOCO2Data()
		{
			// SellBuyType 2 selects the sell image; any other value, including an unexpected one,
			// selects the buy image.
			sellBuyOCO2Picture.Image = ((m_OCO2Data.SellBuyType != 2) ? ColorSetting.getBuyImageDefault() : ColorSetting.getSellImageDefault());
			// An ExeCondition missing from dicOrderType leaves the label at its designer text.
			if (Common.dicOrderType.ContainsKey(m_OCO2Data.ExeCondition))
			{
				// For ExeCondition 17 the text depends on side: 2 gives lblExeConditionStop and
				// any other side gives lblExeConditionTrigger, both read from the Order resources.
				if (m_OCO2Data.ExeCondition != 17)
				{
					lblOCO2DispExeCondition.Text = Common.dicOrderType[m_OCO2Data.ExeCondition];
				}
				else
				{
					ResourceManager resourceManager = new ResourceManager(typeof(Order));
					if (m_OCO2Data.SellBuyType == 2)
					{
						lblOCO2DispExeCondition.Text = resourceManager.GetString("lblExeConditionStop", _parentForm.Culture);
					}
					else
					{
						lblOCO2DispExeCondition.Text = resourceManager.GetString("lblExeConditionTrigger", _parentForm.Culture);
					}
				}
			}
			// ExeCondition 9 shows Trail in place of Rate. ApplyLanguage makes the same test to
			// choose the matching rate title.
			if (m_OCO2Data.ExeCondition == 9)
			{
				lblOCO2DispRate.Text = m_OCO2Data.Trail;
			}
			else
			{
				lblOCO2DispRate.Text = m_OCO2Data.Rate;
			}
		}

		private void OCO_Load(object sender, EventArgs e)
		{
			Init();
		}

		private void SetThemes()
		{
			BackColor = ThemeSettings.GetInstance().BackgroundColor;
			flPanelMain.BackColor = ThemeSettings.GetInstance().BackgroundColor;
			// The chained assignment sets OCO2panel's font and colour, which its child labels
			// inherit unless they set their own.
			OCO1TitleLabel.Font = OCO2panel.Font = ThemeSettings.GetInstance().TitleFont;
			OCO1TitleLabel.ForeColor = OCO2panel.ForeColor = ThemeSettings.GetInstance().TitleForeColor;
		}

		public override void ApplyLanguage(CultureInfo info)
		{
			base.ApplyLanguage(info);
			if (m_CtrlCommon != null)
			{
				m_CtrlCommon.ApplyLanguage(info);
			}
			ResourceManager resourceManager = new ResourceManager(typeof(Order));
			OCO1TitleLabel.Text = resourceManager.GetString("lblOCO1Title", info);
			OCO2TitleLabel.Text = resourceManager.GetString("lblOCO2Title", info);
			lblOCO2SellBuyTitle.Text = resourceManager.GetString("lblOCO2Sell/Buy", info);
			lblOCO2ExeConditionTitle.Text = resourceManager.GetString("lblOCO2ExeCondition", info);
			// If this runs before Load, m_OCO2Data is still null and the plain rate title is shown
			// until ApplyLanguage is called again.
			if (m_OCO2Data != null && m_OCO2Data.ExeCondition == 9)
			{
				lblOCO2RateTitle.Text = resourceManager.GetString("lblOCO2RateTitleLC", info);
			}
			else
			{
				lblOCO2RateTitle.Text = resourceManager.GetString("lblOCO2RateTitle", info);
			}
			lblOCO2ExpirationTitle.Text = resourceManager.GetString("lblOCO2ExpirationTitle", info);
			// The expiration value comes from the resource file, not from the order data.
			lblOCO2DispExpiration.Text = resourceManager.GetString("lbld", info);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			flPanelMain = new FlowLayoutPanel();
			flPanelContainer1 = new FlowLayoutPanel();
			OCO1TitleLabel = new Label();
			panelOCO1Container = new CustomPanel();
			OCO2panel = new CustomPanel();
			sellBuyOCO2Picture = new PictureBox();
			OCO2TitleLabel = new Label();
			lblOCO2DispExpiration = new Label();
			lblOCO2RateTitle = new Label();
			lblOCO2ExpirationTitle = new Label();
			lblOCO2DispRate = new Label();
			lblOCO2DispExeCondition = new Label();
			lblOCO2ExeConditionTitle = new Label();
			lblOCO2SellBuyTitle = new Label();
			toolTipOCO = new ToolTip(components);
			flPanelMain.SuspendLayout();
			flPanelContainer1.SuspendLayout();
			OCO2panel.SuspendLayout();
			SuspendLayout();
			flPanelMain.AutoSize = true;
			flPanelMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			flPanelMain.BackColor = Color.SteelBlue;
			flPanelMain.Controls.Add(flPanelContainer1);
			flPanelMain.Controls.Add(OCO2panel);
			flPanelMain.Location = new Point(0, 0);
			flPanelMain.Margin = new Padding(0);
			flPanelMain.Name = "flPanelMain";
			flPanelMain.Size = new Size(374, 124);
			flPanelMain.TabIndex = 0;
			flPanelContainer1.AutoSize = true;
			flPanelContainer1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			flPanelContainer1.Controls.Add(OCO1TitleLabel);
			flPanelContainer1.Controls.Add(panelOCO1Container);
			flPanelContainer1.FlowDirection = FlowDirection.TopDown;
			flPanelContainer1.Location = new Point(0, 0);
			flPanelContainer1.Margin = new Padding(0);
			flPanelContainer1.Name = "flPanelContainer1";
			flPanelContainer1.Size = new Size(180, 77);
			flPanelContainer1.TabIndex = 57;
			OCO1TitleLabel.AutoSize = true;
			OCO1TitleLabel.Location = new Point(6, 7);
			OCO1TitleLabel.Margin = new Padding(6, 7, 3, 7);
			OCO1TitleLabel.Name = "OCO1TitleLabel";
			OCO1TitleLabel.Size = new Size(36, 13);
			OCO1TitleLabel.TabIndex = 59;
			OCO1TitleLabel.Text = "OCO1";
			panelOCO1Container.Location = new Point(0, 27);
			panelOCO1Container.Margin = new Padding(0);
			panelOCO1Container.Name = "panelOCO1Container";
			panelOCO1Container.Size = new Size(180, 50);
			panelOCO1Container.TabIndex = 1;
			OCO2panel.Controls.Add(sellBuyOCO2Picture);
			OCO2panel.Controls.Add(OCO2TitleLabel);
			OCO2panel.Controls.Add(lblOCO2DispExpiration);
			OCO2panel.Controls.Add(lblOCO2RateTitle);
			OCO2panel.Controls.Add(lblOCO2ExpirationTitle);
			OCO2panel.Controls.Add(lblOCO2DispRate);
			OCO2panel.Controls.Add(lblOCO2DispExeCondition);
			OCO2panel.Controls.Add(lblOCO2ExeConditionTitle);
			OCO2panel.Controls.Add(lblOCO2SellBuyTitle);
			OCO2panel.Location = new Point(194, 0);
			OCO2panel.Margin = new Padding(14, 0, 0, 0);
			OCO2panel.Name = "OCO2panel";
			OCO2panel.Size = new Size(180, 124);
			OCO2panel.TabIndex = 1;
			sellBuyOCO2Picture.Location = new Point(90, 28);
			sellBuyOCO2Picture.Name = "sellBuyOCO2Picture";
			sellBuyOCO2Picture.Size = new Size(22, 22);
			sellBuyOCO2Picture.TabIndex = 59;
			sellBuyOCO2Picture.TabStop = false;
			OCO2TitleLabel.AutoSize = true;
			OCO2TitleLabel.Location = new Point(6, 7);
			OCO2TitleLabel.Name = "OCO2TitleLabel";
			OCO2TitleLabel.Size = new Size(36, 13);
			OCO2TitleLabel.TabIndex = 58;
			OCO2TitleLabel.Text = "OCO2";
			lblOCO2DispExpiration.AutoSize = true;
			lblOCO2DispExpiration.Location = new Point(85, 99);
			lblOCO2DispExpiration.Name = "lblOCO2DispExpiration";
			lblOCO2DispExpiration.Size = new Size(74, 13);
			lblOCO2DispExpiration.TabIndex = 36;
			lblOCO2DispExpiration.Text = "lblDispExpiration";
			lblOCO2RateTitle.AutoSize = true;
			lblOCO2RateTitle.Location = new Point(6, 77);
			lblOCO2RateTitle.Name = "lblOCO2RateTitle";
			lblOCO2RateTitle.Size = new Size(30, 13);
			lblOCO2RateTitle.TabIndex = 34;
			lblOCO2RateTitle.Text = "Rate";
			lblOCO2ExpirationTitle.AutoSize = true;
			lblOCO2ExpirationTitle.Location = new Point(6, 99);
			lblOCO2ExpirationTitle.Name = "lblOCO2ExpirationTitle";
			lblOCO2ExpirationTitle.Size = new Size(53, 13);
			lblOCO2ExpirationTitle.TabIndex = 35;
			lblOCO2ExpirationTitle.Text = "Expiration";
			lblOCO2DispRate.AutoSize = true;
			lblOCO2DispRate.Location = new Point(85, 77);
			lblOCO2DispRate.Name = "lblOCO2DispRate";
			lblOCO2DispRate.Size = new Size(30, 13);
			lblOCO2DispRate.TabIndex = 33;
			lblOCO2DispRate.Text = "Rate";
			lblOCO2DispExeCondition.AutoSize = true;
			lblOCO2DispExeCondition.Location = new Point(85, 55);
			lblOCO2DispExeCondition.Name = "lblOCO2DispExeCondition";
			lblOCO2DispExeCondition.Size = new Size(100, 13);
			lblOCO2DispExeCondition.TabIndex = 56;
			lblOCO2DispExeCondition.Text = "lblisplayedSelectedValue";
			lblOCO2ExeConditionTitle.AutoSize = true;
			lblOCO2ExeConditionTitle.Location = new Point(6, 55);
			lblOCO2ExeConditionTitle.Name = "lblOCO2ExeConditionTitle";
			lblOCO2ExeConditionTitle.Size = new Size(51, 13);
			lblOCO2ExeConditionTitle.TabIndex = 49;
			lblOCO2ExeConditionTitle.Text = "Exe.cond.";
			lblOCO2SellBuyTitle.AutoSize = true;
			lblOCO2SellBuyTitle.Location = new Point(6, 33);
			lblOCO2SellBuyTitle.Name = "lblOCO2SellBuyTitle";
			lblOCO2SellBuyTitle.Size = new Size(42, 13);
			lblOCO2SellBuyTitle.TabIndex = 50;
			lblOCO2SellBuyTitle.Text = "Sell/Buy";
			toolTipOCO.ShowAlways = true;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Inherit;
			base.AutoSize = true;
			base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Controls.Add(flPanelMain);
			DoubleBuffered = true;
			Margin = new Padding(0);
			Name = "CtrlConfirmOCO";
			Size = new Size(374, 124);
			Load += new EventHandler(OCO_Load);
			flPanelMain.ResumeLayout(false);
			flPanelMain.PerformLayout();
			flPanelContainer1.ResumeLayout(false);
			flPanelContainer1.PerformLayout();
			OCO2panel.ResumeLayout(false);
			OCO2panel.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
