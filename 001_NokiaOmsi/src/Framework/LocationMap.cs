using System;
using System.Collections.Generic;

namespace Nokia.Omsi.Framework
{
    /// <summary>
    /// Maps the Framework location id objects into strings and vice versa.
    /// </summary>
    internal static class LocationMap
    {
        /// <summary>
        /// This is the mapping list from Framework location id object to string.
        /// </summary>
        static Dictionary<LocationId, string> omsiFrameworkLocationMap;

       /// <summary>
       /// Omsi Framework Location mapper.
       /// </summary>
        static LocationMap()
        {
            omsiFrameworkLocationMap = new Dictionary<LocationId, string>();

            // The codes must stay unique. GetIdFromLocation returns the first match, so a
            // duplicate would make the reverse lookup ambiguous. Add throws on a duplicate key.
            omsiFrameworkLocationMap.Add(LocationId.NokiaSoftwareUpdaterExternal, "A");
            omsiFrameworkLocationMap.Add(LocationId.NokiaSoftwareUpdaterInternal, "B");
            omsiFrameworkLocationMap.Add(LocationId.CareSuiteExternal, "C");
            omsiFrameworkLocationMap.Add(LocationId.CareSuiteInternal, "D");
            omsiFrameworkLocationMap.Add(LocationId.OmsiExternal, "E");
            omsiFrameworkLocationMap.Add(LocationId.NokiaSoftwareUpdaterPro, "F");
        }

       /// <summary>
       /// Returns the Framework location id string for given location enumerator. 
       /// </summary>
       /// <param name="location">The location enumerarot to map.</param>
       /// <returns>The framework location id corresponding enumerarot.</returns>
       /// <exception cref="ArgumentOutOfRangeException">If the given enumerator is not defined.</exception>
       internal static string GetLocationFromId(LocationId location)
       {
           // Undefined and any unmapped enum value fail here rather than with
           // KeyNotFoundException.
           if (!omsiFrameworkLocationMap.ContainsKey(location))
               throw new ArgumentOutOfRangeException("location");

           return omsiFrameworkLocationMap[location];
       }

       /// <summary>
       /// Returns the corresponding Framework enumerator for a given framework location string.
       /// </summary>
       /// <param name="location">The value to map</param>
       /// <returns>The enumerator corresponding the framework location string.</returns>
       /// <exception cref="ArgumentException">If null or empty string was given.</exception>
       /// <exception cref="ArgumentOutOfRangeException">If the given string does not correspond to any framework location.</exception>
       internal static LocationId GetIdFromLocation(string location)
       {
           // Null and "" are rejected before the scan, so neither falls through to
           // ArgumentOutOfRangeException.
           if (String.IsNullOrEmpty(location))
               throw new ArgumentException("location");

           foreach (KeyValuePair<LocationId, string> kvp in omsiFrameworkLocationMap)
           {
               // The comparison ignores case, so "a" and "A" both map to
               // NokiaSoftwareUpdaterExternal. It is a linear scan over the six entries.
               if (String.Compare(kvp.Value, location, true) == 0)
                   return kvp.Key;
           }
           
           throw new ArgumentOutOfRangeException("location");
       }
    }
}
