/*
 * Keeps the shared chart template list in
 * PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings up to date. It seeds the list
 * with two fixed templates when it is empty, finds templates, adds, replaces and deletes them, and
 * makes new template IDs. Every method reads or writes that one list directly, so a change is seen
 * by all callers at once. Templates are told apart by their integer Type (fixed, user, last,
 * local) and by IDs made of "Template_" plus a zero-padded number. Most methods walk the list with
 * no null check, so CheckInitTemplateList must have created it first.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using static Penguin.AppCode.Common;
using Penguin.AppCode.Data.Collection;
using Penguin.Forms;
using System.Resources;
using System.Linq;

namespace Penguin.AppCode.SettingTemplate
{
    class SettingTemplateXMLParsers
    {
        /// <summary>
        /// Type codes stored in TemplateSetting.Type; CreateNextTemplateID counts any template that
        /// is not fixed, last or local as a user template when it picks the next number.
        /// </summary>
        public static int FIX_TEMPLATE_TYPE = System.Convert.ToInt32("1");
        public static int USER_TEMPLATE_TYPE = System.Convert.ToInt32("2");
        public static int LAST_TEMPLATE_TYPE = System.Convert.ToInt32("3");
        public static int LOCAL_TEMPLATE_TYPE = System.Convert.ToInt32("4");
        /// <summary>
        /// ID of the single "last" template; UpdateLastTemplate removes the entry with this ID
        /// before it appends the new one.
        /// </summary>
        public const string LASTTEMP_ID = "Template_0003";

        /// <summary>
        /// Last number handed out by CreateNextTemplateID, so calls made while no user template
        /// exists still get different IDs; zero means no number has been handed out yet.
        /// </summary>
        private static int iNextID = System.Convert.ToInt32("0");
        public static XmlDocument m_Doc = null;
        public static XmlDocument m_DocOtherChart = null;


        /// <summary>
        /// Linear search on ID; the first match is returned as a CloneMe copy, so the caller can
        /// edit it without changing the stored entry, and null is returned when nothing matches.
        /// </summary>
        public static TemplateSetting GetTemplateByID(string id)
        {
            foreach (TemplateSetting TempSetting in PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings)
            {
                if (TempSetting.ID == id)
                {
                    return TempSetting.CloneMe();
                }
            }
            return null;

        }

        /// <summary>
        /// Returns the stored objects themselves, not clones. As a side effect it rewrites the Info
        /// of every template of any type, replacing "NKIDX" with the symbol of the first current
        /// currency pair; the change is permanent, so later calls find no token to replace. Current
        /// must hold at least one pair whenever some Info still contains the token.
        /// </summary>
        public static List<TemplateSetting> GetListTemplateByType(int type)
        {
            List<TemplateSetting> newList = new List<TemplateSetting>();
            foreach (TemplateSetting TempSetting in PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings)
            {
                if (TempSetting.Info.Contains("NKIDX"))
                {
                    CURRENCYPAIR currencyPair = CurencyPairs.Instance().Current[0];
                    TempSetting.Info = TempSetting.Info.Replace("NKIDX", currencyPair.SymbolText);
                }
                if (TempSetting.Type == type)
                {
                    newList.Add(TempSetting);
                }
            }

            return newList;
        }

        /// <summary>
        /// Seeds only a null or empty list; SaveChartConfigForFirstTime repeats the same check, so
        /// calling either one on a filled list changes nothing.
        /// </summary>
        public static void CheckInitTemplateList()
        {
            if (PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings == null
                || PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.Count == 0)
            {
                SaveChartConfigForFirstTime();
            }
        }

        /// <summary>
        /// Builds a fixed-type template with the default chart options: cross line on, min/max
        /// fixing off with a 1.1 to 1.2 range kept ready, every standard and technical chart flag
        /// off, and USDJPY daily OHLC bars at zoom 100 with an empty start date. The general
        /// settings object is stored by reference.
        /// </summary>
        private static TemplateSetting CreateDefaultSetting(string id, string name, string info, bool isDefault, cChartGeneralSetting cAllSetting)
        {
            TemplateSetting templateIDT1 = new TemplateSetting();
            templateIDT1.ID = id;
            templateIDT1.Name = name;
            templateIDT1.Info = info;
            templateIDT1.IsDefault = isDefault;
            templateIDT1.Type = FIX_TEMPLATE_TYPE;

            templateIDT1.ChartOtherConfig = new ChartOtherSetting();
            templateIDT1.ChartOtherConfig.ShowCrossLine = true;
            templateIDT1.ChartOtherConfig.IsSetMinMax = false;
            templateIDT1.ChartOtherConfig.FixMinMax = new double[] { 1.1, 1.2 };
            // One flag per standard chart, all hidden.
            templateIDT1.ChartOtherConfig.ShowStd = new bool[CommonValue.TOTAL_STANDARD_CHART_NUMBER];
            for (int i = 0; i < templateIDT1.ChartOtherConfig.ShowStd.Length; i++)
            {
                templateIDT1.ChartOtherConfig.ShowStd[i] = false;
            }
            // ShowTech1 to ShowTech8 each get their own array of TOTAL_TECHNICAL_CHART_NUMBER
            // flags, all set to hidden.
            templateIDT1.ChartOtherConfig.ShowTech1 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
            for (int i = 0; i < templateIDT1.ChartOtherConfig.ShowTech1.Length; i++)
            {
                templateIDT1.ChartOtherConfig.ShowTech1[i] = false;
            }
            templateIDT1.ChartOtherConfig.ShowTech2 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
            for (int i = 0; i < templateIDT1.ChartOtherConfig.ShowTech2.Length; i++)
            {
                templateIDT1.ChartOtherConfig.ShowTech2[i] = false;
            }
            templateIDT1.ChartOtherConfig.ShowTech3 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
            for (int i = 0; i < templateIDT1.ChartOtherConfig.ShowTech3.Length; i++)
            {
                templateIDT1.ChartOtherConfig.ShowTech3[i] = false;
            }
            templateIDT1.ChartOtherConfig.ShowTech4 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
            for (int i = 0; i < templateIDT1.ChartOtherConfig.ShowTech4.Length; i++)
            {
                templateIDT1.ChartOtherConfig.ShowTech4[i] = false;
            }
            templateIDT1.ChartOtherConfig.ShowTech5 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
            for (int i = 0; i < templateIDT1.ChartOtherConfig.ShowTech5.Length; i++)
            {
                templateIDT1.ChartOtherConfig.ShowTech5[i] = false;
            }
            templateIDT1.ChartOtherConfig.ShowTech6 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
            for (int i = 0; i < templateIDT1.ChartOtherConfig.ShowTech6.Length; i++)
            {
                templateIDT1.ChartOtherConfig.ShowTech6[i] = false;
            }
            templateIDT1.ChartOtherConfig.ShowTech7 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
            for (int i = 0; i < templateIDT1.ChartOtherConfig.ShowTech7.Length; i++)
            {
                templateIDT1.ChartOtherConfig.ShowTech7[i] = false;
            }
            templateIDT1.ChartOtherConfig.ShowTech8 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
            for(int i = 0; i < templateIDT1.ChartOtherConfig.ShowTech8.Length; i++)
            {
                templateIDT1.ChartOtherConfig.ShowTech8[i] = false;
            }
            templateIDT1.ChartOtherConfig.CurrencyPairText = "USDJPY";
            templateIDT1.ChartOtherConfig.IntervalType = "Day1";
            templateIDT1.ChartOtherConfig.ChartType = ChartCommon.CHART_KINDS.BarOHLC.ToString();
            templateIDT1.ChartOtherConfig.StartDate = "";
            templateIDT1.ChartOtherConfig.ChartZoom = "100";


            templateIDT1.GeneralSettings = cAllSetting;

            return templateIDT1;
        }

        /// <summary>
        /// Adds two fixed templates in this order: Template_0001 is the default and uses general
        /// settings built with a null EventCentral, and Template_0002 is not the default and uses
        /// the colour settings chosen below. Names and info texts come from the HRSFX032002
        /// resources. A null list is replaced by a new one first.
        /// </summary>
        public static void SaveChartConfigForFirstTime()
        {
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX032002));

            if (PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings == null
                || PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.Count == 0)
            {

                PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings = new List<TemplateSetting>();

                // Strings are read with the culture named by the Japan member of the Languages
                // enum, whatever the current UI culture is.
                CultureInfo cInfo = new CultureInfo(Penguin.Forms.MasterForm.Languages.Japan.ToString());
                string name = rm.GetString("L_CHART_TEMP_NAME_2", cInfo);
                string info = rm.GetString("L_CHART_TEMP_INFOR_2", cInfo);
                TemplateSetting templateIDT2 = CreateDefaultSetting("Template_0001", name,
                                                    info, System.Convert.ToBoolean("true"), new cChartGeneralSetting((EventCentral)null));
                PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.Add(templateIDT2);

                // The second template starts from the parameterless defaults, and only the fields
                // set below change.
                cChartGeneralSetting settings = new cChartGeneralSetting();
                // Variant 3 (ProgramVariant.Current) gets a light grey background and explicit grid and cycle-line colours.
                // Every other variant gets a white background with the minor and subsidiary lines
                // switched off.
                if (ProgramVariant.Current == ProgramVariant.Numbers.Third)
                {
                    settings.ColorBackground = System.Drawing.Color.FromArgb(242, 242, 245);
                    settings.ColorVerticalMin = System.Drawing.Color.FromArgb(220, 220, 220);
                    settings.ColorVertical = System.Drawing.Color.FromArgb(177, 176, 176);
                    settings.ColorVerticalSubsidiary = System.Drawing.Color.FromArgb(204, 204, 204);
                    settings.ColorVerticalCycleLine1 = System.Drawing.Color.FromArgb(37, 143, 14);
                    settings.ColorVerticalCycleLine2 = System.Drawing.Color.FromArgb(230, 211, 0);
                    settings.ColorVerticalCycleLine3 = System.Drawing.Color.FromArgb(27, 191, 19);
                    settings.ColorVerticalCycleLine4 = System.Drawing.Color.FromArgb(212, 21, 21);
                    settings.ColorHorizontalMin = System.Drawing.Color.FromArgb(230, 230, 230);
                    settings.ColorHorizontal = System.Drawing.Color.FromArgb(204, 204, 204);
                }
                else
                {
                    settings.ColorBackground = System.Drawing.Color.FromArgb(255, 255, 255);
                    settings.ToggleVerticalMin = false;
                    settings.ToggleVerticalSubsidiary = false;
                    settings.ToggleHorizontalMin = false;
                }

               // The name and the info of the second template both come from the same "ThemeChart"
               // resource key.
               name = rm.GetString("ThemeChart", cInfo);
                 info = rm.GetString("ThemeChart", cInfo);

                TemplateSetting templateIDT3 = CreateDefaultSetting("Template_0002", name,
                                                   info, System.Convert.ToBoolean("false"), settings);

                PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.Add(templateIDT3);
            }
        }

        /// <summary>
        /// Attaches the chart options to the template and appends it, keeping the Type and ID the
        /// caller set. Nothing already in the list is removed, so reusing an ID leaves two entries.
        /// A null template does nothing.
        /// </summary>
        public static void SaveUserTemplate(TemplateSetting _newUserTemplate, ChartOtherSetting _chartTemplate, string _id)
        {
            if (_newUserTemplate != null)
            {
                _newUserTemplate.ChartOtherConfig = _chartTemplate;
                PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.Add(_newUserTemplate);
            }
        }

        /// <summary>
        /// Removes every entry that Equals the given template, marks it as local, attaches the
        /// chart options and appends it at the end. Decrementing i after RemoveAt makes the loop
        /// check the entry that moved into the freed slot.
        /// </summary>
        public static void SaveLocalTemplate(TemplateSetting _newUserTemplate, ChartOtherSetting _chartTemplate, string _id)
        {
            if (_newUserTemplate != null)
            {
                for (int i = 0; i < PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.Count; i++)
                {
                    if (PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings[i].Equals(_newUserTemplate))
                    {
                        PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.RemoveAt(i);
                        i--;
                    }
                }
                _newUserTemplate.Type = LOCAL_TEMPLATE_TYPE;

                _newUserTemplate.ChartOtherConfig = _chartTemplate;
                PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.Add(_newUserTemplate);
            }
        }

        /// <summary>
        /// Marks as default only the template whose ID equals _idDefault and clears the flag on all
        /// others, so no template is default if none matches. If a non-empty list is passed, every
        /// user-type template is then replaced by that list's entries, appended at the end. A null
        /// or empty list leaves the user templates in place.
        /// </summary>
        public static void UpdateTemplateList(string _idDefault, List<TemplateSetting> _userTemplateList)
        {
            List<int> indexUserTemp = new List<int>();
            foreach (TemplateSetting templateSetting in PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings)
            {
                if (templateSetting.ID == _idDefault)
                {
                    templateSetting.IsDefault = true;
                }
                else
                {
                    templateSetting.IsDefault = false;
                }

                if (templateSetting.Type == USER_TEMPLATE_TYPE)
                {
                    // Inserting at position 0 keeps the indexes in descending order, so the
                    // removals below never shift an index not yet used. Example: user templates at
                    // 2 and 5 give [5, 2]; removing 5 first leaves index 2 valid.
                    indexUserTemp.Insert(0, PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.IndexOf(templateSetting));
                }
            }

            if (_userTemplateList != null && _userTemplateList.Count > 0)
            {

                foreach (int index in indexUserTemp)
                {
                    PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.RemoveAt(index);
                }

                foreach (TemplateSetting _newUserTemplate in _userTemplateList)
                {
                    PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.Add(_newUserTemplate);
                }
            }
        }

        /// <summary>
        /// Returns the ID of the first template flagged as default, or null if none is flagged.
        /// </summary>
        public static string GetDefaultTemplateId()
        {
            foreach (TemplateSetting templateSetting in PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings)
            {
                if (templateSetting.IsDefault)
                {
                    return templateSetting.ID;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds a new "last" template from the given options and stores the options object by
        /// reference, taking Info from its DisplayText. The existing entry with LASTTEMP_ID is
        /// removed, the first match only, and the new one is appended at the end. The method always
        /// returns LASTTEMP_ID.
        /// </summary>
        public static string UpdateLastTemplate(ChartOtherSetting _chartOtherSetting)
        {
            TemplateSetting lastTemplate = new TemplateSetting();
            lastTemplate.ID = LASTTEMP_ID;
            lastTemplate.Name = "Last Template";

            lastTemplate.Info = _chartOtherSetting.DisplayText;
            lastTemplate.IsDefault = false;
            lastTemplate.Type = LAST_TEMPLATE_TYPE;

            lastTemplate.ChartOtherConfig = _chartOtherSetting;

            // GetTemplateByID returns a clone, so the stored entry is found again below by
            // comparing IDs rather than references.
            TemplateSetting templateSetting = GetTemplateByID(LASTTEMP_ID);

            if (templateSetting != null)
            {
                for (int i = 0; i < PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.Count; i++)
                {
                    if (PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings[i].ID == templateSetting.ID)
                    {
                        PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.RemoveAt(i);
                        break;
                    }
                }
            }

            PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.Add(lastTemplate);

            return LASTTEMP_ID;
        }

        /// <summary>
        /// With user templates present, the next number is the highest numeric suffix plus one, and
        /// it is saved in the static counter. Without them, the static counter goes up by one, or
        /// starts at 4 on the first call, which stays above the built-in numbers 1 to 3. Example:
        /// Template_0004 and Template_0010 give 11, so "Template_0011". Every user ID needs an
        /// integer after its '_', or int.Parse throws.
        /// </summary>
        public static string CreateNextTemplateID()
        {
            // This local hides the static field of the same name; the static is written through
            // the class name.
            int iNextID = 0;
            string strID = "Template_";
            List<TemplateSetting> newListUserTemp = new List<TemplateSetting>();

            foreach (TemplateSetting templateSetting in PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings)
            {
                if (templateSetting.Type != FIX_TEMPLATE_TYPE && templateSetting.Type != LAST_TEMPLATE_TYPE && templateSetting.Type != LOCAL_TEMPLATE_TYPE)
                    newListUserTemp.Add(templateSetting);
            }

            if (newListUserTemp.Count > 0)
            {
                // Sorts on the number after '_' so that the last element holds the highest number.
                newListUserTemp.Sort((i1, i2) => int.Parse(i1.ID.Split('_')[1]).CompareTo(int.Parse(i2.ID.Split('_')[1])));
                iNextID = int.Parse(newListUserTemp[newListUserTemp.Count - 1].ID.Split('_')[1]) + 1;

                SettingTemplateXMLParsers.iNextID = iNextID;
            }
            else if (SettingTemplateXMLParsers.iNextID != 0)
            {
                iNextID = SettingTemplateXMLParsers.iNextID = SettingTemplateXMLParsers.iNextID + 1;
            }
            else
            {
                iNextID = SettingTemplateXMLParsers.iNextID = 4;
            }

            // Adds zeros until the number has four digits: 11 has two digits, so two zeros are
            // added to give "0011". A number with four or more digits gets no zeros.
            for (int i = 0; i < 4 - (iNextID.ToString()).Length; i++)
            {
                strID += "0";
            }

            strID += iNextID.ToString();

            return strID;
        }

        /// <summary>
        /// Clears the separate startup template list; a null or empty list is left as it is.
        /// </summary>
        public static void DeleteAllStartupTemplates()
        {
            if (PenguinApplicationSetting.Instance().Chart.StartUpTemplateSettings != null && PenguinApplicationSetting.Instance().Chart.StartUpTemplateSettings.Count > 0)
            {
                PenguinApplicationSetting.Instance().Chart.StartUpTemplateSettings.Clear();
            }
        }

        /// <summary>
        /// Walks backwards so that RemoveAt only shifts entries already checked.
        /// </summary>
        public static void DeleteAllLocalTemplates()
        {
            for (int i = PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.Count - 1; i >= 0; i--)
            {
                if (PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings[i].Type == LOCAL_TEMPLATE_TYPE)
                {
                    PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Removes only the first entry with this ID, whatever its Type; if no entry matches, the
        /// list is unchanged.
        /// </summary>
        public static void DeleteUserTemplate(string  sID)
        {
            for (int i = 0; i < PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.Count; i++)
            {
                if (PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings[i].ID == sID)
                {
                    PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.RemoveAt(i);
                    return;
                }
            }
        }
    }
}
