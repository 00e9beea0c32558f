using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Nokia.Omsi.Framework;

namespace Nokia.Omsi.Framework
{
    /// <summary>
    /// This class is used to access Omsi installed locations.
    /// </summary>
    /// <remarks>
    /// This class is used to access Omsi installed locations which has been installed to the computer using Omsi Framework.
    /// </remarks>
    public sealed class Location
    {
        /// <summary>
        /// Filled only by FromPath from the configuration file. Every constructor calls FromPath,
        /// so a constructed Location always has a parsed port.
        /// </summary>
        int rootPort;
        string omsiLocationIdString = "";
        string omsiDirectory = "";
        /// <summary>
        /// Used for ids read from the registry.
        /// </summary>
        private Location(string locationId)
        {
            omsiLocationIdString = locationId;
            omsiDirectory = GetServiceLayerInstallPath(locationId);
            //OmsiFramework is installed and omsiDirectory can be found no need to ask.
            FromPath();
        }

        private Location(LocationId omsiLocation)
        {
            if (omsiLocation == Nokia.Omsi.Framework.LocationId.Undefined)
                throw new ArgumentException("The omsi location must be defined.", "location");

            // The range check relies on the enum order, from NokiaSoftwareUpdaterExternal to
            // NokiaSoftwareUpdaterPro. A new value outside those bounds is rejected even if
            // LocationMap maps it.
            if (omsiLocation < Nokia.Omsi.Framework.LocationId.NokiaSoftwareUpdaterExternal || omsiLocation > Nokia.Omsi.Framework.LocationId.NokiaSoftwareUpdaterPro)
                throw new ArgumentOutOfRangeException("location");

            omsiLocationIdString = LocationMap.GetLocationFromId(omsiLocation);
            omsiDirectory = GetServiceLayerInstallPath(omsiLocationIdString);
            //OmsiFramework is installed and omsiDirectory can be found no need to ask.
            FromPath();            
        }

        /// <summary>
        /// Get Service Layer install path.
        /// </summary>
        /// <param name="omsiLocationIdString">The location Id of Service Layer</param>
        /// <returns>Install path.</returns>
        /// <exception cref="FrameworkRegistryException">Thrown when we can't find required information from registry</exception>
        /// <exception cref="ArgumentException">Thrown when the given locationId is not in valid format.</exception>
        private string GetServiceLayerInstallPath(string omsiLocationIdString)
        {
            // Valid characters are A-Z and a-z
        	if (Regex.IsMatch(omsiLocationIdString, @"[^a-zA-Z]"))
            {
                // Only letters are allowed, because the id is appended to a registry path. A value
                // like "A\\B" would otherwise open a different subkey. The second argument is
                // passed as the parameter name.
                throw new ArgumentException("Not valid Service Layer identificator.", omsiLocationIdString);
            }

            // The key is read from HKEY_LOCAL_MACHINE only, and closed when this method leaves.
            using (RegistryKey registryPath = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Nokia\\Service Layer\\" + omsiLocationIdString))
            {
                if (registryPath == null)
                    throw new FrameworkRegistryException(String.Format("Omsi '{0}' Registry key not found.", omsiLocationIdString));

                // If InstPath holds something other than a string, this cast throws
                // InvalidCastException.
                string omsiFrameworkPath = (string)registryPath.GetValue("InstPath");

                if (omsiFrameworkPath == null)
                    throw new FrameworkRegistryException(String.Format("InstPath value under key '{0}' was not found.", registryPath.ToString()));

                return omsiFrameworkPath;
            }
        }

        /// <summary>
        /// Initializes the object from a directory.
        /// </summary>
        /// <exception cref="IOException">Thrown when we can't find a Service Layer installation from the locationId we have.</exception>
        private void FromPath()
        {
            if (omsiDirectory == null)
            {
                throw new FrameworkRegistryException(String.Format("Omsi '{0}' installation locationId not found in the Registry.", omsiLocationIdString));
            }

            // The normal configuration file is tried first. nsl_config_d.cfg is used only when it
            // is absent.
            string configurationFile = Path.Combine(omsiDirectory, "nsl_config.cfg");

            if (!File.Exists(configurationFile))
            {
                configurationFile = Path.Combine(omsiDirectory, "nsl_config_d.cfg");
            }

            if (!File.Exists(configurationFile))
            {
                throw new FileNotFoundException(string.Format(Framework.Strings.exceptionOmsiConfigurationFileNotFound, configurationFile), configurationFile);
            }

            string configText;
            using (StreamReader reader = new StreamReader(configurationFile))
            {
                configText = reader.ReadToEnd();
            }

            // Only the first <root_port> element with decimal digits is read.
            Match m = Regex.Match(configText, @"<root_port>(\d+)</root_port>");
            if (!m.Success)
            {
                throw new InvalidDataException("Root port number not found in Omsi configuration file.");
            }

            // A value larger than Int32.MaxValue throws OverflowException here.
            this.rootPort = Convert.ToInt32(m.Groups[1].Value);
        }
        /// <summary>
        /// To get the install path of Omsi locations which installed in local machine using Omsi Framework.
        /// </summary>
        /// <remarks>
        /// this method returns the Omsi Framework location of location, location must be installed in local machine using Omsi Framework.
        /// If the location is not installed using Omsi Framework ArgumentOutOfRangeException exception is thrown.
        /// </remarks>
        /// <param name="omsiLocation">Omsi location which has to be searched.</param>
        /// <returns></returns>
        /// <exception cref="ArgumentException">Thrown when the given locationId is not in valid format.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when the given locationId is out of range.</exception>
        public static Location GetOmsiLocation(LocationId omsiLocation)
        {
            return new Location(omsiLocation);
        }

        /// <summary>
        /// To get the install path of Omsi locations which installed in local machine using Omsi Framework.
        /// </summary>
        /// <remarks>
        /// this method returns the Omsi Framework location of locationId, locationId must be installed in local machine using Omsi Framework.
        /// If the locationId is not installed using Omsi Framework ArgumentOutOfRangeException exception is thrown.
        /// </remarks>
        /// <param name="locationId">Omsi locationId which has to be searched.</param>
        /// <returns>An object which defines the installation directory of the given location.</returns>
        /// <exception cref="ArgumentException">Thrown when the given locationId is not in valid format.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when the given locationId is out of range.</exception>
        public static Location GetOmsiLocation(string locationId)
        {
            return new Location(locationId);
        }

        /// <summary>
        /// To get the all Omsi locations which has been installed in local machine using Omsi Framework.
        /// </summary>
        /// <returns>A list value, which contains all Omsi locations installed in the local machine.</returns>
        public static IEnumerable<Location> GetPreConfiguredOmsiLocations()
        {
            List<Location> locations = new List<Location>();
            // Without the base key nothing is installed, and the list stays empty.
            using (RegistryKey registryPath = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Nokia\\Service Layer"))
            {
                if (registryPath == null)
                    return locations;

                string[] subKeys = registryPath.GetSubKeyNames();

                foreach (string key in subKeys)
                {
                    using (RegistryKey subKey = registryPath.OpenSubKey(key))
                    {
                        // Subkeys without an ID value, or with a non-string ID, are skipped. Any
                        // one invalid entry throws from the constructor and aborts the whole
                        // enumeration.
                        string locationId = subKey.GetValue("ID", String.Empty) as string;

                        if (!String.IsNullOrEmpty(locationId))
                        {
                            Location location = new Location(locationId);
                            locations.Add(location);
                        }
                    }
                }
            }

            return locations;
        }


        /// <summary>
        /// Overriden, which contains the omsi location information.
        /// </summary>
        /// <remarks>
        /// This method gives the omsi location information like id, locationUri, Root port.
        /// </remarks>
        /// <returns>A string object.</returns>
        public override string ToString()
        {
            StringBuilder locationsInfo = new StringBuilder();
            // LocationId is the string property here, not the enum type.
            locationsInfo.Append("OmsiFrameworkLocation: ")
                         .Append(Environment.NewLine)
                         .AppendFormat("Id: {0}", LocationId.ToString())
                         .Append(Environment.NewLine)
                         .AppendFormat("LocationUri: {0}", LocationUri)
                         .Append(Environment.NewLine)
                         .AppendFormat("Root port: {0}", RootPort);
            return locationsInfo.ToString();
        }

        /// <summary>
        /// Get the Id of the location.
        /// </summary>
        /// <value>Id of Omsi location</value>
        public string LocationId
        {
            get { return omsiLocationIdString; }
        }

        /// <summary>
        /// Get the install path of omsi location.
        /// </summary>
        /// <value>installation directory of omsi location</value>
        public string Directory
        {
            get { return omsiDirectory; }
        }

        /// <summary>
        /// Get the  ROOT port of the location.
        /// </summary>
        public int RootPort
        {
            get { return rootPort; }
        }

        /// <summary>
        /// Get the Uri of the location.
        /// </summary>
        /// <value>Uri of omsi location.</value>
        public Uri LocationUri
        {
            get
            {
                UriBuilder uriBuilder = new UriBuilder(Uri.UriSchemeHttp, "localhost", RootPort);
                return uriBuilder.Uri;
            }
        }
    }
}
