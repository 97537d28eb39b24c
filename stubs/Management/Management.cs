// Stand-in for System.Management (WMI), which throws NotImplementedException under Mono: Win32_OperatingSystem read from this machine.
namespace System.Management
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    public class ManagementObjectSearcher
    {
        private readonly string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        public IEnumerable<ManagementObject> Get()
        {
            // Any query that does not end in Win32_OperatingSystem throws here, unlike WMI, which
            // runs any WQL query.
            if (!this.queryString.EndsWith("from Win32_OperatingSystem", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException(this.queryString);
            }

            return new[] { new ManagementObject() };
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>
        {
            { "Caption", Line("/etc/os-release", "PRETTY_NAME=").Trim('"') },
            { "Version", Environment.OSVersion.Version.ToString() },
            { "BuildNumber", Environment.OSVersion.Version.Build.ToString() },
            { "OSArchitecture", Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit" },
            { "MaxNumberOfProcesses", uint.Parse(File.ReadAllText("/proc/sys/kernel/pid_max").Trim()) },
            { "TotalVisibleMemorySize", ulong.Parse(Line("/proc/meminfo", "MemTotal:").Replace("kB", string.Empty).Trim()) }
        };

        public object this[string propertyName]
        {
            // A property name not in the table throws KeyNotFoundException here, where WMI throws
            // ManagementException.
            get { return this.properties[propertyName]; }
        }

        private static string Line(string file, string key)
        {
            return File.ReadLines(file).First(l => l.StartsWith(key)).Substring(key.Length);
        }
    }
}
