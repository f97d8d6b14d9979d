// Stands in for System.Management's WMI class Win32_SerialPort (Windows only; Mono throws
// NotImplementedException): lists the serial ports that running device stand-ins have published
// (see DevicePorts), answering Caption and DeviceID as Mst.GetDevicePortName_ManagementClass reads them.
using System.Collections.Generic;
using MstRecord.Stubs;

namespace System.Management
{
    public class ManagementClass
    {
        readonly string className;

        public ManagementClass(string path)
        {
            className = path;
        }

        public ManagementObject[] GetInstances()
        {
            if (className != "Win32_SerialPort")
            {
                throw new NotSupportedException("Only Win32_SerialPort is stood in for.");
            }
            var objects = new List<ManagementObject>();
            foreach (KeyValuePair<string, string> port in DevicePorts.Running())
            {
                objects.Add(new ManagementObject(port.Key, port.Value));
            }
            return objects.ToArray();
        }
    }

    public class ManagementObject
    {
        readonly string caption;
        readonly string deviceId;

        internal ManagementObject(string caption, string deviceId)
        {
            this.caption = caption;
            this.deviceId = deviceId;
        }

        public object GetPropertyValue(string propertyName)
        {
            switch (propertyName)
            {
                case "Caption": return caption;
                case "DeviceID": return deviceId;
            }
            throw new ArgumentException("Not found: " + propertyName, "propertyName");
        }
    }
}
