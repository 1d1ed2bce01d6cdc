using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Penguin.AppCode;
using Penguin.Core.HTTP;
using Penguin.Data;
using Xunit;

namespace Penguin.Tests
{
    public class ServerReplyTests
    {
        [Fact]
        public void JsonReplySplitsResultAndMessageFromBody()
        {
            var r = new PIXAPIResponse("{\"result\":\"0\",\"message\":\"ok\",\"sessionId\":\"S1\"}", PIXAPIResponse.TYPE_JSON);
            Assert.Equal("0", r.sCode);
            Assert.Equal("ok", r.sMessage);
            Assert.Equal("{\"sessionId\":\"S1\"}", r.sRespJson);
        }

        [Fact]
        public void LoginReplyWithoutPasswordOrAgreementSectionGivesTheSession()
        {
            var login = new Penguin.Data.Login();
            login.ParseJson("{\"userInfoDto\":{\"sessionId\":\"S1\"},\"operationNumber\":\"7\"}");
            Assert.Equal("S1", login.UserInfoDto.SessionId);
        }

        [Fact]
        public void RateAlertReplyWithoutAlertsGivesAnEmptyList()
        {
            var alerts = new SpecifiedRateSettingService();
            alerts.ParseJson("{\"operationNumber\":\"1\",\"specifiedRateSettingDtosCnt\":\"0\"}");
            Assert.Empty(alerts.SpecifiedRateSettingDtos);
        }

        [Fact]
        public void NewsReplyEchoingTheVendorIdsReadsThemBack()
        {
            var news = new NewsSearchRequireVendorIdService { HeadLineSearchConditionDto = new HeadLineSearchConditionDto { vendorIds = new List<string> { "1" } } };
            news.ParseJson("{\"headLineSearchConditionDto\":{\"vendorIds\":[\"1\",\"6\"]}}");
            Assert.Equal(new[] { "1", "6" }, news.HeadLineSearchConditionDto.vendorIds);
        }

        [Fact]
        public void PositionReplyKeepsTheRowCountAndThePageCountOfItsPaging()
        {
            var positions = new PositionInfomationByCondition();
            positions.ParseJson("{\"positionSearchConditionDto\":{\"positionIds\":[]},\"pagingResultDto\":{\"totalCount\":\"45\",\"totalPageCount\":\"3\"}}");
            Assert.Equal("45", positions.PagingResultDto.TotalCount);
            Assert.Equal("3", positions.PagingResultDto.TotalPageCount);
        }

        // The log-in callback's results: 1 invalid credentials, 3 guest session, 4 forbidden (PIXAPI.AUTH_RESULT).
        [Theory]
        [InlineData("AUTH_BAD_LOGIN", 1)]
        [InlineData("AUTH_GUEST_ID_SESSION", 3)]
        [InlineData("AUTH_FORBIDDEN", 4)]
        public void LoginReplyCodeReachesTheLoginCallbackAsItsOwnResult(string code, int result)
        {
            // A listener of this test answers the log-in with the code (the stand-in answers success only).
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            HttpListener server = new HttpListener();
            server.Prefixes.Add(url);
            server.Start();
            Task.Run(() =>
            {
                HttpListenerContext context = server.GetContext();
                byte[] reply = Encoding.UTF8.GetBytes("{\"result\":\"" + code + "\",\"message\":\"\"}");
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            });
            // PIXAPI's debug log names its folder after the entry assembly, which a test host lacks.
            PIXAPI.RELEASE_BUILD = true;
            int reported = -1;
            PIXAPI.OnAuth = (r, m) => reported = r;
            try
            {
                new PIXAPI().WebMethod("{}", url + WebAPI.LoginUser);
                Assert.Equal(result, reported);
            }
            finally
            {
                PIXAPI.OnAuth = null;
                server.Stop();
            }
        }
    }
}
