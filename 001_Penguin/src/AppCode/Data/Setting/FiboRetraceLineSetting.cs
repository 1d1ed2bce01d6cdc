/*
 * Serializable defaults for the Fibonacci retracement tool: display and side codes, default check,
 * value display, and a drawn flag per level.
 */
using System;

namespace Penguin.AppCode.Data.Setting
{
    [Serializable]
    public class FiboRetraceLineSetting
    {
        #region Field
        private int displaySetting = 0;
        private int displaySide = 0;
        private bool isDefaultCheck = true;
        private bool isDisplayValue = false;
        //0: 0%, 1: 23.6%, 2: 38.2%, 3: 50%, 4: 61.8% 5: 78.6% 6: 100% 7: 150% 7: 200% 8: 261.8%
        private bool[] drawnFiboLines = { true, false, true, true, true, false, true, true, true, true };
        #endregion

        #region Property
        public int DisplaySetting
        {
            get { return displaySetting; }
            set { displaySetting = value; }
        }
        public int DisplaySide
        {
            get { return displaySide; }
            set { displaySide = value; }
        }
        public bool IsDefaultCheck
        {
            get { return isDefaultCheck; }
            set { isDefaultCheck = value; }
        }
        /// <summary>
        /// Ten flags indexed by level; by default every level is drawn except indexes 1 and 5. The
        /// array is handed out by reference, so changing an element changes this setting without
        /// calling the setter.
        /// </summary>
        public bool[] DrawnFiboLines
        {
            get { return drawnFiboLines; }
            set { drawnFiboLines = value; }
        }
        public bool IsDisplayValue
        {
            get { return isDisplayValue; }
            set { isDisplayValue = value; }
        }
        #endregion
    }
}
