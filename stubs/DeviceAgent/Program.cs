// Stand-in for a handheld device's deployment agent, run from the command line:
//   DeviceAgent.exe --host 127.0.0.1 --port 4668 --uid DEV1 --name "Device 1" --model RS50 --folder ./dev1
// Without --host it waits for the broadcast server's packet on --broadcast-port (default 4669).
// It prints what it receives and runs until the server closes the connection or Enter is pressed
// (with its input redirected, until the connection ends).
using System;
using System.Collections.Generic;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace DeviceAgent
{
    public class Program
    {
        public static int Main(string[] args)
        {
            Dictionary<string, string> options = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                options[args[i].TrimStart('-')] = args[i + 1];
            }
            string host = Option(options, "host", null);
            int port = int.Parse(Option(options, "port", "4668"));
            if (host == null)
            {
                int broadcastPort = int.Parse(Option(options, "broadcast-port", "4669"));
                Console.WriteLine("Waiting for the broadcast on UDP port " + broadcastPort);
                JObject server = Agent.FindServer(broadcastPort, 600000);
                if (server == null)
                {
                    Console.WriteLine("No broadcast received");
                    return 1;
                }
                host = (string)server["ServerIP"];
                port = (int)server["ServerPort"];
            }
            string uid = Option(options, "uid", Environment.MachineName);
            Agent agent = new Agent(uid, Option(options, "name", uid), Option(options, "model", "RS50"),
                                    Option(options, "folder", "device_" + uid));
            agent.Output += Console.WriteLine;
            agent.Connect(host, port);
            Console.WriteLine(uid + ": connected to " + host + ":" + port);
            Thread input = new Thread(() => Console.ReadLine());
            input.IsBackground = true;
            if (!Console.IsInputRedirected)
            {
                input.Start();
            }
            while (agent.Connected && (input.IsAlive || Console.IsInputRedirected))
            {
                Thread.Sleep(200);
            }
            agent.Close();
            return 0;
        }

        private static string Option(Dictionary<string, string> options, string name, string defaultValue)
        {
            string value;
            return options.TryGetValue(name, out value) ? value : defaultValue;
        }
    }
}
