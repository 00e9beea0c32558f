/*
 * Wraps a TraceSource so that every write through it runs under one private lock, letting many
 * threads share a tracer without interleaving calls into the source. Overloads without an id use
 * the traceId given at construction, or 0 when none was given. The constructors without a level
 * leave the level to the TraceSource default and configuration. TraceException chooses what to
 * write from the switch level, and the remaining members read the switch or the id.
 */
namespace Nokia.Omsi.Internal.Utils
{
	using System;
	using System.Diagnostics;

	/// <summary>
	/// Wrapper for <see cref="System.Diagnostics.TraceSource"/>, totally
	/// thread-safe.
	/// </summary>
	public class ThreadSafeTracer
	{
		#region Fields

		private readonly TraceSource tracer;
		/// <summary>
		/// Default event id for overloads that take none; stays 0 with the constructors that do not
		/// set it.
		/// </summary>
		private readonly int traceId;
		/// <summary>
		/// Guards every call into tracer that writes an event.
		/// </summary>
		private readonly object tracerLock = new object();

		#endregion

		public ThreadSafeTracer(string name)
		{
			this.tracer = new TraceSource(name);
		}

		public ThreadSafeTracer(string name, int defaultId)
		{
			this.tracer = new TraceSource(name);
			this.traceId = defaultId;
		}

		public ThreadSafeTracer(string name, SourceLevels defaultLevel)
		{
			this.tracer = new TraceSource(name, defaultLevel);
		}

		public ThreadSafeTracer(string name, SourceLevels defaultLevel,
			int defaultId)
		{
			this.tracer = new TraceSource(name, defaultLevel);
			this.traceId = defaultId;
		}

		#region TraceEvent

		public void TraceEvent(TraceEventType eventType)
		{
			lock (this.tracerLock)
			{
				this.tracer.TraceEvent(eventType, this.traceId);
			}
		}

		public void TraceEvent(TraceEventType eventType, int id)
		{
			lock (this.tracerLock)
			{
				this.tracer.TraceEvent(eventType, id);
			}
		}

		public void TraceEvent(TraceEventType eventType, string message)
		{
			lock (this.tracerLock)
			{
				this.tracer.TraceEvent(eventType, this.traceId, message);
			}
		}

		public void TraceEvent(TraceEventType eventType, int id,
			string message)
		{
			lock (this.tracerLock)
			{
				this.tracer.TraceEvent(eventType, id, message);
			}
		}

		public void TraceEvent(TraceEventType eventType, string format,
			params object[] args)
		{
			lock (this.tracerLock)
			{
				this.tracer.TraceEvent(eventType, this.traceId, format, args);
			}
		}

		public void TraceEvent(TraceEventType eventType, int id, string format,
			params object[] args)
		{
			lock (this.tracerLock)
			{
				this.tracer.TraceEvent(eventType, id, format, args);
			}
		}

		#endregion

		#region TraceInformation

		/// <summary>
		/// Goes to TraceSource.TraceInformation, which writes with event id 0 rather than traceId;
		/// the same holds for the format overload below.
		/// </summary>
		public void TraceInformation(string message)
		{
			lock (this.tracerLock)
			{
				this.tracer.TraceInformation(message);
			}
		}

		public void TraceInformation(int id, string message)
		{
			lock (this.tracerLock)
			{
				this.tracer.TraceEvent(TraceEventType.Information, id, message);
			}
		}

		public void TraceInformation(string format, params object[] args)
		{
			lock (this.tracerLock)
			{
				this.tracer.TraceInformation(format, args);
			}
		}

		public void TraceInformation(int id, string format,
			params object[] args)
		{
			lock (this.tracerLock)
			{
				this.tracer.TraceEvent(TraceEventType.Information, id, format,
					args);
			}
		}

		#endregion

		#region TraceVerbose

		public void TraceVerbose(string message)
		{
			lock (this.tracerLock)
			{
				this.tracer.TraceEvent(TraceEventType.Verbose, this.traceId,
					message);
			}
		}

		public void TraceVerbose(int id, string message)
		{
			lock (this.tracerLock)
			{
				this.tracer.TraceEvent(TraceEventType.Verbose, id, message);
			}
		}

		public void TraceVerbose(string format, params object[] args)
		{
			lock (this.tracerLock)
			{
				this.tracer.TraceEvent(TraceEventType.Verbose, this.traceId,
					format, args);
			}
		}

		public void TraceVerbose(int id, string format, params object[] args)
		{
			lock (this.tracerLock)
			{
				this.tracer.TraceEvent(TraceEventType.Verbose, id, format,
					args);
			}
		}

		#endregion

		/// <summary>
		/// The level is read under the lock, and the lock is released before TraceEvent takes it
		/// again. Only an exact match writes: at Warning only the message goes out as a Warning
		/// event, and at Verbose the full ToString with stack trace goes out as a Verbose event.
		/// Any other level, such as Information, Error or All, writes nothing.
		/// </summary>
		public void TraceException(Exception ex)
		{
			SourceLevels currentLevel;

			lock (this.tracerLock)
			{
				currentLevel = this.tracer.Switch.Level;
			}

			if (currentLevel == SourceLevels.Warning)
			{
				this.TraceEvent(TraceEventType.Warning, this.traceId,
					ex.Message);
			}
			else if (currentLevel == SourceLevels.Verbose)
			{
				this.TraceEvent(TraceEventType.Verbose, this.traceId,
					ex.ToString());
			}
		}

		/// <summary>
		/// Same rule as above, with the given id instead of traceId.
		/// </summary>
		public void TraceException(int id, Exception ex)
		{
			SourceLevels currentLevel;

			lock (this.tracerLock)
			{
				currentLevel = this.tracer.Switch.Level;
			}

			if (currentLevel == SourceLevels.Warning)
			{
				this.TraceEvent(TraceEventType.Warning, id, ex.Message);
			}
			else if (currentLevel == SourceLevels.Verbose)
			{
				this.TraceEvent(TraceEventType.Verbose, id, ex.ToString());
			}
		}


		/// <summary>
		/// Reads the switch level without taking the lock.
		/// </summary>
		public SourceLevels SourceSwitchLevel()
		{
			return this.tracer.Switch.Level;
		}

		/// <summary>
		/// Asks the switch whether an event of this type would be written at the current level,
		/// also without the lock.
		/// </summary>
		public bool ShouldTrace(TraceEventType et)
		{
			return this.tracer.Switch.ShouldTrace(et);
		}

		#region Properties

		public int TraceId
		{
			get { return this.traceId; }
		}

		#endregion

		public override string ToString()
		{
			return this.tracer.ToString();
		}
	}
}
