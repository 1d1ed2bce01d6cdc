/*
 * Holds the chart display options for position, order, trigger-rate, position-info and alert
 * marks. Each icon or line has a show/hide flag and a color, and each kind of mark has an integer
 * line style. Public properties give XmlSerializer its data: each Color is hidden from the XML and
 * carried by an int ARGB twin. When IsNewVersion is true, the buy and sell position getters copy
 * the combined position values into their own fields every time they are read, so both sides
 * follow the combined setting. transferData fills the base class's three lists in a fixed order,
 * and ToString writes the same fields into one delimited string.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Drawing;

namespace Penguin.AppCode.Chart
{
    public class cChartstdDisplaySetting : cChartSetting
    {
        /// <summary>
        /// Written into the inherited m_iGUIID by both constructors. It is public static and not
        /// readonly, so changing it before construction changes the id that later instances get.
        /// </summary>
        public static int CChartSTDDISPLAYSETTING_GUIID = 111;
        /// <summary>
        /// Static, so one value is shared by every instance. Each call of the event constructor
        /// replaces it, and the parameterless constructor leaves it as it is.
        /// </summary>
        private static EventCentral m_eventCentral = null;

        /// <summary>
        /// Defaults to true, which turns on the copy-from-combined behaviour in the buy/sell
        /// position getters. It is a public property, so a deserialized false switches the copy off
        /// and lets buy and sell keep their own stored values.
        /// </summary>
        private bool isNewVersion = true;
        private bool isCheckPositionIcon = true;
        private bool isCheckPositionLine = true;
        /// <summary>
        /// The buy/sell flags start equal to the combined ones. With the defaults, the copy in the
        /// getters makes no visible change until a combined flag is set.
        /// </summary>
        private bool isCheckPositionIconBuy = true;
        private bool isCheckPositionLineBuy = true;
        private bool isCheckPositionIconSell = true;
        private bool isCheckPositionLineSell = true;
        private bool isCheckNewOrderIcon = true;
        private bool isCheckNewOrderLine = true;
        private bool isCheckNewOrderTriggerIcon = true;
        private bool isCheckNewOrderTriggerLine = true;
        private bool isCheckCloseOrderIcon = true;
        private bool isCheckCloseOrderLine = true;
        private bool isCheckCloseOrderTriggerIcon = true;
        private bool isCheckCloseOrderTriggerLine = true;
        private bool isCheckTriggerRateIcon = true;
        private bool isCheckTriggerRateLine = true;
        private bool isCheckBuyPositionInforLine = true;
        private bool isCheckSellPositionInforLine = true;
        private bool isCheckAlertLine = true; //alert line
        private bool isCheckAlertIcon = true;//alert icon
        /// <summary>
        /// All six position colors share one default, (232,232,0) with alpha 255. Through the RGB
        /// properties this becomes the ARGB int 0xFFE8E800, which is -1513472 as a signed int.
        /// </summary>
        private Color colorPositionIcon = Color.FromArgb(232,232,0);
        private Color colorPositionLine = Color.FromArgb(232,232,0);
        private Color colorPositionIconBuy = Color.FromArgb(232,232,0);
        private Color colorPositionLineBuy = Color.FromArgb(232,232,0);
        private Color colorPositionIconSell = Color.FromArgb(232,232,0);
        private Color colorPositionLineSell = Color.FromArgb(232,232,0);
        private Color colorNewOrderIcon = Color.FromArgb(0,191,0);
        private Color colorNewOrderLine = Color.FromArgb(0,191,0);

        private Color colorNewOrderTriggerIcon = Color.FromArgb(203,254,194);
        private Color colorNewOrderTriggerLine = Color.FromArgb(203,254,194);

        private Color colorCloseOrderIcon = Color.FromArgb(0,183,183);
        private Color colorCloseOrderLine = Color.FromArgb(0,183,183);
        private Color colorCloseOrderTriggerIcon = Color.FromArgb(192,227,254);
        private Color colorCloseOrderTriggerLine = Color.FromArgb(192,227,254);
        private Color colorTriggerRateIcon = Color.FromArgb(255,0,0);
        private Color colorTriggerRateLine = Color.FromArgb(255,0,0);
        private Color colorBuyPositionInforLine = Color.FromArgb(255,31,31);
        private Color colorSellPositionInforLine = Color.FromArgb(62,62,222);
        private Color colorAlertIcon = Color.FromArgb(255,0,204); //Alert Icon Color
        private Color colorAlertLine = Color.FromArgb(255,0,204);   //Alert Color

        /// <summary>
        /// The three position line styles and the two position-info line styles have no initializer
        /// and start at 0; the other line styles start at 1.
        /// </summary>
        private int linePosition;
        private int linePositionBuy;
        private int linePositionSell;
        private int lineNewOrder=1;
        private int lineNewOrderTrigger=1;

        private int lineCloseOrder=1;
        private int lineCloseOrderTrigger=1;
        private int lineTriggerRate=1;
        private int lineBuyPositionInfor;
        private int lineSellPositionInfor;
        private int lineAlert = 1;  //Alert 
        #region"Variable Setting"
        public bool IsNewVersion
        {
            get
            {
                return isNewVersion;
            }
            set
            {
                isNewVersion = value;
            }
        }

        /// <summary>
        /// Combined position icon flag. ToString reaches it only through IsCheckPositionIconBuy and
        /// IsCheckPositionIconSell under isNewVersion. transferData reads the buy/sell fields
        /// directly, so it sees this value only if one of those getters has already copied it.
        /// </summary>
        public bool IsCheckPositionIcon
        {
            get
            {
                return isCheckPositionIcon;
            }
            set
            {
                isCheckPositionIcon = value;
            }
        }
        public bool IsCheckPositionLine
        {
            get
            {
                return isCheckPositionLine;
            }
            set
            {
                isCheckPositionLine = value;
            }
        }
        #region" New Variable"
        /// <summary>
        /// This getter writes as well as reads. Under isNewVersion it overwrites the stored buy
        /// flag with isCheckPositionIcon before returning, so a value given to the setter lasts
        /// only until the next read. Example: set IsCheckPositionIcon = false and
        /// IsCheckPositionIconBuy = true; reading IsCheckPositionIconBuy then returns false and
        /// leaves false in the field.
        /// </summary>
        public bool IsCheckPositionIconBuy
        {
            get
            {
                if (isNewVersion)
                {
                    isCheckPositionIconBuy = isCheckPositionIcon;
                }
                return isCheckPositionIconBuy;
            }
            set
            {
                isCheckPositionIconBuy = value;
            }
        }
        public bool IsCheckPositionLineBuy
        {
            get
            {
                if (isNewVersion)
                {
                    isCheckPositionLineBuy = isCheckPositionLine;
                }
                return isCheckPositionLineBuy;
            }
            set
            {
                isCheckPositionLineBuy = value;
            }
        }

        /// <summary>
        /// Follows the same combined flag as the buy icon, so under isNewVersion both sides report
        /// the same value whenever they are read.
        /// </summary>
        public bool IsCheckPositionIconSell
        {
            get
            {
                if (isNewVersion)
                {
                    isCheckPositionIconSell = isCheckPositionIcon;
                }
                return isCheckPositionIconSell;
            }
            set
            {
                isCheckPositionIconSell = value;
            }
        }
        /// <summary>
        /// Copies isCheckPositionLine, the same source as IsCheckPositionLineBuy, under the same
        /// isNewVersion rule.
        /// </summary>
        public bool IsCheckPositionLineSell
        {
            get
            {
                if (isNewVersion)
                {
                    isCheckPositionLineSell = isCheckPositionLine;
                }
                return isCheckPositionLineSell;
            }
            set
            {
                isCheckPositionLineSell = value;
            }
        }
        #endregion
		


        /// <summary>
        /// Order, trigger and position-info flags have no buy/sell split and no copy rule. Their
        /// getters and setters pass straight through to the fields.
        /// </summary>
        public bool IsCheckNewOrderIcon
        {
            get
            {
                return isCheckNewOrderIcon;
            }
            set
            {
                isCheckNewOrderIcon = value;
            }
        }
        public bool IsCheckNewOrderLine
        {
            get
            {
                return isCheckNewOrderLine;
            }
            set
            {
                isCheckNewOrderLine = value;
            }
        }
        public bool IsCheckNewOrderTriggerIcon
        {
            get
            {
                return isCheckNewOrderTriggerIcon;
            }
            set
            {
                isCheckNewOrderTriggerIcon = value;
            }
        }
        public bool IsCheckCloseOrderLine
        {
            get
            {
                return isCheckCloseOrderLine;
            }
            set
            {
                isCheckCloseOrderLine = value;
            }
        }
		
		    public bool IsCheckNewOrderTriggerLine
        {
            get
            {
                return isCheckNewOrderTriggerLine;
            }
            set
            {
                isCheckNewOrderTriggerLine = value;
            }
        }
        
        public bool IsCheckCloseOrderIcon
        {
            get
            {
                return isCheckCloseOrderIcon;
            }
            set
            {
                isCheckCloseOrderIcon = value;
            }
        }
        public bool IsCheckCloseOrderTriggerIcon
        {
            get
            {
                return isCheckCloseOrderTriggerIcon;
            }
            set
            {
                isCheckCloseOrderTriggerIcon = value;
            }
        }
        public bool IsCheckCloseOrderTriggerLine
        {
            get
            {
                return isCheckCloseOrderTriggerLine;
            }
            set
            {
                isCheckCloseOrderTriggerLine = value;
            }
        }
        public bool IsCheckTriggerRateIcon
        {
            get
            {
                return isCheckTriggerRateIcon;
            }
            set
            {
                isCheckTriggerRateIcon = value;
            }
        }
        public bool IsCheckTriggerRateLine
        {
            get
            {
                return isCheckTriggerRateLine;
            }
            set
            {
                isCheckTriggerRateLine = value;
            }
        }
        public bool IsCheckBuyPositionInforLine
        {
            get
            {
                return isCheckBuyPositionInforLine;
            }
            set
            {
                isCheckBuyPositionInforLine = value;
            }
        }
        public bool IsCheckSellPositionInforLine
        {
            get
            {
                return isCheckSellPositionInforLine;
            }
            set
            {
                isCheckSellPositionInforLine = value;
            }
        }
        /// <summary>
        /// XmlIgnore keeps the Color out of the XML. ColorPositionIconRGB below carries it as an
        /// ARGB int, and Color.FromArgb(int) on load restores all four channels, alpha included.
        /// </summary>
        [XmlIgnore]
        public Color ColorPositionIcon
        {
            get
            {
               return colorPositionIcon;
            }
            set
            {
                colorPositionIcon = value;
            }
        }
        /// <summary>
        /// Returns colorPositionIcon.ToArgb(), which puts alpha in the top byte. Any opaque color
        /// therefore serializes as a negative number.
        /// </summary>
        public int ColorPositionIconRGB
        {
            get
            {
                return colorPositionIcon.ToArgb();
            }
            set
            {
                colorPositionIcon = Color.FromArgb(value);
            }
        }
        [XmlIgnore]
        public Color ColorPositionLine
        {
            get
            {
               return colorPositionLine;
            }
            set
            {
                colorPositionLine = value;
            }
        }
        public int ColorPositionLineRGB
        {
            get
            {
                return colorPositionLine.ToArgb();
            }
            set
            {
                colorPositionLine = Color.FromArgb(value);
            }
        }
        #region" New Variable"
        [XmlIgnore]
        public Color ColorPositionIconBuy
        {
            get
            {
                if (isNewVersion)
                {
                    // Copies only R, G and B. The three-argument Color.FromArgb sets alpha to 255,
                    // so a combined color with alpha 128 comes back fully opaque here. The result
                    // is also an unnamed color, so Equals against a named Color with the same ARGB
                    // value returns false.
                    colorPositionIconBuy = Color.FromArgb(colorPositionIcon.R,colorPositionIcon.G,colorPositionIcon.B);
                }
                return colorPositionIconBuy;
            }
            set
            {
                colorPositionIconBuy = value;
            }
        }
        /// <summary>
        /// Reads the backing field directly, not through the ColorPositionIconBuy getter. Under
        /// isNewVersion it matches the combined color only after something has read
        /// ColorPositionIconBuy since the combined color last changed.
        /// </summary>
        public int ColorPositionIconBuyRGB
        {
            get
            {
                return colorPositionIconBuy.ToArgb();
            }
            set
            {
                colorPositionIconBuy = Color.FromArgb(value);
            }
        }
        [XmlIgnore]
        public Color ColorPositionLineBuy
        {
            get
            {
                if (isNewVersion)
                {
                    // Same opaque RGB copy as the icon, taken from colorPositionLine.
                    colorPositionLineBuy = Color.FromArgb(colorPositionLine.R,colorPositionLine.G,colorPositionLine.B);
                }
                return colorPositionLineBuy;
            }
            set
            {
                colorPositionLineBuy = value;
            }
        }
        public int ColorPositionLineBuyRGB
        {
            get
            {
                return colorPositionLineBuy.ToArgb();
            }
            set
            {
                colorPositionLineBuy = Color.FromArgb(value);
            }
        }

        [XmlIgnore]
        public Color ColorPositionIconSell
        {
            get
            {
                if (isNewVersion)
                {
                    // Sell icon color is copied from the same combined icon color as the buy side,
                    // with alpha forced to 255.
                    colorPositionIconSell = Color.FromArgb(colorPositionIcon.R, colorPositionIcon.G, colorPositionIcon.B);
                }
                return colorPositionIconSell;
            }
            set
            {
                colorPositionIconSell = value;
            }
        }
        /// <summary>
        /// Like the buy twin, this reads colorPositionIconSell as stored and does not run the
        /// isNewVersion copy.
        /// </summary>
        public int ColorPositionIconSellRGB
        {
            get
            {
                return colorPositionIconSell.ToArgb();
            }
            set
            {
                colorPositionIconSell = Color.FromArgb(value);
            }
        }
        [XmlIgnore]
        public Color ColorPositionLineSell
        {
            get
            {
                if (isNewVersion)
                {
                    // Sell line color copies colorPositionLine's R, G and B, the same source as
                    // ColorPositionLineBuy.
                    colorPositionLineSell = Color.FromArgb(colorPositionLine.R, colorPositionLine.G, colorPositionLine.B);
                }
                return colorPositionLineSell;
            }
            set
            {
                colorPositionLineSell = value;
            }
        }
        public int ColorPositionLineSellRGB
        {
            get
            {
                return colorPositionLineSell.ToArgb();
            }
            set
            {
                colorPositionLineSell = Color.FromArgb(value);
            }
        }

        #endregion
        /// <summary>
        /// Order, trigger and position-info colors use the same Color/RGB pairing as the position
        /// colors, but have no isNewVersion copy.
        /// </summary>
        [XmlIgnore]
        public Color ColorNewOrderIcon
        {
            get
            {
               return colorNewOrderIcon;
            }
            set
            {
                colorNewOrderIcon = value;
            }
        }
        public int ColorNewOrderIconRGB
        {
            get
            {
                return colorNewOrderIcon.ToArgb();
            }
            set
            {
                colorNewOrderIcon = Color.FromArgb(value);
            }
        }
        [XmlIgnore]
        public Color ColorNewOrderLine
        {
            get
            {
               return colorNewOrderLine;
            }
            set
            {
                colorNewOrderLine = value;
            }
        }
        public int ColorNewOrderLineRGB
        {
            get
            {
                return colorNewOrderLine.ToArgb();
            }
            set
            {
                colorNewOrderLine = Color.FromArgb(value);
            }
        }
        [XmlIgnore]
        public Color ColorNewOrderTriggerIcon
        {
            get
            {
               return colorNewOrderTriggerIcon;
            }
            set
            {
                colorNewOrderTriggerIcon = value;
            }
        }
        public int ColorNewOrderTriggerIconRGB
        {
            get
            {
                return colorNewOrderTriggerIcon.ToArgb();
            }
            set
            {
                colorNewOrderTriggerIcon = Color.FromArgb(value);
            }
        }
        
        [XmlIgnore]
        public Color ColorNewOrderTriggerLine
        {
            get
            {
               return colorNewOrderTriggerLine;
            }
            set
            {
                colorNewOrderTriggerLine = value;
            }
        }
        public int ColorNewOrderTriggerLineRGB
        {
            get
            {
                return colorNewOrderTriggerLine.ToArgb();
            }
            set
            {
                colorNewOrderTriggerLine = Color.FromArgb(value);
            }
        }
        
        [XmlIgnore]
        public Color ColorCloseOrderIcon
        {
            get
            {
               return colorCloseOrderIcon;
            }
            set
            {
                colorCloseOrderIcon = value;
            }
        }
        public int ColorCloseOrderIconRGB
        {
            get
            {
                return colorCloseOrderIcon.ToArgb();
            }
            set
            {
                colorCloseOrderIcon = Color.FromArgb(value);
            }
        }
        
        [XmlIgnore]
        public Color ColorCloseOrderLine
        {
            get
            {
               return colorCloseOrderLine;
            }
            set
            {
                colorCloseOrderLine = value;
            }
        }
        public int ColorCloseOrderLineRGB
        {
            get
            {
                return colorCloseOrderLine.ToArgb();
            }
            set
            {
                colorCloseOrderLine = Color.FromArgb(value);
            }
        }
        [XmlIgnore]
        public Color ColorCloseOrderTriggerIcon
        {
            get
            {
               return colorCloseOrderTriggerIcon;
            }
            set
            {
                colorCloseOrderTriggerIcon = value;
            }
        }
        public int ColorCloseOrderTriggerIconRGB
        {
            get
            {
                return colorCloseOrderTriggerIcon.ToArgb();
            }
            set
            {
                colorCloseOrderTriggerIcon = Color.FromArgb(value);
            }
        }
        [XmlIgnore]
        public Color ColorCloseOrderTriggerLine
        {
            get
            {
               return colorCloseOrderTriggerLine;
            }
            set
            {
                colorCloseOrderTriggerLine = value;
            }
        }
        public int ColorCloseOrderTriggerLineRGB
        {
            get
            {
                return colorCloseOrderTriggerLine.ToArgb();
            }
            set
            {
                colorCloseOrderTriggerLine = Color.FromArgb(value);
            }
        }
        [XmlIgnore]
        public Color ColorTriggerRateIcon
        {
            get
            {
               return colorTriggerRateIcon;
            }
            set
            {
                colorTriggerRateIcon = value;
            }
        }
        /// <summary>
        /// Despite its name, this carries colorTriggerRateIcon. The line color has its own twin,
        /// ColorTriggerRateLineRGB.
        /// </summary>
        public int ColorTriggerRateRGB
        {
            get
            {
                return colorTriggerRateIcon.ToArgb();
            }
            set
            {
                colorTriggerRateIcon = Color.FromArgb(value);
            }
        }
        [XmlIgnore]
        public Color ColorTriggerRateLine
        {
            get
            {
               return colorTriggerRateLine;
            }
            set
            {
                colorTriggerRateLine = value;
            }
        }
        public int ColorTriggerRateLineRGB
        {
            get
            {
                return colorTriggerRateLine.ToArgb();
            }
            set
            {
                colorTriggerRateLine = Color.FromArgb(value);
            }
        }

        [XmlIgnore]
        public Color ColorBuyPositionInforLine
        {
            get
            {
               return colorBuyPositionInforLine;
            }
            set
            {
                colorBuyPositionInforLine = value;
            }
        }
        public int ColorBuyPositionInforLineRGB
        {
            get
            {
                return colorBuyPositionInforLine.ToArgb();
            }
            set
            {
                colorBuyPositionInforLine = Color.FromArgb(value);
            }
        }
        [XmlIgnore]
        public Color ColorSellPositionInforLine
        {
            get
            {
               return colorSellPositionInforLine;
            }
            set
            {
                colorSellPositionInforLine = value;
            }
        }
        public int ColorSellPositionInforLineRGB
        {
            get
            {
                return colorSellPositionInforLine.ToArgb();
            }
            set
            {
                colorSellPositionInforLine = Color.FromArgb(value);
            }
        }

        /// <summary>
        /// Combined position line style. transferData and ToString never read it directly; it
        /// reaches them only through LinePositionBuy and LinePositionSell under isNewVersion.
        /// </summary>
        public int LinePosition
        {
            get
            {
               return linePosition;
            }
            set
            {
                linePosition = value;
            }
        }
        /// <summary>
        /// Same copy rule as the position flags. With linePosition left at its default 0, both the
        /// buy and sell getters report 0.
        /// </summary>
        public int LinePositionSell
        {
            get
            {
                if (isNewVersion)
                {
                    linePositionSell = linePosition;
                }
                return linePositionSell;
            }
            set
            {
                linePositionSell = value;
            }
        }
        public int LinePositionBuy
        {
            get
            {
                if (isNewVersion)
                {
                    linePositionBuy = linePosition;
                }
                return linePositionBuy;
            }
            set
            {
                linePositionBuy = value;
            }
        }

        public int LineNewOrder
        {
            get
            {
               return lineNewOrder;
            }
            set
            {
                lineNewOrder = value;
            }
        }
        public int LineNewOrderTrigger
        {
            get
            {
               return lineNewOrderTrigger;
            }
            set
            {
                lineNewOrderTrigger = value;
            }
        }
		
        public int LineCloseOrder
        {
            get
            {
               return lineCloseOrder;
            }
            set
            {
                lineCloseOrder = value;
            }
        }

        public int LineCloseOrderTrigger
        {
            get
            {
               return lineCloseOrderTrigger;
            }
            set
            {
                lineCloseOrderTrigger = value;
            }
        }

        public int LineTriggerRate
        {
            get
            {
               return lineTriggerRate;
            }
            set
            {
                lineTriggerRate = value;
            }
        }
        /// <summary>
        /// Position-info line styles have no buy/sell copy and start at 0, unlike the order and
        /// trigger styles, which start at 1.
        /// </summary>
        public int LineBuyPositionInfor
        {
            get
            {
               return lineBuyPositionInfor;
            }
            set
            {
                lineBuyPositionInfor = value;
            }
        }
        public int LineSellPositionInfor
        {
            get
            {
               return lineSellPositionInfor;
            }
            set
            {
                lineSellPositionInfor = value;
            }
        }

        #region"Alert Setting"
        /// <summary>
        /// Alert line color
        /// </summary>
        [XmlIgnore]
        public Color ColorAlertLine
        {
            get
            {
               return colorAlertLine;
            }
            set
            {
                colorAlertLine = value;
            }
        }
        public int ColorAlertLineRGB
        {
            get
            {
                return colorAlertLine.ToArgb();
            }
            set
            {
                colorAlertLine = Color.FromArgb(value);
            }
        }
        public bool IsCheckAlertIcon
        {
            get
            {
                return isCheckAlertIcon;
            }
            set
            {
                isCheckAlertIcon = value;
            }
        }
        public bool IsCheckAlertLine
        {
            get
            {
                return isCheckAlertLine;
            }
            set
            {
                isCheckAlertLine = value;
            }
        }
        /// <summary>
        /// Alert line style defaults to 1, like the order line styles. It is the last entry in both
        /// transferData's line-style list and the saved string.
        /// </summary>
        public int LineAlert
        {
            get
            {
               return lineAlert;
            }
            set
            {
                lineAlert = value;
            }
        }
        [XmlIgnore]
        public Color ColorAlertIcon
        {
            get
            {
               return colorAlertIcon;
            }
            set
            {
               
                colorAlertIcon = value;
            }
        }
        /// <summary>
        /// Stores the alert icon color as a signed ARGB int. The default (255,0,204) is opaque, so
        /// the stored value is negative.
        /// </summary>
        public int ColorAlertIconRGB
        {
            get
            {
                return colorAlertIcon.ToArgb();
            }
            set
            {
                colorAlertIcon = Color.FromArgb(value);
            }
        }
        #endregion
        #endregion


        /// <summary>
        /// Event Constructor
        /// </summary>
        /// <param name="_eventCentral"></param>
        public cChartstdDisplaySetting(EventCentral _eventCentral) : base(_eventCentral)
        {
            // Sets the inherited id after the base constructor has run with the same EventCentral.
            m_iGUIID = CChartSTDDISPLAYSETTING_GUIID;
            // Replaces the shared static for every instance, including instances built earlier.
            m_eventCentral = _eventCentral;
        }
        /// <summary>
        /// New Constructor
        /// </summary>
        public cChartstdDisplaySetting()
        {
            // Provides the parameterless constructor that XmlSerializer requires. base() runs
            // implicitly, and m_eventCentral keeps whatever an earlier event constructor stored,
            // or null if none has run.
            Initialize();
        }
        private void Initialize()
        {
            // Only the id is set here; all option fields keep their declared defaults.
            m_iGUIID = CChartSTDDISPLAYSETTING_GUIID;
        }
        /// <summary>
        /// transfersetting to another screen
        /// </summary>
        /// <param name="obj"></param>
        public void transferData(cChartstdDisplaySetting obj)
        {
            // Runs before any Add. A null obj throws NullReferenceException at the first Add,
            // after this call has already run.
            ReNewArrayList();
            #region"Call by Each Order"
            // Flags are read from obj's private fields, not its properties, so the isNewVersion
            // copy does not run for them. A buy flag holds the combined value only if obj's buy
            // getter was read earlier.
            m_arrToggles.Add(obj.isCheckPositionIconBuy);
            m_arrToggles.Add(obj.isCheckPositionLineBuy);


            m_arrToggles.Add(obj.isCheckNewOrderIcon);
            m_arrToggles.Add(obj.isCheckNewOrderLine);

            m_arrToggles.Add(obj.isCheckNewOrderTriggerIcon);
            m_arrToggles.Add(obj.isCheckNewOrderTriggerLine);
            
            m_arrToggles.Add(obj.isCheckCloseOrderIcon);
            m_arrToggles.Add(obj.isCheckCloseOrderLine);
            
            m_arrToggles.Add(obj.isCheckCloseOrderTriggerIcon);
            m_arrToggles.Add(obj.isCheckCloseOrderTriggerLine);
            m_arrToggles.Add(obj.isCheckTriggerRateIcon);
            m_arrToggles.Add(obj.isCheckTriggerRateLine);
            m_arrToggles.Add(obj.isCheckBuyPositionInforLine);
            m_arrToggles.Add(obj.isCheckSellPositionInforLine);

            // Unlike the flags above, colors go through obj's properties. These two getters
            // therefore run the isNewVersion copy on obj and store an opaque RGB copy of obj's
            // combined colors into obj's own fields.
            m_arrColors.Add(obj.ColorPositionIconBuy);
            m_arrColors.Add(obj.ColorPositionLineBuy);

            m_arrColors.Add(obj.ColorNewOrderIcon);
            m_arrColors.Add(obj.ColorNewOrderLine);

            m_arrColors.Add(obj.ColorNewOrderTriggerIcon);
            m_arrColors.Add(obj.ColorNewOrderTriggerLine);
            
            m_arrColors.Add(obj.ColorCloseOrderIcon);
            m_arrColors.Add(obj.ColorCloseOrderLine);
            m_arrColors.Add(obj.ColorCloseOrderTriggerIcon);
            m_arrColors.Add(obj.ColorCloseOrderTriggerLine);
            m_arrColors.Add(obj.ColorTriggerRateIcon);
            m_arrColors.Add(obj.ColorTriggerRateLine);
            m_arrColors.Add(obj.ColorBuyPositionInforLine);
            m_arrColors.Add(obj.ColorSellPositionInforLine);

            // LinePositionBuy likewise runs the copy on obj. Line styles hold one entry per kind
            // of mark rather than one per icon and line, so this block adds 8 entries against 14
            // flags and 14 colors.
            m_arrLineStyle.Add(obj.LinePositionBuy);
            m_arrLineStyle.Add(obj.LineNewOrder);
            m_arrLineStyle.Add(obj.LineNewOrderTrigger);
            m_arrLineStyle.Add(obj.LineCloseOrder);
            m_arrLineStyle.Add(obj.LineCloseOrderTrigger);
            m_arrLineStyle.Add(obj.LineTriggerRate);
            m_arrLineStyle.Add(obj.LineBuyPositionInfor);
            m_arrLineStyle.Add(obj.LineSellPositionInfor);
		
			//new
            m_arrToggles.Add(obj.isCheckPositionIconSell);
            m_arrToggles.Add(obj.isCheckPositionLineSell);

            m_arrColors.Add(obj.ColorPositionIconSell);
            m_arrColors.Add(obj.ColorPositionLineSell);

            // With this line, the sell entries fill toggle and color indices 14–15 and line-style
            // index 8. They sit behind all the buy-side and order entries, so those earlier
            // indices are unchanged by them.
            m_arrLineStyle.Add(obj.LinePositionSell);
            #endregion

            #region"Alert to Each Symbol"
            // Alert entries are added last: toggles 16–17, colors 16–17 and line style 9. The
            // final counts are 18 toggles, 18 colors and 10 line styles.
            m_arrToggles.Add(obj.isCheckAlertIcon);
            m_arrToggles.Add(obj.isCheckAlertLine);
            m_arrColors.Add(obj.ColorAlertIcon);
            m_arrColors.Add(obj.ColorAlertLine);
            m_arrLineStyle.Add(obj.LineAlert);
            #endregion
        }
        /// <summary>
        /// For Save setting
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Reads through the public getters, so under isNewVersion saving also rewrites the buy
            // and sell fields from the combined ones.
            StringBuilder result = new StringBuilder();
            // Placed before every value after the first 14 flags. Any loader has to split on this
            // exact text.
            String mSeparater = "{#$#$#$#$#$#$#$#$#$#$#}";

            // The first 14 flags are appended back to back with no separator, as bool.ToString's
            // "True" or "False". With all defaults this gives "True" 14 times, 56 characters,
            // before the first separator.
            result.Append(IsCheckPositionIconBuy.ToString());
            result.Append(IsCheckPositionLineBuy.ToString());

            result.Append(IsCheckNewOrderIcon.ToString());
            result.Append(IsCheckNewOrderLine.ToString());

            result.Append(IsCheckNewOrderTriggerIcon.ToString());
            result.Append(IsCheckNewOrderTriggerLine.ToString());
            result.Append(IsCheckCloseOrderIcon.ToString());
            result.Append(IsCheckCloseOrderLine.ToString());
            result.Append(IsCheckCloseOrderTriggerIcon.ToString());
            result.Append(IsCheckCloseOrderTriggerLine.ToString());
            result.Append(IsCheckTriggerRateIcon.ToString());
            result.Append(IsCheckTriggerRateLine.ToString());
            result.Append(IsCheckBuyPositionInforLine.ToString());
            result.Append(IsCheckSellPositionInforLine.ToString());

            // Colors are written as signed ARGB ints. For example, the default ColorNewOrderIcon
            // (0,191,0) with alpha 255 is 0xFF00BF00, written as -16728320.
            result.Append(mSeparater).Append(ColorPositionIconBuy.ToArgb().ToString());
            result.Append(mSeparater).Append(ColorPositionLineBuy.ToArgb().ToString());
            
            result.Append(mSeparater).Append(ColorNewOrderIcon.ToArgb().ToString());
            result.Append(mSeparater).Append(ColorNewOrderLine.ToArgb().ToString());
            
            result.Append(mSeparater).Append(ColorNewOrderTriggerIcon.ToArgb().ToString());
            result.Append(mSeparater).Append(ColorNewOrderTriggerLine.ToArgb().ToString());
            
            result.Append(mSeparater).Append(ColorCloseOrderIcon.ToArgb().ToString());
            result.Append(mSeparater).Append(ColorCloseOrderLine.ToArgb().ToString());
            result.Append(mSeparater).Append(ColorCloseOrderTriggerIcon.ToArgb().ToString());
            result.Append(mSeparater).Append(ColorCloseOrderTriggerLine.ToArgb().ToString());
            result.Append(mSeparater).Append(ColorTriggerRateIcon.ToArgb().ToString());
            result.Append(mSeparater).Append(ColorTriggerRateLine.ToArgb().ToString());
            result.Append(mSeparater).Append(ColorBuyPositionInforLine.ToArgb().ToString());
            result.Append(mSeparater).Append(ColorSellPositionInforLine.ToArgb().ToString());

            // The eight line styles follow in the same kind order as transferData's line-style
            // list, starting with the buy position style.
            result.Append(mSeparater).Append(LinePositionBuy.ToString());
            result.Append(mSeparater).Append(LineNewOrder.ToString());
            result.Append(mSeparater).Append(LineNewOrderTrigger.ToString());
            result.Append(mSeparater).Append(LineCloseOrder.ToString());
            result.Append(mSeparater).Append(LineCloseOrderTrigger.ToString());
            result.Append(mSeparater).Append(LineTriggerRate.ToString());
            result.Append(mSeparater).Append(LineBuyPositionInfor.ToString());
            result.Append(mSeparater).Append(LineSellPositionInfor.ToString());

			//new
            result.Append(mSeparater).Append(IsCheckPositionIconSell.ToString());
            // Unlike the first 14 flags, the two sell flags each sit behind a separator, so
            // splitting the string yields each as its own part.
            result.Append(mSeparater).Append(IsCheckPositionLineSell.ToString());

            result.Append(mSeparater).Append(ColorPositionIconSell.ToArgb().ToString());
            result.Append(mSeparater).Append(ColorPositionLineSell.ToArgb().ToString());

            // LinePositionSell is read through its getter as well, so it copies linePosition under
            // isNewVersion.
            result.Append(mSeparater).Append(LinePositionSell.ToString());
            #region"Alert"
            // Alert values close the string. In total 32 separators appear, so splitting on them
            // gives 33 parts: the 14 joined flags, 14 colors, 8 line styles, 2 sell flags, 2 sell
            // colors, 1 sell line style and 5 alert values.
            result.Append(mSeparater).Append(IsCheckAlertIcon.ToString());
            result.Append(mSeparater).Append(IsCheckAlertLine.ToString());
            result.Append(mSeparater).Append(ColorAlertIcon.ToArgb().ToString());
            result.Append(mSeparater).Append(ColorAlertLine.ToArgb().ToString());
            result.Append(mSeparater).Append(LineAlert.ToString());
            #endregion
            return result.ToString();
        }          
    }
}
