/*
 * Holds a result string and a message string as plain settable properties, with no checks or
 * defaults.
 */
namespace Penguin.AppCode.Data.Order
{
	public class ResultWS
	{
		private string _result;
		private string _message;
		public string Result
		{
			get
			{
				return this._result;
			}
			set
			{
				this._result = value;
			}
		}
		public string Message
		{
			get
			{
				return this._message;
			}
			set
			{
				this._message = value;
			}
		}
	}
}
