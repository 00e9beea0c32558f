/*
 * Numbered user action kinds; ToDeal compares call-to-action strings with the WEBURL name.
 */
namespace Nokia.Maps.Services.Entities.Deal
{
	public enum UserAction
	{
		IMPRESSION = 0,
		INFO = 1,
		LANDINGPAGE = 2,
		MAP = 3,
		ROUTE = 4,
		ARRIVAL = 5,
		COUPONCODE = 6,
		USERSAVE = 7,
		PHONECALL = 8,
		WEBURL = 9,
		SMS = 10
	}
}
