/*
 * Holds twenty order-screen and trading options in one shared instance, created lazily. Most are
 * integer flags, plus a settlement order and a close option typed by enums from Common. Load reads
 * a comma-separated string whose first eight fields are required and the rest optional, falls back
 * to InitDefaultSetting on short or unparsable input, and then lets the server-saved setting
 * override the settlement order and close option. Save writes all twenty fields in one fixed
 * order, and SaveSetting stores that string in the application settings. UpdateData overwrites
 * every field of the static instance, and Destroy drops that instance.
 */
namespace Penguin.AppCode.Data.Setting
{
    using System;
    using Common = Penguin.AppCode.Common;
    using System.Text;
    using Collection;

    public class OperationSetting : SettingBase
    {
        /// <summary>
        /// Values of ShowConfirm*Screen: show the confirmation screen, or not.
        /// </summary>
        public enum ShowConfirmScreen
        {
            Display = 1,
            NotDisplay = 0
        }

        /// <summary>
        /// Values of ShowDealAcceptanceMsg: show the message that an order was accepted, or not.
        /// </summary>
        public enum DealAcceptanceMsg
        {
            Display = 1,
            NotDisplay = 0
        }

        /// <summary>
        /// Like the other int options, stored exactly as parsed or set, with no range check
        /// anywhere in this class.
        /// </summary>
        private int m_RemainOrderScreen;

        private int m_RemainStreammingOrderScreen;

        private int m_ShowConfirmOrderScreen;

        private int m_ShowConfirmStreammingOrderScreen;

        private int m_ShowConfirmAllCloseOrderScreen;

        private int m_ShowDealAcceptanceMsg;

        private int m_CalculateByCurrentRate;

        private int m_UsedOneClickClose;

        /// <summary>
        /// InitDefaultSetting never touches _isOneClickOpen, _showDealAcceptanceMsgListOrder (int
        /// default 0), _settlementOrder or _closeOption. They start from these initializers and
        /// change only through Load, the server override, UpdateData or the setters. A fallback to
        /// defaults therefore keeps whatever they held.
        /// </summary>
        private int _isOneClickOpen=0;

        private int _showDealAcceptanceMsgListOrder;


        /// <summary>
        /// Save writes it as its underlying integer, and Enum.Parse accepts that numeric form when
        /// reading it back.
        /// </summary>
        private Common.SettlementOrderType _settlementOrder = Common.SettlementOrderType.FIFO;

        private Common.CloseOptionType _closeOption = Common.CloseOptionType.CLOSE;


       
        private int m_PositionLockStatus;

        private int m_AcceptSpread;


        private int m_LinkSetting;


        private int m_BidAskStop;
        
        private int m_SwapPointTransfer;


        private int m_ShowExpectedProfitLoss;

        private int m_ShowPossibleLot;

        /// <summary>
        /// Loaded only together with m_ShowPossibleLot; the two default to 2 and 200.
        /// </summary>
        private int m_PossibleLotRatio;



        /// <summary>
        /// Shared instance read by Instance(), UpdateData and Destroy.
        /// </summary>
        private static OperationSetting m_OperationSetting;

        public int RemainOrderScreen
        {
            get { return this.m_RemainOrderScreen; }
            set { this.m_RemainOrderScreen = value; }
        }

        public int RemainStreammingOrderScreen
        {
            get { return this.m_RemainStreammingOrderScreen; }
            set { this.m_RemainStreammingOrderScreen = value; }
        }

        public int ShowConfirmOrderScreen
        {
            get { return this.m_ShowConfirmOrderScreen; }
            set { this.m_ShowConfirmOrderScreen = value; }
        }

        public int ShowConfirmStreammingOrderScreen
        {
            get { return this.m_ShowConfirmStreammingOrderScreen; }
            set { this.m_ShowConfirmStreammingOrderScreen = value; }
        }

        public int ShowConfirmAllCloseOrderScreen
        {
            get { return this.m_ShowConfirmAllCloseOrderScreen; }
            set { this.m_ShowConfirmAllCloseOrderScreen = value; }
        }

        public int ShowDealAcceptanceMsg
        {
            get { return this.m_ShowDealAcceptanceMsg; }
            set { this.m_ShowDealAcceptanceMsg = value; }
        }

        public int CalculateByCurrentRate
        {
            get { return this.m_CalculateByCurrentRate; }
            set { this.m_CalculateByCurrentRate = value; }
        }

        public int UsedOneClickClose
        {
            get { return this.m_UsedOneClickClose; }
            set { this.m_UsedOneClickClose = value; }
        }

        public int PositionLockStatus
        {
            get { return this.m_PositionLockStatus; }
            set { this.m_PositionLockStatus = value; }
        }

        public int AcceptSpread
        {
            get { return this.m_AcceptSpread; }
            set { this.m_AcceptSpread = value; }
        }

        public int BidAskStop
        {
            get { return this.m_BidAskStop; }
            set { this.m_BidAskStop = value; }
        }

        public int LinkSetting
        {
            get { return this.m_LinkSetting; }
            set { this.m_LinkSetting = value; }
        }

        public int SwapPointTransfer
        {
            get { return this.m_SwapPointTransfer; }
            set { this.m_SwapPointTransfer = value; }
        }

        public int ShowExpectedProfitLoss
        {
            get { return this.m_ShowExpectedProfitLoss; }
            set { this.m_ShowExpectedProfitLoss = value; }
        }

        public int ShowPossibleLot
        {
            get { return this.m_ShowPossibleLot; }
            set { this.m_ShowPossibleLot = value; }
        }

        public int PossibleLotRatio
        {
            get { return this.m_PossibleLotRatio; }
            set { this.m_PossibleLotRatio = value; }
        }


        public int IsOneClickOpen
        {
            get { return this._isOneClickOpen; }
            set { this._isOneClickOpen = value; }
        }

        public int ShowDealAcceptanceMsgListOrder
        {
            get { return this._showDealAcceptanceMsgListOrder; }
            set { this._showDealAcceptanceMsgListOrder = value; }
        }


        /// <summary>
        /// Any value is kept, with no validation, and Save later writes it as its integer.
        /// </summary>
        public Common.SettlementOrderType SettlementOrder
        {
            get
            {
                return this._settlementOrder;
            }

            set
            {
                this._settlementOrder = value;
            }
        }

        public Common.CloseOptionType CloseOption
        {
            get
            {
                return this._closeOption;
            }

            set
            {
                this._closeOption = value;
            }
        }

        /// <summary>
        /// Creates the instance lazily, without locking; the private constructor applies the
        /// defaults on the first call.
        /// </summary>
        public static OperationSetting Instance()
        {
            if (m_OperationSetting == null)
            {
                m_OperationSetting = new OperationSetting();
            }

            return m_OperationSetting;
        }

        private OperationSetting()
        {
            this.InitDefaultSetting();
        }

        /// <summary>
        /// Field positions match Save: 0–7 are the eight required flags, then 8 IsOneClickOpen, 9
        /// ShowDealAcceptanceMsgListOrder, 10 SettlementOrder, 11 CloseOption, 12
        /// PositionLockStatus, 13 AcceptSpread, 14 LinkSetting, 15 BidAskStop, 16
        /// SwapPointTransfer, 17 ShowExpectedProfitLoss, 18 ShowPossibleLot and 19
        /// PossibleLotRatio. The split runs outside the try, so value must not be null.
        /// </summary>
        public override void Load(string value)
        {
            string[] valueArray = value.Split(",".ToCharArray());

            // With fewer than eight fields the string is discarded; the four fields
            // InitDefaultSetting skips keep their values.
            if (valueArray.Length < 8)
            {
                this.InitDefaultSetting();
            }
            else
            {
                try
                {
                    this.m_RemainOrderScreen = int.Parse(valueArray[0]);
                    this.m_RemainStreammingOrderScreen = int.Parse(valueArray[1]);
                    this.m_ShowConfirmOrderScreen = int.Parse(valueArray[2]);
                    this.m_ShowConfirmStreammingOrderScreen = int.Parse(valueArray[3]);
                    this.m_ShowConfirmAllCloseOrderScreen = int.Parse(valueArray[4]);
                    this.m_ShowDealAcceptanceMsg = int.Parse(valueArray[5]);
                    this.m_CalculateByCurrentRate = int.Parse(valueArray[6]);
                    this.m_UsedOneClickClose = int.Parse(valueArray[7]);
                    // Fields 8 to 16 are optional: if the string is shorter, each missing one
                    // keeps its current value, so an eight-field string leaves all nine unchanged.
                    if (valueArray.Length > 8)
                    {
                        this._isOneClickOpen = int.Parse(valueArray[8]);
                    }
                    if (valueArray.Length > 9)
                    {
                        this._showDealAcceptanceMsgListOrder = int.Parse(valueArray[9]);
                    }
                    if (valueArray.Length > 10)
                    {
                        this._settlementOrder = (Common.SettlementOrderType)Enum.Parse(typeof(Common.SettlementOrderType), valueArray[10]);
                    }
                    if (valueArray.Length > 11)
                    {
                        this._closeOption = (Common.CloseOptionType)Enum.Parse(typeof(Common.CloseOptionType), valueArray[11]);
                    }
                    if (valueArray.Length > 12)
                    {
                        this.m_PositionLockStatus = int.Parse(valueArray[12]);
                    }
                    if (valueArray.Length > 13)
                    {
                        this.m_AcceptSpread = int.Parse(valueArray[13]);
                    }
                    if (valueArray.Length > 14)
                    {
                        this.m_LinkSetting = int.Parse(valueArray[14]);
                    }
                    if (valueArray.Length > 15)
                    {
                        this.m_BidAskStop = int.Parse(valueArray[15]);
                    }
                    if (valueArray.Length > 16)
                    {
                        this.m_SwapPointTransfer = int.Parse(valueArray[16]);
                    }
                    // Unlike fields 8 to 16, a missing field 17 is set to 1 rather than kept.
                    if (valueArray.Length > 17)
                    {
                        this.m_ShowExpectedProfitLoss = int.Parse(valueArray[17]);
                    }
                    else
                    {
                        this.m_ShowExpectedProfitLoss = 1;
                    }

                    // Fields 18 and 19 are read as a pair whenever field 18 exists, so a string
                    // needs both or neither; if both are missing, they become 2 and 200. Save
                    // always writes all twenty.
                    if (valueArray.Length > 18)
                    {
                        this.m_ShowPossibleLot = int.Parse(valueArray[18]);
                        this.m_PossibleLotRatio = int.Parse(valueArray[19]);
                    }
                    else
                    {
                        this.m_ShowPossibleLot = 2;
                        this.m_PossibleLotRatio = 200;
                    }
                }
                catch (Exception)
                {
                    // This resets only the fields InitDefaultSetting covers. Optional fields 8 to
                    // 11 parsed before the failing one keep their parsed values, so a bad field 12
                    // still leaves 8 to 11 as read.
                    this.InitDefaultSetting();
                }
            }

            // This runs after both branches, so the server values override the settlement order
            // and close option from the string or the defaults.
            if(Collection.ServerSavedSetting.ServerSaveSettingInstance().SerSavedSettingService!=null)
            {
                this.LoadServerSaveSettingData(Collection.ServerSavedSetting.ServerSaveSettingInstance().SerSavedSettingService.ServerSavedSettingDto);
            }
            
         }
        /// <summary>
        /// The two parses run in order inside one try. If closeSeq fails, neither field changes; if
        /// only closeOption fails, the settlement order is already updated. A null serverSetting is
        /// caught the same way and changes nothing.
        /// </summary>
        public void LoadServerSaveSettingData(Penguin.Data.ServerSavedSettingDto serverSetting)
        {
            try
            {
                this._settlementOrder = (Common.SettlementOrderType)Enum.Parse(typeof(Common.SettlementOrderType), serverSetting.closeSeq);
                this._closeOption = (Common.CloseOptionType)Enum.Parse(typeof(Common.CloseOptionType), serverSetting.closeOption);
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Sets sixteen of the twenty fields; with these values, fields 12 to 19 of Save read
        /// "2,2,1,2,2,1,2,200".
        /// </summary>
        public void InitDefaultSetting()
        {
            this.m_RemainOrderScreen = 0;
            this.m_RemainStreammingOrderScreen = 0;
            this.m_ShowConfirmOrderScreen = 1;
            this.m_ShowConfirmStreammingOrderScreen = 0;
            this.m_ShowConfirmAllCloseOrderScreen = 1;
            this.m_ShowDealAcceptanceMsg = 1;
            this.m_CalculateByCurrentRate = 0;
            this.m_UsedOneClickClose = 0;

            this.m_PositionLockStatus = 2;
            this.m_AcceptSpread = 2;
            this.m_LinkSetting = 1;

            this.m_BidAskStop = 2;
            this.m_SwapPointTransfer = 2;


            this.m_ShowExpectedProfitLoss = 1;
            this.m_ShowPossibleLot = 2;

            this.m_ShowPossibleLot = 2;
            this.m_PossibleLotRatio = 200;
        }

        /// <summary>
        /// Writes twenty comma-separated fields in the order Load expects. The two enums are
        /// written as integers so that Load's Enum.Parse can read them back.
        /// </summary>
        public override string Save()
        {
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append(this.m_RemainOrderScreen.ToString());
            strBuilder.Append(",");
            strBuilder.Append(this.m_RemainStreammingOrderScreen.ToString());
            strBuilder.Append(",");
            strBuilder.Append(this.m_ShowConfirmOrderScreen.ToString());
            strBuilder.Append(",");
            strBuilder.Append(this.m_ShowConfirmStreammingOrderScreen.ToString());
            strBuilder.Append(",");
            strBuilder.Append(this.m_ShowConfirmAllCloseOrderScreen.ToString());
            strBuilder.Append(",");
            strBuilder.Append(this.m_ShowDealAcceptanceMsg.ToString());
            strBuilder.Append(",");
            strBuilder.Append(this.m_CalculateByCurrentRate.ToString());
            strBuilder.Append(",");
            strBuilder.Append(this.m_UsedOneClickClose.ToString());
            strBuilder.Append(",");
            strBuilder.Append(this._isOneClickOpen.ToString());
            strBuilder.Append(",");
            strBuilder.Append(this._showDealAcceptanceMsgListOrder.ToString());
            strBuilder.Append(",");
            strBuilder.Append(((int)this._settlementOrder).ToString());
            strBuilder.Append(",");
            strBuilder.Append(((int)this._closeOption).ToString());
            strBuilder.Append(",");
            strBuilder.Append(this.m_PositionLockStatus.ToString());
            strBuilder.Append(",");
            strBuilder.Append(this.m_AcceptSpread.ToString());
            strBuilder.Append(",");
            strBuilder.Append(this.m_LinkSetting.ToString());
            strBuilder.Append(",");
            strBuilder.Append(this.m_BidAskStop.ToString());
            strBuilder.Append(",");
            strBuilder.Append(this.m_SwapPointTransfer.ToString());
            strBuilder.Append(",");
            strBuilder.Append(this.m_ShowExpectedProfitLoss.ToString());
            strBuilder.Append(",");
            strBuilder.Append(this.m_ShowPossibleLot.ToString());
            strBuilder.Append(",");
            strBuilder.Append(this.m_PossibleLotRatio.ToString());

            return strBuilder.ToString();
        }

        /// <summary>
        /// Only this call copies the values into the application-setting object.
        /// </summary>
        public void SaveSetting()
        {
            PenguinApplicationSetting.Instance().AppSetting.OperationSetting = this.Save();
        }

        /// <summary>
        /// Arguments follow the Save order, and Instance() must have created the static instance
        /// first. usedOneClickOpen goes through the IsOneClickOpen setter, which stores it just
        /// like a direct field write.
        /// </summary>
        public static void UpdateData(
            int remainOrderScreen, 
            int remainStreammingOrderScreen, 
            int showConfirmOrderScreen, 
            int showConfirmStreammingOrderScreen, 
            int showConfirmAllCloseOrderScreen, 
            int showDealAcceptanceMsg, 
            int calculateByCurrentRate, 
            int usedOneClickClose, 
            int usedOneClickOpen,
            int showDealAcceptanceMsgListOrder, 
            Common.SettlementOrderType settlementOrderType,
            Common.CloseOptionType closeOption, 
            int positionLockStatus, 
            int acceptSpread, 
            int linkSetting, 
            int bidAskStop, 
            int swapPointTransfer, 
            int showExpectedProfitLoss, 
            int showPossibleLot, 
            int possibleLotRatio)
        {
            m_OperationSetting.m_RemainOrderScreen = remainOrderScreen;
            m_OperationSetting.m_RemainStreammingOrderScreen = remainStreammingOrderScreen;
            m_OperationSetting.m_ShowConfirmOrderScreen = showConfirmOrderScreen;
            m_OperationSetting.m_ShowConfirmStreammingOrderScreen = showConfirmStreammingOrderScreen;
            m_OperationSetting.m_ShowConfirmAllCloseOrderScreen = showConfirmAllCloseOrderScreen;
            m_OperationSetting.m_ShowDealAcceptanceMsg = showDealAcceptanceMsg;
            m_OperationSetting.m_CalculateByCurrentRate = calculateByCurrentRate;
            m_OperationSetting.m_UsedOneClickClose = usedOneClickClose;
            m_OperationSetting.IsOneClickOpen = usedOneClickOpen;
            m_OperationSetting._showDealAcceptanceMsgListOrder = showDealAcceptanceMsgListOrder;
            m_OperationSetting._settlementOrder = settlementOrderType;
            m_OperationSetting._closeOption = closeOption;

            m_OperationSetting.m_PositionLockStatus = positionLockStatus;
            m_OperationSetting.m_AcceptSpread = acceptSpread;
            m_OperationSetting.m_LinkSetting = linkSetting;
            m_OperationSetting.m_BidAskStop = bidAskStop;
            m_OperationSetting.m_SwapPointTransfer = swapPointTransfer;
            m_OperationSetting.m_ShowExpectedProfitLoss = showExpectedProfitLoss;
            m_OperationSetting.m_ShowPossibleLot = showPossibleLot;
            m_OperationSetting.m_PossibleLotRatio = possibleLotRatio;
        }

        /// <summary>
        /// Clears the static reference after the base cleanup. The next Instance() starts over from
        /// the defaults, with the four fields InitDefaultSetting skips back at their initial
        /// values.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
            m_OperationSetting = null;
        }
    }
}
