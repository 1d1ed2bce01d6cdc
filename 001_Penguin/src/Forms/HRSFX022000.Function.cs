/*
 * Turns the order search results in obj_RawOrderList.InitOrderSearchService.OrderSearchDtos into
 * rows of a grid DataTable, then supports that grid with a currency-pair index and column sorting.
 * CreateDataForGridView clears the table it is given and builds one row per result. Each row holds
 * raw codes, localized text, prices formatted for the row's symbol, dates and numeric hidden
 * copies, in OrderList_DataGridView_Meta columns, and symbol details are looked up in
 * CurencyPairs.Instance().Master. GetAllCurrencyPairs reads the rows of the dtData field to
 * collect each distinct symbol sequence with its symbol code. SortDatagrid applies the grid's
 * current SortOrderColumn to the DefaultView of the DataTable bound to gridviewCustom1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Penguin.AppCode;
using static Penguin.AppCode.Common;
using Penguin.AppCode.Consts;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.ViewModels.HRSFX022000;
using Penguin.Controls;

namespace Penguin.Forms
{
    public partial class HRSFX022000 : MDIForm
    {
        #region Page Data
        /// <summary>
        ///  CreateDataForGrid:Generate data to display in Grid
        /// </summary>
        private void CreateDataForGridView(DataTable dt)
        {
            // If the search service has no result list, the method returns without touching dt, so
            // rows from an earlier call stay in the table. Otherwise each result becomes one new
            // row, in the list's order.
            if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos != null)
            {
                if (dt != null)
                {
                    // Clearing first makes each call a full rebuild: two calls with the same
                    // results give one set of rows, not a doubled set.
                    dt.Clear();
                }
                // Each pass reads one DTO by index i and fills columns in a fixed order. Later
                // steps read TR_SYMBOL_TEXT and ACTIVATE_TR_SYMBOL_TEXT back out of newRow, so the
                // two symbol lookups must stay ahead of every price-formatting step.
                for (int i = 0; i < this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos.Count; i++)
                {
                    // NewRow gives a row with the table's schema that is not yet part of dt.
                    // Columns this pass never assigns keep their column default when the row is
                    // added at the end.
                    DataRow newRow = dt.NewRow();

                    //注文NO
                    newRow[OrderList_DataGridView_Meta.ORDER_NO] = this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderId;

                    //注文Sts-hdn
                    if (!string.IsNullOrEmpty(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderStatus))
                    {
                        // The status code is stored as an int so the hidden column holds a number;
                        // a non-numeric status makes int.Parse throw a FormatException, which ends
                        // the whole rebuild.
                        newRow[OrderList_DataGridView_Meta.HDN_ORDER_STS] = int.Parse(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderStatus);
                    }
                    else
                    {
                        // A null or empty status is recorded as 0 in the hidden column.
                        newRow[OrderList_DataGridView_Meta.HDN_ORDER_STS] = 0;
                    }

                    //注文Sts
                    if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderStatus.Equals(ValueConst.ORDER_STATUS_1_VALUE))
                    {
                        // Status codes map to text from rm.GetString with _culInfo. A code that
                        // matches none of the listed values leaves ORDER_STS without a value.
                        newRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_1, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderStatus.Equals(ValueConst.ORDER_STATUS_1_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_1, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderStatus.Equals(ValueConst.ORDER_STATUS_2_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_2, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderStatus.Equals(ValueConst.ORDER_STATUS_3_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_3, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderStatus.Equals(ValueConst.ORDER_STATUS_4_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_4, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderStatus.Equals(ValueConst.ORDER_STATUS_5_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_5, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderStatus.Equals(ValueConst.ORDER_STATUS_6_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_6, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderStatus.Equals(ValueConst.ORDER_STATUS_7_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_7, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderStatus.Equals(ValueConst.ORDER_STATUS_8_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_8, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderStatus.Equals(ValueConst.ORDER_STATUS_9_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_9, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderStatus.Equals(ValueConst.ORDER_STATUS_10_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_10, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderStatus.Equals(ValueConst.ORDER_STATUS_11_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_11, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderStatus.Equals(ValueConst.ORDER_STATUS_12_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_12, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderStatus.Equals(ValueConst.ORDER_STATUS_13_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_STS] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_13, _culInfo);
                    }

                    //売買
                    if (!string.IsNullOrEmpty(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].BuySellType))
                    {
                        // The raw buy/sell code is copied only when it is present; the image below
                        // is picked by comparing the same code with SELLBUY_TYPE_1_VALUE and
                        // SELLBUY_TYPE_2_VALUE.
                        newRow[OrderList_DataGridView_Meta.SELLBUY_TYPE] = this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].BuySellType;
                    }

                    //売買画像
                    if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].BuySellType.Equals(ValueConst.SELLBUY_TYPE_1_VALUE))
                    {
                        // Both images come from ColorSetting. A code that is neither value leaves
                        // BUY_SELL_IMG without a value.
                        newRow[OrderList_DataGridView_Meta.BUY_SELL_IMG] = ColorSetting.getBuyImage();
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].BuySellType.Equals(ValueConst.SELLBUY_TYPE_2_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.BUY_SELL_IMG] = ColorSetting.getSellImage();
                    }

                    //通貨ペア
                    if (!string.IsNullOrEmpty(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].SymbolCode))
                    {
                        // The code column is written only when present, but the master scan below
                        // runs either way.
                        newRow[OrderList_DataGridView_Meta.TR_SYMBOL_CD] = this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].SymbolCode;
                    }

                    //通貨ペア
                    for (int j = 0; j < CurencyPairs.Instance().Master.Count; j++)
                    {
                        // This is a linear scan of the shared currency master, and the first entry
                        // whose SymbolCode matches fills both columns. With no match both stay
                        // empty, and the later ToString of TR_SYMBOL_TEXT then yields an empty
                        // string, because DBNull converts to "".
                        if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].SymbolCode == CurencyPairs.Instance().Master[j].SymbolCode)
                        {
                            newRow[OrderList_DataGridView_Meta.TR_SYMBOL_TEXT] = CurencyPairs.Instance().Master[j].SymbolText;
                            // TR_SYMBOL_NM takes MarketCondition.symbolSequence.
                            // GetAllCurrencyPairs later uses this column as its key for grouping
                            // rows.
                            newRow[OrderList_DataGridView_Meta.TR_SYMBOL_NM] = CurencyPairs.Instance().Master[j].MarketCondition.symbolSequence;
                            // The break stops at the first match, so duplicate codes in the master
                            // resolve to the earliest entry.
                            break;
                        }
                    }

                    //Active通貨ペアCode
                    for (int j = 0; j < CurencyPairs.Instance().Master.Count; j++)
                    {
                        // This is the same scan for the activation symbol; its text decides how
                        // ActivatePrice is formatted further down.
                        if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].ActivateSymbolCode == CurencyPairs.Instance().Master[j].SymbolCode)
                        {
                            // These columns are filled only when ActivateSymbolCode matches a
                            // master entry; otherwise they keep their default.
                            newRow[OrderList_DataGridView_Meta.ACTIVATE_TR_SYMBOL_TEXT] = CurencyPairs.Instance().Master[j].SymbolText;
                            newRow[OrderList_DataGridView_Meta.ACTIVATE_TR_SYMBOL_NM] = CurencyPairs.Instance().Master[j].MarketCondition.symbolSequence;
                            break;
                        }
                    }

                    //注文ID
                    if (!string.IsNullOrEmpty(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderSubId))
                    {
                        // ORDER_METHOD holds the raw OrderSubId, which also forms the second half
                        // of CORD_ID further down.
                        newRow[OrderList_DataGridView_Meta.ORDER_METHOD] = this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderSubId;
                    }

                    //注文ID
                    if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderSubId.Equals(ValueConst.ORDER_METHOD_1_VALUE))
                    {
                        // OrderSubId values map to method text. Values 10 and 11 reuse the
                        // STR_ORDER_METHOD_3 text, and an unlisted value leaves ORDER_METHOD_TEXT
                        // without a value.
                        newRow[OrderList_DataGridView_Meta.ORDER_METHOD_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_METHOD_1, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderSubId.Equals(ValueConst.ORDER_METHOD_2_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_METHOD_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_METHOD_1, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderSubId.Equals(ValueConst.ORDER_METHOD_3_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_METHOD_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_METHOD_3, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderSubId.Equals(ValueConst.ORDER_METHOD_4_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_METHOD_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_METHOD_4, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderSubId.Equals(ValueConst.ORDER_METHOD_5_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_METHOD_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_METHOD_5, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderSubId.Equals(ValueConst.ORDER_METHOD_6_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_METHOD_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_METHOD_6, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderSubId.Equals(ValueConst.ORDER_METHOD_7_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_METHOD_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_METHOD_7, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderSubId.Equals(ValueConst.ORDER_METHOD_8_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_METHOD_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_METHOD_8, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderSubId.Equals(ValueConst.ORDER_METHOD_9_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_METHOD_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_METHOD_9, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderSubId == ValueConst.ORDER_METHOD_10_VALUE)
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_METHOD_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_METHOD_3, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderSubId == ValueConst.ORDER_METHOD_11_VALUE)
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_METHOD_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_METHOD_3, _culInfo);
                    }

                    //注文種別
                    if (!string.IsNullOrEmpty(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderDiv))
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_TYPE] = this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderDiv;
                    }

                    //注文種別
                    if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderDiv.Equals(ValueConst.ORDER_TYPE_1_VALUE))
                    {
                        // OrderDiv values 1 to 4 pick the limit/stop text; any other value leaves
                        // LIMIT_STOP_TEXT without a value.
                        newRow[OrderList_DataGridView_Meta.LIMIT_STOP_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_TYPE_1, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderDiv.Equals(ValueConst.ORDER_TYPE_2_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.LIMIT_STOP_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_TYPE_2, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderDiv.Equals(ValueConst.ORDER_TYPE_3_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.LIMIT_STOP_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_TYPE_3, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderDiv.Equals(ValueConst.ORDER_TYPE_4_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.LIMIT_STOP_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_TYPE_4, _culInfo);
                    }

                    //Cross/Straddle
                    if (!string.IsNullOrEmpty(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].Straddle))
                    {
                        // The raw Straddle code is kept, and the comparison below turns value 1 or
                        // 2 into STR_ORDER_DIV_1 or STR_ORDER_DIV_2 text.
                        newRow[OrderList_DataGridView_Meta.CROSS_ORDER] = this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].Straddle;
                    }

                    //Cross/Straddle
                    if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].Straddle.Equals(ValueConst.CROSS_ORDER_1_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.CROSS_ORDER_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_DIV_1, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].Straddle.Equals(ValueConst.CROSS_ORDER_2_VALUE))
                    {
                        newRow[OrderList_DataGridView_Meta.CROSS_ORDER_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_DIV_2, _culInfo);
                    }

                    //有効期限区分
                    if (!string.IsNullOrEmpty(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderExpireType))
                    {
                        // EXPIRATION keeps the raw expire-type code even when the visible expiry
                        // below is built from the date instead.
                        newRow[OrderList_DataGridView_Meta.EXPIRATION] = this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderExpireType;
                    }

                    //有効期限
                    if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderType == ValueConst.EXECUTION_CONDITION_5_VALUE ||
                        this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderType == ValueConst.EXECUTION_CONDITION_6_VALUE ||
                        this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderType == ValueConst.EXECUTION_CONDITION_7_VALUE)
                    {
                        // For execution conditions 5, 6 and 7, the expiry is shown in the
                        // input-style date-time column and the text column is blanked. With an
                        // empty OrderExpireDate, neither expiry column is written.
                        if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderExpireDate != null
                            && this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderExpireDate != string.Empty)
                        {
                            // Date and time are joined with a dot so that the piece count picks
                            // the format. For example, a date with three dot-separated parts plus
                            // an HH.mm time splits into 5 pieces and is shown to the minute, while
                            // an HH.mm.ss time gives 6 pieces and is shown to the second.
                            string strExpDate = this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderExpireDate + '.' + this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderExpireTime;
                            if (strExpDate.Split('.').Length == 5)
                            {
                                newRow[OrderList_DataGridView_Meta.EXPIRATION_INPUT] = DateTexts.Format(strExpDate, 0, "yyyy/MM/dd HH:mm");
                            }
                            else if (strExpDate.Split('.').Length == 6)
                            {
                                // The six-piece form goes through FormatDateTime, which keeps the
                                // seconds.
                                newRow[OrderList_DataGridView_Meta.EXPIRATION_INPUT] = DateTexts.FormatDateTime(strExpDate, "yyyy/MM/dd HH:mm:ss");
                            }
                            // This runs after either branch, and also when the piece count is
                            // neither 5 nor 6. In that last case EXPIRATION_INPUT stays unset
                            // while the text is still blanked.
                            newRow[OrderList_DataGridView_Meta.EXPIRATION_TEXT] = string.Empty;
                        }
                    }
                    else
                    {
                        // Outside conditions 5 to 7, the input column is blanked and only
                        // EXPIRATION_TEXT is filled, chosen by OrderExpireType.
                        newRow[OrderList_DataGridView_Meta.EXPIRATION_INPUT] = string.Empty;
                        //家根0を以下に条件で画面に表示を制御

                        //その日限り
                        if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderExpireType == ValueConst.EXPIRATION_1_VALUE)
                        {
                            // Expire types 1 and 2 show fixed localized text and ignore the date
                            // fields.
                            newRow[OrderList_DataGridView_Meta.EXPIRATION_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_EXPIRATION_TIME_1, _culInfo);
                        }
                        //当月限り
                        else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderExpireType == ValueConst.EXPIRATION_2_VALUE)
                        {
                            newRow[OrderList_DataGridView_Meta.EXPIRATION_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_EXPIRATION_TIME_2, _culInfo);
                        }
                        //指定（期間指定）
                        else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderExpireType == ValueConst.EXPIRATION_3_VALUE)
                        {
                            if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderExpireDate != null
                                & this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderExpireDate != string.Empty)
                            {
                                string strTime = this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderExpireDate + '.' + this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderExpireTime;
                                // strTime uses the same date-dot-time join as above, but there is
                                // no piece-count check here: it always goes through
                                // DateTexts.Format to the minute.
                                newRow[OrderList_DataGridView_Meta.EXPIRATION_TEXT] = DateTexts.Format(strTime, 0, "yyyy/MM/dd HH:mm");
                            }
                        }
                        //無期限
                        else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderExpireType == ValueConst.EXPIRATION_4_VALUE)
                        {
                            if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderExpireDate != null
                                & this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderExpireDate != string.Empty)
                            {
                                // The type compared with EXPIRATION_4_VALUE shows a date only,
                                // using DateTexts.Format with 2 as its second argument and a
                                // yyyy/MM/dd pattern. An empty date leaves the text unset.
                                newRow[OrderList_DataGridView_Meta.EXPIRATION_TEXT] = DateTexts.Format(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderExpireDate, 2, "yyyy/MM/dd");
                            }
                        }
                    }

                    //執行条件区分
                    if (!string.IsNullOrEmpty(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderType))
                    {
                        // The raw OrderType is kept even when the text below is chosen by
                        // OrderSubId instead.
                        newRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION] = this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderType;
                    }

                    //執行条件区分
                    if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderSubId == ValueConst.ORDER_METHOD_2_VALUE ||
                        this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderSubId == ValueConst.ORDER_METHOD_10_VALUE ||
                        this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderSubId == ValueConst.ORDER_METHOD_11_VALUE)
                    {
                        // OrderSubId 2, 10 or 11 takes precedence over OrderType and gives
                        // STR_PRICE_1 text whatever the execution condition is.
                        newRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_1, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderType == ValueConst.EXECUTION_CONDITION_1_VALUE)
                    {
                        // Otherwise execution condition n maps to STR_PRICE_(n+1); for example,
                        // EXECUTION_CONDITION_3_VALUE gives STR_PRICE_4. An unlisted OrderType
                        // leaves the text without a value.
                        newRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_2, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderType == ValueConst.EXECUTION_CONDITION_2_VALUE)
                    {
                        newRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_3, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderType == ValueConst.EXECUTION_CONDITION_3_VALUE)
                    {
                        newRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_4, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderType == ValueConst.EXECUTION_CONDITION_4_VALUE)
                    {
                        newRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_5, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderType == ValueConst.EXECUTION_CONDITION_5_VALUE)
                    {
                        newRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_6, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderType == ValueConst.EXECUTION_CONDITION_6_VALUE)
                    {
                        newRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_7, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderType == ValueConst.EXECUTION_CONDITION_7_VALUE)
                    {
                        newRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_8, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderType == ValueConst.EXECUTION_CONDITION_8_VALUE)
                    {
                        newRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_9, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderType == ValueConst.EXECUTION_CONDITION_9_VALUE)
                    {
                        newRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_10, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderType == ValueConst.EXECUTION_CONDITION_10_VALUE)
                    {
                        newRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_11, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderType == ValueConst.EXECUTION_CONDITION_11_VALUE)
                    {
                        newRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_12, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderType == ValueConst.EXECUTION_CONDITION_12_VALUE)
                    {
                        newRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_13, _culInfo);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderType == ValueConst.EXECUTION_CONDITION_13_VALUE)
                    {
                        newRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TEXT] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_14, _culInfo);
                    }

                    //執行条件(ﾄﾚｰﾙ)幅価格
                    if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderType == ValueConst.EXECUTION_CONDITION_4_VALUE)
                    {
                        // For execution condition 4 only, the presence check looks at
                        // TriggerPrice; every other condition checks OrderPrice itself.
                        if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].TriggerPrice != null
                             && this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].TriggerPrice != string.Empty)
                        {
                            // The display value is OrderPrice, passed through FormatTextBySymbol
                            // with this row's TR_SYMBOL_TEXT and then through FormatPrice. An
                            // unmatched symbol passes an empty string as the symbol text.
                            newRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TRAIL_PRICE] = CommonUtility.FormatPrice(CommonUtility.FormatTextBySymbol(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderPrice, newRow[OrderList_DataGridView_Meta.TR_SYMBOL_TEXT].ToString()));
                            // The hidden float copy is parsed from the raw OrderPrice text;
                            // float.Parse throws on text it cannot read, which ends the rebuild.
                            newRow[OrderList_DataGridView_Meta.HDN_EXECUTION_CONDITION_TRAIL_PRICE] = float.Parse(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderPrice);
                        }
                        else
                        {
                            // With no price, the display is empty and the hidden value is 0f, so
                            // the hidden column always holds a number when this branch runs.
                            newRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TRAIL_PRICE] = string.Empty;
                            newRow[OrderList_DataGridView_Meta.HDN_EXECUTION_CONDITION_TRAIL_PRICE] = 0f;
                        }
                    }
                    else
                    {
                        if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderPrice != null
                            && this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderPrice != string.Empty)
                        {
                            // For all other conditions, both the check and the value come from
                            // OrderPrice, writing the same pair of columns as condition 4.
                            newRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TRAIL_PRICE] = CommonUtility.FormatPrice(CommonUtility.FormatTextBySymbol(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderPrice, newRow[OrderList_DataGridView_Meta.TR_SYMBOL_TEXT].ToString()));
                            newRow[OrderList_DataGridView_Meta.HDN_EXECUTION_CONDITION_TRAIL_PRICE] = float.Parse(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderPrice);
                        }
                        else
                        {
                            newRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_TRAIL_PRICE] = string.Empty;
                            newRow[OrderList_DataGridView_Meta.HDN_EXECUTION_CONDITION_TRAIL_PRICE] = 0f;
                        }
                    }

                    //決済価格
                    if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].AdjPrice != null
                        && this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].AdjPrice != string.Empty)
                    {
                        // The close price is formatted for the row's symbol. Its hidden copy
                        // removes StringConst.COMMA before float.Parse, so grouped text parses as
                        // one number.
                        newRow[OrderList_DataGridView_Meta.CLOSE_PRICE] = CommonUtility.FormatPrice(CommonUtility.FormatTextBySymbol(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].AdjPrice, newRow[OrderList_DataGridView_Meta.TR_SYMBOL_TEXT].ToString()));
                        newRow[OrderList_DataGridView_Meta.HDN_CLOSE_PRICE] = float.Parse(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].AdjPrice.Replace(StringConst.COMMA, ""));
                    }
                    else
                    {
                        // A missing close price gives empty text and 0f, which keeps the hidden
                        // column numeric.
                        newRow[OrderList_DataGridView_Meta.CLOSE_PRICE] = string.Empty;
                        newRow[OrderList_DataGridView_Meta.HDN_CLOSE_PRICE] = 0f;
                    }

                    //発注数量
                    if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderQty != null
                        && this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderQty != string.Empty)
                    {
                        // The quantity text is shown as received. The hidden int removes
                        // StringConst.COMMA first; for example, 10,000 becomes 10000 when that
                        // constant is the comma character.
                        newRow[OrderList_DataGridView_Meta.ORDER_QTY] = this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderQty;
                        newRow[OrderList_DataGridView_Meta.HDN_ORDER_QTY] = int.Parse(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderQty.Replace(StringConst.COMMA, ""));
                    }
                    else
                    {
                        // A missing quantity is shown as empty with a hidden 0.
                        newRow[OrderList_DataGridView_Meta.ORDER_QTY] = string.Empty;
                        newRow[OrderList_DataGridView_Meta.HDN_ORDER_QTY] = 0;
                    }

                    //受注日時
                    if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderReceivedDate != null
                        && this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderReceivedDate != string.Empty)
                    {
                        string[] splitRecDate = this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderReceivedDate.Split('.');
                        // The received date-time is reformatted to the second by
                        // DateTexts.FormatDateTime from the full original string.
                        newRow[OrderList_DataGridView_Meta.ORDER_RECIEVED_DATE] = DateTexts.FormatDateTime(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderReceivedDate, "yyyy/MM/dd HH:mm:ss");
                    }
                    else
                    {
                        newRow[OrderList_DataGridView_Meta.ORDER_RECIEVED_DATE] = string.Empty;
                    }

                    //Slipｐａｇｅ
                    if (!string.IsNullOrEmpty(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].Slippage))
                    {
                        // The display text goes through Double.Parse and back to text before
                        // FormatPrice, which normalises forms such as 05 to 5. The hidden column
                        // uses int.Parse, which rejects any decimal point in the slippage text.
                        newRow[OrderList_DataGridView_Meta.SLIPPAGE_PIP] = CommonUtility.FormatPrice(Double.Parse(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].Slippage.Replace(StringConst.COMMA, "")).ToString());
                        newRow[OrderList_DataGridView_Meta.HDN_SLIPPAGE_PIP] = int.Parse(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].Slippage.Replace(StringConst.COMMA, ""));
                    }
                    else
                    {
                        // Empty slippage gives empty text and a hidden 0.
                        newRow[OrderList_DataGridView_Meta.SLIPPAGE_PIP] = string.Empty;
                        newRow[OrderList_DataGridView_Meta.HDN_SLIPPAGE_PIP] = 0;
                    }

                    //PositionId
                    newRow[OrderList_DataGridView_Meta.POSITION_ID] = this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].PositionId;
                    // CORD_ID is plain string concatenation, so OrderId 123 with OrderSubId 4
                    // gives 1234 and cannot be split back without knowing the length of one part.
                    newRow[OrderList_DataGridView_Meta.CORD_ID] = this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderId + this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].OrderSubId;

                    //取消できるか
                    newRow[OrderList_DataGridView_Meta.HDN_CANCELABLE] = this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].CancelableFlag;

                    //変更できるか
                    newRow[OrderList_DataGridView_Meta.HDN_CORRECTABLE] = this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].CorrectableFlag;

                    //Spread
                    if (!string.IsNullOrEmpty(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].PipSpread))
                    {
                        // PipSpread is formatted as given for display and parsed as a long for the
                        // hidden column. An empty PipSpread leaves both columns unset instead of
                        // writing 0.
                        newRow[OrderList_DataGridView_Meta.SPREAD_PIP] = CommonUtility.FormatPrice(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].PipSpread);
                        newRow[OrderList_DataGridView_Meta.HDN_PIP_SPREAD] = long.Parse(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].PipSpread);
                    }

                    //IFDOCO情報
                    if (!string.IsNullOrEmpty(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].CloseSeq))
                    {
                        // CloseSeq feeds both the hidden int count and the settlement text built
                        // by CommonUtility.GetSettlementOrderText, which also receives rm. An
                        // empty CloseSeq leaves both unset.
                        newRow[OrderList_DataGridView_Meta.HDN_IFDOCO_COUNT] = int.Parse(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].CloseSeq);
                        newRow[OrderList_DataGridView_Meta.IFDOCO_INF] = CommonUtility.GetSettlementOrderText(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].CloseSeq, rm);
                    }

                    //いちにち指値
                    if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].CloseOption.Equals(2.ToString()))
                    {
                        // Only a CloseOption of "2" writes the DELIVERY_AFTER_MARKET text; other
                        // values leave that column unset.
                        newRow[OrderList_DataGridView_Meta.DELIVERY_AFTER_MARKET] = rm.GetString(CommonMultiLanguageConst.STR_ONE_DAY_1, _culInfo);
                    }

                    //Active条件価格
                    if (!string.IsNullOrEmpty(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].ActivatePrice))
                    {
                        ///ACTIVE用コード優先
                        if (!string.IsNullOrEmpty(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].ActivateSymbolCode))
                        {
                            // When the order carries its own activation symbol, that symbol's text
                            // decides the price format; otherwise the order's main symbol text is
                            // used.
                            newRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_PRICE] = CommonUtility.FormatPrice(CommonUtility.FormatTextBySymbol(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].ActivatePrice, newRow[OrderList_DataGridView_Meta.ACTIVATE_TR_SYMBOL_TEXT].ToString()));
                        }
                        else
                        {
                            newRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_PRICE] = CommonUtility.FormatPrice(CommonUtility.FormatTextBySymbol(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].ActivatePrice, newRow[OrderList_DataGridView_Meta.TR_SYMBOL_TEXT].ToString()));
                        }
                        // The hidden target price parses the raw ActivatePrice with
                        // StringConst.COMMA removed, whichever symbol formatted the display.
                        newRow[OrderList_DataGridView_Meta.HDN_EXECUTION_CONDITION_TARGET_PRICE] = float.Parse(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].ActivatePrice.Replace(StringConst.COMMA, ""));
                    }
                    else
                    {
                        // With no activation price, the display is empty and the hidden value is
                        // 0f.
                        newRow[OrderList_DataGridView_Meta.EXECUTION_CONDITION_PRICE] = string.Empty;
                        newRow[OrderList_DataGridView_Meta.HDN_EXECUTION_CONDITION_TARGET_PRICE] = 0f;
                    }


                    //Active執行条件対象価格
                    if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].ActivateTargetRate == 1.ToString())
                    {
                        // ActivateTargetRate "1" is stored as BID and "2" as ASK, and the same
                        // number is kept as an int beside the name.
                        newRow[OrderList_DataGridView_Meta.HDN_EXECUTIONCONDITIONTARGETPRICE] = ActiveTargetRateType.BID.ToString();
                        newRow[OrderList_DataGridView_Meta.HDN_EXECUTIONCONDITIONTARGETPRICE_VALUE] = int.Parse(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].ActivateTargetRate);
                    }
                    else if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].ActivateTargetRate == 2.ToString())
                    {
                        newRow[OrderList_DataGridView_Meta.HDN_EXECUTIONCONDITIONTARGETPRICE] = ActiveTargetRateType.ASK.ToString();
                        newRow[OrderList_DataGridView_Meta.HDN_EXECUTIONCONDITIONTARGETPRICE_VALUE] = int.Parse(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].ActivateTargetRate);
                    }
                    else
                    {
                        // Any other value, including null or empty, gives an empty name and 0.
                        newRow[OrderList_DataGridView_Meta.HDN_EXECUTIONCONDITIONTARGETPRICE] = string.Empty;
                        newRow[OrderList_DataGridView_Meta.HDN_EXECUTIONCONDITIONTARGETPRICE_VALUE] = 0;
                    }

                    //　Active執行条件成立日時
                    if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].ActivateDateTime != null
                        && this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].ActivateDateTime != string.Empty)
                    {
                        System.String[] activateDateTimes = this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].ActivateDateTime.Split('.');
                        try
                        {
                            // Any exception from formatting is caught and ignored.
                            // ENFORCE_CONDITION is then left without a value for this row, and the
                            // loop goes on.
                            newRow[OrderList_DataGridView_Meta.ENFORCE_CONDITION] = DateTexts.FormatDateTime(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].ActivateDateTime, "yyyy/MM/dd HH:mm:ss");
                        }
                        catch { }
                    }
                    else
                    {
                        newRow[OrderList_DataGridView_Meta.ENFORCE_CONDITION] = string.Empty;
                    }

                    //　許容値幅
                    if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].AcceptSpread != null
                        && this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].AcceptSpread != string.Empty)
                    {
                        // The acceptable spread follows the slippage rules: a Double round trip
                        // for the display text, and int.Parse on the comma-stripped text for the
                        // hidden column.
                        newRow[OrderList_DataGridView_Meta.ACCEPTABLE_SPREAD_PIP] = CommonUtility.FormatPrice(Double.Parse(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].AcceptSpread.Replace(StringConst.COMMA, "")).ToString());
                        newRow[OrderList_DataGridView_Meta.HDN_ACCEPTABLE_SPREAD_PIP] = int.Parse(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].AcceptSpread.Replace(StringConst.COMMA, ""));
                    }
                    else
                    {
                        newRow[OrderList_DataGridView_Meta.ACCEPTABLE_SPREAD_PIP] = string.Empty;
                        newRow[OrderList_DataGridView_Meta.HDN_ACCEPTABLE_SPREAD_PIP] = 0;
                    }

                    //　繰返条件単位
                    if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].RepeatInteval == "2")
                    {
                        // Only a RepeatInteval of "2" shows repeat text. In that case
                        // RepeatEndDate is shown as a date only, through DateTexts.Format with 2
                        // as its second argument.
                        newRow[OrderList_DataGridView_Meta.REPEAT_CONDITION] = rm.GetString(CommonMultiLanguageConst.STR_CONDITIONAL_ACCEPT_REPITE_CONDITION_2, _culInfo);
                        newRow[OrderList_DataGridView_Meta.HDN_REPEAT_CONDITION_DATE] = DateTexts.Format(this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos[i].RepeatEndDate, 2, "yyyy/MM/dd");
                    }
                    else
                    {
                        // Every other interval value blanks both repeat columns, so they never
                        // keep their default.
                        newRow[OrderList_DataGridView_Meta.REPEAT_CONDITION] = string.Empty;
                        newRow[OrderList_DataGridView_Meta.HDN_REPEAT_CONDITION_DATE] = string.Empty;
                    }

                    // The row is added last, so an exception earlier in a pass drops only that row
                    // and stops the loop, while rows added by earlier passes stay in dt.
                    dt.Rows.Add(newRow);
                }// end [for loop]
            }//end [if (this.obj_RawOrderList.InitOrderSearchService.OrderSearchDtos != null)]
        }//end [CreateDataForGrid]
        #endregion

        #region Process
        /// <summary>
        /// Get all Currency Pairs
        /// </summary>
        private void GetAllCurrencyPairs()
        {
            // Both collections are replaced on each call, so symbols from an earlier load do not
            // carry over; any other holder of the old instances keeps the old contents.
            hLst_CurrencyList = new Hashtable();
            lstCurrencyList = new List<string>();

            // This reads the dtData field, not the table passed to CreateDataForGridView, so the
            // result reflects whatever dtData holds at call time. With zero rows both collections
            // stay empty.
            if (dtData.Rows.Count > 0)
            {
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    // Rows are grouped by TR_SYMBOL_NM in row order, and the first row for each
                    // symbol sequence wins; five rows over two symbols add two entries. Rows whose
                    // symbol had no master match share one empty key, because DBNull converts to
                    // "".
                    if (!hLst_CurrencyList.ContainsKey(dtData.Rows[i][OrderList_DataGridView_Meta.TR_SYMBOL_NM].ToString()))
                    {
                        // The hashtable maps the symbol sequence to the int-parsed symbol code,
                        // and the list keeps the code text in first-seen order. int.Parse throws
                        // if TR_SYMBOL_CD is empty or not numeric.
                        hLst_CurrencyList.Add(dtData.Rows[i][OrderList_DataGridView_Meta.TR_SYMBOL_NM].ToString(), int.Parse(dtData.Rows[i][OrderList_DataGridView_Meta.TR_SYMBOL_CD].ToString()));
                        lstCurrencyList.Add(dtData.Rows[i][OrderList_DataGridView_Meta.TR_SYMBOL_CD].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Sort the data of datagrid by column
        /// </summary>
        private void SortDatagrid(int _index, string _columnName)
        {
            //昇順
            if (this.gridviewCustom1.dataGridview.SortOrderColumn == SortOrder.Ascending)
            {
                ((DataTable)this.gridviewCustom1.dataGridview.DataSource).DefaultView.Sort = _columnName + " asc";

                // The line above sets DefaultView.Sort to the column name plus a direction, which
                // reorders the bound view. DataSource must be a DataTable, or the cast throws. The
                // selection is then cleared so no row stays highlighted at a position the re-sort
                // has moved.
                this.gridviewCustom1.dataGridview.ClearSelection();
            }
            //降順
            else if (this.gridviewCustom1.dataGridview.SortOrderColumn == SortOrder.Descending)
            {
                ((DataTable)this.gridviewCustom1.dataGridview.DataSource).DefaultView.Sort = _columnName + " Desc";

                // DataView sort keywords are matched without regard to case, so "Desc" here and
                // "asc" above both parse.
                this.gridviewCustom1.dataGridview.ClearSelection();
            }
            else
            {
                ((DataTable)this.gridviewCustom1.dataGridview.DataSource).DefaultView.Sort = string.Empty;

                // An empty Sort string drops the ordering, and the view shows rows in the table's
                // own order again. Any column name passed in is ignored in this branch.
                this.gridviewCustom1.dataGridview.ClearSelection();
            }
        }
        #endregion
    }//end CLass
}//end NameSpace
