using System;
using System.Collections.Generic;
using System.Globalization;
using Penguin.AppCode.Chart.Data;
using Penguin.Data;

namespace Penguin.AppCode.Data.Collection
{
    /// <summary>
    /// Carries each pushed rate (RTF) into the client's data, as Raw.updateRate calls it: the price
    /// list (Raw.InitPriceListAndSetting), the current bar of the OHLC chart log, the valuation of the
    /// held positions and their summary, and the period P/L shown with the margin.
    /// </summary>
    public static class Transfer
    {
        /// <summary>
        /// Stores the rate in the pair's entry of the price list: the previous bid and ask become
        /// OldBid and OldAsk, the day's high and low follow the bid.
        /// </summary>
        public static void SavePriceAndQuotationBasedOnForexPair(Rate rate)
        {
            Store(rate, true);
        }

        /// <summary>
        /// Before the initial price list has loaded, a rate only replaces the bid and ask of its
        /// pair's entry.
        /// </summary>
        public static void UpdateInitPriceListSettingFromRate(Rate rate)
        {
            Store(rate, false);
        }

        private static void Store(Rate rate, bool highLow)
        {
            List<PriceAndQuotation> list = Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos;
            int index = list.FindIndex(x => x.SymbolCode == rate.symbolCode);
            if (index < 0)
            {
                return;
            }
            PriceAndQuotation price = list[index];
            price.OldBid = string.IsNullOrEmpty(price.BidRate) ? rate.bidRate : price.BidRate;
            price.OldAsk = string.IsNullOrEmpty(price.AskRate) ? rate.askRate : price.AskRate;
            price.BidRate = rate.bidRate;
            price.AskRate = rate.askRate;
            price.Seq = rate.seq;
            price.CalcTime = rate.calcTime;
            decimal bid;
            if (highLow && decimal.TryParse(rate.bidRate, NumberStyles.Number, CultureInfo.InvariantCulture, out bid))
            {
                decimal high, low;
                if (!decimal.TryParse(price.HighPrice, NumberStyles.Number, CultureInfo.InvariantCulture, out high) || bid > high)
                {
                    price.HighPrice = rate.bidRate;
                    price.HighTime = rate.calcTime;
                }
                if (!decimal.TryParse(price.LowPrice, NumberStyles.Number, CultureInfo.InvariantCulture, out low) || low == 0 || bid < low)
                {
                    price.LowPrice = rate.bidRate;
                    price.LowTime = rate.calcTime;
                }
            }
            list[index] = price;
        }

        /// <summary>
        /// Brings the rates into the current bar of their pair's OHLC chart log: the close is the
        /// rate, the high and low widen to it, and a bar without an open takes the rate as open.
        /// </summary>
        public static void TransferChartRateData(List<Rate> rates)
        {
            foreach (Rate rate in rates)
            {
                List<chartDtos> logs = OHLC.Instance().ChartLogs;
                int index = logs.FindIndex(x => x.symbolCode == rate.symbolCode);
                if (index < 0 || logs[index].chartLogDtos == null || logs[index].chartLogDtos.Count == 0)
                {
                    continue;
                }
                chartLogDtos bar = logs[index].chartLogDtos[0];
                bar.askOpenPrice = Open(bar.askOpenPrice, rate.askRate);
                bar.askHighPrice = Widen(bar.askHighPrice, rate.askRate, true);
                bar.askLowPrice = Widen(bar.askLowPrice, rate.askRate, false);
                bar.askClosePrice = rate.askRate;
                bar.bidOpenPrice = Open(bar.bidOpenPrice, rate.bidRate);
                bar.bidHighPrice = Widen(bar.bidHighPrice, rate.bidRate, true);
                bar.bidLowPrice = Widen(bar.bidLowPrice, rate.bidRate, false);
                bar.bidClosePrice = rate.bidRate;
                logs[index].chartLogDtos[0] = bar;
            }
        }

        private static string Open(string open, string rate)
        {
            decimal value;
            return decimal.TryParse(open, NumberStyles.Number, CultureInfo.InvariantCulture, out value) && value != 0 ? open : rate;
        }

        private static string Widen(string bound, string rate, bool high)
        {
            decimal value, current;
            if (!decimal.TryParse(rate, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
            {
                return bound;
            }
            if (!decimal.TryParse(bound, NumberStyles.Number, CultureInfo.InvariantCulture, out current) || current == 0)
            {
                return rate;
            }
            return (high ? value > current : value < current) ? rate : bound;
        }

        /// <summary>
        /// Values at the rate the held positions of its pair and of the pairs whose P/L is converted
        /// to yen through it, stores them and recalculates their summaries into summaries.
        /// </summary>
        public static void RecalculatePositionSearch(Rate rate, ref List<OtcPositionSummaryDto> summaries)
        {
            List<PositionSearch> positions = RawPosition.Instance().InitPositionSearchService.PositiontSearchDtos;
            string pairText = rate.MarketCondition.SymbolText;
            if (string.IsNullOrEmpty(pairText))
            {
                pairText = Common.GetSymbolText(rate.symbolCode);
            }
            List<string> symbolCodes = new List<string>();
            List<PositionSearch> valued = new List<PositionSearch>();
            foreach (PositionSearch position in positions)
            {
                if (position.SymbolCode == rate.symbolCode || ConvertsThrough(position.SymbolCode, pairText))
                {
                    valued.Add(position);
                }
            }
            Value(valued, symbolCodes);
            PositionSummaryCalculator.CalculateByPositions(symbolCodes, positions, ref summaries);
        }

        /// <summary>
        /// With the margin calculated as the server does (MarginCalculatingSystem "2"), values the
        /// given positions again and recalculates their summaries into summaries.
        /// </summary>
        public static void UpdateMarginForServer(List<string> relatedSymbolCodes, List<PositionSearch> positions, ref List<OtcPositionSummaryDto> summaries)
        {
            List<string> symbolCodes = new List<string>(relatedSymbolCodes);
            Value(positions, symbolCodes);
            PositionSummaryCalculator.CalculateByPositions(symbolCodes, RawPosition.Instance().InitPositionSearchService.PositiontSearchDtos, ref summaries);
        }

        /// <summary>
        /// Hands the period P/L summary to the windows that show it, after the rates have changed the
        /// valuation.
        /// </summary>
        public static void UpdateProfitLossPeriodSummary(List<Rate> rates)
        {
            AccountInfoWorker.Instance().RaiseProfitLossUpdated(Raw.Instance().GetProfitLossPeriodSummaryInfo.SearchDto);
        }

        // Whether a position's P/L is converted to yen through the pair text ("USD/JPY" converts the
        // P/L of "EUR/USD").
        private static bool ConvertsThrough(string symbolCode, string pairText)
        {
            string text = Common.GetSymbolText(symbolCode);
            string[] pair = (pairText ?? string.Empty).Split('/');
            string[] own = (text ?? string.Empty).Split('/');
            return pair.Length == 2 && own.Length == 2 && own[1] == pair[0] && own[1] != own[0];
        }

        private static void Value(List<PositionSearch> valued, List<string> symbolCodes)
        {
            List<PositionSearch> positions = RawPosition.Instance().InitPositionSearchService.PositiontSearchDtos;
            foreach (PositionSearch item in valued)
            {
                PositionSearch position = item;
                PositionUpdateManager.Instance().CalculateProfitLoss(ref position);
                int index = positions.FindIndex(x => x.PositionId == position.PositionId);
                if (index >= 0)
                {
                    positions[index] = position;
                }
                if (!symbolCodes.Contains(position.SymbolCode))
                {
                    symbolCodes.Add(position.SymbolCode);
                }
            }
        }
    }
}
