/*
 * Paints a TextBox's text itself in black with DrawString inside the display rectangle, because
 * the constructor turns on UserPaint; the base paint runs afterward.
 */
using System.Drawing;
using System.Windows.Forms;
namespace Penguin.Controls
{
    public class PTextbox : TextBox
    {

        #region Public method
        public PTextbox()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
        }
        #endregion
        protected override void OnPaint(PaintEventArgs e)
        {
            SolidBrush brush = new SolidBrush(Color.Black);
            Rectangle r = this.DisplayRectangle;
            e.Graphics.DrawString(this.Text, this.Font, brush, r, StringFormat.GenericDefault);
            base.OnPaint(e);
        }
    }
}
