/*
 * Measures elapsed time with the Win32 high-resolution performance counter, converting ticks to
 * seconds, milliseconds or microseconds using a frequency read once per type. One field holds the
 * state: positive while running (the start tick), and zero or negative when stopped (minus the
 * accumulated ticks), so Start after Stop resumes counting. Elapsed readings work on a clone,
 * leaving the timer itself untouched.
 */
using System;
using diverse.Interop;

namespace diverse.Diagnostics
{
	#region ----- class PerfTimer ------------------------------------------------------------------
	public class PerfTimer : ICloneable
	{
		#region --- fields ---
			private static readonly long _frequency;

			protected long _start;
			/// <summary>
			/// Negative tick count of one empty Start/Stop pair, or zero. Stop subtracts it to
			/// remove the cost of the counter calls.
			/// </summary>
			protected long _adjustment;
		#endregion


		#region --- c'tor / static c'tor / d'tor ---
			static PerfTimer()
			{	// get frequency if available
				short res = Win32.QueryPerformanceFrequency(ref _frequency);
				if(0 == res) throw new HighresCounterNotSupportedException();
			}

			public PerfTimer()
			{	// do not start timer initially
				Init(false);
			}


			public PerfTimer(bool startTimer)
			{	// start timer if desired
				Init(startTimer);
			}
		#endregion


		#region --- methods ---
			protected void Init(bool startTimer)
			{
				if(0 == this._adjustment)
				{	// initialize fields
					this._start = 0;
					this._adjustment = 0;

					// try to calc the counter overhead...
					this.Start(false);
					this.Stop();
					// ...and save it
					this._adjustment = this._start;
				}

				// initialize instance fields
				this._start = 0;

				// start timer if desired
				if(startTimer) this.Start(false);
			}


			public void Start()
			{
				Start(false);
			}


			public void Start(bool resetTimer)
			{
				long start = 0;
				Win32.QueryPerformanceCounter(ref start);

				// A negative _start holds minus the elapsed ticks, so adding the current tick
				// resumes counting. For example, -500 + 10000 = 9500, and stopping at 10200 gives
				// -700, which is 700 ticks in total.
				if(resetTimer || 0 <= this._start) this._start = start;
				else this._start += start;
			}


			public void Stop()
			{
				if(0 >= this._start) return;	// no running clock

				long stop = 0;
				Win32.QueryPerformanceCounter(ref stop);

				this._start += -(stop);

				// The adjustment is negative, so subtracting it shortens the measured span. A span
				// no longer than the overhead becomes zero.
				if(this._start < this._adjustment) this._start -= this._adjustment;
				else this._start = 0;
			}


			public bool IsRunning
			{
				get { return 0 < this._start; }
			}
		#endregion
		
		
		#region --- ICloneable implementation ---
			public Object Clone()
			{
				return this.MemberwiseClone();	// no deep copy needed!
			}
		#endregion


		#region --- class methods ---
			public double Elapsed()
			{
				// Stopping a clone keeps this timer running. On a stopped timer, Stop returns
				// early and the stored total is read.
				PerfTimer perf = (PerfTimer)Clone();
				perf.Stop();

				return ((double)(-perf._start))/((double)_frequency);
			}


			public double ElapsedMilliseconds()
			{
				PerfTimer perf = (PerfTimer)Clone();
				perf.Stop();

				return ((double)(-perf._start*1000))/((double)_frequency);
			}


			public double ElapsedMicroseconds()
			{
				PerfTimer perf = (PerfTimer)Clone();
				perf.Stop();

				return ((double)(-perf._start*1000000))/((double)_frequency);
			}


			public double Resolution()
			{
				return 1.0 / (double)_frequency;
			}


			public double ResolutionMilliseconds()
			{
				return 1000.0 / (double)_frequency;
			}


			public double ResolutionMicroseconds()
			{
				return 1000000.0 / (double)_frequency;
			}
		#endregion
	}
	#endregion
}
