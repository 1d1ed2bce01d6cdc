/*
 * Shows a modal choice between four radio options, two of which take a whole-number count typed
 * into a matching text box, and hands the pick back through read-only properties. The constructor
 * builds the controls, applies theme and localized captions with the symbol text in the title,
 * wires the handlers, then checks the do-nothing option. The CheckedChanged handlers enable the
 * text box that belongs to an option and keep OK disabled while that box is empty. The KeyPress
 * and TextChanged handlers keep both boxes numeric and capped at HRSFX032000.MaxTrenline. Only
 * btnOK_Click sets the result flags and counts, so callers should read the properties after an OK
 * result; otherwise they keep their defaults.
 */
namespace Penguin.Dialogs
{
  using System;
  using System.Resources;
  using System.Windows.Forms;
  using Controls;
  using Forms;
  using global::Penguin.AppCode;
  using global::Penguin.Controls.Components;
  using global::Penguin.Languages;
  using HRSFX002000 = global::Penguin.Forms.HRSFX002000;
  using HRSFX032000 = global::Penguin.Forms.HRSFX032000;
  using Penguin;

  public class HRSFX033001 : MasterDialog
  {
    private string strSymbolText;
    /// <summary>
    /// The result flags start false and the counts start at 0; btnOK_Click sets at most one flag,
    /// plus the matching count for the two counted options.
    /// </summary>
    private bool m_IsDeleteAll;
    private bool m_IsDeleteOldestOrder;
    private bool m_IsDeletePastData;
    private bool m_IsDoNothing;
    private int m_iNumberDeleteOldest;
    private int m_iNumberDeletePastData;
    private System.ComponentModel.IContainer components = null;
    private Label lblMessage;
    private CustomGroupBox grbControl;
    private PCButton btnOK;
    private PCButton btnCancel;
    private TextBox txtDeleteOldestOrder;
    private TextBox txtDeletePastData;
    private CustomRadiobutton rdDoNothing;
    private CustomRadiobutton rdDeleteDisplayPastData;
    private CustomRadiobutton rdDeleteOldestOrder;
    private CustomRadiobutton rdDeleteAll;

    public bool IsDeleteAll
    {
      get
      {
        return this.m_IsDeleteAll;
      }
    }

    public bool IsDeleteOldestOrder
    {
      get
      {
        return this.m_IsDeleteOldestOrder;
      }
    }

    public bool IsDeletePastData
    {
      get
      {
        return this.m_IsDeletePastData;
      }
    }

    public bool IsDoNothing
    {
      get
      {
        return this.m_IsDoNothing;
      }
    }

    public int NumberDeleteOldest
    {
      get
      {
        return this.m_iNumberDeleteOldest;
      }
    }

    public int NumberDeletePastData
    {
      get
      {
        return this.m_iNumberDeletePastData;
      }
    }

    public HRSFX033001(string symbolText)
    {
      this.InitializeComponent();
      // Must be assigned before setupControlsEN, which formats this text into the window title.
      this.strSymbolText = symbolText;
      this.setupControlsEN();
      this.InitEvent();
      // Handlers are wired first so that checking this option runs rdDoNothing_CheckedChanged,
      // which disables both count boxes (they start at "0") and enables OK.
      this.rdDoNothing.Checked = true;
      this.rdDoNothing.Focus();
    }

    private void InitEvent()
    {
      this.rdDeleteAll.GotFocus += new EventHandler(this.rdDeleteAll_GotFocus);
      this.rdDeleteOldestOrder.GotFocus += new EventHandler(this.rdDeleteOldestOrder_GotFocus);
      this.rdDeleteDisplayPastData.GotFocus += new EventHandler(this.rdDeleteDisplayPastData_GotFocus);
      this.rdDoNothing.GotFocus += new EventHandler(this.rdDoNothing_GotFocus);
      this.rdDeleteAll.CheckedChanged += new EventHandler(this.rdDeleteAll_CheckedChanged);
      this.rdDeleteOldestOrder.CheckedChanged += new EventHandler(this.rdDeleteOldestOrder_CheckedChanged);
      this.rdDeleteDisplayPastData.CheckedChanged += new EventHandler(this.rdDeleteDisplayPastData_CheckedChanged);
      this.rdDoNothing.CheckedChanged += new EventHandler(this.rdDoNothing_CheckedChanged);
      this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
      this.btnOK.Click += new EventHandler(this.btnOK_Click);
      this.txtDeleteOldestOrder.KeyPress += new KeyPressEventHandler(this.txtDeleteOldestOrder_KeyPress);
      this.txtDeletePastData.KeyPress += new KeyPressEventHandler(this.txtDeletePastData_KeyPress);
      this.txtDeleteOldestOrder.TextChanged += new EventHandler(this.txtDeleteOldestOrder_TextChanged);
      this.txtDeletePastData.TextChanged += new EventHandler(this.txtDeletePastData_TextChanged);
    }

    /// <summary>
    /// Each focus handler sets TabStop back on one other option in a fixed cycle: DeleteAll to
    /// OldestOrder, OldestOrder to PastData, PastData to DoNothing, DoNothing to DeleteAll. This
    /// lets Tab reach that option even if its TabStop had been cleared.
    /// </summary>
    private void rdDoNothing_GotFocus(object sender, EventArgs e)
    {
      this.rdDeleteAll.TabStop = true;
    }

    private void rdDeleteDisplayPastData_GotFocus(object sender, EventArgs e)
    {
      this.rdDoNothing.TabStop = true;
    }

    private void rdDeleteOldestOrder_GotFocus(object sender, EventArgs e)
    {
      this.rdDeleteDisplayPastData.TabStop = true;
    }

    private void rdDeleteAll_GotFocus(object sender, EventArgs e)
    {
      this.rdDeleteOldestOrder.TabStop = true;
    }

    /// <summary>
    /// Runs on both check and uncheck. Both boxes are disabled either way, but OK is only enabled
    /// when this option becomes checked.
    /// </summary>
    private void rdDoNothing_CheckedChanged(object sender, EventArgs e)
    {
      this.txtDeleteOldestOrder.Enabled = false;
      this.txtDeletePastData.Enabled = false;
      if (this.rdDoNothing.Checked)
        this.btnOK.Enabled = true;
    }

    /// <summary>
    /// Enables only the past-data box and ties OK to whether that box holds text, because an empty
    /// count cannot be parsed on OK. This handler does not test Checked.
    /// </summary>
    private void rdDeleteDisplayPastData_CheckedChanged(object sender, EventArgs e)
    {
      this.txtDeleteOldestOrder.Enabled = false;
      this.txtDeletePastData.Enabled = true;
      if (this.txtDeletePastData.Text.Equals(string.Empty))
        this.btnOK.Enabled = false;
      else
        this.btnOK.Enabled = true;
    }

    private void rdDeleteOldestOrder_CheckedChanged(object sender, EventArgs e)
    {
      this.txtDeleteOldestOrder.Enabled = true;
      this.txtDeletePastData.Enabled = false;
      if (this.txtDeleteOldestOrder.Text.Equals(string.Empty))
        this.btnOK.Enabled = false;
      else
        this.btnOK.Enabled = true;
    }

    private void rdDeleteAll_CheckedChanged(object sender, EventArgs e)
    {
      this.txtDeleteOldestOrder.Enabled = false;
      this.txtDeletePastData.Enabled = false;
      if (this.rdDeleteAll.Checked)
        this.btnOK.Enabled = true;
    }

    /// <summary>
    /// Lets through only digits and control characters such as Backspace. Setting Handled stops any
    /// other typed character from reaching the box.
    /// </summary>
    private void txtDeletePastData_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
        return;
      e.Handled = true;
    }

    private void txtDeleteOldestOrder_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
        return;
      e.Handled = true;
    }

    /// <summary>
    /// An empty box disables OK and any text enables it. The rest of the handler then limits what
    /// that text may be.
    /// </summary>
    private void txtDeletePastData_TextChanged(object sender, EventArgs e)
    {
      if (this.txtDeletePastData.Text.Equals(string.Empty))
      {
        this.btnOK.Enabled = false;
      }
      else
      {
        this.btnOK.Enabled = true;
        // Keys are filtered to digits, but text set by other means (paste) is not, so text that
        // does not parse as an int (non-digits, or a digit string too long for int) clears the box.
        // Anything above the limit is rewritten to the limit, which raises TextChanged again and
        // then returns here.
        int iPastData;
        if (!int.TryParse(this.txtDeletePastData.Text, out iPastData))
        {
          this.txtDeletePastData.Text = string.Empty;
          return;
        }
        if (iPastData <= HRSFX032000.MaxTrenline)
          return;
        this.txtDeletePastData.Text = string.Concat(HRSFX032000.MaxTrenline);
      }
    }

    /// <summary>
    /// Same rules as txtDeletePastData_TextChanged, applied to the oldest-order box with the same
    /// MaxTrenline cap.
    /// </summary>
    private void txtDeleteOldestOrder_TextChanged(object sender, EventArgs e)
    {
      if (this.txtDeleteOldestOrder.Text.Equals(string.Empty))
      {
        this.btnOK.Enabled = false;
      }
      else
      {
        this.btnOK.Enabled = true;
        int iOldest;
        if (!int.TryParse(this.txtDeleteOldestOrder.Text, out iOldest))
        {
          this.txtDeleteOldestOrder.Text = string.Empty;
          return;
        }
        if (iOldest <= HRSFX032000.MaxTrenline)
          return;
        this.txtDeleteOldestOrder.Text = string.Concat(HRSFX032000.MaxTrenline);
      }
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // A count of "0" on the chosen option is raised to "1" and the click ends without closing.
      // The user sees the corrected value and must press OK again, and that second click records
      // 1.
      if (this.rdDeleteOldestOrder.Checked && this.txtDeleteOldestOrder.Text.Equals("0"))
      {
        this.txtDeleteOldestOrder.Text = "1";
      }
      else
      {
        if (this.rdDeleteDisplayPastData.Checked && this.txtDeletePastData.Text.Equals("0"))
        {
          this.txtDeletePastData.Text = "1";
          return;
        }
        if (this.rdDeleteAll.Checked)
          this.m_IsDeleteAll = true;
        else if (this.rdDeleteOldestOrder.Checked)
        {
          this.m_IsDeleteOldestOrder = true;
          // int.Parse depends on the TextChanged handlers leaving only digits within the cap, and
          // on OK being disabled while the box is empty.
          this.m_iNumberDeleteOldest = int.Parse(this.txtDeleteOldestOrder.Text);
        }
        else if (this.rdDeleteDisplayPastData.Checked)
        {
          this.m_IsDeletePastData = true;
          this.m_iNumberDeletePastData = int.Parse(this.txtDeletePastData.Text);
        }
        else if (this.rdDoNothing.Checked)
          this.m_IsDoNothing = true;
        // Setting DialogResult closes the modal dialog, and ShowDialog returns OK to the caller.
        this.DialogResult = DialogResult.OK;
      }
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      // The designer also gives this button DialogResult.Cancel and makes it the CancelButton, so
      // Esc closes the dialog the same way. The result flags stay false.
      this.DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Applies the ThemeStore colours and base font, then loads every caption from the resources
    /// tied to the Languages HRSFX033001 type for the culture in _culInfo. msg1 is a format string
    /// whose first placeholder takes the symbol text.
    /// </summary>
    protected override void setupControlsEN()
    {
      ResourceManager resourceManager = new ResourceManager(typeof (global::Penguin.Languages.HRSFX033001));
      this.BackColor = ThemeStore.GetInstance().BackColor;
      this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.grbControl.BorderColor = ThemeStore.GetInstance().BorderColor;
      this.grbControl.TextColor = ThemeStore.GetInstance().TextColor;
      this.grbControl.Font = ThemeStore.GetInstance().BaseFont;
      this.lblMessage.ForeColor = ThemeStore.GetInstance().TextColor;
      this.lblMessage.Font = ThemeStore.GetInstance().BaseFont;
      this.rdDeleteAll.Font = ThemeStore.GetInstance().BaseFont;
      this.rdDeleteDisplayPastData.Font = ThemeStore.GetInstance().BaseFont;
      this.rdDeleteOldestOrder.Font = ThemeStore.GetInstance().BaseFont;
      this.rdDoNothing.Font = ThemeStore.GetInstance().BaseFont;
      this.rdDeleteAll.ForeColor = ThemeStore.GetInstance().TextColor;
      this.rdDeleteDisplayPastData.ForeColor = ThemeStore.GetInstance().TextColor;
      this.rdDeleteOldestOrder.ForeColor = ThemeStore.GetInstance().TextColor;
      this.rdDoNothing.ForeColor = ThemeStore.GetInstance().TextColor;
      this.btnCancel.EnableFocus = true;
      this.btnOK.EnableFocus = true;
      this.Text = string.Format(resourceManager.GetString("HRSFX033001.msg1", _culInfo), this.strSymbolText);
      this.lblMessage.Text = resourceManager.GetString("HRSFX033001.msg2", _culInfo);
      this.grbControl.Text = resourceManager.GetString("HRSFX033001.grbControl.Text", _culInfo);
      this.rdDeleteAll.Text = resourceManager.GetString("HRSFX033001.rdDeleteAll.Text", _culInfo);
      this.rdDeleteOldestOrder.Text = resourceManager.GetString("HRSFX033001.rdDeleteOldestOrder.Text", _culInfo);
      this.rdDeleteDisplayPastData.Text = resourceManager.GetString("HRSFX033001.rdDeleteDisplayPastData.Text", _culInfo);
      this.rdDoNothing.Text = resourceManager.GetString("HRSFX033001.rdDoNothing.Text", _culInfo);
      this.btnOK.Text = resourceManager.GetString("HRSFX033001.btnOK.Text", _culInfo);
      this.btnCancel.Text = resourceManager.GetString("HRSFX033001.btnCancel.Text", _culInfo);
    }

    private void HRSFX033001_Load(object sender, EventArgs e)
    {
      // Passes the dialog to HRSFX002000.MakeValidFormLocation when it loads, before it is first
      // shown.
      HRSFX002000.MakeValidFormLocation(this);
    }

    protected override void Dispose(bool disposing)
    {
      // components is never assigned, so it stays null and this branch is skipped. The child
      // controls are disposed by the base Form.
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: both count boxes start as "0" and the group's tab order runs DeleteAll,
    /// OldestOrder, PastData, DoNothing, then the two boxes. AcceptButton is OK, so Enter goes
    /// through btnOK_Click, and Load is wired to HRSFX033001_Load.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblMessage = new Label();
      this.grbControl = new CustomGroupBox();
      this.txtDeleteOldestOrder = new TextBox();
      this.txtDeletePastData = new TextBox();
      this.rdDoNothing = new CustomRadiobutton();
      this.rdDeleteDisplayPastData = new CustomRadiobutton();
      this.rdDeleteOldestOrder = new CustomRadiobutton();
      this.rdDeleteAll = new CustomRadiobutton();
      this.btnOK = new PCButton();
      this.btnCancel = new PCButton();
      this.grbControl.SuspendLayout();
      this.SuspendLayout();
      this.lblMessage.AutoSize = true;
      this.lblMessage.Location = new System.Drawing.Point(13, 13);
      this.lblMessage.Name = "lblMessage";
      this.lblMessage.Size = new System.Drawing.Size(62, 12);
      this.lblMessage.TabIndex = 0;
      this.lblMessage.Text = "lblMessage";
      this.grbControl.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
      this.grbControl.BorderColor = System.Drawing.Color.Black;
      this.grbControl.BorderSize = 1;
      this.grbControl.Controls.Add(this.txtDeleteOldestOrder);
      this.grbControl.Controls.Add(this.txtDeletePastData);
      this.grbControl.Controls.Add(this.rdDoNothing);
      this.grbControl.Controls.Add(this.rdDeleteDisplayPastData);
      this.grbControl.Controls.Add(this.rdDeleteOldestOrder);
      this.grbControl.Controls.Add(this.rdDeleteAll);
      this.grbControl.Location = new System.Drawing.Point(14, 38);
      this.grbControl.Name = "grbControl";
      this.grbControl.Size = new System.Drawing.Size(332, 121);
      this.grbControl.TabIndex = 1;
      this.grbControl.Text = "grbControl";
      this.grbControl.TextColor = System.Drawing.Color.Black;
      this.txtDeleteOldestOrder.Anchor = AnchorStyles.Right | AnchorStyles.Top;
      this.txtDeleteOldestOrder.Location = new System.Drawing.Point(280, 43);
      this.txtDeleteOldestOrder.Name = "txtDeleteOldestOrder";
      this.txtDeleteOldestOrder.Size = new System.Drawing.Size(43, 19);
      this.txtDeleteOldestOrder.TabIndex = 4;
      this.txtDeleteOldestOrder.Text = "0";
      this.txtDeleteOldestOrder.TextAlign = HorizontalAlignment.Right;
      this.txtDeletePastData.Anchor = AnchorStyles.Right | AnchorStyles.Top;
      this.txtDeletePastData.Location = new System.Drawing.Point(280, 69);
      this.txtDeletePastData.Name = "txtDeletePastData";
      this.txtDeletePastData.Size = new System.Drawing.Size(43, 19);
      this.txtDeletePastData.TabIndex = 5;
      this.txtDeletePastData.Text = "0";
      this.txtDeletePastData.TextAlign = HorizontalAlignment.Right;
      this.rdDoNothing.AutoSize = true;
      this.rdDoNothing.DisableForeColor = System.Drawing.Color.Empty;
      this.rdDoNothing.Location = new System.Drawing.Point(7, 97);
      this.rdDoNothing.Name = "rdDoNothing";
      this.rdDoNothing.Size = new System.Drawing.Size(86, 16);
      this.rdDoNothing.TabIndex = 3;
      this.rdDoNothing.TabStop = true;
      this.rdDoNothing.Text = "rdDoNothing";
      this.rdDoNothing.UseVisualStyleBackColor = true;
      this.rdDeleteDisplayPastData.AutoSize = true;
      this.rdDeleteDisplayPastData.DisableForeColor = System.Drawing.Color.Empty;
      this.rdDeleteDisplayPastData.Location = new System.Drawing.Point(7, 71);
      this.rdDeleteDisplayPastData.Name = "rdDeleteDisplayPastData";
      this.rdDeleteDisplayPastData.Size = new System.Drawing.Size(151, 16);
      this.rdDeleteDisplayPastData.TabIndex = 2;
      this.rdDeleteDisplayPastData.TabStop = true;
      this.rdDeleteDisplayPastData.Text = "rdDeleteDisplayPastData";
      this.rdDeleteDisplayPastData.UseVisualStyleBackColor = true;
      this.rdDeleteOldestOrder.AutoSize = true;
      this.rdDeleteOldestOrder.DisableForeColor = System.Drawing.Color.Empty;
      this.rdDeleteOldestOrder.Location = new System.Drawing.Point(6, 45);
      this.rdDeleteOldestOrder.Name = "rdDeleteOldestOrder";
      this.rdDeleteOldestOrder.Size = new System.Drawing.Size(127, 16);
      this.rdDeleteOldestOrder.TabIndex = 1;
      this.rdDeleteOldestOrder.TabStop = true;
      this.rdDeleteOldestOrder.Text = "rdDeleteOldestOrder";
      this.rdDeleteOldestOrder.UseVisualStyleBackColor = true;
      this.rdDeleteAll.AutoSize = true;
      this.rdDeleteAll.DisableForeColor = System.Drawing.Color.Empty;
      this.rdDeleteAll.Location = new System.Drawing.Point(7, 19);
      this.rdDeleteAll.Name = "rdDeleteAll";
      this.rdDeleteAll.Size = new System.Drawing.Size(80, 16);
      this.rdDeleteAll.TabIndex = 0;
      this.rdDeleteAll.TabStop = true;
      this.rdDeleteAll.Text = "rdDeleteAll";
      this.rdDeleteAll.UseVisualStyleBackColor = true;
      this.btnOK.BackColor = System.Drawing.Color.Transparent;
      this.btnOK.Location = new System.Drawing.Point(102, 165);
      this.btnOK.Name = "btnOK";
      this.btnOK.ReadOnly = false;
      this.btnOK.Size = new System.Drawing.Size(75, 22);
      this.btnOK.TabIndex = 2;
      this.btnOK.Text = "btnOK";
      this.btnOK.UseVisualStyleBackColor = false;
      this.btnCancel.BackColor = System.Drawing.Color.Transparent;
      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(183, 165);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.ReadOnly = false;
      this.btnCancel.Size = new System.Drawing.Size(75, 22);
      this.btnCancel.TabIndex = 3;
      this.btnCancel.Text = "btnCancel";
      this.btnCancel.UseVisualStyleBackColor = false;
      this.AcceptButton = this.btnOK;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(361, 199);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.grbControl);
      this.Controls.Add(this.lblMessage);
      this.DetachedSizeForShowDialog = new System.Drawing.Size(367, 227);
      this.LocationForShowDialog = new System.Drawing.Point(15, 15);
      this.Name = "HRSFX033001";
      this.Load += new EventHandler(this.HRSFX033001_Load);
      this.grbControl.ResumeLayout(false);
      this.grbControl.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
