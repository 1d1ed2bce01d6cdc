/*
 * Holds the latest quote for an order control: bid and ask rate strings, with an optional sequence
 * number and calculation time, plus the market conditions it was given. The setters only store
 * values without checking them, and OnTickData and ResetAskBidRate are empty virtual hooks that
 * derived controls override to react to ticks.
 */
using System.Windows.Forms;

using Penguin.Data;

namespace Penguin.Controls
{
    public class ControlOrder : ControlBase
    {
        protected MarketConditions m_MarketCondition;

        protected string _bidRate;
        protected string _askRate;
        protected string _seqNumber;
        protected string _calcTime;

        public ControlOrder()
        {
        }

        public void SetAskBidRate(string bidRate, string askRate)
        {
            _bidRate = bidRate;
            _askRate = askRate;
        }

        /// <summary>
        /// Overwrites all four quote fields together; the two-argument overload leaves the sequence
        /// number and calculation time unchanged.
        /// </summary>
        public void SetAskBidRate(string bidRate, string askRate, string seqNumber, string calcTime)
        {
            _bidRate = bidRate;
            _askRate = askRate;
            _seqNumber = seqNumber;
            _calcTime = calcTime;
        }

        public void SetMarketCondition(MarketConditions marketCondition)
        {
            m_MarketCondition = marketCondition;
        }

        public Data.MarketConditions GetMarketCondtion()
        {
            return m_MarketCondition;
        }

        /// <summary>
        /// Empty here, so a tick reaching a plain ControlOrder changes nothing.
        /// </summary>
        public virtual void OnTickData(string strBidRate, string strAskRate
            , string strSeqNumber, string strCalcTime)
        {
        }

        public virtual void ResetAskBidRate()
        {
        }

        protected delegate void ProgressData();

    }
}
