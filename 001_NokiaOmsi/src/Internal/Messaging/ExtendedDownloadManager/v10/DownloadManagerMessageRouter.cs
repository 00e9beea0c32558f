/*
 * Routes download manager requests to a remoting client and matches the service's asynchronous
 * replies to waiting operations. Each request method checks the session, registers the caller's
 * operation in the base class's Operations, then sends the call, after which the caller blocks in
 * the matching Wait method with the operation's Guid. Replies and failures come back through the
 * methods below, which look up that Guid either by the service's numeric action id or by session
 * id string, then complete or fail the operation and drop the map entry. The constructor also
 * hosts a singleton events server whose endpoint goes to the service at login.
 */
namespace Nokia.Omsi.Internal.Messaging.ExtendedDownloadManager.v10
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Remoting;

	using Nokia.Omsi.Data;
	using Nokia.Omsi.ExtendedDownloadManager.v10;
	using Nokia.Omsi.Internal.Messaging.DataTypes.DownloadManager;
	using Nokia.Omsi.Internal.Messaging.ExtendedDownloadManager.v10.Client;
	using Nokia.Omsi.Internal.Messaging.ExtendedDownloadManager.v10.Server;
	using Nokia.Omsi.Internal.Utils;

	internal sealed class DownloadManagerMessageRouter : RouterBase,
		IDownloadManagerMessageRouter
	{
		#region Fields

		/// <summary>
		/// Set only by LoginResult and exposed as SessionId.
		/// </summary>
		private string sessionId;
		private bool disposed;

		/// <summary>
		/// Hosts the events server; its Endpoint is sent with Login3, and it is disposed in
		/// Dispose.
		/// </summary>
		private RemotingHost host;
		private INslDownloadManager1 nokiaServiceLayerDownloadManagerClient;
		private string downloadManagerEndpoint;

		/// <summary>
		/// Maps the service's numeric action id to the Guid of the waiting operation; read by
		/// LoginResult and ActionFailed3, which remove the entry whether or not it was found.
		/// </summary>
		public Dictionary<Int64, Guid> m_map_of_actionID;
		/// <summary>
		/// Maps a service session id to the Guid of the waiting operation, so only one operation
		/// per session can be tracked at a time; read by ActionFailed2, ProgressReport2 and the
		/// Logout, variant package and product code results.
		/// </summary>
		public Dictionary<String, Guid> m_map_of_sessionID;
		#endregion

		internal DownloadManagerMessageRouter(ThreadSafeTracer tracer,
			string downloadManagerEndpoint) : base(tracer)
		{
			// A null or empty endpoint throws ArgumentException before any client or host is
			// created.
			if (String.IsNullOrEmpty(downloadManagerEndpoint))
			{
				throw new ArgumentException("downloadManagerEndpoint");
			}

			this.nokiaServiceLayerDownloadManagerClient =
				new RemotingNokiaServiceLayerDownloadManager1Client(
					downloadManagerEndpoint);

			this.downloadManagerEndpoint = downloadManagerEndpoint;

			// The host name joins the type name with a new Guid, so two routers in one process get
			// distinct names; Singleton mode makes one server object handle every incoming event.
			RemotingHostInitParameters hostInit =
				new RemotingHostInitParameters(
				typeof(NokiaServiceLayerDownloadManagerEvents1Server),
				this.GetType().Name + "-" + Guid.NewGuid(),
				this.GetType().Name,
				tracer);

			hostInit.Mode = WellKnownObjectMode.Singleton;

			this.host = new RemotingHost(hostInit);

			SessionTracker.RegisterDownloadManagerRouter(this);

			m_map_of_actionID = new Dictionary<long, Guid>();
			m_map_of_sessionID = new Dictionary<String, Guid>();
		}

		#region Properties

		public string SessionId
		{
			get { return this.sessionId; }
		}

		#endregion


		#region Command events

		public void ActionFailed2(string SessionID, int Code,
			string Description, string Localization, int Type,
			string WinApiError, string WinApiDescription)
		{
			// Whatever code the service reports, the operation fails with ErrorCode.NetworkError
			// and the service's description.
			Code = (int)ErrorCode.NetworkError;
			ActionFailed actionFailed = new ActionFailed(Code, Description);

			this.Tracer.TraceVerbose(
				"Download Manager Message Router: Action failed:{0}SessionID:{1}{0}{2}{0}",
				Environment.NewLine, SessionID, actionFailed);
			Guid actionID;
			if (this.m_map_of_sessionID.TryGetValue(SessionID, out actionID))
			{
				// Removed before the operation ends, so its caller can start the next action for the
				// session at once.
				this.m_map_of_sessionID.Remove(SessionID);
				this.Operations.SetOperationAsFailed(actionID, actionFailed);
			}
		}

		public void ActionFailed3(string SessionID, int ActionId, int Code, string Description,
			string Localization, int Type, string WinApiError, string WinApiDescription)
		{
			Code = (int)ErrorCode.NetworkError;
			ActionFailed actionFailed = new ActionFailed(Code ,Description);

			this.Tracer.TraceVerbose(
				"Download Manager Message Router: Action failed:{0}SessionID:{1}{0}{2}{0}",
				Environment.NewLine, sessionId, actionFailed);
			Guid actionID;
			// The int action id is widened to Int64 to match the map key; the entry is removed
			// below even when no operation was found.
			if (this.m_map_of_actionID.TryGetValue((Int64)ActionId, out actionID))
			{
				this.Operations.SetOperationAsFailed(actionID, actionFailed);
			}
			this.m_map_of_actionID.Remove((Int64)ActionId);
		}


		public void ProgressReport2(string SessionID, int activityCode, string activityName,
			int activityProgress, int DownloadedSize, int TotalSize)
		{
			ProgressReport progressReport =
				new ProgressReport(activityCode, activityName, activityProgress, activityProgress);

			this.Tracer.TraceVerbose(
				"ProgressEvent report:{0}SessionID:{1}{0}{2}",
				Environment.NewLine, SessionID, progressReport);

			Guid actionId;
			// The session entry stays in the map, since the operation continues after a progress
			// report; without an entry the report is dropped.
			if (this.m_map_of_sessionID.TryGetValue(SessionID, out actionId))
			{
				this.Operations.SendProgressReport(actionId, progressReport);
			}
		}

		#endregion


		#region SetProxy

		internal Int64 SetProxy(DownloadManagerProxyAccessType accessType, string proxyURL,
			string proxyBypass, string sessionId)
		{
			// Needs a non-empty session id, else InvalidOperationException. Unlike the other
			// requests this call registers no operation: the service's return value is the result,
			// and any failure becomes a CommunicationException carrying the original exception.
			RouterBase.VerifySessionId(sessionId);
			this.Tracer.TraceVerbose(
				"SetProxy:{0}Access type:{1}{0}Proxy URL:{2}{0}Proxy bypass:{3}{0}Session Id:{4} ",
				Environment.NewLine, accessType, proxyURL, proxyBypass, sessionId);

			try
			{
				return (int)this.nokiaServiceLayerDownloadManagerClient.SetProxy((int)accessType,
					proxyURL, proxyBypass);
			}
			catch (Exception ex)
			{
				throw new CommunicationException("SetProxy failed.", ex);
			}
		}

		#endregion

		#region Login

		internal void Login(
			MessageRoutingParameters<String> args,
			Int64 Application,
			String UserName,
			String Password,
			Int64 actionId,
			String NolUrl,
			String PostiUrl,
			Int64 Flags,
			String sessionId)
		{
			// Login also needs an existing non-empty session id, which is checked before NolUrl.
			VerifySessionId(sessionId);

			if (NolUrl == null)
			{
				throw new ArgumentNullException("NolUrl");
			}
			// The operation is registered before the remote call so that a reply arriving at once
			// already finds it.
			this.Operations.RegisterOperation(args);

			this.Tracer.TraceVerbose("Login:{0}{1}{0}{2}",
				Environment.NewLine, args, NolUrl);

			try
			{
				// actionId is the service-side numeric id that LoginResult later looks up in
				// m_map_of_actionID; the host endpoint travels with the request.
				this.nokiaServiceLayerDownloadManagerClient.Login3(
					Application,
					UserName,
					Password,
					this.host.Endpoint,
					actionId, 
					NolUrl,
					PostiUrl, Flags);
					

			}
			catch (Exception ex)
			{
				throw new CommunicationException("Login failed.", ex);
			}
		}

		/// <summary>
		/// Blocks in Operations for the operation with this Guid; on success the value is the
		/// session id passed in by LoginResult.
		/// </summary>
		internal String WaitLoginResult(Guid actionId)
		{
			this.Tracer.TraceVerbose("Waiting Login result for actionId:{0}",
				actionId);

			return this.Operations.WaitOperationCompletion<String>(actionId);
		}

		internal void LoginResult(string sessionId,
			Int64 actionId)
		{
			this.Tracer.TraceVerbose("Login completed:{0}sessionId:{1} {0}ActionId:{2}",
				Environment.NewLine, sessionId, actionId);

			// The session id is stored before the operation completes, so a caller woken by the
			// result already sees it through SessionId.
			this.sessionId = sessionId;

			Guid actionID;
			if(this.m_map_of_actionID.TryGetValue(actionId,out actionID))
			{
				this.Operations.SetOperationAsComplete(actionID,
												sessionId, true);
			}
			this.m_map_of_actionID.Remove(actionId);
		}

		#endregion

		#region Logout

		/// <summary>
		/// SessionID is the session sent to the service to close; sessionId is only checked to be
		/// non-empty.
		/// </summary>
		internal void Logout(
			MessageRoutingParameters<String> args,
			String SessionID,
			String sessionId)
		{
			RouterBase.VerifySessionId(sessionId);
			if (SessionID == null)
			{
				throw new ArgumentNullException("SessionID");
			}
			this.Operations.RegisterOperation(args);

			this.Tracer.TraceVerbose("Logout:{0}{1}{0}{2}",
				Environment.NewLine, args, SessionID);

			try
			{
				this.nokiaServiceLayerDownloadManagerClient.Logout(SessionID);
			}
			catch (Exception e)
			{
				throw new CommunicationException("Logout failed.", e);
			}
		}

		internal String WaitLogoutResult(Guid actionId)
		{
			this.Tracer.TraceVerbose("Waiting Logout result for actionId:{0}",
				actionId);

			return this.Operations.WaitOperationCompletion<String>(actionId);
		}

		internal void LogoutResult(string sessionId)
		{
			this.Tracer.TraceVerbose("Login completed:{0}sessionId:{1}",
				Environment.NewLine, sessionId);

			Guid actionId;
			// Completes the waiting operation with the session id itself as the result.
			if (this.m_map_of_sessionID.TryGetValue(sessionId, out actionId))
			{
				this.m_map_of_sessionID.Remove(sessionId);
				this.Operations.SetOperationAsComplete(actionId,
												sessionId, true);
			}
		}
		#endregion


		#region GetVariantPackagesInfo2

		internal void GetVariantPackagesInfo2(
			MessageRoutingParameters<VariantPackageInfo[]> args,
			String SessionID, String TypeId, String MinimumSoftwareVersion,Int64 Options, 
			Int64 DowngradeEnabled, Int64 ShowNewest,
			String sessionId)
		{
			RouterBase.VerifySessionId(sessionId);
			if (SessionID == null)
			{
				throw new ArgumentNullException("SessionID");
			}
			this.Operations.RegisterOperation(args);

			this.Tracer.TraceVerbose("GetVariantPackagesInfo2:{0}{1}{0}{2}",
				Environment.NewLine, args, SessionID);

			try
			{
				this.nokiaServiceLayerDownloadManagerClient.GetVariantPackagesInfo2(
					SessionID, TypeId, MinimumSoftwareVersion, Options, DowngradeEnabled, ShowNewest);
			}
			catch (Exception e)
			{
				throw new CommunicationException("GetVariantPackagesInfo2 failed.", e);
			}
		}

		internal VariantPackageInfo[] WaitGetVariantPackagesInfo2Result(Guid actionId)
		{
			this.Tracer.TraceVerbose("Waiting GetVariantPackagesInfo2 result for actionId:{0}",
				actionId);

			return this.Operations.WaitOperationCompletion<VariantPackageInfo[]>(actionId);
		}

		/// <summary>
		/// Each service package record is converted into a VariantPackageInfo in the same order, so
		/// three records give an array of three, and a null array throws at Length. The conversion
		/// runs even when no operation is waiting.
		/// </summary>
		internal void GetVariantPackagesInfo2Result(string sessionId,
			NslVariantPackageInfo[] variantPackagesInfo, Int64 ShowNewest)
		{
			int variantPackagesInfoLength = variantPackagesInfo.Length;
			VariantPackageInfo[] variantPackageInfo =
				new VariantPackageInfo[variantPackagesInfoLength];

			for (int i = 0; i < variantPackagesInfoLength; i++)
			{
				variantPackageInfo[i] = new VariantPackageInfo(variantPackagesInfo[i]);
			}

			this.Tracer.TraceVerbose("GetVariantPackagesInfo2 completed:{0}sessionId:{1}",
				Environment.NewLine, sessionId);

			Guid actionId;
			if (this.m_map_of_sessionID.TryGetValue(sessionId, out actionId))
			{
				this.m_map_of_sessionID.Remove(sessionId);
				this.Operations.SetOperationAsComplete(actionId,
												variantPackageInfo, true);
			}
		}
		#endregion

		#region GetListOfProductCodes2

		internal void GetListOfProductCodes2(
			MessageRoutingParameters<String[]> args,
			String SessionID, String TypeId, String sessionId)
		{
			RouterBase.VerifySessionId(sessionId);
			if (SessionID == null)
			{
				throw new ArgumentNullException("SessionID");
			}
			this.Operations.RegisterOperation(args);

			this.Tracer.TraceVerbose("GetListOfProductCodes2:{0}{1}{0}{2}",
				Environment.NewLine, args, SessionID);

			try
			{
				this.nokiaServiceLayerDownloadManagerClient.GetListOfProductCodes2(SessionID, TypeId);
			}
			catch (Exception e)
			{
				throw new CommunicationException("GetListOfProductCodes2 failed.", e);
			}
		}

		internal String[] WaitGetListOfProductCodes2Result(Guid actionId)
		{
			this.Tracer.TraceVerbose("Waiting GetListOfProductCodes2 result for actionId:{0}",
				actionId);

			return this.Operations.WaitOperationCompletion<String[]>(actionId);
		}

		/// <summary>
		/// The product code array is handed to the waiting operation as received, without copying.
		/// </summary>
		internal void GetListOfProductCodes2Result(string sessionId, String[] productCodes)
		{
			this.Tracer.TraceVerbose("GetListOfProductCodes2 completed:{0}sessionId:{1}",
				Environment.NewLine, sessionId);

			Guid actionId;
			if (this.m_map_of_sessionID.TryGetValue(sessionId, out actionId))
			{
				this.m_map_of_sessionID.Remove(sessionId);
				this.Operations.SetOperationAsComplete(actionId,
												productCodes, true);
			}
		}
		#endregion

		/// <summary>
		/// Checks the numeric action id map, unlike the RouterBase overload that takes a Guid and
		/// asks Operations.
		/// </summary>
		public bool ContainsActionId(Int64 actionId)
		{
			if (this.m_map_of_actionID.ContainsKey(actionId))
			{
				return true;
			}

			return false;
		}

		#region IDisposable Members

		/// <summary>
		/// A second call returns at once; otherwise the events host is disposed first, then the
		/// base class.
		/// </summary>
		public override void Dispose()
		{
			if (this.disposed)
			{
				return;
			}

			this.host.Dispose();

			base.Dispose();

			this.disposed = true;
		}

		#endregion
	}
}
