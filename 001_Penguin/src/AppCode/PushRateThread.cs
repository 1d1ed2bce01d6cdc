using System;

namespace Penguin.AppCode
{
    /// <summary>
    /// The push channel's notice that the auto-settlement (loss-cut amount) setting changed: PushHandler
    /// raises PushHandler.AutoSettlementSettingChanged after an "autoSetting" event has updated AutoSettlementSetting.
    /// </summary>
    public static class PushRateThread
    {
        public delegate void PushRateChangedHandler(object sender, EventArgs e);

        public static event PushRateChangedHandler ChangeAmountSpecified
        {
            add { PushHandler.AutoSettlementSettingChanged += (PushHandler.AutoSettlementSettingChangedHandler)Delegate.CreateDelegate(typeof(PushHandler.AutoSettlementSettingChangedHandler), value.Target, value.Method); }
            remove { PushHandler.AutoSettlementSettingChanged -= (PushHandler.AutoSettlementSettingChangedHandler)Delegate.CreateDelegate(typeof(PushHandler.AutoSettlementSettingChangedHandler), value.Target, value.Method); }
        }
    }
}
