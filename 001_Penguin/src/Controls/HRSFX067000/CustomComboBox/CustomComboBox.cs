using System;
using System.Drawing;
using System.Windows.Forms;
using Penguin.Controls.CustomControl;

namespace Penguin.Controls.HRSFX067000.CustomComboBox
{
    /// <summary>
    /// Combo box that opens DropDownControl in a popup instead of its own list. The popup is a
    /// ToolStripDropDown holding a ResizableDropDownContainer that holds the control; the control
    /// chooses by writing the item text to the popup's Text and closing it (MyDropDownControl),
    /// or by calling the owner directly (LinkImageDropDown). Without a DropDownControl it is a
    /// plain combo box whose owner-drawn items may be ComboBoxItems with images.
    /// </summary>
    public class CustomComboBox : ComboBox
    {
        public enum SizeMode
        {
            UseComboSize = 0,
            UseControlSize,
            UseDropDownSize
        }

        private Control _dropDownControl;
        private ToolStripDropDown _dropDown;
        private ResizableDropDownContainer _container;
        private bool _allowResizeDropDown = true;
        private SizeMode _dropDownSizeMode = SizeMode.UseComboSize;
        private Size _dropSize = new Size(121, 106);
        private Size _controlSize = new Size(1, 1);

        public CustomComboBox()
        {
        }

        #region Properties
        public Control DropDownControl
        {
            get { return _dropDownControl; }
            set
            {
                if (_dropDownControl == value)
                {
                    return;
                }
                _dropDownControl = value;
                if (_dropDown != null)
                {
                    _dropDown.Dispose();
                    _dropDown = null;
                    _container = null;
                }
                if (value == null)
                {
                    return;
                }
                _controlSize = value.Size;
                _container = new ResizableDropDownContainer(value);
                _container.Resizable = _allowResizeDropDown;
                ToolStripControlHost host = new ToolStripControlHost(_container);
                host.Margin = Padding.Empty;
                host.Padding = Padding.Empty;
                host.AutoSize = false;
                _dropDown = new ToolStripDropDown();
                _dropDown.Padding = Padding.Empty;
                _dropDown.AutoSize = false;
                _dropDown.Items.Add(host);
                _dropDown.Closed += DropDown_Closed;
                ApplyDropDownSize();
            }
        }

        public bool AllowResizeDropDown
        {
            get { return _allowResizeDropDown; }
            set
            {
                _allowResizeDropDown = value;
                if (_container != null)
                {
                    _container.Resizable = value;
                }
            }
        }

        public SizeMode DropDownSizeMode
        {
            get { return _dropDownSizeMode; }
            set
            {
                _dropDownSizeMode = value;
                ApplyDropDownSize();
            }
        }

        /// <summary>
        /// Popup size in UseDropDownSize mode; UseComboSize takes only its height.
        /// </summary>
        public Size DropSize
        {
            get { return _dropSize; }
            set
            {
                _dropSize = value;
                ApplyDropDownSize();
            }
        }

        /// <summary>
        /// Popup size in UseControlSize mode, taken from the drop-down control.
        /// </summary>
        public Size ControlSize
        {
            get { return _controlSize; }
            set
            {
                _controlSize = value;
                ApplyDropDownSize();
            }
        }

        public bool IsDroppedDown
        {
            get { return _dropDown != null && _dropDown.Visible; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Scales the drop-down control's items by heightRatio and fits the popup to it.
        /// </summary>
        public void UpdateDropDownSize(float heightRatio)
        {
            if (_dropDownControl is MyDropDownControl)
            {
                ((MyDropDownControl)_dropDownControl).UpdateButtonSize(heightRatio);
            }
            else if (_dropDownControl is LinkImageDropDown)
            {
                ((LinkImageDropDown)_dropDownControl).UpdateItemSize(heightRatio);
            }
            ResizeControlByMyDropDownControl(_dropDownControl);
        }

        /// <summary>
        /// Takes the control's current size as the popup size.
        /// </summary>
        public void ResizeControlByMyDropDownControl(Control control)
        {
            if (control == null)
            {
                return;
            }
            ControlSize = control.Size;
        }

        public void ShowDropDown()
        {
            if (_dropDown == null)
            {
                return;
            }
            ApplyDropDownSize();
            OnDropDownShowing();
            _dropDown.Show(this, new Point(0, Height));
            _dropDownControl.Focus();
        }

        public void HideDropDown()
        {
            if (_dropDown != null)
            {
                _dropDown.Close();
            }
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Marks the current item in the drop-down control before the popup opens.
        /// </summary>
        protected virtual void OnDropDownShowing()
        {
            _dropDown.Text = Text;
            if (_dropDownControl is MyDropDownControl)
            {
                ((MyDropDownControl)_dropDownControl).SetItemSelected(Text);
            }
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            if (_dropDown != null)
            {
                // The own list is closed again at once and the popup opens in its place.
                BeginInvoke((MethodInvoker)delegate
                {
                    DroppedDown = false;
                    ShowDropDown();
                });
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                base.OnDrawItem(e);
                return;
            }
            e.DrawBackground();
            object item = Items[e.Index];
            ComboBoxItem comboItem = item as ComboBoxItem;
            if (comboItem != null && comboItem.Image != null)
            {
                Rectangle rect = new Rectangle(e.Bounds.X + 1, e.Bounds.Y + (e.Bounds.Height - comboItem.Image.Height) / 2, comboItem.Image.Width, comboItem.Image.Height);
                e.Graphics.DrawImage(comboItem.Image, rect);
            }
            else
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _dropDown != null)
            {
                _dropDown.Dispose();
                _dropDown = null;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Private methods
        private void ApplyDropDownSize()
        {
            if (_dropDown == null)
            {
                return;
            }
            Size size;
            switch (_dropDownSizeMode)
            {
                case SizeMode.UseControlSize:
                    size = _controlSize;
                    break;
                case SizeMode.UseDropDownSize:
                    size = _dropSize;
                    break;
                default:
                    size = new Size(Width, _dropSize.Height);
                    break;
            }
            _container.Size = size;
            _dropDown.Items[0].Size = size;
            _dropDown.Size = size;
        }

        /// <summary>
        /// A text left on the popup selects the item with that text.
        /// </summary>
        private void DropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            string text = _dropDown.Text;
            if (!string.IsNullOrEmpty(text) && text != Text)
            {
                int index = FindStringExact(text);
                if (index >= 0)
                {
                    SelectedIndex = index;
                }
            }
            Focus();
        }
        #endregion
    }
}
