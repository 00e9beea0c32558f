/*
 * Declares a public EventArgs subclass that adds no members of its own.
 */
using System;

namespace Nokia.Maps.Services {
	public class ServiceEventArgs : EventArgs {
	}
}
