using System;
using System.Windows.Forms;
using WMDS;
using WMDS.core.form.help;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.info;

namespace MidaNor.core.form.other
{
    /// <summary>
    /// Sets the restart at an interval: the interval and the wait before the tasks are deployed
    /// again, both in minutes. An interval of 0 turns the interval restart off.
    /// </summary>
    public partial class RestartTime : Form
    {
        /// <summary>
        /// The shortest interval in minutes (Features_RestartErrorMsg2 names it).
        /// </summary>
        private const int MINIMUM_INTERVAL = 10;

        private int m_Interval;

        private int m_WaitTime;

        public RestartTime(bool enabled, int interval, string waitTime)
        {
            InitializeComponent();
            // The timer's interval is in milliseconds; a stopped timer shows 0 (off).
            txtInterval.Text = (enabled ? interval / 60 / 1000 : 0).ToString();
            txtWaitTime.Text = waitTime;
        }

        private void RestartTime_Load(object sender, EventArgs e)
        {
            if (ProgramCore._IsDesignMode)
                return;
            Icon = WMDSInfo.KEY_ICON_SETTING;
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            this.SetUIText(language.Features_RestartSetting);
            FormStringHelper.SetUIText(labInterval, language.Features_RestartAtInterval);
            FormStringHelper.SetUIText(labWaitTime, language.Features_RestartWaitTime);
            FormStringHelper.SetUIText(btnOK, language.Button_OK);
            FormStringHelper.SetUIText(btnCancel, language.Button_Cancel);
        }

        /// <summary>
        /// "interval|wait" in minutes, as accepted by OK.
        /// </summary>
        public string GetResult()
        {
            return m_Interval + "|" + m_WaitTime;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            if (!int.TryParse(txtInterval.Text.Trim(), out m_Interval) || m_Interval < 0
                || !int.TryParse(txtWaitTime.Text.Trim(), out m_WaitTime) || m_WaitTime < 0)
            {
                FormStringHelper.SetUIText(labError, language.Features_RestartErrorMsg1);
                return;
            }
            if (m_Interval > 0 && m_Interval < MINIMUM_INTERVAL)
            {
                FormStringHelper.SetUIText(labError, language.Features_RestartErrorMsg2);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
