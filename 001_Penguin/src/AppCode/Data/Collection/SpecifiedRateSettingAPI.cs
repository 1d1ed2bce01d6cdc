using Penguin.Data;
using Penguin.Core.Data;
using Penguin.Core.HTTP;

namespace Penguin.AppCode.Data.Collection
{
    /// <summary>
    /// Thin wrappers over the rate-alert endpoints. Each returns the raw response without checking
    /// its code.
    /// </summary>
    public class SpecifiedRateSettingAPI
    {
        public static __n02b12c6625d8eb937a299901 getSpecifiedRateSetting(string sessionId)
        {
            SpecifiedRateSettingService service = new SpecifiedRateSettingService();
            string url = C2Global.HttpsUrl + API.URL.GetSpecifiedRateSetting;
            __naa52cd823b66ae2f51565341 client = new __naa52cd823b66ae2f51565341(); //Core
            service.SessionId = sessionId;
            string param = service.ToJson(true);
            return client.__n5af0acca57065538ce20fc86(param, url);
        }

        public static __n02b12c6625d8eb937a299901 cancelSetting(string settingId)
        {

            string url = C2Global.HttpsUrl + API.URL.CancelSetting;
            __naa52cd823b66ae2f51565341 client = new __naa52cd823b66ae2f51565341(); //Core
            CancelSetting service = new CancelSetting
            {
                SpecifiedRateSettingDto = new SpecifiedRateSettingDto
                {
                    settingId = settingId,
                },
                SessionId = Penguin.Data.PDBase.Instance().SessionId
            };
            // Serialized with false, unlike the read call's true. Any change to either flag should
            // keep the two calls' formats in step.
            string param = service.ToJson(false);
            return client.__n5af0acca57065538ce20fc86(param, url);
        }

        public static __n02b12c6625d8eb937a299901 confirmAndUpdate(SpecifiedRateSettingDto specifiedRateSetting)
        {
            string url = C2Global.HttpsUrl + API.URL.ConfirmAndUpdate;
            __naa52cd823b66ae2f51565341 client = new __naa52cd823b66ae2f51565341(); //Core

            ConfirmAndUpdate service = new ConfirmAndUpdate
            {
                SessionId = Penguin.Data.PDBase.Instance().SessionId,
                SpecifiedRateSetting = specifiedRateSetting,
            };

            string param = service.ToJson(false);
            return client.__n5af0acca57065538ce20fc86(param, url);
        }
    }
}
