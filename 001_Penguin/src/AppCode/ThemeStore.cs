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
	/// sizes and the paths of the settings files. Reach it through axr(); the constructor is
	/// private so only one instance exists.
	/// </summary>
	public class hy
	{
		/// <summary>
		/// The single shared instance. It is created lazily by axr() and filled in by axs(), so
		/// every member stays at its default value until axs() has run.
		/// </summary>
		private static hy arb;
		private int arc;
		private int avk;
		private int avl;
		private bool avq;
		private Color ars;
		private Color art;
		private Color aru;
		private Color arv;
		private Color arw;
		private Color arx;
		private Color ary;
		private Color asb = Color.FromArgb(141, 161, 182);
		private Color asc;
		private Color asd;
		private Color ase;
		private Color asf;
		private Color asg;
		private Color ash;
		private Color asi;
		private Color asj;
		private Color ask;
		private Color asl;
		private Color asm;
		private Color asn;
		private Color aso;
		private Color asp;
		private Color asq;
		private Color asr;
		private Color ass;
		private Color ast;
		private Color asu;
		private Color asv;
		private Color asw;
		private Color asx;
		private Color asy;
		private Color asz;
		private Color ata;
		private Color atb;
		private Color atc;
		private bool atd;
		private bool ate;
		private ContentAlignment atf;
		private Color atg;
		private Color ath;
		private Color ati;
		private Color atj;
		private Color atk;
		private Color atl;
		private Color atm;
		private Color atn;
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
		private Color aua;
		private Color aub;
		private Color auc;
		private Color aud;
		private Color aue;
		private Color auf;
		private Color aug;
		private Color auh;
		private Color aui;
		private Color auj;
		private Color auk;
		private Color aul;
		private Color aum;
		private Color aun;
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
		private Color ave;
		private Color avf;
		private Color avg;
		private string avh;
		private string avi;
		private string avj;
		/// <summary>
		/// Default for bzh. It is replaceable through the setter and is never touched by axs().
		/// </summary>
		private string avm = Strings.bta(280369);
		private Font ard;
		/// <summary>
		/// The constants below mirror the pixel sizes passed to the bzn..bzu font properties. Those
		/// properties use literal numbers, so changing a constant here does not change the font it
		/// sits beside.
		/// </summary>
		private const float are = 10f;
		private const float arf = 12f;
		private const float arg = 14f;
		private const float arh = 17f;
		private const float ari = 22f;
		private const float arj = 11.333f;
		private const float ark = 12f;
		private const float arl = 10.667f;
		/// <summary>
		/// Public scale factors that run from 0.86 up to 1.84. Only callers outside this class use
		/// them.
		/// </summary>
		public const float arm = 0.86f;
		public const float arn = 1f;
		public const float aro = 1.2f;
		public const float arp = 1.45f;
		public const float arq = 1.84f;
		public Color arz = Color.Yellow;
		public Color asa = Color.Red;
		private Size avn;
		private Size avo;
		private int avp;
		private Image avr;
		private Image avs;
		private Color avt;
		private Color avu;
		private Color avv;
		private Color avw;
		private Color avx;
		private Color avy;
		private Color avz;
		private SolidBrush awa;
		private Color awb;
		private Color awc;
		private Color awd;
		private Image awe;
		private Image awf;
		private Image awg;
		private Image awh;
		private Image awi;
		private Image awj;
		private Color awk;
		private List<Image> awl;
		private List<Image> awm;
		private List<Image> awn;
		private Color awo;
		private Color awp;
		private Color awq;
		private Color awr;
		private Color aws;
		private Color awt;
		private int awu;
		private int awv;
		private int aww;
		private bool awx;
		private Color awy;
		private Color awz;
		private int axa;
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
			get => asb;
			set => asb = value;

		}

		/// <summary>
		/// Private, so that axr() alone creates instances. The base font is built here, so bzm is
		/// set even if axs() is never called.
		/// </summary>
		private hy()
		{
			// The size is in pixels rather than points, so text keeps the same pixel height
			// whatever the system DPI. The last argument is the GDI character set byte; every font
			// derived with the same size/style form keeps it.
			ard = new Font(Strings.bta(280556), 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);
		}

		/// <summary>
		/// Returns the shared instance and creates it on first use. On creation it also makes sure
		/// the user's data folder exists and records the three settings file paths. It does not set
		/// any colours, so call axs() before reading theme members. There is no locking, so first
		/// use from two threads at once could build two instances.
		/// </summary>
		public static hy axr()
		{
			if (arb == null)
			{
				arb = new hy();
				// The folder name is a fixed prefix followed by the entry assembly's name. Each
				// executable that uses this class therefore gets its own folder. Without a managed
				// entry point (a test host's domain) this assembly's name stands in.
				string folderName = Strings.bta(280535) + (Assembly.GetEntryAssembly() ?? typeof(hy).Assembly).GetName().Name;
				// Takes the parent of the roaming ApplicationData folder.
				string appDataParent = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
				// Goes one level higher again. On Vista and later (major version 6 and up)
				// ApplicationData sits two levels below the user profile, so this gives the
				// profile root.
				string profileRoot = Directory.GetParent(appDataParent).FullName;
				string dataFolder = string.Empty;
				// Before Windows 6 the folder goes under the parent of ApplicationData. From
				// Windows 6 on it goes under the profile root. The name is joined by plain
				// concatenation, so the prefix from Strings.bta must begin with a path separator.
				dataFolder = ((Environment.OSVersion.Version.Major < 6) ? (appDataParent + folderName) : (profileRoot + folderName));
				// CreateDirectory would succeed on an existing folder anyway, so this check only
				// saves a call. A failure such as access denied propagates to the caller of axr().
				if (!Directory.Exists(dataFolder))
				{
					Directory.CreateDirectory(dataFolder);
				}
				// The three paths are built by concatenation onto the data folder. axs()
				// overwrites them straight away using different Strings.bta keys, so the values
				// set here last only until the theme is applied.
				arb.avi = dataFolder + Strings.bta(280537);
				arb.avj = dataFolder + Strings.bta(280523);
				arb.avh = dataFolder + Strings.bta(280503);
			}
			return arb;
		}

		/// <summary>
		/// Applies a theme to the shared instance. Index 0 fills the dark palette with blue images,
		/// and 1 fills the light palette with white images. Any other index sets only the shared
		/// values above the two branches, so every theme colour, image and list stays at
		/// default(Color) or null.
		/// </summary>
		public static void axs(int themeIndex)
		{
			// Ensures the instance exists before writing to it. Calling this more than once simply
			// overwrites the same fields with the values of the new theme.
			arb = axr();
			arb.arc = 50;
			arb.avk = 2;
			arb.avl = 2000;
			// This repeats the data folder setup from axr(), but with its own Strings.bta keys.
			// After this method the folder and file paths come from here, not from axr().
			string folderName = Strings.bta(280459) + (Assembly.GetEntryAssembly() ?? typeof(hy).Assembly).GetName().Name;
			string appDataParent = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
			string profileRoot = Directory.GetParent(appDataParent).FullName;
			string dataFolder = string.Empty;
			dataFolder = ((Environment.OSVersion.Version.Major < 6) ? (appDataParent + folderName) : (profileRoot + folderName));
			if (!Directory.Exists(dataFolder))
			{
				Directory.CreateDirectory(dataFolder);
			}
			arb.avi = dataFolder + Strings.bta(280141);
			arb.avj = dataFolder + Strings.bta(280075);
			arb.avh = dataFolder + Strings.bta(280287);
			// The status flag is worked out once from the current date and time when the theme is
			// applied. It is not re-checked later unless axs() runs again or the bzg setter is
			// used.
			arb.avq = CommonUtility.IsSummerTime(DateTime.Now);
			arb.avn = new Size(140, 25);
			arb.avo = new Size(180, 25);
			arb.avp = 20;
			arb.att = true;
			arb.ats = false;
			arb.awu = 7;
			arb.awv = 3;
			arb.aww = 10;
			arb.awx = true;
			arb.ate = false;
			arb.atd = true;
			arb.atf = ContentAlignment.BottomRight;
			arb.axa = 30;
			// The values from here up to the themeIndex check are the same for both themes. They
			// are also the only colours set when themeIndex is neither 0 nor 1.
			arb.aru = Color.FromArgb(128, 128, 128);
			arb.aug = Color.FromArgb(247, 247, 247);
			arb.auf = Color.FromArgb(248, 146, 146);
			arb.aue = Color.FromArgb(147, 217, 179);
			arb.auj = Color.FromArgb(217, 216, 216);
			arb.aui = Color.FromArgb(240, 138, 138);
			arb.auh = Color.FromArgb(135, 205, 167);
			if (themeIndex == 0)
			{
				arb.ars = Color.FromArgb(159, 165, 217);
				arb.art = Color.FromArgb(127, 127, 127);
				arb.awb = Color.FromArgb(254, 254, 254);
				arb.awc = Color.FromArgb(79, 99, 130);
				arb.awd = Color.FromArgb(49, 155, 230);
				arb.awe = Resources.toolbar_hover_blue;
				arb.awf = Resources.toolbar_Lefthover_blue;
				arb.awg = Resources.toolbar_Righthover_blue;
				arb.awh = Resources.toolbar_click_blue;
				arb.awi = Resources.toolbar_click_left_blue;
				arb.awj = Resources.toolbar_click_right_blue;
				arb.avr = Resources.magnet_blue;
				arb.avs = Resources.magnet_click_blue;
				arb.awk = Color.FromArgb(30, 32, 34);
				arb.arx = Color.FromArgb(107, 108, 112);
				arb.ary = Color.White;
				arb.arw = Color.FromArgb(255, 0, 0);
				arb.arv = Color.FromArgb(0, 0, 255);
				// In the dark theme these are aliases, copied by value from colours assigned just
				// above. This order must be kept: moving the alias ahead of its source would copy
				// default(Color), which is transparent black.
				arb.ase = arb.arx;
				arb.asc = Color.FromArgb(0, 0, 0);
				arb.asd = arb.asc;
				arb.avt = Color.FromArgb(38, 41, 51);
				arb.avu = Color.FromArgb(27, 29, 36);
				arb.avv = Color.FromArgb(15, 16, 20);
				arb.avy = Color.FromArgb(159, 165, 217);
				arb.avw = Color.FromArgb(73, 74, 80);
				arb.avx = Color.FromArgb(49, 51, 57);
				arb.asf = Color.FromArgb(96, 97, 102);
				arb.asg = Color.FromArgb(0, 0, 0);
				arb.avz = Color.FromArgb(127, 128, 130);
				arb.ash = Color.White;
				arb.asi = Color.FromArgb(255, 26, 64);
				arb.asj = Color.Black;
				arb.ask = Color.FromArgb(255, 26, 64);
				arb.asl = Color.White;
				arb.asm = Color.FromArgb(0, 0, 0);
				arb.asn = Color.FromArgb(107, 124, 255);
				arb.aso = Color.FromArgb(49, 51, 57);
				arb.asp = Color.FromArgb(255, 208, 44);
				arb.asq = Color.FromArgb(255, 208, 44);
				arb.asr = arb.asc;
				arb.ass = Color.FromArgb(122, 122, 122);
				arb.ast = Color.FromArgb(159, 165, 217);
				// atb is assigned from ary twice in this branch, here and again below. ary is
				// already set at both points, so both give the same result.
				arb.atb = arb.ary;
				// A new brush is created on every call to axs(). The brush from any earlier call
				// is replaced without being disposed.
				arb.awa = new SolidBrush(Color.White);
				arb.asu = Color.FromArgb(205, 205, 205);
				arb.asv = Color.Black;
				arb.asw = Color.Black;
				arb.asx = Color.FromArgb(148, 77, 77);
				arb.asy = Color.Black;
				arb.asz = Color.Black;
				arb.ata = Color.FromArgb(132, 145, 105);
				arb.atb = arb.ary;
				arb.atc = Color.FromArgb(204, 208, 238);
				// The three image lists hold 11 entries in parallel order: normal, hover, then
				// click. Resource 11 sits in the fourth slot, between 3 and 4. A caller indexing
				// by position relies on this order being the same across the three lists and
				// across both themes.
				arb.awl = new List<Image>();
				arb.awl.Add(Resources._1_blue);
				arb.awl.Add(Resources._2_blue);
				arb.awl.Add(Resources._3_blue);
				arb.awl.Add(Resources._11_blue);
				arb.awl.Add(Resources._4_blue);
				arb.awl.Add(Resources._5_blue);
				arb.awl.Add(Resources._6_blue);
				arb.awl.Add(Resources._7_blue);
				arb.awl.Add(Resources._8_blue);
				arb.awl.Add(Resources._9_blue);
				arb.awl.Add(Resources._10_blue);
				arb.awn = new List<Image>();
				arb.awn.Add(Resources._1_hover_blue);
				arb.awn.Add(Resources._2_hover_blue);
				arb.awn.Add(Resources._3_hover_blue);
				arb.awn.Add(Resources._11_hover_blue);
				arb.awn.Add(Resources._4_hover_blue);
				arb.awn.Add(Resources._5_hover_blue);
				arb.awn.Add(Resources._6_hover_blue);
				arb.awn.Add(Resources._7_hover_blue);
				arb.awn.Add(Resources._8_hover_blue);
				arb.awn.Add(Resources._9_hover_blue);
				arb.awn.Add(Resources._10_hover_blue);
				arb.awm = new List<Image>();
				arb.awm.Add(Resources._1_click_blue);
				arb.awm.Add(Resources._2_click_blue);
				arb.awm.Add(Resources._3_click_blue);
				arb.awm.Add(Resources._11_click_blue);
				arb.awm.Add(Resources._4_click_blue);
				arb.awm.Add(Resources._5_click_blue);
				arb.awm.Add(Resources._6_click_blue);
				arb.awm.Add(Resources._7_click_blue);
				arb.awm.Add(Resources._8_click_blue);
				arb.awm.Add(Resources._9_click_blue);
				arb.awm.Add(Resources._10_click_blue);
				arb.atg = Color.FromArgb(0, 0, 0);
				arb.ath = Color.FromArgb(76, 76, 76);
				arb.ati = Color.FromArgb(38, 38, 38);
				arb.atj = Color.FromArgb(51, 51, 51);
				arb.atk = Color.FromArgb(112, 112, 112);
				arb.atl = Color.FromArgb(81, 81, 81);
				arb.atm = Color.FromArgb(38, 41, 51);
				arb.atn = Color.FromArgb(255, 255, 255);
				arb.ato = Color.FromArgb(91, 92, 96);
				arb.atp = Color.FromArgb(27, 29, 36);
				arb.atq = Color.FromArgb(12, 13, 14);
				arb.atr = Color.FromArgb(94, 94, 94);
				arb.awo = Color.FromArgb(73, 74, 77);
				arb.awp = Color.FromArgb(0, 0, 0);
				arb.atu = Color.FromArgb(242, 242, 242);
				arb.atv = Color.FromArgb(193, 193, 193);
				arb.awq = arb.asc;
				arb.awr = Color.FromArgb(127, 128, 133);
				arb.aws = Color.FromArgb(255, 255, 255);
				arb.awt = Color.FromArgb(180, 180, 180);
				arb.atz = Color.FromArgb(131, 137, 153);
				arb.aty = Color.FromArgb(184, 187, 196);
				arb.atx = Color.FromArgb(131, 137, 153);
				arb.atw = Color.FromArgb(184, 187, 196);
				arb.aua = Color.FromArgb(255, 102, 0);
				arb.aub = Color.FromArgb(255, 255, 255);
				arb.auc = Color.FromArgb(255, 0, 72);
				arb.auk = Color.FromArgb(18, 18, 19);
				arb.aul = Color.FromArgb(124, 125, 128);
				arb.aum = Color.FromArgb(45, 45, 46);
				arb.aun = Color.FromArgb(229, 229, 229);
				// The four-argument FromArgb takes alpha first. 230 and 190 make these colours
				// partly transparent, while 255 makes a colour opaque.
				arb.auo = Color.FromArgb(230, 255, 153, 0);
				arb.aup = Color.FromArgb(255, 229, 229, 229);
				arb.auq = Color.FromArgb(255, 45, 45, 46);
				arb.aux = Color.FromArgb(255, 229, 229, 229);
				arb.ava = Color.FromArgb(255, 45, 45, 46);
				arb.avb = Color.FromArgb(255, 229, 229, 229);
				arb.avc = Color.FromArgb(255, 45, 45, 46);
				arb.avd = Color.FromArgb(255, 229, 229, 229);
				arb.aur = Color.FromArgb(204, 122, 0);
				arb.aus = Color.FromArgb(190, 229, 229, 229);
				arb.aut = Color.FromArgb(0, 0, 0);
				arb.auu = Color.FromArgb(255, 0, 0, 0);
				arb.auv = Color.FromArgb(190, 229, 229, 229);
				arb.auw = Color.FromArgb(0, 0, 0);
				arb.auy = Color.FromArgb(0, 0, 0);
				arb.auz = Color.FromArgb(255, 255, 255);
				arb.ave = Color.FromArgb(127, 128, 130);
				arb.avf = Color.FromArgb(255, 255, 255);
				arb.avg = Color.FromArgb(176, 176, 176);
				arb.axb = Color.FromArgb(173, 174, 179);
				arb.axc = Color.FromArgb(255, 255, 255);
				arb.axd = Color.FromArgb(107, 124, 255);
				arb.axe = Color.FromArgb(159, 165, 217);
				arb.axf = Color.FromArgb(107, 124, 255);
				arb.axg = Color.FromArgb(159, 165, 217);
				arb.axh = Color.FromArgb(159, 165, 217);
				arb.axi = Color.FromArgb(255, 255, 255);
				arb.axj = Color.FromArgb(0, 0, 0);
				arb.axk = Color.FromArgb(153, 153, 153);
				arb.axl = Color.FromArgb(255, 255, 255);
				arb.axm = Color.FromArgb(0, 0, 0);
				arb.axn = Color.FromArgb(0, 0, 0);
				arb.axo = Color.FromArgb(223, 223, 223);
				arb.aud = Color.FromArgb(153, 153, 153);
				arb.awz = Color.FromArgb(255, 26, 64);
				arb.awy = Color.FromArgb(0, 0, 0);
			}
			if (themeIndex == 1)
			{
				arb.ars = Color.FromArgb(199, 220, 255);
				arb.art = Color.FromArgb(153, 153, 152);
				arb.awb = Color.FromArgb(254, 254, 254);
				arb.awc = Color.FromArgb(229, 229, 229);
				arb.awd = Color.FromArgb(242, 242, 242);
				arb.awe = Resources.toolbar_hover_white;
				arb.awh = Resources.toolbar_click_white;
				arb.awf = Resources.toolbar_Lefthover_white;
				arb.awg = Resources.toolbar_Righthover_white;
				arb.awi = Resources.toolbar_click_left_white;
				arb.awj = Resources.toolbar_click_right_white;
				arb.avr = Resources.magnet_white;
				arb.avs = Resources.magnet_click_white;
				arb.awk = Color.FromArgb(153, 153, 153);
				arb.arx = Color.FromArgb(239, 239, 239);
				arb.ary = Color.Black;
				arb.arw = Color.FromArgb(255, 76, 126);
				arb.arv = Color.FromArgb(76, 126, 255);
				arb.ase = Color.FromArgb(239, 239, 239);
				arb.asd = Color.FromArgb(131, 137, 153);
				arb.asc = Color.FromArgb(131, 137, 153);
				arb.avt = Color.FromArgb(237, 239, 242);
				arb.avu = Color.FromArgb(212, 214, 220);
				arb.avv = Color.FromArgb(194, 197, 205);
				arb.avy = Color.FromArgb(199, 220, 255);
				arb.avw = Color.White;
				arb.avx = Color.FromArgb(219, 225, 235);
				// In the light theme avz, ato and atp are aliases, copied by value from colours
				// set earlier in this branch. They must stay after their source assignments.
				arb.avz = arb.avu;
				arb.asf = Color.FromArgb(242, 243, 245);
				arb.asg = Color.FromArgb(131, 157, 153);
				arb.ash = Color.FromArgb(0, 0, 0);
				arb.asi = Color.FromArgb(229, 11, 48);
				arb.asj = Color.FromArgb(0, 0, 0);
				arb.ask = Color.FromArgb(229, 11, 48);
				arb.asl = Color.Black;
				arb.asm = Color.FromArgb(170, 170, 170);
				arb.asn = Color.FromArgb(136, 136, 136);
				arb.aso = Color.FromArgb(255, 255, 255);
				arb.asp = Color.FromArgb(37, 76, 145);
				arb.asq = Color.FromArgb(255, 132, 25);
				arb.asr = Color.FromArgb(191, 191, 191);
				arb.ass = Color.FromArgb(253, 253, 253);
				arb.ast = Color.FromArgb(205, 205, 205);
				arb.asv = Color.Black;
				arb.asw = Color.Black;
				arb.asx = Color.FromArgb(148, 77, 77);
				arb.asy = Color.Black;
				arb.asz = Color.Black;
				arb.ata = Color.FromArgb(132, 145, 105);
				arb.atc = Color.FromArgb(199, 220, 255);
				arb.awa = new SolidBrush(Color.FromArgb(77, 80, 89));
				arb.asu = Color.FromArgb(153, 153, 153);
				arb.awl = new List<Image>();
				arb.awl.Add(Resources._1_white);
				arb.awl.Add(Resources._2_white);
				arb.awl.Add(Resources._3_white);
				arb.awl.Add(Resources._11_white);
				arb.awl.Add(Resources._4_white);
				arb.awl.Add(Resources._5_white);
				arb.awl.Add(Resources._6_white);
				arb.awl.Add(Resources._7_white);
				arb.awl.Add(Resources._8_white);
				arb.awl.Add(Resources._9_white);
				arb.awl.Add(Resources._10_white);
				arb.awn = new List<Image>();
				arb.awn.Add(Resources._1_hover_white);
				arb.awn.Add(Resources._2_hover_white);
				arb.awn.Add(Resources._3_hover_white);
				arb.awn.Add(Resources._11_hover_white);
				arb.awn.Add(Resources._4_hover_white);
				arb.awn.Add(Resources._5_hover_white);
				arb.awn.Add(Resources._6_hover_white);
				arb.awn.Add(Resources._7_hover_white);
				arb.awn.Add(Resources._8_hover_white);
				arb.awn.Add(Resources._9_hover_white);
				arb.awn.Add(Resources._10_hover_white);
				arb.awm = new List<Image>();
				arb.awm.Add(Resources._1_click_white);
				arb.awm.Add(Resources._2_click_white);
				arb.awm.Add(Resources._3_click_white);
				arb.awm.Add(Resources._11_click_white);
				arb.awm.Add(Resources._4_click_white);
				arb.awm.Add(Resources._5_click_white);
				arb.awm.Add(Resources._6_click_white);
				arb.awm.Add(Resources._7_click_white);
				arb.awm.Add(Resources._8_click_white);
				arb.awm.Add(Resources._9_click_white);
				arb.awm.Add(Resources._10_click_white);
				arb.atg = Color.FromArgb(79, 83, 89);
				arb.ath = Color.FromArgb(212, 214, 219);
				arb.ati = Color.FromArgb(136, 139, 146);
				arb.atj = Color.FromArgb(131, 134, 138);
				arb.atk = Color.FromArgb(212, 214, 219);
				arb.atl = Color.FromArgb(171, 174, 178);
				arb.atm = Color.FromArgb(237, 239, 242);
				arb.atn = Color.FromArgb(255, 255, 255);
				arb.ato = arb.arx;
				arb.atp = arb.avu;
				arb.atq = Color.FromArgb(204, 204, 204);
				arb.atr = Color.FromArgb(255, 255, 255);
				arb.awo = Color.FromArgb(255, 255, 255);
				arb.awp = Color.FromArgb(0, 0, 0);
				arb.atu = Color.FromArgb(249, 249, 249);
				arb.atv = Color.FromArgb(237, 237, 237);
				arb.awq = arb.asc;
				arb.awr = Color.FromArgb(237, 237, 240);
				arb.aws = Color.FromArgb(0, 0, 0);
				arb.awt = Color.FromArgb(41, 41, 41);
				arb.atz = Color.FromArgb(170, 170, 170);
				arb.aty = Color.FromArgb(203, 203, 203);
				arb.atx = Color.FromArgb(170, 170, 170);
				arb.atw = Color.FromArgb(203, 203, 203);
				arb.aua = Color.FromArgb(255, 102, 0);
				arb.aub = Color.FromArgb(0, 0, 0);
				arb.auc = Color.FromArgb(76, 126, 255);
				arb.auk = Color.FromArgb(247, 247, 247);
				arb.aul = Color.FromArgb(255, 255, 255);
				arb.aum = Color.FromArgb(255, 240, 240, 242);
				arb.aun = Color.FromArgb(255, 0, 0, 0);
				arb.auo = Color.FromArgb(255, 255, 153, 0);
				arb.aup = Color.FromArgb(255, 0, 0, 0);
				arb.auq = Color.FromArgb(255, 240, 240, 242);
				arb.aux = Color.FromArgb(255, 0, 0, 0);
				arb.ava = Color.FromArgb(255, 240, 240, 242);
				arb.avb = Color.FromArgb(255, 0, 0, 0);
				arb.avc = Color.FromArgb(255, 240, 240, 242);
				arb.avd = Color.FromArgb(255, 0, 0, 0);
				arb.aur = Color.FromArgb(255, 204, 122, 0);
				arb.aus = Color.FromArgb(255, 193, 200, 212);
				arb.aut = Color.FromArgb(255, 0, 0, 0);
				arb.auu = Color.FromArgb(255, 131, 137, 153);
				arb.auv = Color.FromArgb(255, 193, 200, 212);
				arb.auw = Color.FromArgb(255, 0, 0, 0);
				arb.auy = Color.FromArgb(255, 131, 137, 153);
				arb.auz = Color.FromArgb(255, 255, 255, 255);
				arb.ave = Color.FromArgb(212, 214, 220);
				arb.avf = Color.FromArgb(0, 0, 0);
				arb.avg = Color.FromArgb(0, 0, 0);
				arb.axb = Color.FromArgb(237, 239, 242);
				arb.axc = Color.FromArgb(255, 255, 255);
				arb.axd = Color.FromArgb(107, 164, 255);
				arb.axe = Color.FromArgb(199, 220, 255);
				arb.axf = Color.FromArgb(107, 164, 255);
				arb.axg = Color.FromArgb(199, 220, 255);
				arb.axh = Color.FromArgb(199, 220, 255);
				arb.axi = Color.FromArgb(255, 255, 255);
				// atb copies ary, and ary is set earlier in this branch to black.
				arb.atb = arb.ary;
				arb.axj = Color.FromArgb(0, 0, 0);
				arb.axk = Color.FromArgb(172, 168, 153);
				arb.axl = Color.FromArgb(255, 255, 255);
				arb.axm = Color.FromArgb(0, 0, 0);
				arb.axn = Color.FromArgb(0, 0, 0);
				arb.axo = Color.FromArgb(255, 255, 255);
				arb.aud = Color.FromArgb(153, 153, 153);
				arb.awz = Color.FromArgb(229, 11, 48);
				arb.awy = Color.FromArgb(0, 0, 0);
			}
		}

		/// <summary>
		/// Set by axs() from CommonUtility.IsSummerTime for the current date. The setter lets callers override that
		/// result until the next axs() call.
		/// </summary>
		public bool bzg
		{
			get { return avq; }
			set { avq = value; }
		}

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

		public int bzi => avl;

		public Color bzj => asl;

		public Color bzk => art;

		public SolidBrush bzl => awa;

		public Font bzm => ard;

		/// <summary>
		/// Each read of bzn..bzr builds a new Font object in the base family at a fixed pixel size.
		/// Callers own the instance and should dispose it, or store it rather than reading the
		/// property over and over.
		/// </summary>
		public Font bzn => new Font(ard.FontFamily, 10f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);

		public Font bzo => new Font(ard.FontFamily, 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);

		public Font bzp => new Font(ard.FontFamily, 14f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);

		public Font bzq => new Font(ard.FontFamily, 17f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);

		public Font bzr => new Font(ard.FontFamily, 22f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);

		/// <summary>
		/// Unlike bzn..bzr, these three copy the base font's style and leave out the character set
		/// argument. In Font's constructor that falls back to the default character set instead of
		/// the base font's one.
		/// </summary>
		public Font bzs => new Font(ard.FontFamily, 11.333f, ard.Style, GraphicsUnit.Pixel);

		public Font bzt => new Font(ard.FontFamily, 12f, ard.Style, GraphicsUnit.Pixel);

		public Font bzu => new Font(ard.FontFamily, 10.667f, ard.Style, GraphicsUnit.Pixel);

		public Color bzv => asv;

		public Color bzw => asw;

		public Color bzx => asx;

		public Color bzy => asy;

		public Color bzz => asz;

		public Color caa => ata;

		public Color cab => atc;

		public Color cac => atb;

		public Image cad
		{
			get
			{
				return avr;
			}
			set
			{
				avr = value;
			}
		}

		public Image cae
		{
			get
			{
				return avs;
			}
			set
			{
				avs = value;
			}
		}

		public Color caf => asu;

		public Color cag => ars;

		public Color cah => arv;

		public Color cai => arw;

		public Color caj => arx;

		public Color cak => ary;

		public Color cal => asd;

		public Color cam => avt;

		public Color can => avu;

		public Color cao => avv;

		public Color cap => avw;

		public Color caq => avx;

		public Color car => avy;

		public Color cas => avz;

		public Color cat => ash;

		public Color cau => asi;

		public Color cav => asj;

		public Color caw => ask;

		public Color cax => ast;

		public Color cay => aud;

		public int caz => arc;

		public string cba => avh;

		public string cbb => avi;

		public string cbc => avj;

		public int cbd => avk;

		public Color cbe => ase;

		public Color cbf => asc;

		public Color cbg => awb;

		public Color cbh => awc;

		public Color cbi => awd;

		public Image cbj => awe;

		public Image cbk => awf;

		public Image cbl => awg;

		public Image cbm => awh;

		public Image cbn => awi;

		public Image cbo => awj;

		public Color cbp => awk;

		public List<Image> cbq => awl;

		public List<Image> cbr => awn;

		public List<Image> cbs => awm;

		public int cbt => awu;

		public int cbu => awv;

		public int cbv => aww;

		public bool cbw => awx;

		public int cbx => axa;

		public Color cby => awy;

		public Color cbz => awz;

		public Color cca => asf;

		public Color ccb => asg;

		public Color ccc => asr;

		public Color ccd => ass;

		public Color cce => asm;

		public Color ccf => asn;

		public Color ccg => aso;

		public Color cch => asp;

		public Color cci => asq;

		public Size ccj => avn;

		public Size cck => avo;

		public int ccl => avp;

		public Color ccm => atg;

		public Color ccn => ath;

		public Color cco => ati;

		public Color ccp => atj;

		public Color ccq => atk;

		public Color ccr => atl;

		public Color ccs => atm;

		public Color cct => atn;

		public bool ccu => ate;

		public bool ccv => atd;

		public ContentAlignment ccw => atf;

		public Color ccx => ato;

		public Color ccy => atp;

		public Color ccz => atq;

		public Color cda => atr;

		public bool cdb => ats;

		public bool cdc => att;

		public Color cdd => awo;

		public Color cde => awp;

		public Color cdf => atu;

		public Color cdg => atv;

		public Color cdh => awq;

		public Color cdi => awr;

		public Color cdj => aws;

		public Color cdk => awt;

		public Color cdl => atz;

		public Color cdm => aty;

		public Color cdn => atx;

		public Color cdo => atw;

		public Color cdp => aua;

		public Color cdq => aub;

		public Color cdr => auc;

		public Color cds => auk;

		public Color cdt => aul;

		public Color cdu => aum;

		public Color cdv => aun;

		public Color cdw => auo;

		public Color cdx => aur;

		public Color cdy => aus;

		public Color cdz => aut;

		public Color cea => auu;

		public Color ceb => auv;

		public Color cec => auw;

		public Color ced => auy;

		public Color cee => auz;

		public Color cef => ave;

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
		/// These read through the static instance rather than this. They return the same values as
		/// instance fields would, because only one instance ever exists.
		/// </summary>
		public Color cep => arb.axb;

		public Color ceq => arb.axc;

		public Color cer => arb.axd;

		public Color ces => arb.axe;

		public Color cet => arb.axf;

		public Color ceu => arb.axg;

		public Color cev => arb.axh;

		public Color cew => arb.axi;

		public Color cex => arb.axj;

		public Color cey => arb.axk;

		public Color cez => arb.axl;

		public Color cfa => arb.axm;

		public Color cfb => arb.axn;

		public Color cfc => arb.axo;

		public Color cfd => arb.aru;

		/// <summary>
		/// The setters on cfe..cfj let callers change these shared colours at run time. The next
		/// call to axs() resets them to their fixed values.
		/// </summary>
		public Color cfe
		{
			get
			{
				return aug;
			}
			set
			{
				aug = value;
			}
		}

		public Color cff
		{
			get
			{
				return aue;
			}
			set
			{
				aue = value;
			}
		}

		public Color cfg
		{
			get
			{
				return auf;
			}
			set
			{
				auf = value;
			}
		}

		public Color cfh
		{
			get
			{
				return auj;
			}
			set
			{
				auj = value;
			}
		}

		public Color cfi
		{
			get
			{
				return auh;
			}
			set
			{
				auh = value;
			}
		}

		public Color cfj
		{
			get
			{
				return aui;
			}
			set
			{
				aui = value;
			}
		}
	}
}
