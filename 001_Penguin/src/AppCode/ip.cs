using System.Collections.Generic;

namespace Penguin.AppCode
{
    /// <summary>
    /// An order on its way from a window to the server and back: the legs to send (cfp), the
    /// watcher that shows the result when the order is executed (cfq), and what the send
    /// returned: the result code (cfm), its message (cfn) and the order ids (cfo). cfl is 0 for
    /// a first send, which a connection failure answers with the long wait. The windows that
    /// send orders name the same members as listed under each; those names are aliases.
    /// </summary>
    public class ip<T>
    {
        public List<T> cfp = new List<T>();
        public OrderResultWatcher cfq;
        public int cfl;
        public string cfm = string.Empty;
        public string cfn = string.Empty;
        public List<string> cfo = new List<string>();

        #region Other names of the members
        public List<T> Orders { get { return cfp; } set { cfp = value; } }
        public List<T> recentOrders { get { return cfp; } set { cfp = value; } }
        public List<T> listInputOrderDto { get { return cfp; } set { cfp = value; } }
        public List<T> inputList { get { return cfp; } set { cfp = value; } }
        public OrderResultWatcher Progress { get { return cfq; } set { cfq = value; } }
        public OrderResultWatcher resultNotifier { get { return cfq; } set { cfq = value; } }
        public OrderResultWatcher form { get { return cfq; } set { cfq = value; } }
        public OrderResultWatcher OrderForm { get { return cfq; } set { cfq = value; } }
        public int dsc { get { return cfl; } set { cfl = value; } }
        public int HaveError { get { return cfl; } set { cfl = value; } }
        public int OrderType { get { return cfl; } set { cfl = value; } }
        public string _errorCode { get { return cfm; } set { cfm = value; } }
        public string result { get { return cfm; } set { cfm = value; } }
        public string ServerErrorCode { get { return cfm; } set { cfm = value; } }
        public string _errMsg { get { return cfn; } set { cfn = value; } }
        public string message { get { return cfn; } set { cfn = value; } }
        public string ServerMessage { get { return cfn; } set { cfn = value; } }
        public List<string> _paramErrors { get { return cfo; } set { cfo = value; } }
        public List<string> lstTrdSessId { get { return cfo; } set { cfo = value; } }
        public List<string> TransactionID { get { return cfo; } set { cfo = value; } }
        #endregion
    }
}
