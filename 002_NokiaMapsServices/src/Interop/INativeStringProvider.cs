/*
 * Declares a COM interface, bound by its GUID, whose GetString returns a status code and a string.
 */
using System.Runtime.InteropServices;

namespace Nokia.Maps.Services.Interop
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("49935424-FA6C-40a8-8B3D-2037826FB259")]
	internal interface INativeStringProvider
	{
		uint GetString(out string value);
	}
}
