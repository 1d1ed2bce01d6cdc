/*
 * Declares the plain data structs that the service classes read and write as JSON, each made of
 * public string fields. Every struct has the same HasValue getter. It walks the public instance
 * fields by reflection, replaces each null string with an empty string, writes the result back
 * into the struct, and returns true, so it works as a normalizer rather than a test. OrderDetail
 * and OrderSearchCondition first call HasValue on their nested structs, so one call fills the
 * whole tree. TableResultCondition, OrderSearchCondition and ClosingOrderSearchCondition also hold
 * JSON key names as public constants.
 */
namespace Penguin.Data
{
	public struct UserInfo
	{
		public string SessionId;
		public string LoginId;
		public string CustomerName;
		public string LoginDateTime;
		public string InhouseUserId;
		public string InhouseAuthority;
		public string ServerSavedSettingFlg;
		public string MfaSessionId;
		public string AuthenticationCodeType;

		/// <summary>
		/// Despite its name, this getter never reports false; it fills in blanks. A struct getter
		/// may assign to this, so on a local variable or a writable field the filled values stay.
		/// On a value read from a property or a readonly field, only the temporary copy is filled
		/// and the original keeps its nulls.
		/// </summary>
		public bool HasValue
		{
			get
			{
				// Only public instance fields are listed, so constants, static members and
				// properties are never visited. The type check compares the short type name, so
				// only string fields are touched and fields of any other type are left as they
				// are.
				foreach (var @field in this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
				{
					// Example: a UserInfo with SessionId "s1" and every other field null comes out
					// with SessionId "s1" and the other eight fields set to "". A field that
					// already holds "" or any text is left alone.
					if (@field.GetValue(this) == null && @field.FieldType.Name == "String")
					{
                        // FieldInfo.SetValue takes an object, so passing the struct directly would
                        // box a throwaway copy and the write would be lost. Boxing this into a
                        // named variable, writing into that box and unboxing it back into this is
                        // what keeps the change.
                        object formatedValue = this;
                        @field.SetValue(formatedValue, "");
                        this = (UserInfo)formatedValue;
					}
				}
				// Reached on every path, so any check of the result sees true, even when every
				// field was null before the call.
				return true;
			}
		}
	}

	public struct PasswordInfo
	{
		public string loginPasswordRegistStatus;
		public string tradePasswordRegistStatus;
		public string withdrawalPasswordRegistStatus;
		public string requireTradePasswordSetting;
		public string requireWithdrawalPasswordSetting;
		public string useTradeMfaFlag;
		public string useWithdrawalMfaFlag;
		public string useLoginMfaFlag;
		public string authenticationCodeType;

		/// <summary>
		/// Same fill as UserInfo: each of the nine registration and flag fields that is null
		/// becomes "".
		/// </summary>
		public bool HasValue
		{
			get
			{
				foreach (var @field in this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
				{
					if (@field.GetValue(this) == null && @field.FieldType.Name == "String")
					{
                        object formatedValue = this;
                        @field.SetValue(formatedValue, "");
                        this = (PasswordInfo)formatedValue;
					}
				}
				return true;
			}
		}
	}

	public struct LoginInfo
	{
		public string UserId;
		public string Password;

		/// <summary>
		/// Example: UserId "u" with Password null becomes UserId "u" and Password "" after this
		/// getter runs; two nulls become two empty strings.
		/// </summary>
		public bool HasValue
		{
			get
			{
				foreach (var @field in this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
				{
					if (@field.GetValue(this) == null && @field.FieldType.Name == "String")
					{
                        object formatedValue = this;
                        @field.SetValue(formatedValue, "");
                        this = (LoginInfo)formatedValue;
					}
				}
				return true;
			}
		}
	}

	/// <summary>
	/// ServerSavedSettingService.ParseJson copies these four values one by one from the nested
	/// serverSavedSettingDto JSON object into its field of this type. A key missing from that
	/// object yields null here, and HasValue would turn that into "".
	/// </summary>
	public struct ServerSavedSettingDto
	{
		public string closeOption;
		public string closeSeq;
		public string serverSavedSettingFlg;
		public string straddle;

		public bool HasValue
		{
			get
			{
				foreach (var @field in this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
				{
					if (@field.GetValue(this) == null && @field.FieldType.Name == "String")
					{
                        object formatedValue = this;
                        @field.SetValue(formatedValue, "");
                        this = (ServerSavedSettingDto)formatedValue;
					}
				}
				return true;
			}
		}
	}

	public struct PositionLockDto
	{
		public string positionId;
		public string positionLockStatus;

		/// <summary>
		/// Fills a null positionId or positionLockStatus with "" and returns true; there is no
		/// nested data.
		/// </summary>
		public bool HasValue
		{
			get
			{
				foreach (var @field in this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
				{
					if (@field.GetValue(this) == null && @field.FieldType.Name == "String")
					{
                        object formatedValue = this;
                        @field.SetValue(formatedValue, "");
                        this = (PositionLockDto)formatedValue;
					}
				}
				return true;
			}
		}
	}

	public struct Agreement
	{
		public string DocumentUrl;
		public string DeadlineDate;
		public string DeadlineFlag;
		public string ConsentDocumentId;
		public string CanAgreementMsg;
		public string CantAgreementMsg;

		/// <summary>
		/// Six string fields, including the document link and both agreement messages, go through
		/// the same null to "" fill.
		/// </summary>
		public bool HasValue
		{
			get
			{
				foreach (var @field in this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
				{
					if (@field.GetValue(this) == null && @field.FieldType.Name == "String")
					{
                        object formatedValue = this;
                        @field.SetValue(formatedValue, "");
                        this = (Agreement)formatedValue;
					}
				}
				return true;
			}
		}
	}

	/// <summary>
	/// Every value here, including lot sizes, margins, rates and digit counts, is stored as a
	/// string, so any arithmetic on them needs parsing by whoever reads them.
	/// </summary>
	public struct MarketConditions
	{
		public string SymbolCode;
		public string LotAmount;
		public string OrderMaxlot;
		public string NewOrderMinimumLimit;
		public string PositionMaxLot;
		public string SellMargin;
		public string BuyMargin;
		public string DecimalEffectDigit;
		public string DecimalEffectDigitBasisPips;
		public string PriceQuotation;
		public string YenEvaluationSymbolCode;
		public string SymbolText;
		public string symbolSequence;
		public string MarginRate;
		public string effectiveCloseLimitRange;
		public string currencyPairCode;
		public string currencyPairText;
		public string largeDiscernment;

		/// <summary>
		/// Eighteen fields with mixed capitalisation; the reflection walk does not depend on field
		/// names, so all of them are filled alike.
		/// </summary>
		public bool HasValue
		{
			get
			{
				foreach (var @field in this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
				{
					if (@field.GetValue(this) == null && @field.FieldType.Name == "String")
					{
                        object formatedValue = this;
                        @field.SetValue(formatedValue, "");
                        this = (MarketConditions)formatedValue;
					}
				}
				return true;
			}
		}
	}

	/// <summary>
	/// OrderDetail holds three of these, and its HasValue fills all three through this getter.
	/// </summary>
	public struct OrderSearch
	{
		public string OrderId;
		public string OrderSubId;
		public string Version;
		public string OrderReceivedDate;
		public string SymbolCode;
		public string OpenClose;
		public string BuySellType;
		public string OrderStatus;
		public string OrderQty;
		public string OrderType;
		public string OrderPrice;
		public string OrderDiv;
		public string AdjPrice;
		public string ActivatePrice;
		public string ActivateDateTime;
		public string Slippage;
		public string OrderExpireType;
		public string OrderExpireDate;
		public string OrderExpireTime;
		public string CorrectableFlag;
        public string CancelableFlag;
		public string CorrectDetailFlag;
		public string IfCiOrderId;
		public string Straddle;
		public string StartTime;
		public string OrderCancelDateTime;
		public string OrderRequiredMargin;
		public string ExecuteDate;
		public string TriggerPrice;
		public string ExpireTime;
		public string PositionId;
		public string ExecPrice;
		public string ExecQty;
		public string ReservedTime;
		public string CorrectionCompleteDateTime;
		public string OrderAmount;
		public string PipSpread;
		public string RatioImgX;
		public string RatioImgAPX;
		public string AcceptSpread;
		public string ActivateSymbolCode;
		public string ActivateTargetRate;
		public string RepeatInteval;
		public string RepeatEndDate;
		public string CloseSeq;
		public string CloseOption;

		/// <summary>
		/// Same fill over all forty-six string fields; the cost grows with the field count because
		/// each pass boxes the whole struct again.
		/// </summary>
		public bool HasValue
		{
			get
			{
				foreach (var @field in this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
				{
					if (@field.GetValue(this) == null && @field.FieldType.Name == "String")
					{
                        object formatedValue = this;
                        @field.SetValue(formatedValue, "");
                        this = (OrderSearch)formatedValue;
					}
				}
				return true;
			}
		}
	}

	public struct ClosingOrderSearchCondition
	{
		/// <summary>
		/// Being const, this key is static, so the HasValue walk, which asks only for instance
		/// fields, neither reads it nor tries to write it.
		/// </summary>
		public const string POSITIONID = "positionId";

		public string PositionId;

		public bool HasValue
		{
			get
			{
				foreach (var @field in this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
				{
					if (@field.GetValue(this) == null && @field.FieldType.Name == "String")
					{
                        object formatedValue = this;
                        @field.SetValue(formatedValue, "");
                        this = (ClosingOrderSearchCondition)formatedValue;
					}
				}
				return true;
			}
		}
	}

	public struct OrderDetail
	{
		public string OrderId;
		public string Version;
		public OrderSearch OrderDetailDtoOfFirst;
		public OrderSearch OrderDetailDtoOfSecond;
		public OrderSearch OrderDetailDtoOfThird;

		/// <summary>
		/// Fills the three nested OrderSearch fields first and then its own two strings.
		/// </summary>
		public bool HasValue
		{
			get
			{
				var fields = this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
				// Each nested HasValue runs on the @field in place, so its null strings become ""
				// in this struct. Because those calls always return true, the early returns are
				// never taken.
				if (!OrderDetailDtoOfFirst.HasValue) return false;
				if (!OrderDetailDtoOfSecond.HasValue) return false;
				if (!OrderDetailDtoOfThird.HasValue) return false;
				// The field list was taken before the nested calls, but GetValue reads the current
				// this on each pass, so it sees the filled nested structs. The nested fields' type
				// name is OrderSearch, not String, so this loop only fills OrderId and Version.
				foreach (var @field in fields)
				{
					if (@field.GetValue(this) == null && @field.FieldType.Name == "String")
					{
                        object formatedValue = this;
                        @field.SetValue(formatedValue, "");
                        this = (OrderDetail)formatedValue;
					}
				}
				return true;
			}
		}
	}

    public struct TableResultCondition
    {
        // JSON keys of the paging condition of the order searches.
        public const string TABLERESULTCONDITIONDTO = "tableResultConditionDto";
        public const string PAGEROWSIZE = "pageRowSize";
        public const string PAGEINDEX = "pageIndex";
        public const string SORTNAME = "sortname";
        public const string SORTORDER = "sortorder";

        /// <summary>
        /// Paging and sort values are strings; nothing here checks that the page size or index are
        /// numeric, and unset ones become "" after HasValue.
        /// </summary>
        public string PageRowSize;
        public string PageIndex;
        public string Sortname;
        public string Sortorder;

        public bool HasValue
        {
            get
            {
                foreach (var @field in this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null && @field.FieldType.Name == "String")
                    {
                        object formatedValue = this;
                        @field.SetValue(formatedValue, "");
                        this = (TableResultCondition)formatedValue;
                    }
                }
                return true;
            }
        }
    }

    public struct PagingResult
    {
        public string Count;
        public string TotalCount;
        public string PageIndex;
        public string PageRowSize;
        public string TotalPageCount;
        public string CurrentRowFrom;
        public string CurrentRowTo;

        /// <summary>
        /// Seven paging counters, all strings, filled from null to "" the same way as the other
        /// structs.
        /// </summary>
        public bool HasValue
        {
            get
            {
                foreach (var @field in this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null && @field.FieldType.Name == "String")
                    {
                        object formatedValue = this;
                        @field.SetValue(formatedValue, "");
                        this = (PagingResult)formatedValue;
                    }
                }
                return true;
            }
        }
    }

    public struct OrderSearchCondition
    {
        // JSON keys of the order search condition.
        public const string ORDERRECEIVEDDATETIMEFROM = "orderReceivedDateTimeFrom";
        public const string ORDERRECEIVEDDATETIMETO = "orderReceivedDateTimeTo";
        public const string EXECDATETIMEFROM = "execDateTimeFrom";
        public const string EXECDATETIMETO = "execDateTimeTo";
        public const string SYMBOLCODE = "symbolCode";
        public const string ORDERDIV = "orderDiv";
        public const string SIDE = "side";
        public const string ORDERSTATUS = "orderStatus";
        public const string ORDERSUBID = "orderSubId";

        public string OrderReceivedDateTimeFrom;
        public string OrderReceivedDateTimeTo;
        public string ExecDateTimeFrom;
        public string ExecDateTimeTo;
        public string SymbolCode;
        public string OrderDiv;
        public string Side;
        public string OrderStatus;
        public string orderSubId;
        /// <summary>
        /// Nested paging struct: its type name is TableResultCondition, so the loop below skips it
        /// and only the nested call fills it.
        /// </summary>
        public TableResultCondition tableResultConditionDto;

        public bool HasValue
        {
            get
            {
                var fields = this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
                // Runs first so the paging struct, held as a field of this, is filled in place.
                // Its HasValue always returns true, so this line adds the fill, not a check, and
                // the loop that follows then fills the nine string fields of this struct.
                if (!tableResultConditionDto.HasValue) return false;
                foreach (var @field in fields)
                {
                    if (@field.GetValue(this) == null && @field.FieldType.Name == "String")
                    {
                        object formatedValue = this;
                        @field.SetValue(formatedValue, "");
                        this = (OrderSearchCondition)formatedValue;
                    }
                }
                return true;
            }
        }
    }

    public struct ProfitLossSummarySearchConditionDto
	{
		public string dateTimeFrom;
		public string dateTimeTo;
		public string sumRange;
		public string symbolCode;
		public string cashFlowType;
		public string cashFlowDivision;

		/// <summary>
		/// Six search condition strings, such as the date range and symbol code, get the same null
		/// to "" fill.
		/// </summary>
		public bool HasValue
		{
			get
			{
				foreach (var @field in this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
				{
					if (@field.GetValue(this) == null && @field.FieldType.Name == "String")
					{
                        object formatedValue = this;
                        @field.SetValue(formatedValue, "");
                        this = (ProfitLossSummarySearchConditionDto)formatedValue;
					}
				}
				return true;
			}
		}
	}

	public struct SearchDto
	{
		public string entryExecQty;
		public string exitExecQty;
		public string transactionProfitLoss;
		public string swapProfitLoss;
		public string totalSettledProfitLoss;
		public string pipProfitLoss;
		public string depositAmount;
		public string withdrawalAmount;
		public string netAmount;

		/// <summary>
		/// Nine summary amounts and quantities, all strings, are filled alike; a missing amount
		/// reads as "" afterwards, not as zero.
		/// </summary>
		public bool HasValue
		{
			get
			{
				foreach (var @field in this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
				{
					if (@field.GetValue(this) == null && @field.FieldType.Name == "String")
					{
                        object formatedValue = this;
                        @field.SetValue(formatedValue, "");
                        this = (SearchDto)formatedValue;
					}
				}
				return true;
			}
		}
	}

	public struct InputOrder
	{
		public string OrderSubId;
		public string SymbolCode;
		public string OrderQty;
		public string OrderType;
		public string SlippagePrice;
		public string Side;
		public string OpenClose;
		public string TimeInForce;
		public string ExpireDate;
		public string ExpireTime;
		public string Price;
		public string TriggerPrice;
		public string Straddle;
		public string OrderExpireType;
		public string OrderExpireDate;
		public string OrderExpireTime;
		public string AdjPrice;
		public string PipSpread;
		public string CloseSeq;
		public string CloseOption;
		public string ClientTickPrice;
		public string ClientTickId;
		public string ClientTickCalcDateTime;
		public string AcceptSpread;
		public string ActivateSymbolCode;
		public string ActivateTargetRate;
		public string activatePrice;
		public string repeatInterval;
		public string repeatEndDate;

		public bool HasValue
		{
			get
			{
				foreach (var @field in this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
				{
					// A field whose name equals the quoted name keeps its null; every other null
					// string field becomes "" as in the other structs.
					if (@field.GetValue(this) == null && @field.FieldType.Name == "String" && @field.Name != "trustInstructTypeOfSpeedOver")
					{
                        object formatedValue = this;
                        @field.SetValue(formatedValue, "");
                        this = (InputOrder)formatedValue;
					}
				}
				return true;
			}
		}
	}

	public struct PriceAndQuotation
	{
		public string SymbolCode;
		public string Seq;
		public string BidRate;
		public string AskRate;
		public string ChangeRatio;
		public string OpenPrice;
		public string HighPrice;
		public string LowPrice;
		public string HighTime;
		public string LowTime;
		public string PreviousClosePrice;
		public string CalcTime;
		/// <summary>
		/// OldAsk and OldBid are properties, not fields, so GetFields skips them and HasValue
		/// leaves them null while the twelve string fields above are filled.
		/// </summary>
		public string OldAsk {get; set;}
		public string OldBid {get; set;}

		public bool HasValue
		{
			get
			{
				// Fills only the quote fields declared as fields; the walk works the same way as
				// in UserInfo, boxing this, writing each blank and unboxing back.
				foreach (var @field in this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
				{
					if (@field.GetValue(this) == null && @field.FieldType.Name == "String")
					{
                        object formatedValue = this;
                        @field.SetValue(formatedValue, "");
                        this = (PriceAndQuotation)formatedValue;
					}
				}
				return true;
			}
		}
	}
}
