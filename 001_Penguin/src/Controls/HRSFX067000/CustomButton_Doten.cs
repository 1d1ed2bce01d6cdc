using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Controls.HRSFX067000
{
    /// <summary>
    /// Reverse-order (doten) button of the quick order windows. Its font follows the window's
    /// size through UpdateFontRatio.
    /// </summary>
    public class CustomButton_Doten : Button
    {
        private float _baseFontSize;

        /// <summary>
        /// Scales the font size the button was created with by ratio, bold when asked.
        /// </summary>
        public void UpdateFontRatio(float ratio, bool isBold)
        {
            if (_baseFontSize == 0f)
            {
                _baseFontSize = Font.SizeInPoints;
            }
            Font = new Font(Font.FontFamily, _baseFontSize * ratio, isBold ? FontStyle.Bold : FontStyle.Regular);
        }
    }
}
