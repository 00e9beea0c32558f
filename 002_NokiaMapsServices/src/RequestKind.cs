/*
 * Enumerates request kinds with explicit values; DataRequestService tags each search it sends and
 * completes as Deals.
 */
namespace Nokia.Maps.Services
{
	public enum RequestKind
	{
		Unspecified = 0,
		Geocode = 1,
		ReverseGeocode = 2,
		Search = 3,
		Autosuggest = 4,
		Details = 5,
		Browse = 6,
		Route = 7,
		Traffic = 8,
		Transit = 9,
		Places = 10,
		Categories = 11,
		Images = 12,
		Reviews = 13,
		Photos = 14,
		Promotions = 15,
		Coupons = 16,
		Deals = 17,
		Offers = 18,
		Stores = 19,
		Hours = 20,
		Contacts = 21,
		Menus = 22
	}
}
