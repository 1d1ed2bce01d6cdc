/*
 * Carries one notification request and its reply between a list click, the BackgroundWorker and
 * its completion handler. Flag and ItemIndex record which list and row asked, and InfoID names the
 * notification to fetch. The worker fills HeadLine, Message and Result. Equals treats two
 * instances as the same notification when Flag and InfoID match.
 */
using System;

namespace Penguin.Forms
{
    /// <summary>
    /// NoticeText
    /// </summary>
    public class NoticeText
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public NoticeText()
        {
            // Strings start empty rather than null, except _headLine, which stays null until it is
            // set.
            this.informationContent = this._infoId = this._message = this._result = string.Empty;
            this._flag = this._itemIndex = 0;
        }

        public string InformationContent
        {
            get { return informationContent; }
            set { informationContent = value; }
        }

        /// <summary>
        /// Headline
        /// </summary>
        public string HeadLine
        {
            get { return _headLine; }
            set { _headLine = value; }
        }


        /// <summary>
        /// Notification id.
        /// </summary>
        public string InfoID
        {
            get { return _infoId; }
            set { _infoId = value; }
        }

        /// <summary>
        /// Message.
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// Result.
        /// </summary>
        public string Result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Flag to distinct Important notifications and standard notifications.
        /// If flag = 1 then important; else standard.
        /// </summary>
        public int Flag
        {
            get { return _flag; }
            set { _flag = value; }
        }

        /// <summary>
        /// Index of selected item.
        /// </summary>
        public int ItemIndex
        {
            get { return _itemIndex; }
            set { _itemIndex = value; }
        }

        /// <summary>
        /// Returns false for null or any other type. ItemIndex, headline, message and result are
        /// ignored, so the same notification taken from different rows compares equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = false;
            if (obj is NoticeText)
            {
                NoticeText comparedNotice = obj as NoticeText;
                result = (_flag == comparedNotice.Flag) && (_infoId == comparedNotice.InfoID);
            }
            return result;
        }

        #region fields

        private string _infoId;
        private string _headLine;
        private string _message;
        private string _result;
        private int _flag;
        private int _itemIndex;
        private string informationContent;
        #endregion
    }
}
