using System;
using System.Text;

namespace Penguin.AppCode
{
    /// <summary>
    /// Result codes that the rate-alert dialog (HRSFX014001) keeps base64-encoded. segno is the
    /// code of a failed connection (HTTPRESULT.CHECK_MESSAGE_CODE), whose reply holds the detail
    /// that CommonUtility.ShowResponseError shows.
    /// </summary>
    public static class Loading
    {
        public static readonly string segno = Convert.ToBase64String(Encoding.UTF8.GetBytes(Penguin.Core.HTTP.HTTPRESULT.CHECK_MESSAGE_CODE));
    }
}
