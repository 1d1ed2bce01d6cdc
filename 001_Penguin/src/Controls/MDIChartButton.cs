namespace Penguin.Controls
{
    /// <summary>
    /// The picture buttons of the chart window's bottom bar (zoom in/out, move to the oldest,
    /// previous, next and latest screen): an MDIButton that shows ImageClick while pressed and
    /// draws without flicker.
    /// </summary>
    public class MDIChartButton : MDIButton
    {
        public MDIChartButton()
        {
            DoubleBuffered = true;
            SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        }
    }
}
