/*
 * Serializable holder of three flags for removing older trendlines. By default neither deletion
 * flag is set and IsNothingDone is true.
 */
using System;

namespace Penguin.AppCode.Data.Setting
{
    [Serializable]
    public class DeleteTrendlineSetting
    {
        #region Field
        private bool mIsDeleteOlderDraw;
        private bool mIsDeleteOlderPast;
        private bool mIsNothingDone = true;

        #endregion

        #region Property
        public bool IsDeleteOlderDraw
        {
            get { return mIsDeleteOlderDraw; }
            set { mIsDeleteOlderDraw = value; }
        }

        public bool IsDeleteOlderPast
        {
            get { return mIsDeleteOlderPast; }
            set { mIsDeleteOlderPast = value; }
        }

        public bool IsNothingDone
        {
            get { return mIsNothingDone; }
            set { mIsNothingDone = value; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Sets the same values as the field initializers, so both paths agree: the two delete
        /// flags false and IsNothingDone true. Nothing here forces exactly one flag to be set.
        /// </summary>
        public DeleteTrendlineSetting()
        {
            mIsDeleteOlderDraw = false;
            mIsDeleteOlderPast = false;
            mIsNothingDone = true;
        }
        #endregion
    }
}
