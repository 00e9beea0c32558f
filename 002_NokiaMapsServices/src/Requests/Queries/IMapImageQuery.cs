/*
 * Defines a query that is executed, aborted, configured and reports a Response through Completed.
 * It then extends that query for map images with a size, dimensions, a plain or formatted text
 * setting, a place collection result and a state handle.
 */
using System;
using System.Collections.Generic;
using Nokia.Maps.Services.Entities;
using Nokia.Maps.Services.Entities.Place;
using Nokia.Maps.Services.Dto;
using Nokia.Maps.Services.Configuration;

namespace Nokia.Maps.Services.Requests.Queries
{
	public enum TextEncoding
	{
		Plain = 0,
		Formatted = 1
	}


	public interface IQuery
	{
		event EventHandler<Response> Completed;

		void Execute();

		void Abort();

		void Configure(QueryConfiguration configuration);
	}

	public interface IMapImageQuery : IQuery
	{
		int Size { get; set; }

		List<DimensionFormat> ImageDimensions { get; set; }

		TextEncoding TextFormat { get; set; }

		PlaceCollection Result { get; set; }

		Guid RequestStateHandle { get; set; }
	}
}
