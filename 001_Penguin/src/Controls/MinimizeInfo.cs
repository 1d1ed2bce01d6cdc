/*
 * Picks a free slot for a minimized child form. It lays out 50 slots of 150×25 pixels in rows
 * upward from the given height, marks slots that overlap the minimized location of forms already
 * present in a workspace, then claims the first unmarked slot and exposes its index through
 * Point1. Each constructor builds the slot list before scanning, because the scan writes into it.
 * FormPosition is the per-slot record holding the X span, the Y and an occupied flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Penguin.Forms;
using Penguin.AppCode.Data;

namespace Penguin.Controls
{
    public class MinimizeInfo
    {
        /// <summary>
        /// The slot size: column width and row height.
        /// </summary>
        private const int MINWIDTH = 150;
        private const int MINHEIGH = 25;

        private string childName; // 表示 child form name
        private int position;
        private List<FormPosition> formList;

        /// <summary>
        /// 建一個表來記錄所有 minimize form 的位置
        /// 現有的 form 位置會被記錄
        /// </summary>
        /// <param name="heigh"></param>
        /// <param name="width"></param>
        public MinimizeInfo(int heigh, int width)
        {
            // The list must exist before findLocationInWS marks and claims slots.
            createList(heigh, width);
            findLocationInWS(Workspace.Current);
        }

        public MinimizeInfo(int workspaceIndex, int heigh, int width)
        {
            createList(heigh, width);
            // The workspace is looked up by index in Workspace.Workspaces.
            findLocationInWS(Workspace.Workspaces[workspaceIndex]);
        }

        private void findLocationInWS(Workspace wp)
        {
            // A null workspace returns before any slot is claimed, leaving position at its default
            // of 0.
            if (wp == null)
                return;
            if (wp.HRSFX02000 != null)
                findLocation(wp.HRSFX02000);
            if (wp.HRSFX02100 != null)
                findLocation(wp.HRSFX02100);
            if (wp.HRSFX02200 != null)
                findLocation(wp.HRSFX02200);
            if (wp.HRSFX02300 != null)
                findLocation(wp.HRSFX02300);
            if (wp.HRSFX02400 != null)
                findLocation(wp.HRSFX02400);
            if (wp.HRSFX02500 != null)
                findLocation(wp.HRSFX02500);
            if (wp.HRSFX02600 != null)
                findLocation(wp.HRSFX02600);
            if (wp.EconomicIndicator != null)
                findLocation(wp.EconomicIndicator);
            if (wp.HRSFX02800 != null)
                findLocation(wp.HRSFX02800);
            if (wp.HRSFX02900 != null)
                findLocation(wp.HRSFX02900);
            if (wp.HRSFX032000Collection != null)
            {
                for (int i = 0; i < wp.HRSFX032000Collection.Count; i++)
                {
                    if (wp.HRSFX032000Collection[i] != null)
                        findLocation(wp.HRSFX032000Collection[i]);
                }
            }
            if (wp.HistorySearching != null)
            {
                for (int i = 0; i < wp.HistorySearching.Count; i++)
                {
                    if (wp.HistorySearching[i] != null)
                        findLocation(wp.HistorySearching[i]);
                }
            }
            if (wp.AutoDealing != null)
            {
                for (int i = 0; i < wp.AutoDealing.Count; i++)
                {
                    if (wp.AutoDealing[i] != null)
                        findLocation(wp.AutoDealing[i]);
                }
            }
            // Claims the first slot not marked full and records its index. If every slot is full,
            // position keeps its prior value.
            for (int i = 0; i < formList.Count; i++)
            {
                if (formList[i].Full != true)
                {
                    formList[i].Full = true;
                    position = i;
                    return;
                }
            }
        }

        public int Point1
        {
            get { return position; }
            set { position = value; }
        }

        public string ChildName
        {
            get { return childName; }
            set { childName = value; }
        }

        private void createList(int heigh, int width)
        {
            formList = new List<FormPosition>();

            // Fifty slots are created no matter how many fit on screen.
            for (int i = 0; i < 50; i++)
            {
                FormPosition frm = new FormPosition();
                if ((width / MINWIDTH) > 0)
                {
                    // Columns = width / 150, and slot i sits in column i % columns and row i /
                    // columns, counted upward from the bottom. For example, width 400 and heigh
                    // 600 give 2 columns; slot 3 has Start 150, End 300 and Heigh 600 - 25 × 2 =
                    // 550.
                    frm.Start = (i % (width / MINWIDTH)) * (MINWIDTH);
                    frm.End = frm.Start + MINWIDTH;
                    frm.Heigh = heigh - MINHEIGH * ((i / (width / MINWIDTH)) + 1);
                }
                else
                {
                    // With a width under 150 there are zero columns, so the slots stack in one
                    // column: slot i is at Heigh = heigh - 25 × (i + 1).
                    frm.Start = 0;
                    frm.End = frm.Start + MINWIDTH;
                    frm.Heigh = heigh - MINHEIGH * (i + 1);
                }
                frm.Full = false;
                formList.Add(frm);
            }
        }

        /// <summary>
        /// Check if two rectangle are intersection
        /// </summary>
        private bool checkRectIntersect(Rectangle rect1, Rectangle rect2)
        {
            // Compares the top-left corner gaps with half the summed sizes. For two 150×25 boxes,
            // (100, 550) against (150, 550) gives |dx| = 50 < 150 and dy = 0 < 25, so they
            // overlap.
            if (Math.Abs(rect1.X - rect2.X) < (rect1.Width + rect2.Width) * 0.5f
                  && Math.Abs(rect1.Y - rect2.Y) < (rect1.Height + rect2.Height) * 0.5f)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 建一個表來記錄所有 minimize form 的位置
        /// 現有的 form 位置會被記錄
        /// </summary>
        /// <param name="frm"></param>
        private void findLocation(MDIForm frm)
        {
            // A form whose ParentRect has zero width marks no slot.
            if (frm.ParentRect.Width == 0)
                return;
            // This loop stops at Count - 1, so it never tests the final slot.
            for (int i = 0; i < (formList.Count - 1); i++ )
            {
                if (formList[i].Full != true)
                {
                    // The form's occupied box is its minimize location with the slot size.
                    Rectangle currentBox = new Rectangle(frm.getMinimizeLocation(),
                    new Size(MINWIDTH, MINHEIGH));
                    Rectangle rectangleTest = new Rectangle(formList[i].Start,
                    formList[i].Heigh, formList[i].End - formList[i].Start, MINHEIGH);
                    if (checkRectIntersect(currentBox, rectangleTest) == true)
                    {
                        formList[i].Full = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// The slot covers X from Start to End, with Heigh as its Y. Full marks it as taken, either by
    /// an overlapping form or by the claiming step.
    /// </summary>
    public class FormPosition
    {
        private int start; //position at X direction
        private int end;
        private int heigh; //way high at Y direction
        private bool full; //is this position had form alread

        public FormPosition() { }

        public int Heigh
        {
            get { return heigh; }
            set { heigh = value; }
        }

        public int Start 
        {
            get { return start; }
            set { start = value; }
        }

        public int End
        {
            get { return end; }
            set { end = value; }
        }

        public bool Full
        {
            get { return full; }
            set { full = value; }
        }
    }
}
