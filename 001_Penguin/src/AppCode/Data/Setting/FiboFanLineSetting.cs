/*
 * Serializable defaults for the Fibonacci fan tool. Unlike the retracement and expansion settings,
 * it has no DisplaySide.
 */
using System;

namespace Penguin.AppCode.Data.Setting
{
    [Serializable]
    public class FiboFanLineSetting
    {
        #region Field
        private int displaySetting = 0;
        private bool isDefaultCheck = true;
        private bool isDisplayValue = false;
        /// <summary>
        /// Six entries, one per fan level; by default only indexes 1 to 3 are drawn.
        /// </summary>
        private bool[] drawnFiboLines = { false, true, true, true, false, false };
        #endregion

        #region Property
        public int DisplaySetting
        {
            get { return displaySetting; }
            set { displaySetting = value; }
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
