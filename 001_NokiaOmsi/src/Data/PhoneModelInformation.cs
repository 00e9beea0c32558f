using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// Contains information about a phone model for which a PhoneModelInformationAsync
    /// call was successfully processed by the server.
    /// </summary>
    public class PhoneModelInformation
    {
        /// <summary>
        /// All fields are set once in the constructor and never changed afterwards.
        /// </summary>
        private string modelName;
        private string[] connectionHardware;
        private FunctionSupport supportedFunctions;
        private Bitmap modelImage;

        /// <summary>
        /// Creates a new PhoneModelInformation instance.
        /// </summary>
        /// <param name="modelName">A model name with which the phone model identifies
        /// itself.</param>
        /// <param name="connectionHardware">A supported connection type.</param>
        /// <param name="supportedFunctions">Supported functions for the phone model.</param>
        /// <param name="modelImage">Binary data containing a picture of the phone model.
        /// </param>
        public PhoneModelInformation(string modelName,
                                     string[] connectionHardware,
                                     FunctionSupport supportedFunctions,
                                     byte[] modelImage)
        {
            // Every argument is checked before any field is set, so a failed check leaves no
            // partly built object.
            if (modelName == null)
            {
                throw new ArgumentNullException("modelName");
            }

            if (connectionHardware == null)
            {
                throw new ArgumentNullException("connectionHardware");
            }

            // Only null is rejected here; an empty or non-image array passes and fails later when
            // the Bitmap is decoded.
            if (modelImage == null)
            {
                throw new ArgumentNullException("modelImage");
            }

            if (supportedFunctions == null)
            {
                throw new ArgumentNullException("supportedFunctions");
            }

            this.modelName = modelName;
            this.connectionHardware = connectionHardware;
            // The Bitmap is decoded from a MemoryStream that is never disposed; GDI+ may need the
            // stream to stay open for the bitmap's lifetime, so it must not be closed here. The
            // second argument turns on colour correction from the image data.
            this.modelImage = new Bitmap(new MemoryStream(modelImage), true);
            this.supportedFunctions = supportedFunctions;
        }

        /// <summary>
        /// Gets the model name for the phone.
        /// </summary>
        /// <value>A string value containing the model name.</value>
        public string ModelName
        {
            get
            {
                return modelName;
            }
        }
        
        /// <summary>
        /// Gets the preferred connection method(s) for the phone.
        /// </summary>
        /// <value>
        /// A collection containing zero or more strings, the preferred connection
        /// method(s).
        /// </value>
        public IEnumerable<string> ConnectionHardware
        {
            // The caller's array is kept and returned as is, so a caller that casts back to
            // string[] can change this object's contents.
            get
            {
                return connectionHardware;
            }
        }
        
        /// <summary>
        /// Gets the supported services for the phone model.
        /// </summary>
        /// <value>An enumeration value representing the supported services.</value>
        public FunctionSupport SupportedFunctions
        {
            get
            {
                return supportedFunctions;
            }
        }
        
        /// <summary>
        /// Gets the system resource containing a picture of the phone model.
        /// </summary>
        /// <value>The System.Drawing.Bitmap instance containing a 
        /// graphical representation of the phone model.</value>
        public Bitmap ModelImage
        {
            get
            {
                // The constructor always sets modelImage, so with the shown code this check does
                // not fire.
                if (modelImage == null)
                {
                    throw new InvalidOperationException("No valid image available.");
                }

                return modelImage;
            }
        }
        
        /// <summary>
        /// Returns a printable string representation of the object.
        /// </summary>
        /// <returns>A printable string.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(base.ToString()).Append(":").Append(Environment.NewLine)
              .AppendFormat("ModelName: {0}{1}", ModelName, Environment.NewLine)
              .AppendFormat("SupportedFunctions: {0}{1}",
                            SupportedFunctions,
                            Environment.NewLine)
              .Append("ConnectionHardware:").Append(Environment.NewLine);

            // One line per connection type; an empty array prints only the header.
            foreach (string hardware in ConnectionHardware)
            {
                sb.Append(hardware).Append(Environment.NewLine);
            }

            return sb.ToString();
        }
    }
}
