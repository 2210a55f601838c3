using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DeviceAgent;
using Newtonsoft.Json.Linq;
using WMDS.core.data.dao;
using WMDS.core.data.obj.task;
using WMDS.core.data.obj.task.type;
using WMDS.core.manage.device_status.help;
using WMDS.core.system.server.broadcast;
using WMDS.core.system.server.Deployment;
using WMDS.core.system.server.deployment.work;
using WMDS.core.system.server.deployment.work.sending;
using WMDS.core.system.server.deployment.work.sending.data;
using WMDS.core.system.server.deployment.work.sending.result;
using WMDS.core.system.trans;
using WMDS.core.system.trans.data;
using WMDS.core.system.trans.type;
using WMDS.core.zip;
using Xunit;

namespace WMDS.Tests
{
    /// <summary>
    /// The deployment server on a free loopback port, with stand-in devices. It is started once
    /// for the whole run, on the UI thread as MainForm starts it (the workers then report there),
    /// and not stopped, as the program stops it only when it closes: a SendingTaskWorker stopped
    /// and started again at once keeps its old loop running beside the new one.
    /// </summary>
    public class DeploymentServerFixture
    {
        /// <summary>
        /// Computed once when the type is first used, so the server, every agent and the broadcast
        /// test all use this same port.
        /// </summary>
        public static readonly int Port = FreePort();
        /// <summary>
        /// Handlers add to this list while test threads read it, so both sides lock the list
        /// itself.
        /// </summary>
        public readonly List<ReceivingEvent> Events = new List<ReceivingEvent>();
        public readonly List<SendingDeviceResult> Results = new List<SendingDeviceResult>();

        public DeploymentServerFixture()
        {
            WMDSTestFolder.Init();
            DeploymentServer server = DeploymentServer.GetInstance();
            // Each entry keeps only the device UID and the data type of the pack the server
            // reports, which is enough for the tests to count frames per device.
            server.OnDeploymentServerChanged += (s, r) => { lock (Events) { Events.Add(new ReceivingEvent(r.DeviceUID, r.DeploymentUserState.DeploymentPack.TransDataType)); } };
            SendingTaskWorker.GetInstance().OnSendingDeviceWorkerChanged += (w, r) => { lock (Results) { Results.Add(r); } };
            // If the server is already busy, Start is skipped and the assert still passes, so a
            // second fixture instance reuses the running server.
            Assert.True(Ui.Run(() => server.IsBusy() || server.Start(Port)));
        }

        /// <summary>
        /// Binding to port 0 makes the operating system pick a free port; the listener is stopped
        /// at once so the server can bind that port.
        /// </summary>
        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    public class ReceivingEvent
    {
        public ReceivingEvent(string uid, TransDataType type) { DeviceUID = uid; Type = type; }
        public string DeviceUID;
        public TransDataType Type;
    }

    [Collection("WMDSData")]
    public class DeploymentServerTests : IClassFixture<DeploymentServerFixture>, IDisposable
    {
        private readonly DeploymentServerFixture m_Server;
        private readonly List<Agent> m_Agents = new List<Agent>();

        public DeploymentServerTests(DeploymentServerFixture server)
        {
            m_Server = server;
        }

        public void Dispose()
        {
            m_Agents.ForEach(a => a.Close());
        }

        /// <summary>
        /// Polls up to 600 times at 100 ms, about a minute, and returns true as soon as the
        /// condition holds; the final check also covers a condition that turns true after the last
        /// sleep.
        /// </summary>
        private static bool Wait(Func<bool> condition)
        {
            for (int i = 0; i < 600 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
            return condition();
        }

        /// <summary>
        /// Agent.Connect returns right after writing its TransDevice frame, so the test waits until
        /// the DAO both has the device and marks it connected before anything is sent to it.
        /// </summary>
        private Agent Connect(string uid, string model)
        {
            // Each device unpacks into its own folder named by its UID, so tests do not overwrite
            // each other's files.
            Agent agent = new Agent(uid, "Device " + uid, model, Path.Combine(WMDSTestFolder.Root, uid));
            agent.Connect("127.0.0.1", DeploymentServerFixture.Port);
            m_Agents.Add(agent);
            Assert.True(Wait(() => TransDeviceDAO.GetInstance().GetTransDevice(uid) != null
                                   && TransDeviceDAO.GetInstance().GetTransDevice(uid).DeviceConnected));
            return agent;
        }

        /// <summary>
        /// Only the task's first device is added to the sending data, so these tests send to one
        /// device at a time.
        /// </summary>
        private SendingDeviceResult Send(Task task, DeploymentPack pack)
        {
            TransDevice device = TransDeviceDAO.GetInstance().GetTransDevice(task.GetFirstTaskDevice().DeviceUID);
            SendingTaskData data = new SendingTaskData { Task = task, DeploymentPack = pack };
            data.TransDeviceList.Add(device);
            SendingTaskWorker.GetInstance().AddSendingTaskData(data);
            // FindLast with a reference comparison on the task picks the final, stopped result of
            // this task, not an earlier progress report or another test's result.
            Func<SendingDeviceResult> last = () => { lock (m_Server.Results) { return m_Server.Results.FindLast(r => r.Task == task && r.DeviceStopped); } };
            Assert.True(Wait(() => last() != null));
            return last();
        }

        [Fact]
        public void DeviceConnectsAndIsStoredAsConnected()
        {
            Connect("conn-1", "RS50");
            TransDevice stored = TransDeviceDAO.GetInstance().GetTransDevice("conn-1");
            Assert.Equal("Device conn-1", stored.DeviceName);
            Assert.Equal("1.2.0", stored.WMDSAgentVersion);
            Assert.True(stored.Allowed);
            Assert.NotNull(ServerProcessorList.GetServerProcessorLast("conn-1"));
            lock (m_Server.Events)
            {
                Assert.Contains(m_Server.Events, e => e.DeviceUID == "conn-1" && e.Type == TransDataType.TransDevice);
            }
        }

        [Fact]
        public void FramesSentBackToBackAreEachRead()
        {
            Agent agent = Connect("pair-1", "RS50");
            agent.SendDevice();
            agent.SendDevice();
            // Connect already sent one TransDevice frame, so three events mean both frames written
            // straight after it were read separately.
            Assert.True(Wait(() => { lock (m_Server.Events) { return m_Server.Events.FindAll(e => e.DeviceUID == "pair-1" && e.Type == TransDataType.TransDevice).Count == 3; } }));
        }

        [Fact]
        public void ProjectTaskArrivesWholeAndSucceeds()
        {
            Agent agent = Connect("proj-1", "RS50");
            TransDevice device = TransDeviceDAO.GetInstance().GetTransDevice("proj-1");
            Task task = Task.NewTask();
            task.SetTaskType(TaskType.MDS);
            task.ProjectName = "Shop";
            TaskDevice taskDevice = task.AppendTaskDevice(TaskDevice.NewTaskDevice(device));
            byte[] apk = new byte[50000];
            // The seed makes the content the same on every run, so a failure can be repeated.
            new Random(7).NextBytes(apk);
            // The backslash in the entry name is turned into '/' by the agent, so the file lands
            // at AutoInstallation/shop.apk under its folder.
            WriteProjectZip("Shop", "AutoInstallation\\shop.apk", apk);

            SendingDeviceResult result = Send(task, TaskZipFileLoadHelper.LoadDeploymentPack(task));

            Assert.False(result.DeviceFailed);
            Assert.True(device.DeploymentSucceed);
            Assert.True(Wait(() => agent.Projects.Contains("Shop")));
            Assert.Equal(apk, File.ReadAllBytes(Path.Combine(agent.Folder, "AutoInstallation", "shop.apk")));
            // The agent reports the TaskDeviceUID only after a one-second pause following the
            // unpack, so this has to be waited for rather than read at once.
            Assert.True(Wait(() => device.DeviceDeployTaskDeviceUID == taskDevice.TaskDeviceUID));
        }

        /// <summary>
        /// The zip and transfer description the synchronize step leaves in the project cache.
        /// </summary>
        private static void WriteProjectZip(string projectName, string entryName, byte[] content)
        {
            string zipFile = TaskZipPathHelper.GetProjectZipFilePath(TaskType.MDS, projectName);
            // The nested usings close the entry stream before the archive, and the archive writes
            // its central directory only when disposed, which must happen before
            // LoadDeploymentPack reads the file.
            using (ZipArchive zip = new ZipArchive(File.Create(zipFile), ZipArchiveMode.Create))
            using (Stream entry = zip.CreateEntry(entryName).Open())
            {
                entry.Write(content, 0, content.Length);
            }
            TransProject project = new TransProject { ProjectName = projectName };
            project.AddProjectFileInfo(new ProjectFileInfo { FileName = Path.GetFileName(entryName), FileSize = content.Length });
            // The file info holds only the file name without its folder, together with the exact
            // content length.
            Assert.True(project.Write(TaskZipPathHelper.GetTransProjectFilePath(TaskType.MDS, projectName)));
        }

        [Fact]
        public void MessageTaskArrives()
        {
            Agent agent = Connect("msg-1", "RS50");

            Assert.False(SendMessage("msg-1").DeviceFailed);
            Assert.True(Wait(() => agent.Messages.Count == 1));
        }

        private SendingDeviceResult SendMessage(string uid)
        {
            Task task = Task.NewTask();
            task.SetTaskType(TaskType.Message);
            task.AppendTaskDevice(TransDeviceDAO.GetInstance().GetTransDevice(uid));
            DeploymentPack pack = new DeploymentPack(TransDataType.TransMessage, task);
            pack.SetTransMessage(new TransMessage());
            return Send(task, pack);
        }

        /// <summary>
        /// A device that connects again while its first connection is still open is sent to on
        /// the newest.
        /// </summary>
        [Fact]
        public void MessageGoesToTheNewestConnection()
        {
            Agent first = Connect("again-1", "RS50");
            Agent agent = Connect("again-1", "RS50");
            // Both connections must be registered with the server before sending, so that the test
            // checks the choice between two open connections.
            Assert.True(Wait(() => ServerProcessorList.GetServerProcessorList().FindAll(p => p.GetDevice() != null && p.GetDevice().EqualsDeviceUID("again-1")).Count == 2));

            Assert.False(SendMessage("again-1").DeviceFailed);
            Assert.True(Wait(() => agent.Messages.Count == 1));
            // The older connection is still open yet gets nothing.
            Assert.Empty(first.Messages);
        }

        [Fact]
        public void DeviceRefusedByLicenceRuleIsNotSentTo()
        {
            // An empty model makes the server store the device as not allowed.
            Agent agent = Connect("refused-1", "");
            TransDevice device = TransDeviceDAO.GetInstance().GetTransDevice("refused-1");
            Assert.False(device.Allowed);
            Task task = Task.NewTask();
            task.SetTaskType(TaskType.Message);
            TaskDevice taskDevice = task.AppendTaskDevice(device);

            // No send is made here: the helper counts no usable device and marks the TaskDevice
            // with message ID 501, and the agent receives nothing.
            Assert.Equal(0, DeployStatusConditionHelper.GetNoErrorTaskDevice(task, task.TaskDeviceList));
            Assert.Equal(501, taskDevice.TaskStatusMessageID);
            Assert.Empty(agent.Messages);
        }

        [Fact]
        public void ClosedConnectionMarksDeviceOffline()
        {
            Agent agent = Connect("close-1", "RS50");
            TransDevice device = TransDeviceDAO.GetInstance().GetTransDevice("close-1");
            // Closing the agent's TCP client ends the server's read, which should raise a
            // Disconnected event and remove the device's processor.
            agent.Close();

            Assert.True(Wait(() => { lock (m_Server.Events) { return m_Server.Events.Exists(e => e.DeviceUID == "close-1" && e.Type == TransDataType.Disconnected); } }));
            Assert.False(device.DeviceConnected);
            Assert.Null(ServerProcessorList.GetServerProcessorLast("close-1"));
        }

        [Fact]
        public void BroadcastCarriesServerAddress()
        {
            // A separate free port is used for the UDP broadcast so that it does not clash with
            // the deployment server's TCP port.
            int port = DeploymentServerFixture.FreePort();
            BroadcastServer broadcast = BroadcastServer.GetInstance();
            Assert.True(broadcast.Start(BroadcastPackHelper.GetBroadcastPack("127.0.0.1", DeploymentServerFixture.Port), "127.0.0.1", port, 0, 200));
            JObject found = Agent.FindServer(port, 10000);
            // The broadcast is stopped before the asserts, so a failing assert does not leave it
            // running for later tests.
            broadcast.Stop();

            Assert.Equal("127.0.0.1", (string)found["ServerIP"]);
            Assert.Equal(DeploymentServerFixture.Port, (int)found["ServerPort"]);
        }
    }
}
