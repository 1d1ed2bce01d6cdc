/*
 * Lets the user split the current currency pairs into a hidden list (listBox1) and a shown list
 * (listBox2), move pairs between the two lists and reorder the shown ones. createData copies
 * CurencyPairs.Instance().Current into two committed lists and two working "Tmp" lists; every
 * handler edits only the Tmp lists and their list box together. The rule that list box row i is
 * Tmp element i must hold at all times, because selections are mapped to objects by index. Only
 * after button5 sets m_isChanged does HRSFX011000_FormClosed write the Tmp lists back to Current;
 * otherwise the list boxes are rebuilt from the committed lists.
 */
using Penguin.AppCode;
using DEF = Penguin.AppCode.ThemeManager;
using Penguin.AppCode.Data.Collection;
using Penguin.Data;
using Penguin.Languages;
using Penguin.Controls.Components;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Penguin.Controls.CustomControl;
using System.Linq;

namespace Penguin.Dialogs
{
    public partial class HRSFX011000 : MasterDialog
    {
        #region Const

        /// <summary>
        /// Resource keys looked up in the Penguin.Languages.HRSFX011000 resources by
        /// setupControlsEN.
        /// </summary>
        private const string TITLE			= "Title";
		private const string COL_NON_DISPLAY= "Col_non_display";
		private const string COL_DISPLAY	= "Col_display";
		private const string DISPLAY		= "Display";
		private const string HIDE			= "Hide";
		private const string UP				= "Up";
		private const string DOWN			= "Down";
		private const string DECIDE			= "Decide";
		private const string CANCEL			= "Cancel";
        private const string SHOW_ALL       = "ShowAll";
        private const string HIDE_ALL       = "HideAll";
        private const string MOVE_TOP       = "MoveTop";
        private const string MOVE_BOTTOM    = "MoveBottom";
        #endregion

        #region Variable

        /// <summary>
        /// Committed split of the pairs, filled by createData and replaced in
        /// HRSFX011000_FormClosed; the Tmp lists below are the working copies the handlers edit,
        /// kept index-aligned with listBox2 and listBox1.
        /// </summary>
        private System.Collections.ArrayList m_displayColList;
		private System.Collections.ArrayList m_nonDisplayColList;
		private System.Collections.ArrayList m_displayColListTmp;
		private System.Collections.ArrayList m_nonDisplayColListTmp;

		/// <summary>
		/// True only after button5 accepts a non-empty shown list; HRSFX011000_FormClosed commits
		/// the changes only when it is set.
		/// </summary>
		private bool m_isChanged;
        /// <summary>
        /// Mouse state per list box: DownN is set by a plain left press in list N and cleared only
        /// by a plain left press in the other list; DragN is set while the left button moves over
        /// list N. They decide which list's MouseMove and MouseUp handlers act.
        /// </summary>
        private bool m_Drag1 = false;
        private bool m_Down1 = false;
        private bool m_Drag2 = false;
        private bool m_Down2 = false;
        #endregion

        #region Initialization
        public HRSFX011000()
		{
			// Init runs InitializeComponent first, so the controls and list boxes exist before the
			// lists are created and filled.
			Init();
		}

		/// <summary>
		/// Show HRSFX011000.
		/// </summary>
		private void Init()
		{
			InitializeComponent();
            
			m_displayColList		= new System.Collections.ArrayList();
			m_nonDisplayColList		= new System.Collections.ArrayList();
			m_nonDisplayColListTmp  = new System.Collections.ArrayList();
			m_displayColListTmp		= new System.Collections.ArrayList();
            
			// Labels are set before createData so that init(), which ends createData, sees fully
			// set up buttons.
			setupControlsEN();
			createData();
		}
		#endregion

		#region Override methods
		/// <summary>
		/// Set title for dialog.
		/// </summary>
		protected override void setupControlsEN()
		{
            label1.ForeColor = DEF.COLOR_CELL_BASE_FONT;
            label2.ForeColor = DEF.COLOR_CELL_BASE_FONT;

            // Strings come from the resources of the Penguin.Languages.HRSFX011000 type, looked up
            // with the dialog's _culInfo culture.
            System.Resources.ResourceManager tSTR = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX011000));

            this.Text		= tSTR.GetString(TITLE, _culInfo);
			label1.Text		= tSTR.GetString(COL_NON_DISPLAY, _culInfo);
			label2.Text		= tSTR.GetString(COL_DISPLAY, _culInfo);
			button3.Text	= tSTR.GetString(UP, _culInfo);
			button4.Text	= tSTR.GetString(DOWN, _culInfo);
			button1.Text	= tSTR.GetString(DISPLAY, _culInfo);
			button2.Text	= tSTR.GetString(HIDE, _culInfo);
			button5.Text	= tSTR.GetString(DECIDE, _culInfo);
			button6.Text	= tSTR.GetString(CANCEL, _culInfo);
            btnHideAll.Text = tSTR.GetString(HIDE_ALL, _culInfo);
            btnShowAll.Text = tSTR.GetString(SHOW_ALL, _culInfo);
            btnMoveTop.Text = tSTR.GetString(MOVE_TOP, _culInfo);
            btnMoveBottom.Text = tSTR.GetString(MOVE_BOTTOM, _culInfo);

            // EnableFocus is set on every button of the dialog, including the move-to-top and
            // move-to-bottom buttons.
            button1.EnableFocus = true;
            button2.EnableFocus = true;
            button4.EnableFocus = true;
            button3.EnableFocus = true;
            button6.EnableFocus = true;
            button5.EnableFocus = true;
            btnHideAll.EnableFocus = true;
            btnShowAll.EnableFocus = true;
            btnMoveTop.EnableFocus = true;
            btnMoveBottom.EnableFocus = true;
        }
		#endregion

		#region Create data
		/// <summary>
		/// Create initial data.
		/// </summary>
		private void createData()
		{
            // Each pair goes to exactly one side by its Visible flag, keeping Current's order; the
            // pair object is added to both the committed and the Tmp list, and its SymbolText to
            // the matching list box, so row i and Tmp element i refer to the same pair.
            foreach (CURRENCYPAIR currpair in CurencyPairs.Instance().Current)
            {
                if (currpair.Visible)
                {
                    m_displayColList.Add(currpair);
                    m_displayColListTmp.Add(currpair);
                    listBox2.Items.Add(currpair.SymbolText);
                }
                else
                {
                    m_nonDisplayColList.Add(currpair);
                    m_nonDisplayColListTmp.Add(currpair);
                    listBox1.Items.Add(currpair.SymbolText);
                }
            }
			
			init();
		}

		/// <summary>
		/// Init all controls.
		/// </summary>
		private void init()
		{
            // Nothing is selected at start, so every per-selection button is disabled; only the
            // all-move buttons depend on content, e.g. with 0 hidden pairs btnShowAll starts
            // disabled.
            listBox1.SelectedItem   = null;
            listBox2.SelectedItem   = null;
			button1.Enabled		= false;
			button2.Enabled		= false;			
			button3.Enabled		= false;
			button4.Enabled		= false;
            btnMoveBottom.Enabled = false;
            btnMoveTop.Enabled = false;

            if (listBox1.Items.Count > 0)
                btnShowAll.Enabled = true;
            else
                btnShowAll.Enabled = false;

            if (listBox2.Items.Count > 0)
                btnHideAll.Enabled = true;
            else
                btnHideAll.Enabled = false;

            listBox2.Focus();
		}

		/// <summary>
		/// Draw border.
		/// </summary>
		private void panel1_Paint(object sender, PaintEventArgs e)
		{
			// The panel's border is painted in the theme's separator color on every Paint.
			ControlPaint.DrawBorder(e.Graphics,this.panel1.ClientRectangle , DEF.COLOR_DIALOG_SEPARATE_LINE, ButtonBorderStyle.Solid);
		}
		#endregion

        private void HRSFX011000_Load(object sender, EventArgs e)
        {
            // Tab stops stay off until the user first clicks a list (see listBox1_Click).
            enableDisableTabStop(false);
            m_isChanged = false;

            // The double-click handlers are attached here, once per Load, rather than in
            // InitializeComponent.
            this.listBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(listBox1_MouseDoubleClick);
            this.listBox2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(listBox2_MouseDoubleClick);

            Penguin.Forms.HRSFX002000.MakeValidFormLocation(this);
        }


        #region Event handlers
        private void listBox2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns NoMatches when the click falls below the last row; the Count
            // check also keeps the index inside the Tmp list.
            int index = listBox2.IndexFromPoint(e.Location);
            if (index != System.Windows.Forms.ListBox.NoMatches)
            {
                if (index < m_displayColListTmp.Count)
                {
                    CURRENCYPAIR colObj;
                    // A one-element selection list lets the move reuse the same loop shape as
                    // button2_Click.
                    ArrayList selection = new ArrayList();
                    selection.Add(m_displayColListTmp[index]);

                    for (int i = 0; i < selection.Count; i++)
                    {
                        colObj = (CURRENCYPAIR)(selection[i]);
                        m_nonDisplayColListTmp.Add(colObj);
                        listBox1.Items.Add(colObj.SymbolText);
                        // The object is removed by reference and the list box row by its text, so
                        // both sides drop the same pair; it is appended to the end of the hidden
                        // side.
                        m_displayColListTmp.Remove(colObj);
                        listBox2.Items.Remove(colObj.SymbolText);
                    }

                    // Emptying the shown list disables button5, so the dialog cannot be accepted
                    // with no shown pairs.
                    if (listBox2.Items.Count <= 0)
                    {
                        button5.Enabled = false;
                        btnHideAll.Enabled = false;
                    }
                    if (!btnShowAll.Enabled)
                        btnShowAll.Enabled = true;
                }
            }
        }

        private void listBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int index = listBox1.IndexFromPoint(e.Location);
            if (index != System.Windows.Forms.ListBox.NoMatches)
            {
                // Mirror of listBox2_MouseDoubleClick: the double-clicked hidden pair is appended
                // to the end of the shown list.
                if (index < m_nonDisplayColListTmp.Count)
                {
                    CURRENCYPAIR colObj;
                    ArrayList selection = new ArrayList();
                    selection.Add(m_nonDisplayColListTmp[index]);

                    for (int i = 0; i < selection.Count; i++)
                    {
                        colObj = (CURRENCYPAIR)selection[i];
                        m_displayColListTmp.Add(colObj);
                        listBox2.Items.Add(colObj.SymbolText);
                        m_nonDisplayColListTmp.Remove(colObj);
                        listBox1.Items.Remove(colObj.SymbolText);
                    }

                    if (listBox2.Items.Count > 0)
                    {
                        button5.Enabled = true;
                        if (!btnHideAll.Enabled)
                            btnHideAll.Enabled = true;
                    }
                    if (listBox1.Items.Count == 0)
                        btnShowAll.Enabled = false;
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            CURRENCYPAIR colObj;
            ArrayList selection = new ArrayList();
            // The objects are collected before any removal, because removing rows shifts
            // SelectedIndices; e.g. with rows 1 and 3 selected, removing row 1 first would turn
            // old row 3 into row 2.
            for (int i = 0; i < listBox1.SelectedIndices.Count; i++)
            {
                selection.Add(m_nonDisplayColListTmp[listBox1.SelectedIndices[i]]);
            }

            for (int i = 0; i < selection.Count; i++)
            {
                colObj = (CURRENCYPAIR)selection[i];
                // Moved pairs go to the end of the shown list in their hidden-list order.
                m_displayColListTmp.Add(colObj);
                listBox2.Items.Add(colObj.SymbolText);
                m_nonDisplayColListTmp.Remove(colObj);
                listBox1.Items.Remove(colObj.SymbolText);
            }

            if (listBox2.Items.Count > 0)
            {
                button5.Enabled = true;
            }
            if (listBox1.Items.Count > 0)
                btnShowAll.Enabled = true;
            else
                btnShowAll.Enabled = false;
            if (!btnHideAll.Enabled)
                btnHideAll.Enabled = true;

            // Clearing the selection fires listBox1_SelectedIndexChanged, which disables button1
            // again.
            listBox1.SelectedItem = null;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // After hiding, listBox1 has at least one row if anything was selected, so it is made
            // a tab stop.
            this.listBox1.TabStop = true;
            CURRENCYPAIR colObj;
            ArrayList selection = new ArrayList();
            for (int i = 0; i < listBox2.SelectedIndices.Count; i++)
            {
                // Same collect-then-move pattern as button1_Click, in the opposite direction.
                selection.Add(m_displayColListTmp[listBox2.SelectedIndices[i]]);
            }

            for (int i = 0; i < selection.Count; i++)
            {
                colObj = (CURRENCYPAIR)(selection[i]);
                m_nonDisplayColListTmp.Add(colObj);
                listBox1.Items.Add(colObj.SymbolText);
                m_displayColListTmp.Remove(colObj);
                listBox2.Items.Remove(colObj.SymbolText);
            }

            // No shown pairs left means button5 and btnHideAll are disabled, e.g. hiding all 3 of
            // 3 shown pairs.
            if (listBox2.Items.Count <= 0)
            {
                button5.Enabled = false;
            }
            if (listBox2.Items.Count > 0)
                btnHideAll.Enabled = true;
            else
                btnHideAll.Enabled = false;
            if (!btnShowAll.Enabled)
                btnShowAll.Enabled = true;

            listBox2.SelectedItem = null;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Focus goes back to listBox2 so keyboard use continues on the list just reordered.
            upClick();
            listBox2.Focus();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            downClick();
            listBox2.Focus();
        }
        private void btnShowAll_Click(object sender, EventArgs e)
        {
            CURRENCYPAIR colObj;
            ArrayList selection = new ArrayList();
            // listBox1.Items.Count equals m_nonDisplayColListTmp.Count because of the row/element
            // alignment, so this gathers every hidden pair before any is moved.
            for (int i = 0; i < listBox1.Items.Count; i++)
            {
                selection.Add(m_nonDisplayColListTmp[i]);
            }

            for (int i = 0; i < selection.Count; i++)
            {
                colObj = (CURRENCYPAIR)selection[i];
                m_displayColListTmp.Add(colObj);
                listBox2.Items.Add(colObj.SymbolText);
                m_nonDisplayColListTmp.Remove(colObj);
                listBox1.Items.Remove(colObj.SymbolText);
            }

            if (listBox2.Items.Count > 0)
            {
                button5.Enabled = true;
            }
            if (listBox1.Items.Count > 0)
                btnShowAll.Enabled = true;
            else
                btnShowAll.Enabled = false;
            if (!btnHideAll.Enabled)
                btnHideAll.Enabled = true;

            listBox1.SelectedItem = null;
        }
        private void btnHideAll_Click(object sender, EventArgs e)
        {
            this.listBox1.TabStop = true;
            CURRENCYPAIR colObj;
            ArrayList selection = new ArrayList();
            // Gathers every shown pair first, then moves them all to the end of the hidden side in
            // their shown order.
            for (int i = 0; i < listBox2.Items.Count; i++)
            {
                selection.Add(m_displayColListTmp[i]);
            }

            for (int i = 0; i < selection.Count; i++)
            {
                colObj = (CURRENCYPAIR)(selection[i]);
                m_nonDisplayColListTmp.Add(colObj);
                listBox1.Items.Add(colObj.SymbolText);
                m_displayColListTmp.Remove(colObj);
                listBox2.Items.Remove(colObj.SymbolText);
            }

            if (listBox2.Items.Count <= 0)
                button5.Enabled = false;

            if (listBox2.Items.Count > 0)
                btnHideAll.Enabled = true;
            else
                btnHideAll.Enabled = false;

            if (!btnShowAll.Enabled)
                btnShowAll.Enabled = true;

            listBox2.SelectedItem = null;
        }
        private void btnMoveTop_Click(object sender, EventArgs e)
        {
            MoveToTop();
            listBox2.Focus();
        }

        private void btnMoveBottom_Click(object sender, EventArgs e)
        {
            MoveToBottom();
            listBox2.Focus();
        }
		private void button5_Click(object sender, EventArgs e)
		{
            // Accepting needs at least one shown pair; with none, the click does nothing and the
            // dialog stays open.
            if (listBox2.Items.Count <= 0)
                return;
            
            m_isChanged = true;

            // Setting DialogResult closes a modal dialog, which raises HRSFX011000_FormClosed
            // where the Tmp lists are committed because m_isChanged is now true.
            this.DialogResult = DialogResult.OK;
        }

		private void button6_Click(object sender, EventArgs e)
		{
			// Clearing m_isChanged makes HRSFX011000_FormClosed discard the working lists and
			// restore the committed split.
			m_isChanged = false;
			this.DialogResult = DialogResult.Cancel;
		}
        private void listBox1_Click(object sender, EventArgs e)
        {
            // A click in one list clears the other list's selection, so at most one list has
            // selected rows and the enabled buttons match that list.
            this.enableDisableTabStop(true);
			this.listBox2.ClearSelected();
        }
        private void listBox2_Click(object sender, EventArgs e)
        {
            this.enableDisableTabStop(true);
			this.listBox1.ClearSelected();
        }
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selection change in the hidden list disables the shown list's buttons; button1
            // is then enabled from the selection count.
            button2.Enabled = false;
            button3.Enabled = false;
            button4.Enabled = false;
            btnMoveTop.Enabled = false;
            btnMoveBottom.Enabled = false;

            // While a drag-select is in progress button1 is enabled without checking the count,
            // and the count check is left to listBox1_MouseUp.
            if (m_Drag1)
            {
                if (!button1.Enabled)
                {
                    button1.Enabled = true;
                }
                return;
            }

            if (listBox1.SelectedItems.Count > 0)
            {
                if (!button1.Enabled)
                {
                    button1.Enabled = true;
                }
            }
            else
            {
                if (button1.Enabled)
                {
                    button1.Enabled = false;
                }
            }
        }

        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The shown list's buttons (button2, button3, button4 and both move buttons) are
            // toggled together; button2's state is used as the flag for the whole group.
            button1.Enabled = false;

            if (m_Drag2)
            {
                if (!button2.Enabled)
                {
                    button2.Enabled = true;
                    button3.Enabled = true;
                    button4.Enabled = true;
                    btnMoveTop.Enabled = true;
                    btnMoveBottom.Enabled = true;
                }
                return;
            }

            if (listBox2.SelectedItems.Count > 0)
            {
                if (!button2.Enabled)
                {
                    button2.Enabled = true;
                    button3.Enabled = true;
                    button4.Enabled = true;
                    btnMoveTop.Enabled = true;
                    btnMoveBottom.Enabled = true;
                }
            }
            else
            {
                if (button2.Enabled)
                {
                    button2.Enabled = false;
                    button3.Enabled = false;
                    button4.Enabled = false;
                    btnMoveTop.Enabled = false;
                    btnMoveBottom.Enabled = false;
                }
            }
        }

        private void listBox2_MouseMove(object sender, MouseEventArgs e)
        {
            // Ignored while the last plain press was in listBox1, so dragging across from the
            // other list does not start a drag here.
            if (m_Down1)
            {
                return;
            }

            // Only a left-button move without Shift alone or Ctrl alone counts as a drag; Shift
            // and Ctrl held together still pass, as the check compares the exact modifier set.
            if (((e.Button & MouseButtons.Left) == MouseButtons.Left) && (Control.ModifierKeys != Keys.Shift && Control.ModifierKeys != Keys.Control))
            {
                m_Drag2 = true;
            }
            else
                m_Drag2 = false;
        }

        private void listBox2_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_Down1)
            {
                return;
            }

            // On release the buttons are brought in line with the final selection count, which
            // SelectedIndexChanged skipped while m_Drag2 was set.
            if (listBox2.SelectedItems.Count > 0)
            {
                if (!button2.Enabled)
                {
                    button2.Enabled = true;
                    button3.Enabled = true;
                    button4.Enabled = true;
                    btnMoveTop.Enabled = true;
                    btnMoveBottom.Enabled = true;
                }
            }
            else
            {
                if (button2.Enabled)
                {
                    button2.Enabled = false;
                    button3.Enabled = false;
                    button4.Enabled = false;
                    btnMoveTop.Enabled = false;
                    btnMoveBottom.Enabled = false;
                }
            }
        }

        private void listBox2_MouseDown(object sender, MouseEventArgs e)
        {
            button1.Enabled = false;

            // A plain left press makes listBox2 the active list for the drag flags and clears
            // listBox1's press flag.
            if (((e.Button & MouseButtons.Left) == MouseButtons.Left) &&
                (Control.ModifierKeys != Keys.Shift && Control.ModifierKeys != Keys.Control))
            {
                m_Down2 = true;
                m_Down1 = false;
            }
        }

        private void listBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_Down2)
            {
                return;
            }

            // Mirror of listBox2_MouseMove for the hidden list.
            if (((e.Button & MouseButtons.Left) == MouseButtons.Left) && (Control.ModifierKeys != Keys.Shift && Control.ModifierKeys != Keys.Control))
            {
                m_Drag1 = true;
            }
            else
                m_Drag1 = false;
        }

        private void listBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_Down2)
            {
                return;
            }
            // SelectionMode is set back to MultiExtended on release, the mode also restored at the
            // end of selectAll.
            listBox1.SelectionMode = SelectionMode.MultiExtended;
            if (listBox1.SelectedItems.Count > 0)
            {
                if (!button1.Enabled)
                {
                    button1.Enabled = true;
                }
            }
            else
            {
                if (button1.Enabled)
                {
                    button1.Enabled = false;
                }
            }
        }

        private void listBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing in the hidden list disables every shown-list button at once, before
            // selection changes arrive.
            button2.Enabled = false;
            button3.Enabled = false;
            button4.Enabled = false;
            btnMoveTop.Enabled = false;
            btnMoveBottom.Enabled = false;
            if (((e.Button & MouseButtons.Left) == MouseButtons.Left) && (Control.ModifierKeys != Keys.Shift && Control.ModifierKeys != Keys.Control))
            {
                m_Down1 = true;
                m_Down2 = false;
            }
        }

        private void listBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects every row of the focused list.
            if (e.Control && (e.KeyCode == Keys.A))
                selectAll(listBox1);
        }

        private void listBox2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.A))
                selectAll(listBox2);
        }

        #endregion

        #region Sub functions
        /// <summary>
        /// True only when the dialog was closed with button5; read by the caller after the dialog
        /// closes.
        /// </summary>
        public bool IsChanged
		{
			get
			{
				return this.m_isChanged;
			}
		}

		/// <summary>
		/// Clears and drops all four lists; each is checked for null first, so repeated calls do
		/// nothing further.
		/// </summary>
		public void clearData()
		{
            if (m_displayColList != null)
			{
				m_displayColList.Clear();
			    m_displayColList = null;
			}
			if (this.m_displayColListTmp != null)
			{
				m_displayColListTmp.Clear();
				m_displayColListTmp = null;
			}
			if (this.m_nonDisplayColList != null)
			{
				m_nonDisplayColList.Clear();
				m_nonDisplayColList = null;
			}
			if (this.m_nonDisplayColListTmp != null)
			{
				m_nonDisplayColListTmp.Clear();
				m_nonDisplayColListTmp = null;
			}
		}

		/// <summary>
		/// When clicking up button.
		/// </summary>
		private void upClick()
		{
			// Top item is not changed anymore
            if (listBox2.SelectedIndices.Contains(0))
                return;

			// The selected index collection is read while rows are moved; each selected row i
			// swaps with row i-1 by moving the row above it down below it.
			ListBox.SelectedIndexCollection arrSelectedIndex = listBox2.SelectedIndices;
			ArrayList nextIndex = new ArrayList();


			
			CURRENCYPAIR displayColObj;
			string displayColObjSymbolText;
			// Ascending order lets a block move up together, e.g. selected rows 2 and 3 with X at
			// row 1: X goes to 2, then X goes to 3, leaving the two pairs at rows 1 and 2.
			for (int i = 0; i < listBox2.Items.Count; i++)
			{
				if (arrSelectedIndex.Contains(i))
				{
					if (i > 0)
					{
						// データの入れ替え
						displayColObj				= (CURRENCYPAIR)m_displayColListTmp[i-1];
						displayColObjSymbolText		= displayColObj.SymbolText;
						m_displayColListTmp.RemoveAt(i - 1);
						m_displayColListTmp.Insert(i, displayColObj);

						// List保持用に移動Indexを保持する
						nextIndex.Add(i-1);

						// 一度削除して再挿入する
						listBox2.Items.RemoveAt(i - 1);
						listBox2.Items.Insert(i, displayColObjSymbolText);
					}
				}
			}

			// Reselects the moved rows: a row whose index is in nextIndex is selected, and every
			// other row is deselected; if nextIndex is empty the selection is left unchanged.
			for (int i = 0; i < listBox2.Items.Count; i++)
			{
				foreach (int j in nextIndex)
				{
					if (j == i)
					{
						listBox2.SetSelected(i, true);
						break;				
					}
					else
						listBox2.SetSelected(i, false);				
				} 
			}
		}
        /// <summary>
        /// Moves the selected rows to the top, keeping their order.
        /// </summary>
        private void MoveToTop()
        {
            if (listBox2.SelectedIndices.Count <= 0)
                return;
            // SelectedIndices is ascending, so if the last selected index is count-1 the selection
            // is exactly rows 0..count-1, already at the top.
            if (listBox2.SelectedIndices[listBox2.SelectedIndices.Count - 1] == (listBox2.SelectedIndices.Count - 1))
                return;

            // The indices are copied first because SelectedIndices changes as rows are removed and
            // inserted.
            ArrayList arrTmp = new ArrayList(); arrTmp.Clear();
            for (int i = 0; i < listBox2.SelectedIndices.Count; i++)
            {
                arrTmp.Add(listBox2.SelectedIndices[i]);
            }

            ArrayList nextIndex = new ArrayList();
            nextIndex.Clear();

            CURRENCYPAIR displayColObj;
            string displayColObjSymbolText;
            // Each selected row goes to the next top slot; rows below the source keep their index,
            // so later copied indices stay valid. Example: selected 2 and 4 → row 2 moves to 0,
            // then row 4 moves to 1.
            for (int i = 0; i < arrTmp.Count; i++)
            {
                displayColObj = (CURRENCYPAIR)m_displayColListTmp[(int)arrTmp[i]];
                displayColObjSymbolText = displayColObj.SymbolText;
                m_displayColListTmp.RemoveAt((int)arrTmp[i]);
                m_displayColListTmp.Insert(nextIndex.Count, displayColObj);
                listBox2.Items.RemoveAt((int)arrTmp[i]);
                listBox2.Items.Insert(nextIndex.Count, displayColObjSymbolText);
                nextIndex.Add(nextIndex.Count);
            }

            for (int i = 0; i < listBox2.Items.Count; i++)
            {
                foreach (int j in nextIndex)
                {
                    if (j == i)
                    {
                        listBox2.SetSelected(i, true);
                        break;
                    }
                    else
                        listBox2.SetSelected(i, false);
                }
            }
        }
		/// <summary>
		/// When clicking down button.
		/// </summary>
		private void downClick()
		{
			// Bottom item is not changed anymore
			if (listBox2.SelectedIndices.Contains(listBox2.Items.Count - 1))
				return;

			// Mirror of upClick: each selected row i swaps with row i+1 by moving itself down one.
			ListBox.SelectedIndexCollection arrSelectedIndex = listBox2.SelectedIndices;
			ArrayList nextIndex = new ArrayList();


			CURRENCYPAIR displayColObj;
			string displayColObjSymbolText;
			// Descending order moves a block down together, e.g. selected rows 3 and 4 in 6 rows:
			// row 4 goes to 5, then row 3 goes to 4.
			for (int i = listBox2.Items.Count - 1; i >= 0; i--)
			{	
				if (arrSelectedIndex.Contains(i))
				{
					if (i < listBox2.Items.Count - 1)
					{
						// データの入れ替え
						displayColObj				= (CURRENCYPAIR)m_displayColListTmp[i];
						displayColObjSymbolText		= displayColObj.SymbolText;
						m_displayColListTmp.RemoveAt(i);
						m_displayColListTmp.Insert(i + 1, displayColObj);

						// List保持用に移動Indexを保持する
						nextIndex.Add(i + 1);

						// 一度削除して再挿入する
						listBox2.Items.RemoveAt(i);
						listBox2.Items.Insert(i + 1, displayColObjSymbolText);
					}
				}
			}

			// Same reselect loop as upClick, driven by the new positions in nextIndex.
			for (int i = 0; i <= listBox2.Items.Count - 1 ; i++)
			{
				foreach (int j in nextIndex)
				{
					if (j == i)
					{
						listBox2.SetSelected(i, true);
						break;				
					}
					else
						listBox2.SetSelected(i, false);				
				} 
			}
		}
        /// <summary>
        /// Moves the selected rows to the bottom, keeping their order.
        /// </summary>
        private void MoveToBottom()
        {
            if (listBox2.SelectedIndices.Count <= 0)
                return;
            // With n rows selected, the first selected index equal to count-n means the selection
            // is already the last n rows, e.g. rows 4 and 5 of 6.
            if (listBox2.SelectedIndices[0] == (listBox2.Items.Count - listBox2.SelectedIndices.Count))
                return;

            ArrayList arrTmp = new ArrayList(); arrTmp.Clear();
            for (int i = 0; i < listBox2.SelectedIndices.Count; i++)
            {
                arrTmp.Add(listBox2.SelectedIndices[i]);
            }

            ArrayList nextIndex = new ArrayList();
            nextIndex.Clear();
            // siPosNext is the next free bottom slot, counting down from the last row.
            int siPosNext = (listBox2.Items.Count - 1);

            CURRENCYPAIR displayColObj;
            string displayColObjSymbolText;
            // Walking the copied indices from the end keeps the lower ones valid. Example: 6 rows,
            // selected 1 and 3 → row 3 moves to 5, then row 1 moves to 4.
            for (int i = (arrTmp.Count - 1); i >= 0; i--)
            {
                displayColObj = (CURRENCYPAIR)m_displayColListTmp[(int)arrTmp[i]];
                displayColObjSymbolText = displayColObj.SymbolText;
                m_displayColListTmp.RemoveAt((int)arrTmp[i]);
                m_displayColListTmp.Insert(siPosNext, displayColObj);
                listBox2.Items.RemoveAt((int)arrTmp[i]);
                listBox2.Items.Insert(siPosNext, displayColObjSymbolText);
                nextIndex.Add(siPosNext);
                siPosNext--;
            }

            for (int i = 0; i <= listBox2.Items.Count - 1; i++)
            {
                foreach (int j in nextIndex)
                {
                    if (j == i)
                    {
                        listBox2.SetSelected(i, true);
                        break;
                    }
                    else
                        listBox2.SetSelected(i, false);
                }
            }

            // Scrolls the list so the moved rows at the bottom are visible.
            listBox2.TopIndex = listBox2.Items.Count - 1;
        }
        #endregion

        #region Private methods
        private void selectAll(ListBox listbox)
        {
            // BeginUpdate and EndUpdate hold off redrawing while every row is selected one by one.
            listbox.BeginUpdate();
            // Selection switches to MultiSimple only during the loop and is restored to
            // MultiExtended afterwards.
            listbox.SelectionMode = SelectionMode.MultiSimple;
            for (int i = 0; i < listbox.Items.Count; i++)
            {
                listbox.SetSelected(i, true);
                listbox.SelectedIndices.Add(i);
            }
            listbox.SelectionMode = SelectionMode.MultiExtended;
            listbox.EndUpdate();
        }

        /// <summary>
        /// Linear search of the master list by SymbolCode with string Equals, which is
        /// case-sensitive; a null argument would throw on the Equals call.
        /// </summary>
        private bool checkCurrencyPairExistedInRawData(string _symbolcode)
        {
            List<CURRENCYPAIR> _colPairs = CurencyPairs.Instance().Master;
            foreach (CURRENCYPAIR currpair in _colPairs)
            {
                if (_symbolcode.Equals(currpair.SymbolCode))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Enable or disable tab stop.
        /// </summary>
        private void enableDisableTabStop(bool _enable)
        {
            // When enabled, each list is a tab stop only while it has rows; when disabled, neither
            // list is.
            if (_enable)
            {
                if (listBox1.Items.Count > 0)
                    listBox1.TabStop = true;
                else
                    listBox1.TabStop = false;

                if (listBox2.Items.Count > 0)
                    listBox2.TabStop = true;
                else
                    listBox2.TabStop = false;
            }
            else
            {
                listBox1.TabStop = false;
                listBox2.TabStop = false;
            }
        }
        #endregion

        private void HRSFX011000_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only an accepted dialog writes back to CurencyPairs; any other close restores the
            // list boxes from the committed lists.
            if(m_isChanged)
            {
                // The shown pairs are committed in the order the user left them in the Tmp list.
                this.m_displayColList = new ArrayList(this.m_displayColListTmp);
                this.m_nonDisplayColList = new ArrayList();
                
                CurencyPairs.Instance().Current.Clear();
                List<CURRENCYPAIR> cpallcurrent = new List<CURRENCYPAIR>();
                // The hidden pairs are rebuilt in master-list order by matching SymbolCode, so the
                // hidden side's order on screen is not kept.
                foreach (CURRENCYPAIR master in CurencyPairs.Instance().Master)
                {
                    // Writes each master pair checked to the console.
                    Console.WriteLine("check repeat:" + master.SymbolText + ":" + master.SymbolCode);
                    foreach (CURRENCYPAIR nondisp in this.m_nonDisplayColListTmp)
                        if (nondisp.SymbolCode.Equals(master.SymbolCode))
                        {
                            this.m_nonDisplayColList.Add(nondisp);
                            break;
                        }
                }

                // Current is rebuilt with the shown pairs first, each marked Visible, then the
                // hidden pairs, each marked not Visible; createData relies on these flags next
                // time.
                foreach (CURRENCYPAIR curr in this.m_displayColList)
                {
                    curr.Visible = true;
                    cpallcurrent.Add(curr);
                }
                foreach (CURRENCYPAIR curr in this.m_nonDisplayColList)
                {
                    curr.Visible = false;
                    cpallcurrent.Add(curr);
                }

                CurencyPairs.Instance().Current = new List<CURRENCYPAIR>(cpallcurrent);
            }
            else
            {
                // The list boxes and Tmp lists are rebuilt from the committed lists so the working
                // edits are gone if this same instance is shown again.
                listBox1.Items.Clear();
                listBox2.Items.Clear();

                foreach (CURRENCYPAIR disp in this.m_displayColList)
                    listBox2.Items.Add(disp.SymbolText);
                foreach (CURRENCYPAIR nondisp in this.m_nonDisplayColList)
                    listBox1.Items.Add(nondisp.SymbolText);

                this.m_displayColListTmp = new ArrayList(this.m_displayColList);
                this.m_nonDisplayColListTmp = new ArrayList(this.m_nonDisplayColList);
                this.DialogResult = DialogResult.Cancel;
            }

            // Selections and selection buttons are reset on both paths.
            listBox1.SelectedItem = null;
            listBox2.SelectedItem = null;
            button1.Enabled = false;
            button2.Enabled = false;            
            button3.Enabled = false;
            button4.Enabled = false;
        }

        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index -1 is raised for an empty list box; nothing is drawn then.
            if (e != null && e.Index != -1)
            {
                //フォントと色の決定
                string item = listBox1.Items[e.Index].ToString();
                if (item == null)
                    return;
                Color tmp_text_color = Color.Black;
                Color tmp_back_color = Color.White;
                // Style comes from the master entry whose SymbolText equals the row text; bold
                // wins over italic when both are set.
                CURRENCYPAIR cur = CurencyPairs.Instance().Master.Find(delegate(CURRENCYPAIR pair)
                                             { return pair.SymbolText == item; });

                FontStyle newStyle = FontStyle.Regular;
                if (cur.IsChangeTextColor)
                    tmp_text_color = cur.ColorTextColor;
                if (cur.IsChangeBackgroundColor)
                    tmp_back_color = cur.ColorBackgroundColor;
                if (cur.IsBold)
                    newStyle = FontStyle.Bold;
                else if (cur.IsItalic)
                    newStyle = FontStyle.Italic;

                // A new Font in the chosen style is made on every paint.
                Font newFont = new Font(e.Font, newStyle);
                //色を指定して、項目を描画
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    // For a selected row the event args are rebuilt with the Selected bit removed
                    // (XOR, as it is known to be set) and the theme's selected color as back
                    // color, so DrawBackground paints that color rather than the system highlight.
                    e = new DrawItemEventArgs(e.Graphics, newFont, e.Bounds, e.Index, e.State ^ DrawItemState.Selected, tmp_text_color, DEF.COLOR_CELL_BASE_SELECTED_BG);
                    e.DrawBackground();
                }
                else
                {
                    e.DrawBackground();
                    e.Graphics.FillRectangle(new SolidBrush(tmp_back_color), e.Bounds);
                }
                // Text is drawn 5 pixels below the top of the 20-pixel row set in MeasureItem.
                e.Graphics.DrawString(item, newFont, new SolidBrush(tmp_text_color), new PointF(e.Bounds.X, e.Bounds.Y + 5));
                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// OwnerDrawVariable mode asks for each row's height; every row is given 20 pixels.
        /// </summary>
        private void ListBox2_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            //行の高さを20ピクセルに指定する
            e.ItemHeight = 20;
        }
        private void ListBox1_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            //行の高さを20ピクセルに指定する
            e.ItemHeight = 20;
        }
        /// <summary>
        /// Same drawing as listBox1_DrawItem, applied to the shown list.
        /// </summary>
        private void listBox2_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e != null && e.Index != -1)
            {
                //フォントと色の決定
                string item = listBox2.Items[e.Index].ToString();
                if (item == null)
                    return;
                Color tmp_text_color = Color.Black;
                Color tmp_back_color = Color.White;
                CURRENCYPAIR cur = CurencyPairs.Instance().Master.Find(delegate(CURRENCYPAIR pair)
                                                    { return pair.SymbolText == item; });

                FontStyle newStyle = FontStyle.Regular;
                if (cur.IsChangeTextColor)
                    tmp_text_color = cur.ColorTextColor;
                if (cur.IsChangeBackgroundColor)
                    tmp_back_color = cur.ColorBackgroundColor;
                if (cur.IsBold)
                    newStyle = FontStyle.Bold;
                else if (cur.IsItalic)
                    newStyle = FontStyle.Italic;

                Font newFont = new Font(e.Font, newStyle);
                //色を指定して、項目を描画
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    e = new DrawItemEventArgs(e.Graphics, newFont, e.Bounds, e.Index, e.State ^ DrawItemState.Selected, tmp_text_color, DEF.COLOR_CELL_BASE_SELECTED_BG);
                    e.DrawBackground();
                }
                else
                {
                    e.DrawBackground();
                    e.Graphics.FillRectangle(new SolidBrush(tmp_back_color), e.Bounds);
                }
                e.Graphics.DrawString(item, newFont, new SolidBrush(tmp_text_color), new PointF(e.Bounds.X, e.Bounds.Y + 5));
                e.DrawFocusRectangle();
            }
        }
    }
}
