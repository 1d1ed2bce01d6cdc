using System.Collections.Generic;

namespace Penguin.AppCode
{
    /// <summary>
    /// An order on its way from a window to the server and back: the legs to send (Orders), the
    /// watcher that shows the result when the order is executed (resultNotifier), and what the send
    /// returned: the result code (ServerErrorCode), its message (ServerMessage) and the order ids
    /// (TransactionID). HaveError is 0 for a first send, which a connection failure answers with
    /// the long wait. The windows that send orders name the same members as listed under each;
    /// those names are aliases.
    /// </summary>
    public class OrderInFlight<T>
    {
        public List<T> Orders = new List<T>();
        public OrderResultWatcher resultNotifier;
        public int HaveError;
        public string ServerErrorCode = string.Empty;
        public string ServerMessage = string.Empty;
        public List<string> TransactionID = new List<string>();

        #region Other names of the members
        public List<T> recentOrders { get { return Orders; } set { Orders = value; } }
        public List<T> listInputOrderDto { get { return Orders; } set { Orders = value; } }
        public List<T> inputList { get { return Orders; } set { Orders = value; } }
        public OrderResultWatcher Progress { get { return resultNotifier; } set { resultNotifier = value; } }
        public OrderResultWatcher form { get { return resultNotifier; } set { resultNotifier = value; } }
        public OrderResultWatcher OrderForm { get { return resultNotifier; } set { resultNotifier = value; } }
        public int OrderType { get { return HaveError; } set { HaveError = value; } }
        public string _errorCode { get { return ServerErrorCode; } set { ServerErrorCode = value; } }
        public string result { get { return ServerErrorCode; } set { ServerErrorCode = value; } }
        public string _errMsg { get { return ServerMessage; } set { ServerMessage = value; } }
        public string message { get { return ServerMessage; } set { ServerMessage = value; } }
        public List<string> _paramErrors { get { return TransactionID; } set { TransactionID = value; } }
        public List<string> lstTrdSessId { get { return TransactionID; } set { TransactionID = value; } }
        #endregion
    }
}
