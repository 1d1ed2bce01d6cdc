using System;

namespace Penguin.AppCode
{
    /// <summary>
    /// The push channel's notice that the auto-settlement (loss-cut amount) setting changed: hc
    /// raises hc.byo after an "autoSetting" event has updated AutoSettlementSetting.
    /// </summary>
    public static class PushRateThread
    {
        public delegate void PushRateChangedHandler(object sender, EventArgs e);

        public static event PushRateChangedHandler ChangeAmountSpecified
        {
            add { hc.byo += (hc.hq)Delegate.CreateDelegate(typeof(hc.hq), value.Target, value.Method); }
            remove { hc.byo -= (hc.hq)Delegate.CreateDelegate(typeof(hc.hq), value.Target, value.Method); }
        }
    }
}
