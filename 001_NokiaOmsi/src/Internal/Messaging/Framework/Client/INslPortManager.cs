/*
 * GetPort returns a long, FreePort and RegisterPort take a port as long, and GetService returns
 * one string where GetAllServices returns an array.
 */
using System;

namespace Nokia.Omsi.Internal.Messaging.Framework.Client
{
    internal interface INslPortManager
    {
        long GetPort();


        long FreePort(long Port);


        long RegisterPort(long Port);


        String GetService(String InterfaceName);


        String[] GetAllServices(String InterfaceName);
    }
}
