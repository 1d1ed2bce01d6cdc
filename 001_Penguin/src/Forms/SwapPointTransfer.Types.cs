using System.Windows.Forms;
using Penguin.AppCode;

namespace Penguin.Forms
{
    public partial class SwapPointTransfer : OrderForm
    {
        /// <summary>
        /// Brand of the screens: 2 colours the selected currency pair with the theme's selected
        /// text colour (AppSetting.ColorScheme).
        /// </summary>
        private static class AppStatus
        {
            public static int AppStatusItem
            {
                get { return Penguin.AppCode.Data.AppSetting.ColorScheme; }
            }
        }

        /// <summary>
        /// Application names shown as the source of a message.
        /// </summary>
        private static class DialogIds
        {
            public const string APP_NAME_ACTIVEFX = "APP_NAME_ACTIVEFX";
            public const string APP_NAME_TALTABEX_TRADING = "APP_NAME_TALTABEX_TRADING";
        }

        /// <summary>
        /// Input pattern of the transfer amount boxes: digits only.
        /// </summary>
        private static class UIDefine
        {
            public const string REG_SET_NUM = "^[0-9]*$";
        }

        /// <summary>
        /// The main window's services the screen uses: the error log and the owner of a dialog.
        /// </summary>
        private sealed class MainFrmRiskMngSys
        {
            private static readonly MainFrmRiskMngSys _instance = new MainFrmRiskMngSys();

            public static MainFrmRiskMngSys Instance()
            {
                return _instance;
            }

            public MainFrmRiskMngSys LogWriter
            {
                get { return this; }
            }

            public void WriteException(string message)
            {
                CommonUtility.WriteLog(message, ThemeStore.GetInstance().LogFilePath);
            }

            public IWin32Window ShowDialogTarget(MasterForm form)
            {
                return CommonUtility.GetTopMostForm(form);
            }
        }
    }
}
