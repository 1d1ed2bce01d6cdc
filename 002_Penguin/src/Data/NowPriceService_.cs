/*
 * Requests the current price list for a set of symbols together with company, channel and locale
 * settings, and reads the returned quotes. NowPriceString holds the JSON key names that the
 * request and response code share. GetInitPriceListAndSettings writes sessionId, companyId,
 * channel, locale and a symbolCode array in ToJson, and ParseJson fills the quote count,
 * operationNumber and a new list of PriceAndQuotation entries from the reply. The request fields
 * are never read back from the reply, and parsing never touches them.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Penguin.Data
{
    /// <summary>
    /// Key strings used by GetInitPriceListAndSettings; public, so other classes can use the same
    /// names.
    /// </summary>
    public class NowPriceString
    {
        public const string SESSIONID = "sessionId";
        public const string SYMBOLCODE = "symbolCode";
        public const string SEQ = "seq";
        public const string BIDRATE = "bidRate";
        public const string ASKRATE = "askRate";
        public const string CHANGERAITO = "changeRatio";
        public const string OPENPRICE = "openPrice";
        public const string HIGHPRICE = "highPrice";
        public const string LOWPRICE = "lowPrice";
        public const string HIGHTIME = "highTime";
        public const string LOWTIME = "lowTime";
        public const string PREVIOUSCLOSEPRICE = "previousClosePrice";
        public const string CALCTIME = "calcTime";
        public const string PRICEANDQUOTATIONDTOSCNT = "priceAndQuotationDtosCnt";
        public const string COMPANYID = "companyId";
        public const string CHANNEL = "channel";
        public const string LOCALE = "locale";
        public const string PRICEANDQUOTATIONDTOS = "priceAndQuotationDtos";
        public const string OPERATIONNUMBER = "operationNumber";
        public const string SINGLENOWPRICEDTO = "singleNowPriceDto";
    }

    /// <summary>
    /// 現在値一覧取得及び、配信設定更新
    /// </summary>
    public class GetInitPriceListAndSettings : PDBase
    {
        //送受信用変数
        //送信用変数

        //受信用変数
        protected List<string> symbolCode;
        /// <summary>
        /// companyId, channel and locale are request values only; ParseJson never sets them.
        /// </summary>
        protected string companyId;
        protected string channel;
        protected string locale;
        /// <summary>
        /// Kept as the server's text; not compared with the length of the parsed list.
        /// </summary>
        protected string priceAndQuotationDtosCnt;
        /// <summary>
        /// Replaced with a new list when a reply has the array, kept otherwise.
        /// </summary>
        protected List<PriceAndQuotation> priceAndQuotationDtos;
        protected string operationNumber;

        public string OperationNumber
        {
            get
            {
                return operationNumber;
            }
            set
            {
                operationNumber = value;
            }
        }
        public List<PriceAndQuotation> PriceAndQuotationDtos
        {
            get
            {
                return priceAndQuotationDtos;
            }
            set
            {
                priceAndQuotationDtos = value;
            }
        }

        public string PriceAndQuotationDtosCnt
        {
            get
            {
                return priceAndQuotationDtosCnt;
            }
            set
            {
                priceAndQuotationDtosCnt = value;
            }
        }

        public List<string> SymbolCode
        {
            get
            {
                return symbolCode;
            }
            set
            {
                symbolCode = value;
            }
        }
        public string CompanyId
        {
            get
            {
                return companyId;
            }
            set
            {
                companyId = value;
            }
        }
        public string Chanel
        {
            get
            {
                return channel;
            }
            set
            {
                channel = value;
            }
        }
        public string Locale
        {
            get
            {
                return locale;
            }
            set
            {
                locale = value;
            }
        }

        /// <summary>
        /// データをJSON文字列へ変換する
        /// </summary>
        /// <param name="ignoreNullValue">nullを表現しない</param>
        public override string ToJson(bool ignoreNullValue)
        {
            JObject root = new JObject();

            // With ignoreNullValue set, each top-level string is written only when non-null; in
            // the other branch they are always written and null becomes JSON null.
            if (ignoreNullValue)
            {
                //有効な場合で分岐
                if (_sessionId != null)
                {
                    root.Add(new JProperty(NowPriceString.SESSIONID, _sessionId));
                }

                if (companyId != null)
                {
                    root.Add(new JProperty(NowPriceString.COMPANYID, companyId));
                }

                if (channel != null)
                {
                    root.Add(new JProperty(NowPriceString.CHANNEL, channel));
                }

                if (locale != null)
                {
                    root.Add(new JProperty(NowPriceString.LOCALE, locale));
                }

                // The list is copied element by element into a JArray, so two codes give a
                // two-entry array, an empty list gives [], and later changes to the list do not
                // alter the tree being built.
                if (symbolCode != null)
                {
                    JArray symbolCodechild = new JArray();

                    foreach (var x in symbolCode)
                    {
                        symbolCodechild.Add(x);
                    }

                    root.Add(new JProperty(NowPriceString.SYMBOLCODE, symbolCodechild));
                }
            }
            else
            {
                //指定なしなら、フィールドは常に用意
                root.Add(new JProperty(NowPriceString.SESSIONID, _sessionId));

                root.Add(new JProperty(NowPriceString.COMPANYID, companyId));

                root.Add(new JProperty(NowPriceString.CHANNEL, channel));

                root.Add(new JProperty(NowPriceString.LOCALE, locale));

                // symbolCode stays optional even here: a null list leaves the key out in both
                // modes.
                if (symbolCode != null)
                {
                    JArray symbolCodechild = new JArray();

                    foreach (var x in symbolCode)
                    {
                        symbolCodechild.Add(x);
                    }

                    root.Add(new JProperty(NowPriceString.SYMBOLCODE, symbolCodechild));
                }
            }

            return JsonConvert.SerializeObject(root);
        }

        /// <summary>
        /// JSON文字列解析
        /// </summary>
        /// <param name="jsonData">JSON文字列</param>
        public override void ParseJson(string jsonData)
        {
            // A null or empty reply leaves every field as it was; malformed JSON makes
            // JObject.Parse throw.
            if (jsonData != null && jsonData != "")
            {
                //パースしてからオブジェクト化
                JObject schedulesArray = JObject.Parse(jsonData);

                //priceAndQuotationDtosCnt要素
                priceAndQuotationDtosCnt = (string)schedulesArray[NowPriceString.PRICEANDQUOTATIONDTOSCNT];

                //operationNumber要素
                operationNumber = (string)schedulesArray[NowPriceString.OPERATIONNUMBER];

                //priceAndQuotationDtos要素。上級要素が配列
                JArray priceAndQuotationDtosarray = (JArray)schedulesArray[NowPriceString.PRICEANDQUOTATIONDTOS];
                // A missing array keeps the previous list; an empty array yields an empty list.
                if (priceAndQuotationDtosarray != null)
                {
                    PriceAndQuotationDtos = new List<PriceAndQuotation>();

                    for (int i = 0; i < priceAndQuotationDtosarray.Count; i++)
                    {
                        PriceAndQuotation upperObject;
                        // Each quote field stays a string, and a missing key gives null instead of
                        // throwing.
                        upperObject = new PriceAndQuotation();

                        upperObject.AskRate = (string)priceAndQuotationDtosarray[i][NowPriceString.ASKRATE];
                        upperObject.BidRate = (string)priceAndQuotationDtosarray[i][NowPriceString.BIDRATE];
                        upperObject.ChangeRatio = (string)priceAndQuotationDtosarray[i][NowPriceString.CHANGERAITO];
                        upperObject.OpenPrice = (string)priceAndQuotationDtosarray[i][NowPriceString.OPENPRICE];
                        upperObject.HighPrice = (string)priceAndQuotationDtosarray[i][NowPriceString.HIGHPRICE];
                        upperObject.LowPrice = (string)priceAndQuotationDtosarray[i][NowPriceString.LOWPRICE];
                        upperObject.PreviousClosePrice = (string)priceAndQuotationDtosarray[i][NowPriceString.PREVIOUSCLOSEPRICE];
                        upperObject.SymbolCode = (string)priceAndQuotationDtosarray[i][NowPriceString.SYMBOLCODE];
                        upperObject.Seq = (string)priceAndQuotationDtosarray[i][NowPriceString.SEQ];
                        upperObject.HighTime = (string)priceAndQuotationDtosarray[i][NowPriceString.HIGHTIME];
                        upperObject.LowTime = (string)priceAndQuotationDtosarray[i][NowPriceString.LOWTIME];
                        upperObject.CalcTime = (string)priceAndQuotationDtosarray[i][NowPriceString.CALCTIME];

                        // Goes through the property, which returns the list assigned just before
                        // the loop.
                        PriceAndQuotationDtos.Add(upperObject);
                    }
                }
            }
        }
    }
}
