using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Penguin.Controls.Datagridview
{
    /// <summary>
    /// Cell that keeps the last ticks of a rate (AddRate) and draws them as a line from the
    /// oldest on the left to the newest on the right, scaled between their low and high.
    /// </summary>
    public class TickRateCell : DataGridViewTextBoxCell
    {
        private const int MAX_TICKS = 30;

        private readonly List<double> _rates = new List<double>();

        /// <summary>
        /// Adds a rate; a text that is no number is skipped. Beyond MAX_TICKS the oldest is
        /// dropped.
        /// </summary>
        public void AddRate(string rate)
        {
            double value;
            if (!double.TryParse(rate, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return;
            }
            _rates.Add(value);
            if (_rates.Count > MAX_TICKS)
            {
                _rates.RemoveAt(0);
            }
            if (DataGridView != null && RowIndex >= 0)
            {
                DataGridView.InvalidateCell(this);
            }
        }

        public override object Clone()
        {
            TickRateCell cell = (TickRateCell)base.Clone();
            cell._rates.AddRange(_rates);
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            if (_rates.Count < 2)
            {
                return;
            }
            double low = double.MaxValue;
            double high = double.MinValue;
            foreach (double rate in _rates)
            {
                low = rate < low ? rate : low;
                high = rate > high ? rate : high;
            }
            Rectangle area = Rectangle.Inflate(cellBounds, -3, -3);
            PointF[] points = new PointF[_rates.Count];
            for (int i = 0; i < _rates.Count; i++)
            {
                float x = area.Left + area.Width * i / (float)(MAX_TICKS - 1);
                float y = high == low ? area.Top + area.Height / 2f : (float)(area.Bottom - (_rates[i] - low) / (high - low) * area.Height);
                points[i] = new PointF(x, y);
            }
            using (Pen pen = new Pen(cellStyle.ForeColor))
            {
                graphics.DrawLines(pen, points);
            }
        }
    }
}
