/*
 * Holds a single confirmation-display flag that starts false; the class has no other logic.
 */
namespace Penguin.AppCode.Data.Setting
{
    public class AllCloseOrderSetting
    {
        #region Field
        private bool is_DisplayConfirm = false;

        #endregion


        #region Property

        public bool IsDisplayConfirm
        {
            get { return is_DisplayConfirm; }
            set { is_DisplayConfirm = value; }
        }


        #endregion
    }
}
