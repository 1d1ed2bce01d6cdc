/*
 * Keeps one shared list of colour-change handlers. ColorSetting adds and removes handlers through
 * the NotifyHandler event, and FireEvent calls each registered handler in turn with the given
 * sender and arguments.
 */
using System;

namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// カラー設定変更時の動作
    /// </summary>
    public delegate void ColorSettingChangedHandler(Object sender, EventArgs e);

    /// <summary>
    /// カラー設定変更時の動作を司るシングルトンクラス
    /// </summary>
    public class ColorSettingEventCentral
    {
        private static ColorSettingEventCentral m_Central;
        /// <summary>
        /// 変更時の処理
        /// </summary>
        private event ColorSettingChangedHandler m_NotifyHandler;

        public static ColorSettingEventCentral GetInstance()
        {
            // Created on the first call; later calls return the same instance.
            if (m_Central == null)
            {
                m_Central = new ColorSettingEventCentral();
            }
            return m_Central;
        }

        public event ColorSettingChangedHandler NotifyHandler
        {
            add
            {
                this.m_NotifyHandler += value;
            }
            remove
            {
                this.m_NotifyHandler -= value;
            }
        }
        /// <summary>
        /// 変更時イベント発火
        /// </summary>
        public void FireEvent(object _sender, EventArgs _event)
        {
            if (m_NotifyHandler != null)
            {
                // Each handler is invoked separately, so an exception from one is written to the
                // console and the remaining handlers still run.
                foreach (Delegate del in m_NotifyHandler.GetInvocationList())
                {
                    try
                    {
                        del.DynamicInvoke(new object[] { _sender, _event });
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// 変更時の処理登録解除
        /// </summary>
        public void RemoveAllColorSettingChangedHandler()
        {
            // Drops every subscription at once, including those added through ColorSetting.
            this.m_NotifyHandler = null;
        }
    }
}
