/*
 * Adds two flags to Line: isDisplayRateOrRatio, false by default, and isDefaultDraw, true by
 * default. Both are exposed through plain get/set properties, and the constructor only calls
 * Line's constructor, so drawing, hit testing and anchor snapping all come from Line.
 */
namespace Penguin.AppCode.Chart.Trenline
{
    public class FiboLine : Line
    {
        #region Constants

        #endregion

        #region variable

       
        #endregion

        #region Propeties
        protected bool isDisplayRateOrRatio = false;
        public bool IsDisplayRateOrRatio
        {
            get
            {
                return isDisplayRateOrRatio;
            }
            set
            {
			   isDisplayRateOrRatio = value;
            }
        }

		protected bool isDefaultDraw = true;
        public bool IsDefaultDraw
        {
            get
            {
                return isDefaultDraw;
            }
            set
            {
			   isDefaultDraw = value;
            }
        }

        #endregion

        #region Construction

        public FiboLine() : base ()
        {
           
        }
        #endregion

    
    }
}
