using System.Drawing;
using Penguin.AppCode.Data;

namespace Penguin.AppCode
{
    /// <summary>
    /// The current theme under the names the screens read it by. Nothing is stored here: every
    /// colour, font, image and path comes from hy, which hy.axs fills for the theme index when
    /// the user logs in, and the streaming-order colours come from the design setting of the
    /// current theme (ColorSetting.CurrentThemeSetting). Many screens reach the same values
    /// under their own names (ThemeSetting, AppTheme, DesignTheme, FontParams ...); those names
    /// are aliases of this class in the files that use them.
    /// </summary>
    public class ThemeManager
    {
        #region const field
        /// <summary>
        /// Theme indexes as MasterForm._theme and AppConfig.Theme hold them: 0 is the dark theme
        /// with the blue images and 1 the light theme with the white images (see hy.axs).
        /// </summary>
        public const int BLUE = 0;
        public const int SILVER = 1;
        public const int Dark = 0;
        public const int Light = 1;
        public const int Theme1 = 0;
        public const int Theme2 = 1;

        /// <summary>
        /// Theme index of the basic (dark) theme.
        /// </summary>
        public static class eThemeIndex
        {
            public const int Basic = 0;
        }

        /// <summary>
        /// Page indexes of the design setting dialog (HRSFX002000.DesignSetting).
        /// </summary>
        public static class DesignType
        {
            public const int ORDER_LIST = 3;
        }
        #endregion

        #region private field
        private static ThemeManager _instance;
        private static object _lock = new object();
        #endregion

        #region constructor
        private ThemeManager()
        {
        }
        #endregion

        #region instance
        /// <summary>
        /// The shared instance. The screens call it under several names; all return this one.
        /// </summary>
        public static ThemeManager GetInstance()
        {
            lock (_lock)
            {
                if (_instance == null)
                {
                    _instance = new ThemeManager();
                }
            }
            return _instance;
        }

        public static ThemeManager Instance() { return GetInstance(); }
        public static ThemeManager getInstance() { return GetInstance(); }
        public static ThemeManager getInstant() { return GetInstance(); }
        public static ThemeManager GetTheme() { return GetInstance(); }
        public static ThemeManager GetAppTheme() { return GetInstance(); }
        public static ThemeManager GetCurrentTheme() { return GetInstance(); }
        public static ThemeManager Current() { return GetInstance(); }
        public static ThemeManager GetCurrent() { return GetInstance(); }
        public static ThemeManager getThemeSetting() { return GetInstance(); }
        public static ThemeManager GetColor() { return GetInstance(); }
        public static ThemeManager GetControlTheme() { return GetInstance(); }
        public static ThemeManager GetCurrentFrameColorSchema() { return GetInstance(); }
        public static ThemeManager GetThemesColor() { return GetInstance(); }
        public static ThemeManager getColorPack() { return GetInstance(); }
        public static ThemeManager GetProfileManager() { return GetInstance(); }
        public static ThemeManager LoadTheme() { return GetInstance(); }
        public static ThemeManager GetFontMainLabel() { return GetInstance(); }
        public static ThemeManager getValueColor() { return GetInstance(); }
        public static ThemeManager AppColorTheme() { return GetInstance(); }
        public static ThemeManager SingletonObj => GetInstance();
        public static ThemeManager LSThemeSetting => GetInstance();
        public static Color LSAccentColor => H.cah;
        public static Color LSHeaderLowTextColor => H.cak;
        public static Color LSListColor => H.cap;
        public static Color LSListColor1 => H.cap;
        public static Color LSListColor2 => H.caq;

        public static ThemeManager Theme => GetInstance();
        public static ThemeManager CurrentTheme => GetInstance();
        public static ThemeManager Color => GetInstance();
        public static ThemeManager ThemeInfo => GetInstance();
        public static ThemeManager ColorSettings => GetInstance();
        public static ThemeManager currentTheme => GetInstance();
        public static ThemeManager COLOR020 => GetInstance();

        public ThemeManager CurrentThemeData => this;
        public ThemeManager CurrentProfile => this;
        public ThemeManager getYCinfodata() { return this; }
        #endregion

        #region source
        /// <summary>
        /// The applied theme.
        /// </summary>
        private static hy H => hy.axr();

        /// <summary>
        /// Colours of the current theme's design setting.
        /// </summary>
        private static Data.Setting.ColorModel Design => Data.Setting.ColorSetting.CurrentThemeSetting;

        private static Font Bold => new Font(H.bzm, FontStyle.Bold);
        #endregion

        #region static members
        public static Color CfontUnActiveEnable => H.cak;
        public static Color CfontActiveEnable => H.cdj;
        public static Color CfontActiveDisable => H.cdk;
        public static Color Cline1 => H.cbf;
        public static Color Cbackground3 => H.cbe;
        public static Color getColorContTradeW2() { return H.cak; }
        public static Color getColorContTradeAreaBack() { return H.cbe; }
        public static Color MainTextColor => H.cak;
        public static Color gcClientColor => H.cbe;
        public static Color PanelBorderColor => H.can;
        public static Color PanelCapColor => H.cap;
        public static Color PanelAlternateColor => H.caq;
        public static Color PanelSeparatorColor => H.caq;
        public static Color ORDER_GRP_BOX => H.cbe;
        public static Color ORDER_TITLE_LABEL => H.cak;
        public static Font ORDER_DEFAULT_FONT_BOLD => Bold;
        public static Font FONT_CHART_INDICATOR => H.bzm;
        public static Font FONT_CHART_TEXT => H.bzm;
        public static Font getFontIv15() { return H.bzm; }

        // The pair-selection dialogs (HRSFX011000 as DEF, HRSFX020001 as Lib).
        public static Color COLOR_CELL_BASE_FONT => H.cak;
        public static Color COLOR_LABEL_FORECOLOR => H.cak;
        public static Color COLOR_DIALOG_SEPARATE_LINE => H.cbf;
        public static Color COLOR_PANEL_LINE => H.cbf;
        public static Color COLOR_CELL_BASE_SELECTED_BG => H.car;
        public static Color COLOR_SELECTED_ITEM_2 => H.car;

        /// <summary>
        /// Light or dark, from the current theme index.
        /// </summary>
        public static eLSColor LSColor => (eLSColor)Data.Setting.AppConfig.Instance.Theme;

        /// <summary>
        /// Pixel size of the font of the current font-size step (Workspace.FontSize, 0 to 4).
        /// </summary>
        public static int GetHeaderFontSize()
        {
            switch (Workspace.FontSize)
            {
                case 0: return (int)H.bzn.Size;
                case 1: return (int)H.bzo.Size;
                case 2: return (int)H.bzp.Size;
                case 3: return (int)H.bzq.Size;
                default: return (int)H.bzr.Size;
            }
        }
        #endregion

        #region text colour
        public Color TextColor => H.cak;
        public Color fontdefaultColor => H.cak;
        public Color FontColor => H.cak;
        public Color EntryRateUsed_Color => H.cak;
        public Color DetailForeColor => H.cak;
        public Color textColor => H.cak;
        public Color drtBlack => H.cak;
        public Color ForeColor => H.cak;
        public Color ForegroundColor => H.cak;
        public Color AgencyTextColor => H.cak;
        public Color Base => H.cak;
        public Color BaseFontTheme => H.cak;
        public Color BasicTextColor0 => H.cak;
        public Color BlackTextColor => H.cak;
        public Color clrForeColor => H.cak;
        public Color clrTextDefaultBlack => H.cak;
        public Color cmnColorn10 => H.cak;
        public Color CnAccuracyAvailableMaxLevellblColor => H.cak;
        public Color COLOR_IND_USR_NAME => H.cak;
        public Color Color_JJM_ControlText => H.cak;
        public Color ColorDefault => H.cak;
        public Color ColorFont => H.cak;
        public Color ColorText => H.cak;
        public Color ControlFontColor => H.cak;
        public Color ControlForeColor => H.cak;
        public Color ControlTextColor => H.cak;
        public Color DIALOG_LABEL_COLOR => H.cak;
        public Color DialogForeColor => H.cak;
        public Color DialogTextColor => H.cak;
        public Color formatStandardForecolor => H.cak;
        public Color Font_01Color => H.cak;
        public Color FontColorStandard => H.cak;
        public Color FontGray => H.cak;
        public Color ForeColorLabel => H.cak;
        public Color ForeColors => H.cak;
        public Color FormForeColor => H.cak;
        public Color FormTxt => H.cak;
        public Color FrontColor => H.cak;
        public Color f101314 => H.cak;
        public Color cn_FG => H.cak;
        public Color GLB_COLOR_CONTENT_TC => H.cak;
        public Color GlobalHeaderForeColor => H.cak;
        public Color HeaderForeColor => H.cak;
        public Color Itemcolorsheader => H.cak;
        public Color LABEL_COLOR => H.cak;
        public Color LabelColor => H.cak;
        public Color LabelForeColor => H.cak;
        public Color LabelTextColor => H.cak;
        public Color m_foreColor => H.cak;
        public Color NormalOrderTitleColor => H.cak;
        public Color NormalTextColor => H.cak;
        public Color orderButton_foreColor => H.cak;
        public Color PanelFixTextColor => H.cak;
        public Color PanelNameColor => H.cak;
        public Color RadioForeColor => H.cak;
        public Color SettileByGroupTitleColor => H.cak;
        public Color TabBackGroundColorStart => H.cak;
        public Color TextAndArrow => H.cak;
        public Color TextColorForCommonDataGridView => H.cak;
        public Color TextColorLabel => H.cak;
        public Color textColorOfColorBox => H.cak;
        public Color TextForeColor => H.cak;
        public Color TitleForeColor => H.cak;
        public Color WorkspaceTextColor => H.cak;
        public Color backModalButton => H.cak;
        public Color DisableForeColor => H.cfd;
        public Color TextColorForDGVPipSetCurrenyPairColumn => H.cch;
        public Color drtStrongBlue => H.cah;
        public Color BuyTextColor => H.bzv;
        public Color SellTextColor => H.bzy;
        #endregion

        #region background colour
        public Color BackColor => H.cbe;
        public Color screenColor => H.cbe;
        public Color ContentsBackColor => H.cbe;
        public Color DetailBackColor => H.cbe;
        public Color backColor => H.cbe;
        public Color drtWhiteColorOf213231238 => H.cbe;
        public Color Normal => H.cbe;
        public Color PanelBackColor => H.cbe;
        public Color BackgroundColor => H.cbe;
        public Color BackColorControl => H.cbe;
        public Color backGround => H.cbe;
        public Color Background => H.cbe;
        public Color BackgroundColorForCommonDataGridViewColor => H.cbe;
        public Color backgroundColorOfColorBox => H.cbe;
        public Color BackgroundListItemColor => H.cbe;
        public Color BackgroundWhite => H.cbe;
        public Color BackControlColor => H.cbe;
        public Color BaseFrameColor => H.cbe;
        public Color BGColor => H.cbe;
        public Color ButtonBackColor => H.cbe;
        public Color ChartWindowBackground => H.cbe;
        public Color clrBackColor => H.cbe;
        public Color clrBackMainForm => H.cbe;
        public Color COLOR_IND_RESET_AREA => H.cbe;
        public Color Color_JJM_ConditionBack => H.cbe;
        public Color ColorBackground => H.cbe;
        public Color ColorBackgroundDefault => H.cbe;
        public Color ColorWndInside => H.cbe;
        public Color Common_1 => H.cbe;
        public Color ControlBackColor => H.cbe;
        public Color ControlBackgroundColor => H.cbe;
        public Color ControlColor => H.cbe;
        public Color DefaultColor => H.cbe;
        public Color DIALOG_BACKGROUND_COLOR => H.cbe;
        public Color DialogBackColor => H.cbe;
        public Color DialogBackgroundColor => H.cbe;
        public Color f101312 => H.cbe;
        public Color fm_BG => H.cbe;
        public Color Form_Background => H.cbe;
        public Color FORM_COLOR => H.cbe;
        public Color FormBackColor => H.cbe;
        public Color FormBackgroundColor => H.cbe;
        public Color FormBG => H.cbe;
        public Color FormColor => H.cbe;
        public Color GLB_COLOR_CONTENT_BG => H.cbe;
        public Color GlobalControlBackColor => H.cbe;
        public Color GlobalControlLowerPartBackColor => H.cbe;
        public Color IFDoneBackGroundColor => H.cbe;
        public Color m_backColorFix => H.cbe;
        public Color normalBackground => H.cbe;
        public Color OneClickDeposBgColor => H.cbe;
        public Color panelBackcolor => H.cbe;
        public Color PanelBackgroundColor01 => H.cbe;
        public Color pictureBox_color => H.cbe;
        public Color PopupFormBackground => H.cbe;
        public Color ScrollBarCornerColor => H.cbe;
        public Color SettingBackColor => H.cbe;
        public Color StatusPanelBackground => H.cbe;
        public Color LogoBackgroundColor => H.cbe;
        public Color RateZoneBackgroundColor => H.cam;
        public Color WhiteColor => H.cbe;
        public Color WorkspaceBackgroundColor => H.cbe;
        #endregion

        #region header, grid and row colour
        public Color HeaderBackColor => H.can;
        public Color BackgroundColorForCommonDataGridViewHeader => H.can;
        public Color cn_BG => H.can;
        public Color DataGridColumnHeadersDefaultCellStyleBGColor => H.can;
        public Color f101311 => H.can;
        public Color GirdView_Header => H.can;
        public Color GlobalHeaderBackColor => H.can;
        public Color GridHeaderBackColor => H.can;
        public Color LSHeaderBackColor => H.can;
        public Color TabBackGroundColorEnd => H.can;
        public Color WorkspaceBackgroundButtonBarBGColor => H.can;

        public Color GridBackColor => H.cam;
        public Color ColorLayerContentPanel => H.cam;
        public Color cc_BG => H.cam;
        public Color DataGridBackgoundColor => H.cam;
        public Color f101310 => H.cam;
        public Color FormBackground => H.cam;
        public Color GridBackgroundColor => H.cam;
        public Color GridviewBackground => H.cam;
        public Color TabSelectedBgColor => H.cam;

        public Color CellBackColor => H.cap;
        public Color DefaultCellColor => H.cap;
        public Color BackColorRowEven => H.cap;
        public Color DataGridViewCellColor1 => H.cap;
        public Color DgvGirdviewCurrencyDisplay => H.cap;
        public Color LightLineColor => H.cap;
        public Color LSFirstRowBackgroundColor => H.cap;
        public Color RowBackColor => H.cap;
        public Color Yellow_gridview => H.cap;

        public Color AlternatingRowBackColor => H.caq;
        public Color AlternateRowColor => H.caq;
        public Color AlternatingRows_gridview => H.caq;
        public Color BackColorRowOdd => H.caq;
        public Color DarkLineColor => H.caq;
        public Color DataGridViewCellColor2 => H.caq;
        public Color DgvGirdviewCurrencyDisplayOdd => H.caq;
        public Color Green_gridview => H.caq;
        public Color LSSecondRowBackgroundColor => H.caq;

        public Color HighlightLineColor => H.cca;
        public Color GridShadowColor => H.ccb;
        #endregion

        #region selection colour
        public Color SelectedBackColor => H.car;
        public Color DownBackgroundColor => H.car;
        public Color HeaderSelectedBackColor => H.car;
        public Color ListBoxColumnHeadingPressedColor => H.car;
        public Color listboxSelected => H.car;
        public Color ListItemSelectedBackColor => H.car;
        public Color ListSelectedBackColor => H.car;
        public Color LSSelectedBackgroundColor => H.car;
        public Color SELECTION_BACKGROUND => H.car;
        public Color SelectedLineColor => H.car;

        public Color DataGridViewDefaultCellColor => H.cac;
        public Color Mode51500P_Black => H.cac;
        public Color SelectedCurrencyTextColor => H.cac;
        public Color SellBuyType_1_Color => H.cac;

        /// <summary>
        /// Selected text in the lists of the second program variant (fi.acr 2).
        /// </summary>
        public Color BlkBgColor => H.cci;
        public Color DownForeColorMatrix => H.cci;
        public Color TableSelectionTextColor => H.cci;
        #endregion

        #region border colour
        public Color BorderColor => H.cbf;
        public Color drtBorderColor => H.cbf;
        public Color borderColor => H.cbf;
        public Color shadowColor => H.can;
        public Color AlternateCellBorderColor => H.cbf;
        public Color BaseBorderColor => H.cbf;
        public Color bn_BD => H.cbf;
        public Color Border_0 => H.cbf;
        public Color BorderDataGridview => H.cbf;
        public Color BorderFocusColor => H.cbf;
        public Color BorderHoverColor => H.cbf;
        public Color btnHoverBorderColor => H.cbf;
        public Color btnNormalBorderColor => H.cbf;
        public Color ButtonBorderColor => H.cbf;
        public Color ButtonTextColor => H.cbf;
        public Color cmnColorn08 => H.cbf;
        public Color COLOR_IND_PAT_NAME => H.cbf;
        public Color Color_JJM_ConditionBorder => H.cbf;
        public Color ColorBorder => H.cbf;
        public Color ColorBottomDataGridView => H.cbf;
        public Color ColorForGroupBorder => H.cbf;
        public Color ColorFrameBar => H.cbf;
        public Color ColorItemGrandIndex => H.cbf;
        public Color ComboBoxNormalBorderColor => H.cbf;
        public Color ComboBoxNormalBorderColorLeft => H.cbf;
        public Color ComboBoxNormalBorderColorRight => H.cbf;
        public Color COMPONENT_BORDER_COLOR => H.cbf;
        public Color ControlBorderColor => H.cbf;
        public Color DefaultCellBorderColor => H.cbf;
        public Color DIALOG_BORDER_COL => H.cbf;
        public Color DialogBorderColor => H.cbf;
        public Color DialogControl_BorderColor => H.cbf;
        public Color DrkAccountColor => H.cbf;
        public Color FormBorder => H.cbf;
        public Color FrameBorderColor => H.cbf;
        public Color GLB_CHARTCOMM_GROUP_BOX_BORDER => H.cbf;
        public Color GRID_LINE_COLOR => H.cbf;
        public Color GroupBoxBorderColor => H.cbf;
        public Color LightBlueFontLogin => H.cbf;
        public Color ls_light_silver => H.cbf;
        public Color m_borderColor => H.cbf;
        public Color NewGridBorderColor => H.cbf;
        public Color NotFocusBorderColor => H.cbf;
        public Color PanelFixBorderColor => H.cbf;
        public Color RecommendedSelectedBorderColor => H.cbf;
        public Color Seperate_Line_Color => H.cbf;
        public Color SettileByGroupBorder => H.cbf;
        public Color RedColor => H.asa;
        public Color BorderTopLeftColor => H.cca;
        public Color BtnAddColorLeft => H.cca;
        public Color BorderBottomRightColor => H.ccb;
        public Color BtnAddColorRight => H.ccb;
        public SolidBrush SortGlyphBrush => H.bzl;
        #endregion

        #region chart colour
        public Color PriceAxisTextColor => H.cak;
        public Color TimeAxisTextColor => H.cak;
        public Color PriceCrosslineTextColor => H.cak;
        public Color TimeCrosslineTextColor => H.cak;
        public Color CurrentRateTextColor => H.cak;
        public Color DisplayTechnicalTextColor => H.cak;
        public Color TopLeft4ValueTextColor => H.cak;
        public Color BottomLeft4ValueTextColor => H.cak;
        public Color PriceAxisAndTimeAxisBackgroundColor => H.cbe;
        public Color PriceCrosslineBackgroundColor => H.cbe;
        public Color TimeCrosslineBackgroundColor => H.cbe;
        public Color CurrentRateBackgroundColor => H.cbe;
        public Color DisplayTechnicalDetailBackgroundColor => H.cbe;
        public Color TopLeft4ValueBackgroundColor => H.cbe;
        public Color BottomLeft4ValueBackgroundColor => H.cbe;
        public Color BorderOfPriceCrosslineColor => H.cbf;
        public Color BorderOfTimeCrosslineColor => H.cbf;
        public Color CurrentRateBorderColor => H.cbf;
        #endregion

        #region streaming order colour
        public Color SOBackgroundColor => Design.SOGeneralBackgroundColor;
        public Color SOFormBackColor => Design.SOGeneralBackgroundColor;
        public Color SOLotFontTextColor => Design.SOGeneralTextColor;
        public Color SOLabelForeColor => Design.SOGeneralTextColor;
        #endregion

        #region font
        public Font DefaultFont => H.bzm;
        public Font Font => H.bzm;
        public Font textFont => H.bzm;
        public Font drtMainFont => H.bzm;
        public Font NormalFont => H.bzm;
        public Font TextFont => H.bzm;
        public Font ApplicationNormalFont => H.bzm;
        public Font BaseFont => H.bzm;
        public Font BaseFontM => H.bzm;
        public Font bf_lb => H.bzm;
        public Font BizFont01 => H.bzm;
        public Font ButtonFont => H.bzm;
        public Font ChartFont => H.bzm;
        public Font CheckBoxFont => H.bzm;
        public Font cmnFontNormal => H.bzm;
        public Font ControlFont => H.bzm;
        public Font ControlsFont => H.bzm;
        public Font Default => H.bzm;
        public Font DialogFont => H.bzm;
        public Font EnglishFont => H.bzm;
        public Font font_10_arial => H.bzn;
        public Font AxisFont => H.bzm;
        public Font f102426 => H.bzm;
        public Font FontBase => H.bzm;
        public Font fontControlLabel => H.bzm;
        public Font FontNormal => H.bzm;
        public Font FontSetting => H.bzm;
        public Font FontStandard => H.bzm;
        public Font FontStyleControlRadioButton => H.bzm;
        public Font FontTextNor => H.bzm;
        public Font fontTypeThree => H.bzm;
        public Font FormFont => H.bzm;
        public Font GeneralFont => H.bzm;
        public Font GetFont_GenerateCtrl2 => H.bzm;
        public Font GlobalTextFont => H.bzm;
        public Font GridFont => H.bzm;
        public Font HeaderFont => H.bzm;
        public Font Label3 => H.bzm;
        public Font LabelFont => H.bzm;
        public Font m_fontDefault => H.bzm;
        public Font MainFont => H.bzm;
        public Font NormalTitleFontStyle => H.bzm;
        public Font orderButton_middleFont => H.bzm;
        public Font TitleFont => H.bzm;
        public Font WindowStatusFont => H.bzm;
        public Font plainFont => H.bzm;
        public Font BoldFont => Bold;
        public Font EntryRateUsed_Font => Bold;

        public Font fontDefaultSmall => H.bzn;
        public Font DetailFontS => H.bzn;
        public Font Secondary10NFont => H.bzn;
        public Font SmallFont => H.bzn;
        public Font BaseFontL => H.bzp;

        public Font FxXSmall => H.bzn;
        public Font FxSmall => H.bzu;
        public Font FxNormal => H.bzm;
        public Font FxBig => H.bzp;
        public Font bigFont => H.bzp;

        /// <summary>
        /// One font for each font-size step, Small to SuperLarge (10, 12, 14, 17 and 22 pixels).
        /// </summary>
        public Font gridviewSizeDefault => H.bzm;
        public Font gridviewSizeSmall => H.bzn;
        public Font gridviewSizeStandard => H.bzo;
        public Font gridviewSizeLarger => H.bzp;
        public Font gridviewSizeBig => H.bzq;
        public Font gridviewSizeHuge => H.bzr;
        public Font HiragiFontNormal13 => H.bzm;
        public Font HiragiFontSmall => H.bzn;
        public Font HiragiFontMedium => H.bzo;
        public Font HiragiFontLarge => H.bzp;
        public Font HiragiFontExtraLarge => H.bzq;
        public Font HiragiFontExtraExtraLarge => H.bzr;
        public Font FontNormalMyriad => H.bzn;
        public Font FontLageMyriad => H.bzo;
        public Font FontVeryLargeMyriad => H.bzp;
        public Font FontHugeMyriad => H.bzq;
        public Font FontMassiveMyriad => H.bzr;
        public Font FontSmallest => H.bzn;
        public Font FontSmall => H.bzo;
        public Font FontMedium => H.bzp;
        public Font FontLarge => H.bzq;
        public Font FontLargest => H.bzr;
        public Font FontSize_All_90 => H.bzn;
        public Font FontSize_All_100 => H.bzo;
        public Font FontSize_All_120 => H.bzp;
        public Font FontSize_All_140 => H.bzq;
        public Font FontSize_All_160 => H.bzr;
        public Font uti_cap_white_size => H.bzm;
        public Color uti_bas_color => H.cbe;
        public Color uti_bor_color => H.cbf;
        public Color uti_dbc_color => H.cam;
        public Color uti_lis_color => H.can;
        public Color uti_lisfon_color => H.cak;
        public Color uti_win_low_color => H.cap;
        public Color uti_win_high_color => H.caq;
        public Color SplitterColor => H.cbf;
        public Color SplitterUpperLineColor => H.cbf;
        public Color SplitterLowerLineColor => H.cbe;
        public Color MainPanelBgColor => H.cbe;
        public Color ContentBackColor => H.cbe;
        public Color LSBottomLineDividingTableColor => H.cbf;
        public Color LSTopLineDividingTableColor => H.cbe;
        public Color LSRightLineTable => H.cbf;
        public Color LSEmptyColumntx => H.can;
        public Color LSTextHeaderTable => H.cak;
        public Color LSNumberColumnBackColor => H.cap;
        public Font CLStatus => H.bzm;
        public Font ColumnHeaderFont => H.bzm;
        public Color PriceGenenralForeColor => H.cak;
        public Color MainBackColor => H.cbe;
        public Color ControlButtonTextColor => H.cak;
        public Font NormalControlButtonFont => H.bzm;
        public Color LSDataBackColor => H.cap;
        public Color LSDialogBackColor => H.cbe;
        public Color LSLineColor => H.cbf;
        public Font LSTextFont => H.bzm;
        public Font FontDialog => H.bzm;
        public Font NormalFont11 => H.bzm;
        public Color BodyColor => H.cbe;
        public Color BorderColorTitle => H.cbf;
        public Color FontsColor => H.cak;
        public Color BtnBorderColor => H.cbf;
        public Color GridSelectedForeColor => H.cac;
        public Color LSCurrencyColor => Design.LSCurrencyPairTextColor;
        public Font MessageFont => H.bzm;
        public Font LetterSizeSmallFont => H.bzn;
        public Font LetterSizeRegularFont => H.bzo;
        public Font LetterSizeBigFont => H.bzp;
        public Font LetterSizeVeryBigFont => H.bzq;
        public Font LetterSizeHugeFont => H.bzr;
        #endregion

        #region shared controls
        // The names of the shared controls: myStyle (UserControl2, UrsDtViewCustom), Configs
        // (DataGridViewWithScrollBar), Utilities (UsrMonthCalendar) and Consts
        // (MultiCheckBoxDataGridview, the twin of CustomDataGridview).
        public Color curFillButtonFocus => H.cah;
        public Color curBorderColorControlBase => H.cbf;
        public Color curBackgroundCell => H.cap;
        public Color curBackgroundHeader => H.can;
        public Color HeaderColor => H.can;
        public Color GridColor => H.cbf;
        public Color GridLinesColor => H.cap;
        public Color AlternativeRowColor => H.caq;
        public Color HilitheLinesColor => H.cca;
        public Color NonHighlitheLinesColor => H.ccb;
        public Font DataGridFont => H.bzm;
        public Color DayInColor => H.cap;
        public Color DayOutColor => H.caq;
        public Color DayHoverColor => H.cca;
        public Color DayClickColor => H.car;
        public Color PROCESSING_FORM_BACK_COLOR => H.cam;
        public Color BACKGROUND_COLOR => H.can;
        public Color BACKGROUND_HEADER => H.cbe;
        public Color BACK_AREA => H.cbf;
        public Color INACTIVED_DIALOG_COLOR => H.cbf;
        public Color ALTERNATE_BORDER_COLOR => H.cbf;
        public Color BORDER_TOP_LEFT_COLOR => H.cca;
        public Color BORDER_BOTTOM_RIGHT_COLOR => H.ccb;
        public Color FONT_ACTIVED => H.cak;

        /// <summary>
        /// The error log file (hy.cbc), under the name MultiCheckBoxDataGridview passes to
        /// CommonUtility.WriteLog.
        /// </summary>
        public string ERROR_COLOR => H.cbc;
        #endregion

        #region setting dialogs
        // The names of the setting dialogs and their pages (AppWorkspace, Hy, Colors, Settings,
        // DisplayResolution, CommonData in those files).
        public static ThemeManager GetAppWorkspace() { return GetInstance(); }
        public static ThemeManager ReferMasterColorSetting() { return GetInstance(); }
        public static ThemeManager GetColors() { return GetInstance(); }
        public static ThemeManager ColorStyle => GetInstance();
        public ThemeManager appTheme => this;

        public Color DialogTextForeColor => H.cak;
        public Color DialogCaptionForeColor => H.cak;
        public Color textcolor1 => H.cak;
        public Color ThemeForeColor => H.cak;
        public Color ssTx_14 => H.cak;
        public Color CurrencyPairTextColor => Design.LSCurrencyPairTextColor;
        public Color maincolor => H.cbe;
        public Color ssb_01 => H.cbe;
        public Color FORMCOLOR => H.cbe;
        public Color bordercolor => H.cbf;
        public Color DialogBorder => H.cbf;
        public Color ssLr_3 => H.cbf;
        public Color CRectangle => H.cbf;
        public Color GridBorderColor => H.cbf;
        public Color ThemeBackColor => H.can;
        public Color ssbg_52 => H.can;
        public Color GridMainHeaderBgColor => H.can;
        public Color ssb_23 => H.cap;
        public Color GridDataGroup1BgColor => H.cap;
        public Color ssb_7 => H.caq;
        public Color GridDataGroup2BgColor => H.caq;
        public Color ContentSelectedBackColor => H.car;
        public Color ssb_118 => H.car;
        public Color ssb_8 => H.car;
        public Font appMinimodalFont => H.bzm;
        public Font labelfont => H.bzm;
        public Font ThemeFont => H.bzm;
        public Font MainCellTextFont => H.bzm;
        public Font FontBoldLeft => Bold;
        #endregion

        #region image, interval, flag and path
        public Image MagnetOffImage => H.cad;
        public Image MagnetOnImage => H.cae;

        /// <summary>
        /// Interval of the panel animation timers, in milliseconds.
        /// </summary>
        public int AnimationInterval => H.caz;
        public int Speed => H.caz;

        /// <summary>
        /// Whether summer time is in effect (hy.bzg).
        /// </summary>
        public bool HasEffectiveTime => H.bzg;

        /// <summary>
        /// The error log file that CommonUtility.WriteLog writes to (hy.cbc).
        /// </summary>
        public string LogFilePath => H.cbc;
        public string LogPath => H.cbc;
        public string LogSetting => H.cbc;
        public string log_Path => H.cbc;
        public string ErrorLogFileName => H.cbc;
        public string ErrorLogSetting => H.cbc;
        public string ErrConcerningLoadTemplateSelection => H.cbc;
        public string LogErrorTextColor => H.cbc;
        public string IsDebuggerMode => H.cbc;
        public string ErrorCaption => H.cbc;

        /// <summary>
        /// The control-data log that the quick-order windows write to (hy.cbc), and the folder
        /// of the program.
        /// </summary>
        public string ControlLogName => H.cbc;
        public string StartupPath => System.Windows.Forms.Application.StartupPath;
        #endregion
    }

    /// <summary>
    /// Light or dark colour of the lists, numbered like the theme index.
    /// </summary>
    public enum eLSColor
    {
        LightColor = ThemeManager.Light
    }
}
