// Stand-in for WMI (System.Management), which this machine lacks and Mono does not implement.
// It holds only what clsActivation.GetMachineID calls, and answers the two classes it asks for
// from the firmware data that Linux shows in /sys/class/dmi/id. Where those files are absent,
// a class has no instance. It only reports hardware data.
using System.Collections;
using System.IO;

namespace System.Management
{
    public class ManagementObject
    {
        private Hashtable m_Properties = new Hashtable();

        internal ManagementObject(Hashtable properties)
        {
            m_Properties = properties;
        }

        /// <summary>
        /// The property's value, or null when the instance has none.
        /// </summary>
        public object this[string propertyName]
        {
            get { return m_Properties[propertyName]; }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private ArrayList m_Objects = new ArrayList();

        internal void Add(ManagementObject obj)
        {
            m_Objects.Add(obj);
        }

        public int Count
        {
            get { return m_Objects.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return m_Objects.GetEnumerator();
        }
    }

    public class ManagementClass
    {
        static string DMI_PATH = "/sys/class/dmi/id/";

        private string m_Path;

        public ManagementClass(string path)
        {
            m_Path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            ManagementObjectCollection collection = new ManagementObjectCollection();
            Hashtable properties = new Hashtable();

            if (m_Path == "Win32_BaseBoard")
            {
                AddProperty(properties, "Product", ReadDmi("board_name"));
                AddProperty(properties, "Version", ReadDmi("board_version"));
                AddProperty(properties, "Manufacturer", ReadDmi("board_vendor"));
            }
            else if (m_Path == "Win32_BIOS")
            {
                string version = ReadDmi("bios_version");
                if (version != null)
                    properties["BIOSVersion"] = new string[] { version };
            }

            if (properties.Count > 0)
                collection.Add(new ManagementObject(properties));
            return collection;
        }

        private static void AddProperty(Hashtable properties, string name, string value)
        {
            if (value != null)
                properties[name] = value;
        }

        /// <summary>
        /// The file's text without its line end, or null when it can't be read.
        /// </summary>
        private static string ReadDmi(string name)
        {
            try
            {
                return File.ReadAllText(DMI_PATH + name).TrimEnd('\n', '\r', ' ');
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
