using System;
using System.Drawing;
using System.Threading;
using WinClient;

namespace aa
{
	/// <summary>
	/// Plays image files as the frames of an animation, one frame per timer period, drawing each
	/// shown frame onto the graphics it was given. Only the shown frame is held in memory; it is
	/// copied from its file, so the file stays free to be deleted. When created on a thread with a
	/// synchronization context (the UI thread), the frame steps and events run on that thread.
	/// </summary>
	public class af
	{
		public delegate void frameupdate(int frame);
		public delegate void endofanimdelegate();

		/// <summary>
		/// Raised with the frame number each time the timer moves to a new frame.
		/// </summary>
		public event frameupdate progress;

		/// <summary>
		/// Raised when the last frame has been shown and repeat is off; the timer has stopped.
		/// </summary>
		public event endofanimdelegate endofanim;

		private Graphics graphics;
		private string[] files;
		private Image frame;
		private int index;
		private bool repeat;
		private mmTimer timer = new mmTimer();
		private SynchronizationContext context = SynchronizationContext.Current;
		private object sync = new object();

		public af(Graphics g, string[] files)
		{
			graphics = g;
			this.files = files;
			timer.Tick += new EventHandler(timer_Tick);
			if (files.Length > 0)
				dy(0, false);
			else
				frame = new Bitmap(1, 1);
		}

		/// <summary>
		/// The frame shown now.
		/// </summary>
		public Image ds
		{
			get { return frame; }
		}

		/// <summary>
		/// Plays from the shown frame, or from the first when the last is shown, with delay ms
		/// between frames.
		/// </summary>
		public void dy(bool repeat, int delay)
		{
			this.repeat = repeat;
			if (index == files.Length - 1)
				dy(0, false);
			timer.Period = delay;
			timer.Start();
		}

		/// <summary>
		/// Sets the delay between frames in ms, also while playing.
		/// </summary>
		public void dy(int delay)
		{
			timer.Period = delay;
		}

		/// <summary>
		/// Shows the given frame; notify raises progress for it.
		/// </summary>
		public void dy(int frame, bool notify)
		{
			lock (sync)
			{
				Image old = this.frame;
				using (Image image = Image.FromFile(files[frame]))
					this.frame = new Bitmap(image);
				if (old != null)
					old.Dispose();
				index = frame;
				graphics.DrawImageUnscaled(this.frame, 0, 0);
				if (notify && progress != null)
					progress(frame);
			}
		}

		/// <summary>
		/// Stops the timer. With stop the first frame is shown again; otherwise (pause) the shown
		/// frame stays and the next play goes on from it.
		/// </summary>
		public void ec(bool stop)
		{
			timer.Stop();
			if (stop && files.Length > 0)
				dy(0, false);
		}

		/// <summary>
		/// Sets whether the animation starts again at the first frame after the last.
		/// </summary>
		public void dz(bool repeat)
		{
			this.repeat = repeat;
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			if (context != null)
				context.Post(delegate { Step(); }, null);
			else
				Step();
		}

		/// <summary>
		/// Steps one at a time: on a context with several threads, posted steps could overlap.
		/// </summary>
		private void Step()
		{
			lock (sync)
			{
				// A step posted before a pause or stop arrives after it and is dropped.
				if (!timer.IsRunning)
					return;
				if (index < files.Length - 1)
				{
					dy(index + 1, true);
				}
				else if (repeat && files.Length > 0)
				{
					dy(0, true);
				}
				else
				{
					timer.Stop();
					if (endofanim != null)
						endofanim();
				}
			}
		}
	}
}
