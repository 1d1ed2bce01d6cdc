using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Penguin.Controls
{
    /// <summary>
    /// Controls for DataGridView cells
    /// </summary>
    public class DataGridViewNumericUpDownColumnExt : DataGridViewColumn
    {
        private int m_DecimalPlaces;

        /// <summary>
        /// String for regex
        /// </summary>
        public string RegularExpression
        {
            get
            {
                return m_RegularExpression;
            }
            set
            {
                m_RegularExpression = value;
            }
        }
        /// <summary>
        /// Decimal places in control
        /// </summary>
        public int DecimalPlaces
        {
            get
            {
                return m_DecimalPlaces;
            }
            set
            {
                m_DecimalPlaces = value;
            }
        }

        private decimal m_Minimum;

        /// <summary>
        /// Minimum cell value
        /// </summary>
        public decimal Minimum
        {
            get
            {
                return m_Minimum;
            }
            set
            {
                m_Minimum = value;
            }
        }
        private string m_RegularExpression = string.Empty;

        /// <summary>
        /// Maximum cell value
        /// </summary>
        public decimal Maximum { get => m_Maximum; set => m_Maximum = value; }
        /// <summary>
        /// Amount to change the number by
        /// </summary>
        public decimal Increment { get => m_Increment; set => m_Increment = value; }

        private decimal m_Maximum = 100;

        private decimal m_Increment = 1;

        /// <summary>
        /// Constructor for cell value controller
        /// </summary>
        public DataGridViewNumericUpDownColumnExt() : base()
        {
            // Every cell added to this column is created from this template.
            this.CellTemplate = new DataGridViewNumbericUpDownCellExt();
        }

        /// <summary>
        /// Gets or sets the cell template, verifies type
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Only this cell type or one of its base types passes the check; a null template
                // is allowed through.
                if ((value != null) && !value.GetType().IsAssignableFrom(typeof(DataGridViewNumbericUpDownCellExt)))
                {
                    throw new InvalidCastException("Must be a DataGridViewNumbericUpDownCell");
                }
                base.CellTemplate = value;
            }
        }
    }

    internal class DataGridViewNumbericUpDownCellExt : DataGridViewTextBoxCell
    {
        public DataGridViewNumbericUpDownCellExt() : base()
        {
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // The grid's editing control is expected to be the type given by EditType, and this
            // cell's column is expected to be the extended column, since both casts throw
            // otherwise.
            NumericUpDownEditingControlExt ctl = (NumericUpDownEditingControlExt)this.DataGridView.EditingControl;
            DataGridViewNumericUpDownColumnExt column = (DataGridViewNumericUpDownColumnExt)this.DataGridView.Columns[this.ColumnIndex];
            // The column's limits are copied onto the shared editing control each time editing
            // starts, so every edit session uses the current column settings.
            ctl.Maximum = column.Maximum;
            ctl.Minimum = column.Minimum;
            ctl.Increment = column.Increment;
            ctl.RegularExpression = column.RegularExpression;
            ctl.DecimalPlaces = column.DecimalPlaces;

            if (this.RowIndex >= 0)
            {
                if (initialFormattedValue != DBNull.Value)
                {
                    // An empty cell still needs a numeric Value, so Value is set to Minimum when
                    // Minimum is positive and to 0 otherwise, keeping it inside the allowed range.
                    if (initialFormattedValue.ToString() == string.Empty)
                    {
                        if (ctl.Minimum > 0)
                        {
                            ctl.Value = ctl.Minimum;
                        }
                        else
                            ctl.Value = 0;
                    }
                    ((TextBox)ctl.Controls[1]).Text = initialFormattedValue.ToString();
                }
            }
        }

        public override Type EditType
        {
            get
            {
                return typeof(NumericUpDownEditingControlExt);
            }
        }

        public override Type ValueType
        {
            get
            {
                return typeof(decimal);
            }
        }

        public override object DefaultNewRowValue
        {
            get
            {
                return 0;
            }
        }
    }

    internal class SoundNumericUpDown : NumericUpDown
    {
        public override void UpButton()
        {
            base.UpButton();
            TextBox txt = (TextBox)this.Controls[1];
            // When the value reaches 0 the inner text box shows a word in place of the number,
            // chosen by the direction of the step.
            if (Value == 0)
            {
                txt.Text = "Default";
            }
        }

        public override void DownButton()
        {
            base.DownButton();
            TextBox txt = (TextBox)this.Controls[1];
            if (Value == 0)
            {
                txt.Text = "Silence";
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            Rectangle theVisibleRectangle = this.RectangleToScreen(this.ClientRectangle);
            Point mousePoint = MousePosition;
            // The wheel only changes the value while the pointer is over the control, so scrolling
            // the form does not alter a focused box that sits elsewhere.
            if (theVisibleRectangle.Contains(mousePoint))
            {
                base.OnMouseWheel(e);
            }
        }
    }

    internal class NumericUpDownEditingControlExt : NumericUpDown, IDataGridViewEditingControl
    {
        private DataGridView dataGridViewControl;
        private bool valueIsChanged;
        private int rowIndexNum;
        private TextBox txtTemp;
        private string strTemp;
        private int startIndex;
        private string strFormat;
        private string m_RegularExpression;

        /// <summary>
        /// String for regex
        /// </summary>
        public string RegularExpression
        {
            get
            {
                return m_RegularExpression;
            }
            set
            {
                m_RegularExpression = value;
            }
        }

        public NumericUpDownEditingControlExt() : base()
        {
            this.TextAlign = HorizontalAlignment.Right;
            txtTemp = (TextBox)this.Controls[1];
            // Every text change is checked against RegularExpression and marks the grid cell
            // dirty.
            txtTemp.TextChanged += new EventHandler(this.txt_TextChanged);
        }

        public override void DownButton()
        {
            base.DownButton();
            if (txtTemp.Text.Equals(string.Empty))
            {
                txtTemp.Text = "0";
                strFormat = ".";
                strFormat = strFormat.PadRight(2 + DecimalPlaces, '0');
                this.Value.ToString(strFormat);
            }
        }

        public object EditingControlFormattedValue
        {
            get
            {
                // An empty text box is reported as an empty string, not as the current Value, so
                // the cell can stay blank.
                if (txtTemp.Text == string.Empty)
                {
                    return string.Empty;
                }
                return this.Value.ToString();
            }
            set
            {
                if (value is String)
                {
                    // Only string values are parsed. A string that is not a number, or one outside
                    // Minimum..Maximum, throws.
                    this.Value = Decimal.Parse(value.ToString());
                }
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            strFormat = "#,##0";
            // The format starts as "#,##0" (five characters), and PadRight to 2 + DecimalPlaces
            // only lengthens it once DecimalPlaces is above 3.
            strFormat = strFormat.PadRight(2 + DecimalPlaces, '0');
            if (txtTemp.Text == string.Empty)
            {
                return string.Empty;
            }
            return this.Value.ToString(strFormat);
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.ForeColor = Color.Black;
            this.BackColor = Color.White;
        }

        public int EditingControlRowIndex
        {
            get
            {
                return rowIndexNum;
            }
            set
            {
                rowIndexNum = value;
            }
        }

        public override void UpButton()
        {
            // Stepping up from an empty box sets Value to Minimum when Minimum is positive, or to
            // 0 otherwise, instead of leaving the result of the step.
            if (((TextBox)this.Controls[1]).Text.Equals(string.Empty))
            {
                base.UpButton();
                if (this.Minimum > 0)
                {
                    this.Value = this.Minimum;
                }
                else
                {
                    this.Value = 0;
                }
            }
            else
            {
                base.UpButton();
            }
        }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Every key is claimed so the grid does not use arrow or navigation keys while the
            // cell is being edited.
            return true;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }

        public DataGridView EditingControlDataGridView
        {
            get
            {
                return dataGridViewControl;
            }
            set
            {
                dataGridViewControl = value;
            }
        }

        public bool EditingControlValueChanged
        {
            get
            {
                return valueIsChanged;
            }
            set
            {
                valueIsChanged = value;
            }
        }

        public Cursor EditingControlCursor
        {
            get
            {
                return base.Cursor;
            }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            valueIsChanged = true;
            // The grid is told the cell changed so the edit is committed. This assumes the grid
            // has already set EditingControlDataGridView.
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            Rectangle theVisibleRectangle = this.RectangleToScreen(this.ClientRectangle);
            Point mousePoint = MousePosition;
            if (theVisibleRectangle.Contains(mousePoint))
            {
                base.OnMouseWheel(e);
            }
        }

        #region IDataGridViewEditingControl Members

        Cursor IDataGridViewEditingControl.EditingPanelCursor
        {
            get
            {
                return base.Cursor;
            }
        }

        #endregion IDataGridViewEditingControl Members

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The caret position is saved before each key so a rejected edit can put it back. The
            // base key handling is not called.
            startIndex = txtTemp.SelectionStart;
        }

        private void txt_TextChanged(object sender, System.EventArgs e)
        {
            // strTemp holds the last text that matched. When the new text fails the pattern it is
            // put back, which fires this handler again, and that pass skips the check because the
            // text now equals strTemp.
            if (txtTemp.Text != strTemp && !string.IsNullOrEmpty(RegularExpression))
            {
                System.Text.RegularExpressions.Regex rTemp = new System.Text.RegularExpressions.Regex(this.RegularExpression);
                if (!rTemp.IsMatch(txtTemp.Text))
                {
                    txtTemp.Text = strTemp;
                    txtTemp.SelectionStart = startIndex;
                }
                else
                {
                    strTemp = txtTemp.Text;
                }
            }
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
        }
    }
}
