// Stand-in for a handheld device's deployment agent (the device software is not part of this
// project): it connects to the deployment server, reports itself as a TransDevice, reads every
// frame the server sends by its lengths, unpacks projects and records messages and settings.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace DeviceAgent
{
    public class Agent
    {
        /// <summary>
        /// The TransDevice fields this device reports, sent as JSON.
        /// </summary>
        public JObject Device { get; private set; }

        public string Folder { get; private set; }

        /// <summary>
        /// JSON texts of the TransMessage and TransDeviceSetting frames received.
        /// </summary>
        public List<string> Messages { get; private set; }

        public List<string> Settings { get; private set; }

        /// <summary>
        /// Names of the projects unpacked into Folder.
        /// </summary>
        public List<string> Projects { get; private set; }

        /// <summary>
        /// Every frame read, pings included.
        /// </summary>
        public int FrameCount { get; private set; }

        public bool Connected { get; private set; }

        public event Action<string> Output;

        private TcpClient m_Client;
        private NetworkStream m_Stream;

        public Agent(string uid, string name, string model, string folder)
        {
            Device = new JObject();
            Device["DeviceUID"] = uid;
            Device["DeviceName"] = name;
            Device["SerialNumber"] = uid;
            Device["DeviceModel"] = model;
            Device["DeviceOSType"] = 3;
            Device["DeviceOSVerion"] = "10";
            Device["WMDSAgentVersion"] = "1.2.0";
            Device["MDSClientVersion"] = "1.3.0";
            Device["DeviceUserDataFreeSpace"] = 4.0;
            Device["DeviceSDCardFreeSpace"] = 4.0;
            Folder = folder;
            Messages = new List<string>();
            Settings = new List<string>();
            Projects = new List<string>();
        }

        /// <summary>
        /// Waits for one broadcast on the UDP port and returns its TransBroadcast (ServerIP,
        /// ServerPort), or null after the timeout.
        /// </summary>
        public static JObject FindServer(int port, int timeoutMilliseconds)
        {
            using (UdpClient udp = new UdpClient(port))
            {
                udp.Client.ReceiveTimeout = timeoutMilliseconds;
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                try
                {
                    return JObject.Parse(Encoding.UTF8.GetString(udp.Receive(ref from)));
                }
                catch (SocketException)
                {
                    return null;
                }
            }
        }

        public void Connect(string host, int port)
        {
            m_Client = new TcpClient();
            m_Client.Connect(host, port);
            m_Stream = m_Client.GetStream();
            Connected = true;
            Device["IPAddress"] = ((IPEndPoint)m_Client.Client.LocalEndPoint).Address.ToString();
            Device["DeploymentServerIP"] = host;
            Device["DeploymentServerPort"] = port;
            SendDevice();
            Thread reader = new Thread(ReadLoop);
            reader.IsBackground = true;
            reader.Start();
        }

        /// <summary>
        /// Sends the device as a TransDevice frame, head and data at once.
        /// </summary>
        public void SendDevice()
        {
            Device["DeviceDatetime"] = DateTime.Now;
            byte[] data = Encoding.UTF8.GetBytes(Device.ToString());
            lock (this)
            {
                byte[] head = Head(2, data.Length);
                m_Stream.Write(head, 0, head.Length);
                m_Stream.Write(data, 0, data.Length);
            }
        }

        public void Close()
        {
            m_Client.Close();
        }

        /// <summary>
        /// "WHB", pack type, data length, extra type 0, extra length 0, "WHE"; each field as
        /// [int32 length][bytes].
        /// </summary>
        private static byte[] Head(int type, int length)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            foreach (object field in new object[] { "WHB", type, length, 0, 0, "WHE" })
            {
                byte[] bytes = field is string ? Encoding.UTF8.GetBytes((string)field) : BitConverter.GetBytes((int)field);
                writer.Write(bytes.Length);
                writer.Write(bytes);
            }
            return stream.ToArray();
        }

        private byte[] ReadExactly(int length)
        {
            byte[] buffer = new byte[length];
            int read = 0;
            while (read < length)
            {
                int n = m_Stream.Read(buffer, read, length - read);
                if (n <= 0)
                {
                    throw new EndOfStreamException();
                }
                read += n;
            }
            return buffer;
        }

        /// <summary>
        /// Head fields up to "WHE": begin key, type, data length, extra type, extra length, then
        /// the TaskDeviceUID and DeployeVersion that newer agents get.
        /// </summary>
        private List<byte[]> ReadHead()
        {
            List<byte[]> fields = new List<byte[]>();
            while (true)
            {
                byte[] field = ReadExactly(BitConverter.ToInt32(ReadExactly(4), 0));
                fields.Add(field);
                if (fields.Count > 1 && Encoding.UTF8.GetString(field) == "WHE")
                {
                    return fields;
                }
            }
        }

        private void ReadLoop()
        {
            try
            {
                while (true)
                {
                    List<byte[]> head = ReadHead();
                    int type = BitConverter.ToInt32(head[1], 0);
                    byte[] data = ReadExactly(BitConverter.ToInt32(head[2], 0));
                    byte[] extra = ReadExactly(BitConverter.ToInt32(head[4], 0));
                    string text = Encoding.UTF8.GetString(data);
                    switch (type)
                    {
                        case 1:
                            Say("message " + text);
                            lock (this) { Messages.Add(text); }
                            break;
                        case 3:
                            Unpack(JObject.Parse(text), extra, head);
                            break;
                        case 7:
                            Say("settings " + text);
                            lock (this) { Settings.Add(text); }
                            break;
                    }
                    FrameCount++;
                }
            }
            catch (Exception ex)
            {
                Say("connection ended: " + ex.Message);
            }
            Connected = false;
        }

        /// <summary>
        /// Writes each zip entry under Folder (entry "FileTransfer\a.txt" to Folder/FileTransfer/a.txt),
        /// then reports the deploy it finished: its status, the head's TaskDeviceUID and DeployeVersion.
        /// </summary>
        private void Unpack(JObject project, byte[] zip, List<byte[]> head)
        {
            string name = (string)project["ProjectName"];
            int count = 0;
            using (ZipArchive archive = new ZipArchive(new MemoryStream(zip)))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string path = Path.Combine(Folder, entry.FullName.Replace('\\', '/'));
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    entry.ExtractToFile(path, true);
                    count++;
                }
            }
            Say("project " + name + ": " + count + " files into " + Folder);
            lock (this) { Projects.Add(name); }
            if (head.Count > 6)
            {
                // Installing the project takes a device a moment; an ADC project (TransProjectType
                // 2) is then reported with DeviceStatus 4 (ADCDeployFinish).
                Thread.Sleep(1000);
                Device["DeviceStatus"] = (int)project["TransProjectType"] == 2 ? 4 : 0;
                Device["DeviceDeployTaskDeviceUID"] = Encoding.UTF8.GetString(head[5]);
                Device["DeviceDeployTaskDeviceDeployeVersion"] = head.Count > 7 ? BitConverter.ToInt32(head[6], 0) : 0;
                SendDevice();
                Say("reported " + name + " deployed (status " + Device["DeviceStatus"] + ")");
            }
        }

        private void Say(string text)
        {
            if (Output != null)
            {
                Output(Device["DeviceUID"] + ": " + text);
            }
        }
    }
}
