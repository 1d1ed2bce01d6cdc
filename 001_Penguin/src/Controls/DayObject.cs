/*
 * Holds one day's state: its date, the rectangle it occupies, and three flags. Static helpers turn
 * any date into a year-month key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Controls
{
public class DayObject
{
    /// <summary>
    /// Defaults to the moment of construction, time of day included, until Day is assigned.
    /// </summary>
    private DateTime m_Day = DateTime.Now;
    private RectangleF m_Rect = RectangleF.Empty;
    private Boolean    m_ShowPDF = false;
    private Boolean    m_DisableDay = false;
    private Boolean    m_Holidays = false;

    public static String ToString_yyyyMM(DateTime value)
    {
        // The month is zero-padded to two digits, so keys compare by year, then month.
        return String.Format("{0}{1:00}", value.Year, value.Month);
    }

    public static int ToIntFromString_yyyyMM(DateTime value)
    {
        int result;

        // Parsing the yyyyMM text gives an integer that orders like the calendar; -1 marks a
        // failed parse.
        if (int.TryParse(ToString_yyyyMM(value), out result))
            return result;

        return -1;
    }

    public DateTime Day
    {
        set { m_Day = value; }
        get { return m_Day; }
    }

    public RectangleF Rect
    {
        set { m_Rect = value; }
        get { return m_Rect; }
    }

    public Boolean ShowPDF
    {
        set { m_ShowPDF = value; }
        get { return m_ShowPDF; }
    }

    public Boolean DisableDay
    {
        set { m_DisableDay = value; }
        get { return m_DisableDay; }
    }

    public Boolean Holidays
    {
        set { m_Holidays = value; }
        get { return m_Holidays; }
    }
}

}
