/*
 * Maps one deal's JSON, keyed by short names, onto properties and converts it into a Deal entity.
 * ToDeal collects place IDs from every storefront and takes the first storefront's ID. It uses the
 * first call to action whose action equals the WEBURL name for the web link and button text. It
 * also parses the expiry and blanks a missing or dash-only redemption text.
 */
#region Using Directives

using System.Linq;
using System.Runtime.Serialization;
using System;
using Nokia.Maps.Services.Entities.Deal;
using System.Collections.Generic;

#endregion Using Directives

namespace Nokia.Maps.Services.Dto.Deals
{
	[DataContract(Name = "DealItemResultContent")]
	public class DealItemResult
	{
		/// <summary>
		/// Gets or sets the ID.
		/// </summary>
		/// <value>The ID.</value>
		[DataMember(Name = "crid")]
		public string DealID { get; set; }

		[DataMember(Name = "maintext")]
		public string Description { get; set; }

		[DataMember(Name = "exp")]
		public string Expires { get; set; }

		[DataMember(Name = "source")]
		public string Source { get; set; }

		[DataMember(Name = "image")]
		public string Image { get; set; }

		[DataMember(Name = "storefronts")]
		public Storefront[] StorefrontList { get; set; }


		[DataMember(Name = "ctas")]
		public CallToAction[] CtaResults { get; set; }
		[DataMember(Name = "rdm_dur_text")]
		public string RedemptionDurationText { get; set; }

		public Deal ToDeal()
		{
			// Pull PlaceIDs out of the Storefront List
			string[] placeIds = null;
			// With no storefront list, PlaceIds stays null rather than becoming an empty array,
			// while storeFrontId falls back to an empty string.
			if(StorefrontList != null)
			{
				placeIds = new string[StorefrontList.Length];
				for(int i = 0; i < StorefrontList.Length; i++)
				{
					placeIds[i] = StorefrontList[i].PlaceId;
				}
			}

			// Parse CTAs
			var actions = CtaResults == null ? null : CtaResults.Where(cta=>cta.Action == UserAction.WEBURL.ToString());
			var action = actions != null ? actions.FirstOrDefault() : null;

			string storeFrontId = String.Empty;
			if(StorefrontList != null && StorefrontList.Length > 0) {
				storeFrontId = StorefrontList[0].StorefrontId;
			}

			// Parse the Expiration Date
			DateTime expiration = DateTime.MinValue;
			try {
				// Any parse failure, including a null Expires or any other layout, leaves
				// expiration at DateTime.MinValue.
				expiration = DateTime.ParseExact(Expires, "yyyy.MM.dd.HH.mm.ss", System.Globalization.CultureInfo.InvariantCulture);
			}
			catch(Exception) {
			}

			// && binds tighter than ||, so this reads as "dash after trimming, or null". Either
			// case becomes an empty string, and the property itself is overwritten.
			if(RedemptionDurationText != null && RedemptionDurationText.Trim().Equals("-") || RedemptionDurationText == null) {
				RedemptionDurationText = String.Empty;
			}

			// Finally, construct the deal entity
			var deal = new Deal() {
				Description = this.Description,
				Image = this.Image,
				DealId = this.DealID,
				Source = this.Source,
				Expiration = expiration,
				StoreFrontId = storeFrontId,
				PlaceIds = placeIds,
				WebUrl = action != null ? action.WebUrl : String.Empty,
                BuyAtText = action != null ? action.BuyAtText : String.Empty,
				RedemptionText = RedemptionDurationText
			};

			return deal;
		}
	}
	[DataContract(Name = "StorefrontResult")]
	public class Storefront
	{
		[DataMember(Name = "storefrontid")]
		public string StorefrontId { get; set; }
		[DataMember(Name = "placeid")]
		public string PlaceId { get; set; }
	}

	[DataContract(Name = "Cta")]
	public class CallToAction
	{
		[DataMember(Name = "action")]
		public string Action { get; set; }
		/// <summary>
		/// The link comes from the JSON key data and the button text from the key text.
		/// </summary>
		[DataMember(Name = "data")]
		public string WebUrl { get; set; }
		[DataMember(Name = "text")]
		public string BuyAtText { get; set; }
	}
}
