/*
 * Builds, once per process, a default rate-list and rate-panel list of symbol codes and a list of
 * symbol texts not to show. They come from a two-line CurrencyPairDefault.dat in the startup
 * Config folder, and a default file is written first when none exists. An entry is kept only if
 * CurencyPairs' Master has that code, so Master must be loaded before the first Instance() call,
 * or all three lists come out empty. The lists are created empty before reading, so an open or
 * read failure leaves them empty or partly filled.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Penguin.Data;
using System.IO;
using System.Windows.Forms;

namespace Penguin.AppCode.Data.Collection
{
    public class CurrencyPairDefault
    {

        #region Field
        private static CurrencyPairDefault _rawCurrencyPairDefault;
        private List<string> _lstCurrencyPairDefaultRatePanel;
        private List<string> _lstCurrencyPairDefaultRateList;
        private List<string> _lstCurrencyPairNotShowRate;
        /// <summary>
        /// Return the live lists, so callers that change them change the shared state.
        /// </summary>
        public List<string> LstCurrencyPairDefaultRatePanel
        {
            get { return _lstCurrencyPairDefaultRatePanel; }
        }
        public List<string> LstCurrencyPairDefaultRateList
        {
            get { return _lstCurrencyPairDefaultRateList; }
        }
        public List<string> LstCurrencyPairNotShowRate
        {
            get { return _lstCurrencyPairNotShowRate; }
        }
        #endregion

        #region Path
        /// <summary>
        /// Lives under the application startup folder, unlike the per-user Data.dat used by
        /// CurencyPairs.
        /// </summary>
        private String PATH_CURRENTCY_PAIR_DEFAULT = Application.StartupPath + "/Config/CurrencyPairDefault.dat";
        #endregion
        #region Constructor

        /// <summary>
        /// Writes the default file only when none exists, so an existing file is never overwritten,
        /// then loads the lists.
        /// </summary>
        public CurrencyPairDefault()
        {
            if (!File.Exists(PATH_CURRENTCY_PAIR_DEFAULT))
            {
                createFileDefault();
            }
            getData();
        }
        #endregion
        
        public static List<string> GetDefaultCurrencyPair()
        {
            return null;
        }

        /// <summary>
        /// Creates the instance on the first call and returns the same one afterwards.
        /// </summary>
        public static CurrencyPairDefault Instance()
        {
            if (_rawCurrencyPairDefault == null)
            {
                _rawCurrencyPairDefault = new CurrencyPairDefault();
            }
            return _rawCurrencyPairDefault;
        }

        private void getData()
        {
           
            _lstCurrencyPairDefaultRatePanel = new List<string>();
            _lstCurrencyPairDefaultRateList = new List<string>();
            _lstCurrencyPairNotShowRate = new List<string>();
            // StringCollection will hold our data
            StringCollection sc = new StringCollection();

            //read lines
            TextReader tr = null;
            try
            {
                CommonUtility.WriteLog("Read data file srt: " + PATH_CURRENTCY_PAIR_DEFAULT, ThemeStore.GetInstance().LogFilePath);
                // If the file cannot be opened, this returns with all three lists empty.
                tr = new StreamReader(PATH_CURRENTCY_PAIR_DEFAULT);
            }
            catch (Exception) { return; }
            
            // Read errors are swallowed, and lines read before the error are still used.
            try
            {
                string line;
                do
                {
                    line = tr.ReadLine();

                    if (line != null)
                    {
                        sc.Add(line);
                    }

                } while (line != null);
                // close the file
                tr.Close();
            }
            catch { }


            if (sc != null && 0 != sc.Count)
            {
                // Only the first two lines are used. Without a second line, the not-shown list
                // stays empty.
                string[] str = sc[0].Split(',');
                string[] strNR = new string[0];

                if (sc.Count>1)
                {
                    strNR = sc[1].Split(',');
                }
                

                // Each code on line one is matched exactly against Master. A found code always
                // goes to the rate list, in file order. For the panel, every APPLICATION_TYPE
                // other than 3 adds it too, while 3 adds only USDJPY, AUDJPY, EURJPY and CADJPY.
                for (int index = 0; index < str.Length; index++)
                {
                    for (int indexDf = 0; indexDf < CurencyPairs.Instance().Master.Count; indexDf++)
                    {
                        if (str[index].Equals(CurencyPairs.Instance().Master[indexDf].SymbolCode))
                        {
                            _lstCurrencyPairDefaultRateList.Add(CurencyPairs.Instance().Master[indexDf].SymbolCode);
                            if (Constants.APPLICATION_TYPE != 3)
                            {
                                _lstCurrencyPairDefaultRatePanel.Add(CurencyPairs.Instance().Master[indexDf].SymbolCode);
                                break;
                            }
                            else
                            {
                                if (!CurencyPairs.Instance().Master[indexDf].SymbolCode.Equals("USDJPY") && !CurencyPairs.Instance().Master[indexDf].SymbolCode.Equals("AUDJPY")
                                    && !CurencyPairs.Instance().Master[indexDf].SymbolCode.Equals("EURJPY") && !CurencyPairs.Instance().Master[indexDf].SymbolCode.Equals("CADJPY"))
                                {
                                    break;
                                }
                                _lstCurrencyPairDefaultRatePanel.Add(CurencyPairs.Instance().Master[indexDf].SymbolCode);
                                break;
                            }
                            
                        }
                    }
                }

                //Check if it has new Version with more currencypaid
                if (strNR.Length != 0)
                {
                    for (int index = 0; index < strNR.Length; index++)
                    {
                        for (int indexDf = 0; indexDf < CurencyPairs.Instance().Master.Count; indexDf++)
                        {
                            if (strNR[index].Equals(CurencyPairs.Instance().Master[indexDf].SymbolCode))
                            {
                                // Stores the SymbolText, not the code, so users of
                                // LstCurrencyPairNotShowRate compare by display text.
                                _lstCurrencyPairNotShowRate.Add(CurencyPairs.Instance().Master[indexDf].SymbolText);
                                break;
                            }
                        }
                    }
                }

            }
        }

        private void createFileDefault()
        {
            // This list is kept when APPLICATION_TYPE is not 1, 2 or 3; type 1 sets the same list
            // again.
            List<string> AppDefautlCP = new List<string>() { "AUDUSD", "USDJPY", "EURUSD", "GBPUSD", "EURJPY", "GBPJPY", "GBPCAD", "AUDCAD", "NZDUSD", "ZARJPY" };
            if (Constants.APPLICATION_TYPE == 1)
            {
                AppDefautlCP = new List<string>() { "AUDUSD", "USDJPY", "EURUSD", "GBPUSD", "EURJPY", "GBPJPY", "GBPCAD", "AUDCAD", "NZDUSD", "ZARJPY" };
            }
            else if (Constants.APPLICATION_TYPE == 2)
            {
                AppDefautlCP = new List<string>() { "AUDUSD", "USDJPY", "EURUSD", "GBPUSD", "EURJPY", "GBPJPY", "GBPCAD", "AUDCAD", "ZARJPY", "EURGBP", "EURAUD", "AUDJPY" };
            }
            else if (Constants.APPLICATION_TYPE == 3)
            {
                AppDefautlCP = new List<string>() { "AUDUSD", "USDJPY", "ZARJPY", "EURUSD", "GBPUSD", "EURJPY", "GBPJPY", "GBPCAD", "AUDCAD", "USDJPYO"};
            }
            List<string> AppDefautlCPNotShowRate = new List<string>() { "NZDJPYO",  "AUDNZDM", "AUDCADM", "AUDCHFM", "AUDJPYM", "AUDUSDM", "CADJPYM", "CHFJPYM", "EURAUDM", "ZARJPYM", "" };


            string appCurrencyPairText = string.Empty;
            string notShowCurrencyPairText = string.Empty;

            // Joins with commas between items and none after the last, so ["A","B"] becomes "A,B".
            for (int i = 0; i < AppDefautlCP.Count; i++)
            {
                if (i != AppDefautlCP.Count - 1)
                {
                    appCurrencyPairText += AppDefautlCP[i].ToString() + ",";
                }
                else
                {
                    appCurrencyPairText += AppDefautlCP[i].ToString();
                }
            }

            for (int i = 0; i < AppDefautlCPNotShowRate.Count; i++)
            {
                if (i != AppDefautlCPNotShowRate.Count - 1)
                {
                    notShowCurrencyPairText += AppDefautlCPNotShowRate[i].ToString() + ",";
                }
                else
                {
                    notShowCurrencyPairText += AppDefautlCPNotShowRate[i].ToString();
                }
            }

            try
            {
                CommonUtility.WriteLog("Create file PATH_CURRENTCY_PAIR_DEFAULT" + PATH_CURRENTCY_PAIR_DEFAULT, ThemeStore.GetInstance().LogFilePath);
                // The first line ends with a newline and the second does not; ReadLine in getData
                // still returns the final unterminated line. A write failure is swallowed, and
                // getData then finds no file and leaves the lists empty.
                using (TextWriter tw = new StreamWriter(PATH_CURRENTCY_PAIR_DEFAULT))
                {
                    tw.WriteLine(appCurrencyPairText);
                    tw.Write(notShowCurrencyPairText);
                    tw.Close();
                }

            }
            catch
            {

            }
        }
    }
}
