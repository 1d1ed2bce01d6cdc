using System;
using System.Collections.Generic;
using System.Globalization;

namespace Penguin.AppCode
{
	/// <summary>
	/// Reads and writes date texts. The server sends a date as its numbers in year, month, day,
	/// hour, minute, second order, either separated ("2024.01.31.09.05.00", "2024/01/31 09:05")
	/// or packed ("20240131", "202401310905"); Parse reads every such form.
	/// </summary>
	internal static class DateTexts
	{
		/// <summary>
		/// The culture that every date text is read and written with, so that a text does not
		/// depend on the user's regional settings.
		/// </summary>
		public static CultureInfo Culture
		{
			get { return CultureInfo.InvariantCulture; }
		}

		/// <summary>
		/// A server date text as a DateTime. Kind 2 reads the date alone; any other kind also
		/// reads the time, a missing hour, minute or second counting as 0. Throws
		/// FormatException when the text holds no date.
		/// </summary>
		public static DateTime Parse(string text, int kind)
		{
			List<int> parts = SplitNumbers(text);
			if (parts.Count < 3)
			{
				throw new FormatException("Not a date: " + text);
			}
			if (kind == 2)
			{
				return new DateTime(parts[0], parts[1], parts[2]);
			}
			while (parts.Count < 6)
			{
				parts.Add(0);
			}
			return new DateTime(parts[0], parts[1], parts[2], parts[3], parts[4], parts[5]);
		}

		/// <summary>
		/// A date text in the given format as a DateTime.
		/// </summary>
		public static DateTime ParseExact(string text, string format)
		{
			return DateTime.ParseExact(text, format, Culture);
		}

		/// <summary>
		/// A server date-time text as a DateTime.
		/// </summary>
		public static DateTime ParseDateTime(string text)
		{
			return Parse(text, 1);
		}

		/// <summary>
		/// A server date text shown in the given format; kind is that of Parse.
		/// </summary>
		public static string Format(string text, int kind, string format)
		{
			return Parse(text, kind).ToString(format, Culture);
		}

		/// <summary>
		/// The day of a date as yyyy/MM/dd.
		/// </summary>
		public static string FormatDay(DateTime date)
		{
			return date.ToString("yyyy/MM/dd", Culture);
		}

		/// <summary>
		/// A server date-time text shown in the given format.
		/// </summary>
		public static string FormatDateTime(string text, string format)
		{
			return Format(text, 0, format);
		}

		/// <summary>
		/// The current date and time as yyyy/MM/dd HH:mm.
		/// </summary>
		public static string Now()
		{
			return DateTime.Now.ToString("yyyy/MM/dd HH:mm", Culture);
		}

		/// <summary>
		/// The numbers of a date text. A first group of eight or more digits is a packed date
		/// (yyyyMMdd, then HH, mm and ss two digits each); otherwise each group is one number.
		/// </summary>
		private static List<int> SplitNumbers(string text)
		{
			List<string> groups = new List<string>();
			string current = string.Empty;
			foreach (char c in text ?? string.Empty)
			{
				if (char.IsDigit(c))
				{
					current += c;
				}
				else if (current.Length > 0)
				{
					groups.Add(current);
					current = string.Empty;
				}
			}
			if (current.Length > 0)
			{
				groups.Add(current);
			}

			List<int> parts = new List<int>();
			if (groups.Count > 0 && groups[0].Length >= 8)
			{
				string digits = string.Concat(groups);
				parts.Add(int.Parse(digits.Substring(0, 4)));
				for (int i = 4; i + 2 <= digits.Length && parts.Count < 6; i += 2)
				{
					parts.Add(int.Parse(digits.Substring(i, 2)));
				}
			}
			else
			{
				foreach (string group in groups)
				{
					if (parts.Count < 6)
					{
						parts.Add(int.Parse(group));
					}
				}
			}
			return parts;
		}
	}
}
