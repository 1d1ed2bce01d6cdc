/*
 * Holds one chart comment's text, color, caption kind and position, and builds a themed Windows
 * Forms label for it at that position. Assigning PostionType moves the position to a fixed point
 * for the four market-information kinds. A real change of IsDisplay is passed on to the owning
 * chart form when one is attached.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Penguin.AppCode.SettingTemplate;

namespace Penguin.AppCode.Chart
{
    public partial class cCommentObj
    {
        public Penguin.Forms.HRSFX032000 m_frm = null;

        public Color Color;
        public string Text = null;


        public enum enumCommentCaption
        {
            PostionType_TopLeft,
            PostionType_TopRight,
            MarketInfor_HighLow,
            MarketInfor_OpenClose,
            MarketInfor_SelectedCandleInfo,
            MarketInfor_MousePointPrice
        }

        public bool IsDrawFrame;
        /// <summary>Symbol text of the pair the comment belongs to (as CommentSetting.RateType).</summary>
        public string mCurrentPricingPair;
        public int mId;
        public string Name;
        public enumCommentCaption mPostionType;
        /// <summary>
        /// Pixel offset of the label. The PostionType setter overwrites it only for the MarketInfor
        /// kinds, so TopLeft and TopRight keep whatever offset was set earlier.
        /// </summary>
        public PointF mPosition;
        private bool mIsDisplay;
        /// <summary>
        /// Changing this asks the owning form to redraw the comments of mCurrentPricingPair (a
        /// comment without an owning form only keeps the value).
        /// </summary>
        public bool IsDisplay
        {
            get
            {
                return mIsDisplay;
            }
            set
            {
                // Assigning the current value again does nothing, so the form is asked to update
                // only on a real change.
                if (mIsDisplay != value)
                {
                    mIsDisplay = value;
                    if (m_frm != null) m_frm.UpdateChecked(mCurrentPricingPair);
                }
            }
        }


        public enumCommentCaption PostionType
        {
            get
            {
                return mPostionType;
            }

            set
            {
                // TopLeft and TopRight have no case, so choosing them leaves mPosition unchanged;
                // HighLow, for example, puts the label at (64, 1).
                switch (value)
                {
                    case enumCommentCaption.MarketInfor_HighLow:
                        mPosition = new PointF(64, 1);
                        break;

                    case enumCommentCaption.MarketInfor_OpenClose:
                        mPosition = new PointF(118, 1);
                        break;

                    case enumCommentCaption.MarketInfor_SelectedCandleInfo:
                        mPosition = new PointF(82, 0);
                        break;

                    case enumCommentCaption.MarketInfor_MousePointPrice:
                        mPosition = new PointF(43, 0);
                        break;
                }

                mPostionType = value;
            }
        }

        /// <summary>
        /// Draws the comment by left.
        /// </summary>
        /// <returns></returns>
        public Control DrawCommentByLeft()
        {
            // A new Label with its own Font is built on each call, and the caller owns it and must
            // add it to a container.
            Label lblComment = new Label();

            lblComment.BackColor = ThemeStore.GetInstance().WindowBackColor;
            lblComment.ForeColor = Color;

            lblComment.AutoSize = true;
            // The cast truncates the float offset, so an X of 64.9 places the label at 64.
            lblComment.Left = (Int32)mPosition.X;
            lblComment.Top = (Int32)mPosition.Y;
            lblComment.Text = Text;
            lblComment.Font = new Font("Times New Roman", 9);

            return lblComment;
        }
    }
}
