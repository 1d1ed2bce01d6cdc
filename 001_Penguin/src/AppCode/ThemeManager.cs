using System.Drawing;
using Penguin.AppCode.Data;

namespace Penguin.AppCode
{
    /// <summary>
    /// The current theme under the names the screens read it by. Nothing is stored here: every
    /// colour, font, image and path comes from ThemeStore, which ThemeStore.ApplyTheme fills for
    /// the theme index when the user logs in, and the streaming-order colours come from the
    /// design setting of the current theme (ColorSetting.CurrentThemeSetting). Many screens reach the same values
    /// under their own names (ThemeSetting, AppTheme, DesignTheme, FontParams ...); those names
    /// are aliases of this class in the files that use them.
    /// </summary>
    public class ThemeManager
    {
        #region const field
        /// <summary>
        /// Theme indexes as MasterForm._theme and AppConfig.Theme hold them: 0 is the dark theme
        /// with the blue images and 1 the light theme with the white images (see ThemeStore.ApplyTheme).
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
        public static Color LSAccentColor => H.AccentColor;
        public static Color LSHeaderLowTextColor => H.TextColor;
        public static Color LSListColor => H.RowBackColor;
        public static Color LSListColor1 => H.RowBackColor;
        public static Color LSListColor2 => H.AlternatingRowBackColor;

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
        private static ThemeStore H => ThemeStore.GetInstance();

        /// <summary>
        /// Colours of the current theme's design setting.
        /// </summary>
        private static Data.Setting.ColorModel Design => Data.Setting.ColorSetting.CurrentThemeSetting;

        private static Font Bold => new Font(H.BaseFont, FontStyle.Bold);
        #endregion

        #region static members
        public static Color CfontUnActiveEnable => H.TextColor;
        public static Color CfontActiveEnable => H.SelectedTabTextColor;
        public static Color CfontActiveDisable => H.TabTextColor;
        public static Color Cline1 => H.BorderColor;
        public static Color Cbackground3 => H.BackColor;
        public static Color getColorContTradeW2() { return H.TextColor; }
        public static Color getColorContTradeAreaBack() { return H.BackColor; }
        public static Color MainTextColor => H.TextColor;
        public static Color gcClientColor => H.BackColor;
        public static Color PanelBorderColor => H.HeaderBackColor;
        public static Color PanelCapColor => H.RowBackColor;
        public static Color PanelAlternateColor => H.AlternatingRowBackColor;
        public static Color PanelSeparatorColor => H.AlternatingRowBackColor;
        public static Color ORDER_GRP_BOX => H.BackColor;
        public static Color ORDER_TITLE_LABEL => H.TextColor;
        public static Font ORDER_DEFAULT_FONT_BOLD => Bold;
        public static Font FONT_CHART_INDICATOR => H.BaseFont;
        public static Font FONT_CHART_TEXT => H.BaseFont;
        public static Font getFontIv15() { return H.BaseFont; }

        // The pair-selection dialogs (HRSFX011000 as DEF, HRSFX020001 as Lib).
        public static Color COLOR_CELL_BASE_FONT => H.TextColor;
        public static Color COLOR_LABEL_FORECOLOR => H.TextColor;
        public static Color COLOR_DIALOG_SEPARATE_LINE => H.BorderColor;
        public static Color COLOR_PANEL_LINE => H.BorderColor;
        public static Color COLOR_CELL_BASE_SELECTED_BG => H.SelectedBackColor;
        public static Color COLOR_SELECTED_ITEM_2 => H.SelectedBackColor;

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
                case 0: return (int)H.FontXSmall.Size;
                case 1: return (int)H.FontSmall.Size;
                case 2: return (int)H.FontMedium.Size;
                case 3: return (int)H.FontLarge.Size;
                default: return (int)H.FontXLarge.Size;
            }
        }
        #endregion

        #region text colour
        public Color TextColor => H.TextColor;
        public Color fontdefaultColor => H.TextColor;
        public Color FontColor => H.TextColor;
        public Color EntryRateUsed_Color => H.TextColor;
        public Color DetailForeColor => H.TextColor;
        public Color textColor => H.TextColor;
        public Color drtBlack => H.TextColor;
        public Color ForeColor => H.TextColor;
        public Color ForegroundColor => H.TextColor;
        public Color AgencyTextColor => H.TextColor;
        public Color Base => H.TextColor;
        public Color BaseFontTheme => H.TextColor;
        public Color BasicTextColor0 => H.TextColor;
        public Color BlackTextColor => H.TextColor;
        public Color clrForeColor => H.TextColor;
        public Color clrTextDefaultBlack => H.TextColor;
        public Color cmnColorn10 => H.TextColor;
        public Color CnAccuracyAvailableMaxLevellblColor => H.TextColor;
        public Color COLOR_IND_USR_NAME => H.TextColor;
        public Color Color_JJM_ControlText => H.TextColor;
        public Color ColorDefault => H.TextColor;
        public Color ColorFont => H.TextColor;
        public Color ColorText => H.TextColor;
        public Color ControlFontColor => H.TextColor;
        public Color ControlForeColor => H.TextColor;
        public Color ControlTextColor => H.TextColor;
        public Color DIALOG_LABEL_COLOR => H.TextColor;
        public Color DialogForeColor => H.TextColor;
        public Color DialogTextColor => H.TextColor;
        public Color formatStandardForecolor => H.TextColor;
        public Color Font_01Color => H.TextColor;
        public Color FontColorStandard => H.TextColor;
        public Color FontGray => H.TextColor;
        public Color ForeColorLabel => H.TextColor;
        public Color ForeColors => H.TextColor;
        public Color FormForeColor => H.TextColor;
        public Color FormTxt => H.TextColor;
        public Color FrontColor => H.TextColor;
        public Color f101314 => H.TextColor;
        public Color cn_FG => H.TextColor;
        public Color GLB_COLOR_CONTENT_TC => H.TextColor;
        public Color GlobalHeaderForeColor => H.TextColor;
        public Color HeaderForeColor => H.TextColor;
        public Color Itemcolorsheader => H.TextColor;
        public Color LABEL_COLOR => H.TextColor;
        public Color LabelColor => H.TextColor;
        public Color LabelForeColor => H.TextColor;
        public Color LabelTextColor => H.TextColor;
        public Color m_foreColor => H.TextColor;
        public Color NormalOrderTitleColor => H.TextColor;
        public Color NormalTextColor => H.TextColor;
        public Color orderButton_foreColor => H.TextColor;
        public Color PanelFixTextColor => H.TextColor;
        public Color PanelNameColor => H.TextColor;
        public Color RadioForeColor => H.TextColor;
        public Color SettileByGroupTitleColor => H.TextColor;
        public Color TabBackGroundColorStart => H.TextColor;
        public Color TextAndArrow => H.TextColor;
        public Color TextColorForCommonDataGridView => H.TextColor;
        public Color TextColorLabel => H.TextColor;
        public Color textColorOfColorBox => H.TextColor;
        public Color TextForeColor => H.TextColor;
        public Color TitleForeColor => H.TextColor;
        public Color WorkspaceTextColor => H.TextColor;
        public Color backModalButton => H.TextColor;
        public Color DisableForeColor => H.DisabledTextColor;
        public Color TextColorForDGVPipSetCurrenyPairColumn => H.CurrencyPairTextColor;
        public Color drtStrongBlue => H.AccentColor;
        public Color BuyTextColor => H.BuyTextColor;
        public Color SellTextColor => H.SellTextColor;
        #endregion

        #region background colour
        public Color BackColor => H.BackColor;
        public Color screenColor => H.BackColor;
        public Color ContentsBackColor => H.BackColor;
        public Color DetailBackColor => H.BackColor;
        public Color backColor => H.BackColor;
        public Color drtWhiteColorOf213231238 => H.BackColor;
        public Color Normal => H.BackColor;
        public Color PanelBackColor => H.BackColor;
        public Color BackgroundColor => H.BackColor;
        public Color BackColorControl => H.BackColor;
        public Color backGround => H.BackColor;
        public Color Background => H.BackColor;
        public Color BackgroundColorForCommonDataGridViewColor => H.BackColor;
        public Color backgroundColorOfColorBox => H.BackColor;
        public Color BackgroundListItemColor => H.BackColor;
        public Color BackgroundWhite => H.BackColor;
        public Color BackControlColor => H.BackColor;
        public Color BaseFrameColor => H.BackColor;
        public Color BGColor => H.BackColor;
        public Color ButtonBackColor => H.BackColor;
        public Color ChartWindowBackground => H.BackColor;
        public Color clrBackColor => H.BackColor;
        public Color clrBackMainForm => H.BackColor;
        public Color COLOR_IND_RESET_AREA => H.BackColor;
        public Color Color_JJM_ConditionBack => H.BackColor;
        public Color ColorBackground => H.BackColor;
        public Color ColorBackgroundDefault => H.BackColor;
        public Color ColorWndInside => H.BackColor;
        public Color Common_1 => H.BackColor;
        public Color ControlBackColor => H.BackColor;
        public Color ControlBackgroundColor => H.BackColor;
        public Color ControlColor => H.BackColor;
        public Color DefaultColor => H.BackColor;
        public Color DIALOG_BACKGROUND_COLOR => H.BackColor;
        public Color DialogBackColor => H.BackColor;
        public Color DialogBackgroundColor => H.BackColor;
        public Color f101312 => H.BackColor;
        public Color fm_BG => H.BackColor;
        public Color Form_Background => H.BackColor;
        public Color FORM_COLOR => H.BackColor;
        public Color FormBackColor => H.BackColor;
        public Color FormBackgroundColor => H.BackColor;
        public Color FormBG => H.BackColor;
        public Color FormColor => H.BackColor;
        public Color GLB_COLOR_CONTENT_BG => H.BackColor;
        public Color GlobalControlBackColor => H.BackColor;
        public Color GlobalControlLowerPartBackColor => H.BackColor;
        public Color IFDoneBackGroundColor => H.BackColor;
        public Color m_backColorFix => H.BackColor;
        public Color normalBackground => H.BackColor;
        public Color OneClickDeposBgColor => H.BackColor;
        public Color panelBackcolor => H.BackColor;
        public Color PanelBackgroundColor01 => H.BackColor;
        public Color pictureBox_color => H.BackColor;
        public Color PopupFormBackground => H.BackColor;
        public Color ScrollBarCornerColor => H.BackColor;
        public Color SettingBackColor => H.BackColor;
        public Color StatusPanelBackground => H.BackColor;
        public Color LogoBackgroundColor => H.BackColor;
        public Color RateZoneBackgroundColor => H.GridBackColor;
        public Color WhiteColor => H.BackColor;
        public Color WorkspaceBackgroundColor => H.BackColor;
        #endregion

        #region header, grid and row colour
        public Color HeaderBackColor => H.HeaderBackColor;
        public Color BackgroundColorForCommonDataGridViewHeader => H.HeaderBackColor;
        public Color cn_BG => H.HeaderBackColor;
        public Color DataGridColumnHeadersDefaultCellStyleBGColor => H.HeaderBackColor;
        public Color f101311 => H.HeaderBackColor;
        public Color GirdView_Header => H.HeaderBackColor;
        public Color GlobalHeaderBackColor => H.HeaderBackColor;
        public Color GridHeaderBackColor => H.HeaderBackColor;
        public Color LSHeaderBackColor => H.HeaderBackColor;
        public Color TabBackGroundColorEnd => H.HeaderBackColor;
        public Color WorkspaceBackgroundButtonBarBGColor => H.HeaderBackColor;

        public Color GridBackColor => H.GridBackColor;
        public Color ColorLayerContentPanel => H.GridBackColor;
        public Color cc_BG => H.GridBackColor;
        public Color DataGridBackgoundColor => H.GridBackColor;
        public Color f101310 => H.GridBackColor;
        public Color FormBackground => H.GridBackColor;
        public Color GridBackgroundColor => H.GridBackColor;
        public Color GridviewBackground => H.GridBackColor;
        public Color TabSelectedBgColor => H.GridBackColor;

        public Color CellBackColor => H.RowBackColor;
        public Color DefaultCellColor => H.RowBackColor;
        public Color BackColorRowEven => H.RowBackColor;
        public Color DataGridViewCellColor1 => H.RowBackColor;
        public Color DgvGirdviewCurrencyDisplay => H.RowBackColor;
        public Color LightLineColor => H.RowBackColor;
        public Color LSFirstRowBackgroundColor => H.RowBackColor;
        public Color RowBackColor => H.RowBackColor;
        public Color Yellow_gridview => H.RowBackColor;

        public Color AlternatingRowBackColor => H.AlternatingRowBackColor;
        public Color AlternateRowColor => H.AlternatingRowBackColor;
        public Color AlternatingRows_gridview => H.AlternatingRowBackColor;
        public Color BackColorRowOdd => H.AlternatingRowBackColor;
        public Color DarkLineColor => H.AlternatingRowBackColor;
        public Color DataGridViewCellColor2 => H.AlternatingRowBackColor;
        public Color DgvGirdviewCurrencyDisplayOdd => H.AlternatingRowBackColor;
        public Color Green_gridview => H.AlternatingRowBackColor;
        public Color LSSecondRowBackgroundColor => H.AlternatingRowBackColor;

        public Color HighlightLineColor => H.HighlightLineColor;
        public Color GridShadowColor => H.ShadowLineColor;
        #endregion

        #region selection colour
        public Color SelectedBackColor => H.SelectedBackColor;
        public Color DownBackgroundColor => H.SelectedBackColor;
        public Color HeaderSelectedBackColor => H.SelectedBackColor;
        public Color ListBoxColumnHeadingPressedColor => H.SelectedBackColor;
        public Color listboxSelected => H.SelectedBackColor;
        public Color ListItemSelectedBackColor => H.SelectedBackColor;
        public Color ListSelectedBackColor => H.SelectedBackColor;
        public Color LSSelectedBackgroundColor => H.SelectedBackColor;
        public Color SELECTION_BACKGROUND => H.SelectedBackColor;
        public Color SelectedLineColor => H.SelectedBackColor;

        public Color DataGridViewDefaultCellColor => H.SelectedTextColor;
        public Color Mode51500P_Black => H.SelectedTextColor;
        public Color SelectedCurrencyTextColor => H.SelectedTextColor;
        public Color SellBuyType_1_Color => H.SelectedTextColor;

        /// <summary>
        /// Selected text in the lists of the second program variant (ProgramVariant.Current 2).
        /// </summary>
        public Color BlkBgColor => H.SelectedCurrencyPairTextColor;
        public Color DownForeColorMatrix => H.SelectedCurrencyPairTextColor;
        public Color TableSelectionTextColor => H.SelectedCurrencyPairTextColor;
        #endregion

        #region border colour
        public Color BorderColor => H.BorderColor;
        public Color drtBorderColor => H.BorderColor;
        public Color borderColor => H.BorderColor;
        public Color shadowColor => H.HeaderBackColor;
        public Color AlternateCellBorderColor => H.BorderColor;
        public Color BaseBorderColor => H.BorderColor;
        public Color bn_BD => H.BorderColor;
        public Color Border_0 => H.BorderColor;
        public Color BorderDataGridview => H.BorderColor;
        public Color BorderFocusColor => H.BorderColor;
        public Color BorderHoverColor => H.BorderColor;
        public Color btnHoverBorderColor => H.BorderColor;
        public Color btnNormalBorderColor => H.BorderColor;
        public Color ButtonBorderColor => H.BorderColor;
        public Color ButtonTextColor => H.BorderColor;
        public Color cmnColorn08 => H.BorderColor;
        public Color COLOR_IND_PAT_NAME => H.BorderColor;
        public Color Color_JJM_ConditionBorder => H.BorderColor;
        public Color ColorBorder => H.BorderColor;
        public Color ColorBottomDataGridView => H.BorderColor;
        public Color ColorForGroupBorder => H.BorderColor;
        public Color ColorFrameBar => H.BorderColor;
        public Color ColorItemGrandIndex => H.BorderColor;
        public Color ComboBoxNormalBorderColor => H.BorderColor;
        public Color ComboBoxNormalBorderColorLeft => H.BorderColor;
        public Color ComboBoxNormalBorderColorRight => H.BorderColor;
        public Color COMPONENT_BORDER_COLOR => H.BorderColor;
        public Color ControlBorderColor => H.BorderColor;
        public Color DefaultCellBorderColor => H.BorderColor;
        public Color DIALOG_BORDER_COL => H.BorderColor;
        public Color DialogBorderColor => H.BorderColor;
        public Color DialogControl_BorderColor => H.BorderColor;
        public Color DrkAccountColor => H.BorderColor;
        public Color FormBorder => H.BorderColor;
        public Color FrameBorderColor => H.BorderColor;
        public Color GLB_CHARTCOMM_GROUP_BOX_BORDER => H.BorderColor;
        public Color GRID_LINE_COLOR => H.BorderColor;
        public Color GroupBoxBorderColor => H.BorderColor;
        public Color LightBlueFontLogin => H.BorderColor;
        public Color ls_light_silver => H.BorderColor;
        public Color m_borderColor => H.BorderColor;
        public Color NewGridBorderColor => H.BorderColor;
        public Color NotFocusBorderColor => H.BorderColor;
        public Color PanelFixBorderColor => H.BorderColor;
        public Color RecommendedSelectedBorderColor => H.BorderColor;
        public Color Seperate_Line_Color => H.BorderColor;
        public Color SettileByGroupBorder => H.BorderColor;
        public Color RedColor => H.RedColor;
        public Color BorderTopLeftColor => H.HighlightLineColor;
        public Color BtnAddColorLeft => H.HighlightLineColor;
        public Color BorderBottomRightColor => H.ShadowLineColor;
        public Color BtnAddColorRight => H.ShadowLineColor;
        public SolidBrush SortGlyphBrush => H.SortGlyphBrush;
        #endregion

        #region chart colour
        public Color PriceAxisTextColor => H.TextColor;
        public Color TimeAxisTextColor => H.TextColor;
        public Color PriceCrosslineTextColor => H.TextColor;
        public Color TimeCrosslineTextColor => H.TextColor;
        public Color CurrentRateTextColor => H.TextColor;
        public Color DisplayTechnicalTextColor => H.TextColor;
        public Color TopLeft4ValueTextColor => H.TextColor;
        public Color BottomLeft4ValueTextColor => H.TextColor;
        public Color PriceAxisAndTimeAxisBackgroundColor => H.BackColor;
        public Color PriceCrosslineBackgroundColor => H.BackColor;
        public Color TimeCrosslineBackgroundColor => H.BackColor;
        public Color CurrentRateBackgroundColor => H.BackColor;
        public Color DisplayTechnicalDetailBackgroundColor => H.BackColor;
        public Color TopLeft4ValueBackgroundColor => H.BackColor;
        public Color BottomLeft4ValueBackgroundColor => H.BackColor;
        public Color BorderOfPriceCrosslineColor => H.BorderColor;
        public Color BorderOfTimeCrosslineColor => H.BorderColor;
        public Color CurrentRateBorderColor => H.BorderColor;
        #endregion

        #region streaming order colour
        public Color SOBackgroundColor => Design.SOGeneralBackgroundColor;
        public Color SOFormBackColor => Design.SOGeneralBackgroundColor;
        public Color SOLotFontTextColor => Design.SOGeneralTextColor;
        public Color SOLabelForeColor => Design.SOGeneralTextColor;
        #endregion

        #region font
        public Font DefaultFont => H.BaseFont;
        public Font Font => H.BaseFont;
        public Font textFont => H.BaseFont;
        public Font drtMainFont => H.BaseFont;
        public Font NormalFont => H.BaseFont;
        public Font TextFont => H.BaseFont;
        public Font ApplicationNormalFont => H.BaseFont;
        public Font BaseFont => H.BaseFont;
        public Font BaseFontM => H.BaseFont;
        public Font bf_lb => H.BaseFont;
        public Font BizFont01 => H.BaseFont;
        public Font ButtonFont => H.BaseFont;
        public Font ChartFont => H.BaseFont;
        public Font CheckBoxFont => H.BaseFont;
        public Font cmnFontNormal => H.BaseFont;
        public Font ControlFont => H.BaseFont;
        public Font ControlsFont => H.BaseFont;
        public Font Default => H.BaseFont;
        public Font DialogFont => H.BaseFont;
        public Font EnglishFont => H.BaseFont;
        public Font font_10_arial => H.FontXSmall;
        public Font AxisFont => H.BaseFont;
        public Font f102426 => H.BaseFont;
        public Font FontBase => H.BaseFont;
        public Font fontControlLabel => H.BaseFont;
        public Font FontNormal => H.BaseFont;
        public Font FontSetting => H.BaseFont;
        public Font FontStandard => H.BaseFont;
        public Font FontStyleControlRadioButton => H.BaseFont;
        public Font FontTextNor => H.BaseFont;
        public Font fontTypeThree => H.BaseFont;
        public Font FormFont => H.BaseFont;
        public Font GeneralFont => H.BaseFont;
        public Font GetFont_GenerateCtrl2 => H.BaseFont;
        public Font GlobalTextFont => H.BaseFont;
        public Font GridFont => H.BaseFont;
        public Font HeaderFont => H.BaseFont;
        public Font Label3 => H.BaseFont;
        public Font LabelFont => H.BaseFont;
        public Font m_fontDefault => H.BaseFont;
        public Font MainFont => H.BaseFont;
        public Font NormalTitleFontStyle => H.BaseFont;
        public Font orderButton_middleFont => H.BaseFont;
        public Font TitleFont => H.BaseFont;
        public Font WindowStatusFont => H.BaseFont;
        public Font plainFont => H.BaseFont;
        public Font BoldFont => Bold;
        public Font EntryRateUsed_Font => Bold;

        public Font fontDefaultSmall => H.FontXSmall;
        public Font DetailFontS => H.FontXSmall;
        public Font Secondary10NFont => H.FontXSmall;
        public Font SmallFont => H.FontXSmall;
        public Font BaseFontL => H.FontMedium;

        public Font FxXSmall => H.FontXSmall;
        public Font FxSmall => H.bzu;
        public Font FxNormal => H.BaseFont;
        public Font FxBig => H.FontMedium;
        public Font bigFont => H.FontMedium;

        /// <summary>
        /// One font for each font-size step, Small to SuperLarge (10, 12, 14, 17 and 22 pixels).
        /// </summary>
        public Font gridviewSizeDefault => H.BaseFont;
        public Font gridviewSizeSmall => H.FontXSmall;
        public Font gridviewSizeStandard => H.FontSmall;
        public Font gridviewSizeLarger => H.FontMedium;
        public Font gridviewSizeBig => H.FontLarge;
        public Font gridviewSizeHuge => H.FontXLarge;
        public Font HiragiFontNormal13 => H.BaseFont;
        public Font HiragiFontSmall => H.FontXSmall;
        public Font HiragiFontMedium => H.FontSmall;
        public Font HiragiFontLarge => H.FontMedium;
        public Font HiragiFontExtraLarge => H.FontLarge;
        public Font HiragiFontExtraExtraLarge => H.FontXLarge;
        public Font FontNormalMyriad => H.FontXSmall;
        public Font FontLageMyriad => H.FontSmall;
        public Font FontVeryLargeMyriad => H.FontMedium;
        public Font FontHugeMyriad => H.FontLarge;
        public Font FontMassiveMyriad => H.FontXLarge;
        public Font FontSmallest => H.FontXSmall;
        public Font FontSmall => H.FontSmall;
        public Font FontMedium => H.FontMedium;
        public Font FontLarge => H.FontLarge;
        public Font FontLargest => H.FontXLarge;
        public Font FontSize_All_90 => H.FontXSmall;
        public Font FontSize_All_100 => H.FontSmall;
        public Font FontSize_All_120 => H.FontMedium;
        public Font FontSize_All_140 => H.FontLarge;
        public Font FontSize_All_160 => H.FontXLarge;
        public Font uti_cap_white_size => H.BaseFont;
        public Color uti_bas_color => H.BackColor;
        public Color uti_bor_color => H.BorderColor;
        public Color uti_dbc_color => H.GridBackColor;
        public Color uti_lis_color => H.HeaderBackColor;
        public Color uti_lisfon_color => H.TextColor;
        public Color uti_win_low_color => H.RowBackColor;
        public Color uti_win_high_color => H.AlternatingRowBackColor;
        public Color SplitterColor => H.BorderColor;
        public Color SplitterUpperLineColor => H.BorderColor;
        public Color SplitterLowerLineColor => H.BackColor;
        public Color MainPanelBgColor => H.BackColor;
        public Color ContentBackColor => H.BackColor;
        public Color LSBottomLineDividingTableColor => H.BorderColor;
        public Color LSTopLineDividingTableColor => H.BackColor;
        public Color LSRightLineTable => H.BorderColor;
        public Color LSEmptyColumntx => H.HeaderBackColor;
        public Color LSTextHeaderTable => H.TextColor;
        public Color LSNumberColumnBackColor => H.RowBackColor;
        public Font CLStatus => H.BaseFont;
        public Font ColumnHeaderFont => H.BaseFont;
        public Color PriceGenenralForeColor => H.TextColor;
        public Color MainBackColor => H.BackColor;
        public Color ControlButtonTextColor => H.TextColor;
        public Font NormalControlButtonFont => H.BaseFont;
        public Color LSDataBackColor => H.RowBackColor;
        public Color LSDialogBackColor => H.BackColor;
        public Color LSLineColor => H.BorderColor;
        public Font LSTextFont => H.BaseFont;
        public Font FontDialog => H.BaseFont;
        public Font NormalFont11 => H.BaseFont;
        public Color BodyColor => H.BackColor;
        public Color BorderColorTitle => H.BorderColor;
        public Color FontsColor => H.TextColor;
        public Color BtnBorderColor => H.BorderColor;
        public Color GridSelectedForeColor => H.SelectedTextColor;
        public Color LSCurrencyColor => Design.LSCurrencyPairTextColor;
        public Font MessageFont => H.BaseFont;
        public Font LetterSizeSmallFont => H.FontXSmall;
        public Font LetterSizeRegularFont => H.FontSmall;
        public Font LetterSizeBigFont => H.FontMedium;
        public Font LetterSizeVeryBigFont => H.FontLarge;
        public Font LetterSizeHugeFont => H.FontXLarge;
        #endregion

        #region shared controls
        // The names of the shared controls: myStyle (UserControl2, UrsDtViewCustom), Configs
        // (DataGridViewWithScrollBar), Utilities (UsrMonthCalendar) and Consts
        // (MultiCheckBoxDataGridview, the twin of CustomDataGridview).
        public Color curFillButtonFocus => H.AccentColor;
        public Color curBorderColorControlBase => H.BorderColor;
        public Color curBackgroundCell => H.RowBackColor;
        public Color curBackgroundHeader => H.HeaderBackColor;
        public Color HeaderColor => H.HeaderBackColor;
        public Color GridColor => H.BorderColor;
        public Color GridLinesColor => H.RowBackColor;
        public Color AlternativeRowColor => H.AlternatingRowBackColor;
        public Color HilitheLinesColor => H.HighlightLineColor;
        public Color NonHighlitheLinesColor => H.ShadowLineColor;
        public Font DataGridFont => H.BaseFont;
        public Color DayInColor => H.RowBackColor;
        public Color DayOutColor => H.AlternatingRowBackColor;
        public Color DayHoverColor => H.HighlightLineColor;
        public Color DayClickColor => H.SelectedBackColor;
        public Color PROCESSING_FORM_BACK_COLOR => H.GridBackColor;
        public Color BACKGROUND_COLOR => H.HeaderBackColor;
        public Color BACKGROUND_HEADER => H.BackColor;
        public Color BACK_AREA => H.BorderColor;
        public Color INACTIVED_DIALOG_COLOR => H.BorderColor;
        public Color ALTERNATE_BORDER_COLOR => H.BorderColor;
        public Color BORDER_TOP_LEFT_COLOR => H.HighlightLineColor;
        public Color BORDER_BOTTOM_RIGHT_COLOR => H.ShadowLineColor;
        public Color FONT_ACTIVED => H.TextColor;

        /// <summary>
        /// The error log file (ThemeStore.LogFilePath), under the name MultiCheckBoxDataGridview passes to
        /// CommonUtility.WriteLog.
        /// </summary>
        public string ERROR_COLOR => H.LogFilePath;
        #endregion

        #region setting dialogs
        // The names of the setting dialogs and their pages (AppWorkspace, Hy, Colors, Settings,
        // DisplayResolution, CommonData in those files).
        public static ThemeManager GetAppWorkspace() { return GetInstance(); }
        public static ThemeManager ReferMasterColorSetting() { return GetInstance(); }
        public static ThemeManager GetColors() { return GetInstance(); }
        public static ThemeManager ColorStyle => GetInstance();
        public ThemeManager appTheme => this;

        public Color DialogTextForeColor => H.TextColor;
        public Color DialogCaptionForeColor => H.TextColor;
        public Color textcolor1 => H.TextColor;
        public Color ThemeForeColor => H.TextColor;
        public Color ssTx_14 => H.TextColor;
        public Color CurrencyPairTextColor => Design.LSCurrencyPairTextColor;
        public Color maincolor => H.BackColor;
        public Color ssb_01 => H.BackColor;
        public Color FORMCOLOR => H.BackColor;
        public Color bordercolor => H.BorderColor;
        public Color DialogBorder => H.BorderColor;
        public Color ssLr_3 => H.BorderColor;
        public Color CRectangle => H.BorderColor;
        public Color GridBorderColor => H.BorderColor;
        public Color ThemeBackColor => H.HeaderBackColor;
        public Color ssbg_52 => H.HeaderBackColor;
        public Color GridMainHeaderBgColor => H.HeaderBackColor;
        public Color ssb_23 => H.RowBackColor;
        public Color GridDataGroup1BgColor => H.RowBackColor;
        public Color ssb_7 => H.AlternatingRowBackColor;
        public Color GridDataGroup2BgColor => H.AlternatingRowBackColor;
        public Color ContentSelectedBackColor => H.SelectedBackColor;
        public Color ssb_118 => H.SelectedBackColor;
        public Color ssb_8 => H.SelectedBackColor;
        public Font appMinimodalFont => H.BaseFont;
        public Font labelfont => H.BaseFont;
        public Font ThemeFont => H.BaseFont;
        public Font MainCellTextFont => H.BaseFont;
        public Font FontBoldLeft => Bold;
        #endregion

        #region image, interval, flag and path
        public Image MagnetOffImage => H.MagnetOffImage;
        public Image MagnetOnImage => H.MagnetOnImage;

        /// <summary>
        /// Interval of the panel animation timers, in milliseconds.
        /// </summary>
        public int AnimationInterval => H.AnimationInterval;
        public int Speed => H.AnimationInterval;

        /// <summary>
        /// Whether summer time is in effect (ThemeStore.IsSummerTime).
        /// </summary>
        public bool HasEffectiveTime => H.IsSummerTime;

        /// <summary>
        /// The error log file that CommonUtility.WriteLog writes to (ThemeStore.LogFilePath).
        /// </summary>
        public string LogFilePath => H.LogFilePath;
        public string LogPath => H.LogFilePath;
        public string LogSetting => H.LogFilePath;
        public string log_Path => H.LogFilePath;
        public string ErrorLogFileName => H.LogFilePath;
        public string ErrorLogSetting => H.LogFilePath;
        public string ErrConcerningLoadTemplateSelection => H.LogFilePath;
        public string LogErrorTextColor => H.LogFilePath;
        public string IsDebuggerMode => H.LogFilePath;
        public string ErrorCaption => H.LogFilePath;

        /// <summary>
        /// The control-data log that the quick-order windows write to (ThemeStore.LogFilePath), and the folder
        /// of the program.
        /// </summary>
        public string ControlLogName => H.LogFilePath;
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
