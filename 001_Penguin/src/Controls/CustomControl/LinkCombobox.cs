using System.Collections;
using System.Windows.Forms;
using Penguin.Properties;

namespace Penguin.Controls.CustomControl
{
    /// <summary>
    /// Combo box of the window-link colours. It fills itself: index 0 is no link, then red,
    /// blue, yellow and green, each shown as its picture. The list opens as a LinkImageDropDown,
    /// whose items carry the index as their value.
    /// </summary>
    public class LinkCombobox : Penguin.Controls.HRSFX067000.CustomComboBox.CustomComboBox
    {
        private readonly LinkImageDropDown _imageDropDown;
        private int _restoreIndex = -1;

        public LinkCombobox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;

            ArrayList images = new ArrayList { Resources.no_link, Resources.red_link, Resources.blue_link, Resources.yellow_link, Resources.green_link };
            ArrayList imagesHover = new ArrayList { Resources.no_link_hover, Resources.red_link_hover, Resources.blue_link_hover, Resources.yellow_link_hover, Resources.green_link_hover };
            ArrayList values = new ArrayList();
            for (int i = 0; i < images.Count; i++)
            {
                values.Add(i.ToString());
                Items.Add(new ComboBoxItem(string.Empty, i, (System.Drawing.Image)images[i]));
            }

            _imageDropDown = new LinkImageDropDown(images, imagesHover, values);
            _imageDropDown.ParentCombobox = this;
            AllowResizeDropDown = false;
            DropDownSizeMode = SizeMode.UseControlSize;
            DropDownControl = _imageDropDown;
            _imageDropDown.UpdateItemSize(1f);
            ResizeControlByMyDropDownControl(_imageDropDown);
            SelectedIndex = 0;
        }

        /// <summary>
        /// A saved link index that could not be selected yet; -1 when there is none.
        /// </summary>
        public int RestoreIndex
        {
            get { return _restoreIndex; }
            set { _restoreIndex = value; }
        }

        /// <summary>
        /// Selects the item whose value is given, as the drop-down's items call it.
        /// </summary>
        public void SetSelectedValue(string value)
        {
            int index = _imageDropDown.LstValues.IndexOf(value);
            if (index >= 0 && index != SelectedIndex)
            {
                SelectedIndex = index;
            }
        }

        protected override void OnDropDownShowing()
        {
            if (SelectedIndex >= 0)
            {
                _imageDropDown.SetItemSelected(SelectedIndex.ToString());
            }
        }
    }
}
