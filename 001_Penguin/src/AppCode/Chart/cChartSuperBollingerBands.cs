/*
 * Stores display settings for a standard line, a chikou span line and A, B and C pairs of up and
 * down deviation lines, each deviation with an optional fill. Each setting is a property over a
 * private field with its own default. Colors are exposed twice: as a Color for drawing code and as
 * an ARGB int for XML serialization. TransferData copies another instance's values into the
 * inherited lists in a fixed order that readers index by position. ToString emits the same values
 * in the same order as one comma-separated line.
 */
using Penguin.AppCode.Chart;
using System.Drawing;
using System.Text;

namespace Penguin.AppCode.Chart
{
    public class cChartSuperBollingerBands : cChartSetting
    {
        /// <summary>
        /// The eight line toggles (standard, chikou span and the six deviation lines) default to
        /// true. The six fill toggles default to false, because their fields have no initializer.
        /// </summary>
        public bool ToggleStandardLine
        {
            get
            {
                return this._toggleStandardLine;
            }
            set
            {
                this._toggleStandardLine = value;
            }
        }

        /// <summary>
        /// TransferData puts this at m_arrToggles index 7, after the six deviation lines and the
        /// standard line. It is also the eighth field of ToString.
        /// </summary>
        public bool ToggleChikouSpanLine
        {
            get
            {
                return this._toggleChikouSpanLine;
            }
            set
            {
                this._toggleChikouSpanLine = value;
            }
        }

        /// <summary>
        /// Deviation toggles are appended up side C, B, A at indexes 0 to 2, then the standard line
        /// at 3, then down side A, B, C at 4 to 6. The same slots hold their colors, styles and
        /// widths.
        /// </summary>
        public bool ToggleDeviationAUp
        {
            get
            {
                return this._toggleDeviationAUp;
            }
            set
            {
                this._toggleDeviationAUp = value;
            }
        }

        public bool ToggleDeviationADown
        {
            get
            {
                return this._toggleDeviationADown;
            }
            set
            {
                this._toggleDeviationADown = value;
            }
        }

        /// <summary>
        /// Index 1 in every per-line list, between C up at 0 and A up at 2. Its down counterpart is
        /// at 5.
        /// </summary>
        public bool ToggleDeviationBUp
        {
            get
            {
                return this._toggleDeviationBUp;
            }
            set
            {
                this._toggleDeviationBUp = value;
            }
        }

        public bool ToggleDeviationBDown
        {
            get
            {
                return this._toggleDeviationBDown;
            }
            set
            {
                this._toggleDeviationBDown = value;
            }
        }

        public bool ToggleDeviationCUp
        {
            get
            {
                return this._toggleDeviationCUp;
            }
            set
            {
                this._toggleDeviationCUp = value;
            }
        }

        public bool ToggleDeviationCDown
        {
            get
            {
                return this._toggleDeviationCDown;
            }
            set
            {
                this._toggleDeviationCDown = value;
            }
        }

        /// <summary>
        /// Fill toggles occupy m_arrToggles 8 to 13 in the order CUp, BUp, AUp, ADown, BDown,
        /// CDown. They have color entries at the same indexes but no line style or width entries.
        /// </summary>
        public bool ToggleDeviationAUpFill
        {
            get
            {
                return this._toggleDeviationAUpFill;
            }
            set
            {
                this._toggleDeviationAUpFill = value;
            }
        }

        public bool ToggleDeviationBUpFill
        {
            get
            {
                return this._toggleDeviationBUpFill;
            }
            set
            {
                this._toggleDeviationBUpFill = value;
            }
        }

        public bool ToggleDeviationCUpFill
        {
            get
            {
                return this._toggleDeviationCUpFill;
            }
            set
            {
                this._toggleDeviationCUpFill = value;
            }
        }

        public bool ToggleDeviationADownFill
        {
            get
            {
                return this._toggleDeviationADownFill;
            }
            set
            {
                this._toggleDeviationADownFill = value;
            }
        }

        public bool ToggleDeviationBDownFill
        {
            get
            {
                return this._toggleDeviationBDownFill;
            }
            set
            {
                this._toggleDeviationBDownFill = value;
            }
        }

        public bool ToggleDeviationCDownFill
        {
            get
            {
                return this._toggleDeviationCDownFill;
            }
            set
            {
                this._toggleDeviationCDownFill = value;
            }
        }

        /// <summary>
        /// Numeric parameter for the standard line, default 21.0, placed at m_arrParams index 0 by
        /// TransferData. No range is enforced, so any double, NaN or negative included, is stored
        /// as given.
        /// </summary>
        public double ParamStandardLine
        {
            get
            {
                return this._paramStandardLine;
            }
            set
            {
                this._paramStandardLine = value;
            }
        }

        /// <summary>
        /// Appended right after ParamStandardLine, so it is at m_arrParams index 1 when the list
        /// starts empty.
        /// </summary>
        public double ParamChikouSpanLine
        {
            get
            {
                return this._paramChikouSpanLine;
            }
            set
            {
                this._paramChikouSpanLine = value;
            }
        }

        /// <summary>
        /// XmlIgnore stops XmlSerializer from writing this Color, which has no settable public
        /// members of its own. ColorStandardLineRGB exposes the same backing field in serializable
        /// form.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Color ColorStandardLine
        {
            get
            {
                return this._colorStandardLine;
            }
            set
            {
                this._colorStandardLine = value;
            }
        }

        /// <summary>
        /// The getter returns Color.ToArgb as a signed int with alpha in the top byte, so opaque
        /// colors come out negative; opaque white is -1. The setter rebuilds the Color with
        /// Color.FromArgb, so alpha survives a round trip, but a named color comes back unnamed
        /// with the same ARGB.
        /// </summary>
        public int ColorStandardLineRGB
        {
            get
            {
                return this._colorStandardLine.ToArgb();
            }
            set
            {
                this._colorStandardLine = Color.FromArgb(value);
            }
        }

        /// <summary>
        /// Same Color/RGB pairing as the standard line. Both properties share _colorChikouSpanLine,
        /// so setting either one changes what the other returns.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Color ColorChikouSpanLine
        {
            get
            {
                return this._colorChikouSpanLine;
            }
            set
            {
                this._colorChikouSpanLine = value;
            }
        }

        public int ColorChikouSpanLineRGB
        {
            get
            {
                return this._colorChikouSpanLine.ToArgb();
            }
            set
            {
                this._colorChikouSpanLine = Color.FromArgb(value);
            }
        }

        /// <summary>
        /// The six deviation line colors follow the same pattern. TransferData places them at
        /// m_arrColors 0 to 2 (CUp, BUp, AUp) and 4 to 6 (ADown, BDown, CDown), around the standard
        /// line at 3.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Color ColorDeviationAUp
        {
            get
            {
                return this._colorDeviationAUp;
            }
            set
            {
                this._colorDeviationAUp = value;
            }
        }

        public int ColorDeviationAUpRGB
        {
            get
            {
                return this._colorDeviationAUp.ToArgb();
            }
            set
            {
                this._colorDeviationAUp = Color.FromArgb(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Color ColorDeviationBUp
        {
            get
            {
                return this._colorDeviationBUp;
            }
            set
            {
                this._colorDeviationBUp = value;
            }
        }

        public int ColorDeviationBUpRGB
        {
            get
            {
                return this._colorDeviationBUp.ToArgb();
            }
            set
            {
                this._colorDeviationBUp = Color.FromArgb(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Color ColorDeviationCUp
        {
            get
            {
                return this._colorDeviationCUp;
            }
            set
            {
                this._colorDeviationCUp = value;
            }
        }

        public int ColorDeviationCUpRGB
        {
            get
            {
                return this._colorDeviationCUp.ToArgb();
            }
            set
            {
                this._colorDeviationCUp = Color.FromArgb(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Color ColorDeviationADown
        {
            get
            {
                return this._colorDeviationADown;
            }
            set
            {
                this._colorDeviationADown = value;
            }
        }

        public int ColorDeviationADownRGB
        {
            get
            {
                return this._colorDeviationADown.ToArgb();
            }
            set
            {
                this._colorDeviationADown = Color.FromArgb(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Color ColorDeviationBDown
        {
            get
            {
                return this._colorDeviationBDown;
            }
            set
            {
                this._colorDeviationBDown = value;
            }
        }

        public int ColorDeviationBDownRGB
        {
            get
            {
                return this._colorDeviationBDown.ToArgb();
            }
            set
            {
                this._colorDeviationBDown = Color.FromArgb(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Color ColorDeviationCDown
        {
            get
            {
                return this._colorDeviationCDown;
            }
            set
            {
                this._colorDeviationCDown = value;
            }
        }

        public int ColorDeviationCDownRGB
        {
            get
            {
                return this._colorDeviationCDown.ToArgb();
            }
            set
            {
                this._colorDeviationCDown = Color.FromArgb(value);
            }
        }

        /// <summary>
        /// Fill colors go to m_arrColors 8 to 13, matching the fill toggles' indexes, so toggle i
        /// and color i belong together for every i from 0 to 13.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Color ColorDeviationAUpFill
        {
            get
            {
                return this._colorDeviationAUpFill;
            }
            set
            {
                this._colorDeviationAUpFill = value;
            }
        }

        public int ColorDeviationAUpFillRGB
        {
            get
            {
                return this._colorDeviationAUpFill.ToArgb();
            }
            set
            {
                this._colorDeviationAUpFill = Color.FromArgb(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Color ColorDeviationBUpFill
        {
            get
            {
                return this._colorDeviationBUpFill;
            }
            set
            {
                this._colorDeviationBUpFill = value;
            }
        }

        public int ColorDeviationBUpFillRGB
        {
            get
            {
                return this._colorDeviationBUpFill.ToArgb();
            }
            set
            {
                this._colorDeviationBUpFill = Color.FromArgb(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Color ColorDeviationCUpFill
        {
            get
            {
                return this._colorDeviationCUpFill;
            }
            set
            {
                this._colorDeviationCUpFill = value;
            }
        }

        public int ColorDeviationCUpFillRGB
        {
            get
            {
                return this._colorDeviationCUpFill.ToArgb();
            }
            set
            {
                this._colorDeviationCUpFill = Color.FromArgb(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Color ColorDeviationADownFill
        {
            get
            {
                return this._colorDeviationADownFill;
            }
            set
            {
                this._colorDeviationADownFill = value;
            }
        }

        /// <summary>
        /// Like every *RGB property here, this int is the only form of its color that XML
        /// persistence sees.
        /// </summary>
        public int ColorDeviationADownFillRGB
        {
            get
            {
                return this._colorDeviationADownFill.ToArgb();
            }
            set
            {
                this._colorDeviationADownFill = Color.FromArgb(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Color ColorDeviationBDownFill
        {
            get
            {
                return this._colorDeviationBDownFill;
            }
            set
            {
                this._colorDeviationBDownFill = value;
            }
        }

        public int ColorDeviationBDownFillRGB
        {
            get
            {
                return this._colorDeviationBDownFill.ToArgb();
            }
            set
            {
                this._colorDeviationBDownFill = Color.FromArgb(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Color ColorDeviationCDownFill
        {
            get
            {
                return this._colorDeviationCDownFill;
            }
            set
            {
                this._colorDeviationCDownFill = value;
            }
        }

        public int ColorDeviationCDownFillRGB
        {
            get
            {
                return this._colorDeviationCDownFill.ToArgb();
            }
            set
            {
                this._colorDeviationCDownFill = Color.FromArgb(value);
            }
        }

        /// <summary>
        /// Line style code stored as a plain int with no range check. What each code draws is
        /// decided by the code that reads m_arrLineStyle.
        /// </summary>
        public int LineTypeStandardLine
        {
            get
            {
                return this._lineTypeStandardLine;
            }
            set
            {
                this._lineTypeStandardLine = value;
            }
        }

        public int LineTypeChikouSpanLine
        {
            get
            {
                return this._lineTypeChikouSpanLine;
            }
            set
            {
                this._lineTypeChikouSpanLine = value;
            }
        }

        /// <summary>
        /// Line styles exist only for the eight lines, not the fills. TransferData appends them in
        /// the same order as the first eight toggles, so index 2 is the A up line in both lists.
        /// </summary>
        public int LineTypeDeviationAUp
        {
            get
            {
                return this._lineTypeDeviationAUp;
            }
            set
            {
                this._lineTypeDeviationAUp = value;
            }
        }

        public int LineTypeDeviationBUp
        {
            get
            {
                return this._lineTypeDeviationBUp;
            }
            set
            {
                this._lineTypeDeviationBUp = value;
            }
        }

        public int LineTypeDeviationCUp
        {
            get
            {
                return this._lineTypeDeviationCUp;
            }
            set
            {
                this._lineTypeDeviationCUp = value;
            }
        }

        public int LineTypeDeviationADown
        {
            get
            {
                return this._lineTypeDeviationADown;
            }
            set
            {
                this._lineTypeDeviationADown = value;
            }
        }

        public int LineTypeDeviationBDown
        {
            get
            {
                return this._lineTypeDeviationBDown;
            }
            set
            {
                this._lineTypeDeviationBDown = value;
            }
        }

        public int LineTypeDeviationCDown
        {
            get
            {
                return this._lineTypeDeviationCDown;
            }
            set
            {
                this._lineTypeDeviationCDown = value;
            }
        }

        /// <summary>
        /// Width in the same eight-slot order as the styles. Zero or negative values are stored
        /// unchanged.
        /// </summary>
        public int LineWidthStandardLine
        {
            get
            {
                return this._lineWidthStandardLine;
            }
            set
            {
                this._lineWidthStandardLine = value;
            }
        }

        public int LineWidthChikouSpanLine
        {
            get
            {
                return this._lineWidthChikouSpanLine;
            }
            set
            {
                this._lineWidthChikouSpanLine = value;
            }
        }

        public int LineWidthDeviationAUp
        {
            get
            {
                return this._lineWidthDeviationAUp;
            }
            set
            {
                this._lineWidthDeviationAUp = value;
            }
        }

        public int LineWidthDeviationBUp
        {
            get
            {
                return this._lineWidthDeviationBUp;
            }
            set
            {
                this._lineWidthDeviationBUp = value;
            }
        }

        public int LineWidthDeviationCUp
        {
            get
            {
                return this._lineWidthDeviationCUp;
            }
            set
            {
                this._lineWidthDeviationCUp = value;
            }
        }

        public int LineWidthDeviationADown
        {
            get
            {
                return this._lineWidthDeviationADown;
            }
            set
            {
                this._lineWidthDeviationADown = value;
            }
        }

        public int LineWidthDeviationBDown
        {
            get
            {
                return this._lineWidthDeviationBDown;
            }
            set
            {
                this._lineWidthDeviationBDown = value;
            }
        }

        public int LineWidthDeviationCDown
        {
            get
            {
                return this._lineWidthDeviationCDown;
            }
            set
            {
                this._lineWidthDeviationCDown = value;
            }
        }

        /// <summary>
        /// Not part of m_arrToggles; ToString leaves it out. Defaults to false.
        /// </summary>
        public bool VisibleSuperBollinger
        {
            get
            {
                return this._visibleSuperBollinger;
            }
            set
            {
                this._visibleSuperBollinger = value;
            }
        }

        /// <summary>
        /// Passes eventCentral to the base and tags the instance with the GUI id from
        /// ChartSuperBollingerBands. It sets the id directly rather than through Initialize, so a
        /// change to Initialize must be repeated here.
        /// </summary>
        public cChartSuperBollingerBands(EventCentral eventCentral) : base(eventCentral)
        {
            this.m_iGUIID = cChartSuperBollingerBands.ChartSuperBollingerBands;
        }

        /// <summary>
        /// Public parameterless constructor, which XmlSerializer needs to create the object before
        /// setting properties. It sets the same id but gives the base no EventCentral.
        /// </summary>
        public cChartSuperBollingerBands()
        {
            Initialize();
        }

        /// <summary>
        /// Called only from the parameterless constructor.
        /// </summary>
        private void Initialize()
        {
            this.m_iGUIID = cChartSuperBollingerBands.ChartSuperBollingerBands;
        }

        /// <summary>
        /// Copies obj's settings, not this instance's, into the inherited lists; obj may be this.
        /// m_arrToggles holds its bools as objects, so readers unbox them with (bool), as
        /// BollingerData.GetValueMinMax does.
        /// </summary>
        public void TransferData(cChartSuperBollingerBands obj)
        {
            // Runs before any Add. If obj is null, the first property read below throws after this
            // call has already run.
            base.ReNewArrayList();
            // Toggle order is CUp, BUp, AUp, Standard, ADown, BDown, CDown, Chikou, then the six
            // fills. A reader taking entries 0 to 3, as BollingerData.GetValueMinMax does, gets
            // CUp, BUp, AUp and Standard there.
            base.m_arrToggles.Add(obj.ToggleDeviationCUp);
            base.m_arrToggles.Add(obj.ToggleDeviationBUp);
            base.m_arrToggles.Add(obj.ToggleDeviationAUp);
            // Visibility is taken from obj's VisibleSuperBollinger, like the lists.
            base.m_arrToggles.Add(obj.ToggleStandardLine);
            base.m_arrToggles.Add(obj.ToggleDeviationADown);
            base.m_arrToggles.Add(obj.ToggleDeviationBDown);
            base.m_arrToggles.Add(obj.ToggleDeviationCDown);
            base.m_arrToggles.Add(obj.ToggleChikouSpanLine);
            // Fill toggles start at index 8, once the eight line toggles are in.
            base.m_arrToggles.Add(obj.ToggleDeviationCUpFill);
            base.m_arrToggles.Add(obj.ToggleDeviationBUpFill);
            base.m_arrToggles.Add(obj.ToggleDeviationAUpFill);
            base.m_arrToggles.Add(obj.ToggleDeviationADownFill);
            base.m_arrToggles.Add(obj.ToggleDeviationBDownFill);
            base.m_arrToggles.Add(obj.ToggleDeviationCDownFill);
            // ParamStandardLine then ParamChikouSpanLine are the only two parameters TransferData
            // supplies.
            base.m_arrParams.Add(obj.ParamStandardLine);
            base.m_arrParams.Add(obj.ParamChikouSpanLine);
            // Colors mirror the toggle order one for one across fourteen entries, so a toggle and
            // its color share an index.
            base.m_arrColors.Add(obj.ColorDeviationCUp);
            base.m_arrColors.Add(obj.ColorDeviationBUp);
            base.m_arrColors.Add(obj.ColorDeviationAUp);
            base.m_arrColors.Add(obj.ColorStandardLine);
            base.m_arrColors.Add(obj.ColorDeviationADown);
            base.m_arrColors.Add(obj.ColorDeviationBDown);
            base.m_arrColors.Add(obj.ColorDeviationCDown);
            base.m_arrColors.Add(obj.ColorChikouSpanLine);
            base.m_arrColors.Add(obj.ColorDeviationCUpFill);
            base.m_arrColors.Add(obj.ColorDeviationBUpFill);
            base.m_arrColors.Add(obj.ColorDeviationAUpFill);
            base.m_arrColors.Add(obj.ColorDeviationADownFill);
            base.m_arrColors.Add(obj.ColorDeviationBDownFill);
            base.m_arrColors.Add(obj.ColorDeviationCDownFill);
            // Styles and widths cover the eight lines only, in the same order as the first eight
            // toggles. Indexes 8 and above, the fill slots in the toggle and color lists, get no
            // style or width here.
            base.m_arrLineStyle.Add(obj.LineTypeDeviationCUp);
            base.m_arrLineStyle.Add(obj.LineTypeDeviationBUp);
            base.m_arrLineStyle.Add(obj.LineTypeDeviationAUp);
            base.m_arrLineStyle.Add(obj.LineTypeStandardLine);
            base.m_arrLineStyle.Add(obj.LineTypeDeviationADown);
            base.m_arrLineStyle.Add(obj.LineTypeDeviationBDown);
            base.m_arrLineStyle.Add(obj.LineTypeDeviationCDown);
            base.m_arrLineStyle.Add(obj.LineTypeChikouSpanLine);
            // Widths follow styles slot for slot, so style i and width i describe the same line.
            base.m_arrLineWidth.Add(obj.LineWidthDeviationCUp);
            base.m_arrLineWidth.Add(obj.LineWidthDeviationBUp);
            base.m_arrLineWidth.Add(obj.LineWidthDeviationAUp);
            base.m_arrLineWidth.Add(obj.LineWidthStandardLine);
            base.m_arrLineWidth.Add(obj.LineWidthDeviationADown);
            base.m_arrLineWidth.Add(obj.LineWidthDeviationBDown);
            base.m_arrLineWidth.Add(obj.LineWidthDeviationCDown);
            base.m_arrLineWidth.Add(obj.LineWidthChikouSpanLine);
            // The only value TransferData assigns instead of appending, so a second call replaces
            // it rather than adding another entry.
            base.m_bVisible = obj.VisibleSuperBollinger;
        }

        /// <summary>
        /// Flattens the settings into one comma-separated line of 46 fields in TransferData's
        /// order: 14 toggles, 2 params, 14 colors, 8 line styles and 8 widths.
        /// VisibleSuperBollinger and the GUI id are not included.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Booleans print as True or False.
            stringBuilder.Append(this.ToggleDeviationCUp.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ToggleDeviationBUp.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ToggleDeviationAUp.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ToggleStandardLine.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ToggleDeviationADown.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ToggleDeviationBDown.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ToggleDeviationCDown.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ToggleChikouSpanLine.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ToggleDeviationCUpFill.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ToggleDeviationBUpFill.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ToggleDeviationAUpFill.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ToggleDeviationADownFill.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ToggleDeviationBDownFill.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ToggleDeviationCDownFill.ToString());
            stringBuilder.Append(",");
            // Fields 14 and 15 are doubles formatted with the current culture and default format,
            // so the default 21.0 prints as 21.
            stringBuilder.Append(this.ParamStandardLine.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ParamChikouSpanLine.ToString());
            stringBuilder.Append(",");
            // Fields 16 to 29 are colors as signed ARGB ints, the same numbers the *RGB properties
            // return. An opaque black would print as -16777216.
            stringBuilder.Append(this.ColorDeviationCUp.ToArgb().ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ColorDeviationBUp.ToArgb().ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ColorDeviationAUp.ToArgb().ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ColorStandardLine.ToArgb().ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ColorDeviationADown.ToArgb().ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ColorDeviationBDown.ToArgb().ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ColorDeviationCDown.ToArgb().ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ColorChikouSpanLine.ToArgb().ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ColorDeviationCUpFill.ToArgb().ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ColorDeviationBUpFill.ToArgb().ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ColorDeviationAUpFill.ToArgb().ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ColorDeviationADownFill.ToArgb().ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ColorDeviationBDownFill.ToArgb().ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.ColorDeviationCDownFill.ToArgb().ToString());
            stringBuilder.Append(",");
            // Fields 30 to 37 are line style ints, default 0.
            stringBuilder.Append(this.LineTypeDeviationCUp.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.LineTypeDeviationBUp.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.LineTypeDeviationAUp.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.LineTypeStandardLine.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.LineTypeDeviationADown.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.LineTypeDeviationBDown.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.LineTypeDeviationCDown.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.LineTypeChikouSpanLine.ToString());
            stringBuilder.Append(",");
            // Fields 38 to 45 are widths, so a fresh instance ends with eight 1s.
            stringBuilder.Append(this.LineWidthDeviationCUp.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.LineWidthDeviationBUp.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.LineWidthDeviationAUp.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.LineWidthStandardLine.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.LineWidthDeviationADown.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.LineWidthDeviationBDown.ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(this.LineWidthDeviationCDown.ToString());
            stringBuilder.Append(",");
            // The last field gets no comma after it, so for default values splitting on commas
            // gives exactly 46 parts.
            stringBuilder.Append(this.LineWidthChikouSpanLine.ToString());
            return stringBuilder.ToString();
        }

        /// <summary>
        /// GUI id that both constructors copy into m_iGUIID. It is public, static and writable, so
        /// a change affects only instances constructed afterwards.
        /// </summary>
        public static int ChartSuperBollingerBands = 108;
        /// <summary>
        /// Fill toggles have no initializer and start false, unlike the line toggles below.
        /// </summary>
        private bool _toggleDeviationAUpFill;
        private bool _toggleDeviationBUpFill;
        private bool _toggleDeviationCUpFill;
        private bool _toggleDeviationADownFill;
        private bool _toggleDeviationBDownFill;
        private bool _toggleDeviationCDownFill;
        /// <summary>
        /// Line style codes start at 0. Their meaning lies with whatever reads m_arrLineStyle.
        /// </summary>
        private int _lineTypeStandardLine;
        private int _lineTypeChikouSpanLine;
        private int _lineTypeDeviationAUp;
        private int _lineTypeDeviationBUp;
        private int _lineTypeDeviationCUp;
        private int _lineTypeDeviationADown;
        private int _lineTypeDeviationBDown;
        private int _lineTypeDeviationCDown;
        /// <summary>
        /// False until set, so TransferData on a fresh instance sets m_bVisible to false.
        /// </summary>
        private bool _visibleSuperBollinger;
        /// <summary>
        /// Line toggles start true, so every line is on by default.
        /// </summary>
        private bool _toggleStandardLine = true;
        private bool _toggleChikouSpanLine = true;
        private bool _toggleDeviationAUp = true;
        private bool _toggleDeviationADown = true;
        private bool _toggleDeviationBUp = true;
        private bool _toggleDeviationBDown = true;
        private bool _toggleDeviationCUp = true;
        private bool _toggleDeviationCDown = true;
        /// <summary>
        /// Both parameters default to 21.0.
        /// </summary>
        private double _paramStandardLine = 21.0;
        private double _paramChikouSpanLine = 21.0;
        /// <summary>
        /// Color.FromArgb(alpha, red, green, blue) with alpha 0: every color starts as fully
        /// transparent white, ARGB 0x00FFFFFF (16777215), until set.
        /// </summary>
        private Color _colorStandardLine = Color.FromArgb(0, 255, 255, 255);
        private Color _colorChikouSpanLine = Color.FromArgb(0, 255, 255, 255);
        private Color _colorDeviationAUp = Color.FromArgb(0, 255, 255, 255);
        private Color _colorDeviationBUp = Color.FromArgb(0, 255, 255, 255);
        private Color _colorDeviationCUp = Color.FromArgb(0, 255, 255, 255);
        private Color _colorDeviationADown = Color.FromArgb(0, 255, 255, 255);
        private Color _colorDeviationBDown = Color.FromArgb(0, 255, 255, 255);
        private Color _colorDeviationCDown = Color.FromArgb(0, 255, 255, 255);
        private Color _colorDeviationAUpFill = Color.FromArgb(0, 255, 255, 255);
        private Color _colorDeviationBUpFill = Color.FromArgb(0, 255, 255, 255);
        private Color _colorDeviationCUpFill = Color.FromArgb(0, 255, 255, 255);
        private Color _colorDeviationADownFill = Color.FromArgb(0, 255, 255, 255);
        private Color _colorDeviationBDownFill = Color.FromArgb(0, 255, 255, 255);
        private Color _colorDeviationCDownFill = Color.FromArgb(0, 255, 255, 255);
        /// <summary>
        /// Every line starts at width 1.
        /// </summary>
        private int _lineWidthStandardLine = 1;
        private int _lineWidthChikouSpanLine = 1;
        private int _lineWidthDeviationAUp = 1;
        private int _lineWidthDeviationBUp = 1;
        private int _lineWidthDeviationCUp = 1;
        private int _lineWidthDeviationADown = 1;
        private int _lineWidthDeviationBDown = 1;
        private int _lineWidthDeviationCDown = 1;
    }
}
