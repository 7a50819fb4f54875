// Stand-in for WMI (System.Management), which exists only on Windows: it answers
// from this machine itself, with only the members that SoftReg calls.
using System.Collections.Generic;
using System.IO;
using System.Runtime.Intrinsics.X86;

namespace System.Management
{
    public class PropertyData
    {
        public object Value { get; internal set; }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, PropertyData> properties = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        public PropertyData this[string name]
        {
            get { return properties[name]; }
        }

        internal void Add(string name, object value)
        {
            properties[name] = new PropertyData { Value = value };
        }
    }

    public class ManagementObject
    {
        private readonly string className;

        public ManagementObject(string path)
        {
            className = path.Split('.')[0];
        }

        public PropertyDataCollection Properties { get; } = new PropertyDataCollection();

        public void Get()
        {
            if (className.Equals("win32_Processor", StringComparison.OrdinalIgnoreCase))
            {
                Properties.Add("ProcessorId", GetProcessorId());
            }
            else if (className.Equals("win32_logicaldisk", StringComparison.OrdinalIgnoreCase))
            {
                Properties.Add("VolumeSerialNumber", File.ReadAllText("/etc/machine-id").Substring(0, 8).ToUpperInvariant());
            }
        }

        public object GetPropertyValue(string name)
        {
            return Properties[name].Value;
        }

        private static string GetProcessorId()
        {
            if (X86Base.IsSupported)
            {
                (int eax, int ebx, int ecx, int edx) = X86Base.CpuId(1, 0);
                return edx.ToString("X8") + eax.ToString("X8");
            }
            string midr = File.ReadAllText("/sys/devices/system/cpu/cpu0/regs/identification/midr_el1").Trim();
            return midr.Substring(2).ToUpperInvariant();
        }
    }

    public class ManagementObjectCollection
    {
        private readonly ManagementObject instance;

        internal ManagementObjectCollection(ManagementObject instance)
        {
            this.instance = instance;
        }

        public IEnumerator<ManagementObject> GetEnumerator()
        {
            yield return instance;
        }
    }

    public class ManagementClass
    {
        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            ManagementObject instance = new ManagementObject(path);
            instance.Get();
            return new ManagementObjectCollection(instance);
        }
    }
}
