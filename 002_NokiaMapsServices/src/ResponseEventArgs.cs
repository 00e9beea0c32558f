/*
 * Declares an internal EventArgs subclass that adds no members of its own.
 */
using System;

namespace Nokia.Maps.Services {
	internal class ResponseEventArgs : EventArgs {
	}
}
