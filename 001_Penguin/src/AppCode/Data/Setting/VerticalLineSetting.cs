/*
 * Serializable pair of display codes for vertical lines, both 0 by default; the setters accept any
 * value without validation.
 */
using System;

namespace Penguin.AppCode.Data.Setting
{
    [Serializable]
    public class VerticalLineSetting
    {
        #region Field
        private int displaySetting = 0;
        private int displaySide = 0;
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

        #endregion
    }
}
