/*
 * Wraps three specified-rate-setting API calls. Each builds a request object, serializes it with
 * ToJson, posts it to C2Global.HttpsUrl plus its endpoint, and returns the raw PIXAPIResponse
 * without parsing it.
 */
using Penguin.Data;
using Penguin.Core.Data;
using Penguin.Core.HTTP;

namespace Penguin.AppCode.Data.Collection
{
    public class SpecifiedRateSettingAPI
    {
        /// <summary>
        /// Takes the session id from the caller, while the other two methods read it from
        /// PDBase.Instance().
        /// </summary>
        public static PIXAPIResponse getSpecifiedRateSetting(string sessionId)
        {
            SpecifiedRateSettingService service = new SpecifiedRateSettingService();
            string url = C2Global.HttpsUrl + API.URL.GetSpecifiedRateSetting;
            PIXAPI client = new PIXAPI(); //Core
            service.SessionId = sessionId;
            string param = service.ToJson(true);
            return client.WebMethod(param, url);
        }

        public static PIXAPIResponse cancelSetting(string settingId)
        {

            string url = C2Global.HttpsUrl + API.URL.CancelSetting;
            PIXAPI client = new PIXAPI(); //Core
            CancelSetting service = new CancelSetting
            {
                SpecifiedRateSettingDto = new SpecifiedRateSettingDto
                {
                    settingId = settingId,
                },
                SessionId = Penguin.Data.PDBase.Instance().SessionId
            };
            // Serialized with ToJson(false), unlike the fetch, which passes true.
            string param = service.ToJson(false);
            return client.WebMethod(param, url);
        }

        public static PIXAPIResponse confirmAndUpdate(SpecifiedRateSettingDto specifiedRateSetting)
        {
            string url = C2Global.HttpsUrl + API.URL.ConfirmAndUpdate;
            PIXAPI client = new PIXAPI(); //Core

            ConfirmAndUpdate service = new ConfirmAndUpdate
            {
                SessionId = Penguin.Data.PDBase.Instance().SessionId,
                SpecifiedRateSetting = specifiedRateSetting,
            };

            // Also serialized with false, and the caller's DTO is sent as given.
            string param = service.ToJson(false);
            return client.WebMethod(param, url);
        }
    }
}
