/*
 * Every member returns a long and hands its data back through out parameters, so the return value
 * stays separate from the data.
 */
namespace Nokia.Omsi.Internal.Messaging.ExtendedDataPackageManagement.v10.Client
{
    internal interface INslDataPackageManager1
    {
        long GetMode(out long Mode);
        long SetMode(long mode);
        long GetStorageDirectory(out string storageDirectory);
        long SetStorageDirectory(string storageDirectory);
        long GetSearchDirectoryList(out string[] directoryPaths);
        long SetSearchDirectoryList(string[] directoryPaths);
    }
}
