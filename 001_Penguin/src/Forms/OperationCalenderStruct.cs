/*
 * Groups a tab index with five integer column widths as a single value-type record.
 */
namespace Penguin.Forms
{
    public struct OperationCalenderStruct
    {
        public int tabIndex;
        public int currencyPairColumnWidth;
        public int grantedDateColumnWidth;
        public int swapBuyColumnWidth;
        public int swapSellColumnWidth;
        public int NYCLColumnWidth;
    }
}
