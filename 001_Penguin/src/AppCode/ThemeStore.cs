/*
 * Keeps one shared set of look-and-feel values: colours, images, fonts, layout numbers, timing
 * values and the paths of three files in a per-user data folder. GetInstance() lazily builds the
 * single object, creates the data folder and records first paths. ApplyTheme(index) then rewrites
 * those paths and fills the theme fields, choosing one of two palettes for index 0 or 1. Callers
 * read everything through properties, most read-only and a few with setters that hold until the
 * next ApplyTheme(). The font family, folder prefix and file names come from Strings.bta lookups
 * with numeric keys.
 */
using Strings = Penguin.js;

namespace Penguin.AppCode
{
	using Penguin.Properties;
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Reflection;

	/// <summary>
	/// Process-wide holder of the current theme: colours, fonts, toolbar and menu images, layout
	/// sizes and the paths of the settings files. Reach it through GetInstance(); the constructor is
	/// private so only one instance exists.
	/// </summary>
	public class ThemeStore
	{
		/// <summary>
		/// The single shared instance. It is created lazily by GetInstance() and filled in by
		/// ApplyTheme(), so every member stays at its default value until ApplyTheme() has run.
		/// </summary>
		private static ThemeStore _instance;
		/// <summary>
		/// Set to 50 by ApplyTheme() and read through AnimationInterval; it reads 0 until
		/// ApplyTheme() has run.
		/// </summary>
		private int _animationInterval;
		/// <summary>
		/// avk and avl are fixed by ApplyTheme() at 2 and 2000 for both themes and read through cbd
		/// and bzi; both read 0 before then.
		/// </summary>
		private int avk;
		private int avl;
		private bool _isSummerTime;
		/// <summary>
		/// The colour fields are Color structs, so each holds its own copy of a value. A field set
		/// from another field, such as _backColor from _windowBackColor, does not follow later
		/// changes to its source.
		/// </summary>
		private Color ars;
		private Color art;
		private Color _disabledTextColor;
		private Color _accentColor;
		private Color arw;
		private Color _windowBackColor;
		private Color _textColor;
		/// <summary>
		/// The only theme colour given a value in its declaration. ApplyTheme() never assigns it,
		/// so it keeps this value, or whatever the setter last stored, across theme changes.
		/// </summary>
		private Color _reportHeaderFontColor = Color.FromArgb(141, 161, 182);
		private Color _borderColor;
		private Color _panelBorderColor;
		private Color _backColor;
		private Color _highlightLineColor;
		private Color _shadowLineColor;
		private Color ash;
		private Color asi;
		private Color asj;
		private Color ask;
		private Color asl;
		private Color asm;
		private Color asn;
		private Color aso;
		private Color _currencyPairTextColor;
		private Color _selectedCurrencyPairTextColor;
		private Color _splitterLineColor;
		private Color _splitterShadowColor;
		private Color ast;
		private Color asu;
		private Color _buyTextColor;
		private Color asw;
		private Color asx;
		private Color _sellTextColor;
		private Color asz;
		private Color ata;
		private Color _selectedTextColor;
		private Color _selectedItemBackColor;
		/// <summary>
		/// atd and ate, with ats, att and awx further down, are flags that ApplyTheme() sets to the
		/// same values for both themes (atd, att and awx true, ate and ats false). All of them read
		/// false before then.
		/// </summary>
		private bool atd;
		private bool ate;
		/// <summary>
		/// ApplyTheme() sets this to ContentAlignment.BottomRight. Before then it holds the enum's
		/// zero value, which ContentAlignment has no named member for.
		/// </summary>
		private ContentAlignment atf;
		private Color _activeFrameOuterLineColor;
		private Color _activeFrameMiddleLineColor;
		private Color _activeFrameColor;
		private Color _inactiveFrameOuterLineColor;
		private Color _inactiveFrameMiddleLineColor;
		private Color _inactiveFrameColor;
		private Color atm;
		private Color _frameTitleTextColor;
		private Color ato;
		private Color atp;
		private Color atq;
		private Color atr;
		private bool ats;
		private bool att;
		private Color atu;
		private Color atv;
		private Color atw;
		private Color atx;
		private Color aty;
		private Color atz;
		private Color _noteTextColor;
		private Color aub;
		private Color auc;
		private Color aud;
		/// <summary>
		/// The six settle-button gradient colours do not depend on the theme. ApplyTheme() sets
		/// them before it branches on the theme index.
		/// </summary>
		private Color _sellSettleButtonGradientTop;
		private Color _buySettleButtonGradientTop;
		private Color _allSettleButtonGradientTop;
		private Color _sellSettleButtonGradientBottom;
		private Color _buySettleButtonGradientBottom;
		private Color _allSettleButtonGradientBottom;
		private Color auk;
		private Color aul;
		private Color _chartBackColor;
		private Color _currentPriceTextColor;
		private Color auo;
		private Color aup;
		private Color auq;
		private Color aur;
		private Color aus;
		private Color aut;
		private Color auu;
		private Color auv;
		private Color auw;
		private Color aux;
		private Color auy;
		private Color auz;
		private Color ava;
		private Color avb;
		private Color avc;
		private Color avd;
		private Color _zoomBarBackColor;
		private Color avf;
		private Color avg;
		/// <summary>
		/// These three paths are filled in by GetInstance() right after the instance is created and
		/// replaced by ApplyTheme() with paths built from other Strings.bta keys.
		/// </summary>
		private string _pinFilePath;
		private string avi;
		private string _logFilePath;
		/// <summary>
		/// Default for bzh. It is replaceable through the setter and is never touched by ApplyTheme().
		/// </summary>
		private string avm = Strings.bta(280369);
		/// <summary>
		/// Built once in the constructor and shared through BaseFont. The size-specific font
		/// properties take only its family from it, and for bzs, bzt and bzu also its style.
		/// </summary>
		private Font _baseFont;
		/// <summary>
		/// The constants below mirror the pixel sizes passed to the font properties FontXSmall to
		/// FontXLarge, bzs, bzt and bzu. Those properties use literal numbers, so changing a
		/// constant here does not change the font it sits beside.
		/// </summary>
		private const float FontXSmallSize = 10f;
		private const float FontSmallSize = 12f;
		private const float FontMediumSize = 14f;
		private const float FontLargeSize = 17f;
		private const float FontXLargeSize = 22f;
		private const float arj = 11.333f;
		private const float ark = 12f;
		private const float arl = 10.667f;
		public const float arm = 0.86f;
		public const float arn = 1f;
		public const float aro = 1.2f;
		public const float arp = 1.45f;
		public const float arq = 1.84f;
		/// <summary>
		/// Public mutable fields, not properties. ApplyTheme() does not touch them, so a value a
		/// caller stores here persists across theme changes.
		/// </summary>
		public Color YellowColor = Color.Yellow;
		public Color RedColor = Color.Red;
		/// <summary>
		/// avn, _windowMinimumSize and avp are fixed by ApplyTheme() at 140 x 25, 180 x 25 and 20
		/// for both themes. Size is a struct, so ccj and WindowMinimumSize hand out copies that
		/// callers cannot change in place.
		/// </summary>
		private Size avn;
		private Size _windowMinimumSize;
		private int avp;
		/// <summary>
		/// The two magnet images are picked per theme by ApplyTheme(). Their setters can also
		/// replace them until the next ApplyTheme().
		/// </summary>
		private Image _magnetOffImage;
		private Image _magnetOnImage;
		private Color _gridBackColor;
		private Color _headerBackColor;
		private Color avv;
		private Color _rowBackColor;
		private Color _alternatingRowBackColor;
		private Color _selectedBackColor;
		private Color avz;
		/// <summary>
		/// One brush object shared by every caller of SortGlyphBrush. A caller that disposes it
		/// leaves every other reader with a disposed brush until ApplyTheme() creates a new one.
		/// </summary>
		private SolidBrush _sortGlyphBrush;
		private Color awb;
		private Color awc;
		private Color awd;
		private Image _toolbarHoverImage;
		private Image _toolbarLeftHoverImage;
		private Image _toolbarRightHoverImage;
		private Image _toolbarClickImage;
		private Image _toolbarLeftClickImage;
		private Image _toolbarRightClickImage;
		private Color _toolbarBorderColor;
		/// <summary>
		/// The three image lists run in parallel. ApplyTheme() fills each with eleven images in the
		/// same order, so index i in the normal, hover and click lists belongs to the same toolbar
		/// button.
		/// </summary>
		private List<Image> _toolbarImages;
		private List<Image> _toolbarClickImages;
		private List<Image> _toolbarHoverImages;
		private Color _toolbarLine1Color;
		private Color _toolbarLine2Color;
		private Color _tabBarBorderLineColor;
		private Color _tabBarBorderFillColor;
		private Color _selectedTabTextColor;
		private Color _tabTextColor;
		/// <summary>
		/// Toolbar pixel offsets. ApplyTheme() fixes them at 7, 3 and 10, and _toolbarTextTop at
		/// 30, for both themes.
		/// </summary>
		private int _toolbarImageTop;
		private int _toolbarButtonTop;
		private int _toolbarTextLeft;
		private bool awx;
		private Color awy;
		private Color awz;
		private int _toolbarTextTop;
		private Color axb;
		private Color axc;
		private Color axd;
		private Color axe;
		private Color axf;
		private Color axg;
		private Color axh;
		private Color axi;
		private Color axj;
		private Color axk;
		private Color axl;
		private Color axm;
		private Color axn;
		private Color axo;

		public Color ReportHeaderFontColor
		{
			get => _reportHeaderFontColor;
			set => _reportHeaderFontColor = value;

		}

		/// <summary>
		/// Private, so that GetInstance() alone creates instances. The base font is built here, so
		/// BaseFont is set even if ApplyTheme() is never called.
		/// </summary>
		private ThemeStore()
		{
			// The family name comes from a Strings.bta lookup. The base font is 12 px regular with
			// character set 128, the same size, style and set that FontSmall uses. If the family
			// is not installed, the Font constructor substitutes a default family rather than
			// failing.
			_baseFont = new Font(Strings.bta(280556), 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);
		}

		/// <summary>
		/// Returns the shared instance and creates it on first use. On creation it also makes sure
		/// the user's data folder exists and records the three settings file paths. It does not set
		/// any colours, so call ApplyTheme() before reading theme members. There is no locking, so
		/// first use from two threads at once could build two instances.
		/// </summary>
		public static ThemeStore GetInstance()
		{
			// Lazy creation: the first caller pays for building the font and the folder setup, and
			// later calls return the stored object at once.
			if (_instance == null)
			{
				// _instance is stored before the folder work below. If that work throws, a later
				// GetInstance() returns this instance with its three paths still null.
				_instance = new ThemeStore();
				// The folder name is a fixed prefix followed by the entry assembly's name. Each
				// executable that uses this class therefore gets its own folder. Without a managed
				// entry point (a test host's domain) this assembly's name stands in.
				string folderName = Strings.bta(280535) + (Assembly.GetEntryAssembly() ?? typeof(ThemeStore).Assembly).GetName().Name;
				// On current systems the application data folder is the Roaming folder inside
				// AppData. Its parent is therefore AppData, and the parent of that is the user's
				// profile folder.
				string appDataParent = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
				string profileRoot = Directory.GetParent(appDataParent).FullName;
				string dataFolder = string.Empty;
				// Both branches end at the profile folder. On systems with a major version below
				// 6, the application data folder sits directly inside the profile, so one parent
				// step already reaches it; otherwise two steps are needed. Because the parts are
				// joined by plain concatenation, the Strings.bta prefix must begin with a
				// directory separator for the folder to sit inside the profile folder.
				dataFolder = ((Environment.OSVersion.Version.Major < 6) ? (appDataParent + folderName) : (profileRoot + folderName));
				// CreateDirectory would succeed on an existing folder anyway, so this check only
				// saves a call. A failure such as access denied propagates to the caller of
				// GetInstance().
				if (!Directory.Exists(dataFolder))
				{
					// CreateDirectory also creates any missing parent folders along the path.
					Directory.CreateDirectory(dataFolder);
				}
				// The three paths are built by concatenation onto the data folder. ApplyTheme()
				// overwrites them straight away using different Strings.bta keys, so the values
				// set here last only until the theme is applied.
				_instance.avi = dataFolder + Strings.bta(280537);
				_instance._logFilePath = dataFolder + Strings.bta(280523);
				_instance._pinFilePath = dataFolder + Strings.bta(280503);
			}
			return _instance;
		}

		/// <summary>
		/// Sets the shared instance's theme in one pass. It first sets values common to all themes
		/// (timings, paths, layout numbers, flags, the status flag and the settle-button
		/// gradients). It then sets the palette, images and brush for index 0 or 1. Any other index
		/// skips both branches, so those members keep what they held before: on a first call that
		/// means default colours and null images, lists and brush.
		/// </summary>
		public static void ApplyTheme(int themeIndex)
		{
			// Going through GetInstance() means that a first call here also runs GetInstance()'s
			// folder setup. The folder work is then done twice and the paths are written twice,
			// the second time below.
			_instance = GetInstance();
			// These three numbers and the layout values below are the same for both themes. They
			// are set even when themeIndex is neither 0 nor 1.
			_instance._animationInterval = 50;
			_instance.avk = 2;
			_instance.avl = 2000;
			// This repeats the data folder setup from GetInstance(), but with its own Strings.bta keys.
			// After this method the folder and file paths come from here, not from GetInstance().
			string folderName = Strings.bta(280459) + (Assembly.GetEntryAssembly() ?? typeof(ThemeStore).Assembly).GetName().Name;
			string appDataParent = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
			string profileRoot = Directory.GetParent(appDataParent).FullName;
			string dataFolder = string.Empty;
			dataFolder = ((Environment.OSVersion.Version.Major < 6) ? (appDataParent + folderName) : (profileRoot + folderName));
			if (!Directory.Exists(dataFolder))
			{
				Directory.CreateDirectory(dataFolder);
			}
			// The file names also use their own keys. From here on, PinFilePath, cbb and
			// LogFilePath report these values.
			_instance.avi = dataFolder + Strings.bta(280141);
			_instance._logFilePath = dataFolder + Strings.bta(280075);
			_instance._pinFilePath = dataFolder + Strings.bta(280287);
			// The status flag is worked out once from the current date and time when the theme is
			// applied. It is not re-checked later unless ApplyTheme() runs again or the IsSummerTime
			// setter is used.
			_instance._isSummerTime = CommonUtility.IsSummerTime(DateTime.Now);
			_instance.avn = new Size(140, 25);
			_instance._windowMinimumSize = new Size(180, 25);
			_instance.avp = 20;
			_instance.att = true;
			_instance.ats = false;
			_instance._toolbarImageTop = 7;
			_instance._toolbarButtonTop = 3;
			_instance._toolbarTextLeft = 10;
			_instance.awx = true;
			_instance.ate = false;
			_instance.atd = true;
			_instance.atf = ContentAlignment.BottomRight;
			_instance._toolbarTextTop = 30;
			// _disabledTextColor and the six gradients are the same for every themeIndex,
			// including indexes outside 0 and 1.
			_instance._disabledTextColor = Color.FromArgb(128, 128, 128);
			_instance._allSettleButtonGradientTop = Color.FromArgb(247, 247, 247);
			_instance._buySettleButtonGradientTop = Color.FromArgb(248, 146, 146);
			_instance._sellSettleButtonGradientTop = Color.FromArgb(147, 217, 179);
			_instance._allSettleButtonGradientBottom = Color.FromArgb(217, 216, 216);
			_instance._buySettleButtonGradientBottom = Color.FromArgb(240, 138, 138);
			_instance._sellSettleButtonGradientBottom = Color.FromArgb(135, 205, 167);
			// Two separate if statements rather than else-if. The index cannot match both, so at
			// most one palette is applied per call.
			if (themeIndex == 0)
			{
				_instance.ars = Color.FromArgb(159, 165, 217);
				_instance.art = Color.FromArgb(127, 127, 127);
				_instance.awb = Color.FromArgb(254, 254, 254);
				_instance.awc = Color.FromArgb(79, 99, 130);
				_instance.awd = Color.FromArgb(49, 155, 230);
				// The index 0 branch takes the resources whose names end in _blue, and the index 1
				// branch those ending in _white.
				_instance._toolbarHoverImage = Resources.toolbar_hover_blue;
				_instance._toolbarLeftHoverImage = Resources.toolbar_Lefthover_blue;
				_instance._toolbarRightHoverImage = Resources.toolbar_Righthover_blue;
				_instance._toolbarClickImage = Resources.toolbar_click_blue;
				_instance._toolbarLeftClickImage = Resources.toolbar_click_left_blue;
				_instance._toolbarRightClickImage = Resources.toolbar_click_right_blue;
				_instance._magnetOffImage = Resources.magnet_blue;
				_instance._magnetOnImage = Resources.magnet_click_blue;
				_instance._toolbarBorderColor = Color.FromArgb(30, 32, 34);
				_instance._windowBackColor = Color.FromArgb(107, 108, 112);
				_instance._textColor = Color.White;
				_instance.arw = Color.FromArgb(255, 0, 0);
				_instance._accentColor = Color.FromArgb(0, 0, 255);
				// _backColor copies _windowBackColor, so this line must stay after
				// _windowBackColor is set. Placed above it, it would pick up the previous theme's
				// window colour, or the default empty colour on a first call.
				_instance._backColor = _instance._windowBackColor;
				_instance._borderColor = Color.FromArgb(0, 0, 0);
				// The same ordering rule applies here: _panelBorderColor, and later
				// _splitterLineColor and _tabBarBorderLineColor, copy _borderColor as it stands at
				// that point.
				_instance._panelBorderColor = _instance._borderColor;
				_instance._gridBackColor = Color.FromArgb(38, 41, 51);
				_instance._headerBackColor = Color.FromArgb(27, 29, 36);
				_instance.avv = Color.FromArgb(15, 16, 20);
				_instance._selectedBackColor = Color.FromArgb(159, 165, 217);
				_instance._rowBackColor = Color.FromArgb(73, 74, 80);
				_instance._alternatingRowBackColor = Color.FromArgb(49, 51, 57);
				_instance._highlightLineColor = Color.FromArgb(96, 97, 102);
				_instance._shadowLineColor = Color.FromArgb(0, 0, 0);
				_instance.avz = Color.FromArgb(127, 128, 130);
				_instance.ash = Color.White;
				_instance.asi = Color.FromArgb(255, 26, 64);
				_instance.asj = Color.Black;
				_instance.ask = Color.FromArgb(255, 26, 64);
				_instance.asl = Color.White;
				_instance.asm = Color.FromArgb(0, 0, 0);
				_instance.asn = Color.FromArgb(107, 124, 255);
				_instance.aso = Color.FromArgb(49, 51, 57);
				_instance._currencyPairTextColor = Color.FromArgb(255, 208, 44);
				_instance._selectedCurrencyPairTextColor = Color.FromArgb(255, 208, 44);
				_instance._splitterLineColor = _instance._borderColor;
				_instance._splitterShadowColor = Color.FromArgb(122, 122, 122);
				_instance.ast = Color.FromArgb(159, 165, 217);
				// _selectedTextColor is assigned from _textColor twice in this branch, here and again
				// below. _textColor is already set at both points, so both give the same result.
				_instance._selectedTextColor = _instance._textColor;
				// A new brush is created on every call to ApplyTheme(). The brush from any earlier call
				// is replaced without being disposed.
				_instance._sortGlyphBrush = new SolidBrush(Color.White);
				_instance.asu = Color.FromArgb(205, 205, 205);
				_instance._buyTextColor = Color.Black;
				_instance.asw = Color.Black;
				_instance.asx = Color.FromArgb(148, 77, 77);
				_instance._sellTextColor = Color.Black;
				_instance.asz = Color.Black;
				_instance.ata = Color.FromArgb(132, 145, 105);
				_instance._selectedTextColor = _instance._textColor;
				_instance._selectedItemBackColor = Color.FromArgb(204, 208, 238);
				// A fresh list is created on each call. A caller that kept the old ToolbarImages
				// reference still sees the previous theme's images afterwards.
				_instance._toolbarImages = new List<Image>();
				_instance._toolbarImages.Add(Resources._1_blue);
				_instance._toolbarImages.Add(Resources._2_blue);
				_instance._toolbarImages.Add(Resources._3_blue);
				// The eleven images go in as 1, 2, 3, 11, then 4 to 10. Index 3 therefore holds
				// the resource named 11 and index 4 the one named 4, and the hover and click lists
				// follow the same order.
				_instance._toolbarImages.Add(Resources._11_blue);
				_instance._toolbarImages.Add(Resources._4_blue);
				_instance._toolbarImages.Add(Resources._5_blue);
				_instance._toolbarImages.Add(Resources._6_blue);
				_instance._toolbarImages.Add(Resources._7_blue);
				_instance._toolbarImages.Add(Resources._8_blue);
				_instance._toolbarImages.Add(Resources._9_blue);
				_instance._toolbarImages.Add(Resources._10_blue);
				_instance._toolbarHoverImages = new List<Image>();
				_instance._toolbarHoverImages.Add(Resources._1_hover_blue);
				_instance._toolbarHoverImages.Add(Resources._2_hover_blue);
				_instance._toolbarHoverImages.Add(Resources._3_hover_blue);
				_instance._toolbarHoverImages.Add(Resources._11_hover_blue);
				_instance._toolbarHoverImages.Add(Resources._4_hover_blue);
				_instance._toolbarHoverImages.Add(Resources._5_hover_blue);
				_instance._toolbarHoverImages.Add(Resources._6_hover_blue);
				_instance._toolbarHoverImages.Add(Resources._7_hover_blue);
				_instance._toolbarHoverImages.Add(Resources._8_hover_blue);
				_instance._toolbarHoverImages.Add(Resources._9_hover_blue);
				_instance._toolbarHoverImages.Add(Resources._10_hover_blue);
				_instance._toolbarClickImages = new List<Image>();
				_instance._toolbarClickImages.Add(Resources._1_click_blue);
				_instance._toolbarClickImages.Add(Resources._2_click_blue);
				_instance._toolbarClickImages.Add(Resources._3_click_blue);
				_instance._toolbarClickImages.Add(Resources._11_click_blue);
				_instance._toolbarClickImages.Add(Resources._4_click_blue);
				_instance._toolbarClickImages.Add(Resources._5_click_blue);
				_instance._toolbarClickImages.Add(Resources._6_click_blue);
				_instance._toolbarClickImages.Add(Resources._7_click_blue);
				_instance._toolbarClickImages.Add(Resources._8_click_blue);
				_instance._toolbarClickImages.Add(Resources._9_click_blue);
				_instance._toolbarClickImages.Add(Resources._10_click_blue);
				_instance._activeFrameOuterLineColor = Color.FromArgb(0, 0, 0);
				_instance._activeFrameMiddleLineColor = Color.FromArgb(76, 76, 76);
				_instance._activeFrameColor = Color.FromArgb(38, 38, 38);
				_instance._inactiveFrameOuterLineColor = Color.FromArgb(51, 51, 51);
				_instance._inactiveFrameMiddleLineColor = Color.FromArgb(112, 112, 112);
				_instance._inactiveFrameColor = Color.FromArgb(81, 81, 81);
				_instance.atm = Color.FromArgb(38, 41, 51);
				_instance._frameTitleTextColor = Color.FromArgb(255, 255, 255);
				_instance.ato = Color.FromArgb(91, 92, 96);
				_instance.atp = Color.FromArgb(27, 29, 36);
				_instance.atq = Color.FromArgb(12, 13, 14);
				_instance.atr = Color.FromArgb(94, 94, 94);
				_instance._toolbarLine1Color = Color.FromArgb(73, 74, 77);
				_instance._toolbarLine2Color = Color.FromArgb(0, 0, 0);
				_instance.atu = Color.FromArgb(242, 242, 242);
				_instance.atv = Color.FromArgb(193, 193, 193);
				_instance._tabBarBorderLineColor = _instance._borderColor;
				_instance._tabBarBorderFillColor = Color.FromArgb(127, 128, 133);
				_instance._selectedTabTextColor = Color.FromArgb(255, 255, 255);
				_instance._tabTextColor = Color.FromArgb(180, 180, 180);
				_instance.atz = Color.FromArgb(131, 137, 153);
				_instance.aty = Color.FromArgb(184, 187, 196);
				_instance.atx = Color.FromArgb(131, 137, 153);
				_instance.atw = Color.FromArgb(184, 187, 196);
				_instance._noteTextColor = Color.FromArgb(255, 102, 0);
				_instance.aub = Color.FromArgb(255, 255, 255);
				_instance.auc = Color.FromArgb(255, 0, 72);
				_instance.auk = Color.FromArgb(18, 18, 19);
				_instance.aul = Color.FromArgb(124, 125, 128);
				_instance._chartBackColor = Color.FromArgb(45, 45, 46);
				_instance._currentPriceTextColor = Color.FromArgb(229, 229, 229);
				// Four-argument FromArgb puts alpha first. Alpha 230 of 255 makes this colour
				// about 90 percent opaque, while the three-argument calls are fully opaque.
				_instance.auo = Color.FromArgb(230, 255, 153, 0);
				_instance.aup = Color.FromArgb(255, 229, 229, 229);
				_instance.auq = Color.FromArgb(255, 45, 45, 46);
				_instance.aux = Color.FromArgb(255, 229, 229, 229);
				_instance.ava = Color.FromArgb(255, 45, 45, 46);
				_instance.avb = Color.FromArgb(255, 229, 229, 229);
				_instance.avc = Color.FromArgb(255, 45, 45, 46);
				_instance.avd = Color.FromArgb(255, 229, 229, 229);
				_instance.aur = Color.FromArgb(204, 122, 0);
				// Alpha 190 of 255 gives about 75 percent opacity; auv below uses the same value.
				_instance.aus = Color.FromArgb(190, 229, 229, 229);
				_instance.aut = Color.FromArgb(0, 0, 0);
				_instance.auu = Color.FromArgb(255, 0, 0, 0);
				_instance.auv = Color.FromArgb(190, 229, 229, 229);
				_instance.auw = Color.FromArgb(0, 0, 0);
				_instance.auy = Color.FromArgb(0, 0, 0);
				_instance.auz = Color.FromArgb(255, 255, 255);
				_instance._zoomBarBackColor = Color.FromArgb(127, 128, 130);
				_instance.avf = Color.FromArgb(255, 255, 255);
				_instance.avg = Color.FromArgb(176, 176, 176);
				_instance.axb = Color.FromArgb(173, 174, 179);
				_instance.axc = Color.FromArgb(255, 255, 255);
				_instance.axd = Color.FromArgb(107, 124, 255);
				_instance.axe = Color.FromArgb(159, 165, 217);
				_instance.axf = Color.FromArgb(107, 124, 255);
				_instance.axg = Color.FromArgb(159, 165, 217);
				_instance.axh = Color.FromArgb(159, 165, 217);
				_instance.axi = Color.FromArgb(255, 255, 255);
				_instance.axj = Color.FromArgb(0, 0, 0);
				_instance.axk = Color.FromArgb(153, 153, 153);
				_instance.axl = Color.FromArgb(255, 255, 255);
				_instance.axm = Color.FromArgb(0, 0, 0);
				_instance.axn = Color.FromArgb(0, 0, 0);
				_instance.axo = Color.FromArgb(223, 223, 223);
				_instance.aud = Color.FromArgb(153, 153, 153);
				_instance.awz = Color.FromArgb(255, 26, 64);
				_instance.awy = Color.FromArgb(0, 0, 0);
			}
			if (themeIndex == 1)
			{
				_instance.ars = Color.FromArgb(199, 220, 255);
				_instance.art = Color.FromArgb(153, 153, 152);
				_instance.awb = Color.FromArgb(254, 254, 254);
				_instance.awc = Color.FromArgb(229, 229, 229);
				_instance.awd = Color.FromArgb(242, 242, 242);
				_instance._toolbarHoverImage = Resources.toolbar_hover_white;
				_instance._toolbarClickImage = Resources.toolbar_click_white;
				_instance._toolbarLeftHoverImage = Resources.toolbar_Lefthover_white;
				_instance._toolbarRightHoverImage = Resources.toolbar_Righthover_white;
				_instance._toolbarLeftClickImage = Resources.toolbar_click_left_white;
				_instance._toolbarRightClickImage = Resources.toolbar_click_right_white;
				_instance._magnetOffImage = Resources.magnet_white;
				_instance._magnetOnImage = Resources.magnet_click_white;
				_instance._toolbarBorderColor = Color.FromArgb(153, 153, 153);
				_instance._windowBackColor = Color.FromArgb(239, 239, 239);
				_instance._textColor = Color.Black;
				_instance.arw = Color.FromArgb(255, 76, 126);
				_instance._accentColor = Color.FromArgb(76, 126, 255);
				_instance._backColor = Color.FromArgb(239, 239, 239);
				// Here _panelBorderColor and _borderColor get equal values from separate literals,
				// so editing one literal does not carry over to the other. In the index 0 branch
				// the panel border copies _borderColor instead.
				_instance._panelBorderColor = Color.FromArgb(131, 137, 153);
				_instance._borderColor = Color.FromArgb(131, 137, 153);
				_instance._gridBackColor = Color.FromArgb(237, 239, 242);
				_instance._headerBackColor = Color.FromArgb(212, 214, 220);
				_instance.avv = Color.FromArgb(194, 197, 205);
				_instance._selectedBackColor = Color.FromArgb(199, 220, 255);
				_instance._rowBackColor = Color.White;
				_instance._alternatingRowBackColor = Color.FromArgb(219, 225, 235);
				// avz copies _headerBackColor here, so this line must follow the header
				// assignment. In the index 0 branch it is a separate literal.
				_instance.avz = _instance._headerBackColor;
				_instance._highlightLineColor = Color.FromArgb(242, 243, 245);
				_instance._shadowLineColor = Color.FromArgb(131, 157, 153);
				_instance.ash = Color.FromArgb(0, 0, 0);
				_instance.asi = Color.FromArgb(229, 11, 48);
				_instance.asj = Color.FromArgb(0, 0, 0);
				_instance.ask = Color.FromArgb(229, 11, 48);
				_instance.asl = Color.Black;
				_instance.asm = Color.FromArgb(170, 170, 170);
				_instance.asn = Color.FromArgb(136, 136, 136);
				_instance.aso = Color.FromArgb(255, 255, 255);
				_instance._currencyPairTextColor = Color.FromArgb(37, 76, 145);
				_instance._selectedCurrencyPairTextColor = Color.FromArgb(255, 132, 25);
				_instance._splitterLineColor = Color.FromArgb(191, 191, 191);
				_instance._splitterShadowColor = Color.FromArgb(253, 253, 253);
				_instance.ast = Color.FromArgb(205, 205, 205);
				_instance._buyTextColor = Color.Black;
				_instance.asw = Color.Black;
				_instance.asx = Color.FromArgb(148, 77, 77);
				_instance._sellTextColor = Color.Black;
				_instance.asz = Color.Black;
				_instance.ata = Color.FromArgb(132, 145, 105);
				_instance._selectedItemBackColor = Color.FromArgb(199, 220, 255);
				_instance._sortGlyphBrush = new SolidBrush(Color.FromArgb(77, 80, 89));
				_instance.asu = Color.FromArgb(153, 153, 153);
				_instance._toolbarImages = new List<Image>();
				_instance._toolbarImages.Add(Resources._1_white);
				_instance._toolbarImages.Add(Resources._2_white);
				_instance._toolbarImages.Add(Resources._3_white);
				_instance._toolbarImages.Add(Resources._11_white);
				_instance._toolbarImages.Add(Resources._4_white);
				_instance._toolbarImages.Add(Resources._5_white);
				_instance._toolbarImages.Add(Resources._6_white);
				_instance._toolbarImages.Add(Resources._7_white);
				_instance._toolbarImages.Add(Resources._8_white);
				_instance._toolbarImages.Add(Resources._9_white);
				_instance._toolbarImages.Add(Resources._10_white);
				_instance._toolbarHoverImages = new List<Image>();
				_instance._toolbarHoverImages.Add(Resources._1_hover_white);
				_instance._toolbarHoverImages.Add(Resources._2_hover_white);
				_instance._toolbarHoverImages.Add(Resources._3_hover_white);
				_instance._toolbarHoverImages.Add(Resources._11_hover_white);
				_instance._toolbarHoverImages.Add(Resources._4_hover_white);
				_instance._toolbarHoverImages.Add(Resources._5_hover_white);
				_instance._toolbarHoverImages.Add(Resources._6_hover_white);
				_instance._toolbarHoverImages.Add(Resources._7_hover_white);
				_instance._toolbarHoverImages.Add(Resources._8_hover_white);
				_instance._toolbarHoverImages.Add(Resources._9_hover_white);
				_instance._toolbarHoverImages.Add(Resources._10_hover_white);
				_instance._toolbarClickImages = new List<Image>();
				_instance._toolbarClickImages.Add(Resources._1_click_white);
				_instance._toolbarClickImages.Add(Resources._2_click_white);
				_instance._toolbarClickImages.Add(Resources._3_click_white);
				_instance._toolbarClickImages.Add(Resources._11_click_white);
				_instance._toolbarClickImages.Add(Resources._4_click_white);
				_instance._toolbarClickImages.Add(Resources._5_click_white);
				_instance._toolbarClickImages.Add(Resources._6_click_white);
				_instance._toolbarClickImages.Add(Resources._7_click_white);
				_instance._toolbarClickImages.Add(Resources._8_click_white);
				_instance._toolbarClickImages.Add(Resources._9_click_white);
				_instance._toolbarClickImages.Add(Resources._10_click_white);
				_instance._activeFrameOuterLineColor = Color.FromArgb(79, 83, 89);
				_instance._activeFrameMiddleLineColor = Color.FromArgb(212, 214, 219);
				_instance._activeFrameColor = Color.FromArgb(136, 139, 146);
				_instance._inactiveFrameOuterLineColor = Color.FromArgb(131, 134, 138);
				_instance._inactiveFrameMiddleLineColor = Color.FromArgb(212, 214, 219);
				_instance._inactiveFrameColor = Color.FromArgb(171, 174, 178);
				_instance.atm = Color.FromArgb(237, 239, 242);
				_instance._frameTitleTextColor = Color.FromArgb(255, 255, 255);
				// ato and atp copy the window and header colours set earlier in this branch, so
				// these two lines depend on that earlier order.
				_instance.ato = _instance._windowBackColor;
				_instance.atp = _instance._headerBackColor;
				_instance.atq = Color.FromArgb(204, 204, 204);
				_instance.atr = Color.FromArgb(255, 255, 255);
				_instance._toolbarLine1Color = Color.FromArgb(255, 255, 255);
				_instance._toolbarLine2Color = Color.FromArgb(0, 0, 0);
				_instance.atu = Color.FromArgb(249, 249, 249);
				_instance.atv = Color.FromArgb(237, 237, 237);
				_instance._tabBarBorderLineColor = _instance._borderColor;
				_instance._tabBarBorderFillColor = Color.FromArgb(237, 237, 240);
				_instance._selectedTabTextColor = Color.FromArgb(0, 0, 0);
				_instance._tabTextColor = Color.FromArgb(41, 41, 41);
				_instance.atz = Color.FromArgb(170, 170, 170);
				_instance.aty = Color.FromArgb(203, 203, 203);
				_instance.atx = Color.FromArgb(170, 170, 170);
				_instance.atw = Color.FromArgb(203, 203, 203);
				_instance._noteTextColor = Color.FromArgb(255, 102, 0);
				_instance.aub = Color.FromArgb(0, 0, 0);
				_instance.auc = Color.FromArgb(76, 126, 255);
				_instance.auk = Color.FromArgb(247, 247, 247);
				_instance.aul = Color.FromArgb(255, 255, 255);
				// Alpha 255 makes these four-argument colours fully opaque, the same as the
				// three-argument form with the last three numbers.
				_instance._chartBackColor = Color.FromArgb(255, 240, 240, 242);
				_instance._currentPriceTextColor = Color.FromArgb(255, 0, 0, 0);
				_instance.auo = Color.FromArgb(255, 255, 153, 0);
				_instance.aup = Color.FromArgb(255, 0, 0, 0);
				_instance.auq = Color.FromArgb(255, 240, 240, 242);
				_instance.aux = Color.FromArgb(255, 0, 0, 0);
				_instance.ava = Color.FromArgb(255, 240, 240, 242);
				_instance.avb = Color.FromArgb(255, 0, 0, 0);
				_instance.avc = Color.FromArgb(255, 240, 240, 242);
				_instance.avd = Color.FromArgb(255, 0, 0, 0);
				_instance.aur = Color.FromArgb(255, 204, 122, 0);
				_instance.aus = Color.FromArgb(255, 193, 200, 212);
				_instance.aut = Color.FromArgb(255, 0, 0, 0);
				_instance.auu = Color.FromArgb(255, 131, 137, 153);
				_instance.auv = Color.FromArgb(255, 193, 200, 212);
				_instance.auw = Color.FromArgb(255, 0, 0, 0);
				_instance.auy = Color.FromArgb(255, 131, 137, 153);
				_instance.auz = Color.FromArgb(255, 255, 255, 255);
				_instance._zoomBarBackColor = Color.FromArgb(212, 214, 220);
				_instance.avf = Color.FromArgb(0, 0, 0);
				_instance.avg = Color.FromArgb(0, 0, 0);
				_instance.axb = Color.FromArgb(237, 239, 242);
				_instance.axc = Color.FromArgb(255, 255, 255);
				_instance.axd = Color.FromArgb(107, 164, 255);
				_instance.axe = Color.FromArgb(199, 220, 255);
				_instance.axf = Color.FromArgb(107, 164, 255);
				_instance.axg = Color.FromArgb(199, 220, 255);
				_instance.axh = Color.FromArgb(199, 220, 255);
				_instance.axi = Color.FromArgb(255, 255, 255);
				// _selectedTextColor copies _textColor, and _textColor is set earlier in this branch to
				// black.
				_instance._selectedTextColor = _instance._textColor;
				_instance.axj = Color.FromArgb(0, 0, 0);
				_instance.axk = Color.FromArgb(172, 168, 153);
				_instance.axl = Color.FromArgb(255, 255, 255);
				_instance.axm = Color.FromArgb(0, 0, 0);
				_instance.axn = Color.FromArgb(0, 0, 0);
				_instance.axo = Color.FromArgb(255, 255, 255);
				_instance.aud = Color.FromArgb(153, 153, 153);
				_instance.awz = Color.FromArgb(229, 11, 48);
				_instance.awy = Color.FromArgb(0, 0, 0);
			}
		}

		/// <summary>
		/// Set by ApplyTheme() from CommonUtility.IsSummerTime for the current date. The setter lets
		/// callers override that result until the next ApplyTheme() call.
		/// </summary>
		public bool IsSummerTime
		{
			get { return _isSummerTime; }
			set { _isSummerTime = value; }
		}

		/// <summary>
		/// The setter stores whatever it is given, including null, and the getter then returns it
		/// unchanged.
		/// </summary>
		public string bzh
		{
			get
			{
				return avm;
			}
			set
			{
				avm = value;
			}
		}

		/// <summary>
		/// Returns avl, which ApplyTheme() sets to 2000.
		/// </summary>
		public int bzi => avl;

		public Color bzj => asl;

		public Color bzk => art;

		/// <summary>
		/// Null until ApplyTheme() has run with index 0 or 1.
		/// </summary>
		public SolidBrush SortGlyphBrush => _sortGlyphBrush;

		/// <summary>
		/// Returns the same Font object on every read, unlike the size properties below. Disposing
		/// it would affect every other reader and the fonts derived from its family.
		/// </summary>
		public Font BaseFont => _baseFont;

		/// <summary>
		/// Each read of FontXSmall to FontXLarge builds a new Font object in the base family at a
		/// fixed pixel size. Callers own the instance and should dispose it, or store it rather than
		/// reading the property over and over.
		/// </summary>
		public Font FontXSmall => new Font(_baseFont.FontFamily, 10f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);

		/// <summary>
		/// Same 12 px size as BaseFont, but a new object on each read.
		/// </summary>
		public Font FontSmall => new Font(_baseFont.FontFamily, 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);

		public Font FontMedium => new Font(_baseFont.FontFamily, 14f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);

		public Font FontLarge => new Font(_baseFont.FontFamily, 17f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);

		public Font FontXLarge => new Font(_baseFont.FontFamily, 22f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);

		/// <summary>
		/// Unlike FontXSmall to FontXLarge, these three copy the base font's style and leave out the
		/// character set argument. In Font's constructor that falls back to the default character
		/// set instead of the base font's one.
		/// </summary>
		public Font bzs => new Font(_baseFont.FontFamily, 11.333f, _baseFont.Style, GraphicsUnit.Pixel);

		/// <summary>
		/// Same 12 px size as FontSmall and BaseFont. It differs only in taking the base style and
		/// the default character set.
		/// </summary>
		public Font bzt => new Font(_baseFont.FontFamily, 12f, _baseFont.Style, GraphicsUnit.Pixel);

		public Font bzu => new Font(_baseFont.FontFamily, 10.667f, _baseFont.Style, GraphicsUnit.Pixel);

		public Color BuyTextColor => _buyTextColor;

		public Color bzw => asw;

		public Color bzx => asx;

		public Color SellTextColor => _sellTextColor;

		public Color bzz => asz;

		public Color caa => ata;

		public Color SelectedItemBackColor => _selectedItemBackColor;

		public Color SelectedTextColor => _selectedTextColor;

		/// <summary>
		/// The setter lets callers swap the image without a theme change. ApplyTheme() with index 0
		/// or 1 overwrites it again.
		/// </summary>
		public Image MagnetOffImage
		{
			get
			{
				return _magnetOffImage;
			}
			set
			{
				_magnetOffImage = value;
			}
		}

		public Image MagnetOnImage
		{
			get
			{
				return _magnetOnImage;
			}
			set
			{
				_magnetOnImage = value;
			}
		}

		public Color caf => asu;

		public Color cag => ars;

		public Color AccentColor => _accentColor;

		public Color cai => arw;

		public Color WindowBackColor => _windowBackColor;

		public Color TextColor => _textColor;

		public Color PanelBorderColor => _panelBorderColor;

		public Color GridBackColor => _gridBackColor;

		public Color HeaderBackColor => _headerBackColor;

		public Color cao => avv;

		public Color RowBackColor => _rowBackColor;

		public Color AlternatingRowBackColor => _alternatingRowBackColor;

		public Color SelectedBackColor => _selectedBackColor;

		public Color cas => avz;

		public Color cat => ash;

		public Color cau => asi;

		public Color cav => asj;

		public Color caw => ask;

		public Color cax => ast;

		public Color cay => aud;

		/// <summary>
		/// Returns 50 once ApplyTheme() has run, and 0 before.
		/// </summary>
		public int AnimationInterval => _animationInterval;

		/// <summary>
		/// Before ApplyTheme() this is the path built by GetInstance(); afterwards it is the one
		/// built by ApplyTheme(). A caller that caches it early can therefore hold a different
		/// path.
		/// </summary>
		public string PinFilePath => _pinFilePath;

		/// <summary>
		/// Follows the same two-stage rule as PinFilePath.
		/// </summary>
		public string cbb => avi;

		public string LogFilePath => _logFilePath;

		public int cbd => avk;

		public Color BackColor => _backColor;

		public Color BorderColor => _borderColor;

		public Color cbg => awb;

		public Color cbh => awc;

		public Color cbi => awd;

		public Image ToolbarHoverImage => _toolbarHoverImage;

		public Image ToolbarLeftHoverImage => _toolbarLeftHoverImage;

		public Image ToolbarRightHoverImage => _toolbarRightHoverImage;

		public Image ToolbarClickImage => _toolbarClickImage;

		public Image ToolbarLeftClickImage => _toolbarLeftClickImage;

		public Image ToolbarRightClickImage => _toolbarRightClickImage;

		public Color ToolbarBorderColor => _toolbarBorderColor;

		/// <summary>
		/// Returns the live list, not a copy. A caller that adds or removes items changes what
		/// every other reader sees until ApplyTheme() replaces the list. It is null before the
		/// first ApplyTheme() with index 0 or 1.
		/// </summary>
		public List<Image> ToolbarImages => _toolbarImages;

		public List<Image> ToolbarHoverImages => _toolbarHoverImages;

		public List<Image> ToolbarClickImages => _toolbarClickImages;

		public int ToolbarImageTop => _toolbarImageTop;

		public int ToolbarButtonTop => _toolbarButtonTop;

		public int ToolbarTextLeft => _toolbarTextLeft;

		public bool cbw => awx;

		public int ToolbarTextTop => _toolbarTextTop;

		public Color cby => awy;

		public Color cbz => awz;

		public Color HighlightLineColor => _highlightLineColor;

		public Color ShadowLineColor => _shadowLineColor;

		public Color SplitterLineColor => _splitterLineColor;

		public Color SplitterShadowColor => _splitterShadowColor;

		public Color cce => asm;

		public Color ccf => asn;

		public Color ccg => aso;

		public Color CurrencyPairTextColor => _currencyPairTextColor;

		public Color SelectedCurrencyPairTextColor => _selectedCurrencyPairTextColor;

		public Size ccj => avn;

		public Size WindowMinimumSize => _windowMinimumSize;

		public int ccl => avp;

		public Color ActiveFrameOuterLineColor => _activeFrameOuterLineColor;

		public Color ActiveFrameMiddleLineColor => _activeFrameMiddleLineColor;

		public Color ActiveFrameColor => _activeFrameColor;

		public Color InactiveFrameOuterLineColor => _inactiveFrameOuterLineColor;

		public Color InactiveFrameMiddleLineColor => _inactiveFrameMiddleLineColor;

		public Color InactiveFrameColor => _inactiveFrameColor;

		public Color ccs => atm;

		public Color FrameTitleTextColor => _frameTitleTextColor;

		public bool ccu => ate;

		public bool ccv => atd;

		public ContentAlignment ccw => atf;

		public Color ccx => ato;

		public Color ccy => atp;

		public Color ccz => atq;

		public Color cda => atr;

		public bool cdb => ats;

		public bool cdc => att;

		public Color ToolbarLine1Color => _toolbarLine1Color;

		public Color ToolbarLine2Color => _toolbarLine2Color;

		public Color cdf => atu;

		public Color cdg => atv;

		public Color TabBarBorderLineColor => _tabBarBorderLineColor;

		public Color TabBarBorderFillColor => _tabBarBorderFillColor;

		public Color SelectedTabTextColor => _selectedTabTextColor;

		public Color TabTextColor => _tabTextColor;

		public Color cdl => atz;

		public Color cdm => aty;

		public Color cdn => atx;

		public Color cdo => atw;

		public Color NoteTextColor => _noteTextColor;

		public Color cdq => aub;

		public Color cdr => auc;

		public Color cds => auk;

		public Color cdt => aul;

		public Color ChartBackColor => _chartBackColor;

		public Color CurrentPriceTextColor => _currentPriceTextColor;

		public Color cdw => auo;

		public Color cdx => aur;

		public Color cdy => aus;

		public Color cdz => aut;

		public Color cea => auu;

		public Color ceb => auv;

		public Color cec => auw;

		public Color ced => auy;

		public Color cee => auz;

		public Color ZoomBarBackColor => _zoomBarBackColor;

		public Color ceg => aup;

		public Color ceh => auq;

		public Color cei => aux;

		public Color cej => ava;

		public Color cek => avb;

		public Color cel => avc;

		public Color cem => avd;

		public Color cen => avf;

		public Color ceo => avg;

		/// <summary>
		/// cep to cfc read through the static _instance rather than this. The private constructor
		/// is called only from GetInstance(), which stores its result in _instance, so both refer
		/// to the same object.
		/// </summary>
		public Color cep => _instance.axb;

		public Color ceq => _instance.axc;

		public Color cer => _instance.axd;

		public Color ces => _instance.axe;

		public Color cet => _instance.axf;

		public Color ceu => _instance.axg;

		public Color cev => _instance.axh;

		public Color cew => _instance.axi;

		public Color cex => _instance.axj;

		public Color cey => _instance.axk;

		public Color cez => _instance.axl;

		public Color cfa => _instance.axm;

		public Color cfb => _instance.axn;

		public Color cfc => _instance.axo;

		/// <summary>
		/// Also read through _instance. ApplyTheme() sets the value the same way for every theme
		/// index.
		/// </summary>
		public Color DisabledTextColor => _instance._disabledTextColor;

		/// <summary>
		/// The setters on the six gradient colours of the settle buttons (all, sell and buy, top and
		/// bottom) let callers change these shared colours at run time. The next call to
		/// ApplyTheme() resets them to their fixed values.
		/// </summary>
		public Color AllSettleButtonGradientTop
		{
			get
			{
				return _allSettleButtonGradientTop;
			}
			set
			{
				_allSettleButtonGradientTop = value;
			}
		}

		/// <summary>
		/// Like the other five gradient setters, this only stores the value and raises no
		/// notification. Readers see the change only the next time they read the property.
		/// </summary>
		public Color SellSettleButtonGradientTop
		{
			get
			{
				return _sellSettleButtonGradientTop;
			}
			set
			{
				_sellSettleButtonGradientTop = value;
			}
		}

		public Color BuySettleButtonGradientTop
		{
			get
			{
				return _buySettleButtonGradientTop;
			}
			set
			{
				_buySettleButtonGradientTop = value;
			}
		}

		public Color AllSettleButtonGradientBottom
		{
			get
			{
				return _allSettleButtonGradientBottom;
			}
			set
			{
				_allSettleButtonGradientBottom = value;
			}
		}

		public Color SellSettleButtonGradientBottom
		{
			get
			{
				return _sellSettleButtonGradientBottom;
			}
			set
			{
				_sellSettleButtonGradientBottom = value;
			}
		}

		public Color BuySettleButtonGradientBottom
		{
			get
			{
				return _buySettleButtonGradientBottom;
			}
			set
			{
				_buySettleButtonGradientBottom = value;
			}
		}
	}
}
