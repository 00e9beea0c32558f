using System;

namespace Nokia.Maps.Services.Entities.Deal
{
	/// <summary>
	/// A deal, as DealItemResult.ToDeal builds it from a deal feed record.
	/// </summary>
	public class Deal
	{
		public string DealId { get; set; }

		public string Description { get; set; }

		public string Image { get; set; }

		public string Source { get; set; }

		public DateTime Expiration { get; set; }

		public string StoreFrontId { get; set; }

		public string[] PlaceIds { get; set; }

		public string WebUrl { get; set; }

		public string BuyAtText { get; set; }

		public string RedemptionText { get; set; }
	}
}
