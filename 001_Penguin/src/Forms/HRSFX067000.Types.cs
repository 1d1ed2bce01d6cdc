/*
 * Adds private helpers to this order form: a test of whether a currency pair matches the form's
 * stored symbol code, a progress delegate type, and an edge-based rectangle struct.
 */
using System;
using System.Windows.Forms;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Interface;

namespace Penguin.Forms
{
    public partial class HRSFX067000: OrderForm, IQuickOrder
    {
        private bool IsSelectedSymbol(CURRENCYPAIR curTemp)
        {
            // The match uses only the symbol code, so pairs that differ in other fields still
            // count as selected.
            return curTemp.SymbolCode == m_SymbolCode;
        }

        private delegate void ProgressData(bool firscall, bool _effect);

        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }
    }
}
