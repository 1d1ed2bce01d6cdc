/*
 * Holds one colour theme as public Color fields, grouped by screen area through their name
 * prefixes, plus an ID that selects the theme. The string indexer reads and writes those fields by
 * name through reflection, so callers such as ColorSetting can address colours from lists of field
 * names instead of by member. ResetColor copies every colour from the model that
 * DefaultColorModels.ForTheme returns for this ID. The Color fields are kept out of XML
 * serialization, and each one has an int property that converts it to and from a packed ARGB
 * value; those properties carry the colours through XmlSerializer.
 */
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Xml.Serialization;

namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// カラーモデル
    /// </summary>
    public sealed class ColorModel
    {
        #region public field
        /// <summary>
        /// Theme number; ColorThemeSetting uses 0 and 1. ResetColor passes it to
        /// DefaultColorModels.ForTheme and skips it when copying. As a public field it is written
        /// by XmlSerializer.
        /// </summary>
        public int ID;
        #endregion
        #region property
        /// <summary>
        /// 指定フィールド取得
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public Color this[string fieldName]
        {
            // Looks up a public field by its exact, case-sensitive name. An unknown name makes
            // GetField return null and the call throw, and a non-Color field such as ID fails the
            // cast. Both are caught and read as Color.Black, so a misspelt key shows up as a black
            // colour, not an error.
            get
            {
                try
                {
                    return (Color)typeof(ColorModel).GetField(fieldName).GetValue(this);
                }
                catch (System.Exception)
                {
                    return Color.Black;
                }
            }
            // Writes the field of that name. An unknown name or a non-Color field such as ID is
            // swallowed, so the write is lost without any report.
            set
            {
                try
                {
                    typeof(ColorModel).GetField(fieldName).SetValue(this, value);
                }
                catch (System.Exception)
                {
                }
            }

        }
        #endregion
        #region public method
        /// <summary>
        /// カラーリセット
        /// </summary>
        public void ResetColor()
        {
            //リソースファイルから取得した内容を使用し、デフォルトのカラー情報を作成する。

            ColorModel tempModel = DefaultColorModels.ForTheme(ID); // IDを元にリソースファイルからデフォルトカラーを読み込んでくる。

            // GetFields with no flags returns only public fields, which here are ID and the Color
            // fields. The ARGB properties are not fields and are not copied, but they read the
            // same Color fields, so they follow along.
            FieldInfo[] fields = typeof(ColorModel).GetFields();
            foreach (FieldInfo field in fields)
            {
                // ID is skipped so the model keeps its own theme number. Because the name is
                // lowercased before the comparison, a field spelt "id" in any case is skipped too.
                if (!field.Name.ToLower().Equals("id"))
                {
                    this[field.Name] = tempModel[field.Name];
                }
            }
        }
        #endregion
        #region Ignore

        /// <summary>
        /// XmlIgnore keeps the Color structs out of the XML, and the matching int properties below
        /// are written instead. A field that is never set, for example because its element was
        /// missing from the XML, keeps the default Color, whose Name is "0". ColorSetting.Load
        /// tests for that value to fill in defaults.
        /// </summary>
        [XmlIgnore] public Color RPHeaderBackgroundColor;
        [XmlIgnore] public Color RPHeaderTextColor;
        [XmlIgnore] public Color RPGeneralBackgroundColor;
        [XmlIgnore] public Color RPGeneralTextColor;
        [XmlIgnore] public Color RPIncreasedValueBackgroundColor;
        [XmlIgnore] public Color RPIncreasedValueTextColor;
        [XmlIgnore] public Color RPDescreasedValueBackgroundColor;
        [XmlIgnore] public Color RPDescreasedValueTextColor;

        [XmlIgnore] public Color OSGeneralBackgroundColor;
        [XmlIgnore] public Color OSGeneralTextColor;
        [XmlIgnore] public Color OSSellBuyArrowColor;
        [XmlIgnore] public Color OSSellBuyFrameColor;
        [XmlIgnore] public Color OSIncreasedValueArrowColor;
        [XmlIgnore] public Color OSDecreasedValueArrowColor;

        [XmlIgnore] public Color SOGeneralBackgroundColor;
        [XmlIgnore] public Color SOGeneralTextColor;
        [XmlIgnore] public Color SOIncreasedValueBackgroundColor;
        [XmlIgnore] public Color SOIncreasedValueTextColor;
        [XmlIgnore] public Color SODecreasedValueBackgroundColor;
        [XmlIgnore] public Color SODecreasedValueTextColor;

        /// <summary>
        /// These names also appear as strings in ColorSetting.colorKeys and are matched exactly by
        /// the indexer. If a field is renamed without updating those strings, its colour reads as
        /// Black and writes to it are ignored.
        /// </summary>
        [XmlIgnore] public Color LSCommonTextColor;
        [XmlIgnore] public Color LSCurrencyPairTextColor;
        [XmlIgnore] public Color LSMinusValueTextColor;
        [XmlIgnore] public Color LSZeroValueTextColor;
        [XmlIgnore] public Color LSPlusValueTextColor;
        [XmlIgnore] public Color LSIncreasedValueBackgroundColor;
        [XmlIgnore] public Color LSIncreasedValueTextColor;
        [XmlIgnore] public Color LSDecreasedValueBackgroundColor;
        [XmlIgnore] public Color LSDecreasedValueTextColor;

        /// <summary>
        /// The sell and buy icon colours are read directly by ColorSetting.makeImage to draw the
        /// badge bitmaps.
        /// </summary>
        [XmlIgnore] public Color LSSellIconBackgroundColor;
        [XmlIgnore] public Color LSSellIconTextColor;
        [XmlIgnore] public Color LSSellIconBorderColor;
        [XmlIgnore] public Color LSBuyIconBackgroundColor;
        [XmlIgnore] public Color LSBuyIconTextColor;
        [XmlIgnore] public Color LSBuyIconBorderColor;
        [XmlIgnore] public Color LSTickColor;

        [XmlIgnore] public Color LSNewsBackgroundColor;
        [XmlIgnore] public Color LSNewsTextColor;
        [XmlIgnore] public Color LSNewsTelopBackgroundColor;
        [XmlIgnore] public Color LSNewsTelopTextColor;

        [XmlIgnore] public Color LSAutoDealingSummaryTextColor;
        [XmlIgnore] public Color LSAutoDealingSummaryNegativePriceTextColor;
        [XmlIgnore] public Color LSAutoDealingSummaryZeroPriceTextColor;
        [XmlIgnore] public Color LSAutoDealingSummaryPlusPriceTextColor;
        [XmlIgnore] public Color LSAutoDealingSummaryLotNumberTextColor;
        #endregion
        #region Argb
        /// <summary>
        /// XmlSerializer writes each public read/write property as an element named after the
        /// property, so these names define the saved format. If one is renamed, values saved under
        /// the old name are no longer read back and the field keeps its default. ToArgb packs
        /// alpha, red, green and blue into one int. For example, opaque red (255,255,0,0) is
        /// 0xFFFF0000, stored as -65536 because the alpha byte sets the sign bit.
        /// </summary>
        public int RPHeaderBackground_ArgbForm
        {
            // An unset field (Color.Empty) saves as 0. Loading 0 gives a colour whose Name is also
            // "0", so the unset state survives a save and load.
            get { return RPHeaderBackgroundColor.ToArgb(); }
            // FromArgb restores the channels but not a known-colour name. Color.Red saved and
            // loaded gives the same ToArgb number, but it compares unequal to Color.Red under ==,
            // because Color equality also compares the name.
            set { RPHeaderBackgroundColor = Color.FromArgb(value); }
        }
        public int RPHeaderText_ArgbForm
        {
            get { return RPHeaderTextColor.ToArgb(); }
            set { RPHeaderTextColor = Color.FromArgb(value); }
        }
        public int RPGeneralBackground_ArgbForm
        {
            get { return RPGeneralBackgroundColor.ToArgb(); }
            set { RPGeneralBackgroundColor = Color.FromArgb(value); }
        }
        public int RPGeneralText_ArgbForm
        {
            get { return RPGeneralTextColor.ToArgb(); }
            set { RPGeneralTextColor = Color.FromArgb(value); }
        }
        public int RPIncreasedValueBackground_ArgbForm
        {
            get { return RPIncreasedValueBackgroundColor.ToArgb(); }
            set { RPIncreasedValueBackgroundColor = Color.FromArgb(value); }
        }
        public int RPIncreasedValueText_ArgbForm
        {
            get { return RPIncreasedValueTextColor.ToArgb(); }
            set { RPIncreasedValueTextColor = Color.FromArgb(value); }
        }
        public int RPDescreasedValueBackground_ArgbForm
        {
            get { return RPDescreasedValueBackgroundColor.ToArgb(); }
            set { RPDescreasedValueBackgroundColor = Color.FromArgb(value); }
        }
        public int RPDescreasedValueText_ArgbForm
        {
            get { return RPDescreasedValueTextColor.ToArgb(); }
            set { RPDescreasedValueTextColor = Color.FromArgb(value); }
        }
        public int OSGeneralBackground_ArgbForm
        {
            get { return OSGeneralBackgroundColor.ToArgb(); }
            set { OSGeneralBackgroundColor = Color.FromArgb(value); }
        }
        public int OSGeneralText_ArgbForm
        {
            get { return OSGeneralTextColor.ToArgb(); }
            set { OSGeneralTextColor = Color.FromArgb(value); }
        }
        public int OSSellBuyArrow_ArgbForm
        {
            get { return OSSellBuyArrowColor.ToArgb(); }
            set { OSSellBuyArrowColor = Color.FromArgb(value); }
        }
        public int OSSellBuyFrame_ArgbForm
        {
            get { return OSSellBuyFrameColor.ToArgb(); }
            set { OSSellBuyFrameColor = Color.FromArgb(value); }
        }
        public int OSIncreasedValueArrow_ArgbForm
        {
            get { return OSIncreasedValueArrowColor.ToArgb(); }
            set { OSIncreasedValueArrowColor = Color.FromArgb(value); }
        }
        public int OSDecreasedValueArrow_ArgbForm
        {
            get { return OSDecreasedValueArrowColor.ToArgb(); }
            set { OSDecreasedValueArrowColor = Color.FromArgb(value); }
        }
        public int SOGeneralBackground_ArgbForm
        {
            get { return SOGeneralBackgroundColor.ToArgb(); }
            set { SOGeneralBackgroundColor = Color.FromArgb(value); }
        }
        public int SOGeneralText_ArgbForm
        {
            get { return SOGeneralTextColor.ToArgb(); }
            set { SOGeneralTextColor = Color.FromArgb(value); }
        }
        public int SOIncreasedValueBackground_ArgbForm
        {
            get { return SOIncreasedValueBackgroundColor.ToArgb(); }
            set { SOIncreasedValueBackgroundColor = Color.FromArgb(value); }
        }
        public int SOIncreasedValueText_ArgbForm
        {
            get { return SOIncreasedValueTextColor.ToArgb(); }
            set { SOIncreasedValueTextColor = Color.FromArgb(value); }
        }
        public int SODecreasedValueBackground_ArgbForm
        {
            get { return SODecreasedValueBackgroundColor.ToArgb(); }
            set { SODecreasedValueBackgroundColor = Color.FromArgb(value); }
        }
        public int SODecreasedValueText_ArgbForm
        {
            get { return SODecreasedValueTextColor.ToArgb(); }
            set { SODecreasedValueTextColor = Color.FromArgb(value); }
        }
        public int LSCommonText_ArgbForm
        {
            get { return LSCommonTextColor.ToArgb(); }
            set { LSCommonTextColor = Color.FromArgb(value); }
        }
        public int LSCurrencyPairText_ArgbForm
        {
            get { return LSCurrencyPairTextColor.ToArgb(); }
            set { LSCurrencyPairTextColor = Color.FromArgb(value); }
        }
        public int LSMinusValueText_ArgbForm
        {
            get { return LSMinusValueTextColor.ToArgb(); }
            set { LSMinusValueTextColor = Color.FromArgb(value); }
        }
        public int LSZeroValueText_ArgbForm
        {
            get { return LSZeroValueTextColor.ToArgb(); }
            set { LSZeroValueTextColor = Color.FromArgb(value); }
        }
        public int LSPlusValueText_ArgbForm
        {
            get { return LSPlusValueTextColor.ToArgb(); }
            set { LSPlusValueTextColor = Color.FromArgb(value); }
        }
        public int LSIncreasedValueBackground_ArgbForm
        {
            get { return LSIncreasedValueBackgroundColor.ToArgb(); }
            set { LSIncreasedValueBackgroundColor = Color.FromArgb(value); }
        }
        public int LSIncreasedValueText_ArgbForm
        {
            get { return LSIncreasedValueTextColor.ToArgb(); }
            set { LSIncreasedValueTextColor = Color.FromArgb(value); }
        }
        public int LSDecreasedValueBackground_ArgbForm
        {
            get { return LSDecreasedValueBackgroundColor.ToArgb(); }
            set { LSDecreasedValueBackgroundColor = Color.FromArgb(value); }
        }
        public int LSDecreasedValueText_ArgbForm
        {
            get { return LSDecreasedValueTextColor.ToArgb(); }
            set { LSDecreasedValueTextColor = Color.FromArgb(value); }
        }
        public int LSSellIconBackground_ArgbForm
        {
            get { return LSSellIconBackgroundColor.ToArgb(); }
            set { LSSellIconBackgroundColor = Color.FromArgb(value); }
        }
        public int LSSellIconText_ArgbForm
        {
            get { return LSSellIconTextColor.ToArgb(); }
            set { LSSellIconTextColor = Color.FromArgb(value); }
        }
        public int LSSellIconBorder_ArgbForm
        {
            get { return LSSellIconBorderColor.ToArgb(); }
            set { LSSellIconBorderColor = Color.FromArgb(value); }
        }
        public int LSBuyIconBackground_ArgbForm
        {
            get { return LSBuyIconBackgroundColor.ToArgb(); }
            set { LSBuyIconBackgroundColor = Color.FromArgb(value); }
        }
        public int LSBuyIconText_ArgbForm
        {
            get { return LSBuyIconTextColor.ToArgb(); }
            set { LSBuyIconTextColor = Color.FromArgb(value); }
        }
        public int LSBuyIconBorder_ArgbForm
        {
            get { return LSBuyIconBorderColor.ToArgb(); }
            set { LSBuyIconBorderColor = Color.FromArgb(value); }
        }
        /// <summary>
        /// From here the property names keep "Color" before the suffix, unlike the ones above.
        /// Since the property name is the XML element, that spelling is part of the stored format.
        /// </summary>
        public int LSNewsBackgroundColor_ArgbForm
        {
            get { return LSNewsBackgroundColor.ToArgb(); }
            set { LSNewsBackgroundColor = Color.FromArgb(value); }
        }
        public int LSNewsTextColor_ArgbForm
        {
            get { return LSNewsTextColor.ToArgb(); }
            set { LSNewsTextColor = Color.FromArgb(value); }
        }
        public int LSTickColor_ArgbForm
        {
            get { return LSTickColor.ToArgb(); }
            set { LSTickColor = Color.FromArgb(value); }
        }
        public int LSNewsTelopBackgroundColor_ArgbForm
        {
            get { return LSNewsTelopBackgroundColor.ToArgb(); }
            set { LSNewsTelopBackgroundColor = Color.FromArgb(value); }
        }
        public int LSNewsTelopTextColor_ArgbForm
        {
            get { return LSNewsTelopTextColor.ToArgb(); }
            set { LSNewsTelopTextColor = Color.FromArgb(value); }
		}
		/// <summary>
		/// These five use the _ARGB suffix instead of _ArgbForm. As with the others, the name is
		/// the XML element, so it has to stay as it is for saved values to load.
		/// </summary>
		public int LSAutoDealingSummaryTextColor_ARGB
		{
			get { return LSAutoDealingSummaryTextColor.ToArgb(); }
			set { LSAutoDealingSummaryTextColor = Color.FromArgb(value); }
		}
		public int LSAutoDealingSummaryNegativePriceTextColor_ARGB
		{
			get { return LSAutoDealingSummaryNegativePriceTextColor.ToArgb(); }
			set { LSAutoDealingSummaryNegativePriceTextColor = Color.FromArgb(value); }
		}
		public int LSAutoDealingSummaryZeroPriceTextColor_ARGB
		{
			get { return LSAutoDealingSummaryZeroPriceTextColor.ToArgb(); }
			set { LSAutoDealingSummaryZeroPriceTextColor = Color.FromArgb(value); }
		}
		public int LSAutoDealingSummaryPlusPriceTextColor_ARGB
		{
			get { return LSAutoDealingSummaryPlusPriceTextColor.ToArgb(); }
			set { LSAutoDealingSummaryPlusPriceTextColor = Color.FromArgb(value); }
		}
		public int LSAutoDealingSummaryLotNumberTextColor_ARGB
		{
			get { return LSAutoDealingSummaryLotNumberTextColor.ToArgb(); }
			set { LSAutoDealingSummaryLotNumberTextColor = Color.FromArgb(value); }
		}
		#endregion
	}
}
