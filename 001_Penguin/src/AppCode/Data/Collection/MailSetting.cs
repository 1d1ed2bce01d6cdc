/*
 * Holds one shared mail delivery object that is fetched from and sent to the master server as
 * JSON, each request carrying the current session id. UpdateData must run before
 * UpdateMailSetting, because the latter reads MailSettingDto from the stored MailDelivery, which
 * is null until then.
 */
using System.Xml.Serialization;
using Penguin.Data;

namespace Penguin.AppCode.Data.Collection
{
    public class MailSetting
    {
        #region Field
        private MailDelivery _mailDelivery;
        private static MailSetting _mailSetting;
        #endregion

        #region Contructor
        private MailSetting()
        {
           
        }
        #endregion
        public static MailSetting Instance()
        {
            if (_mailSetting == null)
            {
                _mailSetting = new MailSetting();
            }
            return _mailSetting;
        }
        /// <summary>
        /// The new object is stored even when the status is not SUCCESS_CONNECTION; it then holds
        /// only the session id. Callers check the returned sCode.
        /// </summary>
        public Penguin.Core.HTTP.PIXAPIResponse UpdateData()
        {
            string serverAddress = HRSCConfigData.MASTER_SERVER + HRSCConfigData.D_MAIL_DELIVERY_MASTER_GETDATA;
            Penguin.Core.HTTP.PIXAPI http = new Penguin.Core.HTTP.PIXAPI();
            MailDelivery _maildevery = new MailDelivery();
            _maildevery.SessionId = PDBase.Instance().SessionId;
            string request = _maildevery.ToJson();
            Penguin.Core.HTTP.PIXAPIResponse response = http.WebMethod(request, serverAddress);
            if (response.sCode == ActiveFxApi.SUCCESS_CONNECTION)
            {
                _maildevery.ParseJson(response.sRespJson);
            }
            _mailDelivery = _maildevery;
            return response;
        }
        public MailDelivery MailDelivery
        {
            get { return _mailDelivery; }
        }
        /// <summary>
        /// Sends the stored MailSettingDto. The parsed reply stays in a local object, so
        /// MailDelivery is not refreshed by this call; UpdateData reloads it.
        /// </summary>
        public Penguin.Core.HTTP.PIXAPIResponse UpdateMailSetting()
        {
            string serverAddress = HRSCConfigData.MASTER_SERVER + HRSCConfigData.D_MAIL_DELIVERY_MASTER_UPDATEMAILSETTING;
            Penguin.Core.HTTP.PIXAPI http = new Penguin.Core.HTTP.PIXAPI();
            MailDelivery _maildevery = new MailDelivery();
            _maildevery.SessionId = PDBase.Instance().SessionId;
            _maildevery.MailSettingDto = this.MailDelivery.MailSettingDto;
            string request = _maildevery.ToJson();
            Penguin.Core.HTTP.PIXAPIResponse response = http.WebMethod(request, serverAddress);
            if (response.sCode == ActiveFxApi.SUCCESS_CONNECTION)
            {
                _maildevery.ParseJson(response.sRespJson);
            }
            return response;
        }
    }
}
