/*
 * Keeps a form's order grid and position grid in step with cached order and position data.
 * UpdateOrder copies the fields of each incoming OrderSearch onto the matching row of m_tableDGV2.
 * It turns codes into localized text from m_rm22 and formats prices to the currency pair's digit
 * count. For each matched row it calls UpdateSettlePosition, which rebuilds the settle columns of
 * the m_tbData rows for that position and then calls addFormatCellCondition. updateData rebuilds
 * m_tbData from the RawPosition cache. Both paths read settle prices through the GetSettle*
 * helpers, which scan the RawOrderList cache as it stands at call time.
 */
using Penguin.Data;
using Penguin.AppCode;
using Penguin.AppCode.Data.Collection;
using Penguin.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

namespace Penguin.Forms
{
	public partial class HRSFX023000 : MDIForm
	{
		#region Function

		/// <summary>
        /// update ol information
		/// </summary>
		private void UpdateOrder(OrderSearch[] lstUpdate)
		{
			// An empty array returns at once; a null array would throw here when Length is read.
			if (lstUpdate.Length == 0)
			{
				return;
			}

			// Each update is matched by a linear scan of the grid rows, so the cost grows with
			// updates times rows. The break at the end stops the scan at the first matching row,
			// so only that row receives the update. An update whose ids match no row is skipped
			// without notice.
			for (int index1 = 0; index1 < lstUpdate.Length; index1++)
			{
				for (int index2 = 0; index2 < m_tableDGV2.Rows.Count; index2++)
				{
					// The digit count comes from the update's own symbol code and drives the price
					// and spread formatting below. UpdateSettlePosition further down instead gets
					// its digit count from the grid row's SYMBOL_CODE cell.
					int decimalDigit = CurencyPairs.Instance().GetDecimalEffectiveDigitWithMasterIndexSortedList(lstUpdate[index1].SymbolCode);
					// A row matches only when both ORDER_ID and ORDER_SUB_ID equal the update's
					// values. The comparison is string Equals, so it is ordinal and
					// case-sensitive. An empty cell's ToString gives an empty string and matches
					// only an empty id.
					if (m_tableDGV2.Rows[index2][CN.ORDER_ID].ToString().Equals(lstUpdate[index1].OrderId) && m_tableDGV2.Rows[index2][CN.ORDER_SUB_ID].ToString().Equals(lstUpdate[index1].OrderSubId))
					{
						// set Order ID
						m_tableDGV2.Rows[index2][CN.ORDER_ID] = lstUpdate[index1].OrderId;

						#region set OrderStatusCode - Status

						// set OrderStatusCode
						if (!string.IsNullOrEmpty(lstUpdate[index1].OrderStatus))
							m_tableDGV2.Rows[index2][CN.ORDER_STATUS_CODE] = int.Parse(lstUpdate[index1].OrderStatus);
						else
							m_tableDGV2.Rows[index2][CN.ORDER_STATUS_CODE] = 0;

						// set OrderStatus - Status
						if (!string.IsNullOrEmpty(lstUpdate[index1].OrderStatus))
						{
							// ORDER_STATUS_CODE was set just above with int.Parse, which throws on
							// non-numeric status text and ends the whole update loop. The status
							// values map to resource keys that are not numbered the same way:
							// values 6 through 13 use keys 9, 10, 11, 12, 20, 21, 30 and 100. A
							// status that matches none of the thirteen values leaves the STATUS
							// cell as it was.
							if (lstUpdate[index1].OrderStatus.Equals(this.ORDER_STATUS_1_VALUE))
							    m_tableDGV2.Rows[index2][CN.STATUS] =
							        m_rm22.GetString("ORDER_STATUS_1", _culInfo);
							else if (lstUpdate[index1].OrderStatus.Equals(this.ORDER_STATUS_2_VALUE))
							    m_tableDGV2.Rows[index2][CN.STATUS] =
							        m_rm22.GetString("ORDER_STATUS_2", _culInfo);
							else if (lstUpdate[index1].OrderStatus.Equals(this.ORDER_STATUS_3_VALUE))
							    m_tableDGV2.Rows[index2][CN.STATUS] =
							        m_rm22.GetString("ORDER_STATUS_3", _culInfo);
							else if (lstUpdate[index1].OrderStatus.Equals(this.ORDER_STATUS_4_VALUE))
							    m_tableDGV2.Rows[index2][CN.STATUS] =
							        m_rm22.GetString("ORDER_STATUS_4", _culInfo);
							else if (lstUpdate[index1].OrderStatus.Equals(this.ORDER_STATUS_5_VALUE))
							    m_tableDGV2.Rows[index2][CN.STATUS] =
							        m_rm22.GetString("ORDER_STATUS_5", _culInfo);
							else if (lstUpdate[index1].OrderStatus.Equals(this.ORDER_STATUS_6_VALUE))
							    m_tableDGV2.Rows[index2][CN.STATUS] =
							        m_rm22.GetString("ORDER_STATUS_9", _culInfo);
							else if (lstUpdate[index1].OrderStatus.Equals(this.ORDER_STATUS_7_VALUE))
							    m_tableDGV2.Rows[index2][CN.STATUS] =
							        m_rm22.GetString("ORDER_STATUS_10", _culInfo);
							else if (lstUpdate[index1].OrderStatus.Equals(this.ORDER_STATUS_8_VALUE))
							    m_tableDGV2.Rows[index2][CN.STATUS] =
							        m_rm22.GetString("ORDER_STATUS_11", _culInfo);
							else if (lstUpdate[index1].OrderStatus.Equals(this.ORDER_STATUS_9_VALUE))
							    m_tableDGV2.Rows[index2][CN.STATUS] =
							        m_rm22.GetString("ORDER_STATUS_12", _culInfo);
							else if (lstUpdate[index1].OrderStatus.Equals(this.ORDER_STATUS_10_VALUE))
							    m_tableDGV2.Rows[index2][CN.STATUS] =
							        m_rm22.GetString("ORDER_STATUS_20", _culInfo);
							else if (lstUpdate[index1].OrderStatus.Equals(this.ORDER_STATUS_11_VALUE))
							    m_tableDGV2.Rows[index2][CN.STATUS] =
							        m_rm22.GetString("ORDER_STATUS_21", _culInfo);
							else if (lstUpdate[index1].OrderStatus.Equals(this.ORDER_STATUS_12_VALUE))
							    m_tableDGV2.Rows[index2][CN.STATUS] =
							        m_rm22.GetString("ORDER_STATUS_30", _culInfo);
							else if (lstUpdate[index1].OrderStatus.Equals(this.ORDER_STATUS_13_VALUE))
							    m_tableDGV2.Rows[index2][CN.STATUS] =
							        m_rm22.GetString("ORDER_STATUS_100", _culInfo);
						}
						else
						{
							// With no status, the display text is cleared here and the status code
							// was set to 0 above.
							m_tableDGV2.Rows[index2][CN.STATUS] = "";
						}

						#endregion

						#region set OrderDiv - New order/Repayment order

						// set OrderDiv
						if (!string.IsNullOrEmpty(lstUpdate[index1].OrderDiv))
						{
							// The raw division code is stored first and the display text is picked
							// from four known values. An unknown code leaves the old display text
							// in place. An empty code clears only the display column and leaves
							// ORDER_DIV unchanged.
							m_tableDGV2.Rows[index2][CN.ORDER_DIV] =
							    lstUpdate[index1].OrderDiv;
							if (lstUpdate[index1].OrderDiv.Equals(this.ORDER_TYPE_1_VALUE))
						    {
						        m_tableDGV2.Rows[index2][CN.ORDER_TYPE_DISPLAY] =
						            m_rm22.GetString("ORDER_TYPE_1", _culInfo);
						    }
						    else if (lstUpdate[index1].OrderDiv.Equals(this.ORDER_TYPE_2_VALUE))
						    {
						        m_tableDGV2.Rows[index2][CN.ORDER_TYPE_DISPLAY] =
						            m_rm22.GetString("ORDER_TYPE_2", _culInfo);
						    }
						    else if (lstUpdate[index1].OrderDiv.Equals(this.ORDER_TYPE_3_VALUE))
						    {
						        m_tableDGV2.Rows[index2][CN.ORDER_TYPE_DISPLAY] =
						            m_rm22.GetString("ORDER_TYPE_3", _culInfo);
						    }
						    else if (lstUpdate[index1].OrderDiv.Equals(this.ORDER_TYPE_4_VALUE))
						    {
						        m_tableDGV2.Rows[index2][CN.ORDER_TYPE_DISPLAY] =
						            m_rm22.GetString("ORDER_TYPE_4", _culInfo);
						    }
						}
						else
						{
							m_tableDGV2.Rows[index2][CN.ORDER_TYPE_DISPLAY] =
							    "";
						}

						#endregion

						#region set CrossOrderDiv - Settle/Trade

						// set Cross Order Div
						if (!string.IsNullOrEmpty(lstUpdate[index1].Straddle))
						{
							// The same pattern applies here. The raw Straddle value is stored, two
							// values have display text, and an empty value clears only the display
							// column.
							m_tableDGV2.Rows[index2][CN.CROSS_ORDER_DIV] = lstUpdate[index1].Straddle;
							if (lstUpdate[index1].Straddle.Equals(this.CROSS_ORDER_1_VALUE))
							    m_tableDGV2.Rows[index2][CN.CROSS_ORDER_DIV_DISPLAY] =
							        m_rm22.GetString("CROSS_ORDER_1", _culInfo);
							else if (lstUpdate[index1].Straddle.Equals(this.CROSS_ORDER_2_VALUE))
							    m_tableDGV2.Rows[index2][CN.CROSS_ORDER_DIV_DISPLAY] =
							        m_rm22.GetString("CROSS_ORDER_2", _culInfo);
						}
						else
						{
							m_tableDGV2.Rows[index2][CN.CROSS_ORDER_DIV_DISPLAY] = "";
						}

						#endregion

						// set OrderExpireType
						if (!string.IsNullOrEmpty(lstUpdate[index1].OrderExpireType))
							m_tableDGV2.Rows[index2][CN.ORDER_EXPIRE_TYPE] =
							    lstUpdate[index1].OrderExpireType;
						else
							m_tableDGV2.Rows[index2][CN.ORDER_EXPIRE_TYPE] = 0;

						#region set OrderExpireType - Expiration

						// set ExpireDateTime
						if (lstUpdate[index1].OrderType != null)
						{
							// For execution conditions 5, 6 and 7, the expiry datetime column
							// receives the formatted date and time, and its display column is
							// blanked. For every other condition the raw column is blanked and the
							// display text is chosen by expiry type. When OrderType is null this
							// block is skipped, and the execution condition block below clears
							// both expiry columns instead.
							if (lstUpdate[index1].OrderType == this.EXECUTION_CONDITION_5_VALUE
							    || lstUpdate[index1].OrderType == this.EXECUTION_CONDITION_6_VALUE
							    || lstUpdate[index1].OrderType == this.EXECUTION_CONDITION_7_VALUE)
							{
							    // Only the date is checked here. If the time is empty, the joined
							    // text becomes the date followed by a trailing space, and that is
							    // what DateTexts.Format receives.
							    if (lstUpdate[index1].OrderExpireDate != null &&
							        lstUpdate[index1].OrderExpireDate != string.Empty)
							    {
							        // The date, a fixed separator and the time are joined into one
							        // string, and DateTexts.Format formats that string with a screen format
							        // key.
							        string temp = lstUpdate[index1].OrderExpireDate +
							                      " " +
							                      lstUpdate[index1].OrderExpireTime;
							        m_tableDGV2.Rows[index2][CN.ORDER_EXPIRE_DATETIME] =
							            DateTexts.Format(temp, 0, "SCRID1_FORMAT07");
							        m_tableDGV2.Rows[index2][CN.ORDER_EXPIRE_DATETIME_DISPLAY] = string.Empty;
							    }
							    else
							    {
							        m_tableDGV2.Rows[index2][CN.ORDER_EXPIRE_DATETIME] = "";
							        m_tableDGV2.Rows[index2][CN.ORDER_EXPIRE_DATETIME_DISPLAY] = "";
							    }
							}
							else
							{
							    m_tableDGV2.Rows[index2][CN.ORDER_EXPIRE_DATETIME] = string.Empty;
							    // Expiry types 1 and 2 show fixed localized text. Type 3 shows
							    // date and time only when both are present. Type 4 shows the date
							    // alone, formatted with mode 2 and key SCRID1_FORMAT09. Any other
							    // type leaves the display cell unchanged.
							    if (lstUpdate[index1].OrderExpireType == this.EXPIRATION_1_VALUE)
							        m_tableDGV2.Rows[index2][CN.ORDER_EXPIRE_DATETIME_DISPLAY] = m_rm22.GetString("EXPIRATION_1", _culInfo)
							            ;
							    else if (lstUpdate[index1].OrderExpireType == this.EXPIRATION_2_VALUE)
							        m_tableDGV2.Rows[index2][CN.ORDER_EXPIRE_DATETIME_DISPLAY] = m_rm22.GetString("EXPIRATION_2", _culInfo)
							            ;
							    else if (lstUpdate[index1].OrderExpireType == this.EXPIRATION_3_VALUE)
							    {
							        // Unlike the condition 5–7 branch above, type 3 needs both the
							        // date and the time before it formats anything.
							        if (lstUpdate[index1].OrderExpireDate != null &&
							            lstUpdate[index1].OrderExpireDate != string.Empty &&
							            lstUpdate[index1].OrderExpireTime != null &&
							            lstUpdate[index1].OrderExpireTime != string.Empty)
							        {
							            string strTime = lstUpdate[index1].OrderExpireDate +
							                             " " +
							                             lstUpdate[index1].OrderExpireTime;
							            m_tableDGV2.Rows[index2][CN.ORDER_EXPIRE_DATETIME_DISPLAY] =
							                DateTexts.Format(strTime, 0, "SCRID1_FORMAT07");
							        }
							        else
							            m_tableDGV2.Rows[index2][CN.ORDER_EXPIRE_DATETIME_DISPLAY] = string.Empty;
							    }
							    else if (lstUpdate[index1].OrderExpireType == this.EXPIRATION_4_VALUE)
							    {
							        // This check uses the non-short-circuit &, so both comparisons
							        // run. Comparing a null string with string.Empty does not
							        // throw, so the result is the same as with &&.
							        if (lstUpdate[index1].OrderExpireDate != null &
							            lstUpdate[index1].OrderExpireDate != string.Empty)
							            m_tableDGV2.Rows[index2][CN.ORDER_EXPIRE_DATETIME_DISPLAY] =
							                DateTexts.Format(lstUpdate[index1].OrderExpireDate, 2,
							                    "SCRID1_FORMAT09");
							        else
							            m_tableDGV2.Rows[index2][CN.ORDER_EXPIRE_DATETIME_DISPLAY] = string.Empty;
							    }
							}
						}

						#endregion

						#region set Order Execution Condition - Execution condition

						// set Order Execution Condition
						if (lstUpdate[index1].OrderType != null)
						{
							// The raw order type is stored and one of thirteen known values picks
							// the display text. An unknown type leaves the previous display text
							// in place.
							m_tableDGV2.Rows[index2][CN.EXECUTION_CONDITION] = lstUpdate[index1].OrderType;
							if (lstUpdate[index1].OrderType == this.EXECUTION_CONDITION_1_VALUE)
							    m_tableDGV2.Rows[index2][CN.EXECUTION_CONDITION_DISPLAY] =
							        m_rm22.GetString("EXECUTION_CONDITION_1", _culInfo);
							else if (lstUpdate[index1].OrderType == this.EXECUTION_CONDITION_2_VALUE)
							    m_tableDGV2.Rows[index2][CN.EXECUTION_CONDITION_DISPLAY] =
							        m_rm22.GetString("EXECUTION_CONDITION_2", _culInfo);
							else if (lstUpdate[index1].OrderType == this.EXECUTION_CONDITION_3_VALUE)
							    m_tableDGV2.Rows[index2][CN.EXECUTION_CONDITION_DISPLAY] =
							        m_rm22.GetString("EXECUTION_CONDITION_3", _culInfo);
							else if (lstUpdate[index1].OrderType == this.EXECUTION_CONDITION_4_VALUE)
							    m_tableDGV2.Rows[index2][CN.EXECUTION_CONDITION_DISPLAY] =
							        m_rm22.GetString("EXECUTION_CONDITION_4", _culInfo);
							else if (lstUpdate[index1].OrderType == this.EXECUTION_CONDITION_5_VALUE)
							    m_tableDGV2.Rows[index2][CN.EXECUTION_CONDITION_DISPLAY] =
							        m_rm22.GetString("EXECUTION_CONDITION_5", _culInfo);
							else if (lstUpdate[index1].OrderType == this.EXECUTION_CONDITION_6_VALUE)
							    m_tableDGV2.Rows[index2][CN.EXECUTION_CONDITION_DISPLAY] =
							        m_rm22.GetString("EXECUTION_CONDITION_6", _culInfo);
							else if (lstUpdate[index1].OrderType == this.EXECUTION_CONDITION_7_VALUE)
							    m_tableDGV2.Rows[index2][CN.EXECUTION_CONDITION_DISPLAY] =
							        m_rm22.GetString("EXECUTION_CONDITION_7", _culInfo);
							else if (lstUpdate[index1].OrderType == this.EXECUTION_CONDITION_8_VALUE)
							    m_tableDGV2.Rows[index2][CN.EXECUTION_CONDITION_DISPLAY] =
							        m_rm22.GetString("EXECUTION_CONDITION_8", _culInfo);
							else if (lstUpdate[index1].OrderType == this.EXECUTION_CONDITION_9_VALUE)
							    m_tableDGV2.Rows[index2][CN.EXECUTION_CONDITION_DISPLAY] =
							        m_rm22.GetString("EXECUTION_CONDITION_9", _culInfo);
							else if (lstUpdate[index1].OrderType == this.EXECUTION_CONDITION_10_VALUE)
							    m_tableDGV2.Rows[index2][CN.EXECUTION_CONDITION_DISPLAY] =
							        m_rm22.GetString("EXECUTION_CONDITION_10", _culInfo);
							else if (lstUpdate[index1].OrderType == this.EXECUTION_CONDITION_11_VALUE)
							    m_tableDGV2.Rows[index2][CN.EXECUTION_CONDITION_DISPLAY] =
							        m_rm22.GetString("EXECUTION_CONDITION_11", _culInfo);
							else if (lstUpdate[index1].OrderType == this.EXECUTION_CONDITION_12_VALUE)
							    m_tableDGV2.Rows[index2][CN.EXECUTION_CONDITION_DISPLAY] =
							        m_rm22.GetString("EXECUTION_CONDITION_12", _culInfo);
							else if (lstUpdate[index1].OrderType == this.EXECUTION_CONDITION_13_VALUE)
							    m_tableDGV2.Rows[index2][CN.EXECUTION_CONDITION_DISPLAY] =
							        m_rm22.GetString("EXECUTION_CONDITION_13", _culInfo);
						}
						else
						{
							// A null OrderType resets the execution condition to 0 and clears both
							// expiry columns. This covers the row, because the expiry block above
							// skipped it.
							m_tableDGV2.Rows[index2][CN.EXECUTION_CONDITION_DISPLAY] = "";
							m_tableDGV2.Rows[index2][CN.EXECUTION_CONDITION] = 0;
							m_tableDGV2.Rows[index2][CN.ORDER_EXPIRE_DATETIME_DISPLAY] = "";
							m_tableDGV2.Rows[index2][CN.ORDER_EXPIRE_DATETIME] = "";
						}

						#endregion

						#region set Price 

						// set OrderPrice
						if (lstUpdate[index1].OrderPrice != null && lstUpdate[index1].OrderPrice != string.Empty)
						{
							// The display text is rounded to the pair's digits by
							// FormatDecimalText, then passed through FormatLongValue. The sort
							// column gets double.Parse of the raw text so that the grid sorts by
							// number, not by text. double.Parse follows the current culture and
							// throws on text it cannot read.
							m_tableDGV2.Rows[index2][CN.ORDER_PRICE] = CommonUtility.FormatLongValue(CommonUtility.FormatDecimalText(lstUpdate[index1].OrderPrice, decimalDigit));
							m_tableDGV2.Rows[index2][CN.ORDER_PRICE_SORT] = double.Parse(lstUpdate[index1].OrderPrice);
						}
						else
						{
							m_tableDGV2.Rows[index2][CN.ORDER_PRICE] = string.Empty;
							m_tableDGV2.Rows[index2][CN.ORDER_PRICE_SORT] = 0;
						}

						// set AdjPrice
						if (!string.IsNullOrEmpty(lstUpdate[index1].AdjPrice))
						{
							// An empty adjustment price stores null in the display column, where
							// the order price above uses string.Empty. The sort value falls back
							// to 0.
							m_tableDGV2.Rows[index2][CN.ADJUSTMENT_PRICE] = CommonUtility.FormatLongValue(CommonUtility.FormatDecimalText(lstUpdate[index1].AdjPrice, decimalDigit));
							m_tableDGV2.Rows[index2][CN.ADJUSTMENT_PRICE_SORT] = double.Parse(lstUpdate[index1].AdjPrice);
						}
						else
						{
							m_tableDGV2.Rows[index2][CN.ADJUSTMENT_PRICE] = null;
							m_tableDGV2.Rows[index2][CN.ADJUSTMENT_PRICE_SORT] = 0;
						}

						// set ActivatePrice
						if (!string.IsNullOrEmpty(lstUpdate[index1].ActivatePrice))
						{
							// The activate price follows the same rule as the adjustment price:
							// the formatted text plus a numeric sort value, or null and 0 when it
							// is empty.
							m_tableDGV2.Rows[index2][CN.ACTIVATE_PRICE] = CommonUtility.FormatLongValue(CommonUtility.FormatDecimalText(lstUpdate[index1].ActivatePrice, decimalDigit));
							m_tableDGV2.Rows[index2][CN.ACTIVATE_PRICE_SORT] = double.Parse(lstUpdate[index1].ActivatePrice);
						}
						else
						{
							m_tableDGV2.Rows[index2][CN.ACTIVATE_PRICE] = null;
							m_tableDGV2.Rows[index2][CN.ACTIVATE_PRICE_SORT] = 0;
						}

						#endregion

						#region set OrderQty - Order quantity

						// set OrderQty
						if (lstUpdate[index1].OrderQty != null && lstUpdate[index1].OrderQty != string.Empty)
						{
							// The quantity is shown exactly as received. The sort value strips
							// Resources.COMMA before int.Parse, so grouped text sorts as a whole
							// number. Text beyond the int range, or with other characters, makes
							// int.Parse throw.
							m_tableDGV2.Rows[index2][CN.ORDER_QUANTITY] =
								lstUpdate[index1].OrderQty;
							m_tableDGV2.Rows[index2][CN.ORDER_QUANTITY_SORT] =
								int.Parse(lstUpdate[index1].OrderQty.Replace(Resources.COMMA, ""));
						}
						else
						{
							m_tableDGV2.Rows[index2][CN.ORDER_QUANTITY] = string.Empty;
							m_tableDGV2.Rows[index2][CN.ORDER_QUANTITY_SORT] = 0;
						}

						#endregion

						#region set OrderReceivedDate - Order received datetime

						// set OrderReceivedDate
						if (lstUpdate[index1].OrderReceivedDate != null && lstUpdate[index1].OrderReceivedDate != string.Empty)
						{
							// DateTexts.FormatDateTime formats the received timestamp with the same screen format
							// key used for expiry times.
							m_tableDGV2.Rows[index2][CN.ORDER_RECEIVED_DATE] = DateTexts.FormatDateTime(lstUpdate[index1].OrderReceivedDate, "SCRID1_FORMAT07");
						}
						else
						{
							// An absent received date is shown as an empty cell. Unlike the
							// activation time below, a bad received date is not caught and ends
							// the update.
							m_tableDGV2.Rows[index2][CN.ORDER_RECEIVED_DATE] = string.Empty;
						}

						#endregion

						#region set ActivateDateTime - Activated datetime

						// set ActivateDateTime
						if (lstUpdate[index1].ActivateDateTime != null && lstUpdate[index1].ActivateDateTime != string.Empty)
						{
							// Any failure while formatting the activation time is swallowed. The
							// cell then keeps whatever value it held before, so a bad timestamp
							// never stops the remaining columns from updating.
							try
							{
								m_tableDGV2.Rows[index2][CN.ACTIVATE_DATE_TIME] = DateTexts.FormatDateTime(lstUpdate[index1].ActivateDateTime, "SCRID1_FORMAT07");
							}
							catch 
							{
							}
						}
						else
						{
							// An absent activation time clears the cell. This differs from a
							// failed parse, which leaves the cell as it was.
							m_tableDGV2.Rows[index2][CN.ACTIVATE_DATE_TIME] = string.Empty;
						}

						#endregion

						// Update Slippage
						if (!string.IsNullOrEmpty(lstUpdate[index1].Slippage))
							m_tableDGV2.Rows[index2][CN.SLIPPAGE] =
							    lstUpdate[index1].Slippage;
						else
							m_tableDGV2.Rows[index2][CN.SLIPPAGE] = null;

						#region Position ID

						// Position ID
						if (!string.IsNullOrEmpty(lstUpdate[index1].PositionId))
							m_tableDGV2.Rows[index2][CN.POSITION_ID] =
							    lstUpdate[index1].PositionId;
						else
							m_tableDGV2.Rows[index2][CN.POSITION_ID] = string.Empty;

						#endregion

						// Update CancelableDiv
						m_tableDGV2.Rows[index2][CN.CANCELABLE_FLAG] = lstUpdate[index1].CancelableFlag;

						// Update CorrectableDiv
						m_tableDGV2.Rows[index2][CN.CORRECTABLE_FLAG] = lstUpdate[index1].CorrectableFlag;

						// Update PipSpread
						if (!string.IsNullOrEmpty(lstUpdate[index1].PipSpread))
						{
							// The pip spread is shown through FormatLongValue only, with no
							// decimal rounding. Its sort value is read with long.Parse.
							m_tableDGV2.Rows[index2][CN.PIP_SPREAD] = CommonUtility.FormatLongValue(lstUpdate[index1].PipSpread);
							m_tableDGV2.Rows[index2][CN.PIP_SPREAD_SORT] = long.Parse(lstUpdate[index1].PipSpread);
						}
						else
						{
							m_tableDGV2.Rows[index2][CN.PIP_SPREAD] = string.Empty;
							m_tableDGV2.Rows[index2][CN.PIP_SPREAD_SORT] = 0;
						}

						// Update AcceptSpread
						if (!string.IsNullOrEmpty(lstUpdate[index1].AcceptSpread))
						{
							// The display is rounded to the pair's digits, but the sort value uses
							// int.Parse, so this path expects whole-number text.
							m_tableDGV2.Rows[index2][CN.ACCEPT_SPREAD] = CommonUtility.FormatLongValue(CommonUtility.FormatDecimalText(lstUpdate[index1].AcceptSpread, decimalDigit));
							m_tableDGV2.Rows[index2][CN.ACCEPT_SPREAD_SORT] = int.Parse(lstUpdate[index1].AcceptSpread);
						}
						else
						{
							m_tableDGV2.Rows[index2][CN.ACCEPT_SPREAD] = null;
							m_tableDGV2.Rows[index2][CN.ACCEPT_SPREAD_SORT] = 0;
						}

						// The position grid is refreshed once per matched order, after every order
						// column is written. A null OrderType is passed as an empty string, which
						// matches none of the settle groups, so only the activate price column is
						// rebuilt. The digit count is read again from the row's SYMBOL_CODE cell.
						UpdateSettlePosition(lstUpdate[index1].PositionId, lstUpdate[index1].OrderType ?? string.Empty, CurencyPairs.Instance().GetDecimalEffectiveDigitWithMasterIndexSortedList(m_tableDGV2.Rows[index2][CN.SYMBOL_CODE].ToString()));

						// Detection End of Process
						break;
					}
				}
			}
		}

		/// <summary>
		/// Update data for Position grid
		/// </summary>
		/// <param name="positionID"></param>
		/// <param name="orderType"></param>
		/// <param name="decimalDigit">Decimal digit</param>
		private void UpdateSettlePosition(string positionID, string orderType, int decimalDigit)
		{
			// Every row is checked with no early exit, so each position row carrying this id is
			// refreshed. A null positionID never matches, because Equals(null) is false.
			for (int index3 = 0; index3 < m_tbData.Rows.Count; index3++)
			{
				if (m_tbData.Rows[index3][CN.POSITION_ID1].ToString().Equals(positionID))
				{
					// The order types form the same three groups that GetSettleLimit,
					// GetSettleStopLoss and GetSettleTrail filter on. Only the column touched by
					// this order's type is rebuilt from the cache. Example: type "12" rebuilds
					// SETTLE_STOP_LOSS and leaves the limit and trail columns alone.
					if (orderType.Equals(2.ToString())
						|| orderType.Equals(11.ToString())
						|| orderType.Equals(14.ToString()))
					{
						m_tbData.Rows[index3][CN.SETTLE_LIMIT] = GetSettleLimit(positionID, decimalDigit);
					}
					else if (orderType.Equals(3.ToString())
						|| orderType.Equals(12.ToString())
						|| orderType.Equals(15.ToString()))
					{
						m_tbData.Rows[index3][CN.SETTLE_STOP_LOSS] = GetSettleStopLoss(positionID, decimalDigit);
					}
					else if (orderType.Equals(9.ToString())
						|| orderType.Equals(16.ToString()))
					{
						m_tbData.Rows[index3][CN.SETTLE_TRAIL] = GetSettleTrail(positionID, decimalDigit);
					}
					// The activate price is rebuilt for every matched row whatever the order type,
					// because GetSettleActivePrice collects from all of the position's orders, not
					// one group.
					m_tbData.Rows[index3][CN.SETTLE_ACTIVE_PRICE] = GetSettleActivePrice(positionID, decimalDigit);
				}
			}
			// Cell formatting is reapplied once after the scan, even when no row matched.
			this.addFormatCellCondition();
		}

		/// <summary>
		/// Refresh position grid
		/// </summary>
		private void updateData()
		{
			// The method returns early when the cache has no position list. It does nothing when
			// the position table does not exist.
			RawPosition cachePosition = RawPosition.Instance();
			if (cachePosition.InitPositionSearchService.PositiontSearchDtos == null) return;

            if (m_tbData != null)
			{
				// The table is cleared and refilled, so its rows follow the cache order and any
				// values set earlier by UpdateSettlePosition are replaced by fresh lookups.
				m_tbData.Rows.Clear();

				for (int index4 = 0; index4 < cachePosition.InitPositionSearchService.PositiontSearchDtos.Count; index4++)
				{
					// Each slot of the 26-element array fills the m_tbData column at that index.
					// Slots not assigned below stay null. Slot 22 always starts as false.
					object[] rows = new object[26];
					rows[22] = false;
					rows[0] = cachePosition.InitPositionSearchService.PositiontSearchDtos[index4].PositionId;

					rows[2] = cachePosition.InitPositionSearchService.PositiontSearchDtos[index4].SymbolCode;
					string symbolText = "";
					// The digit count starts at 0. When the symbol is not found among the currency
					// pairs, prices are truncated with 0 digits, and the symbol text, digit and
					// sequence slots stay null.
					int decimalDigit = 0;
					var curencyPair = CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(cachePosition.InitPositionSearchService.PositiontSearchDtos[index4].SymbolCode);
                    if (curencyPair != null)
                    {
                    	rows[1] = symbolText = curencyPair.SymbolText;
                    	// A chained assignment stores the parsed digit count in slot 20 and also
                    	// keeps it for the price formatting below. int.Parse throws if the pair's
                    	// DecimalEffectiveDigit is not numeric.
                    	rows[20] = decimalDigit = int.Parse(curencyPair.DecimalEffectiveDigit);
                    	rows[NUMBER_COLUMN_ORDER] = curencyPair.MarketCondition.symbolSequence;
                    }

                    rows[3] = cachePosition.InitPositionSearchService.PositiontSearchDtos[index4].Side;
					// The buy/sell image is derived from the same Side value that is stored in
					// slot 3.
					rows[4] = CommonUtility.GetBuySellImage(cachePosition.InitPositionSearchService.PositiontSearchDtos[index4].Side);

					rows[5] = cachePosition.InitPositionSearchService.PositiontSearchDtos[index4].PositionQty;

					rows[6] = cachePosition.InitPositionSearchService.PositiontSearchDtos[index4].ExitPossibleQty;

					// CommonUtility.ParseAndTruncate formats the execution price and the evaluation price to the pair's
					// digit count. The profit and loss values below are copied as received.
					rows[7] = CommonUtility.ParseAndTruncate(cachePosition.InitPositionSearchService.PositiontSearchDtos[index4].ExecPrice, decimalDigit);

					rows[8] = CommonUtility.ParseAndTruncate(cachePosition.InitPositionSearchService.PositiontSearchDtos[index4].EvaluationPrice, decimalDigit);

					rows[9] = cachePosition.InitPositionSearchService.PositiontSearchDtos[index4].PipProfitLoss;

					rows[10] = cachePosition.InitPositionSearchService.PositiontSearchDtos[index4].UnfixedYenProfitLoss;

					rows[11] = cachePosition.InitPositionSearchService.PositiontSearchDtos[index4].OpenSwapProfitLoss;

					rows[12] = cachePosition.InitPositionSearchService.PositiontSearchDtos[index4].TotalProfitLoss;

				    // When the execution time cannot be formatted, the cell is set to null rather
				    // than failing the whole rebuild.
				    try
				    {
				        rows[13] = DateTexts.FormatDateTime(cachePosition.InitPositionSearchService.PositiontSearchDtos[index4].ExecDateTime,
				                            "SCRID1_FORMAT07");
				    }
				    catch
				    {
				        rows[13] = null;
				    }

					rows[NUMBER_COLUMN_POSITION] = cachePosition.InitPositionSearchService.PositiontSearchDtos[index4].EntryCiOrderId;

					// The settle columns use the same helpers and order cache as
					// UpdateSettlePosition, so a full rebuild and an incremental update give the
					// same text.
					rows[14] = GetSettleLimit(cachePosition.InitPositionSearchService.PositiontSearchDtos[index4].PositionId, decimalDigit);
					rows[15] = GetSettleStopLoss(cachePosition.InitPositionSearchService.PositiontSearchDtos[index4].PositionId, decimalDigit);
					rows[16] = GetSettleTrail(cachePosition.InitPositionSearchService.PositiontSearchDtos[index4].PositionId, decimalDigit);
					rows[23] = GetSettleActivePrice(cachePosition.InitPositionSearchService.PositiontSearchDtos[index4].PositionId, decimalDigit);

					// A lock status of "1" shows the localized error text and also keeps the raw
					// status in slot 25. For any other status, slot 25 stays null and the text
					// slot is empty.
					if (cachePosition.InitPositionSearchService.PositiontSearchDtos[index4].PositionLockStatus
						== 1.ToString())
					{
                        rows[24] = m_rm.GetString("FMT_SETTLE_ERROR", _culInfo);
						rows[25] = cachePosition.InitPositionSearchService.PositiontSearchDtos[index4].PositionLockStatus;
					}
					else
					{
						rows[24] = string.Empty;
					}

					// The conversion rate is copied only when present; otherwise slot 18 stays
					// null.
					if (!string.IsNullOrEmpty(cachePosition.InitPositionSearchService.PositiontSearchDtos[index4].YenConvertRate))
					{
						rows[18] = cachePosition.InitPositionSearchService.PositiontSearchDtos[index4].YenConvertRate;
					}

					// All cached orders are scanned, and any type-13 order on this position sets
					// the OCO label in slot 21. A cached order with a null PositionId would throw
					// NullReferenceException here.
					foreach (OrderSearch item in RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos)
					{
						if (item.PositionId.Equals(rows[0]))
						{
							if (item.OrderType.Equals(13.ToString()))
							{
								rows[21] = m_rm.GetString("FMT_ORDER_OCO", _culInfo);
							}
						}
					}

					m_tbData.Rows.Add(rows);
				}
			}
		}

		/// <summary>
		/// Get all information of Settle Limit
		/// </summary>
		/// <param name="positionID"></param>
		/// <param name="decimalDigit"></param>
		/// <returns></returns>
		private string GetSettleLimit(string positionID, int decimalDigit)
		{
			// This overload discards the activation flags and returns only the joined prices.
			ArrayList lstFormat = new ArrayList();
			return GetSettleLimit(positionID, decimalDigit, ref lstFormat);
		}

		/// <summary>
		/// Get all information of Settle Limit
		/// </summary>
		/// <param name="positionID"></param>
		/// <param name="decimalDigit"></param>
		/// <param name="lstFormat">List to determine if the order has been activated, the price will be red (order target)</param>
		/// <returns></returns>
		private string GetSettleLimit(string positionID, int decimalDigit, ref ArrayList lstFormat)
		{
			RawOrderList cacheOrder = RawOrderList.Instance();
			string result = string.Empty;
			// The scan runs from the last cached order to the first, so later entries come first
			// in the result. Example: matches at indexes 0 and 2 with prices p0 and p2 give
			// "/p2/p0", which is trimmed to "p2/p0".
			for (int index = cacheOrder.InitOrderSearchService.OrderSearchDtos.Count - 1; index >= 0; index--)
			{
				if (cacheOrder.InitOrderSearchService.OrderSearchDtos[index].PositionId.Equals(positionID)
					&& (cacheOrder.InitOrderSearchService.OrderSearchDtos[index].OrderType.Equals(2.ToString())
					|| cacheOrder.InitOrderSearchService.OrderSearchDtos[index].OrderType.Equals(11.ToString())
					|| cacheOrder.InitOrderSearchService.OrderSearchDtos[index].OrderType.Equals(14.ToString())))
				{
					// Each matching order's price is rounded to the pair's digits and prefixed
					// with "/". No match leaves the result empty.
					result += "/" + CommonUtility.FormatDecimalText(RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos[index].OrderPrice, decimalDigit);
					// lstFormat gets one flag per joined price, in the same order. The flag is
					// true only for a type-14 order that has no ActivateDateTime yet.
					if (cacheOrder.InitOrderSearchService.OrderSearchDtos[index].OrderType.Equals(14.ToString())
						&& string.IsNullOrEmpty(cacheOrder.InitOrderSearchService.OrderSearchDtos[index].ActivateDateTime))
					{
						lstFormat.Add(true);
					}
					else
					{
						lstFormat.Add(false);
					}
				}
			}
			// TrimStart removes the leading "/" left by the first append.
			return result.TrimStart('/');
		}

		/// <summary>
		/// Get all information of Settle Stop Loss
		/// </summary>
		/// <param name="positionID"></param>
		/// <param name="decimalDigit"></param>
		/// <returns></returns>
		private string GetSettleStopLoss(string positionID, int decimalDigit)
		{
			// This overload discards the activation flags and returns only the joined stop-loss
			// prices.
			ArrayList lstFormat = new ArrayList();
			return GetSettleStopLoss(positionID, decimalDigit, ref lstFormat);
		}

		/// <summary>
		/// Get all information of Settle Stop Loss
		/// </summary>
		/// <param name="positionID"></param>
		/// <param name="decimalDigit"></param>
		/// <param name="lstFormat">List to determine if the order has been activated, the price will be red (order target)</param>
		/// <returns></returns>
		private string GetSettleStopLoss(string positionID, int decimalDigit, ref ArrayList lstFormat)
		{
			RawOrderList cacheOrder = RawOrderList.Instance();
			string result = string.Empty;
			// This scan works like GetSettleLimit, but for types 3, 12 and 15. The flag is true
			// for a type-15 order not yet activated.
			for (int index = cacheOrder.InitOrderSearchService.OrderSearchDtos.Count - 1; index >= 0; index--)
			{
				if (cacheOrder.InitOrderSearchService.OrderSearchDtos[index].PositionId.Equals(positionID)
					&& (cacheOrder.InitOrderSearchService.OrderSearchDtos[index].OrderType.Equals(3.ToString())
					 || cacheOrder.InitOrderSearchService.OrderSearchDtos[index].OrderType.Equals(12.ToString())
					 || cacheOrder.InitOrderSearchService.OrderSearchDtos[index].OrderType.Equals(15.ToString())))
				{
					result += "/" + CommonUtility.FormatDecimalText(RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos[index].OrderPrice, decimalDigit);
					if (cacheOrder.InitOrderSearchService.OrderSearchDtos[index].OrderType.Equals(15.ToString())
						&& string.IsNullOrEmpty(cacheOrder.InitOrderSearchService.OrderSearchDtos[index].ActivateDateTime))
					{
						lstFormat.Add(true);
					}
					else
					{
						lstFormat.Add(false);
					}
				}
			}
			return result.TrimStart('/');
		}

		/// <summary>
		/// Get all information of Settle Trail
		/// </summary>
		/// <param name="positionID"></param>
		/// <param name="decimalDigit"></param>
		/// <returns></returns>
		private string GetSettleTrail(string positionID, int decimalDigit)
		{
			// This overload discards the activation flags and returns only the joined trail
			// values.
			ArrayList lstFormat = new ArrayList();
			return GetSettleTrail(positionID, decimalDigit, ref lstFormat);
		}

		/// <summary>
		/// Get all information of Settle Trail
		/// </summary>
		/// <param name="positionID"></param>
		/// <param name="decimalDigit"></param>
		/// <param name="lstFormat">List to determine if the order has been activated, the price will be red (order target)</param>
		/// <returns></returns>
		private string GetSettleTrail(string positionID, int decimalDigit, ref ArrayList lstFormat)
		{
			RawOrderList cacheOrder = RawOrderList.Instance();
			string result = string.Empty;
			// Trail entries show AdjPrice rather than OrderPrice. Types 9 and 16 match, and the
			// flag is true for a type-16 order not yet activated.
			for (int index = cacheOrder.InitOrderSearchService.OrderSearchDtos.Count - 1; index >= 0; index--)
			{
				if (cacheOrder.InitOrderSearchService.OrderSearchDtos[index].PositionId.Equals(positionID)
					&& (cacheOrder.InitOrderSearchService.OrderSearchDtos[index].OrderType.Equals(9.ToString())
					 || cacheOrder.InitOrderSearchService.OrderSearchDtos[index].OrderType.Equals(16.ToString())))
				{
					result += "/" + CommonUtility.FormatDecimalText(RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos[index].AdjPrice, decimalDigit);
					if (cacheOrder.InitOrderSearchService.OrderSearchDtos[index].OrderType.Equals(16.ToString())
						&& string.IsNullOrEmpty(cacheOrder.InitOrderSearchService.OrderSearchDtos[index].ActivateDateTime))
					{
						lstFormat.Add(true);
					}
					else
					{
						lstFormat.Add(false);
					}
				}
			}
			return result.TrimStart('/');
		}

		/// <summary>
		/// Get and display activate price of position
		/// </summary>
		/// <param name="positionID"></param>
		/// <param name="decimalDigit"></param>
		/// <returns></returns>
		private string GetSettleActivePrice(string positionID, int decimalDigit)
		{
			// Unlike the other helpers, this one has no order type filter: every order on the
			// position that carries an ActivatePrice contributes.
			RawOrderList cacheOrder = RawOrderList.Instance();
			string settlePrice = string.Empty;
			// The outer loop only finds the last matching order. The inner loop then walks down to
			// index 0 and leaves index at -1, so the outer loop's decrement ends both loops after
			// one pass.
			for (int index = cacheOrder.InitOrderSearchService.OrderSearchDtos.Count - 1; index >= 0; index--)
			{
				if (cacheOrder.InitOrderSearchService.OrderSearchDtos[index].PositionId.Equals(positionID))
				{
					// If the first match has no activate price, settlePrice stays empty and the
					// later "/" prefixes are trimmed at the end. Example: matches at 5 (empty), 3
					// (a3) and 1 (a1) build "/a3/a1", which becomes "a3/a1".
					if (!string.IsNullOrEmpty(cacheOrder.InitOrderSearchService.OrderSearchDtos[index].ActivatePrice)) settlePrice = CommonUtility.FormatDecimalText(RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos[index].ActivatePrice, decimalDigit);
					// The decrement skips the order already handled, so its price is not appended
					// a second time.
					index--;
					for (; index >= 0; index--)
					{
						if (cacheOrder.InitOrderSearchService.OrderSearchDtos[index].PositionId.Equals(positionID))
						{
							if (!string.IsNullOrEmpty(cacheOrder.InitOrderSearchService.OrderSearchDtos[index].ActivatePrice)) settlePrice += "/" + CommonUtility.FormatDecimalText(RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos[index].ActivatePrice, decimalDigit);
						}
					}
				}
			}
			// The leading "/" is trimmed; a position with no activate prices returns an empty
			// string.
			return settlePrice.TrimStart('/');
		}

		#endregion
    }
}
