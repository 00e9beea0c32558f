using System;
using System.Collections.Generic;
using System.Net;
using Nokia.Maps.Services.OneBoxSearch;

namespace Nokia.Maps.Services {
	/// <summary>
	/// Base of the search services: keeps the pending request handles with their kinds and reports
	/// each finished request through Completed.
	/// </summary>
	public abstract class LocalSearchBase {
		private readonly Dictionary<Guid, RequestKind> pending = new Dictionary<Guid, RequestKind>();

		/// <summary>
		/// Raised once for every request, whether it succeeded, failed or was cancelled.
		/// </summary>
		public event ResultEventHandler Completed;

		/// <summary>
		/// Gives the request its handle and records the handle as pending with its kind.
		/// </summary>
		protected void DoRequest(Guid handle, UnstructuredSearchRequest request, RequestKind kind, object state) {
			request.Handle = handle;
			lock(pending) {
				pending[handle] = kind;
			}
		}

		/// <summary>
		/// Ends the handle and raises Completed with the request's outcome.
		/// </summary>
		protected void DoCompleted(Guid handle, string query, RequestKind kind, object result, HttpStatusCode status) {
			lock(pending) {
				pending.Remove(handle);
			}
			var completed = Completed;
			if(completed != null) {
				completed(this, new ResultEventArgs(handle, query, kind, result, status));
			}
		}
	}
}
