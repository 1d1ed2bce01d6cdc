/*
 * Rebuilds chart configuration objects from string arrays, where each array holds one setting's
 * fields in a fixed positional order. Every Assgin method creates a new object with null as its
 * first constructor argument, fills its properties and returns it. Booleans are read with
 * Boolean.Parse, numbers with Double.Parse or float.Parse, and line values with Int32.Parse;
 * colours are read as an int and passed to Color.FromArgb. Loaders that take a tech argument map
 * it to one of two Technical kinds and return object, or null when nothing matches. A few loaders
 * check the array length first and pick a layout or skip parsing. The parsers read only their
 * arguments and never touch the lists and flags, which are plain get/set storage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Penguin.AppCode.Data.Setting.Chart;

using Penguin.AppCode.Chart.Trenline;
using Penguin.AppCode.SettingTemplate;
using Penguin.Data;

namespace Penguin.AppCode.Chart.Data
{
    /// <summary>
    /// Turns saved settings, stored as string fields, back into chart setting objects. It also
    /// holds the saved templates, drawn lines, comments, alerts, and order and position lists.
    /// </summary>
    public class ChartSettings
    {
        /// <summary>
        /// Leaves the template, start-up template, trendline, comment and alert lists null. Only
        /// the order and position lists start out non-null.
        /// </summary>
        public ChartSettings() { }
        /// <summary>
        /// With isPatchLoad true, the five setting lists start empty instead of null, so callers
        /// can add to them right away. With false this is the same as the parameterless
        /// constructor.
        /// </summary>
        public ChartSettings(Boolean isPatchLoad)
        {
            if (isPatchLoad)
            {
                // Each list is a separate new instance. The order and position lists are not
                // created here because their field initialisers already create them, whatever
                // isPatchLoad is.
                chartTemplateSettings = new List<TemplateSetting>();
                startUpTemplate = new List<StartUpTemplate>();
                trendlineSettings = new List<ObjectBase>();
                commentSettings = new List<CommentSetting>();
                alertSettings = new List<AlertSetting>();
            }
        }
        /// <summary>
        /// Reads the 28 general grid fields in fixed positions: background colour (0), 9 toggles
        /// (1-9), 9 colours (10-18) and 9 line values (19-27). Each Assgin method throws
        /// IndexOutOfRangeException on a short array and FormatException on an unparsable field,
        /// and catches neither.
        /// </summary>
        cChartGeneralSetting AssginAllSetting(string[] m_Generals)
        {
            // Fields 0-27 each overwrite one property of the new object. Any property this method
            // does not set keeps whatever the constructor gave it.
            cChartGeneralSetting _tempSetting = new cChartGeneralSetting(null);
            // Color.FromArgb(int) takes a packed 32-bit ARGB value with alpha in the top byte. For
            // example, -16777216 (0xFF000000) is opaque black.
            _tempSetting.ColorBackground = Color.FromArgb(Int32.Parse(m_Generals[0]));
            // Boolean.Parse accepts "True" or "False" in any case, with surrounding whitespace,
            // and throws on anything else, including null.
            _tempSetting.ToggleVerticalMin = Boolean.Parse(m_Generals[1]);
            _tempSetting.ToggleVertical = Boolean.Parse(m_Generals[2]);
            _tempSetting.ToggleVerticalSubsidiary = Boolean.Parse(m_Generals[3]);
            _tempSetting.ToggleVerticalCycleLine1 = Boolean.Parse(m_Generals[4]);
            _tempSetting.ToggleVerticalCycleLine2 = Boolean.Parse(m_Generals[5]);
            _tempSetting.ToggleVerticalCycleLine3 = Boolean.Parse(m_Generals[6]);
            _tempSetting.ToggleVerticalCycleLine4 = Boolean.Parse(m_Generals[7]);
            _tempSetting.ToggleHorizontalMin = Boolean.Parse(m_Generals[8]);
            _tempSetting.ToggleHorizontal = Boolean.Parse(m_Generals[9]);

            _tempSetting.ColorVerticalMin = Color.FromArgb(Int32.Parse(m_Generals[10]));
            _tempSetting.ColorVertical = Color.FromArgb(Int32.Parse(m_Generals[11]));
            _tempSetting.ColorVerticalSubsidiary = Color.FromArgb(Int32.Parse(m_Generals[12]));
            _tempSetting.ColorVerticalCycleLine1 = Color.FromArgb(Int32.Parse(m_Generals[13]));
            _tempSetting.ColorVerticalCycleLine2 = Color.FromArgb(Int32.Parse(m_Generals[14]));
            _tempSetting.ColorVerticalCycleLine3 = Color.FromArgb(Int32.Parse(m_Generals[15]));
            _tempSetting.ColorVerticalCycleLine4 = Color.FromArgb(Int32.Parse(m_Generals[16]));
            _tempSetting.ColorHorizontalMin = Color.FromArgb(Int32.Parse(m_Generals[17]));
            _tempSetting.ColorHorizontal = Color.FromArgb(Int32.Parse(m_Generals[18]));

            _tempSetting.LineVerticalMin = Int32.Parse(m_Generals[19]);
            _tempSetting.LineVertical = Int32.Parse(m_Generals[20]);
            _tempSetting.LineVerticalSubsidiary = Int32.Parse(m_Generals[21]);
            _tempSetting.LineVerticalCycleLine1 = Int32.Parse(m_Generals[22]);
            _tempSetting.LineVerticalCycleLine2 = Int32.Parse(m_Generals[23]);
            _tempSetting.LineVerticalCycleLine3 = Int32.Parse(m_Generals[24]);
            _tempSetting.LineVerticalCycleLine4 = Int32.Parse(m_Generals[25]);
            _tempSetting.LineHorizontalMin = Int32.Parse(m_Generals[26]);
            _tempSetting.LineHorizontal = Int32.Parse(m_Generals[27]);
            // A fresh object is built on every call and nothing is cached, so two calls with the
            // same array give two independent objects.
            return _tempSetting;
        }
        //基本値の格納
        cCharttdSettingCommon AssginStdSettingCom(string[] standardCommons)
        {
            // Reads 19 fields: 3 fill toggles (0-2), 12 colours (3-14) and 4 line values (15-18).
            // A short array throws IndexOutOfRangeException at the first missing index, and any
            // fields past 18 are ignored.
            cCharttdSettingCommon _tempStandardCommon = new cCharttdSettingCommon(null);

            _tempStandardCommon.TogglePositiveFill = Boolean.Parse(standardCommons[0]);
            _tempStandardCommon.ToggleNegativeFill = Boolean.Parse(standardCommons[1]);
            _tempStandardCommon.ToggleBIDASKFill = Boolean.Parse(standardCommons[2]);

            // Colours begin with frame and fill pairs for the positive and negative sides. The
            // fill toggles at 0-1 match the fill colours at 4 and 6, and the BIDASK fill toggle at
            // 2 matches the colour at 11.
            _tempStandardCommon.ColorPositiveFrame = Color.FromArgb(Int32.Parse(standardCommons[3]));
            _tempStandardCommon.ColorPositiveFill = Color.FromArgb(Int32.Parse(standardCommons[4]));
            _tempStandardCommon.ColorNegativeFrame = Color.FromArgb(Int32.Parse(standardCommons[5]));
            _tempStandardCommon.ColorNegatvieFill = Color.FromArgb(Int32.Parse(standardCommons[6]));
            _tempStandardCommon.ColorConcurrentLine = Color.FromArgb(Int32.Parse(standardCommons[7]));
            _tempStandardCommon.ColorLineChart = Color.FromArgb(Int32.Parse(standardCommons[8]));
            _tempStandardCommon.ColorBIDASKBID = Color.FromArgb(Int32.Parse(standardCommons[9]));
            _tempStandardCommon.ColorBIDASKASK = Color.FromArgb(Int32.Parse(standardCommons[10]));
            _tempStandardCommon.ColorBIDASKFill = Color.FromArgb(Int32.Parse(standardCommons[11]));
            _tempStandardCommon.ColorPointMountain = Color.FromArgb(Int32.Parse(standardCommons[12]));
            _tempStandardCommon.ColorPointValley = Color.FromArgb(Int32.Parse(standardCommons[13]));
            _tempStandardCommon.ColorCurrentRateLine = Color.FromArgb(Int32.Parse(standardCommons[14]));

            // Only four of the twelve colours have a matching line value. Frames, fills, the
            // BIDASK fill and the two point colours have none.
            _tempStandardCommon.LineLineChart = Int32.Parse(standardCommons[15]);
            _tempStandardCommon.LineBIDASKBID = Int32.Parse(standardCommons[16]);
            _tempStandardCommon.LineBIDASKASK = Int32.Parse(standardCommons[17]);
            _tempStandardCommon.LineCurrentRateLine = Int32.Parse(standardCommons[18]);

            return _tempStandardCommon;
        }
        //単純移動平均線
        cCharttdSettingSimple AssginStdSettingSimple(string[] standardSimples)
        {
            // Reads 12 fields in four groups of three, each ordered short, mid, long: toggles 0-2,
            // parameters 3-5, colours 6-8 and line values 9-11. For the mid term, the loader reads
            // indexes 1, 4, 7 and 10.
            cCharttdSettingSimple _tempStandardSimple = new cCharttdSettingSimple(null);

            _tempStandardSimple.ToggShortTerm = Boolean.Parse(standardSimples[0]);
            _tempStandardSimple.ToggMidTerm = Boolean.Parse(standardSimples[1]);
            _tempStandardSimple.ToggLongTerm = Boolean.Parse(standardSimples[2]);

            // Double.Parse and float.Parse follow the current culture, so decimal separators must
            // match the culture the values were written with.
            _tempStandardSimple.ParamShortTerm = Double.Parse(standardSimples[3]);
            // The mid and long parameters follow the same culture rule as the short one, so a
            // single badly formatted number fails the whole load.
            _tempStandardSimple.ParamMidTerm = Double.Parse(standardSimples[4]);
            _tempStandardSimple.ParamLongTerm = Double.Parse(standardSimples[5]);

            _tempStandardSimple.ColorShortTerm = Color.FromArgb(Int32.Parse(standardSimples[6]));
            _tempStandardSimple.ColorMidTerm = Color.FromArgb(Int32.Parse(standardSimples[7]));
            _tempStandardSimple.ColorLongTerm = Color.FromArgb(Int32.Parse(standardSimples[8]));

            _tempStandardSimple.LineShortTerm = Int32.Parse(standardSimples[9]);
            _tempStandardSimple.LineMidTerm = Int32.Parse(standardSimples[10]);
            _tempStandardSimple.LineLongTerm = Int32.Parse(standardSimples[11]);

            return _tempStandardSimple;
        }
        //ＨＬバンド
        cChartstdHLBand AssginStdHLBand(string[] hlBand)
        {
            // Reads 11 fields. There are three toggles (H, L, inter) but only two parameters at
            // 3-4, so the three colours start at 5 and the line values sit at 8-10. The inter band
            // has a toggle, colour and line value but no parameter.
            cChartstdHLBand _temStdHlBand = new cChartstdHLBand(null);

            _temStdHlBand.ToggHBand = Boolean.Parse(hlBand[0]);
            _temStdHlBand.ToggLBand = Boolean.Parse(hlBand[1]);
            _temStdHlBand.ToggInterBand = Boolean.Parse(hlBand[2]);

            _temStdHlBand.ParamHBand = Double.Parse(hlBand[3]);
            _temStdHlBand.ParamLBand = Double.Parse(hlBand[4]);

            _temStdHlBand.ColorHBand = Color.FromArgb(Int32.Parse(hlBand[5]));
            _temStdHlBand.ColorLBand = Color.FromArgb(Int32.Parse(hlBand[6]));
            _temStdHlBand.ColorInterBand = Color.FromArgb(Int32.Parse(hlBand[7]));

            _temStdHlBand.LineHBand = Int32.Parse(hlBand[8]);
            _temStdHlBand.LineLBand = Int32.Parse(hlBand[9]);
            _temStdHlBand.LineInterBand = Int32.Parse(hlBand[10]);

            return _temStdHlBand;
        }
        //指数平滑移動平均
        cCharttdSettingExponentiation AssginStdSettingExp(string[] standardExmponentions)
        {
            // Uses the same 12-field short, mid, long layout as AssginStdSettingSimple, but builds
            // a different object type. An array saved for one can be read by the other without an
            // index error.
            cCharttdSettingExponentiation _tempStandardExponention = new cCharttdSettingExponentiation(null);

            _tempStandardExponention.ToggShortTerm = Boolean.Parse(standardExmponentions[0]);
            _tempStandardExponention.ToggMidTerm = Boolean.Parse(standardExmponentions[1]);
            _tempStandardExponention.ToggLongTerm = Boolean.Parse(standardExmponentions[2]);

            _tempStandardExponention.ParamShortTerm = Double.Parse(standardExmponentions[3]);
            _tempStandardExponention.ParamMidTerm = Double.Parse(standardExmponentions[4]);
            _tempStandardExponention.ParamLongTerm = Double.Parse(standardExmponentions[5]);

            _tempStandardExponention.ColorShortTerm = Color.FromArgb(Int32.Parse(standardExmponentions[6]));
            _tempStandardExponention.ColorMidTerm = Color.FromArgb(Int32.Parse(standardExmponentions[7]));
            _tempStandardExponention.ColorLongTerm = Color.FromArgb(Int32.Parse(standardExmponentions[8]));

            _tempStandardExponention.LineShortTerm = Int32.Parse(standardExmponentions[9]);
            _tempStandardExponention.LineMidTerm = Int32.Parse(standardExmponentions[10]);
            _tempStandardExponention.LineLongTerm = Int32.Parse(standardExmponentions[11]);
            return _tempStandardExponention;
        }
        //GMMA
        cChartstdGMMA AssginStdGMMA(string[] standardGMMA)
        {
            // The object's five arrays are written at indexes 0-11, so each must already hold at
            // least 12 elements after construction, or the loop throws IndexOutOfRangeException.
            cChartstdGMMA _tempStandardGMMA = new cChartstdGMMA(null);
            // The 60 fields form five blocks of 12, one block per property array: flags, periods,
            // colours, line types, widths. For i = 3 the loop reads 3, 15, 27, 39 and 51. Fewer
            // than 60 fields throws IndexOutOfRangeException.
            for (int i = 0; i < 12; i++)
            {
                // Each iteration parses one field from every block. Because any exception
                // propagates out of the method, a half-filled object is never returned to the
                // caller.
                _tempStandardGMMA.IsSelectedArr[i] = Boolean.Parse(standardGMMA[i]);
                _tempStandardGMMA.ParameterTermArr[i] = Double.Parse(standardGMMA[i + 12]);
                _tempStandardGMMA.ColorTermArr[i] = Color.FromArgb(Int32.Parse(standardGMMA[i + 24]));
                _tempStandardGMMA.LineTypeTermArr[i] = Int32.Parse(standardGMMA[i + 36]);
                _tempStandardGMMA.LineWidthTermArr[i] = Int32.Parse(standardGMMA[i + 48]);
            }
            return _tempStandardGMMA;
        }
        //一目均衡表
        cChartIchimokuKinkohyo AssginIchimokuKinkohyo(string[] standardIchimokus)
        {
            // Reads 23 fields: 6 toggles (0-5), 5 parameters (6-10), 7 colours (11-17) and 5 line
            // types (18-22). The cloud has a toggle and two colours but no parameter or line type.
            cChartIchimokuKinkohyo _tempIchimokuKinkohyo = new cChartIchimokuKinkohyo(null);

            _tempIchimokuKinkohyo.ToggleStandardLine = Boolean.Parse(standardIchimokus[0]);
            _tempIchimokuKinkohyo.ToggleDeflectorLine = Boolean.Parse(standardIchimokus[1]);
            _tempIchimokuKinkohyo.TogglePriorSpanA = Boolean.Parse(standardIchimokus[2]);
            _tempIchimokuKinkohyo.TogglePriorSpanB = Boolean.Parse(standardIchimokus[3]);
            _tempIchimokuKinkohyo.ToggleLaggingSpan = Boolean.Parse(standardIchimokus[4]);
            _tempIchimokuKinkohyo.ToggleCloud = Boolean.Parse(standardIchimokus[5]);

            // Parameters skip the cloud, so the lagging span parameter sits at 10, one place
            // before the first colour at 11.
            _tempIchimokuKinkohyo.ParamStandardLine = Double.Parse(standardIchimokus[6]);
            _tempIchimokuKinkohyo.ParamDeflectorLine = Double.Parse(standardIchimokus[7]);
            _tempIchimokuKinkohyo.ParamPriorSpanA = Double.Parse(standardIchimokus[8]);
            _tempIchimokuKinkohyo.ParamPriorSpanB = Double.Parse(standardIchimokus[9]);
            _tempIchimokuKinkohyo.ParamLaggingSpan = Double.Parse(standardIchimokus[10]);

            _tempIchimokuKinkohyo.ColorStandardLine = Color.FromArgb(Int32.Parse(standardIchimokus[11]));
            _tempIchimokuKinkohyo.ColorDeflectorLine = Color.FromArgb(Int32.Parse(standardIchimokus[12]));
            _tempIchimokuKinkohyo.ColorPriorSpanA = Color.FromArgb(Int32.Parse(standardIchimokus[13]));
            _tempIchimokuKinkohyo.ColorPriorSpanB = Color.FromArgb(Int32.Parse(standardIchimokus[14]));
            _tempIchimokuKinkohyo.ColorLaggingSpan = Color.FromArgb(Int32.Parse(standardIchimokus[15]));
            _tempIchimokuKinkohyo.ColorCloud1 = Color.FromArgb(Int32.Parse(standardIchimokus[16]));
            _tempIchimokuKinkohyo.ColorCloud2 = Color.FromArgb(Int32.Parse(standardIchimokus[17]));

            // Line types also skip the cloud, which puts the lagging span line type at 22, the
            // last field read.
            _tempIchimokuKinkohyo.LineTypeStandardLine = Int32.Parse(standardIchimokus[18]);
            _tempIchimokuKinkohyo.LineTypeDeflectorLine = Int32.Parse(standardIchimokus[19]);
            _tempIchimokuKinkohyo.LineTypePriorSpanA = Int32.Parse(standardIchimokus[20]);
            _tempIchimokuKinkohyo.LineTypePriorSpanB = Int32.Parse(standardIchimokus[21]);
            _tempIchimokuKinkohyo.LineTypeLaggingSpan = Int32.Parse(standardIchimokus[22]);
            return _tempIchimokuKinkohyo;
        }
        /// <summary>
        /// Accepts two stored layouts. In both branches every property listed is assigned, unlike
        /// the super Bollinger and span model loaders, which keep constructor values on a length
        /// mismatch.
        /// </summary>
        cChartBollingerBands AssginBollingerBands(string[] standardBollingers)
        {
            cChartBollingerBands _tempBollingerBands = new cChartBollingerBands(null);

            // A 20-field array is the current layout with deviation C fields. Any other length is
            // read as the older 15-field layout: no deviation C toggle, fill, parameter, colour or
            // line type, so every later index moves down. Toggles end at 5 instead of 7,
            // parameters at 8 instead of 11, colours at 11 instead of 15, line types at 14 instead
            // of 19.
            if (standardBollingers.Length == 20)
            {
                // Current layout: 4 line toggles at 0-3, convergence at 4, 3 fill toggles at 5-7,
                // 4 parameters at 8-11, 4 colours at 12-15 and 4 line types at 16-19. Convergence
                // has no colour or line type in either layout.
                _tempBollingerBands.ToggleStandardLine = Boolean.Parse(standardBollingers[0]);
                _tempBollingerBands.ToggleDeviationA = Boolean.Parse(standardBollingers[1]);
                _tempBollingerBands.ToggleDeviationB = Boolean.Parse(standardBollingers[2]);
                _tempBollingerBands.ToggleDeviationC = Boolean.Parse(standardBollingers[3]);
                _tempBollingerBands.ToggleConvergence = Boolean.Parse(standardBollingers[4]);
                _tempBollingerBands.ToggleDeviationAFill = Boolean.Parse(standardBollingers[5]);
                _tempBollingerBands.ToggleDeviationBFill = Boolean.Parse(standardBollingers[6]);
                _tempBollingerBands.ToggleDeviationCFill = Boolean.Parse(standardBollingers[7]);

                // Deviation C's parameter is read from 11 here, while the older layout gives it a
                // fixed value.
                _tempBollingerBands.ParamStandardLine = Double.Parse(standardBollingers[8]);
                _tempBollingerBands.ParamDeviationA = Double.Parse(standardBollingers[9]);
                _tempBollingerBands.ParamDeviationB = Double.Parse(standardBollingers[10]);
                _tempBollingerBands.ParamDeviationC = Double.Parse(standardBollingers[11]);

                _tempBollingerBands.ColorStandardLine = Color.FromArgb(Int32.Parse(standardBollingers[12]));
                _tempBollingerBands.ColorDeviationA = Color.FromArgb(Int32.Parse(standardBollingers[13]));
                _tempBollingerBands.ColorDeviationB = Color.FromArgb(Int32.Parse(standardBollingers[14]));
                _tempBollingerBands.ColorDeviationC = Color.FromArgb(Int32.Parse(standardBollingers[15]));

                _tempBollingerBands.LineTypeStandardLine = Int32.Parse(standardBollingers[16]);
                _tempBollingerBands.LineTypeDeviationA = Int32.Parse(standardBollingers[17]);
                _tempBollingerBands.LineTypeDeviationB = Int32.Parse(standardBollingers[18]);
                _tempBollingerBands.LineTypeDeviationC = Int32.Parse(standardBollingers[19]);
            }
            else
            {
                // Older layout: 3 line toggles, convergence at 3, 2 fills at 4-5, 3 parameters at
                // 6-8, 3 colours at 9-11, 3 line types at 12-14. An array shorter than 15 throws
                // IndexOutOfRangeException partway through.
                _tempBollingerBands.ToggleStandardLine = Boolean.Parse(standardBollingers[0]);
                _tempBollingerBands.ToggleDeviationA = Boolean.Parse(standardBollingers[1]);
                _tempBollingerBands.ToggleDeviationB = Boolean.Parse(standardBollingers[2]);
                // Deviation C is absent from the older layout, so it is filled with fixed values:
                // shown, unfilled, parameter 4, a fixed colour and line type 0.
                _tempBollingerBands.ToggleDeviationC = true;
                _tempBollingerBands.ToggleConvergence = Boolean.Parse(standardBollingers[3]);
                _tempBollingerBands.ToggleDeviationAFill = Boolean.Parse(standardBollingers[4]);
                _tempBollingerBands.ToggleDeviationBFill = Boolean.Parse(standardBollingers[5]);
                _tempBollingerBands.ToggleDeviationCFill = false;

                // In this layout parameters begin at 6 instead of 8, because deviation C's toggle
                // and fill are missing ahead of them.
                _tempBollingerBands.ParamStandardLine = Double.Parse(standardBollingers[6]);
                _tempBollingerBands.ParamDeviationA = Double.Parse(standardBollingers[7]);
                _tempBollingerBands.ParamDeviationB = Double.Parse(standardBollingers[8]);
                _tempBollingerBands.ParamDeviationC = 4;

                _tempBollingerBands.ColorStandardLine = Color.FromArgb(Int32.Parse(standardBollingers[9]));
                _tempBollingerBands.ColorDeviationA = Color.FromArgb(Int32.Parse(standardBollingers[10]));
                _tempBollingerBands.ColorDeviationB = Color.FromArgb(Int32.Parse(standardBollingers[11]));
                _tempBollingerBands.ColorDeviationC = ColorTranslator.FromHtml("#009689");

                _tempBollingerBands.LineTypeStandardLine = Int32.Parse(standardBollingers[12]);
                _tempBollingerBands.LineTypeDeviationA = Int32.Parse(standardBollingers[13]);
                _tempBollingerBands.LineTypeDeviationB = Int32.Parse(standardBollingers[14]);
                _tempBollingerBands.LineTypeDeviationC = 0;
            }


            // Only an exact length of 20 selects the current layout. A 21-element array goes to
            // the older branch and reads just indexes 0-14.
            return _tempBollingerBands;
        }

        cChartSuperBollingerBands AssginSuperBollingerBands(string[] standardSuperBollingers)
        {
            // Expects 38 fields: 8 line toggles at 0-7 (three up deviations, standard, three down,
            // chikou span), 6 fill toggles at 8-13, 2 parameters at 14-15, 8 line colours at
            // 16-23, 6 fill colours at 24-29 and 8 line types at 30-37.
            cChartSuperBollingerBands _tempSuperBollingerBands = new cChartSuperBollingerBands(null);

            // Only the full 38-field layout is read. Any other length returns the object exactly
            // as its constructor left it, with no exception.
            if (standardSuperBollingers.Length == 38)
            {
                _tempSuperBollingerBands.ToggleDeviationCUp = Boolean.Parse(standardSuperBollingers[0]);
                _tempSuperBollingerBands.ToggleDeviationBUp = Boolean.Parse(standardSuperBollingers[1]);
                _tempSuperBollingerBands.ToggleDeviationAUp = Boolean.Parse(standardSuperBollingers[2]);
                _tempSuperBollingerBands.ToggleStandardLine = Boolean.Parse(standardSuperBollingers[3]);
                _tempSuperBollingerBands.ToggleDeviationADown = Boolean.Parse(standardSuperBollingers[4]);
                _tempSuperBollingerBands.ToggleDeviationBDown = Boolean.Parse(standardSuperBollingers[5]);
                _tempSuperBollingerBands.ToggleDeviationCDown = Boolean.Parse(standardSuperBollingers[6]);
                _tempSuperBollingerBands.ToggleChikouSpanLine = Boolean.Parse(standardSuperBollingers[7]);
                _tempSuperBollingerBands.ToggleDeviationCUpFill = Boolean.Parse(standardSuperBollingers[8]);
                _tempSuperBollingerBands.ToggleDeviationBUpFill = Boolean.Parse(standardSuperBollingers[9]);
                _tempSuperBollingerBands.ToggleDeviationAUpFill = Boolean.Parse(standardSuperBollingers[10]);
                _tempSuperBollingerBands.ToggleDeviationADownFill = Boolean.Parse(standardSuperBollingers[11]);
                _tempSuperBollingerBands.ToggleDeviationBDownFill = Boolean.Parse(standardSuperBollingers[12]);
                _tempSuperBollingerBands.ToggleDeviationCDownFill = Boolean.Parse(standardSuperBollingers[13]);

                // No deviation line has a parameter of its own here. Only the standard line and
                // chikou span line parameters are read.
                _tempSuperBollingerBands.ParamStandardLine = Double.Parse(standardSuperBollingers[14]);
                _tempSuperBollingerBands.ParamChikouSpanLine = Double.Parse(standardSuperBollingers[15]);

                // Line colours 16-23 follow the line toggle order 0-7, so the toggle at n pairs
                // with the colour at n+16. The standard line toggle at 3 pairs with the colour at
                // 19.
                _tempSuperBollingerBands.ColorDeviationCUp = Color.FromArgb(Int32.Parse(standardSuperBollingers[16]));
                _tempSuperBollingerBands.ColorDeviationBUp = Color.FromArgb(Int32.Parse(standardSuperBollingers[17]));
                _tempSuperBollingerBands.ColorDeviationAUp = Color.FromArgb(Int32.Parse(standardSuperBollingers[18]));
                _tempSuperBollingerBands.ColorStandardLine = Color.FromArgb(Int32.Parse(standardSuperBollingers[19]));
                _tempSuperBollingerBands.ColorDeviationADown = Color.FromArgb(Int32.Parse(standardSuperBollingers[20]));
                _tempSuperBollingerBands.ColorDeviationBDown = Color.FromArgb(Int32.Parse(standardSuperBollingers[21]));
                _tempSuperBollingerBands.ColorDeviationCDown = Color.FromArgb(Int32.Parse(standardSuperBollingers[22]));
                _tempSuperBollingerBands.ColorChikouSpanLine = Color.FromArgb(Int32.Parse(standardSuperBollingers[23]));
                // Fill colours 24-29 follow the fill toggles 8-13 with an offset of 16. The A up
                // fill toggle at 10 pairs with the colour at 26.
                _tempSuperBollingerBands.ColorDeviationCUpFill = Color.FromArgb(Int32.Parse(standardSuperBollingers[24]));
                _tempSuperBollingerBands.ColorDeviationBUpFill = Color.FromArgb(Int32.Parse(standardSuperBollingers[25]));
                _tempSuperBollingerBands.ColorDeviationAUpFill = Color.FromArgb(Int32.Parse(standardSuperBollingers[26]));
                _tempSuperBollingerBands.ColorDeviationADownFill = Color.FromArgb(Int32.Parse(standardSuperBollingers[27]));
                _tempSuperBollingerBands.ColorDeviationBDownFill = Color.FromArgb(Int32.Parse(standardSuperBollingers[28]));
                _tempSuperBollingerBands.ColorDeviationCDownFill = Color.FromArgb(Int32.Parse(standardSuperBollingers[29]));

                // Line types follow the line toggles with an offset of 30, so the standard line
                // (toggle 3) reads its line type from 33 and chikou span (toggle 7) from 37.
                _tempSuperBollingerBands.LineTypeDeviationCUp = Int32.Parse(standardSuperBollingers[30]);
                _tempSuperBollingerBands.LineTypeDeviationBUp = Int32.Parse(standardSuperBollingers[31]);
                _tempSuperBollingerBands.LineTypeDeviationAUp = Int32.Parse(standardSuperBollingers[32]);
                _tempSuperBollingerBands.LineTypeStandardLine = Int32.Parse(standardSuperBollingers[33]);
                _tempSuperBollingerBands.LineTypeDeviationADown = Int32.Parse(standardSuperBollingers[34]);
                _tempSuperBollingerBands.LineTypeDeviationBDown = Int32.Parse(standardSuperBollingers[35]);
                _tempSuperBollingerBands.LineTypeDeviationCDown = Int32.Parse(standardSuperBollingers[36]);
                _tempSuperBollingerBands.LineTypeChikouSpanLine = Int32.Parse(standardSuperBollingers[37]);
            }
            // Even when the length check fails, the caller gets a non-null object, so a length
            // mismatch does not show up as an error here.
            return _tempSuperBollingerBands;
        }

        cChartSpanModel AssginSpanModel(string[] standardSpanModels)
        {
            cChartSpanModel _tempChartSpanModel = new cChartSpanModel(null);

            // Only the full 15-field layout is read. Any other length returns the object with its
            // constructor values.
            if (standardSpanModels.Length == 15)
            {
                // Layout: 4 toggles (0-3), 3 parameters (4-6), 5 colours (7-11) and 3 line types
                // (12-14). The cloud has a toggle and two colours but no parameter or line type.
                _tempChartSpanModel.ToggleSpanA = Boolean.Parse(standardSpanModels[0]);
                _tempChartSpanModel.ToggleSpanB = Boolean.Parse(standardSpanModels[1]);
                _tempChartSpanModel.ToggleLateLine = Boolean.Parse(standardSpanModels[2]);
                _tempChartSpanModel.ToggleCloud = Boolean.Parse(standardSpanModels[3]);

                _tempChartSpanModel.ParamSpanA = Double.Parse(standardSpanModels[4]);
                _tempChartSpanModel.ParamSpanB = Double.Parse(standardSpanModels[5]);
                _tempChartSpanModel.ParamLateLine = Double.Parse(standardSpanModels[6]);

                // The colours run span A, span B, late line, then the two cloud colours, so the
                // first cloud colour is at 10 and the second at 11.
                _tempChartSpanModel.ColorSpanA = Color.FromArgb(Int32.Parse(standardSpanModels[7]));
                _tempChartSpanModel.ColorSpanB = Color.FromArgb(Int32.Parse(standardSpanModels[8]));
                _tempChartSpanModel.ColorLateLine = Color.FromArgb(Int32.Parse(standardSpanModels[9]));
                _tempChartSpanModel.ColorCloud1 = Color.FromArgb(Int32.Parse(standardSpanModels[10]));
                _tempChartSpanModel.ColorCloud2 = Color.FromArgb(Int32.Parse(standardSpanModels[11]));

                _tempChartSpanModel.LineTypeSpanA = Int32.Parse(standardSpanModels[12]);
                _tempChartSpanModel.LineTypeSpanB = Int32.Parse(standardSpanModels[13]);
                _tempChartSpanModel.LineTypeLateLine = Int32.Parse(standardSpanModels[14]);
            }
            return _tempChartSpanModel;
        }

        cChartParabolic AssginParabolic(string[] standardParabolics)
        {
            cChartParabolic _tempChartParabolic = new cChartParabolic(null);

            // The stored order is 3 parameters first (0-2), then the buy/sell toggles (3-4),
            // colours (5-6), and line types with sell before buy (7-8).
            _tempChartParabolic.ToggleBuy = Boolean.Parse(standardParabolics[3]);
            _tempChartParabolic.ToggleSell = Boolean.Parse(standardParabolics[4]);
            // Assignments are grouped by property rather than by field index, so reading these
            // lines top to bottom does not give the stored order.
            _tempChartParabolic.ParamInitialValue = Double.Parse(standardParabolics[0]);
            _tempChartParabolic.ParamMaxValue = Double.Parse(standardParabolics[1]);
            _tempChartParabolic.ParamAccelerationFactor = Double.Parse(standardParabolics[2]);

            // Only indexes 0-8 are read. A longer array is accepted and its extra fields are
            // ignored, while a shorter one throws.
            _tempChartParabolic.ColorBuy = Color.FromArgb(Int32.Parse(standardParabolics[5]));
            _tempChartParabolic.ColorSell = Color.FromArgb(Int32.Parse(standardParabolics[6]));
            _tempChartParabolic.LineTypeSell = Int32.Parse(standardParabolics[7]);
            _tempChartParabolic.LineTypeBuy = Int32.Parse(standardParabolics[8]);

            return _tempChartParabolic;
        }

        /// <summary>
        /// Reads 14 fields: 5 toggles, 3 parameters (5-7), 3 colours (8-10) and 3 line types
        /// (11-13).
        /// </summary>
        cChartEnvelope AssginEvelope(string[] standardEnvelopes)
        {
            cChartEnvelope _tempChartEnvelope = new cChartEnvelope(null);

            // Deviations A and B have fill toggles at 3-4, but no fill colours are read. The three
            // colours at 8-10 are set on the standard line and the two deviation colour
            // properties.
            _tempChartEnvelope.ToggleStandardLine = Boolean.Parse(standardEnvelopes[0]);
            _tempChartEnvelope.ToggleDeviationA = Boolean.Parse(standardEnvelopes[1]);
            _tempChartEnvelope.ToggleDeviationB = Boolean.Parse(standardEnvelopes[2]);
            _tempChartEnvelope.ToggleDeviationAFill = Boolean.Parse(standardEnvelopes[3]);
            _tempChartEnvelope.ToggleDeviationBFill = Boolean.Parse(standardEnvelopes[4]);

            _tempChartEnvelope.ParamStandardLine = Double.Parse(standardEnvelopes[5]);
            _tempChartEnvelope.ParamDeviationA = Double.Parse(standardEnvelopes[6]);
            _tempChartEnvelope.ParamDeviationB = Double.Parse(standardEnvelopes[7]);

            _tempChartEnvelope.ColorStandardLine = Color.FromArgb(Int32.Parse(standardEnvelopes[8]));
            _tempChartEnvelope.ColorDeviationA = Color.FromArgb(Int32.Parse(standardEnvelopes[9]));
            _tempChartEnvelope.ColorDeviationB = Color.FromArgb(Int32.Parse(standardEnvelopes[10]));

            _tempChartEnvelope.LineTypeStandardLine = Int32.Parse(standardEnvelopes[11]);
            _tempChartEnvelope.LineTypeDeviationA = Int32.Parse(standardEnvelopes[12]);
            _tempChartEnvelope.LineTypeDeviationB = Int32.Parse(standardEnvelopes[13]);

            // Like most loaders here, there is no length check: the array needs at least 14
            // elements, and anything after index 13 is ignored.
            return _tempChartEnvelope;

        }

        /// <summary>
        /// The tech-indexed loaders return object, which is null when tech is neither 0 nor 1, so
        /// callers must check for null before casting.
        /// </summary>
        object AssginStochastic(int tech, string[] standardStochastics)
        {
            cChartStochastic _tempChartStochastic;

            // -1 means no kind matched. The test below works only as long as neither Technical
            // member selected here converts to -1.
            int technicalKind = -1;

            // tech 0 selects the ROOP kind and 1 the ACTIVE kind. Any other value yields null and
            // the array is not read.
            if (tech == 0) { technicalKind = (int)Technical.ROOP_STOCHASTIC; }
            else if (tech == 1) { technicalKind = (int)Technical.ACTIVE_STOCHASTIC; }

            if (technicalKind != -1)
            {
                // The kind goes to the constructor, so the same 12 fields build either kind; tech
                // 0 and tech 1 differ only in the kind passed in.
                _tempChartStochastic = new cChartStochastic(null, technicalKind);

                // Toggles, parameters and colours are in K, D, slow D order in blocks of three:
                // 0-2, 3-5 and 6-8.
                _tempChartStochastic.TogglePercentK = Boolean.Parse(standardStochastics[0]);
                _tempChartStochastic.TogglePercentD = Boolean.Parse(standardStochastics[1]);
                _tempChartStochastic.ToggleSlowPercentD = Boolean.Parse(standardStochastics[2]);

                _tempChartStochastic.ParamPercentK = Double.Parse(standardStochastics[3]);
                _tempChartStochastic.ParamPercentD = Double.Parse(standardStochastics[4]);
                _tempChartStochastic.ParamSlowPercentD = Double.Parse(standardStochastics[5]);

                _tempChartStochastic.ColorPercentK = Color.FromArgb(Int32.Parse(standardStochastics[6]));
                _tempChartStochastic.ColorPercentD = Color.FromArgb(Int32.Parse(standardStochastics[7]));
                _tempChartStochastic.ColorSlowPercentD = Color.FromArgb(Int32.Parse(standardStochastics[8]));

                // Line types are stored D, K, slow D, which is a different order from the toggles,
                // parameters and colours (K, D, slow D).
                _tempChartStochastic.LineTypePercentD = Int32.Parse(standardStochastics[9]);
                _tempChartStochastic.LineTypePercentK = Int32.Parse(standardStochastics[10]);
                _tempChartStochastic.LineTypeSlowPercentD = Int32.Parse(standardStochastics[11]);

                // The result is typed object, so a caller must cast it to cChartStochastic after
                // the null check.
                return _tempChartStochastic;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the same 0/1 dispatch and null result as AssginStochastic, together with the
        /// 12-field short, mid, long layout of AssginStdSettingSimple.
        /// </summary>
        object AssginRelativeStrengthIndex(int tech, string[] standardRSIs)
        {
            cChartRSI _tempChartRSI;

            int technicalKind = -1;

            // tech 0 maps to Technical.ROOP_RSI and 1 to Technical.ACTIVE_RSI. For tech 2,
            // technicalKind stays -1 and the method returns null without reading standardRSIs, so
            // even a null array raises no exception.
            if (tech == 0) { technicalKind = (int)Technical.ROOP_RSI; }
            else if (tech == 1) { technicalKind = (int)Technical.ACTIVE_RSI; }

            if (technicalKind != -1)
            {
                _tempChartRSI = new cChartRSI(null, technicalKind);

                _tempChartRSI.ToggShortTerm = Boolean.Parse(standardRSIs[0]);
                _tempChartRSI.ToggMidTerm = Boolean.Parse(standardRSIs[1]);
                _tempChartRSI.ToggLongTerm = Boolean.Parse(standardRSIs[2]);

                _tempChartRSI.ParamShortTerm = Double.Parse(standardRSIs[3]);
                _tempChartRSI.ParamMidTerm = Double.Parse(standardRSIs[4]);
                _tempChartRSI.ParamLongTerm = Double.Parse(standardRSIs[5]);

                _tempChartRSI.ColorShortTerm = Color.FromArgb(Int32.Parse(standardRSIs[6]));
                _tempChartRSI.ColorMidTerm = Color.FromArgb(Int32.Parse(standardRSIs[7]));
                _tempChartRSI.ColorLongTerm = Color.FromArgb(Int32.Parse(standardRSIs[8]));

                _tempChartRSI.LineShortTerm = Int32.Parse(standardRSIs[9]);
                _tempChartRSI.LineMidTerm = Int32.Parse(standardRSIs[10]);
                _tempChartRSI.LineLongTerm = Int32.Parse(standardRSIs[11]);

                return _tempChartRSI;
            }
            else
            {
                return null;
            }
        }

        object AssginRateOfDeviation(int tech, string[] standardRODs)
        {
            cChartRateOfDeviation _tempChartROD;

            // This method uses 0 as its "no kind" marker; the other loaders use -1.
            int technicalKind = 0;

            // The test below returns an object only when the selected kind is non-zero, so both
            // Technical members used here must convert to a non-zero value for their settings to
            // load.
            if (tech == 0) { technicalKind = (int)Technical.ROOP_ROD; }
            else if (tech == 1) { technicalKind = (int)Technical.ACTIVE_ROD; }

            if (technicalKind != 0)
            {
                _tempChartROD = new cChartRateOfDeviation(null, technicalKind);

                // Uses the standard 12-field short, mid, long layout: toggles 0-2, parameters 3-5,
                // colours 6-8 and line values 9-11.
                _tempChartROD.ToggShortTerm = Boolean.Parse(standardRODs[0]);
                _tempChartROD.ToggMidTerm = Boolean.Parse(standardRODs[1]);
                _tempChartROD.ToggLongTerm = Boolean.Parse(standardRODs[2]);

                _tempChartROD.ParamShortTerm = Double.Parse(standardRODs[3]);
                _tempChartROD.ParamMidTerm = Double.Parse(standardRODs[4]);
                _tempChartROD.ParamLongTerm = Double.Parse(standardRODs[5]);

                _tempChartROD.ColorShortTerm = Color.FromArgb(Int32.Parse(standardRODs[6]));
                _tempChartROD.ColorMidTerm = Color.FromArgb(Int32.Parse(standardRODs[7]));
                _tempChartROD.ColorLongTerm = Color.FromArgb(Int32.Parse(standardRODs[8]));

                _tempChartROD.LineShortTerm = Int32.Parse(standardRODs[9]);
                _tempChartROD.LineMidTerm = Int32.Parse(standardRODs[10]);
                _tempChartROD.LineLongTerm = Int32.Parse(standardRODs[11]);

                return _tempChartROD;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Reads 12 fields in four blocks of three, each ordered PCI, PCI percent, PCI percent
        /// slow. As in the other tech loaders, a tech value other than 0 or 1 returns null without
        /// reading the array.
        /// </summary>
        object AssginPsychological(int tech, string[] standardPsychologicals)
        {
            cChartPsychologicalLine _tempChartPsychological;

            int technicalKind = -1;

            if (tech == 0) { technicalKind = (int)Technical.ROOP_PSYCHOLOGICAL; }
            else if (tech == 1) { technicalKind = (int)Technical.ACTIVE_PSYCHOLOGICAL; }

            if (technicalKind != -1)
            {
                _tempChartPsychological = new cChartPsychologicalLine(null, technicalKind);

                // The PCI percent slow line uses indexes 2, 5, 8 and 11, the last of each block.
                _tempChartPsychological.TogglePCI = Boolean.Parse(standardPsychologicals[0]);
                _tempChartPsychological.TogglePCIPercent = Boolean.Parse(standardPsychologicals[1]);
                _tempChartPsychological.TogglePCIPercentSlow = Boolean.Parse(standardPsychologicals[2]);

                _tempChartPsychological.ParamPCI = Double.Parse(standardPsychologicals[3]);
                _tempChartPsychological.ParamPCIPercent = Double.Parse(standardPsychologicals[4]);
                _tempChartPsychological.ParamPCIPercentSlow = Double.Parse(standardPsychologicals[5]);

                _tempChartPsychological.ColorPCI = Color.FromArgb(Int32.Parse(standardPsychologicals[6]));
                _tempChartPsychological.ColorPCIPercent = Color.FromArgb(Int32.Parse(standardPsychologicals[7]));
                _tempChartPsychological.ColorPCIPercentSlow = Color.FromArgb(Int32.Parse(standardPsychologicals[8]));

                _tempChartPsychological.LineTypePCI = Int32.Parse(standardPsychologicals[9]);
                _tempChartPsychological.LineTypePCIPercent = Int32.Parse(standardPsychologicals[10]);
                _tempChartPsychological.LineTypePCIPercentSlow = Int32.Parse(standardPsychologicals[11]);

                return _tempChartPsychological;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same 0/1 dispatch as the other indicator loaders. The layout is 17 fields and is not
        /// grouped in threes.
        /// </summary>
        object AssginDMI(int tech, string[] standardDMIs)
        {
            cChartDMI _tempChartDMI;

            int technicalKind = -1;

            if (tech == 0) { technicalKind = (int)Technical.ROOP_DMI; }
            else if (tech == 1) { technicalKind = (int)Technical.ACTIVE_DMI; }

            if (technicalKind != -1)
            {
                // Reads 17 fields: 4 toggles (0-3), 5 parameters (4-8), 4 colours (9-12) and 4
                // line types (13-16).
                _tempChartDMI = new cChartDMI(null, technicalKind);

                // Toggles are stored DI-, DI+, but parameters, colours and line types list DI+
                // before DI-. TR has a parameter and nothing else.
                _tempChartDMI.ToggleDIMinus = Boolean.Parse(standardDMIs[0]);
                _tempChartDMI.ToggleDIPlus = Boolean.Parse(standardDMIs[1]);
                _tempChartDMI.ToggleADX = Boolean.Parse(standardDMIs[2]);
                _tempChartDMI.ToggleADXR = Boolean.Parse(standardDMIs[3]);

                // For example, DI- has its toggle at 0, its parameter at 6, its colour at 10 and
                // its line type at 14.
                _tempChartDMI.ParamTR = Double.Parse(standardDMIs[4]);
                _tempChartDMI.ParamDIPlus = Double.Parse(standardDMIs[5]);
                _tempChartDMI.ParamDIMinus = Double.Parse(standardDMIs[6]);
                _tempChartDMI.ParamADX = Double.Parse(standardDMIs[7]);
                _tempChartDMI.ParamADXR = Double.Parse(standardDMIs[8]);

                _tempChartDMI.ColorDIPlus = Color.FromArgb(Int32.Parse(standardDMIs[9]));
                _tempChartDMI.ColorDIMinus = Color.FromArgb(Int32.Parse(standardDMIs[10]));
                _tempChartDMI.ColorADX = Color.FromArgb(Int32.Parse(standardDMIs[11]));
                _tempChartDMI.ColorADXR = Color.FromArgb(Int32.Parse(standardDMIs[12]));

                _tempChartDMI.LineTypeDIPlus = Int32.Parse(standardDMIs[13]);
                _tempChartDMI.LineTypeDIMinus = Int32.Parse(standardDMIs[14]);
                _tempChartDMI.LineTypeADX = Int32.Parse(standardDMIs[15]);
                _tempChartDMI.LineTypeADXR = Int32.Parse(standardDMIs[16]);

                return _tempChartDMI;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same dispatch and 12-field short, mid, long layout as the RSI loader, building a
        /// cChartRCI instead.
        /// </summary>
        object AssginRCI(int tech, string[] standardRCIs)
        {
            cChartRCI _tempChartRCI;

            int technicalKind = -1;

            // tech 0 selects Technical.ROOP_RCI and 1 selects Technical.ACTIVE_RCI. Any other
            // value returns null.
            if (tech == 0) { technicalKind = (int)Technical.ROOP_RCI; }
            else if (tech == 1) { technicalKind = (int)Technical.ACTIVE_RCI; }

            if (technicalKind != -1)
            {
                _tempChartRCI = new cChartRCI(null, technicalKind);

                _tempChartRCI.ToggShortTerm = Boolean.Parse(standardRCIs[0]);
                _tempChartRCI.ToggMidTerm = Boolean.Parse(standardRCIs[1]);
                _tempChartRCI.ToggLongTerm = Boolean.Parse(standardRCIs[2]);

                _tempChartRCI.ParamShortTerm = Double.Parse(standardRCIs[3]);
                _tempChartRCI.ParamMidTerm = Double.Parse(standardRCIs[4]);
                _tempChartRCI.ParamLongTerm = Double.Parse(standardRCIs[5]);

                _tempChartRCI.ColorShortTerm = Color.FromArgb(Int32.Parse(standardRCIs[6]));
                _tempChartRCI.ColorMidTerm = Color.FromArgb(Int32.Parse(standardRCIs[7]));
                _tempChartRCI.ColorLongTerm = Color.FromArgb(Int32.Parse(standardRCIs[8]));

                _tempChartRCI.LineShortTerm = Int32.Parse(standardRCIs[9]);
                _tempChartRCI.LineMidTerm = Int32.Parse(standardRCIs[10]);
                _tempChartRCI.LineLongTerm = Int32.Parse(standardRCIs[11]);

                return _tempChartRCI;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same dispatch and 12-field short, mid, long layout as the RSI and RCI loaders, building
        /// a cChartROC.
        /// </summary>
        object AssginROC(int tech, string[] standardROCs)
        {
            cChartROC _tempChartROC;

            int technicalKind = -1;

            // tech 0 selects Technical.ROOP_ROC and 1 selects Technical.ACTIVE_ROC. Any other
            // value returns null before the array is read.
            if (tech == 0) { technicalKind = (int)Technical.ROOP_ROC; }
            else if (tech == 1) { technicalKind = (int)Technical.ACTIVE_ROC; }

            if (technicalKind != -1)
            {
                _tempChartROC = new cChartROC(null, technicalKind);

                _tempChartROC.ToggShortTerm = Boolean.Parse(standardROCs[0]);
                _tempChartROC.ToggMidTerm = Boolean.Parse(standardROCs[1]);
                _tempChartROC.ToggLongTerm = Boolean.Parse(standardROCs[2]);

                _tempChartROC.ParamShortTerm = Double.Parse(standardROCs[3]);
                _tempChartROC.ParamMidTerm = Double.Parse(standardROCs[4]);
                _tempChartROC.ParamLongTerm = Double.Parse(standardROCs[5]);

                _tempChartROC.ColorShortTerm = Color.FromArgb(Int32.Parse(standardROCs[6]));
                _tempChartROC.ColorMidTerm = Color.FromArgb(Int32.Parse(standardROCs[7]));
                _tempChartROC.ColorLongTerm = Color.FromArgb(Int32.Parse(standardROCs[8]));

                _tempChartROC.LineShortTerm = Int32.Parse(standardROCs[9]);
                _tempChartROC.LineMidTerm = Int32.Parse(standardROCs[10]);
                _tempChartROC.LineLongTerm = Int32.Parse(standardROCs[11]);

                return _tempChartROC;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Reads 14 fields. The deviation bars have frame and fill colours but no line value, so
        /// only MACD and signal line values follow at 12-13.
        /// </summary>
        object AssginMACD(int tech, string[] standardMACDs)
        {
            cChartMACD _tempChartMACD;

            int technicalKind = -1;

            if (tech == 0) { technicalKind = (int)Technical.ROOP_MACD; }
            else if (tech == 1) { technicalKind = (int)Technical.ACTIVE_MACD; }

            if (technicalKind != -1)
            {
                _tempChartMACD = new cChartMACD(null, technicalKind);

                // Toggles 0-2 cover the MACD line, the smooth signal and the deviation bars, in
                // that order.
                _tempChartMACD.ToggMACD = Boolean.Parse(standardMACDs[0]);
                _tempChartMACD.ToggSmoothsignal = Boolean.Parse(standardMACDs[1]);
                _tempChartMACD.ToggDeviation = Boolean.Parse(standardMACDs[2]);

                // There are three parameters: the short and long EMA values, then the smooth
                // signal value. The deviation toggle at 2 has no parameter.
                _tempChartMACD.ParamEMAShortTerm = Double.Parse(standardMACDs[3]);
                _tempChartMACD.ParamEMALongTerm = Double.Parse(standardMACDs[4]);
                _tempChartMACD.ParamSmoothSignal = Double.Parse(standardMACDs[5]);

                _tempChartMACD.ColorMACD = Color.FromArgb(Int32.Parse(standardMACDs[6]));
                _tempChartMACD.ColorSmoothSignal = Color.FromArgb(Int32.Parse(standardMACDs[7]));
                // Colours 8-11 form two frame/fill pairs, up first and then down, after the MACD
                // and smooth signal colours at 6-7.
                _tempChartMACD.ColorDeviationUpFrame = Color.FromArgb(Int32.Parse(standardMACDs[8]));
                _tempChartMACD.ColorDeviationUpFill = Color.FromArgb(Int32.Parse(standardMACDs[9]));
                _tempChartMACD.ColorDeviationDownFrame = Color.FromArgb(Int32.Parse(standardMACDs[10]));
                _tempChartMACD.ColorDeviationDownFill = Color.FromArgb(Int32.Parse(standardMACDs[11]));

                _tempChartMACD.LineMACD = Int32.Parse(standardMACDs[12]);
                _tempChartMACD.LineSmoothSignal = Int32.Parse(standardMACDs[13]);

                return _tempChartMACD;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same dispatch and 12-field short, mid, long layout as the RSI loader, building a
        /// cChartWilliam.
        /// </summary>
        object AssginWilliam(int tech, string[] standardWilliams)
        {
            cChartWilliam _tempChartWilliam;

            int technicalKind = -1;

            // tech 0 selects Technical.ROOP_WILLIAM and 1 selects Technical.ACTIVE_WILLIAM. Any
            // other value returns null.
            if (tech == 0) { technicalKind = (int)Technical.ROOP_WILLIAM; }
            else if (tech == 1) { technicalKind = (int)Technical.ACTIVE_WILLIAM; }

            if (technicalKind != -1)
            {
                _tempChartWilliam = new cChartWilliam(null, technicalKind);

                _tempChartWilliam.ToggShortTerm = Boolean.Parse(standardWilliams[0]);
                _tempChartWilliam.ToggMidTerm = Boolean.Parse(standardWilliams[1]);
                _tempChartWilliam.ToggLongTerm = Boolean.Parse(standardWilliams[2]);

                _tempChartWilliam.ParamShortTerm = Double.Parse(standardWilliams[3]);
                _tempChartWilliam.ParamMidTerm = Double.Parse(standardWilliams[4]);
                _tempChartWilliam.ParamLongTerm = Double.Parse(standardWilliams[5]);

                _tempChartWilliam.ColorShortTerm = Color.FromArgb(Int32.Parse(standardWilliams[6]));
                _tempChartWilliam.ColorMidTerm = Color.FromArgb(Int32.Parse(standardWilliams[7]));
                _tempChartWilliam.ColorLongTerm = Color.FromArgb(Int32.Parse(standardWilliams[8]));

                _tempChartWilliam.LineShortTerm = Int32.Parse(standardWilliams[9]);
                _tempChartWilliam.LineMidTerm = Int32.Parse(standardWilliams[10]);
                _tempChartWilliam.LineLongTerm = Int32.Parse(standardWilliams[11]);

                return _tempChartWilliam;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Reads only 6 fields: a toggle, three parameters, a colour and a line value.
        /// </summary>
        object AssginUltimateOscillator(int tech, string[] standardUltimates)
        {
            cChartUltimateOscillator _tempChartUltimateOscillator;

            int technicalKind = -1;

            if (tech == 0) { technicalKind = (int)Technical.ROOP_ULTIMATE_OSCILLATOR; }
            else if (tech == 1) { technicalKind = (int)Technical.ACTIVE_ULTIMATE_OSCILLATOR; }

            if (technicalKind != -1)
            {
                _tempChartUltimateOscillator = new cChartUltimateOscillator(null, technicalKind);

                // Fields: toggle at 0, Param1-3 at 1-3, colour at 4, line value at 5. A 5-element
                // array fails at index 5 after the other properties are set on an object that is
                // then discarded, because the exception leaves the method.
                _tempChartUltimateOscillator.ToggleUOSI = Boolean.Parse(standardUltimates[0]);
                _tempChartUltimateOscillator.Param1 = Double.Parse(standardUltimates[1]);
                _tempChartUltimateOscillator.Param2 = Double.Parse(standardUltimates[2]);
                _tempChartUltimateOscillator.Param3 = Double.Parse(standardUltimates[3]);
                _tempChartUltimateOscillator.ColorUOSI = Color.FromArgb(Int32.Parse(standardUltimates[4]));
                _tempChartUltimateOscillator.LineUOSI = Int32.Parse(standardUltimates[5]);

                return _tempChartUltimateOscillator;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Reads 7 fields: 2 fill toggles, then 5 colours. There are no parameters or line values.
        /// </summary>
        object AssginHeikinAshi(int tech, string[] standardKeikinashis)
        {
            cChartHeikinAshi _tempChartHeikinashi;

            int technicalKind = -1;

            if (tech == 0) { technicalKind = (int)Technical.ROOP_HEIKINASHI; }
            else if (tech == 1) { technicalKind = (int)Technical.ACTIVE_HEIKINASHI; }

            if (technicalKind != -1)
            {
                _tempChartHeikinashi = new cChartHeikinAshi(null, technicalKind);

                // The positive and negative fill toggles at 0-1 match the fill colours at 3 and 5.
                _tempChartHeikinashi.ToggCandlePositiveLineFill = Boolean.Parse(standardKeikinashis[0]);
                _tempChartHeikinashi.ToggCandleNegativeLineFill = Boolean.Parse(standardKeikinashis[1]);

                // Colours come as frame/fill pairs, positive (2-3) then negative (4-5), with the
                // concurrent-line colour last at 6.
                _tempChartHeikinashi.ColorCandlePositiveLineFrame = Color.FromArgb(Int32.Parse(standardKeikinashis[2]));
                _tempChartHeikinashi.ColorCandlePositiveLineFill = Color.FromArgb(Int32.Parse(standardKeikinashis[3]));
                _tempChartHeikinashi.ColorCandleNegativeLineFrame = Color.FromArgb(Int32.Parse(standardKeikinashis[4]));
                _tempChartHeikinashi.ColorCandleNegativeLineFill = Color.FromArgb(Int32.Parse(standardKeikinashis[5]));
                _tempChartHeikinashi.ColorCandleConcurrentLine = Color.FromArgb(Int32.Parse(standardKeikinashis[6]));

                return _tempChartHeikinashi;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Reads 22 required fields (0-21) plus an optional 23rd. Text sizes at 1, 10, 16, 19 and
        /// 22 are floats; every other field is a colour.
        /// </summary>
        cChartDetailSetting AssginChartDetailSetting(string[] chartDetailSetting)
        {
            cChartDetailSetting _tempChartDetailSetting = new cChartDetailSetting(null);

            _tempChartDetailSetting.PriceAxisTextColor = Color.FromArgb(Int32.Parse(chartDetailSetting[0]));
            // The five text sizes use float.Parse, not Int32.Parse, so a fractional size in the
            // stored text is kept.
            _tempChartDetailSetting.PriceAxisTextSize = float.Parse(chartDetailSetting[1]);
            _tempChartDetailSetting.PriceAxisAndTimeAxisBackgroundColor = Color.FromArgb(Int32.Parse(chartDetailSetting[2]));
            _tempChartDetailSetting.BorderOfPriceCrosslineColor = Color.FromArgb(Int32.Parse(chartDetailSetting[3]));
            _tempChartDetailSetting.PriceCrosslineBackgroundColor = Color.FromArgb(Int32.Parse(chartDetailSetting[4]));
            _tempChartDetailSetting.PriceCrosslineTextColor = Color.FromArgb(Int32.Parse(chartDetailSetting[5]));
            _tempChartDetailSetting.BorderOfTimeCrosslineColor = Color.FromArgb(Int32.Parse(chartDetailSetting[6]));
            _tempChartDetailSetting.TimeCrosslineBackgroundColor = Color.FromArgb(Int32.Parse(chartDetailSetting[7]));
            _tempChartDetailSetting.TimeCrosslineTextColor = Color.FromArgb(Int32.Parse(chartDetailSetting[8]));
            _tempChartDetailSetting.TimeAxisTextColor = Color.FromArgb(Int32.Parse(chartDetailSetting[9]));
            _tempChartDetailSetting.TimeAxisTextSize = float.Parse(chartDetailSetting[10]);
            _tempChartDetailSetting.CurrentRateBorderColor = Color.FromArgb(Int32.Parse(chartDetailSetting[11]));
            _tempChartDetailSetting.CurrentRateBackgroundColor = Color.FromArgb(Int32.Parse(chartDetailSetting[12]));
            _tempChartDetailSetting.CurrentRateTextColor = Color.FromArgb(Int32.Parse(chartDetailSetting[13]));
            _tempChartDetailSetting.DisplayTechnicalDetailBackgroundColor = Color.FromArgb(Int32.Parse(chartDetailSetting[14]));
            _tempChartDetailSetting.DisplayTechnicalTextColor = Color.FromArgb(Int32.Parse(chartDetailSetting[15]));
            _tempChartDetailSetting.DisplayTechnicalTextSize = float.Parse(chartDetailSetting[16]);
            _tempChartDetailSetting.TopLeft4ValueBackgroundColor = Color.FromArgb(Int32.Parse(chartDetailSetting[17]));
            _tempChartDetailSetting.TopLeft4ValueTextColor = Color.FromArgb(Int32.Parse(chartDetailSetting[18]));
            _tempChartDetailSetting.TopLeft4ValueTextSize = float.Parse(chartDetailSetting[19]);
            _tempChartDetailSetting.BottomLeft4ValueBackgroundColor = Color.FromArgb(Int32.Parse(chartDetailSetting[20]));
            // Index 21 is the last field without a guard. A 21-element array throws here, after
            // every earlier property has been set.
            _tempChartDetailSetting.BottomLeft4ValueTextColor = Color.FromArgb(Int32.Parse(chartDetailSetting[21]));
            // Index 22 is optional. A shorter array, or text that does not parse as a float,
            // leaves this text size at the constructor value instead of failing the whole load.
            // Indexes 0-21 have no such guard.
            try
            {
                // The empty catch handles every exception type, so a null element at 22 also
                // leaves the constructor value in place.
                _tempChartDetailSetting.BottomLeft4ValueTextSize = float.Parse(chartDetailSetting[22]);
            }
            catch { }
            return _tempChartDetailSetting;
        }

        /// <summary>
        /// Compares tech with members of Technical rather than the literal 0 and 1 used by the
        /// other tech-indexed loaders. Any other value returns null.
        /// </summary>
        object AssginRVI(int tech, string[] standardRVI)
        {
            cChartRVI _tempChartRVI;

            int technicalKind = -1;

            // tech equal to Technical.RVI上昇 builds the object with kind Technical.RVI期間, and tech
            // equal to Technical.RVI期間 builds it with kind Technical.RVI乖離.
            if (tech == (int)Technical.RVI上昇) { technicalKind = (int)Technical.RVI期間; }
            else if (tech == (int)Technical.RVI期間) { technicalKind = (int)Technical.RVI乖離; }

            if (technicalKind != -1)
            {
                _tempChartRVI = new cChartRVI(null, technicalKind);

                // Reads two toggles at 0-1, a parameter at 2, colours at 4-5 and line values at
                // 6-7. The array needs at least 8 elements.
                _tempChartRVI.ToggRVITerm = Boolean.Parse(standardRVI[0]);
                _tempChartRVI.ToggSignalTerm = Boolean.Parse(standardRVI[1]);

                _tempChartRVI.ParamRVITerm = Double.Parse(standardRVI[2]);

                _tempChartRVI.ColorRVITerm = Color.FromArgb(Int32.Parse(standardRVI[4]));
                _tempChartRVI.ColorSignalTerm = Color.FromArgb(Int32.Parse(standardRVI[5]));

                _tempChartRVI.LineRVITerm = Int32.Parse(standardRVI[6]);
                _tempChartRVI.LineSignalTerm = Int32.Parse(standardRVI[7]);

                return _tempChartRVI;
            }
            else
            {
                return null;
            }
        }



        /// <summary>
        /// Stays null until set, unless the constructor ran with isPatchLoad true. The getter
        /// returns the field itself, so items a caller adds change this object's list.
        /// </summary>
        List<TemplateSetting> chartTemplateSettings;
        public List<TemplateSetting> ChartTemplateSettings
        {
            get { return chartTemplateSettings; }
            set { chartTemplateSettings = value; }
        }

        /// <summary>
        /// The backing field startUpTemplate serves the property StartUpTemplateSettings. Like the
        /// template list, it is null unless the patch-load constructor or the setter assigns it.
        /// </summary>
        List<StartUpTemplate> startUpTemplate;
        public List<StartUpTemplate> StartUpTemplateSettings
        {
            get { return startUpTemplate; }
            set { startUpTemplate = value; }
        }
        /// <summary>
        /// Typed as ObjectBase, so it can hold any type derived from ObjectBase side by side. It is
        /// null under the parameterless constructor.
        /// </summary>
        List<ObjectBase> trendlineSettings;
        public List<ObjectBase> TrendlineSettings
        {
            get { return trendlineSettings; }
            set { trendlineSettings = value; }
        }

        /// <summary>
        /// Null under the parameterless constructor and empty under patch load. The setter can
        /// replace it with any list, including null.
        /// </summary>
        List<CommentSetting> commentSettings;
        public List<CommentSetting> CommentSettings
        {
            get { return commentSettings; }
            set { commentSettings = value; }
        }

        /// <summary>
        /// Same nullness rules as the other four setting lists: null by default, empty when
        /// isPatchLoad is true.
        /// </summary>
        List<AlertSetting> alertSettings;
        public List<AlertSetting> AlertSettings
        {
            get { return alertSettings; }
            set { alertSettings = value; }
        }

        /// <summary>
        /// Created by the field initialiser, which runs before either constructor body, so this
        /// list is never null unless a caller assigns null through the setter.
        /// </summary>
        List<OrderSearch> chartOrderSettingRatioXList = new List<OrderSearch>();
        public List<OrderSearch> ChartOrderSettingRatioXList
        {
            get { return chartOrderSettingRatioXList; }
            set { chartOrderSettingRatioXList = value; }
        }

        /// <summary>
        /// Initialised the same way as the order list, so it starts empty under both constructors.
        /// </summary>
        List<PositionSearch> chartPositionSettingRatioXList = new List<PositionSearch>();
        public List<PositionSearch> ChartPositionSettingRatioXList
        {
            get { return chartPositionSettingRatioXList; }
            set { chartPositionSettingRatioXList = value; }
        }

        /// <summary>
        /// Plain flag stored with the settings; nothing in this class reads it.
        /// </summary>
        Boolean isVersionPh3_22;
        public Boolean IsVersionPh3_22
        {
            get { return isVersionPh3_22; }
            set { isVersionPh3_22 = value; }
        }

        /// <summary>
        /// Defaults to false because nothing in this class assigns it. The value only changes
        /// through the setter.
        /// </summary>
        Boolean isVersionPh3_40;
        public Boolean IsVersionPh3_40
        {
            get { return isVersionPh3_40; }
            set { isVersionPh3_40 = value; }
        }

    }
}
