/*
 * Declares a public class that has no members of any kind.
 */
namespace Nokia.Maps.Services {
	public class DimensionFormat {
	}
}
