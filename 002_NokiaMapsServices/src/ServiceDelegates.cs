/*
 * Declares handler delegates for response and result events; the response one is internal.
 */
namespace Nokia.Maps.Services
{
	internal delegate void ResponseEventHandler(object sender, ResponseEventArgs e);

	public delegate void ResultEventHandler(object sender, ResultEventArgs e);
}
