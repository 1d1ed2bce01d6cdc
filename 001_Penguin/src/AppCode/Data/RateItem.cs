using System.Windows.Forms;

namespace Penguin.AppCode.Data
{
    public class RateItem
    {
        public string id;
        public string currencyPair;
        public string decimalEffectiveDigit;
        public double rate;
        /// <summary>
        /// Arrow icon drawn next to the rate; 0 hides it.
        /// </summary>
        public int showImage = 0;//0:not show image 1:equal 2:down 3:up 
        public string bidValue;
        public string askValue;
        public int orderMethod;//0=แก้ไข 1=ยกเลิก 2=Exe
        public int orderType;//0=normal 1=Active
        public decimal lotValue = 1;
        public string oneLotValue = "1";//1.00 , 2.00 input textbox
        /// <summary>
        /// Counts how many times the lot bar was shown for an out-of-range lot, 1 or 2.
        /// </summary>
        public int showLotBar = 1;//1=first time show lotbar cause of lot not in range ,2=second time show lotbar cause of lot not in range
        /// <summary>
        /// -1 means no execution condition has been chosen yet.
        /// </summary>
        public int exeCondition = -1;//0=Limit Order ,1=Stop Order ,2=Market Order ,3=Active Order
    }
}
