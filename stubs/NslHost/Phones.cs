// Simulated phones of the service-layer host stand-in, read from phones.xml beside the host.
namespace NslHost
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;

    public class Phone
    {
        public XElement Data;
        public readonly Queue<string> QueuedSettingsFiles = new Queue<string>();
        public readonly List<string> AppliedSettings = new List<string>();

        public string this[string name]
        {
            get { return (string)Data.Attribute(name) ?? ""; }
        }

        /// <summary>The phone at a connection; null for an unknown connection.</summary>
        public static Phone AtConnection(string connectionId)
        {
            return All.FirstOrDefault(p => p["connection"] == connectionId);
        }

        public static readonly List<Phone> All = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "phones.xml"))
            .Root.Elements("phone").Select(e => new Phone { Data = e }).ToList();
    }
}
