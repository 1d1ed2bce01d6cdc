/*
 * Provides a DataGridView column whose cells draw a slash-separated value piece by piece, each
 * piece in the normal text colour or in red. The column only supplies
 * MultiColourDataGridViewTextBoxCell as its template. The cell's Paint fills the alternating row
 * background from ThemeManager colours and lets the base cell paint with an empty value. It then
 * splits the formatted value with GetConsectiveNumbers and draws the pieces with
 * PrintConsectiveNumbers. Which pieces turn red comes from the cell's LstIsFormat list, indexed by
 * piece. The pieces are drawn right-aligned, or cut short with "..." when the whole value is wider
 * than the cell.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using Penguin.AppCode;
using Penguin.AppCode.Data.Setting;
using GlobalClass = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls
{
    public class MultiColourDataGridViewTextBoxColumn : DataGridViewColumn
    {
        public MultiColourDataGridViewTextBoxColumn()
            : base(new MultiColourDataGridViewTextBoxCell())
        {
            // The cell constructor sets the same middle-right alignment on each cell's own style.
            this.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
           
        }

        public override object Clone()
        {
            // base.Clone builds the copy; the cast only narrows the returned reference to this
            // column type.
            return base.Clone() as MultiColourDataGridViewTextBoxColumn;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(100);
            sb.Append("MultiColourDataGridViewTextBoxColumn { Name=");
            sb.Append(Name);
            sb.Append(", Index=");
            sb.Append(Index.ToString(System.Globalization.CultureInfo.CurrentCulture));
            sb.Append(" }");
            return sb.ToString();
        }
    }
    class MultiColourDataGridViewTextBoxCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Entry i says whether piece i of the slash-split value is drawn with the highlight brush;
        /// entries are set by callers, and an empty list leaves every piece in the normal colour.
        /// </summary>
        private ArrayList _lstIsFormat;

        public ArrayList LstIsFormat
        {
            get { return _lstIsFormat; }
            set { _lstIsFormat = value; }
        }

        public MultiColourDataGridViewTextBoxCell()
            : base()
        {
            _lstIsFormat = new ArrayList();
            // The cell's own style starts transparent and right-aligned; Paint overwrites the back
            // colour on the style it is handed each time.
            this.Style.BackColor = Color.Transparent;
            this.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Even rows get DataGridViewCellColor1 and odd rows Color2, e.g. row 4 gets Color1 and
            // row 5 gets Color2. This changes the passed style, which the base paint and
            // PaintBorder below then use.
            cellStyle.BackColor = ((rowIndex % 2) == 0) ? GlobalClass.ColorSettings.DataGridViewCellColor1 : GlobalClass.ColorSettings.DataGridViewCellColor2;
            // The text colour is the theme's common text colour, except for a selected cell under
            // the light theme, which uses the default cell colour.
            Color colorValue = ColorSetting.CurrentThemeSetting.LSCommonTextColor;            

            if (this.Selected && GlobalClass.LSColor == eLSColor.LightColor)
            {
                colorValue = GlobalClass.ColorSettings.DataGridViewDefaultCellColor;
            }
            using (SolidBrush backBrush = new SolidBrush(cellStyle.BackColor))
            {
                // The whole cell is filled before the base paint, so the alternating colour sits
                // under everything drawn afterwards.
                graphics.FillRectangles(backBrush, new Rectangle[] { cellBounds });
            }
            // An empty formatted value lets the base cell draw background, selection and focus
            // without text; the text is drawn piece by piece further down.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, "", errorText, cellStyle, advancedBorderStyle, paintParts);
            // The clone takes the opposite row's colour, and the second base paint only covers a
            // one-pixel strip at the cell's right edge, e.g. X 200 and width 80 gives a strip at X
            // 279.
            DataGridViewCellStyle dataGridViewCellStyle = cellStyle.Clone();
            dataGridViewCellStyle.BackColor = ((rowIndex % 2) == 1) ? GlobalClass.ColorSettings.DataGridViewCellColor1 : GlobalClass.ColorSettings.DataGridViewCellColor2;
            dataGridViewCellStyle.SelectionBackColor = GlobalClass.ColorSettings.DataGridViewCellColor1;

            Rectangle newRect = new Rectangle(cellBounds.X + cellBounds.Width - 1, cellBounds.Y, 1, cellBounds.Height);

            base.Paint(graphics, clipBounds, newRect, rowIndex, cellState, value, "", errorText, dataGridViewCellStyle, advancedBorderStyle, paintParts);

            //--Dinamically found the correct Font size--//
            int headerFontSize = GlobalClass.GetHeaderFontSize();

            //---  Check Style of Each Char when is consecutive or not  ---//
            System.Drawing.Brush consecutiveCharColor = Brushes.Green;
            // The font size comes from GetHeaderFontSize in pixels; this font and the text brush
            // are created per paint and disposed once the pieces are drawn.
            System.Drawing.Font drawFont = new System.Drawing.Font(GlobalClass.ColorSettings.GeneralFont.FontFamily, headerFontSize, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
            // The formatted value is cast directly, so it has to be a string for the split below.
            string valueString = (string)formattedValue;

            SolidBrush textColorBrush = new SolidBrush(colorValue);
            // Pieces not flagged in LstIsFormat use the text colour brush, flagged pieces use
            // Brushes.Red; the slash separators always use the text colour.
            StringPrintInfo[] toPrint = GetConsectiveNumbers(valueString, textColorBrush, Brushes.Red);
            PrintConsectiveNumbers(toPrint, graphics, drawFont, consecutiveCharColor, cellBounds, StringFormat.GenericDefault);
            textColorBrush.Dispose();
            drawFont.Dispose();

            // The border goes on last so the pieces drawn above do not cover it.
            base.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
        }

        /// <summary>
        /// One drawable piece of the cell text paired with the brush it is drawn with.
        /// </summary>
        public struct StringPrintInfo
        {
            public string str;
            public Brush brush;

        }

        /// <summary>
        /// Splits the input on '/' and returns the pieces with a slash piece between each pair. For
        /// "12/34/56" with LstIsFormat [false, true] it returns five entries: "12" original, "/",
        /// "34" consecutive, "/", and "56" original, because index 2 is missing and the lookup
        /// falls back. The input must not be null.
        /// </summary>
        public StringPrintInfo[] GetConsectiveNumbers(string input, Brush bOriginal, Brush bConsecutive)
        {
            List<StringPrintInfo> lst = new List<StringPrintInfo>();
            StringPrintInfo printInfo;

            Array Array = input.Split('/');
            for (int i = 0; i < Array.Length; i++)
            {

                printInfo.str = Array.GetValue(i).ToString();
                if (LstIsFormat.Count > 0)
                {
                    // An index past the end of LstIsFormat, or an entry that is not a bool, throws
                    // inside the try and the piece keeps the original brush.
                    try
                    {
                        printInfo.brush = ((bool)LstIsFormat[i] ? bConsecutive : bOriginal);
                    }
                    catch
                    {
                        printInfo.brush = bOriginal;
                    }
                }
                else
                {
                    printInfo.brush = bOriginal;
                }
                lst.Add(printInfo);

                // A separator is added only between pieces, never after the last one.
                if ((i + 1) < Array.Length)
                {
                    printInfo.str = "/";
                    printInfo.brush = bOriginal;
                    lst.Add(printInfo);
                }
            }
            return lst.ToArray();
        }
        /// <summary>
        /// Lays the pieces out left to right inside cellBounds in two passes. The first pass totals
        /// their measured widths. The second pass works out each piece's offset from that total and
        /// either right-aligns the whole run or shortens pieces to fit. The textBrush argument is
        /// not read; each piece uses its own brush.
        /// </summary>
        public void PrintConsectiveNumbers(StringPrintInfo[] toPrint, System.Drawing.Graphics graphics, System.Drawing.Font font, System.Drawing.Brush textBrush, System.Drawing.Rectangle cellBounds, StringFormat stringFormat)
        {
            float oldDistance = 0f;
            float fontHeight = 12.0f;
            float totalWidth = 0f;
            //Print to verify if the cell have space
            foreach (StringPrintInfo i in toPrint)
            {
                // A "t" piece counts as 10 pixels narrower in the total width, matching the
                // tighter spacing used around it in the second pass.
                if (i.str.Equals("t"))
                {
                    totalWidth = totalWidth - 10.0f;
                }
                totalWidth += graphics.MeasureString(i.str, font).Width;
                // The height kept is that of the last measured piece, and it is used to centre
                // every piece vertically.
                fontHeight = graphics.MeasureString(i.str, font).Height;
            }

            for (int i = 0; i < toPrint.Length; i++)
            {
                // The offset advances by the width of the previous piece, with tighter spacing
                // next to a "t" piece.
                if (i > 0)
                {
                    // For a "t" piece the offset grows by the previous width minus 5. For the
                    // piece right after a "t" it grows by a fixed 6 pixels. Otherwise it grows by
                    // the full previous width.
                    System.Drawing.SizeF prevSize = graphics.MeasureString(toPrint[i - 1].str, font);
                    if (toPrint[i].str.Equals("t"))
                    {
                        oldDistance += prevSize.Width - 5.0f;
                    }
                    else if (toPrint[i - 1].str.Equals("t"))
                    {
                        oldDistance += 6;
                    }
                    else
                    {
                        oldDistance += prevSize.Width;
                    }
                }

                // Centres the text vertically plus one pixel, e.g. a cell 22 high and a text
                // height of 14 give a top of 5.
                float yPoint = ((cellBounds.Height - fontHeight) / 2) + 1f;
                // When the total is wider than the cell, each piece is drawn from its left offset
                // instead of right-aligned.
                if (cellBounds.Width < totalWidth)
                {
                    string newStr = toPrint[i].str;
                    // Lengths are tried from the full piece downward. The first one that ends at
                    // least 5 pixels before the right edge is drawn, with "..." drawn 10 pixels
                    // from the right edge in the same brush. A piece with no fitting prefix is not
                    // drawn.
                    for (int j = newStr.Length; j > 0; --j)
                    {
                        //Trim the String and see if we got eneugh space to print the string                      

                        newStr = newStr.Substring(0, j);
                        if (cellBounds.X + oldDistance + graphics.MeasureString(newStr, font).Width <= cellBounds.X + cellBounds.Width - 5)
                        {
                            graphics.DrawString(newStr, font, toPrint[i].brush, cellBounds.X + oldDistance, cellBounds.Y + yPoint, stringFormat);
                            graphics.DrawString("...", font, toPrint[i].brush, cellBounds.X + cellBounds.Width - 10, cellBounds.Y + yPoint, stringFormat);
                            break;
                        }
                    }
                }
                else
                {
                    // Right-aligns the run, e.g. a cell 100 wide with a total of 60 starts the
                    // first piece 40 pixels in, and later pieces follow at their offsets.
                    graphics.DrawString(toPrint[i].str, font, toPrint[i].brush, cellBounds.X + cellBounds.Width - totalWidth + oldDistance, cellBounds.Y + yPoint, stringFormat);
                }
            }
        }
    }
}
