using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Nokia.Omsi.Internal.Messaging
{
	/// <summary>	
	/// Provides a holder for passing routing parameters for the message from the application down to the service layer and back.	
	/// </summary>	
    public class MessageRoutingParameters
    {
	            

// Private members
//============================================================================

		private Guid actionId;
		/// <summary>
		/// Which of these fields are set depends on the constructor used. Fields the chosen
		/// constructor does not set stay null, so consumers must check for null.
		/// </summary>
		private ProgressDelegate omsiProgressEvent;
		private IAsyncResult asyncResult;
		private UserInteractionDelegate omsiUserInteraction;
		private EventHandler<ProgressEventArgs> progressEventHandler;
		private EventHandler<UserInteractionEventArgs> userInteractionEventHandler;

// Constructors
//============================================================================
		
		/// <summary>
		/// Constructor required to inject the data handling and event seen by the consumer
		/// </summary>
		/// <param name="actionId"></param>
		public MessageRoutingParameters(Guid actionId)
		{	
		    this.actionId = actionId;
		}


		/// <summary>
		/// Chains to the actionId constructor so every instance has its action id set first.
		/// </summary>
		public MessageRoutingParameters(Guid actionId, IAsyncResult asyncResult)
            : this(actionId)
		{
            this.asyncResult = asyncResult;
		}

		public MessageRoutingParameters(Guid actionId, ProgressDelegate omsiProgressEvent, 
			                              EventHandler<ProgressEventArgs> omsiProgressEventHandler,
			                              IAsyncResult asyncResult) : this(actionId, asyncResult)			
		{
			this.omsiProgressEvent = omsiProgressEvent;
			this.progressEventHandler	  = omsiProgressEventHandler;			
		}

		/// <summary>
		/// Unlike the other overloads, this one does not chain and sets actionId itself.
		/// AsyncResult stays null for instances built this way.
		/// </summary>
		public MessageRoutingParameters(Guid actionId, ProgressDelegate omsiProgressEvent, 
			                              EventHandler<ProgressEventArgs> omsiProgressEventHandler,
								          UserInteractionDelegate omsiUserInteraction,
			                              EventHandler<UserInteractionEventArgs> userInteraction)
		{
			this.actionId = actionId;
			this.omsiUserInteraction = omsiUserInteraction;
			this.userInteractionEventHandler	 = userInteraction;
			this.omsiProgressEvent = omsiProgressEvent;
			this.progressEventHandler			  = omsiProgressEventHandler;
		}

		/// <summary>
		/// Chains through the progress overload, so actionId, the progress delegates and
		/// asyncResult are all set before the user-interaction fields.
		/// </summary>
		public MessageRoutingParameters(Guid actionId, ProgressDelegate omsiProgressEvent, 
			                              EventHandler<ProgressEventArgs> omsiProgressEventHandler,
							              IAsyncResult asyncResult,
							              UserInteractionDelegate omsiUserInteraction,
							              EventHandler<UserInteractionEventArgs> userInteraction) :
		                                  this(actionId, omsiProgressEvent, omsiProgressEventHandler, asyncResult)
		{
		    this.omsiUserInteraction = omsiUserInteraction;
			this.userInteractionEventHandler     = userInteraction;
		}
	

// Properties
//============================================================================

		/// <summary>
		/// Get the UserInteractionhandler for constructing the UserInteraction messages
		/// </summary>
		public UserInteractionDelegate UserInteractionDelegate
		{
			get { return this.omsiUserInteraction; }
		}
		
		
		/// <summary>
		/// Get the EventHandler for constructing the UserInteraction messages
		/// </summary>
		public EventHandler<UserInteractionEventArgs> UserInteractionEventHandler
		{
			get { return this.userInteractionEventHandler; }
		}

		/// <summary>
		/// Get the <see cref="IAsyncResult"/> for constructing the messages.
		/// </summary>
		public IAsyncResult AsyncResult
		{
			get { return asyncResult; }
		}

		/// <summary>
		/// Gets the ActionId.
		/// </summary>
		public Guid ActionId
		{
			get { return this.actionId; }
		}


		/// <summary>
		/// Gets the ProgressHandler for constructing the Progressclasses in the messages.
		/// </summary>
		public ProgressDelegate ProgressDelegate
		{
			get { return this.omsiProgressEvent; }
		}

		/// <summary>
		/// Gets the EventHandler for constructing the Progressclasses in the messages.
		/// </summary>
		public EventHandler<ProgressEventArgs> ProgressEventHandler
		{
			get { return this.progressEventHandler; }
		}


		/// <summary>
		/// Returns the string representation of the object.
		/// </summary>
		/// <returns>The string representation of the object.</returns>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();

			// Only ActionId is printed. Delegates and the async result are left out of the text.
			sb.Append(base.ToString()).
				Append(":").
				Append(Environment.NewLine).
				AppendFormat("ActionId: {0}{1}", ActionId, Environment.NewLine);

			return sb.ToString();
		}
    }

	/// <summary>	
	/// Block of <see cref="MessageRoutingParameters"/> with the type of the async-operation result map value.
	/// </summary>
	///<typeparam name="TAsyncResultValue">The type of the async-operation result map value.</typeparam>
	public class MessageRoutingParameters<TAsyncResultValue> : MessageRoutingParameters
	{
		public MessageRoutingParameters(Guid actionId) : base(actionId)
		{
		}

		public MessageRoutingParameters(Guid actionId, AsyncResult<TAsyncResultValue> asyncResult)
			: base(actionId, asyncResult)
		{
		}

		public MessageRoutingParameters(Guid actionId, ProgressDelegate omsiProgressEvent, 
			                              EventHandler<ProgressEventArgs> omsiProgressEventHandler,
			                              AsyncResult<TAsyncResultValue> asyncResult) :
		                                   base(actionId, omsiProgressEvent, omsiProgressEventHandler, asyncResult)
		{
		}

		public MessageRoutingParameters(Guid actionId, ProgressDelegate omsiProgressEvent, 
			                              EventHandler<ProgressEventArgs> omsiProgressEventHandler,
								          UserInteractionDelegate omsiUserInteraction,
			                              EventHandler<UserInteractionEventArgs> userInteraction) :
									      base(actionId, omsiProgressEvent, omsiProgressEventHandler, omsiUserInteraction, userInteraction)
		{
		}

        public MessageRoutingParameters(Guid actionId, ProgressDelegate omsiProgressEvent,
                                          EventHandler<ProgressEventArgs> omsiProgressEventHandler,
                                          AsyncResult<TAsyncResultValue> asyncResult,
							              UserInteractionDelegate omsiUserInteraction,
							              EventHandler<UserInteractionEventArgs> userInteraction) :
									      base(actionId, omsiProgressEvent, omsiProgressEventHandler, asyncResult, omsiUserInteraction, userInteraction)
		{
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();

			// Appends to the base text, which already ends in a newline, so this adds a blank line
			// before the type line.
			sb.Append(base.ToString()).
				Append(Environment.NewLine).
                AppendFormat("Type of the generic type parameter: {0}{1}", typeof(TAsyncResultValue), Environment.NewLine);

			return sb.ToString();		
		}
	}
}
