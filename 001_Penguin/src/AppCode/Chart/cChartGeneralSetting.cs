/*
 * Holds the general chart settings: one background colour plus nine grid lines, each with an
 * on/off toggle, a colour and an integer line value. Each Color is exposed twice. The Color
 * property is marked XmlIgnore, and an int twin that XmlSerializer writes carries the value, so
 * saved XML holds ARGB integers. transferData copies a source object's values into the inherited
 * toggle, colour and line-style lists in a fixed order, and ToString(bool) flattens the same
 * values into one '='-joined string. Which default palette an instance starts with depends on
 * which constructor built it.
 */
using System;
using System.Drawing;
using System.Text;
using System.Xml.Serialization;

namespace Penguin.AppCode.Chart
{
    public class cChartGeneralSetting : cChartSetting
    {
        /// <summary>
        /// GUI identifier stamped into the inherited m_iGUIID by both constructors; it is public
        /// and static, so changing it affects every instance created afterwards.
        /// </summary>
        public static int CCHARTGENERALSETTING_GUIID = 1;
        /// <summary>
        /// Static, so all instances share one reference: each call to the EventCentral constructor
        /// replaces the value every other instance sees.
        /// </summary>
        [NonSerialized]
        private static EventCentral m_eventCentral = null;

        /// <summary>
        /// XmlSerializer skips this Color property; ColorBackgroundRGB below carries the same value
        /// into and out of XML.
        /// </summary>
        [XmlIgnore]
        public Color ColorBackground
        {
            get { return colorBackground; }
            set { colorBackground = value; }
        }
        /// <summary>
        /// ToArgb packs alpha, red, green and blue into one signed int, and an opaque colour has
        /// alpha 0xFF, so its stored value is negative; the setter rebuilds the Color with
        /// FromArgb, keeping all four channels.
        /// </summary>
        public int ColorBackgroundRGB
        {
            get { return colorBackground.ToArgb(); }
            set { colorBackground = Color.FromArgb(value); }
        }
        /// <summary>
        /// The nine toggles, nine grid colours and nine line values share one order (VerticalMin,
        /// Vertical, VerticalSubsidiary, CycleLine1 to 4, HorizontalMin, Horizontal), which
        /// transferData and ToString both follow.
        /// </summary>
        public bool ToggleVerticalMin
        {
            get { return toggleVerticalMin; }
            set { toggleVerticalMin = value; }
        }
        public bool ToggleVertical
        {
            get { return toggleVertical; }
            set { toggleVertical = value; }
        }
        public bool ToggleVerticalSubsidiary
        {
            get { return toggleVerticalSubsidiary; }
            set { toggleVerticalSubsidiary = value; }
        }
        public bool ToggleVerticalCycleLine1
        {
            get { return toggleVerticalCycleLine1; }
            set { toggleVerticalCycleLine1 = value; }
        }
        public bool ToggleVerticalCycleLine2
        {
            get { return toggleVerticalCycleLine2; }
            set { toggleVerticalCycleLine2 = value; }
        }
        public bool ToggleVerticalCycleLine3
        {
            get { return toggleVerticalCycleLine3; }
            set { toggleVerticalCycleLine3 = value; }
        }
        public bool ToggleVerticalCycleLine4
        {
            get { return toggleVerticalCycleLine4; }
            set { toggleVerticalCycleLine4 = value; }
        }
        public bool ToggleHorizontalMin
        {
            get { return toggleHorizontalMin; }
            set { toggleHorizontalMin = value; }
        }
        public bool ToggleHorizontal
        {
            get { return toggleHorizontal; }
            set { toggleHorizontal = value; }
        }
        [XmlIgnore]
        public Color ColorVerticalMin
        {
            get { return colorVerticalMin; }
            set { colorVerticalMin = value; }
        }
        public int ColorVerticalMinRGB
        {
            get { return colorVerticalMin.ToArgb(); }
            set { colorVerticalMin = Color.FromArgb(value); }
        }
        [XmlIgnore]
        public Color ColorVertical
        {
            get { return colorVertical; }
            set { colorVertical = value; }
        }
        public int ColorVerticalRGB
        {
            get { return colorVertical.ToArgb(); }
            set { colorVertical = Color.FromArgb(value); }
        }
        [XmlIgnore]
        public Color ColorVerticalSubsidiary
        {
            get { return colorVerticalSubsidiary; }
            set { colorVerticalSubsidiary = value; }
        }
        public int ColorVerticalSubsidiaryRGB
        {
            get { return colorVerticalSubsidiary.ToArgb(); }
            set { colorVerticalSubsidiary = Color.FromArgb(value); }
        }
        [XmlIgnore]
        public Color ColorVerticalCycleLine1
        {
            get { return colorVerticalCycleLine1; }
            set { colorVerticalCycleLine1 = value; }
        }
        public int ColorVerticalCycleLine1RGB
        {
            get { return colorVerticalCycleLine1.ToArgb(); }
            set { colorVerticalCycleLine1 = Color.FromArgb(value); }
        }
        [XmlIgnore]
        public Color ColorVerticalCycleLine2
        {
            get { return colorVerticalCycleLine2; }
            set { colorVerticalCycleLine2 = value; }
        }
        public int ColorVerticalCycleLine2RGB
        {
            get { return colorVerticalCycleLine2.ToArgb(); }
            set { colorVerticalCycleLine2 = Color.FromArgb(value); }
        }
        [XmlIgnore]
        public Color ColorVerticalCycleLine3
        {
            get { return colorVerticalCycleLine3; }
            set { colorVerticalCycleLine3 = value; }
        }
        public int ColorVerticalCycleLine3RGB
        {
            get { return colorVerticalCycleLine3.ToArgb(); }
            set { colorVerticalCycleLine3 = Color.FromArgb(value); }
        }
        [XmlIgnore]
        public Color ColorVerticalCycleLine4
        {
            get { return colorVerticalCycleLine4; }
            set { colorVerticalCycleLine4 = value; }
        }
        public int ColorVerticalCycleLine4RGB
        {
            get { return colorVerticalCycleLine4.ToArgb(); }
            set { colorVerticalCycleLine4 = Color.FromArgb(value); }
        }
        [XmlIgnore]
        public Color ColorHorizontalMin
        {
            get { return colorHorizontalMin; }
            set { colorHorizontalMin = value; }
        }
        public int ColorHorizontalMinRGB
        {
            get { return colorHorizontalMin.ToArgb(); }
            set { colorHorizontalMin = Color.FromArgb(value); }
        }
        [XmlIgnore]
        public Color ColorHorizontal
        {
            get { return colorHorizontal; }
            set { colorHorizontal = value; }
        }
        public int ColorHorizontalRGB
        {
            get { return colorHorizontal.ToArgb(); }
            set { colorHorizontal = Color.FromArgb(value); }
        }
        /// <summary>
        /// Plain ints with no range check; here they are only copied into m_arrLineStyle and into
        /// the ToString output, so any int is accepted.
        /// </summary>
        public int LineVerticalMin
        {
            get { return lineVerticalMin; }
            set { lineVerticalMin = value; }
        }
        public int LineVertical
        {
            get { return lineVertical; }
            set { lineVertical = value; }
        }
        public int LineVerticalSubsidiary
        {
            get { return lineVerticalSubsidiary; }
            set { lineVerticalSubsidiary = value; }
        }
        public int LineVerticalCycleLine1
        {
            get { return lineVerticalCycleLine1; }
            set { lineVerticalCycleLine1 = value; }
        }
        public int LineVerticalCycleLine2
        {
            get { return lineVerticalCycleLine2; }
            set { lineVerticalCycleLine2 = value; }
        }
        public int LineVerticalCycleLine3
        {
            get { return lineVerticalCycleLine3; }
            set { lineVerticalCycleLine3 = value; }
        }
        public int LineVerticalCycleLine4
        {
            get { return lineVerticalCycleLine4; }
            set { lineVerticalCycleLine4 = value; }
        }
        public int LineHorizontalMin
        {
            get { return lineHorizontalMin; }
            set { lineHorizontalMin = value; }
        }
        public int LineHorizontal
        {
            get { return lineHorizontal; }
            set { lineHorizontal = value; }
        }

        /// <summary>
        /// Copied into the inherited m_bVisible by transferData but not written by ToString.
        /// </summary>
        public bool VisibleGeneral
        {
            get { return visibleGeneral; }
            set { visibleGeneral = value; }
        }

        /// <summary>
        /// These initializers are the palette an instance keeps when built through the EventCentral
        /// constructor; the parameterless constructor replaces every grid colour with a different
        /// one, while the background and toggles end up the same.
        /// </summary>
        private Color colorBackground = ColorTranslator.FromHtml("#3D556E");
        private bool toggleVerticalMin = true;
        private bool toggleVertical = true;
        private bool toggleVerticalSubsidiary = true;
        private bool toggleVerticalCycleLine1 = true;
        private bool toggleVerticalCycleLine2 = true;
        private bool toggleVerticalCycleLine3 = true;
        private bool toggleVerticalCycleLine4 = true;
        private bool toggleHorizontalMin = true;
        private bool toggleHorizontal = true;
        private Color colorVerticalMin = ColorTranslator.FromHtml("#656565");
        private Color colorVertical = ColorTranslator.FromHtml("#2E4558");
        private Color colorVerticalSubsidiary = ColorTranslator.FromHtml("#3D556E");
        private Color colorVerticalCycleLine1 = ColorTranslator.FromHtml("#009ED6");
        private Color colorVerticalCycleLine2 = ColorTranslator.FromHtml("#008D00");
        private Color colorVerticalCycleLine3 = ColorTranslator.FromHtml("#FF00FF");
        private Color colorVerticalCycleLine4 = ColorTranslator.FromHtml("#8D2636");
        private Color colorHorizontalMin = ColorTranslator.FromHtml("#5A6F89");
        private Color colorHorizontal = ColorTranslator.FromHtml("#3D556E");
        /// <summary>
        /// Neither an initializer nor a constructor assigns these, so the line values start at 0
        /// and visibleGeneral at false until a setter or deserialization changes them.
        /// </summary>
        private int lineVerticalMin;
        private int lineVertical;
        private int lineVerticalSubsidiary;
        private int lineVerticalCycleLine1;
        private int lineVerticalCycleLine2;
        private int lineVerticalCycleLine3;
        private int lineVerticalCycleLine4;
        private int lineHorizontalMin;
        private int lineHorizontal;
        private bool visibleGeneral;

        /// <summary>
        /// Passes the event hub to the base class and also stores it in the static field; the
        /// colours stay at the field-initializer values because this constructor does not reassign
        /// them.
        /// </summary>
        public cChartGeneralSetting(EventCentral _eventCentral) : base(_eventCentral)
        {
            m_iGUIID = CCHARTGENERALSETTING_GUIID;
            m_eventCentral = _eventCentral;
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor and uses this one, so a
        /// deserialized object starts from this palette and then has each serialized property,
        /// including the RGB ints, written over it. No EventCentral is passed here, so
        /// m_eventCentral keeps whatever the last EventCentral-constructed instance stored.
        /// </summary>
        public cChartGeneralSetting()
        {
            colorBackground = ColorTranslator.FromHtml("#3D556E");
            toggleVerticalMin = true;
            toggleVertical = true;
            toggleVerticalSubsidiary = true;
            toggleVerticalCycleLine1 = true;
            toggleVerticalCycleLine2 = true;
            toggleVerticalCycleLine3 = true;
            toggleVerticalCycleLine4 = true;
            toggleHorizontalMin = true;
            toggleHorizontal = true;
            colorVerticalMin = ColorTranslator.FromHtml("#5A6F89");
            colorVertical = ColorTranslator.FromHtml("#3D556E");
            colorVerticalSubsidiary = ColorTranslator.FromHtml("#656565");
            colorVerticalCycleLine1 = ColorTranslator.FromHtml("#E2BD04");
            colorVerticalCycleLine2 = ColorTranslator.FromHtml("#FF0000");
            colorVerticalCycleLine3 = ColorTranslator.FromHtml("#C00000");
            colorVerticalCycleLine4 = ColorTranslator.FromHtml("#FFFF00");
            colorHorizontalMin = ColorTranslator.FromHtml("#7F0000");
            colorHorizontal = ColorTranslator.FromHtml("#656565");
            Initialize();
        }

        /// <summary>
        /// Sets only the GUI id, the same value the EventCentral constructor assigns inline.
        /// </summary>
        private void Initialize()
        {
            m_iGUIID = CCHARTGENERALSETTING_GUIID;
        }

        /// <summary>
        /// Fills the inherited lists from obj, not from this instance, in this order: 9 toggles,
        /// then 10 colours with ColorBackground at index 0, then 9 line values. Position is each
        /// entry's only label. For example, m_arrColors[4] is ColorVerticalCycleLine1 while
        /// m_arrToggles[3] is ToggleVerticalCycleLine1, so moving one Add shifts every later index
        /// in that list.
        /// </summary>
        public void transferData(cChartGeneralSetting obj)
        {
            ReNewArrayList();

            m_arrToggles.Add(obj.ToggleVerticalMin);
            m_arrToggles.Add(obj.ToggleVertical);
            m_arrToggles.Add(obj.ToggleVerticalSubsidiary);
            m_arrToggles.Add(obj.ToggleVerticalCycleLine1);
            m_arrToggles.Add(obj.ToggleVerticalCycleLine2);
            m_arrToggles.Add(obj.ToggleVerticalCycleLine3);
            m_arrToggles.Add(obj.ToggleVerticalCycleLine4);
            m_arrToggles.Add(obj.ToggleHorizontalMin);
            m_arrToggles.Add(obj.ToggleHorizontal);

            // The background is included only in the colour list, which is why the colour list is
            // one longer than the toggle and line-style lists.
            m_arrColors.Add(obj.ColorBackground);
            m_arrColors.Add(obj.ColorVerticalMin);
            m_arrColors.Add(obj.ColorVertical);
            m_arrColors.Add(obj.ColorVerticalSubsidiary);
            m_arrColors.Add(obj.ColorVerticalCycleLine1);
            m_arrColors.Add(obj.ColorVerticalCycleLine2);
            m_arrColors.Add(obj.ColorVerticalCycleLine3);
            m_arrColors.Add(obj.ColorVerticalCycleLine4);
            m_arrColors.Add(obj.ColorHorizontalMin);
            m_arrColors.Add(obj.ColorHorizontal);

            m_arrLineStyle.Add(obj.LineVerticalMin);
            m_arrLineStyle.Add(obj.LineVertical);
            m_arrLineStyle.Add(obj.LineVerticalSubsidiary);
            m_arrLineStyle.Add(obj.LineVerticalCycleLine1);
            m_arrLineStyle.Add(obj.LineVerticalCycleLine2);
            m_arrLineStyle.Add(obj.LineVerticalCycleLine3);
            m_arrLineStyle.Add(obj.LineVerticalCycleLine4);
            m_arrLineStyle.Add(obj.LineHorizontalMin);
            m_arrLineStyle.Add(obj.LineHorizontal);
            // Read from obj, like the lists above.
            m_bVisible = obj.VisibleGeneral;
        }

        /// <summary>
        /// Joins 28 values with '=' in this order: background ARGB, the nine toggles as 'True' or
        /// 'False', the nine grid colours as signed ARGB ints, then the nine line values. Unlike
        /// transferData, the background comes before the toggles, and VisibleGeneral is left out.
        /// For a fresh parameterless instance, the string is a negative ARGB number followed by
        /// '=True' nine times, then the remaining values.
        /// </summary>
        public string ToString(bool m_IsDefault)
        {
            StringBuilder sb = new StringBuilder();
            string sperator = "=";

            // The first value has no leading separator and every later Append writes '=' first, so
            // the string neither starts nor ends with '='.
            sb.Append(ColorBackground.ToArgb().ToString());
            sb.Append(sperator).Append(ToggleVerticalMin.ToString());
            sb.Append(sperator).Append(ToggleVertical.ToString());
            sb.Append(sperator).Append(ToggleVerticalSubsidiary.ToString());
            sb.Append(sperator).Append(ToggleVerticalCycleLine1.ToString());
            sb.Append(sperator).Append(ToggleVerticalCycleLine2.ToString());
            sb.Append(sperator).Append(ToggleVerticalCycleLine3.ToString());
            sb.Append(sperator).Append(ToggleVerticalCycleLine4.ToString());
            sb.Append(sperator).Append(ToggleHorizontalMin.ToString());
            sb.Append(sperator).Append(ToggleHorizontal.ToString());

            // An opaque colour's ARGB int is negative, so these fields carry a leading '-';
            // splitting on '=' still separates them because '-' is not the separator.
            sb.Append(sperator).Append(ColorVerticalMin.ToArgb().ToString());
            sb.Append(sperator).Append(ColorVertical.ToArgb().ToString());
            sb.Append(sperator).Append(ColorVerticalSubsidiary.ToArgb().ToString());
            sb.Append(sperator).Append(ColorVerticalCycleLine1.ToArgb().ToString());
            sb.Append(sperator).Append(ColorVerticalCycleLine2.ToArgb().ToString());
            sb.Append(sperator).Append(ColorVerticalCycleLine3.ToArgb().ToString());
            sb.Append(sperator).Append(ColorVerticalCycleLine4.ToArgb().ToString());
            sb.Append(sperator).Append(ColorHorizontalMin.ToArgb().ToString());
            sb.Append(sperator).Append(ColorHorizontal.ToArgb().ToString());

            // Written last, after all colours, as plain decimal ints; with no assignment they
            // appear as '=0' nine times.
            sb.Append(sperator).Append(LineVerticalMin.ToString());
            sb.Append(sperator).Append(LineVertical.ToString());
            sb.Append(sperator).Append(LineVerticalSubsidiary.ToString());
            sb.Append(sperator).Append(LineVerticalCycleLine1.ToString());
            sb.Append(sperator).Append(LineVerticalCycleLine2.ToString());
            sb.Append(sperator).Append(LineVerticalCycleLine3.ToString());
            sb.Append(sperator).Append(LineVerticalCycleLine4.ToString());
            sb.Append(sperator).Append(LineHorizontalMin.ToString());
            sb.Append(sperator).Append(LineHorizontal.ToString());

            return sb.ToString();
        }
    }
}
