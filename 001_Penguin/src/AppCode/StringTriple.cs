/*
 * Holds three string values, each starting as an empty string rather than null.
 */
using System;

namespace Penguin.AppCode
{
    public class StringTriple
    {
        public string FirstValue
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

        public string SecondValue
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

        public string ThirdValue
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

        /// <summary>
        /// Initialising to String.Empty means a new instance never returns null from any of the
        /// three properties until a caller assigns null.
        /// </summary>
        public StringTriple()
        {
            firstValue = String.Empty;
            secondValue = String.Empty;
            thirdValue = String.Empty;
        }
    }
}
