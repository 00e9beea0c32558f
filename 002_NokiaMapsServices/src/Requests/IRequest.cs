/*
 * Contract for a cancellable request with a query, a handle, response and error events, and any
 * error.
 */
using System;

namespace Nokia.Maps.Services.Requests
{
	public interface IRequest
	{
		event EventHandler ResponseReceived;

		event EventHandler ErrorOccurred;

		string Query { get; }

		Exception Error { get; }

		Guid Handle { get; set; }

		void Cancel();

		void Send();
	}
}
