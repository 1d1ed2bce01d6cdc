/*
 * Serializable defaults for the Fibonacci expansion tool: display and side codes 0, default check
 * on, values hidden, and which levels are drawn.
 */
using System;

namespace Penguin.AppCode.Data.Setting
{
    [Serializable]
    public class FiboExpanLineSetting
    {
        #region Field
        private int displaySetting = 0;
        private int displaySide = 0;
        private bool isDefaultCheck = true;
        private bool isDisplayValue = false;
        /// <summary>
        /// Four entries, with the first three drawn. ChartTrendlineSetting.UpdateSetting widens a
        /// three-entry array from a loaded setting to this length by appending false.
        /// </summary>
        private bool[] drawnFiboLines = { true, true, true, false };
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
