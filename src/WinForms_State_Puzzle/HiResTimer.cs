using System.Runtime.InteropServices;

namespace WinForms_State_Puzzle {
	/// <summary>
	/// A high-resolution timer class.  
	/// Accuracy is typically around 1-2 ms.
	/// </summary>
	public class HiResTimer {
		//	declare the external Windows functions we'll be using
		[DllImport("KERNEL32")]
		private static extern bool QueryPerformanceCounter(ref long lpPerformanceCount);
		[DllImport("KERNEL32")]
		private static extern bool QueryPerformanceFrequency(ref long lpFrequency);

		private long m_TickCountAtStart = 0;
		private long m_TickCountAtStop=0;
		private long m_ElapsedTicks=0;

		private bool _IsStarted = false;

		//	define some member variables we'll need
		private long m_Frequency = 0;
		/// <summary>
		/// Frequency is read once here. Seconds divides by it, so a timer always reports against
		/// this value.
		/// </summary>
		public HiResTimer() {
			m_Frequency = 0;

			//	Determine the frequency; this will be constant during the entire program's run
			QueryPerformanceFrequency (ref m_Frequency);
		}

		/// <summary>
		/// Starts the timer.  
		/// Record the number of ticks at this moment.
		/// </summary>
		public void Start()  {
			//	get the number of ticks at the start of the run
			m_TickCountAtStart = 0;
			QueryPerformanceCounter (ref m_TickCountAtStart);
			_IsStarted = true;
		}

		/// <summary>
		/// Stops the timer.  
		/// Record the number of ticks, and recalcualte the difference 
		/// between the start time and now.
		/// </summary>
		public void Stop() {
			m_TickCountAtStop=0;
			// Elapsed and Seconds change only here and in Reset. Reading them while running
			// returns the previous run's result.
			QueryPerformanceCounter (ref m_TickCountAtStop);
			//	calculate the difference
			m_ElapsedTicks = m_TickCountAtStop - m_TickCountAtStart;
			_IsStarted = false;
		}

		/// <summary>
		/// Frequency is kept, so the timer can be started again without being rebuilt.
		/// </summary>
		public void Reset() {
			m_TickCountAtStart = 0;
			m_TickCountAtStop = 0;
			m_ElapsedTicks = 0;
			_IsStarted = false;
		}

		public bool IsStarted { get { return _IsStarted; } }
		public long Elapsed {get {return m_ElapsedTicks;}}

		/// <summary>
		/// Ticks divided by ticks per second. For example, 3,000,000 ticks at 10,000,000 Hz gives
		/// 0.3 seconds.
		/// </summary>
		public float Seconds { get { return ((float)m_ElapsedTicks/m_Frequency); } }
		public long Frequency { get { return m_Frequency; } }
	}
}
