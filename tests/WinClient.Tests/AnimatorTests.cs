/*
 * Checks frame stepping in aa.af over three 2 x 2 PNG frames whose top-left pixels are red, lime
 * and blue, so the frame on show can be read back from a single pixel. Create writes the frames,
 * records each progress number in a locked list and sets an event on endofanim. Dispose releases
 * the graphics before the canvas and then removes the folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using Xunit;

public class AnimatorTests : IDisposable
{
	static readonly Color[] colours = { Color.Red, Color.Lime, Color.Blue };
	readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
	readonly List<int> frames = new List<int>();
	readonly ManualResetEvent ended = new ManualResetEvent(false);
	readonly Bitmap canvas = new Bitmap(2, 2);
	Graphics graphics;

	aa.af Create()
	{
		Directory.CreateDirectory(folder);
		string[] files = new string[colours.Length];
		for (int i = 0; i < files.Length; i++)
		{
			files[i] = Path.Combine(folder, i + ".png");
			using (Bitmap frame = new Bitmap(2, 2))
			{
				frame.SetPixel(0, 0, colours[i]);
				frame.Save(files[i], ImageFormat.Png);
			}
		}
		graphics = Graphics.FromImage(canvas);
		aa.af animator = new aa.af(graphics, files);
		animator.progress += delegate (int frame) { lock (frames) frames.Add(frame); };
		animator.endofanim += delegate { ended.Set(); };
		return animator;
	}

	static int Shown(aa.af animator)
	{
		// Casts ds to Bitmap and matches its top-left pixel against the colours. A result of -1
		// means no frame matched.
		return Array.FindIndex(colours, c => c.ToArgb() == ((Bitmap)animator.ds).GetPixel(0, 0).ToArgb());
	}

	public void Dispose()
	{
		// libgdiplus needs the graphics gone before its bitmap, which finalizers do not promise.
		graphics.Dispose();
		canvas.Dispose();
		Directory.Delete(folder, true);
	}

	[Fact]
	public void PlayWithoutRepeatStepsEachFrameThenEnds()
	{
		aa.af animator = Create();
		Assert.Equal(0, Shown(animator));
		// The test expects frame 0 on show before dy(false, 20), then progress reports of 1 and 2
		// only, then endofanim.
		animator.dy(false, 20);
		Assert.True(ended.WaitOne(5000));
		Assert.Equal(new[] { 1, 2 }, frames);
		Assert.Equal(2, Shown(animator));
	}

	[Fact]
	public void PauseKeepsTheFrameStopRewindsAndRepeatWraps()
	{
		aa.af animator = Create();
		ManualResetEvent wrapped = new ManualResetEvent(false);
		animator.progress += delegate (int frame) { if (frame == 0) wrapped.Set(); };
		animator.dy(true, 15);
		Assert.True(wrapped.WaitOne(5000), "repeat wraps to frame 0");
		// After ec(false) the count is taken and the last reported frame must still be shown.
		// Sixty milliseconds later no further progress or endofanim may have come.
		animator.ec(false);
		Thread.Sleep(50);
		int count;
		lock (frames) count = frames.Count;
		Assert.Equal(frames[count - 1], Shown(animator));
		Thread.Sleep(60);
		Assert.Equal(count, frames.Count);
		Assert.False(ended.WaitOne(0));

		// The dy(int, bool) overload is expected to show frame 2 without a progress report.
		// ec(true) is then expected to return to frame 0.
		animator.dy(2, false);
		Assert.Equal(2, Shown(animator));
		Assert.Equal(count, frames.Count);
		animator.ec(true);
		Assert.Equal(0, Shown(animator));
	}
}
