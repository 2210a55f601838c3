// Stand-in for the remote desktop tools adb and scrcpy (device tools not available here). It
// appends each call to calls.log beside itself; as adb it keeps the connected addresses in
// devices.txt and answers connect, disconnect, devices and kill-server; as scrcpy it stays open
// (at most five minutes) as the screen window would, until it is ended.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Scrcpy
{
    public class Program
    {
        public static int Main(string[] args)
        {
            string self = Environment.GetCommandLineArgs()[0];
            string tool = Path.GetFileNameWithoutExtension(self).ToLowerInvariant();
            string folder = Path.GetDirectoryName(Path.GetFullPath(self));
            File.AppendAllText(Path.Combine(folder, "calls.log"), tool + " " + string.Join(" ", args) + Environment.NewLine);
            if (tool == "scrcpy")
            {
                Thread.Sleep(TimeSpan.FromMinutes(5));
                return 0;
            }

            string devicesFile = Path.Combine(folder, "devices.txt");
            List<string> devices = new List<string>(File.Exists(devicesFile) ? File.ReadAllLines(devicesFile) : new string[0]);
            string command = args.Length > 0 ? args[0] : "";
            string address = args.Length > 1 ? args[1].Trim('"') : "";
            switch (command)
            {
                case "connect":
                    if (!devices.Contains(address))
                    {
                        devices.Add(address);
                    }
                    Console.WriteLine("connected to " + address);
                    break;
                case "disconnect":
                    devices.Remove(address);
                    Console.WriteLine("disconnected " + address);
                    break;
                case "devices":
                    Console.WriteLine("List of devices attached");
                    foreach (string device in devices)
                    {
                        Console.WriteLine(device + "\tdevice");
                    }
                    break;
                case "kill-server":
                    devices.Clear();
                    break;
            }
            File.WriteAllLines(devicesFile, devices.ToArray());
            return 0;
        }
    }
}
