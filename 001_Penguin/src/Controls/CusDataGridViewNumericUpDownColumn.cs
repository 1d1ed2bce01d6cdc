using System;
using System.Windows.Forms;

namespace Penguin.Controls
{
    /// <summary>
    /// Numeric up-down column whose cells may each carry their own limits (a lot that may not
    /// exceed the remaining amount of its row, for example). Every change of the edited text is
    /// passed to TextChangeProcessMethod with the edit box as sender.
    /// </summary>
    public class CusDataGridViewNumericUpDownColumn : DataGridViewColumn
    {
        private string _expressionRegular = string.Empty;
        private decimal _maximum = 100;
        private EventHandler _textChangeProcessMethod;

        public CusDataGridViewNumericUpDownColumn()
            : base(new CusDataGridViewNumericUpDownCell())
        {
        }

        /// <summary>
        /// Pattern that the edited text must match.
        /// </summary>
        public string ExpressionRegular
        {
            get { return _expressionRegular; }
            set { _expressionRegular = value; }
        }

        /// <summary>
        /// Upper limit of the cells that have none of their own.
        /// </summary>
        public decimal Maximum
        {
            get { return _maximum; }
            set { _maximum = value; }
        }

        public EventHandler TextChangeProcessMethod
        {
            get { return _textChangeProcessMethod; }
            set { _textChangeProcessMethod = value; }
        }

        internal void EditingTextChanged(object sender, EventArgs e)
        {
            if (_textChangeProcessMethod != null)
            {
                _textChangeProcessMethod(sender, e);
            }
        }

        public override object Clone()
        {
            CusDataGridViewNumericUpDownColumn column = (CusDataGridViewNumericUpDownColumn)base.Clone();
            column._expressionRegular = _expressionRegular;
            column._maximum = _maximum;
            column._textChangeProcessMethod = _textChangeProcessMethod;
            return column;
        }
    }

    public class CusDataGridViewNumericUpDownCell : DataGridViewTextBoxCell
    {
        private decimal? _maximum;
        private decimal _minimum;

        public CusDataGridViewNumericUpDownCell()
            : base()
        {
        }

        /// <summary>
        /// The cell's own upper limit, or the column's while the cell has none.
        /// </summary>
        public decimal Maximum
        {
            get
            {
                CusDataGridViewNumericUpDownColumn column = this.OwningColumn as CusDataGridViewNumericUpDownColumn;
                if (_maximum.HasValue || column == null)
                {
                    return _maximum ?? 0;
                }
                return column.Maximum;
            }
        }

        public decimal Minimum
        {
            get { return _minimum; }
        }

        /// <summary>
        /// Sets the limits of this cell, the one of row rowIndex in its column.
        /// </summary>
        public void SetMaximum(int rowIndex, decimal value)
        {
            _maximum = value;
        }

        public void SetMinimum(int rowIndex, decimal value)
        {
            _minimum = value;
        }

        public override object Clone()
        {
            CusDataGridViewNumericUpDownCell cell = (CusDataGridViewNumericUpDownCell)base.Clone();
            cell._maximum = _maximum;
            cell._minimum = _minimum;
            return cell;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            NumericUpDownEditingControlExt ctl = (NumericUpDownEditingControlExt)this.DataGridView.EditingControl;
            CusDataGridViewNumericUpDownColumn column = (CusDataGridViewNumericUpDownColumn)this.OwningColumn;
            ctl.Maximum = this.Maximum;
            ctl.Minimum = this.Minimum;
            ctl.RegularExpression = column.ExpressionRegular;
            TextBox textBox = (TextBox)ctl.Controls[1];
            if (initialFormattedValue != null && initialFormattedValue != DBNull.Value)
            {
                textBox.Text = initialFormattedValue.ToString();
            }
            // The grid shares one editing control between cells, so the handler is added for this
            // edit and removed again in DetachEditingControl.
            textBox.TextChanged -= column.EditingTextChanged;
            textBox.TextChanged += column.EditingTextChanged;
        }

        public override void DetachEditingControl()
        {
            NumericUpDownEditingControlExt ctl = this.DataGridView == null ? null : this.DataGridView.EditingControl as NumericUpDownEditingControlExt;
            CusDataGridViewNumericUpDownColumn column = this.OwningColumn as CusDataGridViewNumericUpDownColumn;
            if (ctl != null && column != null)
            {
                ((TextBox)ctl.Controls[1]).TextChanged -= column.EditingTextChanged;
            }
            base.DetachEditingControl();
        }

        public override Type EditType
        {
            get { return typeof(NumericUpDownEditingControlExt); }
        }

        public override Type ValueType
        {
            get { return typeof(decimal); }
        }

        public override object DefaultNewRowValue
        {
            get { return 0; }
        }
    }
}
