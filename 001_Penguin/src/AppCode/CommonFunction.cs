using System.Globalization;
using System.Resources;
using Penguin.Core.HTTP;
using Penguin.Forms;

namespace Penguin.AppCode
{
    /// <summary>
    /// Helpers of the history and report screens: server dates shown as text and the messages of a
    /// failed request.
    /// </summary>
    public static class CommonFunction
    {
        /// <summary>
        /// Button text of the error messages.
        /// </summary>
        public const string TITLE_DIALOG_ERRORS = "OK";

        /// <summary>
        /// A server date as yyyy/MM/dd, or as yyyy/MM/dd HH:mm:ss when it holds a time. An empty
        /// text stays empty.
        /// </summary>
        public static string ConvertToDateFormat(string serverDate)
        {
            if (string.IsNullOrEmpty(serverDate))
            {
                return string.Empty;
            }
            return serverDate.Trim().Length > 10 ? DateTexts.FormatDateTime(serverDate, "yyyy/MM/dd HH:mm:ss") : DateTexts.Format(serverDate, 2, "yyyy/MM/dd");
        }

        /// <summary>
        /// The message of a failed request: its status and the server's message.
        /// </summary>
        public static string GetHttpErrorMessage(PIXAPIResponse result)
        {
            return CommonUtility.FormatErrorMessage(result);
        }

        /// <summary>
        /// Shows the server's message of a refused session check.
        /// </summary>
        public static void ShowMessageForSessionCheck(CultureInfo culture, PIXAPIResponse result, MasterForm owner)
        {
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.CMMSG));
            CommonUtility.ShowMessage(rm.GetString("CMMSG_005", culture), null, result.sMessage, owner);
        }

        /// <summary>
        /// Shows a server error with its title; the code is written to the log with the message.
        /// </summary>
        public static void ShowServerErrorMessage(string title, string code, string message, MasterForm owner)
        {
            CommonUtility.WriteLog(code + " " + message, ThemeStore.GetInstance().LogFilePath);
            CommonUtility.ShowMessage(title, null, message, owner);
        }
    }
}
