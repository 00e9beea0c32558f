/*
 * Holds an assembly-wide static lookup from string keys to integers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

internal class CarrierMapping
{
	internal static Dictionary<string, int> LookupIndex;
}
