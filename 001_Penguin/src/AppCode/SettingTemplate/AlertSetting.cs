using System;

namespace Penguin.AppCode.SettingTemplate
{
    /// <summary>
    /// One rate alert: the pair text, the rate as text, the side ("Bid" or "Ask") and whether it
    /// is active. IDAlert identifies the alert in the saved chart settings; RatioImgX is the
    /// horizontal position of its marker as a share of the chart width.
    /// </summary>
    [Serializable]
    public class AlertSetting
    {
        private string _idAlert;
        private string _rateType;
        private string _rateValue;
        private string _bidAsk;
        /// <summary>
        /// A new alert is active until the user turns it off.
        /// </summary>
        private bool _enable = true;
        private double _ratioImgX;

        #region Property

        public string IDAlert
        {
            get { return _idAlert; }
            set { _idAlert = value; }
        }

        public string RateType
        {
            get { return _rateType; }
            set { _rateType = value; }
        }

        public string RateValue
        {
            get { return _rateValue; }
            set { _rateValue = value; }
        }

        public string BidAsk
        {
            get { return _bidAsk; }
            set { _bidAsk = value; }
        }

        public bool Enable
        {
            get { return _enable; }
            set { _enable = value; }
        }

        public double RatioImgX
        {
            get { return _ratioImgX; }
            set { _ratioImgX = value; }
        }

        #endregion

        /// <summary>
        /// A separate object with the same values, so a copied marker can move on its own.
        /// </summary>
        public AlertSetting Copy()
        {
            return (AlertSetting)this.MemberwiseClone();
        }
    }
}
