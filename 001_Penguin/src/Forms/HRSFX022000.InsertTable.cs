/*
 * Turns each OrderSearch record into a pair of order-list rows, one in dtTemp and one in dtData.
 * For each record it fills a detached row with raw codes, numeric HDN_ values and texts built from
 * resource strings read through rm with _culInfo, then inserts both rows at index 0. Symbol texts
 * come from the CurencyPairs master list and must be in place before any price is formatted,
 * because the price formatting reads them back from the same row. Because every record is inserted
 * at the top, the last element of the array ends up first in both tables.
 */
#region Imports

using System;
using System.Data;

using Penguin.AppCode;
using static Penguin.AppCode.Common;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Data;
#endregion

using Penguin.AppCode.ViewModels.HRSFX022000;

namespace Penguin.Forms
{
    public partial class HRSFX022000 : MDIForm
    {
        /// <summary>
        /// 신규 Data를 Table에 Insert한다.
        /// </summary>
        private void InsertTable(OrderSearch[] lstInsert)
        {
            // Records are handled in array order; an empty array adds nothing, and a null array
            // throws on Length.
            for (int i = 0; i < lstInsert.Length; i++)
            {                
                // NewRow gives a row with dtTemp's schema and column defaults; it stays detached
                // until the InsertAt at the end, so a parse exception partway through leaves no
                // half-filled row in the table.
                DataRow tempRow = dtTemp.NewRow();//FTR020101
                // row1 receives its values by position from tempRow, so dtData's columns must
                // match dtTemp's in count and order.
                DataRow row1 = dtData.NewRow();//FTR020101

                //※ 반드시 전부 넣어줄 것
                //Col1. 
                tempRow[OrderList_DataGridView_Meta.ORDER_NO] =lstInsert[i].OrderId;

                //Col2. 원본 데이터 보관용 - 주문 상태
                if (!string.IsNullOrEmpty(lstInsert[i].OrderStatus))
                    tempRow[OrderList_DataGridView_Meta.HDN_ORDER_STS] = int.Parse(lstInsert[i].OrderStatus);
                else
                    tempRow[OrderList_DataGridView_Meta.HDN_ORDER_STS] = 0;

                //Col3. 주문상태
                //미체결-접수대기
                if (lstInsert[i].OrderStatus.Equals(ORDER_STATUS_1_VALUE))
                    tempRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString("String_ORDR_STTS_1", _culInfo);

                //미체결-접수완료
                else if (lstInsert[i].OrderStatus.Equals(ORDER_STATUS_2_VALUE))
                    tempRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString("String_ORDR_STTS_2", _culInfo);

                //미체결-정정대기
                else if (lstInsert[i].OrderStatus.Equals(ORDER_STATUS_3_VALUE))
                    tempRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString("String_ORDR_STTS_3", _culInfo);

                //미체결-취소대기
                else if (lstInsert[i].OrderStatus.Equals(ORDER_STATUS_4_VALUE))
                    tempRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString("String_ORDR_STTS_4", _culInfo);

                //미체결-부분체결
                else if (lstInsert[i].OrderStatus.Equals(ORDER_STATUS_5_VALUE))
                    tempRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString("String_ORDR_STTS_5", _culInfo);

                //미체결-접수에러
                else if (lstInsert[i].OrderStatus.Equals(ORDER_STATUS_6_VALUE))
                    tempRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString("String_ORDR_STTS_6", _culInfo);

                //미체결-무효
                else if (lstInsert[i].OrderStatus.Equals(ORDER_STATUS_7_VALUE))
                    tempRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString("String_ORDR_STTS_7", _culInfo);

                //미체결-이미 거래가 Open단계로 넘어감
                else if (lstInsert[i].OrderStatus.Equals(ORDER_STATUS_8_VALUE))
                    tempRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString("String_ORDR_STTS_8", _culInfo);

                //미체결-CLV변경
                else if (lstInsert[i].OrderStatus.Equals(ORDER_STATUS_9_VALUE))
                    tempRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString("String_ORDR_STTS_9", _culInfo);

                //취소 - 접수취소
                else if (lstInsert[i].OrderStatus.Equals(ORDER_STATUS_10_VALUE))
                    tempRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString("String_ORDER_STATUS_10", _culInfo);

                //취소 - 유저취소
                else if (lstInsert[i].OrderStatus.Equals(ORDER_STATUS_11_VALUE))
                    tempRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString("String_ORDER_STATUS_11", _culInfo);

                //취소 - 강제취소
                else if (lstInsert[i].OrderStatus.Equals(ORDER_STATUS_12_VALUE))
                    tempRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString("String_ORDER_STATUS_12", _culInfo);


                //체결
                else if (lstInsert[i].OrderStatus.Equals(ORDER_STATUS_13_VALUE))
                    tempRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString("String_ORDER_STATUS_13", _culInfo);

                //Col4.
                if (!string.IsNullOrEmpty(lstInsert[i].BuySellType))
                    tempRow[OrderList_DataGridView_Meta.SELLBUY_TYPE] = lstInsert[i].BuySellType;

                // BuySellType must be non-null here, since Equals is called on it even when the
                // guard above skipped the assignment; a value matching neither constant leaves
                // BUY_SELL_IMG at its default.
                if (lstInsert[i].BuySellType.Equals(SELLBUY_TYPE_1_VALUE))
                    tempRow[OrderList_DataGridView_Meta.BUY_SELL_IMG] = ColorSetting.getBuyImage();
                else if (lstInsert[i].BuySellType.Equals(SELLBUY_TYPE_2_VALUE))
                    tempRow[OrderList_DataGridView_Meta.BUY_SELL_IMG] = ColorSetting.getSellImage();

                //Col5. 통화코드
                if (!string.IsNullOrEmpty(lstInsert[i].SymbolCode))
                    tempRow[OrderList_DataGridView_Meta.TR_SYMBOL_CD] = lstInsert[i].SymbolCode;

                //Col6. 통화
                for (int ci = 0; ci < CurencyPairs.Instance().Master.Count; ci++)
                {
                    // The master list is scanned linearly with ordinal string equality; if no
                    // entry matches, TR_SYMBOL_TEXT and TR_SYMBOL_NM keep their column defaults.
                    if (lstInsert[i].SymbolCode == CurencyPairs.Instance().Master[ci].SymbolCode)
                    {
                        // This symbol text is read back from the row below as the formatting key
                        // for TriggerPrice, OrderPrice, AdjPrice and, when no activation symbol is
                        // given, ActivatePrice.
                        tempRow[OrderList_DataGridView_Meta.TR_SYMBOL_TEXT] = CurencyPairs.Instance().Master[ci].SymbolText;
                        // The master entry's MarketCondition.symbolSequence value is stored as the
                        // row's TR_SYMBOL_NM value.
                        tempRow[OrderList_DataGridView_Meta.TR_SYMBOL_NM] = CurencyPairs.Instance().Master[ci].MarketCondition.symbolSequence;//MARKETCONDITION_DATA에게서 인덱스폼 가져오기
                        // Only the first matching master entry is used; a later entry with the
                        // same code is ignored.
                        break;
                    }
                }

                //Col7. (활성화조건) 통화코드
                for (int ci = 0; ci < CurencyPairs.Instance().Master.Count; ci++)
                {
                    // A second, separate scan handles ActivateSymbolCode, so the activation symbol
                    // can differ from the order's own symbol.
                    if (lstInsert[i].ActivateSymbolCode == CurencyPairs.Instance().Master[ci].SymbolCode)
                    {
                        // ACTIVATE_TR_SYMBOL_TEXT is the formatting key for ActivatePrice when
                        // ActivateSymbolCode is non-empty.
                        tempRow[OrderList_DataGridView_Meta.ACTIVATE_TR_SYMBOL_TEXT] = CurencyPairs.Instance().Master[ci].SymbolText;
                        // The activation symbol's MarketCondition.symbolSequence value is stored
                        // as the row's ACTIVATE_TR_SYMBOL_NM value.
                        tempRow[OrderList_DataGridView_Meta.ACTIVATE_TR_SYMBOL_NM] = CurencyPairs.Instance().Master[ci].MarketCondition.symbolSequence;//MARKETCONDITION_DATA에게서 인덱스폼 가져오기
                        // Stops at the first match, the same as the scan for the order symbol.
                        break;
                    }
                }

                //Col7.
                if (!string.IsNullOrEmpty(lstInsert[i].OrderSubId))
                    tempRow[OrderList_DataGridView_Meta.ORDER_METHOD] = lstInsert[i].OrderSubId;

                //1,2인 경우 정상주문 판단(스탑,스탑리밋포함)
                if  (lstInsert[i].OrderSubId.Equals(ORDER_METHOD_1_VALUE))
                    tempRow[OrderList_DataGridView_Meta.ORDER_METHOD_TEXT] = rm.GetString("String_ORDER_METHOD_3", _culInfo);//정상 주문
                else if (lstInsert[i].OrderSubId.Equals(ORDER_METHOD_2_VALUE))
                    tempRow[OrderList_DataGridView_Meta.ORDER_METHOD_TEXT] = rm.GetString("String_ORDER_METHOD_3", _culInfo);//정상 주문
                else if (lstInsert[i].OrderSubId.Equals(ORDER_METHOD_3_VALUE))
                    tempRow[OrderList_DataGridView_Meta.ORDER_METHOD_TEXT] = rm.GetString("String_ORDER_METHOD_2", _culInfo);//자동 주문

                //ADD_NEXTRADE
                else if (lstInsert[i].OrderSubId.Equals(ORDER_METHOD_4_VALUE))
                    tempRow[OrderList_DataGridView_Meta.ORDER_METHOD_TEXT] = rm.GetString("String_ORDER_METHOD_4", _culInfo);//VPS 주문
                else if (lstInsert[i].OrderSubId.Equals(ORDER_METHOD_5_VALUE))
                    tempRow[OrderList_DataGridView_Meta.ORDER_METHOD_TEXT] = rm.GetString("String_ORDER_METHOD_5", _culInfo);//당찬거래 - UI에서 따로 선택 해야한다. 일시적으로 신규 - 발동 - 언더바인드.
                else if (lstInsert[i].OrderSubId.Equals(ORDER_METHOD_6_VALUE))
                    tempRow[OrderList_DataGridView_Meta.ORDER_METHOD_TEXT] = rm.GetString("String_ORDER_METHOD_6", _culInfo);//NDF 신규 - 발동 - 언더바인드.
                else if (lstInsert[i].OrderSubId.Equals(ORDER_METHOD_7_VALUE))
                    tempRow[OrderList_DataGridView_Meta.ORDER_METHOD_TEXT] = rm.GetString("String_ORDER_METHOD_7", _culInfo);//빠른체결
                else if (lstInsert[i].OrderSubId.Equals(ORDER_METHOD_8_VALUE))
                    tempRow[OrderList_DataGridView_Meta.ORDER_METHOD_TEXT] = rm.GetString("String_ORDER_METHOD_8", _culInfo);
                else if (lstInsert[i].OrderSubId.Equals(ORDER_METHOD_9_VALUE))
                    tempRow[OrderList_DataGridView_Meta.ORDER_METHOD_TEXT] = rm.GetString("String_ORDER_METHOD_9", _culInfo);

                else if (lstInsert[i].OrderSubId == ORDER_METHOD_10_VALUE)
                    tempRow[OrderList_DataGridView_Meta.ORDER_METHOD_TEXT] = rm.GetString("String_ORDER_METHOD_2", _culInfo);//자동 주문
                else if (lstInsert[i].OrderSubId == ORDER_METHOD_11_VALUE)
                    tempRow[OrderList_DataGridView_Meta.ORDER_METHOD_TEXT] = rm.GetString("String_ORDER_METHOD_2", _culInfo);//자동 주문

                //Col8.
                if (!string.IsNullOrEmpty(lstInsert[i].OrderDiv))
                    tempRow[OrderList_DataGridView_Meta.ORDER_TYPE] = lstInsert[i].OrderDiv;

                // OrderDiv must be non-null, because Equals is called on it directly; values
                // outside the four constants leave LIMIT_STOP_TEXT at its default.
                if (lstInsert[i].OrderDiv.Equals(ORDER_TYPE_1_VALUE))
                    tempRow[OrderList_DataGridView_Meta.LIMIT_STOP_TEXT] = rm.GetString("String_ORDER_STRING_4", _culInfo);//DIRECT
                else if (lstInsert[i].OrderDiv.Equals(ORDER_TYPE_2_VALUE))
                    tempRow[OrderList_DataGridView_Meta.LIMIT_STOP_TEXT] = rm.GetString("String_ORDER_STRING_3", _culInfo);//QUOTE
                else if (lstInsert[i].OrderDiv.Equals(ORDER_TYPE_3_VALUE))
                    tempRow[OrderList_DataGridView_Meta.LIMIT_STOP_TEXT] = rm.GetString("String_ORDER_STRING_1", _culInfo);//BID
                else if (lstInsert[i].OrderDiv.Equals(ORDER_TYPE_4_VALUE))
                    tempRow[OrderList_DataGridView_Meta.LIMIT_STOP_TEXT] = rm.GetString("String_ORDER_STRING_2", _culInfo);//ASK

                //Col9.                
                if (!string.IsNullOrEmpty(lstInsert[i].Straddle))
                    tempRow[OrderList_DataGridView_Meta.CROSS_ORDER] = lstInsert[i].Straddle;

                // Straddle must be non-null for the same reason; only the two CROSS_ORDER
                // constants produce a text.
                if (lstInsert[i].Straddle.Equals(CROSS_ORDER_1_VALUE))
                    tempRow[OrderList_DataGridView_Meta.CROSS_ORDER_TEXT] = rm.GetString("String_ORDER_STRING_5", _culInfo);
                else if (lstInsert[i].Straddle.Equals(CROSS_ORDER_2_VALUE))
                    tempRow[OrderList_DataGridView_Meta.CROSS_ORDER_TEXT] = rm.GetString("String_ORDER_STRING_6", _culInfo);

                //Col10.
                if (!string.IsNullOrEmpty(lstInsert[i].OrderExpireType))
                    tempRow[OrderList_DataGridView_Meta.EXPIRATION] = lstInsert[i].OrderExpireType;

                //Time 유효기간
                if (lstInsert[i].OrderType == EXECUTION_CONDITION_5_VALUE
                    || lstInsert[i].OrderType == EXECUTION_CONDITION_6_VALUE
                    || lstInsert[i].OrderType == EXECUTION_CONDITION_7_VALUE)
                {
                    // For execution conditions 5, 6 and 7 the expiry is shown as a date and time;
                    // if OrderExpireDate is null or empty, neither expiration column is written.
                    if (lstInsert[i].OrderExpireDate != null && lstInsert[i].OrderExpireDate != String.Empty)
                    {
                        //OrderExpireDate - Jul.28.2013
                        //OrderExpireTime - 00:56:55
                        string Param = lstInsert[i].OrderExpireDate + "|" + lstInsert[i].OrderExpireTime;
                        // Split('.') yields one more piece than the joined string has dots: four
                        // dots give 5 pieces and use DateTexts.Format, five dots give 6 pieces and
                        // use FormatDateTime. Any other count leaves EXPIRATION_INPUT at its
                        // default.
                        if (Param.Split('.').Length == 5)
                            tempRow[OrderList_DataGridView_Meta.EXPIRATION_INPUT] = DateTexts.Format(Param, 0, "yyyy/MM/dd HH:mm");
                        else if (Param.Split('.').Length == 6)
                            tempRow[OrderList_DataGridView_Meta.EXPIRATION_INPUT] = DateTexts.FormatDateTime(Param, "yyyy/MM/dd HH:mm:ss");

                        // In this branch EXPIRATION_TEXT is cleared, so only EXPIRATION_INPUT
                        // carries the expiry.
                        tempRow[OrderList_DataGridView_Meta.EXPIRATION_TEXT] = string.Empty;
                    }
                }

                else//Col11.
                {
                    // For all other execution conditions EXPIRATION_INPUT is always cleared, and
                    // the expiry type alone decides EXPIRATION_TEXT; a type matching none of the
                    // four constants leaves EXPIRATION_TEXT at its default.
                    tempRow[OrderList_DataGridView_Meta.EXPIRATION_INPUT] = string.Empty;

                    //유효기간 처리 (May.20.2013 14:37:49) 서버에서 받아온 OrderExpireDate
                    if (lstInsert[i].OrderExpireType == EXPIRATION_1_VALUE)
                        tempRow[OrderList_DataGridView_Meta.EXPIRATION_TEXT] = rm.GetString("String_EXPIRATION_1", _culInfo);
                    else if (lstInsert[i].OrderExpireType == EXPIRATION_2_VALUE)
                        tempRow[OrderList_DataGridView_Meta.EXPIRATION_TEXT] = rm.GetString("String_EXPIRATION_2", _culInfo);

                    else if (lstInsert[i].OrderExpireType == EXPIRATION_3_VALUE)
                    {
                        // The single & evaluates both comparisons, but neither dereferences
                        // OrderExpireDate, so a null date simply fails the test as it would with
                        // &&.
                        if (lstInsert[i].OrderExpireDate != null
                            & lstInsert[i].OrderExpireDate != String.Empty)
                        {
                            // Date and time are joined with '|' in the same form as the
                            // time-limited branch, this time for the text column.
                            string Param = lstInsert[i].OrderExpireDate + "|" + lstInsert[i].OrderExpireTime;

                            // Uses the same formatter arguments and minute-level pattern as the
                            // 5-piece case above, but writes to EXPIRATION_TEXT.
                            tempRow[OrderList_DataGridView_Meta.EXPIRATION_TEXT] = DateTexts.Format(Param, 0, "yyyy/MM/dd HH:mm");
                        }
                    }
                    else if (lstInsert[i].OrderExpireType == EXPIRATION_4_VALUE)
                    {
                        // For this type only the date is passed, with a different mode argument
                        // and a day-only pattern, so OrderExpireTime is not used.
                        if (lstInsert[i].OrderExpireDate != null & lstInsert[i].OrderExpireDate != String.Empty)
                            tempRow[OrderList_DataGridView_Meta.EXPIRATION_TEXT] = DateTexts.Format(lstInsert[i].OrderExpireDate, 2, "yyyy/MM/dd");
                    }
                }

                //Col12.
                if (!string.IsNullOrEmpty(lstInsert[i].OrderType))
                    tempRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION] = lstInsert[i].OrderType;

                // Order methods 2, 10 and 11 take precedence over OrderType and always get the _00
                // text. Resource keys do not follow the constant numbers (condition 3 uses _09,
                // condition 4 uses _03, condition 7 uses _08), so each pair must be kept as
                // written when editing.
                if (lstInsert[i].OrderSubId == ORDER_METHOD_2_VALUE
                    || lstInsert[i].OrderSubId == ORDER_METHOD_10_VALUE
                    || lstInsert[i].OrderSubId == ORDER_METHOD_11_VALUE)
                    tempRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString("String_EXECUTION_CONDITION_00", _culInfo);
                else if (lstInsert[i].OrderType == EXECUTION_CONDITION_1_VALUE)
                    tempRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString("String_EXECUTION_CONDITION_01", _culInfo);
                else if (lstInsert[i].OrderType == EXECUTION_CONDITION_2_VALUE)
                    tempRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString("String_EXECUTION_CONDITION_02", _culInfo);
                else if (lstInsert[i].OrderType == EXECUTION_CONDITION_3_VALUE)
                    tempRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString("String_EXECUTION_CONDITION_09", _culInfo);
                else if (lstInsert[i].OrderType == EXECUTION_CONDITION_4_VALUE)
                    tempRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString("String_EXECUTION_CONDITION_03", _culInfo);
                else if (lstInsert[i].OrderType == EXECUTION_CONDITION_5_VALUE)
                    tempRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString("String_EXECUTION_CONDITION_05", _culInfo);
                else if (lstInsert[i].OrderType == EXECUTION_CONDITION_6_VALUE)
                    tempRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString("String_EXECUTION_CONDITION_06", _culInfo);
                else if (lstInsert[i].OrderType == EXECUTION_CONDITION_7_VALUE)
                    tempRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString("String_EXECUTION_CONDITION_08", _culInfo);
                else if (lstInsert[i].OrderType == EXECUTION_CONDITION_8_VALUE)
                    tempRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString("String_ORDER_TYPE_02", _culInfo);
                else if (lstInsert[i].OrderType == EXECUTION_CONDITION_9_VALUE)
                    tempRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString("String_ORDER_TYPE_09", _culInfo);
                else if (lstInsert[i].OrderType == EXECUTION_CONDITION_10_VALUE)
                    tempRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString("String_ORDER_TYPE_10", _culInfo);
                else if (lstInsert[i].OrderType == EXECUTION_CONDITION_11_VALUE)
                    tempRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString("String_ORDER_TYPE_11", _culInfo);
                else if (lstInsert[i].OrderType == EXECUTION_CONDITION_12_VALUE)
                    tempRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString("String_ORDER_TYPE_12", _culInfo);
                else if (lstInsert[i].OrderType == EXECUTION_CONDITION_13_VALUE)
                    tempRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString("String_ORDER_TYPE_13", _culInfo);

                //Col13
                if (lstInsert[i].OrderType == EXECUTION_CONDITION_4_VALUE)
                {
                    // Execution condition 4 fills the price columns from TriggerPrice; every other
                    // condition uses OrderPrice.
                    if (lstInsert[i].TriggerPrice != null && lstInsert[i].TriggerPrice != String.Empty)
                    {
                        // The raw price is first shaped by FormatTextBySymbol using the symbol
                        // text set above, then passed to FormatPrice. If the symbol lookup found
                        // nothing, the key is the default value's ToString.
                        tempRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TRAIL_PRICE] = CommonUtility.FormatPrice(CommonUtility.FormatTextBySymbol(lstInsert[i].TriggerPrice, tempRow[OrderList_DataGridView_Meta.TR_SYMBOL_TEXT].ToString()));//FTR020601
                        // The numeric copy is parsed without removing commas, unlike AdjPrice
                        // below; text that float.Parse cannot read throws and stops the whole
                        // loop.
                        tempRow[OrderList_DataGridView_Meta.HDN_EXECUTION_CONDITION_TRAIL_PRICE] = float.Parse(lstInsert[i].TriggerPrice);//FTR020601
                    }
                    else
                    {
                        // An empty text rather than the default keeps the display cell blank and
                        // explicitly set.
                        tempRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TRAIL_PRICE] = string.Empty;
                        // Zero stands in for a missing price so the numeric column always has a
                        // value.
                        tempRow[OrderList_DataGridView_Meta.HDN_EXECUTION_CONDITION_TRAIL_PRICE] = 0f;
                    }
                }
                else
                {
                    // Every condition other than 4 takes its displayed price from OrderPrice.
                    if (lstInsert[i].OrderPrice != null && lstInsert[i].OrderPrice != String.Empty)
                    {
                        // Same two-step formatting as the trigger price, keyed by the order
                        // symbol's text.
                        tempRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TRAIL_PRICE] = CommonUtility.FormatPrice(CommonUtility.FormatTextBySymbol(lstInsert[i].OrderPrice, tempRow[OrderList_DataGridView_Meta.TR_SYMBOL_TEXT].ToString()));//FTR020601
                        // Parsed as given; a comma in OrderPrice is not stripped before
                        // float.Parse.
                        tempRow[OrderList_DataGridView_Meta.HDN_EXECUTION_CONDITION_TRAIL_PRICE] = float.Parse(lstInsert[i].OrderPrice);
                    }
                    else
                    {
                        // A missing order price shows as empty text.
                        tempRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TRAIL_PRICE] = string.Empty;
                        // The numeric column gets 0f when there is no order price.
                        tempRow[OrderList_DataGridView_Meta.HDN_EXECUTION_CONDITION_TRAIL_PRICE] = 0f;
                    }
                }

                //Col14. 주문에 대한 Slippage정보...정정에 대한 가격정보 여기
                if (lstInsert[i].AdjPrice != null && lstInsert[i].AdjPrice != String.Empty)
                {
                    // AdjPrice is formatted by the order symbol the same way as the other prices.
                    tempRow[OrderList_DataGridView_Meta.CLOSE_PRICE] = CommonUtility.FormatPrice(CommonUtility.FormatTextBySymbol(lstInsert[i].AdjPrice, tempRow[OrderList_DataGridView_Meta.TR_SYMBOL_TEXT].ToString()));//FTR020601
                    // Commas are removed before parsing, so "1,234.5" becomes 1234.5f.
                    tempRow[OrderList_DataGridView_Meta.HDN_CLOSE_PRICE] = float.Parse(lstInsert[i].AdjPrice.Replace(",", ""));//FTR020601
                }
                else
                {
                    // With no AdjPrice, the close price text is blank.
                    tempRow[OrderList_DataGridView_Meta.CLOSE_PRICE] = string.Empty;
                    // With no AdjPrice, the numeric close price is 0f.
                    tempRow[OrderList_DataGridView_Meta.HDN_CLOSE_PRICE] = 0f;
                }

                //Col15.
                if (lstInsert[i].OrderQty != null && lstInsert[i].OrderQty != String.Empty)
                {
                    // The display column keeps the quantity text exactly as received, commas
                    // included.
                    tempRow[OrderList_DataGridView_Meta.ORDER_QTY] = lstInsert[i].OrderQty;
                    // Only the numeric copy is cleaned: "1,000" becomes 1000. Text with a decimal
                    // point makes int.Parse throw.
                    tempRow[OrderList_DataGridView_Meta.HDN_ORDER_QTY] = int.Parse(lstInsert[i].OrderQty.Replace(",", ""));//FTR020601
                }
                else
                {
                    // A missing quantity leaves an empty display value.
                    tempRow[OrderList_DataGridView_Meta.ORDER_QTY] = string.Empty;
                    // A missing quantity stores 0 as the numeric value.
                    tempRow[OrderList_DataGridView_Meta.HDN_ORDER_QTY] = 0;
                }

                //Col16. OrderReceivedDate : String Past Time (Feb.20.2013 13:43:07.729548)
                if (lstInsert[i].OrderReceivedDate != null && lstInsert[i].OrderReceivedDate != String.Empty)
                {
                    // The received timestamp is reformatted to second precision, so any fractional
                    // seconds shown in the sample above do not appear in the column.
                    tempRow[OrderList_DataGridView_Meta.ORDER_RECIEVED_DATE] = DateTexts.FormatDateTime(lstInsert[i].OrderReceivedDate, "yyyy/MM/dd HH:mm:ss");
                }
                else
                    tempRow[OrderList_DataGridView_Meta.ORDER_RECIEVED_DATE] = string.Empty;

                //Col18. Slippage
                if (!string.IsNullOrEmpty(lstInsert[i].Slippage))
                {
                    // Slippage is cleaned of commas, parsed as a double, turned back into a string
                    // and then formatted: "1,000" becomes "1000", then 1000.0, then "1000", then
                    // FormatPrice.
                    tempRow[OrderList_DataGridView_Meta.SLIPPAGE_PIP] = CommonUtility.FormatPrice(double.Parse(lstInsert[i].Slippage.Replace(",", "")).ToString());
                    // The numeric copy uses int.Parse on the same cleaned text, so slippage must
                    // be whole-number text; "0.5" would pass the display line and then throw here.
                    tempRow[OrderList_DataGridView_Meta.HDN_SLIPPAGE_PIP] = int.Parse(lstInsert[i].Slippage.Replace(",", ""));
                }
                else
                {
                    // A missing slippage leaves the display column blank.
                    tempRow[OrderList_DataGridView_Meta.SLIPPAGE_PIP] = string.Empty;
                    // A missing slippage stores 0 as the numeric value.
                    tempRow[OrderList_DataGridView_Meta.HDN_SLIPPAGE_PIP] = 0;
                }

                // PositionId and the two flags below are copied without any null or empty check.
                tempRow[OrderList_DataGridView_Meta.POSITION_ID] = lstInsert[i].PositionId;
                // CORD_ID is OrderId and OrderSubId joined with no separator, for example "123"
                // and "2" give "1232".
                tempRow[OrderList_DataGridView_Meta.CORD_ID] = lstInsert[i].OrderId + lstInsert[i].OrderSubId;
                // CancelableFlag is copied unchanged into HDN_CANCELABLE.
                tempRow[OrderList_DataGridView_Meta.HDN_CANCELABLE] = lstInsert[i].CancelableFlag;//previously HidType ( Cancel Flag )
                // CorrectableFlag is copied unchanged into HDN_CORRECTABLE.
                tempRow[OrderList_DataGridView_Meta.HDN_CORRECTABLE] = lstInsert[i].CorrectableFlag;//Hid ( Correct Flag )                

                // Unlike most fields, an empty PipSpread writes nothing, so both spread columns
                // keep their column defaults.
                if (!string.IsNullOrEmpty(lstInsert[i].PipSpread))
                {
                    // FormatPrice receives the raw text here; no symbol-based shaping is applied
                    // to the spread.
                    tempRow[OrderList_DataGridView_Meta.SPREAD_PIP] = CommonUtility.FormatPrice(lstInsert[i].PipSpread);
                    // long.Parse gets the text without comma removal, so any separator in
                    // PipSpread throws.
                    tempRow[OrderList_DataGridView_Meta.HDN_PIP_SPREAD] = long.Parse(lstInsert[i].PipSpread);
                }

                //Col22
                if (!string.IsNullOrEmpty(lstInsert[i].CloseSeq))
                {
                    // CloseSeq is stored as an int count and is also passed as text to build the
                    // display column below.
                    tempRow[OrderList_DataGridView_Meta.HDN_IFDOCO_COUNT] = int.Parse(lstInsert[i].CloseSeq);
                    // GetSettlementOrderText builds the text from the CloseSeq string and the
                    // resource manager rm.
                    tempRow[OrderList_DataGridView_Meta.IFDOCO_INF] = CommonUtility.GetSettlementOrderText(lstInsert[i].CloseSeq, rm);
                }

                //Col23 - PL 정리 종류
                if (lstInsert[i].CloseOption.Equals(((int)CloseOptionType.NOTCLOSE).ToString()))
                    tempRow[OrderList_DataGridView_Meta.DELIVERY_AFTER_MARKET] = rm.GetString("String_PL_FLAG_1", _culInfo);

                //Col26. Activate price
                //GBP/USD   Sell 1.53142(y)
                if (!string.IsNullOrEmpty(lstInsert[i].ActivatePrice))
                {
                    // The activation price is shaped by the activation symbol's text when
                    // ActivateSymbolCode is given, and otherwise by the order symbol's text. Both
                    // texts must have been set by the two lookup loops above.
                    if (!string.IsNullOrEmpty(lstInsert[i].ActivateSymbolCode))
                        tempRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_PRICE] = CommonUtility.FormatPrice(CommonUtility.FormatTextBySymbol(lstInsert[i].ActivatePrice, tempRow[OrderList_DataGridView_Meta.ACTIVATE_TR_SYMBOL_TEXT].ToString()));
                    else
                        tempRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_PRICE] = CommonUtility.FormatPrice(CommonUtility.FormatTextBySymbol(lstInsert[i].ActivatePrice, tempRow[OrderList_DataGridView_Meta.TR_SYMBOL_TEXT].ToString()));
                    // Commas are stripped before parsing, as with AdjPrice.
                    tempRow[OrderList_DataGridView_Meta.HDN_EXECUTION_CONDITION_TARGET_PRICE] = float.Parse(lstInsert[i].ActivatePrice.Replace(",", ""));
                }
                else
                {
                    // With no activation price, the display column is blank.
                    tempRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_PRICE] = string.Empty;
                    // With no activation price, the numeric target price is 0.0f.
                    tempRow[OrderList_DataGridView_Meta.HDN_EXECUTION_CONDITION_TARGET_PRICE] = 0.0f;
                }

                //ActivateTargetRate:
                if (lstInsert[i].ActivateTargetRate == ((int)ActiveTargetRateType.BID).ToString())
                {
                    // ActivateTargetRate is compared with the integer value of the enum member
                    // written as text; a match stores the member name "BID" here.
                    tempRow[OrderList_DataGridView_Meta.HDN_EXECUTIONCONDITIONTARGETPRICE] = ActiveTargetRateType.BID.ToString();
                    // The same text is parsed back into the matching integer for the VALUE column.
                    tempRow[OrderList_DataGridView_Meta.HDN_EXECUTIONCONDITIONTARGETPRICE_VALUE] = int.Parse(lstInsert[i].ActivateTargetRate);
                }
                else if (lstInsert[i].ActivateTargetRate == ((int)ActiveTargetRateType.ASK).ToString())
                {
                    // Same pattern for ASK: the name "ASK" and its integer value are stored.
                    tempRow[OrderList_DataGridView_Meta.HDN_EXECUTIONCONDITIONTARGETPRICE] = ActiveTargetRateType.ASK.ToString();
                    // The ASK value is parsed from the same ActivateTargetRate text.
                    tempRow[OrderList_DataGridView_Meta.HDN_EXECUTIONCONDITIONTARGETPRICE_VALUE] = int.Parse(lstInsert[i].ActivateTargetRate);
                }
                else
                {
                    // Any other text, including null or empty, clears the name column.
                    tempRow[OrderList_DataGridView_Meta.HDN_EXECUTIONCONDITIONTARGETPRICE] = string.Empty;
                    // In this branch a float zero is written, while the other two branches write
                    // an int; the column's DataType decides how each is stored.
                    tempRow[OrderList_DataGridView_Meta.HDN_EXECUTIONCONDITIONTARGETPRICE_VALUE] = 0.0f;
                }

                //Col28. Active Time String
                //yyyy-MM-dd HH:mm:ss
                if (!string.IsNullOrEmpty(lstInsert[i].ActivateDateTime))
                {
                    // ActivateDateTime, in the dash-separated form noted above, is rewritten with
                    // slashes at second precision.
                    tempRow[OrderList_DataGridView_Meta.ENFORCE_CONDITION] = DateTexts.FormatDateTime(lstInsert[i].ActivateDateTime, "yyyy/MM/dd HH:mm:ss");
                }
                else
                    tempRow[OrderList_DataGridView_Meta.ENFORCE_CONDITION] = string.Empty;

                //Col29
                if (!string.IsNullOrEmpty(lstInsert[i].AcceptSpread))
                {
                    // Same clean, parse and format path as Slippage: commas removed, double round
                    // trip, then FormatPrice.
                    tempRow[OrderList_DataGridView_Meta.ACCEPTABLE_SPREAD_PIP] = CommonUtility.FormatPrice(double.Parse(lstInsert[i].AcceptSpread.Replace(",", "")).ToString());
                    // Likewise, AcceptSpread must be whole-number text for int.Parse to succeed.
                    tempRow[OrderList_DataGridView_Meta.HDN_ACCEPTABLE_SPREAD_PIP] = int.Parse(lstInsert[i].AcceptSpread.Replace(",", ""));
                }
                else
                {
                    // A missing acceptable spread leaves the display column blank.
                    tempRow[OrderList_DataGridView_Meta.ACCEPTABLE_SPREAD_PIP] = string.Empty;
                    // A missing acceptable spread stores 0 as the numeric value.
                    tempRow[OrderList_DataGridView_Meta.HDN_ACCEPTABLE_SPREAD_PIP] = 0;
                }

                //Col30
                //반복 여부
                if (lstInsert[i].RepeatInteval == "DAILY")
                {
                    // Only the exact, case-sensitive text "DAILY" counts; a null RepeatInteval
                    // compares false with == and takes the else branch.
                    tempRow[OrderList_DataGridView_Meta.REPEAT_CONDITION] = rm.GetString("String_REP_TYPE_1", _culInfo);

                    //활성화 해제 일시
                    tempRow[OrderList_DataGridView_Meta.HDN_REPEAT_CONDITION_DATE] = DateTexts.Format(lstInsert[i].RepeatEndDate, 2, "yyyy/MM/dd");
                }
                else//Empty
                {
                    // Every non-daily value, not just an empty one, clears both repeat columns.
                    tempRow[OrderList_DataGridView_Meta.REPEAT_CONDITION] = string.Empty;
                    // No repeat end date is kept when the order does not repeat daily.
                    tempRow[OrderList_DataGridView_Meta.HDN_REPEAT_CONDITION_DATE] = string.Empty;
                }
                // ItemArray copies every value of tempRow into row1 by position, so the two rows
                // hold the same values but stay separate objects in separate tables.
                row1.ItemArray = tempRow.ItemArray;//tempRow to row1

                // Inserting at index 0 puts the newest record at the top: input [A, B, C] leaves
                // dtData ordered C, B, A.
                dtData.Rows.InsertAt(row1, 0);//row1 to dtData
                // tempRow goes to the top of dtTemp in the same step, so a given index refers to
                // the same order in both tables.
                dtTemp.Rows.InsertAt(tempRow, 0);//tempRow to dtTemp
            }
        }
    }
}
