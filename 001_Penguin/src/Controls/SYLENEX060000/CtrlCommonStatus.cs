/*
 * Holds the state of a SYLENEX060000 control as plain values: a tab flag, an execution condition,
 * a trail value, a specified time with separate hour and minute strings, an expiration type and
 * date, and a RateAndRateDiffInfo object. Every property except the last reads and writes its
 * field directly. None of them validates input or links related values, so callers must keep those
 * values consistent. Only RateAndRateDiffInfoObj adds behavior, by creating its object on first
 * read.
 */
using System;

namespace Penguin.Controls.SYLENEX060000
{
    public class CtrlCommonStatus
    {
        #region <<メンバ変数の宣言>>

        private bool isFromNormalSpcifiedTab;

        private int m_ExeCondition;

        private string m_TrailValue;

        /// <summary>
        /// SpecTime is nullable and kept apart from the Hour and Minute strings; nothing here syncs
        /// them or checks that the strings hold numbers.
        /// </summary>
        private DateTime? m_SpecTime;

        private string m_Hour;

        private string m_Minute;

        private int m_ExpirationType;

        /// <summary>
        /// May be null; nothing here ties it to ExpirationType.
        /// </summary>
        private DateTime? m_ExpirationDate;

        private RateAndRateDiffInfo rateAndRateDiffInfo;

        #endregion

        #region <<プロパティ>>

        /// <summary>
        /// IsFromNormalSpcifiedTab
        /// </summary>
        public bool IsFromNormalSpcifiedTab
        {
            get
            {
                return isFromNormalSpcifiedTab;
            }
            set
            {
                isFromNormalSpcifiedTab = value;
            }
        }

        /// <summary>
        /// ExeCondition
        /// </summary>
        public int ExeCondition
        {
            get
            {
                return m_ExeCondition;
            }
            set
            {
                this.m_ExeCondition = value;
            }
        }

        public string TrailValue
        {
            get
            {
                return m_TrailValue;
            }
            set
            {
                m_TrailValue = value;
            }
        }

        public int ExpirationType
        {
            get
            {
                return m_ExpirationType;
            }
            set
            {
                this.m_ExpirationType = value;
            }
        }

        /// <summary>
        /// ExpirationDate
        /// </summary>
        public DateTime? ExpirationDate
        {
            get
            {
                return m_ExpirationDate;
            }
            set
            {
                m_ExpirationDate = value;
            }
        }

        /// <summary>
        /// SpecTime
        /// </summary>
        public DateTime? SpecTime
        {
            get
            {
                return m_SpecTime;
            }
            set
            {
                m_SpecTime = value;
            }
        }

        /// <summary>
        /// Hour
        /// </summary>
        public string Hour
        {
            get
            {
                return m_Hour;
            }
            set
            {
                m_Hour = value;
            }
        }

        /// <summary>
        /// Minute
        /// </summary>
        public string Minute
        {
            get
            {
                return m_Minute;
            }
            set
            {
                m_Minute = value;
            }
        }

        /// <summary>
        /// The getter never returns null. When the field is null, including after a null was set,
        /// it creates an empty RateAndRateDiffInfo, stores it and returns it, so later reads share
        /// that instance until the next set.
        /// </summary>
        public RateAndRateDiffInfo RateAndRateDiffInfoObj
        {
            get
            {
                if (rateAndRateDiffInfo == null)
                {
                    rateAndRateDiffInfo = new RateAndRateDiffInfo();
                }
                return rateAndRateDiffInfo;
            }
            set
            {
                rateAndRateDiffInfo = value;
            }
        }

        #endregion
    }
}
