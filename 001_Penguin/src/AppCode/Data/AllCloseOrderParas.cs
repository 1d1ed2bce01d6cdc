/*
 * Holds one group's currency pair, pair code, sell/buy type and lot to close, all as strings, plus
 * a combined pair-and-side key. Three static comparison methods let a list of these be sorted by
 * pair, by side or by that key.
 */
using System;
using System.Windows.Forms;
namespace Penguin.AppCode.Data
{
    public class AllCloseOrderParas
    {
        public string CurrencyPairCode;
        public string CurrencyPair;
        public string SellBuyType;
        public string CloseLot;
        public string CurrencySellBuy;

        public AllCloseOrderParas()
        {
            CurrencyPair = string.Empty;
            CurrencyPairCode = string.Empty;
            SellBuyType = string.Empty;
            CloseLot = string.Empty;
            CurrencySellBuy = string.Empty;
        }

        /// <summary>
        /// The combined key is built only here, by plain concatenation: pair "AB" and type "1" give
        /// "AB1". Sorting on it therefore groups by pair first and then by side.
        /// </summary>
        public AllCloseOrderParas(string _currencyPairCode, string _currencyPair, string _sellBuyType, string _closeLot)
        {
            this.CurrencyPairCode = _currencyPairCode;
            this.CurrencyPair = _currencyPair;
            this.SellBuyType = _sellBuyType;
            this.CloseLot = _closeLot;
            this.CurrencySellBuy = this.CurrencyPair + this.SellBuyType;
        }

        /// <summary>
        /// The stored key is copied as is rather than rebuilt from the copied pair and side.
        /// </summary>
        public AllCloseOrderParas(AllCloseOrderParas order)
        {
            this.CurrencyPairCode = order.CurrencyPairCode;
            this.CurrencyPair = order.CurrencyPair;
            this.SellBuyType = order.SellBuyType;
            this.CloseLot = order.CloseLot;
            this.CurrencySellBuy = order.CurrencySellBuy;
        }

        /// <summary>
        /// Each comparer throws if orderX's field is null. A null field on orderY sorts before
        /// orderX.
        /// </summary>
        public static int CompareCurrencyPair(AllCloseOrderParas orderX, AllCloseOrderParas orderY)
        {
            return orderX.CurrencyPair.CompareTo(orderY.CurrencyPair);
        }

        public static int CompareSellBuyType(AllCloseOrderParas orderX, AllCloseOrderParas orderY)
        {
            return orderX.SellBuyType.CompareTo(orderY.SellBuyType);
        }

        public static int CompareCurrencySellBuy(AllCloseOrderParas orderX, AllCloseOrderParas orderY)
        {
            return orderX.CurrencySellBuy.CompareTo(orderY.CurrencySellBuy);
        }
    }
}
