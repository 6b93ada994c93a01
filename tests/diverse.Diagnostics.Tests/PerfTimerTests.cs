/*
 * Checks a counter-based timer: it runs from construction when passed true, freezes its reading on
 * Stop, adds resumed runs unless Start gets true, reads without pausing, and reports its period in
 * seconds and microseconds.
 */
using System.Threading;
using diverse.Diagnostics;
using Xunit;

public class PerfTimerTests
{
	[Fact]
	public void StartStopMeasuresTheIntervalAndStopsRunning()
	{
		PerfTimer timer = new PerfTimer(true);
		Assert.True(timer.IsRunning);
		Thread.Sleep(50);
		timer.Stop();
		Assert.False(timer.IsRunning);
		double stopped = timer.Elapsed();
		// The bounds allow 5 ms of sleep rounding, and the 1.0 upper bound shows Elapsed counts
		// seconds.
		Assert.InRange(stopped, 0.045, 1.0);
		Thread.Sleep(30);
		Assert.Equal(stopped, timer.Elapsed());
	}

	[Fact]
	public void ResumeKeepsThePausedTicksAndResetDropsThem()
	{
		PerfTimer timer = new PerfTimer(true);
		Thread.Sleep(40);
		timer.Stop();
		Thread.Sleep(60);
		timer.Start();
		Thread.Sleep(40);
		timer.Stop();
		// The two 40 ms runs add up to about 80 ms, while counting the 60 ms pause would exceed
		// 99.
		Assert.InRange(timer.ElapsedMilliseconds(), 75, 99);

		timer.Start(true);
		Thread.Sleep(20);
		timer.Stop();
		Assert.InRange(timer.ElapsedMilliseconds(), 15, 39);
	}

	[Fact]
	public void ElapsedWhileRunningDoesNotPause()
	{
		PerfTimer timer = new PerfTimer(true);
		Thread.Sleep(30);
		double first = timer.ElapsedMicroseconds();
		Assert.True(timer.IsRunning);
		Thread.Sleep(30);
		Assert.True(timer.ElapsedMicroseconds() > first + 25000);
	}

	[Fact]
	public void ResolutionIsTheCounterPeriod()
	{
		PerfTimer timer = new PerfTimer();
		Assert.False(timer.IsRunning);
		Assert.True(timer.Resolution() > 0 && timer.Resolution() < 0.001);
		Assert.Equal(timer.Resolution() * 1000000.0, timer.ResolutionMicroseconds(), 9);
	}
}
