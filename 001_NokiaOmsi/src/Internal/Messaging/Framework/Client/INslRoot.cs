/*
 * Looks up a service by interface name and a path by name, both returned as strings.
 */
using System;

namespace Nokia.Omsi.Internal.Messaging.Framework.Client
{
    internal interface INslRoot
    {
        String GetService(String InterfaceName);


        String GetPath(String PathName);
    }
}
