/*
 * Shows and edits three chart options: how the chart start time is chosen (time base zero or
 * opening standard), whether line-chart turning points are shown or hidden, and a whole-number
 * chart margin from 0 to 100. The constructor builds the controls and takes the numeric box's
 * inner text box so its typing can be filtered. ApplyLanguage must run before the user works with
 * the panel, because it stores the culture that the confirmation dialog reads and then calls Init.
 * Init loads the stored values from the shared chart setting singleton and applies the theme, with
 * the handlers detached while it does so. GetValue hands the current choices back as integer codes
 * for the caller to save.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using System.Globalization;
using System.Resources;
using Penguin.Languages;
using Penguin.AppCode.Data;
using Penguin.AppCode;
using Penguin.Dialogs;
using Penguin.Controls.Components;
using ThemesManager = Penguin.AppCode.ThemeManager;
using ChartStartTime = Penguin.AppCode.Common.ChartStartTimeSetting;
using LineChartTurning = Penguin.AppCode.Common.LineChart_TurningPointSetting;


namespace Penguin.Controls.ZALNETIX
{
    /// <summary>
    /// Description of ChartStartTimeSetting.
    /// </summary>
    public class ChartStartTimeSetting : Penguin.Controls.ControlBase
    {
        /// <summary>
        /// Culture set by ApplyLanguage; the confirmation dialog in
        /// RdOpeningStandard_CheckedChanged reads its strings with it.
        /// </summary>
        private CultureInfo m_CulInfo;
        private ResourceManager rmOrderSetting;
        private TextBox txtTempChartMarginValue;

        #region Contructor / Deconstructor

        public ChartStartTimeSetting()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            this.InitializeComponent();

            rmOrderSetting = new ResourceManager(typeof(Penguin.Languages.OrderSetting));

            // The numeric control's second child is taken as its editable text box; the explicit
            // cast throws if that child is not a TextBox.
            txtTempChartMarginValue = (TextBox)numChartMarginSetting.Controls[1];
        }
        #endregion Contructor / Deconstructor
        public void setSize(int width, int height)
        {
            this.Width = width;
            this.Height = height;

            // The group box stays two pixels narrower than the panel.
            this.gbChartStartTimeSetting.Width = this.Width - 2;
        }
        #region ApplyLanguage

        /// <summary>
        /// Each call replaces every caption and then reloads the stored values and theme through
        /// Init, so a language switch also discards edits that have not been read back with
        /// GetValue.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            this.m_CulInfo = info;

            gbChartStartTimeSetting.Text = rmOrderSetting.GetString("FX031007026", m_CulInfo);
            lblChartStartTimeSetting.Text = rmOrderSetting.GetString("FX031007028", m_CulInfo);            
            lblChartMarginTitle.Text = rmOrderSetting.GetString("FX031007029", m_CulInfo);
            lblChartMarginUnit.Text = rmOrderSetting.GetString("FX031007042", m_CulInfo);
            rdTimeBase0.Text = rmOrderSetting.GetString("FX031007031", m_CulInfo);
            rdOpeningStandard.Text = rmOrderSetting.GetString("FX031007032", m_CulInfo);
            lblTurningPointDisplayLineChart.Text = rmOrderSetting.GetString("FX031007012", m_CulInfo);
            rdTurningPointLineChart_Hide.Text = rmOrderSetting.GetString("FX031007013", m_CulInfo);
            rdTurningPointLineChart_Display.Text = rmOrderSetting.GetString("FX031007016", m_CulInfo);

            Init();
        }
        #endregion ApplyLanguage

        #region Initializing
        private void Init()
        {
            // Handlers are removed before SetDataForControls so that setting Checked and Value
            // from stored data neither opens the confirmation dialog nor runs the text check.
            // Removing them first also means repeated ApplyLanguage calls leave one subscription
            // rather than several.
            this.rdOpeningStandard.CheckedChanged -= new EventHandler(RdOpeningStandard_CheckedChanged);
            this.txtTempChartMarginValue.TextChanged -= new System.EventHandler(TxtTempChartMarginValue_TextChanged);
            this.txtTempChartMarginValue.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(TxtTempChartMarginValue_KeyPress);
            SetDataForControls();
            SetThemes();
            this.rdOpeningStandard.CheckedChanged += new EventHandler(RdOpeningStandard_CheckedChanged);
            this.txtTempChartMarginValue.TextChanged += new System.EventHandler(TxtTempChartMarginValue_TextChanged);
            this.txtTempChartMarginValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TxtTempChartMarginValue_KeyPress);

        }

        void TxtTempChartMarginValue_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only digits and control keys such as backspace get through; any other key is marked
            // handled and is not inserted.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void TxtTempChartMarginValue_TextChanged(object sender, System.EventArgs e)
        {
            // Text that Common.IsNumber rejects, or that holds a minus sign, is replaced by "0".
            if (!Common.IsNumber(((TextBox)sender).Text) || ((TextBox)sender).Text.Contains("-"))
            {
                ((TextBox)sender).Text = "0";
            }
            else
            {
                // The empty case is reached only if Common.IsNumber accepts an empty string; the
                // value then drops to 0 while the box is left blank.
                if (string.IsNullOrEmpty(((TextBox)sender).Text))
                {
                    this.numChartMarginSetting.Value = 0;
                    ((TextBox)sender).Text = string.Empty;
                }
                else
                {
                    // Values are clamped in the text itself. For example, "250" becomes "100" and
                    // Value becomes 100, and "0" sets Value to 0. Values from 1 to 100 are left as
                    // typed.
                    int tempValue = int.Parse(((TextBox)sender).Text);

                    if (tempValue > 100)
                    {
                        ((TextBox)sender).Text = "100";
                        this.numChartMarginSetting.Value = 100;
                    }
                    else if (tempValue == 0)
                    {
                        ((TextBox)sender).Text = "0";
                        this.numChartMarginSetting.Value = 0;
                    }                   

                }
            }
        }

        /// <summary>
        /// Runs on every change to rdOpeningStandard, whether it is being checked or unchecked, and
        /// asks the user to confirm the switch. Choosing Cancel reverses the pair.
        /// </summary>
        void RdOpeningStandard_CheckedChanged(object sender, EventArgs e)
        {
            string strMsg = "";
            HRSFX031003 ChangeToTimeBaseZero = new HRSFX031003();
            // The resource string is used as a format string, and a newline is passed in as its
            // first argument.
            strMsg = String.Format(rmOrderSetting.GetString("FX031007041", this.m_CulInfo), System.Environment.NewLine);
            ChangeToTimeBaseZero.TextButtonOK = rmOrderSetting.GetString("FX031007017", this.m_CulInfo);
            ChangeToTimeBaseZero.TextButtonCancel = rmOrderSetting.GetString("FX031007040", this.m_CulInfo);
            ChangeToTimeBaseZero.TextContent = strMsg;
            ChangeToTimeBaseZero.Text = rmOrderSetting.GetString("FX031007001", this.m_CulInfo);
            ChangeToTimeBaseZero.ShowDialog(this);
            if (ChangeToTimeBaseZero.DialogResult == DialogResult.Cancel)
            {
                // The handler is detached while the pair is flipped back, so the revert does not
                // open the dialog again. For example, clicking the opening standard option and
                // then Cancel checks TimeBase0 and unchecks the opening standard option.
                this.rdOpeningStandard.CheckedChanged -= new EventHandler(RdOpeningStandard_CheckedChanged);
                if (rdOpeningStandard.Checked)
                {
                    rdTimeBase0.Checked = true;
                    rdOpeningStandard.Checked = false;
                }
                else
                {
                    rdTimeBase0.Checked = false;
                    rdOpeningStandard.Checked = true;
                }
                this.rdOpeningStandard.CheckedChanged += new EventHandler(RdOpeningStandard_CheckedChanged);
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            ChangeToTimeBaseZero.Dispose();
        }

        #endregion Initializing

        #region SetDataForControls
        private void SetDataForControls()
        {
            // Any stored value other than OpeningStandard selects TimeBase0. Likewise, any
            // turning-point value other than Display selects Hide.
            if (Penguin.AppCode.Data.Setting.Chart.ChartStartTimeSetting.Instance().ChartStartTime == (int)ChartStartTime.OpeningStandard)
            {
                rdOpeningStandard.Checked = true;
                rdTimeBase0.Checked = false;
            }
            else
            {
                rdOpeningStandard.Checked = false;
                rdTimeBase0.Checked = true;
            }

            if (Penguin.AppCode.Data.Setting.Chart.ChartStartTimeSetting.Instance().LineChartTurningSetting == (int)LineChartTurning.Display)
            {
                rdTurningPointLineChart_Display.Checked = true;
                rdTurningPointLineChart_Hide.Checked = false;
            }
            else
            {
                rdTurningPointLineChart_Display.Checked = false;
                rdTurningPointLineChart_Hide.Checked = true;
            }
            // The stored margin goes straight into a control whose range is set to 0 through 100
            // in InitializeComponent.
            numChartMarginSetting.Value = Penguin.AppCode.Data.Setting.Chart.ChartStartTimeSetting.Instance().ChartMarginValue;
        }
        #endregion SetDataForControls

        #region SetThemes
        /// <summary>
        /// Colors and fonts are read again from the theme manager on each Init, so a theme change
        /// takes effect on the next ApplyLanguage.
        /// </summary>
        private void SetThemes()
        {
            this.BackColor = ThemesManager.Instance().PanelBackgroundColor01;

            gbChartStartTimeSetting.BorderColor = ThemesManager.Instance().GroupBoxBorderColor;
            gbChartStartTimeSetting.TextColor = ThemesManager.Instance().BlackTextColor;
            gbChartStartTimeSetting.Font = ThemesManager.Instance().BizFont01;

            lblChartStartTimeSetting.ForeColor = ThemesManager.Instance().BlackTextColor;
            lblChartStartTimeSetting.Font = ThemesManager.Instance().BizFont01;
            lblChartMarginTitle.ForeColor = ThemesManager.Instance().BlackTextColor;
            lblChartMarginTitle.Font = ThemesManager.Instance().BizFont01;
            lblChartMarginUnit.ForeColor = ThemesManager.Instance().BlackTextColor;
            lblChartMarginUnit.Font = ThemesManager.Instance().BizFont01;
            lblTurningPointDisplayLineChart.ForeColor = ThemesManager.Instance().BlackTextColor;
            lblTurningPointDisplayLineChart.Font = ThemesManager.Instance().BizFont01;
            rdTimeBase0.Font = ThemesManager.Instance().BizFont01;
            rdOpeningStandard.Font = ThemesManager.Instance().BizFont01;
            rdTurningPointLineChart_Display.Font = ThemesManager.Instance().BizFont01;
            rdTurningPointLineChart_Hide.Font = ThemesManager.Instance().BizFont01;            

            rdTimeBase0.ForeColor = ThemesManager.Instance().BlackTextColor;
            rdOpeningStandard.ForeColor = ThemesManager.Instance().BlackTextColor;
            rdTurningPointLineChart_Display.ForeColor = ThemesManager.Instance().BlackTextColor;
            rdTurningPointLineChart_Hide.ForeColor = ThemesManager.Instance().BlackTextColor;
        }
        #endregion SetThemes

        #region GetValue
        /// <summary>
        /// Only reads the controls and saves nothing. The margin is truncated from decimal to int,
        /// which loses nothing because the control uses whole steps and zero decimal places.
        /// </summary>
        public void GetValue(out int chartStartTimeSetting, out int lineChartTurningPoint, out int chartMarginValueSetting)
        {
            if (this.rdOpeningStandard.Checked)
            {
                chartStartTimeSetting = (int)ChartStartTime.OpeningStandard;
            }
            else
            {
                chartStartTimeSetting = (int)ChartStartTime.TimeBase0;
            }
            if (this.rdTurningPointLineChart_Display.Checked)
            {
                lineChartTurningPoint = (int)LineChartTurning.Display;
            }
            else
            {
                lineChartTurningPoint = (int)LineChartTurning.Hide;
            }
            chartMarginValueSetting = (int)this.numChartMarginSetting.Value;
        }
        #endregion GetValue

        #region Dispose
        ///<summary>
        /// Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit dispose, and only when the
            // container exists.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Windows Forms Designer generated code
        private System.ComponentModel.IContainer components;
        private CustomGroupBox gbChartStartTimeSetting;
        private System.Windows.Forms.Label lblTurningPointDisplayLineChart;
        private CustomRadiobutton rdTurningPointLineChart_Display;
        private CustomRadiobutton rdTurningPointLineChart_Hide;
        private System.Windows.Forms.Panel pnLineChartTurningPoint;
        private System.Windows.Forms.Panel pnChartStartTime;
        private CustomRadiobutton rdTimeBase0;
        private CustomRadiobutton rdOpeningStandard;
        private System.Windows.Forms.Label lblChartStartTimeSetting;
        private System.Windows.Forms.Label lblChartMarginTitle;
        private System.Windows.Forms.Label lblChartMarginUnit;
        /// <summary>
        /// Numeric box limited to 0 through 100 in steps of 1, starting at 10; its inner text box
        /// is filtered by the handlers above.
        /// </summary>
        private Penguin.Controls.Components.PCNumericUpDown numChartMarginSetting;

        /// <summary>
        /// Lays out the panel. The start-time pair and the margin input sit in one panel, and the
        /// turning-point pair sits in another, so each radio pair is kept in its own container.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbChartStartTimeSetting = new CustomGroupBox();
            this.rdTurningPointLineChart_Hide = new CustomRadiobutton();
            this.rdTurningPointLineChart_Display = new CustomRadiobutton();
            this.lblTurningPointDisplayLineChart = new System.Windows.Forms.Label();
            this.lblChartMarginTitle = new System.Windows.Forms.Label();
            this.lblChartMarginUnit = new System.Windows.Forms.Label();
            this.lblChartStartTimeSetting = new System.Windows.Forms.Label();
            this.rdOpeningStandard = new CustomRadiobutton();
            this.rdTimeBase0 = new CustomRadiobutton();
            this.numChartMarginSetting = new Penguin.Controls.Components.PCNumericUpDown();
            this.pnLineChartTurningPoint = new System.Windows.Forms.Panel();
            this.pnChartStartTime = new System.Windows.Forms.Panel();
            this.gbChartStartTimeSetting.SuspendLayout();
            this.pnChartStartTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbChartStartTimeSetting
            // 
            this.gbChartStartTimeSetting.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbChartStartTimeSetting.BorderColor = System.Drawing.Color.Black;
            this.gbChartStartTimeSetting.BorderSize = 1;
            this.gbChartStartTimeSetting.Controls.Add(this.pnLineChartTurningPoint);
            this.gbChartStartTimeSetting.Controls.Add(this.pnChartStartTime);
            this.gbChartStartTimeSetting.Location = new System.Drawing.Point(0, 0);
            this.gbChartStartTimeSetting.Name = "";
            this.gbChartStartTimeSetting.Size = new System.Drawing.Size(456, 65);
            this.gbChartStartTimeSetting.TabIndex = 0;
            this.gbChartStartTimeSetting.TextColor = System.Drawing.Color.Black;
            // 
            // rdTurningPointLineChart_Hide
            // 
            this.rdTurningPointLineChart_Hide.AutoSize = true;
            this.rdTurningPointLineChart_Hide.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.rdTurningPointLineChart_Hide.Location = new System.Drawing.Point(333, 3);
            this.rdTurningPointLineChart_Hide.Name = "";
            this.rdTurningPointLineChart_Hide.Size = new System.Drawing.Size(47, 17);
            this.rdTurningPointLineChart_Hide.TabIndex = 2;
            this.rdTurningPointLineChart_Hide.TabStop = true;
            this.rdTurningPointLineChart_Hide.Text = "";
            this.rdTurningPointLineChart_Hide.UseVisualStyleBackColor = true;
            // 
            // rdTurningPointLineChart_Display
            // 
            this.rdTurningPointLineChart_Display.AutoSize = true;
            this.rdTurningPointLineChart_Display.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.rdTurningPointLineChart_Display.Location = new System.Drawing.Point(205, 3);
            this.rdTurningPointLineChart_Display.Name = "";
            this.rdTurningPointLineChart_Display.Size = new System.Drawing.Size(59, 17);
            this.rdTurningPointLineChart_Display.TabIndex = 3;
            this.rdTurningPointLineChart_Display.TabStop = true;
            this.rdTurningPointLineChart_Display.Text = "";
            this.rdTurningPointLineChart_Display.UseVisualStyleBackColor = true;
            // 
            // lblTurningPointDisplayLineChart
            // 
            this.lblTurningPointDisplayLineChart.AutoSize = true;
            this.lblTurningPointDisplayLineChart.Location = new System.Drawing.Point(23, 5);
            this.lblTurningPointDisplayLineChart.Name = "";
            this.lblTurningPointDisplayLineChart.Size = new System.Drawing.Size(146, 13);
            this.lblTurningPointDisplayLineChart.TabIndex = 1;
            this.lblTurningPointDisplayLineChart.Text = "";
            // 
            // lblChartStartTimeSetting
            // 
            this.lblChartStartTimeSetting.AutoSize = true;
            this.lblChartStartTimeSetting.Location = new System.Drawing.Point(23, 5);
            this.lblChartStartTimeSetting.Name = "";
            this.lblChartStartTimeSetting.Size = new System.Drawing.Size(104, 13);
            this.lblChartStartTimeSetting.TabIndex = 1;
            this.lblChartStartTimeSetting.Text = "";
            // 
            // lblChartMarginTitle
            // 
            this.lblChartMarginTitle.AutoSize = true;
            this.lblChartMarginTitle.Location = new System.Drawing.Point(461, 5);
            this.lblChartMarginTitle.Name = "";
            this.lblChartMarginTitle.Size = new System.Drawing.Size(104, 13);
            this.lblChartMarginTitle.TabIndex = 1;
            this.lblChartMarginTitle.Text = "";
            // 
            // lblChartMarginUnit
            // 
            this.lblChartMarginUnit.AutoSize = true;
            this.lblChartMarginUnit.Location = new System.Drawing.Point(602, 5);
            this.lblChartMarginUnit.Name = "";
            this.lblChartMarginUnit.Size = new System.Drawing.Size(104, 13);
            this.lblChartMarginUnit.TabIndex = 1;
            this.lblChartMarginUnit.Text = "";
            // 
            // numChartMarginSetting
            // 
            this.numChartMarginSetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numChartMarginSetting.DecimalPlaceFormat = 0;
            this.numChartMarginSetting.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numChartMarginSetting.Location = new System.Drawing.Point(541, 1);
            this.numChartMarginSetting.Maximum = new decimal(100);
            this.numChartMarginSetting.Minimum = decimal.Zero;
            this.numChartMarginSetting.Increment = decimal.One;
            this.numChartMarginSetting.Name = "";
            this.numChartMarginSetting.NeedToResetValueWhenTextEmpty = true;
            this.numChartMarginSetting.Size = new System.Drawing.Size(56, 19);
            this.numChartMarginSetting.TabIndex = 102;
            this.numChartMarginSetting.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numChartMarginSetting.Value = new decimal(10);
            // 
            // rdOpeningStandard
            // 
            this.rdOpeningStandard.AutoSize = true;
            this.rdOpeningStandard.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.rdOpeningStandard.Location = new System.Drawing.Point(333, 3);
            this.rdOpeningStandard.Name = "";
            this.rdOpeningStandard.Size = new System.Drawing.Size(108, 17);
            this.rdOpeningStandard.TabIndex = 2;
            this.rdOpeningStandard.TabStop = true;
            this.rdOpeningStandard.Text = "";
            this.rdOpeningStandard.UseVisualStyleBackColor = true;
            // 
            // rdTimeBase0
            // 
            this.rdTimeBase0.AutoSize = true;
            this.rdTimeBase0.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.rdTimeBase0.Location = new System.Drawing.Point(205, 3);
            this.rdTimeBase0.Name = "";
            this.rdTimeBase0.Size = new System.Drawing.Size(78, 17);
            this.rdTimeBase0.TabIndex = 3;
            this.rdTimeBase0.TabStop = true;
            this.rdTimeBase0.Text = "";
            this.rdTimeBase0.UseVisualStyleBackColor = true;
            // 
            // pnLineChartTurningPoint
            // 
            this.pnLineChartTurningPoint.Location = new System.Drawing.Point(3, 40);
            this.pnLineChartTurningPoint.Controls.Add(this.rdTurningPointLineChart_Hide);
            this.pnLineChartTurningPoint.Controls.Add(this.rdTurningPointLineChart_Display);
            this.pnLineChartTurningPoint.Controls.Add(this.lblTurningPointDisplayLineChart);
            this.pnLineChartTurningPoint.Name = "";
            this.pnLineChartTurningPoint.Size = new System.Drawing.Size(456, 22);
            this.pnLineChartTurningPoint.TabIndex = 5;
            // 
            // pnChartStartTime
            // 
            this.pnChartStartTime.Controls.Add(this.lblChartMarginUnit);
            this.pnChartStartTime.Controls.Add(this.numChartMarginSetting);
            this.pnChartStartTime.Controls.Add(this.lblChartMarginTitle);
            this.pnChartStartTime.Controls.Add(this.rdTimeBase0);
            this.pnChartStartTime.Controls.Add(this.rdOpeningStandard);
            this.pnChartStartTime.Controls.Add(this.lblChartStartTimeSetting);
            this.pnChartStartTime.Location = new System.Drawing.Point(3, 18);
            this.pnChartStartTime.Name = "";
            this.pnChartStartTime.Size = new System.Drawing.Size(700, 22);
            this.pnChartStartTime.TabIndex = 4;
            // 
            // ChartStartTimeSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gbChartStartTimeSetting);
            this.Name = "";
            this.Size = new System.Drawing.Size(456, 65);
            this.gbChartStartTimeSetting.ResumeLayout(false);
            this.gbChartStartTimeSetting.PerformLayout();
            this.pnChartStartTime.ResumeLayout(false);
            this.pnChartStartTime.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Windows Forms Designer generated code
    }
}
