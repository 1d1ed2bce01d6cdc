using System.Collections.Generic;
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
    }
}
