/*
 * Event handler for this dialog form that saves its settings.
 */
using Penguin.Dialogs;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Penguin.Forms
{
	public partial class HRSFX032002 : MasterDialog
	{
		/// <summary>
		/// Ignores sender and event arguments, so every invocation saves the same way.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			this.SaveSettings();
		}
	}
}
