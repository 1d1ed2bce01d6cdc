/*
 * Shows a small modal dialog for entering a new name, with a label, a text box and Change and
 * Cancel buttons. The caller sets TextName, which records the original name, fills the box and
 * sizes the form to fit. The caller can also set the label text, the button captions, the maximum
 * length and, for chart management, the existing templates through UserTemplate. The integer given
 * to the constructor picks which checks btnChange_Click runs. A passing check sets DialogResult to
 * OK, and the caller reads the trimmed text back from TextName; a failing check shows a message
 * and leaves the dialog open.
 */
using Penguin.AppCode;
using Penguin.AppCode.SettingTemplate;
using Penguin.Controls.Components;
using Penguin.Forms;
using Penguin.Languages;
using HRSFX002000 = Penguin.Forms.HRSFX002000;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;

namespace Penguin.Dialogs
{
    /// <summary>
    /// HRSFX031001 : Dialog change name.
    /// </summary>
    public class HRSFX031001 : MasterDialog
    {
        /// <summary>
        /// SCREEN from.
        /// </summary>
        public enum FROM_SCREEN
        {
            /// <summary>
            /// FROM CHART MANAGEMENT.
            /// </summary>
            FROM_CHART_MANAGEMENT = 1,

            /// <summary>
            /// FROM TAB BAR.
            /// </summary>
            FROM_TABBAR = 2,

            /// <summary>
            /// FROM CHART TEMPLATE.
            /// </summary>
            FROM_CHART_TEMPLATE = 3
        }

        #region PRIVATE
        /// <summary>
        /// string TemplateName.
        /// </summary>
        private string strTemplateName;

        /// <summary>
        /// ResourceManager.
        /// </summary>
        private ResourceManager _rm;

        /// <summary>
        /// is ShowAction.
        /// </summary>
        private bool _showAction;

        /// <summary>
        /// MINHEIGHT.
        /// </summary>
        private const int MINHEIGHT = 100;

        /// <summary>
        /// MINWIDTH.
        /// </summary>
        private const int MINWIDTH = 200;

        /// <summary>
        /// usrTemplate.
        /// </summary>
        private List<TemplateSetting> usrTemplate;

        /// <summary>
        /// iFromScreen.
        /// </summary>
        private int iFromScreen;

        /// <summary>
        /// Is CancelButtionVisible.
        /// </summary>
        public bool IsCancelButtionVisible
        {
            get
            {
                return this.btnCancel.Visible;
            }

            set
            {
                this.btnCancel.Visible = value;

                // Hiding Cancel centres Change on the outer form width and keeps its vertical
                // position; e.g. width 359 and button width 75 give x = 179 - 37 = 142. The next
                // OnResize places both buttons again.
                if (!value)
                {
                    this.btnChange.Location = new Point((Width / 2) - (this.btnChange.Width / 2), this.btnChange.Location.Y);
                }
            }
        }

        /// <summary>
        /// HRSFX031001.
        /// </summary>
        /// <param name="_iFromScreen">_iFromScreen(int).</param>
        public HRSFX031001(int _iFromScreen)
        {
            // The controls must exist before setupControlsEN colours and sizes them, so
            // InitializeComponent runs first.
            this.InitializeComponent();
            this.setupControlsEN();

            // Read only by btnChange_Click, where 1 and 2 select the checks; any other value runs
            // no checks, so any text is accepted.
            this.iFromScreen = _iFromScreen;
        }

        /// <summary>
        /// btnCancel_Click.
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="e">EventArgs.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Get usrTemplate.
        /// </summary>
        public List<TemplateSetting> UserTemplate
        {
            // Used only by the chart-management check; a null list skips the duplicate-name
            // search.
            get { return this.usrTemplate; }
            set { this.usrTemplate = value; }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// setupControlsEN.
        /// </summary>
        protected override void setupControlsEN()
        {
            // Validation messages come from the resources of the HRSFX031000 type and are looked
            // up with the culture held in _culInfo.
            _rm = new ResourceManager(typeof(HRSFX031000));
            
            
            // Init color.
            this.BackColor = Settings.BackGroundColor;
            this.lblActionName.ForeColor = Settings.TextFontColor;

            // The non-client size (form size minus DisplayRectangle) is added to the minimum so
            // the usable area starts at MINWIDTH by MINHEIGHT; e.g. a form 135 high with a
            // 100-high display area gives 35 + 100 = 135.
            this.Height = (this.Height - DisplayRectangle.Height) + MINHEIGHT;
            this.Width = (this.Width - DisplayRectangle.Width) + MINWIDTH;

            // Keeps Change enabled only while the box holds at least one character.
            this.txtInput.TextChanged += new EventHandler(this.txtInput_TextChanged);

            this.btnChange.EnableFocus = true;
            this.btnCancel.EnableFocus = true;
        }
        #endregion

        #region Event
        /// <summary>
        /// txtInput_TextChanged.
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="e">EventArgs.</param>
        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            // Only a completely empty box disables Change; text made only of spaces still enables
            // it and is rejected later in btnChange_Click.
            if (this.txtInput.TextLength == 0)
            {
                this.btnChange.Enabled = false;
            }
            else
            {
                this.btnChange.Enabled = true;
            }
        }

        /// <summary>
        /// Btn OK click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnChange_Click(object sender, EventArgs e)
        {
            // isSuccess starts true, so a screen value other than the two handled below accepts
            // the text without any check.
            bool isSuccess = true;
            string strMessage = "";
            if (this.iFromScreen == (int)FROM_SCREEN.FROM_CHART_MANAGEMENT)
            {
                // The order matters: non-empty text that trims to nothing gets its own message
                // before the general blank check. For example, "   " lands here, while "" falls
                // through to the next branch.
                if (this.txtInput.Text.Length > 0 && this.txtInput.Text.Trim() == "")
                {
                    isSuccess = false;
                    strMessage = _rm.GetString(StringResources.HRSFX031001_009, this._culInfo);
                }
                else if (this.txtInput.Text.Trim() == "")
                {
                    isSuccess = false;
                    strMessage = _rm.GetString(StringResources.HRSFX031001_006, this._culInfo);
                }
                else if (this.txtInput.Text.Trim() == this.strTemplateName)
                {
                    // Reached when the trimmed text equals the value last given to TextName.
                    // String == is ordinal and case-sensitive, so "Chart" and "chart" count as
                    // different; an unchanged name gets the same message as a duplicate.
                    isSuccess = false;
                    strMessage = _rm.GetString(StringResources.MESS18, this._culInfo);
                }
                else if (this.usrTemplate != null)
                {
                    // A linear scan compares each existing template name with the trimmed text by
                    // exact, case-sensitive match and stops at the first hit.
                    for (int i = 0; i < this.usrTemplate.Count; i++)
                    {
                        if (this.usrTemplate[i].Name == this.txtInput.Text.Trim())
                        {
                            isSuccess = false;
                            strMessage = this._rm.GetString(StringResources.MESS18, this._culInfo);
                            break;
                        }
                    }
                }
            }
            else if (this.iFromScreen == (int)FROM_SCREEN.FROM_TABBAR)
            {
                // Names from the tab bar may not contain a comma, a colon, a semicolon or a tab
                // character.
                char[] ignoreCharactor = { ',', ':', ';', System.Convert.ToChar(9) }; // 9 is <TAB>.
                for (int i = 0; i < ignoreCharactor.Length; i++)
                {

                    // This checks the raw, untrimmed text, and the message names the first
                    // forbidden character in list order. For example, "a;b,c" reports ',' because
                    // the comma is checked before the semicolon.
                    if (this.txtInput.Text.IndexOf(ignoreCharactor[i]) >= 0)
                    {
                        isSuccess = false;
                        // The offending character is put into the resource format string through
                        // string.Format.
                        strMessage = string.Format(_rm.GetString(StringResources.HRSMSG20062, this._culInfo), ignoreCharactor[i]);
                        break;
                    }
                }
            }
            if (!isSuccess)
            {

                // The message has a resource title, the chosen text and this dialog as owner;
                // DialogResult is not changed, so the dialog stays open for correction.
                CommonUtility.ShowMessage(_rm.GetString(StringResources.HRSMSG18012, this._culInfo), null, strMessage, this);
            }
            else
            {
                // Setting DialogResult on a form shown with ShowDialog closes it, and the caller
                // then reads TextName.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Txt Input Key Down.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void txtInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                // Ctrl+A selects the whole text of the box.
                if (e.KeyCode == Keys.A)
                {
                    this.txtInput.Select(0, this.txtInput.Text.Length);
                }
            }
        }
        #endregion

        #region Proprety
        /// <summary>
        /// Button Change text.
        /// </summary>
        public string ButtonChangeText
        {
            set { this.btnChange.Text = value; }
        }

        /// <summary>
        /// Button Cancel text.
        /// </summary>
        public string ButtonCancelText
        {
            set { this.btnCancel.Text = value; }
        }

        /// <summary>
        /// Lookup OnResize.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // The null checks cover resizes that happen before InitializeComponent has created the
            // controls.
            if (this.txtInput != null)
            {
                // The text box spans the display width with 10-pixel margins on each side, at a
                // fixed top of 25.
                int left = this.DisplayRectangle.Left + 10;
                int top = 25;
                int width = this.DisplayRectangle.Width - 20;

                this.txtInput.Left = left;
                this.txtInput.Width = width;
                this.txtInput.Top = top;
            }
            if (btnCancel != null && btnChange != null)
            {
                // Centres the two buttons as a pair on the outer form width with a 10-pixel gap;
                // e.g. width 359 and two 75-wide buttons give (359 - 175) / 2 = 92, so Change is
                // at 92 and Cancel at 177.
                int offsetLeft = (this.Width - btnCancel.Width - btnChange.Width - 25) / 2;
                btnChange.Left = offsetLeft;
                btnCancel.Left = offsetLeft + btnChange.Width + 10;

                // Both buttons sit 5 pixels above the bottom of the display area.
                int offsetTop = this.DisplayRectangle.Height - btnChange.Height - 5;
                btnChange.Top = offsetTop;
                btnCancel.Top = offsetTop;
            }

            if (this.lblActionName != null)
            {
                this.lblActionName.Left = this.DisplayRectangle.Left + 10;
                this.lblActionName.Width = this.DisplayRectangle.Width - 15;
                this.lblActionName.Top = 10;
            }
        }

        /// <summary>
        /// Paint.
        /// </summary>
        /// <param name="e">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The frame is inset by 5 pixels and ends 38 pixels above the bottom, so the button
            // row lies outside it.
            Rectangle rect = new Rectangle(5, 5, DisplayRectangle.Width - 10, DisplayRectangle.Height - 38);
            e.Graphics.DrawRectangle(new Pen(Settings.BorderColor, 1f), rect);
        }

        /// <summary>
        /// text Action.
        /// </summary>
        public string TextAction
        {
            set { this.lblActionName.Text = value; }
        }

        /// <summary>
        /// is ShowAction.
        /// </summary>
        public bool ShowTextAction
        {
            set
            {
                this._showAction = value;
                this.lblActionName.Visible = value;
            }
        }

        /// <summary>
        /// text Name.
        /// </summary>
        public string TextName
        {
            // The getter returns trimmed text, the same text that validation in btnChange_Click
            // compares.
            get { return this.txtInput.Text.Trim(); }
            set
            {
                // The untrimmed value becomes the reference that btnChange_Click compares with to
                // reject an unchanged name.
                this.strTemplateName = value;
                this.txtInput.Text = value;

                Graphics g = this.lblActionName.CreateGraphics();
                // Measures the name in the label's font and sets the usable area to at least
                // MINWIDTH by MINHEIGHT; e.g. a 260 by 12 measurement gives 260 by 100.
                int heightN = (int)g.MeasureString(value, this.lblActionName.Font).Height;
                int widthN = (int)g.MeasureString(value, this.lblActionName.Font).Width;

                heightN = heightN > HRSFX031001.MINHEIGHT ? heightN : HRSFX031001.MINHEIGHT;
                widthN = widthN > HRSFX031001.MINWIDTH ? widthN : HRSFX031001.MINWIDTH;

                // The border size is added back, so the measured values become the size inside the
                // frame.
                this.Height = heightN + (this.Height - this.DisplayRectangle.Height);
                this.Width = widthN + (this.Width - this.DisplayRectangle.Width);

                // Runs the enable check directly, so Change's state matches the new text as soon
                // as the setter returns.
                this.txtInput_TextChanged(this.txtInput, new System.EventArgs());
            }
        }

        /// <summary>
        /// text MaxLength.
        /// </summary>
        public int TextMaxLength
        {
            // Replaces the limit of 32 characters set in InitializeComponent.
            set { this.txtInput.MaxLength = value; }
        }

        /// <summary>
        /// HRSFX031001_Load
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void HRSFX031001_Load(object sender, EventArgs e)
        {
            // The location is adjusted on Load, after the properties set before showing have fixed
            // the form's size.
            HRSFX002000.MakeValidFormLocation(this);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// ico change button.
        /// </summary>
        private PCButton btnChange;

        /// <summary>
        /// ico cancel button.
        /// </summary>
        private PCButton btnCancel;

        /// <summary>
        /// ico txt input.
        /// </summary>
        private TextBox txtInput;

        /// <summary>
        /// ico action name.
        /// </summary>
        private Label lblActionName;

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnChange = new Penguin.Controls.Components.PCButton();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.lblActionName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnChange
            // 
            this.btnChange.BackColor = System.Drawing.Color.Transparent;
            this.btnChange.Location = new System.Drawing.Point(90, 68);
            this.btnChange.Name = "btnChange";
            this.btnChange.ReadOnly = false;
            this.btnChange.Size = new System.Drawing.Size(75, 23);
            this.btnChange.TabIndex = 1;
            this.btnChange.Text = null;
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(171, 68);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = null;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtInput
            // 
            this.txtInput.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtInput.Location = new System.Drawing.Point(12, 33);
            this.txtInput.MaxLength = 32;
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(329, 19);
            this.txtInput.TabIndex = 1;
            this.txtInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInput_KeyDown);
            // 
            // lblActionName
            // 
            this.lblActionName.Location = new System.Drawing.Point(9, 6);
            this.lblActionName.Name = "lblActionName";
            this.lblActionName.Size = new System.Drawing.Size(35, 12);
            this.lblActionName.TabIndex = 3;
            this.lblActionName.Text = "name";
            // 
            // HRSFX031001
            // 
            this.AcceptButton = this.btnChange;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(353, 100);
            this.Controls.Add(this.lblActionName);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnChange);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(359, 135);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LocationForShowDialog = new System.Drawing.Point(15, 15);
            this.Name = "HRSFX031001";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.HRSFX031001_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
