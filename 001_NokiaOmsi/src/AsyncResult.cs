/*
 * Tracks one asynchronous operation for IAsyncResult callers. The base class holds the callback,
 * the caller state, an action Guid, user data, the completion flags and any exception, and the
 * generic subclass adds a typed result. An operation ends through Complete or HandleException,
 * which update the shared fields under syncRoot and then call SignalCompletion. SignalCompletion
 * sets the manual-reset wait handle and queues the callback on the thread pool. IsCompleted,
 * CompletedSynchronously, Exception and Result read their fields under the same lock, and Dispose
 * releases the wait handle.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;

namespace Nokia.Omsi
{
	public abstract class AsyncResult : IAsyncResult, IDisposable
	{
        protected readonly AsyncCallback asyncCallback;
        protected readonly object asyncState;
        protected readonly ManualResetEvent waitHandle;
        protected readonly object syncRoot;
        protected readonly object userData;
        protected bool completed;
        protected bool completedSynchronously;
        protected Exception e;
        protected Guid actionId;

        protected void SignalCompletion()
        {
            // The handle is set before the callback is queued, so threads blocked on
            // AsyncWaitHandle wake even when no callback was given. The callback itself runs later
            // on a pool thread, not on the thread that completed the operation.
            waitHandle.Set();
            ThreadPool.QueueUserWorkItem(new WaitCallback(InvokeCallback));
        }
        protected void InvokeCallback(object state)
        {
            // With no callback supplied, completion can be seen only through the wait handle or
            // IsCompleted.
            if (asyncCallback != null)
            {
                asyncCallback(this);
            }
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Runs only for an explicit Dispose() call; with disposing false nothing is
                // released.
                lock (syncRoot)
                {
                    if (waitHandle != null)
                    {
                        ((IDisposable)waitHandle).Dispose();
                    }
                }
            }
        }
        #region IAsyncResult Members
        public AsyncResult(AsyncCallback cb, object state, Guid actionId, object userData)
            : this(cb, state, actionId, userData, false)
        {

        }
        /// <summary>
        /// The completed flag also seeds completedSynchronously, but the wait handle always starts
        /// unsignaled. Waiting on an instance built with completed set to true therefore blocks
        /// until Complete or HandleException signals it.
        /// </summary>
        public AsyncResult(AsyncCallback cb, object state, Guid actionId, object userData, bool completed)
        {
            this.asyncCallback = cb;
            this.asyncState = state;
            this.completed = completed;
            this.actionId = actionId;
            this.userData = userData;
            this.completedSynchronously = completed;
            this.waitHandle = new ManualResetEvent(false);
            this.syncRoot = new object();
        }
        public object AsyncState
        {
            get
            {
                return asyncState;
            }
        }
        public WaitHandle AsyncWaitHandle
        {
            get
            {
                return waitHandle;
            }
        }
        public bool CompletedSynchronously
        {
            get
            {
                bool value;
                lock (syncRoot)
                {
                    value = completedSynchronously;
                }
                return value;
            }
        }
        public bool IsCompleted
        {
            get
            {
                bool value;
                lock (syncRoot)
                {
                    value = completed;
                }
                return value;
            }
        }
        public void Dispose()
        {
            Dispose(true);
        }
        public object UserData
        {
            get
            {
                return this.userData;
            }
        }
        public Guid ActionId
        {
            get
            {
                return this.actionId;
            }
        }
        public Exception Exception
        {
            get
            {
                Exception value;
                lock (syncRoot)
                {
                    value = e;
                }
                return value;
            }
        }
        /// <summary>
        /// Marks the operation finished with a failure. Result keeps its default value, and callers
        /// learn of the error through Exception once the handle is signaled.
        /// </summary>
        public void HandleException(Exception e, bool completedSynchronously)
        {
            lock (syncRoot)
            {
                completed = true;
                this.completedSynchronously = completedSynchronously;
                this.e = e;
            }
            SignalCompletion();
        }
        #endregion
    }
	
	public class AsyncResult<TResultValue> : AsyncResult
	{
		private TResultValue result;
		public AsyncResult(AsyncCallback cb, object state, Guid actionId, object userData)
			: this(cb, state, actionId, userData, false)
		{
		}

		public AsyncResult(AsyncCallback cb, object state, Guid actionId, object userData, bool completed)
            : base(cb, state, actionId, userData, completed)
		{
		}

		#region Properties

		public TResultValue Result
		{
			get
			{
				TResultValue value;
				lock (syncRoot)
				{
					value = result;
				}
				return value;
			}
		}
		#endregion
		#region Methods Operations

		/// <summary>
		/// Stores the result and the flags under the lock before signaling, so a thread woken by
		/// the handle or running the callback reads the new Result.
		/// </summary>
		public void Complete(TResultValue result, bool completedSynchronously)
		{

			lock (syncRoot)
			{
				completed = true;
				this.completedSynchronously = completedSynchronously;
				this.result = result;
			}

			SignalCompletion();
		}
		#endregion
	}
}
