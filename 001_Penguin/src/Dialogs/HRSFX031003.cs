/*
 * Shows a two-button confirmation with an icon and a message. The first button, btnDelete with its
 * caption set through TextButtonOK, returns DialogResult.OK, and Cancel returns
 * DialogResult.Cancel. All three constructors make the same two setup calls, and the message is
 * given afterwards through TextContent, which sizes the form from the measured text. OnResize then
 * lays out the buttons, the icon and the label for the new size. Callers can widen the OK button,
 * swap the buttons' tab order, replace or hide the icon, and set the captions.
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
    /// HRSFX031003 : Dialog confirm.
    /// </summary>
    public class HRSFX031003 : MasterDialog
    {
        #region PRIVATE
        /// <summary>
        /// MINHEIGHT.
        /// </summary>
        private const int MINHEIGHT = 100;

        /// <summary>
        /// MINWIDTH.
        /// </summary>
        private const int MINWIDTH = 200;

        /// <summary>
        /// HRSFX031003
        /// </summary>
        public HRSFX031003()
            : base()
        {
            // The controls must exist before setupControlsEN styles them.
            this.InitializeComponent();
            this.setupControlsEN();
        }

        /// <summary>
        /// HRSFX031003.
        /// </summary>
        /// <param name="is32000">is32000 (bool).</param>
        public HRSFX031003(bool is32000)
        {
            this.InitializeComponent();
            this.setupControlsEN();
        }

        /// <summary>
        /// HRSFX031003.
        /// </summary>
        /// <param name="strMessage">strMessage (string).</param>
        public HRSFX031003(string strMessage)
        {
            this.InitializeComponent();
            this.setupControlsEN();
        }
        #endregion

        #region Overrides
        /// <summary>
        /// setupControlsEN.
        /// </summary>
        protected override void setupControlsEN()
        {
            // Sets a starting size; TextContent later resizes the form from the message.
            this.Height = MINHEIGHT;
            this.Width = MINWIDTH;

            this.lbContent.TextAlign = ContentAlignment.MiddleLeft;
            this.lbContent.AutoSize = false;

            this.BackColor = Settings.BackGroundColor;

            this.lbContent.ForeColor = Settings.TextFontColor;
            this.btnCancel.EnableFocus = true;
            this.btnDelete.EnableFocus = true;
        }

        /// <summary>
        /// Btn Cancel.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// SetOKButtonWidth
        /// </summary>
        /// <param name="width">width (int).</param>
        public void SetOKButtonWidth(int width)
        {
            // The button is only ever widened, and a smaller width is ignored. Cancel moves right
            // by the added width so the gap stays; e.g. going from 75 to 110 moves Cancel 35
            // pixels right.
            if (width > this.btnDelete.Width)
            {
                int moveLeft = width - this.btnDelete.Width;
                this.btnDelete.Width = width;
                this.btnCancel.Location = new System.Drawing.Point(this.btnCancel.Location.X + moveLeft, this.btnCancel.Location.Y);
            }
        }

        /// <summary>
        /// Btn Delete.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to OK closes a modal dialog as confirmed.
            this.DialogResult = DialogResult.OK;
        }
    
        #endregion

        #region Proprety
        /// <summary>
        /// Button OK text.
        /// </summary>
        public string TextButtonOK
        {
            set { this.btnDelete.Text = value; }
        }

        /// <summary>
        /// Button Cancel text.
        /// </summary>
        public string TextButtonCancel
        {
            set { this.btnCancel.Text = value; }
        }

        /// <summary>
        /// text Content.
        /// </summary>
        public string TextContent
        {
            set
            {
                this.lbContent.Text = value;
                // Measures the message in the label's font with TextRenderer, before any sizing.
                var size = TextRenderer.MeasureText(value, lbContent.Font);
                int height = size.Height;
                int width = size.Width;
                // The floor is the icon height plus 20, which is 50 for the 30-pixel icon; the
                // width floor is MINWIDTH.
                int heightP = this.pictureBox1.Height + 20;
                height = height > heightP ? height : heightP;
                width = width > MINWIDTH ? width : MINWIDTH;

                // When the form size changes, OnResize resets the label height to the display
                // height minus 50.
                lbContent.Height = height + (this.Height - this.DisplayRectangle.Height);
                this.Height = height + (this.Height - this.DisplayRectangle.Height) + 50;
                // The width adds the icon width, 20 pixels and the border to the text width, which
                // is at least MINWIDTH.
                this.Width = width + (this.Width - this.DisplayRectangle.Width) + this.pictureBox1.Width + 20;
                
                this.Invalidate();
            }
        }
            
        /// <summary>
        /// Lookup OnResize.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (this.btnDelete != null)
            {
                // Centres both buttons as a pair in the display width with a 10-pixel gap; e.g.
                // width 327 gives (327 - 160) / 2 = 83, so OK is at 83 and Cancel at 168.
                int offsetLeftDel = (this.DisplayRectangle.Width - this.btnDelete.Width - this.btnCancel.Width - 10) / 2;
                this.btnDelete.Left = offsetLeftDel;
                this.btnCancel.Left = offsetLeftDel + this.btnDelete.Width + 10;

                // Both buttons sit 10 pixels above the bottom of the display area.
                int offsetTop = this.DisplayRectangle.Height - this.btnDelete.Height - 10;
                this.btnDelete.Top = offsetTop;
                this.btnCancel.Top = offsetTop;
            }

            if (lbContent != null)
            {
                // The top of 18 is replaced below by a value that centres the icon on the label.
                // For example, label top 10, height 50 and icon 30 give 20.
                pictureBox1.Top = 18;
                pictureBox1.Left = 10;
                lbContent.Top = 10;
                // The label is always placed after the icon's width, whether or not the icon is
                // visible.
                lbContent.Left = this.DisplayRectangle.Left + pictureBox1.Width + 10;
                lbContent.Width = DisplayRectangle.Width - pictureBox1.Width - 20;
                lbContent.Height = DisplayRectangle.Height - 50;
                int offsetTop = lbContent.Location.Y + (lbContent.Height - pictureBox1.Height) / 2;
                pictureBox1.Location = new Point(pictureBox1.Location.X, offsetTop);
            }
        }

        /// <summary>
        /// FocusButton
        /// </summary>
        /// <param name="isOk">is OK.</param>
        public void FocusButton(bool isOk)
        {
            // A lower TabIndex comes first in tab order, and the two buttons swap 3 and 5. Focus
            // and AcceptButton are not changed here.
            if (isOk)
            {
                this.btnDelete.TabIndex = 3;
                this.btnCancel.TabIndex = 5;
            }
            else
            {
                this.btnDelete.TabIndex = 5;
                this.btnCancel.TabIndex = 3;
            }
        }

        /// <summary>
        /// OnPaint.
        /// </summary>
        /// <param name="e">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The frame is inset by 5 pixels and ends 40 pixels above the bottom, leaving the
            // button row outside it.
            Rectangle rect = new Rectangle(5, 5, DisplayRectangle.Width - 10, DisplayRectangle.Height - 40);
            e.Graphics.DrawRectangle(new Pen(Settings.BorderColor, 1f), rect);
        }

        /// <summary>
        /// Set Icon.
        /// </summary>
        public Image Icon
        {
            // Replaces the alert icon set in InitializeComponent; the image is stretched to the 32
            // by 30 box.
            set { this.pictureBox1.Image = value; }
        }

        /// <summary>
        /// DisableIcon
        /// </summary>
        public void DisableIcon()
        {
            this.pictureBox1.Visible = false;
            // The label x of 15 lasts only until the next OnResize, which places the label after
            // the icon's width again.
            this.lbContent.Location = new Point(15, this.lbContent.Location.Y);
        }

        /// <summary>
        /// HRSFX031003_Load
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void HRSFX031003_Load(object sender, EventArgs e)
        {
            // The location is adjusted on Load, after the size has been set from the message.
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
        /// ico message.
        /// </summary>
        private Label lbContent;

        /// <summary>
        /// ico picture box.
        /// </summary>
        private PictureBox pictureBox1;

        /// <summary>
        /// ico Delete button.
        /// </summary>
        private PCButton btnDelete;

        /// <summary>
        /// ico Cancel button.
        /// </summary>
        private PCButton btnCancel;

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbContent = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnDelete = new Penguin.Controls.Components.PCButton();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.SuspendLayout();
            // 
            // lbContent
            // 
            this.lbContent.Location = new System.Drawing.Point(81, 25);
            this.lbContent.Name = "lbContent";
            this.lbContent.Size = new System.Drawing.Size(35, 12);
            this.lbContent.TabIndex = 1;
            this.lbContent.Text = "label1";
            this.lbContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.Location = new System.Drawing.Point(84, 61);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ReadOnly = false;
            this.btnDelete.Size = new System.Drawing.Size(75, 21);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(165, 61);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new System.Drawing.Size(75, 21);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // HRSFX031003
            // 
            this.AcceptButton = this.btnDelete;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(327, 87);
            this.Controls.Add(this.lbContent);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnDelete);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(333, 115);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LocationForShowDialog = new System.Drawing.Point(15, 15);
            this.Name = "HRSFX031003";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "HRSFX031003";
            this.Load += new System.EventHandler(this.HRSFX031003_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
