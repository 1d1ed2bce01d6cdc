/*
 * Asks the trading server whether the system is under maintenance and records the answer in a
 * shared CheckStatus object. CheckServerAlive starts a 2-second UI timer and runs ServerCheckTask
 * on a worker thread. If Status is still Init when the timer fires, the tick moves it to Running
 * and shows a loading form. ServerCheckTask posts the JSON from GetJsonString, reads the reply
 * through DeserializeJsonResponse and sets Success or Failure, storing a failure text in
 * AutoUpdateConstMessage.Message. Status is read and written under a lock on the CheckStatus
 * object, and GetStatusLocked lets callers poll it the same way.
 */
using Penguin.Forms;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Penguin.AppCode
{
	internal class MaintenanceCheck
	{
		public enum StatusCode
		{
			Init,
			Running,
			Success,
			Failure
		}

		public enum FormStatus
		{
			Init,
			Runnsing,
			Close
		}

		/// <summary>
		/// Shared by the UI timer and the worker thread; the instance itself is the lock object.
		/// </summary>
		public class CheckStatus
		{
			public StatusCode Status;

			public FormStatus Form;
		}

		public const string ERR_CODE_MAINTENACE = "WRMA_SORRY_0001";

		private const int LOAD_MSG_TIME = 2000;

		public MaintenanceCheck.CheckStatus Check;

		public AutoUpdateLoadForm loadForm;

		public string companyId
		{
			get;
			set;
		}

		public string channel
		{
			get;
			set;
		}

		public string locale
		{
			get;
			set;
		}

		/// <summary>
		/// The three request fields get fixed values, and both flags start at Init.
		/// </summary>
		public MaintenanceCheck()
		{
			this.companyId = js.bta(272254);
			this.channel = js.bta(272373);
			this.locale = js.bta(272376);
			this.Check = new MaintenanceCheck.CheckStatus();
			this.Check.Status = MaintenanceCheck.StatusCode.Init;
			this.Check.Form = MaintenanceCheck.FormStatus.Init;
		}

		/// <summary>
		/// async void, so callers cannot await it; they see the result only through Check.Status.
		/// </summary>
		public async void CheckServerAlive()
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 2000;
			timer.Tick += delegate(object semder, EventArgs e)
			{
				MaintenanceCheck.StatusCode statusCode = MaintenanceCheck.StatusCode.Init;
				lock (Check)
				{
					statusCode = Check.Status;
					if (statusCode == MaintenanceCheck.StatusCode.Init)
					{
						Check.Status = MaintenanceCheck.StatusCode.Running;
						Check.Form = MaintenanceCheck.FormStatus.Runnsing;
					}
				}
				// The form is shown and the timer stopped only when this tick claimed the Init
				// state. A check that finished first has already moved Status to Success or
				// Failure, so no form appears.
				if (statusCode == MaintenanceCheck.StatusCode.Init)
				{
					loadForm = new AutoUpdateLoadForm();
					loadForm.Show();
					timer.Stop();
				}
			};
			timer.Start();
			await Task.Run(delegate
			{
				// Check is passed by ref, but the worker only changes fields of the shared object,
				// the same object the timer locks on.
				ServerCheckTask(ref Check);
			});
		}

		/// <summary>
		/// Posts the JSON body with a 30-second timeout and scans the parsed reply for one key. If
		/// that key's value matches one code value, Status becomes Failure and the loop ends; any
		/// other value gives Success. If the key is absent, Status is left unchanged. Any
		/// exception, from the network or from parsing, sets Failure with a fallback message.
		/// </summary>
		private void ServerCheckTask(ref MaintenanceCheck.CheckStatus check)
		{
			string requestUriString = ProgramConstants.TradingServerUrl + ProgramConstants.MaintenanceCheckPath;
			string jsonString = GetJsonString();
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(requestUriString);
			httpWebRequest.Method = js.bta(272378);
			httpWebRequest.ContentType = js.bta(272362);
			httpWebRequest.Accept = js.bta(272335);
			httpWebRequest.Timeout = 30000;
			byte[] bytes = Encoding.UTF8.GetBytes(jsonString);
			httpWebRequest.ContentLength = (long)bytes.Length;
			try
			{
				using (Stream stream = httpWebRequest.GetRequestStream())
				{
					stream.Write(bytes, 0, bytes.Length);
				}
				using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
				{
					using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
					{
						Dictionary<string, string> dictionary = DeserializeJsonResponse(streamReader.ReadToEnd());
						foreach (string key in dictionary.Keys)
						{
							if (key == js.bta(272313))
							{
								if (dictionary[key] == js.bta(272288))
								{
									AutoUpdateConstMessage.Message = js.bta(272272);
									MaintenanceCheck.CheckStatus obj = check;
									lock (obj)
									{
										check.Status = MaintenanceCheck.StatusCode.Failure;
										// break inside the lock releases it and leaves the
										// foreach, so the Success assignment below is skipped.
										break;
									}
								}
								MaintenanceCheck.CheckStatus obj2 = check;
								lock (obj2)
								{
									check.Status = MaintenanceCheck.StatusCode.Success;
								}
							}
						}
					}
				}
			}
			catch
			{
				AutoUpdateConstMessage.Message = js.bta(271385);
				MaintenanceCheck.CheckStatus obj = check;
				lock (obj)
				{
					check.Status = MaintenanceCheck.StatusCode.Failure;
				}
			}
		}

		private void TimerTask(ref bool stopFlg)
		{
			Stopwatch stopwatch = new Stopwatch();
			stopwatch.Start();
			while (!stopFlg)
			{
				if (stopwatch != null)
				{
					if (stopwatch.ElapsedMilliseconds >= 2000L)
					{
						this.loadForm = new AutoUpdateLoadForm();
						this.loadForm.Show();
						stopwatch.Stop();
						stopwatch = null;
					}
					else
					{
						Thread.Sleep(100);
					}
				}
				else
				{
					while (!stopFlg)
					{
						Application.DoEvents();
					}
				}
			}
			if (this.loadForm != null)
			{
				this.loadForm.Close();
			}
		}

		/// <summary>
		/// Reads Status under the same lock the writers use.
		/// </summary>
		public MaintenanceCheck.StatusCode GetStatusLocked(ref MaintenanceCheck.CheckStatus check)
		{
			MaintenanceCheck.StatusCode status;
			lock (check)
			{
				status = check.Status;
			}
			return status;
		}

		/// <summary>
		/// The separator is only placed between items: the first pass appends with the empty text,
		/// later passes with the separator. Items a, b and c give opening text + a + separator + b
		/// + separator + c + closing text.
		/// </summary>
		public string GetJsonString()
		{
			List<string> list = new List<string>();
			list.Add(js.bta(285499) + this.companyId);
			list.Add(js.bta(285482) + this.channel);
			list.Add(js.bta(285672) + this.locale);
			StringBuilder stringBuilder = new StringBuilder();
			string text = "";
			stringBuilder.Append(js.bta(285637));
			foreach (string item in list)
			{
				stringBuilder.Append(text + item);
				text = js.bta(285647);
			}
			stringBuilder.Append(js.bta(285618));
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Flat parser: it removes three substrings, splits on commas, then uses the first two
		/// colon-separated parts of each piece as key and value. A duplicate key keeps the last
		/// value. A value containing ':' or ',' is cut short, and a piece with no ':' makes
		/// array2[1] throw, which ServerCheckTask turns into Failure.
		/// </summary>
		private static Dictionary<string, string> DeserializeJsonResponse(string jsonResponse)
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			string[] array = jsonResponse.Replace(js.bta(285606), "").Replace(js.bta(285584), "").Replace(js.bta(285591), "").Split(new char[]
			{
				','
			});
			foreach (string text in array)
			{
				string[] array2 = text.Split(new char[]
				{
					':'
				});
				dictionary[array2[0]] = array2[1];
			}
			return dictionary;
		}
	}
}
