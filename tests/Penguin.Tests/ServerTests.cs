using System.Collections.Generic;
using System.Linq;
using Penguin.AppCode;
using Penguin.AppCode.Data.API;
using Penguin.Core.HTTP;
using Penguin.Data;
using Xunit;

namespace Penguin.Tests
{
    /// <summary>
    /// The client's own request classes posted through PIXAPI.WebMethod to the started stand-in server:
    /// they get back what they parse, and the order rules hold (fill at price, OCO, close).
    /// </summary>
    [Collection(StandInServer.Name)]
    public class ServerTests
    {
        private const string UsdJpy = "1";
        private readonly StandInServerFixture server;

        public ServerTests(StandInServerFixture server)
        {
            this.server = server;
        }

        private static PIXAPIResponse Post(PDBase request, string url)
        {
            return new PIXAPI().WebMethod(request.ToJson(true), url);
        }

        private static InputOrder Order(string subId, string type, string side, string qty, string price = null)
        {
            return new InputOrder { OrderSubId = subId, SymbolCode = UsdJpy, OrderQty = qty, OrderType = type, Side = side, OpenClose = "1", Straddle = "1", Price = price };
        }

        private string NewOrder(InputOrder order)
        {
            NormalOrderService service = new NormalOrderService { InputOrderDto = order, SessionId = server.SessionId };
            PIXAPIResponse reply = Post(service, ApiUrl.BaseUrl + ApiUrl.NormalOrder);
            Assert.Equal("6", reply.sCode);
            service.ParseJson(reply.sRespJson);
            return service.OrderId;
        }

        private List<PositionSearch> Positions()
        {
            PositionInfomationByCondition service = new PositionInfomationByCondition { SessionId = server.SessionId, PositionSearchConditionDto = new PositionSearchCondition { SymbolCode = string.Empty } };
            PIXAPIResponse reply = Post(service, C2Global.HttpsUrl + URL.GetPositionInfo);
            Assert.Equal(HTTPRESULT.SUCCESS_CODE, reply.sCode);
            service.ParseJson(reply.sRespJson);
            return service.PositiontSearchDtos;
        }

        private List<OrderSearch> LiveOrders()
        {
            GetOrderInfomationByCondition service = new GetOrderInfomationByCondition { SessionId = server.SessionId, OrderSearchConditionDto = new OrderSearchCondition { SymbolCode = string.Empty, OrderStatus = string.Empty } };
            PIXAPIResponse reply = Post(service, C2Global.HttpsUrl + URL.GetOderInfo);
            Assert.Equal(HTTPRESULT.SUCCESS_CODE, reply.sCode);
            service.ParseJson(reply.sRespJson);
            return service.OrderSearchDtos;
        }

        [Fact]
        public void LoginThenMarketOrderGivesThePosition()
        {
            Assert.False(string.IsNullOrEmpty(server.SessionId));
            Assert.Equal(StandInServerFixture.UserId, Login.LoginInstance().UserInfoDto.LoginId);

            string orderId = NewOrder(Order("1", "1", "1", "1"));

            Assert.False(string.IsNullOrEmpty(orderId));
            PositionSearch position = Positions().Single(p => p.EntryCiOrderId == orderId);
            Assert.Equal(UsdJpy, position.SymbolCode);
            Assert.Equal("1", position.Side);
            Assert.Equal("1", position.PositionQty);
        }

        [Fact]
        public void LimitOrderWaitsUntilItsPriceIsReached()
        {
            // A buy limit far below the rate is kept unfilled; one far above is reached at once.
            string waiting = NewOrder(Order("1", "2", "1", "1", "1.000"));
            string filled = NewOrder(Order("1", "2", "1", "1", "999.000"));

            Assert.Contains(LiveOrders(), o => o.OrderId == waiting);
            List<PositionSearch> positions = Positions();
            Assert.DoesNotContain(positions, p => p.EntryCiOrderId == waiting);
            PositionSearch position = positions.Single(p => p.EntryCiOrderId == filled);
            Assert.True(decimal.Parse(position.ExecPrice) < 999m);
        }

        [Fact]
        public void FilledOcoLegCancelsTheOtherLeg()
        {
            CompositOrderService service = new CompositOrderService
            {
                SessionId = server.SessionId,
                InputOrderDtoOfFirst = Order("11", "2", "1", "1", "999.000"),
                InputOrderDtoOfSecond = Order("12", "2", "1", "1", "1.000"),
            };
            PIXAPIResponse reply = Post(service, ApiUrl.BaseUrl + ApiUrl.CompositOrder);
            Assert.Equal("6", reply.sCode);
            service.ParseJson(reply.sRespJson);

            Assert.Contains(Positions(), p => p.EntryCiOrderId == service.OrderId);
            Assert.DoesNotContain(LiveOrders(), o => o.OrderId == service.OrderId);
        }

        [Fact]
        public void ClosingPartOfAPositionReducesIt()
        {
            string orderId = NewOrder(Order("1", "1", "2", "2"));
            PositionSearch position = Positions().Single(p => p.EntryCiOrderId == orderId);

            PositionExitOrderService exit = new PositionExitOrderService
            {
                SessionId = server.SessionId,
                CancelOtherOrder = "0",
                ExitOrderDtos = new List<ExitOrder> { new ExitOrder { PositionId = position.PositionId, InputOrderDtoOfFirst = new InputOrder { OrderSubId = "1", OrderQty = "1", OrderType = "1" } } },
            };
            PIXAPIResponse reply = Post(exit, ApiUrl.BaseUrl + ApiUrl.ExitOrder);
            Assert.Equal("6", reply.sCode);

            Assert.Equal("1", Positions().Single(p => p.PositionId == position.PositionId).PositionQty);
        }
    }
}
