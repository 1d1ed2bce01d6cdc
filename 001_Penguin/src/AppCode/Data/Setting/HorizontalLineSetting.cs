using System;

namespace Penguin.AppCode.Data.Setting
{
    [Serializable]
    public class HorizontalLineSetting
    {
        #region Field
        /// <summary>
        /// Display setting 0 is normal. Display side 0 is the last price standard, and the setter
        /// comment lists the rest of the range.
        /// </summary>
        private int displaySetting = 0;
        private int displaySide = 0;
        #endregion

        #region Property

        public int DisplaySetting
        {
            get { return displaySetting; }
            set { displaySetting = value; }    // 0: normal , 1: always , 2: no display
        }

        public int DisplaySide
        {
            get { return displaySide; }
            set { displaySide = value; }    // 0: last price standard , 1: wing standard , 2: monitor left , 3: monitor right
        }

        #endregion
    }
}
