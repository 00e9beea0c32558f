using System;
using System.Threading;
using System.Collections.Generic;
using System.Diagnostics;

using Nokia.Omsi.Data;

namespace Nokia.Omsi.Internal.Messaging
{
    /// <summary>
    /// Describes the basic operation this Message Router instance is currently servicing.
    /// </summary>
    public abstract class MessageRouterOperation
    {
        #region Fields

        /// <summary>
        /// The derived class passes a generic MessageRoutingParameters, which is stored here
        /// through the base type.
        /// </summary>
        private MessageRoutingParameters parameters;
        private object resultValue;
        private ActionFailed failedData;
        /// <summary>
        /// Completion and failure exclude each other: ResultValue and FailedData each refuse to be
        /// set once either state is reached.
        /// </summary>
        private bool completed;
        private bool resetTimeout;
        private bool suspendTimeout;
        private bool waitStarted;
        /// <summary>
        /// AutoResetEvent lets one WaitOne through per Set and then resets, which fits the single
        /// waiter allowed by WaitStarted.
        /// </summary>
        private AutoResetEvent completedEvent;
        private string userInteractionDescription;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new <see cref="MessageRouterOperation"/> instance.
        /// </summary>
        /// <param name="args">
        /// The routing parameters of the operation.
        /// </param>
        public MessageRouterOperation(MessageRoutingParameters args)
        {
            this.parameters = args;

            this.completedEvent = new AutoResetEvent(false);
            this.completed = false;

            this.resetTimeout = false;
            this.suspendTimeout = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Notifies that a thread has initiated wait for the result,
        /// so that others should not be processing the AsyncResult.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// <list type="bullet">
        /// <item>
        /// If <see cref="WaitStarted"/> is already <c>true</c>.
        /// </item>
        /// </list>
        /// </exception>
        public bool WaitStarted
        {
            get
            {
                return this.waitStarted;
            }
            set
            {
                // The flag can go from false to set only once; any later assignment throws, even
                // one that sets false.
                if (this.waitStarted)
                {
                    throw new InvalidOperationException("The wait state has already been set.");
                }

                this.waitStarted = value;
            }
        }

        /// <summary>
        /// Gets the result of this operation when it has finished.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// <list type="bullet">
        /// <item>
        /// If the operation has not completed or has failed when getting, or has already completed or failed when setting.
        /// </item>
        /// </list>
        /// </exception>
        public object ResultValue
        {
            get
            {
                if (!this.HasCompleted)
                {
                    throw new InvalidOperationException("Cannot retrieve the asyncResult before the operation is completed.");
                }

                if (this.HasFailed)
                {
                    throw new InvalidOperationException("Cannot retrieve the asyncResult of a failed operation.");
                }

                return this.resultValue;
            }
            set
            {
                if (this.HasCompleted)
                {
                    throw new InvalidOperationException("Cannot change the asyncResult of an already completed operation.");
                }

                if (this.HasFailed)
                {
                    throw new InvalidOperationException("Cannot set the asyncResult of a failed operation.");
                }

                this.resultValue = value;
                // Completion is recorded by storing the value, so a null result still counts as
                // completed.
                this.HasCompleted = true;
            }
        }

        /// <summary>
        /// Indicates whether the operation has finished.
        /// </summary>
        public bool HasCompleted
        {
            get
            {
                return this.completed;
            }
            private set
            {
                this.completed = value;
            }
        }

        /// <summary>
        /// Provides information about why the operation failed, if the operation failed.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// <list type="bullet">
        /// <item>
        /// If <see cref="HasCompleted"/> is <c>true</c>.
        /// </item>
        /// <item>
        /// If <see cref="HasFailed"/> is <c>true</c>.
        /// </item>
        /// </list>
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// <list type="bullet">
        /// <item>
        /// If the value being set is null.
        /// </item>
        /// </list>
        /// </exception>
        /// <remarks>
        /// If the operation fails, this property contains information about the failure.
        /// </remarks>
        public ActionFailed FailedData
        {
            get
            {
                // Failure data can be read only while the operation is failed and not completed.
                if (this.HasCompleted)
                {
                    throw new InvalidOperationException("Cannot retrieve failure data, since the operation is already marked as completed.");
                }
                
                if (!this.HasFailed)
                {
                    throw new InvalidOperationException("Cannot retrieve failure data, since the operation has not been marked as failed.");
                }

                return this.failedData;
            }
            set
            {
                if (this.HasCompleted)
                {
                    throw new InvalidOperationException("Cannot set the failure data, since the operation is already marked as completed.");
                }

                if (this.HasFailed)
                {
                    throw new InvalidOperationException("The operation has already failure data associated.");
                }

                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                this.failedData = value;
            }
        }

        /// <summary>
        /// Signals whether the operation has failed.
        /// </summary>
        /// <remarks>
        /// This is <c>true</c>, if <see cref="FailedData"/> is set with a non-null reference.
        /// </remarks>
        public bool HasFailed
        {
            get
            {
                // Failure is inferred from non-null data, which is why the setter rejects null.
                return this.failedData != null;
            }
        }

        /// <summary>
        /// Returns the event signaling that this operation has finished.
        /// </summary>
        public AutoResetEvent OperationFinishedEvent
        {
            get
            {
                return this.completedEvent;
            }
        }

        /// <summary>
        /// Returns the routing parameters of this operation.
        /// </summary>
        public MessageRoutingParameters MessageRoutingParameters
        {
            get
            {
                return this.parameters;
            }
        }

        /// <summary>
        /// Gets/sets whether to reset the timeout counter.
        /// </summary>
        /// <remarks>
        /// If <c>true</c>, any <see cref="Stopwatch"/> instances monitoring this operation timeout will be reset.
        /// </remarks>
        public bool ResetTimeout
        {
            // Read and written under the operations lock by MessageRouterOperations; the property
            // itself does no locking.
            get
            {
                return this.resetTimeout;
            }
            set
            {
                this.resetTimeout = value;
            }
        }

        /// <summary>
        /// Gets/sets whether to suspend the timeout counter.
        /// </summary>
        /// <remarks>
        /// If <c>true</c>, any timeout checking of this operation will be suspended.
        /// </remarks>
        public bool SuspendTimeout
        {
            get
            {
                return this.suspendTimeout;
            }
            set
            {
                this.suspendTimeout = value;
            }
        }

        /// <summary>
        /// Returns the description of this operation.
        /// </summary>
        public string UserInteractionDescription
        {
            get
            {
                return this.userInteractionDescription;
            }
            set
            {
                this.userInteractionDescription = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Describes the basic operation this Message Router instance is currently servicing for an OMSI operation.
    /// </summary>
    public sealed class OmsiMessageRouterOperation<TAsyncResultValue> : MessageRouterOperation
    {
        #region Constructors

        /// <summary>
        /// Initializes a new <see cref="OmsiMessageRouterOperation{TAsyncResultValue}"/> instance.
        /// </summary>
        /// <param name="args">
        /// The routing parameters of the operation.
        /// </param>
        public OmsiMessageRouterOperation(MessageRoutingParameters<TAsyncResultValue> args)
            : base(args)
        { }

        #endregion
    }

    /// <summary>
    /// Registers and coordinates the operations this Message Router instance is currently servicing.
    /// </summary>
    public sealed class MessageRouterOperations
    {
        #region Methods

        #region Private

        /// <summary>
        /// Process the failure, remove the operation and throw the exception
        /// </summary>
        /// <param name="actionId"> 
        /// Action Id of the operation
        /// </param>
        /// <param name="operation">
        /// Operation to be removed
        /// </param>
        private void ProcessFailure(Guid actionId, MessageRouterOperation operation)
        {
            string failedMethodDescription;
            ErrorCode errorCode;
            string dialogTitle;

            // for API errors the description is in the ActionFailed event
            // but for UI denials the description is on the ActionCanceled event.
            // Returning the Action failed event description is always going to be better
            // than returning nothing at all - informs the client that something went wrong
            // even if something doesn't include a specific reason
            failedMethodDescription = operation.FailedData.Description;
            // The raw result code is cast to ErrorCode without a range check, so unknown codes
            // pass through as numeric values.
            errorCode = (ErrorCode)operation.FailedData.ResultCode;

            // Description of the method that was called
            // It might be that the call is invalid e.g. the message from ActionFailed
            // would contradict it making it worthwhile to check both before throwing
            // an exception.
            dialogTitle = operation.UserInteractionDescription;

            // The builder is expected to throw; the finally block removes the operation whether or
            // not it does.
            try
            {
                // With a dialog title set, a user-interaction exception is thrown; otherwise a
                // plain one built from the failure description and code.
                if (string.IsNullOrEmpty(dialogTitle))
                {
                    OmsiExceptionBuilder.Throw(failedMethodDescription, errorCode);
                }
                else
                {
                    OmsiExceptionBuilder.ThrowUserInteractionException(dialogTitle, failedMethodDescription, errorCode);
                }
            }
            finally
            {
                // Make sure we remove the action from the list
                // before exiting the loop, or there will be a deadlock.
                operations.Remove(actionId);
                operation.OperationFinishedEvent.Close();
            }
        }

        /// <summary>
        /// Wait the operation to complete
        /// </summary>
        /// <param name="actionId">
        /// The actionId of the operation to wait
        /// </param>
        /// <param name="operation">
        /// The operation that completes(one of successful, failed and timeout)
        /// </param>
        /// <param name="timeout">
        /// The timeout of the opeation
        /// </param>
        /// <returns>
        /// Return the result of operation if the operation is successful
        /// </returns>
        private TResultValue WaitOperationToFinish<TResultValue>(Guid actionId, MessageRouterOperation operation, TimeSpan timeout)
        {
            // Start counting the time since the action processing loop was started..
            Stopwatch timer = new Stopwatch();
            timer.Start();
            do
            {
                // In case the time left is smaller than the reset interval, adjust it here.
                double timeLeft = Math.Max(timeout.TotalMilliseconds - timer.Elapsed.TotalMilliseconds, 0);
                int shorterTimeout =
                    timeLeft < DefaultResetInterval
                        ? Convert.ToInt32(timeLeft)
                        : DefaultResetInterval;

                // Wait for the complete event for short times, and reset the timeout if needed.
                if (operation.OperationFinishedEvent.WaitOne(shorterTimeout, false))
                {
                    // .. the event fired, was it succesful?
                    lock (operations)
                    {
                        if (operation.HasCompleted)
                        {
                            // The cast assumes the registered result type matches TResultValue; a
                            // mismatch throws InvalidCastException.
                            TResultValue result = (TResultValue)operation.ResultValue;

                            // Make sure we remove the action from the list
                            // before exiting the loop, or there will be a deadlock.
                            operations.Remove(actionId);
                            operation.OperationFinishedEvent.Close();

                            return result;
                        }
                        else
                        {
                            // This always leaves by exception and removes the operation from the
                            // table.
                            this.ProcessFailure(actionId, operation);
                        }
                    }
                }

                // .. check if someone wanted to reset the timeout.
                lock (operations)
                {
                    // While SuspendTimeout is true the flag is left set, so the timer restarts
                    // every slice and the operation never times out while a user prompt is open.
                    if (operation.ResetTimeout)
                    {
                        timer.Reset();
                        timer.Start();
                        if (!operation.SuspendTimeout)
                        {
                            // Reset the notifier-member in this object so 
                            // that we wont re-activate the reset for no good reason.
                            operation.ResetTimeout = false;
                        }
                    }
                }
            }
            while (timer.Elapsed.TotalMilliseconds <= timeout.TotalMilliseconds);

            // Time to throw, with the operation gone like a finished one..
            lock (operations)
            {
                operations.Remove(actionId);
                operation.OperationFinishedEvent.Close();
            }
            throw new TimeoutException();
        }

        #endregion

        #endregion

        #region Attributes

        #region Private

        private Dictionary<Guid, MessageRouterOperation> operations = new Dictionary<Guid, MessageRouterOperation>();
        private Object timeoutLock = new Object();
        /// <summary>
        /// The default is 2 minutes, taken from DefaultTimeoutInMinutes.
        /// </summary>
        private TimeSpan waitTimeout = new TimeSpan(0, DefaultTimeoutInMinutes, 0);

        #endregion

        #region Constants

        private const int DefaultTimeoutInMinutes = 2;
        /// <summary>
        /// The slice length in milliseconds between checks for timeout resets.
        /// </summary>
        private const int DefaultResetInterval = 3000;

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Registers a new operation.
        /// </summary>
        /// <param name="args">
        /// The routing parameters of the operation, including the ID that will be used to reference it.
        /// </param>
        /// <exception cref="InvalidOperationException">
        /// <list type="bullet">
        /// <item>
        /// If the action ID has already been registered.
        /// </item>
        /// </list>
        /// </exception>
        public void RegisterOperation<TResultValue>(MessageRoutingParameters<TResultValue> args)
        {
            lock (operations)
            {
                // Duplicate action Ids are refused so a result can never be delivered to the wrong
                // waiter.
                if (operations.ContainsKey(args.ActionId))
                {
                    throw new InvalidOperationException("The specified operation is already registered.");
                }
                operations[args.ActionId] = new OmsiMessageRouterOperation<TResultValue>(args);
            }
        }

        /// <summary>
        /// Signals that the specified operation to be completed.
        /// </summary>
        /// <param name="actionId">
        /// The action Id mapping to the previously registered callback.
        /// </param>
        /// <param name="resultValue">
        /// The result value to be passed to the previously provided delegate to be handled.
        /// </param>
        /// <param name="setAsyncValueToResult">
        /// Whether to complete the asynchronous result with the completion resultValue.
        /// If <c>false</c>, it is instead completed with the default value of type <typeparamref name="TResultValue"/>.
        /// </param>
        /// <exception cref="ArgumentException">
        /// <list type="bullet">
        /// <item>
        /// If the specified <paramref name="actionId"/> is not registered.
        /// </item>
        /// </list>
        /// </exception>
        public void SetOperationAsComplete<TResultValue>(Guid actionId, TResultValue resultValue, bool setAsyncValueToResult)
        {
            lock (operations)
            {
                if (!operations.ContainsKey(actionId))
                {
                    throw new ArgumentException("The specified actionId has not been registered.", "actionId");
                }

                MessageRouterOperation operation = operations[actionId];
                // The cast assumes the operation was registered with the same TResultValue; a
                // mismatch throws InvalidCastException.
                AsyncResult<TResultValue> asyncResult = (AsyncResult<TResultValue>)operation.MessageRoutingParameters.AsyncResult;

                if (asyncResult != null)
                {
                    if (setAsyncValueToResult)
                    {
                        // The async result is completed before the operation state is set; the
                        // waiting path and the async path are notified independently.
                        asyncResult.Complete(resultValue, false);
                    }
                    else
                    {
                        asyncResult.Complete(default(TResultValue), false);
                    }
                }

                // .. and populate the operation with information for the OMSI methods to use.
                operation.ResultValue = resultValue;

                // .. and signal someone that the wait is over.
                operation.OperationFinishedEvent.Set();
            }
        }

        /// <summary>
        /// Signals that the specified operation to be 'failed'.
        /// </summary>
        /// <param name="actionId">
        /// The action Id mapping to the previously registered operation.
        /// </param>
        /// <param name="actionFailedData">
        /// The 'failed' action information.
        /// </param>
        /// <exception cref="ArgumentException">
        /// <list type="bullet">
        /// <item>
        /// If the specified <paramref name="actionId"/> is not registered.
        /// </item>
        /// </list>
        /// </exception>
        public void SetOperationAsFailed(Guid actionId, ActionFailed actionFailedData)
        {
            lock (operations)
            {
                if (!operations.ContainsKey(actionId))
                {
                    throw new ArgumentException("The specified actionId has not been registerd.", "actionId");
                }

                MessageRouterOperation operation = operations[actionId];

                AsyncResult asyncResult = operation.MessageRoutingParameters.AsyncResult as AsyncResult;

                if (asyncResult != null)
                {
                    // Only the failure description reaches the async callback, wrapped in a plain
                    // Exception without the result code.
                    asyncResult.HandleException(new Exception(actionFailedData.Description), false);
                }

                // .. and populate the operation with information for the OMSI methods to use..
                operation.FailedData = actionFailedData;

                // .. and signal someone that the wait is over.
                operation.OperationFinishedEvent.Set();
            }
        }

        /// <summary>
        /// Sends a progress report to a pending operation.
        /// </summary>
        /// <param name="actionId">
        /// The action Id mapping to the previously registered operation.
        /// </param>
        /// <param name="progressData">
        /// The progress information that is normally passed to the user-provided handler.
        /// </param>
        /// <exception cref="ArgumentException">
        /// <list type="bullet">
        /// <item>
        /// If the specified <paramref name="actionId"/> is not registered.
        /// </item>
        /// </list>
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// <list type="bullet">
        /// <item>
        /// If the specified <paramref name="actionId"/> has been 'failed' or 'completed'.
        /// </item>
        /// </list>
        /// </exception>
        public void SendProgressReport(Guid actionId, ProgressReport progressData)
        {
            MessageRouterOperation operation;
            MessageRoutingParameters args;

            lock (operations)
            {
                if (!operations.ContainsKey(actionId))
                {
                    throw new ArgumentException("The specified actionId has not been registerd.", "actionId");
                }

                operation = operations[actionId];

                if (operation.HasFailed)
                {
                    throw new InvalidOperationException("Cannot notify progress to an already failed operation.");
                }

                if (operation.HasCompleted)
                {
                    throw new InvalidOperationException("Cannot notify progress to an already completed operation.");
                }

                // .. tell the operation timeout operation to reset.
                operation.ResetTimeout = true;

                // .. retrieve the callback parameters.
                args = operation.MessageRoutingParameters;
            }

            // .. and deliver the progress information using the referenced delegate (which is the call-site handler of the progress information),
            // don't hold on locks while doing this, since the user could cause a cross-call to the Message Router (i.e. completion of this very operation).
            args.ProgressDelegate(actionId, progressData, args.ProgressEventHandler);
        }

        /// <summary>
        /// Sends a user interaction notification.
        /// </summary>
        /// <param name="actionId">
        /// The action Id resultValue identifying the operation the request is for.
        /// </param>
        /// <param name="userInteractionRequestData">
        /// The request data.
        /// </param>
        /// <exception cref="ArgumentException">
        /// <list type="bullet">
        /// <item>
        /// If <paramref name="actionId"/> is not registered.
        /// </item>
        /// </list>
        /// </exception>
        public void SendUserInteractionRequest(Guid actionId, UserInteraction userInteractionRequestData)
        {
            MessageRoutingParameters args;
            MessageRouterOperation operation;

            lock (operations)
            {
                if (!operations.ContainsKey(actionId))
                {
                    throw new ArgumentException("The specified actionId has not been registered.", "actionId");
                }

                // .. retrieve the operation and its callback parameters.
                operation = operations[actionId];
                args = operation.MessageRoutingParameters;

                // .. tell the operation timeout operation to reset and then to stop counting.
                operation.ResetTimeout = true;
                // The timeout stays suspended until SetUserInteractionAsCompleted clears the flag.
                operation.SuspendTimeout = true;
            }

            // .. and request user interaction by using the referenced delegate,
            // don't hold on locks while doing this, since the user could cause a cross-call to the Message Router (i.e. completion of this very operation).
            args.UserInteractionDelegate(actionId, userInteractionRequestData, args.UserInteractionEventHandler);
        }

        /// <summary>
        /// Waits until this operation has either completed or failed.
        /// </summary>
        /// <exception cref="ArgumentException">
        /// <list type="bullet">
        /// <item>
        /// If <paramref name="actionId"/> is not registered.
        /// </item>
        /// </list>
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// <list type="bullet">
        /// <item>
        /// If the operation already has been 'failed' or has 'completed'.
        /// </item>
        /// </list>
        /// </exception>
        public TResultValue WaitOperationCompletion<TResultValue>(Guid actionId)
        {
            // The timeout is read once here; changing WaitTimeout later does not affect a wait
            // already running.
            return WaitOperationCompletion<TResultValue>(actionId, WaitTimeout);
        }

        /// <summary>
        /// Waits until this operation has either completed or failed.
        /// </summary>
        /// <exception cref="ArgumentException">
        /// <list type="bullet">
        /// <item>
        /// If <paramref name="actionId"/> is not registered.
        /// </item>
        /// </list>
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// <list type="bullet">
        /// <item>
        /// If the operation already has been 'failed' or has 'completed'.
        /// </item>
        /// </list>
        /// </exception>
        public TResultValue WaitOperationCompletion<TResultValue>(Guid actionId, TimeSpan timeout)
        {
            MessageRouterOperation operation;
            lock (operations)
            {
                if (!operations.ContainsKey(actionId))
                {
                    throw new ArgumentException("The specified actionId has not been registered.", "actionId");
                }

                operation = operations[actionId];
                if (operation.WaitStarted)
                {
                    // The first waiter removes the operation when it finishes, so a second waiter
                    // would find nothing to read.
                    throw new InvalidOperationException("Only one thread can query the asyncResult of an operation, since the asyncResult will be immediately removed once it has been handed to the first awaiting thread.");
                }

                operation.WaitStarted = true;
            }

            // Runs outside the lock so completion, failure and progress calls can take it while
            // this thread waits.
            return WaitOperationToFinish<TResultValue>(actionId, operation, timeout);
        }

        /// <summary>
        /// Query if this MessageRouterOperations instance contains a specific actionId
        /// </summary>
        /// <param name="actionId">
        /// Action Id mapping to a particular operation
        /// </param>
        /// <returns>
        /// true if the specified <paramref name="actionId"/> is registered using RegisterOperation and
        /// false otherwise.
        /// </returns>
        public bool ContainsActionId(Guid actionId)
        {
            lock (operations)
            {
                return operations.ContainsKey(actionId);
            }
        }

        /// <summary>
        /// Sets the description that is to be included in the exception thrown by the Message Router.
        /// </summary>
        /// <param name="actionId">
        /// The action Id mapping to the previously registered operation.
        /// </param>
        /// <param name="dialogTitle">
        /// The title to be included in the exception.
        /// </param>
        /// <exception cref="InvalidOperationException">
        /// <list type="bullet">
        /// <item>
        /// If the operation is not registered.
        /// </item>
        /// </list>
        /// </exception>
        public void SetUserInteractionDescription(Guid actionId, string dialogTitle)
        {
            lock (operations)
            {
                if (!operations.ContainsKey(actionId))
                {
                    throw new InvalidOperationException("The specified operation is not registered.");
                }

                // .. retrieve the operation and set its error description
                operations[actionId].UserInteractionDescription = dialogTitle;
            }
        }

        /// <summary>
        /// Lets Message Router operation that a user interaction request has completed.
        /// </summary>
        /// <param name="actionId">
        /// The action Id mapping to the previously registered operation.
        /// </param>
        /// <exception cref="InvalidOperationException">
        /// <list type="bullet">
        /// <item>
        /// If the operation is not registered.
        /// </item>
        /// </list>
        /// </exception>
        public void SetUserInteractionAsCompleted(Guid actionId)
        {
            lock (operations)
            {
                if (!operations.ContainsKey(actionId))
                {
                    throw new InvalidOperationException("The specified operation is not registered.");
                }

                // .. retrieve the operation and set it in the 'timeout mode'
                operations[actionId].SuspendTimeout = false;
            }
        }

        /// <summary>
        /// The timeout to use when waiting for ActionComplete.
        /// </summary>
        public TimeSpan WaitTimeout
        {
            get
            {
                TimeSpan timeout;
                // TimeSpan is a multi-field struct, so reads and writes go through a lock to avoid
                // reading a torn value.
                lock (timeoutLock)
                {
                    timeout = this.waitTimeout;
                }
                return timeout;
            }
            set
            {
                lock (timeoutLock)
                {
                    this.waitTimeout = value;
                }
            }
        }

        #endregion
    }
}
