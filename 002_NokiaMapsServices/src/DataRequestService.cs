/*
 * Runs free-text deal searches and reports each outcome through the base class's completion path.
 * SendRequest wires the request's three outcome events, registers the request with DoRequest under
 * the caller's handle, and then starts it. Each handler reads the handle and query back from the
 * request and calls DoCompleted with a result and an HTTP status.
 */
using System.Net;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using Nokia.Maps.Services.Entities.Place;
using Nokia.Maps.Services.Requests.Queries;
using Nokia.Maps.Services.Requests;
using System.Net.NetworkInformation;
using System.Windows;
using System;
using Nokia.Maps.Services.Dto;
using Nokia.Maps.Services.Entities;
using Nokia.Maps.Services.OneBoxSearch;

namespace Nokia.Maps.Services {
	public class DataRequestService : LocalSearchBase, IApplicationService {

		public void SendRequest(Guid handle, string query) {
			var search = new UnstructuredSearchRequest(query);
			search.Complete += Search_Complete;
			search.Faulted += Search_Faulted;
			search.Cancelled += Search_Cancelled;
				
			// The handlers are attached and the request registered before Process starts it, so an
			// outcome raised during processing is not missed.
			DoRequest(handle, search, RequestKind.Deals, null);
			search.Process();
		}

		void Search_Complete(object sender, EventArgs e) {
			var search = sender as UnstructuredSearchRequest;
			DoCompleted(search.Handle, search.Query, RequestKind.Deals, search.Result, HttpStatusCode.OK);
		}

		/// <summary>
		/// A failed search still completes its handle, with no result.
		/// </summary>
		void Search_Faulted(object sender, EventArgs e) {
			var search = sender as UnstructuredSearchRequest;
			// A fault reports ServiceUnavailable, which callers can tell apart from a
			// cancellation's RequestTimeout.
			DoCompleted(search.Handle, search.Query, RequestKind.Deals, null, HttpStatusCode.ServiceUnavailable);
		}

		/// <summary>
		/// A cancelled search still completes its handle, with no result.
		/// </summary>
		void Search_Cancelled(object sender, EventArgs e) {
			var search = sender as UnstructuredSearchRequest;
			DoCompleted(search.Handle, search.Query, RequestKind.Deals, null, HttpStatusCode.RequestTimeout);
		}

		/// <summary>
		/// Stays null until StartService runs; if several instances start, the last one to start is
		/// kept.
		/// </summary>
		public static DataRequestService Current { get; private set; }

		public void StartService(ApplicationServiceContext context) {
			Current = this;
		}

		/// <summary>
		/// Stops the service.
		/// </summary>
		public void StopService() {

		}
	}
}
