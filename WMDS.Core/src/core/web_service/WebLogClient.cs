using System.Collections.Generic;
using System.Threading;
using System.Web.Services.Protocols;
using log4net;
using WMDS.core.web_service.task.type;
using WMDS.info;

namespace WMDS.core.web_service
{
    /// <summary>
    /// Sends the program's events to the vendor's web log service, whose URL WMDSUrlInfo builds
    /// from the settings, one at a time on a background thread. That service and its client
    /// (MidaNor/WebService) cannot be had, so the service is unreachable: each event is logged as
    /// not sent, and a customer key is never verified.
    /// </summary>
    public class WebLogClient
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(WebLogClient));

        private static WebLogClient _Instance;

        private readonly Queue<WebLogTaskItem> m_TaskItems = new Queue<WebLogTaskItem>();

        private bool m_bRunning;

        public static WebLogClient GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new WebLogClient();
            }
            return _Instance;
        }

        /// <summary>
        /// Starts the sending thread; events queued before it are sent then.
        /// </summary>
        public void Start()
        {
            lock (m_TaskItems)
            {
                if (m_bRunning)
                {
                    return;
                }
                m_bRunning = true;
            }
            Thread thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Name = "WebLogClient";
            thread.Start();
        }

        /// <summary>
        /// Ends the sending thread; events not sent yet are dropped.
        /// </summary>
        public void Stop()
        {
            lock (m_TaskItems)
            {
                m_bRunning = false;
                m_TaskItems.Clear();
                Monitor.PulseAll(m_TaskItems);
            }
        }

        public void SendInstalledEvent()
        {
            Add(new WebLogTaskItem { Type = WebLogTaskType.Installed });
        }

        public void SendStartedEvent()
        {
            Add(new WebLogTaskItem { Type = WebLogTaskType.Started });
        }

        /// <summary>
        /// Asks the service for the key it holds for this one. The service is unreachable, so the
        /// answer is always a refusal.
        /// </summary>
        public VerifyWMDSCustomerKeyResult VerifyWMDSCustomerKey(string wmdsCustomerKeyString)
        {
            log.Warn("WMDSCustomerKey not verified: the web service " + GetServiceURL() + " is unreachable");
            return new VerifyWMDSCustomerKeyResult { ResultType = VerifyWMDSCustomerKeyResult.Type.Refused };
        }

        private void Add(WebLogTaskItem item)
        {
            lock (m_TaskItems)
            {
                m_TaskItems.Enqueue(item);
                Monitor.PulseAll(m_TaskItems);
            }
        }

        private void Run()
        {
            while (true)
            {
                WebLogTaskItem item;
                lock (m_TaskItems)
                {
                    while (m_bRunning && m_TaskItems.Count == 0)
                    {
                        Monitor.Wait(m_TaskItems);
                    }
                    if (!m_bRunning)
                    {
                        return;
                    }
                    item = m_TaskItems.Dequeue();
                }
                log.Warn("Web log " + item + " not sent: the web service " + GetServiceURL() + " is unreachable");
            }
        }

        private static string GetServiceURL()
        {
            ServiceURL service = new ServiceURL();
            WMDSUrlInfo.UpdateServerURL(service);
            return service.Url;
        }

        /// <summary>
        /// Takes the URL WMDSUrlInfo sets on a web service client.
        /// </summary>
        private class ServiceURL : WebClientProtocol
        {
        }
    }
}
