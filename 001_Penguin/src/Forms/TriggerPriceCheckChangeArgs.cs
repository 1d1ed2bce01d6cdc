/*
 * Event data carrying one boolean check state, set by the constructor and still writable
 * afterwards through Checked.
 */
#region Using Directives

using System;
using System.Windows.Forms;

#endregion

namespace Penguin.Forms
{
	public class TriggerPriceCheckChangeArgs : EventArgs
	{
		#region Fields

		private bool _checked;

		#endregion

		#region Properties

		public bool Checked
		{
			get
			{
				return this._checked;
			}
			set
			{
				this._checked = value;
			}
		}

		#endregion

		#region Constructors

		public TriggerPriceCheckChangeArgs(bool isCheck)
		{
			this._checked = isCheck;
		}
		#endregion
	}
}
