// Stand-in for Windows' WMI (System.Management.ManagementObject), which this machine has no
// service for. It is compiled into the program in place of the framework's and holds the
// constructor, Get() and the indexer that Locker.GetHDDSerialNumber uses. "VolumeSerialNumber"
// is derived from this machine (/etc/machine-id, else its name), so it stays the same on one
// machine and differs between machines.
using System;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly string path;
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public ManagementObject(string path)
        {
            this.path = path;
        }

        public void Get()
        {
            string id = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : "";
            if (id.Length < 8)
                id = Environment.MachineName + path;
            properties["VolumeSerialNumber"] = id.Substring(0, 8).ToUpperInvariant();
        }

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }
}
