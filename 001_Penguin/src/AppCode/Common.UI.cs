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
       
    }
}
