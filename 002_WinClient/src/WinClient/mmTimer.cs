using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using App.Strings;

namespace WinClient
{
	/// <summary>
	/// This class wraps the Windows MultiMedia timer into a component.
	/// 
	/// To use the timer just drag one onto your form and set the Tick event.
	/// You can also get and set a lot of properties.
	/// 
	/// There are a lot of code and properties in this code but you only need to
	/// use the start() and the Stop() methods, period, the rest is just a bunch of
	/// properties and events.
	/// </summary>
	public sealed class mmTimer : IDisposable, IComponent
	{
		#region Constants
		const int TIMERR_NOERROR = 0;  /* no error */
		#endregion Constants
		
		#region Attributes
		
			/// <summary>
			/// Handler for this timer.
			/// </summary>
			private int _timerId;


			/// <summary>
			/// Mode for this timer.
			/// </summary>
			private volatile TimerMode _mode;


			/// <summary>
			/// Period for this timer.
			/// </summary>
			private volatile int _period;


			/// <summary>
			/// Resolution for this timer.
			/// </summary>
			private volatile int _resolution;


			/// <summary>
			/// Used to call "OnTimer" on the correct thread.
			/// </summary>
			private mmTimer.TimeCallback _timerProc;


			/// <summary>
			/// Used to call "OnTimer" on the correct thread.
			/// </summary>
			private mmTimer.TimeCallback _timerProcPeriodic;


			/// <summary>
			/// Used to call "OnTimer" on the correct thread.
			/// </summary>
			private ArgsCallback _timerFire;


			/// <summary>
			/// True if the timer has been started.
			/// </summary>
			private bool _started;


			/// <summary>
			/// True if the timer has been disposed.
			/// </summary>
			private volatile bool _disposed;


			/// <summary>
			/// Object to handle the Invoke;
			/// </summary>
			private ISynchronizeInvoke _synchronizingObject;


			/// <summary>
			/// Site that owns this component.
			/// </summary>
			private ISite _site;
		

			/// <summary>
			/// Capabilities of the mmTimer class as supported by the
			/// operating system.
			/// </summary>
			static private TimerCaps caps;

		#endregion Attributes
		
		#region Events
		
			/// <summary>
			/// Occurs after the component is started.
			/// </summary>
			public event EventHandler Started = null;


			/// <summary>
			/// Occurs after the component is stopped.
			/// </summary>
			public event EventHandler Stopped = null;


			/// <summary>
			/// Occurs when the time period has elapsed.
			/// </summary>
			public event EventHandler Tick = null;

		#endregion Events
		
		#region Overridden methods (from Object)
		
			/// <summary>
			/// This static constructor fills in the timer capabilities
			/// when this class is first used.
			/// </summary>
			static mmTimer()
			{
				// Get the timer capabilities
				timeGetDevCaps(ref caps, Marshal.SizeOf(caps));
			}


			/// <summary>
			/// Constructor taking a container as the argument.  The
			/// component is added to the container.  This is the
			/// constructor the forms designer uses to add a component
			/// to the form's components.
			/// </summary>
			/// <param name="container"></param>
			public mmTimer(IContainer container)
			{
				// Required for Windows.Forms Class Composition Designer support
				container.Add(this);
			
				InitTimer();
			}


			/// <summary>
			/// Constructor which creates the timer with its default values.
			/// </summary>
			public mmTimer()
			{
				InitTimer();
			}


			/// <summary>
			/// Destructor for this object.  If the object was explicitly disposed
			/// before it is destructed then the timer was already ended.  If not, the
			/// timer will be ended here.
			/// </summary>
			~mmTimer()
			{
				// Releases the native event if Stop was never called. Stopped is not raised here.
				if (IsRunning) timeKillEvent(_timerId);
			}

		#endregion Overridden methods
		
		#region Methods called at the constructors
		
			/// <summary>
			/// Initialize the timer with default values.
			/// </summary>
			private void InitTimer()
			{
				// Set default values
				_mode = TimerMode.Periodic;
				// The default period is the shortest one the system reports.
				_period = Capabilities.periodMin;
				_resolution = 1;
				_started = false;
				// The delegates live in fields so the garbage collector cannot reclaim them while
				// winmm still calls through them.
				_timerProc = new TimeCallback(TimerCallback);
				_timerProcPeriodic = new TimeCallback(TimerCallbackPeriodic);
				_timerFire = new ArgsCallback(FireTick);
			}
		
		#endregion Methods called at the constructors
		
		#region Methods (exposed in the interface)
		
			/// <summary>
			/// Start a periodic timer event.
			/// </summary>
			public void Start()
			{
				if (_disposed) throw new ObjectDisposedException(StringCatalog.ReadText9296());
			
				// Start the timer if it is not already started
				if (IsRunning) return;
				// In Periodic mode TimerCallback raises Tick on every expiry. In any other mode
				// TimerCallbackPeriodic raises it once and then stops the timer.
				if (_mode == TimerMode.Periodic)
				{
					_timerId = timeSetEvent(_period, _resolution, _timerProc,
							0, (int) _mode);				
				}
				else
				{
					_timerId = timeSetEvent(_period, _resolution, _timerProcPeriodic,
						0, (int) _mode);					
				}

				// timeSetEvent returns 0 on failure. _started then stays false and the exception
				// below is thrown.
				if (_timerId != 0)
				{
					_started = true;
					// Started is queued on the synchronizing thread when a different thread calls.
					// Otherwise it runs synchronously here.
					if (_synchronizingObject != null && _synchronizingObject.InvokeRequired)
					{
						_synchronizingObject.BeginInvoke(new ArgsCallback(FireStarted), new object[] { EventArgs.Empty});
					}
					else
					{
						FireStarted(EventArgs.Empty);
					}
				}
				else
				{
					throw new TimerStartException(StringCatalog.ReadText9066());			
				}
			}


			/// <summary>
			/// Stop the timer.
			/// </summary>	
			public void Stop()
			{
				if (_disposed) throw new ObjectDisposedException(StringCatalog.ReadText9296());
				// Stopping a timer that is not running is a no-op and raises no Stopped event.
				if (!_started) return;
				// The native event is killed before _started is cleared, so IsRunning never
				// reports false while callbacks can still arrive.
				timeKillEvent(_timerId);
				_started = false;
				if (_synchronizingObject != null && _synchronizingObject.InvokeRequired) 
				{
					_synchronizingObject.BeginInvoke(new ArgsCallback(FireStop), new object[]{EventArgs.Empty});
				}
				else
				{
					FireStop(EventArgs.Empty);
				}
			}

		#endregion Methods (exposed in the interface)
	
		#region Callbacks
		
			/// <summary>
			/// The callback used by the timer when in "Periodic" mode.
			/// </summary>
			/// <param name="id"></param>
			/// <param name="msg"></param>
			/// <param name="user"></param>
			/// <param name="param1"></param>
			/// <param name="param2"></param>
			private void TimerCallback(int id, int msg, int user, int param1, int param2)
			{
				// Runs on a winmm thread. With a synchronizing object, Tick is always posted
				// asynchronously, even when InvokeRequired would be false. Ticks can pile up if a
				// handler takes longer than the period. Without one, Tick handlers run on the
				// timer thread.
				if (_synchronizingObject != null) 
				{
					_synchronizingObject.BeginInvoke(_timerFire, new object[] {EventArgs.Empty});
				}
				else
				{
					FireTick(EventArgs.Empty);
				}
			}
		

			/// <summary>
			/// The callback used by the timer when in "OneShot" mode.
			/// </summary>
			/// <param name="id"></param>
			/// <param name="msg"></param>
			/// <param name="user"></param>
			/// <param name="param1"></param>
			/// <param name="param2"></param>
			private void TimerCallbackPeriodic(int id, int msg, int user, int param1, int param2)
			{
				if (_synchronizingObject != null) 
				{
					// Stop runs right away on the timer thread, so it can finish before the posted
					// Tick handler runs.
					_synchronizingObject.BeginInvoke(_timerFire, new object[] {EventArgs.Empty});

					// Stop the current timer as soon as possible
					this.Stop();
				}
				else
				{
					// Tick runs before Stop here, so a handler still sees IsRunning as true.
					FireTick(EventArgs.Empty);
					this.Stop();
				}
			}
		#endregion Callbacks
		#region OnFire event-invokers
		
			/// <summary>
			/// Call the On'Event' callback and raise the 'Event' event.
			/// </summary>
			/// <param name="e"></param>
			private void FireStarted(EventArgs e)
			{
				// Copying to a local first means an unsubscribe between the null check and the
				// call cannot leave a null delegate to invoke.
				EventHandler handler = Started;
				if (handler != null) handler(this, e);
			}

			
			/// <summary>
			/// Call the On'Event' callback and raise the 'Event' event.
			/// </summary>
			/// <param name="e"></param>
			private void FireStop(EventArgs e)
			{
				EventHandler handler = Stopped;
				if (handler != null) handler(this, e);
			}
			

			/// <summary>
			/// Call the On'Event' callback and raise the 'Event' event.
			/// </summary>
			/// <param name="e"></param>
			private void FireTick(EventArgs e)
			{
				EventHandler handler = Tick;
				if (handler != null) handler(this, e);
			}
		
		#endregion OnFire event-invokers
	
		#region Properties
		
			/// <summary>
			/// The object used to marshal event handler calls issued as a result of a Timer
			/// callback.
			/// </summary>
			/// <propertydescr>
			/// If its not null the callback method is executed with the SynchronizingObject
			/// InvokeRequired property.
			/// </propertydescr>
			/// <remarks>
			/// Invoke via SynchronizingObject is always asynchronous.
			/// </remarks>
			public ISynchronizeInvoke SynchronizingObject
			{
				get
				{
					if (_disposed) throw new ObjectDisposedException(StringCatalog.ReadText9296());
					return _synchronizingObject;
				}
				set
				{
					if (_disposed) throw new ObjectDisposedException(StringCatalog.ReadText9296());
					_synchronizingObject = value;
				}
			}


			/// <summary>
			/// Gets or sets the period of the timer in milliseconds.
			/// </summary>
			/// <propertydescr>
			/// The time period, in milliseconds. Must be greater than or equal to
			/// Capabilities.periodMin and less than or equal to the Capabilities.periodMax value.
			/// </propertydescr>
			public int Period
			{
				get
				{
					if (_disposed) throw new ObjectDisposedException(StringCatalog.ReadText9296());
					return _period;
				}

				set 
				{
					if (_disposed) throw new ObjectDisposedException(StringCatalog.ReadText9296());
					// Both bounds come from timeGetDevCaps, read once when the class is first
					// used.
					if ((value < Capabilities.periodMin) || (value > Capabilities.periodMax))
					{
						throw new ArgumentOutOfRangeException(StringCatalog.ReadText8174(), value, 
							StringCatalog.ReadText174());
					}

					// If the timer is already running need to kill it and start a new one
					_period = value;
					// The new value is stored before the restart so Start picks it up. A restart
					// raises Stopped, then Started.
					if (this.IsRunning)
					{
						this.Stop();
						this.Start();
					}
				}
			}


			/// <summary>
			/// Gets or sets the resolutionof the time period, in milliseconds. 
			/// </summary>
			/// <propertydescr>
			/// The resolution of the period in milliseconds.
			/// The resolution increases with smaller values; a resolution of 0 indicates periodic
			/// events should occur with the greatest possible accuracy.
			/// </propertydescr>
			public int Resolution
			{
				get
				{
					if (_disposed) throw new ObjectDisposedException(StringCatalog.ReadText9296());
					return this._resolution;
				}

				set 
				{
					if (_disposed) throw new ObjectDisposedException(StringCatalog.ReadText9296());
					// Zero is allowed and asks for the greatest accuracy. No upper bound is
					// checked.
					if (value < 0) throw new ArgumentOutOfRangeException(StringCatalog.ReadText12828(), 
						value, StringCatalog.ReadText12548());

					// If the timer is already running need to kill it and start a new one
					_resolution = value;
					if (this.IsRunning)
					{
						this.Stop();
						this.Start();
					}
				}
			}


			/// <summary>
			/// Gets or sets the behavior of the timer with regard to multiple or single
			/// notification events for the timer.
			/// The default is TimerModel.Periodic which specifies that the timer should be reset
			/// (and continue generating event notifications) when it has elapsed.
			/// The other choice is TimerMode.OneShot, which specifies that only one event notification
			/// should be made for a Timer object; afterwards the Timer object should be reset or
			/// disposed.
			/// </summary>
			/// <propertydescr>
			/// The mode for this timer.  May be TimerMode.Periodic or TimerMode.OneShot.
			/// </propertydescr>
			public TimerMode Mode
			{
				get
				{
					if (_disposed) throw new ObjectDisposedException(StringCatalog.ReadText9296());
					return _mode;
				}

				set
				{
					if (_disposed) throw new ObjectDisposedException(StringCatalog.ReadText9296());
					// The change takes effect at the next Start, or right away through the restart
					// below.
					_mode = value;
				
					// If the timer is already running need to kill it and start a new one
					if (IsRunning)
					{
						this.Stop();
						this.Start();
					}
				}
			}


			/// <summary>
			/// Whether or not this timer is running.
			/// </summary>
			/// <propertydescr>
			/// True if the timer is running. False otherwise.
			/// </propertydescr>
			public bool IsRunning
			{
				get
				{
					return _started; 
				}
			}


			/// <summary>
			/// Returns the capabilities of the Timer as a structure.  The structure
			/// includes the minimum and maximum supported periods.
			/// </summary>
			/// <propertydescr>
			/// The capabilities of the mmTimer class as supported by the Win32 API.
			/// </propertydescr>
			static public TimerCaps Capabilities
			{
				get
				{
					return caps;
				}
			}
		
		#endregion Properties
		
		#region IDisposable implementation
		
			/// <summary>
			/// Releases the timer resource for this timer if it has not already been
			/// disposed.  Otherwise this method does nothing.
			/// If the timer is not already stopped it will be stopped by calling this
			/// method.
			/// </summary>
			public void Dispose()
			{
				// Calling Dispose again does nothing.
				if (_disposed) return;
				// Stop must run before _disposed is set, because Stop throws
				// ObjectDisposedException once the flag is true.
				if (this.IsRunning) this.Stop();
				_disposed = true;
				// Raised synchronously on the calling thread, even when a synchronizing object is
				// set.
				FireDisposed(EventArgs.Empty); 
			}
			
			
			/// <summary>
			/// Occurs after the component has been disposed.
			/// </summary>
			public event EventHandler Disposed;
			
			
			/// <summary>
			/// Onsets the event Disposed
			/// </summary>
			/// <param name="e"></param>
			private void FireDisposed(EventArgs e)
			{
				EventHandler handler = Disposed;
				if (handler != null) handler(this, e);
			}

		#endregion IDisposable implementation
	
		#region IComponent implementation
		
			/// <summary>
			/// Gets or sets a ISite that binds the Component to a container,
			/// allowing for manipulation and communication.
			/// </summary>
			/// <propertydescr>
			/// Gets or sets a ISite that binds the Component to a container,
			/// allowing for manipulation and communication.
			/// </propertydescr>
			public ISite Site
			{
				// Only stored. The timer never reads the site itself.
				get {return _site; }
				set {_site = value; }
			}
		
		#endregion IComponent implementation
	
		#region DLL Imports
		
			/// <summary>
			/// This static method determines the capabilities of the timer so they
			/// can be returned to the user to determine the best way to use the timer.
			/// </summary>
			/// <param name="p"></param>
			/// <param name="size"></param>
			/// <returns></returns>
			[DllImport("winmm.dll")]
			static extern int timeGetDevCaps(ref TimerCaps p, int size);

				
			/// <summary>
			/// Request that some procedure be called on periodic timer events.
			/// </summary>
			/// <param name="delay"></param>
			/// <param name="resolution"></param>
			/// <param name="proc"></param>
			/// <param name="user"></param>
			/// <param name="mode"></param>
			/// <returns></returns>
			[DllImport("winmm.dll")]
			private static extern int timeSetEvent(
			   int delay,
			   int resolution,
			   TimeCallback proc,
			   int user,
			   int mode);


			/// <summary>
			/// Stop a periodic timer event.
			/// </summary>
			/// <param name="id"></param>
			/// <returns></returns>
			[DllImport("winmm.dll")]
			private static extern int timeKillEvent(
			   int id);
		
		#endregion DLL Imports
	
		#region Private classes
		
			#region Delegates
			
				/// <summary>
				/// Callback method specification for Win32
				/// </summary>
				private delegate void TimeCallback(
				   int id, 
				   int msg, 
				   int user, 
				   int param1, 
				   int param2);
	
	
				/// <summary>
				/// Delegate to fire events
				/// </summary>
				private delegate void ArgsCallback(
					EventArgs e);
			
			#endregion Delegates
	
	
		#endregion Private classes
	}
}
