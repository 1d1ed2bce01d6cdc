/*
 * Static helpers of Common for order entry and charts. The rate helpers convert between three
 * things: an order's target rate, its distance in pips from a reference rate, and the expected
 * profit or loss. The other helpers check typed input, set button and tooltip texts, size a grid
 * for printing, and build and print chart bitmaps. The rate methods come in inverse pairs:
 * CalculateRatePiP with CalculateRate, CalculateRateDiffByRate with CalculateRateByRateDiff, and
 * CalculateExpProfitLossByRate with CalculateRateByExpProfitLoss (the last pair matches only up to
 * truncation). Each pair picks its sign from the sell/buy code and from the execution-condition
 * group. The yen calculations read lot size and the conversion pair from the CurencyPairs master
 * and quotes from Raw through getPriceAndQuotation, and they return 0 when any lookup fails.
 * PrintImage leaves the bitmap in the shared static _outImage, where printDoc_PrintPage picks it
 * up to scale and centre it on the page.
 */
using System;
using System.Text;
using System.Globalization;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data;
using Penguin.Data;
using Penguin.Controls.Components;
using CachedConfigImpl = Penguin.AppCode.ThemeManager;

namespace Penguin.AppCode
{
    // 1. Comon.cs => Common.LoadData.cs       : read from res file
    // 2. Common.DataProcess.cs                : function processing, calculate data
    // 3. Common.UI.cs                         : functions update UI
    public partial class Common
    {
        #region Calculate
        //Calculate PipRatePip
        /// <summary>
        /// calculate PipRatePip.
        /// </summary>
        public static decimal CalculateRatePiP(decimal specRate, decimal askOrBidRate, int sellOrBuy, int orderType, int decimalPlaces)
        {
            // Order types outside both groups below, such as Market (1) or Trail (9), match
            // neither test, so the result stays 0.
            decimal ratePiP = 0;
            // pow turns a rate into whole pips: with 3 decimal places it is 1000, so 110.250
            // becomes 110250. The power of ten passes through int before it becomes decimal.
            decimal pow = (int)Math.Pow(10, decimalPlaces);
            // Limit group: Limit (2), TriggerLimit (14) and the value of MAX_PROFIT_DIGIT (11).
            // Because 11 is also the code of OrderType.TimeSpecLimit, a TimeSpecLimit order takes
            // this branch.
            if (orderType == Convert.ToInt32(OrderType.Limit)
                || orderType == Convert.ToInt32(OrderType.TriggerLimit)
                || orderType == Common.MAX_PROFIT_DIGIT)
            {
                // sellOrBuy 2 counts a spec rate above the reference as positive, and any other
                // value, not only 1, takes the mirrored branch. Example: spec 110.250, reference
                // 110.200, 3 places gives 110250 - 110200 = 50.
                if (sellOrBuy == 2)
                {
                    ratePiP = (specRate * pow) - (askOrBidRate * pow);
                }
                else
                {
                    ratePiP = (askOrBidRate * pow) - (specRate * pow);
                }
            }

            // Stop group, tested with a separate if rather than else, and with the signs reversed
            // from the limit group. For sellOrBuy 2 a spec rate below the reference gives a
            // positive distance.
            if (orderType == Convert.ToInt32(OrderType.Stop)
              || orderType == Convert.ToInt32(OrderType.BIDASKStoploss)
              || orderType == Convert.ToInt32(OrderType.TriggerStop)
              || orderType == Convert.ToInt32(OrderType.TimeSpecStopLoss))
            {
                // Example: spec 110.150, reference 110.200, 3 places gives 110200 - 110150 = 50.
                if (sellOrBuy == 2)
                {
                    ratePiP = (askOrBidRate * pow) - (specRate * pow);
                }
                else
                {
                    ratePiP = (specRate * pow) - (askOrBidRate * pow);
                }
            }
            return ratePiP;
        }

        //Calculate Rate
        /// <summary>
        /// calculate Rate.
        /// </summary>
        public static decimal CalculateRate(decimal specRatePiP, decimal askOrBidRate, int sellOrBuy, int orderType, int decimalPlaces)
        {
            // Inverse of CalculateRatePiP for the same order type, side and decimal places: 50
            // pips from reference 110.200 with 3 places gives back 110.250. Any exception is
            // logged with its stack trace and the method returns 0, the same result as an order
            // type outside both groups.
            try
            {
                decimal rate = 0;
                // Same int step as in CalculateRatePiP, so both methods scale by exactly the same
                // power of ten.
                decimal pow = (int)Math.Pow(10, decimalPlaces);
                // Same limit group and side rule as CalculateRatePiP, including code 11 through
                // MAX_PROFIT_DIGIT.
                if (orderType == Convert.ToInt32(OrderType.Limit)
                    || orderType == Convert.ToInt32(OrderType.TriggerLimit)
                    || orderType == Common.MAX_PROFIT_DIGIT)
                {
                    if (sellOrBuy == 2)
                    {
                        //入力Rate = ( 表示レート * 10^小数点以下桁数 + 入力Rate値幅 ) / 10^小数点以下桁数
                        rate = ((askOrBidRate * pow) + specRatePiP) / pow;
                    }
                    else
                    {
                        //入力Rate = ( 表示レート * 10^小数点以下桁数 - 入力Rate値幅 ) / 10^小数点以下桁数
                        rate = ((askOrBidRate * pow) - specRatePiP) / pow;
                    }
                }

                // The four stop codes are listed in a different order from CalculateRatePiP, but
                // the set is the same.
                if (orderType == Convert.ToInt32(OrderType.Stop)
                  || orderType == Convert.ToInt32(OrderType.BIDASKStoploss)
                  || orderType == Convert.ToInt32(OrderType.TimeSpecStopLoss)
                  || orderType == Convert.ToInt32(OrderType.TriggerStop))
                {
                    if (sellOrBuy == 2)
                    {
                        //入力Rate = ( 表示レート * 10^小数点以下桁数 - 入力Rate値幅 ) / 10^小数点以下桁数
                        rate = ((askOrBidRate * pow) - specRatePiP) / pow;
                    }
                    else
                    {
                        //入力Rate = ( 表示レート * 10^小数点以下桁数 + 入力Rate値幅 ) / 10^小数点以下桁数
                        rate = ((askOrBidRate * pow) + specRatePiP) / pow;
                    }
                }


                return rate;
            }
            catch (Exception e)
            {
                // The exception is only written to the log file path from ThemeStore; the caller
                // receives 0.
                CommonUtility.WriteLog(e.StackTrace, ThemeStore.GetInstance().LogFilePath);
                return 0;
            }

        }


        //Calculate RateDiff
        /// <summary>
        /// calculate RateDiff.
        /// </summary>
        public static decimal CalculateRateDiffByRate(decimal rate, decimal dealingPrice, int decimalPlaces, int sellBuyType, int exeCondition)
        {
            // Distance in pips between the order rate and the dealing price. The groups are the
            // same as in CalculateRatePiP, but the distance is measured from dealingPrice instead
            // of the quoted rate.
            decimal diff = 0;
            // Here the power of ten goes straight from double to decimal, without the int step
            // used by the two methods above.
            decimal pow = (decimal)Math.Pow(10, decimalPlaces);
            // The stop group below is an else if, so at most one group applies, and codes outside
            // both leave diff at 0. Example for the limit group with sellBuyType 2: rate 110.250,
            // dealing 110.200, 3 places gives 0.050 x 1000 = 50.
            if (exeCondition == Convert.ToInt32(OrderType.Limit)
                || exeCondition == Convert.ToInt32(OrderType.TriggerLimit)
                || exeCondition == Common.MAX_PROFIT_DIGIT)
            {
                if (sellBuyType == 2)
                {
                    //売買区分＝2:買　の場合
                    //利益pips = ( (表示rateより前に受け取ったrate値 ) - 約定値***代表価格取得できていないため*************) * 10 ^ 小数点以下桁数
                    //後に見つかった方がすでに実装ある可能性あります
                    diff = (rate - dealingPrice) * pow;
                }
                else
                {
                    //売買区分＝1:売　の場合
                    //利益pips = (約定値***代表価格取得できていないため*************- (表示rateより前に受け取ったrate値) ) * 10 ^ 小数点以下桁数
                    diff = (dealingPrice - rate) * pow;
                }
            }
            else if (exeCondition == Convert.ToInt32(OrderType.Stop)
                || exeCondition == Convert.ToInt32(OrderType.BIDASKStoploss)
                || exeCondition == Convert.ToInt32(OrderType.TriggerStop)
                || exeCondition == Convert.ToInt32(OrderType.TimeSpecStopLoss))
            {
                //売買区分＝2:買　の場合
                //損失pips = (約定値***代表価格取得できていないため*************- (表示rateより前に受け取ったrate値 ) ) * 10 ^ 小数点以下桁数
                if (sellBuyType == 2)
                {
                    // Stop group with sellBuyType 2: dealing 110.200, rate 110.150, 3 places gives
                    // 0.050 x 1000 = 50.
                    diff = (dealingPrice - rate) * pow;
                }
                //売買区分＝1:売　の場合
                //損失pips = ( (表示rateより前に受け取ったrate値) - 約定値***代表価格取得できていないため*************) * 10 ^ 小数点以下桁数
                else
                {
                    diff = (rate - dealingPrice) * pow;
                }
            }

            return diff;
        }


        //Calculate ExpProfitLoss
        /// <summary>
        /// calculate ExpProfitLoss.
        /// </summary>
        public static decimal CalculateExpProfitLossByRate(decimal rate, decimal dealingPrice, decimal closingLotNumber, int decimalPlaces, int sellBuyType, string currencyPairText)
        {
            // Expected profit or loss in yen from closing closingLotNumber lots at rate against
            // dealingPrice. Each failed lookup returns 0 before the truncation step. A completed
            // result is moved 0.00000001 away from zero and then cut to a whole number.
            decimal expProfit = 0;
            decimal pow = (decimal)Math.Pow(10, decimalPlaces);
            // The pair is looked up by its display text, and no match returns 0.
            CURRENCYPAIR curr = CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(currencyPairText);

            if (curr == null)
            {
                return expProfit;
            }

            MarketConditions mrk = curr.MarketCondition;

            // pow is overwritten with the pair's LotAmount, so in the formulas below it is the
            // size of one lot, not a power of ten.
            pow = decimal.Parse(mrk.LotAmount);

            // Display texts shorter than 7 characters return 0 before any side or quote logic
            // runs.
            if (currencyPairText.Length < 7)
            {
                return expProfit;
            }

            // Any text containing JPY is treated as yen-quoted, and the difference needs no
            // conversion quote. Example with sellBuyType 2: (110.250 - 110.200) x 1000 per lot x 2
            // lots = 100.
            if (currencyPairText.Contains("JPY"))
            {
                //売建かつ　ｸﾛｰｽ円の場合
                if (sellBuyType == 2)
                {
                    //確定値(円) = (評価取得値 – 約定値) × 売買枚数 × 1 Lotの枚数
                    expProfit = (rate - dealingPrice) * pow * closingLotNumber;
                }
                //買建かつ　ｸﾛｰｽ円の場合
                if (sellBuyType == 1)
                {
                    //確定値(円) = (約定値 - 評価取得値) × 売買枚数 × 1 Lotの枚数
                    expProfit = (-rate + dealingPrice) * pow * closingLotNumber;
                }
            }
            else
            {
                // Other pairs are converted through the pair named by YenEvaluationSymbolCode. An
                // empty code leaves nothing to convert through, so the result is 0.
                string YenPriceSymbolCode = mrk.YenEvaluationSymbolCode;
                //クロス対象がない場合
                if (YenPriceSymbolCode.Equals(""))
                {
                    return expProfit;
                }

                string BidPrice = "";
                string AskPrice = "";

                // Both quotes come back as strings, and as empty strings when Raw holds no quote
                // for that code.
                Common.getPriceAndQuotation(YenPriceSymbolCode, out BidPrice, out AskPrice);

                if (AskPrice.Length == 0 || BidPrice.Length == 0)
                {
                    return expProfit;
                }
                //売建かつ　ｸﾛｽｸﾛｰｽの場合
                if (sellBuyType == 2)
                {
                    // A non-negative difference is converted at the bid and a negative one at the
                    // ask. Example: rate 1.1050, dealing 1.1000, bid 110.00, lot amount 10000, 1
                    // lot gives 0.0050 x 110 x 10000 = 5500.
                    if (rate - dealingPrice >= 0)
                    {
                        //確定値(円) = (評価取得値 - 約定値) × 買相場 × 売買枚数 × 1 Lotの枚数
                        expProfit = (rate - dealingPrice) * decimal.Parse(BidPrice) * pow * closingLotNumber;
                    }
                    else
                    {
                        //確定値(円) = (評価取得値 - 約定値) × 売相場 × 売買枚数 × 1 Lotの枚数
                        expProfit = (rate - dealingPrice) * decimal.Parse(AskPrice) * pow * closingLotNumber;
                    }
                }

                //買建かつ　ｸﾛｽｸﾛｰｽの場合
                if (sellBuyType == 1)
                {
                    // For sellBuyType 1 the difference is dealing minus rate. A strictly positive
                    // result uses the bid, and zero or negative uses the ask (a zero difference
                    // gives 0 either way).
                    if (-rate + dealingPrice > 0)
                    {
                        //確定値(円) = (約定値 - 評価取得値) × 売相場 × 売買枚数 × 1 Lotの枚数
                        expProfit = (-rate + dealingPrice) * decimal.Parse(BidPrice) * pow * closingLotNumber;
                    }
                    else
                    {
                        //確定値(円) = (約定値 - 評価取得値) × 買相場 × 売買枚数 × 1 Lotの枚数
                        expProfit = (-rate + dealingPrice) * decimal.Parse(AskPrice) * pow * closingLotNumber;
                    }
                }
            }
            //切り捨て処理
            if (expProfit >= 0)
            {
                // Pushes a value just short of a whole number over it before truncation:
                // 99.999999995 becomes 100.000000005 and truncates to 100, not 99. Negative values
                // are pushed down by the same amount, and Math.Truncate cuts toward zero.
                expProfit = expProfit + 0.00000001M;
            }
            else
            {
                expProfit = expProfit - 0.00000001M;
            }

            return Math.Truncate(expProfit);
        }

        /// <summary>
        ///  calculate ExpProfitLossByTrail
        /// </summary>
        public static decimal CalculateExpProfitLossByTrail(decimal rateDiff, decimal lotNumber, int decimalPlaces, int sellBuyType, string currencyPairText)
        {
            // Yen profit or loss for a trail width given as a price difference (rateDiff) over
            // lotNumber lots. It uses the same lookups and zero returns as
            // CalculateExpProfitLossByRate. It has no sell/buy branch and no nudge before
            // truncating.
            decimal expProfit = 0;
            decimal pow = (decimal)Math.Pow(10, decimalPlaces);
            CURRENCYPAIR curr = CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(currencyPairText);

            if (curr == null)
            {
                return expProfit;
            }

            MarketConditions mrk = curr.MarketCondition;

            // As in CalculateExpProfitLossByRate, pow becomes the pair's lot amount.
            pow = decimal.Parse(mrk.LotAmount);

            if (currencyPairText.Length < 7)
            {
                return expProfit;
            }

            // Yen-quoted example: rateDiff 0.05, a lot amount of 1000 and 2 lots give 100.
            if (currencyPairText.Contains("JPY"))
            {
                //評価損益（円） = 5pips ÷ 10 * 1,000 * 数量（lot） * 1
                expProfit = rateDiff * pow * lotNumber;
            }
            else
            {
                string YenPriceSymbolCode = mrk.YenEvaluationSymbolCode;

                //クロス対象がない場合
                if (YenPriceSymbolCode.Equals(""))
                {
                    return expProfit;
                }

                string BidPrice = "";
                string AskPrice = "";

                Common.getPriceAndQuotation(YenPriceSymbolCode, out BidPrice, out AskPrice);
                if (AskPrice.Length == 0 || BidPrice.Length == 0)
                {
                    return expProfit;
                }
                // A non-negative difference converts at the bid and a negative one at the ask, the
                // same choice as the sellBuyType 2 case of CalculateExpProfitLossByRate.
                if (rateDiff >= 0)
                {
                    //確定値(円) = (評価取得値 - 約定値) × 買相場 × 売買枚数 × 1 Lotの枚数
                    expProfit = rateDiff * decimal.Parse(BidPrice) * pow * lotNumber;
                }
                else
                {
                    //確定値(円) = (評価取得値 - 約定値) × 売相場 × 売買枚数 × 1 Lotの枚数
                    expProfit = rateDiff * decimal.Parse(AskPrice) * pow * lotNumber;
                }
            }

            //切り捨て処理
            return Math.Truncate(expProfit);
        }

        //Get symbolCode by symbolText
        /// <summary>
        /// Get symbolCode by symbolText.
        /// </summary>
        public static string getSymbolCode(string symbolText)
        {
            //CurrencyPairsコレクションから通貨ペア情報取得
            //通貨情報コレクション.取得(symbol）
            string temp = "";
            // Searches the master list in order. The first pair whose SymbolText equals the text
            // wins, and "" is returned when none does; CalculateRateByExpProfitLoss checks for
            // that "".
            System.Collections.Generic.List<CURRENCYPAIR> cur = CurencyPairs.Instance().Master;
            for (int i = 0; i < cur.Count; i++)
            {
                if (cur[i].SymbolText.ToString() == symbolText.ToString())
                {
                    temp = cur[i].SymbolCode;
                    break;
                }
            }
            return temp;
        }

        //Get YenEvaluationSymbolCode by symbolText
        /// <summary>
        /// Get YenEvaluationSymbolCode by symbolText.
        /// </summary>
        public static string getYenEvaluationSymbolCode(string symbolCode)
        {
            //CurrencyPairsコレクションから通貨ペア情報取得
            //通貨情報コレクション.取得(symbol）
            string temp = "";
            // Same search keyed by SymbolCode. It returns the pair's YenEvaluationSymbolCode, or
            // "" when no pair matches.
            System.Collections.Generic.List<CURRENCYPAIR> cur = CurencyPairs.Instance().Master;
            for (int i = 0; i < cur.Count; i++)
            {
                if (cur[i].SymbolCode.ToString() == symbolCode)
                {
                    temp = cur[i].MarketCondition.YenEvaluationSymbolCode;
                    break;
                }
            }
            return temp;
        }

        //Get Price by symbolCode

        /// <summary>
        /// Get Price by symbolCode
        /// </summary>
        public static void getPriceAndQuotation(string mSymbolCode, out string BidRate, out string AskRate)
        {
            Raw raw = Raw.Instance();
            // Takes the first quote whose SymbolCode equals the code in the initial price list
            // held by Raw.
            int index = raw.InitPriceListAndSetting.PriceAndQuotationDtos.FindIndex(price => price.SymbolCode == mSymbolCode);
            // Out parameters must be assigned on every path, so a miss sets both to "". Each
            // caller in this class tests for that empty value before parsing.
            if (index == -1)
            {
                BidRate = "";
                AskRate = "";
                return;
            }
            Penguin.Data.PriceAndQuotation price_temp = raw.InitPriceListAndSetting.PriceAndQuotationDtos[index];
            BidRate = price_temp.BidRate;
            AskRate = price_temp.AskRate;
        }

        //Calculate Rate by ExpProfit
        /// <summary>
        /// calculate Rate by ExpProfit.
        /// </summary>
        public static decimal CalculateRateByExpProfitLoss(decimal expProfitLoss, decimal dealingPrice, decimal closingLotNumber, int decimalPlaces, int sellBuyType, int exeCondition, string currencyPairText)
        {
            // Inverse of CalculateExpProfitLossByRate: finds the rate at which closing would give
            // expProfitLoss yen, cut to the pair's DecimalEffectDigit places. Exceptions are
            // logged and give 0; this covers division by zero when closingLotNumber or the lot
            // amount is 0, and parse failures.
            try
            {
                decimal rate = 0;
                decimal lot = 0;
                decimal pow = 0;

                // Unlike the forward method, the text is first resolved to a code, and the master
                // pair is then fetched by that code. An unknown text returns 0.
                string symbolCode = getSymbolCode(currencyPairText);

                if (symbolCode.Equals(""))
                {
                    return rate;
                }

                MarketConditions mrk = CurencyPairs.GetMasterCurrencyPair(symbolCode).MarketCondition;

                lot = decimal.Parse(mrk.LotAmount);
                // lot holds the pair's lot amount. pow is 10 to the power of the pair's
                // DecimalEffectDigit and is used only for the final truncation.
                pow = (decimal)Math.Pow(10, double.Parse(mrk.DecimalEffectDigit));

                if (currencyPairText.Length < 7)
                {
                    return rate;
                }

                // Yen-quoted example with sellBuyType 2: 100 yen / 2 lots / 1000 + 110.200 =
                // 110.250, and with 3 effect digits Truncate(110250) / 1000 = 110.250.
                if (currencyPairText.Contains("JPY"))
                {
                    //クロス円の場合
                    if (sellBuyType == 2)
                    {
                        //評価取得値  =  (確定値(円)  ÷  売買枚数  ÷  1Lotの枚数)  +  約定値
                        //expProfitLoss　確定損益額
                        rate = (expProfitLoss / closingLotNumber / lot) + dealingPrice;
                        // Truncate(rate x pow) / pow cuts the rate toward zero at the effect
                        // digits, so 110.2509 with 3 digits becomes 110.250.
                        return Math.Truncate(rate * pow) / pow;
                    }
                    else if (sellBuyType == 1)
                    {
                        // 評価取得値  =  (- 確定損益額)  ÷  売買枚数  ÷  1Lotの枚数 +  約定値
                        rate = (-expProfitLoss / closingLotNumber / lot) + dealingPrice;
                        return Math.Truncate(rate * pow) / pow;
                    }
                }
                else
                {
                    string YenPriceSymbolCode = mrk.YenEvaluationSymbolCode;
                    //クロス対象がない場合
                    if (YenPriceSymbolCode.Equals(""))
                    {
                        return rate;
                    }

                    string BidPrice = "";
                    string AskPrice = "";

                    Common.getPriceAndQuotation(YenPriceSymbolCode, out BidPrice, out AskPrice);

                    if (AskPrice.Length == 0 || BidPrice.Length == 0)
                    {
                        return rate;
                    }
                    // The quote follows the sign of the target profit, the same quote the forward
                    // calculation uses for a result of that sign. Example with sellBuyType 2:
                    // 1.1000 + 5500 / (110 x 10000 x 1) = 1.1050.
                    if (sellBuyType == 2)
                    {
                        if (expProfitLoss >= 0)
                        {
                            //評価取得値  =  (  確定値(円)  ÷  買相場値  ÷  売買枚数  ÷  1Lotの枚数 )  +  約定値
                            rate = dealingPrice + (expProfitLoss / (decimal.Parse(BidPrice) * lot * closingLotNumber));
                            return Math.Truncate(rate * pow) / pow;
                        }
                        else
                        {
                            //評価取得値  =  (  確定値(円)  ÷  売相場値  ÷  売買枚数  ÷  1Lotの枚数 )  +  約定値
                            rate = dealingPrice + (expProfitLoss / (decimal.Parse(AskPrice) * lot * closingLotNumber));
                            return Math.Truncate(rate * pow) / pow;
                        }
                    }
                    else if (sellBuyType == 1)
                    {
                        // For sellBuyType 1 the converted amount is subtracted from the dealing
                        // price, mirroring the dealing-minus-rate difference of the forward
                        // method.
                        if (expProfitLoss >= 0)
                        {
                            //評価取得値  =  約定値  ー　(  確定値(円)  ÷  売相場値  ÷  売買枚数  ÷  1Lotの枚数 )
                            rate = dealingPrice - (expProfitLoss / (decimal.Parse(BidPrice) * lot * closingLotNumber));
                            return Math.Truncate(rate * pow) / pow;
                        }
                        else
                        {
                            //評価取得値  =  約定値  ー　(  確定値(円)  ÷  買相場値  ÷  売買枚数  ÷  1Lotの枚数 )
                            rate = dealingPrice - (expProfitLoss / (decimal.Parse(AskPrice) * lot * closingLotNumber));
                            return Math.Truncate(rate * pow) / pow;
                        }
                    }

                }
                // Reached only when sellBuyType is neither 1 nor 2, so the result is 0.
                return rate;
            }
            catch (Exception e)
            {
                CommonUtility.WriteLog(e.StackTrace, ThemeStore.GetInstance().LogFilePath);
                return 0;
            }

        }

        //Calculate Rate by RateDiff
        /// <summary>
        /// calculate Rate by RateDiff.
        /// </summary>
        public static decimal CalculateRateByRateDiff(decimal rateDiff, decimal dealingPrice, int decimalPlaces, int sellBuyType, int exeCondition)
        {
            // Inverse of CalculateRateDiffByRate: turns a pip distance back into a price by
            // dividing by 10^decimalPlaces and adding to or subtracting from dealingPrice. Example
            // for the limit group with sellBuyType 2: 110.200 + 50 / 1000 = 110.250. Codes outside
            // both groups give 0, and an exception is logged and gives 0.
            try
            {
                decimal rate = 0;
                decimal pow = (decimal)Math.Pow(10, decimalPlaces);
                if (exeCondition == Convert.ToInt32(OrderType.Limit)
                    || exeCondition == Convert.ToInt32(OrderType.TriggerLimit)
                    || exeCondition == Common.MAX_PROFIT_DIGIT)
                {
                    if (sellBuyType == 2)
                    {
                        //input rate (rate) = 	( dealingPrice + profitPrice ) / 10 　^ Decimal Place
                        //input rate (sell) = 	( dealingPrice - profitPrice ) / 10 　^ Decimal Place
                        rate = dealingPrice + (rateDiff / pow);
                    }
                    else
                    {
                        rate = dealingPrice - (rateDiff / pow);
                    }
                }
                else if (exeCondition == Convert.ToInt32(OrderType.Stop)
                    || exeCondition == Convert.ToInt32(OrderType.BIDASKStoploss)
                    || exeCondition == Convert.ToInt32(OrderType.TriggerStop)
                    || exeCondition == Convert.ToInt32(OrderType.TimeSpecStopLoss))
                {
                    // The stop group mirrors the signs: sellBuyType 2 subtracts, so 50 pips from
                    // 110.200 with 3 places gives 110.150.
                    if (sellBuyType == 2)
                    {
                        rate = dealingPrice - (rateDiff / pow);
                    }
                    else
                    {
                        rate = dealingPrice + (rateDiff / pow);
                    }
                }

                return rate;
            }
            catch (Exception e)
            {
                CommonUtility.WriteLog(e.StackTrace, ThemeStore.GetInstance().LogFilePath);
                return 0;
            }

        }
        #endregion

        #region Change order method
        /// <summary>
        /// change orderSubID to OrderMethod.
        /// </summary>
        public static int ChangeOrderSubIDToOrderMethod(int OrderSubID)
        {
            // Maps an order sub-ID to its order method, so the legs of one combined order share a
            // method; for example DONE_OCO1 (14) gives IF_OCO (4). Codes without a case, such as
            // IFD_STR (7) and IFO_STR (8), give -1. The alias names in OrderSubID share values
            // with these members and take the same case.
            switch (OrderSubID)
            {
                // Each case label is a byte constant compared with the int argument. Every
                // OrderSubID value fits in a byte, so the match is exact.
                case (byte)Common.OrderSubID.Normal:
                    return (byte)OrderMethod.Normal;
                case (byte)Common.OrderSubID.OCO1:
                case (byte)Common.OrderSubID.OCO2:
                    return (byte)OrderMethod.OCO;
                case (byte)Common.OrderSubID.IFD:
                case (byte)Common.OrderSubID.DONE:
                    return (byte)OrderMethod.IF_DONE;
                case (byte)Common.OrderSubID.IFO:
                case (byte)Common.OrderSubID.DONE_OCO1:
                case (byte)Common.OrderSubID.DONE_OCO2:
                    return (byte)OrderMethod.IF_OCO;
                case (byte)Common.OrderSubID.Streamming:
                    return (byte)OrderMethod.Streamming;
                default:
                    return -1;
            }
        }
        #endregion

        #region Get Data
        /// <summary>
        /// Get symbol text by symbol code
        /// </summary>
        public static string GetSymbolText(string symbolCode)
        {
            // Reverse of getSymbolCode: the text of the first master pair with the given code, or
            // "" when none matches.
            string text = "";
            int index = CurencyPairs.Instance().Master.FindIndex(cur => cur.SymbolCode == symbolCode);
            if (index >= 0)
            {
                text = CurencyPairs.Instance().Master[index].SymbolText;
            }

            return text;
        }


        #endregion

        #region Check Inut Value
        //rangeInputError_digit8
        /// <summary>
        /// Return true if input value is Number
        /// </summary>
        public static bool IsNumber(string inputValue)
        {
            // True when the text holds only digits and dots. Only the character set is checked:
            // "", "." and "1.2.3" return true, while "-1" and "1,000" return false. A new Regex is
            // built on every call.
            Regex RegularEx = new Regex("[^0-9.]");
            return !RegularEx.IsMatch(inputValue);
        }

        //rangeInputError_digit8
        /// <summary>
        /// Return true if input value is IntNumber
        /// </summary>
        public static bool IsIntNumber(string inputValue)
        {
            // Digits only: "" and "12" return true, while "-12" and "1.0" return false.
            Regex RegularEx = new Regex("[^0-9]");
            return !RegularEx.IsMatch(inputValue);
        }

        #endregion

        #region Button Order
        /// <summary>
        /// Active or Non Active tooltip on button order 
        /// </summary>
        public static void ActiveToolTipOnControls(ToolTip tooltip, bool _enableToolTip)
        {
            // Enabling sets Active to false and then true, so the true assignment always changes
            // the property even when the tooltip was already active. Disabling only sets false.
            if (_enableToolTip)
            {
                tooltip.Active = false;
                tooltip.Active = true;
            }
            else
            {
                tooltip.Active = false;
            }
        }

        /// <summary>
        /// Set text and text à tooltip for button on form HRSFX21000 and HRSFX20003
        /// Change text of button order
        /// changed event
        /// check display confirm
        /// </summary>
        public static void setTextBtnOrder(PCButton btnOrder, ToolTip tooltip, bool isCheckedDisplayConfirm, CultureInfo _culInfo)
        {
            // Both resource managers are created on every call. The texts come from the Order and
            // OrderToolTip resources in the given culture.
            ResourceManager localizedText = new ResourceManager(typeof(Penguin.Languages.Order));
            ResourceManager localizedText1 = new ResourceManager(typeof(Penguin.Languages.OrderToolTip));
            // With isCheckedDisplayConfirm true the button gets the BtnOrder text and tooltip, and
            // with false it gets the BtnConfirm ones. The key names come from OrderText and
            // OrderTooltipText.
            if (isCheckedDisplayConfirm)
            {
                btnOrder.Text = localizedText.GetString(Common.OrderText.BtnOrder, _culInfo);
                tooltip.SetToolTip(btnOrder, localizedText1.GetString(Common.OrderTooltipText.btnOrder, _culInfo));
            }
            else
            {
                btnOrder.Text = localizedText.GetString(Common.OrderText.BtnConfirm, _culInfo);
                tooltip.SetToolTip(btnOrder, localizedText1.GetString(Common.OrderTooltipText.btnConfirm, _culInfo));
            }
            // Invalidate makes the button repaint so the new text is shown.
            btnOrder.Invalidate();
        }
        #endregion

        #region Datagridview
        /// <summary>
        /// Set Width and Height for Datagrid printing
        /// </summary>
        /// <param name="gridView">datacontrol</param>
        /// <param name="iWidth">width for printing</param>
        /// <param name="iHeight">height for printing</param>
        /// <param name="isMarginLeft">isMarginLeft for printing</param>
        public static void CalculatePrintSize(DataGridView gridView, ref int iWidth, ref int iHeight, bool isMarginLeft)
        {
            // Starts from the grid's on-screen size, then trims or rebuilds it according to which
            // scroll bars are visible and which columns are visible. The result is written back
            // through the ref parameters.
            iHeight = gridView.Height;
            iWidth = gridView.Width;

            // New bars marked invisible are used when the grid has no bar of that kind among its
            // child controls, so the checks below treat that bar as absent.
            VScrollBar v = new VScrollBar();
            HScrollBar h = new HScrollBar();
            v.Visible = false;
            h.Visible = false;

            foreach (Control control in gridView.Controls)
            {
                if (control is VScrollBar)
                {
                    v = control as VScrollBar;
                    break;
                }
            }

            foreach (Control control in gridView.Controls)
            {
                if (control is HScrollBar)
                {
                    h = control as HScrollBar;
                    break;
                }
            }

            // With the vertical bar shown, its width is removed. If the horizontal bar is also
            // shown, its height is removed too. Otherwise, for a grid with rows, the width becomes
            // the sum of the visible column widths.
            if (v.Visible)
            {
                iWidth = iWidth - v.Width;

                if (h.Visible)
                {
                    iHeight = iHeight - h.Height;
                }
                else
                {
                    if (gridView.RowCount > 0)
                    {
                        iWidth = 0;
                        foreach (DataGridViewColumn item in gridView.Columns)
                        {
                            if (item.Visible)
                            {
                                iWidth = iWidth + item.Width;
                            }
                        }
                    }
                }
            }
            else
            {
                // With no vertical bar and at least one row, the height becomes the row count plus
                // one, times the first row's height: 3 rows of 22 px give 88. Without a horizontal
                // bar the width becomes 2 plus the visible column widths.
                if (gridView.RowCount > 0)// width <=contentwidth +contentwheight
                {
                    iHeight = (gridView.RowCount + 1) * gridView.Rows[0].Height;
                    if (!h.Visible)
                    {
                        iWidth = 2;
                        foreach (DataGridViewColumn item in gridView.Columns)
                        {
                            if (item.Visible)
                            {
                                iWidth = iWidth + item.Width;
                            }
                        }
                    }
                }
                else
                {
                    if (h.Visible)
                    {
                        iHeight = iHeight - h.Height;
                    }
                }
            }

            if (isMarginLeft)
            {
                // Subtracts the first column's width whether or not that column is visible, so the
                // grid must have at least one column.
                iWidth = iWidth - gridView.Columns[0].Width;
            }
            
        }

        #endregion

        #region Chart


        //Crete Rectangle image for Chart
        /// <summary>
        /// Crete Rectangle image from beginX to beginX for Chart
        /// </summary>
        public static Bitmap CropImage(Bitmap source, Rectangle section)
        {
            // The output is 3 px wider and taller than the section. A 100 x 50 section gives a 103
            // x 53 bitmap with a 101 x 51 border in the theme's standard fore colour, and the
            // section is copied at (1, 1) inside it.
            int widthImage = section.Width + 3;
            int heightImage = section.Height + 3;
            Bitmap bitmap = new Bitmap(widthImage, heightImage);
            Graphics g = Graphics.FromImage(bitmap);
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.DrawRectangle(new Pen(CachedConfigImpl.Instance().formatStandardForecolor), 0, 0, widthImage - 2, heightImage - 2);
            g.DrawImage(source, 1, 1, section, GraphicsUnit.Pixel);
            return bitmap;
        }

        //merger to Image
        /// <summary>
        ///merger to Image
        /// </summary>
        public static Bitmap MergeTwoImages(Bitmap firstImage, Bitmap secondImage)
        {
            if (firstImage == null)
            {
                throw new ArgumentNullException("firstImage");
            }

            if (secondImage == null)
            {
                throw new ArgumentNullException("secondImage");
            }

            // Stacks the images: the width is the wider of the two and the height is the sum, so
            // 200 x 100 over 150 x 40 gives 200 x 140. The first image is drawn at the top left
            // and the second directly below it at y = first height. The area the narrower image
            // doesn't cover keeps the new bitmap's initial pixels.
            int outputImageWidth = firstImage.Width > secondImage.Width ? firstImage.Width : secondImage.Width;
            int outputImageHeight = firstImage.Height + secondImage.Height;

            Bitmap outputImage = new Bitmap(outputImageWidth, outputImageHeight, PixelFormat.Format32bppArgb);
            using (Graphics graphics = Graphics.FromImage(outputImage))
            {
                graphics.DrawImage(
                    firstImage,
                    new Rectangle(new Point(), firstImage.Size),
                    new Rectangle(new Point(), firstImage.Size),
                    GraphicsUnit.Pixel);
                graphics.DrawImage(
                    secondImage,
                    new Rectangle(new Point(0, firstImage.Height), secondImage.Size),
                    new Rectangle(new Point(), secondImage.Size),
                    GraphicsUnit.Pixel);
            }

            return outputImage;
        }

        //rendering string to Image
        /// <summary>
        ///rendering string to Image
        /// </summary>
        public static Bitmap CreateBitmapImageFromString(string sImageText, int iWidth, int iHeight)
        {
            // A 1 x 1 bitmap serves only to get a Graphics for measuring the text before the real
            // size is known.
            Bitmap objBmpImage = new Bitmap(1, 1);

            int width = iWidth;
            int height = iHeight;


            // A bold, pixel-sized copy of the theme's axis font, reached through the
            // CachedConfigImpl alias of ThemeManager.
            Font objFont = new Font(CachedConfigImpl.Instance().AxisFont.Name, CachedConfigImpl.Instance().AxisFont.Size, FontStyle.Bold, GraphicsUnit.Pixel);

            Graphics objGraphics = Graphics.FromImage(objBmpImage);
            // Create the bmpImage again with the correct size for the text and font

            if (iWidth <= 0)
            {
                // A width or height of 0 or less is replaced by the measured text size, cut to
                // whole pixels: a measured 57.8 becomes 57.
                width = (int)objGraphics.MeasureString(sImageText, objFont).Width;
            }

            if (iHeight <= 0)
            {
                height = (int)objGraphics.MeasureString(sImageText, objFont).Height;
            }

            // The bitmap is recreated at the final size and cleared to white, and the text is then
            // drawn from the top left in gray (102, 102, 102).
            objBmpImage = new Bitmap(width, height);
            objGraphics = Graphics.FromImage(objBmpImage);
            objGraphics.Clear(Color.White);
            objGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            objGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            // Create a solid brush for the text
            objGraphics.DrawString(sImageText, objFont, new SolidBrush(Color.FromArgb(102, 102, 102)), 0, 0);
            objGraphics.Flush();

            return (objBmpImage);
        }

        //Print Image
        /// <summary>
        /// Print Image
        /// </summary>
        public static void PrintImage(Bitmap outImage)
        {
            // The bitmap is stored in the static _outImage because printDoc_PrintPage reads it
            // from there; each call replaces the stored bitmap.
            _outImage = outImage;
            PrintDocument printDoc = new PrintDocument();
            PaperSize a4Paper = new PaperSize();
            // A4 paper in landscape becomes the document default. The print dialog can still
            // change the settings before printing.
            a4Paper.RawKind = (int)PaperKind.A4;
            printDoc.DefaultPageSettings.PaperSize = a4Paper;
            printDoc.DefaultPageSettings.Landscape = true;
            printDoc.PrintPage +=
                new PrintPageEventHandler(printDoc_PrintPage);
            PrintDialog printDialog = new PrintDialog();
            printDialog.UseEXDialog = true;

            printDialog.Document = printDoc;

            // Printing starts only when the dialog returns OK. A printing exception is written to
            // the console and not rethrown.
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    printDoc.Print();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Printing Error Occurred!.");
                    Console.WriteLine(ex.Message);
                }
            }
        }

        private static void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            //Print Image
            int imgWidth = _outImage.Width;
            // Draws _outImage on one page, shrunk to fit when it is too large and centred in the
            // printable area.
            int imgHeight = _outImage.Height;
            float ratios = 0;
            float mWidthRatio = 0;
            float mHeightRatio = 0;

            //Size
            int mWidth = -10, mHeight = -10;
            // Both sizes start at -10, so the drawing area is 10 units smaller than the printable
            // area each way. In landscape the printable area's height is used as the width and its
            // width as the height.
            if (e.PageSettings.Landscape)
            {
                mWidth += (int)e.PageSettings.PrintableArea.Height;
                mHeight += (int)e.PageSettings.PrintableArea.Width;
            }
            else
            {
                mWidth += (int)e.PageSettings.PrintableArea.Width;
                mHeight += (int)e.PageSettings.PrintableArea.Height;
            }

            mWidthRatio = (float)mWidth / (float)imgWidth;
            mHeightRatio = (float)mHeight / (float)imgHeight;
            // The smaller ratio makes both sides fit. Example: a 1090 x 790 area and a 2000 x 1000
            // image give ratios 0.545 and 0.79, so 0.545 is used and the image becomes 1090 x 545.
            if (mHeightRatio < mWidthRatio)
            {
                ratios = mHeightRatio;
            }
            else
            {
                ratios = mWidthRatio;
            }

            int renderWidth = 0;
            int renderHeight = 0;
            // Only images larger than the area in some direction are scaled. Smaller ones are
            // drawn at their own size and never enlarged.
            if (imgWidth > mWidth || imgHeight > mHeight)
            {
                renderWidth = (int)(imgWidth * ratios);
                renderHeight = (int)(imgHeight * ratios);
            }
            else
            {
                renderWidth = imgWidth;
                renderHeight = imgHeight;
            }

            // Integer division centres the image: in the example above the top margin is (790 -
            // 545) / 2 = 122.
            int mLeftMargin = (mWidth - renderWidth) / 2;
            int mTopMargin = (mHeight - renderHeight) / 2;
            Rectangle mRect;
            // When the rendered width exceeds the area, the left margin would be negative, so the
            // image starts at x = 0 instead.
            if ((mLeftMargin + renderWidth) > mWidth)
            {
                mRect = new Rectangle(0, mTopMargin, renderWidth, renderHeight);
            }
            else
            {
                mRect = new Rectangle(mLeftMargin, mTopMargin, renderWidth, renderHeight);
            }

            GraphicsUnit mUnit = GraphicsUnit.Pixel;
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // Draws the whole source image, measured in pixels, into the computed rectangle.
            e.Graphics.DrawImage(_outImage, mRect, 0, 0, imgWidth, imgHeight, mUnit);
        }

        /// <summary>
        /// Scale the image
        /// </summary>
        public static System.Drawing.Image ScaleImage(System.Drawing.Image image, int maxWidth, int maxHeight)
        {
            // Fits the image inside maxWidth x maxHeight while keeping its aspect ratio, and it
            // enlarges as well as shrinks. 400 x 200 into 100 x 100 gives ratio 0.25 and 100 x 50,
            // while 50 x 50 into 100 x 100 becomes 100 x 100. New sizes are cut to whole pixels.
            var ratioX = (double)maxWidth / image.Width;
            var ratioY = (double)maxHeight / image.Height;
            var ratio = Math.Min(ratioX, ratioY);

            var newWidth = (int)(image.Width * ratio);
            var newHeight = (int)(image.Height * ratio);

            var newImage = new Bitmap(newWidth, newHeight);

            using (var graphics = Graphics.FromImage(newImage))
            {
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                graphics.DrawImage(image, 0, 0, newWidth, newHeight);
            }

            return newImage;
        }

        #endregion
    }
}
