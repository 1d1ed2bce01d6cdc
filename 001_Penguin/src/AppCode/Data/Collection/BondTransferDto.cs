/*
 * Wraps three bond transfer calls (query, confirm and execute) behind one shared instance. Each
 * method builds a fresh request object with the session id, posts its JSON to BASEURL plus that
 * call's endpoint, and parses the reply into the request object when the checked status code
 * matches. On any other code it stores the server message and returns null. Every call overwrites
 * Result with the response code, but Message is set only on failure, so after a success it can
 * still hold text from an earlier call. None of the methods read their CultureInfo argument.
 */
using System;
using System.Windows.Forms;
using Penguin.Core.Data;
using Penguin.Core.HTTP;
using Penguin.Data;
using Penguin.Languages;
using System.Globalization;
using System.Resources;
using Penguin.Forms;
using HTTPManager = Penguin.Core.HTTP.PIXAPI;
using ResponseClass = Penguin.Core.HTTP.PIXAPIResponse;

namespace Penguin.AppCode.Data.Collection
{
	public class BondTransferDto
	{
		private static BondTransferDto _bondTransferDto;
		private ExecuteBondTransfer _executeBondTransfer;
		private GetBondTransfer _getBondTransfer;
		private ConfirmBondTransfer _confirmBondTransfer;
		private string result;
		private string message;
		private ResourceManager rm = new ResourceManager(typeof(CMMSG));
		public string Result
		{
			get
			{
				return this.result;
			}
		}
		public string Message
		{
			get
			{
				return this.message;
			}
		}
		public BondTransferDto()
		{
		}
		/// <summary>
		/// Returns one lazily created shared object; because the constructor is public, separate
		/// instances can also exist.
		/// </summary>
		public static BondTransferDto Instance()
		{
			if (BondTransferDto._bondTransferDto == null)
			{
				BondTransferDto._bondTransferDto = new BondTransferDto();
			}
			return BondTransferDto._bondTransferDto;
		}
		/// <summary>
		/// Returns the parsed GetBondTransfer on code "200" and null on any other code, including
		/// "565". Callers read Result for the code and Message for the reason.
		/// </summary>
		public GetBondTransfer getBondTransfer(CultureInfo _culture)
		{
			this._getBondTransfer = new GetBondTransfer();
			try
			{
				string url = CommConst.BASEURL + CommConst.GETBONDTRANSFER;
				HTTPManager hTTPManager = new HTTPManager();
				this._getBondTransfer.SessionId = PDBase.Instance().SessionId;
				string xmlSendData = this._getBondTransfer.ToJson(true);
				ResponseClass responseClass = hTTPManager.WebMethod(xmlSendData, url);
				if (responseClass.sCode == "200")
				{
					this._getBondTransfer.ParseJson(responseClass.sRespJson);
				}
				else
				{
					if (responseClass.sCode == "565")
					{
						this.message = responseClass.sMessage;
						this._getBondTransfer = null;
					}
					else
					{
						this.message = responseClass.sMessage;
						this._getBondTransfer = null;
					}
				}
				this.result = responseClass.sCode;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return this._getBondTransfer;
		}
		public ConfirmBondTransfer confirmBondTransfer(string transferAmount, string cashFlowType, CultureInfo _culture)
		{
			this._confirmBondTransfer = new ConfirmBondTransfer();
			string url = CommConst.BASEURL + CommConst.CONFIRMBONDTRANSFER;
			HTTPManager hTTPManager = new HTTPManager();
			this._confirmBondTransfer.SessionId = PDBase.Instance().SessionId;
			// Transfer amount and cash-flow type are passed through as strings, without any check,
			// and become the request's BondTransferDto.
			BondTransfer bondTransferDto = default(BondTransfer);
			bondTransferDto.TransferAmount = transferAmount;
			bondTransferDto.CashFlowType = cashFlowType;
			this._confirmBondTransfer.BondTransferDto = bondTransferDto;
			string xmlSendData = this._confirmBondTransfer.ToJson(false);
			ResponseClass responseClass = hTTPManager.WebMethod(xmlSendData, url);
			if (responseClass.sCode == "500")
			{
				this._confirmBondTransfer.ParseJson(responseClass.sRespJson);
			}
			else
			{
				if (responseClass.sCode == "523")
				{
					this.message = responseClass.sMessage;
					this._confirmBondTransfer = null;
				}
				else
				{
					this.message = responseClass.sMessage;
					this._confirmBondTransfer = null;
				}
			}
			this.result = responseClass.sCode;
			return this._confirmBondTransfer;
		}
		/// <summary>
		/// Sends the same two values as the confirm call, to the execute endpoint, and parses the
		/// reply only on code "200".
		/// </summary>
		public ExecuteBondTransfer executeBondTransfer(string transferAmount, string cashFlowType, CultureInfo _culture)
		{
			this._executeBondTransfer = new ExecuteBondTransfer();
			string url = CommConst.BASEURL + CommConst.EXECUTEBONDTRANSFER;
			HTTPManager hTTPManager = new HTTPManager();
			this._executeBondTransfer.SessionId = PDBase.Instance().SessionId;
			BondTransfer bondTransferDto = default(BondTransfer);
			bondTransferDto.TransferAmount = transferAmount;
			bondTransferDto.CashFlowType = cashFlowType;
			this._executeBondTransfer.BondTransferDto = bondTransferDto;
			string xmlSendData = this._executeBondTransfer.ToJson(false);
			ResponseClass responseClass = hTTPManager.WebMethod(xmlSendData, url);
			if (responseClass.sCode == "200")
			{
				this._executeBondTransfer.ParseJson(responseClass.sRespJson);
			}
			else
			{
				if (responseClass.sCode == "554")
				{
					this.message = responseClass.sMessage;
					this._executeBondTransfer = null;
				}
				else
				{
					this.message = responseClass.sMessage;
					this._executeBondTransfer = null;
				}
			}
			// Set after either branch, so Result always reflects this call's code.
			this.result = responseClass.sCode;
			return this._executeBondTransfer;
		}
	}
}
