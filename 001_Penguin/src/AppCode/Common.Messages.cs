using System.Windows.Forms;
using Penguin.Forms;

namespace Penguin.AppCode
{
    public partial class Common
    {
        /// <summary>
        /// Shows a message dialog over the window (CommonUtility.ShowMessage). subject is the
        /// caller's code of the message (a message or dialog id such as "C00096"); it is not a
        /// text and is not shown.
        /// </summary>
        public static DialogResult ShowMessage(string title, string subject, string message, MasterForm owner)
        {
            return CommonUtility.ShowMessage(title, null, message, owner);
        }
    }
}
