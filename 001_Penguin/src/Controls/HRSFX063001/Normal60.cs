/*
 * Shows a read-only summary of one order in a WinForms control: a title, buy/sell side, execution
 * condition, and optional rows for trigger price, rate, trailing margin, specified time,
 * expiration and expire time. Each string property keeps its value in a field and copies it into a
 * label, so the setters only work after InitializeComponent has built the labels. The Show*
 * methods hide or show whole row panels inside a top-down flow panel, which closes the gaps that
 * hidden rows leave. Theme colours and fonts are applied when the control loads. ApplyLanguage
 * fills in only the row titles from resources.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.Controls.CustomControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using ControlTheme = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.HRSFX063001
{
	public class Normal60 : ControlBase
	{
		private string m_TitleNormal;

		private string m_SellBuyType;

		private string m_ExeCondition;

		private string m_Rate;

		private string m_TrailMargin;

		private string m_SpecTime;

		private string m_Expiration;

		private string m_ExpirationTime;

		private string _triggerPrice;

		private IContainer components;

		private Label lblTittleExpiration;

		private Label lblTittleSpecTime;

		private Label lblTittleTrailMargin;

		private Label lblTittleRate;

		private Label lblExeCondition;

		private Label lblTitleExeCondition;

		private Label lblSellBuyType;

		private Label lblTittleSellBuy;

		private FlowLayoutPanel flPanelMain;

		private Label lblExpiration;

		private Label lblSpectime;

		private Label lblTrailMargin;

		private Label lblRate;

		private Label lblExpireTime;

		private Label lblTittleNormal;

		private PictureBox pictureBoxSellBuy;

		private CustomPanel pnlTriggerPrice;

		private Label lblTriggerPriceValue;

		private Label lblTriggerPriceTitile;

		private CustomPanel panelExpiration;

		private CustomPanel panelSpecTime;

		private CustomPanel panelTrailMargin;

		private CustomPanel panelRate;

		private CustomPanel panelCommon;

		private CustomPanel pnlExpireTime;

		/// <summary>
		/// The same pattern holds for every string property below: the field is what the getter
		/// returns, and the label only mirrors it, so reading back never depends on the label.
		/// </summary>
		public string TitleNormal
		{
			get
			{
				return this.m_TitleNormal;
			}
			set
			{
				this.m_TitleNormal = value;
				this.lblTittleNormal.Text = value;
			}
		}

		/// <summary>
		/// lblSellBuyType starts with Visible set to false, so this text is stored and written to
		/// the label but not shown unless that label is made visible; the side shows on screen
		/// through SellBuyTypeImage.
		/// </summary>
		public string SellBuyType
		{
			get
			{
				return this.m_SellBuyType;
			}
			set
			{
				this.m_SellBuyType = value;
				this.lblSellBuyType.Text = value;
			}
		}

		/// <summary>
		/// Write-only with no backing field: the image is held only by the picture box.
		/// </summary>
		public Image SellBuyTypeImage
		{
			set
			{
				this.pictureBoxSellBuy.Image = value;
			}
		}

		public string ExeCondition
		{
			get
			{
				return this.m_ExeCondition;
			}
			set
			{
				this.m_ExeCondition = value;
				this.lblExeCondition.Text = value;
			}
		}

		public string Rate
		{
			get
			{
				return this.m_Rate;
			}
			set
			{
				this.m_Rate = value;
				this.lblRate.Text = value;
			}
		}

		public string TrailMargin
		{
			get
			{
				return this.m_TrailMargin;
			}
			set
			{
				this.m_TrailMargin = value;
				this.lblTrailMargin.Text = value;
			}
		}

		public string SpecTime
		{
			get
			{
				return this.m_SpecTime;
			}
			set
			{
				this.m_SpecTime = value;
				this.lblSpectime.Text = value;
			}
		}

		public string Expiration
		{
			get
			{
				return this.m_Expiration;
			}
			set
			{
				this.m_Expiration = value;
				this.lblExpiration.Text = value;
			}
		}

		public string ExpirationTime
		{
			get
			{
				return this.m_ExpirationTime;
			}
			set
			{
				this.m_ExpirationTime = value;
				this.lblExpireTime.Text = value;
			}
		}

		/// <summary>
		/// The trigger price row starts hidden, so a value set here appears only after
		/// ShowTriggerPrice(true).
		/// </summary>
		public string TriggerPrice
		{
			get
			{
				return this._triggerPrice;
			}
			set
			{
				this._triggerPrice = value;
				this.lblTriggerPriceValue.Text = value;
			}
		}

		public Normal60()
		{
			this.InitializeComponent();
		}

		public Normal60(CloseOrderParas item)
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// flPanelMain flows top-down and both it and the control shrink to fit, so a hidden row
		/// gives up its height. At the designed sizes, all rows take 227 pixels; with the trigger
		/// row hidden by default it is 205, and hiding rate (22) and trailing margin (21) as well
		/// gives 162.
		/// </summary>
		public void ShowPanelRate(bool status)
		{
			this.panelRate.Visible = status;
		}

		public void ShowPanelTrailMargin(bool status)
		{
			this.panelTrailMargin.Visible = status;
		}

		public void ShowPanelSpecTime(bool status)
		{
			this.panelSpecTime.Visible = status;
		}

		public void ShowPanelExpiration(bool status)
		{
			this.panelExpiration.Visible = status;
		}

		public void ShowExpireTime(bool status)
		{
			this.pnlExpireTime.Visible = status;
		}

		public void ShowTriggerPrice(bool status)
		{
			this.pnlTriggerPrice.Visible = status;
		}

		/// <summary>
		/// Hooked to Load in InitializeComponent, so the theme is read when the control first loads
		/// rather than in the constructor.
		/// </summary>
		private void Normal60_Load(object sender, EventArgs e)
		{
			this.Init();
		}

		private void Init()
		{
			this.SetThemes();
		}

		/// <summary>
		/// Sets the background of the control, the flow panel and four of the row panels, plus font
		/// and colour for each label. This replaces the SteelBlue background given to flPanelMain
		/// at design time.
		/// </summary>
		private void SetThemes()
		{
			base.BackColor = ControlTheme.GetControlTheme().panelBackcolor;
			this.panelExpiration.BackColor = ControlTheme.GetControlTheme().panelBackcolor;
			this.lblTittleExpiration.ForeColor = ControlTheme.GetControlTheme().FontColorStandard;
			this.panelSpecTime.BackColor = ControlTheme.GetControlTheme().panelBackcolor;
			this.lblTittleSpecTime.ForeColor = ControlTheme.GetControlTheme().FontColorStandard;
			this.panelTrailMargin.BackColor = ControlTheme.GetControlTheme().panelBackcolor;
			this.lblTittleTrailMargin.ForeColor = ControlTheme.GetControlTheme().FontColorStandard;
			this.panelRate.BackColor = ControlTheme.GetControlTheme().panelBackcolor;
			this.lblTittleRate.ForeColor = ControlTheme.GetControlTheme().FontColorStandard;
			this.panelCommon.BackColor = ControlTheme.GetControlTheme().panelBackcolor;
			this.lblExeCondition.ForeColor = ControlTheme.GetControlTheme().FontColorStandard;
			this.lblTitleExeCondition.ForeColor = ControlTheme.GetControlTheme().FontColorStandard;
			this.lblSellBuyType.ForeColor = ControlTheme.GetControlTheme().FontColorStandard;
			this.lblTittleSellBuy.ForeColor = ControlTheme.GetControlTheme().FontColorStandard;
			this.flPanelMain.BackColor = ControlTheme.GetControlTheme().panelBackcolor;
			this.lblExpiration.ForeColor = ControlTheme.GetControlTheme().FontColorStandard;
			this.lblSpectime.ForeColor = ControlTheme.GetControlTheme().FontColorStandard;
			this.lblTrailMargin.ForeColor = ControlTheme.GetControlTheme().FontColorStandard;
			this.lblRate.ForeColor = ControlTheme.GetControlTheme().FontColorStandard;
			this.lblExpireTime.ForeColor = ControlTheme.GetControlTheme().FontColorStandard;
			this.lblTittleNormal.ForeColor = ControlTheme.GetControlTheme().FontColorStandard;
			this.lblExeCondition.Font = ControlTheme.GetControlTheme().FontStandard;
			this.lblExpiration.Font = ControlTheme.GetControlTheme().FontStandard;
			this.lblRate.Font = ControlTheme.GetControlTheme().FontStandard;
			this.lblSellBuyType.Font = ControlTheme.GetControlTheme().FontStandard;
			this.lblSpectime.Font = ControlTheme.GetControlTheme().FontStandard;
			this.lblTitleExeCondition.Font = ControlTheme.GetControlTheme().FontStandard;
			this.lblTittleExpiration.Font = ControlTheme.GetControlTheme().FontStandard;
			this.lblTittleNormal.Font = ControlTheme.GetControlTheme().FontStandard;
			this.lblTittleRate.Font = ControlTheme.GetControlTheme().FontStandard;
			this.lblTittleSellBuy.Font = ControlTheme.GetControlTheme().FontStandard;
			this.lblTittleSpecTime.Font = ControlTheme.GetControlTheme().FontStandard;
			this.lblTittleTrailMargin.Font = ControlTheme.GetControlTheme().FontStandard;
			this.lblTrailMargin.Font = ControlTheme.GetControlTheme().FontStandard;
			this.lblExpireTime.Font = ControlTheme.GetControlTheme().FontStandard;
			this.lblTriggerPriceTitile.Font = ControlTheme.GetControlTheme().FontStandard;
			this.lblTriggerPriceTitile.ForeColor = ControlTheme.GetControlTheme().FontColorStandard;
			this.lblTriggerPriceValue.Font = ControlTheme.GetControlTheme().FontStandard;
			this.lblTriggerPriceValue.ForeColor = ControlTheme.GetControlTheme().FontColorStandard;
		}

		/// <summary>
		/// Only title labels change, so switching language keeps the values callers have set.
		/// lblTittleNormal gets its text only through TitleNormal. Strings are looked up for the
		/// given culture.
		/// </summary>
		public override void ApplyLanguage(CultureInfo info)
		{
			base.ApplyLanguage(info);
			ResourceManager resourceManager = new ResourceManager(typeof(Penguin.Languages.Order));
			this.lblTittleSellBuy.Text = resourceManager.GetString("TitleSellBuyType", info);
			this.lblTitleExeCondition.Text = resourceManager.GetString("TitleExeCondition", info);
			this.lblTittleRate.Text = resourceManager.GetString("TitleRate", info);
			this.lblTittleTrailMargin.Text = resourceManager.GetString("TitleTrailingMargin", info);
			this.lblTittleSpecTime.Text = resourceManager.GetString("TitleSpecTime", info);
			this.lblTittleExpiration.Text = resourceManager.GetString("TitleExpiration", info);
			this.lblTriggerPriceTitile.Text = resourceManager.GetString("TriggerPrice", info);
		}

		/// <summary>
		/// Child controls are disposed through the base Control, which disposes its Controls
		/// collection.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended while the children are created and placed, then resumed. Inside
		/// flPanelMain the Location values are overridden by the flow, and the order of
		/// Controls.Add sets the row order. Texts starting with # are placeholders shown until
		/// properties or ApplyLanguage replace them.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelExpiration = new CustomPanel();
			this.lblExpiration = new Label();
			this.lblTittleExpiration = new Label();
			this.panelSpecTime = new CustomPanel();
			this.lblSpectime = new Label();
			this.lblTittleSpecTime = new Label();
			this.panelTrailMargin = new CustomPanel();
			this.lblTrailMargin = new Label();
			this.lblTittleTrailMargin = new Label();
			this.panelRate = new CustomPanel();
			this.lblRate = new Label();
			this.lblTittleRate = new Label();
			this.panelCommon = new CustomPanel();
			this.pictureBoxSellBuy = new PictureBox();
			this.lblTittleNormal = new Label();
			this.lblExeCondition = new Label();
			this.lblTitleExeCondition = new Label();
			this.lblSellBuyType = new Label();
			this.lblTittleSellBuy = new Label();
			this.flPanelMain = new FlowLayoutPanel();
			this.pnlTriggerPrice = new CustomPanel();
			this.lblTriggerPriceValue = new Label();
			this.lblTriggerPriceTitile = new Label();
			this.pnlExpireTime = new CustomPanel();
			this.lblExpireTime = new Label();
			this.panelExpiration.SuspendLayout();
			this.panelSpecTime.SuspendLayout();
			this.panelTrailMargin.SuspendLayout();
			this.panelRate.SuspendLayout();
			this.panelCommon.SuspendLayout();
			this.flPanelMain.SuspendLayout();
			this.pnlTriggerPrice.SuspendLayout();
			this.pnlExpireTime.SuspendLayout();
			base.SuspendLayout();
			this.panelExpiration.Controls.Add(this.lblExpiration);
			this.panelExpiration.Controls.Add(this.lblTittleExpiration);
			this.panelExpiration.Location = new System.Drawing.Point(0, 181);
			this.panelExpiration.Margin = new Padding(0);
			this.panelExpiration.Name = "panelExpiration";
			this.panelExpiration.Size = new Size(270, 22);
			this.panelExpiration.TabIndex = 4;
			this.lblExpiration.AutoSize = true;
			this.lblExpiration.Location = new System.Drawing.Point(99, 6);
			this.lblExpiration.Name = "lblExpiration";
			this.lblExpiration.Size = new Size(63, 13);
			this.lblExpiration.TabIndex = 48;
			this.lblExpiration.Text = "#Expiration";
			this.lblTittleExpiration.AutoSize = true;
			this.lblTittleExpiration.Location = new System.Drawing.Point(6, 6);
			this.lblTittleExpiration.Name = "lblTittleExpiration";
			this.lblTittleExpiration.Size = new Size(86, 13);
			this.lblTittleExpiration.TabIndex = 37;
			this.lblTittleExpiration.Text = "##Expiration##";
			this.panelSpecTime.Controls.Add(this.lblSpectime);
			this.panelSpecTime.Controls.Add(this.lblTittleSpecTime);
			this.panelSpecTime.Location = new System.Drawing.Point(0, 140);
			this.panelSpecTime.Margin = new Padding(0);
			this.panelSpecTime.Name = "panelSpecTime";
			this.panelSpecTime.Size = new Size(270, 41);
			this.panelSpecTime.TabIndex = 3;
			this.lblSpectime.AutoSize = true;
			this.lblSpectime.Location = new System.Drawing.Point(99, 8);
			this.lblSpectime.Name = "lblSpectime";
			this.lblSpectime.Size = new Size(61, 13);
			this.lblSpectime.TabIndex = 47;
			this.lblSpectime.Text = "#SpecTime";
			this.lblTittleSpecTime.AutoSize = true;
			this.lblTittleSpecTime.Location = new System.Drawing.Point(6, 8);
			this.lblTittleSpecTime.Name = "lblTittleSpecTime";
			this.lblTittleSpecTime.Size = new Size(88, 13);
			this.lblTittleSpecTime.TabIndex = 46;
			this.lblTittleSpecTime.Text = "##SpecTime##";
			this.panelTrailMargin.Controls.Add(this.lblTrailMargin);
			this.panelTrailMargin.Controls.Add(this.lblTittleTrailMargin);
			this.panelTrailMargin.Location = new System.Drawing.Point(0, 119);
			this.panelTrailMargin.Margin = new Padding(0);
			this.panelTrailMargin.Name = "panelTrailMargin";
			this.panelTrailMargin.Size = new Size(270, 21);
			this.panelTrailMargin.TabIndex = 2;
			this.lblTrailMargin.AutoSize = true;
			this.lblTrailMargin.Location = new System.Drawing.Point(99, 2);
			this.lblTrailMargin.Name = "lblTrailMargin";
			this.lblTrailMargin.Size = new Size(69, 13);
			this.lblTrailMargin.TabIndex = 78;
			this.lblTrailMargin.Text = "#TrailMargin";
			this.lblTittleTrailMargin.AutoSize = true;
			this.lblTittleTrailMargin.Location = new System.Drawing.Point(6, 2);
			this.lblTittleTrailMargin.Name = "lblTittleTrailMargin";
			this.lblTittleTrailMargin.Size = new Size(92, 13);
			this.lblTittleTrailMargin.TabIndex = 80;
			this.lblTittleTrailMargin.Text = "##TrailMargin##";
			this.panelRate.Controls.Add(this.lblRate);
			this.panelRate.Controls.Add(this.lblTittleRate);
			this.panelRate.Location = new System.Drawing.Point(0, 97);
			this.panelRate.Margin = new Padding(0);
			this.panelRate.Name = "panelRate";
			this.panelRate.Size = new Size(270, 22);
			this.panelRate.TabIndex = 1;
			this.lblRate.AutoSize = true;
			this.lblRate.Location = new System.Drawing.Point(99, 2);
			this.lblRate.Name = "lblRate";
			this.lblRate.Size = new Size(40, 13);
			this.lblRate.TabIndex = 77;
			this.lblRate.Text = "#Rate";
			this.lblTittleRate.AutoSize = true;
			this.lblTittleRate.Location = new System.Drawing.Point(7, 2);
			this.lblTittleRate.Margin = new Padding(0);
			this.lblTittleRate.Name = "lblTittleRate";
			this.lblTittleRate.Size = new Size(63, 13);
			this.lblTittleRate.TabIndex = 76;
			this.lblTittleRate.Text = "##Rate##";
			this.panelCommon.Controls.Add(this.pictureBoxSellBuy);
			this.panelCommon.Controls.Add(this.lblTittleNormal);
			this.panelCommon.Controls.Add(this.lblExeCondition);
			this.panelCommon.Controls.Add(this.lblTitleExeCondition);
			this.panelCommon.Controls.Add(this.lblSellBuyType);
			this.panelCommon.Controls.Add(this.lblTittleSellBuy);
			this.panelCommon.Location = new System.Drawing.Point(0, 0);
			this.panelCommon.Margin = new Padding(0);
			this.panelCommon.Name = "panelCommon";
			this.panelCommon.Size = new Size(270, 75);
			this.panelCommon.TabIndex = 0;
			this.pictureBoxSellBuy.Location = new System.Drawing.Point(102, 24);
			this.pictureBoxSellBuy.Name = "pictureBoxSellBuy";
			this.pictureBoxSellBuy.Size = new Size(22, 22);
			this.pictureBoxSellBuy.TabIndex = 78;
			this.pictureBoxSellBuy.TabStop = false;
			this.lblTittleNormal.AutoSize = true;
			this.lblTittleNormal.Location = new System.Drawing.Point(6, 4);
			this.lblTittleNormal.Name = "lblTittleNormal";
			this.lblTittleNormal.Size = new Size(73, 13);
			this.lblTittleNormal.TabIndex = 77;
			this.lblTittleNormal.Text = "##Normal#";
			this.lblExeCondition.AutoSize = true;
			this.lblExeCondition.Location = new System.Drawing.Point(99, 55);
			this.lblExeCondition.Name = "lblExeCondition";
			this.lblExeCondition.Size = new Size(79, 13);
			this.lblExeCondition.TabIndex = 76;
			this.lblExeCondition.Text = "#ExeCondition";
			this.lblTitleExeCondition.AutoSize = true;
			this.lblTitleExeCondition.Location = new System.Drawing.Point(6, 55);
			this.lblTitleExeCondition.Margin = new Padding(0);
			this.lblTitleExeCondition.Name = "lblTitleExeCondition";
			this.lblTitleExeCondition.Size = new Size(99, 13);
			this.lblTitleExeCondition.TabIndex = 75;
			this.lblTitleExeCondition.Text = "##ExeCondition##";
			this.lblSellBuyType.AutoSize = true;
			this.lblSellBuyType.Location = new System.Drawing.Point(99, 30);
			this.lblSellBuyType.Name = "lblSellBuyType";
			this.lblSellBuyType.Size = new Size(76, 13);
			this.lblSellBuyType.TabIndex = 61;
			this.lblSellBuyType.Text = "#SellBuyType";
			this.lblSellBuyType.Visible = false;
			this.lblTittleSellBuy.AutoSize = true;
			this.lblTittleSellBuy.Location = new System.Drawing.Point(6, 30);
			this.lblTittleSellBuy.Name = "lblTittleSellBuy";
			this.lblTittleSellBuy.Size = new Size(75, 13);
			this.lblTittleSellBuy.TabIndex = 60;
			this.lblTittleSellBuy.Text = "##SellBuyType##";
			this.flPanelMain.AutoSize = true;
			this.flPanelMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.flPanelMain.BackColor = System.Drawing.Color.SteelBlue;
			this.flPanelMain.Controls.Add(this.panelCommon);
			this.flPanelMain.Controls.Add(this.pnlTriggerPrice);
			this.flPanelMain.Controls.Add(this.panelRate);
			this.flPanelMain.Controls.Add(this.panelTrailMargin);
			this.flPanelMain.Controls.Add(this.panelSpecTime);
			this.flPanelMain.Controls.Add(this.panelExpiration);
			this.flPanelMain.Controls.Add(this.pnlExpireTime);
			this.flPanelMain.FlowDirection = FlowDirection.TopDown;
			this.flPanelMain.Location = new System.Drawing.Point(0, 0);
			this.flPanelMain.Margin = new Padding(0);
			this.flPanelMain.Name = "flPanelMain";
			this.flPanelMain.Size = new Size(270, 227);
			this.flPanelMain.TabIndex = 1;
			this.pnlTriggerPrice.Controls.Add(this.lblTriggerPriceValue);
			this.pnlTriggerPrice.Controls.Add(this.lblTriggerPriceTitile);
			this.pnlTriggerPrice.Location = new System.Drawing.Point(0, 75);
			this.pnlTriggerPrice.Margin = new Padding(0);
			this.pnlTriggerPrice.Name = "pnlTriggerPrice";
			this.pnlTriggerPrice.Size = new Size(270, 22);
			this.pnlTriggerPrice.TabIndex = 78;
			this.pnlTriggerPrice.Visible = false;
			this.lblTriggerPriceValue.AutoSize = true;
			this.lblTriggerPriceValue.Location = new System.Drawing.Point(99, 2);
			this.lblTriggerPriceValue.Name = "lblTriggerPriceValue";
			this.lblTriggerPriceValue.Size = new Size(35, 13);
			this.lblTriggerPriceValue.TabIndex = 77;
			this.lblTriggerPriceValue.Text = "#Rate";
			this.lblTriggerPriceTitile.AutoSize = true;
			this.lblTriggerPriceTitile.Location = new System.Drawing.Point(7, 2);
			this.lblTriggerPriceTitile.Margin = new Padding(0);
			this.lblTriggerPriceTitile.Name = "lblTriggerPriceTitile";
			this.lblTriggerPriceTitile.Size = new Size(35, 13);
			this.lblTriggerPriceTitile.TabIndex = 76;
			this.lblTriggerPriceTitile.Text = "##Rate##";
			this.pnlExpireTime.Controls.Add(this.lblExpireTime);
			this.pnlExpireTime.Location = new System.Drawing.Point(0, 203);
			this.pnlExpireTime.Margin = new Padding(0);
			this.pnlExpireTime.Name = "pnlExpireTime";
			this.pnlExpireTime.Size = new Size(270, 24);
			this.pnlExpireTime.TabIndex = 5;
			this.lblExpireTime.AutoSize = true;
			this.lblExpireTime.Location = new System.Drawing.Point(99, 5);
			this.lblExpireTime.Name = "lblExpireTime";
			this.lblExpireTime.Size = new Size(69, 13);
			this.lblExpireTime.TabIndex = 48;
			this.lblExpireTime.Text = "#Expiration";
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.AutoSize = true;
			base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			base.Controls.Add(this.flPanelMain);
			base.Name = "Normal";
			base.Size = new Size(270, 227);
			base.Load += this.Normal60_Load;
			this.panelExpiration.ResumeLayout(false);
			this.panelExpiration.PerformLayout();
			this.panelSpecTime.ResumeLayout(false);
			this.panelSpecTime.PerformLayout();
			this.panelTrailMargin.ResumeLayout(false);
			this.panelTrailMargin.PerformLayout();
			this.panelRate.ResumeLayout(false);
			this.panelRate.PerformLayout();
			this.panelCommon.ResumeLayout(false);
			this.panelCommon.PerformLayout();
			this.flPanelMain.ResumeLayout(false);
			this.pnlTriggerPrice.ResumeLayout(false);
			this.pnlTriggerPrice.PerformLayout();
			this.pnlExpireTime.ResumeLayout(false);
			this.pnlExpireTime.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
