using System;
using System.Collections;
using System.Windows.Forms;

namespace MidaNor.core.log
{
    public class LogUiImpl
    {
        private TextBox m_LogBox;

        private delegate void UpdateLogTextBoxCallBack(string logFileLine);

        /// <summary>
        /// Until a text box is set, lines are buffered and later written in order by SetLogUI. A
        /// null text becomes an empty line.
        /// </summary>
        public void AppendText(string text)
        {
            if (text == null)
            {
                text = "";
            }

            lock (m_LogText)
            {
                if (m_LogBox != null)
                {
                    UpdateLogUI(text);
                }
                else
                {
                    m_LogText.Add(text);
                }
            }
        }

        ArrayList m_LogText = new ArrayList();

        /// <summary>
        /// Passing null detaches the box, so later lines are buffered again.
        /// </summary>
        public void SetLogUI(TextBox logBox)
        {
            // Lines logged on other threads meanwhile wait, so none is lost or comes between.
            lock (m_LogText)
            {
                if (logBox == null)
                {
                    m_LogBox = null;
                    return;
                }
                m_LogBox = logBox;

                foreach (string text in m_LogText)
                {
                    m_LogBox.AppendText(text + Environment.NewLine);
                }

                m_LogText.Clear();
            }
        }

        private void UpdateLogUI(string logFileLine)
        {
            if (String.IsNullOrEmpty(logFileLine)) { logFileLine = ""; }

            // A call from another thread is passed to the box's UI thread without waiting for it:
            // a blocking Invoke deadlocks when the UI thread logs at the same time. Errors while
            // appending there are swallowed.
            if (m_LogBox.InvokeRequired)
            {
                UpdateLogTextBoxCallBack d = UpdateLogUI;
                if (m_LogBox != null)
                {
                    m_LogBox.BeginInvoke(d, new object[] { logFileLine });
                }
            }
            else
            {
                try
                {
                    m_LogBox.AppendText(logFileLine + Environment.NewLine);
                }
                catch (Exception) { }
            }
        }
    }
}
