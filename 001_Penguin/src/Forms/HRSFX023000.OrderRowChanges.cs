/*
 * Applies one batch of order changes to the table m_tableDGV2. Deletes run first, then inserts,
 * then updates. Deleted rows are found by order id plus sub id. New rows are built from
 * OrderSearch records and placed at the top, and updates are handed to UpdateOrder. After each
 * delete and insert, UpdateSettlePosition gets the position id, the order type and the currency
 * pair's decimal digit count. Most coded fields are written twice: once in a raw column, and once
 * as display text looked up in m_rm22 with _culInfo.
 */
using System;
using System.Data;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Interface;
using Penguin.Data;

namespace Penguin.Forms
{
    public partial class HRSFX023000 : MDIForm
    {
        /// <summary>
        /// lstDelete is read with .Length and no null check, so it must be an array, though it may
        /// be empty. lstInsert may be null or empty, and then only deletes and the update step run.
        /// lstUpdate is passed unchanged to UpdateOrder at the end.
        /// </summary>
        private void updateDataDGV2(OrderSearch[] lstDelete, OrderSearch[] lstInsert, OrderSearch[] lstUpdate)
        {
            // Each delete entry removes at most one row: the first row whose two key columns, as
            // strings, equal OrderId and OrderSubId. An entry with no matching row removes nothing
            // and makes no UpdateSettlePosition call.
            for (int i = 0; i < lstDelete.Length; i++)
            {
                for (int j = 0; j < m_tableDGV2.Rows.Count; j++)
                {
                    if (m_tableDGV2.Rows[j][js.bta(171564)].ToString().Equals(lstDelete[i].OrderId) && m_tableDGV2.Rows[j][js.bta(168807)].ToString().Equals(lstDelete[i].OrderSubId))
                    {
                        // The digit count defaults to 0 when the pair is not found. It is read
                        // from the row's own symbol column before RemoveAt, because after removal
                        // Rows[j] refers to a different row or is out of range.
                        int num = 0;
                        CURRENCYPAIR cURRENCYPAIRWithMasterIndexSortedList = CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(m_tableDGV2.Rows[j][js.bta(168783)].ToString());
                        if (cURRENCYPAIRWithMasterIndexSortedList != null)
                        {
                            // DecimalEffectiveDigit is a string, and int.Parse throws on
                            // non-numeric text. That exception stops the rest of the batch, and
                            // rows already removed stay removed.
                            num = int.Parse(cURRENCYPAIRWithMasterIndexSortedList.DecimalEffectiveDigit);
                        }
                        // RemoveAt shifts every later row down by one. The break ends the scan
                        // right away, so j is never reused against the shifted rows.
                        m_tableDGV2.Rows.RemoveAt(j);
                        // The settle update uses the delete entry's PositionId and OrderType, not
                        // values stored in the removed row; only the digit count comes from the
                        // row.
                        UpdateSettlePosition(lstDelete[i].PositionId, lstDelete[i].OrderType, num);
                        break;
                    }
                }
            }
            OrderSearch[] array = lstInsert;
            // The insert block is skipped when there is nothing to insert or the table is null.
            // The UpdateOrder call at the end still runs in both cases.
            if (array != null && array.Length > 0 && m_tableDGV2 != null)
            {
                for (int i = 0; i < array.Length; i++)
                {
                    // NewRow gives a detached row with the table's schema. It joins the table only
                    // at InsertAt, so if a parse fails partway the current record adds nothing,
                    // while earlier records in the batch are already inserted.
                    DataRow dataRow = m_tableDGV2.NewRow();
                    // These are the fallbacks for a SymbolCode not found among the currency pairs:
                    // digit count 0 and empty symbol text. The sequence column is then left at its
                    // default.
                    int num2 = 0;
                    string value = string.Empty;
                    CURRENCYPAIR cURRENCYPAIRWithMasterIndexSortedList = CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(array[i].SymbolCode);
                    if (cURRENCYPAIRWithMasterIndexSortedList != null)
                    {
                        value = cURRENCYPAIRWithMasterIndexSortedList.SymbolText;
                        dataRow[js.bta(168724)] = cURRENCYPAIRWithMasterIndexSortedList.MarketCondition.symbolSequence;
                        num2 = int.Parse(cURRENCYPAIRWithMasterIndexSortedList.DecimalEffectiveDigit);
                    }
                    dataRow[js.bta(171564)] = array[i].OrderId;
                    // Null and empty OrderStatus differ here. Null writes only an empty status
                    // text. Empty writes 0 to the numeric status column, matches no constant
                    // below, and leaves the text column at its default.
                    if (array[i].OrderStatus != null)
                    {
                        if (!string.IsNullOrEmpty(array[i].OrderStatus))
                        {
                            // int.Parse throws on non-numeric status text, which aborts the batch
                            // from this record on.
                            dataRow[js.bta(168943)] = int.Parse(array[i].OrderStatus);
                        }
                        else
                        {
                            dataRow[js.bta(168943)] = 0;
                        }
                        // The raw status string is compared with ORDER_STATUS_1 to 13. A value
                        // matching none of them leaves the status text column at its default.
                        if (array[i].OrderStatus.Equals(ORDER_STATUS_1_VALUE))
                        {
                            dataRow[js.bta(168911)] = m_rm22.GetString(js.bta(168870), _culInfo);
                        }
                        else if (array[i].OrderStatus.Equals(ORDER_STATUS_2_VALUE))
                        {
                            dataRow[js.bta(168911)] = m_rm22.GetString(js.bta(168835), _culInfo);
                        }
                        else if (array[i].OrderStatus.Equals(ORDER_STATUS_3_VALUE))
                        {
                            dataRow[js.bta(168911)] = m_rm22.GetString(js.bta(168534), _culInfo);
                        }
                        else if (array[i].OrderStatus.Equals(ORDER_STATUS_4_VALUE))
                        {
                            dataRow[js.bta(168911)] = m_rm22.GetString(js.bta(168516), _culInfo);
                        }
                        else if (array[i].OrderStatus.Equals(ORDER_STATUS_5_VALUE))
                        {
                            dataRow[js.bta(168911)] = m_rm22.GetString(js.bta(168674), _culInfo);
                        }
                        else if (array[i].OrderStatus.Equals(ORDER_STATUS_6_VALUE))
                        {
                            dataRow[js.bta(168911)] = m_rm22.GetString(js.bta(168642), _culInfo);
                        }
                        else if (array[i].OrderStatus.Equals(ORDER_STATUS_7_VALUE))
                        {
                            dataRow[js.bta(168911)] = m_rm22.GetString(js.bta(168610), _culInfo);
                        }
                        else if (array[i].OrderStatus.Equals(ORDER_STATUS_8_VALUE))
                        {
                            dataRow[js.bta(168911)] = m_rm22.GetString(js.bta(168316), _culInfo);
                        }
                        else if (array[i].OrderStatus.Equals(ORDER_STATUS_9_VALUE))
                        {
                            dataRow[js.bta(168911)] = m_rm22.GetString(js.bta(169731), _culInfo);
                        }
                        else if (array[i].OrderStatus.Equals(ORDER_STATUS_10_VALUE))
                        {
                            dataRow[js.bta(168911)] = m_rm22.GetString(js.bta(169858), _culInfo);
                        }
                        else if (array[i].OrderStatus.Equals(ORDER_STATUS_11_VALUE))
                        {
                            dataRow[js.bta(168911)] = m_rm22.GetString(js.bta(169342), _culInfo);
                        }
                        else if (array[i].OrderStatus.Equals(ORDER_STATUS_12_VALUE))
                        {
                            dataRow[js.bta(168911)] = m_rm22.GetString(js.bta(169185), _culInfo);
                        }
                        else if (array[i].OrderStatus.Equals(ORDER_STATUS_13_VALUE))
                        {
                            dataRow[js.bta(168911)] = m_rm22.GetString(js.bta(166859), _culInfo);
                        }
                    }
                    else
                    {
                        // With a null status, the numeric status column is not written, so it
                        // keeps its default.
                        dataRow[js.bta(168911)] = "";
                    }
                    // Only null counts as missing here: an empty BuySellType still goes to
                    // GetBuySellImage and into the raw column.
                    if (array[i].BuySellType != null)
                    {
                        dataRow[js.bta(166798)] = array[i].BuySellType;
                        dataRow[js.bta(166428)] = CommonUtility.GetBuySellImage(array[i].BuySellType);
                    }
                    else
                    {
                        dataRow[js.bta(166428)] = "";
                        dataRow[js.bta(166798)] = "";
                    }
                    // The display column takes the looked-up SymbolText, not the code. A code with
                    // no matching pair therefore shows as empty text while the raw code is still
                    // stored.
                    if (array[i].SymbolCode != null)
                    {
                        dataRow[js.bta(166409)] = array[i].SymbolCode;
                        dataRow[js.bta(168783)] = value;
                    }
                    else
                    {
                        dataRow[js.bta(166409)] = "";
                        dataRow[js.bta(168783)] = "";
                    }
                    // The raw sub id is written only when it is non-empty. An inserted row without
                    // one keeps the column default, and if that default is DBNull, ToString gives
                    // "" at the delete match, so the row matches a delete entry whose OrderSubId
                    // is empty.
                    if (!string.IsNullOrEmpty(array[i].OrderSubId))
                    {
                        dataRow[js.bta(168807)] = array[i].OrderSubId;
                        // The sub id is matched against ORDER_METHOD_1 to 9. An unmatched value
                        // keeps the raw id but leaves the method text at its default.
                        if (array[i].OrderSubId.Equals(ORDER_METHOD_1_VALUE))
                        {
                            dataRow[js.bta(166651)] = m_rm22.GetString(js.bta(166622), _culInfo);
                        }
                        else if (array[i].OrderSubId.Equals(ORDER_METHOD_2_VALUE))
                        {
                            dataRow[js.bta(166651)] = m_rm22.GetString(js.bta(166586), _culInfo);
                        }
                        else if (array[i].OrderSubId.Equals(ORDER_METHOD_3_VALUE))
                        {
                            dataRow[js.bta(166651)] = m_rm22.GetString(js.bta(166251), _culInfo);
                        }
                        else if (array[i].OrderSubId.Equals(ORDER_METHOD_4_VALUE))
                        {
                            dataRow[js.bta(166651)] = m_rm22.GetString(js.bta(166194), _culInfo);
                        }
                        else if (array[i].OrderSubId.Equals(ORDER_METHOD_5_VALUE))
                        {
                            dataRow[js.bta(166651)] = m_rm22.GetString(js.bta(166153), _culInfo);
                        }
                        else if (array[i].OrderSubId.Equals(ORDER_METHOD_6_VALUE))
                        {
                            dataRow[js.bta(166651)] = m_rm22.GetString(js.bta(166355), _culInfo);
                        }
                        else if (array[i].OrderSubId.Equals(ORDER_METHOD_7_VALUE))
                        {
                            dataRow[js.bta(166651)] = m_rm22.GetString(js.bta(166332), _culInfo);
                        }
                        else if (array[i].OrderSubId.Equals(ORDER_METHOD_8_VALUE))
                        {
                            dataRow[js.bta(166651)] = m_rm22.GetString(js.bta(166276), _culInfo);
                        }
                        else if (array[i].OrderSubId.Equals(ORDER_METHOD_9_VALUE))
                        {
                            dataRow[js.bta(166651)] = m_rm22.GetString(js.bta(167381), _culInfo);
                        }
                    }
                    else
                    {
                        dataRow[js.bta(166651)] = "";
                    }
                    // Same raw-plus-text pattern, with OrderDiv checked against the four
                    // ORDER_TYPE constants.
                    if (!string.IsNullOrEmpty(array[i].OrderDiv))
                    {
                        dataRow[js.bta(167359)] = array[i].OrderDiv;
                        if (array[i].OrderDiv.Equals(ORDER_TYPE_1_VALUE))
                        {
                            dataRow[js.bta(164483)] = m_rm22.GetString(js.bta(164495), _culInfo);
                        }
                        else if (array[i].OrderDiv.Equals(ORDER_TYPE_2_VALUE))
                        {
                            dataRow[js.bta(164483)] = m_rm22.GetString(js.bta(164219), _culInfo);
                        }
                        else if (array[i].OrderDiv.Equals(ORDER_TYPE_3_VALUE))
                        {
                            dataRow[js.bta(164483)] = m_rm22.GetString(js.bta(165381), _culInfo);
                        }
                        else if (array[i].OrderDiv.Equals(ORDER_TYPE_4_VALUE))
                        {
                            dataRow[js.bta(164483)] = m_rm22.GetString(js.bta(165609), _culInfo);
                        }
                    }
                    else
                    {
                        dataRow[js.bta(164483)] = "";
                    }
                    // Straddle has two known values. Any other non-empty value is stored raw with
                    // no display text.
                    if (!string.IsNullOrEmpty(array[i].Straddle))
                    {
                        dataRow[js.bta(178713)] = array[i].Straddle;
                        if (array[i].Straddle.Equals(CROSS_ORDER_1_VALUE))
                        {
                            dataRow[js.bta(178701)] = m_rm22.GetString(js.bta(178902), _culInfo);
                        }
                        else if (array[i].Straddle.Equals(CROSS_ORDER_2_VALUE))
                        {
                            dataRow[js.bta(178701)] = m_rm22.GetString(js.bta(178883), _culInfo);
                        }
                    }
                    else
                    {
                        dataRow[js.bta(178701)] = "";
                    }
                    // A missing expire type is written as 0, not as an empty string, unlike most
                    // other raw columns.
                    if (!string.IsNullOrEmpty(array[i].OrderExpireType))
                    {
                        dataRow[js.bta(178863)] = array[i].OrderExpireType;
                    }
                    else
                    {
                        dataRow[js.bta(178863)] = 0;
                    }
                    // With an OrderType present, this block first fills the two expiry columns,
                    // then the raw type and its text. Types 5, 6 and 7 put a date-time into one
                    // expiry column and blank the other; every other type works the other way
                    // round, driven by OrderExpireType.
                    if (!string.IsNullOrEmpty(array[i].OrderType))
                    {
                        if (array[i].OrderType == EXECUTION_CONDITION_5_VALUE || array[i].OrderType == EXECUTION_CONDITION_6_VALUE || array[i].OrderType == EXECUTION_CONDITION_7_VALUE)
                        {
                            if (array[i].OrderExpireDate != null && array[i].OrderExpireDate != string.Empty)
                            {
                                // Date and time are joined with a separator before DateTexts.Format formats
                                // them. When OrderExpireTime is null, string concatenation treats
                                // it as empty, so only the date plus the separator is passed.
                                string dateTime = array[i].OrderExpireDate + js.bta(178553) + array[i].OrderExpireTime;
                                // Mode 0 and this pattern are shared with expire type 3 below, so
                                // both paths show date plus time the same way.
                                dataRow[js.bta(178516)] = DateTexts.Format(dateTime, 0, js.bta(178505));
                                dataRow[js.bta(178466)] = string.Empty;
                            }
                            else
                            {
                                dataRow[js.bta(178516)] = "";
                                dataRow[js.bta(178466)] = "";
                            }
                        }
                        else
                        {
                            // For these types the first expiry column is always blank, and the
                            // second depends on OrderExpireType. An expire type matching none of
                            // the four constants leaves the second column at its default.
                            dataRow[js.bta(178516)] = string.Empty;
                            if (array[i].OrderExpireType == EXPIRATION_1_VALUE)
                            {
                                dataRow[js.bta(178466)] = m_rm22.GetString(js.bta(179581), _culInfo);
                            }
                            else if (array[i].OrderExpireType == EXPIRATION_2_VALUE)
                            {
                                dataRow[js.bta(178466)] = m_rm22.GetString(js.bta(179550), _culInfo);
                            }
                            else if (array[i].OrderExpireType == EXPIRATION_3_VALUE)
                            {
                                // The non-short-circuit & evaluates both sides. With a null date,
                                // null != string.Empty is true, so a null date still reaches the
                                // else branch here without an exception.
                                if (array[i].OrderExpireDate != null & array[i].OrderExpireDate != string.Empty)
                                {
                                    string dateTime = array[i].OrderExpireDate + js.bta(178553) + array[i].OrderExpireTime;
                                    dataRow[js.bta(178466)] = DateTexts.Format(dateTime, 0, js.bta(178505));
                                }
                                else
                                {
                                    dataRow[js.bta(178466)] = string.Empty;
                                }
                            }
                            else if (array[i].OrderExpireType == EXPIRATION_4_VALUE)
                            {
                                if (array[i].OrderExpireDate != null & array[i].OrderExpireDate != string.Empty)
                                {
                                    // Expire type 4 formats the date alone, with mode 2 and a
                                    // different pattern; OrderExpireTime is ignored.
                                    dataRow[js.bta(178466)] = DateTexts.Format(array[i].OrderExpireDate, 2, js.bta(179499));
                                }
                                else
                                {
                                    dataRow[js.bta(178466)] = string.Empty;
                                }
                            }
                        }
                        // The raw type is stored whatever it is. Its text comes from the
                        // EXECUTION_CONDITION_1 to 13 chain, and an unmatched type leaves that
                        // text at its default.
                        dataRow[js.bta(179483)] = array[i].OrderType;
                        if (array[i].OrderType == EXECUTION_CONDITION_1_VALUE)
                        {
                            dataRow[js.bta(177722)] = m_rm22.GetString(js.bta(177904), _culInfo);
                        }
                        else if (array[i].OrderType == EXECUTION_CONDITION_2_VALUE)
                        {
                            dataRow[js.bta(177722)] = m_rm22.GetString(js.bta(177893), _culInfo);
                        }
                        else if (array[i].OrderType == EXECUTION_CONDITION_3_VALUE)
                        {
                            dataRow[js.bta(177722)] = m_rm22.GetString(js.bta(177849), _culInfo);
                        }
                        else if (array[i].OrderType == EXECUTION_CONDITION_4_VALUE)
                        {
                            dataRow[js.bta(177722)] = m_rm22.GetString(js.bta(177529), _culInfo);
                        }
                        else if (array[i].OrderType == EXECUTION_CONDITION_5_VALUE)
                        {
                            dataRow[js.bta(177722)] = m_rm22.GetString(js.bta(177497), _culInfo);
                        }
                        else if (array[i].OrderType == EXECUTION_CONDITION_6_VALUE)
                        {
                            dataRow[js.bta(177722)] = m_rm22.GetString(js.bta(177585), _culInfo);
                        }
                        else if (array[i].OrderType == EXECUTION_CONDITION_7_VALUE)
                        {
                            dataRow[js.bta(177722)] = m_rm22.GetString(js.bta(177580), _culInfo);
                        }
                        else if (array[i].OrderType == EXECUTION_CONDITION_8_VALUE)
                        {
                            dataRow[js.bta(177722)] = m_rm22.GetString(js.bta(177551), _culInfo);
                        }
                        else if (array[i].OrderType == EXECUTION_CONDITION_9_VALUE)
                        {
                            dataRow[js.bta(177722)] = m_rm22.GetString(js.bta(177234), _culInfo);
                        }
                        else if (array[i].OrderType == EXECUTION_CONDITION_10_VALUE)
                        {
                            dataRow[js.bta(177722)] = m_rm22.GetString(js.bta(177210), _culInfo);
                        }
                        else if (array[i].OrderType == EXECUTION_CONDITION_11_VALUE)
                        {
                            dataRow[js.bta(177722)] = m_rm22.GetString(js.bta(177174), _culInfo);
                        }
                        else if (array[i].OrderType == EXECUTION_CONDITION_12_VALUE)
                        {
                            dataRow[js.bta(177722)] = m_rm22.GetString(js.bta(177164), _culInfo);
                        }
                        else if (array[i].OrderType == EXECUTION_CONDITION_13_VALUE)
                        {
                            dataRow[js.bta(177722)] = m_rm22.GetString(js.bta(177390), _culInfo);
                        }
                    }
                    else
                    {
                        // An empty or null OrderType resets both expiry columns and the text
                        // column to empty, and writes 0 as the raw type.
                        dataRow[js.bta(177722)] = "";
                        dataRow[js.bta(179483)] = 0;
                        dataRow[js.bta(178466)] = "";
                        dataRow[js.bta(178516)] = "";
                    }
                    if (array[i].OrderPrice != null && array[i].OrderPrice != string.Empty)
                    {
                        // The display text is built from the raw price with the pair's digit
                        // count, which is 0 for an unknown pair. The numeric column is parsed
                        // separately by double.Parse under the current culture, so the two columns
                        // can differ in precision.
                        dataRow[js.bta(174965)] = CommonUtility.FormatLongValue(CommonUtility.FormatDecimalText(array[i].OrderPrice, num2));
                        dataRow[js.bta(174915)] = double.Parse(array[i].OrderPrice);
                    }
                    else
                    {
                        dataRow[js.bta(174965)] = string.Empty;
                        dataRow[js.bta(174915)] = 0;
                    }
                    // AdjPrice follows the same pattern as OrderPrice: digit-count display text
                    // plus a double column, or empty text and 0.
                    if (!string.IsNullOrEmpty(array[i].AdjPrice))
                    {
                        dataRow[js.bta(175069)] = CommonUtility.FormatLongValue(CommonUtility.FormatDecimalText(array[i].AdjPrice, num2));
                        dataRow[js.bta(175027)] = double.Parse(array[i].AdjPrice);
                    }
                    else
                    {
                        dataRow[js.bta(175069)] = string.Empty;
                        dataRow[js.bta(175027)] = 0;
                    }
                    if (array[i].OrderQty != null && array[i].OrderQty != string.Empty)
                    {
                        dataRow[js.bta(174714)] = array[i].OrderQty;
                        // Every occurrence of one marker string is removed before int.Parse.
                        // Quantity text with a decimal point or any other character still throws.
                        dataRow[js.bta(174682)] = int.Parse(array[i].OrderQty.Replace(js.bta(174655), ""));
                    }
                    else
                    {
                        dataRow[js.bta(174714)] = string.Empty;
                        dataRow[js.bta(174682)] = 0;
                    }
                    if (array[i].OrderReceivedDate != null && array[i].OrderReceivedDate != string.Empty)
                    {
                        array[i].OrderReceivedDate.Split('.');
                        // OrderReceivedDate and ActivateDateTime go through FormatDateTime with
                        // the same pattern, so both columns show the same style.
                        dataRow[js.bta(174614)] = DateTexts.FormatDateTime(array[i].OrderReceivedDate, js.bta(174835));
                    }
                    else
                    {
                        dataRow[js.bta(174614)] = string.Empty;
                    }
                    if (!string.IsNullOrEmpty(array[i].Slippage))
                    {
                        dataRow[js.bta(174788)] = array[i].Slippage;
                    }
                    else
                    {
                        dataRow[js.bta(174788)] = string.Empty;
                    }
                    // The position id is stored as given, and the same value, even if empty, goes
                    // to UpdateSettlePosition after the insert.
                    if (!string.IsNullOrEmpty(array[i].PositionId))
                    {
                        dataRow[js.bta(174723)] = array[i].PositionId;
                    }
                    else
                    {
                        dataRow[js.bta(174723)] = string.Empty;
                    }
                    // Both flags are copied straight from the record with no empty or null
                    // handling.
                    dataRow[js.bta(174386)] = array[i].CancelableFlag;
                    dataRow[js.bta(174369)] = array[i].CorrectableFlag;
                    if (!string.IsNullOrEmpty(array[i].PipSpread))
                    {
                        // The display text comes from the raw string, but the numeric column uses
                        // long.Parse. A fractional pip spread such as "1.5" therefore throws
                        // instead of being stored.
                        dataRow[js.bta(174353)] = CommonUtility.FormatLongValue(array[i].PipSpread);
                        dataRow[js.bta(174366)] = long.Parse(array[i].PipSpread);
                    }
                    else
                    {
                        dataRow[js.bta(174353)] = string.Empty;
                        dataRow[js.bta(174366)] = 0;
                    }
                    if (!string.IsNullOrEmpty(array[i].ActivatePrice))
                    {
                        // ActivatePrice is formatted by the symbol text rather than by the digit
                        // count used for the prices above. The 0d fallback keeps the empty case a
                        // double, like the parsed value.
                        dataRow[js.bta(174582)] = CommonUtility.FormatLongValue(CommonUtility.FormatTextBySymbol(array[i].ActivatePrice, value));
                        dataRow[js.bta(174568)] = double.Parse(array[i].ActivatePrice);
                    }
                    else
                    {
                        dataRow[js.bta(174582)] = string.Empty;
                        dataRow[js.bta(174568)] = 0d;
                    }
                    if (!string.IsNullOrEmpty(array[i].AcceptSpread))
                    {
                        // AcceptSpread uses the same symbol-based formatting and double fallback
                        // as ActivatePrice.
                        dataRow[js.bta(174179)] = CommonUtility.FormatLongValue(CommonUtility.FormatTextBySymbol(array[i].AcceptSpread, value));
                        dataRow[js.bta(174168)] = double.Parse(array[i].AcceptSpread);
                    }
                    else
                    {
                        dataRow[js.bta(174179)] = string.Empty;
                        dataRow[js.bta(174168)] = 0d;
                    }
                    if (!string.IsNullOrEmpty(array[i].ActivateDateTime))
                    {
                        array[i].ActivateDateTime.Split('.');
                        dataRow[js.bta(174121)] = DateTexts.FormatDateTime(array[i].ActivateDateTime, js.bta(174835));
                    }
                    else
                    {
                        dataRow[js.bta(174121)] = string.Empty;
                    }
                    // Inserting at index 0 puts each new row on top. Records A, B, C in one batch
                    // therefore end up as C, B, A above all older rows.
                    m_tableDGV2.Rows.InsertAt(dataRow, 0);
                    // The settle update runs only after the row is in the table, using the digit
                    // count found for this record (0 if the pair is unknown).
                    UpdateSettlePosition(array[i].PositionId, array[i].OrderType, num2);
                }
            }
            // Updates run last, after both deletes and inserts, so they act on the table as those
            // steps left it.
            UpdateOrder(lstUpdate);
        }
    }
}
