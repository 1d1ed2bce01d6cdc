/*
 * Holds one currency pair's per-pair trading defaults and display style. Trading values are kept
 * as text, with pip amounts stored as strings such as "0pip". The style has two copies, blue and
 * white. The Color and flag properties read and write the copy picked by
 * AppConfig.Instance.AppTheme at the moment of each access: 0 selects blue and any other value
 * selects white. The RGB int properties and LoadBlueSetting/LoadWhiteSetting address one theme
 * directly. The Color properties are marked XmlIgnore, so XML serialisation carries colours
 * through the ARGB int properties instead.
 */
using System;
using System.Windows.Forms;
using Penguin.Core.Data;
using Penguin.Data;
using Penguin.Core.HTTP;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Drawing;
using Penguin.AppCode.Data.Setting;
namespace Penguin.AppCode.Data.Collection
{
	[Serializable]
	public class CURRENCYPAIR
	{
		private string strSymbolCode;
		private string strSymbolText;
		private bool _visible;
		private string decimalEffectiveDigit;
		private MarketConditions marketCondition;
		private string strStardardLotNumber;
		private string strTrailMargin;
		private string strAllowedSlip;
		private string strAcceptSpread;
		private string strLimitMargin;
		private string strStopLossMargin;
		private string strCloseLimitMargin;
		private string strCloseStopLossMargin;
		private string strLimitPip;
		private string strStopPip;
		private string strTrailPip;
		private bool isChangeTextColor_blue;
		private bool isBold_blue;
		private bool isItalic_blue;
		private bool isChangeBackgroundColor_blue;
		/// <summary>
		/// The two text colours start with different initial values for each theme, while both
		/// background colours start white.
		/// </summary>
		private Color colorTextColor_blue = Color.FromArgb(255, 208, 44);
		private Color colorBackgroundColor_blue = Color.White;
		private bool isChangeTextColor_white;
		private bool isBold_white;
		private bool isItalic_white;
		private bool isChangeBackgroundColor_white;
		private Color colorTextColor_white = Color.FromArgb(37, 76, 145);
		private Color colorBackgroundColor_white = Color.White;
		/// <summary>
		/// A value set while one theme is active goes into that theme's copy only, so it is not
		/// seen after switching themes.
		/// </summary>
		[XmlIgnore]
		public Color ColorTextColor
		{
			get
			{
				if (AppConfig.Instance.AppTheme == 0)
				{
					return this.colorTextColor_blue;
				}
				return this.colorTextColor_white;
			}
			set
			{
				if (AppConfig.Instance.AppTheme == 0)
				{
					this.colorTextColor_blue = value;
					return;
				}
				this.colorTextColor_white = value;
			}
		}
		/// <summary>
		/// ToArgb packs alpha with the red, green and blue values, and FromArgb(int) restores all
		/// four. For example, opaque white round-trips as -1.
		/// </summary>
		public int ColorTextColorRGB_Blue
		{
			get
			{
				return this.colorTextColor_blue.ToArgb();
			}
			set
			{
				this.colorTextColor_blue = Color.FromArgb(value);
			}
		}
		[XmlIgnore]
		public Color ColorBackgroundColor
		{
			get
			{
				if (AppConfig.Instance.AppTheme == 0)
				{
					return this.colorBackgroundColor_blue;
				}
				return this.colorBackgroundColor_white;
			}
			set
			{
				if (AppConfig.Instance.AppTheme == 0)
				{
					this.colorBackgroundColor_blue = value;
					return;
				}
				this.colorBackgroundColor_white = value;
			}
		}
		public int ColorBackgroundColorRGB_Blue
		{
			get
			{
				return this.colorBackgroundColor_blue.ToArgb();
			}
			set
			{
				this.colorBackgroundColor_blue = Color.FromArgb(value);
			}
		}
		public int ColorTextColorRGB_White
		{
			get
			{
				return this.colorTextColor_white.ToArgb();
			}
			set
			{
				this.colorTextColor_white = Color.FromArgb(value);
			}
		}
		public int ColorBackgroundColorRGB_White
		{
			get
			{
				return this.colorBackgroundColor_white.ToArgb();
			}
			set
			{
				this.colorBackgroundColor_white = Color.FromArgb(value);
			}
		}
		/// <summary>
		/// Chains with empty code and text, so every default matches the two-argument constructor.
		/// </summary>
		public CURRENCYPAIR() : this(string.Empty, string.Empty)
		{
		}
		/// <summary>
		/// Sets the digit setting to "dec1" and takes the lot and slip defaults from CommConst.
		/// Trail, spread and trail pip are left empty, and the text colours keep their field
		/// initialisers.
		/// </summary>
		public CURRENCYPAIR(string symbolCode, string symbolText)
		{
			this.strSymbolCode = symbolCode;
			this.strSymbolText = symbolText;
			this.decimalEffectiveDigit = "dec1";
			this.strStardardLotNumber = CommConst.DEFAULT_ENTRYLOT_TEXT;
			this.strTrailMargin = "";
			this.strAllowedSlip = CommConst.DEFAULT_SLIPPAGE_TEXT;
			this.strAcceptSpread = "";
			this.strLimitMargin = "0pip";
			this.strStopLossMargin = "0pip";
			this.strCloseLimitMargin = "0pip";
			this.strCloseStopLossMargin = "0pip";
			this.strLimitPip = "0pip";
			this.strStopPip = "0pip";
			this.strTrailPip = string.Empty;
			this.isChangeTextColor_blue = false;
			this.isBold_blue = false;
			this.isItalic_blue = false;
			this.isChangeBackgroundColor_blue = false;
			this.colorBackgroundColor_blue = Color.White;
			this.isChangeTextColor_white = false;
			this.isBold_white = false;
			this.isItalic_white = false;
			this.isChangeBackgroundColor_white = false;
			this.colorBackgroundColor_white = Color.White;
			this._visible = true;
		}
		/// <summary>
		/// Unlike the other constructor, this one sets the lot that LoadMasterData gives a pair
		/// without saved settings (a number, which the rate list hands to the order window) and
		/// literal slip text, leaves MarketCondition unset, and keeps the colour and style fields
		/// at their field initialisers. Those initialisers still give a default text colour for
		/// each theme.
		/// </summary>
		public CURRENCYPAIR(MarketConditions input)
		{
			// input must be non-null, since its code, text and digit setting are read directly.
			this.strSymbolCode = input.SymbolCode;
			this.strSymbolText = input.SymbolText;
			this.decimalEffectiveDigit = input.DecimalEffectDigit;
			this.strStardardLotNumber = Constants.DEFAULT_1_LOT;
			this.strTrailMargin = "";
			this.strAllowedSlip = "1pip";
			this.strAcceptSpread = "";
			this.strLimitMargin = "0pip";
			this.strStopLossMargin = "0pip";
			this.strCloseLimitMargin = "0pip";
			this.strCloseStopLossMargin = "0pip";
			this.strLimitPip = "0pip";
			this.strStopPip = "0pip";
			this.strTrailPip = string.Empty;
			this._visible = true;
		}
		public string SymbolCode
		{
			get
			{
				return this.strSymbolCode;
			}
			set
			{
				this.strSymbolCode = value;
			}
		}
		public string SymbolText
		{
			get
			{
				return this.strSymbolText;
			}
			set
			{
				this.strSymbolText = value;
			}
		}
		/// <summary>
		/// Neither constructor sets this, so it stays null until it is assigned.
		/// </summary>
		public MarketConditions MarketCondition
		{
			get
			{
				return this.marketCondition;
			}
			set
			{
				this.marketCondition = value;
			}
		}
		public string DecimalEffectiveDigit
		{
			get
			{
				return this.decimalEffectiveDigit;
			}
			set
			{
				this.decimalEffectiveDigit = value;
			}
		}
		public bool Visible
		{
			get
			{
				return this._visible;
			}
			set
			{
				this._visible = value;
			}
		}
		public string StardardLotNumber
		{
			get
			{
				return this.strStardardLotNumber;
			}
			set
			{
				this.strStardardLotNumber = value;
			}
		}
		public string TrailMargin
		{
			get
			{
				return this.strTrailMargin;
			}
			set
			{
				this.strTrailMargin = value;
			}
		}
		public string AllowedSlip
		{
			get
			{
				return this.strAllowedSlip;
			}
			set
			{
				this.strAllowedSlip = value;
			}
		}
		public string AcceptSpread
		{
			get
			{
				return this.strAcceptSpread;
			}
			set
			{
				this.strAcceptSpread = value;
			}
		}
		public string LimitMargin
		{
			get
			{
				return this.strLimitMargin;
			}
			set
			{
				this.strLimitMargin = value;
			}
		}
		public string StopLossMargin
		{
			get
			{
				return this.strStopLossMargin;
			}
			set
			{
				this.strStopLossMargin = value;
			}
		}
		public string CloseLimitMargin
		{
			get
			{
				return this.strCloseLimitMargin;
			}
			set
			{
				this.strCloseLimitMargin = value;
			}
		}
		public string CloseStopLossMargin
		{
			get
			{
				return this.strCloseStopLossMargin;
			}
			set
			{
				this.strCloseStopLossMargin = value;
			}
		}
		public string LimitPip
		{
			get
			{
				return this.strLimitPip;
			}
			set
			{
				this.strLimitPip = value;
			}
		}
		public string StopPip
		{
			get
			{
				return this.strStopPip;
			}
			set
			{
				this.strStopPip = value;
			}
		}
		public string TrailPip
		{
			get
			{
				return this.strTrailPip;
			}
			set
			{
				this.strTrailPip = value;
			}
		}
		/// <summary>
		/// Like the other style flags, this reads and writes only the active theme's copy.
		/// </summary>
		public bool IsChangeTextColor
		{
			get
			{
				if (AppConfig.Instance.AppTheme == 0)
				{
					return this.isChangeTextColor_blue;
				}
				return this.isChangeTextColor_white;
			}
			set
			{
				if (AppConfig.Instance.AppTheme == 0)
				{
					this.isChangeTextColor_blue = value;
					return;
				}
				this.isChangeTextColor_white = value;
			}
		}
		public bool IsBold
		{
			get
			{
				if (AppConfig.Instance.AppTheme == 0)
				{
					return this.isBold_blue;
				}
				return this.isBold_white;
			}
			set
			{
				if (AppConfig.Instance.AppTheme == 0)
				{
					this.isBold_blue = value;
					return;
				}
				this.isBold_white = value;
			}
		}
		public bool IsItalic
		{
			get
			{
				if (AppConfig.Instance.AppTheme == 0)
				{
					return this.isItalic_blue;
				}
				return this.isItalic_white;
			}
			set
			{
				if (AppConfig.Instance.AppTheme == 0)
				{
					this.isItalic_blue = value;
					return;
				}
				this.isItalic_white = value;
			}
		}
		public bool IsChangeBackgroundColor
		{
			get
			{
				if (AppConfig.Instance.AppTheme == 0)
				{
					return this.isChangeBackgroundColor_blue;
				}
				return this.isChangeBackgroundColor_white;
			}
			set
			{
				if (AppConfig.Instance.AppTheme == 0)
				{
					this.isChangeBackgroundColor_blue = value;
					return;
				}
				this.isChangeBackgroundColor_white = value;
			}
		}
		/// <summary>
		/// Overwrites all six blue values whatever the active theme is. The ints go through
		/// Color.FromArgb, so their alpha byte is kept.
		/// </summary>
		public void LoadBlueSetting(bool isChangeTextColor, int colorTextColorRGB, bool isBold, bool isItalic, bool isChangeBackgroundColor, int colorBackgroundColorRGB)
		{
			this.isChangeTextColor_blue = isChangeTextColor;
			this.colorTextColor_blue = Color.FromArgb(colorTextColorRGB);
			this.isBold_blue = isBold;
			this.isItalic_blue = isItalic;
			this.isChangeBackgroundColor_blue = isChangeBackgroundColor;
			this.colorBackgroundColor_blue = Color.FromArgb(colorBackgroundColorRGB);
		}
		/// <summary>
		/// Does the same as LoadBlueSetting for the white copy.
		/// </summary>
		public void LoadWhiteSetting(bool isChangeTextColor, int colorTextColorRGB, bool isBold, bool isItalic, bool isChangeBackgroundColor, int colorBackgroundColorRGB)
		{
			this.isChangeTextColor_white = isChangeTextColor;
			this.colorTextColor_white = Color.FromArgb(colorTextColorRGB);
			this.isBold_white = isBold;
			this.isItalic_white = isItalic;
			this.isChangeBackgroundColor_white = isChangeBackgroundColor;
			this.colorBackgroundColor_white = Color.FromArgb(colorBackgroundColorRGB);
		}
		/// <summary>
		/// Lists 26 values by position, covering both themes' style through the RGB properties.
		/// MarketCondition and DecimalEffectiveDigit are left out, and AcceptSpread is trimmed. The
		/// placeholder indexes must stay in step with the array order.
		/// </summary>
		public override string ToString()
		{
			return string.Format("strSymbolCode:{0},strSymbolText:{1},Visible:{2},StardardLotNumber:{3},TrailMargin:{4},AllowedSlip:{5},LimitMargin:{6},StopLossMargin:{7},CloseLimitMargin:{8},CloseStopLossMargin:{9},LimitPip:{10},StopPip:{11},TrailPip:{12},AcceptSpread:{13},isChangeTextColor_blue:{14},ColorTextColorRGB_Blue:{15},isBold_blue:{16},isItalic_blue:{17},isChangeBackgroundColor_blue:{18},ColorBackgroundColorRGB_Blue:{19},isChangeTextColor_white:{20},ColorTextColorRGB_White:{21},isBold_white:{22},isItalic_white:{23},isChangeBackgroundColor_white:{24},ColorBackgroundColorRGB_White:{25}", new object[]
			{
				this.strSymbolCode,
				this.strSymbolText,
				this._visible,
				this.strStardardLotNumber,
				this.strTrailMargin,
				this.strAllowedSlip,
				this.strLimitMargin,
				this.strStopLossMargin,
				this.strCloseLimitMargin,
				this.strCloseStopLossMargin,
				this.strLimitPip,
				this.strStopPip,
				this.strTrailPip,
				this.strAcceptSpread.Trim(),
				this.isChangeTextColor_blue,
				this.ColorTextColorRGB_Blue,
				this.isBold_blue,
				this.isItalic_blue,
				this.isChangeBackgroundColor_blue,
				this.ColorBackgroundColorRGB_Blue,
				this.isChangeTextColor_white,
				this.ColorTextColorRGB_White,
				this.isBold_white,
				this.isItalic_white,
				this.isChangeBackgroundColor_white,
				this.ColorBackgroundColorRGB_White
			});
		}
	}
}
