/*
 * Describes one order's details, with rates, lots and spreads as strings, optional times as
 * nullable DateTime, and integer codes.
 */
using System;
namespace Penguin.AppCode.Data
{
    public class OrderData
    {
        public string LotNumber;
        public string AllowedSlip;
        public string AcceptSpread;
        public int SellBuyType;
        public int OrderSubID;
        public int ExeCondition;
        public string Rate;
        public string PipSpread;
        public string Trail;
        public DateTime? SpecTime;
        public int ExpirationType;
        public DateTime? ExpirationDate;
        public string activatePrice;
        public string calcTime;
       public string seqNumber;

       public int repeatInteval;
       public DateTime? RepeatEndTime;


        /// <summary>
        /// Sets text fields to empty, integer codes to -1, times to null and the repeat interval to
        /// 0. calcTime and seqNumber are not set here and stay null.
        /// </summary>
        public OrderData()
        {
            LotNumber = string.Empty;
            AllowedSlip = string.Empty;
            AcceptSpread = string.Empty;
            SellBuyType = -1;
            OrderSubID = -1;
            ExeCondition = -1;
            Rate = string.Empty;
            PipSpread = string.Empty;
            Trail = string.Empty;
            SpecTime = null;
            ExpirationType = -1;
            ExpirationDate = null;
            activatePrice = string.Empty;

            RepeatEndTime = null;
            repeatInteval = 0;
        }
    }
}
