using System;
using System.Collections.Generic;
using System.Globalization;
using Penguin.AppCode.Data.Collection;
using Penguin.Data;

namespace Penguin.AppCode
{
    /// <summary>
    /// Recalculates the position summary of pairs (RawPosition.InitPositionSummary, one row a pair)
    /// from the held positions: per side the exit-possible quantity, the average execution price,
    /// the evaluation price and the sums of pip, unfixed, swap and total P/L, with and without the
    /// locked positions; and brings pushed rates into the positions and their summary.
    /// </summary>
    public static class PositionSummaryCalculator
    {
        /// <summary>
        /// The summaries of the pairs, from every held position.
        /// </summary>
        public static void CalculateByCurrency(List<string> symbolCodes, ref List<OtcPositionSummaryDto> summaries)
        {
            CalculateByPositions(symbolCodes, RawPosition.Instance().InitPositionSearchService.PositiontSearchDtos, ref summaries);
        }

        /// <summary>
        /// The summaries of the pairs, from the given positions. A pair without a summary row is
        /// skipped; each row recalculated is stored and added to summaries.
        /// </summary>
        public static void CalculateByPositions(List<string> symbolCodes, List<PositionSearch> positions, ref List<OtcPositionSummaryDto> summaries)
        {
            List<OtcPositionSummaryDto> rows = RawPosition.Instance().InitPositionSummary.PositiontSummaryDto.otcPoisitionSummaryDtos;
            foreach (string symbolCode in symbolCodes)
            {
                int index = rows.FindIndex(x => x.symbolCode == symbolCode);
                if (index < 0)
                {
                    continue;
                }
                OtcPositionSummaryDto row = rows[index];
                int digits = 0;
                CURRENCYPAIR cp = CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(symbolCode);
                if (cp != null)
                {
                    int.TryParse(cp.DecimalEffectiveDigit, out digits);
                }
                Side buy = new Side(), sell = new Side();
                foreach (PositionSearch position in positions)
                {
                    if (position.SymbolCode == symbolCode)
                    {
                        (position.Side == "2" ? sell : buy).Add(position);
                    }
                }
                row.buyExitpossibleQty = Text(buy.Qty);
                row.buyExecPrice = buy.Price(digits);
                row.buyEvaluationPrice = buy.Evaluation;
                row.buyPipProfitLoss = Text(buy.Pips);
                row.buyUnfixedYenProfit = Text(buy.Unfixed);
                row.buyOpenSwapProfitLoss = Text(buy.Swap);
                row.buyPositionProfitLoss = Text(buy.Total);
                row.buyUnfixedYenProfitWithoutLockPosition = Text(buy.UnfixedFree);
                row.buyOpenSwapProfitLossWithoutLockPosition = Text(buy.SwapFree);
                row.buyPositionProfitLossWithoutLockPosition = Text(buy.TotalFree);
                row.sellExitPossibleQty = Text(sell.Qty);
                row.sellExecPrice = sell.Price(digits);
                row.sellEvaluationPrice = sell.Evaluation;
                row.sellPipProfitLoss = Text(sell.Pips);
                row.sellUnfixedYenProfit = Text(sell.Unfixed);
                row.sellOpenSwapProfitLoss = Text(sell.Swap);
                row.sellPositionProfitLoss = Text(sell.Total);
                row.sellExitPossibleQtyWithoutLockPosition = Text(sell.QtyFree);
                row.sellUnfixedYenProfitWithoutLockPosition = Text(sell.UnfixedFree);
                row.sellOpenSwapProfitLossWithoutLockPosition = Text(sell.SwapFree);
                row.sellPositionProfitLossWithoutLockPosition = Text(sell.TotalFree);
                row.totalUnfixedYenProfit = Text(buy.Unfixed + sell.Unfixed);
                row.totalOpenSwapProfitLoss = Text(buy.Swap + sell.Swap);
                row.totalPositionProfitLoss = Text(buy.Total + sell.Total);
                row.totalUnfixedYenProfitWithoutLockPosition = Text(buy.UnfixedFree + sell.UnfixedFree);
                row.totalOpenSwapProfitLossWithoutLockPosition = Text(buy.SwapFree + sell.SwapFree);
                row.totalPositionProfitLossWithoutLockPosition = Text(buy.TotalFree + sell.TotalFree);
                rows[index] = row;
                summaries.Add(row);
            }
        }

        /// <summary>
        /// Values the held positions of each rate's pair (and of the pairs converted to yen through
        /// it) at the rate, and recalculates their summaries.
        /// </summary>
        public static void UpdateRates(List<Rate> rates)
        {
            List<OtcPositionSummaryDto> summaries = new List<OtcPositionSummaryDto>();
            foreach (Rate rate in rates)
            {
                if (!string.IsNullOrEmpty(rate.symbolCode))
                {
                    Transfer.RecalculatePositionSearch(rate, ref summaries);
                }
            }
        }

        private static string Text(decimal value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private static decimal Number(string text)
        {
            decimal value;
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0m;
        }

        /// <summary>
        /// The sums of one side of a pair.
        /// </summary>
        private sealed class Side
        {
            public decimal Qty, QtyFree, Pips, Unfixed, UnfixedFree, Swap, SwapFree, Total, TotalFree, Amount;
            public string Evaluation = string.Empty;

            public void Add(PositionSearch position)
            {
                decimal qty = Number(position.ExitPossibleQty);
                bool locked = position.PositionLockStatus == "1";
                Qty += qty;
                Amount += qty * Number(position.ExecPrice);
                Pips += Number(position.PipProfitLoss);
                Unfixed += Number(position.UnfixedYenProfitLoss);
                Swap += Number(position.OpenSwapProfitLoss);
                Total += Number(position.TotalProfitLoss);
                if (!locked)
                {
                    QtyFree += qty;
                    UnfixedFree += Number(position.UnfixedYenProfitLoss);
                    SwapFree += Number(position.OpenSwapProfitLoss);
                    TotalFree += Number(position.TotalProfitLoss);
                }
                if (!string.IsNullOrEmpty(position.EvaluationPrice))
                {
                    Evaluation = position.EvaluationPrice;
                }
            }

            public string Price(int digits)
            {
                if (Qty == 0)
                {
                    return string.Empty;
                }
                return decimal.Round(Amount / Qty, digits, MidpointRounding.AwayFromZero).ToString("F" + digits, CultureInfo.InvariantCulture);
            }
        }
    }
}
