// Stands in for the measuring device: the console program around Device. It starts the device,
// says where it is published, and feeds each line of standard input to it as a measurement. When the
// input ends the device keeps serving until the process is stopped (Ctrl+C in a terminal unpublishes
// it; an entry left by a killed device is dropped by the port list, as its process is gone).
using System;
using System.Threading;

namespace MstRecord.Stubs
{
    static class Program
    {
        static void Main()
        {
            var device = new Device();
            device.Start();
            Console.CancelKeyPress += (sender, e) => device.Stop();
            Console.WriteLine("device stand-in on 127.0.0.1:" + device.TcpPort + ", published as " + device.PortName
                + " in " + DevicePorts.Folder);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try
                {
                    device.Feed(line);
                    if (line.Trim().Length > 0)
                    {
                        Console.WriteLine("ok: " + line.Trim());
                    }
                }
                catch (FormatException e)
                {
                    Console.Error.WriteLine("not taken: " + e.Message);
                }
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
