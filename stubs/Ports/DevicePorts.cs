// Stand-in plumbing, not part of the program: where running device stand-ins (stubs/Device) publish
// the loopback TCP ports they listen on, as a USB driver makes a virtual serial port appear. Used by the
// port-list and serial-port stand-ins here and compiled into the device stand-in as well.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace MstRecord.Stubs
{
    internal static class DevicePorts
    {
        /// <summary>Environment variable naming the folder; without it a folder under the temp dir.</summary>
        public const string FolderVariable = "MSTRECORD_DEVICE_PORTS";

        public static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable(FolderVariable);
                return string.IsNullOrEmpty(folder)
                    ? Path.Combine(Path.GetTempPath(), "mstrecord-device-ports")
                    : folder;
            }
        }

        public static string PortName(int tcpPort)
        {
            return "COM" + tcpPort;
        }

        public static int TcpPort(string portName)
        {
            int tcpPort;
            if (portName == null || !portName.StartsWith("COM") || !int.TryParse(portName.Substring(3), out tcpPort))
            {
                throw new IOException("The port '" + portName + "' does not exist.");
            }
            return tcpPort;
        }

        /// <summary>One file per device, named by its TCP port: the process id, then the device name.</summary>
        public static void Publish(int tcpPort, string deviceName)
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(FileOf(tcpPort), Process.GetCurrentProcess().Id + "\n" + deviceName + "\n");
        }

        public static void Unpublish(int tcpPort)
        {
            File.Delete(FileOf(tcpPort));
        }

        /// <summary>Caption (device name and port name, as Windows shows them) and port name of each running device;
        /// entries whose process is gone are dropped.</summary>
        public static List<KeyValuePair<string, string>> Running()
        {
            var ports = new List<KeyValuePair<string, string>>();
            if (!Directory.Exists(Folder))
            {
                return ports;
            }
            foreach (string file in Directory.GetFiles(Folder, "*.port"))
            {
                int tcpPort;
                int pid;
                string[] lines;
                try
                {
                    lines = File.ReadAllLines(file);
                }
                catch (IOException)
                {
                    continue;
                }
                if (!int.TryParse(Path.GetFileNameWithoutExtension(file), out tcpPort)
                    || lines.Length < 2 || !int.TryParse(lines[0], out pid))
                {
                    continue;
                }
                if (!IsRunning(pid))
                {
                    // left by a device that was killed
                    try
                    {
                        File.Delete(file);
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                    continue;
                }
                string portName = PortName(tcpPort);
                ports.Add(new KeyValuePair<string, string>(lines[1] + " (" + portName + ")", portName));
            }
            return ports;
        }

        static string FileOf(int tcpPort)
        {
            return Path.Combine(Folder, tcpPort + ".port");
        }

        static bool IsRunning(int pid)
        {
            try
            {
                using (Process p = Process.GetProcessById(pid))
                {
                    return !p.HasExited;
                }
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }
    }
}
