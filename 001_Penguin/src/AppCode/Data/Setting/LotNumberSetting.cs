/*
 * Keeps four lists of strings in one shared instance, created lazily, and each list gets its
 * defaults from its own LoadDefaultValue_ method when the instance is built. Load parses a
 * '#'-separated string of '|'-separated items and refills the existing list objects in place. Save
 * produces the same layout, and SaveSetting stores it in the application settings. UpdateData
 * swaps copies of caller lists into the static instance, and Destroy drops that instance so the
 * next Instance() rebuilds the defaults.
 */
namespace Penguin.AppCode.Data.Setting
{
    using System;
    using System.Collections;
    using System.Text;

    internal class LotNumberSetting : SettingBase
    {
        /// <summary>
        /// Items are the strings split from a saved value, or the defaults. Save calls ToString on
        /// every item, so all four lists must be non-null when it runs; the constructor ensures
        /// this unless a property setter assigns null.
        /// </summary>
        private ArrayList m_lstLotSetting;

        private ArrayList m_lstRateInputSetting;

        private ArrayList m_lstRateDiffTrailInputSetting;

        private ArrayList m_lstAmountInputSetting;

        /// <summary>
        /// Shared instance read by Instance(), UpdateData and Destroy.
        /// </summary>
        private static LotNumberSetting m_LotNumberSetting;

        public ArrayList LstLotSetting
        {
            get { return this.m_lstLotSetting; }
            set { this.m_lstLotSetting = value; }
        }

        public ArrayList LstRateInputSetting
        {
            get { return this.m_lstRateInputSetting; }
            set { this.m_lstRateInputSetting = value; }
        }

        public ArrayList LstRateDiffTrailInputSetting
        {
            get { return this.m_lstRateDiffTrailInputSetting; }
            set { this.m_lstRateDiffTrailInputSetting = value; }
        }

        public ArrayList LstAmountInputSetting
        {
            get { return this.m_lstAmountInputSetting; }
            set { this.m_lstAmountInputSetting = value; }
        }

        /// <summary>
        /// Creates the shared instance lazily, without locking; the constructor fills all four
        /// lists.
        /// </summary>
        public static LotNumberSetting Instance()
        {
            if (m_LotNumberSetting == null)
            {
                m_LotNumberSetting = new LotNumberSetting();
            }

            return m_LotNumberSetting;
        }

        /// <summary>
        /// Every list gets its defaults here, so a later Load without '#' still leaves the other
        /// three lists filled.
        /// </summary>
        private LotNumberSetting()
        {
            this.LoadDefaultValue_LotNumber();
            this.LoadDefaultValue_RateInput();
            this.LoadDefaultValue_RateDiffTrailInput();
            this.LoadDefaultValue_AmountInput();
        }

        /// <summary>
        /// With a '#', segment 0 fills the lot list, 1 the rate list, 2 the trail list and 3 the
        /// amount list; e.g. "100|200#0.5#1#10" gives ["100","200"], ["0.5"], ["1"], ["10"].
        /// Segments after the fourth are ignored. The segments are indexed outside the try blocks,
        /// so such a string needs at least three '#' characters, and value must not be null.
        /// </summary>
        public override void Load(string value)
        {
            // Without a '#', as in "1000|5000", only the lot list is replaced and the other three
            // keep their current items.
            if (value.Contains("#"))
            {
                string[] TotalValueArray = value.Split("#".ToCharArray());
                // Split keeps empty entries, so "a||b" gives three items with an empty one in the
                // middle, and an empty segment gives a single empty item.
                string[] valueLotNumberArray = TotalValueArray[0].Split("|".ToCharArray());

                if (valueLotNumberArray.Length < 1)
                {
                    this.LoadDefaultValue_LotNumber();
                }
                else
                {
                    try
                    {
                        if (this.m_lstLotSetting == null)
                        {
                            this.m_lstLotSetting = new ArrayList();
                        }

                        // The list object is cleared and refilled rather than replaced, so a
                        // reference obtained earlier through LstLotSetting sees the new items.
                        this.m_lstLotSetting.Clear();
                        for (int i = 0; i < valueLotNumberArray.Length; i++)
                        {
                            this.m_lstLotSetting.Add(valueLotNumberArray[i]);
                        }
                    }
                    catch (Exception)
                    {
                        // Only this list falls back to its defaults here; the segments already
                        // read and those still to come are handled on their own.
                        this.LoadDefaultValue_LotNumber();
                    }
                }

                string[] valueRateInputArray = TotalValueArray[1].Split("|".ToCharArray());
                if (valueRateInputArray.Length < 1)
                {
                    this.LoadDefaultValue_RateInput();
                }
                else
                {
                    try
                    {
                        if (this.m_lstRateInputSetting == null)
                        {
                            this.m_lstRateInputSetting = new ArrayList();
                        }

                        this.m_lstRateInputSetting.Clear();
                        for (int i = 0; i < valueRateInputArray.Length; i++)
                        {
                            this.m_lstRateInputSetting.Add(valueRateInputArray[i]);
                        }
                    }
                    catch (Exception)
                    {
                        this.LoadDefaultValue_RateInput();
                    }
                }

                string[] valueRateDiffTrailArray = TotalValueArray[2].Split("|".ToCharArray());

                if (valueRateDiffTrailArray.Length < 1)
                {
                    this.LoadDefaultValue_RateDiffTrailInput();
                }
                else
                {
                    try
                    {
                        if (this.m_lstRateDiffTrailInputSetting == null)
                        {
                            this.m_lstRateDiffTrailInputSetting = new ArrayList();
                        }

                        this.m_lstRateDiffTrailInputSetting.Clear();
                        for (int i = 0; i < valueRateDiffTrailArray.Length; i++)
                        {
                            this.m_lstRateDiffTrailInputSetting.Add(valueRateDiffTrailArray[i]);
                        }
                    }
                    catch (Exception)
                    {
                        this.LoadDefaultValue_RateDiffTrailInput();
                    }
                }

                string[] valueAmountInputArray = TotalValueArray[3].Split("|".ToCharArray());

                if (valueAmountInputArray.Length < 1)
                {
                    this.LoadDefaultValue_AmountInput();
                }
                else
                {
                    try
                    {
                        if (this.m_lstAmountInputSetting == null)
                        {
                            this.m_lstAmountInputSetting = new ArrayList();
                        }

                        this.m_lstAmountInputSetting.Clear();
                        for (int i = 0; i < valueAmountInputArray.Length; i++)
                        {
                            this.m_lstAmountInputSetting.Add(valueAmountInputArray[i]);
                        }
                    }
                    catch (Exception)
                    {
                        this.LoadDefaultValue_AmountInput();
                    }
                }
            }
            else
            {
                // Same in-place refill as the '#' branch, taking the whole string as lot items.
                string[] valueLotNumberArray = value.Split("|".ToCharArray());

                if (valueLotNumberArray.Length < 1)
                {
                    this.LoadDefaultValue_LotNumber();
                }
                else
                {
                    try
                    {
                        if (this.m_lstLotSetting == null)
                        {
                            this.m_lstLotSetting = new ArrayList();
                        }

                        this.m_lstLotSetting.Clear();
                        for (int i = 0; i < valueLotNumberArray.Length; i++)
                        {
                            this.m_lstLotSetting.Add(valueLotNumberArray[i]);
                        }
                    }
                    catch (Exception)
                    {
                        this.LoadDefaultValue_LotNumber();
                    }
                }
            }
        }

        /// <summary>
        /// Clears the list first, so repeated calls never duplicate the six items; like the other
        /// three LoadDefaultValue_ methods, it creates the list if it is null.
        /// </summary>
        public void LoadDefaultValue_LotNumber()
        {
            if (this.m_lstLotSetting == null)
            {
                this.m_lstLotSetting = new ArrayList();
            }

            this.m_lstLotSetting.Clear();

            this.m_lstLotSetting.Add("1000");
            this.m_lstLotSetting.Add("5000");
            this.m_lstLotSetting.Add("10000");
            this.m_lstLotSetting.Add("100000");
            this.m_lstLotSetting.Add("500000");
            this.m_lstLotSetting.Add("1000000");
        }

        public void LoadDefaultValue_RateDiffTrailInput()
        {
            if (this.m_lstRateDiffTrailInputSetting == null)
            {
                this.m_lstRateDiffTrailInputSetting = new ArrayList();
            }

            this.m_lstRateDiffTrailInputSetting.Clear();
            this.m_lstRateDiffTrailInputSetting.Add("0.01");
            this.m_lstRateDiffTrailInputSetting.Add("0.1");
            this.m_lstRateDiffTrailInputSetting.Add("1");
        }

        /// <summary>
        /// Five rate defaults, each ten times the one before, from "0.001" to "10"; the trail
        /// defaults use three of the same steps, from "0.01" to "1".
        /// </summary>
        public void LoadDefaultValue_RateInput()
        {
            if (this.m_lstRateInputSetting == null)
            {
                this.m_lstRateInputSetting = new ArrayList();
            }
            this.m_lstRateInputSetting.Clear();

            this.m_lstRateInputSetting.Add("0.001");
            this.m_lstRateInputSetting.Add("0.01");
            this.m_lstRateInputSetting.Add("0.1");
            this.m_lstRateInputSetting.Add("1");
            this.m_lstRateInputSetting.Add("10");
        }

        /// <summary>
        /// Five amount defaults, each ten times the one before, from "100" to "1000000".
        /// </summary>
        public void LoadDefaultValue_AmountInput()
        {
            if (this.m_lstAmountInputSetting == null)
            {
                this.m_lstAmountInputSetting = new ArrayList();
            }

            this.m_lstAmountInputSetting.Clear();
            this.m_lstAmountInputSetting.Add("100");
            this.m_lstAmountInputSetting.Add("1000");
            this.m_lstAmountInputSetting.Add("10000");
            this.m_lstAmountInputSetting.Add("100000");
            this.m_lstAmountInputSetting.Add("1000000");
        }

        /// <summary>
        /// A '#' follows the last item of each of the first three lists, and the amount list ends
        /// without one. An empty list among the first three writes only its '#', so each list keeps
        /// its segment when the string is loaded again. The defaults give
        /// "1000|5000|10000|100000|500000|1000000#0.001|0.01|0.1|1|10#0.01|0.1|1#100|1000|10000|100000|1000000".
        /// </summary>
        public override string Save()
        {
            StringBuilder strBuilder = new StringBuilder();
            for (int i = 0; i < this.m_lstLotSetting.Count; i++)
            {
                strBuilder.Append(this.m_lstLotSetting[i].ToString());
                if (i != this.m_lstLotSetting.Count - 1)
                {
                    strBuilder.Append("|");
                }
                else
                {
                    strBuilder.Append("#");
                }
            }

            if (this.m_lstLotSetting.Count == 0)
            {
                strBuilder.Append("#");
            }

            for (int i = 0; i < this.m_lstRateInputSetting.Count; i++)
            {
                strBuilder.Append(this.m_lstRateInputSetting[i].ToString());
                if (i != this.m_lstRateInputSetting.Count - 1)
                {
                    strBuilder.Append("|");
                }
                else
                {
                    strBuilder.Append("#");
                }
            }

            if (this.m_lstRateInputSetting.Count == 0)
            {
                strBuilder.Append("#");
            }

            for (int i = 0; i < this.m_lstRateDiffTrailInputSetting.Count; i++)
            {
                strBuilder.Append(this.m_lstRateDiffTrailInputSetting[i].ToString());
                if (i != this.m_lstRateDiffTrailInputSetting.Count - 1)
                {
                    strBuilder.Append("|");
                }
                else
                {
                    strBuilder.Append("#");
                }
            }

            if (this.m_lstRateDiffTrailInputSetting.Count == 0)
            {
                strBuilder.Append("#");
            }

            // Load reads this last segment as segment 3, running to the end of the string.
            for (int i = 0; i < this.m_lstAmountInputSetting.Count; i++)
            {
                strBuilder.Append(this.m_lstAmountInputSetting[i].ToString());
                if (i != this.m_lstAmountInputSetting.Count - 1)
                {
                    strBuilder.Append("|");
                }
            }

            return strBuilder.ToString();
        }

        /// <summary>
        /// Stores the Save string under LotNumberSetting in the application settings; UpdateData
        /// and Load do not do this.
        /// </summary>
        public void SaveSetting()
        {
            PenguinApplicationSetting.Instance().AppSetting.LotNumberSetting = this.Save();
        }

        /// <summary>
        /// Instance() must have run first. Each argument is copied with new ArrayList(...), a
        /// shallow copy, so later changes to the caller's list don't reach the setting. A null
        /// argument throws from that constructor after the earlier lists have already been
        /// replaced.
        /// </summary>
        public static void UpdateData(ArrayList lstLotNumber, ArrayList lstRateInput, ArrayList rateDiffTrailInput, ArrayList amountInput)
        {
            if (m_LotNumberSetting.m_lstLotSetting == null)
            {
                m_LotNumberSetting.m_lstLotSetting = new ArrayList();
            }

            ArrayList lotCopy = new ArrayList(lstLotNumber);
            // Clear empties the old list object before it is replaced, so code still holding it
            // from an earlier LstLotSetting read sees it empty, not with the old items.
            m_LotNumberSetting.m_lstLotSetting.Clear();
            m_LotNumberSetting.m_lstLotSetting = lotCopy;

            if (m_LotNumberSetting.m_lstRateInputSetting == null)
            {
                m_LotNumberSetting.m_lstRateInputSetting = new ArrayList();
            }

            ArrayList rateCopy = new ArrayList(lstRateInput);
            m_LotNumberSetting.m_lstRateInputSetting.Clear();

            m_LotNumberSetting.m_lstRateInputSetting = rateCopy;

            if (m_LotNumberSetting.m_lstRateDiffTrailInputSetting == null)
            {
                m_LotNumberSetting.m_lstRateDiffTrailInputSetting = new ArrayList();
            }

            ArrayList trailCopy = new ArrayList(rateDiffTrailInput);
            m_LotNumberSetting.m_lstRateDiffTrailInputSetting.Clear();

            m_LotNumberSetting.m_lstRateDiffTrailInputSetting = trailCopy;

            if (m_LotNumberSetting.m_lstAmountInputSetting == null)
            {
                m_LotNumberSetting.m_lstAmountInputSetting = new ArrayList();
            }

            ArrayList amountCopy = new ArrayList(amountInput);
            m_LotNumberSetting.m_lstAmountInputSetting.Clear();

            m_LotNumberSetting.m_lstAmountInputSetting = amountCopy;
        }

        /// <summary>
        /// After this, the next Instance() builds a fresh object with defaults; the lists of the
        /// old object are left as they are.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
            m_LotNumberSetting = null;
        }
    }
}
