/*
 * Extends NumericUpDown with select-all when the control is entered or first clicked, a mouse
 * wheel that acts only while the pointer is over the control, and a Value setter that clamps
 * out-of-range numbers instead of rejecting them. When the edit box is empty and
 * NeedToResetValueWhenTextEmpty is set, the spin buttons restart from Minimum, or from 0 when
 * Minimum is not positive. The edit box is reached as Controls[1] and the spin buttons as
 * Controls[0].
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Penguin.Properties;
using Penguin.AppCode;

namespace Penguin.Controls.Components
{
    public class PCNumericUpDown : NumericUpDown
    {
        /// <summary>
        /// Used only by DownButton on an empty edit box, where it sets the number of zeros in the
        /// format string.
        /// </summary>
        private int m_DecimalPlaceFormat = 0;
        /// <summary>
        /// Set on focus and cleared on focus loss; OnMouseDown selects all only while it is true.
        /// </summary>
        private bool isFocus = false;
        /// <summary>
        /// Counts the select-all click: 0 means the next click in this focus still selects all, 1
        /// means it has been done; OnLostFocus resets it.
        /// </summary>
        private int numberFocus = 0;

        public int DecimalPlaceFormat
        {
            set { this.m_DecimalPlaceFormat = value; }
            get { return this.m_DecimalPlaceFormat; }
        }

        public bool NeedToResetValueWhenTextEmpty
        {
            get { return m_needToResetValueWhenTextEmpty; }
            set { m_needToResetValueWhenTextEmpty = value; }
        }
        /// <summary>
        /// Defaults to true, so an empty edit box is reset when a spin button is pressed.
        /// </summary>
        private bool m_needToResetValueWhenTextEmpty = true;

        public PCNumericUpDown()
            : base()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            // Turns off IME input so only direct keystrokes reach the number box.
            this.ImeMode = ImeMode.Disable;
        }

        /// <summary>
        /// The edit box (Controls[1]) ends where the spin buttons (Controls[0]) begin, as .NET lays
        /// them out; Mono docks the edit box over the whole control, which hides a right-aligned
        /// number under the buttons.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            this.Controls[1].Width = this.Controls[0].Left - this.Controls[1].Left;
        }

        /// <summary>
        /// Setting the text ends the control's own change (ChangingText), as .NET's setter does;
        /// Mono's leaves it set where the text was already equal (no TextChanged clears it), and
        /// the user's next edit is then not taken as a user edit, so Value keeps the old number.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                this.ChangingText = false;
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.isFocus = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the first click after gaining focus selects the whole text; later clicks in the
            // same focus place the caret as usual.
            if (this.isFocus == true)
            {
                if (this.numberFocus == 0)
                {
                    if (this.Text != null)
                    {
                        this.Select(0, this.Text.Length);
                    }
                    this.numberFocus = 1;
                }
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.isFocus = false;
            this.numberFocus = 0;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            //マウスの位置を調べる
            Rectangle rect = RectangleToScreen(ClientRectangle);
            Point pt = MousePosition;
            if (rect.Contains(pt))
            {
                base.OnMouseWheel(e);
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            // Selects all when the control is entered by keyboard as well as by mouse, so typing
            // replaces the number.
            base.OnEnter(e);
            if (this.Text != null)
            {
                this.Select(0, this.Text.Length);
            }
        }

        public override void DownButton()
        {
            // On an empty edit box, sets Value to Minimum when Minimum is positive, otherwise to
            // 0, writes that number back into the box, and then lets base.DownButton step down
            // from it.
            if (this.m_needToResetValueWhenTextEmpty == true)
            {
                decimal myNum = 0;
                if (this.Controls[1].Text.Equals(String.Empty) == true)
                {
                    string formatWithDot = "0";
                    // PadRight gives DecimalPlaceFormat + 2 zeros with no decimal point, e.g.
                    // DecimalPlaceFormat 2 gives "0000", so Minimum 5 is written as "0005" and 0
                    // as "0000".
                    formatWithDot = formatWithDot.PadRight(this.m_DecimalPlaceFormat + 2, '0');

                    if (this.Minimum > 0)
                    {
                        this.Value = this.Minimum;
                        myNum = this.Minimum;
                    }
                    else
                    {
                        this.Value = 0;
                    }
                    this.Controls[1].Text = myNum.ToString(formatWithDot);
                }
            }
            base.DownButton();
        }

        public override void UpButton()
        {
            if (this.m_needToResetValueWhenTextEmpty == true)
            {
                // On an empty edit box, the base step runs first and Value is then forced back to
                // Minimum if it is positive, otherwise to 0; e.g. Minimum 3 leaves Value at 3
                // rather than 4.
                if (this.Controls[1].Text.Equals(String.Empty) == true)
                {
                    base.UpButton();
                    if (this.Minimum > 0)
                    {
                        this.Value = Minimum;
                    }
                    else
                    {
                        this.Value = 0;
                    }
                }
                else
                {
                    base.UpButton();
                }
            }
            else
            {
                base.UpButton();
            }
        }

        /// <summary>
        /// Hides NumericUpDown.Value with new: setting it through this type clamps to [Minimum,
        /// Maximum], e.g. with 0 to 100, 150 becomes 100 and -5 becomes 0, whereas through a
        /// NumericUpDown reference the base setter rejects such values with
        /// ArgumentOutOfRangeException.
        /// </summary>
        [Browsable(false)]
        public new virtual decimal Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                decimal val = value;

                if (val < this.Minimum)
                {
                    base.Value = this.Minimum;
                }
                else if (val > this.Maximum)
                {
                    base.Value = this.Maximum;
                }
                else
                {
                    base.Value = val;
                }
            }
        }
    }
}
