/*
 * Stop and Ping return long, GetNamespaces returns a string array, and GetServerInfoString returns
 * the value for a named item.
 */
using System;

namespace Nokia.Omsi.Internal.Messaging.Framework.Client
{
    internal interface INslServer
    {
        long Stop();


        long Ping();


        String[] GetNamespaces();


        String GetServerInfoString(String InformationName);
    }
}
