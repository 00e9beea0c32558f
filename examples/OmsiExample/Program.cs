// Example of 001_NokiaOmsi: loads the service-layer host (the stand-in that stubs/install.sh
// installs), prints its endpoints, ports and reference count, and unloads it.
namespace OmsiExample
{
    using System;
    using Nokia.Omsi.Framework;
    using Nokia.Omsi.Internal.Utils;

    public static class Program
    {
        public static void Main()
        {
            var tracer = new ThreadSafeTracer("OmsiExample");
            var loader = new Loader(NslConsts.NSL_NAMESPACE_OMSI_MODULE_22, NslConsts.NSL_NAMESPACE_OMSI_EX_1,
                NslConsts.NSL_NAMESPACE_DATAPACKAGE_MAN_1, NslConsts.NSL_NAMESPACE_DOWNLOAD_MANAGER_1, tracer);
            loader.LoadNsl();
            Console.WriteLine("Host location: {0}", loader.Location);
            Console.WriteLine("Module endpoint: {0}", loader.GetModuleEndpoint());
            Console.WriteLine("Extended endpoint: {0}", loader.GetExtendedEndpoint());
            Console.WriteLine("Data package management endpoint: {0}", loader.GetDataPackageManagementEndpoint());
            Console.WriteLine("Download manager endpoint: {0}", loader.GetDownloadManagerEndpoint());
            Console.WriteLine("Module listening port: {0}", loader.GetModuleListeningPortNumber());
            Console.WriteLine("Extended listening port: {0}", loader.GetExtendedListeningPortNumber());
            Console.WriteLine("Reference count: {0}", loader.GetNslReferenceCount());
            loader.UnloadNsl();
            Console.WriteLine("Host unloaded: {0}", !loader.IsNslLoaded);
        }
    }
}
