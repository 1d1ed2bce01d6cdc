using Penguin.Data;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// チャート情報取得要求項目
    /// </summary>
    public struct chartDataDtos
    {

        /// <summary>
        /// 銘柄コード
        /// </summary>
        /// <remarks>
        /// RtfxGetSymbolInfo
        /// </remarks>
        public string symbolCode;

        /// <summary>
        /// チャート種別
        /// </summary>
        /// <remarks>
        /// RtfxGetSymbolInfo
        /// 
        /// 1(Askチャート)：Askチャートのみ生成し、ローソク足は返送しない
        /// 2(Bidチャート)：Bidチャートのみ生成し、ローソク足は返送しない
        /// 5(Midチャート)：Midチャートのみ生成し、ローソク足は返送しない
        /// 6(Ask,Bid,Midチャート)：Ask,Bid,Midチャートを返送する場合、ローソク足は返送しない
        /// 11(Askローソク足)：Askチャートを生成し、ローソク足も返送する
        /// 12(Bidローソク足)：Bidチャートを生成し、ローソク足も返送する
        /// 15(Midローソク足)：Midチャートを生成し、ローソク足も返送する
        /// 16(Ask,Bid,Midローソク足)：Ask,Bid,Midチャートを生成し、Ask,Bid,Midローソク足も返送する
        /// チャートの種別で、受信できないチャート種別が指定された場合、エラーとする
        /// </remarks>
        public string chartType;

        /// <summary>
        /// チャート作成方法
        /// </summary>
        /// <remarks>
        /// 1(固定)：サーバ起動後、必要となるスタートTickのみ取得・チャートを作成を行ないチャート作成済みフラグをたてる。次回以降はチャート作成済みのため、作成時に追加で取得する。(マスタからの値はスタート対象Tickを1つのみ取得する）
        /// 2(インクリメント)：最終Tickの時刻が変わるたびに、チャートを作成を行なう。
        /// </remarks>
        public string makingType;

        ///<summary>
        /// 返送データ最大件数
        ///</summary>
        /// <remarks>
        /// 正值
        /// 0：制限なし
        /// ※一時的な報告用に指定
        /// </remarks>
        public string maxCount;

        /// <summary>
        /// キャッシュ時間(秒)
        /// </summary>
        /// <remarks>
        /// 正值
        /// 0(秒)：キャッシュクリア
        /// ※一時的な報告用に指定
        /// </remarks>
        public string cacheTime;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            // Fills null string fields of the request with empty strings. Called on a copy, such
            // as a list element read by value, it changes only that copy.
            get
            {
                // Only public instance fields are visited, and only those typed string are
                // changed.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        // The type is matched by its short name "String", so only System.String
                        // fields qualify.
                        if (@field.FieldType.Name == "String")
                        {
                            // Boxes this struct so SetValue writes into the box rather than a
                            // temporary copy.
                            object obj = this;
                            @field.SetValue(obj, "");
                            // Writes the box back into this. Later fields in the loop then read
                            // the updated value.
                            this = (chartDataDtos)obj;
                        }
                    }
                }
                // Always true, whatever the field contents, including chart types outside the
                // listed codes.
                return true;
            }
        }
    }

    /// <summary>
    /// チャートローソクログ
    /// </summary>
    public struct chartLogDtos
    {
        /// <summary>
        /// ローソク足作成開始時刻
        /// </summary>
        public string logTime;

        /// <summary>
        /// ローソク足履歴確定フラグ
        /// </summary>
        /// <remarks>
        /// 1(確定ローソク足)
        /// 2(未確定ローソク足)
        /// 3(チャート情報要求時生成中)
        /// </remarks>
        public string fixedFlg;

        /// <summary>
        /// Askローソク足始値
        /// </summary>
        public string askOpenPrice;

        /// <summary>
        /// Askローソク足高値
        /// </summary>
        public string askHighPrice;

        /// <summary>
        /// Askローソク足安値
        /// </summary>
        public string askLowPrice;

        /// <summary>
        /// Askローソク足終値
        /// </summary>
        public string askClosePrice;

        /// <summary>
        /// Bidローソク足始値
        /// </summary>
        public string bidOpenPrice;

        /// <summary>
        /// Bidローソク足高値
        /// </summary>
        public string bidHighPrice;

        /// <summary>
        /// Bidローソク足安値
        /// </summary>
        public string bidLowPrice;

        /// <summary>
        /// Bidローソク足終値
        /// </summary>
        public string bidClosePrice;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            // Fills null price and time strings of one candle with empty strings. A missing Ask or
            // Bid side then reads as "" rather than null.
            get
            {
                // All nine fields are strings, so every null field of a candle is filled.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            // Boxing is needed because SetValue on a value type changes only a
                            // boxed copy.
                            object obj = this;
                            @field.SetValue(obj, "");
                            // Unboxes the changed copy back into this instance.
                            this = (chartLogDtos)obj;
                        }
                    }
                }
                // Always true, so a candle with no prices still counts as set.
                return true;
            }
        }
    }

    /// <summary>
    /// チャート応答項目
    /// </summary>
    public struct chartDtos
    {
        /// <summary>
        /// 銘柄コード
        /// </summary>
        /// <remarks>
        /// RtfxGetSymbolInfo
        /// </remarks>
        public string symbolCode;

        /// <summary>
        /// チャート種別
        /// </summary>
        public string chartType;

        /// <summary>
        /// チャート作成方法
        /// </summary>
        /// <remarks>
        /// 1(固定)：サーバ起動後、必要となるスタートTickのみ取得・チャートを作成を行ないチャート作成済みフラグをたてる。次回以降はチャート作成済みのため、作成時に追加で取得する。(マスタからの値はスタート対象Tickを1つのみ取得する）
        /// 2(インクリメント)：最終Tickの時刻が変わるたびに、チャートを作成を行なう。
        /// </remarks>
        public string makingType;

        /// <summary>
        /// チャートローソクログ返送件数
        /// </summary>
        public string chartLogDtosCnt;

        /// <summary>
        /// チャートローソクログ
        /// <remarks>
        /// 「チャートローソクログ返送件数」が0の場合、チャートファイル自体がない or 指定したチャート期間にデータがないのどちらかなので、返送項目なし
        /// </remarks>
        /// </summary>
        public List<chartLogDtos> chartLogDtos;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            // Fills null string fields of the chart reply with empty strings. The candle list is a
            // List, not a string, so it can stay null when the count is 0.
            get
            {
                // Visits symbolCode, chartType, makingType, chartLogDtosCnt and chartLogDtos. Only
                // the four strings can be changed.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    // A null chartLogDtos passes this test but fails the String check below, so it
                    // is left null.
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            // Boxes this struct so the reflective write lands in a copy that can
                            // be kept.
                            object obj = this;
                            @field.SetValue(obj, "");
                            // Copies the box back into this. The candles inside the list are not
                            // visited, so their own HasValue has to be called separately.
                            this = (chartDtos)obj;
                        }
                    }
                }
                // Always true, even when the reply has no candles.
                return true;
            }
        }
    }

    /// <summary>
    /// 原資産チャート情報取得要求項目
    /// </summary>
    public struct pastChartDataDtos
    {
        /// <summary>
        /// 銘柄コード
        /// </summary>
        /// <remarks>
        /// RtfxGetSymbolInfo
        /// </remarks>
        public string symbolCode;

        /// <summary>
        /// チャート種別
        /// </summary>
        public string chartType;

        /// <summary>
        /// チャート作成方法
        /// </summary>
        public string makingType;

        /// <summary>
        /// 返送データ最先プライマリーデータ後ろ件数
        /// </summary>
        public string futureCount;

        /// <summary>
        /// 返送データ最後プライマリーデータ後ろ件数
        /// </summary>
        public string pastCount;

        /// <summary>
        /// 基準日～
        /// </summary>
        public string baseDate;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            // Fills null strings of the past-chart request, such as futureCount, pastCount and
            // baseDate, with empty strings.
            get
            {
                // Only public instance fields are visited. All six are strings.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            // Boxing lets SetValue change the struct. Without it the change would
                            // be made on a discarded copy.
                            object obj = this;
                            @field.SetValue(obj, "");
                            // Stores the changed copy back into this instance.
                            this = (pastChartDataDtos)obj;
                        }
                    }
                }
                // Always true. No range check is made on the counts or the date.
                return true;
            }
        }
    }

    /// <summary>
    /// チャートローソクログ
    /// </summary>
    public struct pastChartLogDtos
    {
        /// <summary>
        /// ローソク足作成開始時刻
        /// </summary>
        public string logTime;

        /// <summary>
        /// Askローソク足始値
        /// </summary>
        public string askOpenPrice;

        /// <summary>
        /// Askローソク足高値
        /// </summary>
        public string askHighPrice;

        /// <summary>
        /// Askローソク足安値
        /// </summary>
        public string askLowPrice;

        /// <summary>
        /// Askローソク足終値
        /// </summary>
        public string askClosePrice;

        /// <summary>
        /// Bidローソク足始値
        /// </summary>
        public string bidOpenPrice;

        /// <summary>
        /// Bidローソク足高値
        /// </summary>
        public string bidHighPrice;

        /// <summary>
        /// Bidローソク足安値
        /// </summary>
        public string bidLowPrice;

        /// <summary>
        /// Bidローソク足終値
        /// </summary>
        public string bidClosePrice;
    
        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            // Fills null price strings of one past candle with empty strings. Unlike chartLogDtos,
            // this type has no fixedFlg.
            get
            {
                // Every field is a string, so every null field is filled.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            // The struct is boxed so that SetValue has a shared object to write
                            // into.
                            object obj = this;
                            @field.SetValue(obj, "");
                            // Unboxes the result back into this.
                            this = (pastChartLogDtos)obj;
                        }
                    }
                }
                // Always true.
                return true;
            }
        }
    }

    /// <summary>
    /// 原資産チャート情報応答項目
    /// </summary>
    public struct pastChartDtos
    {
        /// <summary>
        /// 銘柄コード
        /// </summary>
        /// <remarks>
        /// RtfxGetSymbolInfo
        /// </remarks>
        public string symbolCode;

        /// <summary>
        /// チャート種別
        /// </summary>
        public string chartType;

        /// <summary>
        /// チャート作成方法
        /// </summary>
        public string makingType;

        /// <summary>
        /// チャートローソクログ返送件数
        /// </summary>
        public string chartLogDtosCnt;

        /// <summary>
        /// チャートローソクログ
        /// <remarks>
        /// 「チャートローソクログ返送件数」が0の場合、チャートファイル自体がない or 指定したチャート期間にデータがないのどちらかなので、返送項目なし
        /// </remarks>
        /// </summary>
        public List<pastChartLogDtos> chartLogDtos;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            // Fills null strings of the past-chart reply with empty strings. The nested list stays
            // as it is, including null.
            get
            {
                // Only the four string fields can be changed. The List of past candles is skipped
                // by the type check.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            // Boxes this so the reflective write is kept.
                            object obj = this;
                            @field.SetValue(obj, "");
                            // Copies the box back. The candles in the list keep their own null
                            // fields until their own HasValue runs.
                            this = (pastChartDtos)obj;
                        }
                    }
                }
                // Always true, even when chartLogDtosCnt is "0" and the list is absent.
                return true;
            }
        }
    }

    /// <summary>
    /// Tickチャート情報取得要求項目
    /// </summary>
    public struct tickChartDataDtos
    {
        /// <summary>
        /// 銘柄コード
        /// </summary>
        /// <remarks>
        /// RtfxGetSymbolInfo
        /// </remarks>
        public string symbolCode;

        /// <summary>
        /// チャート種別
        /// </summary>
        /// <remarks>
        /// RtfxGetSymbolInfo
        /// 
        /// 1(Askチャート)：Askチャートのみ生成する
        /// 2(Bidチャート)：Bidチャートのみ生成する
        /// 3(Ask,Bidチャート)：Ask,Bidチャートを生成する
        /// マスタの生成有無フラグを確認し、生成が'無効'のチャート種別が指定された場合、全てのレスのResultを1以外とする(処理続行)
        /// ただし、生成が''有効'のチャート種別が1つ以上存在する場合は、チャート情報返送項目は送らない
        /// </remarks>
        public string chartType;

        /// <summary>
        /// チャート作成方法
        /// </summary>
        /// <remarks>
        /// 1(固定)：サーバ起動後、必要となるスタートTickのみ取得・チャートを作成を行ないチャート作成済みフラグをたてる。次回以降はチャート作成済みのため、作成時に追加で取得する。(マスタからの値はスタート対象Tickを1つのみ取得する）
        /// 2(インクリメント)：最終Tickの時刻が変わるたびに、チャートを作成を行なう。
        /// </remarks>
        public string makingType;

        ///<summary>
        /// 返送データ最大件数
        ///</summary>
        /// <remarks>
        /// 正值
        /// 0：制限なし
        /// ※一時的な報告用に指定
        /// </remarks>
        public string maxCount;

        /// <summary>
        /// 最新Tick件数
        /// </summary>
        /// <remarks>
        /// 正值
        /// 0：配信元システムから受信した最終Tickを返送する。
        /// ※一時的な報告用に指定
        /// </remarks>
        public string cacheSeq;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            // Fills null strings of the tick chart request, including maxCount and cacheSeq, with
            // empty strings.
            get
            {
                // Visits only public instance fields, all strings here.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            // Boxing is required for FieldInfo.SetValue to change a struct.
                            object obj = this;
                            @field.SetValue(obj, "");
                            // Writes the changed box back into this instance.
                            this = (tickChartDataDtos)obj;
                        }
                    }
                }
                // Always true. chartType is not checked against 1, 2 or 3.
                return true;
            }
        }
    }

    /// <summary>
    /// Tick応答項目
    /// </summary>
    public struct tickDtos
    {
        /// <summary>
        /// 銘柄コード
        /// </summary>
        /// <remarks>
        /// RtfxGetMstSymbols
        /// </remarks>
        public string symbolCode;

        /// <summary>
        /// チャート種別
        /// </summary>
        /// <remarks>
        /// 1(Askチャート)：Askチャートを返送する
        /// 2(Bidチャート)：Bidチャートを返送する
        /// 3(Ask,Bidチャート)：Ask,Bidチャートを返送する
        /// </remarks>
        public string chartType;

        /// <summary>
        /// チャート作成方法
        /// </summary>
        /// <remarks>
        /// 1(固定)：サーバ起動後、必要となるスタートTickのみ取得・チャートを作成を行ないチャート作成済みフラグをたてる。次回以降はチャート作成済みのため、作成時に追加で取得する。(マスタからの値はスタート対象Tickを1つのみ取得する）
        /// 2(インクリメント)：最終Tickの時刻が変わるたびに、チャートを作成を行なう。
        /// </remarks>
        public string makingType;

        /// <summary>
        /// Tickログ返送件数
        /// </summary>
        /// <remarks>
        /// 正值
        /// "Tickログ返送件数"が0の場合、Tickファイル自体がない or 指定したTick期間にデータがないのどちらかなので、返送項目なし
        /// </remarks>
        public string tickLogDtosCnt;

        /// <summary>
        /// Tickログ
        /// </summary>
        public List<tickLogDtos> tickLogDtos;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            // Fills null strings of the tick reply with empty strings. The tickLogDtos list is
            // left untouched.
            get
            {
                // Visits the four strings and the list. Only the strings are changed.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            // Boxes this so SetValue changes something that can be copied back.
                            object obj = this;
                            @field.SetValue(obj, "");
                            // Copies the box back into this.
                            this = (tickDtos)obj;
                        }
                    }
                }
                // Always true, including when tickLogDtosCnt is "0" and the list is null.
                return true;
            }
        }
    }

    /// <summary>
    /// Tickログ
    /// </summary>
    public struct tickLogDtos
    {
        /// <summary>
        /// Seq番号
        /// </summary>
        public string seq;

        /// <summary>
        /// 計算時刻
        /// </summary>
        /// <remarks>
        /// mmddwwhhmmssSSSフォーマット
        /// mm(月)dd(日)ww(曜日:0 = 日曜、 6 = 土曜)hh(時間)mm(分)ss(秒)SSS(ミリ秒)
        /// </remarks>
        public string calcTime;

        /// <summary>
        /// Askレート
        /// </summary>
        public string askRate;

        /// <summary>
        /// Bidレート
        /// </summary>
        public string bidRate;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            // Fills null seq, calcTime and rate strings of one tick with empty strings.
            get
            {
                // All four fields are strings, so any of them may be filled.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            // Boxing is needed; SetValue on an unboxed struct would change a copy
                            // only.
                            object obj = this;
                            @field.SetValue(obj, "");
                            // Unboxes back into this so the empty strings stay.
                            this = (tickLogDtos)obj;
                        }
                    }
                }
                // Always true. calcTime is not checked against the mmddwwhhmmssSSS layout.
                return true;
            }
        }
    }

    /// <summary>
    /// TickCashe応答項目
    /// </summary>
    public struct tickRateDtos
    {
        /// <summary>
        /// 銘柄コード★ 
        /// </summary>
        public string symbolCode;

        /// <summary>
        /// チャート種別★
        /// </summary>
        public string chartType;

        /// <summary>
        /// チャート作成方法★
        /// </summary>
        public string makingType;

        /// <summary>
        /// 前日終値比
        /// </summary>
        public string changeRatio;

        /// <summary>
        /// 始値
        /// </summary>
        public string openPrice;

        /// <summary>
        /// 高値
        /// </summary>
        public string highPrice;

        /// <summary>
        /// 安値
        /// </summary>
        public string lowPrice;

        /// <summary>
        /// Bidレート
        /// </summary>
        public string bidRate;

        /// <summary>
        /// Askレート
        /// </summary>
        public string askRate;

        /// <summary>
        /// 計算時刻★
        /// </summary>
        /// <remarks>
        /// mmddwwhhmmssSSSフォーマット
        /// mm(月)dd(日)ww(曜日:0 = 日曜、 6 = 土曜)hh(時間)mm(分)ss(秒)SSS(ミリ秒)
        /// </remarks>
        public string calcTime;

        /// <summary>
        /// Tickログ件数★
        /// </summary>
        /// <remarks>
        /// 正值
        /// "Tickログ"が1つもない場合(=0)、Resultは0としても返送項目なし
        /// チャート種別が'有効'だが、生成不可のチャートを指定した場合（チャート生成済みではない場合）、Resultは0としても返送項目なし
        /// 
        /// </remarks>
        public string tickLogDtosCnt;

        /// <summary>
        /// Tickログ★
        /// </summary>
        public List<tickLogDtos> tickLogDtos;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            // Fills null strings of the cached tick reply with empty strings. The tick list is
            // skipped.
            get
            {
                // Visits every public instance field. The List field never matches the String
                // check.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            // Boxes this struct for the reflective write.
                            object obj = this;
                            @field.SetValue(obj, "");
                            // Copies the change back into this instance.
                            this = (tickRateDtos)obj;
                        }
                    }
                }
                // Always true.
                return true;
            }
        }
    }
}
