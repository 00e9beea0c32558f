/*
 * Enumerates response status categories, with None as the zero default.
 */
namespace Nokia.Maps.Services
{
	public enum ResponseStatus
	{
		None = 0,
		Network = 1,
		Timeout = 2,
		Unauthorized = 3,
		NotFound = 4,
		Server = 5,
		InvalidInput = 6,
		Unknown = 7
	}
}
