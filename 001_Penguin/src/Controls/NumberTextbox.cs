/*
 * Restricts a TextBox by suppressing its context menu, filtering pastes and rejecting typed
 * characters whose UTF-8 form needs more than one byte. WndProc handles the paste and menu
 * messages, and OnKeyPress handles typing. NumberLength caps the length of pasted text once
 * hyphens are removed.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Penguin.Controls
{
    public class NumberTextbox : TextBox
    {
        private const Int32 WM_PASTE = 0x0302;
        private const Int32 WM_CONTEXTMENU = 0x7B;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Maximum pasted length, counting characters other than hyphens; defaults to 100.
        /// </summary>
        private int numberLength = 100;

        public NumberTextbox()
        {
        }

        public int NumberLength
        {
            get { return numberLength; }
            set { numberLength = value; }
        }
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_CONTEXTMENU)
            {
                return;
            }
            else if (m.Msg == WM_PASTE)
            {
                // The box is cleared before the checks, so a rejected paste still leaves it empty.
                this.Text = "";
                // IsMatch accepts any text containing two or more digits, optionally with one
                // hyphen between, e.g. "123-4567" passes with a length of 7 once the hyphen is
                // removed.
                if (!Regex.IsMatch(Clipboard.GetText(), @"\d+-?\d+"))
                {
                    return;
                }
                if (Clipboard.GetText().Replace("-", "").Length > NumberLength)
                {
                    return;
                }
            }
            base.WndProc(ref m);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            String numbers = e.KeyChar.ToString();
            // Only characters that encode to a single UTF-8 byte pass; ASCII letters and symbols
            // are not blocked here.
            if (Encoding.UTF8.GetBytes(numbers).Length > 1)
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
