namespace Penguin.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(js.bta(7040), typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Default name of the workspace that a move-and-copy of a workspace creates.
        /// </summary>
        internal static string BackUpToNewWorkspaceDefaultName
        {
            get
            {
                return ResourceManager.GetString("BackUpToNewWorkspaceDefaultName", resourceCulture);
            }
        }

        /// <summary>
        /// Digit-group separator of the quantities in the order list.
        /// </summary>
        internal static string COMMA
        {
            get
            {
                return ResourceManager.GetString("COMMA", resourceCulture);
            }
        }

        /// <summary>
        /// Names of the kinds of the design setting (ColorSetting.settingKindNames).
        /// </summary>
        internal static string COLORSETTING_RATE_PANEL
        {
            get
            {
                return ResourceManager.GetString("COLORSETTING_RATE_PANEL", resourceCulture);
            }
        }

        internal static string COLORSETTING_RATE_LIST
        {
            get
            {
                return ResourceManager.GetString("COLORSETTING_RATE_LIST", resourceCulture);
            }
        }

        internal static string COLORSETTING_OS_ORDER_LIST
        {
            get
            {
                return ResourceManager.GetString("COLORSETTING_OS_ORDER_LIST", resourceCulture);
            }
        }

        internal static string COLORSETTING_SO_ORDER_LIST
        {
            get
            {
                return ResourceManager.GetString("COLORSETTING_SO_ORDER_LIST", resourceCulture);
            }
        }

        internal static string COLORSETTING_OS_STREAM
        {
            get
            {
                return ResourceManager.GetString("COLORSETTING_OS_STREAM", resourceCulture);
            }
        }

        internal static string COLORSETTING_NEWS
        {
            get
            {
                return ResourceManager.GetString("COLORSETTING_NEWS", resourceCulture);
            }
        }

        internal static string COLORSETTING_TELOP_NEWS
        {
            get
            {
                return ResourceManager.GetString("COLORSETTING_TELOP_NEWS", resourceCulture);
            }
        }

        internal static string COLORSETTING_AUTO_DEALING_SUMMARY
        {
            get
            {
                return ResourceManager.GetString("COLORSETTING_AUTO_DEALING_SUMMARY", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap _1_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(6839), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _1_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(6236), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _1_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(6152), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _1_hover_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(6368), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _1_hover_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(6365), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _1_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(6304), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _10_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(6295), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _10_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(8054), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _10_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(8023), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _10_hover_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(7987), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _10_hover_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(7955), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _10_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(8183), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _11_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(8159), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _11_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(8142), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _11_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(8081), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _11_hover_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(8076), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _11_hover_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(7787), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _11_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(7755), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_aud
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(7717), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_brl
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(7680), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_cad
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(7931), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_chf
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(7894), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_cny
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(7884), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_eur
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(7848), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_fra
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(7814), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_gbp
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(7524), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_ger
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(7491), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_hkd
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(7458), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_huf
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(7425), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_inr
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(7648), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_jpy
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(7647), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_krw
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(7395), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_mxn
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(7367), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_nok
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(7333), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_nzd
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(4981), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_pln
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(4928), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_rub
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(4864), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_sek
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(5095), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_sgd
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(5070), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_try
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(4176), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_usd
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(4145), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_zar
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(4135), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _12_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(4098), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _12_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(4324), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _12_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(4295), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _12_hover_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(4266), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _12_hover_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(4236), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _12_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(5999), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _2_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(5964), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _2_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(5927), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _2_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(5896), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _2_hover_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(6122), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _2_hover_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(6091), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _2_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(5611), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _3_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(5532), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _3_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(5515), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _3_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(5216), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _3_hover_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(5207), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _3_hover_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(5171), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _3_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(5166), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _4_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(5149), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _4_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(5347), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _4_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(5327), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _4_hover_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(5285), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _4_hover_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(5279), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _4_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(2942), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _5_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(2926), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _5_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(2910), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _5_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(3060), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _5_hover_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(3048), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _5_hover_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(3036), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _5_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(3003), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _6_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(2973), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _6_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(2959), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _6_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(2641), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _6_hover_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(3366), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _6_hover_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(3570), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _6_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(3518), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _7_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(3457), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _7_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(3196), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _7_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(3165), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _7_hover_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(3135), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _7_hover_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(3103), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _7_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(3298), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _8_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(3295), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _8_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(3258), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _8_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(3229), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _8_hover_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(865), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _8_hover_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(836), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _8_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(14675), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _9_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(14785), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _9_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(14769), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _9_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(14756), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _9_hover_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(14744), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _9_hover_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(14732), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _9_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(14462), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Icon app_icon
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(14405), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap attach_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(14394), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap attach_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(14340), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap attach_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(14548), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap attach_deactive_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(14501), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap attach_deactive_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(15705), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap attach_trend_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(15650), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap attach_trend_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(15640), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap attach_trend_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(15840), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap attach_trend_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(15812), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap attach_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(15788), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap blue_link
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(15747), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap blue_link_hover
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(15479), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap borderline_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(15453), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap borderline_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(15610), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap borderline_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(15581), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap borderline_on_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(15520), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap borderline_on_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(15492), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap borderline_on_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(13143), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap borderline_on_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(13111), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap borderline_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(13580), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap bt_bg_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(13776), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap bt_bg_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(13774), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap button_bg
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(13366), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap button_bg_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(13339), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap button_bg_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(12036), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap button_buy_all_close_bg
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(12257), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap button_margincall
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(12228), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap button_oshirase_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(12205), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap button_oshirase_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(11873), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap button_oshirase_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(11850), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap button_oshirase_on_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(8238), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap button_oshirase_on_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(8436), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap button_oshirase_on_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(8415), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap button_oshirase_on_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(8337), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap button_oshirase_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(20492), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap button_sell_all_close_bg
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(22016), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap buttonClick_bg
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(19527), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap buttonClick_bg_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(19489), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap buttonClick_bg_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(19456), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap buttonclick_buy_all_close_bg
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(19710), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap buttonclick_sell_all_close_bg
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(19655), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap buttonDisabled_buy_all_close_bg
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(19601), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap buttonDisabled_sell_all_close_bg
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(17398), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_crossline_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(17338), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_crossline_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(17308), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_crossline_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(16997), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_crossline_on_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(17767), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_crossline_on_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(17716), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_crossline_on_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(17864), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_crossline_on_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(17821), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_crossline_sync_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(17638), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_crossline_sync_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(17600), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_crossline_sync_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(17582), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_crossline_sync_on_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(31610), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_crossline_sync_on_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(31554), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_crossline_sync_on_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(31504), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_crossline_sync_on_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(32325), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_crossline_sync_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(32302), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_crossline_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(32498), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_csv_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(32467), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_csv_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(28934), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_csv_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(29154), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_csv_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(29885), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_datalist_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(29869), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_datalist_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(27512), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_datalist_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(27483), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_datalist_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(28581), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_design_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(24950), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_design_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(24865), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_design_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(25076), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_design_on_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(25054), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_design_on_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(25004), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_design_on_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(24821), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_design_on_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(24752), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_design_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(39711), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_bell_ask
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(39914), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_bell_bit
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(39857), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_cry
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(39826), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_heart
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(39462), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_kessai_ask
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(39434), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_kessai_ask_select
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(39661), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_kessai_bid
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(39585), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_kessai_bid_select
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(40456), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_kessai_bit
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(40660), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_kessai_bit_select
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(40633), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_position_ask
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(40586), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_position_ask_select
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(40276), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_position_bid
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(40229), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_position_bid_select
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(40207), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_position_bit
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(40386), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_position_bit_select
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(40360), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_shinki_ask
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(40053), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_shinki_ask_select
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(40025), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_shinki_bid
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(39972), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_shinki_bid_select
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(39944), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_smile
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(40147), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_star
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(40114), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_sun
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(40082), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_trigger_ask
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(40065), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_trigger_ask_select
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(37752), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_trigger_bid
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(37718), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_trigger_bid_select
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(37709), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_triggerkessai_ask
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(37084), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_triggerkessai_ask_select
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(37030), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_triggerkessai_bid
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(38772), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_triggerkessai_bid_select
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(38491), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_triggershinki_ask
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(38435), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_triggershinki_ask_select
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(38409), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_triggershinki_bid
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(38616), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_scroll_lock
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(38589), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_scroll_unlock
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(38529), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_icon_triggershinki_bid_select
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(35344), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_minus_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(35578), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_minus_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(35537), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_minus_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(36802), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_minus_on_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(34357), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_minus_on_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(47740), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_minus_on_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(48672), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_minus_on_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(48669), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_minus_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(48826), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_move_to_latest_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(48812), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_move_to_latest_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(48774), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_move_to_latest_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(48486), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_move_to_latest_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(48438), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_plus_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(48395), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_plus_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(48607), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_plus_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(45389), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_plus_on_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(45348), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_plus_on_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(45474), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_plus_on_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(42980), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_plus_on_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(42943), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_plus_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(42906), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_print_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(42891), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_print_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(42528), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_print_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(42740), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_print_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(42713), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_return_oldest_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(42701), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_return_oldest_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(42645), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_return_oldest_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(42365), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_return_oldest_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(56026), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_scale_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(55673), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_scale_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(55635), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_scale_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(55611), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_scale_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(55571), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_setting_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(55776), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_setting_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(55354), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_setting_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(55315), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_setting_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(55528), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_technical_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(56391), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_technical_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(56380), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_technical_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(56328), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_technical_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(56485), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_trendline_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(56455), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_trendline_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(54118), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_trendline_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(54063), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_trendline_on_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(55273), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_trendline_on_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(55222), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_trendline_on_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(54821), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_trendline_on_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(54790), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap chart_trendline_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(51732), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap checkbox
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(51941), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap checkbox_on
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(51532), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap demo_001
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(51653), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap demo_002
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(51616), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap demo_003
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(51431), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap close_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(51421), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap close_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(51402), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap close_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(51387), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap close_deactive_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(51373), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap close_deactive_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(51329), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap close_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(53110), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap copy_screenshot_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(53090), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap copy_screenshot_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(53056), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap copy_screenshot_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(53031), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap copy_screenshot_deactive_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(52236), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap copy_screenshot_deactive_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(52371), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap copy_screenshot_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(50034), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap cursor_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(50024), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap cursor_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(50004), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap cursor_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(49954), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap cursor_on_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(49927), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap cursor_on_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(50138), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap cursor_on_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(50069), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap cursor_on_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(49789), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap cursor_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(49753), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap deattach_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(49714), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap deattach_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(49684), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap deattach_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(49908), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap deattach_deactive_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(49897), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap deattach_deactive_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(49869), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap deattach_trend_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(51115), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap deattach_trend_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(51103), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap deattach_trend_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(50812), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap deattach_trend_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(50779), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap deattach_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(50746), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap down
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(50719), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap down_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(50692), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap down_disable
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(50817), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap down_disable_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(50554), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap down_disable_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(50501), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap down_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(50448), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap eraser_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(50644), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap eraser_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(50621), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap eraser_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(50587), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap eraser_on_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(50298), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap eraser_on_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(50261), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap eraser_on_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(50230), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap eraser_on_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(64735), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap eraser_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(64719), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_expan_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(64700), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_expan_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(64657), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_expan_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(64652), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_expan_on_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(62312), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_expan_on_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(62252), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_expan_on_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(62423), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_expan_on_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(62028), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_expan_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(61952), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_fans_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(63244), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_fans_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(63445), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_fans_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(63417), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_fans_on_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(63374), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_fans_on_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(63086), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_fans_on_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(63007), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_fans_on_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(59888), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_fans_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(59858), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_retrace_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(59582), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_retrace_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(59546), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_retrace_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(57697), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_retrace_on_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(57695), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_retrace_on_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(57657), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_retrace_on_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(57625), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_retrace_on_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(57850), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fibonacci_retrace_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(58760), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_ils
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(58464), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_czk
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(72168), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap flag_l_thb
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(72129), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap folder_close
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(71774), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap folder_open
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(71743), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_month_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(71702), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_month_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(71924), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_month_click_small_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(71898), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_month_click_small_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(71846), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_month_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(73594), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_month_disable_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(73543), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_month_disable_small_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(73489), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_month_disable_small_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(73698), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_month_disable_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(73648), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_month_small_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(73644), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_month_small_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(73605), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_month_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(73327), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_year_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(73233), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_year_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(73219), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_year_click_small_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(73435), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_year_click_small_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(73404), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_year_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(73344), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_year_disable_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(73085), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_year_disable_small_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(73025), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_year_disable_small_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(72993), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_year_disable_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(72962), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_year_small_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(73213), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_year_small_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(73173), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap forward_year_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(73136), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap gear_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(73132), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap gear_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(73110), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap gear_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(73094), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap gear_deactive_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(72823), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap gear_deactive_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(72756), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap gear_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(72744), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap green_link
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(70536), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap green_link_hover
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(70213), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap gridview_menu_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(70198), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap gridview_menu_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(70164), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap gridview_menu_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(70393), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap gridview_menu_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(70333), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(70289), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_alert
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(70284), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_holdhand
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(70007), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_move_free
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(69989), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_move_normal
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(69688), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_pdf_click
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(69653), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap linechange_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(69849), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap linechange_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(68367), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap linechange_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(68591), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap linechange_on_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(68552), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap linechange_on_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(68542), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap linechange_on_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(68503), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap linechange_on_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(68209), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap linechange_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(68197), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap lineclear_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(68163), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap lineclear_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(67946), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap lineclear_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(67872), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap lineclear_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(67867), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap linecopy_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(68080), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap linecopy_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(68064), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap linecopy_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(68054), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap linecopy_on_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(68045), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap linecopy_on_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(68030), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap linecopy_on_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(67989), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap linecopy_on_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(67981), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap linecopy_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(67711), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap lion_logo_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(67694), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap lion_logo_blue_demo
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(67677), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap lion_logo_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(67633), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap lion_logo_white_demo
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(67601), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap logo_trans_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(67592), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap logo_trans_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(67834), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap lot_tri
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(68920), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap magnet_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(68893), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap magnet_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(68873), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap magnet_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(69075), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap magnet_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(69062), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap maximize_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(69032), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap maximize_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(66100), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap maximize_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(66300), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap maximize_deactive_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(66249), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap maximize_deactive_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(66198), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap maximize_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(67557), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap menu_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(67534), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap menu_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(66725), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap menu_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(66689), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap menu_deactive_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(80740), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap menu_deactive_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(80707), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap menu_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(80675), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap message_alert_red
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(80640), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap minimize_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(80895), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap minimize_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(80858), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap minimize_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(80824), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap minimize_deactive_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(80797), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap minimize_deactive_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(80485), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap minimize_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(80462), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap minus_silver
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(80424), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap move
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(81082), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap move_click
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(81064), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap no_link
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(78682), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap no_link_hover
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(78068), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap normal_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(78052), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap normal_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(78046), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap normal_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(78002), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap normal_deactive_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(77971), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap normal_deactive_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(79244), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap normal_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(78957), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap order_down_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(78925), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap order_down_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(78865), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap order_up_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(79070), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap order_up_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(77726), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap paint_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(77436), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap paint_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(77418), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap paint_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(77386), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap paint_deactive_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(77372), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap paint_deactive_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(77340), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap paint_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(77565), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap pdf_icon
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(77525), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap pin_close_icon
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(74676), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap pin_logo
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(74659), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap pn_bg_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(74625), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap pn_bg_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(74636), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap pull_down_arrow_down
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(74350), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap radiobotton
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(74310), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap radiobotton_on
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(74280), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap rate_down_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(74263), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap rate_down_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(74495), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap rate_up_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(74479), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap rate_up_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(74418), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap red_link
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(74400), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap red_link_hover
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(74394), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_month_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(74080), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_month_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(74076), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_month_click_small_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(74020), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_month_click_small_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(73999), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_month_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(74222), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_month_disable_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(74187), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_month_disable_small_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(74149), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_month_disable_small_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(75094), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_month_disable_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(75068), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_month_small_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(75014), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_month_small_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(88965), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_month_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(88673), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_year_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(88641), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_year_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(88636), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_year_click_small_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(88581), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_year_click_small_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(88802), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_year_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(89987), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_year_disable_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(89684), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_year_disable_small_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(86626), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_year_disable_small_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(86578), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_year_disable_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(86532), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_year_small_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(86759), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_year_small_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(87633), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_year_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(87613), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap save_screenshot_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(87599), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap save_screenshot_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(87556), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap save_screenshot_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(87807), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap save_screenshot_deactive_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(87771), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap save_screenshot_deactive_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(87737), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap save_screenshot_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(87704), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap screen1_bg
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(87421), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap screen1_icon
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(87301), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap screen1_icon_demo
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(87505), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap setting_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(87148), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap setting_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(87104), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap setting_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(87065), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap setting_deactive_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(87053), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap setting_deactive_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(87274), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap setting_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(87226), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap shadown_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(84972), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap shadown_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(84912), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap small_black_triangle_right
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(84880), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap song_sound_setting_pause_off_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(84599), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap song_sound_setting_pause_off_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(84558), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap song_sound_setting_pause_on_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(85731), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap song_sound_setting_pause_on_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(85700), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap song_sound_setting_pause_on_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(85654), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap song_sound_setting_pause_on_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(85330), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap song_sound_setting_play_off_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(85305), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap song_sound_setting_play_off_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(85274), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap song_sound_setting_play_on_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(82406), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap song_sound_setting_play_on_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(82382), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap song_sound_setting_play_on_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(82315), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap song_sound_setting_play_on_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(82015), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap song_sound_setting_stop_off_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(82126), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap song_sound_setting_stop_off_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(82095), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap song_sound_setting_stop_on_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(83777), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap song_sound_setting_stop_on_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(83884), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap song_sound_setting_stop_on_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(83547), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap song_sound_setting_stop_on_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(83474), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap straightline_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(83684), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap straightline_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(83670), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap straightline_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(83602), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap straightline_on_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(83595), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap straightline_on_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(83296), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap straightline_on_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(83291), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap straightline_on_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(83219), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap straightline_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(83450), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap tabBar_bg_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(83421), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap tabBar_bg_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(83360), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap tabButton_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(83356), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap tabButton_d_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(83062), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap tabButton_d_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(83021), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap tabButton_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(82986), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap title_bg_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(82949), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap title_bg_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(83198), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap title_deactive_bg_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(83160), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap title_deactive_bg_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(83130), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap titleBar_bg_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(83101), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap titleBar_bg_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(97145), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap toolbar_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(97046), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap toolbar_click_left_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(96431), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap toolbar_click_left_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(97495), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap toolbar_click_right_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(97456), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap toolbar_click_right_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(97449), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap toolbar_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(97422), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap toolbar_hover_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(95079), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap toolbar_hover_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(95029), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap toolbar_Lefthover_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(94999), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap toolbar_Lefthover_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(95209), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap toolbar_Righthover_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(95177), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap toolbar_Righthover_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(95132), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap top_shinkikouza
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(94845), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap topwin_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(94808), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap topwin_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(94781), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap topwin_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(94732), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap topwin_deactive_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(94879), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap topwin_deactive_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(94564), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap topwin_on_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(94520), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap topwin_on_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(94505), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap topwin_on_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(95973), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap topwin_on_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(95947), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap topwin_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(95888), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap trendline_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(95608), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap trendline_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(95582), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap trendline_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(95524), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap trendline_on_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(95514), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap trendline_on_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(95742), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap trendline_on_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(95682), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap trendline_on_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(92239), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap trendline_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(92175), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap trigger_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(92397), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap trigger_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(92358), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap trigger_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(92328), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap trigger_deactive_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(93819), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap trigger_deactive_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(90902), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap trigger_on_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(91124), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap trigger_on_click_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(91118), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap trigger_on_click_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(91087), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap trigger_on_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(91034), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap trigger_white
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(90720), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap yellow_link
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(90714), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap yellow_link_hover
        {
            get
            {
                object obj = ResourceManager.GetObject(js.bta(90675), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
