/*
 * Keeps one shared hub through which settings changes reach interested objects. GetInstance
 * creates the instance on first use, and objects subscribe to three independent events. Each Fire
 * method calls only its own event's subscribers, one by one in subscription order. When a
 * subscriber throws, its message is written to the console and the loop goes on to the next one.
 * RemoveAllCallBack clears the normal and last lists at once, and RemoveAllLinkCallBack clears the
 * link list.
 */
using System;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// This class is used to manage delegate and provide a method for invoking
    /// certain caller object when there is any change in the setting.
    /// </summary>
    public class EventCentral
    {
        #region Class Members

        private static EventCentral _central;
        #endregion

        #region Methods

        public static EventCentral GetInstance()
        {
            return _central ?? (_central = new EventCentral());
        }

        /// <summary>
        /// Fires both events
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void FireEvent(Object sender, EventArgs args)
        {
            if (_notifyHandler != null)
            {
                // Taking the invocation list lets each subscriber run inside its own try block;
                // the array is fixed, so handlers that subscribe or unsubscribe during the loop
                // only change later calls.
                Delegate[] subscribers = _notifyHandler.GetInvocationList();

                foreach (Delegate s in subscribers)
                {
                    try
                    {
                        // DynamicInvoke goes through reflection, so a handler's exception arrives
                        // wrapped in TargetInvocationException and the printed message is the
                        // wrapper's.
                        s.DynamicInvoke(new object[] { sender, args });
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                    }
                }
            }
        }

        public void FireEventLast(Object sender, EventArgs args)
        {
            if (_notifyHandlerLast != null)
            {
                Delegate[] subscribers = _notifyHandlerLast.GetInvocationList();

                foreach (Delegate s in subscribers)
                {
                    try
                    {
                        s.DynamicInvoke(new object[] { sender, args });
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                    }
                }
            }
        }

        public void FireLinkEvent(Object sender, EventArgs args)
        {
            if (_notifyLinkHandler != null)
            {
                Delegate[] subscribers = _notifyLinkHandler.GetInvocationList();

                foreach (Delegate s in subscribers)
                {
                    try
                    {
                        s.DynamicInvoke(new object[] { sender, args });
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                    }
                }
            }
        }
        public void RemoveAllCallBack()
        {
            // Nulling the backing events removes every subscriber at once, whoever added it.
            _notifyHandler = null;
            _notifyHandlerLast = null;
        }
        public void RemoveAllLinkCallBack()
        {
            _notifyLinkHandler = null;
        }
        #endregion

        #region Members
        private event CallBackHandle _notifyHandler;
        private event CallBackHandle _notifyHandlerLast;
        private event CallBackHandle _notifyLinkHandler;
        #endregion
        #region Properties

        /// <summary>
        /// Custom accessors forward to the private events, so outside code can add and remove
        /// handlers while only the Fire methods raise them.
        /// </summary>
        public event CallBackHandle NotifyHandler
        {
            add { _notifyHandler += value; }
            remove { _notifyHandler -= value; }
        }

        public event CallBackHandle NotifyLinkHandler
        {
            add { _notifyLinkHandler += value; }
            remove { _notifyLinkHandler -= value; }
        }

        public event CallBackHandle NotifyHandlerLast
        {
            add { _notifyHandlerLast += value; }
            remove { _notifyHandlerLast -= value; }
        }
        #endregion

    }

}
