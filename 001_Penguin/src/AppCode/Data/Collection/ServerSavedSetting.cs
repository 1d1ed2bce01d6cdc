/*
 * Fetches server-saved settings through a JSON web call and loads them into the initial-value and
 * operation setting singletons, returning the call's status, reply and message.
 */
using Penguin.AppCode.Data.Setting;
using Penguin.Core;
using Penguin.Core.HTTP;
using Penguin.Data;
using HttpRequestHelper = Penguin.Core.HTTP.PIXAPI;
using HttpResult = Penguin.Core.HTTP.PIXAPIResponse;
using RuningResult = Penguin.Core.HTTP.PIXAPIResponse;

namespace Penguin.AppCode.Data.Collection
{
    internal class ServerSavedSetting : PDBase
    {
        /// <summary>
        /// Shared instance, created on first use by ServerSaveSettingInstance.
        /// </summary>
        private static volatile ServerSavedSetting _data;
        private ServerSavedSettingService _serSavedSettingService;
        public ServerSavedSettingService SerSavedSettingService
        {
            get { return _serSavedSettingService; }
            set { _serSavedSettingService = value; }
        }

        /// <summary>
        /// Instance property over the static field, so setting it on any object replaces the shared
        /// instance.
        /// </summary>
        public ServerSavedSetting Data
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// Sends the current session id to the active service path plus the settings path. On
        /// success it parses the reply and loads the DTO into InitValueSetting and then
        /// OperationSetting. Code, JSON and message are copied to the result either way, and each
        /// call replaces the stored service object.
        /// </summary>
        public RuningResult getServerSavedSettingValue()
        {
            RuningResult _res = new RuningResult();

            string _url = Settings.ActiveServicePath + Settings.ServerSavedSettingServicePath;
            HttpRequestHelper hrh = new HttpRequestHelper();
            _serSavedSettingService = new ServerSavedSettingService();
            _serSavedSettingService.SessionId = PDBase.Instance().SessionId;
            string _strRequest = _serSavedSettingService.ToJson(true);
            HttpResult _res2 = hrh.WebMethod(_strRequest, _url);
            if (_res2.sCode == HttpResultCode.Success)
            {
                _serSavedSettingService.ParseJson(_res2.sRespJson);
                ServerSavedSettingDto _serverSavedSettingDto = _serSavedSettingService.ServerSavedSettingDto;

                InitValueSetting.Instance().LoadServerSaveSettingData(_serverSavedSettingDto);
                OperationSetting.Instance().LoadServerSaveSettingData(_serverSavedSettingDto);
            }
            _res.sCode = _res2.sCode;
            _res.sRespJson = _res2.sRespJson;
            _res.sMessage = _res2.sMessage;
            return _res;
        }
        /// <summary>
        /// Creates the shared instance the first time it is asked for, with no locking around the
        /// check.
        /// </summary>
        public static ServerSavedSetting ServerSaveSettingInstance()
        {
            if (_data == null)
            {
                _data = new ServerSavedSetting();
            }
            return _data;
        }
    }
}
