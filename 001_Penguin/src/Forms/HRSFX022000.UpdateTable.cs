/*
 * Copies order search records into the rows of an order detail DataTable and sets the grid's theme
 * and row heights. UpdateOriginalTable takes each record in turn, scans the table for the first
 * row whose order number and role division columns equal the record's OrderId and OrderSubId, and
 * overwrites that row. It writes both raw codes and display texts. Texts come from the rm resource
 * lookup with _culInfo, and symbol names and sequences come from the CurencyPairs master list. The
 * price columns are formatted by the symbol name column, so the symbol lookup has to run before
 * the price steps. InitGridviewTheme works only on the grid control and sizes its header and rows
 * from the current font height.
 */
using Penguin.AppCode;
using static Penguin.AppCode.Common;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using System.Configuration.Install;
using System;

namespace Penguin.Forms
{
	public partial class HRSFX022000 : MDIForm
	{
		#region function
		//------------------------------------------------------------
		//関数名	：private void UpdateOriginalTable(Penguin.Data.OrderSearch[] lstUpdate,ref System.Data.DataTable _dtTemp)
		//機能		：Original_Tableにデータを反映する
		//引数		：lstUpdate：対象理明細情報
		//		：_dtTemp:更新後残高未達明細情報
		//戻り値	：無し
		//------------------------------------------------------------
		private void UpdateOriginalTable(Penguin.Data.OrderSearch[] lstUpdate,ref System.Data.DataTable _dtTemp)
		{
            // Nothing changes when the array is empty. Otherwise each record is matched against
            // the rows independently, so the rows are searched once per record. A record that
            // matches no row is ignored, and no rows are added or removed.
            if (lstUpdate.Length != 0)
			{
				for (int cnt = 0; cnt < lstUpdate.Length; cnt++)
				{
					for (int si = 0; si < _dtTemp.Rows.Count; si++)
					{
						// A row matches only when both columns' text equals the record's ids
						// exactly, using ordinal string comparison. A DBNull cell turns into an
						// empty string through ToString, so such a row can match only empty ids.
						if (_dtTemp.Rows[si][Const_Penguin.dtTemp_ORIGINAL_ORDER_NO_Index].ToString().Equals(lstUpdate[cnt].OrderId) && _dtTemp.Rows[si][Const_Penguin.dtTemp_ROLE_DIV_Index].ToString().Equals(lstUpdate[cnt].OrderSubId))
						{
							_dtTemp.Rows[si][Const_Penguin.dtTemp_ORIGINAL_ORDER_NO_Index] = lstUpdate[cnt].OrderId;
							// The numeric status column gets the parsed status, or 0 when the
							// status is null or empty. For example, "3" stores 3. A status that is
							// not a whole number makes int.Parse throw, and that ends the whole
							// update at this record.
							if (!string.IsNullOrEmpty(lstUpdate[cnt].OrderStatus))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_STATUS_NO_Index] = int.Parse(lstUpdate[cnt].OrderStatus);
							}
							else
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_STATUS_NO_Index] = 0;
							}
							// The status text column is set from the first ORDER_STATUS_n_VALUE
							// constant that equals the status. A status that matches none of them
							// leaves the text the row already had.
							if (lstUpdate[cnt].OrderStatus == null)
							{
								// A null status keeps the row's status text.
							}
							else if (lstUpdate[cnt].OrderStatus.Equals(ORDER_STATUS_1_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_STATUS_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_1, _culInfo);
							}
							else if (lstUpdate[cnt].OrderStatus.Equals(ORDER_STATUS_1_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_STATUS_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_1, _culInfo);
							}
							else if (lstUpdate[cnt].OrderStatus.Equals(ORDER_STATUS_2_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_STATUS_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_2, _culInfo);
							}
							else if (lstUpdate[cnt].OrderStatus.Equals(ORDER_STATUS_3_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_STATUS_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_3, _culInfo);
							}
							else if (lstUpdate[cnt].OrderStatus.Equals(ORDER_STATUS_4_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_STATUS_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_4, _culInfo);
							}
							else if (lstUpdate[cnt].OrderStatus.Equals(ORDER_STATUS_5_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_STATUS_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_5, _culInfo);
							}
							else if (lstUpdate[cnt].OrderStatus.Equals(ORDER_STATUS_6_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_STATUS_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_6, _culInfo);
							}
							else if (lstUpdate[cnt].OrderStatus.Equals(ORDER_STATUS_7_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_STATUS_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_7, _culInfo);
							}
							else if (lstUpdate[cnt].OrderStatus.Equals(ORDER_STATUS_8_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_STATUS_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_8, _culInfo);
							}
							else if (lstUpdate[cnt].OrderStatus.Equals(ORDER_STATUS_9_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_STATUS_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_9, _culInfo);
							}
							else if (lstUpdate[cnt].OrderStatus.Equals(ORDER_STATUS_10_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_STATUS_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_10, _culInfo);
							}
							else if (lstUpdate[cnt].OrderStatus.Equals(ORDER_STATUS_11_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_STATUS_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_11, _culInfo);
							}
							else if (lstUpdate[cnt].OrderStatus.Equals(ORDER_STATUS_12_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_STATUS_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_12, _culInfo);
							}
							else if (lstUpdate[cnt].OrderStatus.Equals(ORDER_STATUS_13_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_STATUS_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_STATUS_13, _culInfo);
							}
							// Each raw code below is written only when it is non-empty, so an
							// empty value keeps the row's previous code. The display column that
							// follows is still chosen from the value as it stands.
							if (!string.IsNullOrEmpty(lstUpdate[cnt].BuySellType))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_DEFAULT_6_Index] = lstUpdate[cnt].BuySellType;
							}
							// The buy/sell column holds an image rather than text. A code that
							// matches neither constant leaves the previous image in place.
							if (lstUpdate[cnt].BuySellType.Equals(SELLBUY_TYPE_1_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_SELL_BUY_TYPE_Index] = ColorSetting.getBuyImage();
							}
							else if (lstUpdate[cnt].BuySellType.Equals(SELLBUY_TYPE_2_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_SELL_BUY_TYPE_Index] = ColorSetting.getSellImage();
							}
							if (!string.IsNullOrEmpty(lstUpdate[cnt].SymbolCode))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_SYMBOL_CODE_Index] = lstUpdate[cnt].SymbolCode;
							}
							// The master list is searched in order, and the first entry with the
							// same SymbolCode supplies the name and sequence. With no match, both
							// columns keep their old values. The name set here is used later to
							// format the order, adjusted and activation prices.
							for (int intTemp1 = 0; intTemp1 < CurencyPairs.Instance().Master.Count; intTemp1++)
							{
								if (lstUpdate[cnt].SymbolCode == CurencyPairs.Instance().Master[intTemp1].SymbolCode)
								{
									_dtTemp.Rows[si][Const_Penguin.dtTemp_SYMBOL_NAME_Index] = CurencyPairs.Instance().Master[intTemp1].SymbolText;
									_dtTemp.Rows[si][Const_Penguin.dtTemp_SYMBOL_SEQUNCE_Index] = CurencyPairs.Instance().Master[intTemp1].MarketCondition.symbolSequence;
									break;
								}
							}
							// The activation symbol is looked up in the same way but written to
							// separate columns. Its name is used to format the activation price
							// when an activation symbol code is present.
							for (int intTemp1 = 0; intTemp1 < CurencyPairs.Instance().Master.Count; intTemp1++)
							{
								if (lstUpdate[cnt].ActivateSymbolCode == CurencyPairs.Instance().Master[intTemp1].SymbolCode)
								{
									_dtTemp.Rows[si][Const_Penguin.dtTemp_ACTIVATE_SYMBOL_NAME_Index] = CurencyPairs.Instance().Master[intTemp1].SymbolText;
									_dtTemp.Rows[si][Const_Penguin.dtTemp_ACTIVATE_SYMBOL_SEQUNCE_Index] = CurencyPairs.Instance().Master[intTemp1].MarketCondition.symbolSequence;
									break;
								}
							}
							// The role division code is written back, and its display name is
							// chosen from the ORDER_METHOD constants. A code outside them leaves
							// the old name.
							if (!string.IsNullOrEmpty(lstUpdate[cnt].OrderSubId))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ROLE_DIV_Index] = lstUpdate[cnt].OrderSubId;
							}
							if (lstUpdate[cnt].OrderSubId.Equals(ORDER_METHOD_1_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ROLE_DIV_NAME_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_METHOD_1, _culInfo);
							}
							else if (lstUpdate[cnt].OrderSubId.Equals(ORDER_METHOD_2_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ROLE_DIV_NAME_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_METHOD_1, _culInfo);
							}
							else if (lstUpdate[cnt].OrderSubId.Equals(ORDER_METHOD_3_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ROLE_DIV_NAME_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_METHOD_3, _culInfo);
							}
							else if (lstUpdate[cnt].OrderSubId.Equals(ORDER_METHOD_4_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ROLE_DIV_NAME_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_METHOD_4, _culInfo);
							}
							else if (lstUpdate[cnt].OrderSubId.Equals(ORDER_METHOD_5_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ROLE_DIV_NAME_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_METHOD_5, _culInfo);
							}
							else if (lstUpdate[cnt].OrderSubId.Equals(ORDER_METHOD_6_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ROLE_DIV_NAME_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_METHOD_6, _culInfo);
							}
							else if (lstUpdate[cnt].OrderSubId.Equals(ORDER_METHOD_7_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ROLE_DIV_NAME_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_METHOD_7, _culInfo);
							}
							else if (lstUpdate[cnt].OrderSubId.Equals(ORDER_METHOD_8_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ROLE_DIV_NAME_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_METHOD_8, _culInfo);
							}
							else if (lstUpdate[cnt].OrderSubId.Equals(ORDER_METHOD_9_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ROLE_DIV_NAME_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_METHOD_9, _culInfo);
							}
							// The order type code and its name follow the same rule: write the raw
							// code when present, and change the name only on a known constant.
							if (!string.IsNullOrEmpty(lstUpdate[cnt].OrderDiv))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_TYPE_Index] = lstUpdate[cnt].OrderDiv;
							}
							if (lstUpdate[cnt].OrderDiv.Equals(ORDER_TYPE_1_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_TYPE_NAME_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_TYPE_1, _culInfo);
							}
							else if (lstUpdate[cnt].OrderDiv.Equals(ORDER_TYPE_2_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_TYPE_NAME_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_TYPE_2, _culInfo);
							}
							else if (lstUpdate[cnt].OrderDiv.Equals(ORDER_TYPE_3_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_TYPE_NAME_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_TYPE_3, _culInfo);
							}
							else if (lstUpdate[cnt].OrderDiv.Equals(ORDER_TYPE_4_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_TYPE_NAME_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_TYPE_4, _culInfo);
							}
							// The cross-order code goes to one column, and its text for the two
							// known CROSS_ORDER constants goes to the next.
							if (!string.IsNullOrEmpty(lstUpdate[cnt].Straddle))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_32_Index] = lstUpdate[cnt].Straddle;
							}
							if (lstUpdate[cnt].Straddle.Equals(CROSS_ORDER_1_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_33_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_DIV_1, _culInfo);
							}
							else if (lstUpdate[cnt].Straddle.Equals(CROSS_ORDER_2_VALUE))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_33_Index] = rm.GetString(CommonMultiLanguageConst.STR_ORDER_DIV_2, _culInfo);
							}
							// The expiry type code is stored here. The expiry columns below are
							// filled according to the execution condition and this type.
							if (!string.IsNullOrEmpty(lstUpdate[cnt].OrderExpireType))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_146_Index] = lstUpdate[cnt].OrderExpireType;
							}
							if (lstUpdate[cnt].OrderType == EXECUTION_CONDITION_5_VALUE || lstUpdate[cnt].OrderType == EXECUTION_CONDITION_6_VALUE || lstUpdate[cnt].OrderType == EXECUTION_CONDITION_7_VALUE)
							{
								if (lstUpdate[cnt].OrderExpireDate != null && lstUpdate[cnt].OrderExpireDate != string.Empty)
								{
									string strTemp;
									strTemp = lstUpdate[cnt].OrderExpireDate + "." + lstUpdate[cnt].OrderExpireTime;
									if (strTemp.Split(new char[] { '.' }).Length == 5)
									{
										_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_148_Index] = DateTexts.Format(strTemp, 0, Const_Penguin.I_FOM_30_1);
									}
									else if (strTemp.Split(new char[] { '.' }).Length == 6)
									{
										_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_148_Index] = DateTexts.FormatDateTime(strTemp, Const_Penguin.I_FOM_30_1);
									}
									_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_147_Index] = string.Empty;
								}
							}
							else
							{
								// For every other condition, the date column is cleared and the
								// expiry-text column is set by expiry type. Types 1 and 2 get
								// fixed localized texts. Type 3 gets date and time formatted
								// together, but only if both are present. Type 4 gets the date
								// alone, shown through mode 2 and the eight-digit format. Other
								// types keep the old text.
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_148_Index] = string.Empty;
								if (lstUpdate[cnt].OrderExpireType == EXPIRATION_1_VALUE)
								{
									_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_147_Index] = rm.GetString(CommonMultiLanguageConst.STR_EXPIRATION_TIME_1, _culInfo);
								}
								else if (lstUpdate[cnt].OrderExpireType == EXPIRATION_2_VALUE)
								{
									_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_147_Index] = rm.GetString(CommonMultiLanguageConst.STR_EXPIRATION_TIME_2, _culInfo);
								}
								else if (lstUpdate[cnt].OrderExpireType == EXPIRATION_3_VALUE)
								{
									if (lstUpdate[cnt].OrderExpireDate != null && lstUpdate[cnt].OrderExpireDate != string.Empty && lstUpdate[cnt].OrderExpireTime != null && lstUpdate[cnt].OrderExpireTime != string.Empty)
									{
										string strTemp;
										strTemp = lstUpdate[cnt].OrderExpireDate + "." + lstUpdate[cnt].OrderExpireTime;
										_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_147_Index] = DateTexts.Format(strTemp, 0, Const_Penguin.I_FOM_30_1);
									}
								}
								else if (lstUpdate[cnt].OrderExpireType == EXPIRATION_4_VALUE)
								{
									if (lstUpdate[cnt].OrderExpireDate != null & lstUpdate[cnt].OrderExpireDate != string.Empty)
									{
										_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_147_Index] = DateTexts.Format(lstUpdate[cnt].OrderExpireDate, 2, Const_Penguin.str8桁表示);
									}
								}
							}
							// The execution condition code is stored raw. The price-type text
							// below depends on it and on the role division.
							if (!string.IsNullOrEmpty(lstUpdate[cnt].OrderType))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_124_Index] = lstUpdate[cnt].OrderType;
							}
							// The ORDER_METHOD_2 role division takes precedence over every
							// execution condition. Otherwise condition n maps to STR_PRICE_(n+1);
							// for example, EXECUTION_CONDITION_1 gives STR_PRICE_2. An unknown
							// condition leaves the old text.
							if (lstUpdate[cnt].OrderSubId == ORDER_METHOD_2_VALUE)
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_126_Index] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_1, _culInfo);
							}
							else if (lstUpdate[cnt].OrderType == EXECUTION_CONDITION_1_VALUE)
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_126_Index] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_2, _culInfo);
							}
							else if (lstUpdate[cnt].OrderType == EXECUTION_CONDITION_2_VALUE)
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_126_Index] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_3, _culInfo);
							}
							else if (lstUpdate[cnt].OrderType == EXECUTION_CONDITION_3_VALUE)
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_126_Index] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_4, _culInfo);
							}
							else if (lstUpdate[cnt].OrderType == EXECUTION_CONDITION_4_VALUE)
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_126_Index] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_5, _culInfo);
							}
							else if (lstUpdate[cnt].OrderType == EXECUTION_CONDITION_5_VALUE)
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_126_Index] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_6, _culInfo);
							}
							else if (lstUpdate[cnt].OrderType == EXECUTION_CONDITION_6_VALUE)
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_126_Index] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_7, _culInfo);
							}
							else if (lstUpdate[cnt].OrderType == EXECUTION_CONDITION_7_VALUE)
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_126_Index] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_8, _culInfo);
							}
							else if (lstUpdate[cnt].OrderType == EXECUTION_CONDITION_8_VALUE)
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_126_Index] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_9, _culInfo);
							}
							else if (lstUpdate[cnt].OrderType == EXECUTION_CONDITION_9_VALUE)
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_126_Index] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_10, _culInfo);
							}
							else if (lstUpdate[cnt].OrderType == EXECUTION_CONDITION_10_VALUE)
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_126_Index] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_11, _culInfo);
							}
							else if (lstUpdate[cnt].OrderType == EXECUTION_CONDITION_11_VALUE)
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_126_Index] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_12, _culInfo);
							}
							else if (lstUpdate[cnt].OrderType == EXECUTION_CONDITION_12_VALUE)
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_126_Index] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_13, _culInfo);
							}
							else if (lstUpdate[cnt].OrderType == EXECUTION_CONDITION_13_VALUE)
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_126_Index] = rm.GetString(CommonMultiLanguageConst.STR_PRICE_14, _culInfo);
							}
							// For condition 4, the shown price and its float value come from the
							// trigger price. For every other condition they come from the order
							// price. When the chosen source is empty, the text is cleared and the
							// value set to 0. The display text is formatted with the symbol name
							// written above.
							if (lstUpdate[cnt].OrderType == EXECUTION_CONDITION_4_VALUE)
							{
								if (lstUpdate[cnt].TriggerPrice != null && lstUpdate[cnt].TriggerPrice != string.Empty)
								{
									_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_142_Index] = CommonUtility.FormatLongValue(CommonUtility.FormatTextBySymbol(lstUpdate[cnt].TriggerPrice, _dtTemp.Rows[si][Const_Penguin.dtTemp_SYMBOL_NAME_Index].ToString()));
									_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_PRICE_RATE_Index] = float.Parse(lstUpdate[cnt].TriggerPrice);
								}
								else
								{
									_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_142_Index] = string.Empty;
									_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_PRICE_RATE_Index] = 0.0f;
								}
							}
							else if (lstUpdate[cnt].OrderPrice != null && lstUpdate[cnt].OrderPrice != string.Empty)
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_142_Index] = CommonUtility.FormatLongValue(CommonUtility.FormatTextBySymbol(lstUpdate[cnt].OrderPrice, _dtTemp.Rows[si][Const_Penguin.dtTemp_SYMBOL_NAME_Index].ToString()));
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_PRICE_RATE_Index] = float.Parse(lstUpdate[cnt].OrderPrice);
							}
							else
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_142_Index] = string.Empty;
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_PRICE_RATE_Index] = 0.0f;
							}
							// The adjusted price shows the formatted text, and its float value is
							// parsed after every "+" is removed, so "+0.5" is stored as 0.5. When
							// it is empty, the text is cleared and the value set to 0.
							if (lstUpdate[cnt].AdjPrice != null && lstUpdate[cnt].AdjPrice != string.Empty)
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_135_Index] = CommonUtility.FormatLongValue(CommonUtility.FormatTextBySymbol(lstUpdate[cnt].AdjPrice, _dtTemp.Rows[si][Const_Penguin.dtTemp_SYMBOL_NAME_Index].ToString()));
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_141_Index] = float.Parse(lstUpdate[cnt].AdjPrice.Replace("+", ""));
							}
							else
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_135_Index] = string.Empty;
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_141_Index] = 0.0f;
							}
							// The quantity is kept as raw text for display, and its integer value
							// is parsed after removing "+". For example, "+10000" stores 10000,
							// and an empty quantity stores "" and 0.
							if (lstUpdate[cnt].OrderQty != null && lstUpdate[cnt].OrderQty != string.Empty)
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_134_Index] = lstUpdate[cnt].OrderQty;
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_LT_Index] = int.Parse(lstUpdate[cnt].OrderQty.Replace("+", ""));
							}
							else
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_134_Index] = string.Empty;
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ORDER_LT_Index] = 0;
							}
							// The received time is reformatted with the I_FOM_24_2 pattern or
							// cleared. A string that FormatDateTime cannot handle is not caught
							// here.
							if (lstUpdate[cnt].OrderReceivedDate != null && lstUpdate[cnt].OrderReceivedDate != string.Empty)
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_132_Index] = DateTexts.FormatDateTime(lstUpdate[cnt].OrderReceivedDate, Const_Penguin.I_FOM_24_2);
							}
							else
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_132_Index] = string.Empty;
							}
							// The slippage display is built by parsing the value as a double,
							// turning it back into a string and passing it to FormatLongValue. The
							// numeric column uses int.Parse, so it accepts whole numbers only. For
							// example, "+3" stores 3, and empty input gives "" and 0.
							if (!string.IsNullOrEmpty(lstUpdate[cnt].Slippage))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_130_Index] = CommonUtility.FormatLongValue(double.Parse(lstUpdate[cnt].Slippage.Replace("+", "")).ToString());
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_127_Index] = int.Parse(lstUpdate[cnt].Slippage.Replace("+", ""));
							}
							else
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_130_Index] = string.Empty;
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_127_Index] = 0;
							}
							// The accept spread follows the slippage pattern: a display string in
							// one column and a whole number in a second column, or "" and 0 when
							// it is empty.
							if (!string.IsNullOrEmpty(lstUpdate[cnt].AcceptSpread))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_136_Index] = CommonUtility.FormatLongValue(double.Parse(lstUpdate[cnt].AcceptSpread.Replace("+", "")).ToString());
								_dtTemp.Rows[si][js.bta(104653)] = int.Parse(lstUpdate[cnt].AcceptSpread.Replace("+", ""));
							}
							else
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_136_Index] = string.Empty;
								_dtTemp.Rows[si][js.bta(104653)] = 0;
							}
							// The position id and both flags are copied without any empty check.
							// The combined key is OrderId followed directly by OrderSubId, so
							// "100" and "2" give "1002".
							_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_152_Index] = lstUpdate[cnt].PositionId;
							_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_151_Index] = lstUpdate[cnt].OrderId + lstUpdate[cnt].OrderSubId;
							_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_154_Index] = lstUpdate[cnt].CancelableFlag;
							_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_155_Index] = lstUpdate[cnt].CorrectableFlag;
							// The pip spread is written only when present, and there is no else
							// branch, so an empty value keeps the row's old text and number. Its
							// numeric value is parsed as a long without removing "+".
							if (!string.IsNullOrEmpty(lstUpdate[cnt].PipSpread))
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_145_Index] = CommonUtility.FormatLongValue(lstUpdate[cnt].PipSpread);
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_144_Index] = long.Parse(lstUpdate[cnt].PipSpread);
							}
							// The activation price is formatted by the activation symbol's name
							// when the record names an activation symbol, and by the order
							// symbol's name otherwise. Its float value is parsed with "+" removed.
							// Empty input gives "" and 0.
							if (!string.IsNullOrEmpty(lstUpdate[cnt].ActivatePrice))
							{
								if (!string.IsNullOrEmpty(lstUpdate[cnt].ActivateSymbolCode))
								{
									_dtTemp.Rows[si][Const_Penguin.dtTemp_ACTIVATE_PRICE_Index] = CommonUtility.FormatLongValue(CommonUtility.FormatTextBySymbol(lstUpdate[cnt].ActivatePrice, _dtTemp.Rows[si][Const_Penguin.dtTemp_ACTIVATE_SYMBOL_NAME_Index].ToString()));
								}
								else
								{
									_dtTemp.Rows[si][Const_Penguin.dtTemp_ACTIVATE_PRICE_Index] = CommonUtility.FormatLongValue(CommonUtility.FormatTextBySymbol(lstUpdate[cnt].ActivatePrice, _dtTemp.Rows[si][Const_Penguin.dtTemp_SYMBOL_NAME_Index].ToString()));
								}
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_137_Index] = float.Parse(lstUpdate[cnt].ActivatePrice.Replace("+", ""));
							}
							else
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_ACTIVATE_PRICE_Index] = string.Empty;
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_137_Index] = 0.0f;
							}
							// Target rate "1" is shown as BID and "2" as ASK, and the parsed code
							// (1 or 2) is stored as well. Any other value, null included, gives an
							// empty text and 0.
							if (lstUpdate[cnt].ActivateTargetRate == "1")
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_139_Index] = ActiveTargetRateType.BID.ToString();
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_156_Index] = int.Parse(lstUpdate[cnt].ActivateTargetRate);
							}
							else if (lstUpdate[cnt].ActivateTargetRate == "2")
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_139_Index] = ActiveTargetRateType.ASK.ToString();
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_156_Index] = int.Parse(lstUpdate[cnt].ActivateTargetRate);
							}
							else
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_139_Index] = string.Empty;
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_156_Index] = 0;
							}
							// A failure while formatting the activation time is swallowed, so that
							// column keeps its previous value and the rest of the row still
							// updates. Only an empty value clears it.
							if (!string.IsNullOrEmpty(lstUpdate[cnt].ActivateDateTime))
							{
								try
								{
									_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_143_Index] = DateTexts.FormatDateTime(lstUpdate[cnt].ActivateDateTime, Const_Penguin.I_FOM_24_2);
								}
								catch
								{
								}
							}
							else
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_143_Index] = string.Empty;
							}
							// When the repeat interval is "-", the repeat-condition text and the
							// formatted repeat end date are set. Otherwise both are cleared. Each
							// path then breaks out of the row scan, so a record updates only the
							// first row that matches it.
							if (lstUpdate[cnt].RepeatInteval == "-")
							{
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_150_Index] = rm.GetString(CommonMultiLanguageConst.STR_CONDITIONAL_ACCEPT_REPITE_CONDITION_2, _culInfo);
								_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_149_Index] = DateTexts.Format(lstUpdate[cnt].RepeatEndDate, 2, Const_Penguin.str8桁表示);
								break;
							}
							_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_150_Index] = string.Empty;
							_dtTemp.Rows[si][Const_Penguin.dtTemp_Penguin_149_Index] = string.Empty;
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Turns off the system header style so the theme's header colors take effect, then applies
		/// _theme. Header and row heights are both set to the current font height plus 10, so a
		/// 12-pixel font gives 22-pixel rows. The header height is set even when the grid has no
		/// rows, and the loop sizes only rows that already exist.
		/// </summary>
		private void InitGridviewTheme()
		{
			gridviewCustom1.dataGridview.EnableHeadersVisualStyles = false;
			gridviewCustom1.ApplyTheme(_theme);
			iFontHeight = CommonUtility.GetFontHeight();
			if (gridviewCustom1.dataGridview.Rows.Count > 0)
			{
				this.gridviewCustom1.dataGridview.ColumnHeadersHeight = iFontHeight + 10;
				for (int intRow = 0; intRow < gridviewCustom1.dataGridview.Rows.Count; intRow++)
				{
					gridviewCustom1.dataGridview.Rows[intRow].Height = iFontHeight + 10;
				}
			}
			else
			{
				this.gridviewCustom1.dataGridview.ColumnHeadersHeight = iFontHeight + 10;
			}
		}
		#endregion
	}
}
