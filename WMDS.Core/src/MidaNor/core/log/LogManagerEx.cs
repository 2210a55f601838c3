/*
 * Sets up log4net from ./Resource/log.config and sends the config's UI appender output to a text
 * box. Configure first stores the log folder and name as global context properties the config can
 * reference, then loads the file, then subscribes to the first UiLogAppender found in the
 * repository. Each Info line that appender raises reaches a LogUiImpl, which writes it to the box
 * given through SetLogUI or holds it until a box is set. One shared instance is reached through
 * GetInstance; calling Configure again adds a further subscription, so each line would then be
 * shown once per call.
 */
using log4net.Config;
using log4net;
using System;
using log4net.Core;
using System.IO;
using MidaNor.core.log.appender;
using System.Windows.Forms;

namespace MidaNor.core.log
{
    public class LogManagerEx
    {
        #region 封装
        private LogUiImpl m_LogUiImpl = new LogUiImpl();
        private static LogManagerEx _Instance;
        /// <summary>
        /// Creates the instance on first use; later calls return that same object, so its LogUiImpl
        /// and any box set on it are shared by all callers.
        /// </summary>
        public static LogManagerEx GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new LogManagerEx();
            }
            return _Instance;
        }
        #endregion

        /// <summary>
        ///     配置系统日志
        /// </summary>
        /// <param name="sLogPath"></param>
        /// <param name="sLogName"></param>
        public void Configure(String sLogPath, String sLogName)
        {
            // Both values are required, and a null or empty one stops here before log4net is
            // touched.
            if (sLogPath == null || sLogPath.Equals("")) throw new InvalidDataException("No LogPath");
            if (sLogName == null || sLogName.Equals("")) throw new InvalidDataException("No LogName");

            // A relative path, resolved against the process's current directory.
            string path = "./Resource/log.config";
            FileInfo fi = new FileInfo(path);
            if (!fi.Exists)
            {
                throw new FileNotFoundException("No " + path);
            }

            try
            {
                // These must be set before the config is loaded so that references to them resolve
                // when the appenders are built.
                log4net.GlobalContext.Properties["LogPath"] = sLogPath;
                log4net.GlobalContext.Properties["LogName"] = sLogName;
                log4net.Config.XmlConfigurator.Configure(fi);
                // Runs after loading, because the appenders exist in the repository only once the
                // config has been read.
                RegisteredUiLogAppender();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void SetLogUI(TextBox logBox)
        {
            m_LogUiImpl.SetLogUI(logBox);
        }

        private void RegisteredUiLogAppender()
        {
            UiLogAppender uiLogAppender = GetUiLogAppender();
            // With no UiLogAppender in the config, nothing is hooked and lines go only to the
            // other appenders.
            if (uiLogAppender == null)
            {
                return;
            }
            uiLogAppender.UiLogReceived += ShowMessageOnUi;
        }

        private void ShowMessageOnUi(object sender, UiLogEventArgs e)
        {
            // A null event argument still appends an empty line.
            string message = "";
            if (e != null)
            {
                message = e.Message;
            }
            m_LogUiImpl.AppendText(message);
        }

        /// <summary>
        /// Returns the first match; an exception while listing appenders gives null, the same as
        /// finding none.
        /// </summary>
        private UiLogAppender GetUiLogAppender()
        {
            try
            {
                foreach (var appender in LogManager.GetRepository().GetAppenders())
                {
                    UiLogAppender log = appender as UiLogAppender;
                    if (log != null)
                    {
                        return log;
                    }
                }
                return null;
            }
            catch (Exception)
            {
            }
            return null;
        }
    }
}
