/*
 * Declares a public class with no fields, properties or methods.
 */
namespace Nokia.Maps.Services.Configuration {
	public class QueryConfiguration {
	}
}
