/*
 * Holds nested helper types for the form and a test that matches a currency pair's symbol code
 * against the form's current one.
 */
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Interface;
using System;
using System.IO.Compression;
using System.Windows.Forms;

namespace Penguin.Forms
{
    public partial class HRSFX067001 : OrderForm, IQuickOrder
    {
        /// <summary>
        /// Each value is a distinct bit, so panels combine with OR: Panel1 | Panel3 is 5.
        /// </summary>
        [Flags]
		public enum SetVisiblebPanel
		{
			Panel1 = 1,
			Panel2 = 2,
			Panel3 = 4,
			Panel4 = 8,
			Panel5 = 16,
			Panel6 = 32,
			PanelDoten = 64
		}
		private struct RECT
		{
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;
		}
		private delegate void ProgressData(bool firscall, bool _effect);
		private bool IsCurrentSymbol(CURRENCYPAIR curTemp)
		{
			return curTemp.SymbolCode == m_SymbolCode;
		}
    }
}
