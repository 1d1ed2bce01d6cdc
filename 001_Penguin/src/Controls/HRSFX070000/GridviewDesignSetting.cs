/*
 * Base for design-setting panels, which must implement Save, GetData and UpdateColorLeftList.
 */
using System.Windows.Forms;

namespace Penguin.Controls.HRSFX070000
{
    public abstract class GridviewDesignSetting : ControlBase
    {
        public abstract void Save();
        public abstract void GetData();
        public abstract void UpdateColorLeftList();
    }

}
