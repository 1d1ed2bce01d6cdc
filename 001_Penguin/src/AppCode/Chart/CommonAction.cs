using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Xml.Serialization;
using Penguin.AppCode.SettingTemplate;
using Penguin.Forms;

namespace Penguin.AppCode.Chart
{
    public class CommonAction
    {
        /// <summary>
        /// Write insert number only
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void insertNumber(Object sender, KeyPressEventArgs e)
        {
            // Control keys such as Backspace pass this filter, so editing still works; only
            // printable non-digit characters are blocked.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            TextBox txt = sender as TextBox;
            // When the text starts with defaulValue, the handled flag is set again below, which
            // keeps the non-digit block above for that case.
            if (txt.Text.IndexOf(CommonValue.defaulValue) == 0)
            {
                if (txt.Text.Length > 1 && txt.Text.IndexOf(CommonValue.defaulValue) == 1)
                {
                    e.Handled = true;
                    return;
                }
                else
                {
                    e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar);
                    return;
                }
            }

        }
        /// <summary>
        /// write insert number and dot position only
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void insertNumberWithDot(Object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Write with acction when use typing value in text box
        /// </summary>
        /// <param name="txt"></param>
        public static void setDefaultValue(TextBox txt)
        {
            // A text starting with checkValue that has it again at index 1 collapses to a single
            // checkValue.
            if (txt.Text.StartsWith(CommonValue.checkValue) && txt.Text.IndexOf(CommonValue.checkValue) == 1)
            {
                txt.Text = CommonValue.checkValue;
            }

            if (txt.Text.StartsWith(CommonValue.checkValue) && txt.Text.IndexOf(CommonValue.checkValue) != 1)
            {
                // A leading checkValue not repeated at index 1 limits the box to 4 characters.
                txt.MaxLength = 4;
            }
            txt.Select(txt.Text.Length, 0);//change cusor to the end
            // Convert.ToInt32 throws on a non-numeric text, so callers should pair this with the
            // digit-only key filters.
            if (txt.Text != CommonValue.emptyString)
            {
                // Values above maxValue are clamped, e.g. 1500 becomes "1000".
                if (Convert.ToInt32(txt.Text) > CommonValue.maxValue)
                {
                    txt.Text = CommonValue.maxValue + CommonValue.emptyString;
                }
            }
        }
        /// <summary>
        /// When leavy from the textbox
        /// </summary>
        /// <param name="txt"></param>
        public static void textboxLeave(TextBox txt, String initValue)
        {
            // An empty box is first restored to initValue, so the parse below always sees a value.
            if (txt.Text == CommonValue.emptyString)
            {
                txt.Text = initValue;
            }

            // A value equal to checkValue is also replaced by initValue; int.Parse throws if
            // initValue is not numeric.
            if (int.Parse(txt.Text) == int.Parse(CommonValue.checkValue))
            {
                txt.Text = initValue;
            }
        }

    }
}
