using System;

namespace Penguin.Controls
{
    /// <summary>
    /// Event args for DataGridView checkbox
    /// </summary>
    public class DataGridViewCheckBoxHeaderCellEventArgs : EventArgs
    {
        /// <summary>
        /// The value is set once in the constructor and read-only afterwards.
        /// </summary>
        private bool _bChecked;

        /// <summary>
        /// Contructor for DataGridView Checkbox
        /// </summary>
        /// <param name="bChecked">Whether or not the checkbox is checked</param>
        public DataGridViewCheckBoxHeaderCellEventArgs(bool bChecked)
        {
            _bChecked = bChecked;
        }

        /// <summary>
        /// Whether or not the checkbox is checked
        /// </summary>
        public bool Checked
        {
            get
            {
                return _bChecked;
            }
        }
    }
}
