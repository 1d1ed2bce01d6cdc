namespace Penguin.Core.HTTP {

    /// <summary>
    /// The result codes (PIXAPIResponse.sCode) that the login and start-up steps compare. Every
    /// start-up request, the reconnect in the main window included, answers "200" on success, so
    /// one value serves both the plain and the two-factor login. "ERR" is what PIXAPI.WebMethod
    /// gives for a failed connection; that is the reply whose sStatus holds the detail to show.
    /// </summary>
    public static class HTTPRESULT {
        public const string SUCCESS_CODE = "200";
        public const string SUCCESS_2FA_CODE = "200";
        public const string CHECK_MESSAGE_CODE = "ERR";
        public const string SUCCESS_2FA_INPUT_CODE = "ERR";
    }

    /// <summary>
    /// Result code of the server-saved settings request.
    /// </summary>
    public static class HttpResultCode {
        public const string Success = "200";
    }

    /// <summary>
    /// Result codes of the news headline request. A session that is no longer valid answers "401".
    /// </summary>
    public static class HttpResponseCode {
        public const string OK = "OK";
        public const string SESSION_EXPIRED = "401";
    }

    /// <summary>
    /// Result codes of the auto-settlement setting and of the P/L summary and dealing history
    /// requests: 1001 asks the caller to try again, 1002 is a status to show.
    /// </summary>
    public static class HttpStatus {
        public const string STATUS_OK = "200";
        public const string Ret200 = "200";
        public const string Ret1001 = "1001";
        public const string Ret1002 = "1002";
    }

    /// <summary>
    /// Result codes of the swap point transfer. A session that is no longer valid answers "401".
    /// </summary>
    public static class MetaStatus {
        public const string Success = "200";
        public const string SessionNG = "401";
    }
}

namespace Penguin.Core {

    /// <summary>
    /// Result code of each step of the reconnect in the main window (push session, settings,
    /// account, chart log, orders, positions and prices).
    /// </summary>
    public static class ServerCommunicationStatus {
        public const string SERVER_NORMAL = "200";
    }
}

namespace Penguin.Data.Constants {

    /// <summary>
    /// Result codes of the auto-settlement setting update (HRSFX024001).
    /// </summary>
    public static class DataAccessConstants {
        public static class ErrorCode {
            public const string Success = "200";
        }
    }

    public static class Constant {
        /// <summary>
        /// The code of a reply that carries an exception of the server instead of a result.
        /// </summary>
        public const string ApiException = "500";
    }
}
