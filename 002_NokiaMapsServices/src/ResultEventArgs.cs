using System;
using System.Net;

namespace Nokia.Maps.Services {
	/// <summary>
	/// The outcome of one request: its handle, query and kind, the result (null unless the status
	/// is OK) and the status.
	/// </summary>
	public class ResultEventArgs : EventArgs {
		public ResultEventArgs(Guid handle, string query, RequestKind kind, object result, HttpStatusCode status) {
			Handle = handle;
			Query = query;
			Kind = kind;
			Result = result;
			Status = status;
		}

		public Guid Handle { get; private set; }

		public string Query { get; private set; }

		public RequestKind Kind { get; private set; }

		public object Result { get; private set; }

		public HttpStatusCode Status { get; private set; }
	}
}
