using System.Resources;
using System.Windows.Forms;
using Penguin.Dialogs;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Core;
using Penguin.Data;
using Penguin.Languages;

namespace Penguin.Forms
{
	/// <summary>
	/// Summary description for HRSFX050004.
	/// </summary>
	public partial class HRSFX050004 : MasterDialog
	{

	}
}
