using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Penguin.AppCode.Chart;
using Penguin.Core.HTTP;
using Penguin.Data;
using Penguin.Forms;

namespace Penguin.AppCode.Data.Collection
{
    /// <summary>
    /// Notices of the customer (important) and general notices. Both lists are read at log-in and
    /// then again every INTERVAL ms while the main window is open; when a notice that was not
    /// there before arrives, EventCentral's NotifyHandler is raised with Clicks ==
    /// HRSFX004000.NOTIFY_ID_UPDATE.
    /// </summary>
    public class Notification
    {
        /// <summary>
        /// Interval of the notice check (ms).
        /// </summary>
        private const int INTERVAL = 60000;

        /// <summary>
        /// How many days back the notices are read.
        /// </summary>
        private const int DAYS = 30;

        private const string PAGEROWSIZE = "100";
        private const string PAGEINDEX = "1";

        /// <summary>
        /// informationDataType of a customer notice and of a general notice.
        /// </summary>
        private const string DATATYPE_CUSTOMER = "1";
        private const string DATATYPE_GENERAL = "0";

        /// <summary>
        /// Paths of the customer notices, the general notices and a notice's text.
        /// </summary>
        private const string CUSTOMERINFORMATION = "CustomerInformationSearchService";
        private const string INFORMATION = "information/CustomerInformationSearchService";
        private const string INFORMATIONDETAIL = "CustomerInformationDetailService";

        private static Notification _instance;
        private System.Threading.Timer _timer;

        /// <summary>
        /// Important notices of the customer; null until they have been read.
        /// </summary>
        public CustomerInformationSearchService CustomerNotificationList { get; private set; }

        /// <summary>
        /// General notices; null until they have been read.
        /// </summary>
        public CustomerInformationSearchService NotificationList { get; private set; }

        public static Notification Instance()
        {
            if (_instance == null)
            {
                _instance = new Notification();
            }
            return _instance;
        }

        #region At log-in
        public PIXAPIResponse getCustomerNotificationWhenLogin()
        {
            CustomerInformationSearchService list;
            PIXAPIResponse result = Search(CUSTOMERINFORMATION, out list);
            if (result.sCode == HTTPRESULT.SUCCESS_CODE)
            {
                CustomerNotificationList = list;
            }
            return result;
        }

        public PIXAPIResponse getNotificationWhenLogin()
        {
            CustomerInformationSearchService list;
            PIXAPIResponse result = Search(INFORMATION, out list);
            if (result.sCode == HTTPRESULT.SUCCESS_CODE)
            {
                NotificationList = list;
            }
            return result;
        }
        #endregion

        #region Detail
        /// <summary>
        /// Text of a customer notice; null when it can't be read (serviceCode holds the reply's code).
        /// </summary>
        public CustomerInformationDetailService getCustomNotificationDetail(string sessionId, string infoId, out string serviceCode)
        {
            return Detail(sessionId, infoId, DATATYPE_CUSTOMER, out serviceCode);
        }

        /// <summary>
        /// Text of a general notice; null when it can't be read (serviceCode holds the reply's code).
        /// </summary>
        public CustomerInformationDetailService getNotificationDetail(string sessionId, string infoId, out string serviceCode)
        {
            return Detail(sessionId, infoId, DATATYPE_GENERAL, out serviceCode);
        }

        private CustomerInformationDetailService Detail(string sessionId, string infoId, string dataType, out string serviceCode)
        {
            CustomerInformationDetailService detail = new CustomerInformationDetailService();
            detail.SessionId = sessionId;
            detail.InfomationID = infoId;
            detail.InformationDataType = dataType;
            PIXAPIResponse result = new PIXAPI().WebMethod(detail.ToJson(true), WebAPI.HTTP_REQUEST + INFORMATIONDETAIL);
            serviceCode = result.sCode;
            if (result.sCode != HTTPRESULT.SUCCESS_CODE)
            {
                return null;
            }
            detail.ParseJson(result.sRespJson);
            return detail;
        }
        #endregion

        #region Check while the main window is open
        public void StartGetNotification()
        {
            if (_timer == null)
            {
                _timer = new System.Threading.Timer(Check, null, INTERVAL, INTERVAL);
            }
        }

        /// <summary>
        /// Starts the interval again from now (the notice window has just shown the lists).
        /// </summary>
        public void RestartGetNotification()
        {
            DisposeTimer();
            StartGetNotification();
        }

        public void DisposeTimer()
        {
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }
        }

        /// <summary>
        /// Reads both lists again; tells the listeners when either holds a notice it did not hold.
        /// </summary>
        private void Check(object state)
        {
            HashSet<string> known = new HashSet<string>();
            foreach (CustomerInformationSearchService old in new[] { CustomerNotificationList, NotificationList })
            {
                if (old != null && old.InfomationDtos != null)
                {
                    old.InfomationDtos.ForEach(dto => known.Add(dto.InfomationID));
                }
            }
            if (getCustomerNotificationWhenLogin().sCode != HTTPRESULT.SUCCESS_CODE
                || getNotificationWhenLogin().sCode != HTTPRESULT.SUCCESS_CODE)
            {
                return;
            }
            bool added = CustomerNotificationList.InfomationDtos.Exists(dto => !known.Contains(dto.InfomationID))
                || NotificationList.InfomationDtos.Exists(dto => !known.Contains(dto.InfomationID));
            if (added)
            {
                EventCentral.GetInstance().FireEvent(this, new MouseEventArgs(MouseButtons.None, HRSFX004000.NOTIFY_ID_UPDATE, 0, 0, 0));
            }
        }
        #endregion

        private PIXAPIResponse Search(string path, out CustomerInformationSearchService list)
        {
            list = new CustomerInformationSearchService();
            list.SessionId = PDBase.Instance().SessionId;
            list.InfomationSearchConditionDto = new InformationSearchConditionDto
            {
                deliveryDateFrom = DateTime.Now.AddDays(-DAYS).ToString(Penguin.AppCode.Common.YYYYMMDD_FORMAT),
                deliveryDateTo = DateTime.Now.ToString(Penguin.AppCode.Common.YYYYMMDD_FORMAT)
            };
            list.TableResultConditionDto = new TableResultCondition { PageRowSize = PAGEROWSIZE, PageIndex = PAGEINDEX };
            PIXAPIResponse response = new PIXAPI().WebMethod(list.ToJson(true), WebAPI.HTTP_REQUEST + path);
            if (response.sCode == HTTPRESULT.SUCCESS_CODE)
            {
                list.ParseJson(response.sRespJson);
            }
            return response;
        }
    }
}
