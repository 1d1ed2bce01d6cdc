/*
 * Holds one order's fields for passing around: its symbol code, side, type, prices, amount,
 * expiry, number, status, condition, comment and memo as strings, plus an int row index, a list of
 * strings and an OrderResultWatcher detail. Every property is a plain get and set with no checks,
 * so strings and the list start null and RowIndex starts at 0.
 */
using Penguin.AppCode.Data.Order;
using Penguin.Core.HTTP;
using Penguin.Data;
using Penguin.Forms;
using Penguin.Languages;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
namespace Penguin.AppCode.Data.Order
{
	public class OrderInfo
	{
		private string symbolCode;
		private string side;
		private string orderType;
		private string price;
		private string amount;
		private string tradeType;
		private string expireType;
		private string expireDate;
		private string triggerPrice;
		private int rowIndex;
		private string orderNo;
		private string status;
		private string condition;
		private string comment;
		private string memo;
		private List<string> items;
		private OrderResultWatcher detail;

		/// <summary>
		/// No list is created here, so Items stays null until a caller assigns one; the reference
		/// is stored as given.
		/// </summary>
		public List<string> Items
		{
			get
			{
				return this.items;
			}
			set
			{
				this.items = value;
			}
		}

		public string Memo
		{
			get
			{
				return this.memo;
			}
			set
			{
				this.memo = value;
			}
		}

		public string Status
		{
			get
			{
				return this.status;
			}
			set
			{
				this.status = value;
			}
		}

		public string OrderNo
		{
			get
			{
				return this.orderNo;
			}
			set
			{
				this.orderNo = value;
			}
		}

		public int RowIndex
		{
			get
			{
				return this.rowIndex;
			}
			set
			{
				this.rowIndex = value;
			}
		}

		public string SymbolCode
		{
			get
			{
				return this.symbolCode;
			}
			set
			{
				this.symbolCode = value;
			}
		}

		public string Side
		{
			get
			{
				return this.side;
			}
			set
			{
				this.side = value;
			}
		}

		public string OrderType
		{
			get
			{
				return this.orderType;
			}
			set
			{
				this.orderType = value;
			}
		}

		public string Price
		{
			get
			{
				return this.price;
			}
			set
			{
				this.price = value;
			}
		}

		public string Amount
		{
			get
			{
				return this.amount;
			}
			set
			{
				this.amount = value;
			}
		}

		public string TradeType
		{
			get
			{
				return this.tradeType;
			}
			set
			{
				this.tradeType = value;
			}
		}

		public string ExpireType
		{
			get
			{
				return this.expireType;
			}
			set
			{
				this.expireType = value;
			}
		}

		public string ExpireDate
		{
			get
			{
				return this.expireDate;
			}
			set
			{
				this.expireDate = value;
			}
		}

		public string TriggerPrice
		{
			get
			{
				return this.triggerPrice;
			}
			set
			{
				this.triggerPrice = value;
			}
		}

		public string Comment
		{
			get
			{
				return this.comment;
			}
			set
			{
				this.comment = value;
			}
		}

		public string Condition
		{
			get
			{
				return this.condition;
			}
			set
			{
				this.condition = value;
			}
		}

		/// <summary>
		/// Holds whatever OrderResultWatcher reference is assigned, and is null until then.
		/// </summary>
		public OrderResultWatcher Detail
		{
			get
			{
				return this.detail;
			}
			set
			{
				this.detail = value;
			}
		}
	}
}
