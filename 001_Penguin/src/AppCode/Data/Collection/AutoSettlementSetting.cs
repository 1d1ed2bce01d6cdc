/*
 * Fetches the account's automatic settlement settings from the server and turns them into one
 * display string, HeaderText. One shared instance from Instance holds the last GetSetting.
 * GetAutoSettlementSetting replaces that setting with a new request object carrying the session
 * id, posts its JSON, parses the reply into it on success, and then rebuilds HeaderText.
 * SetUpperAmount overwrites the DTO fields with caller input and rebuilds HeaderText the same way,
 * so it needs an earlier fetch to have created the GetSetting. HeaderText changes only when
 * SetHeaderText runs with a non-null setting.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Penguin.Core.Data;
using Penguin.Core.HTTP;
using Penguin.Data;
using System.Globalization;
using System.Resources;
using Penguin.Forms;
using HTTPManager = Penguin.Core.HTTP.PIXAPI;
using ResponseClass = Penguin.Core.HTTP.PIXAPIResponse;

namespace Penguin.AppCode.Data.Collection
{
    public class AutoSettlementSetting
    {
        /// <summary>
        /// Created on the first Instance call and returned by every later call.
        /// </summary>
        private static AutoSettlementSetting _autoSettlementSetting;
        /// <summary>
        /// Last requested settings, null until GetAutoSettlementSetting first runs. Assigning it
        /// through the property does not rebuild HeaderText.
        /// </summary>
        private GetSetting _getSetting;
        public GetSetting GetSetting
        {
            get { return _getSetting; }
            set { this._getSetting = value; }
        }

        /// <summary>
        /// Stays empty until a successful fetch or a SetUpperAmount call builds it, and keeps its
        /// old value whenever the setting is null.
        /// </summary>
        private string strHeaderText = string.Empty;
        public string HeaderText
        {
            get { return strHeaderText; }
        }

        /// <summary>
        /// Private, so the shared instance from Instance is the only way to get an object.
        /// </summary>
        private AutoSettlementSetting()
        { }

        public static AutoSettlementSetting Instance()
        {
            if (_autoSettlementSetting == null)
            {
                _autoSettlementSetting = new AutoSettlementSetting();
            }
            return _autoSettlementSetting;
        }

        /// <summary>
        /// 廣告自動決済設定照会
        /// </summary>
        /// <returns></returns>
        public PIXAPIResponse GetAutoSettlementSetting()
        {
            // Only the code, message and status are copied into the result; the parsed body stays
            // in _getSetting for SetHeaderText and callers.
            PIXAPIResponse connectResult = new PIXAPIResponse();

            #region 広告自動決済設定照会
            string url = String.Concat(CommConst.BASEURL,CommConst.AUTOSETTLEMENTSETTING);
            HTTPManager http = new HTTPManager();

            // A new GetSetting is made on every call, before the request is sent. A failed call
            // therefore still replaces the earlier settings, with an object that holds nothing
            // parsed.
            _getSetting = new GetSetting();
            _getSetting.SessionId = PDBase.Instance().SessionId;

            // The serialised request, with the session id, is posted to BASEURL plus
            // AUTOSETTLEMENTSETTING.
            string xmlSendData = _getSetting.ToJson(true);
            ResponseClass response = http.WebMethod(xmlSendData, url);
            if (response.sCode == HttpStatus.STATUS_OK)
            {
                _getSetting.ParseJson(response.sRespJson);
            }

            connectResult.sCode = response.sCode;
            connectResult.sMessage = response.sMessage;
            connectResult.sStatus = response.sStatus;
            #endregion

            // HeaderText is rebuilt only on success; after a failure it still shows the text from
            // the previous successful build.
            if (connectResult.sCode == HttpStatus.STATUS_OK)
            {
                SetHeaderText();
            }

            return connectResult;

        }

        /// <summary>
        /// 自動決済設定の内容を表示用の文字列に設定する。
        /// </summary>
        private void SetHeaderText()
        {
            // The DTO and its autoSettlementFlg, timeAutoSettlementFlg, timeOrderDeleteFlg and
            // timeOrderRepeatInterval are dereferenced without null checks here, so a parsed or
            // updated setting must have them set.
            if (this._getSetting != null)
            {
                String headerText = string.Empty;

                // The amount-based part is built only for flag "1". Pieces are joined with
                // CommConst.EDIT_GOUTIME, but the first label has none before it. Example: with
                // criterion "2" and only upperBaseAmount "5000" set, the text is CMTXT129,
                // separator, CMTXT146, separator, CMTXT149, 5000 formatted with JPY_WITHOUT_SIGN,
                // then CMTXT141.
                if (this._getSetting.AutoSettlementSettingSearchDto.autoSettlementFlg.Equals("1"))
                {
                    #region 自動決済設定　--自動決済
                    // Labels are always read with the Japan culture named by MasterForm.Languages,
                    // whatever the current UI culture is.
                    ResourceManager _resourceManager = new ResourceManager(typeof(Penguin.Languages.CMTXT));
                    CultureInfo _cultureInfo = new CultureInfo(Penguin.Forms.MasterForm.Languages.Japan.ToString());

                    // When neither amount is set, no base-amount label, criterion or limit is
                    // added. The order-delete note below can still be added, and the text then
                    // starts with a separator.
                    if (!String.IsNullOrEmpty(this._getSetting.AutoSettlementSettingSearchDto.lowerBaseAmount) ||
                        !String.IsNullOrEmpty(this._getSetting.AutoSettlementSettingSearchDto.upperBaseAmount))
                    {
                        // 基準額
                        headerText = _resourceManager.GetString("CMTXT129", _cultureInfo);

                        // For criterion "1", includeLockPositionFlg "1" picks CMTXT123 and any
                        // other value picks CMTXT124; any other non-empty criterion adds CMTXT146;
                        // an empty criterion adds nothing.
                        if (!String.IsNullOrEmpty(this._getSetting.AutoSettlementSettingSearchDto.autoSettlementCriterion))
                        {
                            if (this._getSetting.AutoSettlementSettingSearchDto.autoSettlementCriterion.Equals("1"))
                            {
                                // 判定基準　　約定ベース
                                if (this._getSetting.AutoSettlementSettingSearchDto.includeLockPositionFlg ==
                                    "1")
                                {
                                    // ロック中を含む
                                    headerText = headerText + CommConst.EDIT_GOUTIME + _resourceManager.GetString("CMTXT123", _cultureInfo);
                                }
                                else
                                {
                                    // ロック中を含まない
                                    headerText = headerText + CommConst.EDIT_GOUTIME + _resourceManager.GetString("CMTXT124", _cultureInfo);
                                }
                            }
                            else
                            {
                                // 判定基準　　建玉ベース
                                headerText = headerText + CommConst.EDIT_GOUTIME + _resourceManager.GetString("CMTXT146", _cultureInfo);
                            }
                        }

                        // An amount is shown only if Common.IsIntNumber accepts it before
                        // double.Parse runs. It is formatted under the invariant culture, and the
                        // upper limit is always listed before the lower.
                        if (!String.IsNullOrEmpty(this._getSetting.AutoSettlementSettingSearchDto.upperBaseAmount) &&
                                (Common.IsIntNumber(this._getSetting.AutoSettlementSettingSearchDto.upperBaseAmount)))
                        {
                            // 上限
                            headerText = headerText + CommConst.EDIT_GOUTIME + _resourceManager.GetString("CMTXT149", _cultureInfo)
                                                    + double.Parse(this._getSetting.AutoSettlementSettingSearchDto.upperBaseAmount).ToString(CommConst.JPY_WITHOUT_SIGN, System.Globalization.CultureInfo.InvariantCulture)
                                                    + _resourceManager.GetString("CMTXT141", _cultureInfo);
                        }

                        if (!String.IsNullOrEmpty(this._getSetting.AutoSettlementSettingSearchDto.lowerBaseAmount) &&
                                (Common.IsIntNumber(this._getSetting.AutoSettlementSettingSearchDto.lowerBaseAmount)))
                        {
                            // 下限
                            headerText = headerText + CommConst.EDIT_GOUTIME + _resourceManager.GetString("CMTXT148", _cultureInfo)
                                                    + double.Parse(this._getSetting.AutoSettlementSettingSearchDto.lowerBaseAmount).ToString(CommConst.JPY_WITHOUT_SIGN, System.Globalization.CultureInfo.InvariantCulture)
                                                    + _resourceManager.GetString("CMTXT141", _cultureInfo);
                        }
                    }

                    // Only the value "1" adds the note; an empty or other value adds nothing.
                    if (!String.IsNullOrEmpty(this._getSetting.AutoSettlementSettingSearchDto.orderDeleteFlg))
                    {
                        if (this._getSetting.AutoSettlementSettingSearchDto.orderDeleteFlg.Equals("1"))
                        {
                            // 決済後、未約定注文削除
                            headerText = headerText + CommConst.EDIT_GOUTIME + _resourceManager.GetString("CMTXT131", _cultureInfo);
                        }
                    }
                    #endregion
                }

                #region　自動決済設定　--時間指定決済
                // The time-based part does not depend on autoSettlementFlg, so it can follow the
                // amount-based text or be the only content, in which case the text starts with a
                // separator.
                if (this._getSetting.AutoSettlementSettingSearchDto.timeAutoSettlementFlg.Equals("1"))
                {
                    #region 時間指定自動決済
                    // The time-based labels come from a different resource set, HRSFX024000, again
                    // with the Japan culture.
                    ResourceManager _resourceManager_HRSFX = new ResourceManager(typeof(Penguin.Languages.HRSFX024000));
                    CultureInfo _cultureInfo_HRSFX = new CultureInfo(Penguin.Forms.MasterForm.Languages.Japan.ToString());

                    // 時間指定決済
                    headerText = headerText + CommConst.EDIT_GOUTIME + _resourceManager_HRSFX.GetString("HRSFX024187", _cultureInfo_HRSFX)
                                            + CommConst.EDIT_GOUTIME + _resourceManager_HRSFX.GetString("HRSFX024148", _cultureInfo_HRSFX);

                    // specifiedSettlementTime is read only when the date is non-empty, and then it
                    // must be non-null. In both, CommConst.SETTING_TIME_SEP is swapped for the
                    // decorated date or time separator.
                    if (!String.IsNullOrEmpty(this._getSetting.AutoSettlementSettingSearchDto.specifiedSettlementDate))
                    {
                        #region 時間指定自動決済
                        // 指定時
                        headerText = headerText + CommConst.EDIT_GOUTIME
                                + this._getSetting.AutoSettlementSettingSearchDto.specifiedSettlementDate.Replace(CommConst.SETTING_TIME_SEP, CommConst.SETTING_DATE_SEP_DECORATE) + CommConst.EDIT_GOUTIME
                                + this._getSetting.AutoSettlementSettingSearchDto.specifiedSettlementTime.Replace(CommConst.SETTING_TIME_SEP, CommConst.SETTING_TIME_SEP_DECORATE);
                        #endregion
                    }

                    // 決済後、未約定注文削除があること
                    if (this._getSetting.AutoSettlementSettingSearchDto.timeOrderDeleteFlg.Equals("1"))
                    {
                        headerText = headerText + CommConst.EDIT_GOUTIME + _resourceManager_HRSFX.GetString("HRSFX024189", _cultureInfo_HRSFX);
                    }

                    // Interval "1" labels the end date with HRSFX024176 and "2" with HRSFX024159.
                    // In both cases the end date is formatted by HRSFX024000.ConfigureDate with
                    // argument 2, and only when it is non-empty; any other interval adds nothing.
                    if (this._getSetting.AutoSettlementSettingSearchDto.timeOrderRepeatInterval.Equals("1"))
                    {
                        // 繰り返し
                        if (!String.IsNullOrEmpty(this._getSetting.AutoSettlementSettingSearchDto.timeOrderRepeatEndDate))
                        {
                            // 終了日設定
                            headerText = headerText + CommConst.EDIT_GOUTIME + _resourceManager_HRSFX.GetString("HRSFX024176", _cultureInfo_HRSFX)
                                                    + CommConst.EDIT_GOUTIME + HRSFX024000.ConfigureDate(this._getSetting.AutoSettlementSettingSearchDto.timeOrderRepeatEndDate, 2, CommConst.SETTING_DATE_SEP_DECORATE);
                        }
                    }
                    else if (this._getSetting.AutoSettlementSettingSearchDto.timeOrderRepeatInterval.Equals("2"))
                    {
                        if (!String.IsNullOrEmpty(this._getSetting.AutoSettlementSettingSearchDto.timeOrderRepeatEndDate))
                        {
                            // 失効日 
                            headerText = headerText + CommConst.EDIT_GOUTIME + _resourceManager_HRSFX.GetString("HRSFX024159", _cultureInfo_HRSFX)
                                                    + CommConst.EDIT_GOUTIME + HRSFX024000.ConfigureDate(this._getSetting.AutoSettlementSettingSearchDto.timeOrderRepeatEndDate, 2, CommConst.SETTING_DATE_SEP_DECORATE);
                        }
                    }

                    #endregion
                }
                #endregion

                // The finished string replaces HeaderText in a single assignment.
                strHeaderText = headerText;
            }
        }

        /// <summary>
        /// 自動決済入力値更新
        /// </summary>
        /// <param name="upperAmount"></param>
        /// <param name="lowerAmount"></param>
        public void SetUpperAmount(string autoFlag, string upperAmount, string lowerAmount, string autoSettlementCriterion,
            string orderDeleteFlg, string timeAutoFlg, string specifiedDate, string specifiedTime, string timeOrderDeteleFlg,
            string includeLockPositionFlg, string timeOrderRepeatInterval, string timeOrderRepeatEndDate)
        {
            // Every argument is stored as given, without validation. When no setting exists the
            // values are dropped, and the SetHeaderText call below then leaves HeaderText
            // unchanged.
            if (this._getSetting != null)
            {
                AutoSettlementSettingSearchDto autoSettlementSettingSearchDto = this._getSetting.AutoSettlementSettingSearchDto;
                autoSettlementSettingSearchDto.autoSettlementFlg = autoFlag;
                autoSettlementSettingSearchDto.upperBaseAmount = upperAmount;
                autoSettlementSettingSearchDto.lowerBaseAmount = lowerAmount;
                autoSettlementSettingSearchDto.autoSettlementCriterion = autoSettlementCriterion;
                autoSettlementSettingSearchDto.orderDeleteFlg = orderDeleteFlg;
                autoSettlementSettingSearchDto.timeAutoSettlementFlg = timeAutoFlg;
                autoSettlementSettingSearchDto.specifiedSettlementDate = specifiedDate;
                autoSettlementSettingSearchDto.specifiedSettlementTime = specifiedTime;
                autoSettlementSettingSearchDto.timeOrderDeleteFlg = timeOrderDeteleFlg;
                autoSettlementSettingSearchDto.includeLockPositionFlg = includeLockPositionFlg;
                autoSettlementSettingSearchDto.timeOrderRepeatInterval = timeOrderRepeatInterval;
                autoSettlementSettingSearchDto.timeOrderRepeatEndDate = timeOrderRepeatEndDate;
                // Writing the DTO back keeps the edits even if its type is a value type, where the
                // local variable would be a copy.
                this._getSetting.AutoSettlementSettingSearchDto = autoSettlementSettingSearchDto;
            }

            // Rebuilds the display text from the values just stored.
            SetHeaderText();
        }
    }
}
