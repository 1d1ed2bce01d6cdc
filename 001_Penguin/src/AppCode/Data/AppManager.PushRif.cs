/*
 * Groups a price quotation, market conditions and an internal-exchange flag into one object that
 * can be handed around as a single unit.
 */
using System.Windows.Forms;
using Penguin.Data;

namespace Penguin.AppCode.Data
{
    //PriceAndQuotation,MarketConditions

    public class PushRate
    {
        private PriceAndQuotation priceAndQuotation;
        private MarketConditions marketCondition;
        private bool m_isInternalExchange;
        public PriceAndQuotation PriceQuotation { get { return priceAndQuotation; } set { priceAndQuotation = value; } }
        public MarketConditions MarketCondition { get { return marketCondition; } set { marketCondition = value; } }
        public bool IsInternalExchange { get { return m_isInternalExchange; } set { m_isInternalExchange = value; } }
        /// <summary>
        /// Both objects are created here, so neither property is null on a new instance;
        /// IsInternalExchange starts false.
        /// </summary>
        public PushRate()
        {
            priceAndQuotation = new PriceAndQuotation();
            marketCondition = new MarketConditions();
        }

    }
}
