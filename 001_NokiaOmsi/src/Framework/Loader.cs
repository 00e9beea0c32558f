namespace Nokia.Omsi.Framework
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Reflection;
    using System.Reflection.Emit;
    using System.Runtime.InteropServices;
    using System.Text;

    using Nokia.Omsi.Internal.Messaging.Framework;
    using Nokia.Omsi.Internal.Utils;

    using UnmanagedType = System.Runtime.InteropServices.UnmanagedType;

    /// <summary>
    /// Loader class is used to load and unload the Nsl host process.
    /// </summary>
    public class Loader
    {
        /// <summary>
        /// Binary not Found.
        /// </summary>
        private const int NslLoadBinaryNotFound = -2;

        /// <summary>
        /// Failed to start.
        /// </summary>
        private const int NslLoadFailedToStart = -4;

        /// <summary>
        /// Not Responding.
        /// </summary>
        private const int NslLoadNotResponding = -5;

        /// <summary>
        /// Already running.
        /// </summary>
        private const int NslLoadAlreadyRunning = -9;

        /// <summary>
        /// Exception.
        /// </summary>
        private const int NslLoadException = -12;

        /// <summary>
        /// Invalid Parameter.
        /// </summary>
        private const int NslLoadInvalidParameter = -13;

        /// <summary>
        /// Host not stopped.
        /// </summary>
        private const int NslUnloadHostNotStopped = -3;

        /// <summary>
        /// Already running.
        /// </summary>
        private const int NslUnloadAlreadyRunning = -9;

        /// <summary>
        /// Exception.
        /// </summary>
        private const int NslUnloadException = -12;

        /// <summary>
        /// Invalid Parameter.
        /// </summary>
        private const int NslUnloadInvalidParameter = -13;

        /// <summary>
        /// No running hosts found.
        /// </summary>
        private const int NslRefCountNoHost = -1;

        /// <summary>
        /// Other reference count acquisition errors.
        /// </summary>
        private const int NslRefCountError = -2;

        /// <summary>
        /// Error reading specified active root port number.
        /// </summary>
        private const int NslRefCountRootPortReadError = -11;

        /// <summary>
        /// Flag for checking if nsl is loaded.
        /// </summary>
        private bool loaded;

        /// <summary>
        /// NSL loader type.
        /// </summary>
        private Type loaderType;

        /// <summary>
        /// Flag for checking if this instance is disposed.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Omsi location.
        /// </summary>
        private Location location;

        /// <summary>
        /// Omsi module namespace.
        /// </summary>
        private string moduleNamespace;

        /// <summary>
        /// Omsi extended interface namespace.
        /// </summary>
        private string extendedNamespace;

        /// <summary>
        /// Omsi Data package management namespace.
        /// </summary>
        private string dataPackageManagementNamespace;

        /// <summary>
        /// Omsi Download manager namespace.
        /// </summary>
        private string downloadManagerNamespace;

        /// <summary>
        /// Tracer.
        /// </summary>
        private ThreadSafeTracer tracer;

        /// <summary>
        /// SoapMessage router for the framework.
        /// </summary>
        private FrameworkMessageRouter router;

        /// <summary>
        /// Delegate for nsl_omsi_load function.
        /// </summary>
        /// <param name="moduleEndpoint">Binary folder.</param>
        /// <param name="extendedEndpoint">Configuration folder.</param>
        /// <param name="options">Options.</param>
        /// <returns>Return code.</returns>
        private delegate int omsiLoadDelegate(
            [MarshalAs(UnmanagedType.LPStr)] string moduleEndpoint,
             [MarshalAs(UnmanagedType.LPStr)] string extendedEndpoint,
             int options);

        /// <summary>
        /// Delegate for the unload function.
        /// </summary>
        /// <param name="rootPort">Nsl root port number.</param>
        /// <param name="options">Options.</param>
        /// <returns>Return code.</returns>
        private delegate int omsiUnloadDelegate(
            int rootPort,
             int options);

        /// <summary>
        /// Delegate for the reference count function.
        /// </summary>
        /// <param name="rootPort">Nsl root port number.</param>
        /// <param name="options">Options.</param>
        /// <returns>Return code.</returns>
        private delegate int omsiGetReferenceCountDelegate(
            int rootPort,
             int options);

        /// <summary>
        /// Omsi load function in loader type.
        /// </summary>
        private omsiLoadDelegate omsiLoad;

        /// <summary>
        /// OMSI unload function in loader type.
        /// </summary>
        private omsiUnloadDelegate omsiUnload;

        /// <summary>
        /// OMSI GetReferenceCount function in loader type.
        /// </summary>
        private omsiGetReferenceCountDelegate omsiGetReferenceCount;

        /// <summary>
        /// Initializes a router if required.
        /// </summary>
        private void InitRouter()
        {
            // The router is created lazily on the first endpoint or port request and then reused
            // for this loader.
            if (router == null)
            {
                router = new FrameworkMessageRouter(tracer, this, null);
            }
        }

        /// <summary>
        /// Check if disposed.
        /// </summary>
        private void CheckDispose()
        {
            if (disposed)
            {
                throw new ObjectDisposedException("this");
            }
        }

        /// <summary>
        /// Finalizer.
        /// </summary>
        ~Loader()
        {
            // Exceptions from unloading are swallowed because an exception escaping a finalizer
            // would end the process.
            try
            {
                Dispose(false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Method for unloading NSL.
        /// </summary>
        /// <param name="options">Unload options.</param>
        private void NslUnload(UnloadOptions options)
        {
            // Nothing to unload if load never succeeded or an earlier unload already cleared the
            // flag.
            if (!loaded)
            {
                return;
            }
            // The unload call is addressed by the root port of the configured location; only
            // negative codes are failures.
            int returnCode = omsiUnload(location.RootPort, (int)options);
            if (returnCode < 0)
            {
                switch (returnCode)
                {
                    case NslUnloadInvalidParameter:
                        throw new FrameworkUnloadException("Invalid parameter.");
                    case NslUnloadAlreadyRunning:
                        throw new FrameworkUnloadException("Another instance of NSL loader is already running.");
                    case NslUnloadHostNotStopped:
                        throw new FrameworkUnloadException("Host not stopped.");
                    default:
                        // Negative codes other than the named ones are reported with the raw value
                        // so they can still be traced.
                        throw new FrameworkUnloadException(string.Format("Unknown error during unload. Return code {0}.", returnCode));
                }
            }
            //Set loaded to false;
            loaded = false;
        }

        /// <summary>
        /// Method for derived classes.
        /// </summary>
        /// <param name="options">Unload options.</param>
        /// <param name="disposing">Should we also dispose the managed objects.</param>
        private void Dispose(UnloadOptions options, bool disposing)
        {
            // The finally block marks the instance disposed even when the native unload throws, so
            // a failed unload cannot be retried on this instance.
            try
            {
                // Check to see if Dispose has already been called. 
                if (disposed)
                {
                    return;
                }
                //unmanaged
                NslUnload(options);
            }
            finally
            {
                // Cleared unconditionally so IsNslLoaded reports false after dispose, whether or
                // not the unload succeeded.
                loaded = false;
                disposed = true;
                // suppress finalization
                GC.SuppressFinalize(this); 
            }
        }

        /// <summary>
        /// Method for disposing.
        /// </summary>
        /// <param name="disposing">Flags if called from Dispose. Not used.</param>
        private void Dispose(bool disposing)
        {
            // The disposing flag is passed on but the unload path does the same work either way.
            Dispose(UnloadOptions.None, disposing);
        }

        /// <summary>
        /// Builds the loader type.
        /// </summary>
        /// <param name="omsiLocation">OMSI location.</param>
        private void BuildLoaderType(string omsiLocation)
        {
            // Path for OMSI loader file
            string loaderFileLocation = Path.Combine(omsiLocation, "nsl_loader.dll");

            // Create Dynamic type
            var assemblyName = new AssemblyName("OmsiLoaderAssembly");
            // A run-only dynamic assembly holds the P/Invoke declarations, so the native library
            // path is chosen at run time from the location instead of a fixed DllImport path.
            AssemblyBuilder myAssemblyBuilder = AppDomain.CurrentDomain.DefineDynamicAssembly(assemblyName,
                                                                                              AssemblyBuilderAccess.
                                                                                                  Run);
            ModuleBuilder myModuleBuilder = myAssemblyBuilder.DefineDynamicModule("OmsiLoaderModule");
            TypeBuilder type = myModuleBuilder.DefineType("OmsiLoaderType", TypeAttributes.NotPublic);

            // Create methods for load library
            var method = type.DefinePInvokeMethod(
                "NslLoad",
                loaderFileLocation,
                MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Static | MethodAttributes.PinvokeImpl,
                CallingConventions.Standard,
                typeof(int),
                new [] { typeof(string), typeof(string), typeof(int) },
                CallingConvention.StdCall,
                CharSet.Ansi);
            // PreserveSig returns the native int code unchanged instead of turning it into an
            // exception.
            method.SetImplementationFlags(MethodImplAttributes.PreserveSig);

            // Create methods for load library
            method = type.DefinePInvokeMethod(
                "NslUnload",
                loaderFileLocation,
                MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Static | MethodAttributes.PinvokeImpl,
                CallingConventions.Standard,
                typeof(int),
                new [] { typeof(int), typeof(int) },
                CallingConvention.StdCall,
                CharSet.Ansi);
            method.SetImplementationFlags(MethodImplAttributes.PreserveSig);

            // Create methods for load library
            method = type.DefinePInvokeMethod(
                "NslGetReferenceCount",
                loaderFileLocation,
                MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Static | MethodAttributes.PinvokeImpl,
                CallingConventions.Standard,
                typeof(int),
                new [] { typeof(int), typeof(int) },
                CallingConvention.StdCall,
                CharSet.Ansi);
            method.SetImplementationFlags(MethodImplAttributes.PreserveSig);

            // This method will finalize the Types and make them usable.
            myModuleBuilder.CreateGlobalFunctions();
            // CreateType must run before GetMethod, because a TypeBuilder's methods cannot be
            // bound to delegates until the type is created.
            loaderType = type.CreateType();

            // Create function delegates
            omsiLoad = (omsiLoadDelegate)Delegate.CreateDelegate(typeof(omsiLoadDelegate), loaderType.GetMethod("NslLoad"));
            // The delegate signatures must match the parameter lists defined above; a mismatch
            // makes CreateDelegate throw here, not at call time.
            omsiUnload = (omsiUnloadDelegate)Delegate.CreateDelegate(typeof(omsiUnloadDelegate), loaderType.GetMethod("NslUnload"));
            omsiGetReferenceCount = (omsiGetReferenceCountDelegate)Delegate.CreateDelegate(typeof(omsiGetReferenceCountDelegate), loaderType.GetMethod("NslGetReferenceCount"));
        }

        /// <summary>
        /// Initializes a new instance of the Loader class.
        /// </summary>
        /// <param name="omsiLocation">Omsi location.</param>
        /// <param name="moduleNamespace">Omsi module namespace.</param>
        /// <param name="extendedNamespace">Omsi extended namespace.</param>
        /// <param name="databaseManagementNamespace">OMsi Data package management namespace.</param>
        /// <param name="downloadManagerNamespace">OMSi Download manager namespace.</param>
        /// <param name="tracer">Tracer.</param>
        public Loader(
               LocationId omsiLocation,
            [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "module", Justification = "Provided to public API")] string moduleNamespace,
            [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "extended", Justification = "Provided to public API")] string extendedNamespace,
            [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "database", Justification = "Provided to public API")] string databaseManagementNamespace,
            [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "download", Justification = "Provided to public API")] string downloadManagerNamespace,
            ThreadSafeTracer tracer)
            : this(Nokia.Omsi.Framework.Location.GetOmsiLocation(omsiLocation), moduleNamespace, extendedNamespace, databaseManagementNamespace, downloadManagerNamespace, tracer) {}

        /// <summary>
        /// Initializes a new instance of the Loader class.
        /// </summary>
        /// <param name="omsiLocation">Omsi location.</param>
        /// <param name="moduleNamespace">Omsi module namespace.</param>
        /// <param name="extendedNamespace">Omsi extended namespace.</param>
        /// <param name="dataPackageManagementNamespace">OMsi Data package management namespace.</param>
        /// <param name="downloadManagerNamespace">OMSi Download manager namespace.</param>
        /// <param name="tracer">Tracer.</param>
        [SuppressMessage("Microsoft.ReliabilityUsage", "CA2001:AvoidCallingProblematicMethods", MessageId = "System.GC.SuppressFinalize(System.Object)", Justification = "Used only for proper dispose.")]
        [SuppressMessage("Microsoft.ReliabilityUsage", "CA2001:AvoidCallingProblematicMethods", MessageId = "System.Delegate.CreateDelegate(System.Type,System.Reflection.MethodInfo)", Justification = "Used only for proper dispose.")]
        [SuppressMessage("Microsoft.Quality", "CA1806:DoNotIgnoreMethodResults", MessageId = "Microsoft.Win32.UnsafeNativeMethods.FreeLibrary(System.Runtime.InteropServices.HandleRef)", Justification = "Nothing to do with the return value if any.")]
        public Loader(
            Location omsiLocation,
            [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "module", Justification = "Provided to public API")] string moduleNamespace,
            [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "extended", Justification = "Provided to public API")] string extendedNamespace,
            [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "database", Justification = "Provided to public API")] string dataPackageManagementNamespace,
            [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "download", Justification = "Provided to public API")] string downloadManagerNamespace,
            ThreadSafeTracer tracer)
        {
            // Checks run in order, so a null tracer is reported before any other invalid argument.
            if (tracer == null)
            {
                throw new ArgumentNullException("tracer");
            }
            this.tracer = tracer;
            if (omsiLocation == null)
            {
                // The name reported is "location", not the parameter's actual name.
                throw new ArgumentNullException("location");
            }
            location = omsiLocation;
            // Null and empty namespaces are both rejected, so the internal properties never return
            // an empty value from construction.
            if (string.IsNullOrEmpty(moduleNamespace))
            {
                throw new ArgumentException("moduleNamespace");
            }
            this.moduleNamespace = moduleNamespace;
            if (string.IsNullOrEmpty(extendedNamespace))
            {
                throw new ArgumentException("extendedNamespace");
            }
            this.extendedNamespace = extendedNamespace;
            if (string.IsNullOrEmpty(dataPackageManagementNamespace))
            {
                throw new ArgumentException("dataPackageManagementNamespace");
            }
            this.dataPackageManagementNamespace = dataPackageManagementNamespace;
            if (string.IsNullOrEmpty(downloadManagerNamespace))
            {
                throw new ArgumentException("downloadManagerNamespace");
            }
            this.downloadManagerNamespace = downloadManagerNamespace;
            tracer.TraceInformation("Omsi NSL Loader initializing.");
            // The loader type is built during construction, so a bad location surfaces from the
            // constructor.
            BuildLoaderType(omsiLocation.Directory);
            tracer.TraceInformation("Omsi NSL Loader initialized.");
        }

        /// <summary>
        /// Initializes a new instance of the Loader class, using modules installation path as Omsi location.
        /// </summary>
        /// <param name="moduleNamespace">Omsi module namespace.</param>
        /// <param name="extendedNamespace">Omsi extended namespace.</param>
        /// <param name="databaseManagementNamespace">OMsi Data package management namespace.</param>
        /// <param name="downloadManagerNamespace">OMSi Download manager namespace.</param>
        /// <param name="tracer">Tracer.</param>
        public Loader(
            [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "module", Justification = "Provided to public API")] string moduleNamespace,
            [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "extended", Justification = "Provided to public API")] string extendedNamespace,
            [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "database", Justification = "Provided to public API")] string databaseManagementNamespace,
            [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "download", Justification = "Provided to public API")] string downloadManagerNamespace,
            ThreadSafeTracer tracer)
            : this(LocationId.CareSuiteExternal, moduleNamespace, extendedNamespace, databaseManagementNamespace, downloadManagerNamespace, tracer)
        {
        }

        /// <summary>
        /// Gets the Omsi module namespace.
        /// </summary>
        internal string ModuleNamespace
        {
            get
            {
                return moduleNamespace;
            }
        }

        /// <summary>
        /// Gets the Omsi extended namespace.
        /// </summary>
        internal string ExtendedNamespace
        {
            get
            {
                return extendedNamespace;
            }
        }

        /// <summary>
        /// Gets or sets OMsi Data Package management namespace.
        /// </summary>
        internal string DataPackageManagementNamespace
        {
            get
            {
                return dataPackageManagementNamespace;
            }
            // The private setter is not called in this class; the value is fixed by the
            // constructor.
            private set
            {
                dataPackageManagementNamespace = value;
            }
        }

        /// <summary>
        /// Gets or sets OMSi Download manager namespace.
        /// </summary>
        internal string DownloadManagerNamespace
        {
            get
            {
                return downloadManagerNamespace;
            }
            private set
            {
                downloadManagerNamespace = value;
            }
        }

        /// <summary>
        /// Method for loading NSL.
        /// </summary>
        public void LoadNsl()
        {
            LoadNsl(LoadOptions.None);
        }

        /// <summary>
        /// Method for loading NSL.
        /// </summary>
        /// <param name="options">Load options.</param>
        public void LoadNsl(LoadOptions options)
        {
            CheckDispose();
            // Loading is skipped when this instance already loaded, so repeated calls do not start
            // another host.
            if (IsNslLoaded)
            {
                return;
            }
            tracer.TraceVerbose("Loading NSL.");
            // Both endpoint arguments are passed as null; only the options reach the native load.
            int returnCode = omsiLoad(null, null, (int)options);
            bool parameterError = false;
            switch (returnCode)
            {
                case NslLoadBinaryNotFound:
                    throw new FrameworkLoadException("Host process binary file not found.");
                case NslLoadInvalidParameter:
                    // The invalid parameter case is thrown after the switch rather than inside it;
                    // the result is the same exception.
                    parameterError = true;
                    break;
                case NslLoadAlreadyRunning:
                    throw new FrameworkLoadException("Another instance of NSL loader is already running."); 
                case NslLoadFailedToStart:
                    throw new FrameworkLoadException("Error starting host process.");
                case NslLoadNotResponding:
                    throw new FrameworkLoadException("Host process is started but is not responding.");
                default:
                    break;
            }
            if (parameterError)
            {
                throw new FrameworkLoadException("Invalid parameter.");
            }
            // Any negative code not named above is an unknown failure; zero and positive codes
            // count as success.
            if (returnCode < 0)
            {
                throw new FrameworkLoadException(string.Format("Unknown error during load. Return code {0}.", returnCode));
            }
            // Set only after every failure check, so a throwing load leaves the loader unloaded.
            loaded = true;
            tracer.TraceVerbose("NSL successfully loaded.");
        }

        /// <summary>
        /// Method for unloading NSL.
        /// </summary>
        public void UnloadNsl()
        {
            UnloadNsl(UnloadOptions.None);
        }

        /// <summary>
        /// Method for unloading NSL.
        /// </summary>
        /// <param name="options">Unload options.</param>
        public void UnloadNsl(UnloadOptions options)
        {
            CheckDispose();
            // Unloading when not loaded is a no-op and does not dispose the instance.
            if (!IsNslLoaded)
            {
                return;
            }
            tracer.TraceVerbose("Unloading NSL.");
            // Unloading disposes the instance, so any later call that checks for dispose throws
            // ObjectDisposedException.
            Dispose(options, true);
            tracer.TraceVerbose("NSL successfully unloaded.");
        }

        /// <summary>
        /// Method for getting NSL reference count.
        /// </summary>
        /// <returns>NSL reference count.</returns>
        public int GetNslReferenceCount()
        {
            CheckDispose();
            // Fetching the count loads the host as a side effect when it is not yet loaded.
            if (!IsNslLoaded)
            {
                // Needs to be loaded so fetching reference count is possible.
                LoadNsl();
            }
            tracer.TraceVerbose("Attempting to get a reference count for a root port {0}.", location.RootPort);
            // Options are always 0 for this call; a non-negative result is the count itself.
            int returnCode = omsiGetReferenceCount(location.RootPort, 0);
            switch (returnCode)
            {
                case NslRefCountNoHost:
                    throw new FrameworkReferenceCountException("No running hosts.");
                case NslRefCountRootPortReadError:
                    throw new FrameworkReferenceCountException("Cannot read root port number from a config file.");
                case NslRefCountError:
                    throw new FrameworkReferenceCountException("Cannot get reference count from running host.");
                default:
                    break;
            }
            // Any other negative value is an unknown error.
            if (returnCode < 0)
            {
                throw new FrameworkReferenceCountException(string.Format("Unknown reference count error. Return code {0}.", returnCode));
            }
            tracer.TraceVerbose("Retrieved reference count is: {0}", returnCode);
            return returnCode; 
        }

        /// <summary>
        /// Method for disposing objects.
        /// </summary>
        public void Dispose()
        {
            // Disposing unloads with no options; a second Dispose returns without calling the
            // native library again.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns string representation of the object.
        /// </summary>
        /// <returns>Loader as string.</returns>
        public override string ToString()
        {
            var returnString = new StringBuilder();
            returnString.Append(base.ToString()).Append(Environment.NewLine).
                AppendFormat("Omsi location: {0}", location).Append(Environment.NewLine).
                AppendFormat("Loader type: {0}", loaderType);
            return returnString.ToString(); 
        }

        /// <summary>
        /// Returns module message router endpoint URL. Can only be called after NSL has been loaded.
        /// </summary>
        /// <returns>Module messae router endpoint URL.</returns>
        public string GetModuleEndpoint()
        {
            try
            {
                // The router reads these values at creation; the summary requires NSL to be loaded
                // first, and errors are traced and rethrown unchanged.
                InitRouter();
                return router.ModuleEndpoint;
            }
            catch (Exception e)
            {
                tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Returns extended interface message router endpoint URL. Can only be called after NSL has been loaded.
        /// </summary>
        /// <returns>Extended Interface router endpoint URL.</returns>
        public string GetExtendedEndpoint()
        {
            try
            {
                InitRouter();
                return router.OmsiExEndpoint;
            }
            catch (Exception e)
            {
                tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Returns data package management message router endpoint URL. Can only be called after NSL has been loaded.
        /// </summary>
        /// <returns>Data package manager router endpoint URL.</returns>
        public string GetDataPackageManagementEndpoint()
        {
            try
            {
                InitRouter();
                return router.DataPackageManagementEndpoint;
            }
            catch (Exception e)
            {
                tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Returns data download message router endpoint URL. Can only be called after NSL has been loaded.
        /// </summary>
        /// <returns>Download manager message router endpoint URL.</returns>
        public string GetDownloadManagerEndpoint()
        {
            try
            {
                InitRouter();
                return router.DownloadManagerEndpoint;
            }
            catch (Exception e)
            {
                tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Gets the module listening port number.
        /// </summary>
        /// <returns>Port number</returns>
        public int GetModuleListeningPortNumber()
        {
            try
            {
                InitRouter();
                return router.ClientPortNumber;
            }
            catch (Exception e)
            {
                tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Gets the extended interface listening port number.
        /// </summary>
        /// <returns>Port number</returns>
        public int GetExtendedListeningPortNumber()
        {
            try
            {
                InitRouter();
                return router.ClientPortNumberEx;
            }
            catch (Exception e)
            {
                tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Gets the omsi location uri.
        /// </summary>
        public Uri Location
        {
            get
            {
                CheckDispose();
                // Checked for dispose, unlike IsNslLoaded, which can be read at any time.
                return location.LocationUri;
            }
        }

        /// <summary>
        /// Gets the value indicating wether nsl is loaded or not.
        /// </summary>
        public bool IsNslLoaded
        {
            get
            {
                return loaded;
            }
        }
    }
}
