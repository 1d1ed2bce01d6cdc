/*
 * Fills, formats and filters the form's two grids: the position grid (gridviewCustom1, bound to
 * the view m_dtTemp over m_tbData) and the order grid (gridviewCustom2). GetTable1 defines the
 * order-list schema in m_tableDGV2, binds an empty sorted copy to the order grid, then fills
 * m_tableDGV2 from the order search results held by the RawOrderList singleton, turning each code
 * into localized text through m_rm22 and _culInfo. InitGridViewData builds the position table
 * through GetTable, which calls updateData, re-sorts and binds the view. Filter narrows m_dtTemp
 * by the currency-pair and buy/sell combo boxes, reapplies per-cell formatting, then refreshes the
 * order grid from the selected positions through setData4GDV2.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.Controls;
using Penguin.Data;

namespace Penguin.Forms
{
    public partial class HRSFX023000 : MDIForm
    {
        private void GetTable1()
        {
            // Each call replaces the schema. Several fields hold both a display string and a typed
            // copy parsed from the same source value: orderStatus/orderStatusDiv,
            // orderQty/orderQtyInt, orderPrice/orderPriceOriginal, adjPrice/adjPriceOriginal,
            // activatePrice/activatePriceOriginal, acceptSpread/acceptSpreadSpltVal and
            // pipSpread/pipSpreadDiv.
            m_tableDGV2 = new DataTable();
            m_tableDGV2.Columns.Add("orderId", typeof(string));
            m_tableDGV2.Columns.Add("symbolCode", typeof(string));
            m_tableDGV2.Columns.Add("symbolText", typeof(string));
            m_tableDGV2.Columns.Add("orderSubId", typeof(string));
            m_tableDGV2.Columns.Add("orderStatus", typeof(string));
            m_tableDGV2.Columns.Add("orderStatusDiv", typeof(long));
            m_tableDGV2.Columns.Add("buySellType", typeof(string));
            m_tableDGV2.Columns.Add("buySellImg", typeof(Bitmap));
            m_tableDGV2.Columns.Add("orderDiv", typeof(string));
            m_tableDGV2.Columns.Add("symbolSequence", typeof(int));
            m_tableDGV2.Columns.Add("orderTypeDiv", typeof(string));
            m_tableDGV2.Columns.Add("orderType", typeof(int));
            m_tableDGV2.Columns.Add("orderExpireText", typeof(string));
            m_tableDGV2.Columns.Add("orderExpireType", typeof(int));
            m_tableDGV2.Columns.Add("orderSubDiv", typeof(string));
            m_tableDGV2.Columns.Add("orderDivDiv", typeof(string));
            m_tableDGV2.Columns.Add("straddle", typeof(string));
            m_tableDGV2.Columns.Add("straddleDiv", typeof(string));
            m_tableDGV2.Columns.Add("orderQtyInt", typeof(int));
            m_tableDGV2.Columns.Add("orderQty", typeof(string));
            m_tableDGV2.Columns.Add("orderExpireDate", typeof(string));
            m_tableDGV2.Columns.Add("orderReceivedDate", typeof(string));
            m_tableDGV2.Columns.Add("acceptSpreadSpltVal", typeof(int));
            m_tableDGV2.Columns.Add("acceptSpread", typeof(string));
            m_tableDGV2.Columns.Add("activateDateTime", typeof(string));
            m_tableDGV2.Columns.Add("positionId", typeof(string));
            m_tableDGV2.Columns.Add("adjPrice", typeof(string));
            m_tableDGV2.Columns.Add("orderPrice", typeof(string));
            m_tableDGV2.Columns.Add("orderPriceOriginal", typeof(double));
            m_tableDGV2.Columns.Add("pipSpread", typeof(string));
            m_tableDGV2.Columns.Add("pipSpreadDiv", typeof(long));
            m_tableDGV2.Columns.Add("cancelableFlag", typeof(int));
            m_tableDGV2.Columns.Add("adjPriceOriginal", typeof(double));
            m_tableDGV2.Columns.Add("correctableFlag", typeof(int));
            m_tableDGV2.Columns.Add("activatePriceOriginal", typeof(float));
            m_tableDGV2.Columns.Add("activatePrice", typeof(string));
            m_tableDGV2.Columns.Add("slippage", typeof(int));
            // Clone copies only the columns. Setting the sort and calling ToTable yields a new
            // table whose rows (none yet) follow orderReceivedDate descending, and it replaces
            // m_dtTemp1. Because ToTable returns a separate table, rows added later to m_tableDGV2
            // are not in m_dtTemp1.
            m_dtTemp1 = m_tableDGV2.Clone();
            m_dtTemp1.DefaultView.Sort = "orderReceivedDate Desc";
            m_dtTemp1 = m_dtTemp1.DefaultView.ToTable();
            gridviewCustom2.dataGridview.DataSource = m_dtTemp1;

            // Leaves no row of the freshly bound order grid selected.
            gridviewCustom2.dataGridview.ClearSelection();
            // Runs after binding; it fills m_tableDGV2, not the bound m_dtTemp1.
            GetDataForOrderList();
        }

        /// <summary>
        /// Rebuilds m_tableDGV2 with one row per order search result, in list order. Raw codes are
        /// stored as they are, and each matching constant picks a localized label. A code that
        /// matches no constant leaves its label column DBNull. A null or empty source value becomes
        /// an empty string or 0.
        /// </summary>
        private void GetDataForOrderList()
        {
            // A null list means there is no search result to show, and the table keeps its current
            // rows.
            List<OrderSearch> lstOrderSearch = RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos;

            if (lstOrderSearch == null)
                return;

            // m_tableDGV2 exists only after GetTable1 has built the schema, so GetTable1 must run
            // before this method.
            if (m_tableDGV2 == null)
                return;
            // Every call starts from an empty table; results are never merged with earlier rows.
            m_tableDGV2.Rows.Clear();
            CURRENCYPAIR curPair;
            //Set value
            for (int i = 0; i < lstOrderSearch.Count; i++)
            {
                // Rows are added one at a time at the end of each pass. If a parse throws partway
                // through, the rows already added stay in the table and the remaining orders are
                // skipped.
                var row = m_tableDGV2.NewRow();
                row["orderId"] = lstOrderSearch[i].OrderId;
                string currencyPairText = string.Empty;
                // The lookup is by symbol code. When no pair is found, symbolSequence stays DBNull
                // and currencyPairText stays empty. That empty text then reaches symbolText and
                // the price formatting below.
                curPair = CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(lstOrderSearch[i].SymbolCode);
                if (curPair != null)
                {
                    currencyPairText = curPair.SymbolText;
                    row["symbolSequence"] = curPair.MarketCondition.symbolSequence;
                    // int.Parse throws FormatException on a non-numeric DecimalEffectiveDigit,
                    // which ends the fill at this order.
                    int decitalEffectiveDigit = int.Parse(curPair.DecimalEffectiveDigit);
                }

                // A null status leaves orderStatusDiv DBNull and sets an empty label. A non-null
                // status is also matched against the 13 status constants in turn, and the first
                // match picks the label.
                if (lstOrderSearch[i].OrderStatus != null)
                {
                    if (!string.IsNullOrEmpty(lstOrderSearch[i].OrderStatus))
                    {
                        // The parsed int is stored in a long column. A non-numeric status throws
                        // here.
                        row["orderStatusDiv"] = int.Parse(lstOrderSearch[i].OrderStatus);
                    }
                    else
                    {
                        row["orderStatusDiv"] = 0;
                    }

                    if (lstOrderSearch[i].OrderStatus.Equals(this.ORDER_STATUS_1_VALUE))
                    {
                        row["orderStatus"] = m_rm22.GetString("orderStatus1", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderStatus.Equals(this.ORDER_STATUS_2_VALUE))
                    {
                        row["orderStatus"] = m_rm22.GetString("orderStatus2", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderStatus.Equals(this.ORDER_STATUS_3_VALUE))
                    {
                        row["orderStatus"] = m_rm22.GetString("orderStatus3", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderStatus.Equals(this.ORDER_STATUS_4_VALUE))
                    {
                        row["orderStatus"] = m_rm22.GetString("orderStatus4", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderStatus.Equals(this.ORDER_STATUS_5_VALUE))
                    {
                        row["orderStatus"] = m_rm22.GetString("orderStatus5", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderStatus.Equals(this.ORDER_STATUS_6_VALUE))
                    {
                        row["orderStatus"] = m_rm22.GetString("orderStatus6", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderStatus.Equals(this.ORDER_STATUS_7_VALUE))
                    {
                        row["orderStatus"] = m_rm22.GetString("orderStatus7", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderStatus.Equals(this.ORDER_STATUS_8_VALUE))
                    {
                        row["orderStatus"] = m_rm22.GetString("orderStatus8", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderStatus.Equals(this.ORDER_STATUS_9_VALUE))
                    {
                        row["orderStatus"] = m_rm22.GetString("orderStatus9", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderStatus.Equals(this.ORDER_STATUS_10_VALUE))
                    {
                        row["orderStatus"] = m_rm22.GetString("orderStatus10", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderStatus.Equals(this.ORDER_STATUS_11_VALUE))
                    {
                        row["orderStatus"] = m_rm22.GetString("orderStatus11", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderStatus.Equals(this.ORDER_STATUS_12_VALUE))
                    {
                        row["orderStatus"] = m_rm22.GetString("orderStatus12", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderStatus.Equals(this.ORDER_STATUS_13_VALUE))
                    {
                        row["orderStatus"] = m_rm22.GetString("orderStatus13", _culInfo);
                    }
                }
                else
                {
                    row["orderStatus"] = "";
                }

                // With a null side, buySellImg stays DBNull, so no image is shown for that row.
                if (lstOrderSearch[i].BuySellType != null)
                {
                    row["buySellType"] = lstOrderSearch[i].BuySellType;
                    row["buySellImg"] = CommonUtility.GetBuySellImage(lstOrderSearch[i].BuySellType);
                }
                else
                {
                    row["buySellType"] = "";
                }

                // symbolText can be empty even when symbolCode is set, whenever the pair lookup
                // above failed.
                if (lstOrderSearch[i].SymbolCode != null)
                {
                    row["symbolCode"] = lstOrderSearch[i].SymbolCode;
                    row["symbolText"] = currencyPairText;
                }
                else
                {
                    row["symbolCode"] = "";
                    row["symbolText"] = "";
                }

                // Unlike the null-only checks around it, this one also treats an empty OrderSubId
                // as missing, and it blanks both the id and its label.
                if (!string.IsNullOrEmpty(lstOrderSearch[i].OrderSubId))
                {
                    row["orderSubId"] = lstOrderSearch[i].OrderSubId;
                    // Matched against nine order-method constants; the first match picks the
                    // ORDER_METHOD resource text.
                    if (lstOrderSearch[i].OrderSubId.Equals(this.ORDER_METHOD_1_VALUE))
                    {
                        row["orderSubDiv"] = m_rm22.GetString("ORDER_METHOD_1", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderSubId.Equals(this.ORDER_METHOD_2_VALUE))
                    {
                        row["orderSubDiv"] = m_rm22.GetString("ORDER_METHOD_2", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderSubId.Equals(this.ORDER_METHOD_3_VALUE))
                    {
                        row["orderSubDiv"] = m_rm22.GetString("ORDER_METHOD_3", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderSubId.Equals(this.ORDER_METHOD_4_VALUE))
                    {
                        row["orderSubDiv"] = m_rm22.GetString("ORDER_METHOD_4", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderSubId.Equals(this.ORDER_METHOD_5_VALUE))
                    {
                        row["orderSubDiv"] = m_rm22.GetString("ORDER_METHOD_5", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderSubId.Equals(this.ORDER_METHOD_6_VALUE))
                    {
                        row["orderSubDiv"] = m_rm22.GetString("ORDER_METHOD_6", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderSubId.Equals(this.ORDER_METHOD_7_VALUE))
                    {
                        row["orderSubDiv"] = m_rm22.GetString("ORDER_METHOD_7", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderSubId.Equals(this.ORDER_METHOD_8_VALUE))
                    {
                        row["orderSubDiv"] = m_rm22.GetString("ORDER_METHOD_8", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderSubId.Equals(this.ORDER_METHOD_9_VALUE))
                    {
                        row["orderSubDiv"] = m_rm22.GetString("ORDER_METHOD_9", _culInfo);
                    }
                }
                else
                {
                    row["orderSubId"] = "";
                    row["orderSubDiv"] = "";
                }
                //order type
                if (lstOrderSearch[i].OrderDiv != null)
                {
                    row["orderDiv"] = lstOrderSearch[i].OrderDiv;

                    // Four order-type constants map to the ORDER_TYPE resource texts.
                    if (lstOrderSearch[i].OrderDiv.Equals(this.ORDER_TYPE_1_VALUE))
                    {
                        row["orderDivDiv"] = m_rm22.GetString("ORDER_TYPE_1", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderDiv.Equals(this.ORDER_TYPE_2_VALUE))
                    {
                        row["orderDivDiv"] = m_rm22.GetString("ORDER_TYPE_2", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderDiv.Equals(this.ORDER_TYPE_3_VALUE))
                    {
                        row["orderDivDiv"] = m_rm22.GetString("ORDER_TYPE_3", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderDiv.Equals(this.ORDER_TYPE_4_VALUE))
                    {
                        row["orderDivDiv"] = m_rm22.GetString("ORDER_TYPE_4", _culInfo);
                    }
                }
                else
                {
                    row["orderDiv"] = "";
                    row["orderDivDiv"] = "";
                }

                if (lstOrderSearch[i].Straddle!=null)
                {
                    row["straddle"] = lstOrderSearch[i].Straddle;
                    // Two cross-order values map to the CROSS_ORDER_EXT resource texts.
                    if (lstOrderSearch[i].Straddle.Equals(this.CROSS_ORDER_1_VALUE))
                    {
                        row["straddleDiv"] = m_rm22.GetString("CROSS_ORDER_EXT_1_VALUE", _culInfo);
                    }
                    else if (lstOrderSearch[i].Straddle.Equals(this.CROSS_ORDER_2_VALUE))
                    {
                        row["straddleDiv"] = m_rm22.GetString("CROSS_ORDER_EXT_2_VALUE", _culInfo);
                    }
                }
                else
                {
                    row["straddle"] = "";
                    row["straddleDiv"] = "";
                }

                //data expire Type
                if (!string.IsNullOrEmpty(lstOrderSearch[i].OrderExpireType))
                {
                    // The string goes into an int column, so the DataRow converts it on
                    // assignment; a non-numeric value throws.
                    row["orderExpireType"] = lstOrderSearch[i].OrderExpireType;
                }
                else
                {
                    row["orderExpireType"] = 0;
                }

                // Execution conditions 5, 6 and 7 show an absolute expiry in orderExpireDate and
                // leave orderExpireText empty. All other conditions leave orderExpireDate empty
                // and describe the expiry in orderExpireText, chosen by OrderExpireType.
                if (!string.IsNullOrEmpty(lstOrderSearch[i].OrderType))
                {
                    if (lstOrderSearch[i].OrderType == this.EXECUTION_CONDITION_5_VALUE
                     || lstOrderSearch[i].OrderType == this.EXECUTION_CONDITION_6_VALUE
                     || lstOrderSearch[i].OrderType == this.EXECUTION_CONDITION_7_VALUE)
                    {
                        if (!string.IsNullOrEmpty(lstOrderSearch[i].OrderExpireDate))
                        {
                            // Date and time are joined with a space before conversion. A null
                            // OrderExpireTime concatenates as empty, so only the date and a
                            // trailing space reach ToDateTime.
                            string strTmp = lstOrderSearch[i].OrderExpireDate + " " + lstOrderSearch[i].OrderExpireTime;
                            row["orderExpireDate"] = strTmp.ToDateTime(0, "yyyy.MM.dd HH:mm");
                            row["orderExpireText"] = string.Empty;
                        }
                        else
                        {
                            row["orderExpireDate"] = "";
                            row["orderExpireText"] = "";
                        }
                    }
                    else
                    {
                        row["orderExpireDate"] = string.Empty;
                        // Expiry types 1 and 2 show fixed labels, type 3 a date and time, and type
                        // 4 a date only. Any other type leaves orderExpireText DBNull.
                        if (lstOrderSearch[i].OrderExpireType == this.EXPIRATION_1_VALUE)
                        {
                            row["orderExpireText"] = m_rm22.GetString("EXPIRATION_1", _culInfo);
                        }
                        else if (lstOrderSearch[i].OrderExpireType == this.EXPIRATION_2_VALUE)
                        {
                            row["orderExpireText"] = m_rm22.GetString("EXPIRATION_2", _culInfo);
                        }
                        else if (lstOrderSearch[i].OrderExpireType == this.EXPIRATION_3_VALUE)
                        {
                            // Type 3 needs both date and time; if either is missing, the text is
                            // cleared instead of converted.
                            if (lstOrderSearch[i].OrderExpireDate != null && lstOrderSearch[i].OrderExpireDate != string.Empty && lstOrderSearch[i].OrderExpireTime != null && lstOrderSearch[i].OrderExpireTime != string.Empty)
                            {
                                string strtime = lstOrderSearch[i].OrderExpireDate + " " + lstOrderSearch[i].OrderExpireTime;
                                row["orderExpireText"] = strtime.ToDateTime(0, "yyyy.MM.dd HH:mm");
                            }
                            else
                                row["orderExpireText"] = null;

                        }
                        else if (lstOrderSearch[i].OrderExpireType == this.EXPIRATION_4_VALUE)
                        {
                            if (lstOrderSearch[i].OrderExpireDate != null & lstOrderSearch[i].OrderExpireDate != string.Empty)
                            {
                                row["orderExpireText"] = lstOrderSearch[i].OrderExpireDate.ToDateTime(2, "yyyy.MM.dd");
                            }
                            else
                                row["orderExpireText"] = null;

                        }
                    }

                    // OrderType is a string stored in an int column and is converted on
                    // assignment. Its label comes from the 13 execution-condition constants below.
                    row["orderType"] = lstOrderSearch[i].OrderType;

                    if (lstOrderSearch[i].OrderType == this.EXECUTION_CONDITION_1_VALUE)
                    {
                        row["orderTypeDiv"] = m_rm22.GetString("EXECUTION_CONDITION_1", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderType == this.EXECUTION_CONDITION_2_VALUE)
                    {
                        row["orderTypeDiv"] = m_rm22.GetString("EXECUTION_CONDITION_2", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderType == this.EXECUTION_CONDITION_3_VALUE)
                    {
                        row["orderTypeDiv"] = m_rm22.GetString("EXECUTION_CONDITION_3", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderType == this.EXECUTION_CONDITION_4_VALUE)
                    {
                        row["orderTypeDiv"] = m_rm22.GetString("EXECUTION_CONDITION_4", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderType == this.EXECUTION_CONDITION_5_VALUE)
                    {
                        row["orderTypeDiv"] = m_rm22.GetString("EXECUTION_CONDITION_5", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderType == this.EXECUTION_CONDITION_6_VALUE)
                    {
                        row["orderTypeDiv"] = m_rm22.GetString("EXECUTION_CONDITION_6", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderType == this.EXECUTION_CONDITION_7_VALUE)
                    {
                        row["orderTypeDiv"] = m_rm22.GetString("EXECUTION_CONDITION_7", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderType == this.EXECUTION_CONDITION_8_VALUE)
                    {
                        row["orderTypeDiv"] = m_rm22.GetString("EXECUTION_CONDITION_8", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderType == this.EXECUTION_CONDITION_9_VALUE)
                    {
                        row["orderTypeDiv"] = m_rm22.GetString("EXECUTION_CONDITION_9", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderType == this.EXECUTION_CONDITION_10_VALUE)
                    {
                        row["orderTypeDiv"] = m_rm22.GetString("EXECUTION_CONDITION_10", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderType == this.EXECUTION_CONDITION_11_VALUE)
                    {
                        row["orderTypeDiv"] = m_rm22.GetString("EXECUTION_CONDITION_11", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderType == this.EXECUTION_CONDITION_12_VALUE)
                    {
                        row["orderTypeDiv"] = m_rm22.GetString("EXECUTION_CONDITION_12", _culInfo);
                    }
                    else if (lstOrderSearch[i].OrderType == this.EXECUTION_CONDITION_13_VALUE)
                    {
                        row["orderTypeDiv"] = m_rm22.GetString("EXECUTION_CONDITION_13", _culInfo);
                    }
                }
                else
                {
                    // Without an order type, all expiry and type fields are cleared, whatever
                    // OrderExpireType holds.
                    row["orderExpireDate"] = "";
                    row["orderExpireText"] = "";
                    row["orderType"] = 0;
                    row["orderTypeDiv"] = "";
                }

                // The display text passes through both Price2InputFormat overloads, first with the
                // pair's symbol text. double.Parse uses the current culture, so the decimal
                // separator it accepts depends on the machine's settings.
                if (lstOrderSearch[i].OrderPrice != null && lstOrderSearch[i].OrderPrice != string.Empty)
                {
                    row["orderPrice"] = lstOrderSearch[i].OrderPrice.Price2InputFormat(currencyPairText).Price2InputFormat();
                    row["orderPriceOriginal"] = double.Parse(lstOrderSearch[i].OrderPrice);
                }

                else
                {
                    row["orderPrice"] = string.Empty;
                    row["orderPriceOriginal"] = 0;
                }



                if (!string.IsNullOrEmpty(lstOrderSearch[i].AdjPrice))
                {
                    // Formatted and parsed the same way as the order price; an empty value stores
                    // an empty string and 0.
                    row["adjPrice"] = lstOrderSearch[i].AdjPrice.Price2InputFormat(currencyPairText).Price2InputFormat();
                    row["adjPriceOriginal"] = double.Parse(lstOrderSearch[i].AdjPrice);
                }
                else
                {
                    row["adjPrice"] = string.Empty;
                    row["adjPriceOriginal"] = 0;
                }

                if (!string.IsNullOrEmpty(lstOrderSearch[i].ActivatePrice))
                {
                    row["activatePrice"] = lstOrderSearch[i].ActivatePrice.Price2InputFormat(currencyPairText).Price2InputFormat();
                    // The column is float, so the parsed double is narrowed on assignment.
                    row["activatePriceOriginal"] = double.Parse(lstOrderSearch[i].ActivatePrice);
                }
                else
                {
                    row["activatePrice"] = string.Empty;
                    row["activatePriceOriginal"] = 0.0;
                }

                if (lstOrderSearch[i].OrderQty != null && lstOrderSearch[i].OrderQty != string.Empty)
                {
                    row["orderQty"] =  lstOrderSearch[i].OrderQty;
                    // Thousands separators are removed before parsing, so "1,000" becomes 1000
                    // while orderQty keeps "1,000".
                    row["orderQtyInt"] = int.Parse(lstOrderSearch[i].OrderQty.Replace(",", ""));
                }

                else
                {
                    // orderQty is a string column, so the 0 is stored as the text "0".
                    row["orderQty"] = 0;
                    row["orderQtyInt"] = 0;
                }

                if (lstOrderSearch[i].OrderReceivedDate != null && lstOrderSearch[i].OrderReceivedDate != string.Empty)
                {
                    string[] arrayOrderReceivedDate = lstOrderSearch[i].OrderReceivedDate.Split('.');
                    // The received date is converted from the compact yyyyMMddHHmmss form. This
                    // conversion is not guarded, unlike the activation time below.
                    row["orderReceivedDate"] = lstOrderSearch[i].OrderReceivedDate.ToDateTime("yyyyMMddHHmmss");
                }
                else
                {
                    row["orderReceivedDate"] = string.Empty;
                }

                if (!string.IsNullOrEmpty(lstOrderSearch[i].ActivateDateTime))
                {
                    string[] arrayActivateDateTime = lstOrderSearch[i].ActivateDateTime.Split('.');

                    // A failed conversion is swallowed, so activateDateTime stays DBNull and the
                    // loop goes on with the next field.
                    try
                    {
                        row["activateDateTime"] = lstOrderSearch[i].ActivateDateTime.ToDateTime("yyyyMMddHHmmss");
                    }
                    catch { }
                }
                else
                {
                    row["activateDateTime"] = string.Empty;
                }

                //Value slippage
                if (!string.IsNullOrEmpty(lstOrderSearch[i].Slippage))
                {
                    // Stored in an int column and converted on assignment. An empty slippage
                    // becomes DBNull rather than 0, so a missing value can be told apart from a
                    // zero one.
                    row["slippage"] = lstOrderSearch[i].Slippage;
                }
                else
                {
                    row["slippage"] = DBNull.Value;
                }

                if (!string.IsNullOrEmpty(lstOrderSearch[i].AcceptSpread))
                {
                    row["acceptSpread"] = lstOrderSearch[i].AcceptSpread;
                    // No separator stripping here: any non-digit text, including "1,000", makes
                    // int.Parse throw.
                    row["acceptSpreadSpltVal"] = int.Parse( lstOrderSearch[i].AcceptSpread);
                }
                else
                {
                    row["acceptSpread"] = string.Empty;
                    row["acceptSpreadSpltVal"] = 0;
                }

                if (lstOrderSearch[i].PositionId != null)
                {
                    row["positionId"] = lstOrderSearch[i].PositionId;
                }
                else
                {
                    row["positionId"] = string.Empty;
                }
                // Both flags are copied without a null check, unlike the string fields above.
                row["cancelableFlag"] = lstOrderSearch[i].CancelableFlag;
                row["correctableFlag"] = lstOrderSearch[i].CorrectableFlag;
                if (!string.IsNullOrEmpty(lstOrderSearch[i].PipSpread))
                {
                    // The display text uses the parameterless Price2InputFormat only, with no pair
                    // text. The raw string must parse as a long.
                    row["pipSpread"] = lstOrderSearch[i].PipSpread.Price2InputFormat();
                    row["pipSpreadDiv"] = long.Parse(lstOrderSearch[i].PipSpread);
                }
                else
                {
                    row["pipSpread"] = string.Empty;
                    row["pipSpreadDiv"] = 0;
                }

                m_tableDGV2.Rows.Add(row);
            }
        }

        /// <summary>
        /// Replaces the caller's table with a sorted copy through the ref parameter. The order list
        /// sorts by COL_TIME_RECEIVE_ORDER and the closed-order list by COL_REGISTRATION_DATE, both
        /// descending. For any other grid type Sort stays empty, so the copy keeps the current row
        /// order.
        /// </summary>
        private void sortFirstCol(ref DataTable tb, string typeDatagrid)
        {
            // An empty table is returned as the same instance, not as a copy.
            if (tb.Rows.Count == 0)
                return;
            DataView dv = new DataView(tb);
            if (typeDatagrid == OrderOperationConst.ORDERLIST_GRID)
            {
                dv.Sort = COL_TIME_RECEIVE_ORDER + " DESC";
            }
            else if (typeDatagrid == OrderOperationConst.CLOSEORDERLIST_GRID)
            {
                dv.Sort = COL_REGISTRATION_DATE + " DESC";
            }
            // ToTable builds a new table. Views or bindings made over the old instance before this
            // call do not see the new one.
            tb = dv.ToTable();
        }

        /// <summary>
        /// GetTable must come first: it binds the position table, and the column settings below are
        /// then applied to the bound grid.
        /// </summary>
        private void InitGridViewData()
        {
            GetTable();
            gridviewCustom1.dataGridview.EnableHeadersVisualStyles = false;
            // Setting the selection color to the normal back color means a selected row does not
            // change the look of the first column.
            gridviewCustom1.dataGridview.Columns[0].DefaultCellStyle.SelectionBackColor = gridviewCustom1.dataGridview.Columns[0].DefaultCellStyle.BackColor;
            // This only turns CSV output on when rows exist; it never turns it off.
            if (gridviewCustom1.dataGridview != null && gridviewCustom1.dataGridview.Rows.Count > 0)
            {
                btnCSVOutput.Enabled = true;
            }
            // Freezing the first column keeps it in view while the grid scrolls sideways.
            gridviewCustom1.dataGridview.Columns[0].Frozen = true;
            InitCurrencyPairComboBox();
        }

        /// <summary>
        /// Applies saved column visibility first, then widths. Widths are paired with column names
        /// from displayCol, so a non-null colWith needs a non-null displayCol.
        /// </summary>
        private void disableColFromSetting(StringCollection displayCol, StringCollection colWith)
        {
            if (displayCol != null)
            {
                displayColDGV1(displayCol);
            }
            if (colWith != null)
            {
                setSize4Col(displayCol, colWith);
            }
        }

        /// <summary>
        /// Same order for the order grid, except that widths beyond the displayCol entries take
        /// their column names from m_ColListFromTbSettingDown.
        /// </summary>
        private void disableColFromSettingDGV2(StringCollection displayCol, StringCollection colWith)
        {
            if (displayCol != null)
            {
                displayColDGV2(displayCol);
            }
            if (colWith != null)
            {
                setSize4ColDGV2(displayCol, colWith);
            }
        }

        /// <summary>
        /// Matches widths to names by position: with displayCol {"PositionId","SymbolText"} and
        /// colWith {"80","120"}, PositionId gets 80 and SymbolText 120. colWith must not be longer
        /// than displayCol, each name must exist in the grid, and each width must parse as an int.
        /// </summary>
        private void setSize4Col(StringCollection displayCol, StringCollection colWith)
        {
            for (int i = 0; i < colWith.Count; i++)
            {
                gridviewCustom1.dataGridview.Columns[displayCol[i]].Width = int.Parse(colWith[i]);
            }
        }

        /// <summary>
        /// Example: with 3 names and 5 widths, widths 0–2 go to the displayCol columns and widths 3
        /// and 4 go to m_ColListFromTbSettingDown[3] and [4]. The same index i is used in both
        /// lists, so the fallback list needs at least colWith.Count entries.
        /// </summary>
        private void setSize4ColDGV2(StringCollection displayCol, StringCollection colWith)
        {
            for (int i = 0; i < colWith.Count; i++)
            {
                if (i < displayCol.Count)
                {
                    gridviewCustom2.dataGridview.Columns[displayCol[i]].Width = int.Parse(colWith[i]);
                }
                else
                {
                    gridviewCustom2.dataGridview.Columns[m_ColListFromTbSettingDown[i]].Width = int.Parse(colWith[i]);
                }
            }
        }

        /// <summary>
        /// create original data table and DataView
        /// </summary>
        private void GetTable()
        {
            // This table feeds the position grid. The columns are in the order of the values that
            // updateData adds for a position.
            m_tbData = new DataTable();

            // m_tbData is replaced on every call, so any view taken from the previous table no
            // longer reflects the grid's data.
            m_tbData.Columns.Add("PositionId", typeof(string));
            m_tbData.Columns.Add("SymbolText", typeof(string));
            m_tbData.Columns.Add("SymbolCode", typeof(string));
            m_tbData.Columns.Add("SideKBN", typeof(string));
            m_tbData.Columns.Add("SideText", typeof(Bitmap));
            m_tbData.Columns.Add("PositionQty", typeof(int));
            m_tbData.Columns.Add("ExitPossibleQty", typeof(long));
            m_tbData.Columns.Add("ExecPrice", typeof(double));
            m_tbData.Columns.Add("EvaluationPrice", typeof(double));

            m_tbData.Columns.Add("PipGainLoss", typeof(double));
            m_tbData.Columns.Add("UnRealizedGourijyunsonYen", typeof(double));

            m_tbData.Columns.Add("ManagementCharge", typeof(double));
            m_tbData.Columns.Add("EvaluationGourijyunsonYen", typeof(double));

            m_tbData.Columns.Add("ContractDateTime", typeof(string));
            m_tbData.Columns.Add("SettleLimit", typeof(string));
            m_tbData.Columns.Add("SettleStopLoss", typeof(string));
            m_tbData.Columns.Add("SettleTrail", typeof(string));
            m_tbData.Columns.Add("EntryOrderNumber", typeof(string));
            m_tbData.Columns.Add("ConversionRateForCalculatingUnrealizedGourijyunsonYen", typeof(string));
            m_tbData.Columns.Add("SortIndex", typeof(int));
            // addFormatCellCondition reads this column as the pair's decimal-digit count when it
            // formats the settle cells.
            m_tbData.Columns.Add("SortSymbolCode", typeof(int));
            m_tbData.Columns.Add("ProcedureTypeText", typeof(string));
            m_tbData.Columns.Add("chk", typeof(bool));
            m_tbData.Columns.Add("SettleActivePrice", typeof(string));
            m_tbData.Columns.Add("LnLock", typeof(string));
            m_tbData.Columns.Add("PositionLockStatus", typeof(string));
            // Any exception from filling, sorting or binding is swallowed. The method then returns
            // normally, with the grid left as it was at the step that failed.
            try
            {
                updateData();

                //sort first col
                sortFirstCol(ref m_tbData, OrderOperationConst.POSITIONLIST_GRID);

                // The view must be taken after sortFirstCol, because sortFirstCol replaced
                // m_tbData with a new sorted table.
                m_dtTemp = m_tbData.DefaultView;
                gridviewCustom1.dataGridview.DataSource = m_dtTemp;
                UpdateIndexOfPositionList();

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// set header checkbox comment
        /// </summary>
        private void setCheckboxHeaderComment()
        {
            // The header check box shows whether any position row is selected. When the one-click
            // or doten column buttons exist, the custom header _cellCheckBoxHeader is set and
            // redrawn.
            int selectedRow = gridviewCustom1.dataGridview.SelectedRows.Count;
            if (_oneClickColumnButton != null || _dotenColumnButton != null)
            {
                if (this._cellCheckBoxHeader != null)
                {
                    this._cellCheckBoxHeader.setSelected(selectedRow == 0 ? false : true);
                    this._cellCheckBoxHeader.refresh();
                }
            }
            else
            {
                // Otherwise the first column's header cell is cast to
                // DatagridViewCheckBoxHeaderCell, so that column must use that header type.
                if (gridviewCustom1.dataGridview.Columns.Count > 0)
                {
                    ((DatagridViewCheckBoxHeaderCell)(gridviewCustom1.dataGridview.Columns[0].HeaderCell)).Checked = (selectedRow == 0 ? false : true);
                }
            }
        }

        /// <summary>
        /// set header checkbox comment
        /// </summary>
        private void setCheckboxHeaderComment1()
        {
            // Counts selected rows by scanning every order-grid row. The header of the order
            // grid's first column is checked when at least one row is selected and cleared
            // otherwise.
            int selectedRow = 0;
            for (int i = 0; i < gridviewCustom2.dataGridview.Rows.Count; i++)
            {
                if (gridviewCustom2.dataGridview.Rows[i].Selected)
                {
                    selectedRow++;
                }
            }
            if (selectedRow == 0)
            {
                if (gridviewCustom1.dataGridview.Columns.Count > 0)
                {
                    ((DatagridViewCheckBoxHeaderCell)(gridviewCustom2.dataGridview.Columns[0].HeaderCell)).Checked = false;
                }
            }
            else
            {
                if (gridviewCustom1.dataGridview.Columns.Count > 0)
                {
                    ((DatagridViewCheckBoxHeaderCell)(gridviewCustom2.dataGridview.Columns[0].HeaderCell)).Checked = true;
                }
            }
        }

        /// <summary>
        /// Filtering runs only when both combo boxes have a selection. setData4GDV2 runs either
        /// way.
        /// </summary>
        private void Filter()
        {
            if (cbCurrencyPair.SelectedIndex > -1 && cboSellBuy.SelectedIndex > -1)
            {
                int buySellType = 0;
                m_iCurrencyPair = 0;

                // The "all" entry has an empty value and leaves m_iCurrencyPair at 0.
                int.TryParse(Convert.ToString(cbCurrencyPair.SelectedValue), out m_iCurrencyPair);
                // Index 0 means no side chosen. The chosen value is swapped between 1 and 2 before
                // it is compared with SideKBN, so combo value 1 filters SideKBN '2' and combo
                // value 2 filters SideKBN '1'; any other value is used as it is.
                if (cboSellBuy.SelectedIndex > 0)
                {
                    buySellType = int.Parse(cboSellBuy.SelectedValue.ToString());
                    if (buySellType == 1)
                    {
                        buySellType++;
                    }
                    else if (buySellType == 2)
                    {
                        buySellType--;
                    }
                }

                // Example: pair 5 with combo side 1 gives "(symbolCode = '5') AND (SideKBN =
                // '2')". With nothing chosen, the filter is "(symbolCode like '%') AND (SideKBN <>
                // '0')".
                m_strQueryFilter = string.Empty;
                if (m_iCurrencyPair != 0)
                {
                    // Only the symbol code equal to the selected value matches.
                    m_strQueryFilter += "(symbolCode = '" + m_iCurrencyPair.ToString() + "')";
                }
                else
                {
                    // A LIKE '%' test matches any non-null symbol code, so rows whose code is null
                    // drop out even when no pair is chosen.
                    m_strQueryFilter += "(symbolCode like '%')";
                }

                if (buySellType != 0)
                {
                    m_strQueryFilter += " AND (SideKBN = '" + buySellType.ToString() + "')";
                }
                else
                {
                    m_strQueryFilter += " AND (SideKBN <> '" + buySellType.ToString() + "')";
                }

                // The grid is bound to this view, so the new filter shows at once and the old
                // selection no longer fits.
                m_dtTemp.RowFilter = m_strQueryFilter;
                // Selection is cleared, so the header check box is unset, and the close-order
                // controls are disabled until rows are selected again.
                ClearSelectionInPositionDGV();
                setCheckboxHeaderComment();
                btnCSVOutput.Enabled = m_dtTemp.Count > 0;
                clOrder.Enabled = false;
                btnclOrder.Enabled = false;
                pkCloseOrder.Enabled = false;
                btnPkCloseOrder.Enabled = false;
                // Formatting is redone after filtering because addFormatCellCondition matches view
                // rows to grid rows by position.
                addFormatCellCondition();
            }
            setData4GDV2();
        }

        /// <summary>
        /// Attaches per-cell formatting lists to the SettleLimit, SettleStopLoss and SettleTrail
        /// cells of each visible position row. The lists come from GetSettleLimit,
        /// GetSettleStopLoss and GetSettleTrail for that position id and decimal digit count.
        /// </summary>
        private void addFormatCellCondition()
        {
           
            int decimalDigit = 0;
            string positionId = string.Empty;
            // Stops at the smaller of the view and grid row counts. This relies on view row i
            // being shown as grid row i.
            for (int i = 0; i < m_dtTemp.Count && i < gridviewCustom1.dataGridview.Rows.Count; i++)
            {
                DataRowView rowview = m_dtTemp[i];
                positionId = rowview["PositionId"].ToString();
                // SortSymbolCode holds the pair's decimal digits (empty when the pair is unknown).
                if (!int.TryParse(rowview["SortSymbolCode"].ToString(), out decimalDigit))
                {
                    decimalDigit = 0;
                }
                // Each cell gets its own new list. The three cells must be
                // MultiColourDataGridViewTextBoxCell for the casts below to succeed.
                ArrayList lstIsFormat = new ArrayList();
                GetSettleLimit(positionId, decimalDigit, ref lstIsFormat);
                (((Penguin.Controls.MultiColourDataGridViewTextBoxCell)gridviewCustom1.dataGridview.Rows[i].Cells["SettleLimit"])).LstIsFormat = lstIsFormat;

                ArrayList lstIsFormat1 = new ArrayList();
                GetSettleStopLoss(positionId, decimalDigit, ref lstIsFormat1);
                (((Penguin.Controls.MultiColourDataGridViewTextBoxCell)gridviewCustom1.dataGridview.Rows[i].Cells["SettleStopLoss"])).LstIsFormat = lstIsFormat1;

                ArrayList lstIsFormat2 = new ArrayList();
                GetSettleTrail(positionId, decimalDigit, ref lstIsFormat2);
                 (((Penguin.Controls.MultiColourDataGridViewTextBoxCell)gridviewCustom1.dataGridview.Rows[i].Cells["SettleTrail"])).LstIsFormat = lstIsFormat2;
            }
        }

        /// <summary>
        /// Collects the PositionId of each row selected in the position grid, passes the list to
        /// displayRowsDGV2, then calls keppCboxState1 and sizes the order grid's rows.
        /// </summary>
        private void setData4GDV2()
        {
            // With nothing selected, an empty list is passed on.
            List<string> lst1 = new List<string>();
            for (int i = 0; i < gridviewCustom1.dataGridview.SelectedRows.Count; i++)
            {
                // A selected row with a null PositionId would throw here, because ToString is
                // called on the value.
                lst1.Add(gridviewCustom1.dataGridview.SelectedRows[i].Cells["PositionId"].Value.ToString());
            }
            // Rows must be shown before keppCboxState1 and autoRowsSize run on the order grid.
            displayRowsDGV2(lst1);
            keppCboxState1();
           autoRowsSize(gridviewCustom2.dataGridview);
        }
    }
}
