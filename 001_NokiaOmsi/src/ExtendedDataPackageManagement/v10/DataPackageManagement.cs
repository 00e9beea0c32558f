/*
 * Forwards data package manager settings (mode, storage directory and search directory list) to a
 * message router, tagging each request with the session ID of the given module. Every public
 * method follows one pattern: call the router, and on any exception hand it to the tracer and
 * rethrow it unchanged. The module's SessionId is read at each call rather than at construction,
 * so the session in force at call time is the one sent.
 */
using System;
using Nokia.Omsi.Data;
using Nokia.Omsi.Module;
using Nokia.Omsi.Internal.Messaging.ExtendedDataPackageManagement.v10;

namespace Nokia.Omsi.ExtendedDataPackageManagement.v10
{
	/// <summary>
	/// See <see cref="Nokia.Omsi.ExtendedDataPackageManagement"/>.
	/// </summary>
	public class DataPackageManagement
	{							
		private Nokia.Omsi.Module.IModule 											module;
		private DataPackageManagerMessageRouter                                     messageRouter;
		private Nokia.Omsi.Internal.Utils.ThreadSafeTracer							tracer;
				
		/// <summary>
		/// Builds the router from the tracer and endpoint. The module is stored unchecked, so a
		/// null module surfaces only on the first request, inside that method's try block.
		/// </summary>
		public DataPackageManagement(IModule module, string endpoint, Nokia.Omsi.Internal.Utils.ThreadSafeTracer tracer)
		{
			this.module = module;			
			this.tracer = tracer;
		    this.messageRouter = new DataPackageManagerMessageRouter(tracer, endpoint); 
		}

		/// <summary>	
		/// See <see cref="Nokia.Omsi.ExtendedDataPackageManagement.SetMode"/>.
		/// </summary>		
        public void SetMode(Nokia.Omsi.Data.DataPackageManagerMode mode)
		{
		    try
			{
                this.messageRouter.SetMode(mode, this.module.SessionId);		
			}
			catch(Exception ex)
			{	
				tracer.TraceException(ex);
				// A bare throw rethrows the same exception with its original stack trace, so
				// callers see the router's error rather than one raised by this wrapper.
				throw;
			}		
		}

		/// <summary>	
		/// See <see cref="Nokia.Omsi.ExtendedDataPackageManagement.GetMode"/>.
		/// </summary>		
		public Nokia.Omsi.Data.DataPackageManagerMode GetMode()
		{
			try
			{
				return messageRouter.GetMode(this.module.SessionId);
			}
			catch(Exception ex)
			{	
				tracer.TraceException(ex);
				throw;
			}
		}

		/// <summary>	
		/// See <see cref="Nokia.Omsi.ExtendedDataPackageManagement.GetStorageDirectory"/>.
		/// </summary>		
		public string GetStorageDirectory()
		{			
			try
			{
				return this.messageRouter.GetStorageDirectory(this.module.SessionId);
			}
			catch(Exception ex)
			{	
				tracer.TraceException(ex);
				throw;
			}
		}

		/// <summary>	
		/// See <see cref="Nokia.Omsi.ExtendedDataPackageManagement.SetStorageDirectory"/>.
		/// </summary>		
		public void SetStorageDirectory(string storageDirectory)
		{
			try
			{
                this.messageRouter.SetStorageDirectory(storageDirectory, this.module.SessionId);
			}
			catch(Exception ex)
			{	
				tracer.TraceException(ex);
				throw;
			}		
		}

		/// <summary>	
		/// See <see cref="Nokia.Omsi.ExtendedDataPackageManagement.GetSearchDirectoryList"/>.
		/// </summary>		
		public string[] GetSearchDirectoryList()
		{
			try
			{
				return messageRouter.GetSearchDirectoryList(this.module.SessionId);
			}
			catch (Exception ex)
			{	
				tracer.TraceException(ex);
				throw;
			}
		}

		/// <summary>	
		/// See <see cref="Nokia.Omsi.ExtendedDataPackageManagement.SetSearchDirectoryList"/>.
		/// </summary>		
		public void SetSearchDirectoryList(string[] directories)
		{
		    try
			{
                // The array is passed through as given; no null or empty check is made here.
                this.messageRouter.SetSearchDirectoryList(directories, this.module.SessionId);
			}
			catch(Exception ex)
			{						
				tracer.TraceException(ex);
				throw;
			}		
		}
		
		public void Dispose()
		{			
		}
	}
}
