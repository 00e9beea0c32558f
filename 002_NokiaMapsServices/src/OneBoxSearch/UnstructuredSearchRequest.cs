using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using Nokia.Maps.Services.Dto.Deals;
using Nokia.Maps.Services.Entities.Deal;

namespace Nokia.Maps.Services.OneBoxSearch {
	/// <summary>
	/// A free-text search of the deals web service. Its address is the setting DEALS_SERVICE_URL
	/// (an environment variable), to which the escaped query is appended.
	/// </summary>
	public class UnstructuredSearchRequest {
		public UnstructuredSearchRequest(string query) {
			Query = query;
		}

		public string Query { get; private set; }

		public Guid Handle { get; set; }

		/// <summary>
		/// The deals found; null until the request completes.
		/// </summary>
		public List<Deal> Result { get; private set; }

		public event EventHandler Complete;

		public event EventHandler Faulted;

		public event EventHandler Cancelled;

		/// <summary>
		/// Starts the search; exactly one of Complete, Faulted and Cancelled follows.
		/// </summary>
		public void Process() {
			try {
				var client = new WebClient();
				client.OpenReadCompleted += OpenReadCompleted;
				client.OpenReadAsync(new Uri(Environment.GetEnvironmentVariable("DEALS_SERVICE_URL") + Uri.EscapeDataString(Query)));
			}
			catch(Exception) {
				Raise(Faulted);
			}
		}

		private void OpenReadCompleted(object sender, OpenReadCompletedEventArgs e) {
			if(e.Cancelled) {
				Raise(Cancelled);
				return;
			}
			try {
				if(e.Error != null) {
					throw e.Error;
				}
				using(e.Result) {
					var records = (DealItemResult[])new DataContractJsonSerializer(typeof(DealItemResult[])).ReadObject(e.Result);
					Result = records.Select(record => record.ToDeal()).ToList();
				}
			}
			catch(Exception) {
				Raise(Faulted);
				return;
			}
			Raise(Complete);
		}

		private void Raise(EventHandler handler) {
			if(handler != null) {
				handler(this, EventArgs.Empty);
			}
		}
	}
}
