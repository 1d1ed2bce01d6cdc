/*
 * Three TextBox variants for chart entry fields turn off the IME and drop WM_CONTEXTMENU and
 * WM_PASTE, so neither the right-click menu nor pasting reaches them. The first two limit typed
 * input to digits and control keys, except where the first sits under certain named containers.
 * Each rewrites one placeholder text in OnTextChanged, and the assignment re-enters that method
 * once.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Text;

namespace Penguin.Controls.Chart
{
    public class HRSFX032002TextBox : TextBox
    {
        /// <summary>
        /// Optional owner from the constructor or ParentControl; only OnKeyPress reads it, and when
        /// it is null the grandparent's name decides instead.
        /// </summary>
        VirtualChartControl _parentControl;
        private const int WM_PASTE = 0x0302;
        private const int WM_CONTEXTMENU = 0x007B;
        private const int WM_KEYDOWN = 0x100;

        public VirtualChartControl ParentControl { get => _parentControl; set => _parentControl = value; }

        public HRSFX032002TextBox()
        {
            this.ImeMode = ImeMode.Disable;
        }

        public HRSFX032002TextBox(VirtualChartControl parentControl)
        {
            this.ImeMode = ImeMode.Disable;
            _parentControl =  parentControl;
        }

        /// <summary>
        /// Returning without base.WndProc discards the message, so the context menu never opens and
        /// Ctrl+V or Shift+Insert inserts nothing.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_CONTEXTMENU)
            {
                return;
            }
            if (m.Msg == WM_PASTE)
            {
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// MaxLength is reset on every key press from where the box sits: 4 by default, 5 under
        /// MA_LT, 6 under Chart_Mode_S2. For example, a grandparent named Chart_Mode_S2 gives 4,
        /// then 6, and the key passes unfiltered.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // A ParentControl named Chart_T4 skips the grandparent lookup: length 4 and no digit
            // filter.
            if (_parentControl != null && _parentControl.Name == "Chart_T4")
            {
                this.MaxLength = 4;
                base.OnKeyPress(e);
                return;
            }

            this.MaxLength = 4;
            if (this.Parent.Parent.Name == "MA_LT")
            {
                this.MaxLength = 5;
            }
            if (this.Parent.Parent.Name == "Chart_Mode_S2")
            {
                this.MaxLength = 6;
            }
            // Boxes under these containers are only length-limited, and base.OnKeyPress still
            // raises KeyPress for them.
            if (this.Parent.Parent.Name == "Chart_Mode_S2" || this.Parent.Parent.Name == "MA_LT" || this.Parent.Parent.Name == "Chart_T4")
            {
                base.OnKeyPress(e);
                return;
            }
            string key = e.KeyChar.ToString();
            byte[] asciiBytes = Encoding.UTF8.GetBytes(key);
            // Setting Handled keeps the character out of the box, while control characters such as
            // backspace still pass. This path skips base.OnKeyPress, so KeyPress subscribers are
            // not called.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Assigning Text re-enters this method with "--", which does not match, so it stops
            // after one level. TextChanged subscribers then see "--" twice: once from the inner
            // call and once from the base call below.
            if (this.Text == "--.--")
            {
                this.Text = "--";
            }

            base.OnTextChanged (e);
        }
    }

    public class HRSFX032003TextBox : TextBox
    {
        private const int WM_PASTE = 0x0302;
        private const int WM_CONTEXTMENU = 0x007B;
        private const int WM_KEYDOWN = 0x100;

        public HRSFX032003TextBox()
        {
            this.ImeMode = ImeMode.Disable;
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_CONTEXTMENU)
            {
                return;
            }
            if (m.Msg == WM_PASTE)
            {
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// This uses the same digit filter, but always with length 4 and without calling
        /// base.OnKeyPress.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            this.MaxLength = 4;
            string key = e.KeyChar.ToString();
            byte[] asciiBytes = Encoding.UTF8.GetBytes(key);

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // "___._" becomes "___"; the re-entered call sees "___" and stops.
            if (this.Text == "___._")
            {
                this.Text = "___";
            }

            base.OnTextChanged(e);
        }
    }
    /// <summary>
    /// Menu and paste are blocked as in the others, but there is no key filter or MaxLength, so any
    /// typed character is accepted.
    /// </summary>
    public class HRSFX032003MinMaxTextBox : TextBox
    {
        private const int WM_PASTE = 0x0302;
        private const int WM_CONTEXTMENU = 0x007B;
        private const int WM_KEYDOWN = 0x100;

        public HRSFX032003MinMaxTextBox()
        {
            this.ImeMode = ImeMode.Disable;
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_CONTEXTMENU)
            {
                return;
            }
            if (m.Msg == WM_PASTE)
            {
                return;
            }
            base.WndProc(ref m);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // This is the reverse of the first box: "--" widens to "--.--", and the nested call
            // with "--.--" no longer matches.
            if (this.Text == "--")
            {
                this.Text = "--.--";
            }

            base.OnTextChanged(e);
        }
    }
}
