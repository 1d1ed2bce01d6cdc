/*
 * A settings dialog for one chart drawing object. It edits color, thickness and line style on the
 * first tab, and which of fourteen FootType periods show the object on the second. On the third it
 * edits type-specific geometry through a single control placed in flMain. Assigning
 * SelectedTrendLine loads an object's values, picks the tabs and builds that control. Apply or
 * Decide validate the control, and then OnEditCompleted writes the pending values back into the
 * object and fires a shared EventCentral event. Most closes are turned into hiding: OnFormClosing
 * cancels the close unless CloseReasonCustom still holds FormOwnerClosing, so one instance can be
 * shown again.
 */
namespace Penguin.Forms
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Penguin.AppCode;
    using Penguin.AppCode.Data;
    using Penguin.AppCode.Data.Collection;
    using Penguin.AppCode.Chart;
    using Penguin.AppCode.Chart.Trenline;
    using Penguin.Controls;
    using Penguin.Controls.Chart.TrendlineSetting;
    using Penguin.Controls.Components;
    using Penguin.Languages;
    using Penguin.Dialogs;

    public class TrendLineSetting : MasterDialog
    {
        #region VARIABLE DECLARATION
        /// <summary>
        /// The fourteen period checkboxes in a fixed order, so loops can read or set them together.
        /// Each box's Tag, set in InitDefaultSetting, is turned into a string and used as its key
        /// in the object's ShownFootTypes.
        /// </summary>
        ArrayList chkFootTypes;

        /// <summary>
        /// Pattern a typed rate must match (HorizontalControl and the Fibonacci controls): at most
        /// {DigitsPrice} digits before the point and {DigitsQuantity} after it.
        /// </summary>
        private const string RATE_INPUT_PATTERN = @"^\d{0,{DigitsPrice}}(\.\d{0,{DigitsQuantity}})?$";
        /// <summary>
        /// True only while btnResetDisplay_Click inverts every checkbox, so that
        /// chkFootAshi_CheckedChanged skips its at-least-one-checked rule for the states in
        /// between.
        /// </summary>
        private bool isRevert = false;
        /// <summary>
        /// Decides what OnFormClosing does. While it holds FormOwnerClosing the close goes ahead;
        /// any other value makes the form hide instead and resets this field to FormOwnerClosing.
        /// Cancel, Decide and the caption close button set it to None before the close.
        /// </summary>
        private global::System.Windows.Forms.CloseReason m_CloseReasonCustom = global::System.Windows.Forms.CloseReason.FormOwnerClosing;
        /// <summary>
        /// The one type-specific control inside flMain. It is disposed and replaced whenever the
        /// selection is reset, and OnEditCompleted reads values back from it by casting it to the
        /// control type that matches the object.
        /// </summary>
        Control _displayControl;
        /// <summary>
        /// Digits after the decimal point for the selected object's currency pair, found in
        /// SelectedTrendLine's setter. It keeps its previous value when no pair matches, and it is
        /// set to 0 for a new object.
        /// </summary>
        int _decimalDigit = 3;
        /// <summary>
        /// Pending style values. The LineColor, LineThickness and LineType setters and the control
        /// handlers keep them in step with the UI, and only OnEditCompleted copies them into the
        /// object.
        /// </summary>
        Color _oldColor = Color.White;
        int _oldLineType;
        int _oldThickness = 1;
        /// <summary>
        /// Set to false in OnVisibleChanged when the form becomes visible, and back to true at the
        /// start of every close attempt.
        /// </summary>
        private bool _isClosed = true;
        private ObjectBase _selectedTrendLine;
        private static object _lock = new object();

        private ToolTip trendLineToolTip;
        private IContainer components;
        private CTabControl tabMain;
        private TabPage tabStandard;
        private TabPage tabDisplay;
        private TabPage tabInitial;
        private PCButton btnDecide;
        private PCButton btnCancel;
        private PCButton btnApply;
        private Panel bottomPanel;
        private CustomCheckbox chkShowAllFoolType;
        private Label lblFootTypeDisplay;
        private CustomCheckbox chkDay;
        private CustomCheckbox chk4hour;
        private CustomCheckbox chk30min;
        private CustomCheckbox chk5min;
        private CustomCheckbox chkMonth;
        private CustomCheckbox chk12hour;
        private CustomCheckbox chk2hour;
        private CustomCheckbox chk15min;
        private CustomCheckbox chk1Min;
        private CustomCheckbox chkWeek;
        private CustomCheckbox chk8hour;
        private CustomCheckbox chk60min;
        private CustomCheckbox chk10min;
        private FlowLayoutPanel flMain;
        private PCNumericUpDown thicknessNumbericUD;
        private Label lineTypeLabel;
        private Label thicknessLabel;
        private ComboBox lineTypeComboBox;
        private Penguin.Controls.HRSFX070000.ColorPanel colorPanel;
        private Label colorLabel;
        private PCButton btnResetDisplay;
        private CustomCheckbox chk10sec;

        public CloseReason CloseReasonCustom
        {
            get { return m_CloseReasonCustom; }
            set { m_CloseReasonCustom = value; }
        }
        public delegate void EditCompletedHandler();

        /// <summary>
        /// A control in flMain that implements this can block Apply and Decide, because IsValidate
        /// returns false whenever the control's own IsValidate does.
        /// </summary>
        public interface IValidate
        {
            bool IsValidate();
        }
        #endregion

        /// <summary>
        /// The order of construction matters. Controls are created first, then the checkbox list is
        /// built and Init applies texts and theme. Handlers are hooked next, and InitDefaultSetting
        /// runs last to tag the checkboxes and place a default HorizontalControl.
        /// </summary>
        public TrendLineSetting()
        {
            this.InitializeComponent();

            this.tabMain.SelectedIndexChanged += new EventHandler(tabMain_SelectedIndexChanged);
            this.chkShowAllFoolType.CheckedChanged += new EventHandler(chkShowAllFoolType_CheckedChanged);

            this.chkFootTypes = new ArrayList();

            this.chkFootTypes.Add(this.chk10sec);

            this.chkFootTypes.Add(this.chk1Min);
            this.chkFootTypes.Add(this.chk5min);
            this.chkFootTypes.Add(this.chk10min);
            this.chkFootTypes.Add(this.chk15min);
            this.chkFootTypes.Add(this.chk30min);
            this.chkFootTypes.Add(this.chk60min);
            this.chkFootTypes.Add(this.chk2hour);
            this.chkFootTypes.Add(this.chk4hour);
            this.chkFootTypes.Add(this.chk8hour);
            this.chkFootTypes.Add(this.chk12hour);
            this.chkFootTypes.Add(this.chkDay);
            this.chkFootTypes.Add(this.chkWeek);
            this.chkFootTypes.Add(this.chkMonth);

            this.trendLineToolTip = new ToolTip();

            // Init fills texts, fonts and the three line-type items before any handler below is
            // attached. The next statement hooks the text box inside the thickness spinner (its
            // child at index 1), so the text can be checked as it is typed.
            this.Init();
            ((TextBox)thicknessNumbericUD.Controls[1]).TextChanged += new EventHandler(TrendLineSetting_TextChanged);
            // Subscribes the thickness and line-type handlers. The LineThickness and LineType
            // setters detach them with RemoveEventHandler while they write, then call this again.
            this.AddEventHandler();

            this.ShowInTaskbar = false;

            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            this.btnDecide.Click += new EventHandler(this.btnDecide_Click);

            // Every period checkbox shares one handler, which stops the user from clearing the
            // last checked box.
            this.chk10sec.CheckedChanged += new System.EventHandler(this.chkFootAshi_CheckedChanged);
            this.chk1Min.CheckedChanged += new System.EventHandler(this.chkFootAshi_CheckedChanged);
            this.chk5min.CheckedChanged += new System.EventHandler(this.chkFootAshi_CheckedChanged);
            this.chk10min.CheckedChanged += new System.EventHandler(this.chkFootAshi_CheckedChanged);
            this.chk15min.CheckedChanged += new System.EventHandler(this.chkFootAshi_CheckedChanged);
            this.chk30min.CheckedChanged += new System.EventHandler(this.chkFootAshi_CheckedChanged);
            this.chk60min.CheckedChanged += new System.EventHandler(this.chkFootAshi_CheckedChanged);
            this.chk2hour.CheckedChanged += new System.EventHandler(this.chkFootAshi_CheckedChanged);
            this.chk4hour.CheckedChanged += new System.EventHandler(this.chkFootAshi_CheckedChanged);
            this.chk8hour.CheckedChanged += new System.EventHandler(this.chkFootAshi_CheckedChanged);
            this.chk12hour.CheckedChanged += new System.EventHandler(this.chkFootAshi_CheckedChanged);
            this.chkDay.CheckedChanged += new System.EventHandler(this.chkFootAshi_CheckedChanged);
            this.chkWeek.CheckedChanged += new System.EventHandler(this.chkFootAshi_CheckedChanged);
            this.chkMonth.CheckedChanged += new System.EventHandler(this.chkFootAshi_CheckedChanged);

            this.btnResetDisplay.Click += new EventHandler(this.btnResetDisplay_Click);

            // Sets the first form size and the tab label colors from the tab the designer
            // selected: the selected tab's label is black and the others white.
            if (this.tabMain.SelectedTab.Name == this.tabStandard.Name)
            {
                this.Size = new Size(310, 190);
                this.tabStandard.ForeColor = Color.Black;
                this.tabDisplay.ForeColor = Color.White;
                this.tabInitial.ForeColor = Color.White;
            }
            else if (this.tabMain.SelectedTab.Name == this.tabDisplay.Name)
            {
                this.Size = new Size(310, 270);
                this.tabStandard.ForeColor = Color.White;
                this.tabInitial.ForeColor = Color.White;
                this.tabDisplay.ForeColor = Color.Black;
            }
            else if (this.tabMain.SelectedTab.Name == this.tabInitial.Name)
            {
                this.Size = new Size(350, 270);
                this.tabStandard.ForeColor = Color.White;
                this.tabInitial.ForeColor = Color.Black;
                this.tabDisplay.ForeColor = Color.White;
            }

            // Runs last, after the period handlers exist, so the Checked changes made in
            // ResetDisplay pass through chkFootAshi_CheckedChanged. All of those changes set boxes
            // to true, so no warning appears.
            this.InitDefaultSetting();
        }

        /// <summary>
        /// Inverts every period checkbox, but only when show-all is unchecked and at least one box
        /// is unchecked. If all fourteen are checked, inverting would leave none, so nothing
        /// happens. Example: 3 checked boxes become 11 checked.
        /// </summary>
        private void btnResetDisplay_Click(object sender, EventArgs e)
        {
            bool isCheckAll = true;
            for (int iIndex = 0; iIndex < this.chkFootTypes.Count; iIndex++)
            {
                if (!((CustomCheckbox)chkFootTypes[iIndex]).Checked)
                {
                    isCheckAll = false;
                    break;
                }
            }

            if (!chkShowAllFoolType.Checked && !isCheckAll)
            {
                // Suppresses the warning while the boxes flip one at a time. For example, if only
                // the first box is checked, unchecking it leaves none checked until later boxes
                // flip on.
                this.isRevert = true;
                foreach (CustomCheckbox item in this.chkFootTypes)
                {
                    item.Checked = !item.Checked;
                }
                this.isRevert = false;
            }
        }

        /// <summary>
        /// Runs after any period checkbox changes. If none of the fourteen is checked, it shows a
        /// localized warning and re-checks the box that was just cleared, so the user cannot clear
        /// the last one.
        /// </summary>
        private void chkFootAshi_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.isRevert)
            {
                bool isChecked = false;
                for (int iIndex = 0; iIndex < this.chkFootTypes.Count; iIndex++)
                {
                    if (((CustomCheckbox)chkFootTypes[iIndex]).Checked)
                    {
                        isChecked = true;
                        break;
                    }
                }

                if (!isChecked)
                {
                    ResourceManager resource = new ResourceManager(typeof(Penguin.Languages.TrendLineSetting));
                    CommonUtility.ShowMessage(resource.GetString("TrendLineWarning1ID", _culInfo), null, resource.GetString("TrendLineWarning2ID", _culInfo), this);
                    ((CustomCheckbox)sender).Checked = true;
                }
            }
        }

        /// <summary>
        /// When show-all is checked, the individual period boxes are disabled but keep their
        /// checked state. OnEditCompleted still saves that state into ShownFootTypes.
        /// </summary>
        private void chkShowAllFoolType_CheckedChanged(object sender, EventArgs e)
        {
            if (chkShowAllFoolType.Checked)
            {
                this.chk10sec.Enabled = false;

                this.chk1Min.Enabled = false;
                this.chk5min.Enabled = false;
                this.chk10min.Enabled = false;
                this.chk15min.Enabled = false;
                this.chk30min.Enabled = false;
                this.chk60min.Enabled = false;
                this.chk2hour.Enabled = false;
                this.chk4hour.Enabled = false;
                this.chk8hour.Enabled = false;
                this.chk12hour.Enabled = false;
                this.chkDay.Enabled = false;
                this.chkWeek.Enabled = false;
                this.chkMonth.Enabled = false;
            }
            else
            {
                this.chk10sec.Enabled = true;

                this.chk1Min.Enabled = true;
                this.chk5min.Enabled = true;
                this.chk10min.Enabled = true;
                this.chk15min.Enabled = true;
                this.chk30min.Enabled = true;
                this.chk60min.Enabled = true;
                this.chk2hour.Enabled = true;
                this.chk4hour.Enabled = true;
                this.chk8hour.Enabled = true;
                this.chk12hour.Enabled = true;
                this.chkDay.Enabled = true;
                this.chkWeek.Enabled = true;
                this.chkMonth.Enabled = true;
            }
        }

        /// <summary>
        /// Restores the defaults: show-all on and all fourteen periods checked. Each Checked change
        /// runs chkFootAshi_CheckedChanged, which finds at least one box checked and does nothing.
        /// </summary>
        private void ResetDisplay()
        {
            this.chkShowAllFoolType.Checked = true;

            this.chk10sec.Checked = true;
            this.chk1Min.Checked = true;
            this.chk5min.Checked = true;
            this.chk10min.Checked = true;
            this.chk15min.Checked = true;
            this.chk30min.Checked = true;
            this.chk60min.Checked = true;
            this.chk2hour.Checked = true;
            this.chk4hour.Checked = true;
            this.chk8hour.Checked = true;
            this.chk12hour.Checked = true;
            this.chkDay.Checked = true;
            this.chkWeek.Checked = true;
            this.chkMonth.Checked = true;
        }

        /// <summary>
        /// Resets the display tab and gives every checkbox its FootType Tag. It then replaces
        /// whatever is in flMain with a new HorizontalControl set to 3 decimal digits and an empty
        /// input pattern.
        /// </summary>
        private void InitDefaultSetting()
        {
            ResetDisplay();

            this.chk10sec.Tag = FootType.FOOT10SEC;

            this.chk1Min.Tag = FootType.FOOT1MIN;
            this.chk5min.Tag = FootType.FOOT5MINS;
            this.chk10min.Tag = FootType.FOOT10MINS;
            this.chk15min.Tag = FootType.FOOT15MINS;
            this.chk30min.Tag = FootType.FOOT30MINS;
            this.chk60min.Tag = FootType.FOOT1HOUR;
            this.chk2hour.Tag = FootType.FOOT2HOURS;
            this.chk4hour.Tag = FootType.FOOT4HOURS;
            this.chk8hour.Tag = FootType.FOOT8HOURS;
            this.chk12hour.Tag = FootType.FOOT12HOURS;
            this.chkDay.Tag = FootType.FOOT1DAY;
            this.chkWeek.Tag = FootType.FOOT1WEEK;
            this.chkMonth.Tag = FootType.FOOT1MONTH;

            // Clearing flMain first detaches the old control before it is disposed.
            // SelectedTrendLine's setter uses the same clear-then-dispose order.
            flMain.Controls.Clear();

            if (_displayControl != null)
            {
                _displayControl.Dispose();
                _displayControl = null;
            }

            HorizontalControl ctrl = new HorizontalControl();
            ctrl.SetupLanguage(this._culInfo);

            ctrl.InitHorizontalRateControl(3, "");

            flMain.Controls.Add(ctrl);
            _displayControl = ctrl;
        }

        /// <summary>
        /// Resizes the form to suit the chosen tab and marks that tab's label black and the rest
        /// white. For the third tab, SetHeightByLineType then adjusts the height to the selected
        /// object's type.
        /// </summary>
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabMain.SelectedTab.Name == tabStandard.Name)
            {
                this.Size = new Size(310, 200);
                this.tabStandard.ForeColor = Color.Black;
                this.tabDisplay.ForeColor = Color.White;
                this.tabInitial.ForeColor = Color.White;
            }
            else if (this.tabMain.SelectedTab.Name == tabDisplay.Name)
            {
                this.Size = new Size(310, 280);
                this.tabStandard.ForeColor = Color.White;
                this.tabInitial.ForeColor = Color.White;
                this.tabDisplay.ForeColor = Color.Black;
            }
            else if (this.tabMain.SelectedTab.Name == tabInitial.Name)
            {
                this.Size = new Size(350, 200);
                this.SetHeightByLineType();
                this.tabStandard.ForeColor = Color.White;
                this.tabInitial.ForeColor = Color.Black;
                this.tabDisplay.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Acts only while the third tab is selected. Heights are 200 for a horizontal line, a
        /// vertical line or no object, 370 for FiboFan, 440 for FiboReTrace and FiboExpansion, and
        /// 300 for Line, always with width 350. Layout is suspended so the resize and the layout
        /// pass happen together.
        /// </summary>
        public void SetHeightByLineType()
        {
            if (this.tabMain.SelectedTab.Name == tabInitial.Name)
            {
                this.SuspendLayout();

                if (this._selectedTrendLine is HorizontalLine) //Horizontal Line
                {

                    if (this.Size.Height != 200)
                    {
                        this.Size = new Size(350, 200);
                    }
                }
                else if (this._selectedTrendLine is VerticalLine) //Vertical Line
                {

                    if (this.Size.Height != 200)
                    {
                        this.Size = new Size(350, 200);
                    }
                }
                else if (this._selectedTrendLine is FiboFan) //FiboFan Line
                {

                    if (this.Size.Height != 370)
                    {
                        this.Size = new Size(350, 370);
                    }
                }
                else if (this._selectedTrendLine is FiboReTrace) //FiboReTrace Line
                {
                    if (this.Size.Height != 440)
                    {
                        this.Size = new Size(350, 440);
                    }
                }
                else if (this._selectedTrendLine is FiboExpansion) //FiboExpansion Line
                {

                    if (this.Size.Height != 440)
                    {
                        this.Size = new Size(350, 440);
                    }
                }
                else if (this._selectedTrendLine is Line) //Trend Line
                {

                    if (this.Size.Height != 300)
                    {
                        this.Size = new Size(350, 300);
                    }
                }
                else if (this._selectedTrendLine == null)
                {
                    if (this.Size.Height != 200)
                    {
                        this.Size = new Size(350, 200);
                    }
                }

                this.ResumeLayout();
                this.PerformLayout();
            }
        }

        /// <summary>
        /// After validation this clears Owner, sets CloseReasonCustom to None, commits the edits
        /// and then calls Close. Because of the None reason, OnFormClosing hides the form instead
        /// of closing it.
        /// </summary>
        private void btnDecide_Click(object sender, EventArgs e)
        {
            if (IsValidate())
            {
                Owner = null;
                this.CloseReasonCustom = global::System.Windows.Forms.CloseReason.None;

                this.OnEditCompleted();

                this.Close();
            }
        }

        /// <summary>
        /// Commits the edits into the selected object without closing the form, after the same
        /// validation as Decide.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (IsValidate())
            {
                this.OnEditCompleted();
            }
        }

        /// <summary>
        /// Returns false only when _displayControl implements IValidate and reports invalid input.
        /// With no control, or a control that does not implement IValidate, it returns true.
        /// </summary>
        public bool IsValidate()
        {
            if ((_displayControl != null) && (_displayControl is IValidate) &&
                (!(_displayControl as IValidate).IsValidate()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The None reason makes OnFormClosing hide the form and reset the style controls. Nothing
        /// is written here, and values already committed with Apply stay in the object.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.CloseReasonCustom = global::System.Windows.Forms.CloseReason.None;
            this.Close();
        }

        /// <summary>
        /// Runs on each keystroke in the spinner's text box. Empty text, text that parses to 0, or
        /// text that int.Parse rejects (such as letters, or a number past the int range) is
        /// replaced by the spinner's current Value. For example, typing 0 while Value is 3 shows 3
        /// again.
        /// </summary>
        void TrendLineSetting_TextChanged(object sender, EventArgs e)
        {
            string textValue = thicknessNumbericUD.Text;
            try
            {
                if (string.IsNullOrEmpty(textValue) || (int.Parse(textValue) == 0))
                {
                    this.thicknessNumbericUD.Text = this.thicknessNumbericUD.Value.ToString();
                }
            }
            catch
            {
                this.thicknessNumbericUD.Text = this.thicknessNumbericUD.Value.ToString();
            }
        }

        /// <summary>
        /// Applies localized texts from two resource sets and theme colors and font. It fills the
        /// line-type combo with the items for SolidTextID, DotTextID and DashTextID, in that order.
        /// Those are indexes 0 to 2, the range the LineType setter accepts.
        /// </summary>
        private void Init()
        {
            ResourceManager resource = new ResourceManager(typeof(Penguin.Languages.TrendLineSetting));

            this.Text = resource.GetString("TrendLineSettingID", base._culInfo);
            this.colorLabel.Text = resource.GetString("ColorID", base._culInfo);
            this.thicknessLabel.Text = resource.GetString("ThicknessTextID", base._culInfo);
            this.lineTypeLabel.Text = resource.GetString("LineTypeTextID", base._culInfo);
            this.btnDecide.Text = resource.GetString("DecideTextID", base._culInfo);
            this.btnCancel.Text = resource.GetString("CancelTextID", base._culInfo);
            this.btnApply.Text = resource.GetString("ApplyTextID", base._culInfo);
            this.btnResetDisplay.Text = resource.GetString("ResetTextID", base._culInfo);

            this.tabStandard.Text = resource.GetString("StandardTextID", base._culInfo);
            this.tabDisplay.Text = resource.GetString("DisplayTextID", base._culInfo);
            this.tabInitial.Text = resource.GetString("InitialTextID", base._culInfo);


            this.lblFootTypeDisplay.Text = resource.GetString("FootTypeText2ID", base._culInfo);
            this.chkShowAllFoolType.Text = resource.GetString("FootTypeText1ID", base._culInfo);

            this.chk10sec.Text = resource.GetString("10SecTextID", base._culInfo);

            this.chk1Min.Text = resource.GetString("1MinTextID", base._culInfo);
            this.chk5min.Text = resource.GetString("5MinTextID", base._culInfo);
            this.chk10min.Text = resource.GetString("10MinTextID", base._culInfo);
            this.chk15min.Text = resource.GetString("15MinTextID", base._culInfo);
            this.chk30min.Text = resource.GetString("30MinTextID", base._culInfo);
            this.chk60min.Text = resource.GetString("60MinTextID", base._culInfo);
            this.chk2hour.Text = resource.GetString("2HourTextID", base._culInfo);
            this.chk4hour.Text = resource.GetString("4HourTextID", base._culInfo);
            this.chk8hour.Text = resource.GetString("8HourTextID", base._culInfo);
            this.chk12hour.Text = resource.GetString("12HourTextID", base._culInfo);
            this.chkDay.Text = resource.GetString("DayTextID", base._culInfo);
            this.chkWeek.Text = resource.GetString("WeekTextID", base._culInfo);
            this.chkMonth.Text = resource.GetString("MonthTextID", base._culInfo);

            resource = new ResourceManager(typeof(SYLENEX032002));
            this.lineTypeComboBox.Items.AddRange(new object[] { 
                resource.GetString("SolidTextID", base._culInfo), resource.GetString("DotTextID", base._culInfo), resource.GetString("DashTextID", base._culInfo)});
            this.lineTypeComboBox.SelectedIndex = 0;

            this.BackColor = ThemeManager.GetInstance().BackColor;
            Color labelForeColor = ThemeManager.GetInstance().LabelForeColor;
            this.colorLabel.ForeColor = this.lblFootTypeDisplay.ForeColor = this.chkShowAllFoolType.ForeColor = this.chk10sec.ForeColor = this.chk1Min.ForeColor = this.chk5min.ForeColor = this.chk10min.ForeColor = this.chk15min.ForeColor = this.chk30min.ForeColor = this.chk60min.ForeColor = this.chk2hour.ForeColor = this.chk4hour.ForeColor = this.chk8hour.ForeColor = this.chk12hour.ForeColor = this.chkDay.ForeColor = this.chkWeek.ForeColor = this.chkMonth.ForeColor = this.thicknessLabel.ForeColor = this.lineTypeLabel.ForeColor = labelForeColor;
            this.colorLabel.Font = this.lblFootTypeDisplay.Font = this.chkShowAllFoolType.Font = this.chk10sec.Font = this.chk1Min.Font = this.chk5min.Font = this.chk10min.Font = this.chk15min.Font = this.chk30min.Font = this.chk60min.Font = this.chk2hour.Font = this.chk4hour.Font = this.chk8hour.Font = this.chk12hour.Font = this.chkDay.Font = this.chkWeek.Font = this.chkMonth.Font = this.thicknessLabel.Font = this.lineTypeLabel.Font = ThemeManager.GetInstance().Font;

            if ((AppGlobals.rd == 3) && (_theme == 0))
            {
                this.btnResetDisplay.ForeColor = Color.Black;
                this.btnDecide.ForeColor = Color.Black;
                this.btnCancel.ForeColor = Color.Black;
                this.btnApply.ForeColor = Color.Black;
            }

            this.colorPanel.BackColor = Color.White;

            Color clr = ThemeManager.GetInstance().BackColor;
            this.BackColor = clr;
            this.tabMain.BackColor = clr;

            this.tabDisplay.BackColor = clr;
            this.tabInitial.BackColor = clr;
            this.tabStandard.BackColor = clr;
        }

        public bool IsClosed
        {
            get { return this._isClosed; }
            set { this._isClosed = value; }
        }

        /// <summary>
        /// Assigning an object rebuilds the dialog around it, and assigning null resets it for a
        /// new object. The title is reset and the old type-specific control disposed first. Then
        /// the style values, tabs, decimal digits, period checkboxes and a new type-specific
        /// control are loaded, in that order.
        /// </summary>
        public ObjectBase SelectedTrendLine
        {
            get { return this._selectedTrendLine; }
            set
            {
                this._selectedTrendLine = value;

                ResourceManager resource = new ResourceManager(typeof(Penguin.Languages.TrendLineSetting));
                this.Text = resource.GetString("TrendLine2ID", base._culInfo);

                this.flMain.Controls.Clear();

                if (_displayControl != null)
                {
                    _displayControl.Dispose();
                    _displayControl = null;
                }

                if (this._selectedTrendLine != null)
                {
                    // The style goes through the property setters, so the pending fields match the
                    // object without firing the change handlers.
                    this.LineColor = this._selectedTrendLine.Color;
                    this.LineThickness = this._selectedTrendLine.LineThickness;
                    this.LineType = this._selectedTrendLine.LineType;

                    // An object with TrendType 0 gets only the first tab. The other two tabs are
                    // removed when all three are present and added back when only one is, and the
                    // first tab is selected before the pages change.
                    if ((this._selectedTrendLine.TrendType == 0) && (this.tabMain.TabPages.Count == 3))
                    {
                        this.tabMain.SelectedIndex = 0;
                        this.tabMain.TabPages.Remove(this.tabDisplay);
                        this.tabMain.TabPages.Remove(this.tabInitial);
                    }
                    else if ((this._selectedTrendLine.TrendType != 0) && (this.tabMain.TabPages.Count == 1))
                    {
                        this.tabMain.SelectedIndex = 0;
                        this.tabMain.TabPages.Add(this.tabDisplay);
                        this.tabMain.TabPages.Add(this.tabInitial);
                    }

                    string digitsAfterPoint = "";

                    // Finds the object's pair by comparing each master SymbolText, with its slash
                    // removed, to the object's CurrencyPair, so USD/JPY matches USDJPY. With no
                    // match, _decimalDigit keeps its previous value and digitsAfterPoint stays
                    // empty.
                    for (int i = 0; i < CurencyPairs.Instance().Master.Count; i++)
                    {
                        if (CurencyPairs.Instance().Master[i].SymbolText.Replace("/", "") == this._selectedTrendLine.CurrencyPair)
                        {
                            _decimalDigit = int.Parse(CurencyPairs.Instance().Master[i].DecimalEffectiveDigit);

                            // The integer part gets whatever remains of ten digits. With 3 decimal
                            // digits, newDigit is 7 and the pattern becomes ^\d{0,7}(\.\d{0,3})?$.
                            int newDigit = 10 - _decimalDigit;
                            digitsAfterPoint = RATE_INPUT_PATTERN.Replace(@"{DigitsPrice}", newDigit.ToString());
                            digitsAfterPoint = digitsAfterPoint.Replace(@"{DigitsQuantity}", _decimalDigit.ToString());

                            break;
                        }
                    }

                    //show/hide foot ashi display
                    this.chkShowAllFoolType.Checked = this._selectedTrendLine.IsShowAllFootType;
                    // A non-empty ShownFootTypes is read using each checkbox's Tag string. An
                    // empty one is filled with every period set to true, which changes the object
                    // even if the dialog is cancelled later.
                    if (this._selectedTrendLine.ShownFootTypes.Count > 0)
                    {
                        for (int i = 0; i < this.chkFootTypes.Count; i++)
                        {
                            ((CustomCheckbox)chkFootTypes[i]).Checked = this._selectedTrendLine.ShownFootTypes[((CustomCheckbox)chkFootTypes[i]).Tag.ToString()];
                        }
                    }
                    else
                    {
                        for (int i = 0; i < this.chkFootTypes.Count; i++)
                        {
                            ((CustomCheckbox)chkFootTypes[i]).Checked = true;
                            this._selectedTrendLine.ShownFootTypes.Add(((CustomCheckbox)chkFootTypes[i]).Tag.ToString(), ((CustomCheckbox)chkFootTypes[i]).Checked);
                        }
                    }


                    // Each branch appends the localized type name and a fixed suffix to the title
                    // and creates the matching control. Where the control accepts them, it passes
                    // in the decimal digits and pattern. It then adds the control to flMain and
                    // loads the object's values. VerticalControl gets no rate setup and loads only
                    // the time and display side.
                    if (this._selectedTrendLine is HorizontalLine) //Horizontal Line
                    {
                        this.Text = this.Text + " - " + resource.GetString("HorizontalID", base._culInfo) + "ヒスト";
                        HorizontalControl ctrl = new HorizontalControl();
                        ctrl.SetupLanguage(this._culInfo);

                        ctrl.InitHorizontalRateControl(this._decimalDigit, digitsAfterPoint);
                        flMain.Controls.Add(ctrl);
                        _displayControl = ctrl;

                        // The start price is formatted to _decimalDigit places before it is
                        // loaded.
                        ctrl.LoadData(CommonUtility.FormatDecimalText(this._selectedTrendLine.StartPrice.ToString(), this._decimalDigit), this._selectedTrendLine.DisplaySide);
                    }
                    else if (this._selectedTrendLine is VerticalLine) //Vertical Line
                    {
                        this.Text = this.Text + " - " + resource.GetString("VerticalID", base._culInfo) + "ヒスト";

                        VerticalControl ctrl = new VerticalControl();
                        ctrl.SetupLanguage(this._culInfo);

                        flMain.Controls.Add(ctrl);
                        _displayControl = ctrl;

                        ctrl.LoadData(_selectedTrendLine.StartTime, this._selectedTrendLine.DisplaySide);
                    }
                    else if (this._selectedTrendLine is FiboFan) //FiboFan Line
                    {
                        this.Text = this.Text + " - " + resource.GetString("FiboFanID", base._culInfo) + "ヒスト";

                        FiboFanControl ctrl = new FiboFanControl();
                        ctrl.SetupLanguage(this._culInfo);

                        ctrl.InitFanRateControl(this._decimalDigit, digitsAfterPoint);
                        flMain.Controls.Add(ctrl);
                        _displayControl = ctrl;

                        ctrl.LoadData(this._selectedTrendLine);
                    }
                    else if (this._selectedTrendLine is FiboReTrace) //FiboReTrace Line
                    {
                        this.Text = this.Text + " - " + resource.GetString("FiboRetraceID", base._culInfo) + "ヒスト";

                        FiboRetraceControl ctrl = new FiboRetraceControl();
                        ctrl.SetupLanguage(this._culInfo);

                        ctrl.InitRetraceRateControl(this._decimalDigit, digitsAfterPoint);
                        flMain.Controls.Add(ctrl);
                        _displayControl = ctrl;

                        ctrl.LoadData(this._selectedTrendLine);
                    }
                    else if (this._selectedTrendLine is FiboExpansion) //FiboExpansion Line
                    {
                        this.Text = this.Text + " - " + resource.GetString("FiboExpansionID", base._culInfo) + "ヒスト";

                        FiboExpansionControl ctrl = new FiboExpansionControl();
                        ctrl.SetupLanguage(this._culInfo);

                        ctrl.InitExpanRateControl(this._decimalDigit, digitsAfterPoint);
                        flMain.Controls.Add(ctrl);
                        _displayControl = ctrl;

                        ctrl.LoadData(this._selectedTrendLine);
                    }
                    else if (this._selectedTrendLine is Line) //Trend Line
                    {
                        this.Text = this.Text + " - " + resource.GetString("LineID", base._culInfo) + "ヒスト";

                        LineControl ctrl = new LineControl();
                        ctrl.SetupLanguage(this._culInfo);

                        ctrl.InitLineRateControl(this._decimalDigit, digitsAfterPoint);
                        flMain.Controls.Add(ctrl);
                        _displayControl = ctrl;

                        ctrl.LoadData(this._selectedTrendLine);
                    }
                }
                else //new trendline
                {
                    // A new object gets the default style (white, first line type, thickness 1),
                    // all three tabs, the default display tab and HorizontalControl, and zero
                    // decimal digits.
                    this.colorPanel.BackColor = Color.White;
                    this.lineTypeComboBox.SelectedIndex = 0;
                    this.thicknessNumbericUD.Value = 1;

                    if (this.tabMain.TabPages.Count == 1)
                    {
                        this.tabMain.SelectedIndex = 0;
                        this.tabMain.TabPages.Add(this.tabDisplay);
                        this.tabMain.TabPages.Add(this.tabInitial);
                    }

                    InitDefaultSetting();

                    this._decimalDigit = 0;
                }

                this.tabMain.Refresh();
            }
        }

        /// <summary>
        /// Reads the panel color. Setting it also sets the pending _oldColor; a color chosen
        /// through the panel reaches _oldColor through colorPanel_Click instead.
        /// </summary>
        public Color LineColor
        {
            get
            {
                return this.colorPanel.BackColor;
            }

            set
            {
                this.colorPanel.BackColor = this._oldColor = value;
            }
        }

        /// <summary>
        /// Returns the pending thickness. The setter detaches the change handlers while it writes
        /// the spinner, then records the value the spinner actually holds.
        /// </summary>
        public int LineThickness
        {
            get
            {
                return this._oldThickness;
            }

            set
            {
                RemoveEventHandler();
                // Values from 1 to 10 pass through. Anything outside that range falls back to 1.
                if ((value > 0) && (value < 11))
                {
                    this.thicknessNumbericUD.Value = value;
                }
                else
                {
                    this.thicknessNumbericUD.Value = 1;
                }
                this._oldThickness = (int)this.thicknessNumbericUD.Value;
                AddEventHandler();
            }
        }

        /// <summary>
        /// The setter limits the value to the combo indexes 0 to 2, falling back to 0, and records
        /// the resulting index. Any exception raised while setting is swallowed, and the handlers
        /// are attached again in every case.
        /// </summary>
        public int LineType
        {
            get
            {
                return this._oldLineType;
            }

            set
            {
                RemoveEventHandler();
                try
                {
                    if ((value > -1) && (value < 3))
                    {
                        this.lineTypeComboBox.SelectedIndex = value;
                    }
                    else
                    {
                        this.lineTypeComboBox.SelectedIndex = 0;
                    }

                    this._oldLineType = this.lineTypeComboBox.SelectedIndex;
                }
                catch
                {
                }
                AddEventHandler();
            }
        }

        /// <summary>
        /// When the form is shown, TopMost is switched on and then off to raise the window above
        /// the others once, and the first tab is selected. With no object selected, the default
        /// display setup and all three tabs are restored. The base call runs last, so
        /// VisibleChanged subscribers see this state.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (this.Visible)
            {
                this.TopMost = true;
                this._isClosed = false;
                this.TopMost = false;

                this.tabMain.SelectedIndex = 0;
            }

            if ((this.Visible) && (this._selectedTrendLine == null))
            {
                this.InitDefaultSetting();

                if (this.tabMain.TabPages.Count == 1)
                {
                    this.tabMain.SelectedIndex = 0;
                    this.tabMain.TabPages.Add(this.tabDisplay);
                    this.tabMain.TabPages.Add(this.tabInitial);
                }
            }

            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// Resets the selection, style controls and title. _selectedTrendLine is cleared directly,
        /// so the setter's control disposal does not run here. Unless CloseReasonCustom is
        /// FormOwnerClosing, the close is cancelled, the form hidden and the reason reset. The
        /// EventCentral event fires in both cases, with this form as the sender.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            this._isClosed = true;
            this._selectedTrendLine = null;
            this.colorPanel.BackColor = Color.White;
            this.lineTypeComboBox.SelectedIndex = 0;
            this.thicknessNumbericUD.Value = 1;

            ResourceManager resource = new ResourceManager(typeof(Penguin.Languages.TrendLineSetting));
            this.Text = resource.GetString("TrendLine3ID", base._culInfo);

            if (this.CloseReasonCustom != global::System.Windows.Forms.CloseReason.FormOwnerClosing)
            {
                Owner = null;

                e.Cancel = true;
                this.Visible = false;
                this.CloseReasonCustom = global::System.Windows.Forms.CloseReason.FormOwnerClosing;
                base.OnFormClosing(e);
            }

            EventCentral.GetInstance().FireEvent(this, new MouseEventArgs(MouseButtons.Left, -10, 0, 0, 11));
        }

        /// <summary>
        /// Keeps _oldThickness equal to the spinner value. It is detached while the LineThickness
        /// setter writes the spinner.
        /// </summary>
        private void thicknessNumbericUD_ValueChanged(object sender, EventArgs e)
        {
            if ((int)this.thicknessNumbericUD.Value != this._oldThickness)
            {
                this._oldThickness = (int)this.thicknessNumbericUD.Value;
            }
        }

        /// <summary>
        /// Ignores index -1, which means no selection, so the pending line type keeps its last
        /// valid value.
        /// </summary>
        private void lineTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lineTypeComboBox.SelectedIndex < 0)
            {
                return;
            }

            int newLineType = this.lineTypeComboBox.SelectedIndex;
            if (newLineType != this._oldLineType)
            {
                this._oldLineType = newLineType;
            }
        }

        /// <summary>
        /// Copies the panel's current color into the pending color when the panel is clicked. The
        /// LineColor setter is the other way a color reaches _oldColor.
        /// </summary>
        private void colorPanel_Click(object sender, EventArgs e)
        {
            if (this.colorPanel.BackColor != this._oldColor)
            {
                this._oldColor = this.colorPanel.BackColor;
            }
        }

        /// <summary>
        /// Reloads only the style values from the selected object, through the property setters.
        /// Tabs, periods and the type-specific control stay as they are.
        /// </summary>
        public void UpdateStyleBySelectedTrendLine()
        {
            if (this._selectedTrendLine != null)
            {
                this.LineColor = _selectedTrendLine.Color;
                this.LineThickness = _selectedTrendLine.LineThickness;
                this.LineType = _selectedTrendLine.LineType;
            }
        }

        /// <summary>
        /// Turns this form's own tooltip on or off to match the base class's tooltip state.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            if (enable)
            {
                this.trendLineToolTip.Active = true;
            }
            else
            {
                this.trendLineToolTip.Active = false;
            }
        }

        /// <summary>
        /// Each call adds one more subscription, and RemoveEventHandler removes one, because a
        /// delegate with the same target and method matches an existing subscription. Keep the two
        /// calls paired.
        /// </summary>
        private void AddEventHandler()
        {
            this.thicknessNumbericUD.ValueChanged += new EventHandler(thicknessNumbericUD_ValueChanged);
            this.lineTypeComboBox.SelectedIndexChanged += new EventHandler(lineTypeComboBox_SelectedIndexChanged);
        }

        private void RemoveEventHandler()
        {
            this.thicknessNumbericUD.ValueChanged -= new EventHandler(thicknessNumbericUD_ValueChanged);
            this.lineTypeComboBox.SelectedIndexChanged -= new EventHandler(lineTypeComboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// Does nothing when no object is selected. Otherwise it writes the pending style into the
        /// object. For a TrendType other than 0 it also saves show-all, rebuilds ShownFootTypes
        /// from the fourteen checkboxes and copies the geometry from _displayControl. It then fires
        /// the shared EventCentral event with a null sender.
        /// </summary>
        private void OnEditCompleted()
        {
            if (this._selectedTrendLine != null)
            {
                this._selectedTrendLine.Color = this._oldColor;
                this._selectedTrendLine.LineThickness = this._oldThickness;
                this._selectedTrendLine.LineType = this._oldLineType;

                if (this._selectedTrendLine.TrendType != 0)
                {
                    this._selectedTrendLine.IsShowAllFootType = this.chkShowAllFoolType.Checked;
                    // Emptied first, so the loop below adds every Tag key back into an empty
                    // collection.
                    this._selectedTrendLine.ShownFootTypes.Clear();

                    if (this._displayControl != null)
                    {
                        if (this._selectedTrendLine is HorizontalLine) // Horizontal line
                        {
                            // A horizontal line gets equal start and end prices; the vertical
                            // branch below sets equal start and end times in the same way.
                            this._selectedTrendLine.StartPrice = this._selectedTrendLine.EndPrice = (this._displayControl as HorizontalControl).GetHorPrice();
                            this._selectedTrendLine.DisplaySide = (this._displayControl as HorizontalControl).GetDisplaySide();
                            this._selectedTrendLine.DecimalDigit = this._decimalDigit;
                        }
                        else if (this._selectedTrendLine is VerticalLine) // Vertical Line
                        {
                            this._selectedTrendLine.StartTime = this._selectedTrendLine.EndTime = (this._displayControl as VerticalControl).GetDateTime();
                            this._selectedTrendLine.DisplaySide = (this._displayControl as VerticalControl).GetDisplaySide();
                        }
                        else if (this._selectedTrendLine is FiboFan)//FiboFan line
                        {
                            this._selectedTrendLine.StartPrice = (this._displayControl as FiboFanControl).GetStartPrice();
                            this._selectedTrendLine.EndPrice = (this._displayControl as FiboFanControl).GetEndPrice();

                            this._selectedTrendLine.StartTime = (this._displayControl as FiboFanControl).GetStartTime();
                            this._selectedTrendLine.EndTime = (this._displayControl as FiboFanControl).GetEndTime();

                            (this._selectedTrendLine as FiboFan).DrawnFiboLines = (this._displayControl as FiboFanControl).GetDrawnFiboLines();
                            (this._selectedTrendLine as FiboFan).IsDefaultDraw = (this._displayControl as FiboFanControl).GetDefaultDraw();
                            (this._selectedTrendLine as FiboFan).IsDisplayRateOrRatio = (this._displayControl as FiboFanControl).GetDisplayRateOrRatio();
                        }
                        else if (this._selectedTrendLine is FiboReTrace) //FiboReTrace line
                        {
                            this._selectedTrendLine.StartPrice = (this._displayControl as FiboRetraceControl).GetStartPrice();
                            this._selectedTrendLine.EndPrice = (this._displayControl as FiboRetraceControl).GetEndPrice();

                            this._selectedTrendLine.StartTime = (this._displayControl as FiboRetraceControl).GetStartTime();
                            this._selectedTrendLine.EndTime = (this._displayControl as FiboRetraceControl).GetEndTime();

                            (this._selectedTrendLine as FiboReTrace).DrawnFiboLines = (this._displayControl as FiboRetraceControl).GetDrawnFiboLines();
                            (this._selectedTrendLine as FiboReTrace).IsDefaultDraw = (this._displayControl as FiboRetraceControl).GetDefaultDraw();
                            (this._selectedTrendLine as FiboReTrace).IsDisplayRateOrRatio = (this._displayControl as FiboRetraceControl).GetDisplayRateOrRatio();

                            this._selectedTrendLine.DisplaySide = (this._displayControl as FiboRetraceControl).GetDisplaySide();
                            this._selectedTrendLine.DecimalDigit = this._decimalDigit;
                        }
                        else if (this._selectedTrendLine is FiboExpansion) //FiboExpansion line
                        {
                            this._selectedTrendLine.StartPrice = (this._displayControl as FiboExpansionControl).GetStartPrice();
                            this._selectedTrendLine.EndPrice = (this._displayControl as FiboExpansionControl).GetEndPrice();
                            this._selectedTrendLine.VertexPrice = (this._displayControl as FiboExpansionControl).GetVertexPrice();

                            this._selectedTrendLine.StartTime = (this._displayControl as FiboExpansionControl).GetStartTime();
                            this._selectedTrendLine.EndTime = (this._displayControl as FiboExpansionControl).GetEndTime();
                            this._selectedTrendLine.VertexTime = (this._displayControl as FiboExpansionControl).GetVertexTime();

                            (this._selectedTrendLine as FiboExpansion).DrawnFiboLines = (this._displayControl as FiboExpansionControl).GetDrawnFiboLines();
                            (this._selectedTrendLine as FiboExpansion).IsDefaultDraw = (this._displayControl as FiboExpansionControl).GetDefaultDraw();
                            (this._selectedTrendLine as FiboExpansion).IsDisplayRateOrRatio = (this._displayControl as FiboExpansionControl).GetDisplayRateOrRatio();

                            this._selectedTrendLine.DisplaySide = (this._displayControl as FiboExpansionControl).GetDisplaySide();
                            this._selectedTrendLine.DecimalDigit = this._decimalDigit;
                        }
                        else if (this._selectedTrendLine is Line) //Trend Line
                        {
                            this._selectedTrendLine.StartPrice = (this._displayControl as LineControl).GetStartPrice();
                            this._selectedTrendLine.EndPrice = (this._displayControl as LineControl).GetEndPrice();

                            this._selectedTrendLine.StartTime = (this._displayControl as LineControl).GetStartTime();
                            this._selectedTrendLine.EndTime = (this._displayControl as LineControl).GetEndTime();

                            (this._selectedTrendLine as Line).IsCheckStartExtendLine = (this._displayControl as LineControl).GetLineStartExtend();
                            (this._selectedTrendLine as Line).IsCheckEndExtendLine = (this._displayControl as LineControl).GetLineEndExtend();

                            (this._selectedTrendLine as Line).StartLineType = (this._displayControl as LineControl).GetLineStartType();
                            (this._selectedTrendLine as Line).EndLineType = (this._displayControl as LineControl).GetLineEndType();
                        }


                    }

                    // The keys are each checkbox's Tag string, the same keys SelectedTrendLine's
                    // setter reads back.
                    for (int i = 0; i < this.chkFootTypes.Count; i++)
                    {
                        this._selectedTrendLine.ShownFootTypes.Add(((CustomCheckbox)chkFootTypes[i]).Tag.ToString(), ((CustomCheckbox)chkFootTypes[i]).Checked);
                    }
                }

                EventCentral.GetInstance().FireEvent(null, new MouseEventArgs(MouseButtons.Left, -10, 0, 0, 11));
            }
        }

        /// <summary>
        /// Marks a click on the caption close button with the None reason, so OnFormClosing hides
        /// the form instead of closing it.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0xA1 && (int)m.WParam == 20) // mouse down on the caption close button
            {
                m_CloseReasonCustom = global::System.Windows.Forms.CloseReason.None;
            }

            base.WndProc(ref m);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                param.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED 
                param.ExStyle |= 0x00080000;  // WS_EX_LAYERED
                return param;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. All three tab pages start in tabMain, and the spinner is limited to 1
        /// to 10, the same range the LineThickness setter accepts. colorPanel's Click is wired here
        /// rather than in the constructor. The large designer heights are replaced at run time by
        /// the tab-dependent sizes.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabMain = new CTabControl();
            this.tabStandard = new TabPage();
            this.thicknessNumbericUD = new PCNumericUpDown();
            this.lineTypeLabel = new Label();
            this.thicknessLabel = new Label();
            this.lineTypeComboBox = new ComboBox();
            this.colorPanel = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.colorLabel = new Label();
            this.tabDisplay = new TabPage();
            this.chk10sec = new CustomCheckbox();
            this.btnResetDisplay = new PCButton();
            this.chkDay = new CustomCheckbox();
            this.chk4hour = new CustomCheckbox();
            this.chk30min = new CustomCheckbox();
            this.chk5min = new CustomCheckbox();
            this.chkMonth = new CustomCheckbox();
            this.chk12hour = new CustomCheckbox();
            this.chk2hour = new CustomCheckbox();
            this.chk15min = new CustomCheckbox();
            this.chk1Min = new CustomCheckbox();
            this.chkWeek = new CustomCheckbox();
            this.chk8hour = new CustomCheckbox();
            this.chk60min = new CustomCheckbox();
            this.chk10min = new CustomCheckbox();
            this.lblFootTypeDisplay = new Label();
            this.chkShowAllFoolType = new CustomCheckbox();
            this.tabInitial = new TabPage();
            this.flMain = new FlowLayoutPanel();
            this.btnDecide = new PCButton();
            this.btnCancel = new PCButton();
            this.btnApply = new PCButton();
            this.bottomPanel = new Panel();
            this.tabMain.SuspendLayout();
            this.tabStandard.SuspendLayout();
            ((ISupportInitialize)(this.thicknessNumbericUD)).BeginInit();
            this.tabDisplay.SuspendLayout();
            this.tabInitial.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tabMain.Controls.Add(this.tabStandard);
            this.tabMain.Controls.Add(this.tabDisplay);
            this.tabMain.Controls.Add(this.tabInitial);
            this.tabMain.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.tabMain.Location = new Point(2, 12);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new Size(357, 1004);
            this.tabMain.TabIndex = 0;
            // 
            // tabStandard
            // 
            this.tabStandard.Controls.Add(this.thicknessNumbericUD);
            this.tabStandard.Controls.Add(this.lineTypeLabel);
            this.tabStandard.Controls.Add(this.thicknessLabel);
            this.tabStandard.Controls.Add(this.lineTypeComboBox);
            this.tabStandard.Controls.Add(this.colorPanel);
            this.tabStandard.Controls.Add(this.colorLabel);
            this.tabStandard.Location = new Point(4, 29);
            this.tabStandard.Name = "tabStandard";
            this.tabStandard.Padding = new Padding(3);
            this.tabStandard.Size = new Size(349, 971);
            this.tabStandard.TabIndex = 0;
            this.tabStandard.Text = "tabStandard";
            this.tabStandard.UseVisualStyleBackColor = true;
            // 
            // thicknessNumbericUD
            // 
            this.thicknessNumbericUD.DecimalPlaceFormat = 0;
            this.thicknessNumbericUD.ImeMode = ImeMode.Disable;
            this.thicknessNumbericUD.Location = new Point(167, 30);
            this.thicknessNumbericUD.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.thicknessNumbericUD.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.thicknessNumbericUD.Name = "thicknessNumbericUD";
            this.thicknessNumbericUD.NeedToResetValueWhenTextEmpty = true;
            this.thicknessNumbericUD.Size = new Size(49, 19);
            this.thicknessNumbericUD.TabIndex = 17;
            this.thicknessNumbericUD.TextAlign = HorizontalAlignment.Right;
            this.thicknessNumbericUD.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lineTypeLabel
            // 
            this.lineTypeLabel.AutoSize = true;
            this.lineTypeLabel.Location = new Point(58, 57);
            this.lineTypeLabel.Name = "lineTypeLabel";
            this.lineTypeLabel.Size = new Size(59, 13);
            this.lineTypeLabel.TabIndex = 16;
            this.lineTypeLabel.Text = "lineTypeLabel";
            // 
            // thicknessLabel
            // 
            this.thicknessLabel.AutoSize = true;
            this.thicknessLabel.Location = new Point(58, 32);
            this.thicknessLabel.Name = "thicknessLabel";
            this.thicknessLabel.Size = new Size(64, 13);
            this.thicknessLabel.TabIndex = 15;
            this.thicknessLabel.Text = "thicknessLabel";
            // 
            // lineTypeComboBox
            // 
            this.lineTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lineTypeComboBox.FlatStyle = FlatStyle.System;
            this.lineTypeComboBox.FormattingEnabled = true;
            this.lineTypeComboBox.IntegralHeight = false;
            this.lineTypeComboBox.ItemHeight = 12;
            this.lineTypeComboBox.Location = new Point(133, 54);
            this.lineTypeComboBox.Name = "lineTypeComboBox";
            this.lineTypeComboBox.Size = new Size(83, 20);
            this.lineTypeComboBox.TabIndex = 14;
            // 
            // colorPanel
            // 
            this.colorPanel.BackColor = Color.White;
            this.colorPanel.BorderColor = Color.Black;
            this.colorPanel.IsFullOpen = true;
            this.colorPanel.Location = new Point(198, 6);
            this.colorPanel.Margin = new Padding(4, 5, 4, 5);
            this.colorPanel.MaximumSize = new Size(20, 18);
            this.colorPanel.Name = "colorPanel";
            this.colorPanel.PreventUpdate = false;
            this.colorPanel.SelectedColor = Color.White;
            this.colorPanel.Size = new Size(18, 17);
            this.colorPanel.TabIndex = 13;
            this.colorPanel.Click += new EventHandler(this.colorPanel_Click);
            // 
            // colorLabel
            // 
            this.colorLabel.AutoSize = true;
            this.colorLabel.Location = new Point(58, 7);
            this.colorLabel.Name = "colorLabel";
            this.colorLabel.Size = new Size(38, 13);
            this.colorLabel.TabIndex = 12;
            this.colorLabel.Text = "colorLabel";
            // 
            // tabDisplay
            // 
            this.tabDisplay.Controls.Add(this.chk10sec);
            this.tabDisplay.Controls.Add(this.btnResetDisplay);
            this.tabDisplay.Controls.Add(this.chkDay);
            this.tabDisplay.Controls.Add(this.chk4hour);
            this.tabDisplay.Controls.Add(this.chk30min);
            this.tabDisplay.Controls.Add(this.chk5min);
            this.tabDisplay.Controls.Add(this.chkMonth);
            this.tabDisplay.Controls.Add(this.chk12hour);
            this.tabDisplay.Controls.Add(this.chk2hour);
            this.tabDisplay.Controls.Add(this.chk15min);
            this.tabDisplay.Controls.Add(this.chk1Min);
            this.tabDisplay.Controls.Add(this.chkWeek);
            this.tabDisplay.Controls.Add(this.chk8hour);
            this.tabDisplay.Controls.Add(this.chk60min);
            this.tabDisplay.Controls.Add(this.chk10min);
            this.tabDisplay.Controls.Add(this.lblFootTypeDisplay);
            this.tabDisplay.Controls.Add(this.chkShowAllFoolType);
            this.tabDisplay.Location = new Point(4, 29);
            this.tabDisplay.Name = "tabDisplay";
            this.tabDisplay.Padding = new Padding(3);
            this.tabDisplay.Size = new Size(349, 971);
            this.tabDisplay.TabIndex = 1;
            this.tabDisplay.Text = "tabDisplay";
            this.tabDisplay.UseVisualStyleBackColor = true;
            // 
            // chk10sec
            // 
            this.chk10sec.AutoSize = true;
            this.chk10sec.BackColor = Color.Transparent;
            this.chk10sec.DisableForeColor = Color.Empty;
            this.chk10sec.Location = new Point(29, 42);
            this.chk10sec.Name = "chk10sec";
            this.chk10sec.Size = new Size(67, 17);
            this.chk10sec.TabIndex = 17;
            this.chk10sec.Text = "chk10sec";
            this.chk10sec.UseVisualStyleBackColor = false;
            // 
            // btnResetDisplay
            // 
            this.btnResetDisplay.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnResetDisplay.BackColor = Color.Transparent;
            this.btnResetDisplay.Location = new Point(268, 2);
            this.btnResetDisplay.Name = "btnResetDisplay";
            this.btnResetDisplay.ReadOnly = false;
            this.btnResetDisplay.Size = new Size(75, 23);
            this.btnResetDisplay.TabIndex = 16;
            this.btnResetDisplay.Text = "btnResetDisplay";
            this.btnResetDisplay.UseVisualStyleBackColor = true;
            // 
            // chkDay
            // 
            this.chkDay.AutoSize = true;
            this.chkDay.BackColor = Color.Transparent;
            this.chkDay.DisableForeColor = Color.Empty;
            this.chkDay.Location = new Point(197, 111);
            this.chkDay.Name = "chkDay";
            this.chkDay.Size = new Size(49, 17);
            this.chkDay.TabIndex = 15;
            this.chkDay.Text = "chkDay";
            this.chkDay.UseVisualStyleBackColor = false;
            // 
            // chk4hour
            // 
            this.chk4hour.AutoSize = true;
            this.chk4hour.BackColor = Color.Transparent;
            this.chk4hour.DisableForeColor = Color.Empty;
            this.chk4hour.Location = new Point(197, 88);
            this.chk4hour.Name = "chk4hour";
            this.chk4hour.Size = new Size(66, 17);
            this.chk4hour.TabIndex = 14;
            this.chk4hour.Text = "chk4hour";
            this.chk4hour.UseVisualStyleBackColor = false;
            // 
            // chk30min
            // 
            this.chk30min.AutoSize = true;
            this.chk30min.BackColor = Color.Transparent;
            this.chk30min.DisableForeColor = Color.Empty;
            this.chk30min.Location = new Point(197, 65);
            this.chk30min.Name = "chk30min";
            this.chk30min.Size = new Size(67, 17);
            this.chk30min.TabIndex = 13;
            this.chk30min.Text = "chk30min";
            this.chk30min.UseVisualStyleBackColor = false;
            // 
            // chk5min
            // 
            this.chk5min.AutoSize = true;
            this.chk5min.BackColor = Color.Transparent;
            this.chk5min.DisableForeColor = Color.Empty;
            this.chk5min.Location = new Point(197, 42);
            this.chk5min.Name = "chk5min";
            this.chk5min.Size = new Size(60, 17);
            this.chk5min.TabIndex = 12;
            this.chk5min.Text = "chk5min";
            this.chk5min.UseVisualStyleBackColor = false;
            // 
            // chkMonth
            // 
            this.chkMonth.AutoSize = true;
            this.chkMonth.BackColor = Color.Transparent;
            this.chkMonth.DisableForeColor = Color.Empty;
            this.chkMonth.Location = new Point(113, 134);
            this.chkMonth.Name = "chkMonth";
            this.chkMonth.Size = new Size(65, 17);
            this.chkMonth.TabIndex = 11;
            this.chkMonth.Text = "chkMonth";
            this.chkMonth.UseVisualStyleBackColor = false;
            // 
            // chk12hour
            // 
            this.chk12hour.AutoSize = true;
            this.chk12hour.BackColor = Color.Transparent;
            this.chk12hour.DisableForeColor = Color.Empty;
            this.chk12hour.Location = new Point(113, 111);
            this.chk12hour.Name = "chk12hour";
            this.chk12hour.Size = new Size(73, 17);
            this.chk12hour.TabIndex = 10;
            this.chk12hour.Text = "chk12hour";
            this.chk12hour.UseVisualStyleBackColor = false;
            // 
            // chk2hour
            // 
            this.chk2hour.AutoSize = true;
            this.chk2hour.BackColor = Color.Transparent;
            this.chk2hour.DisableForeColor = Color.Empty;
            this.chk2hour.Location = new Point(113, 88);
            this.chk2hour.Name = "chk2hour";
            this.chk2hour.Size = new Size(66, 17);
            this.chk2hour.TabIndex = 9;
            this.chk2hour.Text = "chk2hour";
            this.chk2hour.UseVisualStyleBackColor = false;
            // 
            // chk15min
            // 
            this.chk15min.AutoSize = true;
            this.chk15min.BackColor = Color.Transparent;
            this.chk15min.DisableForeColor = Color.Empty;
            this.chk15min.Location = new Point(113, 65);
            this.chk15min.Name = "chk15min";
            this.chk15min.Size = new Size(67, 17);
            this.chk15min.TabIndex = 8;
            this.chk15min.Text = "chk15min";
            this.chk15min.UseVisualStyleBackColor = false;
            // 
            // chk1Min
            // 
            this.chk1Min.AutoSize = true;
            this.chk1Min.BackColor = Color.Transparent;
            this.chk1Min.DisableForeColor = Color.Empty;
            this.chk1Min.Location = new Point(113, 42);
            this.chk1Min.Name = "chk1Min";
            this.chk1Min.Size = new Size(60, 17);
            this.chk1Min.TabIndex = 7;
            this.chk1Min.Text = "chk1Min";
            this.chk1Min.UseVisualStyleBackColor = false;
            // 
            // chkWeek
            // 
            this.chkWeek.AutoSize = true;
            this.chkWeek.BackColor = Color.Transparent;
            this.chkWeek.DisableForeColor = Color.Empty;
            this.chkWeek.Location = new Point(29, 134);
            this.chkWeek.Name = "chkWeek";
            this.chkWeek.Size = new Size(59, 17);
            this.chkWeek.TabIndex = 6;
            this.chkWeek.Text = "chkWeek";
            this.chkWeek.UseVisualStyleBackColor = false;
            // 
            // chk8hour
            // 
            this.chk8hour.AutoSize = true;
            this.chk8hour.BackColor = Color.Transparent;
            this.chk8hour.DisableForeColor = Color.Empty;
            this.chk8hour.Location = new Point(29, 111);
            this.chk8hour.Name = "chk8hour";
            this.chk8hour.Size = new Size(66, 17);
            this.chk8hour.TabIndex = 5;
            this.chk8hour.Text = "chk8hour";
            this.chk8hour.UseVisualStyleBackColor = false;
            // 
            // chk60min
            // 
            this.chk60min.AutoSize = true;
            this.chk60min.BackColor = Color.Transparent;
            this.chk60min.DisableForeColor = Color.Empty;
            this.chk60min.Location = new Point(29, 88);
            this.chk60min.Name = "chk60min";
            this.chk60min.Size = new Size(67, 17);
            this.chk60min.TabIndex = 4;
            this.chk60min.Text = "chk60min";
            this.chk60min.UseVisualStyleBackColor = false;
            // 
            // chk10min
            // 
            this.chk10min.AutoSize = true;
            this.chk10min.BackColor = Color.Transparent;
            this.chk10min.DisableForeColor = Color.Empty;
            this.chk10min.Location = new Point(29, 65);
            this.chk10min.Name = "chk10min";
            this.chk10min.Size = new Size(67, 17);
            this.chk10min.TabIndex = 3;
            this.chk10min.Text = "chk10min";
            this.chk10min.UseVisualStyleBackColor = false;
            // 
            // lblFootTypeDisplay
            // 
            this.lblFootTypeDisplay.AutoSize = true;
            this.lblFootTypeDisplay.Location = new Point(6, 26);
            this.lblFootTypeDisplay.Name = "lblFootTypeDisplay";
            this.lblFootTypeDisplay.Size = new Size(39, 13);
            this.lblFootTypeDisplay.TabIndex = 1;
            this.lblFootTypeDisplay.Text = "lblFootTypeDisplay";
            // 
            // chkShowAllFoolType
            // 
            this.chkShowAllFoolType.AutoSize = true;
            this.chkShowAllFoolType.BackColor = Color.Transparent;
            this.chkShowAllFoolType.DisableForeColor = Color.Empty;
            this.chkShowAllFoolType.Location = new Point(6, 6);
            this.chkShowAllFoolType.Name = "chkShowAllFoolType";
            this.chkShowAllFoolType.Size = new Size(138, 17);
            this.chkShowAllFoolType.TabIndex = 0;
            this.chkShowAllFoolType.Text = "chkShowAllFoolType";
            this.chkShowAllFoolType.UseVisualStyleBackColor = false;
            // 
            // tabInitial
            // 
            this.tabInitial.Controls.Add(this.flMain);
            this.tabInitial.Location = new Point(4, 29);
            this.tabInitial.Name = "tabInitial";
            this.tabInitial.Padding = new Padding(3);
            this.tabInitial.Size = new Size(349, 971);
            this.tabInitial.TabIndex = 2;
            this.tabInitial.Text = "tabInitial";
            this.tabInitial.UseVisualStyleBackColor = true;
            // 
            // flMain
            // 
            this.flMain.AutoScroll = true;
            this.flMain.AutoSize = true;
            this.flMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flMain.FlowDirection = FlowDirection.TopDown;
            this.flMain.Location = new Point(3, 6);
            this.flMain.Name = "flMain";
            this.flMain.Size = new Size(0, 0);
            this.flMain.TabIndex = 0;
            // 
            // btnDecide
            // 
            this.btnDecide.BackColor = Color.Transparent;
            this.btnDecide.Location = new Point(59, 5);
            this.btnDecide.Name = "btnDecide";
            this.btnDecide.ReadOnly = false;
            this.btnDecide.Size = new Size(40, 23);
            this.btnDecide.TabIndex = 1;
            this.btnDecide.Text = "btnDecide";
            this.btnDecide.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.Location = new Point(103, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new Size(70, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            this.btnApply.BackColor = Color.Transparent;
            this.btnApply.Location = new Point(177, 5);
            this.btnApply.Name = "btnApply";
            this.btnApply.ReadOnly = false;
            this.btnApply.Size = new Size(48, 23);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.btnCancel);
            this.bottomPanel.Controls.Add(this.btnApply);
            this.bottomPanel.Controls.Add(this.btnDecide);
            this.bottomPanel.Dock = DockStyle.Bottom;
            this.bottomPanel.Location = new Point(0, 1017);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new Size(362, 33);
            this.bottomPanel.TabIndex = 4;
            // 
            // TrendLineSetting
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(362, 1050);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.tabMain);
            this.DetachedSizeForShowDialog = new Size(380, 1097);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.LocationForShowDialog = new Point(19, 19);
            this.Name = "TrendLineSetting";
            this.Text = "TrendLineSetting";
            this.tabMain.ResumeLayout(false);
            this.tabStandard.ResumeLayout(false);
            this.tabStandard.PerformLayout();
            ((ISupportInitialize)(this.thicknessNumbericUD)).EndInit();
            this.tabDisplay.ResumeLayout(false);
            this.tabDisplay.PerformLayout();
            this.tabInitial.ResumeLayout(false);
            this.tabInitial.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
