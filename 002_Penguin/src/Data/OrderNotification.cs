/*
 * Converts a received PushRecv order push into a notification holding kind, cf, t and two lists.
 * The ord list is built from the message's abbreviated order entries mapped onto named OrderSearch
 * fields, and the pos list from its position entries mapped onto PositionSearch. Unlike the other
 * Parse methods here, Parse builds the lists in the receiver's own ord and pos fields, and the
 * result then holds the same list objects. HasValue fills null public string fields with empty
 * strings and always reports true.
 */
using Penguin.Core.Websocket;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Penguin.Data
{
    public struct OrderNotification
    {
        public string kind;

        public string cf;

        public List<OrderSearch> ord;

        public List<PositionSearch> pos;

        public string t;

        /// <summary>
        /// Entries are converted one for one and in the message's order, so ord[i] of the result
        /// matches data.ord[i]; null or empty arrays give empty lists.
        /// </summary>
        public OrderNotification Parse(PushRecv data)
        {
            OrderNotification result = default(OrderNotification);
            // These assign the fields of the instance Parse is called on, not of result. The
            // caller's variable therefore ends up holding the same list objects as the returned
            // value, and a change made through either is seen by both.
            ord = new List<OrderSearch>();
            pos = new List<PositionSearch>();
            result.kind = data.kind;
            result.cf = data.cf;
            result.t = data.t;
            // The length check only avoids entering the loop; with null or zero entries the list
            // stays empty but is still stored in the result.
            bool flag = data.ord != null && data.ord.Length > 0;
            if (flag)
            {
                for (int i = 0; i < data.ord.Length; i++)
                {
                    OrderDetailDtos orderDetailDtos = data.ord[i];
                    OrderSearch orderSearch = default(OrderSearch);
                    orderSearch.OrderId = orderDetailDtos.id;
                    orderSearch.Version = orderDetailDtos.v;
                    orderSearch.OrderSubId = orderDetailDtos.ids;
                    orderSearch.OrderReceivedDate = orderDetailDtos.od;
                    orderSearch.ExecuteDate = orderDetailDtos.ed;
                    orderSearch.SymbolCode = orderDetailDtos.s;
                    orderSearch.OrderQty = orderDetailDtos.q;
                    orderSearch.OrderType = orderDetailDtos.t;
                    orderSearch.OrderPrice = orderDetailDtos.p;
                    orderSearch.OrderDiv = orderDetailDtos.dv;
                    orderSearch.TriggerPrice = orderDetailDtos.tr;
                    orderSearch.BuySellType = orderDetailDtos.bs;
                    orderSearch.OpenClose = orderDetailDtos.oc;
                    orderSearch.OrderStatus = orderDetailDtos.os;
                    orderSearch.Slippage = orderDetailDtos.sl;
                    orderSearch.PipSpread = orderDetailDtos.ps;
                    orderSearch.OrderExpireType = orderDetailDtos.ety;
                    orderSearch.OrderExpireDate = orderDetailDtos.eda;
                    orderSearch.OrderExpireTime = orderDetailDtos.eti;
                    orderSearch.AdjPrice = orderDetailDtos.a;
                    orderSearch.ActivatePrice = orderDetailDtos.ac;
                    orderSearch.ActivateDateTime = orderDetailDtos.ad;
                    orderSearch.ExecPrice = orderDetailDtos.ep;
                    orderSearch.ExecQty = orderDetailDtos.eq;
                    orderSearch.PositionId = orderDetailDtos.pid;
                    orderSearch.OrderCancelDateTime = orderDetailDtos.cd;
                    orderSearch.Straddle = orderDetailDtos.st;
                    // Both values are turned into text with ToString because the OrderSearch
                    // members take their text form.
                    orderSearch.CloseSeq = orderDetailDtos.cs.ToString();
                    orderSearch.CloseOption = orderDetailDtos.cop.ToString();
                    orderSearch.CorrectableFlag = orderDetailDtos.co;
                    orderSearch.CancelableFlag = orderDetailDtos.ca;
                    orderSearch.AcceptSpread = orderDetailDtos.as_;
                    orderSearch.ActivateSymbolCode = orderDetailDtos.asc;
                    orderSearch.ActivateTargetRate = orderDetailDtos.ar;
                    orderSearch.RepeatInteval = orderDetailDtos.ri;
                    orderSearch.RepeatEndDate = orderDetailDtos.red;
                    ord.Add(orderSearch);
                }
            }
            // The list is handed over by reference, not copied, so result.ord and this.ord are the
            // same object.
            result.ord = ord;
            // Positions get the same treatment as orders: a null or empty array leaves an empty
            // list, and each entry is mapped field by field into a new PositionSearch.
            bool flag3 = data.pos != null && data.pos.Length > 0;
            if (flag3)
            {
                for (int j = 0; j < data.pos.Length; j++)
                {
                    Penguin.Core.Websocket.PositionSettlementDto positionSettlementDto = data.pos[j];
                    PositionSearch positionSearch = default(PositionSearch);
                    positionSearch.PositionId = positionSettlementDto.id;
                    positionSearch.Version = positionSettlementDto.v;
                    positionSearch.SymbolCode = positionSettlementDto.s;
                    positionSearch.Side = positionSettlementDto.bs;
                    positionSearch.EntryCiOrderId = positionSettlementDto.oid;
                    positionSearch.ExecDateTime = positionSettlementDto.ed;
                    positionSearch.PositionQty = positionSettlementDto.q;
                    positionSearch.ExitPossibleQty = positionSettlementDto.epq;
                    positionSearch.ExecPrice = positionSettlementDto.ep;
                    positionSearch.OpenSwapProfitLoss = positionSettlementDto.op;
                    positionSearch.PositionLockStatus = positionSettlementDto.pls;
                    pos.Add(positionSearch);
                }
            }
            result.pos = pos;
            return result;
        }

        /// <summary>
        /// Reading this mutates the value: kind, cf or t that are null become "". The two list
        /// fields are skipped because only String-typed fields qualify. The box, set and unbox
        /// steps are needed because SetValue on a struct would otherwise change only a copy.
        /// </summary>
        public bool HasValue
        {
            get
            {
                FieldInfo[] fields = base.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public);
                for (int i = 0; i < fields.Length; i++)
                {
                    bool flag = fields[i].GetValue(this) == null && fields[i].FieldType.Name == "String";
                    if (flag)
                    {
                        object obj = this;
                        fields[i].SetValue(obj, "");
                        this = (OrderNotification)obj;
                    }
                }
                return true;
            }
        }
    }
}
