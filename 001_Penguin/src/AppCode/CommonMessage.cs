using System.Globalization;
using System.Windows.Forms;
using Penguin.Controls.Components;
using Penguin.Forms;

namespace Penguin.AppCode
{
    /// <summary>
    /// The message, log and trail-button helpers of CommonUtility as the close panels reach
    /// them (CommonMessage.Instance).
    /// </summary>
    public sealed class CommonMessage
    {
        /// <summary>
        /// Kind of a trace log line.
        /// </summary>
        public enum HYPER_TRACE_KIND
        {
            HTERROR
        }

        public static readonly CommonMessage Instance = new CommonMessage();

        private CommonMessage()
        {
        }

        public void InitTrailButtons(PCButton firstButton, PCButton secondButton, PCButton thirdButton, PCCircleButton moreButton, ContextMenuStrip menu, CultureInfo culture)
        {
            CommonUtility.SetupTrailButtons(firstButton, secondButton, thirdButton, moreButton, menu, culture);
        }

        public bool TryParseTrailValue(string text, ref int value)
        {
            return CommonUtility.TryParseInt(text, ref value);
        }

        public DialogResult MessageInformation(string title, string textButton, string textContent, MasterForm masterForm)
        {
            return CommonUtility.ShowMessage(title, textButton, textContent, masterForm);
        }

        public void MessageError(CultureInfo culture, string source, string errorCode, MasterForm masterForm)
        {
            CommonUtility.ShowErrorCodeMessage(culture, source, errorCode, masterForm);
        }

        public void WriteTraceLog(string message, HYPER_TRACE_KIND kind)
        {
            CommonUtility.WriteLog(message, ThemeStore.GetInstance().LogFilePath);
        }
    }
}
