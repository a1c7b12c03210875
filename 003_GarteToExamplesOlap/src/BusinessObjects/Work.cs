/*
 * Immutable record of the hours spent on a named piece of work on a given date; the constructor
 * sets all three values, and read-only properties expose them.
 */
using System;

namespace GarteTo.Examples.Olap.BusinessObjects
{
	public class Work
	{
		#region ctor

		public Work(string name, DateTime date, int hourSpent)
		{
			this.name = name;
			this.date = date;
			this.hourSpent = hourSpent;
		}
		#endregion

		#region properties

		public string Name
		{
			get{ return name;}
		}

		public DateTime Date
		{
			get{ return date;}
		}

		public int HourSpent
		{
			get{ return hourSpent;}
		}
		#endregion

		#region fields
        
		private string name;
		private DateTime date;
		private int hourSpent;
		#endregion
	}
}
