using System;
using System.Collections.Generic;
using Penguin.AppCode;

namespace Penguin.Forms
{
    /// <summary>
    /// Codes, formats and texts of the repeat order change window under the names it reads them
    /// by. The values are those of its sibling HRSFX069000 (the new repeat order) and of
    /// Common: the legs are sent back through JsonData.PCAPIReChangeStraddle (OrderCorrectService).
    /// </summary>
    public partial class HRSFX069000_Change
    {
        /// <summary>Codes of the order being changed.</summary>
        private static class EnumUtil
        {
            /// <summary>Cross order (straddle): Common.dicCrossOrder keys.</summary>
            public const int CROSS_ORDER_USE = 1;
            public const int CROSS_ORDER_NONE = 2;

            public enum SELLBUYKBN
            {
                BUY = Common.SellBuyType.Buy,
                SELL = Common.SellBuyType.Sell
            }

            /// <summary>
            /// Execution conditions: the repeat leg is a market order at the specified time
            /// (as HRSFX069000 sends it); the settling legs are limit, stop, bid/ask stop or trail.
            /// </summary>
            public enum ExeCondition
            {
                Market = Common.OrderType.TimeSpecMakert,
                Limit = Common.OrderType.Limit,
                Stop = Common.OrderType.Stop,
                Trail = Common.OrderType.Trail,
                BidAskStop = Common.OrderType.BIDASKStoploss,
                OneOrdersPrice = Common.OrderType.TriggerLimit,
                StopLimit = Common.OrderType.TriggerStop,
                NOT = Common.OrderType.TriggerTrail
            }

            /// <summary>Settling legs are good till cancelled.</summary>
            public enum ExpirationType
            {
                Daylight = Common.Expiration.GTC
            }

            /// <summary>
            /// Order methods as HRSFX069000 numbers them: 7 the repeat order alone (also the
            /// repeat leg, Rpt), 3 with one settling leg, 4 with both.
            /// </summary>
            public enum OrderMethod
            {
                Oso = Common.OrderMethod.NormalSpecifiedTime,
                Rpt = Common.OrderMethod.NormalSpecifiedTime,
                IfDone = Common.OrderMethod.IF_DONE,
                Oco = Common.OrderMethod.IF_OCO,
                Per = Common.OrderMethod.Streamming
            }

            /// <summary>Leg codes (sub IDs) of the first and the settling legs.</summary>
            public enum OrderTypeSmall
            {
                Normal = Common.OrderSubID.IFD,
                Est = Common.OrderSubID.DONE,
                IFDoneOCO = Common.OrderSubID.IFO,
                IFDoneOCOEstLimit = Common.OrderSubID.DONE_OCO1,
                IFDoneOCOEstStop = Common.OrderSubID.DONE_OCO2,
                RepeatNew = Common.OrderSubID.Normal,
                RepeatEst = Common.OrderSubID.DONE
            }

            /// <summary>First-leg codes of a two- and a three-leg order.</summary>
            public enum OrderTypeBig
            {
                IFDone = Common.OrderSubID.IFD,
                IFDoneOCO = Common.OrderSubID.IFO
            }
        }

        /// <summary>Result codes, formats and patterns.</summary>
        private static class Global
        {
            /// <summary>The change was accepted (JsonData: "6").</summary>
            public const string SCS0323 = ApplicationErrorCode.API_ERROR_CODE_SUCCESS;
            /// <summary>The session is no longer valid.</summary>
            public const string SEK3000 = "401";
            /// <summary>The stored specified time and repeat end (Common.DateTimeFormat).</summary>
            public const string FORMAT_SPECIFIED_TIME_FROM_FORM = Common.DateTimeFormat;
            public const string FORMAT_REPEAT_END_FROM_FORM = Common.DateTimeFormat;
            /// <summary>orderExpireTime of the request.</summary>
            public const string FORMAT_DATE_FOR_SEND_ORDER = "HHmm";
            /// <summary>
            /// Width pattern: up to 7 integer digits ("7" is replaced by the caller) and the
            /// pair's decimals at DECIMAL_EFFECT.
            /// </summary>
            public const string DECIMAL_EFFECT = "[DecimalEffect]";
            public const string CHECK_NUMBER_TWO_DECIMAL = "^[0-9]{0,7}(\\.[0-9]{0," + DECIMAL_EFFECT + "})?$";
        }

        /// <summary>The legs to send and what the change returned.</summary>
        private sealed class RequestParam<T>
        {
            public List<T> OrderList = new List<T>();
            public List<string> Params = new List<string>();
            public string ErrCode = string.Empty;
            public string ErrMsg = string.Empty;
        }

        /// <summary>Price format before it is padded to the pair's decimals.</summary>
        private const string PRICE_FORMAT_DEFAULT = "0.";

        /// <summary>Column names of the pair list and texts of the window.</summary>
        private static string GetFXResource(string key)
        {
            return key;
        }

        private static string GetMtsResource(string key)
        {
            switch (key)
            {
                case "HRMTS048000LotUnitLabel":
                    return Common.LOT_NUMBER_LABEL;
                case "HRMTS048000SpecifyingTime":
                    return Common.DefaultUnsetToDateTimePickerTime;
                default:
                    return key;
            }
        }

        /// <summary>
        /// Column of the rate list (HRSFX021000) a dragged row carries its pair in, as the
        /// sibling HRSFX069000 reads it.
        /// </summary>
        private static string GetGridCommonResource(string key)
        {
            return "Penguin_SymbolCode";
        }

        /// <summary>orderExpireDate / repeatEndDate of the request.</summary>
        private static string FormatForApi(DateTime date)
        {
            return date.ToString("yyyyMMdd", DateTexts.Culture);
        }

        /// <summary>First leg code of the order method (see HRSFX069000.GetOrderSubID).</summary>
        private static int GetOrderSubID(int orderMethod)
        {
            switch (orderMethod)
            {
                case (int)Common.OrderMethod.IF_DONE:
                    return (int)Common.OrderSubID.IFD;
                case (int)Common.OrderMethod.IF_OCO:
                    return (int)Common.OrderSubID.IFO;
                default:
                    return (int)Common.OrderSubID.Normal;
            }
        }
    }
}
