using Penguin.AppCode.Data.Setting;
using System.Drawing;

namespace Penguin.AppCode
{
    public sealed class ia
    {
        private static object defaultModelInitializationSyncRoot = new object( );
        private static ColorModel mdl1 = null;
        private static ColorModel mdl2 = null;

        public ia()
        {
        }

        public static ColorModel bii(int themeType)
        {
            if(themeType>0)//ホワイト
            {
                if(ia.mdl2 == null)
                {
                    lock (ia.defaultModelInitializationSyncRoot)
                    {
                        if(ia.mdl2 == null)
                        {
                            ia.mdl2 = new ColorModel();
                            ia.mdl2.ID = 1;
                            ia.mdl2.RPHeaderBackgroundColor = Color.FromArgb(212, 214, 220);
                            ia.mdl2.RPHeaderTextColor = Color.Black;
                            ia.mdl2.RPGeneralBackgroundColor = Color.White;
                            ia.mdl2.RPGeneralTextColor = Color.Black;
                            ia.mdl2.RPIncreasedValueBackgroundColor = Color.FromArgb(229, 0, 38);
                            ia.mdl2.RPIncreasedValueTextColor = Color.Black;
                            ia.mdl2.RPDescreasedValueBackgroundColor = Color.FromArgb(0, 76, 229);
                            ia.mdl2.RPDescreasedValueTextColor = Color.Black;
                            ia.mdl2.OSGeneralBackgroundColor = Color.White;
                            ia.mdl2.OSGeneralTextColor = Color.Black;
                            ia.mdl2.OSSellBuyArrowColor = Color.FromArgb(77, 80, 89);
                            ia.mdl2.OSSellBuyFrameColor = Color.FromArgb(77, 80, 89);
                            ia.mdl2.OSIncreasedValueArrowColor = Color.FromArgb(229, 11, 48);
                            ia.mdl2.OSDecreasedValueArrowColor = Color.FromArgb(0, 76, 229);
                            ia.mdl2.SOGeneralBackgroundColor = Color.White;
                            ia.mdl2.SOGeneralTextColor = Color.Black;
                            ia.mdl2.SOIncreasedValueBackgroundColor = Color.FromArgb(229, 0, 38);
                            ia.mdl2.SOIncreasedValueTextColor = Color.Black;
                            ia.mdl2.SODecreasedValueBackgroundColor = Color.FromArgb(0, 76, 229);
                            ia.mdl2.SODecreasedValueTextColor = Color.Black;
                            ia.mdl2.LSCommonTextColor = Color.Black;
                            ia.mdl2.LSCurrencyPairTextColor = Color.FromArgb(37, 76, 145);
                            ia.mdl2.LSMinusValueTextColor = Color.FromArgb(229, 11, 48);
                            ia.mdl2.LSZeroValueTextColor = Color.Black;
                            ia.mdl2.LSPlusValueTextColor = Color.Black;
                            ia.mdl2.LSIncreasedValueBackgroundColor = Color.FromArgb(229, 11, 48);
                            ia.mdl2.LSIncreasedValueTextColor = Color.Black;
                            ia.mdl2.LSDecreasedValueBackgroundColor = Color.FromArgb(0, 76, 229);
                            ia.mdl2.LSDecreasedValueTextColor = Color.Black;
                            ia.mdl2.LSSellIconBackgroundColor = Color.FromArgb(0, 76, 229);
                            ia.mdl2.LSSellIconTextColor = Color.White;
                            ia.mdl2.LSSellIconBorderColor = Color.FromArgb(0, 55, 220);
                            ia.mdl2.LSBuyIconBackgroundColor = Color.FromArgb(229, 0, 38);
                            ia.mdl2.LSBuyIconTextColor = Color.White;
                            ia.mdl2.LSBuyIconBorderColor = Color.FromArgb(207, 0, 34);
                            ia.mdl2.LSTickColor = Color.FromArgb(37, 76, 145);
                            ia.mdl2.LSNewsBackgroundColor = Color.White;
                            ia.mdl2.LSNewsTextColor = Color.Black;
                            ia.mdl2.LSNewsTelopBackgroundColor = Color.FromArgb(239,239,239);
                            ia.mdl2.LSNewsTelopTextColor = Color.Black;
                            ia.mdl2.LSAutoDealingSummaryTextColor = Color.FromArgb(0,0,0);
                            ia.mdl2.LSAutoDealingSummaryNegativePriceTextColor = Color.FromArgb(229,11,48);
                            ia.mdl2.LSAutoDealingSummaryZeroPriceTextColor = Color.FromArgb(0,0,0);
                            ia.mdl2.LSAutoDealingSummaryPlusPriceTextColor = Color.FromArgb(0,0,0);
                            ia.mdl2.LSAutoDealingSummaryLotNumberTextColor = Color.FromArgb(0,0,0);
                        }
                    }
                }
                if(ia.mdl2.LSNewsBackgroundColor.Name == js.bta(294903))
                {
                    ia.mdl2.LSNewsBackgroundColor = Color.White;
                    ia.mdl2.LSNewsTextColor = Color.Black;
                    ia.mdl2.LSNewsTelopBackgroundColor = Color.FromArgb(239, 239, 239);
                    ia.mdl2.LSNewsTelopTextColor = Color.Black;
                }
                if(ia.mdl2.LSAutoDealingSummaryTextColor.Name == js.bta(294903))
                {
                    ia.mdl2.LSAutoDealingSummaryTextColor = Color.FromArgb(0, 0, 0);
                    ia.mdl2.LSAutoDealingSummaryNegativePriceTextColor = Color.FromArgb(229, 11, 48);
                    ia.mdl2.LSAutoDealingSummaryZeroPriceTextColor = Color.FromArgb(0, 0, 0);
                    ia.mdl2.LSAutoDealingSummaryPlusPriceTextColor = Color.FromArgb(0, 0, 0);
                    ia.mdl2.LSAutoDealingSummaryLotNumberTextColor = Color.FromArgb(0, 0, 0);
                }
                if(ia.mdl2.OSSellBuyFrameColor.Name == js.bta(294903))
                {
                    ia.mdl2.OSSellBuyFrameColor = Color.FromArgb(77, 80, 89);
                }
                if(ia.mdl2.LSTickColor.Name == js.bta(294903))
                {
                    ia.mdl2.LSTickColor = Color.FromArgb(37, 76, 145);
                }
                return ia.mdl2;
            }
            else//ブラック
            {
                if(ia.mdl1 == null)
                {
                    lock (ia.defaultModelInitializationSyncRoot)
                    {
                        if(ia.mdl1 == null)
                        {
                            ia.mdl1 = new ColorModel();
                            ia.mdl1.ID = 0;
                            ia.mdl1.RPHeaderBackgroundColor = Color.FromArgb(27, 29, 36);
                            ia.mdl1.RPHeaderTextColor = Color.White;
                            ia.mdl1.RPGeneralBackgroundColor = Color.FromArgb(49, 51, 57);
                            ia.mdl1.RPGeneralTextColor = Color.White;
                            ia.mdl1.RPIncreasedValueBackgroundColor = Color.FromArgb(217, 0, 36);
                            ia.mdl1.RPIncreasedValueTextColor = Color.White;
                            ia.mdl1.RPDescreasedValueBackgroundColor = Color.FromArgb(0, 85, 255);
                            ia.mdl1.RPDescreasedValueTextColor = Color.White;
                            ia.mdl1.OSGeneralBackgroundColor = Color.White;
                            ia.mdl1.OSGeneralTextColor = Color.Black;
                            ia.mdl1.OSSellBuyArrowColor = Color.Black;
                            ia.mdl1.OSSellBuyFrameColor = Color.Black;
                            ia.mdl1.OSIncreasedValueArrowColor = Color.FromArgb(217, 0, 36);
                            ia.mdl1.OSDecreasedValueArrowColor = Color.FromArgb(0, 85, 255);
                            ia.mdl1.SOGeneralBackgroundColor = Color.FromArgb(49, 51, 57);
                            ia.mdl1.SOGeneralTextColor = Color.White;
                            ia.mdl1.SOIncreasedValueBackgroundColor = Color.FromArgb(217, 0, 36);
                            ia.mdl1.SOIncreasedValueTextColor = Color.White;
                            ia.mdl1.SODecreasedValueBackgroundColor = Color.FromArgb(0, 85, 255);
                            ia.mdl1.SODecreasedValueTextColor = Color.White;
                            ia.mdl1.LSCommonTextColor = Color.White;
                            ia.mdl1.LSCurrencyPairTextColor = Color.FromArgb(255, 208, 44);
                            ia.mdl1.LSMinusValueTextColor = Color.FromArgb(255, 26, 64);
                            ia.mdl1.LSZeroValueTextColor = ia.mdl1.LSPlusValueTextColor = Color.White;
                            ia.mdl1.LSIncreasedValueBackgroundColor = Color.FromArgb(217, 0, 36);
                            ia.mdl1.LSIncreasedValueTextColor = Color.White;
                            ia.mdl1.LSDecreasedValueBackgroundColor = Color.FromArgb(0, 85, 255);
                            ia.mdl1.LSDecreasedValueTextColor = Color.White;
                            ia.mdl1.LSSellIconBackgroundColor = Color.FromArgb(0, 85, 255);
                            ia.mdl1.LSSellIconTextColor = Color.White;
                            ia.mdl1.LSSellIconBorderColor = Color.FromArgb(0, 76, 229);
                            ia.mdl1.LSBuyIconBackgroundColor = Color.FromArgb(217, 0, 36);
                            ia.mdl1.LSBuyIconTextColor = Color.White;
                            ia.mdl1.LSBuyIconBorderColor = Color.FromArgb(191, 0, 32);
                            ia.mdl1.LSTickColor = Color.FromArgb(255, 208, 44);
                            ia.mdl1.LSNewsBackgroundColor = Color.White;
                            ia.mdl1.LSNewsTextColor = Color.Black;
                            ia.mdl1.LSNewsTelopBackgroundColor = Color.FromArgb(107,108,112);
                            ia.mdl1.LSNewsTelopTextColor = Color.White;
                            ia.mdl1.LSAutoDealingSummaryTextColor = Color.FromArgb(255,255,255);
                            ia.mdl1.LSAutoDealingSummaryNegativePriceTextColor = Color.FromArgb(255,26,64);
                            ia.mdl1.LSAutoDealingSummaryZeroPriceTextColor = Color.FromArgb(0,0,0);
                            ia.mdl1.LSAutoDealingSummaryPlusPriceTextColor = Color.FromArgb(0,0,0);
                            ia.mdl1.LSAutoDealingSummaryLotNumberTextColor = Color.FromArgb(0,0,0);
                        }
                    }
                }
                if(ia.mdl1.LSNewsBackgroundColor.Name == js.bta(294903))
                {
                    ia.mdl1.LSNewsBackgroundColor = Color.White;
                    ia.mdl1.LSNewsTextColor = Color.Black;
                    ia.mdl1.LSNewsTelopBackgroundColor = Color.FromArgb(107, 108, 112);
                    ia.mdl1.LSNewsTelopTextColor = Color.White;
                }
                if(ia.mdl1.LSAutoDealingSummaryTextColor.Name == js.bta(294903))
                {
                    ia.mdl1.LSAutoDealingSummaryTextColor = Color.FromArgb(255, 255, 255);
                    ia.mdl1.LSAutoDealingSummaryNegativePriceTextColor = Color.FromArgb(255, 26, 64);
                    ia.mdl1.LSAutoDealingSummaryZeroPriceTextColor = Color.FromArgb(0, 0, 0);
                    ia.mdl1.LSAutoDealingSummaryPlusPriceTextColor = Color.FromArgb(0, 0, 0);
                    ia.mdl1.LSAutoDealingSummaryLotNumberTextColor = Color.FromArgb(0, 0, 0);
                }
                if(ia.mdl1.OSSellBuyFrameColor.Name == js.bta(294903))
                {
                    ia.mdl1.OSSellBuyFrameColor = Color.Black;
                }
                if(ia.mdl1.LSTickColor.Name == js.bta(294903))
                {
                    ia.mdl1.LSTickColor = Color.FromArgb(255, 208, 44);
                }
                return ia.mdl1;
            }
        }       
    }
}
