/*
 * Runs a dialog that splits the currency pairs into two ordered groups: listBox2 shows the working
 * list m_displayColListTmp and listBox1 shows m_nonDisplayColListTmp, and each list box row holds
 * the SymbolText of the list entry at the same index. Transfer buttons, double-clicks and Ctrl+A
 * selection move pairs between the groups, while the up, down, top and bottom buttons reorder
 * listBox2 only, always editing a list and its list box in step. The committed lists
 * m_displayColList and m_nonDisplayColList change only when the form closes after button5 has set
 * m_isChanged; any other close rebuilds the boxes and working lists from the committed ones.
 * Callers fill the dialog through updateData and read the result through AllCurrencyPair and
 * CurrencyPairDisplayCnt.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using Penguin;
using Penguin.AppCode.Data.Collection;
using System.Resources;
using Penguin.Controls.CustomControl;
using Penguin.Controls.Components;
using Penguin.AppCode;
using Lib = Penguin.AppCode.ThemeManager;
using Penguin.Forms;
using Penguin.Languages;
using HRSFX002000 = Penguin.Forms.HRSFX002000;
using Penguin.AppCode.Data;

namespace Penguin.Dialogs
{
    public partial class HRSFX020001 : MasterDialog
    {
        /// <summary>
        /// Callback shape taking a change flag, a display count and a list; the public PassCtrl
        /// field holds an instance of it.
        /// </summary>
        public delegate void PassControl(bool _isChange, int _displayCnt, ArrayList _sender);
        /// <summary>
        /// Resource keys that setupControlsEN looks up to get the localized title, label and button
        /// texts for _culInfo.
        /// </summary>
        private const string TITLE = "Title";

        private const string COL_NON_DISPLAY = "Col_non_display";

        private const string COL_DISPLAY = "Col_display";

        private const string DISPLAY = "Display";

        private const string HIDE = "Hide";

        private const string UP = "Up";

        private const string DOWN = "Down";

        private const string DECIDE = "Decide";

        private const string CANCEL = "Cancel";

        private const string SHOW_ALL = "ShowAll";

        private const string HIDE_ALL = "HideAll";

        private const string MOVE_TOP = "MoveTop";

        private const string MOVE_BOTTOM = "MoveBottom";

        /// <summary>
        /// Separates the fields of a saved setting line.
        /// </summary>
        private const string DELIMITER = ",";

        /// <summary>
        /// Committed displayed pairs in display order; replaced from m_displayColListTmp only when
        /// the form closes with m_isChanged set.
        /// </summary>
        private List<CURRENCYPAIR> m_displayColList;

        /// <summary>
        /// Committed hidden pairs; on commit they are re-sorted into the order of
        /// CurencyPairs.Instance().Master.
        /// </summary>
        private List<CURRENCYPAIR> m_nonDisplayColList;

        /// <summary>
        /// Working copy edited while the dialog is open; entry i must match listBox2.Items[i],
        /// because the handlers read one by the other's index.
        /// </summary>
        private List<CURRENCYPAIR> m_displayColListTmp;

        /// <summary>
        /// Working copy for listBox1, kept index-aligned with listBox1.Items in the same way.
        /// </summary>
        private List<CURRENCYPAIR> m_nonDisplayColListTmp;

        /// <summary>
        /// Value passed to the constructor, -1 until then; it is written into the saveSetting line.
        /// </summary>
        private int m_fromScreen = -1;

        /// <summary>
        /// Set by button5, cleared on load and by button6; FormClosed reads it to choose between
        /// commit and revert.
        /// </summary>
        private bool m_isChanged;

        /// <summary>
        /// True while the mouse moves over listBox1 with the left button down and neither Shift nor
        /// Control held alone; listBox1_SelectedIndexChanged then enables button1 without counting
        /// the selection.
        /// </summary>
        private bool m_Drag1 = false;

        /// <summary>
        /// Set by a plain left press in listBox1 and cleared only by a plain left press in
        /// listBox2; while set, listBox2's MouseMove and MouseUp handlers return at once.
        /// </summary>
        private bool m_Down1 = false;

        /// <summary>
        /// Drag flag for listBox2, set and used like m_Drag1.
        /// </summary>
        private bool m_Drag2 = false;

        /// <summary>
        /// Counterpart of m_Down1: set by a plain left press in listBox2, cleared by one in
        /// listBox1, and while set it stops listBox1's MouseMove and MouseUp handlers.
        /// </summary>
        private bool m_Down2 = false;
        public PassControl PassCtrl;

        public HRSFX020001(int _iFromScreen)
        {
            // Stored before Init so the value is in place for saveSetting.
            m_fromScreen = _iFromScreen;
            Init();

            // ListBox1 SetUp
            this.listBox1.DrawItem += new DrawItemEventHandler(listBox1_DrawItem);
            // Both boxes are OwnerDrawVariable in the designer, so these handlers give every row
            // its height and paint it.
            this.listBox1.MeasureItem += new MeasureItemEventHandler(listBox1_MeasureItem);

            // ListBox2 SetUp
            this.listBox2.DrawItem += new DrawItemEventHandler(listBox2_DrawItem);
            this.listBox2.MeasureItem += new MeasureItemEventHandler(listBox2_MeasureItem);
        }

        /**
        //====================================================================
        //機能概要    ：初期化
        //備考        ：
        //履歴        ：v1.0.0 初版作成　2006/10/12
        //====================================================================
        */
        private void Init()
        {
            // Creates the controls first, because every later step here touches them.
            InitializeComponent();

            // All four lists start empty; pairs arrive through updateData or createData.
            m_displayColList = new List<CURRENCYPAIR>();
            m_nonDisplayColList = new List<CURRENCYPAIR>();
            m_nonDisplayColListTmp = new List<CURRENCYPAIR>();
            m_displayColListTmp = new List<CURRENCYPAIR>();

            // Applies theme colours and localized texts; init then clears selections and disables
            // the selection-dependent buttons.
            setupControlsEN();
            init();
            // Double-click on a row moves that single pair to the other group.
            this.listBox1.MouseDoubleClick += new MouseEventHandler(listBox1_MouseDoubleClick);
            this.listBox2.MouseDoubleClick += new MouseEventHandler(listBox2_MouseDoubleClick);
        }

        /**
        //====================================================================
        //機能概要    ：コントロール値初期化
        //備考        ：
        //履歴        ：v1.0.0 初版作成　2006/10/12
        //====================================================================
        */
        protected override void setupControlsEN()
        {
            this.label1.ForeColor = Lib.COLOR_LABEL_FORECOLOR;
            this.label2.ForeColor = Lib.COLOR_LABEL_FORECOLOR;

            // Texts come from the resources of the Languages.HRSFX020001 type for the culture in
            // _culInfo and replace the designer texts.
            ResourceManager resManager = new ResourceManager(typeof(Languages.HRSFX020001));

            this.Text = resManager.GetString(TITLE, _culInfo);
            this.label1.Text = resManager.GetString(COL_DISPLAY, _culInfo);
            this.label2.Text = resManager.GetString(COL_NON_DISPLAY, _culInfo);
            this.button3.Text = resManager.GetString(UP, _culInfo);
            this.button4.Text = resManager.GetString(DOWN, _culInfo);
            this.button1.Text = resManager.GetString(HIDE, _culInfo);
            this.button2.Text = resManager.GetString(DISPLAY, _culInfo);
            this.button5.Text = resManager.GetString(DECIDE, _culInfo);
            this.button6.Text = resManager.GetString(CANCEL, _culInfo);
            this.btnHideAll.Text = resManager.GetString(HIDE_ALL, _culInfo);
            this.btnShowAll.Text = resManager.GetString(SHOW_ALL, _culInfo);
            this.btnMoveTop.Text = resManager.GetString(MOVE_TOP, _culInfo);
            this.btnMoveBottom.Text = resManager.GetString(MOVE_BOTTOM, _culInfo);

            this.button1.EnableFocus = true;
            this.button2.EnableFocus = true;
            this.button3.EnableFocus = true;
            this.button4.EnableFocus = true;
            this.button6.EnableFocus = true;
            this.button5.EnableFocus = true;
            this.btnHideAll.EnableFocus = true;
            this.btnShowAll.EnableFocus = true;
            this.btnMoveTop.EnableFocus = true;
            this.btnMoveBottom.EnableFocus = true;
        }

        /**
        //====================================================================
        //機能概要    ：通貨ペアデータ生成
        //備考        ：
        //履歴        ：v1.0.0 初版作成　2006/10/12
        //====================================================================
        */
        private void createData()
        {
            string iFont;
            // Builds both groups from the master list in master order.
            List<CURRENCYPAIR> lstCurencyPairMaster = CurencyPairs.Instance().Master;
            for (int i = 0; i < lstCurencyPairMaster.Count; i++)
            {
                string curCode = lstCurencyPairMaster[i].SymbolCode;
                iFont = lstCurencyPairMaster[i].SymbolText;
                // The new pair is built from code and text only; row colours and fonts are still
                // taken from the master entry when drawing, matched by text.
                CURRENCYPAIR curencyPair = new CURRENCYPAIR(curCode, iFont);
                // The first ten master entries, indices 0 to 9, become displayed and the rest
                // hidden; with 14 entries that is 10 displayed and 4 hidden.
                if (i < 10)
                {
                    m_displayColList.Add(curencyPair);
                    m_displayColListTmp.Add(curencyPair);
                    listBox2.Items.Add(iFont);
                }
                else
                {
                    m_nonDisplayColList.Add(curencyPair);
                    m_nonDisplayColListTmp.Add(curencyPair);
                    listBox1.Items.Add(iFont);
                }
            }
            // Resets selections and button states after filling.
            init();
        }

        /**
        //====================================================================
        //機能概要    ：コントロールステータス初期化
        //備考        ：
        //履歴        ：v1.0.0 初版作成　2006/10/12
        //====================================================================
        */
        private void init()
        {
            // Leaves btnShowAll, btnHideAll and button5 as ResetButton last set them; only the
            // selection-dependent buttons are disabled here.
            this.listBox1.SelectedItem = null;
            this.listBox2.SelectedItem = null;
            this.button1.Enabled = false;
            this.button2.Enabled = false;
            this.button3.Enabled = false;
            this.button4.Enabled = false;
            btnMoveBottom.Enabled = false;
            btnMoveTop.Enabled = false;
            this.listBox2.Focus();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // Outlines the panel in the theme's panel line colour on each repaint.
            ControlPaint.DrawBorder(e.Graphics, this.panel1.ClientRectangle, Lib.COLOR_PANEL_LINE, ButtonBorderStyle.Solid);
        }

        private void HRSFX020001_Load(object sender, EventArgs e)
        {
            // Neither box is a tab stop until the user clicks one of them.
            this.enableDisableTabStop(false);
            // Each showing starts uncommitted, so any close other than through button5 takes the
            // revert branch in FormClosed.
            m_isChanged = false;
            HRSFX002000.MakeValidFormLocation(this);
        }
        private void listBox2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns -1 when the point is not on a row.
            int iIndex = this.listBox2.IndexFromPoint(e.Location);
            // The count check keeps the index inside the working list.
            if (iIndex != -1 && iIndex < this.m_displayColListTmp.Count)
            {
                // listbox2 に存在する通貨ペア
                CURRENCYPAIR curencyPair;
                // A one-element list run through the same loop as the multi-select transfer; the
                // pair is appended to the end of listBox1 and of its working list.
                ArrayList removeIndices = new ArrayList();
                removeIndices.Add(this.m_displayColListTmp[iIndex]);
                for (int i = 0; i < removeIndices.Count; i++)
                {
                    curencyPair = (CURRENCYPAIR)removeIndices[i];
                    this.m_nonDisplayColListTmp.Add(curencyPair);
                    this.listBox1.Items.Add(curencyPair.SymbolText);
                    this.m_displayColListTmp.Remove(curencyPair);
                    // Removal from a box is by text and takes the first row with that text, so row
                    // texts must be unique within a box.
                    this.listBox2.Items.Remove(curencyPair.SymbolText);
                }
                // Refreshes btnShowAll, btnHideAll and button5, since either box may have become
                // empty or non-empty.
                ResetButton();
            }
        }

        private void listBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Mirror of listBox2_MouseDoubleClick: the clicked hidden pair is appended to the end
            // of the displayed group.
            int iIndex = this.listBox1.IndexFromPoint(e.Location);
            if (iIndex != -1 && iIndex < this.m_nonDisplayColListTmp.Count)
            {
                // listbox1 に存在する通貨ペア
                CURRENCYPAIR curencyPair;
                ArrayList removeIndices = new ArrayList();
                removeIndices.Add(this.m_nonDisplayColListTmp[iIndex]);
                for (int i = 0; i < removeIndices.Count; i++)
                {
                    curencyPair = (CURRENCYPAIR)removeIndices[i];
                    this.m_displayColListTmp.Add(curencyPair);
                    this.listBox2.Items.Add(curencyPair.SymbolText);
                    this.m_nonDisplayColListTmp.Remove(curencyPair);
                    this.listBox1.Items.Remove(curencyPair.SymbolText);
                }
                ResetButton();
            }
        }

        private void listBox2_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Every row is 20 pixels high; DrawItem places its text 5 pixels below the row top.
            e.ItemHeight = 20;
        }

        private void listBox2_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An index of -1 means there is no row to paint.
            if (e.Index < 0)
            {
                return;
            }
            String strText = this.listBox2.Items[e.Index].ToString();
            Color fColor = Color.Black;
            Color bColor = Color.White;
            // Style comes from the master entry whose SymbolText equals the row text, so every row
            // text must match a master entry.
            CURRENCYPAIR curencyPair = CurencyPairs.Instance().Master.Find(delegate(CURRENCYPAIR cur) { return cur.SymbolText == strText; });
            FontStyle fontstyle = FontStyle.Regular;
            if (curencyPair.IsChangeTextColor)
            {
                fColor = curencyPair.ColorTextColor;
            }
            if (curencyPair.IsChangeBackgroundColor)
            {
                bColor = curencyPair.ColorBackgroundColor;
            }
            // Bold wins: a pair flagged both bold and italic is drawn bold only.
            if (curencyPair.IsBold)
            {
                fontstyle = FontStyle.Bold;
            }
            else if (curencyPair.IsItalic)
            {
                fontstyle = FontStyle.Italic;
            }
            // Row font is the list box font with the chosen style.
            Font font = new Font(e.Font, fontstyle);
            // For a selected row the event args are rebuilt with the Selected flag cleared (the
            // XOR only clears here, since the flag is set) and COLOR_SELECTED_ITEM_2 as back
            // colour, so DrawBackground fills with the theme colour instead of the system
            // highlight and the pair's own background colour is not used.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e = new DrawItemEventArgs(e.Graphics,
                                          font,
                                          e.Bounds,
                                          e.Index,
                                          e.State ^ DrawItemState.Selected,
                                          fColor,
                                          Lib.COLOR_SELECTED_ITEM_2);
                e.DrawBackground();
            }
            else
            {
                // Unselected rows get the pair's background colour, white by default, painted over
                // the standard background.
                e.DrawBackground();
                e.Graphics.FillRectangle(new SolidBrush(bColor), e.Bounds);
            }
            // Text is drawn in the pair's text colour, black by default, at the row's left edge
            // and 5 pixels down.
            e.Graphics.DrawString(strText, font, new SolidBrush(fColor), new PointF(e.Bounds.X, e.Bounds.Y + 5));
            e.DrawFocusRectangle();
        }

        private void listBox1_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 20;
        }

        /// <summary>
        /// Same drawing rules as listBox2_DrawItem, applied to listBox1 rows.
        /// </summary>
        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            String strText = this.listBox1.Items[e.Index].ToString();
            Color fColor = Color.Black;
            Color bColor = Color.White;
            CURRENCYPAIR curencyPair = CurencyPairs.Instance().Master.Find(delegate(CURRENCYPAIR cur) { return cur.SymbolText == strText; });
            FontStyle fontstyle = FontStyle.Regular;
            if (curencyPair.IsChangeTextColor)
            {
                fColor = curencyPair.ColorTextColor;
            }
            if (curencyPair.IsChangeBackgroundColor)
            {
                bColor = curencyPair.ColorBackgroundColor;
            }
            if (curencyPair.IsBold)
            {
                fontstyle = FontStyle.Bold;
            }
            else if (curencyPair.IsItalic)
            {
                fontstyle = FontStyle.Italic;
            }
            Font font = new Font(e.Font, fontstyle);
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e = new DrawItemEventArgs(e.Graphics,
                                          font,
                                          e.Bounds,
                                          e.Index,
                                          e.State ^ DrawItemState.Selected,
                                          fColor,
                                          Lib.COLOR_SELECTED_ITEM_2);
                e.DrawBackground();
            }
            else
            {
                e.DrawBackground();
                e.Graphics.FillRectangle(new SolidBrush(bColor), e.Bounds);
            }
            e.Graphics.DrawString(strText, font, new SolidBrush(fColor), new PointF(e.Bounds.X, e.Bounds.Y + 5));
            e.DrawFocusRectangle();
        }

        /**
        //====================================================================
        //機能概要    ：[表示]ボタンクリック時の処理
        //備考        ：
        //履歴        ：v1.0.0 初版作成　2006/10/20
        //====================================================================
        */
        private void button1_Click(object sender, EventArgs e)
        {
            // Moves every selected listBox1 pair to the end of listBox2 and its working list,
            // keeping their relative order.
            CURRENCYPAIR curencyPair;
            ArrayList removeIndices = new ArrayList();
            // Pairs are collected first because each removal below shifts the remaining rows and
            // changes SelectedIndices. Example: hidden [A,B,C,D] with B and D selected gives
            // [B,D]; listBox2 gains B then D at its end and listBox1 becomes [A,C].
            for (int i = 0; i < listBox1.SelectedIndices.Count; i++)
            {
                removeIndices.Add(this.m_nonDisplayColListTmp[listBox1.SelectedIndices[i]]);
            }

            for (int i = 0; i < removeIndices.Count; i++)
            {
                curencyPair = (CURRENCYPAIR)removeIndices[i];
                this.m_displayColListTmp.Add(curencyPair);
                this.listBox2.Items.Add(curencyPair.SymbolText);
                this.m_nonDisplayColListTmp.Remove(curencyPair);
                this.listBox1.Items.Remove(curencyPair.SymbolText);
            }
            ResetButton();
            // Clears any selection left in listBox1 after the removals.
            listBox1.SelectedItem = null;
        }

        /**
        //====================================================================
        //機能概要    ：[非表示]ボタンクリック時の処理
        //備考        ：
        //履歴        ：v1.0.0 初版作成　2006/10/20
        //====================================================================
        */
        private void button2_Click(object sender, EventArgs e)
        {
            // listbox2 に存在する通貨ペア
            CURRENCYPAIR curencyPair;
            // Reverse of button1_Click: selected listBox2 pairs go to the end of listBox1,
            // collected first for the same reason.
            ArrayList removeIndices = new ArrayList();
            for (int i = 0; i < listBox2.SelectedIndices.Count; i++)
            {
                removeIndices.Add(this.m_displayColListTmp[listBox2.SelectedIndices[i]]);
            }

            for (int i = 0; i < removeIndices.Count; i++)
            {
                curencyPair = (CURRENCYPAIR)removeIndices[i];
                this.m_nonDisplayColListTmp.Add(curencyPair);
                this.listBox1.Items.Add(curencyPair.SymbolText);
                this.m_displayColListTmp.Remove(curencyPair);
                this.listBox2.Items.Remove(curencyPair.SymbolText);
            }
            ResetButton();
            listBox2.SelectedItem = null;
        }

        /**
        //====================================================================
        //機能概要    ：上▲ボタンクリック時の処理
        //備考        ：
        //履歴        ：v1.0.0 初版作成　2006/10/20
        //====================================================================
        */
        private void button3_Click(object sender, EventArgs e)
        {
            // Focus goes back to listBox2 after the button took it.
            upClick();
            this.listBox2.Focus();
        }

        /**
        //====================================================================
        //機能概要    ：下▼ボタンクリック時の処理
        //備考        ：
        //履歴        ：v1.0.0 初版作成　2006/10/20
        //====================================================================
        */
        private void button4_Click(object sender, EventArgs e)
        {

            downClick();
            this.listBox2.Focus();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // An empty displayed group is not accepted: the click does nothing and the dialog
            // stays open.
            if (listBox2.Items.Count > 0)
            {
                // m_isChanged makes FormClosed copy the working lists into the committed ones.
                m_isChanged = true;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }
        private void button6_Click(object sender, EventArgs e)
        {
            // Clearing m_isChanged makes FormClosed discard the edits and rebuild both boxes from
            // the committed lists.
            m_isChanged = false;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void listBox1_Click(object sender, EventArgs e)
        {
            // A click makes each non-empty box a tab stop and clears the other box, so the click
            // leaves a selection in the clicked box only.
            this.enableDisableTabStop(true);
            listBox2.ClearSelected();
        }

        private void listBox2_Click(object sender, EventArgs e)
        {
            this.enableDisableTabStop(true);
            listBox1.ClearSelected();
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any listBox1 selection change disables the buttons that act on a listBox2 selection.
            this.button2.Enabled = false;
            this.button3.Enabled = false;
            this.button4.Enabled = false;
            this.btnMoveTop.Enabled = false;
            this.btnMoveBottom.Enabled = false;
            // During a drag the count check is skipped and button1 is simply enabled.
            if (m_Drag1)
            {
                if (!this.button1.Enabled)
                {
                    this.button1.Enabled = true;
                }
                return;
            }
            // Otherwise button1 follows whether anything is selected.
            if (this.listBox1.SelectedItems.Count > 0) // 一つ以上選択されていたら
            {
                // 現在使用可能になっていなかったら
                if (!this.button1.Enabled)
                {
                    // 選択可能にする
                    this.button1.Enabled = true;
                }
            }
            else
            {
                // 現在使用可能になっていたら
                if (this.button1.Enabled)
                {
                    // 使用不可にする
                    this.button1.Enabled = false;
                }
            }
        }

        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any listBox2 change disables button1; button2, button3, button4, btnMoveTop and
            // btnMoveBottom are switched together below, with button2's state standing for all
            // five.
            this.button1.Enabled = false;
            if (m_Drag2)
            {
                if (!this.button2.Enabled)
                {
                    this.button2.Enabled = true;
                    this.button3.Enabled = true;
                    this.button4.Enabled = true;
                    this.btnMoveTop.Enabled = true;
                    this.btnMoveBottom.Enabled = true;
                }
                return;
            }
            if (this.listBox2.SelectedItems.Count > 0) // 一つ以上選択されていたら
            {
                // 現在使用可能になっていなかったら
                if (!this.button2.Enabled)
                {
                    // 選択可能にする
                    this.button2.Enabled = true;
                    this.button3.Enabled = true;
                    this.button4.Enabled = true;
                    this.btnMoveTop.Enabled = true;
                    this.btnMoveBottom.Enabled = true;
                }
            }
            else
            {
                // 現在使用可能になっていたら
                if (this.button2.Enabled)
                {
                    // 使用不可にする
                    this.button2.Enabled = false;
                    this.button3.Enabled = false;
                    this.button4.Enabled = false;
                    this.btnMoveTop.Enabled = false;
                    this.btnMoveBottom.Enabled = false;
                }
            }
        }

        private void listBox2_MouseMove(object sender, MouseEventArgs e)
        {
            // Ignored while m_Down1 is set from a press in listBox1.
            if (m_Down1)
            {
                return;
            }
            // A drag is a move with the left button down and neither Shift nor Control held alone.
            if (((e.Button & MouseButtons.Left) == MouseButtons.Left) && Control.ModifierKeys != Keys.Shift && Control.ModifierKeys != Keys.Control)
            {
                m_Drag2 = true;
            }
            else
            {
                m_Drag2 = false;
            }
        }

        private void listBox2_MouseUp(object sender, MouseEventArgs e)
        {
            // On release the five listBox2 buttons are set from the final selection count, which
            // also corrects a drag where SelectedIndexChanged enabled them without counting.
            if (m_Down1)
            {
                return;
            }
            // 現在選択できなくなっていたら
            if (this.listBox2.SelectedItems.Count > 0)// 一つ以上選択されていたら
            {
                if (!this.button2.Enabled)
                {
                    // 選択可能にする
                    this.button2.Enabled = true;
                    this.button3.Enabled = true;
                    this.button4.Enabled = true;
                    this.btnMoveTop.Enabled = true;
                    this.btnMoveBottom.Enabled = true;
                }
            }
            else
            {
                // 現在使用可能になっていたら
                if (this.button2.Enabled)
                {
                    // 使用不可にする
                    this.button2.Enabled = false;
                    this.button3.Enabled = false;
                    this.button4.Enabled = false;
                    this.btnMoveTop.Enabled = false;
                    this.btnMoveBottom.Enabled = false;
                }
            }
        }

        private void listBox2_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing in listBox2 disables button1 at once, before any selection change arrives.
            this.button1.Enabled = false;
            if (((e.Button & MouseButtons.Left) == MouseButtons.Left) && Control.ModifierKeys != Keys.Shift && Control.ModifierKeys != Keys.Control)
            {
                // A plain left press marks listBox2 as the pressed box and clears listBox1's mark.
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
            if (((e.Button & MouseButtons.Left) == MouseButtons.Left) && Control.ModifierKeys != Keys.Shift && Control.ModifierKeys != Keys.Control)
            {

                m_Drag1 = true;
            }
            else
            {
                m_Drag1 = false;
            }
        }

        private void listBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_Down2)
            {
                return;
            }
            // Restores MultiExtended, the same mode selectAll returns to.
            this.listBox1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            // 現在選択できなくなっていたら
            if (this.listBox1.SelectedItems.Count > 0)// 一つ以上選択されていたら
            {
                if (!this.button1.Enabled)
                {
                    // 選択可能にする
                    this.button1.Enabled = true;
                }
            }
            else
            {
                // 現在使用可能になっていたら
                if (this.button1.Enabled)
                {
                    // 使用不可にする
                    this.button1.Enabled = false;
                }
            }
        }

        private void listBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing in listBox1 disables the five listBox2 buttons at once.
            this.button2.Enabled = false;
            this.button3.Enabled = false;
            this.button4.Enabled = false;
            this.btnMoveTop.Enabled = false;
            this.btnMoveBottom.Enabled = false;
            if (((e.Button & MouseButtons.Left) == MouseButtons.Left) && Control.ModifierKeys != Keys.Shift && Control.ModifierKeys != Keys.Control)
            {
                // A plain left press marks listBox1 as the pressed box and clears listBox2's mark.
                m_Down1 = true;
                m_Down2 = false;
            }
        }

        #region Event
        /// <summary>
        /// Ctrl+A selects every row of the box.
        /// </summary>
        private void listBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                //selects all items
                selectAll(listBox1);

            }

        }

        private void listBox2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                //selects all items
                selectAll(listBox2);

            }
        }


        #endregion

        public void clearData()
        {
            // Each list is emptied and set to null; afterwards updateData, the move handlers and
            // FormClosed need these fields assigned again before they can run.
            if (this.m_displayColList != null)
            {
                this.m_displayColList.Clear();
                this.m_displayColList = null;
            }
            if (this.m_displayColListTmp != null)
            {
                this.m_displayColListTmp.Clear();
                this.m_displayColListTmp = null;
            }
            if (this.m_nonDisplayColList != null)
            {
                this.m_nonDisplayColList.Clear();
                this.m_nonDisplayColList = null;
            }
            if (this.m_nonDisplayColListTmp != null)
            {
                this.m_nonDisplayColListTmp.Clear();
                this.m_nonDisplayColListTmp = null;
            }
        }
        private void upClick()
        {
            // 先頭項目が含まれていたら
            if (this.listBox2.SelectedIndices.Contains(0))
            {
                return;
            }

            ListBox.SelectedIndexCollection selectIndices = this.listBox2.SelectedIndices;
            ArrayList indices = new ArrayList();

            // 上のインデックスで循環
            for (int i = 0; i < this.listBox2.Items.Count; i++)
            {
                // A selected row moves up by moving the row above it down: for selected i, row i-1
                // is taken out and reinserted at i. Example: [A,B,C] with C selected: B is removed
                // giving [A,C], reinserted at 2 giving [A,C,B], and 1 is recorded as C's new
                // index.
                if (selectIndices.Contains(i) && (i > 0))
                {
                    CURRENCYPAIR tmp = this.m_displayColListTmp[i - 1];
                    String tmpString = tmp.SymbolText;

                    this.m_displayColListTmp.RemoveAt(i - 1);
                    this.m_displayColListTmp.Insert(i, tmp);
                    indices.Add(i - 1);

                    this.listBox2.Items.RemoveAt(i - 1);
                    this.listBox2.Items.Insert(i, tmpString);
                }
            }

            // Selects exactly the recorded new positions and deselects every other row; with no
            // recorded positions no row is touched.
            for (int i = 0; i < this.listBox2.Items.Count; i++)
            {
                foreach (int index in indices)
                {
                    if (index == i)
                    {
                        this.listBox2.SetSelected(i, true);
                        break;
                    }
                    else
                    {
                        this.listBox2.SetSelected(i, false);
                    }
                }
            }
        }
        private void MoveToTop()
        {
            // Moves the selected listBox2 rows to the top, keeping their order; nothing happens
            // with no selection.
            if (listBox2.SelectedIndices.Count <= 0)
            {
                return;
            }
            // SelectedIndices is ascending, so a last value of count-1 means the selection is the
            // block 0..count-1 and already on top. Example: {0,1} has last 1 = 2-1, so it returns.
            if (listBox2.SelectedIndices[listBox2.SelectedIndices.Count-1] == listBox2.SelectedIndices.Count - 1)
            {
                return;
            }
            ArrayList indices = new ArrayList();
            // Indices are copied because the collection changes as rows move.
            for (int i = 0; i < listBox2.SelectedIndices.Count; i++)
            {
                indices.Add(listBox2.SelectedIndices[i]);
            }
            ArrayList indices2 = new ArrayList();
            // The i-th selected row is taken out and reinserted at position i (indices2.Count);
            // only rows between the new and old positions shift, so later, larger indices stay
            // valid. Example: [A,B,C,D] with {1,3}: B goes to 0 giving [B,A,C,D], then D goes to 1
            // giving [B,D,A,C], and indices2 is [0,1].
            for (int i = 0; i < indices.Count; i++)
            {
                CURRENCYPAIR tmp = this.m_displayColListTmp[(int)indices[i]];
                String tmpString = tmp.SymbolText;

                this.m_displayColListTmp.RemoveAt((int)indices[i]);
                this.m_displayColListTmp.Insert(indices2.Count, tmp);

                this.listBox2.Items.RemoveAt((int)indices[i]);
                this.listBox2.Items.Insert(indices2.Count, tmpString);
                indices2.Add(indices2.Count);
            }

            // Reselects only the rows now at the top.
            for (int i = 0; i < this.listBox2.Items.Count; i++)
            {
                foreach (int index in indices2)
                {
                    if (index == i)
                    {
                        this.listBox2.SetSelected(i, true);
                        break;
                    }
                    else
                    {
                        this.listBox2.SetSelected(i, false);
                    }
                }
            }
        }
        private void downClick()
        {
            // 最後項目が含まれていたら
            if (this.listBox2.SelectedIndices.Contains(this.listBox2.Items.Count - 1))
            {
                return;
            }

            ListBox.SelectedIndexCollection selectIndices = this.listBox2.SelectedIndices;
            ArrayList indices = new ArrayList();

            // 下のインデックスで循環
            for (int i = this.listBox2.Items.Count - 1; i >= 0; i--)
            {
                // Working from the bottom, the selected row itself is taken out and reinserted one
                // place lower. Example: [A,B,C] with A selected: A is removed giving [B,C],
                // reinserted at 1 giving [B,A,C], and 1 is recorded.
                if (selectIndices.Contains(i) && (i < (this.listBox2.Items.Count - 1)))
                {
                    CURRENCYPAIR tmp = this.m_displayColListTmp[i];
                    String tmpString = tmp.SymbolText;

                    this.m_displayColListTmp.RemoveAt(i);
                    this.m_displayColListTmp.Insert(i + 1, tmp);
                    indices.Add(i + 1);

                    this.listBox2.Items.RemoveAt(i);
                    this.listBox2.Items.Insert(i + 1, tmpString);
                }
            }

            // Selects exactly the recorded new positions, as in upClick.
            for (int i = 0; i <= this.listBox2.Items.Count - 1; i++)
            {
                foreach (int index in indices)
                {
                    if (index == i)
                    {
                        this.listBox2.SetSelected(i, true);
                        break;
                    }
                    else
                    {
                        this.listBox2.SetSelected(i, false);
                    }
                }
            }
        }
        private void MoveToBottom()
        {
            // Moves the selected rows to the bottom, keeping their order; nothing happens with no
            // selection.
            if (listBox2.SelectedIndices.Count <= 0)
            {
                return;
            }
            // A first selected index equal to count minus the number selected means the selection
            // is the block at the end. Example: 5 rows with {3,4}: 3 = 5-2, so it returns.
            if (listBox2.SelectedIndices[0] == this.listBox2.Items.Count - this.listBox2.SelectedIndices.Count)
            {
                return;
            }
            ArrayList indices = new ArrayList();
            for (int i = 0; i < listBox2.SelectedIndices.Count; i++)
            {
                indices.Add(listBox2.SelectedIndices[i]);
            }
            ArrayList indices2 = new ArrayList();
            int pp = this.listBox2.Items.Count - 1;
            // Selected rows are taken from the last one back, each reinserted at pp, which starts
            // at the last index and steps up by one. Example: [A,B,C,D] with {0,2}: C goes to 3
            // giving [A,B,D,C], then A goes to 2 giving [B,D,A,C]; indices2 is [3,2].
            for (int i = indices.Count - 1; i >= 0; i--)
            {
                CURRENCYPAIR tmp = this.m_displayColListTmp[(int)indices[i]];
                String tmpString = tmp.SymbolText;

                this.m_displayColListTmp.RemoveAt((int)indices[i]);
                this.m_displayColListTmp.Insert(pp, tmp);

                this.listBox2.Items.RemoveAt((int)indices[i]);
                this.listBox2.Items.Insert(pp, tmpString);
                indices2.Add(pp);
                pp--;
            }

            for (int i = 0; i <= this.listBox2.Items.Count - 1; i++)
            {
                foreach (int index in indices2)
                {
                    if (index == i)
                    {
                        this.listBox2.SetSelected(i, true);
                        break;
                    }
                    else
                    {
                        this.listBox2.SetSelected(i, false);
                    }
                }
            }
            // Scrolls to the last row, where the moved rows now are.
            this.listBox2.TopIndex = this.listBox2.Items.Count - 1;
        }
        private void selectAll(ListBox listbox)
        {
            listbox.BeginUpdate();
            // Switches to MultiSimple while every row is selected, then back to MultiExtended;
            // BeginUpdate and EndUpdate hold off repainting until the loop ends.
            listbox.SelectionMode = SelectionMode.MultiSimple;
            for (int i = 0; i < listbox.Items.Count; i++)
            {
                listbox.SetSelected(i, true);
                listbox.SelectedIndices.Add(i);
            }
            listbox.SelectionMode = SelectionMode.MultiExtended;
            listbox.EndUpdate();
        }

        private List<CURRENCYPAIR> CurrencyPairList()
        {
            // Returns the committed displayed list itself, not a copy.
            return this.m_displayColList;
        }

        private List<CURRENCYPAIR> CurrencyPairList_Nondisplay()
        {
            return this.m_nonDisplayColList;
        }

        /**
        //====================================================================
        //機能概要    ：[通貨ペア設定情報］を更新
        //パラメータ  ：
        //戻り値      ：
        //備考        ：
        //履歴        ：v1.0.0 初版作成　2006/10/19
        //====================================================================
        */
        public void saveSetting(string _userId, string _tab)
        {
            // Builds a comma-separated line from the committed lists: user id, tab, m_fromScreen,
            // displayed count, then displayed codes and then hidden codes, every field followed by
            // DELIMITER. Example: user u1, tab T, screen 2, displayed [A,B] and hidden [C] give
            // "u1,T,2,2,A,B,C,".
            List<CURRENCYPAIR> curencyPairList = CurrencyPairList();
            int displayCnt = 0;
            // displayCnt stays 0 for an empty list.
            if (curencyPairList != null && curencyPairList.Count > 0)
            {
                displayCnt = curencyPairList.Count;
            }

            string strConfig = _userId;
            strConfig += DELIMITER;
            strConfig += _tab;
            strConfig += DELIMITER;
            strConfig += m_fromScreen.ToString();
            strConfig += DELIMITER;
            strConfig += displayCnt.ToString();
            strConfig += DELIMITER;
            foreach (CURRENCYPAIR curencyPair in curencyPairList)
            {
                strConfig += curencyPair.SymbolCode;
                strConfig += DELIMITER;
            }
            foreach (CURRENCYPAIR curencyPair in CurrencyPairList_Nondisplay())
            {
                strConfig += curencyPair.SymbolCode;
                strConfig += DELIMITER;
            }
        }

        public void updateData(int _displayCnt, List<Penguin.AppCode.Data.Collection.CURRENCYPAIR> _list)
        {
            // Replaces both groups: the first _displayCnt entries of _list become displayed and
            // the rest hidden, in list order, in the committed lists, working lists and boxes
            // alike; _displayCnt must not exceed _list.Count. Example: 5 entries with _displayCnt
            // 2 give 2 displayed and 3 hidden.
            this.m_displayColList.Clear();
            this.m_displayColListTmp.Clear();
            listBox2.Items.Clear();
            this.m_nonDisplayColList.Clear();
            this.m_nonDisplayColListTmp.Clear();
            listBox1.Items.Clear();
            for (int i = 0; i < _displayCnt; i++)
            {
                CURRENCYPAIR curencyPair = _list[i];
                string iFont = curencyPair.SymbolText;
                this.m_displayColList.Add(curencyPair);
                this.m_displayColListTmp.Add(curencyPair);
                listBox2.Items.Add(iFont);

            }
            for (int i = _displayCnt; i < _list.Count; i++)
            {
                CURRENCYPAIR curencyPair = _list[i];
                string iFont = curencyPair.SymbolText;
                this.m_nonDisplayColList.Add(curencyPair);
                this.m_nonDisplayColListTmp.Add(curencyPair);
                listBox1.Items.Add(iFont);
            }
            ResetButton();
            this.listBox2.Focus();
        }

        public void updateDataAfterChange()
        {
            // Rebuilds only listBox1 from the committed hidden list; the working lists and
            // listBox2 are left as they are.
            listBox1.Items.Clear();
            for (int i = 0; i < this.m_nonDisplayColList.Count; i++)
            {
                string iFont = m_nonDisplayColList[i].SymbolText;
                listBox1.Items.Add(iFont);
            }
            ResetButton();
        }
        public void ResetButton()
        {
            // btnShowAll needs rows in listBox1; button5 and btnHideAll need rows in listBox2, so
            // button5 is disabled while nothing is displayed.
            if (listBox1.Items.Count > 0)
            {
                this.btnShowAll.Enabled = true;
            }
            else
            {
                this.btnShowAll.Enabled = false;
            }
            if (listBox2.Items.Count > 0)
            {
                this.button5.Enabled = this.btnHideAll.Enabled = true;
            }
            else
            {
                this.button5.Enabled = this.btnHideAll.Enabled = false;
            }
        }

        public List<CURRENCYPAIR> AllCurrencyPair()
        {
            // Returns a new list of the committed displayed pairs followed by the hidden ones;
            // with CurrencyPairDisplayCnt it gives the split that updateData takes.
            List<CURRENCYPAIR> allCurrencyPairs = new List<CURRENCYPAIR>(this.m_displayColList);
            allCurrencyPairs.AddRange(this.m_nonDisplayColList);
            return allCurrencyPairs;
        }
        
        public int CurrencyPairDisplayCnt()
        {
            return m_displayColList.Count;
        }

        private void btnShowAll_Click(object sender, EventArgs e)
        {
            CURRENCYPAIR curencyPair;
            ArrayList removeIndices = new ArrayList();
            // Reads the working list by listBox1 row index, relying on the two being
            // index-aligned; every hidden pair is appended to listBox2 in order and listBox1 ends
            // empty.
            for (int i = 0; i < listBox1.Items.Count; i++)
            {
                removeIndices.Add(this.m_nonDisplayColListTmp[i]);
            }

            for (int i = 0; i < removeIndices.Count; i++)
            {
                curencyPair = (CURRENCYPAIR)removeIndices[i];
                this.m_displayColListTmp.Add(curencyPair);
                this.listBox2.Items.Add(curencyPair.SymbolText);
                this.m_nonDisplayColListTmp.Remove(curencyPair);
                this.listBox1.Items.Remove(curencyPair.SymbolText);
            }
            ResetButton();
            listBox1.SelectedItem = null;
        }

        private void btnHideAll_Click(object sender, EventArgs e)
        {
            // Sets listBox1.TabStop, then moves every displayed pair to the end of listBox1;
            // listBox2 ends empty, so ResetButton disables button5.
            listBox1.TabStop = true;
            CURRENCYPAIR curencyPair;
            ArrayList removeIndices = new ArrayList();
            for (int i = 0; i < listBox2.Items.Count; i++)
            {
                removeIndices.Add(this.m_displayColListTmp[i]);
            }

            for (int i = 0; i < removeIndices.Count; i++)
            {
                curencyPair = (CURRENCYPAIR)removeIndices[i];
                this.m_nonDisplayColListTmp.Add(curencyPair);
                this.listBox1.Items.Add(curencyPair.SymbolText);
                this.m_displayColListTmp.Remove(curencyPair);
                this.listBox2.Items.Remove(curencyPair.SymbolText);
            }
            ResetButton();
            listBox2.SelectedItem = null;
        }

        private void btnMoveTop_Click(object sender, EventArgs e)
        {
            MoveToTop();
            this.listBox2.Focus();
        }

        private void btnMoveBottom_Click(object sender, EventArgs e)
        {
            MoveToBottom();
            this.listBox2.Focus();
        }

        private void enableDisableTabStop(bool _enable)
        {
            // With true, each box becomes a tab stop only if it has rows; with false, neither is.
            if (_enable)
            {
                if (listBox1.Items.Count > 0)
                {
                    listBox1.TabStop = true;
                }
                else
                {
                    listBox1.TabStop = false;
                }
                if (listBox2.Items.Count > 0)
                {
                    listBox2.TabStop = true;
                }
                else
                {
                    listBox2.TabStop = false;
                }
            }
            else
            {
                listBox1.TabStop = false;
                listBox2.TabStop = false;
            }
        }

        private void HRSFX020001_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_isChanged)
            {
                // copy
                this.m_displayColList = new List<CURRENCYPAIR>(this.m_displayColListTmp);
                this.m_nonDisplayColList = new List<CURRENCYPAIR>();
                // Hidden pairs are collected again in master order, taking the working-list object
                // with the same SymbolCode. Example: master [A,B,C,D] with working hidden [D,B]
                // gives committed hidden [B,D]; a working pair whose code is not in the master is
                // dropped.
                foreach (CURRENCYPAIR cur in CurencyPairs.Instance().Master)
                {
                    foreach (CURRENCYPAIR cur1 in this.m_nonDisplayColListTmp)
                    {
                        if (cur1.SymbolCode.Equals(cur.SymbolCode))
                        {
                            this.m_nonDisplayColList.Add(cur1);
                            break;
                        }
                    }
                }
                // Working lists become copies of the committed ones, so a later showing starts
                // from them.
                this.m_displayColListTmp = new List<CURRENCYPAIR>(this.m_displayColList);
                this.m_nonDisplayColListTmp = new List<CURRENCYPAIR>(this.m_nonDisplayColList);
            }
            else
            {
                #region InitForm();
                // Reverting rebuilds both boxes from the committed lists and resets the working
                // lists to copies of them, discarding every move since the last commit.
                this.listBox1.Items.Clear();
                this.listBox2.Items.Clear();
                foreach (CURRENCYPAIR curencyPair in this.m_displayColList)
                {
                    this.listBox2.Items.Add(curencyPair.SymbolText);
                }
                foreach (CURRENCYPAIR curencyPair in this.m_nonDisplayColList)
                {
                    this.listBox1.Items.Add(curencyPair.SymbolText);
                }
                this.m_displayColListTmp = new List<CURRENCYPAIR>(this.m_displayColList);
                this.m_nonDisplayColListTmp = new List<CURRENCYPAIR>(this.m_nonDisplayColList);
                #endregion
            }
            // Both branches end with no selection and the selection-dependent buttons disabled.
            this.listBox1.SelectedItem = null;
            this.listBox2.SelectedItem = null;
            this.button1.Enabled = false;
            this.button2.Enabled = false;
            this.button3.Enabled = false;
            this.button4.Enabled = false;
            this.btnMoveBottom.Enabled = false;
            this.btnMoveTop.Enabled = false;
        }
    }
}
