using System.Windows.Forms;
using System.Resources;
using Penguin.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.Controls.Components;

namespace Penguin.AppCode
{
    // Comon.cs => Common.LoadData.cs       : read from res file
    // Common.DataProcess.cs                : function processing, calculate data
    // Common.UI.cs                         : functions update UI
    public partial class Common
    {
        /// <summary>
        /// The current theme (ThemeManager), under the names the screens read it by.
        /// </summary>
        public static ThemeManager Theme => ThemeManager.GetInstance();

        public static ThemeManager themeDefault => ThemeManager.GetInstance();

        public static ThemeManager getCommonDisplayColor()
        {
            return ThemeManager.GetInstance();
        }
    }
}
