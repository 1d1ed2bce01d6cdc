using System;
using System.Collections.Generic;

namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// Saved state of one news list window, keyed by WorkSpaceIndex: column widths, splitter
    /// position, the selected date (null for auto reload) and the chosen source or search type.
    /// </summary>
    public class NewsListSetting
    {
        private int _workSpaceIndex;
        private int _dateColumnWidth;
        private int _deliveryColumnWidth;
        private int _subjectColumnWidth;
        private int _splitterDistance;
        private DateTime? _selectedDate;
        /// <summary>
        /// -1 when no search type was chosen.
        /// </summary>
        private int _activeFxSearchType = -1;
        /// <summary>
        /// -1 when no source was chosen; VendorTypes takes precedence when it has an entry.
        /// </summary>
        private int _vendorType = -1;
        private List<int> _vendorTypes = new List<int>();

        #region Property

        public int WorkSpaceIndex
        {
            get { return _workSpaceIndex; }
            set { _workSpaceIndex = value; }
        }

        public int DateColumnWidth
        {
            get { return _dateColumnWidth; }
            set { _dateColumnWidth = value; }
        }

        public int DeliveryColumnWidth
        {
            get { return _deliveryColumnWidth; }
            set { _deliveryColumnWidth = value; }
        }

        public int SubjectColumnWidth
        {
            get { return _subjectColumnWidth; }
            set { _subjectColumnWidth = value; }
        }

        public int SplitterDistance
        {
            get { return _splitterDistance; }
            set { _splitterDistance = value; }
        }

        public DateTime? SelectedDate
        {
            get { return _selectedDate; }
            set { _selectedDate = value; }
        }

        public int ActiveFxSearchType
        {
            get { return _activeFxSearchType; }
            set { _activeFxSearchType = value; }
        }

        public int VendorType
        {
            get { return _vendorType; }
            set { _vendorType = value; }
        }

        public List<int> VendorTypes
        {
            get { return _vendorTypes; }
            set { _vendorTypes = value; }
        }

        #endregion
    }
}
