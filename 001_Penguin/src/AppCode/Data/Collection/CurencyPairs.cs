/*
 * Keeps one shared, lazily created pair of currency-pair lists. Master is built from server market
 * conditions by GetMasterData and then merged with stored per-pair settings by LoadMasterData.
 * Current holds the user's code, text and visibility choices, read from and written to an
 * encrypted Data.dat file. LoadCurrentData reconciles Current against Master, so Master has to be
 * filled first; otherwise stored pairs are dropped as unknown. Lookups by code or display text go
 * through a cache of Master indexes, and a second map tracks which pairs appear in position search
 * results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Specialized;
using Penguin.Data;
using Cryptography = Penguin.Core.Security.AesHelper;
using System.Collections.Concurrent ;

namespace Penguin.AppCode.Data.Collection
{
    public class CurencyPairs
    {
        #region Field

        /// <summary>
        /// The constructor replaces this with the Data.dat path under the per-user settings folder,
        /// so this startup-folder value is never the one read or written.
        /// </summary>
        private string PATH = System.Windows.Forms.Application.StartupPath + @"/Config/Data.dat";
        /// <summary>
        /// Ordered by symbol sequence. Positions in this list are what _MasterIndexSortedList
        /// stores, so every place that replaces it must also clear that cache.
        /// </summary>
        private List<CURRENCYPAIR> _master;
        private List<CURRENCYPAIR> _current;
        private string _marginCalculatingSystem;
        private string _alertRate;
        private string _lossCutRate;
        private static CurencyPairs _data;
        /// <summary>
        /// Guards only the creation in Instance; the lists themselves are read and changed without
        /// this lock.
        /// </summary>
        private static readonly object datalock = new object();
        /// <summary>
        /// Maps both SymbolCode and SymbolText of a pair to its index in _master, filled lazily by
        /// GetCurrencyPairWithMasterIndexSortedList.
        /// </summary>
        private SortedList<string, int> _MasterIndexSortedList = new SortedList<string, int>();
        /// <summary>
        /// Maps SymbolCode to SymbolText for pairs found in positions; changed by the CheckAnd...
        /// methods and rebuilt by CreateCurrencyPairIndexForPositionSearch.
        /// </summary>
        public SortedList<string, string> CurrencyInPositionIndexSList = new SortedList<string, string>();

        #endregion

        #region Constructor

        /// <summary>
        /// The settings folder is /FXCMN/ plus the entry assembly name, falling back to this
        /// assembly when there is no entry assembly. Before Windows version 6 it sits under the
        /// parent of ApplicationData, and from 6 on under its grandparent. For example, with
        /// ApplicationData at C:\Users\X\AppData\Roaming, version 6 gives C:\Users\X/FXCMN/name.
        /// The folder is created here if missing.
        /// </summary>
        private CurencyPairs()
        {

            //Get path to setting file//
            string appName = @"/FXCMN/" + (Assembly.GetEntryAssembly() ?? typeof(CurencyPairs).Assembly).GetName().Name;
            string Path = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
            string Path1 = Directory.GetParent(Path).FullName;
            string _path = string.Empty;

            if (Environment.OSVersion.Version.Major < 6)
                _path = Path + appName;
            else
                _path = Path1 + appName;

            if (!Directory.Exists(_path))
            {
                Directory.CreateDirectory(_path);
            }
            PATH = _path + @"/Data.dat";

            _master = new List<CURRENCYPAIR>();
            _current = new List<CURRENCYPAIR>();
        }
        /// <summary>
        /// Repeats the constructor's folder rule and appends the given subfolder name. With an
        /// empty name it recreates the settings folder itself, which SaveCurrentData relies on
        /// before writing.
        /// </summary>
        private void CreateSettingDirectory( string _foldername)
        {
            //get Path to settingfile//
            string _appName = @"/FXCMN/" + (Assembly.GetEntryAssembly() ?? typeof(CurencyPairs).Assembly).GetName().Name;
            string _parent = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
            string _parentP = Directory.GetParent(_parent).FullName;
            string _path = string.Empty;

            if (Environment.OSVersion.Version.Major < 6)
                _path = _parent + _appName;
            else
                _path = _parentP + _appName;

            _path = _path + @"/" + _foldername;
            if (!Directory.Exists(_path))
            {
                Directory.CreateDirectory(_path);
            }
            
        }
        #endregion

        #region Singleton Method

        /// <summary>
        /// The lock makes only the first caller construct the instance; later callers get the same
        /// object.
        /// </summary>
        public static CurencyPairs Instance()
        {
            lock (datalock)
            {
                if (_data == null)
                    _data = new CurencyPairs();

                return _data;
            }
        }

        #endregion

        #region Method

        #region Master

        /// <summary>
        /// Master covert from market condition
        /// </summary>
        public List<CURRENCYPAIR> Master
        {
            get
            {
                return _master;
            }
            set
            {
                // Cached indexes point into the old list, so the cache has to be cleared whenever
                // Master is replaced.
                _master = value;
                _MasterIndexSortedList.Clear();
            }
        }

        /// <summary>
        /// Current covert from local file
        /// </summary>
        public List<CURRENCYPAIR> Current
        {
            get
            {
                return _current;
            }
            set
            {
                // The index cache covers Master only, so replacing Current leaves it alone.
                _current = value;
            }
        }

        public string MarginCalculatingSystem
        {
            get { return _marginCalculatingSystem; }
            set { _marginCalculatingSystem = value; }
        }

        public string AlertRate
        {
            get { return _alertRate; }
            set { _alertRate = value; }
        }

        public string LossCutRate
        {
            get { return _lossCutRate; }
            set { _lossCutRate = value; }
        }

        /// <summary>
        /// Get MasterData from sertver
        /// </summary>
        /// <param name="input">List<MarketConditions></param>
        public void GetMasterData(List<MarketConditions> input)
        {
            // Runs parallel to _master and holds each entry's symbolSequence at the same index, so
            // inserting into both at j keeps them aligned.
            ArrayList lstSequenceOrder = new ArrayList();

            // Rebuilds Master from scratch and drops any cached indexes into the previous list.
            _master = new List<CURRENCYPAIR>();
            _MasterIndexSortedList.Clear();

            System.Resources.ResourceManager resmgr = new System.Resources.ResourceManager(typeof(Penguin.Languages.CMMSG));
            //Get Master SortedList
            for (int i = 0; i < input.Count; i++)
            {
                CURRENCYPAIR currencyPair = new CURRENCYPAIR(input[i]);

                MarketConditions mc = input[i];

                currencyPair.MarketCondition = mc;

                if (_master.Count == 0)
                {
                    lstSequenceOrder.Add(currencyPair.MarketCondition.symbolSequence);
                    _master.Add(currencyPair);
                }
                else
                {
                    // This is an insertion sort on the decimal value of the sequence. The new pair
                    // goes before the first stored pair with a larger sequence; if none is larger,
                    // or values are equal, it is appended, so input order is kept among equals.
                    // For example, arrivals "10", "2", "9" end up as 2, 9, 10, where string order
                    // would put "10" first.
                    for (int j = 0; j < lstSequenceOrder.Count; j++)
                    {
                        // decimal.Parse throws on a non-numeric sequence; an empty sequence, new or
                        // stored, is not compared, so a new empty one goes to the end.
                        if (!string.IsNullOrEmpty(currencyPair.MarketCondition.symbolSequence) && !string.IsNullOrEmpty((string)lstSequenceOrder[j]) && decimal.Parse(currencyPair.MarketCondition.symbolSequence) < decimal.Parse(lstSequenceOrder[j].ToString()))
                        {
                            lstSequenceOrder.Insert(j, currencyPair.MarketCondition.symbolSequence);
                            _master.Insert(j, currencyPair);
                            break;
                        }
                        else
                        {
                            // Reaching the last stored entry without inserting means no larger
                            // sequence exists, so the pair is appended.
                            if (j == lstSequenceOrder.Count - 1)
                            {
                                lstSequenceOrder.Add(currencyPair.MarketCondition.symbolSequence);
                                _master.Add(currencyPair);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Linear scan of Master by exact SymbolCode, reached through Instance(), which is this
        /// same object once the singleton exists.
        /// </summary>
        private Boolean checkCurrencyPairExistedInRawData(string _symbolcode)
        {
            foreach (CURRENCYPAIR _data in CurencyPairs.Instance().Master)
            {
                if (_symbolcode.Equals(_data.SymbolCode))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same scan as the one above, but over Current.
        /// </summary>
        private Boolean checkCurrencyPairExistedInSetting(string _symbolcode)
        {
            foreach (CURRENCYPAIR _data in CurencyPairs.Instance().Current)
            {
                if (_symbolcode.Equals(_data.SymbolCode))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Get current data from local file
        /// </summary>
        public void LoadCurrentData()
        {
            //clear all data of current
            CurencyPairs.Instance().Current.Clear();

            // StringCollection will hold our data
            StringCollection sc = new StringCollection();
            System.Resources.ResourceManager resmgr = new System.Resources.ResourceManager(typeof(Penguin.Languages.CMMSG));

            // we need to work with the file if it exists
            if (!new FileInfo(PATH).Exists)
            {
                // When the file is missing, Current becomes a new list holding the same pair
                // objects as Master, so changing a pair's fields through either list changes both.
                CurencyPairs.Instance().Current = new List<CURRENCYPAIR>(Master); ;
                return;
            }

            //read lines
            CommonUtility.WriteLog("==Read Path==" + PATH, ThemeStore.GetInstance().LogFilePath);
            TextReader tr = null;
            try
            {
                // An open failure is logged and falls back to the same copy of Master.
                tr = new StreamReader(PATH);
            }
            catch (Exception e)
            {
                CommonUtility.WriteLog(e.StackTrace, ThemeStore.GetInstance().LogFilePath);
                CurencyPairs.Instance().Current = new List<CURRENCYPAIR>(Master); ;
                return;
            }
            string line;
            do
            {
                line = tr.ReadLine();

                if (line != null)
                {
                    // SaveCurrentData encrypts each line separately, so each line is decrypted on
                    // its own. Decrypted lines containing "//" are skipped.
                    line = Cryptography.Decrypt(line); //Decrypt//
                    if (!line.Contains("//"))
                    {
                        sc.Add(line);
                    } 
                }

            } while (line != null);


            // close the file
            tr.Close();
            // A file with no usable lines falls back to the same copy of Master.
            if (sc == null || 0 == sc.Count)
            {
                CurencyPairs.Instance().Current = new List<CURRENCYPAIR>(Master); ;
                return;
            }

            //if in order to load the data 
            foreach (String s in sc)
            {
                if (s != "")
                {
                    //get current data
                    char[] spliter = { ',' };
                    String[] ss = s.Split(spliter);
                    CURRENCYPAIR currencyPair = new CURRENCYPAIR();
                    // Lines with fewer than three comma fields are skipped and extra fields are
                    // ignored. For example, "A,B,true" gives code A, text B, visible.
                    if (ss.Length >= 3)//skip incorrect local setting lines
                    {
                        currencyPair.SymbolCode = ss[0];
                        currencyPair.SymbolText = ss[1];
                        if (currencyPair.MarketCondition.currencyPairCode == null)
                        {
                            // The pair takes the MarketCondition of the Master pair with the same
                            // code when one exists.
                            CURRENCYPAIR currency = _master.Find(item => item.SymbolCode == currencyPair.SymbolCode);
                            if (currency != null)
                                currencyPair.MarketCondition = currency.MarketCondition;

                        }
                        // bool.Parse accepts "true" or "false" in any case; any other value throws
                        // out of this method, since nothing here catches it.
                        currencyPair.Visible = bool.Parse(ss[2]);
                        CurencyPairs.Instance().Current.Add(currencyPair);
                    }
                }
            }

            //remove currency pairs that no longer exist in master data
            List<CURRENCYPAIR> deleteCurrencyPair = new List<CURRENCYPAIR>();

            // Removals are collected first and applied afterwards, because removing from Current
            // inside this foreach would throw.
            foreach (CURRENCYPAIR _itemSetting in CurencyPairs.Instance().Current)
            {
                if (!checkCurrencyPairExistedInRawData(_itemSetting.SymbolCode))
                {
                    deleteCurrencyPair.Add(_itemSetting);
                }
            }

            foreach (CURRENCYPAIR _itemDelete in deleteCurrencyPair)
            {
                CurencyPairs.Instance().Current.Remove(_itemDelete);
            }


            //if new CurencyPair in the next version
            foreach (CURRENCYPAIR _item in CurencyPairs.Instance().Master)
            {
                // Master pairs missing from the file are appended as visible. The Master object
                // itself is added, so setting Visible here also changes the Master entry.
                if (!checkCurrencyPairExistedInSetting(_item.SymbolCode))
                {
                    _item.Visible = true;

                    if (_item.MarketCondition.currencyPairCode == null)
                    {
                        CURRENCYPAIR currency = _master.Find(item => item.SymbolCode == _item.SymbolCode);
                        _item.MarketCondition = currency.MarketCondition;

                    }
                    CurencyPairs.Instance().Current.Add(_item);
                }
            }

            //make sure at least one symbol is visible
            bool flagExitSymbolVisiable = false;

            foreach (CURRENCYPAIR _itemSetting in CurencyPairs.Instance().Current)
            {
                if (_itemSetting.Visible)
                {
                    flagExitSymbolVisiable = true;
                    break;
                }
            }
            // If no pair is visible, the first one is made visible. This expects Current to hold
            // at least one pair.
            if (!flagExitSymbolVisiable)
                CurencyPairs.Instance().Current[0].Visible = true;

        }

        /// <summary>
        /// Save data to local file
        /// </summary>
        public  void SaveCurrentData()
        {
            //get data from UI
            StringCollection sc = new StringCollection();

            //Save data to list string
            foreach (CURRENCYPAIR _item in CurencyPairs.Instance().Current)
            {
                // Null entries are skipped. Each line is "code,text,visible", with visible in
                // lower case, matching what LoadCurrentData splits and parses.
                if(_item != null)
                {
                    string item = String.Concat(_item.SymbolCode, ",", _item.SymbolText, ",", _item.Visible.ToString().ToLower());
                    
                    //Encrypt item//
                    item = Cryptography.Encrypt(item);
                    
                    sc.Add(item);
                
                }                
            }
            CommonUtility.WriteLog("Path : " + PATH, ThemeStore.GetInstance().LogFilePath);
            
            // An empty name makes CreateSettingDirectory ensure that the settings folder itself
            // exists before the file is written.
            CreateSettingDirectory("" );
            //write to file
            using (TextWriter tw = new StreamWriter(PATH))
            {
                // StreamWriter truncates an existing file, so afterwards the file holds exactly
                // the current list.
                foreach (String s in sc)
                {
                    tw.WriteLine(s);
                }
                tw.Close();
            }
        }
        /// <summary>
        /// Delete File data setttup
        /// </summary>
        public void ClearCurrentDataSetting()
        {
            // With the file gone, the next LoadCurrentData falls back to a copy of Master.
            if (File.Exists(PATH))
            {
                File.Delete(PATH);
            }
        }
        public void LoadMasterData()
        {
            int index;
            try
            {
                // Each setting line is comma separated: code, text, visible, lot, trail margin,
                // allowed slip, limit, stop loss, close limit, close stop loss, limit pip, stop
                // pip and trail pip. An optional accept spread follows, and, when there are more
                // than 14 fields, two groups of six values for LoadBlueSetting and
                // LoadWhiteSetting.
                List<String> curContent = PenguinApplicationSetting.Instance().AppSetting.CurrencyPairSetting;
                // With no stored settings, Master is left exactly as GetMasterData built it.
                if (curContent == null || curContent.Count == 0)
                    return;
                List<CURRENCYPAIR> _masterUpdate = new List<CURRENCYPAIR>();

                index = 0;
                Int32 i = 0;

                System.Resources.ResourceManager resmgr = new System.Resources.ResourceManager(typeof(Penguin.Languages.CMMSG));
                for (index = 0; index < curContent.Count; index++)
                {
                    // Lines containing "//" are skipped.
                    if (!curContent[index].Contains("//"))
                    {
                        String[] strSplitStringData = curContent[index].Split(',');

                        CURRENCYPAIR cur = new CURRENCYPAIR();
                        i = 0;
                        // At least 13 fields are needed. Fewer throw IndexOutOfRangeException,
                        // which the catch below logs, and the whole load is abandoned with _master
                        // unchanged.
                        cur.SymbolCode = strSplitStringData[i++];
                        cur.SymbolText = strSplitStringData[i++];
                        cur.Visible = bool.Parse(strSplitStringData[i++]);
                        cur.StardardLotNumber = strSplitStringData[i++];
                        cur.TrailMargin = strSplitStringData[i++];
                        cur.AllowedSlip = strSplitStringData[i++];
                        cur.LimitMargin = strSplitStringData[i++];
                        cur.StopLossMargin = strSplitStringData[i++];
                        cur.CloseLimitMargin = strSplitStringData[i++];
                        cur.CloseStopLossMargin = strSplitStringData[i++];
                        if (cur.AllowedSlip == "")
                        {
                            cur.AllowedSlip = Constants.DEFAULT_ALLOWEDSLIP;
                        }
                        cur.LimitPip = strSplitStringData[i++];
                        cur.StopPip = strSplitStringData[i++];
                        cur.TrailPip = strSplitStringData[i++];
                        if (strSplitStringData.Length > i)
                        {
                            cur.AcceptSpread = strSplitStringData[i++];
                        }
                        // More than 14 fields means 26 are read. A line with 15 to 25 fields, or a
                        // value that is not a valid bool or int, likewise abandons the whole load.
                        if (strSplitStringData.Length > 14)
                        {
                            cur.LoadBlueSetting(bool.Parse(strSplitStringData[i++]), int.Parse(strSplitStringData[i++]),
                                bool.Parse(strSplitStringData[i++]), bool.Parse(strSplitStringData[i++]), bool.Parse(strSplitStringData[i++]), int.Parse(strSplitStringData[i++]));
                            cur.LoadWhiteSetting(bool.Parse(strSplitStringData[i++]), int.Parse(strSplitStringData[i++]),
                                bool.Parse(strSplitStringData[i++]), bool.Parse(strSplitStringData[i++]), bool.Parse(strSplitStringData[i++]), int.Parse(strSplitStringData[i++]));
                        }

                        // Setting entries whose code is not in Master are dropped. Kept entries
                        // take the live MarketCondition and DecimalEffectiveDigit from the Master
                        // pair.
                        Int32 indexCurMaster = _master.FindIndex(curMaster => curMaster.SymbolCode == cur.SymbolCode);

                        //keep only symbols that exist in master data
                        if(indexCurMaster >= 0)
                        {
                            cur.MarketCondition = _master[indexCurMaster].MarketCondition;
                            cur.DecimalEffectiveDigit = _master[indexCurMaster].DecimalEffectiveDigit;
                            _masterUpdate.Add(cur);
                        }

                    }
                }

                //Set by system data.
                for (index = 0; index < _master.Count; index++)
                {
                    // Master pairs with no setting line are added with default values, so the
                    // result holds every Master code.
                    if (_masterUpdate.FindIndex(curSetting => curSetting.SymbolCode == _master[index].SymbolCode) < 0)
                    {
                        CURRENCYPAIR cur = new CURRENCYPAIR();
                        cur.SymbolCode = _master[index].SymbolCode;
                        cur.SymbolText = _master[index].SymbolText;
                        cur.MarketCondition = _master[index].MarketCondition;
                        cur.DecimalEffectiveDigit = _master[index].DecimalEffectiveDigit;
                        cur.Visible = _master[index].Visible;

                        cur.StardardLotNumber = Constants.DEFAULT_1_LOT;
                        cur.TrailMargin = "";
                        cur.AllowedSlip = Constants.DEFAULT_ALLOWEDSLIP;
                        cur.AcceptSpread = "";
                        cur.LimitMargin = Constants.DEFAULT_PIPS;
                        cur.StopLossMargin = Constants.DEFAULT_PIPS;
                        cur.CloseLimitMargin = Constants.DEFAULT_PIPS;
                        cur.CloseStopLossMargin = Constants.DEFAULT_PIPS;
                        cur.LimitPip = Constants.DEFAULT_PIPS;
                        cur.StopPip = Constants.DEFAULT_PIPS;
                        cur.TrailPip = string.Empty;
                        _masterUpdate.Add(cur);
                    }
                }

                // Integer sort on symbolSequence; values that are not integers sort after the
                // integer ones and compare equal to each other.
                _masterUpdate.Sort(delegate (CURRENCYPAIR c1, CURRENCYPAIR c2)
                {
                    int value1, value2;
                    // For example, sequences "10", "2" and "x" sort as 2, 10, x. List.Sort is not
                    // stable, so the original order among equal sequences is not guaranteed.
                    bool ok1 = int.TryParse(c1.MarketCondition.symbolSequence, out value1);
                    bool ok2 = int.TryParse(c2.MarketCondition.symbolSequence, out value2);
                    if (ok1 && ok2)
                    {
                        if (value1 == value2)
                            return 0;
                        return (value1 > value2) ? 1 : -1;
                    }
                    if (ok1 != ok2)
                        return ok1 ? -1 : 1;
                    return 0;
                });

                // The merged list replaces Master, and the index cache is cleared because its
                // indexes refer to the old list.
                _master = _masterUpdate;
                _MasterIndexSortedList.Clear();
            }
            catch (Exception ex)
            {
                // Any failure is logged and Master stays as it was before the call.
                CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
            }
        }

        #endregion

        #region Get/Save Master data to memory
        /// <summary>
        /// Exact SymbolCode lookup that returns null when no Master pair matches.
        /// </summary>
        public static CURRENCYPAIR GetMasterCurrencyPair(string symbolCode)
        {
            Int32 index = CurencyPairs.Instance().Master.FindIndex(curMaster => curMaster.SymbolCode == symbolCode);
            if (index < 0)
                return null;
            return CurencyPairs.Instance().Master[index];
        }
        /// <summary>
        /// Copies by position only: lstCurrencyPair[i] must describe the same pair as _master[i]
        /// and have at least as many items, because codes are never compared.
        /// </summary>
        public void SaveMasterDataToMemmory( List<CURRENCYPAIR> lstCurrencyPair )
        {
            for (int i = 0; i < _master.Count; i++)
            {
                _master[i].AllowedSlip = lstCurrencyPair[i].AllowedSlip;
                _master[i].AcceptSpread = lstCurrencyPair[i].AcceptSpread;
                _master[i].CloseLimitMargin = lstCurrencyPair[i].CloseLimitMargin;
                _master[i].CloseStopLossMargin = lstCurrencyPair[i].CloseStopLossMargin;
                _master[i].LimitMargin = lstCurrencyPair[i].LimitMargin;
                _master[i].StopLossMargin = lstCurrencyPair[i].StopLossMargin;
                _master[i].StardardLotNumber = lstCurrencyPair[i].StardardLotNumber;
                _master[i].TrailMargin = lstCurrencyPair[i].TrailMargin;
            }
        }
        /// <summary>
        /// Uses the same positional rule as SaveMasterDataToMemmory, but for the three pip fields.
        /// </summary>
        public void SavePipToMasterData(List<CURRENCYPAIR> lstCurrencyPair)
        {
            for (int i = 0; i < _master.Count; i++)
            {
                _master[i].LimitPip = lstCurrencyPair[i].LimitPip;
                _master[i].StopPip = lstCurrencyPair[i].StopPip;
                _master[i].TrailPip = lstCurrencyPair[i].TrailPip;
            }
        }

        /// <summary>
        /// A null map does nothing, and codes not in Master are ignored.
        /// </summary>
        public void UpdateLotForMasterData(Dictionary<String, String> dicSymbolCode_Lot)
        {
            if (dicSymbolCode_Lot != null )
            {
                foreach ( String symbolCode in dicSymbolCode_Lot.Keys)
                {
                    Int32 index = CurencyPairs.Instance().Master.FindIndex(cur => cur.SymbolCode == symbolCode);
                    if(index > -1)
                    {
                        CurencyPairs.Instance().Master[index].StardardLotNumber = dicSymbolCode_Lot[symbolCode];
                    }
                }
            }
        }

        public void UpdateLotForCurrentData( CURRENCYPAIR cp )
        {
            // Pushes the pair's lot to the open, non-hidden forms of each workspace. HRSFX68000 is
            // read from the Workspace type rather than the loop variable, so it gets
            // UpdateLotValue once per workspace in the list.
            for (var i = 0; i < Workspace.Workspaces.Count; i++) //update the lot shown on the tabs that are open
            {
                var workspace = Workspace.Workspaces[i];

                if (workspace.HRSFX02000 != null && workspace.HRSFX02000.FormState != Constants.Hide)
                {
                    workspace.HRSFX02000.UpdateLotValue(cp);
                }
                if (workspace.HRSFX02100 != null && workspace.HRSFX02100.FormState != Constants.Hide)
                {
                    workspace.HRSFX02100.UpdateLotValue(cp);
                }
                if (Workspace.HRSFX68000 != null && Workspace.HRSFX68000.FormState != Constants.Hide)
                {
                    Workspace.HRSFX68000.UpdateLotValue(cp);
                }
            }
        }

        /// <summary>
        /// Turns each Master pair into a string with ToString and stores the list in the
        /// application setting that LoadMasterData reads back.
        /// </summary>
        public void SaveMasterData()
        {
            List<String> masterContent = new List<String>();
            for (int i = 0; i < _master.Count; i++)
            {
                masterContent.Add(_master[i].ToString());
            }
            PenguinApplicationSetting.Instance().AppSetting.CurrencyPairSetting = masterContent;
        }
        #endregion

        public bool CheckCurrencyPairExistedInRawData( string _symbolcode )
        {
            // Unlike the private check above, a null or empty code returns false without scanning.
            if (_symbolcode == null || _symbolcode.Length == 0)
            {
                return false;
            }
            foreach (CURRENCYPAIR _data in CurencyPairs.Instance().Master)
            {
                if (_symbolcode.Equals(_data.SymbolCode))
                {
                    return true;
                }
            }
            return false;
        }
        

        /// <summary>
        /// Finds a pair by code or by display text and caches the index under both keys. The cache
        /// is cleared whenever Master is replaced.
        /// </summary>
        public CURRENCYPAIR GetCurrencyPairWithMasterIndexSortedList(string key)
        {
            // A null or empty key returns null without touching the cache.
            if (String.IsNullOrEmpty(key))
                return null;

            CURRENCYPAIR retVal = null;

            if (_MasterIndexSortedList.ContainsKey(key))
            {
                // A cache hit indexes _master directly with the stored position.
                retVal = _master[_MasterIndexSortedList[key]];
            }
            else
            {
                // On a miss, Master is scanned for a pair whose code or text equals the key, and
                // both of its keys are cached.
                for (int index = 0; index < _master.Count; index++)
                {
                    CURRENCYPAIR currencyPair = _master[index];
                    if (currencyPair.SymbolCode.Equals(key) || currencyPair.SymbolText.Equals(key))
                    {
                        // If an Add throws, for example because code equals text or a key is
                        // already cached for another pair, the scan continues and a later match
                        // would replace retVal; otherwise the first match is returned. When only
                        // the second Add throws, the first key stays cached.
                        try
                        {
                            retVal = currencyPair;

                            //set in sortedList
                            _MasterIndexSortedList.Add(currencyPair.SymbolCode, index);
                            _MasterIndexSortedList.Add(currencyPair.SymbolText, index);

                        }
                        catch
                        {
                            continue;
                        }

                        break;
                    }

                }
            }

            return retVal;
        }

        public int GetDecimalEffectiveDigitWithMasterIndexSortedList( string key )
        {
            CURRENCYPAIR currencyPair = GetCurrencyPairWithMasterIndexSortedList(key );
            if (currencyPair == null)
                return 0;
            // An unknown key gives 0. Int32.Parse throws if DecimalEffectiveDigit is not integer
            // text.
            return  Int32.Parse( currencyPair.DecimalEffectiveDigit);
        }

        public string GetSysmbolTextFromCodeWithMasterIndexSortedList(string code)
        {
            // The lookup matches code or text, so passing a text also works and returns that text
            // when it is known; an unknown value gives an empty string.
            CURRENCYPAIR currencyPair = GetCurrencyPairWithMasterIndexSortedList(code);
            if (currencyPair == null)
                return string.Empty;
            return currencyPair.SymbolText;
        }

        public string GetSysmbolCodeFromTextWithMasterIndexSortedList(string text)
        {
            // Likewise accepts a code, returning it unchanged if known; an unknown value gives an
            // empty string.
            CURRENCYPAIR currencyPair = GetCurrencyPairWithMasterIndexSortedList(text);
            if (currencyPair == null)
                return string.Empty;
            return currencyPair.SymbolCode;
        }

        public bool CheckAndAddByCodeInCurrencyInPosition(string key)
        {
            // Returns true only when the key is already tracked; both a successful add and a
            // failed one return false.
            if (CurrencyInPositionIndexSList.ContainsKey(key))
            {
                return true;
            }


            try
            {
                // An unknown key makes the lookup return null, and the resulting
                // NullReferenceException is swallowed, so nothing is added.
                CurrencyInPositionIndexSList.Add(key, GetCurrencyPairWithMasterIndexSortedList( key).SymbolText );
            }
            catch { }

            return false;

        }

        public bool CheckAndAddByTextInCurrencyInPosition(string value)
        {
            // ContainsValue is a linear scan of the tracked texts.
            if (CurrencyInPositionIndexSList.ContainsValue(value))
            {
                return true;
            }

            try
            {
                // Stored under the pair's code. If that code is already tracked with another text,
                // Add throws and the exception is swallowed.
                CurrencyInPositionIndexSList.Add( GetCurrencyPairWithMasterIndexSortedList(value).SymbolCode, value);
            }
            catch { }

            return false;
        }
        
        public bool CheckAndRemoveByCodeInCurrencyInPosition(string key)
        {
            // The entry is kept while any position search result still has this code. The method
            // returns true only when the entry is actually removed.
            if (CurrencyInPositionIndexSList.ContainsKey(key))
            {
                //Check in location existed key if exit not remove
                foreach (PositionSearch _data in RawPosition.Instance().InitPositionSearchService.PositiontSearchDtos)
                {
                    if (_data.SymbolCode.Equals(key))
                    {
                        return false;
                        
                    }
                }

                try
                {
                    CurrencyInPositionIndexSList.Remove(key);
                    return true;
                }
                catch { }
            }

            return false;
        }

        public void CreateCurrencyPairIndexForPositionSearch()
        {
            // Rebuilt from scratch; a code repeated across positions is added once, because the
            // add checks ContainsKey first.
            CurrencyInPositionIndexSList.Clear();
            foreach (PositionSearch _data in RawPosition.Instance().InitPositionSearchService.PositiontSearchDtos)
            {
                this.CheckAndAddByCodeInCurrencyInPosition(_data.SymbolCode);
            }
        }

        public bool CheckRelationShipWithCPIPositionByCPText(string text)
        {
            bool retVal = false;
            if (!string.IsNullOrEmpty(text))
            {
                // An exact text match counts. Otherwise, when the text contains "/O", the part
                // before the first '/' is checked as the ending of any tracked text. For example,
                // "A/OB" gives "A", which matches a tracked "B/A".
                if(CurrencyInPositionIndexSList.ContainsValue(text))
                {
                    retVal = true;
                }
                else if (text.Contains("/O"))
                {
                    string chanceCurrencyText = text.Split(new char[] { '/' })[0];
                    //found all the option currency pair having new-currency-pair head and old -currency-pair tail
                    foreach (string value in CurrencyInPositionIndexSList.Values)
                    {
                        if (value.EndsWith(chanceCurrencyText))
                        {
                            retVal = true;
                            break;
                        }
                    }
                }
            }
            return retVal;
        }

        #endregion
    }
}
