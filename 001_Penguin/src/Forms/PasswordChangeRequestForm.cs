using System;
using System.Resources;
using Penguin.Dialogs;

namespace Penguin.Forms
{
    /// <summary>
    /// Prompt shown after log-in when the server asks for a new login password
    /// (loginPasswordRegistStatus 2). OK goes on to the password change (HRSFX016000); Cancel
    /// leaves it for later.
    /// </summary>
    public class PasswordChangeRequestForm : HRSFX031003
    {
        public PasswordChangeRequestForm()
            : base()
        {
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX016000));
            this.Text = rm.GetString("PasswordChangeRequest_Title", this._culInfo);
            this.TextContent = string.Format(rm.GetString("PasswordChangeRequest_Message", this._culInfo), Environment.NewLine);
            this.TextButtonOK = rm.GetString("PasswordChangeRequest_Change", this._culInfo);
            this.TextButtonCancel = rm.GetString("PasswordChangeRequest_Later", this._culInfo);
        }
    }
}
