/*
 * Tests helper classes on their own, without Form1: a splash form whose key colour becomes
 * see-through, mmTimer's periodic and one-shot ticking, a memory flush, BitmapPixels' locked pixel
 * access with and without write-back, and MachineIdentity's id. Private state that a class does
 * not expose is read by reflection.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using App.Strings;
using diverse.Splasher;
using WinClient;
using Xunit;

public class LibraryClassesTests
{
	[Fact]
	public void SplashShowsTheImageWithItsKeyColourSeeThroughAndClosesFromAnotherThread()
	{
		string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
		using (Bitmap image = new Bitmap(40, 30))
		{
			using (Graphics g = Graphics.FromImage(image))
				g.Clear(Color.Magenta);
			image.SetPixel(20, 15, Color.Navy);
			image.Save(file, ImageFormat.Png);
		}
		FieldInfo instance = typeof(SplashForm).GetField("splashInstance", BindingFlags.Static | BindingFlags.NonPublic);
		Func<SplashForm> shown = () => (SplashForm)instance.GetValue(null);
		// StartSplash returns before the form shows, so the loop polls the static instance for up
		// to 10 s.
		SplashForm.StartSplash(file, Color.Magenta);
		Stopwatch watch = Stopwatch.StartNew();
		while ((shown() == null || !shown().Visible) && watch.ElapsedMilliseconds < 10000)
			Thread.Sleep(20);
		SplashForm splash = shown();
		Assert.True(splash.Visible);
		Assert.Equal(new Size(40, 30), splash.Size);
		Bitmap drawn = (Bitmap)typeof(SplashForm).GetField("splashImage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(splash);
		// Pixel (0, 0) was magenta, the key colour, so its alpha becomes 0, while the navy pixel
		// keeps its colour.
		Assert.Equal(0, drawn.GetPixel(0, 0).A);
		Assert.Equal(Color.Navy.ToArgb(), drawn.GetPixel(20, 15).ToArgb());

		// CloseSplash is called from the test thread, and by the time it returns the form is
		// disposed and the static instance is cleared.
		SplashForm.CloseSplash();
		Assert.True(splash.IsDisposed);
		Assert.Null(shown());
		File.Delete(file);
	}

	[Fact]
	public void TimerTicksEveryPeriodUntilStoppedOrOnceInOneShotMode()
	{
		using (mmTimer timer = new mmTimer())
		{
			int ticks = 0, stopped = 0;
			timer.Tick += delegate { Interlocked.Increment(ref ticks); };
			timer.Stopped += delegate { Interlocked.Increment(ref stopped); };
			// A 10 ms period over 300 ms gives about 30 ticks; the range 10..31 allows for
			// scheduling delay.
			timer.Period = 10;
			timer.Start();
			Thread.Sleep(300);
			timer.Stop();
			int count = ticks;
			Assert.InRange(count, 10, 31);
			// No tick arrives in the 50 ms after Stop returns.
			Thread.Sleep(50);
			Assert.Equal(count, ticks);
			Assert.Equal(1, stopped);

			ticks = 0;
			// In OneShot mode the timer ticks once and stops itself, which raises Stopped a second
			// time.
			timer.Mode = TimerMode.OneShot;
			timer.Start();
			Thread.Sleep(200);
			Assert.Equal(1, ticks);
			Assert.False(timer.IsRunning);
			Assert.Equal(2, stopped);
		}
	}

	class Finalized
	{
		public static bool Ran;
		~Finalized() { Ran = true; }
	}

	/// <summary>
	/// With NoInlining, the only reference to the object lives in this method's finished frame, so
	/// nothing on the test's stack keeps it alive.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	static WeakReference Garbage()
	{
		return new WeakReference(new Finalized());
	}

	[Fact]
	public void FlushMemoryCollectsAndRunsPendingFinalizers()
	{
		WeakReference garbage = Garbage();
		MemoryManagement.FlushMemory();
		Assert.False(garbage.IsAlive);
		// Ran shows that pending finalizers were waited for, not only that memory was collected.
		Assert.True(Finalized.Ran);
	}

	/// <summary>24-bit rows are padded (5 pixels: 15 bytes in a 16-byte row); 32-bit ones carry alpha.</summary>
	[Theory]
	[InlineData(PixelFormat.Format24bppRgb, 255)]
	[InlineData(PixelFormat.Format32bppArgb, 100)]
	public void PixelsSetWhileLockedReachTheBitmapOnlyWithWriteBack(PixelFormat format, int alpha)
	{
		using (Bitmap bitmap = new Bitmap(5, 3, format))
		{
			bitmap.SetPixel(1, 0, Color.White);
			BitmapPixels pixels = new BitmapPixels(bitmap);
			Color colour = Color.FromArgb(alpha, 10, 20, 30);
			pixels.Lock();
			Assert.Equal(Color.White.ToArgb(), pixels.GetPixel(1, 0).ToArgb());
			// (4, 2) is the last pixel. In 24-bit format it sits at byte 2 * 16 + 4 * 3 = 44,
			// which is only right if row padding is counted. A 24-bit pixel stores no alpha, so
			// the round trip compares equal only at alpha 255.
			pixels.SetPixel(4, 2, colour);
			Assert.Equal(colour, pixels.GetPixel(4, 2));
			// Unlock(false) throws away the locked changes, so the bitmap keeps its old pixel.
			pixels.Unlock(false);
			Assert.NotEqual(colour.ToArgb(), bitmap.GetPixel(4, 2).ToArgb());

			pixels.Lock();
			pixels.SetPixel(4, 2, colour);
			pixels.Unlock(true);
			Assert.Equal(colour.ToArgb(), bitmap.GetPixel(4, 2).ToArgb());
			Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(1, 0).ToArgb());
			// A second Unlock without a Lock throws.
			Assert.Throws<Exception>(() => pixels.Unlock(true));
		}
	}

	[Fact]
	public void MachineIdentityIsStableAndGroupedForDisplay()
	{
		string bare = MachineIdentity.FromDrive("/", false);
		Assert.Matches("^[0-9A-F]{16}$", bare);
		Assert.Equal(bare, MachineIdentity.FromDrive("/", false));
		// The grouped form is the same 16 hex digits split into four groups of four, joined by
		// hyphens.
		Assert.Equal(string.Join("-", bare.Substring(0, 4), bare.Substring(4, 4), bare.Substring(8, 4), bare.Substring(12, 4)), MachineIdentity.FromDrive("/", true));
	}
}
