using System;
using System.Resources;
using Penguin.AppCode;

namespace Penguin.Dialogs
{
    /// <summary>
    /// SYLENEX065001: confirmation of the close of all positions (HRSFX065000). OK sends the
    /// close, Cancel goes back to the close-all screen.
    /// </summary>
    public class SYLENEX065001 : HRSFX031003
    {
        public SYLENEX065001()
            : base()
        {
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.Order));
            this.Text = rm.GetString(Common.OrderText.ConfirmAllCloseOrder, _culInfo);
            this.TextContent = string.Format(rm.GetString(Common.OrderText.MsgConfirmAllCloseOrder, _culInfo) ?? string.Empty, Environment.NewLine);
            this.TextButtonOK = rm.GetString(Common.OrderText.AllCloseOrderTitle, _culInfo);
        }
    }
}
