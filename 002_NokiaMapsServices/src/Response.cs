/*
 * Declares a public class that holds no state and no methods.
 */
namespace Nokia.Maps.Services {
	public class Response {
	}
}
