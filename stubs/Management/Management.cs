// Stand-in for System.Management (WMI), which Mono does not implement. It holds only the types and
// members the program calls (frmMainInfo.Startup.cs onlyRunOnce, frmMainInfo.SystemAndShell.cs
// GetAddressWidth) and answers the class Win32_Processor from this machine: one processor object whose
// counts are the processors the runtime sees and whose address width is that of the operating system.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    /// <summary>
    /// Answers WMI from the runtime rather than from WMI: a known query gives one Win32_Processor
    /// object, and any other class raises ManagementException.
    /// </summary>
    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message) { }
    }

    public class ManagementPath
    {
        public ManagementPath(string path) { Path = path; }

        public string Path { get; }
    }

    public class ConnectionOptions
    {
    }

    public class ManagementScope
    {
        // Only this machine is answered for.
        public ManagementScope(string path, ConnectionOptions options) { }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string queryString) { QueryString = queryString; }

        public string QueryString { get; }
    }

    public class PropertyData
    {
        internal PropertyData(object value) { Value = value; }

        public object Value { get; }
    }

    public class PropertyDataCollection
    {
        readonly Dictionary<string, PropertyData> items = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        internal void Add(string name, object value) { items[name] = new PropertyData(value); }

        public PropertyData this[string propertyName]
        {
            get
            {
                PropertyData data;
                if (!items.TryGetValue(propertyName, out data))
                    throw new ManagementException("Not found");
                return data;
            }
        }
    }

    public class ManagementBaseObject
    {
        internal ManagementBaseObject() { Properties = new PropertyDataCollection(); }

        public PropertyDataCollection Properties { get; }

        public object this[string propertyName] { get { return Properties[propertyName].Value; } }
    }

    public class ManagementObject : ManagementBaseObject
    {
    }

    public class ManagementObjectCollection : IEnumerable
    {
        readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items) { this.items = items; }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }

        // The instances of a WMI class on this machine; only Win32_Processor is known here.
        internal static ManagementObjectCollection Of(string className)
        {
            List<ManagementObject> list = new List<ManagementObject>();
            if (!string.Equals(className, "Win32_Processor", StringComparison.OrdinalIgnoreCase))
                throw new ManagementException("Invalid class " + className);
            ManagementObject cpu = new ManagementObject();
            // NumberOfCores gets the logical processor count, while real WMI reports physical
            // cores, and only one processor object is returned whatever the number of sockets.
            cpu.Properties.Add("NumberOfCores", (uint)Environment.ProcessorCount);
            cpu.Properties.Add("NumberOfLogicalProcessors", (uint)Environment.ProcessorCount);
            cpu.Properties.Add("AddressWidth", (ushort)(Environment.Is64BitOperatingSystem ? 64 : 32));
            list.Add(cpu);
            return new ManagementObjectCollection(list);
        }
    }

    public class ManagementClass
    {
        readonly ManagementPath path;

        public ManagementClass(ManagementPath path) { this.path = path; }

        public ManagementObjectCollection GetInstances()
        {
            string name = path.Path;
            int colon = name.LastIndexOf(':');
            return ManagementObjectCollection.Of(colon >= 0 ? name.Substring(colon + 1) : name);
        }
    }

    public class ManagementObjectSearcher
    {
        readonly ObjectQuery query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query) { this.query = query; }

        // "select <properties> from <class> [where ...]": the instances of <class>.
        public ManagementObjectCollection Get()
        {
            // The selected properties and any where clause are ignored here, unlike WMI, which
            // filters by both.
            string[] words = query.QueryString.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            int from = Array.FindIndex(words, w => string.Equals(w, "from", StringComparison.OrdinalIgnoreCase));
            if (from < 0 || from + 1 >= words.Length)
                throw new ManagementException("Invalid query");
            return ManagementObjectCollection.Of(words[from + 1]);
        }
    }
}
