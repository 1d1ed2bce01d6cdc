/*
 * Serializable defaults for a straight trendline: whether each end is extended, the line type used
 * for each extension, and a display code.
 */
using System;

namespace Penguin.AppCode.Data.Setting
{
    [Serializable]
    public class StraightLineSetting
    {
        #region Field
        private bool isLineStartExtend = false;
        private bool isLineEndExtend = false;
        /// <summary>
        /// 1 is eLinetype.Solid in ChartTrendlineSetting, so both extensions default to solid
        /// lines, even though extension itself starts switched off.
        /// </summary>
        private int startLineType = 1;
        private int endLineType = 1;
        private int displaySetting = 0;
        #endregion

        #region Property
        public bool IsLineStartExtend
        {
            get { return isLineStartExtend; }
            set { isLineStartExtend = value; }
        }

        public bool IsLineEndExtend
        {
            get { return isLineEndExtend; }
            set { isLineEndExtend = value; }
        }

        public int StartLineType
        {
            get { return startLineType; }
            set { startLineType = value; }
        }

        public int EndLineType
        {
            get { return endLineType; }
            set { endLineType = value; }
        }

        public int DisplaySetting
        {
            get { return displaySetting; }
            set { displaySetting = value; }   // 0: normal , 1: always , 2: no display
        }
        #endregion
    }
}
