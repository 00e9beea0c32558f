using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Nokia.Omsi.Internal.Utils;
using Nokia.Omsi.Internal.Messaging;
using Nokia.Omsi.Internal.Messaging.ExtendedDownloadManager.v10;
using Nokia.Omsi.Data;
using Nokia.Omsi.Module;

namespace Nokia.Omsi.ExtendedDownloadManager.v10
{
	/// <summary>.
	/// This class exposes DownloadManagerAPI to SL Client Applications.
	/// </summary>
	/// <remarks>
	/// This class can be used to get exposes DownloadManagerAPI which has the OMSI functionalities
	/// like login, logout, getVariantPackagesInfo and so on.
	/// </remarks>
	public class DownloadManager
	{
		private IModule m_module;
		private DownloadManagerMessageRouter messageRouter;
		private ThreadSafeTracer tracer;
		#region Events
		private EventHandler<ProgressEventArgs> _DownloadManagerProgress;

		// Property so we can change from Remoting listener thread
		public event EventHandler<ProgressEventArgs> DownloadManagerProgress
		{
			// Synchronized locks on this instance, so adding and removing handlers from the
			// remoting listener thread cannot race with callers.
			[MethodImpl(MethodImplOptions.Synchronized )]
			add { _DownloadManagerProgress += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _DownloadManagerProgress -= value; }
		}
		#endregion

        /// <summary>
        /// Constructor for initializing the Download Manager.
        /// </summary>
        /// <param name="module">Module Id for getting async events from DownloadManager.</param>
        /// <param name="endpoint">Endpoint of the Download Manager.</param>
        /// <param name="tracer">Reference to Tracer.</param>
        public DownloadManager(IModule module, string endpoint, ThreadSafeTracer tracer)
        {
            m_module = module;
            this.tracer = tracer;

            // Listener does not need module associated until tracer is capable of outputting to origin client.
            messageRouter = new DownloadManagerMessageRouter(this.tracer,endpoint);
        }

        /// <summary>
        /// Set Proxy parameters for the Location.
        /// </summary>
        /// <param name="accessType">Proxy access type.</param>
        /// <param name="proxyURL">Proxy URL.</param>
        /// <param name="proxyBypass">Proxy bypass address.</param>
        /// <remarks>
        /// Set Proxy parameters for the Location.The caller's role is to calculate the desired proxy access type,
        /// e.g. whether the Location should use the Service Layer default proxy settings.
        /// The location stores the parameters. When the parameters are modified, the Loader parameters is updated in registry.
        /// </remarks>
        /// <exception cref="OmsiException">If proxy server access type passed is invalid.</exception>
        /// <exception cref="OmsiException">If required Service Layer component for which the proxy settings should apply is not installed.</exception>
        public void SetProxy(DownloadManagerProxyAccessType accessType, string proxyURL, string proxyBypass)
        {
            try
            {
                messageRouter.SetProxy(accessType, proxyURL, proxyBypass, m_module.SessionId);
            }
            catch (Exception e)
            {
                tracer.TraceException(e);
                throw ;
            }
        }

        /// <summary>
        /// This function login to App interface of OMSI and returns Sessioon ID.
        /// </summary>
        /// <param name="Application">Reserved.</param>
        /// <param name="UserName">User name.</param>
        /// <param name="Password">Password in plain text.</param>
        /// <param name="NolUrl">NOL configuration file Url.</param>
        /// <param name="PostiUrl">POSTI bundle configuration file Url.</param>
        /// <param name="Flags">Reserved.</param>
        /// <returns>The SessionId.</returns>
		public string Login(long Application, string UserName, string Password, string NolUrl, string PostiUrl, long Flags)
		{
			// This blocks until the result arrives. callback and state are null, so no completion
			// callback runs.
			IAsyncResult asyncResult = BeginLogin( Application,  UserName,  Password,  NolUrl,  PostiUrl,  Flags, null, null );
			return EndLogin(asyncResult);
		}

        /// <summary>
        /// This is asynchronous function that logs-in to App interface of OMSI and returns Sessioon ID.
        /// </summary>
        /// <param name="Application">Reserved.</param>
        /// <param name="UserName">User name.</param>
        /// <param name="Password">Password in plain text.</param>
        /// <param name="NolUrl">NOL configuration file Url.</param>
        /// <param name="PostiUrl">POSTI bundle configuration file Url.</param>
        /// <param name="Flags">Reserved.</param>
        /// <param name="callback">The function that should be invoked when this operation is ended.
        ///             This is useful if you don't want to wait for the function to end.</param>
        /// <param name="state">This can be any state or data you wish to pass via IAsyncResult interface.</param>
        /// <returns></returns>
        public IAsyncResult BeginLogin(long Application, string UserName, string Password, string NolUrl, string PostiUrl, long Flags, AsyncCallback callback, object state)
		{
			try
			{
				Guid guid = Guid.NewGuid();
				// The id is derived from the GUID's 32-bit hash code, so two GUIDs can share an
				// id. Dictionary.Add then throws ArgumentException for the duplicate, before any
				// message is sent.
				long id= guid.GetHashCode();

				/* Add the action id and guuid in the Hashmap */
				messageRouter.m_map_of_actionID.Add(id,guid);

	            // The GUID becomes the ActionId, which EndLogin later uses to wait for the result.
	            AsyncResult<string> asyncResult = new AsyncResult<string>(callback, state, guid, null);
                MessageRoutingParameters<string> messageRoutingParameters = new MessageRoutingParameters<string>(guid, asyncResult);

                // The hashed id is sent as the action id, and the map turns it back into the GUID
                // when replies arrive.
                messageRouter.Login(messageRoutingParameters, Application, UserName, Password, id, NolUrl, PostiUrl, Flags, this.m_module.SessionId);

	            return asyncResult;
            }
			catch (Exception e)
			{
				tracer.TraceException(e);
				throw;
			}
		}

        /// <summary>
        /// This is ended function that should be invoked when function "BeginLogin" is executed.
        /// </summary>
        /// <param name="asyncResult">The asyncronization result from "BeginLogin" function.</param>
        /// <returns>The SessionId.</returns>
		public string EndLogin(IAsyncResult asyncResult)
		{
			try
			{
				if (asyncResult == null)
					throw new ArgumentNullException("asyncResult");
				// Passing an IAsyncResult from another Begin method, or of another result type,
				// throws InvalidCastException.
				AsyncResult<string> asyncResultContent = (AsyncResult<string>)asyncResult;

				return messageRouter.WaitLoginResult(asyncResultContent.ActionId);
			}
			catch (Exception e)
			{
				tracer.TraceException(e);
				throw;
			}
		}

        /// <summary>
        /// This function Logouts to the App interface of OMSI.
        /// </summary>
        /// <param name="SessionID">SessionID of login.</param>
        /// <returns>"Success" indicates successful logout, "Failure" indicates logout failure.</returns>
		public string Logout(string SessionID)
		{
			IAsyncResult asyncResult = BeginLogout( SessionID, null, null );
			return EndLogout(asyncResult);
		}

        /// <summary>
        /// This is asynchronous function that Logouts to the App interface of OMSI.
        /// </summary>
        /// <param name="SessionID">SessionID of login.</param>
        /// <param name="callback">The function that should be invoked when this operation is ended.
        ///             This is useful if you don't want to wait for the function to end.</param>
        /// <param name="state">This can be any state or data you wish to pass via IAsyncResult interface.</param>
        /// <returns></returns>
        public IAsyncResult BeginLogout(string SessionID, AsyncCallback callback, object state)
		{
			try
			{
				Guid guid = Guid.NewGuid();

				/* Add the Session id and guuid in the Hashmap */
				messageRouter.m_map_of_sessionID.Add(SessionID,guid);

                AsyncResult<string> asyncResult = new AsyncResult<string>(callback, state, guid, null);
                MessageRoutingParameters<string> messageRoutingParameters = new MessageRoutingParameters<string>(guid, asyncResult);

                messageRouter.Logout(messageRoutingParameters, SessionID, this.m_module.SessionId);

	            return asyncResult;
            }
			catch (Exception e)
			{
				tracer.TraceException(e);
				throw;
			}
		}

        /// <summary>
        /// This is ended function that should be invoked when function "BeginLogout" is executed.
        /// </summary>
        /// <param name="asyncResult">The asyncronization result from "BeginLogout" function.</param>
        /// <returns>"Success" indicates successful logout, "Failure" indicates logout failure.</returns>
        public string EndLogout(IAsyncResult asyncResult)
		{
			try
			{
				if (asyncResult == null)
					throw new ArgumentNullException("asyncResult");
				AsyncResult<string> asyncResultContent = (AsyncResult<string>)asyncResult;

				return messageRouter.WaitLogoutResult(asyncResultContent.ActionId);
			}
			catch (Exception e)
			{
				tracer.TraceException(e);
				throw;
			}
		}

        /// <summary>
        /// This function fetches the variant package list with information about availability and downloads in them.
        /// </summary>
        /// <param name="SessionID">SessionID of the Login.</param>
        /// <param name="TypeId">TypeId passed by device properties.</param>
        /// <param name="MinimumSoftwareVersion">The oldest possible software version for which packages to fetch.
        ///             If "" list will be with packages regardless of software versions.</param>
        /// <param name="Options">Reserved must be set to 0.</param>
        /// <param name="DowngradeEnabled">Shows the list of packages which has lowest version than current client's version in database,
        ///             to downgrade the device to specific version.Default value is 0.</param>
        /// <param name="ShowNewest">Flag to show number of newest packages that will be fetched.
        ///             Default value is 0 means show all available packages.</param>
        /// <returns>Array of the VariantPackageInfos.</returns>
		public VariantPackageInfo[] GetVariantPackagesInfo2(string SessionID, string TypeId, string MinimumSoftwareVersion, long Options, long DowngradeEnabled, long ShowNewest)
		{
			IAsyncResult asyncResult = BeginGetVariantPackagesInfo2( SessionID, TypeId, MinimumSoftwareVersion, Options, DowngradeEnabled, ShowNewest, null, null );
			return EndGetVariantPackagesInfo2(asyncResult);
		}

        /// <summary>
        /// This is asynchronous function that fetches the variant package list with information about availability and downloads in them.
        /// </summary>
        /// <param name="SessionID">SessionID of the Login.</param>
        /// <param name="TypeId">TypeId passed by device properties.</param>
        /// <param name="MinimumSoftwareVersion">The oldest possible software version for which packages to fetch.
        ///             If "" list will be with packages regardless of software versions.</param>
        /// <param name="Options">Reserved must be set to 0.</param>
        /// <param name="DowngradeEnabled">Shows the list of packages which has lowest version
        ///             than current client's version in database, to downgrade the device to specific version.
        ///             Default value is 0.</param>
        /// <param name="ShowNewest">Flag to show number of newest packages that will be fetched.
        ///             Default value is 0 means show all available packages.</param>
        /// <param name="callback">The function that should be invoked when this operation is ended.
        ///             This is useful if you don't want to wait for the function to end.</param>
        /// <param name="state">This can be any state or data you wish to pass via IAsyncResult interface.</param>
        /// <returns></returns>
        public IAsyncResult BeginGetVariantPackagesInfo2(string SessionID, string TypeId, string MinimumSoftwareVersion, long Options, long DowngradeEnabled, long ShowNewest, AsyncCallback callback, object state)
		{
			try
			{
				Guid guid = Guid.NewGuid();

				/* Add the session id and guuid in the Hashmap */
				messageRouter.m_map_of_sessionID.Add(SessionID,guid);

                AsyncResult<VariantPackageInfo[]> asyncResult = new AsyncResult<VariantPackageInfo[]>(callback, state, guid, null);
                // The handler is captured at call time, so subscribers added after Begin do not
                // receive progress for this action.
                MessageRoutingParameters<VariantPackageInfo[]> messageRoutingParameters = new MessageRoutingParameters<VariantPackageInfo[]>(guid, OmsiProgress, _DownloadManagerProgress, asyncResult);

                messageRouter.GetVariantPackagesInfo2(messageRoutingParameters, SessionID, TypeId, MinimumSoftwareVersion, Options, DowngradeEnabled, ShowNewest, this.m_module.SessionId);

	            return asyncResult;
            }
			catch (Exception e)
			{
				tracer.TraceException(e);
				throw;
			}
		}

        /// <summary>
        /// This is ended function that should be invoked when function "BeginGetVariantPackagesInfo2" is executed.
        /// </summary>
        /// <param name="asyncResult">The asyncronization result from "BeginGetVariantPackagesInfo2" function.</param>
        /// <returns>Array of the VariantPackageInfos.</returns>
        public VariantPackageInfo[] EndGetVariantPackagesInfo2(IAsyncResult asyncResult)
		{
			try
			{
				if (asyncResult == null)
					throw new ArgumentNullException("asyncResult");
				AsyncResult<VariantPackageInfo[]> asyncResultContent = (AsyncResult<VariantPackageInfo[]>)asyncResult;

				return messageRouter.WaitGetVariantPackagesInfo2Result(asyncResultContent.ActionId);
			}
			catch (Exception e)
			{
				tracer.TraceException(e);
				throw;
			}
		}

		/// <summary>
		/// This function fetches the list of product codes for end user packages.
		/// Pair of TypeId and product code is used to tell which device model a package supports.
		/// </summary>
		/// <param name="SessionID">SessionID of the login.</param>
        /// <param name="TypeId">TypeId of a device. Can be empty string ("") to list all product codes available in database.</param>
        /// <returns>List of the Product codes.</returns>
		public string[] GetListOfProductCodes2(string SessionID, string TypeId)
    
		{
			IAsyncResult asyncResult = BeginGetListOfProductCodes2(SessionID, TypeId, null, null);
			return EndGetListOfProductCodes2(asyncResult);
		}

        /// <summary>
        /// This is asynchronous function that fetches the list of product codes for end user packages.
        /// Pair of TypeId and product code is used to tell which device model a package supports.
        /// </summary>
        /// <param name="SessionID">SessionID of the login.</param>
        /// <param name="TypeId">TypeId of a device. Can be empty string ("") to list all product codes available in database.</param>
        /// <param name="callback">The function that should be invoked when this operation is ended.
        ///             This is useful if you don't want to wait for the function to end.</param>
        /// <param name="state">This can be any state or data you wish to pass via IAsyncResult interface.</param>
        /// <returns></returns>
        public IAsyncResult BeginGetListOfProductCodes2(string SessionID, string TypeId, AsyncCallback callback, object state)
		{
			try
			{
				Guid guid = Guid.NewGuid();

				/* Add the session id and guuid in the Hashmap */
				messageRouter.m_map_of_sessionID.Add(SessionID,guid);

                AsyncResult<string[]> asyncResult = new AsyncResult<string[]>(callback, state, guid, null);
                MessageRoutingParameters<string[]> messageRoutingParameters = new MessageRoutingParameters<string[]>(guid, OmsiProgress, _DownloadManagerProgress, asyncResult);

                messageRouter.GetListOfProductCodes2(messageRoutingParameters, SessionID, TypeId, this.m_module.SessionId);

	            return asyncResult;
            }
			catch (Exception e)
			{
				tracer.TraceException(e);
				throw;
			}
		}

        /// <summary>
        /// This is ended function that should be invoked when function "BeginGetListOfProductCodes2" is executed.
        /// </summary>
        /// <param name="asyncResult">The asyncronization result from "BeginGetListOfProductCodes2" function.</param>
        /// <remarks>
        /// The return value is array of product codes which satisfy the given TypeId.
        /// </remarks>
        /// <returns>List of the Product codes.</returns>
        public string[] EndGetListOfProductCodes2(IAsyncResult asyncResult)
		{
			try
			{
				if (asyncResult == null)
					throw new ArgumentNullException("asyncResult");

				AsyncResult<string[]> asyncResultContent = (AsyncResult<string[]>)asyncResult;

				return messageRouter.WaitGetListOfProductCodes2Result(asyncResultContent.ActionId);

            }
			catch (Exception e)
			{
				tracer.TraceException(e);
				throw;
			}
		}

		/// <summary>
		/// This method is intended for internal use, when ever the OMSI
		/// Download Manager Library receives a Progress Report from server,
		/// this method is used to relay the progress report back to the OMSI Extended Download Manager client.
		/// </summary>
		/// <param name="actionID">ActionID returned from corresponding library function.</param>
		/// <param name="progressReportData">ProgressReport Data.</param>
		/// <param name="handler">Progress event handler.</param>
        internal void OmsiProgress(Guid actionID, ProgressReport progressReportData, EventHandler<ProgressEventArgs> handler)
        {
            try
            {
                tracer.TraceVerbose("ProgressCallback event received:{0}Action Id:{1}{0}{2}", Environment.NewLine, actionID, progressReportData);

                if (handler != null)
                {
                    tracer.TraceVerbose("Sending event to listeners.");
                    // This runs on the thread that delivered the report, which may be the remoting
                    // listener thread. A handler exception is traced and rethrown to the router.
                    handler(this, new ProgressEventArgs(progressReportData));
                }
            }
            catch (Exception e)
            {
                tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Dispose the unmanaged objects being used.
        /// </summary>
        public void Dispose()
        {
        }

	
	}
}
