using Penguin.AppCode.Data.Setting;
using System.Drawing;

namespace Penguin.AppCode
{
    public sealed class DefaultColorModels
    {
        private static object defaultModelInitializationSyncRoot = new object( );
        private static ColorModel blackModel = null;
        private static ColorModel whiteModel = null;

        public DefaultColorModels()
        {
        }

        public static ColorModel ForTheme(int themeType)
        {
            if(themeType>0)//ホワイト
            {
                if(DefaultColorModels.whiteModel == null)
                {
                    lock (DefaultColorModels.defaultModelInitializationSyncRoot)
                    {
                        if(DefaultColorModels.whiteModel == null)
                        {
                            DefaultColorModels.whiteModel = new ColorModel();
                            DefaultColorModels.whiteModel.ID = 1;
                            DefaultColorModels.whiteModel.RPHeaderBackgroundColor = Color.FromArgb(212, 214, 220);
                            DefaultColorModels.whiteModel.RPHeaderTextColor = Color.Black;
                            DefaultColorModels.whiteModel.RPGeneralBackgroundColor = Color.White;
                            DefaultColorModels.whiteModel.RPGeneralTextColor = Color.Black;
                            DefaultColorModels.whiteModel.RPIncreasedValueBackgroundColor = Color.FromArgb(229, 0, 38);
                            DefaultColorModels.whiteModel.RPIncreasedValueTextColor = Color.Black;
                            DefaultColorModels.whiteModel.RPDescreasedValueBackgroundColor = Color.FromArgb(0, 76, 229);
                            DefaultColorModels.whiteModel.RPDescreasedValueTextColor = Color.Black;
                            DefaultColorModels.whiteModel.OSGeneralBackgroundColor = Color.White;
                            DefaultColorModels.whiteModel.OSGeneralTextColor = Color.Black;
                            DefaultColorModels.whiteModel.OSSellBuyArrowColor = Color.FromArgb(77, 80, 89);
                            DefaultColorModels.whiteModel.OSSellBuyFrameColor = Color.FromArgb(77, 80, 89);
                            DefaultColorModels.whiteModel.OSIncreasedValueArrowColor = Color.FromArgb(229, 11, 48);
                            DefaultColorModels.whiteModel.OSDecreasedValueArrowColor = Color.FromArgb(0, 76, 229);
                            DefaultColorModels.whiteModel.SOGeneralBackgroundColor = Color.White;
                            DefaultColorModels.whiteModel.SOGeneralTextColor = Color.Black;
                            DefaultColorModels.whiteModel.SOIncreasedValueBackgroundColor = Color.FromArgb(229, 0, 38);
                            DefaultColorModels.whiteModel.SOIncreasedValueTextColor = Color.Black;
                            DefaultColorModels.whiteModel.SODecreasedValueBackgroundColor = Color.FromArgb(0, 76, 229);
                            DefaultColorModels.whiteModel.SODecreasedValueTextColor = Color.Black;
                            DefaultColorModels.whiteModel.LSCommonTextColor = Color.Black;
                            DefaultColorModels.whiteModel.LSCurrencyPairTextColor = Color.FromArgb(37, 76, 145);
                            DefaultColorModels.whiteModel.LSMinusValueTextColor = Color.FromArgb(229, 11, 48);
                            DefaultColorModels.whiteModel.LSZeroValueTextColor = Color.Black;
                            DefaultColorModels.whiteModel.LSPlusValueTextColor = Color.Black;
                            DefaultColorModels.whiteModel.LSIncreasedValueBackgroundColor = Color.FromArgb(229, 11, 48);
                            DefaultColorModels.whiteModel.LSIncreasedValueTextColor = Color.Black;
                            DefaultColorModels.whiteModel.LSDecreasedValueBackgroundColor = Color.FromArgb(0, 76, 229);
                            DefaultColorModels.whiteModel.LSDecreasedValueTextColor = Color.Black;
                            DefaultColorModels.whiteModel.LSSellIconBackgroundColor = Color.FromArgb(0, 76, 229);
                            DefaultColorModels.whiteModel.LSSellIconTextColor = Color.White;
                            DefaultColorModels.whiteModel.LSSellIconBorderColor = Color.FromArgb(0, 55, 220);
                            DefaultColorModels.whiteModel.LSBuyIconBackgroundColor = Color.FromArgb(229, 0, 38);
                            DefaultColorModels.whiteModel.LSBuyIconTextColor = Color.White;
                            DefaultColorModels.whiteModel.LSBuyIconBorderColor = Color.FromArgb(207, 0, 34);
                            DefaultColorModels.whiteModel.LSTickColor = Color.FromArgb(37, 76, 145);
                            DefaultColorModels.whiteModel.LSNewsBackgroundColor = Color.White;
                            DefaultColorModels.whiteModel.LSNewsTextColor = Color.Black;
                            DefaultColorModels.whiteModel.LSNewsTelopBackgroundColor = Color.FromArgb(239,239,239);
                            DefaultColorModels.whiteModel.LSNewsTelopTextColor = Color.Black;
                            DefaultColorModels.whiteModel.LSAutoDealingSummaryTextColor = Color.FromArgb(0,0,0);
                            DefaultColorModels.whiteModel.LSAutoDealingSummaryNegativePriceTextColor = Color.FromArgb(229,11,48);
                            DefaultColorModels.whiteModel.LSAutoDealingSummaryZeroPriceTextColor = Color.FromArgb(0,0,0);
                            DefaultColorModels.whiteModel.LSAutoDealingSummaryPlusPriceTextColor = Color.FromArgb(0,0,0);
                            DefaultColorModels.whiteModel.LSAutoDealingSummaryLotNumberTextColor = Color.FromArgb(0,0,0);
                        }
                    }
                }
                if(DefaultColorModels.whiteModel.LSNewsBackgroundColor.Name == js.bta(294903))
                {
                    DefaultColorModels.whiteModel.LSNewsBackgroundColor = Color.White;
                    DefaultColorModels.whiteModel.LSNewsTextColor = Color.Black;
                    DefaultColorModels.whiteModel.LSNewsTelopBackgroundColor = Color.FromArgb(239, 239, 239);
                    DefaultColorModels.whiteModel.LSNewsTelopTextColor = Color.Black;
                }
                if(DefaultColorModels.whiteModel.LSAutoDealingSummaryTextColor.Name == js.bta(294903))
                {
                    DefaultColorModels.whiteModel.LSAutoDealingSummaryTextColor = Color.FromArgb(0, 0, 0);
                    DefaultColorModels.whiteModel.LSAutoDealingSummaryNegativePriceTextColor = Color.FromArgb(229, 11, 48);
                    DefaultColorModels.whiteModel.LSAutoDealingSummaryZeroPriceTextColor = Color.FromArgb(0, 0, 0);
                    DefaultColorModels.whiteModel.LSAutoDealingSummaryPlusPriceTextColor = Color.FromArgb(0, 0, 0);
                    DefaultColorModels.whiteModel.LSAutoDealingSummaryLotNumberTextColor = Color.FromArgb(0, 0, 0);
                }
                if(DefaultColorModels.whiteModel.OSSellBuyFrameColor.Name == js.bta(294903))
                {
                    DefaultColorModels.whiteModel.OSSellBuyFrameColor = Color.FromArgb(77, 80, 89);
                }
                if(DefaultColorModels.whiteModel.LSTickColor.Name == js.bta(294903))
                {
                    DefaultColorModels.whiteModel.LSTickColor = Color.FromArgb(37, 76, 145);
                }
                return DefaultColorModels.whiteModel;
            }
            else//ブラック
            {
                if(DefaultColorModels.blackModel == null)
                {
                    lock (DefaultColorModels.defaultModelInitializationSyncRoot)
                    {
                        if(DefaultColorModels.blackModel == null)
                        {
                            DefaultColorModels.blackModel = new ColorModel();
                            DefaultColorModels.blackModel.ID = 0;
                            DefaultColorModels.blackModel.RPHeaderBackgroundColor = Color.FromArgb(27, 29, 36);
                            DefaultColorModels.blackModel.RPHeaderTextColor = Color.White;
                            DefaultColorModels.blackModel.RPGeneralBackgroundColor = Color.FromArgb(49, 51, 57);
                            DefaultColorModels.blackModel.RPGeneralTextColor = Color.White;
                            DefaultColorModels.blackModel.RPIncreasedValueBackgroundColor = Color.FromArgb(217, 0, 36);
                            DefaultColorModels.blackModel.RPIncreasedValueTextColor = Color.White;
                            DefaultColorModels.blackModel.RPDescreasedValueBackgroundColor = Color.FromArgb(0, 85, 255);
                            DefaultColorModels.blackModel.RPDescreasedValueTextColor = Color.White;
                            DefaultColorModels.blackModel.OSGeneralBackgroundColor = Color.White;
                            DefaultColorModels.blackModel.OSGeneralTextColor = Color.Black;
                            DefaultColorModels.blackModel.OSSellBuyArrowColor = Color.Black;
                            DefaultColorModels.blackModel.OSSellBuyFrameColor = Color.Black;
                            DefaultColorModels.blackModel.OSIncreasedValueArrowColor = Color.FromArgb(217, 0, 36);
                            DefaultColorModels.blackModel.OSDecreasedValueArrowColor = Color.FromArgb(0, 85, 255);
                            DefaultColorModels.blackModel.SOGeneralBackgroundColor = Color.FromArgb(49, 51, 57);
                            DefaultColorModels.blackModel.SOGeneralTextColor = Color.White;
                            DefaultColorModels.blackModel.SOIncreasedValueBackgroundColor = Color.FromArgb(217, 0, 36);
                            DefaultColorModels.blackModel.SOIncreasedValueTextColor = Color.White;
                            DefaultColorModels.blackModel.SODecreasedValueBackgroundColor = Color.FromArgb(0, 85, 255);
                            DefaultColorModels.blackModel.SODecreasedValueTextColor = Color.White;
                            DefaultColorModels.blackModel.LSCommonTextColor = Color.White;
                            DefaultColorModels.blackModel.LSCurrencyPairTextColor = Color.FromArgb(255, 208, 44);
                            DefaultColorModels.blackModel.LSMinusValueTextColor = Color.FromArgb(255, 26, 64);
                            DefaultColorModels.blackModel.LSZeroValueTextColor = DefaultColorModels.blackModel.LSPlusValueTextColor = Color.White;
                            DefaultColorModels.blackModel.LSIncreasedValueBackgroundColor = Color.FromArgb(217, 0, 36);
                            DefaultColorModels.blackModel.LSIncreasedValueTextColor = Color.White;
                            DefaultColorModels.blackModel.LSDecreasedValueBackgroundColor = Color.FromArgb(0, 85, 255);
                            DefaultColorModels.blackModel.LSDecreasedValueTextColor = Color.White;
                            DefaultColorModels.blackModel.LSSellIconBackgroundColor = Color.FromArgb(0, 85, 255);
                            DefaultColorModels.blackModel.LSSellIconTextColor = Color.White;
                            DefaultColorModels.blackModel.LSSellIconBorderColor = Color.FromArgb(0, 76, 229);
                            DefaultColorModels.blackModel.LSBuyIconBackgroundColor = Color.FromArgb(217, 0, 36);
                            DefaultColorModels.blackModel.LSBuyIconTextColor = Color.White;
                            DefaultColorModels.blackModel.LSBuyIconBorderColor = Color.FromArgb(191, 0, 32);
                            DefaultColorModels.blackModel.LSTickColor = Color.FromArgb(255, 208, 44);
                            DefaultColorModels.blackModel.LSNewsBackgroundColor = Color.White;
                            DefaultColorModels.blackModel.LSNewsTextColor = Color.Black;
                            DefaultColorModels.blackModel.LSNewsTelopBackgroundColor = Color.FromArgb(107,108,112);
                            DefaultColorModels.blackModel.LSNewsTelopTextColor = Color.White;
                            DefaultColorModels.blackModel.LSAutoDealingSummaryTextColor = Color.FromArgb(255,255,255);
                            DefaultColorModels.blackModel.LSAutoDealingSummaryNegativePriceTextColor = Color.FromArgb(255,26,64);
                            DefaultColorModels.blackModel.LSAutoDealingSummaryZeroPriceTextColor = Color.FromArgb(0,0,0);
                            DefaultColorModels.blackModel.LSAutoDealingSummaryPlusPriceTextColor = Color.FromArgb(0,0,0);
                            DefaultColorModels.blackModel.LSAutoDealingSummaryLotNumberTextColor = Color.FromArgb(0,0,0);
                        }
                    }
                }
                if(DefaultColorModels.blackModel.LSNewsBackgroundColor.Name == js.bta(294903))
                {
                    DefaultColorModels.blackModel.LSNewsBackgroundColor = Color.White;
                    DefaultColorModels.blackModel.LSNewsTextColor = Color.Black;
                    DefaultColorModels.blackModel.LSNewsTelopBackgroundColor = Color.FromArgb(107, 108, 112);
                    DefaultColorModels.blackModel.LSNewsTelopTextColor = Color.White;
                }
                if(DefaultColorModels.blackModel.LSAutoDealingSummaryTextColor.Name == js.bta(294903))
                {
                    DefaultColorModels.blackModel.LSAutoDealingSummaryTextColor = Color.FromArgb(255, 255, 255);
                    DefaultColorModels.blackModel.LSAutoDealingSummaryNegativePriceTextColor = Color.FromArgb(255, 26, 64);
                    DefaultColorModels.blackModel.LSAutoDealingSummaryZeroPriceTextColor = Color.FromArgb(0, 0, 0);
                    DefaultColorModels.blackModel.LSAutoDealingSummaryPlusPriceTextColor = Color.FromArgb(0, 0, 0);
                    DefaultColorModels.blackModel.LSAutoDealingSummaryLotNumberTextColor = Color.FromArgb(0, 0, 0);
                }
                if(DefaultColorModels.blackModel.OSSellBuyFrameColor.Name == js.bta(294903))
                {
                    DefaultColorModels.blackModel.OSSellBuyFrameColor = Color.Black;
                }
                if(DefaultColorModels.blackModel.LSTickColor.Name == js.bta(294903))
                {
                    DefaultColorModels.blackModel.LSTickColor = Color.FromArgb(255, 208, 44);
                }
                return DefaultColorModels.blackModel;
            }
        }       
    }
}
