using System;

namespace Penguin.AppCode
{
    /// <summary>
    /// Holds three strings, each starting empty rather than null.
    /// </summary>
    public class hx
    {
        public string bzc
        {
            get
            {
                return firstValue;
            }
            set
            {
                firstValue = value;
            }
        }

        public string bzd
        {
            get
            {
                return secondValue;
            }
            set
            {
                secondValue = value;
            }
        }

        public string bze
        {
            get
            {
                return thirdValue;
            }
            set
            {
                thirdValue = value;
            }
        }

        private string firstValue;

        private string secondValue;

        private string thirdValue;

        public hx()
        {
            firstValue = String.Empty;
            secondValue = String.Empty;
            thirdValue = String.Empty;
        }
    }
}
