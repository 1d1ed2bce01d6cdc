/*
 * Builds the JSON request bodies for reading and changing automatic settlement settings, and reads
 * operationNumber and settings back from responses. GetSetting and UpdateSetting both derive from
 * PDBase and take the session key from its _sessionId field. GetSetting's request carries only
 * sessionId, and its ParseJson copies each settings value from the response into
 * autoSettlementSettingSearchDto. UpdateSetting works the other way: it sends the settings nested
 * under autoSettlementSettingSearchDto and reads only operationNumber back. In both ToJson
 * methods, ignoreNullValue decides whether null values are left out or written as JSON null.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Penguin.Data;
using Penguin.Core.HTTP;

namespace Penguin.Core.Data
{
	/// <summary>
	/// 自動決済設定照会リクエストを表す。
	/// </summary>
	public class GetSetting : PDBase
	{
		/// <summary>
		/// 操作番号
		/// </summary>
		private const String NAME_OPERATIONNUMBER = "operationNumber";

		/// <summary>
		/// 自動決済設定検索Dto
		/// </summary>
		private const String NAME_AUTOSETTLEMENTSETTINGSEARCHDTO = "autoSettlementSettingSearchDto";

		/// <summary>
		/// 自動決済フラグ
		/// </summary>
		private const String NAME_AUTOSETTLEMENTFLG = "autoSettlementFlg";

		/// <summary>
		/// 上限決済基準額
		/// </summary>
		private const String NAME_UPPERBASEAMOUNT = "upperBaseAmount";

		/// <summary>
		/// 下限決済基準額
		/// </summary>
		private const String NAME_LOWERBASEAMOUNT = "lowerBaseAmount";

		/// <summary>
		/// 自動決済基準
		/// </summary>
		private const String NAME_AUTOSETTLEMENTCRITERION = "autoSettlementCriterion";

		/// <summary>
		/// 決済時外部分発注取消しフラグ
		/// </summary>
		private const String NAME_ORDERDELETEFLG = "orderDeleteFlg";

		/// <summary>
		/// 指定時刻決済フラグ
		/// </summary>
		private const String NAME_TIMEAUTOSETTLEMENTFLG = "timeAutoSettlementFlg";

		/// <summary>
		/// 指定時刻決済日
		/// </summary>
		private const String NAME_SPECIFIEDSETTLEMENTDATE = "specifiedSettlementDate";

		/// <summary>
		/// 指定時刻決済時刻
		/// </summary>
		private const String NAME_SPECIFIEDSETTLEMENTTIME = "specifiedSettlementTime";

		/// <summary>
		/// 指定時刻決済時外部分発注取消しフラグ
		/// </summary>
		private const String NAME_TIMEORDERDELETEFLG = "timeOrderDeleteFlg";

		/// <summary>
		/// ロック建玉含めてすべて決済フラグ
		/// </summary>
		private const String NAME_INCLUDE_LOCK_POSITION_FLG = "includeLockPositionFlg";

		/// <summary>
		/// 指定時刻決済リピートインターバル
		/// </summary>
		private const String NAME_TIME_ORDER_REPEAT_INTERVAL = "timeOrderRepeatInterval";

		/// <summary>
		/// 指定時刻決済リピート終了年月日
		/// </summary>
		private const String NAME_TIME_ORDER_REPEAT_ENDDATE = "timeOrderRepeatEndDate";

		/// <summary>
		/// API認証キー
		/// </summary>
		private const String NAME_SESSIONID = "sessionId";

		/// <summary>
		/// 自動決済設定検索Dto
		/// </summary>
		protected AutoSettlementSettingSearchDto autoSettlementSettingSearchDto;

		/// <summary>
		/// 操作番号
		/// </summary>
		protected String operationNumber;

		/// <summary>
		/// 自動決済設定検索Dto
		/// </summary>
		public AutoSettlementSettingSearchDto AutoSettlementSettingSearchDto
		{
			get { return this.autoSettlementSettingSearchDto; }
			set { this.autoSettlementSettingSearchDto = value; }
		}

		/// <summary>
		/// 操作番号
		/// </summary>
		public String OperationNumber
		{
			get { return this.operationNumber; }
			set { this.operationNumber = value; }
		}

		/// <summary>
		/// The constructor sets nothing beyond PDBase, so autoSettlementSettingSearchDto and
		/// operationNumber start at their default values.
		/// </summary>
		public GetSetting() : base ()
		{
		}
		public override void ParseJson(String jsonData)
		{
			// The non-short-circuit & does no harm here because both comparisons accept null. For
			// null or empty input nothing is read and every field keeps its earlier value.
			// Malformed JSON makes JObject.Parse throw, and nothing here catches it.
			if (jsonData != null & jsonData != "") {

				JObject json = JObject.Parse(jsonData);

				// The literal key equals NAME_OPERATIONNUMBER; a missing key gives null.
				this.operationNumber = (String)json["operationNumber"];

				// A missing key gives null, so the settings block is skipped and
				// autoSettlementSettingSearchDto is left as it was; a value that is not a JSON
				// object makes the cast throw.
				JObject _autoSettlementSettingSearchDtoJson = (JObject)json["autoSettlementSettingSearchDto"];
				if (_autoSettlementSettingSearchDtoJson != null) {

					// Every field below is overwritten, so a key absent from the response sets
					// that field to null rather than keeping its old value.
					this.autoSettlementSettingSearchDto.autoSettlementFlg = (String)_autoSettlementSettingSearchDtoJson[NAME_AUTOSETTLEMENTFLG];

					this.autoSettlementSettingSearchDto.upperBaseAmount = (String)_autoSettlementSettingSearchDtoJson[NAME_UPPERBASEAMOUNT];

					this.autoSettlementSettingSearchDto.lowerBaseAmount = (String)_autoSettlementSettingSearchDtoJson[NAME_LOWERBASEAMOUNT];

					this.autoSettlementSettingSearchDto.autoSettlementCriterion = (String)_autoSettlementSettingSearchDtoJson[NAME_AUTOSETTLEMENTCRITERION];

					this.autoSettlementSettingSearchDto.orderDeleteFlg = (String)_autoSettlementSettingSearchDtoJson[NAME_ORDERDELETEFLG];

					this.autoSettlementSettingSearchDto.timeAutoSettlementFlg = (String)_autoSettlementSettingSearchDtoJson[NAME_TIMEAUTOSETTLEMENTFLG];

					this.autoSettlementSettingSearchDto.specifiedSettlementDate = (String)_autoSettlementSettingSearchDtoJson[NAME_SPECIFIEDSETTLEMENTDATE];

					this.autoSettlementSettingSearchDto.specifiedSettlementTime = (String)_autoSettlementSettingSearchDtoJson[NAME_SPECIFIEDSETTLEMENTTIME];

					this.autoSettlementSettingSearchDto.timeOrderDeleteFlg = (String)_autoSettlementSettingSearchDtoJson[NAME_TIMEORDERDELETEFLG];

					this.autoSettlementSettingSearchDto.includeLockPositionFlg = (String)_autoSettlementSettingSearchDtoJson[NAME_INCLUDE_LOCK_POSITION_FLG];

					this.autoSettlementSettingSearchDto.timeOrderRepeatInterval = (String)_autoSettlementSettingSearchDtoJson[NAME_TIME_ORDER_REPEAT_INTERVAL];

					this.autoSettlementSettingSearchDto.timeOrderRepeatEndDate = (String)_autoSettlementSettingSearchDtoJson[NAME_TIME_ORDER_REPEAT_ENDDATE];
				}
			}
		}

		public override String ToJson(bool ignoreNullValue)
		{
			JObject json = new JObject();
			// With ignoreNullValue true a null session key is left out, so the body can be {};
			// with false it is written as "sessionId": null. The settings dto is not sent in
			// either case.
			if (ignoreNullValue) {
				if (this._sessionId != null) {
					json.Add(new JProperty(NAME_SESSIONID, this._sessionId));
				}

			}
			else {
				json.Add(new JProperty(NAME_SESSIONID, this._sessionId));

			}

			// Serializing a JObject writes its properties in the order they were added.
			return JsonConvert.SerializeObject(json);
		}
	}

	/// <summary>
	/// 自動決済設定変更リクエストを表す。
	/// </summary>
	public class UpdateSetting : PDBase
	{
		/// <summary>
		/// 操作番号
		/// </summary>
		private const String NAME_OPERATIONNUMBER = "operationNumber";

		/// <summary>
		/// 自動決済設定検索Dto
		/// </summary>
		private const String NAME_AUTOSETTLEMENTSETTINGSEARCHDTO = "autoSettlementSettingSearchDto";

		/// <summary>
		/// 自動決済フラグ
		/// </summary>
		private const String NAME_AUTOSETTLEMENTFLG = "autoSettlementFlg";

		/// <summary>
		/// 上限決済基準額
		/// </summary>
		private const String NAME_UPPERBASEAMOUNT = "upperBaseAmount";

		/// <summary>
		/// 下限決済基準額
		/// </summary>
		private const String NAME_LOWERBASEAMOUNT = "lowerBaseAmount";

		/// <summary>
		/// 自動決済基準
		/// </summary>
		private const String NAME_AUTOSETTLEMENTCRITERION = "autoSettlementCriterion";

		/// <summary>
		/// 決済時外部分発注取消しフラグ
		/// </summary>
		private const String NAME_ORDERDELETEFLG = "orderDeleteFlg";

		/// <summary>
		/// 指定時刻決済フラグ
		/// </summary>
		private const String NAME_TIMEAUTOSETTLEMENTFLG = "timeAutoSettlementFlg";

		/// <summary>
		/// 指定時刻決済日
		/// </summary>
		private const String NAME_SPECIFIEDSETTLEMENTDATE = "specifiedSettlementDate";

		/// <summary>
		/// 指定時刻決済時刻
		/// </summary>
		private const String NAME_SPECIFIEDSETTLEMENTTIME = "specifiedSettlementTime";

		/// <summary>
		/// 指定時刻決済時外部分発注取消しフラグ
		/// </summary>
		private const String NAME_TIMEORDERDELETEFLG = "timeOrderDeleteFlg";

		/// <summary>
		/// ロック建玉含めてすべて決済フラグ
		/// </summary>
		private const String NAME_INCLUDE_LOCK_POSITION_FLG = "includeLockPositionFlg";

		/// <summary>
		/// 指定時刻決済リピートインターバル
		/// </summary>
		private const String NAME_TIME_ORDER_REPEAT_INTERVAL = "timeOrderRepeatInterval";

		/// <summary>
		/// 指定時刻決済リピート終了年月日
		/// </summary>
		private const String NAME_TIME_ORDER_REPEAT_ENDDATE = "timeOrderRepeatEndDate";

		/// <summary>
		/// API認証キー
		/// </summary>
		private const String NAME_SESSIONID = "sessionId";

		/// <summary>
		/// 自動決済設定検索Dto
		/// </summary>
		protected AutoSettlementSettingSearchDto autoSettlementSettingSearchDto;

		/// <summary>
		/// 操作番号
		/// </summary>
		protected String operationNumber;

		/// <summary>
		/// 自動決済設定検索Dto
		/// </summary>
		public AutoSettlementSettingSearchDto AutoSettlementSettingSearchDto
		{
			get { return this.autoSettlementSettingSearchDto; }
			set { this.autoSettlementSettingSearchDto = value; }
		}

		/// <summary>
		/// 操作番号
		/// </summary>
		public String OperationNumber
		{
			get { return this.operationNumber; }
			set { this.operationNumber = value; }
		}

		public UpdateSetting() : base ()
		{
		}
		public override void ParseJson(String jsonData)
		{
			// For null or empty input nothing is parsed and operationNumber keeps its earlier
			// value.
			if (jsonData != null & jsonData != "") {

				JObject json = JObject.Parse(jsonData);

				// Only operationNumber is read from the update response; the settings dto is not
				// refreshed from it.
				this.operationNumber = (String)json["operationNumber"];
			}
		}

		public override String ToJson(bool ignoreNullValue)
		{
			JObject json = new JObject();
			if (ignoreNullValue) {
				if (this._sessionId != null) {
					json.Add(new JProperty(NAME_SESSIONID, this._sessionId));
				}

				// Unlike sessionId, the ten values from autoSettlementFlg to
				// includeLockPositionFlg are written even when null; only the two repeat fields
				// below are left out when null.
				JObject _autoSettlementSettingSearchDtoJson = new JObject();

				_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_AUTOSETTLEMENTFLG, this.autoSettlementSettingSearchDto.autoSettlementFlg));

				// lowerBaseAmount is added before upperBaseAmount, so the serialized object lists
				// them in that order; the JSON meaning does not depend on the order.
				_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_LOWERBASEAMOUNT, this.autoSettlementSettingSearchDto.lowerBaseAmount));

				_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_UPPERBASEAMOUNT, this.autoSettlementSettingSearchDto.upperBaseAmount));

				_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_AUTOSETTLEMENTCRITERION, this.autoSettlementSettingSearchDto.autoSettlementCriterion));

				_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_ORDERDELETEFLG, this.autoSettlementSettingSearchDto.orderDeleteFlg));

				_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_TIMEAUTOSETTLEMENTFLG, this.autoSettlementSettingSearchDto.timeAutoSettlementFlg));

				_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_SPECIFIEDSETTLEMENTDATE, this.autoSettlementSettingSearchDto.specifiedSettlementDate));

				_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_SPECIFIEDSETTLEMENTTIME, this.autoSettlementSettingSearchDto.specifiedSettlementTime));

				_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_TIMEORDERDELETEFLG, this.autoSettlementSettingSearchDto.timeOrderDeleteFlg));

				_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_INCLUDE_LOCK_POSITION_FLG, this.autoSettlementSettingSearchDto.includeLockPositionFlg));

				// When both repeat fields are null the nested object has ten keys; each non-null
				// repeat field adds one, up to twelve.
				if (this.autoSettlementSettingSearchDto.timeOrderRepeatInterval != null) {
					_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_TIME_ORDER_REPEAT_INTERVAL, this.autoSettlementSettingSearchDto.timeOrderRepeatInterval));
				}

				if (this.autoSettlementSettingSearchDto.timeOrderRepeatEndDate != null) {
					_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_TIME_ORDER_REPEAT_ENDDATE, this.autoSettlementSettingSearchDto.timeOrderRepeatEndDate));
				}

				// The nested object is added after sessionId, so sessionId comes first in the
				// output when it is present.
				json.Add(new JProperty(NAME_AUTOSETTLEMENTSETTINGSEARCHDTO, _autoSettlementSettingSearchDtoJson));
			}
			else {
				// In this branch every key is written, nulls included, so sessionId is always
				// present and the nested object always has twelve keys.
				json.Add(new JProperty(NAME_SESSIONID, this._sessionId));

				JObject _autoSettlementSettingSearchDtoJson = new JObject();
				_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_AUTOSETTLEMENTFLG, this.autoSettlementSettingSearchDto.autoSettlementFlg));
				_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_LOWERBASEAMOUNT, this.autoSettlementSettingSearchDto.lowerBaseAmount));
				_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_UPPERBASEAMOUNT, this.autoSettlementSettingSearchDto.upperBaseAmount));
				_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_AUTOSETTLEMENTCRITERION, this.autoSettlementSettingSearchDto.autoSettlementCriterion));
				_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_ORDERDELETEFLG, this.autoSettlementSettingSearchDto.orderDeleteFlg));
				_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_TIMEAUTOSETTLEMENTFLG, this.autoSettlementSettingSearchDto.timeAutoSettlementFlg));
				_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_SPECIFIEDSETTLEMENTDATE, this.autoSettlementSettingSearchDto.specifiedSettlementDate));
				_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_SPECIFIEDSETTLEMENTTIME, this.autoSettlementSettingSearchDto.specifiedSettlementTime));
				_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_TIMEORDERDELETEFLG, this.autoSettlementSettingSearchDto.timeOrderDeleteFlg));
				_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_INCLUDE_LOCK_POSITION_FLG, this.autoSettlementSettingSearchDto.includeLockPositionFlg));
				_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_TIME_ORDER_REPEAT_INTERVAL, this.autoSettlementSettingSearchDto.timeOrderRepeatInterval));
				_autoSettlementSettingSearchDtoJson.Add(new JProperty(NAME_TIME_ORDER_REPEAT_ENDDATE, this.autoSettlementSettingSearchDto.timeOrderRepeatEndDate));
				// This literal equals NAME_AUTOSETTLEMENTSETTINGSEARCHDTO, so both branches
				// produce the same key.
				json.Add(new JProperty("autoSettlementSettingSearchDto", _autoSettlementSettingSearchDtoJson));
			}

			return JsonConvert.SerializeObject(json);
		}
	}
}
