namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// Saved state of one margin status window (HRSFX025000), keyed by WorkspaceID: the cell whose
    /// explanation is shown and the display style (standard or simple).
    /// </summary>
    public class MarginInquiryStatusSetting
    {
        private int _workspaceId;
        private int _selectedButton = -1;
        private int _displayStyle;

        #region Property

        public int WorkspaceID
        {
            get { return _workspaceId; }
            set { _workspaceId = value; }
        }

        public int SelectedButton
        {
            get { return _selectedButton; }
            set { _selectedButton = value; }
        }

        public int DisplayStyle
        {
            get { return _displayStyle; }
            set { _displayStyle = value; }
        }

        #endregion
    }
}
