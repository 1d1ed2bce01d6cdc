/*
 * Carries one chart crossline synchronization event from a sender identified by a Guid, holding a
 * mode, two date-time values and a price, all stored as given with no checks. The four-argument
 * constructor builds a SyncMode event with every value filled in. The parameterless one sets only
 * the mode, to SwitchMode, and leaves the rest for the caller to assign.
 */
using Penguin.Controls;
using System;

namespace Penguin.Forms
{
    #region ChartCrosslineSychronizationHandler

    public class ChartCrosslineSynchronizationArgs : EventArgs
    {
        /// <summary>
        /// The mode is chosen by which constructor is used, and the TypeArg setter can change it
        /// later.
        /// </summary>
        public enum TypeArgEnum
        {
            SwitchMode,
            SyncMode
        }

        private Guid _sender;

        public Guid Sender
        {
            get { return _sender; }
            set { _sender = value; }
        }

        private TypeArgEnum _typeArg;

        public TypeArgEnum TypeArg
        {
            get { return _typeArg; }
            set { _typeArg = value; }
        }

        private DateTime _dateTimeValue;

        public DateTime DateTimeValue
        {
            get { return _dateTimeValue; }
            set { _dateTimeValue = value; }
        }

        /// <summary>
        /// Stored separately from DateTimeValue, so the two can differ.
        /// </summary>
        private DateTime _strictDateTime;

        public DateTime StrictDateTime
        {
            get { return _strictDateTime; }
            set { _strictDateTime = value; }
        }



        private double _priceValue;

        public double PriceValue
        {
            get { return _priceValue; }
            set { _priceValue = value; }
        }

        public ChartCrosslineSynchronizationArgs()
        {
            _typeArg = TypeArgEnum.SwitchMode;
        }

        /// <summary>
        /// Always sets SyncMode, whatever the values passed.
        /// </summary>
        public ChartCrosslineSynchronizationArgs(Guid sender, DateTime dateTime, DateTime strictDateTime, double priceValue)
        {
            _sender = sender;
            _typeArg = TypeArgEnum.SyncMode;
            _dateTimeValue = dateTime;
            _strictDateTime = strictDateTime;
            _priceValue = priceValue;
        }
    }

    #endregion
}
