/*
 * Shows an alert with an icon, a message label and a single OK button, and sizes itself to the
 * message set through TextContent. The constructor that takes a bool, a MasterForm and an int
 * chooses modal use, where OK sets DialogResult, or modeless use, where OK closes and disposes the
 * form. It also stores a parent and a type, which OnClosed uses to decrement
 * HRSFX032000.NumberTurningAlert when the type is 1. AutoDesign switches colours by
 * AppCode.GUI.AsaviewAutoDesignType, and OnPaint picks the border colour the same way. A caller
 * can set _onCloseDelegate to be called after the form has closed.
 */
using Penguin.AppCode;
using Penguin.Controls.Components;
using Penguin.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Dialogs
{
    /// <summary>
    /// HRSFX031002 : Dialog alert.
    /// </summary>
    public class HRSFX031002 : MasterDialog
    {
        #region PRIVATE
        /// <summary>
        /// MINHEIGHT.
        /// </summary>
        private const int MINHEIGHT = 80;

        /// <summary>
        /// MINWIDTH.
        /// </summary>
        private const int MINWIDTH = 230;

        /// <summary>
        /// type.
        /// </summary>
        private int type;

        /// <summary>
        /// autoDesign.
        /// </summary>
        private bool autoDesign;

        /// <summary>
        /// parentForm.
        /// </summary>
        private MasterForm parentForm;

        /// <summary>
        /// public OnCloseDelegateDelegate _onClose.
        /// </summary>
        public OnCloseDelegateDelegate _onCloseDelegate;

        /// <summary>
        /// Is AutoDesign.
        /// </summary>
        public bool AutoDesign
        {
            get
            {
                return this.autoDesign;
            }
            set
            {
                this.autoDesign = value;
                // Only turning the option on applies colours; setting it to false leaves the
                // current colours in place. Type 2 gives a dark background with white label text,
                // and any other type gives a light grey background.
                if (this.autoDesign)
                {
                    if (AppCode.GUI.AsaviewAutoDesignType == 2)
                    {
                        BackColor = Color.FromArgb(38, 38, 38);
                        this.lbContent.ForeColor = Color.White;
                    }
                    else
                    {
                        BackColor = Color.FromArgb(239, 239, 239);
                    }
                }
            }
        }

        /// <summary>
        /// HRSFX031002.
        /// </summary>
        public HRSFX031002()
            : this(string.Empty)
        {
        }

        /// <summary>
        /// HRSFX031002.
        /// </summary>
        /// <param name="_isModel">isModel (bool).</param>
        /// <param name="_parentForm">_parentForm (MasterForm).</param>
        /// <param name="_type">type (int).</param>
        public HRSFX031002(bool _isModel, MasterForm _parentForm, int _type)
            : this(string.Empty)
        {
            // The string constructor runs first, so the controls exist and the content is empty
            // before these fields are set.
            this.parentForm = _parentForm;
            // The field defaults to true, so the other two constructors give modal behaviour.
            this.isModel = _isModel;
            this.type = _type;
        }

        /// <summary>
        /// is Model.
        /// </summary>
        bool isModel = true;

        /// <summary>
        /// HRSFX031002.
        /// </summary>
        /// <param name="content">text content (string).</param>
        public HRSFX031002(string content)
        {
            // The controls must exist before setupControlsEN styles them and before TextContent
            // measures the label.
            this.InitializeComponent();
            this.setupControlsEN();

            this.TextContent = content;
        }
        #endregion

        #region Override
        /// <summary>
        /// setupControlsEN.
        /// </summary>
        protected override void setupControlsEN()
        {
            // Sets the outer size directly; TextContent later resizes the form from the measured
            // text.
            this.Height = MINHEIGHT;
            this.Width = MINWIDTH;

            this.lbContent.TextAlign = ContentAlignment.MiddleLeft;
            this.lbContent.AutoSize = false;

            this.lbContent.BackColor = Color.Transparent;

            // autoDesign is false whenever this runs from a constructor, so the colours here come
            // from Settings; the AutoDesign setter applies the other colours later.
            if (this.autoDesign)
            {
                if (AppCode.GUI.AsaviewAutoDesignType == 2)     // Dark color
                {
                    BackColor = Color.FromArgb(38, 38, 38);
                    this.lbContent.ForeColor = Color.White;
                }
                else
                {
                    BackColor = Color.FromArgb(239, 239, 239);
                }
            }
            else
            {
                this.BackColor = Settings.BackGroundColor;
            }

            // This runs after the branch above, so here the label colour always ends as
            // Settings.TextFontColor.
            this.lbContent.ForeColor = Settings.TextFontColor;

            this.btnOK.EnableFocus = true;

            // The OK button takes its border, focus-border and unfocused background colours from
            // Settings.
            this.btnOK.BorderColor = Settings.BorderButtonNormalColor;
            this.btnOK.BackgroundButton = Settings.BackGroundButtonNoFocusColor;
            this.btnOK.BorderFocusColor = Settings.BorderButtonFocusColor;
        }

        /// <summary>
        /// Close event
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // The counter is decremented only for an alert of type 1 that has a parent form. The
            // two constructors without a parent leave parentForm null and type 0, so they never
            // change it.
            if (this.parentForm != null)
            {
                if (type == 1)
                {
                    HRSFX032000.NumberTurningAlert -= 1;
                }
            }
            // The callback runs after base.OnClosed whenever the form closes, by OK, by Esc or by
            // any other path.
            if (_onCloseDelegate != null)
            {
                _onCloseDelegate();
            }
        }

        /// <summary>
        /// Btn OK click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // In modal use, setting DialogResult ends ShowDialog. In modeless use, Close and then
            // Dispose release the form directly.
            if (this.isModel)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.Close();
                base.Dispose();
            }
        }
        #endregion

        #region Property
        /// <summary>
        /// text Content.
        /// </summary>
        public string TextContent
        {
            set
            {
                this.lbContent.Text = value;
                // Each literal "<BR>" in the text is replaced with eight spaces.
                this.lbContent.Text = this.lbContent.Text.Replace("<BR>", "".PadRight(8));
                // AutoSize is switched on so the label reports the natural size of its text; it is
                // switched off again below so the explicit sizes stay.
                this.lbContent.AutoSize = true;
                var size = lbContent.Size;
                int height = size.Height;
                int width = size.Width;

                // For a short message, the icon and label are centred together in the current
                // width; e.g. width 230, label 100 and icon 32 give (230 - 132) / 2 = 49, so the
                // label starts at 81. A negative offset falls back to 20.
                if (width > 0 && width + this.pictureBox1.Width - 20 < MINWIDTH)
                {
                    int picLeftPos = (this.Width - (width + this.pictureBox1.Width)) / 2;
                    this.pictureBox1.Left = picLeftPos < 0 ? 20 : picLeftPos;
                    this.lbContent.Left = this.pictureBox1.Left + this.pictureBox1.Width;
                }

                // The label must be at least the icon height plus 10, which is 40 for the 30-pixel
                // icon.
                int heightP = this.pictureBox1.Height + 10;

                this.lbContent.AutoSize = false;
                height = height > heightP ? height : heightP;
                width = width > MINWIDTH ? width : MINWIDTH;

                lbContent.Top = 10;
                // Below that floor the label gets exactly heightP; otherwise it gets its measured
                // height plus 20. For example, 12 becomes 40 and 60 becomes 80.
                lbContent.Height = size.Height < heightP ? heightP : size.Height + 20;

                // The form height adds the border and 50 pixels for the button row; the width uses
                // at least MINWIDTH, plus the icon width, 30 and the border.
                this.Height = lbContent.Height + (this.Height - this.DisplayRectangle.Height) + 50;
                this.Width = width + (this.Width - this.DisplayRectangle.Width) + this.pictureBox1.Width + 30;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Button text.
        /// </summary>
        public string TextButton
        {
            set { this.btnOK.Text = value; }
        }

        /// <summary>
        /// Lookup OnResize.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (this.btnOK != null)
            {
                // Centres OK in the display width, 5 pixels above the bottom.
                int offsetLeftOk = (this.DisplayRectangle.Width - btnOK.Width) / 2;
                this.btnOK.Left = offsetLeftOk;

                int offsetTop = this.DisplayRectangle.Height - this.btnOK.Height - 5;
                this.btnOK.Top = offsetTop;
            }

            if (lbContent != null)
            {
                // The label fills the width to the right of the icon, and the icon is centred
                // vertically on it; e.g. label top 10, height 40 and icon 30 give an icon top of
                // 15.
                lbContent.Width = DisplayRectangle.Width - pictureBox1.Width - 20;
                lbContent.Location = new Point(pictureBox1.Location.X + pictureBox1.Width + 5, lbContent.Location.Y);
                int offsetTop = lbContent.Location.Y + (lbContent.Height - pictureBox1.Height) / 2;
                pictureBox1.Location = new Point(pictureBox1.Location.X, offsetTop);
            }
        }

        /// <summary>
        /// Paint.
        /// </summary>
        /// <param name="e">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The frame is inset by 5 pixels and ends 40 pixels above the bottom, clear of the OK
            // button.
            Rectangle rect = new Rectangle(5, 5, DisplayRectangle.Width - 10, DisplayRectangle.Height - 40);
            Graphics g = e.Graphics;

            if (!this.autoDesign)
            {
                g.DrawRectangle(new Pen(Settings.BorderColor, 1f), rect);
            }
            else
            {
                if (AppCode.GUI.AsaviewAutoDesignType == 2)   //Dark color
                {
                    g.DrawRectangle(new Pen(Color.Black, 1f), rect);
                }
                else
                {
                    g.DrawRectangle(new Pen(Color.LightGray, 1f), rect);
                }
            }
        }

        /// <summary>
        /// HRSFX031002_Load
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void HRSFX031002_Load(object sender, EventArgs e)
        {
            // The location is adjusted on Load, once TextContent has set the final size.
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
        /// ico picture box.
        /// </summary>
        private PictureBox pictureBox1;

        /// <summary>
        /// ico ok button.
        /// </summary>
        private PCButton btnOK;

        /// <summary>
        /// ico message.
        /// </summary>
        private Label lbContent;

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnOK = new Penguin.Controls.Components.PCButton();
            this.lbContent = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Image = global::Penguin.Properties.Resources.icon_alert;
            this.pictureBox1.Location = new System.Drawing.Point(11, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 30);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(127, 59);
            this.btnOK.Name = "btnOK";
            this.btnOK.ReadOnly = false;
            this.btnOK.Size = new System.Drawing.Size(75, 21);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lbContent
            // 
            this.lbContent.AutoSize = true;
            this.lbContent.Location = new System.Drawing.Point(67, 8);
            this.lbContent.Name = "lbContent";
            this.lbContent.Size = new System.Drawing.Size(35, 12);
            this.lbContent.TabIndex = 1;
            this.lbContent.Text = "label1";
            this.lbContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // HRSFX031002
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(329, 81);
            this.Controls.Add(this.lbContent);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnOK);
            this.DeattachedLocation = new System.Drawing.Point(18, 40);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(335, 110);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LocationForShowDialog = new System.Drawing.Point(15, 15);
            this.Name = "HRSFX031002";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.HRSFX031002_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// OnCloseDelegateDelegate
        /// </summary>
        public delegate void OnCloseDelegateDelegate();
        #endregion
    }
}
