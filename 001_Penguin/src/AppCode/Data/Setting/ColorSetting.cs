/*
 * Edits the colours of one screen area of the active theme as an indexed list. Each ColorSetting
 * is built for one ColorSettingKindEnum value, whose number picks a row of colorKeys. Load copies
 * the named colours from the current theme's ColorModel into colorSettingList, and
 * LoadDefaultColor copies the same names from the default model into defaultColorSettingList.
 * Callers change entries by index with setColor or resetDefaultColorAtIndex, then call Save to
 * write them back into the theme model. Static helpers register handlers with
 * ColorSettingEventCentral and cache sell and buy badge bitmaps drawn from the current theme
 * colours.
 */
using static Penguin.AppCode.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Globalization;
using Penguin.Forms;
using Penguin.Properties;

namespace Penguin.AppCode.Data.Setting
{
    class ColorSetting : SettingBase
    {
        #region const field
        public enum ColorSettingKindEnum
        {
            COLOR_SETTING_RATE_PANEL = 0,
            COLOR_SETTING_RATE_LIST,
            COLOR_SETTING_ORDER_LIST,
            COLOR_SETTING_STREAM_ORDER,
			/// <summary>
			/// The currency-pair display page. Only its name (settingKindNames[4]) is read: its
			/// colours are kept per currency pair, so row 4 of colorKeys is never edited.
			/// </summary>
			CurrencyPairList = 4,
			/// <summary>
			/// Set to 5 explicitly; inserting or removing a row shifts every later kind.
			/// </summary>
			COLOR_SETTING_NEWS = 5,
			/// <summary>
			/// Implicitly 6 and 7, which index the last two rows of colorKeys.
			/// </summary>
			COLOR_SETTING_NEWS_TELOP,
			COLOR_SETTING_AUTO_DEALING_SUMMARY
		}
        /// <summary>
        /// Display names indexed by (int)kind. There are eight entries, one per enum value, so the
        /// enum, this array and colorKeys have to change together.
        /// </summary>
        public static readonly string[] settingKindNames =
        {
            Resources.COLORSETTING_RATE_PANEL,
            Resources.COLORSETTING_RATE_LIST,
            Resources.COLORSETTING_OS_ORDER_LIST,
            Resources.COLORSETTING_SO_ORDER_LIST,
            Resources.COLORSETTING_OS_STREAM,
            Resources.COLORSETTING_NEWS,
            Resources.COLORSETTING_TELOP_NEWS,
            Resources.COLORSETTING_AUTO_DEALING_SUMMARY
        };

        /// <summary>
        /// Each row lists, in display order, the ColorModel field names for one kind. An entry's
        /// position is the index used by getColor, setColor and resetDefaultColorAtIndex. The
        /// strings are matched exactly against field names, so a misspelt name reads as Black and
        /// edits to it are dropped. Rows 3 and 4 hold the same sixteen names, so both kinds address
        /// the same fields.
        /// </summary>
        public static readonly string[][] colorKeys = {
            new string[]{ "RPHeaderBackgroundColor", "RPHeaderTextColor","RPGeneralBackgroundColor",
                          "RPGeneralTextColor", "RPIncreasedValueBackgroundColor", "RPIncreasedValueTextColor",
                          "RPDescreasedValueBackgroundColor", "RPDescreasedValueTextColor" },
            new string[]{ "OSGeneralBackgroundColor", "OSGeneralTextColor", "OSSellBuyArrowColor",
                          "OSSellBuyFrameColor", "OSIncreasedValueArrowColor", "OSDecreasedValueArrowColor" },
            new string[]{ "SOGeneralBackgroundColor", "SOGeneralTextColor", "SOIncreasedValueBackgroundColor",
                          "SOIncreasedValueTextColor", "SODecreasedValueBackgroundColor",
                          "SODecreasedValueTextColor" },
            new string[]{ "LSCommonTextColor", "LSCurrencyPairTextColor",
                          "LSMinusValueTextColor", "LSZeroValueTextColor", "LSPlusValueTextColor",
                          "LSIncreasedValueBackgroundColor", "LSIncreasedValueTextColor",
                          "LSDecreasedValueBackgroundColor", "LSDecreasedValueTextColor",
                          "LSSellIconBackgroundColor", "LSSellIconTextColor", "LSSellIconBorderColor",
                          "LSBuyIconBackgroundColor", "LSBuyIconTextColor", "LSBuyIconBorderColor",
                          "LSTickColor" },
            new string[]{ "LSCommonTextColor", "LSCurrencyPairTextColor",
                          "LSMinusValueTextColor", "LSZeroValueTextColor", "LSPlusValueTextColor",
                          "LSIncreasedValueBackgroundColor", "LSIncreasedValueTextColor",
                          "LSDecreasedValueBackgroundColor", "LSDecreasedValueTextColor",
                          "LSSellIconBackgroundColor", "LSSellIconTextColor", "LSSellIconBorderColor",
                          "LSBuyIconBackgroundColor", "LSBuyIconTextColor", "LSBuyIconBorderColor",
                          "LSTickColor" },
            new string[]{"LSNewsBackgroundColor", "LSNewsTextColor"},
            new string[]{"LSNewsTelopBackgroundColor", "LSNewsTelopTextColor"},
			new string[]{ "LSAutoDealingSummaryTextColor", "LSAutoDealingSummaryNegativePriceTextColor",
			              "LSAutoDealingSummaryZeroPriceTextColor", "LSAutoDealingSummaryPlusPriceTextColor",
                          "LSAutoDealingSummaryLotNumberTextColor" }
		};
        #endregion
        #region public field
        #endregion
        #region private field 
        /// <summary>
        /// Current colours for this kind, in colorKeys order. Load rebuilds the list and Save
        /// writes it back.
        /// </summary>
        private List<Color> colorSettingList; //設定リスト
        /// <summary>
        /// Defaults for the same keys in the same order, so an index means the same colour in both
        /// lists.
        /// </summary>
        private List<Color> defaultColorSettingList; //基本色の設定リスト
        /// <summary>
        /// Fixed at construction. (int)kind selects the colorKeys row used by every load and save.
        /// </summary>
        private ColorSettingKindEnum kind;
        #endregion
        #region event method
        /// <summary>
        /// Event
        /// </summary>
        /// <param name="handler"></param>
        public static void AddEventDesignSettingSaved(ColorSettingChangedHandler handler)
        {
            // Removing first means that calling this twice with the same handler leaves one
            // subscription, so the handler runs once per notification.
            RemoveEventDesignSettingSaved(handler);
            ColorSettingEventCentral.GetInstance().NotifyHandler +=
                handler;
        }

        public static void RemoveEventDesignSettingSaved(ColorSettingChangedHandler handler)
        {
            ColorSettingEventCentral.GetInstance().
                NotifyHandler -= handler;
        }
        #endregion
        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ColorSetting(ColorSettingKindEnum kind)
        {
            // The lists must exist before Load and LoadDefaultColor, which clear and then fill
            // them. Both read the theme selected by Workspace.Parent.Theme at this moment, and a
            // later theme switch is picked up only when Load runs again.
            this.kind = kind;
            colorSettingList = new List<Color>();
            defaultColorSettingList = new List<Color>();
            Load(null);
            LoadDefaultColor(null);
        }
        /// <summary>
        /// リストに色を設定
        /// </summary>
        /// <param name="index"></param>
        /// <param name="color"></param>
        public void setColor(int index, Color color)
        {
            // An index outside the list is ignored without error.
            if (index >= 0 && index < colorSettingList.Count)
                colorSettingList[index] = color;
        }

        /// <summary>
        /// リストから色を取得
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Color getColor(int index)
        {
            // An index out of range returns Black, the same value ColorModel returns for an
            // unknown name.
            if (index >= 0 && index < colorSettingList.Count)
                return colorSettingList[index];
            else
                return Color.Black;
        }

        /// <summary>
        /// リストアイテムにデフォルト設定を代入
        /// </summary>
        /// <param name="index"></param>
        public Color resetDefaultColorAtIndex(int index)
        {
            // Both lists come from the same colorKeys row, so they normally have equal length, and
            // checking both keeps the index valid for each. On success the current entry takes the
            // default and that default is returned. Otherwise nothing changes and Black is
            // returned. Only the list changes here; the theme model is updated by Save.
            if (index >= 0 && index < defaultColorSettingList.Count &&
                index < colorSettingList.Count)
            {
                colorSettingList[index] = defaultColorSettingList[index];
                return defaultColorSettingList[index];
            }
            return Color.Black;
        }

        /// <summary>
        /// 起動時の読み込み
        /// </summary>
        /// <param name="value"></param>
        public override void Load(string value)
        {
            colorSettingList.Clear();
            // Save writes back through the same lookup, so colours edited here end up in the model
            // this call returns.
            ColorModel theme = PenguinApplicationSetting.Instance().ThemeSetting[Workspace.Parent.Theme];

            //このチェック処理は改修対応による暫定処置である。設定ファイルから値を取得した際、値未設定による 
            //[App.configから読み込んだ、Color Settingのテーマカラー]
            //と
            //[ColorModel内部から取得した、テーマカラー]
            //に差分が存在した場合、後述のLoop処理にて、Colorの取得を行った際にErrorが発生するため、差分を事前に調整しておく。

            //配信ニュースの初期色登録
            if (theme.LSNewsBackgroundColor.Name == "0")
            {
                // A colour that was never set has the default Color, whose Name is "0". Only the
                // first colour of each group is tested; when it is unset, the whole group is
                // copied from the theme's defaults. Here that group also includes the two telop
                // colours. If the first colour is set but others are not, the group is left as it
                // is.
                ColorModel tempTheme = DefaultColorModels.ForTheme(Workspace.Parent.Theme);
                theme.LSNewsBackgroundColor = tempTheme.LSNewsBackgroundColor;
                theme.LSNewsTextColor = tempTheme.LSNewsTextColor;
                theme.LSNewsTelopTextColor = tempTheme.LSNewsTelopTextColor;
                theme.LSNewsTelopBackgroundColor = tempTheme.LSNewsTelopBackgroundColor;
            }
            //取引サマリーの初期色登録
            if (theme.LSAutoDealingSummaryTextColor.Name == "0")
            {
                // Same rule for the five summary colours, keyed on LSAutoDealingSummaryTextColor
                // alone.
                ColorModel tempTheme = DefaultColorModels.ForTheme(Workspace.Parent.Theme);
                theme.LSAutoDealingSummaryTextColor = tempTheme.LSAutoDealingSummaryTextColor;
                theme.LSAutoDealingSummaryNegativePriceTextColor = tempTheme.LSAutoDealingSummaryNegativePriceTextColor;
                theme.LSAutoDealingSummaryZeroPriceTextColor = tempTheme.LSAutoDealingSummaryZeroPriceTextColor;
                theme.LSAutoDealingSummaryPlusPriceTextColor = tempTheme.LSAutoDealingSummaryPlusPriceTextColor;
                theme.LSAutoDealingSummaryLotNumberTextColor = tempTheme.LSAutoDealingSummaryLotNumberTextColor;
            }

            //売買ボックスの枠の初期色登録
            if (theme.OSSellBuyFrameColor.Name == "0")
            {
                ColorModel tempTheme = DefaultColorModels.ForTheme(Workspace.Parent.Theme);
                // Single-colour group: only the frame colour is filled in.
                theme.OSSellBuyFrameColor = tempTheme.OSSellBuyFrameColor;
            }

            //ティック値色の初期色登録
            if (theme.LSTickColor.Name == "0")
            {
                ColorModel tempTheme = DefaultColorModels.ForTheme(Workspace.Parent.Theme);
                // Single-colour group: only the tick colour is filled in.
                theme.LSTickColor = tempTheme.LSTickColor;
            }

            // After the fills, the kind's row is copied in order. Insert at i right after Clear
            // appends, so list index i matches colorKeys[index][i]. For COLOR_SETTING_NEWS (5),
            // row 5 puts LSNewsBackgroundColor at 0 and LSNewsTextColor at 1.
            int index = (int)kind;
            for (int i = 0; i < colorKeys[index].Length; ++i)
            {
                colorSettingList.Insert(i, theme[colorKeys[index][i]]);
            }
        }

        /// <summary>
        /// 保存時の処理
        /// </summary>
        /// <returns></returns>
        public override string Save()
        {
            // The theme is looked up at save time, so if Workspace.Parent.Theme changed since
            // Load, the colours are written into the theme that is current now. Only the in-memory
            // model changes, and the empty string returned carries no data.
            ColorModel theme = PenguinApplicationSetting.Instance().ThemeSetting[Workspace.Parent.Theme];
            int index = (int)kind;
            // Iterates over the list length, which Load makes equal to the row length, pairing
            // entry i with key i.
            for (int i = 0; i < colorSettingList.Count; ++i)
            {
                theme[colorKeys[index][i]] = colorSettingList[i];
            }
            return "";
        }

        /// <summary>
        /// 基本色の設定リストを読み込み（デフォルト基本色）
        /// </summary>
        /// <param name="value"></param>
        private void LoadDefaultColor(string value)
        {
            defaultColorSettingList.Clear();
            // Reads the default model for the current theme in the same order as Load; the value
            // parameter is not used.
            ColorModel theme = DefaultColorModels.ForTheme(Workspace.Parent.Theme);
            for (int i = 0; i < colorKeys[(int)kind].Length; ++i)
            {
                defaultColorSettingList.Insert(i, theme[colorKeys[(int)kind][i]]);
            }
        }
        #endregion
        #region property
        /// <summary>
        /// Gets Current theme setting
        /// </summary>
        public static ColorModel CurrentThemeSetting
        {
            get 
            {
                // Looked up on every access, so it follows the currently selected theme.
                return PenguinApplicationSetting.Instance().ThemeSetting[Workspace.Parent.Theme];
            }
        }
        #endregion
        #region image cache
        /// <summary>
        /// Cached badge images. sellImage and buyImage follow Workspace.FontSize, while the Default
        /// pair uses the fixed 18x17 layout. Sell and buy each have their own lock object, shared
        /// by the font-size and default variants.
        /// </summary>
        private static Image sellImage = null;
        private static Image buyImage = null;
        private static Image sellImageDefault = null;
        private static Image buyImageDefault = null;
        private static object sellSyncRoot = new object();
        private static object buySyncRoot = new object();

        public static Image getSellImage()
        {
            // Double-checked: the outer test skips the lock once the image exists, and the inner
            // test stops a thread that waited on the lock from drawing the image again. Once
            // cached, the image is not rebuilt here; remakeImages replaces it.
            if (sellImage == null)
            {
                lock (sellSyncRoot)
                {
                    if (sellImage == null)
                    {
                        makeImage(SellBuyType.Sell, true);
                    }
                }
            }
            return sellImage;
        }

        public static Image getBuyImage()
        {
            if (buyImage == null)
            {
                lock (buySyncRoot)
                {
                    if (buyImage == null)
                    {
                        makeImage(SellBuyType.Buy, true);
                    }
                }
            }
            return buyImage;
        }

        public static Image getBuyImageDefault()
        {
            // Unlike the font-size variant, after the first call the else branch redraws the image
            // under the lock on every call, so the result uses the theme colours current at that
            // call.
            if (buyImageDefault == null)
            {
                lock (buySyncRoot)
                {
                    if (buyImageDefault == null)
                    {
                        makeImage(SellBuyType.Buy, false);
                    }
                }
            }
            else
            {
                lock (buySyncRoot)
                {
                    makeImage(SellBuyType.Buy, false);
                }
            }
            return buyImageDefault;
        }

        public static Image getSellImageDefault()
        {
            if (sellImageDefault == null)
            {
                lock (sellSyncRoot)
                {
                    if (sellImageDefault == null)
                    {
                        makeImage(SellBuyType.Sell, false);
                    }
                }
            }
            else
            {
                lock (sellSyncRoot)
                {
                    makeImage(SellBuyType.Sell, false);
                }
            }
            return sellImageDefault;
        }

        private static void makeImage(SellBuyType type, bool isChangeFont)
        {
            // These defaults apply when isChangeFont is false, or when Workspace.FontSize matches
            // none of the cases below.
            int width = 18;
            int height = 17;
            Font font = ResLoader.ResArea.mbvArialRateFont;
            int dx = 2;
            int dy = 3;
            if (isChangeFont)
            {
                // Each size sets the bitmap size, the text offset (dx, dy) and the font together,
                // with the width one pixel more than the height. Normal has the same size and
                // offsets as the defaults but uses a different font field. SuperLarge's dx of -1
                // starts the text one pixel left of the bitmap.
                switch (Workspace.FontSize)
                {
                    //小
                    case (int)FontSizeIndex.Small:
                        dx = 1;
                        dy = 2;
                        width = 16;
                        height = 15;
                        font = ResLoader.ResArea.mbArialRateFont_S;
                        break;
                    //標準
                    case (int)FontSizeIndex.Normal:
                        dx = 2;
                        dy = 3;
                        width = 18;
                        height = 17;
                        font = ResLoader.ResArea.mbArialRateFont;
                        break;
                    //大
                    case (int)FontSizeIndex.Large:
                        dx = 2;
                        dy = 3;
                        width = 20;
                        height = 19;
                        font = ResLoader.ResArea.mbArialRateFont_L;
                        break;
                    //特大
                    case (int)FontSizeIndex.ExtraLarge:
                        dx = 0;
                        dy = 2;
                        width = 23;
                        height = 22;
                        font = ResLoader.ResArea.mbArialRateFont_LL;
                        break;
                    //激大
                    case (int)FontSizeIndex.SuperLarge:
                        dx = -1;
                        dy = 2;
                        width = 28;
                        height = 27;
                        font = ResLoader.ResArea.mbArialRateFont_LLL;

                        break;
                }
            }

            Color background, frame, text;
            string priceWord;
            if (type== SellBuyType.Sell)
            {
                background = CurrentThemeSetting.LSSellIconBackgroundColor;
                frame = CurrentThemeSetting.LSSellIconBorderColor;
                text = CurrentThemeSetting.LSSellIconTextColor;
                priceWord = "HRSFX070001";
            }
            else
            {
                background = CurrentThemeSetting.LSBuyIconBackgroundColor;
                frame = CurrentThemeSetting.LSBuyIconBorderColor;
                text = CurrentThemeSetting.LSBuyIconTextColor;
                priceWord = "HRSFX070000";
            }

            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Fills inside a one-pixel margin, then draws the frame on the outer edge. For
                // 18x17 the fill covers 16x15 pixels from (1,1), and DrawRectangle with width 17
                // and height 16 outlines pixels 0 to 17 across and 0 to 16 down, so frame and fill
                // do not overlap.
                g.FillRectangle(new SolidBrush(background), 1, 1, bmp.Width - 2, bmp.Height - 2);
                g.DrawRectangle(new Pen(frame, 1.0f), 0, 0, bmp.Width - 1, bmp.Height - 1);
                string appLanguage = AppConfig.Instance.AppLanguage;
                // An empty language setting falls back to the Languages.Japan name before the
                // culture is created.
                if (appLanguage == "") appLanguage = MasterForm.Languages.Japan.ToString();
                // The badge text is the resource string for priceWord in the chosen culture, taken
                // from the resources of the HRSFX070000 type.
                string PriceText = new ResourceManager(typeof(Penguin.Languages.HRSFX070000))
                                                        .GetString(priceWord, CultureInfo.CreateSpecificCulture(appLanguage));
                g.DrawString(PriceText, font, new SolidBrush(text), dx, dy);
            }

            // The new bitmap replaces the cached field that matches the type and isChangeFont.
            if (isChangeFont)
            {
                if (type==SellBuyType.Sell)
                {
                    sellImage = bmp;
                }
                else
                {
                    buyImage = bmp;
                }
            }
            else
            {
                if (type == SellBuyType.Sell)
                {
                    sellImageDefault = bmp;
                }
                else
                {
                    buyImageDefault = bmp;
                }
            }
        }

        public static void remakeImages()
        {
            // Rebuilds both font-size badges from the current colours and font size without taking
            // the locks. This replaces what getSellImage and getBuyImage return.
            makeImage(SellBuyType.Sell, true);
            makeImage(SellBuyType.Buy, true);
        }
        #endregion

    }
}
