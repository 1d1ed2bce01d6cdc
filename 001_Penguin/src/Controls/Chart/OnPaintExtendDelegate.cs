/*
 * Declares a delegate that receives a Graphics surface for extra painting.
 */
using System.Drawing;

namespace Penguin.Controls.Chart
{
    public delegate void OnPaintExtendDelegate(Graphics graphic);
}
