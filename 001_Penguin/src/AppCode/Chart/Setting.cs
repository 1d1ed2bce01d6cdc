/*
 * Serialize and Deserialize read and write nothing. Each fires an event through the constructor's
 * EventCentral, carrying m_iGUIID as the MouseEventArgs click count, and returns true.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Penguin.AppCode.Chart
{
    [Serializable]
    public class Setting
    {
        [XmlIgnore]
        public int m_iGUIID;
        /// <summary>
        /// Stays null after the parameterless constructor, and both methods call through it.
        /// </summary>
        private EventCentral m_eventHandle;
        public Setting()
        {
        }

        public Setting(EventCentral eventHandle)
        {
            this.m_eventHandle = eventHandle;
        }

        public virtual bool Serialize(StreamWriter outStream)
        {
            this.m_eventHandle.FireEvent(this, new MouseEventArgs(MouseButtons.Left, this.m_iGUIID, 0, 0, 0));
            return true;
        }

        public virtual bool Deserialize(StreamReader inStream)
        {
            this.m_eventHandle.FireEvent(this, new MouseEventArgs(MouseButtons.Left, this.m_iGUIID, 0, 0, 0));
            return true;
        }

    }
}
