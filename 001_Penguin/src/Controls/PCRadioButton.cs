// PCRadioButton.cs

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Penguin.AppCode;

namespace Penguin.Controls
{
    /// <summary>
    /// Draws TextDraw, not Text, in the locked colour when disabled. Text itself is still drawn by
    /// the base control, CustomRadiobutton, in its DisableForeColor when disabled.
    /// </summary>
    public class PCRadioButton : CustomRadiobutton
    {
        #region Properties

        /// <summary>
        /// Backing field for TextDraw. It is separate from Text, which the base control paints.
        /// </summary>
        private string m_strText;

        private IContainer components;

        public string TextDraw
        {
            get { return m_strText; }
            set { m_strText = value; }
        }

        #endregion

        #region --Constructor--

        public PCRadioButton()
        {
            InitializeComponent();
        }

        #endregion

        #region --Method--

        /// <summary>
        /// The base paint runs first, then TextDraw is layered on top only while the control is
        /// disabled.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            // Setting AntiAliasGridFit here affects only the TextDraw string drawn after it.
            pe.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

            if (!this.Enabled)
            {
                using (SolidBrush brush = new SolidBrush(Settings.Current.LockedText.FontColor))
                {
                    // TextDraw is drawn at a fixed offset of (16, 2) in the LockedText font color,
                    // regardless of padding or where the base control placed Text.
                    pe.Graphics.DrawString(TextDraw, this.Font, brush, 16, 2);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion

    }
}
