using System;
using System.Diagnostics;
using System.Windows.Forms;
using log4net;
using MidaNor.core.log;
using WMDS.core.form.help;
using WMDS.core.form.option_security;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.info;

namespace WMDS.core.form.other
{
    /// <summary>
    /// The log window, one for the program. It is made at start-up and its text box receives the
    /// log lines from StartLogUI on; closing it only hides it, CloseDialog closes it at exit.
    /// </summary>
    public partial class LogForm : Form
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(LogForm));

        private static LogForm _Instance;

        private bool m_bClosing = false;

        public static LogForm GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new LogForm();
            }
            return _Instance;
        }

        private LogForm()
        {
            InitializeComponent();
            // The text box's handle is made on the thread that makes the form, so lines logged on
            // other threads are handed to that thread.
            IntPtr handle = txtLog.Handle;
        }

        /// <summary>
        /// From now on the text box receives the log lines, those logged so far first. MainForm
        /// calls it once the splash form has closed: under Mono a text box that scrolls while the
        /// splash form's thread pumps waits for ever.
        /// </summary>
        public void StartLogUI()
        {
            LogManagerEx.GetInstance().SetLogUI(txtLog);
        }

        private void LogForm_Load(object sender, EventArgs e)
        {
            if (ProgramCore._IsDesignMode)
                return;
            Icon = WMDSInfo.KEY_ICON_LOG;
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            language.SettingUpdated += language_SettingUpdated;
            language_SettingUpdated(language, null);
        }

        private void language_SettingUpdated(object sender, EventArgs e)
        {
            WMDSLanguage language = (WMDSLanguage)sender;
            this.SetUIText(language.Log_Title);
            btnOpenLogFolder.SetUIText(language.Features_OpenLogFolder);
        }

        /// <summary>
        /// Shows the window, or brings it to the front when it is shown already.
        /// </summary>
        public void ShowDialogEx()
        {
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Show();
            Activate();
        }

        /// <summary>
        /// Closes the window for good; the caller has taken the log's text box away first.
        /// </summary>
        public void CloseDialog()
        {
            m_bClosing = true;
            Close();
            Dispose();
            _Instance = null;
        }

        private void LogForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_bClosing || e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            Hide();
        }

        private void btnOpenLogFolder_Click(object sender, EventArgs e)
        {
            if (!OptionSecurityAskHelper.btnOpenLogFolderEnabled())
                return;
            string path = WMDSFilePath.GetLogPath();
            try
            {
                Process.Start(path);
            }
            catch (Exception ex)
            {
                log.Warn("Open log folder " + path + " error", ex);
            }
        }
    }
}
