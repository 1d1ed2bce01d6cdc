/*
 * Fills Common's static lookup dictionaries, the date and time format strings and the sell/buy
 * texts from the OrderData resources in the given culture. Each dictionary maps a code, taken from
 * an enum or written as a literal, to the text shown for it. Calling LoadData again with another
 * culture replaces every entry.
 */
using Penguin.AppCode.Data;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Penguin.Controls.Components;

namespace Penguin.AppCode
{
    // Comon.cs => Common.LoadData.cs       : read from res file
    // Common.DataProcess.cs                : function processing, calculate data
    // Common.UI.cs                         : functions update UI
    public partial class Common
    {
        /// <summary>
        /// load the original value that is stored in the file(OrderData.vi.resx).
        /// </summary>
        public static void LoadData(System.Globalization.CultureInfo info)
        {
            // Each dictionary is cleared before it is filled because Dictionary.Add throws on a
            // key that is already present, so a second call would otherwise fail at its first key.
            ResourceManager rmOrder = new ResourceManager(typeof(Penguin.Languages.OrderData));
            dicExpiration.Clear();
            dicExpiration.Add((byte)Expiration.Day, rmOrder.GetString(Common.OrderDataText.Expiration_Day, info));
            dicExpiration.Add((byte)Expiration.GTC, rmOrder.GetString(Common.OrderDataText.Expiration_GTC, info));
            dicExpiration.Add((byte)Expiration.GTDD, rmOrder.GetString(Common.OrderDataText.Expiration_GTDD, info));
            dicExpiration.Add((byte)Expiration.GTD, rmOrder.GetString(Common.OrderDataText.Expiration_GTD, info));

            dicOrderType.Clear();
            dicOrderType.Add((byte)OrderType.Market, rmOrder.GetString(Common.OrderDataText.ExeCondition_Market, info));
            dicOrderType.Add((byte)OrderType.Limit, rmOrder.GetString(Common.OrderDataText.ExeCondition_Limit, info));
            dicOrderType.Add((byte)OrderType.Stop, rmOrder.GetString(Common.OrderDataText.ExeCondition_Stop, info));
            dicOrderType.Add((byte)OrderType.Trail, rmOrder.GetString(Common.OrderDataText.ExeCondition_Trail, info));
            // OrderType.Streamming is 9999, too large for byte, so this key is cast to int
            // instead.
            dicOrderType.Add((int)OrderType.Streamming, rmOrder.GetString(Common.OrderDataText.ExeCondition_Streamming, info));

            dicOrderType.Add((byte)OrderType.TimeSpecMakert, rmOrder.GetString(Common.OrderDataText.ExeCondition_TimeSpecMakert, info));
            dicOrderType.Add((byte)OrderType.TimeSpecLimit, rmOrder.GetString(Common.OrderDataText.ExeCondition_TimeSpecLimit, info));
            dicOrderType.Add((byte)OrderType.TimeSpecStopLoss, rmOrder.GetString(Common.OrderDataText.ExeCondition_TimeSpecStop, info));

            dicOrderType.Add((byte)OrderType.TriggerLimit, rmOrder.GetString(Common.OrderDataText.ExeCondition_TriggerLimit, info));
            dicOrderType.Add((byte)OrderType.TriggerStop, rmOrder.GetString(Common.OrderDataText.ExeCondition_TriggerStop, info));
            dicOrderType.Add((byte)OrderType.TriggerTrail, rmOrder.GetString(Common.OrderDataText.ExeCondition_TriggerTrail, info));
            // This resource key is written as a literal because OrderDataText has no constant for
            // it.
            dicOrderType.Add((byte)OrderType.BIDASKStoploss, rmOrder.GetString("ExeCondition_BIDASKStoploss", info));

            dicOrderMethod.Clear();
            dicOrderMethod.Add((byte)OrderMethod.Normal, rmOrder.GetString(Common.OrderDataText.OrderMethod_Normal, info));
            dicOrderMethod.Add((byte)OrderMethod.NormalSpecifiedTime, rmOrder.GetString(Common.OrderDataText.OrderMethod_NormalSpecifiedTime, info));
            dicOrderMethod.Add((byte)OrderMethod.OCO, rmOrder.GetString(Common.OrderDataText.OrderMethod_OCO, info));
            dicOrderMethod.Add((byte)OrderMethod.IF_DONE, rmOrder.GetString(Common.OrderDataText.OrderMethod_IFDONE, info));
            dicOrderMethod.Add((byte)OrderMethod.IF_OCO, rmOrder.GetString(Common.OrderDataText.OrderMethod_IFOCO, info));
            dicOrderMethod.Add((byte)OrderMethod.Streamming, rmOrder.GetString(Common.OrderDataText.OrderMethod_Streamming, info));

            dicSellBuy.Clear();
            //Sell
            dicSellBuy.Add(1, rmOrder.GetString(Common.OrderDataText.SellBuy_Sell, info));
            //Buy
            dicSellBuy.Add(2, rmOrder.GetString(Common.OrderDataText.SellBuy_Buy, info));

            SellTextValue = rmOrder.GetString(Common.OrderDataText.SellBuy_Buy, info);
            BuyTextValue = rmOrder.GetString(Common.OrderDataText.SellBuy_Sell, info);

            dicCrossOrder.Clear();
            dicCrossOrder.Add(1, rmOrder.GetString(Common.OrderDataText.CrossOrder_Yes, info));
            dicCrossOrder.Add(2, rmOrder.GetString(Common.OrderDataText.CrossOrder_No, info));

            dicRemainScreen.Clear();
            // Keys 0 and 1 here and in dicShowScreen are the No and Yes values of RemainScreen and
            // ShowScreen.
            dicRemainScreen.Add(0, rmOrder.GetString(Common.OrderDataText.RemainScreen_No, info));
            dicRemainScreen.Add(1, rmOrder.GetString(Common.OrderDataText.RemainScreen_Yes, info));

            dicShowScreen.Clear();
            dicShowScreen.Add(1, rmOrder.GetString(Common.OrderDataText.ShowScreen_Yes, info));
            dicShowScreen.Add(0, rmOrder.GetString(Common.OrderDataText.ShowScreen_No, info));

            dicRateDiffStandAmount.Clear();
            dicRateDiffStandAmount.Add((byte)RateDiffStandAmount.CurrentRate, rmOrder.GetString(Common.OrderDataText.RateDiffStandAmount_CurrentRate, info));
            dicRateDiffStandAmount.Add((byte)RateDiffStandAmount.ExecutionPrice, rmOrder.GetString(Common.OrderDataText.RateDiffStandAmount_ExecutionPrice, info));

            dicOnClickClose.Clear();
            dicOnClickClose.Add((byte)OnClickClose.Used, rmOrder.GetString(Common.OrderDataText.OnClickClose_Used, info));
            dicOnClickClose.Add((byte)OnClickClose.NotUsed, rmOrder.GetString(Common.OrderDataText.OnClickClose_NotUsed, info));


            // Both formats start as "" in Common and hold the culture's YYMMDD_Format and
            // HHMM_Format texts after this call.
            DATE_FORMAT = rmOrder.GetString(Common.OrderDataText.YYMMDD_Format, info);
            HOUR_MINUTE_FORMAT = rmOrder.GetString(Common.OrderDataText.HHMM_Format, info);

            dicAlertMethod.Clear();
            dicAlertMethod.Add((byte)AlertMethod.SoundAndMessage, rmOrder.GetString(Common.OrderDataText.AlertMethod_SoundAndMessage, info));
            dicAlertMethod.Add((byte)AlertMethod.SoundOnly, rmOrder.GetString(Common.OrderDataText.AlertMethod_SoundOnly, info));

            dicPositionLockStatus.Clear();

            // The lock-status, accept-spread and link-setting lists reuse the OnClickClose Used
            // and NotUsed texts.
            dicPositionLockStatus.Add((byte)PositionLockStatus.Lock, rmOrder.GetString(Common.OrderDataText.OnClickClose_Used, info));
            dicPositionLockStatus.Add((byte)PositionLockStatus.UnLock, rmOrder.GetString(Common.OrderDataText.OnClickClose_NotUsed, info));

            dicAcceptSpread.Clear();

            dicAcceptSpread.Add((byte)Common.AcceptSpread.Used, rmOrder.GetString(Common.OrderDataText.OnClickClose_Used, info));
            dicAcceptSpread.Add((byte)Common.AcceptSpread.NotUsed, rmOrder.GetString(Common.OrderDataText.OnClickClose_NotUsed, info));

            dicLinkSetting.Clear();
            dicLinkSetting.Add((byte)Common.LinkSettingType.NotUsed, rmOrder.GetString(Common.OrderDataText.OnClickClose_NotUsed, info));
            dicLinkSetting.Add((byte)Common.LinkSettingType.OnlyChart, rmOrder.GetString(Common.OrderDataText.LinkSetting_ChartOnly, info));
            dicLinkSetting.Add((byte)Common.LinkSettingType.ChartAndQuickOrder, rmOrder.GetString(Common.OrderDataText.LinkSetting_ChartAndQuickOrder, info));

            dicShowExpectedProfitLoss.Clear();
            // Keyed by SellBuyType: Buy (1) gets the Yes text and Sell (2) the No text.
            dicShowExpectedProfitLoss.Add((int)Common.SellBuyType.Buy, rmOrder.GetString(Common.OrderDataText.ShowScreen_Yes, info));
            dicShowExpectedProfitLoss.Add((int)Common.SellBuyType.Sell, rmOrder.GetString(Common.OrderDataText.ShowScreen_No, info));

        }
    }
}
