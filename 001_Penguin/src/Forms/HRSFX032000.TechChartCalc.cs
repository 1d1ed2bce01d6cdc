/*
 * Builds the indicator calculators for five technical-chart panels of the form. Each
 * CreateTechChartCalc method takes a data list, a data type code and an indicator index from 0 to
 * 11, and picks the matching cChartCalc subclass. It constructs that calculator with one entry of
 * _chartSetting, the whole settings array, and the strings looked up for the selected currency
 * pair and the selected time unit. It then runs Calc, applies the last mouse position and stores
 * the calculator in its own array slot. The five methods differ only in the block of twelve
 * settings they read (starting at 46, 58, 70, 82 and 94) and in the array they fill.
 */
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.TechChart;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using Penguin.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Compression;
using System.Net.Sockets;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Windows.Forms;

namespace Penguin.Forms {
    public partial class HRSFX032000: MDIForm, IPDateTimePickerDelegate {
        /// <summary>
        /// Maps the display text of a cbbcurrentpair item to the string passed to every calculator
        /// constructor. If the selected pair's text has no entry, the indexer throws
        /// KeyNotFoundException before any calculator is built.
        /// </summary>
        private Dictionary<String, String> CurrentcyLut;

        /// <summary>
        /// Static, so one table is shared by every instance of the form. It is indexed by
        /// _timeUnitSelectedKey, and a missing key throws KeyNotFoundException just as the currency
        /// lookup does.
        /// </summary>
        static private Dictionary<String, String> IntervalLut;
        /// <summary>
        /// Position in cbbcurrentpair.Items of the pair whose lookup value every calculator
        /// receives. It must be a valid item index, or the Items access throws before the lookup is
        /// reached.
        /// </summary>
        private int _currencyIndex;

        /// <summary>
        /// Calculator slots for the panel served by CreateTechChartCalc4, one per indicator index.
        /// The array is not allocated in this file and needs at least 12 elements, because 11 is
        /// the highest case handled.
        /// </summary>
        public cChartCalc[] _techChartCalc4;
        /// <summary>
        /// Same layout as _techChartCalc4, filled by CreateTechChartCalc5 from settings slots 58 to
        /// 69.
        /// </summary>
        public cChartCalc[] _techChartCalc5;
        /// <summary>
        /// Same layout, filled by CreateTechChartCalc6 from settings slots 70 to 81.
        /// </summary>
        public cChartCalc[] _techChartCalc6;
        /// <summary>
        /// Same layout, filled by CreateTechChartCalc7 from settings slots 82 to 93.
        /// </summary>
        public cChartCalc[] _techChartCalc7;
        /// <summary>
        /// Same layout, filled by CreateTechChartCalc8 from settings slots 94 to 105.
        /// </summary>
        public cChartCalc[] _techChartCalc8;

        /// <summary>
        /// Flat table of indicator settings shared by all panels; each calculator gets its own
        /// entry plus the whole array. Slot 105 is the highest read here, so the array must hold at
        /// least 106 entries.
        /// </summary>
        private cChartSetting[] _chartSetting;
        /// <summary>
        /// Currency pair list; the text of its item at _currencyIndex is the key into CurrentcyLut.
        /// </summary>
        public MultipleColorTextCombobox cbbcurrentpair;

        /// <summary>
        /// Builds, runs and stores the calculator for one indicator index in the panel backed by
        /// _techChartCalc4. For example, index 7 reads _chartSetting[53], creates a MACDCalc and
        /// replaces _techChartCalc4[7]. An index outside 0 to 11 leaves the local null, so the
        /// UpdateMousePoint call throws NullReferenceException and the array is left unchanged.
        /// </summary>
        void CreateTechChartCalc4(System.Collections.ArrayList data, int dataType, int index) {
            // Stays null unless one of the cases matches, since the switch has no default branch.
            cChartCalc cChartCalc = null;
            // This panel's settings occupy slots 46 to 57. Indexes 0 to 9 map straight to 46 plus
            // the index, so index 3 gives 49.
            int dataSetId = 46 + index;
            switch (index) {
                case 0:
                    // Every case passes the same arguments in the same order: the data list, the
                    // chosen setting, the whole settings array, then the currency and interval
                    // strings. Those strings are resolved from the two tables at the moment of the
                    // call, so a later change of pair or time unit needs a rebuild to take effect.
                    cChartCalc = new StochasticsCalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    // Data type and culture are assigned before Calc, so both are already set when
                    // Calc runs. Every case keeps this order.
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    // Calc runs inside the case, so the calculator has finished its work before
                    // the mouse point is applied and before it is stored.
                    cChartCalc.Calc();
                    break;
                case 1:
                    cChartCalc = new RSICalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 2:
                    cChartCalc = new RODCalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 3:
                    cChartCalc = new PCICalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 4:
                    // Index 4 reads slot 50 and builds a DMICalc.
                    cChartCalc = new DMICalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 5:
                    cChartCalc = new RCICalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 6:
                    cChartCalc = new ROCCalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 7:
                    cChartCalc = new MACDCalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 8:
                    cChartCalc = new WilliamsRCalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 9:
                    cChartCalc = new UltimateOscillatorCalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                // Indexes 10 and 11 override the computed slot. Index 11 uses 56 (base plus 10)
                // and index 10, below, uses 57 (base plus 11). A settings change for either of
                // these must therefore target the swapped position.
                case 11:
                    dataSetId = 56;
                    cChartCalc = new HeikinTechCalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                // Without this line index 10 would compute 56, the slot index 11 uses; it is set
                // to 57 instead.
                case 10:
                    dataSetId = 57;
                    cChartCalc = new RVICalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
            }

            // Runs after Calc, so the new calculator starts from the last pointer position seen on
            // the tech chart. When the index matched no case, this is where the null reference
            // surfaces.
            cChartCalc.UpdateMousePoint(_lastMousePointOnTechChart.X, _lastMousePointOnTechChart.Y);

            // Stored last, so an exception from a lookup, a constructor or Calc leaves the
            // previous calculator in this slot untouched.
            _techChartCalc4[index] = cChartCalc;
        }

        /// <summary>
        /// Same steps as CreateTechChartCalc4, for the panel backed by _techChartCalc5 and settings
        /// slots 58 to 69. For example, index 1 reads _chartSetting[59] and builds an RSICalc
        /// stored at _techChartCalc5[1]. An index outside 0 to 11 throws at the mouse update and
        /// stores nothing.
        /// </summary>
        void CreateTechChartCalc5(System.Collections.ArrayList data, int dataType, int index) {
            cChartCalc cChartCalc = null;
            // Base 58 is 46 plus 12, one full block after the previous panel, so index 9 reaches
            // 67.
            int dataSetId = 58 + index;
            switch (index) {
                case 0:
                    cChartCalc = new StochasticsCalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    // Each case finishes its own Calc before control leaves the switch.
                    cChartCalc.Calc();
                    break;
                case 1:
                    cChartCalc = new RSICalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 2:
                    cChartCalc = new RODCalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 3:
                    cChartCalc = new PCICalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 4:
                    // Index 4 resolves to slot 62 and builds a DMICalc.
                    cChartCalc = new DMICalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 5:
                    cChartCalc = new RCICalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 6:
                    cChartCalc = new ROCCalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 7:
                    cChartCalc = new MACDCalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 8:
                    cChartCalc = new WilliamsRCalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 9:
                    cChartCalc = new UltimateOscillatorCalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                // Index 11 uses slot 68 and index 10, below, uses 69. This is the same swap as in
                // the other panels.
                case 11:
                    dataSetId = 68;
                    cChartCalc = new HeikinTechCalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 10:
                    // Overrides the computed 68 so that index 10 reads the last slot of this
                    // block.
                    dataSetId = 69;
                    cChartCalc = new RVICalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
            }

            // Applies the shared _lastMousePointOnTechChart, so new calculators in every panel
            // start from the same pointer position.
            cChartCalc.UpdateMousePoint(_lastMousePointOnTechChart.X, _lastMousePointOnTechChart.Y);

            // Overwrites only this index; the calculators in the other slots are kept.
            _techChartCalc5[index] = cChartCalc;
        }

        /// <summary>
        /// Same steps for the panel backed by _techChartCalc6, reading settings 70 to 81. The local
        /// is spelled dataSetID here but plays the same role. For example, index 5 resolves to slot
        /// 75 and yields an RCICalc.
        /// </summary>
        void CreateTechChartCalc6(System.Collections.ArrayList data, int dataType, int index) {
            cChartCalc cChartCalc = null;
            // 70 is 58 plus 12, so index 0 reads 70 and index 9 reads 79.
            int dataSetID = 70 + index;
            switch (index) {
                case 0:
                    cChartCalc = new StochasticsCalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 1:
                    cChartCalc = new RSICalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 2:
                    cChartCalc = new RODCalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 3:
                    cChartCalc = new PCICalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    // Calc completes here, before the mouse point is applied after the switch.
                    cChartCalc.Calc();
                    break;
                case 4:
                    cChartCalc = new DMICalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 5:
                    cChartCalc = new RCICalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 6:
                    cChartCalc = new ROCCalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 7:
                    cChartCalc = new MACDCalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 8:
                    cChartCalc = new WilliamsRCalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 9:
                    cChartCalc = new UltimateOscillatorCalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 11:
                    // Index 11 is pinned to slot 80, and index 10 below to 81.
                    dataSetID = 80;
                    cChartCalc = new HeikinTechCalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 10:
                    dataSetID = 81;
                    cChartCalc = new RVICalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
            }

            // If the index was not 0 to 11, the null local throws here without any calculator
            // having been built.
            cChartCalc.UpdateMousePoint(_lastMousePointOnTechChart.X, _lastMousePointOnTechChart.Y);

            // Assigned only after construction, Calc and the mouse update have all succeeded.
            _techChartCalc6[index] = cChartCalc;
        }

        /// <summary>
        /// Same steps for the panel backed by _techChartCalc7, using settings 82 to 93. For
        /// example, index 8 reads slot 90 and creates a WilliamsRCalc, while index 0 reads 82 and
        /// creates a StochasticsCalc.
        /// </summary>
        void CreateTechChartCalc7(System.Collections.ArrayList data, int dataType, int index) {
            cChartCalc cChartCalc = null;

            // 82 is 70 plus 12, so index 6 gives slot 88.
            int dataSetID = 82 + index;
            switch (index) {
                case 0:
                    cChartCalc = new StochasticsCalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 1:
                    cChartCalc = new RSICalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 2:
                    cChartCalc = new RODCalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 3:
                    cChartCalc = new PCICalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 4:
                    cChartCalc = new DMICalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 5:
                    cChartCalc = new RCICalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 6:
                    cChartCalc = new ROCCalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 7:
                    // Index 7 reads slot 89 and builds a MACDCalc.
                    cChartCalc = new MACDCalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 8:
                    cChartCalc = new WilliamsRCalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 9:
                    cChartCalc = new UltimateOscillatorCalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 11:
                    // Index 11 is moved to slot 92, and index 10 below to 93, keeping the same
                    // crossed order as the other panels.
                    dataSetID = 92;
                    cChartCalc = new HeikinTechCalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 10:
                    dataSetID = 93;
                    cChartCalc = new RVICalc(data, _chartSetting[dataSetID], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
            }

            // Runs after Calc, so the stored calculator already reflects the latest pointer
            // position when it is placed in the panel array.
            cChartCalc.UpdateMousePoint(_lastMousePointOnTechChart.X, _lastMousePointOnTechChart.Y);

            // Replaces whatever calculator was held at this index of _techChartCalc7.
            _techChartCalc7[index] = cChartCalc;
        }

        /// <summary>
        /// Same steps for the panel backed by _techChartCalc8, using the last block, settings 94 to
        /// 105. This block sets the minimum length of _chartSetting. For example, index 6 reads
        /// slot 100 and creates a ROCCalc.
        /// </summary>
        void CreateTechChartCalc8(System.Collections.ArrayList data, int dataType, int index) {
            cChartCalc cChartCalc = null;
            // 94 is 82 plus 12, so index 9 reaches 103.
            int dataSetId = 94 + index;
            switch (index) {
                case 0:
                    cChartCalc = new StochasticsCalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 1:
                    cChartCalc = new RSICalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 2:
                    cChartCalc = new RODCalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 3:
                    cChartCalc = new PCICalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 4:
                    cChartCalc = new DMICalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 5:
                    cChartCalc = new RCICalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 6:
                    cChartCalc = new ROCCalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 7:
                    // Index 7 reads slot 101 and builds a MACDCalc.
                    cChartCalc = new MACDCalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 8:
                    cChartCalc = new WilliamsRCalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 9:
                    cChartCalc = new UltimateOscillatorCalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 11:
                    // Index 11 takes slot 104 and index 10 below takes 105, the highest settings
                    // slot any of these methods reads.
                    dataSetId = 104;
                    cChartCalc = new HeikinTechCalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
                case 10:
                    // Overrides the computed 104 so index 10 uses the final slot of the table.
                    dataSetId = 105;
                    cChartCalc = new RVICalc(data, _chartSetting[dataSetId], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                    cChartCalc.m_DataType = dataType;
                    cChartCalc.m_CultureInfo = _culInfo;
                    cChartCalc.Calc();
                    break;
            }

            // As in the other panels, the mouse point is applied after Calc. A null local from an
            // unmatched index throws here.
            cChartCalc.UpdateMousePoint(_lastMousePointOnTechChart.X, _lastMousePointOnTechChart.Y);

            // Stored last, so a failure earlier in the method leaves the previous calculator in
            // _techChartCalc8 at this index.
            _techChartCalc8[index] = cChartCalc;
        }
    }
}
