using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WMDS.info;

namespace WMDS.core.form.other
{
    /// <summary>
    /// The product's splash image, shown while the program starts; it closes itself once
    /// ProgramCore._bSplashEnabled turns false (MainForm does that when its start-up is done).
    /// </summary>
    public class SplashForm : Form
    {
        /// <summary>
        /// Set once the splash form has appeared; ProgramCore waits for it.
        /// </summary>
        public static readonly ManualResetEvent s_Displayed = new ManualResetEvent(false);

        /// <summary>
        /// Set once the splash form has closed.
        /// </summary>
        public static readonly ManualResetEvent s_Closed = new ManualResetEvent(false);

        private readonly System.Windows.Forms.Timer timerClose = new System.Windows.Forms.Timer();

        public SplashForm()
        {
            Image image = WMDSProductFactory.GetSplashImage();
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.BackgroundImage = image;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = image != null ? image.Size : new Size(400, 250);
            this.Text = WMDSProductFactory.GetAppFullName();

            timerClose.Interval = 100;
            timerClose.Tick += timerClose_Tick;
            timerClose.Start();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            s_Displayed.Set();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            s_Closed.Set();
        }

        /// <summary>
        /// Waits (at most 10 s) for a splash form that has appeared to close, after
        /// ProgramCore._bSplashEnabled turned false. Under Mono two threads pumping one display
        /// take each other's events, so the main thread waits before it goes on.
        /// </summary>
        public static void WaitClosed()
        {
            if (s_Displayed.WaitOne(0))
            {
                s_Closed.WaitOne(10000);
            }
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            if (!ProgramCore._bSplashEnabled)
            {
                timerClose.Stop();
                Close();
            }
        }
    }
}
