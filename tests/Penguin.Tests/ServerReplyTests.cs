using Penguin.Core.HTTP;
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
    }
}
