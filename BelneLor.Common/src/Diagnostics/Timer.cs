using System;

namespace BelneLor.Common.Diagnostics
{
	public class Timer
	{
		#region Public Methods
		//Contsructors

		/// <summary>
		/// constructor starts the timer
		/// </summary>
		public Timer()
		{
			// Setting the start here makes Difference count from construction until Reset is next
			// called.
			this.Reset();
		}

		////////////////////////////////////////////////////
		#region Starting Point of the Timer
		/// <summary>
		/// Reset the start of the timer
		/// </summary>
		public void Reset()
		{
			_oStart = DateTime.Now;
		}
		#endregion
		////////////////////////////////////////////////////

		////////////////////////////////////////////////////
		#region Difference Between Start (or Reset) and Now
		/// <summary>
		/// The difference between Start and Now in milliseconds
		/// </summary>
		public long Difference
		{
			get
			{
				// Uses local wall-clock time, so a clock change or daylight saving shift alters
				// the result, even making it negative. The cast truncates, so 1.9 ms reads as 1.
				return (long)DateTime.Now.Subtract(_oStart).TotalMilliseconds;
			}
		}
		#endregion
		////////////////////////////////////////////////////


		////////////////////////////////////////////////////
		#region DateTime object of Start (or Reset)
		/// <summary>
		/// The start as a DateTime object
		/// </summary>
		public DateTime Start
		{
			get
			{
				return _oStart;
			}
		}
		#endregion
		////////////////////////////////////////////////////

		#endregion
		////////////////////////////////////////////////////


		////////////////////////////////////////////////////
		#region Private Members
		//Private Fields
		private DateTime _oStart;
		#endregion
		////////////////////////////////////////////////////

		////////////////////////////////////////////////////
		#region Object Overridden
		public override string ToString()
		{
			return Difference.ToString() + "ms";
		}
		#endregion
		////////////////////////////////////////////////////
	}
}
