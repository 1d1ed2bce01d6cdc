/*
 * Builds and reads the JSON for a mail-delivery settings request. ToJson writes a root object with
 * the operation number, the session ID inherited from PDBase, and a nested "mailSettingDto" object
 * holding the two mail addresses and 36 per-event delivery flags, each flag in a web variant and a
 * mobile variant. ParseJson goes the other way: it fills the operation number and the same 38
 * mail-setting fields from such a JSON string. The private constants are the JSON key names, and
 * both methods use them. Any key added or renamed has to be changed in ToJson's two branches and
 * in ParseJson, or the two directions will stop matching.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Penguin.Data
{
    /// <summary>
    /// 運用メール配信要求
    /// </summary>
    public class MailDelivery : PDBase
    {
        // セッションID
        private const string SESSIONID = "sessionId";
        // 運用オペレーション番号
        private const string OPERATIONNUMBER = "operationNumber";
        // メール配信設定
        private const string MAILSETTINGDTO = "mailSettingDto";
        // メールアドレス
        private const string MAILADDRESS = "mailAddress";
        // 携帯メールアドレス
        private const string MOBILEMAILADDRESS = "mobileMailAddress";
        // パソコン・注文Flg
        private const string ORDERWEBFLG = "orderWebFlg";
        // 携帯・注文Flg
        private const string ORDERMOIBILEFLG = "orderMobileFlg";
        // パソコン・約定通知メール配信Flg
        private const string EXECUTEDELIVERYWEBFLG = "executeDeliveryWebFlg";
        // 携帯・約定通知メール配信Flg
        private const string EXECUTEDELIVERYMOBILEFLG = "executeDeliveryMobileFlg";
        // パソコン・プロ投資家向けCFD約定通知メール配信Flg
        private const string EXECUTE_DELIVERY_RANGE_WEB_FLG = "executeDeliveryRangeWebFlg";
        // 携帯・プロ投資家向けCFD約定通知メール配信Flg
        private const string EXECUTE_DELIVERY_RANGE_MOBILE_FLG = "executeDeliveryRangeMobileFlg";
        // パソコン・注文取消Flg
        private const string CANCELORDERWEBFLG = "cancelOrderWebFlg";
        // 携帯・注文取消Flg
        private const string CANCELORDERWMOBILEFLG = "cancelOrderMobileFlg";
        // パソコン・入出金Flg
        private const string DEPOSITWEBFLG = "depositWebFlg";
        // 携帯・入出金Flg
        private const string DEPOSITMOBILEFLG = "depositMobileFlg";
        // パソコン・メールアドレス変更Flg
        private const string MAILADDRESSWEBFLG = "mailadressWebFlg";
        // 携帯・メールアドレス変更Flg
        private const string MAILADDRESSMOBLIEFLG = "mailadressMobileFlg";
        // パソコン・暗証番号変更Flg
        private const string PASSWORDWEBFLG = "passwordWebFlg";
        // 携帯・暗証番号変更Flg
        private const string PASSWORDMOBILEFLG = "passwordMobileFlg";
        // パソコン・アラート配信Flg
        private const string ALARMDELIVERYWEBFLG = "alarmDeliveryWebFlg";
        // 携帯・アラート配信Flg
        private const string ALARMDELIVERYMOBLIEFLG = "alarmDeliveryMobileFlg";
        // パソコン・ロスカット配信
        private const string LOSSCUTDELIVERYWEBFLG = "lossCutDeliveryWebFlg";
        // 携帯・ロスカット配信Flg
        private const string LOSSCUTDELIVERYMOBILEFLG = "lossCutDeliveryMobileFlg";
        // パソコン・欠出金Flg
        private const string CASHFLOWWEBFLG = "cashFlowWebFlg";
        // 携帯・欠出金Flg
        private const string CASHFLOWMOBLIEFLG = "cashFlowMobileFlg";
        // パソコン・ロスカット状態確認通知Flg
        private const string MARGINCHECKCONFLIGWEBFLG = "marginCheckConflictWebFlg";
        // 携帯・ロスカット状態確認通知Flg
        private const string MARGINCHECKCONFLIGMOBILEFLG = "marginCheckConflictMobileFlg";
        // パソコン・追証通知Falg
        private const string MARGINCALLDELIVERYWEBFLG = "marginCallDeliveryWebFlg";
        // 携帯・追証通知Falg
        private const string MARGINCALLDELIVERYMOBILEFLG = "marginCallDeliveryMobileFlg";
        // パソコン・口座開設有効期限変更通知Flg
        private const string REVOCATIONDELIVERYWEBFLG = "revocationDeliveryWebFlg";
        // 携帯・口座開設有効期限変更通知Flg
        private const string REVOCATIONDELIVERYMOBILEFLG = "revocationDeliveryMobileFlg";
        // パソコン・逆指値注文同時決済注文約定メール配信Flg
        private const string EXECUTEINSTSETTLEWEBFLG = "executeInstSettleWebFlg";
        // 携帯・逆指値注文同時決済注文約定メール配信Flg
        private const string EXECUTEINSTSETTLEMOBILEFLG = "executeInstSettleMobileFlg";
        // パソコン・スワップ振込通知メール配信Flg
        private const string SWAPTRANSERWEBFLG = "swapTransferWebFlg";
        // 携帯・スワップ振込通知メール配信Flg
        private const string SWAPTRANSFERMOBILEFLG = "swapTransferMobileFlg";
        // パソコン・ログイン通知メール配信Flg
        private const string LOGINWEBFLG = "loginWebFlg";
        // 携帯・ログイン通知メール配信Flg
        private const string LOGINMOBILEFLG = "loginMobileFlg";
        // パソコン・自動決済設定メール配信Flg
        private const string AUTOSETTLEMENTSETTINGWEBFLG = "autoSettlementSettingWebFlg";
        // 携帯・自動決済設定メール配信Flg
        private const string AUTOSETTLEMENTSETTINGMOBILEFLG = "autoSettlementSettingMobileFlg";
        // パソコン・自動決済メール配信Flg
        private const string AUTOSETTLEMENTWEBFLG = "autoSettlementWebFlg";
        // 携帯・自動決済メール配信Flg
        private const string AUTOSETTLEMENTMOBILEFLG = "autoSettlementMobileFlg";

        // メール配信設定
        protected Penguin.Data.MailSetting mailSettingDto;
        // 運用オペレーション番号
        protected string operationNumber;

        /// <summary>
        /// デフォルトのコンストラクタ
        /// </summary>
        public MailDelivery()
        {
        }

        /// <summary>
        /// メール配信設定
        /// </summary>
        public MailSetting MailSettingDto
        {
            // ToJson and ParseJson both work directly on the field behind this property. A value
            // set here is what ToJson serializes, and it is also the object whose fields ParseJson
            // overwrites.
            set { this.mailSettingDto = value; }
            get { return this.mailSettingDto; }
        }

        /// <summary>
        /// 運用オペレーション番号
        /// </summary>
        public string OperationNumber
        {
            // ParseJson overwrites this on every non-empty call. It becomes null when the incoming
            // JSON has no "operationNumber" key.
            set { this.operationNumber = value; }
            get { return this.operationNumber; }
        }

        /// <summary>
		/// 指定された内容で、JSON形式のstringにと変換して返す
		/// </summary>
		/// <param name="ignoreNullValue">nullで設定された項目を含めるか否か。
		/// trueの場合はnullで設定された項目は含めない。
		/// falseの場合はnullで設定された項目も次の値で設定する
		/// ・数値項目：Integer.MIN_VALUE(-2147483648)
		/// ・文字列項目：空文字("")
		/// ・リスト項目：空リスト(size 0)
		/// </param>
		/// <returns>JSON形式String</returns>
		public override string ToJson(bool ignoreNullValue)
		{
			// Keys come out in the order they are added below, so the order of the Add calls
			// decides the field order in the serialized text.
			JObject objroot = new JObject();

			// 空の値が含まれていない場合

			if (ignoreNullValue == true)
			{
				// In this branch each top-level value is checked on its own. For example, a null
				// operation number with session ID "abc" produces a root that holds only
				// "sessionId" (plus the mail block, if present).
				if (this.operationNumber != null)
				{
					objroot.Add(new JProperty(OPERATIONNUMBER, this.operationNumber));
				}

				// _sessionId is not declared in this class and ParseJson never assigns it, so it
				// has to be set through PDBase before ToJson is called.
				if (this._sessionId != null)
				{
					objroot.Add(new JProperty(SESSIONID, this._sessionId));
				}

				// The mail block is added or left out as a whole, based on the settings' own
				// HasValue. The 38 entries inside it are not null-checked one by one, so a null
				// address or flag is still written under its key.
				if (this.mailSettingDto.HasValue)
				{
					// This list of keys and its order match the else branch exactly. A new flag
					// must go into both lists and into ParseJson, or the two modes will produce
					// different payloads.
					JObject mail = new JObject();
					mail.Add(new JProperty(MAILADDRESS, this.mailSettingDto.mailAddress));
					mail.Add(new JProperty(MOBILEMAILADDRESS, this.mailSettingDto.mobileMailAddress));
					mail.Add(new JProperty(ORDERWEBFLG, this.mailSettingDto.orderWebFlg));
					mail.Add(new JProperty(ORDERMOIBILEFLG, this.mailSettingDto.orderMobileFlg));
					mail.Add(new JProperty(EXECUTEDELIVERYWEBFLG, this.mailSettingDto.executeDeliveryWebFlg));
					mail.Add(new JProperty(EXECUTEDELIVERYMOBILEFLG, this.mailSettingDto.executeDeliveryMoblieFlg));
					mail.Add(new JProperty(CANCELORDERWEBFLG, this.mailSettingDto.cancelOrderWebFlg));
					mail.Add(new JProperty(CANCELORDERWMOBILEFLG, this.mailSettingDto.cancelOrderMobileFlg));
					// From here on, several pairs put the mobile key before the web key, unlike
					// the earlier pairs. Only the textual order of the output changes; key lookup
					// is unaffected.
					mail.Add(new JProperty(DEPOSITMOBILEFLG, this.mailSettingDto.depositMobileFlg));
					mail.Add(new JProperty(DEPOSITWEBFLG, this.mailSettingDto.depositWebFlg));
					mail.Add(new JProperty(MAILADDRESSWEBFLG, this.mailSettingDto.mailadressWebFlg));
					mail.Add(new JProperty(MAILADDRESSMOBLIEFLG, this.mailSettingDto.mailadressMobileFlg));
					mail.Add(new JProperty(PASSWORDWEBFLG, this.mailSettingDto.passwordWebFlg));
					mail.Add(new JProperty(PASSWORDMOBILEFLG, this.mailSettingDto.passwordMobileFlg));
					mail.Add(new JProperty(ALARMDELIVERYMOBLIEFLG, this.mailSettingDto.alarmDeliveryMobileFlg));
					mail.Add(new JProperty(ALARMDELIVERYWEBFLG, this.mailSettingDto.alarmDeliveryWebFlg));
					mail.Add(new JProperty(LOSSCUTDELIVERYMOBILEFLG, this.mailSettingDto.lossCutDeliveryMobileFlg));
					mail.Add(new JProperty(LOSSCUTDELIVERYWEBFLG, this.mailSettingDto.lossCutDeliveryWebFlg));
					mail.Add(new JProperty(CASHFLOWMOBLIEFLG, this.mailSettingDto.cashFlowMobileFlg));
					mail.Add(new JProperty(CASHFLOWWEBFLG, this.mailSettingDto.cashFlowWebFlg));
					mail.Add(new JProperty(MARGINCALLDELIVERYMOBILEFLG, this.mailSettingDto.marginCallDeliveryMobileFlg));
					mail.Add(new JProperty(MARGINCALLDELIVERYWEBFLG, this.mailSettingDto.marginCallDeliveryWebFlg));
					mail.Add(new JProperty(MARGINCHECKCONFLIGMOBILEFLG, this.mailSettingDto.marginCheckConflictMobileFlg));
					mail.Add(new JProperty(MARGINCHECKCONFLIGWEBFLG, this.mailSettingDto.marginCheckConflictWebFlg));
					mail.Add(new JProperty(REVOCATIONDELIVERYMOBILEFLG, this.mailSettingDto.revocationDeliveryMobileFlg));
					mail.Add(new JProperty(REVOCATIONDELIVERYWEBFLG, this.mailSettingDto.revocationDeliveryWebFlg));
					mail.Add(new JProperty(EXECUTEINSTSETTLEMOBILEFLG, this.mailSettingDto.executeInstSettleMobileFlg));
					mail.Add(new JProperty(EXECUTEINSTSETTLEWEBFLG, this.mailSettingDto.executeInstSettleWebFlg));
					mail.Add(new JProperty(AUTOSETTLEMENTSETTINGWEBFLG, this.mailSettingDto.autoSettlementSettingWebFlg));
					mail.Add(new JProperty(AUTOSETTLEMENTSETTINGMOBILEFLG, this.mailSettingDto.autoSettlementSettingMobileFlg));
					mail.Add(new JProperty(AUTOSETTLEMENTWEBFLG, this.mailSettingDto.autoSettlementWebFlg));
					mail.Add(new JProperty(AUTOSETTLEMENTMOBILEFLG, this.mailSettingDto.autoSettlementMobileFlg));
					// The range flags are written near the end, after the auto-settlement flags,
					// even though their constants are declared early. Their position in the output
					// follows this line, not the declaration order.
					mail.Add(new JProperty(EXECUTE_DELIVERY_RANGE_WEB_FLG, this.mailSettingDto.executeDeliveryRangeWebFlg));
					mail.Add(new JProperty(EXECUTE_DELIVERY_RANGE_MOBILE_FLG, this.mailSettingDto.executeDeliveryRangeMobileFlg));
					mail.Add(new JProperty(SWAPTRANSERWEBFLG, this.mailSettingDto.swapTransferWebFlg));
					mail.Add(new JProperty(SWAPTRANSFERMOBILEFLG, this.mailSettingDto.swapTransferMobileFlg));
					mail.Add(new JProperty(LOGINWEBFLG, this.mailSettingDto.loginWebFlg));
					mail.Add(new JProperty(LOGINMOBILEFLG, this.mailSettingDto.loginMobileFlg));
					// The mail settings are nested one level down under "mailSettingDto". They are
					// not spread across the root object.
					objroot.Add(new JProperty(MAILSETTINGDTO, mail));
				}
			}
			// 空の値が含まれる場合
			else
			{
				// Without the null filter, the operation number and session ID are always added,
				// whatever their values, so both keys exist in every payload from this branch.
				objroot.Add(new JProperty(OPERATIONNUMBER, this.operationNumber));
				objroot.Add(new JProperty(SESSIONID, this._sessionId));
				// The mail block is built here with no HasValue check. Every one of the 38 keys is
				// written regardless of the settings' state.
				JObject mail = new JObject();
				mail.Add(new JProperty(MAILADDRESS, this.mailSettingDto.mailAddress));
				mail.Add(new JProperty(MOBILEMAILADDRESS, this.mailSettingDto.mobileMailAddress));
				mail.Add(new JProperty(ORDERWEBFLG, this.mailSettingDto.orderWebFlg));
				mail.Add(new JProperty(ORDERMOIBILEFLG, this.mailSettingDto.orderMobileFlg));
				mail.Add(new JProperty(EXECUTEDELIVERYWEBFLG, this.mailSettingDto.executeDeliveryWebFlg));
				mail.Add(new JProperty(EXECUTEDELIVERYMOBILEFLG, this.mailSettingDto.executeDeliveryMoblieFlg));
				mail.Add(new JProperty(CANCELORDERWEBFLG, this.mailSettingDto.cancelOrderWebFlg));
				mail.Add(new JProperty(CANCELORDERWMOBILEFLG, this.mailSettingDto.cancelOrderMobileFlg));
				mail.Add(new JProperty(DEPOSITMOBILEFLG, this.mailSettingDto.depositMobileFlg));
				mail.Add(new JProperty(DEPOSITWEBFLG, this.mailSettingDto.depositWebFlg));
				mail.Add(new JProperty(MAILADDRESSWEBFLG, this.mailSettingDto.mailadressWebFlg));
				mail.Add(new JProperty(MAILADDRESSMOBLIEFLG, this.mailSettingDto.mailadressMobileFlg));
				mail.Add(new JProperty(PASSWORDWEBFLG, this.mailSettingDto.passwordWebFlg));
				mail.Add(new JProperty(PASSWORDMOBILEFLG, this.mailSettingDto.passwordMobileFlg));
				mail.Add(new JProperty(ALARMDELIVERYMOBLIEFLG, this.mailSettingDto.alarmDeliveryMobileFlg));
				mail.Add(new JProperty(ALARMDELIVERYWEBFLG, this.mailSettingDto.alarmDeliveryWebFlg));
				mail.Add(new JProperty(LOSSCUTDELIVERYMOBILEFLG, this.mailSettingDto.lossCutDeliveryMobileFlg));
				mail.Add(new JProperty(LOSSCUTDELIVERYWEBFLG, this.mailSettingDto.lossCutDeliveryWebFlg));
				mail.Add(new JProperty(CASHFLOWMOBLIEFLG, this.mailSettingDto.cashFlowMobileFlg));
				mail.Add(new JProperty(CASHFLOWWEBFLG, this.mailSettingDto.cashFlowWebFlg));
				mail.Add(new JProperty(MARGINCALLDELIVERYMOBILEFLG, this.mailSettingDto.marginCallDeliveryMobileFlg));
				mail.Add(new JProperty(MARGINCALLDELIVERYWEBFLG, this.mailSettingDto.marginCallDeliveryWebFlg));
				mail.Add(new JProperty(MARGINCHECKCONFLIGMOBILEFLG, this.mailSettingDto.marginCheckConflictMobileFlg));
				mail.Add(new JProperty(MARGINCHECKCONFLIGWEBFLG, this.mailSettingDto.marginCheckConflictWebFlg));
				mail.Add(new JProperty(REVOCATIONDELIVERYMOBILEFLG, this.mailSettingDto.revocationDeliveryMobileFlg));
				mail.Add(new JProperty(REVOCATIONDELIVERYWEBFLG, this.mailSettingDto.revocationDeliveryWebFlg));
				mail.Add(new JProperty(EXECUTEINSTSETTLEMOBILEFLG, this.mailSettingDto.executeInstSettleMobileFlg));
				mail.Add(new JProperty(EXECUTEINSTSETTLEWEBFLG, this.mailSettingDto.executeInstSettleWebFlg));
				mail.Add(new JProperty(AUTOSETTLEMENTSETTINGWEBFLG, this.mailSettingDto.autoSettlementSettingWebFlg));
				mail.Add(new JProperty(AUTOSETTLEMENTSETTINGMOBILEFLG, this.mailSettingDto.autoSettlementSettingMobileFlg));
				mail.Add(new JProperty(AUTOSETTLEMENTWEBFLG, this.mailSettingDto.autoSettlementWebFlg));
				mail.Add(new JProperty(AUTOSETTLEMENTMOBILEFLG, this.mailSettingDto.autoSettlementMobileFlg));
				mail.Add(new JProperty(EXECUTE_DELIVERY_RANGE_WEB_FLG, this.mailSettingDto.executeDeliveryRangeWebFlg));
				mail.Add(new JProperty(EXECUTE_DELIVERY_RANGE_MOBILE_FLG, this.mailSettingDto.executeDeliveryRangeMobileFlg));
				mail.Add(new JProperty(SWAPTRANSERWEBFLG, this.mailSettingDto.swapTransferWebFlg));
				mail.Add(new JProperty(SWAPTRANSFERMOBILEFLG, this.mailSettingDto.swapTransferMobileFlg));
				mail.Add(new JProperty(LOGINWEBFLG, this.mailSettingDto.loginWebFlg));
				mail.Add(new JProperty(LOGINMOBILEFLG, this.mailSettingDto.loginMobileFlg));
				// As in the other branch, the whole mail object is attached under the single
				// "mailSettingDto" key.
				objroot.Add(new JProperty(MAILSETTINGDTO, mail));
			}
			// JsonConvert is called without a formatting argument, so it produces compact
			// single-line JSON.
			return JsonConvert.SerializeObject(objroot);
		}

        /// <summary>
        /// 指定されたJSON形式のstringを解析し、該当する変数に値を設定する             <br />
        /// （ただし、JSON形式のstringが一部の項目だけの場合、該当する項目だけ設定を行う）
        /// </summary>
        /// <param name="jsonData">JSON形式データString</param>
        public override void ParseJson(string jsonData)
        {
            // A null or empty string returns immediately and changes nothing. Any other string
            // must be a valid JSON object, otherwise JObject.Parse throws before any field is
            // touched.
            if (jsonData != "" && jsonData != null)
            {
                // The operation number assigned next is overwritten even when the key is absent,
                // in which case it becomes null. The session ID is not read back at all.
                JObject objroot = JObject.Parse(jsonData);
                // 運用オペレーション番号
                this.operationNumber = (string)objroot[OPERATIONNUMBER];

                // The indexer gives null for a missing key. With no "mailSettingDto" key the block
                // below is skipped, and all mail settings keep their previous values.
                JObject mail = (JObject)objroot[MAILSETTINGDTO];
                if (mail != null)
                {
                    // Each of the 38 fields is assigned unconditionally, and a key missing from
                    // the nested object sets its field to null. For example,
                    // {"mailSettingDto":{"orderWebFlg":"1"}} sets orderWebFlg to "1" and the other
                    // 37 fields to null.
                    this.mailSettingDto.alarmDeliveryMobileFlg = (string)mail[ALARMDELIVERYMOBLIEFLG];
                    this.mailSettingDto.alarmDeliveryWebFlg = (string)mail[ALARMDELIVERYWEBFLG];
                    this.mailSettingDto.cancelOrderMobileFlg = (string)mail[CANCELORDERWMOBILEFLG];
                    this.mailSettingDto.cancelOrderWebFlg = (string)mail[CANCELORDERWEBFLG];
                    this.mailSettingDto.cashFlowMobileFlg = (string)mail[CASHFLOWMOBLIEFLG];
                    this.mailSettingDto.cashFlowWebFlg = (string)mail[CASHFLOWWEBFLG];
                    this.mailSettingDto.depositMobileFlg = (string)mail[DEPOSITMOBILEFLG];
                    this.mailSettingDto.depositWebFlg = (string)mail[DEPOSITWEBFLG];
                    this.mailSettingDto.executeDeliveryWebFlg = (string)mail[EXECUTEDELIVERYWEBFLG];
                    this.mailSettingDto.executeDeliveryMoblieFlg = (string)mail[EXECUTEDELIVERYMOBILEFLG];
                    this.mailSettingDto.executeDeliveryRangeWebFlg = (string)mail[EXECUTE_DELIVERY_RANGE_WEB_FLG];
                    this.mailSettingDto.executeDeliveryRangeMobileFlg = (string)mail[EXECUTE_DELIVERY_RANGE_MOBILE_FLG];
                    this.mailSettingDto.executeInstSettleMobileFlg = (string)mail[EXECUTEINSTSETTLEMOBILEFLG];
                    this.mailSettingDto.executeInstSettleWebFlg = (string)mail[EXECUTEINSTSETTLEWEBFLG];
                    this.mailSettingDto.lossCutDeliveryMobileFlg = (string)mail[LOSSCUTDELIVERYMOBILEFLG];
                    this.mailSettingDto.lossCutDeliveryWebFlg = (string)mail[LOSSCUTDELIVERYWEBFLG];
                    // The two addresses are read in this same pass with string casts, so they
                    // follow the same missing-key-becomes-null rule as the flags.
                    this.mailSettingDto.mailAddress = (string)mail[MAILADDRESS];
                    this.mailSettingDto.mobileMailAddress = (string)mail[MOBILEMAILADDRESS];
                    this.mailSettingDto.mailadressMobileFlg = (string)mail[MAILADDRESSMOBLIEFLG];
                    this.mailSettingDto.mailadressWebFlg = (string)mail[MAILADDRESSWEBFLG];
                    this.mailSettingDto.marginCallDeliveryMobileFlg = (string)mail[MARGINCALLDELIVERYMOBILEFLG];
                    this.mailSettingDto.marginCallDeliveryWebFlg = (string)mail[MARGINCALLDELIVERYWEBFLG];
                    this.mailSettingDto.marginCheckConflictMobileFlg = (string)mail[MARGINCHECKCONFLIGMOBILEFLG];
                    this.mailSettingDto.marginCheckConflictWebFlg = (string)mail[MARGINCHECKCONFLIGWEBFLG];
                    this.mailSettingDto.orderMobileFlg = (string)mail[ORDERMOIBILEFLG];
                    this.mailSettingDto.orderWebFlg = (string)mail[ORDERWEBFLG];
                    this.mailSettingDto.passwordMobileFlg = (string)mail[PASSWORDMOBILEFLG];
                    this.mailSettingDto.passwordWebFlg = (string)mail[PASSWORDWEBFLG];
                    this.mailSettingDto.revocationDeliveryMobileFlg = (string)mail[REVOCATIONDELIVERYMOBILEFLG];
                    this.mailSettingDto.revocationDeliveryWebFlg = (string)mail[REVOCATIONDELIVERYWEBFLG];
                    this.mailSettingDto.swapTransferWebFlg = (string)mail[SWAPTRANSERWEBFLG];
                    this.mailSettingDto.swapTransferMobileFlg = (string)mail[SWAPTRANSFERMOBILEFLG];
                    this.mailSettingDto.loginWebFlg = (string)mail[LOGINWEBFLG];
                    this.mailSettingDto.loginMobileFlg = (string)mail[LOGINMOBILEFLG];
                    this.mailSettingDto.autoSettlementSettingWebFlg = (string)mail[AUTOSETTLEMENTSETTINGWEBFLG];
                    this.mailSettingDto.autoSettlementSettingMobileFlg = (string)mail[AUTOSETTLEMENTSETTINGMOBILEFLG];
                    this.mailSettingDto.autoSettlementWebFlg = (string)mail[AUTOSETTLEMENTWEBFLG];
                    // No key outside the 38 listed is read from the nested object; any other keys
                    // in it are ignored.
                    this.mailSettingDto.autoSettlementMobileFlg = (string)mail[AUTOSETTLEMENTMOBILEFLG];
                } // ~ End of if - mailSettingDto
            }
        }
    }
}
