/*
 * Event data for a date change in an appointment view: appointment id, the date as a DateTime and
 * as separate day, month and year, a time index and a repeat flag. Every property is a plain get
 * and set with no checks between them.
 */
using System;

namespace Cytara.Controls
{
	public class DateChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Starts at -1 while the other ints start at 0.
		/// </summary>
		private int m_AppointmentID = -1;

		/// <summary>
		/// An int, not a bool, so callers compare it against numbers.
		/// </summary>
		private int m_isNew;

		private int m_Day;

		private int m_Month;

		private int m_Year;

		private DateTime m_Date;

		private int m_IndexTime;

		private bool m_IsRepeat;

		public int IsNew
		{
			get
			{
				return m_isNew;
			}
			set
			{
				m_isNew = value;
			}
		}

		public int AppointmentID
		{
			get
			{
				return m_AppointmentID;
			}
			set
			{
				m_AppointmentID = value;
			}
		}

		public int Day
		{
			get
			{
				return m_Day;
			}
			set
			{
				m_Day = value;
			}
		}

		public int Month
		{
			get
			{
				return m_Month;
			}
			set
			{
				m_Month = value;
			}
		}

		public int Year
		{
			get
			{
				return m_Year;
			}
			set
			{
				m_Year = value;
			}
		}

		public DateTime Date
		{
			get
			{
				return m_Date;
			}
			set
			{
				m_Date = value;
			}
		}

		public int IndexTime
		{
			get
			{
				return m_IndexTime;
			}
			set
			{
				m_IndexTime = value;
			}
		}

		public bool IsRepeat
		{
			get
			{
				return m_IsRepeat;
			}
			set
			{
				m_IsRepeat = value;
			}
		}
	}
}
