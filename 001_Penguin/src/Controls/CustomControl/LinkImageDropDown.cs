/*
 * Shows a grid of image items inside a drop-down and reports the chosen one to a LinkCombobox.
 * SetData copies three parallel lists (normal images, hover images, string values), and
 * GenerateDataSource builds one LinkItemImage per position in a top-down flow panel, tagging each
 * item with its value. Mouse handlers swap between the normal and hover images. A click selects
 * the item through SetItemSelected and closes the hosting ToolStripDropDown. Arrow keys move focus
 * among the items through the temp cursor, and a short timer keeps retrying focus on the selected
 * item until it takes it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Controls.CustomControl
{
    /// <summary>
    /// Summary description for LinkImageDropDown.
    /// </summary>
    public class LinkImageDropDown : System.Windows.Forms.UserControl
    {
        #region Members 

        /// <summary>
        /// Drives repeated attempts to focus the selected item; timerAutoFocus_Tick turns it off
        /// once the item reports Focused.
        /// </summary>
        private Timer m_timerAutoFocus;

        #endregion

        #region Attribute

        private Font defaultFont = new Font(js.bta(241603), 11.4f, FontStyle.Regular, GraphicsUnit.Pixel);

        /// <summary>
        /// Step count used by the Up and Down keys, which move this many positions in control
        /// order; UpdateItemSize also sizes the control to five item heights.
        /// </summary>
        private int COLUMN_NUMBER = 5;

        private LinkCombobox _parentCombobox;

        /// <summary>
        /// Parallel lists indexed by item position: entry i of each list belongs to the i-th
        /// generated item, and the value at i is also that item's Tag.
        /// </summary>
        private ArrayList lstImages;
        private ArrayList lstImages_hover;
        private ArrayList lstValues;

        /// <summary>
        /// Keyboard cursor for ProcessCmdKey; SetItemSelected resets it to null so the next key
        /// press starts from currentItemSelected.
        /// </summary>
        private LinkItemImage temp;

        /// <summary>
        /// Last item chosen through SetItemSelected; the focus timer and the arrow keys start from
        /// it.
        /// </summary>
        private LinkItemImage currentItemSelected;

        private System.ComponentModel.IContainer components;

        private FlowLayoutPanel mainPanel;

        #region Properties

        public enum SizeMode
        {
            UseComboSize = 0,
            UseControlSize,
            UseDropDownSize
        }

        /// <summary>
        /// Receives the selected value, and item_MouseLeave reads its SelectedIndex, so it has to
        /// be set before the mouse leaves any item.
        /// </summary>
        public LinkCombobox ParentCombobox
        {
            get
            {
                return _parentCombobox;
            }

            set
            {
                _parentCombobox = value;
            }
        }

        /// <summary>
        /// Unlike SetData, the setter stores the given list itself and does not rebuild the items.
        /// </summary>
        public System.Collections.ArrayList LstValues
        {
            get
            {
                return lstValues;
            }

            set
            {
                lstValues = value;
            }
        }
        #endregion

        #endregion

        #region Class Predefine

        #endregion

        #region Constructors and Destructor
        /// <summary>
        /// Creates the focus timer but no items; SetData must be called before anything is shown.
        /// </summary>
        public LinkImageDropDown()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The timer is only set up here; SetItemSelected enables it once it has chosen an
            // item.
            m_timerAutoFocus = new Timer();
            m_timerAutoFocus.Interval = 1;
            m_timerAutoFocus.Tick += new EventHandler(timerAutoFocus_Tick);

        }

        /// <summary>
        /// Same as the default constructor, then loads and builds the items straight away.
        /// </summary>
        public LinkImageDropDown(ArrayList images, ArrayList images_hover, ArrayList values)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            m_timerAutoFocus = new Timer();
            m_timerAutoFocus.Interval = 1;
            m_timerAutoFocus.Tick += new EventHandler(timerAutoFocus_Tick);

            SetData(images, images_hover, values);
        }

        #endregion

        #region Static Methods


        #endregion

        #region Public Methods

        /// <summary>
        /// Copies each list, so later changes to the caller's lists do not reach the items, then
        /// rebuilds every item; images and values must have at least as many entries as images.
        /// </summary>
        public void SetData(ArrayList images, ArrayList images_hover, ArrayList values)
        {
            // Auto-scroll is turned off each time new data is loaded.
            mainPanel.AutoScroll = false;
            lstImages = new ArrayList(images);
            lstImages_hover = new ArrayList(images_hover);
            lstValues = new ArrayList(values);
            GenerateDataSource();
        }

        /// <summary>
        /// Highlights the item whose Tag equals value, makes it current, passes the value to the
        /// parent combobox and starts the focus timer; an unmatched value changes nothing except
        /// clearing the cursor.
        /// </summary>
        public void SetItemSelected(string value)
        {
            temp = null;

            // Builds the items on demand if none exist yet; this still does nothing when no images
            // have been loaded.
            if (mainPanel.Controls == null || mainPanel.Controls.Count == 0)
            {
                GenerateDataSource();
            }

            foreach (Control item in mainPanel.Controls)
            {
                LinkItemImage picItem = item as LinkItemImage;
                string itemTag = item.Tag.ToString();
                if (itemTag.Equals(value))
                {
                    // The hover image is found by looking the value up in lstValues, which gives
                    // the same position the item was built from.
                    picItem.Image = (Image)(lstImages_hover[lstValues.IndexOf(value)]);
                    picItem.Focus();
                    mainPanel.GetNextControl(picItem, true);
                    currentItemSelected = picItem;

                    if (_parentCombobox != null)
                    {
                        _parentCombobox.SetSelectedValue(itemTag);
                    }

                    if (m_timerAutoFocus == null)
                    {
                        m_timerAutoFocus = new Timer();
                        m_timerAutoFocus.Interval = 1;
                        m_timerAutoFocus.Tick += new EventHandler(timerAutoFocus_Tick);
                    }

                    // Focus() can fail while the drop-down is not yet shown, so the timer keeps
                    // retrying until the item actually holds focus.
                    m_timerAutoFocus.Enabled = true;
                }

            }
        }

        /// <summary>
        /// Resizes every item by the ratio and keeps only the last item's returned size. For ratios
        /// above 1, the control is one pixel wider than that item and five item heights plus 5
        /// tall, so a 120x20 item gives 121x105. Otherwise it falls back to a fixed 121x106.
        /// </summary>
        public Size UpdateItemSize(float heigh_ratio)
        {
            Size lstBoxSize = new System.Drawing.Size();

            foreach (Control item in mainPanel.Controls)
            {
                lstBoxSize = (item as LinkItemImage).UpdateImageSize(heigh_ratio);
            }

            if (heigh_ratio > 1)
            {
                this.Size = new Size(lstBoxSize.Width + 1, lstBoxSize.Height * 5 + 5);
            }
            else
            {
                this.Size = new Size(121, 106);
            }

            return this.Size;
        }

        /// <summary>
        /// Replaces all items with fresh ones built from the stored lists, in list order; with no
        /// images loaded it returns early and leaves any existing items in place.
        /// </summary>
        public void GenerateDataSource()
        {
            if (lstImages == null || lstImages.Count == 0)
            {
                return;
            }

            mainPanel.Controls.Clear();

            for (int i = 0; i < lstImages.Count; i++)
            {
                Image image = (Image)lstImages[i];
                string content = (string)lstValues[i];

                LinkItemImage imgItem = new LinkItemImage();
                imgItem.Image = image;
                imgItem.Tag = content;
                imgItem.SizeMode = PictureBoxSizeMode.StretchImage;

                // Each item matches its image size plus two pixels of height.
                imgItem.Size = new Size(image.Width, image.Height + 2);

                imgItem.Click += new EventHandler(item_Click);
                imgItem.MouseMove += new MouseEventHandler(item_MouseMove);
                imgItem.MouseLeave += new EventHandler(item_MouseLeave);

                mainPanel.Controls.Add(imgItem);
            }
        }

        /// <summary>
        /// While the mouse is over an item, that item shows its hover image; an item whose Tag is
        /// not in lstValues is left alone.
        /// </summary>
        private void item_MouseMove(object sender, MouseEventArgs e)
        {
            int index = lstValues.IndexOf(((LinkItemImage)sender).Tag);
            if (index >= 0)
            {
                ((LinkItemImage)sender).Image = (Image)lstImages_hover[index];
                ((LinkItemImage)sender).Invalidate();
            }
        }

        /// <summary>
        /// On leaving an item, it keeps its hover image only if its position equals the combobox's
        /// SelectedIndex; otherwise it goes back to the normal image.
        /// </summary>
        private void item_MouseLeave(object sender, EventArgs e)
        {
            int index = lstValues.IndexOf(((LinkItemImage)sender).Tag);
            if (index >= 0)
            {
                if (_parentCombobox.SelectedIndex == index)
                {
                    ((LinkItemImage)sender).Image = (Image)lstImages_hover[index];
                    ((LinkItemImage)sender).Invalidate();
                }
                else
                {
                    ((LinkItemImage)sender).Image = (Image)lstImages[index];
                    ((LinkItemImage)sender).Invalidate();
                }
            }
        }
        #endregion

        #region Override 

        /// <summary>
        /// Arrow keys move focus without changing the selection. Up and Down step five positions,
        /// Left and Right step one, and each wraps to the other end when a step returns null. For
        /// Up/Down the wrap only happens with more than five items, so if stepping back past the
        /// first item returns null, Up from the third of twelve items visits the second, first,
        /// twelfth, eleventh and lands on the tenth. A key with no cursor is swallowed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (temp == null)
                {
                    temp = currentItemSelected;
                }

                // Up and Down move focus by five control-order positions.
                if ((keyData & Keys.KeyCode) == Keys.Up)
                {
                    if (temp == null)
                    {
                        return true;
                    }

                    Control button = temp;
                    for (int j = COLUMN_NUMBER; j > 0; j--)
                    {
                        button = this.mainPanel.GetNextControl(button, false);
                        if (button == null && this.mainPanel.Controls.Count > COLUMN_NUMBER)
                        {
                            button = (LinkItemImage)this.mainPanel.Controls[this.mainPanel.Controls.Count - 1];
                        }
                    }

                    if (button != null)
                    {
                        button.Focus();
                        temp = (LinkItemImage)button;
                        return true;
                    }
                }

                // The check for Down starts a separate if chain, so an Up press that found no
                // target falls through these checks to the base handler.
                if ((keyData & Keys.KeyCode) == Keys.Down)
                {
                    if (temp == null)
                    {
                        return true;
                    }

                    Control button = temp;
                    for (int j = COLUMN_NUMBER; j > 0; j--)
                    {
                        button = this.mainPanel.GetNextControl(button, true);
                        if (button == null && this.mainPanel.Controls.Count > COLUMN_NUMBER)
                        {
                            button = (LinkItemImage)this.mainPanel.Controls[0];
                        }
                    }

                    if (button != null)
                    {
                        button.Focus();
                        temp = (LinkItemImage)button;
                        return true;
                    }
                }
                else if ((keyData & Keys.KeyCode) == Keys.Right)
                {
                    if (temp == null)
                    {
                        return true;
                    }

                    Control button = temp;
                    button = this.mainPanel.GetNextControl(button, true);
                    if (button == null && this.mainPanel.Controls.Count > 0)
                    {
                        button = (LinkItemImage)this.mainPanel.Controls[0];
                    }

                    if (button != null)
                    {
                        button.Focus();
                        temp = (LinkItemImage)button;
                        return true;
                    }
                }
                else if ((keyData & Keys.KeyCode) == Keys.Left)
                {
                    if (temp == null)
                    {
                        return true;
                    }

                    Control button = temp;
                    button = this.mainPanel.GetNextControl(button, false);
                    if (button == null && this.mainPanel.Controls.Count > 0)
                    {
                        button = (LinkItemImage)this.mainPanel.Controls[this.mainPanel.Controls.Count - 1];
                    }

                    if (button != null)
                    {
                        button.Focus();
                        temp = (LinkItemImage)button;
                        return true;
                    }
                }
            }
            catch (Exception exc)
            {
                // Any failure during navigation is shown to the user, and the key then goes to the
                // base handler.
                MessageBox.Show(exc.ToString());
            }

            // Keys that were not handled above, and arrow moves that found no target, go to the
            // default processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Resets every other item to its normal image, assuming child order matches list order as
        /// GenerateDataSource builds it. It then selects and closes only when hosted in a known
        /// drop-down container.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            LinkItemImage currentItem = sender as LinkItemImage;
            int index = 0;
            foreach (Control item in mainPanel.Controls)
            {
                if (item != currentItem)
                {
                    ((LinkItemImage)item).Image = (Image)lstImages[index];
                }
                index++;
            }

            // When hosted in a ResizableDropDownContainer, the drop-down to close is that
            // container's parent, cast to ToolStripDropDown.
            if (this.Parent != null && this.Parent is Controls.HRSFX067000.CustomComboBox.ResizableDropDownContainer)
            {
                this.SetItemSelected(currentItem.Tag.ToString());

                ((ToolStripDropDown)((Controls.HRSFX067000.CustomComboBox.ResizableDropDownContainer)this.Parent).Parent).Close();
            }
            else if (this.Parent != null && this.Parent is ToolStripDropDown)
            {
                this.SetItemSelected(currentItem.Tag.ToString());

                ((ToolStripDropDown)this.Parent).Close();
            }
        }
        #endregion    

        /// <summary>
        /// Retries focus on the selected item every tick and syncs the keyboard cursor with it; the
        /// timer stops only once focus has been taken.
        /// </summary>
        private void timerAutoFocus_Tick(object sender, EventArgs e)
        {
            if (currentItemSelected != null)
            {
                currentItemSelected.Focus();
                temp = currentItemSelected;

                if (currentItemSelected.Focused)
                {
                    m_timerAutoFocus.Enabled = false;
                    return;
                }

                if (m_timerAutoFocus == null)
                {
                    m_timerAutoFocus = new Timer();
                    m_timerAutoFocus.Interval = 1;
                    m_timerAutoFocus.Tick += new EventHandler(timerAutoFocus_Tick);
                }

                m_timerAutoFocus.Enabled = true;
            }
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on the managed path; the base call runs in both cases.
            if (disposing)
            {
                if (this.components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.SystemColors.Window;
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(225, 35);
            this.mainPanel.TabIndex = 0;
            // 
            // LinkImageDropDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainPanel);
            this.Name = "LinkImageDropDown";
            this.Size = new System.Drawing.Size(225, 35);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
