using System.Drawing;
using System.Windows.Forms;
using Penguin.AppCode.Chart;
using ColorPanel = Penguin.Controls.HRSFX070000.ColorPanel;

namespace Penguin.Controls.Chart
{
    /// <summary>
    /// One line of an indicator setting panel laid out like the others (ChartROC): show check box,
    /// period box, colour, line type and width. The period box is left out for a line without a
    /// period of its own.
    /// </summary>
    internal class ChartSettingLine
    {
        public readonly CheckBox Toggle = new CheckBox();
        public readonly HRSFX032002TextBox Param = new HRSFX032002TextBox();
        public readonly ColorPanel Color = new ColorPanel();
        public readonly ComboBox LineType = new ComboBox();
        public readonly LineWidthCombobox LineWidth = new LineWidthCombobox();

        public ChartSettingLine(Control parent, int top, bool hasParam)
        {
            Toggle.SetBounds(10, top, 120, 20);
            Param.SetBounds(135, top, 40, 20);
            Param.Visible = hasParam;
            Param.KeyPress += (s, e) => CommonAction.insertNumber(s, e);
            Color.SetBounds(185, top, 20, 20);
            LineType.SetBounds(215, top, 90, 20);
            LineType.DropDownStyle = ComboBoxStyle.DropDownList;
            LineWidth.SetBounds(315, top, 60, 20);
            LineWidth.DropDownStyle = ComboBoxStyle.DropDownList;
            // Only the thin line types take a width, as in the other panels.
            LineType.SelectedIndexChanged += (s, e) => LineWidth.Enabled = LineType.SelectedIndex < 3;
            parent.Controls.AddRange(new Control[] { Toggle, Param, Color, LineType, LineWidth });
        }

        public void SetItems(object[] lineTypes)
        {
            LineType.Items.Clear();
            LineType.Items.AddRange(lineTypes);
            LineWidth.Items.Clear();
            for (int i = 1; i <= 5; i++)
            {
                LineWidth.Items.Add(new LineWidthCombobox.LineWidthComboBoxItem(i));
            }
        }

        public void Load(bool toggle, double param, Color color, int lineType, int lineWidth)
        {
            Toggle.Checked = toggle;
            Param.Text = param.ToString();
            Color.SelectedColor = color;
            LineType.SelectedIndex = lineType;
            LineWidth.SelectedIndex = lineWidth - 1;
        }

        /// <summary>
        /// The period typed, or the given one when the box is empty or zero.
        /// </summary>
        public double GetParam(double current)
        {
            double value;
            return double.TryParse(Param.Text, out value) && value > 0 ? value : current;
        }

        public int GetLineWidth()
        {
            LineWidthCombobox.LineWidthComboBoxItem item = LineWidth.SelectedItem as LineWidthCombobox.LineWidthComboBoxItem;
            return item != null ? item.LineWidth : 1;
        }

        public void ApplyTheme(Color foreColor)
        {
            Toggle.ForeColor = foreColor;
        }
    }
}

namespace Penguin.Controls.Chart
{
    /// <summary>
    /// Items of the line-type combo boxes (solid, dash, dash-dot, then the same at width 2), as
    /// ChartROC lists them.
    /// </summary>
    internal static class ChartSettingLineTypes
    {
        public static object[] Get(System.Resources.ResourceManager rm, System.Globalization.CultureInfo info)
        {
            return new object[] { rm.GetString(js.bta(294614), info), rm.GetString(js.bta(291684), info), rm.GetString(js.bta(291671), info),
                rm.GetString(js.bta(291640), info), rm.GetString(js.bta(291628), info), rm.GetString(js.bta(291602), info) };
        }
    }
}
