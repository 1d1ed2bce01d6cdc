/*
 * Runs a modal dialog that changes the user's PIN from the current PIN, a new PIN and a
 * confirmation. Each PIN box filters typed text through CommonUtility.StripSymbol and falls back
 * to its last accepted value. Pressing Change runs checkCondition first, and if that passes a
 * BackgroundWorker runs RunLD to post the PINs with the session id to the trading server.
 * CompletedLd then turns the response code into a success message that closes the dialog, a
 * response-error display, or a generic message. setupControlsEN replaces the designer captions
 * with localized resource text and theme colors and fonts.
 */
using Penguin.AppCode;
using Penguin.Controls.Components;
using Penguin.Core.HTTP;
using Penguin.Data;
using Penguin.Data.PasswordService;
using Penguin.Dialogs;
using Penguin.Languages;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Penguin.Forms
{
  public class ChangeRegisteredPIN : MasterDialog
  {
    private IContainer components = null;
    private PCButton btnChange;
    private PCButton btnClose;
    private Panel pnContent;
    private TextBox txtConfirm;
    private TextBox txtNewPIN;
    private TextBox txtOldPIN;
    private Label lblNoticeRule;
    private Label lblNewPinConfirm;
    private Label lblNewPin;
    private Label lblCurrentPin;
    /// <summary>
    /// checkCondition writes message and messageTitle when a check fails, and btnChange_Click reads
    /// them to show why; they always hold the text of the latest failure.
    /// </summary>
    private string message = "";
    private string messageTitle = "";
    private System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX016000));
    /// <summary>
    /// Last filtered value each box accepted; a change that filters down to nothing restores it,
    /// and clearing the box resets it to empty.
    /// </summary>
    private string oldText_OldPIN = string.Empty;
    private string oldText_NewPIN = string.Empty;
    private string oldText_ConfirmPIN = string.Empty;
    public ChangeRegisteredPIN()
    {
      // InitializeComponent must run first, because setupControlsEN and the handler hookups below
      // use the controls it creates.
      this.InitializeComponent();
      this.setupControlsEN();
      this.txtNewPIN.TextChanged += new EventHandler(this.txtNewPIN_TextChanged);
      this.txtConfirm.TextChanged += new EventHandler(this.txtConfirm_TextChanged);
      this.txtOldPIN.TextChanged += new EventHandler(this.txtOldPIN_TextChanged);
      // pnContent also gets panel1_Paint in InitializeComponent, so both handlers run on each
      // paint of the panel.
      this.pnContent.Paint += new PaintEventHandler(this.Panel1_Paint);
    }

    private void Panel1_Paint(object sender, PaintEventArgs e)
    {
      FormHelper.DrawPanelBorder(sender, e);
    }

    /// <summary>
    /// Filters typed text through CommonUtility.StripSymbol. If nothing survives the filter, the field reverts to the
    /// last accepted value. Assigning Text raises this event again, so the reassigned value passes
    /// through the filter a second time.
    /// </summary>
    private void txtOldPIN_TextChanged(object sender, EventArgs e)
    {
      string text = ((Control) sender).Text;
      if (!text.Equals(string.Empty))
      {
        string filtered = CommonUtility.StripSymbol(text);
        if (filtered.Length > 0)
        {
          ((Control) sender).Text = filtered;
          this.oldText_OldPIN = ((Control) sender).Text;
          ((TextBoxBase) sender).SelectionStart = ((Control) sender).Text.Length;
        }
        else
          ((Control) sender).Text = this.oldText_OldPIN;
      }
      else
        this.oldText_OldPIN = string.Empty;
    }

    /// <summary>
    /// Works like txtOldPIN_TextChanged, but keeps its fallback in oldText_ConfirmPIN.
    /// </summary>
    private void txtConfirm_TextChanged(object sender, EventArgs e)
    {
      string text = ((Control) sender).Text;
      if (!text.Equals(string.Empty))
      {
        string filtered = CommonUtility.StripSymbol(text);
        if (filtered.Length > 0)
        {
          ((Control) sender).Text = filtered;
          this.oldText_ConfirmPIN = ((Control) sender).Text;
          ((TextBoxBase) sender).SelectionStart = ((Control) sender).Text.Length;
        }
        else
          ((Control) sender).Text = this.oldText_ConfirmPIN;
      }
      else
        this.oldText_ConfirmPIN = string.Empty;
    }

    /// <summary>
    /// Works like txtOldPIN_TextChanged, but keeps its fallback in oldText_NewPIN.
    /// </summary>
    private void txtNewPIN_TextChanged(object sender, EventArgs e)
    {
      string text = ((Control) sender).Text;
      if (!text.Equals(string.Empty))
      {
        string filtered = CommonUtility.StripSymbol(text);
        if (filtered.Length > 0)
        {
          ((Control) sender).Text = filtered;
          this.oldText_NewPIN = ((Control) sender).Text;
          ((TextBoxBase) sender).SelectionStart = ((Control) sender).Text.Length;
        }
        else
          ((Control) sender).Text = this.oldText_NewPIN;
      }
      else
        this.oldText_NewPIN = string.Empty;
    }

    protected override void setupControlsEN()
    {
      this.btnChange.EnableFocus = true;
      this.btnClose.EnableFocus = true;
      this.BackColor = ThemeStore.GetInstance().BackColor;
      // Any {0} placeholder in the notice resource becomes Environment.NewLine, letting the rule
      // text wrap inside the two-line-high lblNoticeRule.
      string str = string.Format(this.rm.GetString(js.bta(53681), this._culInfo), Environment.NewLine);
      this.lblNoticeRule.Text = str;
      this.btnClose.Text = this.rm.GetString(js.bta(53641), this._culInfo);
      this.btnChange.Text = this.rm.GetString(js.bta(55047), this._culInfo);
      this.lblCurrentPin.Text = this.rm.GetString(js.bta(54874), this._culInfo);
      this.lblNewPin.Text = this.rm.GetString(js.bta(54853), this._culInfo);
      this.lblNewPinConfirm.Text = this.rm.GetString(js.bta(54860), this._culInfo);
      this.Text = this.rm.GetString(js.bta(54843), this._culInfo);
      this.lblCurrentPin.ForeColor = ThemeStore.GetInstance().TextColor;
      this.lblNewPin.ForeColor = ThemeStore.GetInstance().TextColor;
      this.lblNewPinConfirm.ForeColor = ThemeStore.GetInstance().TextColor;
      this.lblNoticeRule.ForeColor = ThemeStore.GetInstance().TextColor;
      // Passing the form applies the theme font to every control below it, but not to the form
      // itself.
      this.SetFontType((Control) this, ThemeStore.GetInstance().BaseFont);
    }

    /// <summary>
    /// Recurses depth first, so a control's children get the font before the control does; the
    /// control passed in at the top is left unchanged.
    /// </summary>
    private void SetFontType(Control _control, System.Drawing.Font font)
    {
      foreach (Control control in _control.Controls)
      {
        this.SetFontType(control, font);
        control.Font = font;
      }
    }

    private void panel1_Paint(object sender, PaintEventArgs e)
    {
      ControlPaint.DrawBorder(e.Graphics, this.pnContent.ClientRectangle, ThemeStore.GetInstance().PanelBorderColor, ButtonBorderStyle.Solid);
      this.Invalidate();
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Runs on the worker thread and sends only the trimmed old and new PIN; the confirmation is
    /// not sent because checkCondition has already matched it. The response goes through e.Result
    /// to CompletedLd.
    /// </summary>
    private void RunLD(object sender, DoWorkEventArgs e)
    {
      string url = ProgramConstants.TradingServerUrl + js.bta(55018);
      PIXAPI httpClient = new PIXAPI();
      PINChangeDto pinChangeDto = default (PINChangeDto);
      PinChangeService service = new PinChangeService();
      pinChangeDto.pinOld = this.txtOldPIN.Text.Trim();
      pinChangeDto.pinNew1 = this.txtNewPIN.Text.Trim();
      service.SessionId = PDBase.Instance().SessionId;
      service.PinChangeDto = pinChangeDto;
      PIXAPIResponse response = httpClient.WebMethod(service.ToJson(true), url);
      e.Result = response;
    }

    /// <summary>
    /// Picks one of three outcomes from sCode: the success code shows a message and sets
    /// DialogResult OK, which closes the dialog; a second code goes to ShowResponseError; any other
    /// code shows the server's sMessage under a generic title.
    /// </summary>
    private void CompletedLd(object sender, RunWorkerCompletedEventArgs e)
    {
      PIXAPIResponse result = e.Result as PIXAPIResponse;
      if (result.sCode == js.bta(51950))
      {
        CommonUtility.ShowMessage(this.rm.GetString(js.bta(51921), this._culInfo), null, this.rm.GetString(js.bta(51896), this._culInfo), this);
        this.DialogResult = DialogResult.OK;
      }
      else if (result.sCode == js.bta(51858))
        CommonUtility.ShowResponseError(this._culInfo, result, this);
      else
        CommonUtility.ShowMessage(this.rm.GetString(js.bta(51864), this._culInfo), null, result.sMessage, this);
    }

    /// <summary>
    /// If validation fails, the stored message is shown and the dialog stays open, so the user can
    /// correct the fields and press Change again.
    /// </summary>
    private void btnChange_Click(object sender, EventArgs e)
    {
      if (this.checkCondition())
      {
        BackgroundWorker bw = new BackgroundWorker();
        bw.DoWork += new DoWorkEventHandler(this.RunLD);
        bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.CompletedLd);
        bw.RunWorkerAsync();
      }
      else
        CommonUtility.ShowMessage(this.messageTitle, null, this.message, this);
    }

    /// <summary>
    /// Runs its checks in this order and stops at the first failure: old PIN empty, new PIN empty,
    /// confirmation empty, new PIN too short after trimming, and new PIN not equal to the
    /// confirmation after trimming. The emptiness checks use the untrimmed Text. For example, a new
    /// PIN of "12 " passes the emptiness check, then trims to "12" and fails the length check.
    /// </summary>
    private bool checkCondition()
    {
      if (this.txtOldPIN.Text == "")
      {
        this.message = this.rm.GetString(js.bta(51540), this._culInfo);
        this.messageTitle = this.rm.GetString(js.bta(51518), this._culInfo);
        return false;
      }
      if (this.txtNewPIN.Text == "")
      {
        this.message = this.rm.GetString(js.bta(51460), this._culInfo);
        this.messageTitle = this.rm.GetString(js.bta(51518), this._culInfo);
        return false;
      }
      if (this.txtConfirm.Text == "")
      {
        this.message = this.rm.GetString(js.bta(52944), this._culInfo);
        this.messageTitle = this.rm.GetString(js.bta(51518), this._culInfo);
        return false;
      }
      if (!this.checkPIN(this.txtNewPIN.Text.Trim()))
      {
        this.message = this.rm.GetString(js.bta(52930), this._culInfo);
        this.messageTitle = this.rm.GetString(js.bta(51518), this._culInfo);
        return false;
      }
      if (this.txtNewPIN.Text.Trim().Equals(this.txtConfirm.Text.Trim()))
        return true;
      this.message = this.rm.GetString(js.bta(52918), this._culInfo);
      this.messageTitle = this.rm.GetString(js.bta(51518), this._culInfo);
      return false;
    }

    /// <summary>
    /// Accepts any string of four or more characters. The designer sets MaxLength to 4 on the
    /// boxes, so typed input passes only when all four characters are filled after trimming.
    /// </summary>
    private bool checkPIN(string str)
    {
      if (str.Length >= 4)
        return true;
      return false;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Sets the three PIN boxes to MaxLength 4 and masks them with '*'. Enter presses btnChange
    /// through AcceptButton, and Escape presses btnClose through CancelButton.
    /// </summary>
    private void InitializeComponent()
    {
      this.btnChange = new PCButton();
      this.btnClose = new PCButton();
      this.pnContent = new Penguin.Controls.CustomControl.CustomPanel();
      this.txtConfirm = new TextBox();
      this.txtNewPIN = new TextBox();
      this.txtOldPIN = new TextBox();
      this.lblNoticeRule = new Label();
      this.lblNewPinConfirm = new Label();
      this.lblNewPin = new Label();
      this.lblCurrentPin = new Label();
      this.pnContent.SuspendLayout();
      this.SuspendLayout();
      this.btnChange.Anchor = AnchorStyles.Bottom;
      this.btnChange.BackColor = System.Drawing.Color.Transparent;
      this.btnChange.Location = new System.Drawing.Point(87, 128);
      this.btnChange.Name = js.bta(52563);
      this.btnChange.ReadOnly = false;
      this.btnChange.Size = new System.Drawing.Size(84, 21);
      this.btnChange.TabIndex = 4;
      this.btnChange.Text = js.bta(49696);
      this.btnChange.UseVisualStyleBackColor = true;
      this.btnChange.Click += new EventHandler(this.btnChange_Click);
      this.btnClose.Anchor = AnchorStyles.Bottom;
      this.btnClose.BackColor = System.Drawing.Color.Transparent;
      this.btnClose.DialogResult = DialogResult.Cancel;
      this.btnClose.Location = new System.Drawing.Point(174, 128);
      this.btnClose.Name = js.bta(49580);
      this.btnClose.ReadOnly = false;
      this.btnClose.Size = new System.Drawing.Size(83, 21);
      this.btnClose.TabIndex = 5;
      this.btnClose.Text = js.bta(49259);
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new EventHandler(this.btnClose_Click);
      this.pnContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.pnContent.Controls.Add(this.txtConfirm);
      this.pnContent.Controls.Add(this.txtNewPIN);
      this.pnContent.Controls.Add(this.txtOldPIN);
      this.pnContent.Controls.Add(this.lblNoticeRule);
      this.pnContent.Controls.Add(this.lblNewPinConfirm);
      this.pnContent.Controls.Add(this.lblNewPin);
      this.pnContent.Controls.Add(this.lblCurrentPin);
      this.pnContent.Location = new System.Drawing.Point(4, 5);
      this.pnContent.Name = js.bta(49234);
      this.pnContent.Size = new System.Drawing.Size(337, 119);
      this.pnContent.TabIndex = 3;
      this.pnContent.Paint += new PaintEventHandler(this.panel1_Paint);
      this.txtConfirm.Anchor = AnchorStyles.Right;
      this.txtConfirm.Location = new System.Drawing.Point(142, 54);
      this.txtConfirm.MaxLength = 4;
      this.txtConfirm.Name = js.bta(51190);
      this.txtConfirm.PasswordChar = '*';
      this.txtConfirm.Size = new System.Drawing.Size(175, 19);
      this.txtConfirm.TabIndex = 3;
      this.txtNewPIN.Anchor = AnchorStyles.Right;
      this.txtNewPIN.Location = new System.Drawing.Point(142, 30);
      this.txtNewPIN.MaxLength = 4;
      this.txtNewPIN.Name = js.bta(51171);
      this.txtNewPIN.PasswordChar = '*';
      this.txtNewPIN.Size = new System.Drawing.Size(175, 19);
      this.txtNewPIN.TabIndex = 2;
      this.txtOldPIN.Anchor = AnchorStyles.Right;
      this.txtOldPIN.Location = new System.Drawing.Point(142, 7);
      this.txtOldPIN.MaxLength = 4;
      this.txtOldPIN.Name = js.bta(51182);
      this.txtOldPIN.PasswordChar = '*';
      this.txtOldPIN.Size = new System.Drawing.Size(175, 19);
      this.txtOldPIN.TabIndex = 1;
      this.lblNoticeRule.Anchor = AnchorStyles.Bottom;
      this.lblNoticeRule.Location = new System.Drawing.Point(4, 85);
      this.lblNoticeRule.Name = js.bta(51161);
      this.lblNoticeRule.Size = new System.Drawing.Size(332, 29);
      this.lblNoticeRule.TabIndex = 11;
      this.lblNoticeRule.Text = js.bta(51161);
      this.lblNewPinConfirm.AutoSize = true;
      this.lblNewPinConfirm.Location = new System.Drawing.Point(4, 57);
      this.lblNewPinConfirm.Name = js.bta(51136);
      this.lblNewPinConfirm.Size = new System.Drawing.Size(35, 12);
      this.lblNewPinConfirm.TabIndex = 10;
      this.lblNewPinConfirm.Text = js.bta(51136);
      this.lblNewPin.AutoSize = true;
      this.lblNewPin.Location = new System.Drawing.Point(4, 33);
      this.lblNewPin.Name = js.bta(51143);
      this.lblNewPin.Size = new System.Drawing.Size(35, 12);
      this.lblNewPin.TabIndex = 9;
      this.lblNewPin.Text = js.bta(51143);
      this.lblCurrentPin.AutoSize = true;
      this.lblCurrentPin.Location = new System.Drawing.Point(4, 10);
      this.lblCurrentPin.Name = js.bta(51150);
      this.lblCurrentPin.Size = new System.Drawing.Size(35, 12);
      this.lblCurrentPin.TabIndex = 8;
      this.lblCurrentPin.Text = js.bta(51150);
      this.AcceptButton = this.btnChange;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Inherit;
      this.CancelButton = this.btnClose;
      this.ClientSize = new System.Drawing.Size(345, 153);
      this.Controls.Add(this.pnContent);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.btnChange);
      this.Name = js.bta(51125);
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = js.bta(51125);
      this.pnContent.ResumeLayout(false);
      this.pnContent.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
